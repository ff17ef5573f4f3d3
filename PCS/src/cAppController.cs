/*
 * Coordinates the application's workflow: RunAction records the requested action in
 * cCommon.glCurrentAction and sends it to a handler, first unpacking any arguments the caller
 * placed in the ObjectSend dictionary. The ModBusLib_ wrapper methods sit between those handlers
 * and Calravia.ModBusLibrary.Library. The wrappers that talk to the device each check that
 * lcModBusLibrary exists, call one library method and map its result code. On failure they log the
 * exception and return false or an error enum value instead of letting it escape.
 * ModBusLib_Initialize must build the library instance before any other wrapper can succeed, and
 * ModBusLib_CleanUp detaches its events and drops it. Device state read through the library is
 * kept in lcDeviceData, which OffLine, MANUALECONFIGURATION and DeviceData expose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;


namespace PCS
{
    public partial class cAppController
    {
        private frmMain lcfrmMain = null;
        private BackgroundWorker lcBackgroundWorker = null;
        private Form lcCurrentForm = null;
        private Form lcFrmWait = null;
        /// <summary>
        /// Password-entry popup linked to the current request. RunAction sets it from the Sender
        /// entry only for ShowResetPassword and ValidateCustomerPwd, and otherwise keeps whatever
        /// value it already had.
        /// </summary>
        private frmInsPwd lcCurrentFormPopup = null;

        #region Library ModBus

        /// <summary>
        /// The one library instance used by every ModBusLib_ wrapper. It is null until
        /// ModBusLib_Initialize runs and null again after ModBusLib_CleanUp; the wrappers that test
        /// it throw "ModbusLib not init" internally and report failure.
        /// </summary>
        private Calravia.ModBusLibrary.Library lcModBusLibrary = null;
        #endregion

        private bool lcMonitoringInAction = false;
        private cMapItems lcMapItems = null;

        private CFamilyDeviceList lcFamilyDeviceList = null;
        private CAnCrossDev lcCAnCrossDev = null;
        private CAnCrossDevS10 lcCAnCrossDevS10Current = null;
        /// <summary>
        /// Filled by RunAction from the TestParam entry when handling SendTest, together with
        /// lcTest, before SendTestAsync is called.
        /// </summary>
        private cTestParams lcTestParams = null;

        /// <summary>
        /// Filled from the Test entry of the SendTest dictionary; that entry is read by indexer, so
        /// it must be present whenever TestParam is.
        /// </summary>
        private Calravia.ModBusLibrary.cTest lcTest = null;

        private PCSMakeCurve.CMakeCurve lcCMakeCurve = null;
        private PCSMakeCurve.CMakeCurve lcCMakeCurveWork = null;
        public PCSMakeCurve.CMakeCurve CMakeCurve { get { return lcCMakeCurve; } }
        public PCSMakeCurve.CMakeCurve CMakeCurveWorking { get { return lcCMakeCurveWork; } }

        private FunctionbyUser lcFunctionbyUser = null;

        /// <summary>
        /// Both timestamps start at DateTime.MinValue, so DurationTest gives a zero span until they
        /// are set.
        /// </summary>
        private DateTime lcTestStart = DateTime.MinValue;
        private DateTime lcTestEnd = DateTime.MinValue;

        /// <summary>
        /// Cleared at the start of most ModBus wrappers and set from the library's error text when
        /// a call fails. It therefore describes only the latest wrapped call, and it stays empty
        /// after a success.
        /// </summary>
        public string LastError { get; set; }

        /// <summary>
        /// Write-only. ModBusLib_Initialize reads glLoggingLevel to switch library logging on or
        /// off, so it must be set before initialization to affect the library.
        /// </summary>
        public cCommon.enLogLevel LoggingLevel { set { glLoggingLevel = value; } }

        public bool MonitoringInAction { get { return lcMonitoringInAction; } }
        public bool OffLine
        {
            get
            {
                // With no device data read yet, the application reports itself as online (false)
                // rather than offline.
                if (lcDeviceData == null)
                    return false;
                else
                    return lcDeviceData.IsOffLine;
            }
        }

        /// <summary>
        /// PathName
        /// </summary>
        public Dictionary<cCommon.enPathName, string> AppPaths { get { return lcAppPaths; } }

        /// <summary>
        /// MANUALE CONFIGURAZIONE
        /// </summary>
        public int MANUALECONFIGURATION { get { if (lcDeviceData == null) return 0; else return lcDeviceData.MANUALECONFIGURATION; } }

        public FunctionbyUser FunctionbyUser { get { return lcFunctionbyUser; } }

        public Dictionary<cCommon.enFunctions, bool> CurrentFunctionAvailable { get { return lcFunctionAvailable; } }

        /// <summary>
        /// Durata del test
        /// </summary>
        public TimeSpan DurationTest
        {
            get
            {
                try
                {
                    // Time between the recorded start and end of a test; with both fields still at
                    // MinValue the result is zero.
                    return lcTestEnd.Subtract(lcTestStart);
                }
                catch (Exception)
                {
                    return new TimeSpan();
                }
            }
        }

        public Calravia.ModBusLibrary.cDeviceData DeviceData { get { try { return lcDeviceData; } catch (Exception) { return null; } } }

        /// <summary>
        /// Central dispatcher: maps each enRunAction value to exactly one handler and returns that
        /// handler's bool result. Actions that need arguments take them from ObjectSend, keyed by
        /// enTypeObject.
        /// </summary>
        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, Object> ObjectSend)
        {
            // Stored before the switch, so the global holds the requested action even when the
            // handler fails or the action falls to the default branch.
            cCommon.glCurrentAction = Action;
            switch (Action)
            {
                case cCommon.enRunAction.AppStartUp:
                    return AppStartUp();

                case cCommon.enRunAction.InitApp:
                    return InitAppAsync();

                case cCommon.enRunAction.ViewSplash:
                    return ViewSplash();

                case cCommon.enRunAction.SelectBrand:
                    return SelectBrand();

                case cCommon.enRunAction.SelectBrandOffLine:
                    return SelectBrandOffLine();

                case cCommon.enRunAction.SelectDevice:
                    return SelectDevice();

                case cCommon.enRunAction.GetBrand:
                    return GetBrand();

                case cCommon.enRunAction.InitModBusLib:
                    return InitModBusLib();

                case cCommon.enRunAction.ShowCatalogue:
                    return ShowCatalogue();

                case cCommon.enRunAction.ShowOffLine:
                    return ShowOffLine();

                case cCommon.enRunAction.GoOffLine:
                    return GoOffLine();

                case cCommon.enRunAction.PrepareMonitoringRetriveData:
                    return PrepareMonitoringRetriveData();

                case cCommon.enRunAction.GetDeviceService:
                    return GetDeviceServiceAsync();

                case cCommon.enRunAction.ReInitModbus_Lib:
                    return ReInitModbus_LibAsync();

                case cCommon.enRunAction.LoadDataTemplate:
                    return LoadDataTemplate();

                case cCommon.enRunAction.PrepareMonitoring:
                    return PrepareMonitoring();

                case cCommon.enRunAction.StartMonitorItems:
                    return StartMonitorItemsAsync();

                case cCommon.enRunAction.StopMonitorItems:
                    return StopMonitorItems();

                case cCommon.enRunAction.RunAFDIM:
                    return RunAFDIM(ObjectSend);

                case cCommon.enRunAction.DeviceFound:
                    return DeviceFound(ObjectSend);

                case cCommon.enRunAction.UnloadTest:
                    return UnloadTest();

                case cCommon.enRunAction.SetBrand:
                    return SetBrand();

                case cCommon.enRunAction.SaveReport:
                    // Needs a non-null dictionary holding ReportFileName; when either is missing,
                    // nothing is saved and the action returns false.
                    if (ObjectSend != null)
                    {
                        if (ObjectSend.ContainsKey(cCommon.enTypeObject.ReportFileName))
                        {
                            string lcFileName = (String)ObjectSend[cCommon.enTypeObject.ReportFileName];
                            return SaveReport(lcFileName);
                        }
                    }
                    return false;

                case cCommon.enRunAction.SaveReportTest:
                    if (ObjectSend != null)
                    {
                        // Only ReportFileName is tested here. TestName, EsitoTest, MessageReport
                        // and TestFail are read by indexer, so each must be present or a
                        // KeyNotFoundException escapes RunAction, and TestFail must hold a boxed
                        // bool for the cast to work.
                        if (ObjectSend.ContainsKey(cCommon.enTypeObject.ReportFileName))
                        {
                            string lcFileName = (String)ObjectSend[cCommon.enTypeObject.ReportFileName];
                            string lcTestName = (String)ObjectSend[cCommon.enTypeObject.TestName];
                            string lcEsito = (String)ObjectSend[cCommon.enTypeObject.EsitoTest];
                            string lcMessage = (String)ObjectSend[cCommon.enTypeObject.MessageReport];
                            bool lcTestFail = (bool)ObjectSend[cCommon.enTypeObject.TestFail];
                            return SaveReportTest(lcFileName, lcTestName, lcEsito, lcMessage, lcTestFail);
                        }
                    }
                    return false;

                case cCommon.enRunAction.ViewTest:
                    return ViewTest();

                case cCommon.enRunAction.ViewUpdDate:
                    return ViewUpdDate();

                case cCommon.enRunAction.SendTest:
                    if (ObjectSend != null)
                    {
                        // The test parameters and the test object are stored in fields before
                        // SendTestAsync is called; without TestParam the action returns false and
                        // leaves both fields unchanged.
                        if (ObjectSend.ContainsKey(cCommon.enTypeObject.TestParam))
                        {
                            lcTestParams = (cTestParams)ObjectSend[cCommon.enTypeObject.TestParam];
                            lcTest = (Calravia.ModBusLibrary.cTest)ObjectSend[cCommon.enTypeObject.Test];
                            return SendTestAsync();
                        }
                    }
                    return false;

                case cCommon.enRunAction.PreparingGetHPData:
                    return PreparingGetHPData();

                case cCommon.enRunAction.PreparingSetHPData:
                    return PreparingSetHPData();

                case cCommon.enRunAction.GetHPData:
                    return GetHPDataAsync();

                case cCommon.enRunAction.SetHPData:
                    return SetHPDataAsync();

                case cCommon.enRunAction.CMakeCurve_RefreshData:
                    return CMakeCurve_Refresh();

                case cCommon.enRunAction.CMakeCurveWorking_RefreshData:
                    return CMakeCurveWorking_Refresh();

                case cCommon.enRunAction.CMakeCurveSaveData:
                    return CMakeCurve_SaveData(ObjectSend);

                case cCommon.enRunAction.CMakeCurveLoadData:
                    return CMakeCurve_LoadData(ObjectSend);

                case cCommon.enRunAction.PrepareOffLineData:
                    return PrepareOffLineData();

                case cCommon.enRunAction.LoadOffLineData:
                    return LoadOffLineDataAsync();

                case cCommon.enRunAction.ShowChangePwd:
                    return ShowChangePwd();

                case cCommon.enRunAction.PrepareChangeCustomerPassword:
                    return PrepareChangeCustomerPassword(ObjectSend);

                case cCommon.enRunAction.ShowResetPassword:
                    // The sender popup is optional here: without it, lcCurrentFormPopup keeps its
                    // previous value and ShowResetPassword still runs.
                    if (ObjectSend != null && ObjectSend.ContainsKey(cCommon.enTypeObject.Sender))
                    {
                        lcCurrentFormPopup = (frmInsPwd)ObjectSend[cCommon.enTypeObject.Sender];
                    }
                    return ShowResetPassword();

                case cCommon.enRunAction.ShowChangePwd4Reset:
                    return ShowChangePwd4Reset();

                case cCommon.enRunAction.PrepareResetPassword:
                    return PrepareResetPassword(ObjectSend);

                case cCommon.enRunAction.ChangeCustomerPassword:
                    return ChangeCustomerPasswordAsync();

                case cCommon.enRunAction.ResetPassword:
                    return ResetPasswordAsync();
                /// <summary>
                /// PRENDITORE DI POTENZA
                /// </summary>
                case cCommon.enRunAction.PreparingConfigEnergyFlow:
                    return PreparingConfigEnergyFlow(ObjectSend);

                case cCommon.enRunAction.ConfigEnergyFlow:
                    return ConfigEnergyFlow();

                case cCommon.enRunAction.PreparingFactoryReset:
                    return PreparingFactoryReset();

                case cCommon.enRunAction.SetFactoryReset:
                    return SetFactoryResetAsync();

                case cCommon.enRunAction.ValidateCustomerPwd:
                    // ObjectSend is dereferenced without a null check, so this action needs a
                    // dictionary. Sender and Password are each optional, and a missing one leaves
                    // the previously stored popup or password in place for
                    // ValidateCustomerPwdAsync.
                    if (ObjectSend.ContainsKey(cCommon.enTypeObject.Sender))
                    {
                        lcCurrentFormPopup = (frmInsPwd)ObjectSend[cCommon.enTypeObject.Sender];
                    }
                    if (ObjectSend.ContainsKey(cCommon.enTypeObject.Password))
                    {
                        lcPwd2Test = (string)ObjectSend[cCommon.enTypeObject.Password];
                    }

                    return ValidateCustomerPwdAsync();

                case cCommon.enRunAction.UndoProjCurve:
                    return UndoProjCurve();
                /// <summary>
                /// CARICA IMPOSTAZIONI SALVATE- SCARICA IMPOSTAZIONI SU FILE
                /// </summary>
                case cCommon.enRunAction.CreateUnlockFile:
                    return CreateUnlockFile();

                case cCommon.enRunAction.LoadImpExp:
                    return CreateLoadImpExp();

                /// <summary>
                /// SBLOCCO DISPOSITIVI
                /// </summary>
                case cCommon.enRunAction.ZipFilePCS:
                    return ZipFIlePCS(ObjectSend);
                case cCommon.enRunAction.UnZipFIlePCS:
                    return UnZipFIlePCS(ObjectSend);
                case cCommon.enRunAction.SaveFilesSingleSblocco:
                    return SaveFilesSingleSblocco(ObjectSend);
                case cCommon.enRunAction.DeleteSNFile:
                    return DeleteSNFile(ObjectSend);
                /// <summary>
                /// GESTIONE MONITORAGGIO
                /// </summary>
                case cCommon.enRunAction.RequestRetryMonitoring:
                    return StartRetryMonitoring(ObjectSend);

                case cCommon.enRunAction.RetryStartMonitoring:
                    return RetryStartMonitoringAsync(ObjectSend);

                case cCommon.enRunAction.StopGetCurrentDateTime:
                    return StopGetCurrentDateTime();

                case cCommon.enRunAction.SetCurrentDateTime:
                    return SetGetCurrentDateTime(ObjectSend);

                case cCommon.enRunAction.GetCurrentDateTime:
                    return GetCurrentDateTimeAsync();

                // Any action without a case here is reported as failed.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds a report file name without an extension. Devices with a serial number get the
        /// serial plus a timestamp; otherwise the device name is made file-system safe and capped
        /// at 40 characters. lcDeviceData must be set, because its SerialNumber is read first.
        /// </summary>
        public string GetFileNameReport()
        {
            string lcRit = "";

            // Example: serial AB12 gives "AB12_" followed by eight digits of day, month and year,
            // an underscore, and four digits of hour and minute on a 24-hour clock.
            if (lcDeviceData.SerialNumber != string.Empty)
                lcRit = string.Format("{0}_{1:ddMMyyyy_HHmm}", lcDeviceData.SerialNumber, System.DateTime.Now);
            else
            {
                // Each character that Path.GetInvalidFileNameChars lists is replaced with an
                // underscore, one character at a time; for example "Pump:A/B" becomes "Pump_A_B".
                lcRit = System.IO.Path.GetInvalidFileNameChars().Aggregate(lcDeviceName, (current, c) => current.Replace(c.ToString(), "_"));
                // Caps the sanitized name at its first 40 characters; shorter names are kept
                // whole.
                if (lcRit.Length > 40) { lcRit = lcRit.Substring(0, 40); }
            }
            return lcRit;
        }

        /// <summary>
        /// Per mandare l'ordine di cancellazione flash / cancellazione EEPROM
        /// </summary>
        /// <param name="WriteType"></param>
        /// <returns></returns>
        public bool WriteAccessDevice(EnWriteAccessDevice WriteType)
        {
            return ACTWriteAccessDevice(WriteType);
        }

        #region ModBus Lib Method

        /// <summary>
        /// Creates a fresh library instance and configures it from global settings and application
        /// paths. It then attaches this class's handlers to the library's data-cycle and
        /// session-close events. Returns false, after logging, if any step throws.
        /// </summary>
        private bool ModBusLib_Initialize()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Any earlier instance is dropped and replaced, so later wrappers always work with
                // the newly configured library.
                if (lcModBusLibrary != null)
                {
                    lcModBusLibrary = null;
                }
                lcModBusLibrary = new Calravia.ModBusLibrary.Library();

                lcModBusLibrary.ActivityLogging = cCommon.glActivityLog;

                // Library logging is on for every level except Off.
                switch (glLoggingLevel)
                {
                    case cCommon.enLogLevel.Off:
                        lcModBusLibrary.Logging = false;
                        break;
                    default:
                        lcModBusLibrary.Logging = true;
                        break;
                }
                // The library gets the two-letter ISO code of the current thread culture, for
                // example "it" for an Italian culture.
                lcModBusLibrary.UICulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                // Both path keys must exist in lcAppPaths. A missing key throws, and the method
                // logs and returns false even though the new instance has already been assigned.
                lcModBusLibrary.PathLogging = lcAppPaths[cCommon.enPathName.FolderLog];
                lcModBusLibrary.PathSystem = lcAppPaths[cCommon.enPathName.ProgramData];

                // These subscriptions are undone one by one in ModBusLib_CleanUp.
                lcModBusLibrary.ErrorDataCycle += LcModBusLibrary_ErrorDataCycle;
                lcModBusLibrary.NewDataCycle += LcModBusLibrary_NewDataCycle;
                lcModBusLibrary.StopDataCycle += LcModBusLibrary_StopDataCycle;
                lcModBusLibrary.WorkingSessionCloseError += LcModBusLibrary_WorkingSessionCloseError;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Detaches the four handlers attached in ModBusLib_Initialize and releases the instance.
        /// If no instance exists, the dereference throws, which is logged and reported as false.
        /// </summary>
        private bool ModBusLib_CleanUp()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                lcModBusLibrary.ErrorDataCycle -= LcModBusLibrary_ErrorDataCycle;
                lcModBusLibrary.NewDataCycle -= LcModBusLibrary_NewDataCycle;
                lcModBusLibrary.StopDataCycle -= LcModBusLibrary_StopDataCycle;
                lcModBusLibrary.WorkingSessionCloseError -= LcModBusLibrary_WorkingSessionCloseError;
                lcModBusLibrary = null;
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens a library working session of the requested type and marks lcWorkingSessionIsOpen
        /// on success. Returns false, after logging, when the library is missing or refuses the
        /// session.
        /// </summary>
        private bool ModBusLib_OpenWorkingSession(Calravia.ModBusLibrary.Library.enWorkinSessionType CurrentSession)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                {
                    string pwd = "";
                    // Customer sessions take the password from AppConfigData. Installer and
                    // Factory sessions each use a fixed string, and any other session type sends
                    // an empty string.
                    switch (CurrentSession)
                    {
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.Customer:
                            pwd = cCommon.AppConfigData.ModBusLib_Pwd;
                            break;
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.Installer:
                            pwd = "<INSTALLER_SESSION_PASSWORD>";
                            break;
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.Factory:
                            pwd = "<FACTORY_SESSION_PASSWORD>";
                            break;
                    }
                    var resultApri = lcModBusLibrary.OpenWorkingSession(CurrentSession, pwd);

                    // Only NoError counts as success; any other result is logged by its enum name
                    // and turns into a false return.
                    switch (resultApri)
                    {
                        case Calravia.ModBusLibrary.Library.enErrorOpenWorkingSession.NoError:
                            lcWorkingSessionIsOpen = true;
                            break;
                        default:
                            throw new Exception(string.Format("Error during call OpenWorkingSession method return:{0}", resultApri.ToString()));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Closes the library working session and clears lcWorkingSessionIsOpen only when the
        /// library reports NoError. Any other result, or a missing library, is logged and returns
        /// false, and the flag is left as it was.
        /// </summary>
        private bool ModBusLib_CloseWorkingSession()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                {
                    var res = lcModBusLibrary.CloseWorkingSession(true);

                    switch (res)
                    {
                        case Calravia.ModBusLibrary.Library.enErrorCloseWorkingSession.NoError:
                            lcWorkingSessionIsOpen = false;
                            break;
                        default:
                            throw new Exception(string.Format("Error during call CloseWorkingSession method return:{0}", res.ToString()));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                return true;
            }

            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Connects the library to the device on the given COM port, trying one or more Modbus
        /// addresses in turn. Returns Success after a NoError result. It returns NoInitCom at once
        /// when the port is reported unsupported, and Error for any other failure. The AddresDevice
        /// argument is passed by ref, but this method does not assign it.
        /// </summary>
        private ENModBusLib_InitLib ModBusLib_InitLib(int ComPort, ref byte AddresDevice, Calravia.ModBusLibrary.Library.enWorkinSessionType CurrentSession, int Delay)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                LastError = "";
                if (lcModBusLibrary != null)
                {
                    List<byte> adds = new List<byte>();
                    // A positive address is tried on its own. Zero means the address is unknown,
                    // so address 1 is tried first and then 248.
                    if (AddresDevice > 0)
                    {
                        adds.Add(AddresDevice);
                    }
                    else
                    {
                        adds.Add(1);
                        adds.Add(248);
                    }
                    // Counts the addresses tried so far; the loop treats a failure as final when
                    // it is equal to the list length.
                    int ncontatore = 0;
                    foreach (byte add in adds)
                    {
                        ncontatore++;
                        // Media type, protocol mode and baud rate are re-read from configuration
                        // for each address. Protocol mode and baud rate are passed to the library
                        // by ref, so any change the library makes affects only these locals, not
                        // the stored configuration.
                        var mediatype = cCommon.AppConfigData.ModBusLib_MediaType;
                        var protocolmode = cCommon.AppConfigData.ModBusLib_ProtocolMode;
                        var portname = ComPort;
                        var baudrate = cCommon.AppConfigData.ModBusLib_BaudRate;

                        bool existdevice = false;

                        var resultInit = lcModBusLibrary.InitLibrary(add, mediatype, ref protocolmode, portname, ref baudrate, existdevice, Delay);

                        // The first address that initializes without error ends the search.
                        if (resultInit == Calravia.ModBusLibrary.Library.enErrorInitLibrary.NoError)
                        {
                            break;
                        }
                        // An unsupported COM port stops the search immediately, without trying a
                        // remaining address and without filling LastError.
                        if (resultInit == Calravia.ModBusLibrary.Library.enErrorInitLibrary.UnsupportedCOM)
                        {
                            return ENModBusLib_InitLib.NoInitCom;
                        }
                        // The last candidate has failed. LastError gets the library's error text,
                        // with the protocol NACK code on a new line when one exists, and the
                        // thrown exception makes the method return Error.
                        if (ncontatore >= adds.Count() || resultInit == Calravia.ModBusLibrary.Library.enErrorInitLibrary.UnsupportedCOM)
                        {
                            string lcRetMes = "";
                            Calravia.ModBusLibrary.Library.enNackErrorCode Err = lcModBusLibrary.GetLastProtocolError;
                            if (Err == Calravia.ModBusLibrary.Library.enNackErrorCode.NoError)
                            {
                                lcRetMes = lcModBusLibrary.GetLastError;
                            }
                            else
                            {
                                lcRetMes = lcModBusLibrary.GetLastError + "\n" + Err.ToString();
                            }

                            LastError = lcRetMes;

                            throw new Exception(string.Format("Error during call InitLibrary method return:{0}\nError:{1}", resultInit.ToString(), lcRetMes));
                        }
                        var result = ModBusLib_OpenWorkingSession(CurrentSession);
                        if (!result)
                        {
                            throw new Exception(string.Format("Error during call InitLibrary method return:{0}", resultInit.ToString()));
                        }
                    }

                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                return ENModBusLib_InitLib.Success;
            }

            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return ENModBusLib_InitLib.Error;
            }
        }

        /// <summary>
        /// Reads the device description into lcDeviceData and maps the library result to this
        /// class's enum. Password and device-state outcomes return their own values, and unexpected
        /// results are logged and return Error. ValidateCutomerPwd is passed through to the library
        /// unchanged.
        /// </summary>
        private ENModBusLib_GetDeviceDataFromAddress ModBusLib_GetDeviceDataFromAddress(bool ValidateCutomerPwd = false)
        {
            try
            {
                ENModBusLib_GetDeviceDataFromAddress ret = ENModBusLib_GetDeviceDataFromAddress.Error;
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                LastError = "";
                if (lcModBusLibrary != null)
                {
                    // Cleared before the call, so after any failure the field does not hold data
                    // from an earlier device.
                    lcDeviceData = null;
                    var resultGetDeviceData = lcModBusLibrary.GetDeviceDataFromAddress(ref lcDeviceData, ValidateCutomerPwd);

                    // Each known library outcome maps one-to-one to a local value. For example,
                    // WrongPassword becomes WrongCustomerPassword, and NoSupportedDevice becomes
                    // DeviceNotManaged.
                    switch (resultGetDeviceData)
                    {
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.NoError:
                            ret = ENModBusLib_GetDeviceDataFromAddress.Success;
                            break;
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.WrongPassword:
                            ret = ENModBusLib_GetDeviceDataFromAddress.WrongCustomerPassword;
                            break;
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.NoErrorPasswordDefault:
                            ret = ENModBusLib_GetDeviceDataFromAddress.NoErrorPasswordDefault;
                            break;
                        // For an unsupported device, LastError gets only the library's error text;
                        // the protocol error code is read but not added to the message.
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.NoSupportedDevice:
                            string lcRetMes = "";
                            Calravia.ModBusLibrary.Library.enNackErrorCode Err = lcModBusLibrary.GetLastProtocolError;
                            lcRetMes = lcModBusLibrary.GetLastError;
                            LastError = lcRetMes;
                            ret = ENModBusLib_GetDeviceDataFromAddress.DeviceNotManaged;
                            break;
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.ErrDeviceInBoot:
                            ret = ENModBusLib_GetDeviceDataFromAddress.ErrDeviceInBoot;
                            break;
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.ErrDeviceWithFwCritical:
                            ret = ENModBusLib_GetDeviceDataFromAddress.ErrDeviceWithFwCritical;
                            break;
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.ErrDeviceInPowerSuply:
                            ret = ENModBusLib_GetDeviceDataFromAddress.ErrDeviceInPowerSuply;
                            break;
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceDataFromAddress.ErrDeviceRecoveryMode:
                            ret = ENModBusLib_GetDeviceDataFromAddress.ErrDeviceRecoveryMode;
                            break;
                        // Any other result is an error. LastError gets the library's text, plus
                        // the NACK code when the protocol error is not NoError, and the thrown
                        // exception is logged and returned as Error.
                        default:
                            string lcRetMes2 = "";
                            Calravia.ModBusLibrary.Library.enNackErrorCode Err2 = lcModBusLibrary.GetLastProtocolError;
                            if (Err2 == Calravia.ModBusLibrary.Library.enNackErrorCode.NoError)
                            {
                                lcRetMes2 = lcModBusLibrary.GetLastError;
                            }
                            else
                            {
                                lcRetMes2 = lcModBusLibrary.GetLastError + "\n" + Err2.ToString();
                            }
                            LastError = lcRetMes2;

                            throw new Exception(string.Format("Error during call GetDeviceDataFromAddress method return:{0}\nError:{1}", resultGetDeviceData.ToString(), lcRetMes2));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                return ret;
            }

            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return ENModBusLib_GetDeviceDataFromAddress.Error;
            }
        }

        /// <summary>
        /// Asks the library for the device brand and item code, which it writes into the caller's
        /// ref strings. Returns true only on NoError; on failure LastError holds the library's
        /// message and the method returns false.
        /// </summary>
        private bool ModBusLib_GetBrand(ref string Brand, ref string ItemCode)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                LastError = "";
                if (lcModBusLibrary != null)
                {
                    var res = lcModBusLibrary.GetBrand(ref Brand, ref ItemCode);

                    switch (res)
                    {
                        case Calravia.ModBusLibrary.Library.enErrorGetBrand.NoError:
                            break;
                        default:
                            string lcRetMes = "";
                            Calravia.ModBusLibrary.Library.enNackErrorCode Err = lcModBusLibrary.GetLastProtocolError;
                            if (Err == Calravia.ModBusLibrary.Library.enNackErrorCode.NoError)
                            {
                                lcRetMes = lcModBusLibrary.GetLastError;
                            }
                            else
                            {
                                lcRetMes = lcModBusLibrary.GetLastError + "\n" + Err.ToString();
                            }
                            LastError = lcRetMes;

                            throw new Exception(string.Format("Error during call GetBrand method return:{0}\nError:{1}", res.ToString(), lcRetMes));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Refreshes lcDeviceData with the device service data. lcDeviceData must already be set;
        /// otherwise the dereference throws, which is logged and returned as false.
        /// </summary>
        private bool ModBusLib_GetDeviceService()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                LastError = "";
                if (lcModBusLibrary != null)
                {
                    // The serial number read earlier is saved and written back after the call, so
                    // the service read cannot replace it. The restore happens before the result is
                    // checked, so it applies on failure too.
                    string SerNum = lcDeviceData.SerialNumber;
                    var res = lcModBusLibrary.GetDeviceService(ref lcDeviceData);
                    lcDeviceData.SerialNumber = SerNum;
                    switch (res)
                    {
                        case Calravia.ModBusLibrary.Library.enErrorGetDeviceService.NoError:
                            break;
                        default:
                            string lcRetMes = "";
                            Calravia.ModBusLibrary.Library.enNackErrorCode Err = lcModBusLibrary.GetLastProtocolError;
                            if (Err == Calravia.ModBusLibrary.Library.enNackErrorCode.NoError)
                            {
                                lcRetMes = lcModBusLibrary.GetLastError;
                            }
                            else
                            {
                                lcRetMes = lcModBusLibrary.GetLastError + "\n" + Err.ToString();
                            }
                            LastError = lcRetMes;

                            throw new Exception(string.Format("Error during call GetDeviceService method return:{0}\nError:{1}", res.ToString(), lcRetMes));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                return true;
            }

            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Updates the monitored item values held in lcDeviceData through the library. Returns true
        /// on NoError; otherwise LastError is filled and false is returned.
        /// </summary>
        private bool ModBusLib_GetReadableMonitoredItemsValue()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                LastError = "";
                if (lcModBusLibrary != null)
                {
                    var resultMonitoringItems = lcModBusLibrary.GetReadableMonitoredItemsValue(ref lcDeviceData);

                    switch (resultMonitoringItems)
                    {
                        case Calravia.ModBusLibrary.Library.enErrorGetReadableMonitoredItemsValue.NoError:
                            break;
                        default:
                            string lcRetMes = "";
                            Calravia.ModBusLibrary.Library.enNackErrorCode Err = lcModBusLibrary.GetLastProtocolError;
                            if (Err == Calravia.ModBusLibrary.Library.enNackErrorCode.NoError)
                            {
                                lcRetMes = lcModBusLibrary.GetLastError;
                            }
                            else
                            {
                                lcRetMes = lcModBusLibrary.GetLastError + "\n" + Err.ToString();
                            }
                            LastError = lcRetMes;

                            throw new Exception(string.Format("Error during call GetReadableMonitoredItemsValue method return:{0}\nError:{1}", resultMonitoringItems.ToString(), lcRetMes));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                return true;
            }

            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// evento sulla perdita dei dati dal device
        /// </summary>
        /// <param name="ErrorCode"></param>
        private void LcModBusLibrary_WorkingSessionCloseError(Calravia.ModBusLibrary.Library.enErrorWorkingSessionCloseError ErrorCode)
        {
        }
        /// <summary>
        /// Empty handlers for the library's data-cycle events, attached in ModBusLib_Initialize and
        /// detached in ModBusLib_CleanUp. Raising these events changes no state in this class.
        /// </summary>
        private void LcModBusLibrary_StopDataCycle()
        {
        }

        private void LcModBusLibrary_NewDataCycle()
        {
        }

        private void LcModBusLibrary_ErrorDataCycle(Calravia.ModBusLibrary.Library.enErrorGetReadableMonitoredItemsValue ErrorCode)
        {
        }
        #endregion

        #region funziuone non in uso
        /// <summary>
        /// Builds a current-time curve table through the library. The table goes into DT_OUT, and
        /// the value the library computes goes into IN. Returns false, after logging, when the
        /// library is missing or the curve call fails.
        /// </summary>
        public bool ModBusLib_GetDataTC(ref DataTable DT_OUT, ref double IN)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                if (lcModBusLibrary != null)
                {
                    DataTable DT = null;
                    // IN is reset to zero before the library call, so on failure the caller sees
                    // either zero or whatever the library wrote, never its old value.
                    IN = 0;

                    double Iu = 0;
                    double Icu = 0;
                    bool UseIu = false;

                    // GetIcu supplies the two current values passed to the curve search. UseIu is
                    // filled as well, but this method does not read it.
                    GetIcu(ref Iu, ref Icu, ref UseIu);


                    var resErrorMakeCurveIT = lcModBusLibrary.MakeCurveITAutoSearchData(ref DT, ref IN, Iu, Icu);

                    switch (resErrorMakeCurveIT)
                    {
                        case Calravia.ModBusLibrary.Library.enErrorMakeCurveIT.NoError:
                            // DT_OUT is replaced only on NoError; after a failure it keeps the
                            // table the caller passed in.
                            DT_OUT = DT;
                            break;
                        default:
                            throw new Exception(string.Format("Error during call MakeCurveIT method return:{0}", resErrorMakeCurveIT.ToString()));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        #endregion
    }
}
