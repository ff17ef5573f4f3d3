/*
 * Handles the end of every background action that cAppController runs, on the worker's completion
 * event. It switches on glCurrentAction to choose the branch and reads the outcome from e.Result
 * as an enActionResult. Each branch then passes the outcome to whichever form is waiting, using
 * lcCurrentForm, lcfrmMain, lcFrmWait or lcCurrentFormPopup, most often through that form's
 * ActionCompleted with a dictionary keyed by enTypeObject. Several branches also close or clean up
 * the ModBus session, rebuild the lcFunctionAvailable flags, refresh the curve data or show a
 * localized message box. Any exception raised on the way is logged and not rethrown.
 */
using Calravia.ModBusLibrary;
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using static PCS.cCommon;
using System.Linq;
using System.Reflection;
using DevExpress.XtraSplashScreen;
using System.Reflection.Emit;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Messaging;

namespace PCS
{
    public partial class cAppController
    {
        private void lcBackgroundWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Everything below runs inside this try, so an invalid cast of lcCurrentForm, a null
            // e.Result, or a failed worker or a cancelled one (reading
            // RunWorkerCompletedEventArgs.Result then throws) ends in the log entry at the bottom.
            // In those cases no form gets an ActionCompleted call.
            try
            {
                // Both culture properties are set from AppController.Language on the handling
                // thread before any form is built or any localized message is shown below.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(AppController.Language);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppController.Language);

                // An action with no case here leaves everything as it is: the worker is not
                // disposed and no form is told.
                switch (glCurrentAction)
                {
                    case enRunAction.InitApp:
                        // e.Result is unboxed to enActionResult, so the worker must have stored a
                        // value of that enum as its result.
                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                // The main form is built before the current form is closed, so a
                                // form instance always exists while the startup form is torn down.
                                lcfrmMain = new frmMain();
                                lcCurrentForm.Hide();
                                lcCurrentForm.Close();
                                // Only the two InitApp branches reset glCurrentAction to Unknown;
                                // every other branch leaves it on the action that just finished.
                                lcCurrentForm = null;
                                glCurrentAction = enRunAction.Unknown;
                                this.DisposeBackgroundWorker();

                                lcCurrentForm = lcfrmMain;
                                // ShowDialog is modal, so this handler does not return until the
                                // main form is closed.
                                lcCurrentForm.ShowDialog();
                                break;
                            default:
                                // On any InitApp result other than Success, the current form is
                                // treated as frmAbout. It gets the result with an empty dictionary
                                // and is then hidden and closed, but lcCurrentForm still refers to
                                // it.
                                Dictionary<enTypeObject, object> CastObject = new Dictionary<enTypeObject, object>();
                                frmAbout AppAbout = (frmAbout)lcCurrentForm;
                                AppAbout.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObject);
                                lcCurrentForm.Hide();
                                lcCurrentForm.Close();
                                glCurrentAction = enRunAction.Unknown;
                                this.DisposeBackgroundWorker();
                                break;
                        }



                        break;
                    case enRunAction.GetBrand:
                        // Whatever the result, the worker is disposed and the ModBus session is
                        // closed and cleaned up before frmSelectDevice is told, with an empty
                        // dictionary.
                        this.DisposeBackgroundWorker();
                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();
                        frmSelectDevice frm = (frmSelectDevice)lcCurrentForm;
                        Dictionary<enTypeObject, object> CastObjBrand = new Dictionary<enTypeObject, object>();
                       
                        frm.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObjBrand);

                        break;
                    case enRunAction.InitModBusLib:

                        // The session is closed and cleaned up for every InitModBusLib result,
                        // before any of the device data below is examined.
                        this.DisposeBackgroundWorker();
                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();

                        switch ((cCommon.enActionResult)e.Result)
                        {
                            // These six results all mean the device data was read, so they share
                            // the catalogue check, firmware check and image lookup below. The
                            // result given to the form is still the worker's own value, unless
                            // both functions turn out to be unavailable.
                            case enActionResult.Success:
                            case enActionResult.WrongCustomerPassword:
                            case enActionResult.NoErrorPasswordDefault:
                            case enActionResult.ErrDeviceWithFwCritical:
                            case enActionResult.ErrDeviceInPowerSuply:
                            case enActionResult.ErrDeviceRecoveryMode:

                                frmSelectDevice frmSelectDevice = (frmSelectDevice)lcCurrentForm;
                                // This selects each catalogue entry whose ID_HWs list contains the
                                // device's ObjectCode. An entry that lists the same code twice
                                // shows up twice.
                                var lcResult = from d in lcListItemCatalogue
                                               from id in d.ID_HWs
                                               where id == lcDeviceData.ObjectCode
                                               select d;
                                if (lcResult.Count() > 0)
                                {
                                    Dictionary<enTypeObject, object> CastObj2 = new Dictionary<enTypeObject, object>();
                                    CastObj2.Add(enTypeObject.DeviceData, lcDeviceData);
                                    // Clearing the dictionary also drops any curve and harmonic
                                    // flags left from an earlier device; GetDeviceService adds
                                    // them again.
                                    lcFunctionAvailable.Clear();
                                    lcFunctionAvailable.Add(enFunctions.Monitoring, false);
                                    lcFunctionAvailable.Add(enFunctions.UpdateFirmware, false);
                                    // Each matching entry overwrites both flags, so the last match
                                    // wins. For example, with two matches where the first has
                                    // Monitoring true and the second false, Monitoring ends up
                                    // false.
                                    foreach (cItemCatalogue item in lcResult)
                                    {
                                        lcFunctionAvailable[enFunctions.Monitoring] = item.Monitoring;
                                        lcFunctionAvailable[enFunctions.UpdateFirmware] = item.Upgrade;
                                    }

                                    // NoError is the starting value. The loop below can only raise
                                    // it, to Normal or Mandatary.
                                    CastObj2.Add(enTypeObject.WrongFirmware, ENWrongFirmware.NoError);
                                    foreach (cSubDeviceData item in lcDeviceData.SubDevice)
                                    {
                                        // A sub-device counts as missing firmware only when its
                                        // major, minor and revision are all zero; a version such
                                        // as 0.0.1 is left alone.
                                        if ((item.VersionMajor == 0) && (item.VersionMinor == 0) && (item.VersionRevision == 0))
                                        {
                                            if (item.Mandatory != 0)
                                            {
                                                // Mandatary is final. The Normal branch only applies
                                                // while the value is still NoError, so the order of
                                                // sub-devices doesn't matter. For example, an
                                                // optional 0.0.0 followed by a mandatory 0.0.0 gives
                                                // Normal and then Mandatary, and the reverse order
                                                // gives Mandatary and then keeps it.
                                                CastObj2[enTypeObject.WrongFirmware] = ENWrongFirmware.Mandatary;
                                            }
                                            else
                                            {
                                                if (((cCommon.ENWrongFirmware)CastObj2[enTypeObject.WrongFirmware]) == ENWrongFirmware.NoError)
                                                {
                                                    CastObj2[enTypeObject.WrongFirmware] = ENWrongFirmware.Normal;
                                                }
                                            }
                                        }
                                    }
                                    string lcImage = "";

                                    // The first map entry for the device's ObjectCode gives the
                                    // image file name, joined to the images folder. With no entry,
                                    // ImageDevice is an empty string.
                                    IEnumerable<cMapImage> lcResult2 = from myI in lcMapItems.MapItemImage
                                                                       where myI.ID_HW == lcDeviceData.ObjectCode
                                                                       select myI;

                                    if (lcResult2.Count() > 0)
                                    {
                                        foreach (var item in lcResult2)
                                        {
                                            lcImage = item.Image;
                                            lcImage = Path.Combine(lcAppPaths[enPathName.FolderImages], lcImage); ;
                                            break;
                                        }
                                    }

                                    CastObj2.Add(enTypeObject.ImageDevice, lcImage);
                                    CastObj2.Add(enTypeObject.ObjectCode, lcDeviceData.ObjectCode);
                                    // GetDeviceDataFromAddress always carries the worker's
                                    // original result, even when the result reported below is
                                    // replaced.
                                    CastObj2.Add(enTypeObject.GetDeviceDataFromAddress, (enActionResult)e.Result);

                                    // When the catalogue allows neither monitoring nor firmware
                                    // update, the form gets ErrroDeviceWithOutFunction instead of
                                    // the read result. It still gets the full dictionary.
                                    if (!lcFunctionAvailable[enFunctions.Monitoring] && !lcFunctionAvailable[enFunctions.UpdateFirmware])
                                    {
                                        frmSelectDevice.ActionCompleted(glCurrentAction, enActionResult.ErrroDeviceWithOutFunction, CastObj2);
                                    }
                                    else
                                    {
                                        frmSelectDevice.ActionCompleted(glCurrentAction, (enActionResult)e.Result, CastObj2);
                                    }


                                }
                                else
                                {
                                    // A device with no catalogue entry is reported as
                                    // ErrroDeviceNotManagedbyUser, with only the raw device data
                                    // attached.
                                    Dictionary<enTypeObject, object> CastObj3 = new Dictionary<enTypeObject, object>();
                                    CastObj3.Add(enTypeObject.DeviceData, lcDeviceData);
                                    frmSelectDevice.ActionCompleted(glCurrentAction, enActionResult.ErrroDeviceNotManagedbyUser, CastObj3);
                                }
                                break;

                            // A device in boot goes through the same catalogue check as above, but
                            // lcFunctionAvailable is not touched and the sub-device firmware is
                            // not checked.
                            case enActionResult.ErrDeviceInBoot:
                                frmSelectDevice frmSelectDevice2 = (frmSelectDevice)lcCurrentForm;
                                var lcResult3 = from d in lcListItemCatalogue
                                               from id in d.ID_HWs
                                               where id == lcDeviceData.ObjectCode
                                               select d;
                                if (lcResult3.Count() > 0)
                                {
                                    Dictionary<enTypeObject, object> CastObj4 = new Dictionary<enTypeObject, object>();
                                    CastObj4.Add(enTypeObject.DeviceData, lcDeviceData);
                                    // WrongFirmware is fixed at NoError here, and DeviceInBoot
                                    // marks this path for the form.
                                    CastObj4.Add(enTypeObject.WrongFirmware, ENWrongFirmware.NoError);
                                    string lcImage = "";

                                    IEnumerable<cMapImage> lcResult4 = from myI in lcMapItems.MapItemImage
                                                                       where myI.ID_HW == lcDeviceData.ObjectCode
                                                                       select myI;

                                    if (lcResult4.Count() > 0)
                                    {
                                        foreach (var item in lcResult4)
                                        {
                                            lcImage = item.Image;
                                            lcImage = Path.Combine(lcAppPaths[enPathName.FolderImages], lcImage); ;
                                            break;
                                        }
                                    }

                                    CastObj4.Add(enTypeObject.ImageDevice, lcImage);
                                    CastObj4.Add(enTypeObject.DeviceInBoot, true);
                                    CastObj4.Add(enTypeObject.ObjectCode, lcDeviceData.ObjectCode);
                                    CastObj4.Add(enTypeObject.GetDeviceDataFromAddress, (enActionResult)e.Result);
                                    frmSelectDevice2.ActionCompleted(glCurrentAction, (enActionResult)e.Result, CastObj4);
                                }
                                else
                                {
                                    Dictionary<enTypeObject, object> CastObj5 = new Dictionary<enTypeObject, object>();
                                    CastObj5.Add(enTypeObject.DeviceData, lcDeviceData);
                                    frmSelectDevice2.ActionCompleted(glCurrentAction, enActionResult.ErrroDeviceNotManagedbyUser, CastObj5);
                                }
                                break;

                            default:
                                // Any other InitModBusLib result is passed on unchanged with just
                                // the device data.
                                frmSelectDevice frmSelectDevice3 = (frmSelectDevice)lcCurrentForm;
                                Dictionary<enTypeObject, object> CastObj6 = new Dictionary<enTypeObject, object>();
                                CastObj6.Add(enTypeObject.DeviceData, lcDeviceData);
                                frmSelectDevice3.ActionCompleted(glCurrentAction, (enActionResult)e.Result, CastObj6);
                                break;
                        }
                        break;

                    case enRunAction.GetDeviceService:
                        // The worker is disposed and the current form is closed before the result
                        // is looked at. lcValidatingConnect keeps the outcome of this connection
                        // for later use.
                        this.DisposeBackgroundWorker();
                        lcCurrentForm.Close();
                        lcValidatingConnect = (enActionResult)e.Result;
                        switch ((enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                            case enActionResult.ErrDeviceInPowerSuply:
                            case enActionResult.ErrDeviceRecoveryMode:

                                // The three curve flags come straight from the device data, and
                                // each key is added if missing. The earlier Clear in InitModBusLib
                                // is one way they can be missing.
                                if (lcFunctionAvailable.ContainsKey(enFunctions.CurveIn_Available))
                                {
                                    lcFunctionAvailable[enFunctions.CurveIn_Available] = lcDeviceData.CurveIT_Available;
                                }
                                else
                                {
                                    lcFunctionAvailable.Add(enFunctions.CurveIn_Available, lcDeviceData.CurveIT_Available);
                                }

                                if (lcFunctionAvailable.ContainsKey(enFunctions.CurveIg_Available))
                                {
                                    lcFunctionAvailable[enFunctions.CurveIg_Available] = lcDeviceData.CurveIG_Available;
                                }
                                else
                                {
                                    lcFunctionAvailable.Add(enFunctions.CurveIg_Available, lcDeviceData.CurveIG_Available);
                                }

                                if (lcFunctionAvailable.ContainsKey(enFunctions.CurveIDn_Available))
                                {
                                    lcFunctionAvailable[enFunctions.CurveIDn_Available] = lcDeviceData.CurveIDn_Available;
                                }
                                else
                                {
                                    lcFunctionAvailable.Add(enFunctions.CurveIDn_Available, lcDeviceData.CurveIDn_Available);
                                }


                                // Harmonic current is marked available if any view item has a
                                // Param1 of HarmonicI1, I2, I3 or IN. An empty lcDataItemView
                                // gives false. The indexer adds the key when it is absent.
                                var lcResult3 = from myA in lcDataItemView
                                               where myA.Param1 == cItemView.ENParam1.HarmonicI1 || myA.Param1 == cItemView.ENParam1.HarmonicI2 || myA.Param1 == cItemView.ENParam1.HarmonicI3 || myA.Param1 == cItemView.ENParam1.HarmonicIN
                                               select myA;
                                if (lcResult3.Count() > 0)
                                {
                                    lcFunctionAvailable[enFunctions.HarmonicI_Available] = true;
                                }
                                else
                                {
                                    lcFunctionAvailable[enFunctions.HarmonicI_Available] = false;
                                }

                                // Same rule for HarmonicV1, V2 and V3.
                                var lcResult4 = from myA in lcDataItemView
                                               where myA.Param1 == cItemView.ENParam1.HarmonicV1 || myA.Param1 == cItemView.ENParam1.HarmonicV2 || myA.Param1 == cItemView.ENParam1.HarmonicV3
                                               select myA;
                                if (lcResult4.Count() > 0)
                                {
                                    lcFunctionAvailable[enFunctions.HarmonicV_Available] = true;
                                }
                                else
                                {
                                    lcFunctionAvailable[enFunctions.HarmonicV_Available] = false;
                                }

                                // Same rule for HarmonicU1, U2 and U3.
                                var lcResult5 = from myA in lcDataItemView
                                               where myA.Param1 == cItemView.ENParam1.HarmonicU1 || myA.Param1 == cItemView.ENParam1.HarmonicU2 || myA.Param1 == cItemView.ENParam1.HarmonicU3
                                               select myA;
                                if (lcResult5.Count() > 0)
                                {
                                    lcFunctionAvailable[enFunctions.HarmonicU_Available] = true;
                                }
                                else
                                {
                                    lcFunctionAvailable[enFunctions.HarmonicU_Available] = false;
                                }

                                // The image path is found with the same first-match lookup used in
                                // InitModBusLib and stored on the device's GeneralData. An empty
                                // string is stored if there is no map entry.
                                string lcImage2 = "";
                                
                                IEnumerable<cMapImage> lcResult6 = from myI in lcMapItems.MapItemImage
                                                                   where myI.ID_HW == lcDeviceData.ObjectCode
                                                                   select myI;

                                if (lcResult6.Count() > 0)
                                {
                                    foreach (var item in lcResult6)
                                    {
                                        lcImage2 = item.Image;
                                        lcImage2 = Path.Combine(lcAppPaths[enPathName.FolderImages], lcImage2); ;
                                        break;
                                    }
                                }

                                
                                lcDeviceData.GeneralData.ImageDevice = lcImage2;
                                lcCurrentForm = lcfrmMain;
                                frmMain frmMain = (frmMain)lcCurrentForm;
                                Dictionary<enTypeObject, object> CastObj = new Dictionary<enTypeObject, object>();
                                // In this branch the DeviceData key holds lcDataItemView, not
                                // lcDeviceData. The same dictionary also carries the hierarchy,
                                // the function flags, the GUI items, the device name and the
                                // firmwares.
                                CastObj.Add(enTypeObject.DeviceData, lcDataItemView);
                                CastObj.Add(enTypeObject.Hierarchy, lcListHierarchies);
                                CastObj.Add(enTypeObject.Functions, lcFunctionAvailable);
                                CastObj.Add(enTypeObject.Item4GUI, lcDataItemViewGUI);
                                CastObj.Add(enTypeObject.DeviceName, lcDeviceName);
                                CastObj.Add(enTypeObject.Firmware, lcFirmwares);
                                frmMain.ActionCompleted(glCurrentAction, (enActionResult)e.Result, CastObj);

                                // Curve data is set up only after the main form has been told, and
                                // only for devices flagged IsHPDevice. CastNewData then gets the
                                // device data in every case of this branch.
                                if (lcDeviceData.IsHPDevice)
                                {
                                    CMakeCurve_InitData();
                                }

                                CastNewData(lcDeviceData);
                                break;
                            default:
                                // Any other result still switches back to the main form, which
                                // gets the outcome with the device data only.
                                lcCurrentForm = lcfrmMain;
                                frmMain frmMain2 = (frmMain)lcCurrentForm;
                                Dictionary<enTypeObject, object> CastObj2 = new Dictionary<enTypeObject, object>();
                                CastObj2.Add(enTypeObject.DeviceData, lcDeviceData);
                                frmMain2.ActionCompleted(glCurrentAction, (enActionResult)e.Result, CastObj2);
                                break;
                        }

                        break;

                    case enRunAction.ReInitModbus_Lib:
                        this.DisposeBackgroundWorker();
                        lcCurrentForm.Close();

                        switch ((cCommon.enActionResult)e.Result)
                        {
                            // On Success the ModBus session is left open; only the failure path
                            // below closes and cleans it up.
                            case enActionResult.Success:
                                lcCurrentForm = lcfrmMain;
                                frmMain frmMain = (frmMain)lcCurrentForm;
                                Dictionary<enTypeObject, object> CastObj = new Dictionary<enTypeObject, object>();
                                frmMain.ActionCompleted(glCurrentAction, (enActionResult)e.Result, CastObj);
                                break;

                            default:
                                ModBusLib_CloseWorkingSession();
                                ModBusLib_CleanUp();
                                lcCurrentForm = lcfrmMain;
                                frmMain frmMain2 = (frmMain)lcCurrentForm;
                                Dictionary<enTypeObject, object> CastObj2 = new Dictionary<enTypeObject, object>();
                                CastObj2.Add(enTypeObject.DeviceData, lcDeviceData);
                                frmMain2.ActionCompleted(glCurrentAction, (enActionResult)e.Result, CastObj2);
                                break;
                        }

                        break;
                    case enRunAction.StartMonitorItems:
                    case enRunAction.StopMonitorItems:
                        // Starting or stopping monitoring always ends the session, disposes the
                        // worker and closes the splash screen before the main form gets the
                        // result, with an empty dictionary.
                        this.DisposeBackgroundWorker();
                        ModBusLib_CloseWorkingSession();
                        ModBusLib_CleanUp();

                        lcCurrentForm = lcfrmMain;
                        frmMain frm2 = (frmMain)lcCurrentForm;
                        SplashScreenManager.CloseForm(false);
                        Dictionary<enTypeObject, object> CastObjMonitor = new Dictionary<enTypeObject, object>();
                        
                        frm2.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObjMonitor);
                        break;
                    case enRunAction.SendTest:
                        this.DisposeBackgroundWorker();
                        // The test end time is recorded before the form is told, for every result.
                        lcTestEnd = System.DateTime.Now;
                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                frmTest frmTest = (frmTest)lcCurrentForm;
                                Dictionary<enTypeObject, object> CastObj = new Dictionary<enTypeObject, object>();
                                frmTest.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObj);
                                break;

                            default:
                                frmTest frmTest2 = (frmTest)lcCurrentForm;
                                Dictionary<enTypeObject, object> CastObj2 = new Dictionary<enTypeObject, object>();
                                // On failure frmTest also gets the device data.
                                CastObj2.Add(enTypeObject.DeviceData, lcDeviceData);
                                frmTest2.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObj2);
                                break;
                        }

                        break;

                    case enRunAction.GetHPData:
                        this.DisposeBackgroundWorker();
                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                // The form is kept in a local so it can be closed after the curve
                                // calls, which come first.
                                Form frm1 = lcCurrentForm;
                                // After a successful read, the curve is rebuilt in this order:
                                // init, insert new data, refresh, then refresh the working curve.
                                CMakeCurve_InitData();
                                CMakeCurve_InsertNewData();
                                CMakeCurve_Refresh();
                                CMakeCurveWorking_Refresh();
                                frm1.Close();
                                // The confirmation box opens only after the form is closed, and it
                                // is modal.
                                MessageBox.Show(AppController.GetString("OK_GETHPDATA"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            default:
                                lcCurrentForm.Close();
                                MessageBox.Show(AppController.GetString("ERROR_GETHPDATA"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        break;
                    case enRunAction.SetHPData:
                        this.DisposeBackgroundWorker();
                        // This branch closes lcFrmWait, not lcCurrentForm. The main form gets
                        // EndSetHPData with a null dictionary for every result.
                        lcFrmWait.Close();

                        //in caso di errore il messaggio viene visulizzato da dove richiama il salvataggio quindi non lo visualizzo piu qui.
                        lcfrmMain.ActionCompleted(enRunAction.EndSetHPData, (cCommon.enActionResult)e.Result, null);
                        break;
                    case enRunAction.SetFactoryReset:
                        this.DisposeBackgroundWorker();

                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                // On success the main form becomes the current form again, and the
                                // curve is refreshed from the new data without being set up again.
                                lcCurrentForm.Close();
                                lcCurrentForm = lcfrmMain;

                                // in caso di successo i dati non devono essere inizializati poichè poi se si richiede il salvataggio 
                                // i dati non vengono correttamente inviati al dispositivo.

                                // per ripristinare curva default

                                CMakeCurve_InsertNewData();
                                CMakeCurve_Refresh();

                                MessageBox.Show(AppController.GetString("OK_SETFACTORYRESET"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;

                            default:
                                lcCurrentForm.Close();
                                MessageBox.Show(AppController.GetString("ERROR_SETFACTORYRESET"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        
                        // For every result, the main form then gets EndFactoryReset with a null
                        // dictionary.
                        lcfrmMain.ActionCompleted(enRunAction.EndFactoryReset, (cCommon.enActionResult)e.Result, null);
                        break;
                    case enRunAction.ConfigEnergyFlow:
                        // Energy flow setup reuses the HP data success and error strings. Either
                        // way the current form is closed first, and the main form then gets
                        // EndConfigEnergyFlow.
                        this.DisposeBackgroundWorker();

                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                lcCurrentForm.Close();
                                MessageBox.Show(AppController.GetString("OK_SETHPDATA"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;

                            default:
                                lcCurrentForm.Close();
                                MessageBox.Show(AppController.GetString("ERROR_SETHPDATA"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        
                        lcfrmMain.ActionCompleted(enRunAction.EndConfigEnergyFlow, (cCommon.enActionResult)e.Result, null);
                        break;
                    case enRunAction.LoadOffLineData:
                        this.DisposeBackgroundWorker();
                        // The current form is closed before the result is checked.
                        lcCurrentForm.Close();

                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                // On success the main form gets LoadOffLineData, then the curve is
                                // set up for HP devices, then the main form gets GoOffLine with
                                // Success. Both calls pass a null dictionary.
                                lcCurrentForm = lcfrmMain;
                                frmMain frmMain = (frmMain)lcCurrentForm;
                                frmMain.ActionCompleted(glCurrentAction, (enActionResult)e.Result, null);
                                if (lcDeviceData.IsHPDevice)
                                {
                                    CMakeCurve_InitData();
                                }
                                
                                lcfrmMain.ActionCompleted(enRunAction.GoOffLine, enActionResult.Success, null);
                                break;

                            default:
                                lcCurrentForm.Close();
                                // A failed offline load shows the HP data read error string, and
                                // the main form is not told.
                                MessageBox.Show(AppController.GetString("ERROR_GETHPDATA"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        break;
                    case enRunAction.ChangeCustomerPassword:
                        this.DisposeBackgroundWorker();

                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                // The current form is expected to be a frmWait, which gets the
                                // result with a null dictionary in both branches.
                                frmWait frmWait2 = (frmWait)lcCurrentForm;
                                frmWait2.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, null);
                                break;

                            default:
                                // On failure the warning appears before frmWait is told.
                                MessageBox.Show(AppController.GetString("ERROR_CHANGEPASSWORD"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                frmWait frmWait3 = (frmWait)lcCurrentForm;
                                frmWait3.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, null);
                                break;
                        }

                        break;
                    case enRunAction.ResetPassword:
                        this.DisposeBackgroundWorker();

                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                  
                                // After a successful reset, no form is told here. Instead the code
                                // starts ChangeCustomerPassword through RunAction with a null
                                // argument, once the worker has been disposed.
                                RunAction(enRunAction.ChangeCustomerPassword, null);
                                break;

                            default:
                                MessageBox.Show(AppController.GetString("ERROR_RESETPASSWORD"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                frmWait frmWait3 = (frmWait)lcCurrentForm;
                                frmWait3.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, null);
                                break;
                        }

                        break;
                    case enRunAction.ValidateCustomerPwd:
                        this.DisposeBackgroundWorker();
                        switch ((cCommon.enActionResult)e.Result)
                        {
                            case enActionResult.Success:
                                // Password checks report to lcCurrentFormPopup, a typed frmInsPwd
                                // field, not to lcCurrentForm. A failure also sends the device
                                // data.
                                frmInsPwd frmInsPwd = lcCurrentFormPopup;
                                Dictionary<enTypeObject, object> CastObj = new Dictionary<enTypeObject, object>();
                                frmInsPwd.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObj);
                                break;

                            default:
                                frmInsPwd frmInsPwd2 = lcCurrentFormPopup;
                                Dictionary<enTypeObject, object> CastObj2 = new Dictionary<enTypeObject, object>();
                                CastObj2.Add(enTypeObject.DeviceData, lcDeviceData);
                                frmInsPwd2.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObj2);
                                break;
                        }

                        break;
                    case enRunAction.RetryStartMonitoring:
                        this.DisposeBackgroundWorker();
                        frmWaitRetry frmWaitRetry = (frmWaitRetry)lcCurrentForm;
                        // The result is stored on the retry form before it closes, so it can still
                        // be read after closing. The main form becomes current again before the
                        // Close call.
                        frmWaitRetry.ActionResult = (cCommon.enActionResult)e.Result;
                        lcCurrentForm = lcfrmMain;
                        frmWaitRetry.Close();
                        break;
                    case enRunAction.StopGetCurrentDateTime:
                        this.DisposeBackgroundWorker();
                        // frmUpdDate gets the result with an empty dictionary, whatever the
                        // outcome.
                        frmUpdDate frmUpdDate = (frmUpdDate)lcCurrentForm;
                        Dictionary<enTypeObject, object> CastObjDate = new Dictionary<enTypeObject, object>();
                        frmUpdDate.ActionCompleted(glCurrentAction, (cCommon.enActionResult)e.Result, CastObjDate);
                        break;

                }

            }
            catch (Exception ex)
            {
                // The log entry records the class name, this method's name, the message and the
                // stack trace at Error level. The exception is then swallowed.
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
            }


        }
    }
}
