/*
 * Runs one device action each time the background worker starts, chosen by the cCommon.enRunAction
 * value passed as the argument, and reports the outcome through e.Result as a
 * cCommon.enActionResult. Most device cases follow the same chain: close any session left open,
 * initialize the ModBus library, apply the stored brand, open a working session, and run InitLib
 * to resolve the device address. They then issue one specific command, and many end with a close
 * and CleanUp. State is shared through controller fields such as lcDeviceData,
 * lcCurrentDeviceAddress, lcCurrentBrandType, lcWorkingSessionIsOpen and lcMonitoringInAction;
 * GetBrand, InitModBusLib and GetDeviceService fill them and later actions reuse them. Progress
 * and intermediate values reach the UI through ReportProgress with cProgressData payloads, while
 * the StartMonitorItems and GetCurrentDateTime loops keep polling until lcMonitoringInAction is
 * cleared. Exceptions are caught at the end and turned into a result code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Diagnostics;
using Calravia.AFDIM;
using System.Security.Cryptography;
using System.Linq;
using System.ComponentModel;
using System.Reflection.Emit;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Calravia.ModBusLibrary;


namespace PCS
{
    public partial class cAppController : Component
    {
        /// <summary>
        /// Esegue l'azione sui dispositivi
        /// </summary>
        private void lcBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // lcResult starts as GeneralError and keeps that value on every path except the two
            // InitApp failures. A normal return never reads it, because each case writes e.Result
            // directly.
            cCommon.enActionResult lcResult = cCommon.enActionResult.GeneralError;
            // lcResultSingle holds the boolean outcome of whichever helper ran last. Each step
            // overwrites it, so a value never carries from one case into another. Session-close
            // results are stored in it without being tested.
            bool lcResultSingle = false;

            try
            {

                // The entry names the runtime class and this method. Every later LogWriteEntry
                // call in this method uses the same pair, so all of its entries share one source
                // in the log.
                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // The worker thread gets the application language for both culture and UI culture.
                // Text and number formatting done here then match the UI thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cCommon.AppController.Language);
                // Both lines build a CultureInfo from cCommon.AppController.Language. An unknown
                // culture name throws before the switch is reached, so the catch reports
                // GeneralError and no action runs at all.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cCommon.AppController.Language);

                // The argument must be a cCommon.enRunAction value, and the cast throws otherwise.
                // Actions without a matching case leave e.Result unset.
                cCommon.enRunAction lcActionToManage = (cCommon.enRunAction)e.Argument;
                // Inside a case, break leaves the whole switch, so an error branch skips every
                // later step, including the closing ModBusLib_CloseWorkingSession and
                // ModBusLib_CleanUp calls. When lcWorkingSessionIsOpen is set, the next device
                // action closes such a session first. Inside a for, foreach or while, break leaves
                // only that loop.
                switch (lcActionToManage)
                {
                    // InitApp is the only case that reports failure by throwing instead of
                    // assigning e.Result, and the only one that writes lcResult. The catch turns
                    // its two failure codes into the result. It opens no ModBus session.
                    case cCommon.enRunAction.InitApp:
                        // ReportProgress hands the percentage and the cProgressData object to the
                        // worker's ProgressChanged handler. Here the percentage stays at 10 for
                        // both init steps, so only the Message changes between them.
                        lcBackgroundWorker.ReportProgress(10, new cProgressData() { Message = "CREATEFOLDER" });
                        // CreateFolder reports only true or false. The caller learns nothing
                        // beyond the ErrorInitAppFolder code set below.
                        lcResultSingle = CreateFolder();
                        if (!lcResultSingle)
                        {
                            lcResult = cCommon.enActionResult.ErrorInitAppFolder;
                            // The exception text reaches only the log written in the catch; the
                            // caller sees the code stored in lcResult just before the throw. The
                            // config-file step, the success assignment and both pauses are
                            // skipped.
                            throw new Exception("ErrorCreateFolder");
                        }
                        // Each init step is followed by a 1 s pause, which keeps every progress
                        // message on screen for at least a second.
                        System.Threading.Thread.Sleep(1000);

                        lcBackgroundWorker.ReportProgress(10, new cProgressData() { Message = "GETAPPFILE" });
                        // GetAppFile runs only after the folder step succeeded, since a folder
                        // failure throws before reaching this line.
                        lcResultSingle = GetAppFile();
                        if (!lcResultSingle)
                        {
                            lcResult = cCommon.enActionResult.ErrorInitAppConfigFile;
                            throw new Exception("ErrorGetAppFile");
                        }
                        // Success is assigned before the last 1 s pause, so the result is already
                        // fixed while the pause runs. A complete InitApp therefore takes at least
                        // 2 s.
                        e.Result = cCommon.enActionResult.Success;
                        System.Threading.Thread.Sleep(1000);
                        break;
                    // The braces give this case its own scope. This lets names such as lcLibIni be
                    // declared again in later braced cases without a clash.
                    case cCommon.enRunAction.GetBrand:
                    {
                        // Brand and item code are cleared first, so a failed detection leaves no
                        // value from an earlier device.
                        lcBrand = "";
                        lcItemCode = "";
                        // GeneralError is the default outcome here. Each failure below replaces it
                        // with a specific code before leaving the case.
                        e.Result = cCommon.enActionResult.GeneralError;
                        lcBackgroundWorker.ReportProgress(10, new cProgressData() { Message = "LOADDEVICEDESCRIPTION" });
                        // Setting the catalogue to null before the ref call means that no
                        // catalogue from an earlier load survives if LoadDeviceDescription does
                        // not assign a new one.
                        lcListItemCatalogue = null;

                        // Device descriptions, the hierarchy, the available functions and the map
                        // items are all reloaded before the bus is touched. A failure in either of
                        // the last two returns ErrorLoadingMapItem.
                        lcResultSingle = LoadDeviceDescription(lcAppPaths[cCommon.enPathName.FileDeviceDescriptionCurrent], ref lcListItemCatalogue, false);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingDeviceDescription;
                            break;
                        }

                        // The hierarchy list is reset the same way before LoadHierachy fills it by
                        // reference. A failure ends the case with ErrorLoadingHierarchy before any
                        // function or map data is loaded.
                        lcAn_Hierarchies = null;
                        lcResultSingle = LoadHierachy(lcAppPaths[cCommon.enPathName.FileHierarchy], ref lcAn_Hierarchies);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingHierarchy;
                            break;
                        }

                        // LoadFunctionAvailable and LoadMapItem share the ErrorLoadingMapItem
                        // code, so the caller cannot tell from the result which of the two failed.
                        lcResultSingle = LoadFunctionAvailable();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingMapItem;
                            break;
                        }


                        lcResultSingle =LoadMapItem();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingMapItem;
                            break;
                        }
                        // When an earlier action left a session open, it is closed before the
                        // library is initialized again. The close result goes into lcResultSingle
                        // and is not tested, so a close that fails does not stop the action.
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        // Initialize comes before the Brand assignment and the session open. On
                        // failure the case ends with ErrorModBusLib_Initialize and nothing is sent
                        // to the device.
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            // Because this check comes before the brand is applied,
                            // lcModBusLibrary.Brand and lcCurrentBrandType keep their previous
                            // values when initialization fails.
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        // The brand currently selected is applied to the library and remembered in
                        // lcCurrentBrandType. Later actions reuse that stored value instead of the
                        // global.
                        lcModBusLibrary.Brand = cCommon.glBrandType;
                        lcCurrentBrandType = cCommon.glBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        // Brand detection always opens the session as the commissioning-software
                        // user, whatever user is configured.
                        lcResultSingle = ModBusLib_OpenWorkingSession(Library.enWorkinSessionType.BTicino_CommissioningSoftware);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }

                        // The device address is reset to 0 before InitLib, which fills it by
                        // reference. All later actions reuse the address found here.
                        lcCurrentDeviceAddress = 0;
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        // InitLib takes the COM port from the configuration, the address by
                        // reference, the session type and a final integer, here 0. Only Error and
                        // NoInitCom count as failures, and any other return value lets the case
                        // continue.
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, Library.enWorkinSessionType.BTicino_CommissioningSoftware, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            // NoInitCom gets its own result code, separate from the general
                            // InitLib error, so the caller can tell the two InitLib failures
                            // apart.
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }
                        // The progress jumps from 50 to 80 once InitLib succeeded. These
                        // percentages are fixed per step and do not measure elapsed work.
                        lcBackgroundWorker.ReportProgress(80, new cProgressData() { Message = "MODBUSLIB_GETDEVICEDATAFROMADDRESS" });
                        // Both locals start empty and are filled by reference. The fields lcBrand
                        // and lcItemCode are written only after the call succeeds.
                        string lcGetBrandVendor = "";
                        string lcGetBrandItemCode = "";

                        // When ModBusLib_GetBrand returns false, the case ends with
                        // ErrorBrandNotPresent, and lcBrand and lcItemCode keep the empty strings
                        // set at the top of the case.
                        lcResultSingle = ModBusLib_GetBrand(ref lcGetBrandVendor, ref lcGetBrandItemCode);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorBrandNotPresent;
                            break;
                        }

                        // From here on lcBrand and lcItemCode hold the values just read, even when
                        // the vendor turns out to be unknown below and the result is an error.
                        lcBrand = lcGetBrandVendor;
                        lcItemCode = lcGetBrandItemCode;

                        if (lcBrand != string.Empty)
                        {
                            // Only BT and LG are recognized, compared without regard to case. A
                            // match switches the global brand, queues SetBrand and sets
                            // glCurrentAction back to GetBrand. An empty or unknown vendor gives
                            // ErrorBrandNotPresent.
                            switch (lcBrand.ToUpper())
                            {
                                // ToUpper uses the current culture, which the method set from the
                                // application language at the start. Example: a vendor read as
                                // "lg" becomes "LG", glBrandType becomes BrandLG, SetBrand is
                                // queued and the result is Success.
                                case "BT":
                                    cCommon.glBrandType = cCommon.enBrandType.BrandBT;
                                    // RunAction is called from the worker thread while this action
                                    // is still running. glCurrentAction is assigned after the
                                    // call, so any value RunAction leaves in it is replaced by
                                    // GetBrand.
                                    RunAction(cCommon.enRunAction.SetBrand, null);
                                    cCommon.glCurrentAction = cCommon.enRunAction.GetBrand;
                                    e.Result = cCommon.enActionResult.Success;
                                    break;
                                case "LG":
                                    cCommon.glBrandType = cCommon.enBrandType.BrandLG;
                                    RunAction(cCommon.enRunAction.SetBrand, null);
                                    cCommon.glCurrentAction = cCommon.enRunAction.GetBrand;
                                    e.Result = cCommon.enActionResult.Success;
                                    break;
                                default:
                                    // Any vendor other than BT or LG, in any letter case, leaves
                                    // glBrandType unchanged and queues no SetBrand.
                                    e.Result = cCommon.enActionResult.ErrorBrandNotPresent;
                                    break;
                            }
                        }
                        else
                        {
                            e.Result = cCommon.enActionResult.ErrorBrandNotPresent;
                        }
                        break;
                    }
                    // This case repeats GetBrand's load and connect steps one for one. It leaves
                    // lcBrand, lcItemCode and glBrandType untouched and ends by reading the device
                    // data instead of the vendor. A change to the shared steps takes an edit in
                    // both cases.
                    case cCommon.enRunAction.InitModBusLib:
                    {
                        e.Result = cCommon.enActionResult.GeneralError;
                        lcBackgroundWorker.ReportProgress(10, new cProgressData() { Message = "LOADDEVICEDESCRIPTION" });
                        // The catalogue and the hierarchy are cleared and reloaded from the same
                        // paths as in GetBrand. This case therefore does not depend on GetBrand
                        // having loaded them.
                        lcListItemCatalogue = null;

                        lcResultSingle = LoadDeviceDescription(lcAppPaths[cCommon.enPathName.FileDeviceDescriptionCurrent], ref lcListItemCatalogue, false);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingDeviceDescription;
                            break;
                        }

                        lcAn_Hierarchies = null;
                        lcResultSingle = LoadHierachy(lcAppPaths[cCommon.enPathName.FileHierarchy], ref lcAn_Hierarchies);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingHierarchy;
                            break;
                        }

                        lcResultSingle = LoadFunctionAvailable();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingMapItem;
                            break;
                        }

                        lcResultSingle = LoadMapItem();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorLoadingMapItem;
                            break;
                        }
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }
                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }

                        // Like GetBrand, this case takes the brand from the global glBrandType and
                        // stores it in lcCurrentBrandType. The later device actions read
                        // lcCurrentBrandType instead of the global.
                        lcModBusLibrary.Brand = cCommon.glBrandType;
                        lcCurrentBrandType = cCommon.glBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        // The session type is fixed to the commissioning-software value here, as
                        // in GetBrand. Most actions that follow use
                        // cCommon.AppConfigData.ModBusLib_User instead.
                        lcResultSingle = ModBusLib_OpenWorkingSession(Library.enWorkinSessionType.BTicino_CommissioningSoftware);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }

                        // Resetting the address before InitLib means the address found by this
                        // call replaces whatever an earlier device left in lcCurrentDeviceAddress.
                        lcCurrentDeviceAddress = 0;
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibInit = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, Library.enWorkinSessionType.BTicino_CommissioningSoftware, 0);
                        if (lcLibInit == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibInit == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(80, new cProgressData() { Message = "MODBUSLIB_GETDEVICEDATAFROMADDRESS" });
                        // The device-data status is mapped one to one onto action results.
                        // Statuses that are not listed fall through to the generic device-data
                        // error.
                        ENModBusLib_GetDeviceDataFromAddress lcGetDataFromAddress = ModBusLib_GetDeviceDataFromAddress(false);

                        // Example: a device still on its default password returns
                        // NoErrorPasswordDefault. That is passed on as the result of the same
                        // name, not as Success, and the caller decides how to treat it.
                        switch (lcGetDataFromAddress)
                        {
                            case ENModBusLib_GetDeviceDataFromAddress.Success:
                                e.Result = cCommon.enActionResult.Success;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.WrongCustomerPassword:
                                e.Result = cCommon.enActionResult.WrongCustomerPassword;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.NoErrorPasswordDefault:
                                e.Result = cCommon.enActionResult.NoErrorPasswordDefault;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.WrongCustomerPasswordNoHP:
                                e.Result = cCommon.enActionResult.WrongCustomerPasswordNoHP;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.DeviceNotManaged:
                                // DeviceNotManaged is the one status whose result has a different
                                // name: it maps to ErrroDeviceNotManagedbyUser.
                                e.Result = cCommon.enActionResult.ErrroDeviceNotManagedbyUser;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.ErrDeviceInBoot:
                                e.Result = cCommon.enActionResult.ErrDeviceInBoot;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.ErrDeviceWithFwCritical:
                                e.Result = cCommon.enActionResult.ErrDeviceWithFwCritical;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.ErrDeviceInPowerSuply:
                                e.Result = cCommon.enActionResult.ErrDeviceInPowerSuply;
                                break;
                            case ENModBusLib_GetDeviceDataFromAddress.ErrDeviceRecoveryMode:
                                e.Result = cCommon.enActionResult.ErrDeviceRecoveryMode;
                                break;
                            default:
                                e.Result = cCommon.enActionResult.ErrorModBusLib_GetDeviceDataFromAddress;
                                break;
                        }
                        // No close or CleanUp runs at the end of this case, so the session opened
                        // above stays open. When lcWorkingSessionIsOpen is set, the next device
                        // action closes it first.
                        break;
                    }
                    // GetDeviceService reloads no description files and does not reset the device
                    // address. It reconnects with lcCurrentBrandType and the configured user, then
                    // builds lcDeviceData's template and fills it with a first read.
                    case cCommon.enRunAction.GetDeviceService:
                    {
                        e.Result = cCommon.enActionResult.GeneralError;

                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        // The brand comes from lcCurrentBrandType, stored by GetBrand or
                        // InitModBusLib, not from glBrandType. A change to the global after those
                        // actions has no effect here.
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }

                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        // lcCurrentDeviceAddress is passed in with the value found by the earlier
                        // connection instead of being reset to 0.
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }

                        lcBackgroundWorker.ReportProgress(80, new cProgressData() { Message = "MODBUSLIB_GETDEVICEDATAFROMADDRESS" });
                        // The false argument matches the one used in InitModBusLib, so both
                        // actions read the device data the same way.
                        ENModBusLib_GetDeviceDataFromAddress lcGetDataFromAddress = ModBusLib_GetDeviceDataFromAddress(false);
                        // Service loading accepts only three outcomes as usable: Success, the
                        // default password and WrongCustomerPasswordNoHP. Any other status stops
                        // the load.
                        if (lcGetDataFromAddress != ENModBusLib_GetDeviceDataFromAddress.Success &&
                            lcGetDataFromAddress != ENModBusLib_GetDeviceDataFromAddress.WrongCustomerPasswordNoHP &&
                            lcGetDataFromAddress != ENModBusLib_GetDeviceDataFromAddress.NoErrorPasswordDefault)
                        {
                            // Every other status, including WrongCustomerPassword and the
                            // device-state errors, collapses into the generic device-data error
                            // here, instead of the detailed codes InitModBusLib returns.
                            e.Result = cCommon.enActionResult.ErrorModBusLib_GetDeviceDataFromAddress;
                            break;
                        }

                        // The progress stays at 80 across the device-data read and the service
                        // read, then rises to 90 and 100 for the template and the forced read.
                        lcBackgroundWorker.ReportProgress(80, new cProgressData() { Message = "MODBUSLIB_GETDEVICESERVICE" });
                        // ModBusLib_GetDeviceService must succeed before MakeDataTemplate runs. A
                        // failure ends the case with ErrorGetDeviceService and no template is
                        // built.
                        lcResultSingle = ModBusLib_GetDeviceService();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorGetDeviceService;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(90, new cProgressData() { Message = "MAKEDATATEMPLATE" });
                        // The data template is built from the services just read. All readable
                        // items are then flagged for one full first read, so the view starts with
                        // every value filled in.
                        lcResultSingle = MakeDataTemplate(lcDeviceData);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorMakeDataTemplate;
                            break;
                        }
                        //forzo la prima lettura di tutti- parametri
                        lcBackgroundWorker.ReportProgress(100, new cProgressData() { Message = "FORCEALLREAD" });
                        // The nested loops walk every functionality and every readable item in it.
                        // With no functionality, nothing is flagged before the read below.
                        foreach (cFunctionality lcF in lcDeviceData.Functionality)
                        {
                            foreach (cMonitored_Item_RW lcI in lcF.Monitored_Item_Readable)
                            {
                                lcI.ForceRead = true;
                            }
                        }

                        // Both forced-read reports use 100, so the bar is already full before the
                        // read itself runs.
                        lcBackgroundWorker.ReportProgress(100, new cProgressData() { Message = "MODBUSLIB_GETREADABLEMONITOREDITEMSVALUE" });
                        // The read returns only a boolean. On false the case ends with
                        // ErrorModBusLib_GetReadableMonitoredItemsValue and the session stays
                        // open.
                        lcResultSingle = ModBusLib_GetReadableMonitoredItemsValue();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_GetReadableMonitoredItemsValue;
                            break;
                        }
                        // This case leaves its session open. StartMonitorItems opens none of its
                        // own, and its reads run on whatever connection this or another action
                        // left in place.
                        e.Result = cCommon.enActionResult.Success;
                        break;
                    }
                    // ReInitModbus_Lib runs only the connect chain and sends no command. Every
                    // path through it assigns e.Result, so it needs no GeneralError default.
                    case cCommon.enRunAction.ReInitModbus_Lib:
                    {
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }

                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }
                        else
                        {
                            // Reinitialization only rebuilds the session and the link, and leaves
                            // the session open for the caller. The actions that send commands
                            // close their session themselves.
                            e.Result = cCommon.enActionResult.Success;
                        }
                        break;
                    }
                    // This case has no braces, so any variable declared in it would share the
                    // switch block's scope with the other cases. It opens no session of its own.
                    case cCommon.enRunAction.StartMonitorItems:
                        lcMonitoringInAction = true;
                        // Polling continues until lcMonitoringInAction is cleared, normally from
                        // outside the worker. A failed read of the monitored items, or an HP read
                        // that returns READ_FAILED, also stops it, and e.Result then holds the
                        // error.
                        while (lcMonitoringInAction)
                        {
                            // The result is reset to GeneralError at the start of each pass and
                            // set to Success at its end. After the loop, e.Result is Success when
                            // monitoring was stopped from outside, and an error code when a read
                            // failed. Example: three good passes followed by a stop request give
                            // Success.
                            e.Result = cCommon.enActionResult.GeneralError;
                            // Each pass repeats the same two 100 percent reports, and only the
                            // messages change, so the bar does not move while monitoring.
                            lcBackgroundWorker.ReportProgress(100, new cProgressData() { Message = "FORCEALLREAD" });
                            // Every readable item is flagged before each poll, so the library
                            // reads all of them on every pass instead of only the changed ones.
                            foreach (cFunctionality lcF in lcDeviceData.Functionality)
                            {
                                foreach (cMonitored_Item_RW lcI in lcF.Monitored_Item_Readable)
                                {
                                    lcI.ForceRead = true;
                                }
                            }
                            lcBackgroundWorker.ReportProgress(100, new cProgressData() { Message = "MODBUSLIB_GETREADABLEMONITOREDITEMSVALUE" });
                            lcResultSingle = ModBusLib_GetReadableMonitoredItemsValue();
                            if (!lcResultSingle)
                            {
                                e.Result = cCommon.enActionResult.ErrorModBusLib_GetReadableMonitoredItemsValue;
                                lcMonitoringInAction = false;
                                // This break leaves the while loop, not the switch, so the final
                                // empty-message report after the loop still runs.
                                break;
                            }

                            // The HP value read and the curve update run only for HP devices.
                            // Other devices go straight from the monitored-item read to the data
                            // hand-off.
                            if (lcDeviceData.IsHPDevice)
                            {
                                // Only READ_FAILED stops monitoring. Any other return value from
                                // GetHPValue lets the pass continue to the curve update.
                                Calravia.ModBusLibrary.Library.enErrorHPValue lcErrHPValue = ModBusLib_GetHPValue();
                                if (lcErrHPValue == Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_READ_FAILED)
                                {
                                    e.Result = cCommon.enActionResult.ErrorModBusLib_GetReadableMonitoredItemsValue;
                                    lcMonitoringInAction = false;
                                    break;
                                }

                                // The curve is refreshed only when new data was actually inserted.
                                // Every other return value from the insert leaves the curve
                                // display as it was.
                                EnCMakeCurve_InsertNewData lcCMakeCurveInsert = CMakeCurve_InsertNewData();
                                switch (lcCMakeCurveInsert)
                                {
                                    case EnCMakeCurve_InsertNewData.Success:
                                        CMakeCurve_Refresh();
                                        break;
                                }
                            }

                            // The main form is told to stop handling data before the progress
                            // reports and CastNewData, and to start again afterwards. This keeps
                            // it from consuming lcDeviceData while CastNewData updates it. The
                            // reports with values 1 and 0 and no payload act as the clear-data and
                            // resume markers for the progress handler.
                            lcfrmMain.ActionCompleted(cCommon.enRunAction.NewDataStopManage, cCommon.enActionResult.Success, null);
                            //Clean Data
                            lcBackgroundWorker.ReportProgress(1, null);

                            // CastNewData runs between the stop and start notifications to the
                            // main form, and takes lcDeviceData as its input.
                            CastNewData(lcDeviceData);
                            // This 1 s wait paces the polling loop. Removing it makes the loop
                            // poll the bus with no delay between passes.
                            System.Threading.Thread.Sleep(1000);

                            lcBackgroundWorker.ReportProgress(0, null);

                            lcfrmMain.ActionCompleted(cCommon.enRunAction.NewDataStartManage, cCommon.enActionResult.Success, null);
                            e.Result = cCommon.enActionResult.Success;
                        }


                        // A final report with an empty message runs once the loop ends, whether
                        // monitoring was stopped normally or after an error.
                        lcBackgroundWorker.ReportProgress(0, new cProgressData() { Message = "" });
                        break;
                    // SendTest has no GeneralError default. Each path that reaches the end of the
                    // case assigns e.Result, and a connect failure breaks out with its own code
                    // before any test is sent.
                    case cCommon.enRunAction.SendTest:
                    {
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        // lcSendTest starts true, and only the device-status check below can set
                        // it to false.
                        bool lcSendTest = true;

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }

                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }

                        // lcCheckMsb decides two things: whether the device must be closed before
                        // the test is sent, and whether the code waits for the test to finish
                        // afterwards.
                        bool lcCheckMsb = false;
                        // Forced tests skip the status check entirely. For the other types, only
                        // TestButtons and TestFromClick require the device to report
                        // Device_status_close before the test is sent.
                        if (lcTestParams.TypeTest == cTest.enTypeTest.Forced)
                        {
                            lcSendTest = true;
                        }
                        else
                        {
                            // ID_Test is cast to the library's test-type enum. A value not listed
                            // in this switch leaves lcCheckMsb false, so the test is sent without
                            // a status check or a completion wait.
                            switch ((Calravia.ModBusLibrary.cTest.enTestType)lcTestParams.ID_Test)
                            {
                                case cTest.enTestType.TestButtons:
                                case cTest.enTestType.TestFromClick:
                                    lcCheckMsb = true;
                                    break;
                                case cTest.enTestType.TestAccessory:
                                case cTest.enTestType.TestRelays:
                                    break;
                            }
                            if (lcCheckMsb)
                            {
                                lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_GETDEVICESTATUS" });
                                // Example: a TestButtons request on a device that reports
                                // Device_status_open is not sent. e.Result becomes
                                // ErrorDeviceWrongStatus and the case goes straight to closing the
                                // session.
                                Calravia.ModBusLibrary.Library.enGetDeviceStatus lcErrTestStatus = ModBusLib_GetDeviceStatus();
                                // When the device is not closed, the test is not sent and
                                // ErrorDeviceWrongStatus is returned. The session is still closed
                                // and cleaned up at the end of the case.
                                if (lcErrTestStatus != Calravia.ModBusLibrary.Library.enGetDeviceStatus.Device_status_close)
                                {
                                    lcSendTest = false;
                                    e.Result = cCommon.enActionResult.ErrorDeviceWrongStatus;
                                }
                            }
                            else
                            {
                                lcSendTest = true;
                            }
                        }

                        if (lcSendTest)
                        {
                            lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_SENDTEST" });
                            // This is the same TypeTest check made before the status check, so a
                            // forced test never has lcCheckMsb set and never waits for completion.
                            if (lcTestParams.TypeTest == cTest.enTypeTest.Forced)
                            {
                                // The forced path sends lcTest, while the normal path sends the
                                // ID, type, MSB and LSB taken from lcTestParams.
                                Calravia.ModBusLibrary.Library.enErrorSendForcedTest lcErrSendForcedTest = ModBusLib_SendTestForced(lcTest);
                                // Only WRONG_STATUS gets its own code. Every other non-OK forced
                                // result is reported as ErrorTestFailed.
                                if (lcErrSendForcedTest == Calravia.ModBusLibrary.Library.enErrorSendForcedTest.SendForcedTest_WRONG_STATUS)
                                {
                                    e.Result = cCommon.enActionResult.ErrorDeviceWrongStatus;
                                }
                                else if (lcErrSendForcedTest != Calravia.ModBusLibrary.Library.enErrorSendForcedTest.SendForcedTest_OK)
                                {
                                    e.Result = cCommon.enActionResult.ErrorTestFailed;
                                }
                                else
                                {
                                    e.Result = cCommon.enActionResult.Success;
                                }
                            }
                            else
                            {
                                // The normal send passes ID_Test, TypeTest, MSB and LSB from
                                // lcTestParams to the library unchanged.
                                Calravia.ModBusLibrary.Library.enErrorSendTest lcErrSendTest = ModBusLib_SendTest(lcTestParams.ID_Test, lcTestParams.TypeTest, lcTestParams.MSB, lcTestParams.LSB);
                                if (lcErrSendTest != Calravia.ModBusLibrary.Library.enErrorSendTest.SendTest_OK)
                                {
                                    // Each listed library error maps to one test error code. Any
                                    // other value, which cannot be SendTest_OK here, becomes
                                    // ErrorTestGenericError.
                                    switch (lcErrSendTest)
                                    {
                                        case Calravia.ModBusLibrary.Library.enErrorSendTest.SendTest_WRONG_ADDRESS:
                                            e.Result = cCommon.enActionResult.ErrorTestAddressDeviceNotDefined;
                                            break;
                                        case Calravia.ModBusLibrary.Library.enErrorSendTest.SendTest_DENIED:
                                            e.Result = cCommon.enActionResult.ErrorTestCommandNotAvailableforUser;
                                            break;
                                        case Calravia.ModBusLibrary.Library.enErrorSendTest.SendTest_COMMAND_NOTSUPPORTED:
                                            e.Result = cCommon.enActionResult.ErrorTestCommandNotFoundforDevice;
                                            break;
                                        case Calravia.ModBusLibrary.Library.enErrorSendTest.SendTest_ERR:
                                            e.Result = cCommon.enActionResult.ErrorTestCommandNotSendCorrectly;
                                            break;
                                        case Calravia.ModBusLibrary.Library.enErrorSendTest.SendTest_ERR_DEVICE_NOT_MANAGED:
                                            e.Result = cCommon.enActionResult.ErrorTestDeviceNotIdentified;
                                            break;
                                        default:
                                            e.Result = cCommon.enActionResult.ErrorTestGenericError;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Button and click tests finish asynchronously on the device.
                                    // The result is preset to ErrorTestFailed, then the status is
                                    // polled up to 10 times at 2 s intervals, about 20 s in all.
                                    // Test_passed and Test_failed both count as completed and give
                                    // Success. The open and close states only update the progress
                                    // message. A test that never completes leaves ErrorTestFailed.
                                    if (lcCheckMsb)
                                    {
                                        e.Result = cCommon.enActionResult.ErrorTestFailed;
                                        bool lcTestChechSuccess = false;
                                        // Example: if the device reports Test_passed on the third
                                        // read, the loop stops after about 6 s with Success. If it
                                        // stays open for all ten reads, the wait lasts about 20 s
                                        // and ErrorTestFailed stands.
                                        for (int iTry = 0; iTry < 10; iTry++)
                                        {
                                            // The pause comes before each status read, so even the
                                            // first read happens 2 s after the test was sent.
                                            Thread.Sleep(2000);
                                            lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_GETDEVICESTATUS" });
                                            Calravia.ModBusLibrary.Library.enGetDeviceStatus lcErrTestStatus = ModBusLib_GetDeviceStatus();
                                            // Any status not listed here leaves the flag false and
                                            // sends no progress report, and the loop tries again
                                            // after the next pause.
                                            switch (lcErrTestStatus)
                                            {
                                                case Calravia.ModBusLibrary.Library.enGetDeviceStatus.Test_passed:
                                                case Calravia.ModBusLibrary.Library.enGetDeviceStatus.Test_failed:
                                                    lcTestChechSuccess = true;
                                                    break;
                                                case Calravia.ModBusLibrary.Library.enGetDeviceStatus.Device_status_open:
                                                    lcBackgroundWorker.ReportProgress(60, new cProgressData() { Message = "MODBUSLIB_GETDEVICESTATUS_OPEN" });
                                                    break;
                                                case Calravia.ModBusLibrary.Library.enGetDeviceStatus.Device_status_close:
                                                    lcBackgroundWorker.ReportProgress(60, new cProgressData() { Message = "MODBUSLIB_GETDEVICESTATUS_CLOSE" });
                                                    break;
                                            }
                                            if (lcTestChechSuccess)
                                            {
                                                e.Result = cCommon.enActionResult.Success;
                                                // This break leaves the for loop only. The code then
                                                // continues to the session close at the end of the
                                                // case.
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Accessory, relay and other tests without the MSB check
                                        // count as done as soon as the library accepts the
                                        // command.
                                        e.Result = cCommon.enActionResult.Success;
                                    }
                                }
                            }
                        }

                        // Every action that talks to the device ends by closing the session and
                        // calling CleanUp. This makes the next action start from a fully
                        // re-initialized library, which is why every case opens its own session
                        // again.
                        ModBusLib_CloseWorkingSession();
                        // CleanUp runs after the close even when the test was refused or failed,
                        // since those paths do not break out of the case.
                        ModBusLib_CleanUp();
                        break;
                    }
                    // GetHPData reconnects with the stored brand and the configured user, then
                    // reads the HP values once. Once InitLib succeeds it always closes and cleans
                    // up.
                    case cCommon.enRunAction.GetHPData:
                    {
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });

                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }

                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_GETHPVALUE" });
                        // ModBusLib_GetHPValue takes no arguments and returns only a status, which
                        // is all this case inspects.
                        Calravia.ModBusLibrary.Library.enErrorHPValue lcErrHPValue = ModBusLib_GetHPValue();
                        // Read results are mapped onto the test error codes: object not found
                        // becomes the address error, wrong object becomes the not-identified
                        // error, and everything else becomes the generic error.
                        if (lcErrHPValue != Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_READ_OK)
                        {
                            switch (lcErrHPValue)
                            {
                                case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Not_Founded:
                                    e.Result = cCommon.enActionResult.ErrorTestAddressDeviceNotDefined;
                                    break;
                                case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Wrong:
                                    e.Result = cCommon.enActionResult.ErrorTestDeviceNotIdentified;
                                    break;
                                default:
                                    e.Result = cCommon.enActionResult.ErrorTestGenericError;
                                    break;
                            }
                        }
                        else
                        {
                            e.Result = cCommon.enActionResult.Success;
                        }

                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();
                        break;
                    }
                    // HPData_OUT is rebuilt before any bus activity, so it holds the edited values
                    // even when the connection steps below fail.
                    case cCommon.enRunAction.SetHPData:
                    {

                        // HPData_OUT starts as a clone of the values read from the device, so any
                        // field not copied below keeps the device's current value. Every
                        // protection setting edited in the curve editor is then copied in.
                        lcDeviceData.HPData_OUT = lcDeviceData.HPData_IN.Clone();

                        //set dei valori lcCMakeCurveWork nella struttura HPData di lcDeviceData

                        lcDeviceData.HPData_OUT.DiffEnabled = lcCMakeCurveWork.IDNProtection_OUT;
                        // The source names do not always match the target names: DiffEnabled above
                        // takes IDNProtection_OUT, IstantEnabled takes InstantEnabled_OUT and
                        // ThermalEnabled takes ThermicEnabled_OUT. A new setting needs its own
                        // pair here, or it keeps the value cloned from HPData_IN.
                        lcDeviceData.HPData_OUT.EarthFaultEnabled = lcCMakeCurveWork.EarthFaultEnabled_OUT;
                        // EarthFaultI2T comes from I2T_TG_OUT and MagneticI2T from I2T_TC_OUT.
                        // Swapping the two sources would send each value to the other setting.
                        lcDeviceData.HPData_OUT.EarthFaultI2T = lcCMakeCurveWork.I2T_TG_OUT;
                        lcDeviceData.HPData_OUT.Idn = lcCMakeCurveWork.IDN_OUT;
                        lcDeviceData.HPData_OUT.Ig = lcCMakeCurveWork.IG_OUT;
                        lcDeviceData.HPData_OUT.Ii = lcCMakeCurveWork.Ii_OUT;
                        lcDeviceData.HPData_OUT.Im = lcCMakeCurveWork.Im_OUT;
                        lcDeviceData.HPData_OUT.Ir = lcCMakeCurveWork.Ir_OUT;
                        lcDeviceData.HPData_OUT.IstantEnabled = lcCMakeCurveWork.InstantEnabled_OUT;
                        lcDeviceData.HPData_OUT.MagneticEnabled = lcCMakeCurveWork.MagneticEnabled_OUT;
                        lcDeviceData.HPData_OUT.MagneticI2T = lcCMakeCurveWork.I2T_TC_OUT;
                        lcDeviceData.HPData_OUT.N = lcCMakeCurveWork.N_OUT;
                        // NeutralProtectionEnabled comes from NProtection_OUT, while DiffEnabled
                        // uses IDNProtection_OUT. The two names are close but feed different
                        // settings.
                        lcDeviceData.HPData_OUT.NeutralProtectionEnabled = lcCMakeCurveWork.NProtection_OUT;
                        lcDeviceData.HPData_OUT.Tdn = lcCMakeCurveWork.TDN_OUT;
                        lcDeviceData.HPData_OUT.Tg = lcCMakeCurveWork.TG_OUT;
                        lcDeviceData.HPData_OUT.ThermalEnabled = lcCMakeCurveWork.ThermicEnabled_OUT;
                        lcDeviceData.HPData_OUT.MEM_T = lcCMakeCurveWork.MEM_T_OUT;
                        lcDeviceData.HPData_OUT.Tm = lcCMakeCurveWork.Tm_OUT;
                        lcDeviceData.HPData_OUT.Tr = lcCMakeCurveWork.Tr_OUT;

                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_SETHPVALUE" });
                        // SetHPValue reports its result through enErrorHPValue, and the code
                        // compares it with ModBusLibrary_READ_OK to decide success.
                        Calravia.ModBusLibrary.Library.enErrorHPValue lcErrHPValue = ModBusLib_SetHPValue();
                        // Example: if the device does not hold the HP object, the result is
                        // ModBusLibrary_Object_Not_Founded and the action reports
                        // ErrorTestAddressDeviceNotDefined. No read-back or curve refresh happens.
                        if (lcErrHPValue != Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_READ_OK)
                        {
                            switch (lcErrHPValue)
                            {
                                case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Not_Founded:
                                    e.Result = cCommon.enActionResult.ErrorTestAddressDeviceNotDefined;
                                    break;
                                case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Wrong:
                                    e.Result = cCommon.enActionResult.ErrorTestDeviceNotIdentified;
                                    break;
                                default:
                                    e.Result = cCommon.enActionResult.ErrorTestGenericError;
                                    break;
                            }
                        }
                        else
                        {
                            // After a successful write the code waits 3 s, reads the HP values
                            // back and reinserts them into the curve. The display then shows what
                            // the device actually holds, not what was sent. The outcome of the
                            // read-back is not checked.
                            Thread.Sleep(3000);
                            lcErrHPValue = ModBusLib_GetHPValue();
                            CMakeCurve_InsertNewData();
                            CMakeCurve_Refresh();
                            // Success is reported for the write alone. The read-back above does
                            // not change it.
                            e.Result = cCommon.enActionResult.Success;

                        }
                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();
                        break;
                    }
                    // LoadOffLineData has no braces and no CleanUp. It presets GeneralError, which
                    // each failure below replaces with its own code.
                    case cCommon.enRunAction.LoadOffLineData:
                        e.Result = cCommon.enActionResult.GeneralError;

                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        // The offline load opens a session but does not run InitLib, so no device
                        // address is resolved. HP data is filled from the library, and the session
                        // is left open.
                        lcModBusLibrary.PopolateHPData(ref lcDeviceData);
                        e.Result = cCommon.enActionResult.Success;
                        break;
                    // The case reconnects with the configured user and asks the library to change
                    // the customer password. Once InitLib has succeeded it always closes and
                    // cleans up.
                    case cCommon.enRunAction.ChangeCustomerPassword:
                    {
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }

                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_CHANGECUSTOMERPASSWORD" });
                        // The new password comes from lcNewPwd. Any result other than OK is
                        // reported as ErrorDuringChangeCustomerPassword, and the stored password
                        // is not changed here.
                        Calravia.ModBusLibrary.Library.enErrorChangeCustomerPassword lcIErrorChangeCustomerPassword = ModBusLib_ChangeCustomerPassword(lcNewPwd);
                        if (lcIErrorChangeCustomerPassword != Calravia.ModBusLibrary.Library.enErrorChangeCustomerPassword.ChangeCustomerPassword_OK)
                        {
                            e.Result = cCommon.enActionResult.ErrorDuringChangeCustomerPassword;
                        }
                        else
                        {
                            e.Result = cCommon.enActionResult.Success;
                        }

                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();
                        break;
                    }
                    // ResetPassword differs from ChangeCustomerPassword in the user used to open
                    // the session, and in writing the stored password after success.
                    case cCommon.enRunAction.ResetPassword:
                    {
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });

                        // The session for a password reset is always opened as the
                        // commissioning-software user. The configured user is swapped in only for
                        // the open call and restored right after. InitLib below therefore runs
                        // with the configured user again.
                        Calravia.ModBusLibrary.Library.enWorkinSessionType lcWorkingSesionType = cCommon.AppConfigData.ModBusLib_User;
                        cCommon.AppConfigData.ModBusLib_User = Library.enWorkinSessionType.BTicino_CommissioningSoftware;
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        cCommon.AppConfigData.ModBusLib_User = lcWorkingSesionType;
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }

                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibInit = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibInit == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibInit == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }

                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_RESETPASSWORD" });
                        // ModBusLib_ResetPassword takes no argument. The stored value written
                        // after success comes from this method, not from the library's answer.
                        Calravia.ModBusLibrary.Library.enErrorResetCustomerPassword lcErrPasswordReset = ModBusLib_ResetPassword();
                        if (lcErrPasswordReset != Calravia.ModBusLibrary.Library.enErrorResetCustomerPassword.ResetCustomerPassword_OK)
                        {
                            // NoPasswordReset is the failure code for both this reset and the
                            // reset inside SetFactoryReset.
                            e.Result = cCommon.enActionResult.NoPasswordReset;
                        }
                        else
                        {
                            // After a successful reset the stored password is set to the literal
                            // 99999, so the following sessions open with that value. When the
                            // reset fails, the stored password is left unchanged.
                            cCommon.AppConfigData.ModBusLib_Pwd = "99999";
                            e.Result = cCommon.enActionResult.Success;
                        }

                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();

                        break;
                    }
                    // ConfigEnergyFlow finds the energy-flow parameter among readable and writable
                    // items and writes the requested value through the writable one. On success it
                    // copies the new value and its text into the readable parameter and the grid
                    // row.
                    case cCommon.enRunAction.ConfigEnergyFlow:

                        // lcConfigEnergyFlow carries the value to write. It must be set before the
                        // action runs, and a null value fails with GeneralError.
                        if (lcConfigEnergyFlow == null)
                        {
                            e.Result = cCommon.enActionResult.GeneralError;
                            break;
                        }
                        // Declared in an unbraced case, lcFindEnergyFlow and the other locals
                        // below share the switch block's scope, so no other case can declare the
                        // same names.
                        bool lcFindEnergyFlow = false;

                        //resetto tutti i param per la UPD
                        foreach (cFunctionality lcF in lcDeviceData.Functionality)
                        {
                            foreach (cMonitored_Item_RW lcI in lcF.Monitored_Item_Writeable)
                            {
                                foreach (cParameter_RW lcP in lcI.Parameters)
                                {
                                    lcP.ForceWrite = false;
                                }
                            }
                        }

                        //trovo il parametro da configurare
                        var lcItemR1 = from lcF in lcDeviceData.Functionality.Cast<cFunctionality>()
                                       from lcI in lcF.Monitored_Item_Readable.Cast<cMonitored_Item_RW>()
                                       from lcP in lcI.Parameters.Cast<cParameter_RW>()
                                       where lcP.SpecialUseParam == cParameter_RW.enSpecialUseParam.EnergyFlowConfig
                                       select new
                                       {
                                           // Of the projected fields only ParamGuidd is read
                                           // later. The others are carried in the anonymous object
                                           // without being used.
                                           FunctionInsideGroup = lcF.FunctionInsideGroup,
                                           Group = lcF.Group,
                                           ID = lcI.ID,
                                           ParamID = lcP.ID,
                                           ParamGuidd = lcP.GUID
                                       };
                        // The fallback is a new random GUID. If no match overwrites it, the lookup
                        // after the write finds no readable parameter.
                        Guid lcP2UPDGUID = Guid.NewGuid();
                        // lcPWUpd stays null until a writable parameter is found, and it is read
                        // only on the path where lcFindEnergyFlow is true.
                        cParameter_RW lcPWUpd = null;
                        // Only the first readable energy-flow parameter and the first writable one
                        // are used, and both loops break after one item. The readable parameter's
                        // GUID is kept so its displayed value can be updated once the write
                        // succeeds.
                        if (lcItemR1.Count() > 0)
                        {
                            // The LINQ queries are deferred, so each runs once for Count() and
                            // again for its foreach. Cast<T> throws if an element has another
                            // type, and the catch then reports GeneralError.
                            foreach (var lcItemR in lcItemR1)
                            {
                                var lcItemW = from lcF in lcDeviceData.Functionality.Cast<cFunctionality>()
                                              from lcI in lcF.Monitored_Item_Writeable.Cast<cMonitored_Item_RW>()
                                              from lcP in lcI.Parameters.Cast<cParameter_RW>()
                                              where lcP.SpecialUseParam == cParameter_RW.enSpecialUseParam.EnergyFlowConfig
                                              select lcP;
                                if (lcItemW.Count() > 0)
                                {
                                    foreach (var lcPParamToUpdW in lcItemW)
                                    {
                                        lcPParamToUpdW.ForceWrite = true;
                                        // The writable parameter gets the requested value from
                                        // lcConfigEnergyFlow and is the only parameter flagged for
                                        // writing.
                                        lcPParamToUpdW.Value = lcConfigEnergyFlow.Value;
                                        lcP2UPDGUID = lcItemR.ParamGuidd;
                                        lcPWUpd = lcPParamToUpdW;
                                        lcFindEnergyFlow = true;
                                        break;
                                    }
                                }
                                // This break ends the outer loop after the first readable match,
                                // even when no writable parameter was found. lcFindEnergyFlow then
                                // stays false and the action returns GeneralError without
                                // connecting.
                                break;
                            }
                        }


                        // When no energy-flow parameter exists on the device, nothing is sent and
                        // GeneralError is returned.
                        if (lcFindEnergyFlow)
                        {
                            if (lcWorkingSessionIsOpen)
                            {
                                //Close working session
                                lcResultSingle = ModBusLib_CloseWorkingSession();
                            }


                            lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                            lcResultSingle = ModBusLib_Initialize();
                            if (!lcResultSingle)
                            {
                                e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                                // This break is not inside a loop, so it leaves the whole switch
                                // and skips the close and CleanUp at the end of this block.
                                break;
                            }
                            lcModBusLibrary.Brand = lcCurrentBrandType;

                            lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                            lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                            if (!lcResultSingle)
                            {
                                e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                                break;
                            }
                            lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                            ENModBusLib_InitLib lcLibInit = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                            if (lcLibInit == ENModBusLib_InitLib.Error)
                            {
                                e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                                break;
                            }
                            else if (lcLibInit == ENModBusLib_InitLib.NoInitCom)
                            {
                                e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                                break;
                            }
                            lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_SETHPVALUE" });
                            // SetMonitoredItemsValue writes every parameter flagged with
                            // ForceWrite. At this point that is only the energy-flow parameter.
                            Calravia.ModBusLibrary.Library.enErrorSetMonitoredItemsValue lcErrSetValue = ModBusLib_SetMonitoredItemsValue(ref lcDeviceData);
                            if (lcErrSetValue != Calravia.ModBusLibrary.Library.enErrorSetMonitoredItemsValue.SetMonitoredItemsValue_OK)
                            {
                                // WRONG_ADDRESS and ERR_COMMAND map to the test address and
                                // identification errors, and every other non-OK result becomes
                                // ErrorTestGenericError. In all these cases the readable parameter
                                // keeps its old value.
                                switch (lcErrSetValue)
                                {
                                    case Calravia.ModBusLibrary.Library.enErrorSetMonitoredItemsValue.SetMonitoredItemsValue_WRONG_ADDRESS:
                                        e.Result = cCommon.enActionResult.ErrorTestAddressDeviceNotDefined;
                                        break;
                                    case Calravia.ModBusLibrary.Library.enErrorSetMonitoredItemsValue.SetMonitoredItemsValue_ERR_COMMAND:
                                        e.Result = cCommon.enActionResult.ErrorTestDeviceNotIdentified;
                                        break;
                                    default:
                                        e.Result = cCommon.enActionResult.ErrorTestGenericError;
                                        break;
                                }
                            }
                            else
                            {
                                // The readable parameter is found again by the GUID saved before
                                // the write, since the write step only held the writable
                                // parameter.
                                var lcItemR3 = from lcF in lcDeviceData.Functionality.Cast<cFunctionality>()
                                               from lcI in lcF.Monitored_Item_Readable.Cast<cMonitored_Item_RW>()
                                               from lcP in lcI.Parameters.Cast<cParameter_RW>()
                                               where lcP.GUID == lcP2UPDGUID
                                               select lcP;

                                // When no readable parameter carries the saved GUID, this block is
                                // skipped and the action still returns Success.
                                if (lcItemR3.Count() > 0)
                                {
                                    foreach (var lcPParamToUpd in lcItemR3)
                                    {
                                        // The written value is looked up in the readable
                                        // parameter's list of allowed values to get its
                                        // description and string ID. When no entry matches, the
                                        // readable parameter is not updated but the action still
                                        // reports Success.
                                        var lcItemD = from lcD in lcPParamToUpd.Good_Value.CollectionValue.Cast<cItemList>()
                                                      where lcD.Value == lcPWUpd.Value
                                                      select lcD;
                                        // Example: if the written value equals the Value of the
                                        // second entry in Good_Value.CollectionValue, that entry's
                                        // Value, Description and Description_IDS are copied into
                                        // the readable parameter.
                                        if (lcItemD.Count() > 0)
                                        {
                                            foreach (var lcItem in lcItemD)
                                            {
                                                lcPParamToUpd.Value = lcItem.Value;
                                                lcPParamToUpd.ValueDescription = lcItem.Description;
                                                // If Description_IDS holds text that is not a
                                                // number, Convert.ToInt32 throws and the catch
                                                // reports GeneralError, even though the device write
                                                // already succeeded.
                                                lcPParamToUpd.Description_IDS = Convert.ToInt32(lcItem.Description_IDS);
                                                // The grid row with the same GUID gets the localized
                                                // text for the new value. The main form is notified
                                                // through ChangeEnergyFlow so it can redraw the row.
                                                var lcItemViewToUpd = from lcD in lcDataItemView
                                                                      where lcD.Guid == lcP2UPDGUID
                                                                      select lcD;
                                                if (lcItemViewToUpd.Count() > 0)
                                                {
                                                    foreach (var item in lcItemViewToUpd)
                                                    {
                                                        object lcValue = null;

                                                        // GetStringbyIDS turns the numeric ID into display
                                                        // text. The same object goes into both Value and
                                                        // OnlyValue of the grid row.
                                                        lcValue = GetStringbyIDS(lcPParamToUpd.Description_IDS);

                                                        item.Value = lcValue;
                                                        item.OnlyValue = lcValue;
                                                        // The notification carries an empty dictionary,
                                                        // which signals a change with no extra objects
                                                        // attached.
                                                        lcfrmMain.ActionCompleted(cCommon.enRunAction.ChangeEnergyFlow, cCommon.enActionResult.Success, new Dictionary<cCommon.enTypeObject, object>());
                                                        // Each break here stops after the first match, so at
                                                        // most one grid row, one list entry and one readable
                                                        // parameter are updated.
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                e.Result = cCommon.enActionResult.Success;
                            }

                            ModBusLib_CloseWorkingSession();
                            ModBusLib_CleanUp();
                        }
                        else
                        {
                            // Reached when no readable or writable energy-flow parameter exists.
                            // No session was opened on this path, so nothing is closed.
                            e.Result = cCommon.enActionResult.GeneralError;
                        }
                        break;
                    // SetFactoryReset chains a factory-data build, a write, a password reset and
                    // an HP read-back on one session, which is opened as the
                    // commissioning-software user.
                    case cCommon.enRunAction.SetFactoryReset:
                    {
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        // Factory reset uses the same temporary switch to the
                        // commissioning-software user for the session open, and restores the
                        // configured user immediately after.
                        Library.enWorkinSessionType lcWS = cCommon.AppConfigData.ModBusLib_User;
                        cCommon.AppConfigData.ModBusLib_User = Library.enWorkinSessionType.BTicino_CommissioningSoftware;
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        cCommon.AppConfigData.ModBusLib_User = lcWS;
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }
                        // The output block is cloned from the current device values before the
                        // factory-reset values are applied on top of it.
                        lcDeviceData.HPData_OUT = lcDeviceData.HPData_IN.Clone();
                        lcBackgroundWorker.ReportProgress(60, new cProgressData() { Message = "MODBUSLIB_SETHPVALUE" });
                        // The order here is fixed: build the factory data, write it, wait 3 s,
                        // reset the password, then read the HP values back. A failure at any step
                        // skips the later ones. A failure to build the factory data is reported as
                        // ErrorTestDeviceNotIdentified.
                        Calravia.ModBusLibrary.Library.enErrorHPValue lcErrHPValue = ModBusLib_SetHPFActoryResetData(ref lcDeviceData);
                        // The build step succeeds on ModBusLibrary_OK, while the write and
                        // read-back that follow succeed on ModBusLibrary_READ_OK. The checks use
                        // two different values of the same enum.
                        if (lcErrHPValue == Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_OK)
                        {
                            lcErrHPValue = ModBusLib_SetHPValue();
                            if (lcErrHPValue != Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_READ_OK)
                            {
                                switch (lcErrHPValue)
                                {
                                    case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Not_Founded:
                                        e.Result = cCommon.enActionResult.ErrorTestAddressDeviceNotDefined;
                                        break;
                                    case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Wrong:
                                        e.Result = cCommon.enActionResult.ErrorTestDeviceNotIdentified;
                                        break;
                                    default:
                                        e.Result = cCommon.enActionResult.ErrorTestGenericError;
                                        break;
                                }
                            }
                            else
                            {
                                // The 3 s pause separates a successful write from the password
                                // reset that follows on the same session.
                                Thread.Sleep(3000);
                                //reset password session
                                lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_RESETPASSWORD" });
                                Calravia.ModBusLibrary.Library.enErrorResetCustomerPassword lcErrPasswordReset = ModBusLib_ResetPassword();
                                if (lcErrPasswordReset != Calravia.ModBusLibrary.Library.enErrorResetCustomerPassword.ResetCustomerPassword_OK)
                                {
                                    // When the reset is refused, the HP read-back is skipped and
                                    // NoPasswordReset is returned, even though the factory-data
                                    // write returned READ_OK.
                                    e.Result = cCommon.enActionResult.NoPasswordReset;
                                }
                                else
                                {
                                    // As with the standalone reset, the stored password becomes
                                    // 99999 only once the device accepted the reset.
                                    cCommon.AppConfigData.ModBusLib_Pwd = "99999";
                                    // The progress drops back to 50 for the reset and the
                                    // read-back, after the write was shown at 60.
                                    lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_GETHPVALUE" });
                                    // Unlike in SetHPData, the read-back result here is checked
                                    // and decides the final result.
                                    lcErrHPValue = ModBusLib_GetHPValue();
                                    if (lcErrHPValue != Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_READ_OK)
                                    {
                                        switch (lcErrHPValue)
                                        {
                                            case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Not_Founded:
                                                e.Result = cCommon.enActionResult.ErrorTestAddressDeviceNotDefined;
                                                break;
                                            case Calravia.ModBusLibrary.Library.enErrorHPValue.ModBusLibrary_Object_Wrong:
                                                e.Result = cCommon.enActionResult.ErrorTestDeviceNotIdentified;
                                                break;
                                            default:
                                                e.Result = cCommon.enActionResult.ErrorTestGenericError;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        e.Result = cCommon.enActionResult.Success;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On this path nothing was written to the device, yet the session is
                            // still closed and cleaned up below.
                            e.Result = cCommon.enActionResult.ErrorTestDeviceNotIdentified;
                        }



                        // Every path that passed InitLib reaches this close and CleanUp, whatever
                        // the outcome of the steps above.
                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();
                        break;
                    }
                    // ValidateCustomerPwd reconnects with the configured user and tests lcPwd2Test
                    // against the device. The password is not stored anywhere here.
                    case cCommon.enRunAction.ValidateCustomerPwd:
                    {
                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }
                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibIni = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibIni == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibIni == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }

                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_TESTCUTOMERSESSION" });
                        // The password under test comes from lcPwd2Test. The HP flag is passed
                        // because the check differs for HP devices. A device still on its default
                        // password comes back as NoErrorPasswordDefault rather than Success.
                        Calravia.ModBusLibrary.Library.enErrorTestCustomerSession lcErrCustomer = ModBusLib_TestCutomerSession(lcPwd2Test, lcDeviceData.IsHPDevice);
                        if (lcErrCustomer != Calravia.ModBusLibrary.Library.enErrorTestCustomerSession.TestCustomerSession_OK)
                        {
                            // Only three library results get their own codes. Any other non-OK
                            // value becomes ErrorTestGenericError.
                            switch (lcErrCustomer)
                            {
                                case Calravia.ModBusLibrary.Library.enErrorTestCustomerSession.TestCustomerSession_WRONG_ADDRESS:
                                    e.Result = cCommon.enActionResult.ErrorTestAddressDeviceNotDefined;
                                    break;
                                case Calravia.ModBusLibrary.Library.enErrorTestCustomerSession.TestCustomerSession_NO_ERR_PWD_DEF:
                                    e.Result = cCommon.enActionResult.NoErrorPasswordDefault;
                                    break;
                                case Calravia.ModBusLibrary.Library.enErrorTestCustomerSession.TestCustomerSession_WRONG_PWD:
                                    e.Result = cCommon.enActionResult.WrongCustomerPassword;
                                    break;
                                default:
                                    e.Result = cCommon.enActionResult.ErrorTestGenericError;
                                    break;
                            }
                        }
                        else
                        {
                            e.Result = cCommon.enActionResult.Success;
                        }

                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();
                        break;
                    }
                    // RetryStartMonitoring reconnects after a lost link and checks that the device
                    // answering is the same one as before. It compares object code, item code,
                    // brand, sub-device firmware and serial number. It has no braces, so
                    // lcRetryResult shares the switch block's scope.
                    case cCommon.enRunAction.RetryStartMonitoring:

                        // The loop below sends no progress per try. The only updates are this one
                        // and the one after a successful reconnection.
                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "IDS_RETRYCNN_VERIFY_CONN" });

                        // lcRetryResult is overwritten by every try, so after the loop it reflects
                        // only the last one.
                        cCommon.enActionResult lcRetryResult = cCommon.enActionResult.GeneralError;

                        // The connection is attempted up to 10 times with a 2 s wait before each
                        // try, so a device that never answers takes at least 20 s to give up. Each
                        // try rebuilds the whole stack: close, initialize, set brand, open
                        // session, init lib.
                        for (int iTryDevice = 0; iTryDevice < 10; iTryDevice++)
                        {
                            System.Threading.Thread.Sleep(2000);

                            // The logged try index runs from 0 to 9.
                            LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Retry Init LIB:{0}", iTryDevice), cCommon.enLogLevel.Information);

                            // The session check runs inside the loop, so a session opened by a try
                            // that then failed at InitLib is closed before the next try.
                            if (lcWorkingSessionIsOpen)
                            {
                                //Close working session
                                lcResultSingle = ModBusLib_CloseWorkingSession();
                            }

                            // A failed Initialize skips the brand, open and InitLib steps for this
                            // try only. The loop then waits 2 s and tries again.
                            lcResultSingle = ModBusLib_Initialize();
                            if (!lcResultSingle)
                            {
                                lcRetryResult = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            }
                            else
                            {
                                lcModBusLibrary.Brand = lcCurrentBrandType;

                                lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                                if (!lcResultSingle)
                                {
                                    lcRetryResult = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                                }
                                else
                                {
                                    // The retry path passes 15 as the last InitLib argument, where
                                    // every other action passes 0.
                                    ENModBusLib_InitLib lcLibInit = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 15);
                                    if (lcLibInit == ENModBusLib_InitLib.Error)
                                    {
                                        lcRetryResult = cCommon.enActionResult.ErrorModBusLib_InitLib;
                                    }
                                    else if (lcLibInit == ENModBusLib_InitLib.NoInitCom)
                                    {
                                        lcRetryResult = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                                    }
                                    else
                                    {
                                        //Nessun errore. Cominciamo a monitorare
                                        lcRetryResult = cCommon.enActionResult.Success;
                                    }
                                }
                            }

                            // The first try that completes init ends the loop. On exhaustion
                            // lcRetryResult holds the error from the last try only, and the code
                            // then reports RetryConnNoeviceFound rather than that error.
                            if (lcRetryResult == cCommon.enActionResult.Success)
                            {
                                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device found"), cCommon.enLogLevel.Information);
                                break;
                            }

                            // This line runs after each failed try, so a device that never answers
                            // leaves ten such entries in the log.
                            LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device NOT found"), cCommon.enLogLevel.Information);
                        }

                        if (lcRetryResult == cCommon.enActionResult.Success)
                        {
                            // This pause follows a successful reconnection and comes before the
                            // device is read back for comparison. The inline note marks it as one
                            // that must stay; removing it changes the timing of the first read
                            // after the line comes back.
                            System.Threading.Thread.Sleep(4000);//NON TOGLIERE
                            LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device Found Start monitoring"), cCommon.enLogLevel.Information);
                            lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "IDS_RETRYCNN_VERIFY_DEVICE" });

                            // lcResRetryCnn starts as Success, and each check below can only
                            // replace it with a failure code.
                            cCommon.enActionResult lcResRetryCnn = cCommon.enActionResult.Success;

                            // A new cDeviceData receives the re-read data by reference, so the
                            // held lcDeviceData is not changed by the comparison.
                            cDeviceData lcDeviceData4Compare = new cDeviceData();
                            // lcResultSingle is reused here as the HP flag passed to the re-read,
                            // and then takes the re-read result.
                            lcResultSingle = false;

                            if (lcDeviceData.IsHPDevice)
                            {
                                lcResultSingle = true;
                            }
                            // The device is re-read into a fresh object so it can be compared with
                            // the data held from the first connection. The second argument is true
                            // only for HP devices, so the re-read follows the same HP path as the
                            // original device.
                            lcResultSingle = ModBusLib_GetDeviceDataFromAddress4RetryConnection(ref lcDeviceData4Compare, lcResultSingle);

                            // The session is closed before any comparison is made. When the
                            // re-read or the close fails, the code reports RetryConnDeviceDetected
                            // and skips every identity check.
                            lcResultSingle = ModBusLib_CloseWorkingSession() && lcResultSingle;
                            if (lcResultSingle)
                            {
                                // The checks run in a fixed order: object code, item code and
                                // brand, firmware per sub-device, and finally serial number. The
                                // brand check runs after the object-code check and can overwrite
                                // its result, so when both differ the brand mismatch is reported.
                                if (lcDeviceData.ObjectCode != lcDeviceData4Compare.ObjectCode)
                                {
                                    // Example: a device with the same object code but a different
                                    // brand reports RetryConnNoSameBrand. The firmware and serial
                                    // checks are then skipped because the result is no longer
                                    // Success.
                                    lcResRetryCnn = cCommon.enActionResult.RetryConnNoSameObjectCode;
                                }

                                if (lcDeviceData.GeneralData.ItemCode != lcDeviceData4Compare.GeneralData.ItemCode ||
                                    lcDeviceData.GeneralData.Brand != lcDeviceData4Compare.GeneralData.Brand)
                                {
                                    lcResRetryCnn = cCommon.enActionResult.RetryConnNoSameBrand;
                                }

                                // Firmware is compared only when the object code, the item code
                                // and the brand all matched.
                                if (lcResRetryCnn == cCommon.enActionResult.Success)
                                {
                                    //Separo gli ids già letti dai comparati
                                    List<cSubDeviceData> lcDeviceData4Delete = new List<cSubDeviceData>();
                                    // The comparison list is built from the re-read sub-devices.
                                    // Each sub-device held from the first connection must find a
                                    // match here by ID.
                                    foreach (object lcItem in lcDeviceData4Compare.SubDevice)
                                    {
                                        // The cast throws if an element is not a cSubDeviceData,
                                        // and the catch then reports GeneralError.
                                        lcDeviceData4Delete.Add((cSubDeviceData)lcItem);
                                    }
                                    // A sub-device counts as unchanged only when its major, minor
                                    // and revision numbers all match. A missing ID and a different
                                    // version both give RetryConnNoSameFrwVersion, and the first
                                    // mismatch stops the scan. Extra sub-devices that exist only
                                    // in the re-read data are not checked.
                                    foreach (cSubDeviceData FRWSRC in lcDeviceData.SubDevice)
                                    {
                                        // FirstOrDefault returns the first re-read sub-device with
                                        // the same ID, or null when none has it.
                                        cSubDeviceData DR = (from x in lcDeviceData4Delete where x.ID == FRWSRC.ID select x).FirstOrDefault();
                                        if (DR != null)
                                        {
                                            // Example: a held version 1.2.3 against a re-read
                                            // 1.2.4 differs in revision, and stops the scan with
                                            // RetryConnNoSameFrwVersion.
                                            if (FRWSRC.VersionMajor != DR.VersionMajor || FRWSRC.VersionMinor != DR.VersionMinor || FRWSRC.VersionRevision != DR.VersionRevision)
                                            {
                                                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device Found wrong firmware (version)"), cCommon.enLogLevel.Information);
                                                lcResRetryCnn = cCommon.enActionResult.RetryConnNoSameFrwVersion;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device Found wrong firmware (id frw)"), cCommon.enLogLevel.Information);
                                            lcResRetryCnn = cCommon.enActionResult.RetryConnNoSameFrwVersion;
                                            break;
                                        }
                                    }
                                }

                                if (lcResRetryCnn == cCommon.enActionResult.Success)
                                {
                                    // The serial number is compared only when every earlier check
                                    // passed, so a device that differs in several ways reports
                                    // just the first failure found.
                                    if (lcDeviceData.SerialNumber != lcDeviceData4Compare.SerialNumber)
                                    {
                                        LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device Found wrong SN"), cCommon.enLogLevel.Information);
                                        lcResRetryCnn = cCommon.enActionResult.RetryConnNoSameSN;
                                    }
                                }

                                // This pause comes after the comparison and before the result is
                                // returned. It is marked as one that must stay.
                                System.Threading.Thread.Sleep(2000);//NON TOGLIERE
                                // The comparison result becomes the action result. This case runs
                                // no CleanUp, since the session was already closed above.
                                e.Result = lcResRetryCnn;
                            }
                            else
                            {
                                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device Found, but not data avilabled"), cCommon.enLogLevel.Information);
                                e.Result = cCommon.enActionResult.RetryConnDeviceDetected;
                            }
                        }
                        else
                        {
                            LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Device NOT Found after retry"), cCommon.enLogLevel.Information);
                            e.Result = cCommon.enActionResult.RetryConnNoeviceFound;
                        }


                        break;
                    // GetCurrentDateTime connects once, then runs a clock loop on the open
                    // session. Each pass writes a new date when one is pending and reads the
                    // device clock.
                    case cCommon.enRunAction.GetCurrentDateTime:
                    {

                        if (lcWorkingSessionIsOpen)
                        {
                            //Close working session
                            lcResultSingle = ModBusLib_CloseWorkingSession();
                        }
                        // This assignment is overwritten on the very next call and has no effect
                        // on the outcome.
                        lcResultSingle = true;

                        lcBackgroundWorker.ReportProgress(20, new cProgressData() { Message = "MODBUSLIB_INIT" });
                        lcResultSingle = ModBusLib_Initialize();
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_Initialize;
                            break;
                        }

                        lcModBusLibrary.Brand = lcCurrentBrandType;

                        lcBackgroundWorker.ReportProgress(30, new cProgressData() { Message = "MODBUSLIB_OPENWORKINGSESSION" });
                        lcResultSingle = ModBusLib_OpenWorkingSession(cCommon.AppConfigData.ModBusLib_User);
                        if (!lcResultSingle)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_OpenWorkingSession;
                            break;
                        }
                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Message = "MODBUSLIB_INITLIB" });
                        ENModBusLib_InitLib lcLibInit = ModBusLib_InitLib(cCommon.AppConfigData.ModBusLib_ComPort, ref lcCurrentDeviceAddress, cCommon.AppConfigData.ModBusLib_User, 0);
                        if (lcLibInit == ENModBusLib_InitLib.Error)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_InitLib;
                            break;
                        }
                        else if (lcLibInit == ENModBusLib_InitLib.NoInitCom)
                        {
                            e.Result = cCommon.enActionResult.ErrorModBusLib_NoInitCom;
                            break;
                        }

                        // MustReadDateTime is set before the loop starts so the first pass always
                        // reads the clock. After that it is cleared only by a read failure.
                        MustReadDateTime = true;
                        // This loop is controlled by the same lcMonitoringInAction flag as
                        // StartMonitorItems, so clearing that flag stops either loop.
                        lcMonitoringInAction = true;
                        // This loop runs until lcMonitoringInAction is cleared, either from
                        // outside the worker or on a read failure below. Each pass first writes
                        // any pending new date, then reads the clock if reading is still enabled,
                        // then waits 1 s.
                        while (lcMonitoringInAction)
                        {
                            Library.enCurrentDateTime lcResCurrentDateTime;
                            // lcNackErrorCode starts as NOT_ENABLED on every pass and is filled by
                            // reference. It is set back to NOT_ENABLED before the read, so a code
                            // from the write is not reported with the read.
                            Calravia.ModBusLibrary.Library.enNackErrorCode lcNackErrorCode = Calravia.ModBusLibrary.Library.enNackErrorCode.NOT_ENABLED;
                            // A pending write is taken from lcNewCurrentDateTime, which is set
                            // outside the worker. It is cleared right after one attempt, so a
                            // failed write is reported once and not retried.
                            if (lcNewCurrentDateTime.HasValue)
                            {

                                // glCurrentAction is switched to ViewUpdDate while the clock
                                // dialog is active. Other code reads this global to know which
                                // view the action belongs to.
                                cCommon.glCurrentAction = cCommon.enRunAction.ViewUpdDate;

                                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Try to write current date:{0}", lcNewCurrentDateTime), cCommon.enLogLevel.Information);
                                // The write sends lcNewCurrentDateTime.Value and returns a status
                                // together with the NACK code by reference.
                                lcResCurrentDateTime = ModBusLib_SetCurrentDateTimeMethod(lcNewCurrentDateTime.Value, ref lcNackErrorCode);
                                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Set Current date result:{0}", lcResCurrentDateTime.ToString()), cCommon.enLogLevel.Information);
                                lcNewCurrentDateTime = null;
                                // The write is judged against ReadDateTime_SUCCESS, the same
                                // status value the read uses.
                                if (lcResCurrentDateTime == Library.enCurrentDateTime.ReadDateTime_SUCCESS)
                                {
                                    //invio al Main il set ok + error code se null, significa ok
                                    Dictionary<cProgressData.EnTypeInfoProgressData, object> lcValue = new Dictionary<cProgressData.EnTypeInfoProgressData, object>();
                                    // The report carries SetCurrentDate and ErrorCurrentDate in
                                    // Parameters instead of a Message, and those keys are what the
                                    // progress handler receives.
                                    lcValue.Add(cProgressData.EnTypeInfoProgressData.SetCurrentDate, true);
                                    lcValue.Add(cProgressData.EnTypeInfoProgressData.ErrorCurrentDate, lcNackErrorCode);
                                    lcBackgroundWorker.ReportProgress(50, new cProgressData() { Parameters = lcValue });
                                }
                                else
                                {
                                    Dictionary<cProgressData.EnTypeInfoProgressData, object> lcValue = new Dictionary<cProgressData.EnTypeInfoProgressData, object>();
                                    lcValue.Add(cProgressData.EnTypeInfoProgressData.SetCurrentDate, false);
                                    lcValue.Add(cProgressData.EnTypeInfoProgressData.ErrorCurrentDate, lcNackErrorCode);
                                    lcBackgroundWorker.ReportProgress(50, new cProgressData() { Parameters = lcValue });
                                }
                            }
                            // The read is skipped once MustReadDateTime is false, but the loop
                            // keeps running for pending writes unless the read failure also
                            // cleared lcMonitoringInAction.
                            if (MustReadDateTime)
                            {
                                cCommon.glCurrentAction = cCommon.enRunAction.ViewUpdDate;
                                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, "Try current date", cCommon.enLogLevel.Information);
                                // lcRetDate is preset to the local clock and passed by reference.
                                // The value left in it after the call is what the form receives.
                                DateTime lcRetDate = DateTime.Now;
                                lcNackErrorCode = Library.enNackErrorCode.NOT_ENABLED;
                                lcResCurrentDateTime = ModBusLib_GetCurrentDateTimeMethod(ref lcRetDate, ref lcNackErrorCode);
                                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, string.Format("Get Current date result:{0}", lcResCurrentDateTime.ToString()), cCommon.enLogLevel.Information);
                                // ReadDateTime_DenyWrite still counts as a successful read. The
                                // clock value is delivered, and the NACK code lets the form tell
                                // that writing is not allowed.
                                if (lcResCurrentDateTime == Library.enCurrentDateTime.ReadDateTime_SUCCESS || lcResCurrentDateTime == Library.enCurrentDateTime.ReadDateTime_DenyWrite)
                                {
                                    Dictionary<cProgressData.EnTypeInfoProgressData, object> lcValue = new Dictionary<cProgressData.EnTypeInfoProgressData, object>();
                                    lcValue.Add(cProgressData.EnTypeInfoProgressData.NewDateTime, true);
                                    lcValue.Add(cProgressData.EnTypeInfoProgressData.NewDateTimeValue, lcRetDate);
                                    lcValue.Add(cProgressData.EnTypeInfoProgressData.ErrorCurrentDate, lcNackErrorCode);
                                    lcBackgroundWorker.ReportProgress(50, new cProgressData() { Parameters = lcValue });

                                }
                                else
                                {
                                    //ulteriore condizione di stop da manage => ho ricevuto un nack error message che blocca nuovi tentativi
                                    if (lcNackErrorCode == Library.enNackErrorCode.READ_WRITE_STOP_MANAGE)
                                    {
                                        // This stop code halts reading but not the loop, so dates
                                        // set later in lcNewCurrentDateTime are still written. The
                                        // report carries NewDateTime true, the NACK code and a
                                        // date of 1 January 1970.
                                        MustReadDateTime = false;
                                        Dictionary<cProgressData.EnTypeInfoProgressData, object> lcValue = new Dictionary<cProgressData.EnTypeInfoProgressData, object>();
                                        lcValue.Add(cProgressData.EnTypeInfoProgressData.NewDateTime, true);
                                        lcValue.Add(cProgressData.EnTypeInfoProgressData.ErrorCurrentDate, lcNackErrorCode);
                                        lcValue.Add(cProgressData.EnTypeInfoProgressData.NewDateTimeValue, new DateTime(1970, 01, 01));
                                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Parameters = lcValue });
                                    }
                                    else
                                    {
                                        // Any other read failure stops reading and also ends the
                                        // loop. The action still returns Success after the loop,
                                        // and the session is closed.
                                        MustReadDateTime = false;
                                        Dictionary<cProgressData.EnTypeInfoProgressData, object> lcValue = new Dictionary<cProgressData.EnTypeInfoProgressData, object>();
                                        lcValue.Add(cProgressData.EnTypeInfoProgressData.NewDateTime, false);
                                        lcValue.Add(cProgressData.EnTypeInfoProgressData.ErrorCurrentDate, lcNackErrorCode);
                                        lcBackgroundWorker.ReportProgress(50, new cProgressData() { Parameters = lcValue });

                                        // Clearing the flag and breaking leaves the while loop,
                                        // and the code after it then closes the session.
                                        lcMonitoringInAction = false;
                                        break;
                                    }
                                }
                            }

                            // Each pass ends with a 1 s wait, so a pending date is picked up
                            // within about a second plus the time of the calls.
                            Thread.Sleep(1000);
                        }
                        // This point is reached whenever the loop exits, including after a read
                        // failure. That failure is visible only through the progress report sent
                        // from inside the loop.
                        e.Result = cCommon.enActionResult.Success;
                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();
                        break;
                    }

                }

            }
            catch (System.Exception EX)
            {
                // Any exception raised inside a case ends up here. If a step set lcResult before
                // throwing, that specific code is reported; otherwise the result falls back to
                // GeneralError. Only the InitApp case sets lcResult, so this is how its folder and
                // config-file failures reach the caller as distinct codes.
                LogWriteEntry(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, EX.Message, EX.StackTrace, cCommon.enLogLevel.Error);
                // The catch never rethrows, so the RunWorkerCompleted handler sees e.Error as null
                // and finds the outcome only in e.Result. An exception thrown after a case already
                // set e.Result replaces that value with GeneralError.
                if (lcResult != cCommon.enActionResult.GeneralError)
                {
                    e.Result = lcResult;
                }
                else
                {
                    e.Result = cCommon.enActionResult.GeneralError;
                }
            }


           
        }



    }
}
