// Stand-in for the maker's ModBus library (Calravia.ModBusLibrary): the Library class, talking to the simulated breaker.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Mono.Data.Sqlite;

namespace Calravia.ModBusLibrary
{
    public partial class Library
    {
        private int lcComPort = -1;
        private byte lcAddress = 0;
        private bool lcSessionOpen = false;
        private enWorkinSessionType lcSession = enWorkinSessionType.General;
        private string lcPassword = "";
        private Thread lcCycle = null;
        private ManualResetEvent lcCycleStop = null;

        public bool ActivityLogging { get; set; }
        public bool Logging { get; set; }
        public string UICulture { get; set; } = "en";
        public string PathLogging { get; set; } = "";
        public string PathSystem { get; set; } = "";
        /// <summary>The brand the program has chosen (its own enum).</summary>
        public Enum Brand { get; set; }
        public string GetLastError { get; private set; } = "";
        public enNackErrorCode GetLastProtocolError { get; private set; } = enNackErrorCode.NoError;

        public event dlgErrorDataCycle ErrorDataCycle;
        public event dlgNewDataCycle NewDataCycle;
        public event dlgStopDataCycle StopDataCycle;
        public event dlgWorkingSessionCloseError WorkingSessionCloseError;

        #region link and session
        private void SetError(string Message, enNackErrorCode Nack)
        {
            GetLastError = Message;
            GetLastProtocolError = Nack;
            if (Logging && PathLogging != "")
            {
                try { File.AppendAllText(Path.Combine(PathLogging, "ModBusLibrary.log"), string.Format("{0:s} {1} {2}\r\n", DateTime.Now, Message, Nack)); }
                catch (Exception) { }
            }
        }

        /// <summary>The breaker, when it answers on the port and address given to InitLibrary; else null with the error set.</summary>
        private SimulatedBreaker Breaker()
        {
            GetLastError = "";
            GetLastProtocolError = enNackErrorCode.NoError;
            if (lcComPort < 0)
            {
                SetError("Library not initialised", enNackErrorCode.NoError);
                return null;
            }
            SimulatedBreaker vlB = SimulatedBreaker.Load();
            if (vlB == null || !vlB.Answers(lcComPort, lcAddress))
            {
                SetError(string.Format("No answer from address {0} on COM{1}", lcAddress, lcComPort), enNackErrorCode.NO_ANSWER);
                return null;
            }
            return vlB;
        }

        /// <summary>Writes are taken in a session without password (general, commissioning software) and in a customer session
        /// with the breaker's password; the breaker holds no password of the other protected sessions and refuses them.</summary>
        private bool CanWrite(SimulatedBreaker B)
        {
            bool vlFree = lcSession == enWorkinSessionType.General || lcSession == enWorkinSessionType.BTicino_CommissioningSoftware;
            if (lcSessionOpen && (vlFree || (lcSession == enWorkinSessionType.Customer && lcPassword == B.Password.Value)))
                return true;
            SetError(string.Format("Write not enabled for session {0}", lcSession), enNackErrorCode.NOT_ENABLED);
            return false;
        }

        /// <summary>Keeps the session for the accesses to come: the breaker checks its password when it is asked to write.</summary>
        public enErrorOpenWorkingSession OpenWorkingSession(enWorkinSessionType Session, string Password)
        {
            if (!Enum.IsDefined(typeof(enWorkinSessionType), Session))
            {
                SetError(string.Format("Unknown session {0}", Session), enNackErrorCode.NoError);
                return enErrorOpenWorkingSession.UnknownSession;
            }
            lcSession = Session;
            lcPassword = Password ?? "";
            lcSessionOpen = true;
            return enErrorOpenWorkingSession.NoError;
        }

        public enErrorCloseWorkingSession CloseWorkingSession(bool StopCycle)
        {
            if (StopCycle)
                StopMonitoredItemsValue();
            if (!lcSessionOpen)
                return enErrorCloseWorkingSession.NotOpen;
            lcSessionOpen = false;
            return enErrorCloseWorkingSession.NoError;
        }

        public enErrorInitLibrary InitLibrary(byte Address, enMediaType MediaType, ref enProtocolMode ProtocolMode, int ComPort, ref int BaudRate, bool ExistDevice, int Delay)
        {
            if (ComPort < 0)
            {
                SetError(string.Format("COM{0} not supported", ComPort), enNackErrorCode.NoError);
                return enErrorInitLibrary.UnsupportedCOM;
            }
            Thread.Sleep(Math.Max(0, Delay));
            lcComPort = ComPort;
            lcAddress = Address;
            if (Breaker() == null)
            {
                lcComPort = -1;
                return enErrorInitLibrary.ErrorComunication;
            }
            return enErrorInitLibrary.NoError;
        }
        #endregion

        #region device data
        public enErrorGetBrand GetBrand(ref string Brand, ref string ItemCode)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorGetBrand.ErrorComunication;
            Brand = SimulatedBreaker.Str(vlB.Root, "Brand");
            ItemCode = SimulatedBreaker.Str(vlB.Root, "ItemCode");
            return enErrorGetBrand.NoError;
        }

        public enErrorGetDeviceDataFromAddress GetDeviceDataFromAddress(ref cDeviceData DeviceData, bool ValidateCustomerPwd)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorGetDeviceDataFromAddress.ErrorComunication;
            if (DeviceData == null)
                DeviceData = new cDeviceData();
            vlB.FillDeviceData(DeviceData);
            if (SimulatedBreaker.Bool(vlB.State, "Boot"))
                return enErrorGetDeviceDataFromAddress.ErrDeviceInBoot;
            if (SimulatedBreaker.Bool(vlB.State, "CriticalFirmware"))
                return enErrorGetDeviceDataFromAddress.ErrDeviceWithFwCritical;
            if (SimulatedBreaker.Bool(vlB.State, "PowerSupply"))
                return enErrorGetDeviceDataFromAddress.ErrDeviceInPowerSuply;
            if (SimulatedBreaker.Bool(vlB.State, "Recovery"))
                return enErrorGetDeviceDataFromAddress.ErrDeviceRecoveryMode;
            // A customer password that the breaker refused since it was last identified is reported once.
            if (SimulatedBreaker.Bool(vlB.Password, "Refused"))
            {
                vlB.Password.SetAttributeValue("Refused", null);
                vlB.Save();
                return enErrorGetDeviceDataFromAddress.WrongPassword;
            }
            if (ValidateCustomerPwd && lcSession == enWorkinSessionType.Customer && lcPassword != vlB.Password.Value)
                return enErrorGetDeviceDataFromAddress.WrongPassword;
            if (DeviceData.IsHPDevice && vlB.PasswordIsDefault)
                return enErrorGetDeviceDataFromAddress.NoErrorPasswordDefault;
            return enErrorGetDeviceDataFromAddress.NoError;
        }

        /// <summary>Re-reads the identity of the breaker on the line; one of another kind (HP or not) than expected is not supported.</summary>
        public enErrorGetDeviceDataFromAddress GetDeviceDataFromAddress4RetryConnection(ref cDeviceData DeviceData, bool IsHP)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorGetDeviceDataFromAddress.ErrorComunication;
            if (DeviceData == null)
                DeviceData = new cDeviceData();
            vlB.FillDeviceData(DeviceData);
            if (DeviceData.IsHPDevice != IsHP)
            {
                SetError("Device of another kind", enNackErrorCode.NoError);
                return enErrorGetDeviceDataFromAddress.NoSupportedDevice;
            }
            return enErrorGetDeviceDataFromAddress.enGetDeviceData_Success;
        }

        public enErrorGetDeviceService GetDeviceService(ref cDeviceData DeviceData)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorGetDeviceService.ErrorComunication;
            vlB.FillService(DeviceData);
            return enErrorGetDeviceService.NoError;
        }
        #endregion

        #region monitoring
        /// <summary>Reads the items flagged ForceRead now, then keeps every readable item fresh once a second on a thread until stopped.</summary>
        public enErrorGetReadableMonitoredItemsValue GetReadableMonitoredItemsValue(ref cDeviceData DeviceData)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorGetReadableMonitoredItemsValue.ErrorComunication;
            vlB.ReadValues(DeviceData, true);
            if (lcCycle == null || !lcCycle.IsAlive)
            {
                cDeviceData vlData = DeviceData;
                WeakReference<Library> vlLib = new WeakReference<Library>(this);
                ManualResetEvent vlStop = new ManualResetEvent(false);
                lcCycleStop = vlStop;
                lcCycle = new Thread(() => DataCycle(vlLib, vlData, vlStop)) { IsBackground = true };
                lcCycle.Start();
            }
            return enErrorGetReadableMonitoredItemsValue.NoError;
        }

        /// <summary>The cycle ends when stopped, when the breaker no longer answers, or when its library is gone.</summary>
        private static void DataCycle(WeakReference<Library> Lib, cDeviceData DeviceData, ManualResetEvent Stop)
        {
            Library vlLib;
            while (!Stop.WaitOne(1000))
            {
                if (!Lib.TryGetTarget(out vlLib))
                    return;
                SimulatedBreaker vlB = vlLib.Breaker();
                if (vlB == null)
                {
                    vlLib.ErrorDataCycle?.Invoke(enErrorGetReadableMonitoredItemsValue.ErrorComunication);
                    vlLib.WorkingSessionCloseError?.Invoke(enErrorWorkingSessionCloseError.ErrorComunication);
                    return;
                }
                vlB.ReadValues(DeviceData, false);
                vlLib.NewDataCycle?.Invoke();
                vlLib = null;
            }
            if (Lib.TryGetTarget(out vlLib))
                vlLib.StopDataCycle?.Invoke();
        }

        public enErrorGetReadableMonitoredItemsValue StopMonitoredItemsValue()
        {
            if (lcCycleStop != null)
                lcCycleStop.Set();
            if (lcCycle != null && lcCycle.IsAlive && lcCycle != Thread.CurrentThread)
                lcCycle.Join(2000);
            lcCycle = null;
            return enErrorGetReadableMonitoredItemsValue.NoError;
        }

        /// <summary>Writes the writable parameters flagged ForceWrite into the readable parameter each one names (Ref), within its allowed values.</summary>
        public enErrorSetMonitoredItemsValue SetMonitoredItemsValue(ref cDeviceData DeviceData)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorSetMonitoredItemsValue.SetMonitoredItemsValue_WRONG_ADDRESS;
            if (!CanWrite(vlB))
                return enErrorSetMonitoredItemsValue.Unknown;
            foreach (cFunctionality vlF in DeviceData.Functionality)
                foreach (cMonitored_Item_RW vlI in vlF.Monitored_Item_Writeable)
                    foreach (cParameter_RW vlP in vlI.Parameters)
                    {
                        if (!vlP.ForceWrite)
                            continue;
                        XElement vlW = vlB.Parameter(vlP.GUID);
                        XElement vlTarget = vlW == null ? null : vlB.Parameter(new Guid(SimulatedBreaker.Str(vlW, "Ref", Guid.Empty.ToString())));
                        bool vlAllowed = vlP.Good_Value.CollectionValue.Count > 0
                            ? vlP.Good_Value.CollectionValue.Cast<cItemList>().Any(myO => Convert.ToDouble(myO.Value) == Convert.ToDouble(vlP.Value))
                            : Convert.ToDouble(vlP.Value) >= vlP.Good_Value.Min_Range && Convert.ToDouble(vlP.Value) <= vlP.Good_Value.Max_Range;
                        if (vlTarget == null || !vlAllowed)
                        {
                            SetError(string.Format("Parameter {0} not written", vlP.GUID), enNackErrorCode.NoError);
                            return enErrorSetMonitoredItemsValue.SetMonitoredItemsValue_ERR_COMMAND;
                        }
                        vlB.SetParameterValue(vlTarget, Convert.ToDouble(vlP.Value));
                        vlP.ForceWrite = false;
                    }
            vlB.Save();
            return enErrorSetMonitoredItemsValue.SetMonitoredItemsValue_OK;
        }
        #endregion

        #region protection settings
        public enErrorHPValue GetHPValue(ref cDeviceData DeviceData)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorHPValue.ErrorComunication;
            if (!SimulatedBreaker.Bool(vlB.Root, "IsHP"))
                return enErrorHPValue.ModBusLibrary_Object_Not_Founded;
            DeviceData.HPData_IN = vlB.ReadHP();
            return enErrorHPValue.NoError;
        }

        /// <summary>Writes HPData_OUT; a setting the breaker cannot take (not positive, or Ir above In) is refused.</summary>
        public enErrorHPValue SetHPValue(ref cDeviceData DeviceData)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorHPValue.ErrorComunication;
            if (!SimulatedBreaker.Bool(vlB.Root, "IsHP"))
                return enErrorHPValue.ModBusLibrary_Object_Not_Founded;
            if (!CanWrite(vlB))
                return enErrorHPValue.Unknown;
            HPData vlOut = DeviceData.HPData_OUT;
            double vlIn = SimulatedBreaker.Dbl(vlB.HP, "In");
            if (vlOut.Ir <= 0 || vlOut.Ir > vlIn || vlOut.Tr < 0 || vlOut.Im < 0 || vlOut.Tm < 0 || vlOut.Ii < 0 || vlOut.Ig < 0 || vlOut.Tg < 0 || vlOut.N < 0 || vlOut.Idn < 0 || vlOut.Tdn < 0)
            {
                SetError("Protection setting out of range", enNackErrorCode.NoError);
                return enErrorHPValue.ModBusLibrary_Object_Wrong;
            }
            vlB.WriteHP(vlOut);
            vlB.Save();
            return enErrorHPValue.NoError;
        }

        /// <summary>Sets and writes HPData_OUT to the factory defaults that PCS.DB (in PathSystem) holds for the breaker's object code.</summary>
        public enErrorHPValue SetHPFActoryResetData(ref cDeviceData DeviceData)
        {
            List<CFactoryResetParambyID_HW> vlList = new List<CFactoryResetParambyID_HW>();
            if (!ReadSqliteDbbyID_HW(ref vlList, Path.Combine(PathSystem, "PCS.DB")))
                return enErrorHPValue.Unknown;
            int vlObjectCode = DeviceData.ObjectCode;
            CFactoryResetParambyID_HW vlRow = vlList.FirstOrDefault(myR => myR.ID_HW == vlObjectCode);
            if (vlRow == null)
            {
                SetError(string.Format("No factory data for {0}", vlObjectCode), enNackErrorCode.NoError);
                return enErrorHPValue.ModBusLibrary_Object_Not_Founded;
            }
            CFactoryResetParam vlF = vlRow.FactoryResetParam;
            Func<string, double> V = myName => vlF.Values.ContainsKey(myName) ? vlF.Values[myName] : 0;
            HPData vlOut = DeviceData.HPData_IN.Clone();
            vlOut.Ir = V("Ir") * vlOut.In;
            vlOut.Tr = V("Tr");
            vlOut.Im = V("Isd") * vlOut.Ir;
            vlOut.Tm = V("Tsd");
            vlOut.MagneticI2T = V("Isd_I2T") != 0;
            vlOut.Ii = V("Ii") * vlOut.In;
            vlOut.Ig = V("Ig") * vlOut.In;
            vlOut.Tg = V("Tg");
            vlOut.EarthFaultI2T = V("Ig_I2T") != 0;
            vlOut.N = (int)V("N");
            vlOut.Idn = V("Idn");
            vlOut.Tdn = V("Tdn");
            vlOut.ThermalEnabled = vlF.Thermal_Present == CFactoryResetParam.EnTypePresent.Enabled;
            vlOut.MagneticEnabled = vlF.Isd_Present == CFactoryResetParam.EnTypePresent.Enabled;
            vlOut.IstantEnabled = vlF.Ii_Present == CFactoryResetParam.EnTypePresent.Enabled;
            vlOut.EarthFaultEnabled = vlF.Ig_Present == CFactoryResetParam.EnTypePresent.Enabled;
            vlOut.DiffEnabled = vlF.Idn_Present == CFactoryResetParam.EnTypePresent.Enabled;
            vlOut.NeutralProtectionEnabled = vlF.N_Present == CFactoryResetParam.EnTypePresent.Enabled;
            DeviceData.HPData_OUT = vlOut;
            return SetHPValue(ref DeviceData);
        }

        /// <summary>Completes the protection data of a device built by the program (off-line): output settings and available curves.</summary>
        public enErrorHPValue PopolateHPData(ref cDeviceData DeviceData)
        {
            DeviceData.HPData_OUT = DeviceData.HPData_IN.Clone();
            DeviceData.CurveIT_Available = DeviceData.HPData_IN.ThermalPresence || DeviceData.HPData_IN.MagneticPresence;
            DeviceData.CurveIG_Available = DeviceData.HPData_IN.EarthFaultPresence;
            DeviceData.CurveIDn_Available = DeviceData.HPData_IN.DiffPresence;
            return enErrorHPValue.NoError;
        }

        /// <summary>Value of the device parameter showing that setting; false when the device has none.</summary>
        public bool GetValueFromTypeParamValue(cDeviceData DeviceData, cDeviceData.enParamsCurve TypeParam, ref double Value)
        {
            cParameter_RW vlP = CurveParameter(DeviceData, TypeParam);
            if (vlP == null)
                return false;
            Value = Convert.ToDouble(vlP.Value);
            return true;
        }

        /// <summary>I2t flag (1/0) of the setting; false when the device has none.</summary>
        public bool GetValueFromTypeParamI2T(cDeviceData DeviceData, cDeviceData.enParamsCurve TypeParam, ref double Value)
        {
            cParameter_RW vlP = CurveParameter(DeviceData, TypeParam);
            if (vlP == null || vlP.I2T < 0)
                return false;
            Value = vlP.I2T;
            return true;
        }

        private static cParameter_RW CurveParameter(cDeviceData DeviceData, cDeviceData.enParamsCurve TypeParam)
        {
            cDeviceData.enParamsCurve vlT;
            return (from cFunctionality myF in DeviceData.Functionality
                    from cMonitored_Item_RW myI in myF.Monitored_Item_Readable
                    from cParameter_RW myP in myI.Parameters
                    where Enum.TryParse(myP.HP, out vlT) && vlT == TypeParam
                    select myP).FirstOrDefault();
        }

        /// <summary>Factory-reset defaults by hardware code, from table FactoryResetParam of the SQLite file.</summary>
        public bool ReadSqliteDbbyID_HW(ref List<CFactoryResetParambyID_HW> ListFactoryResetParam, string DbFileName)
        {
            try
            {
                if (!File.Exists(DbFileName))
                {
                    SetError("File not found: " + DbFileName, enNackErrorCode.NoError);
                    return false;
                }
                List<CFactoryResetParambyID_HW> vlList = new List<CFactoryResetParambyID_HW>();
                using (SqliteConnection vlCn = new SqliteConnection("Data Source=" + DbFileName + ";Version=3;Read Only=True"))
                {
                    vlCn.Open();
                    using (SqliteCommand vlCmd = new SqliteCommand("SELECT * FROM FactoryResetParam", vlCn))
                    using (SqliteDataReader vlR = vlCmd.ExecuteReader())
                    {
                        while (vlR.Read())
                        {
                            CFactoryResetParambyID_HW vlRow = new CFactoryResetParambyID_HW() { ID_HW = Convert.ToInt32(vlR["ID_HW"]) };
                            CFactoryResetParam vlF = vlRow.FactoryResetParam;
                            for (int vlI = 0; vlI < vlR.FieldCount; vlI++)
                            {
                                string vlName = vlR.GetName(vlI);
                                var vlProp = typeof(CFactoryResetParam).GetProperty(vlName);
                                if (vlProp != null)
                                    vlProp.SetValue(vlF, (CFactoryResetParam.EnTypePresent)Convert.ToInt32(vlR[vlI]));
                                else if (vlName != "ID_HW" && !(vlR[vlI] is DBNull))
                                    vlF.Values[vlName] = Convert.ToDouble(vlR[vlI]);
                            }
                            vlList.Add(vlRow);
                        }
                    }
                }
                ListFactoryResetParam = vlList;
                return true;
            }
            catch (Exception ex)
            {
                SetError(ex.Message, enNackErrorCode.NoError);
                return false;
            }
        }
        #endregion

        #region tests
        private enum enTestApply { Applied, NotFound, WrongStatus, WrongData }

        /// <summary>Runs a test of the breaker's file on it: a trip test trips it when the test current (MSB x In) reaches
        /// the threshold of the chosen protection (LSB: 1 L, 2 S, 3 I, 4 G) and records passed/failed; a command sets its status.</summary>
        private enTestApply ApplyTest(SimulatedBreaker B, int ID_Test, byte MSB, byte LSB)
        {
            XElement vlT = B.Root.Elements("Test").FirstOrDefault(myT => SimulatedBreaker.Int(myT, "Id") == ID_Test);
            if (vlT == null)
                return enTestApply.NotFound;
            string vlRequires = SimulatedBreaker.Str(vlT, "RequiresStatus");
            if (vlRequires != "" && vlRequires != SimulatedBreaker.Str(B.State, "Status"))
                return enTestApply.WrongStatus;
            foreach (var vlPar in new[] { new { E = vlT.Element("MSB"), V = MSB }, new { E = vlT.Element("LSB"), V = LSB } })
            {
                if (vlPar.E == null || SimulatedBreaker.Int(vlPar.E, "Fixed") != 0)
                    continue;
                bool vlOk = vlPar.E.Elements("Option").Any()
                    ? vlPar.E.Elements("Option").Any(myO => SimulatedBreaker.Int(myO, "Value") == vlPar.V)
                    : vlPar.V >= SimulatedBreaker.Int(vlPar.E, "Min") && vlPar.V <= SimulatedBreaker.Int(vlPar.E, "Max");
                if (!vlOk)
                    return enTestApply.WrongData;
            }
            if (SimulatedBreaker.Str(vlT, "Kind") == "Trip")
            {
                HPData vlHP = B.ReadHP();
                double vlCurrent = MSB * vlHP.In;
                bool vlTrip = false;
                switch (LSB)
                {
                    case 1: vlTrip = vlHP.ThermalEnabled && vlCurrent >= vlHP.Ir; break;
                    case 2: vlTrip = vlHP.MagneticEnabled && vlCurrent >= vlHP.Im; break;
                    case 3: vlTrip = vlHP.IstantEnabled && vlCurrent >= vlHP.Ii; break;
                    case 4: vlTrip = vlHP.EarthFaultEnabled && vlCurrent >= vlHP.Ig; break;
                }
                if (vlTrip)
                    B.State.SetAttributeValue("Status", "Tripped");
                B.State.SetAttributeValue("TestResult", vlTrip ? "Test_passed" : "Test_failed");
            }
            else
            {
                B.State.SetAttributeValue("Status", SimulatedBreaker.Str(vlT, "SetsStatus", SimulatedBreaker.Str(B.State, "Status")));
            }
            B.Save();
            return enTestApply.Applied;
        }

        public enErrorSendTest SendTest(int ID_Test, cTest.enTypeTest TypeTest, byte MSB, byte LSB)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorSendTest.SendTest_WRONG_ADDRESS;
            if (!SimulatedBreaker.Bool(vlB.Root, "IsHP"))
                return enErrorSendTest.SendTest_ERR_DEVICE_NOT_MANAGED;
            if (!CanWrite(vlB))
                return enErrorSendTest.SendTest_DENIED;
            switch (ApplyTest(vlB, ID_Test, MSB, LSB))
            {
                case enTestApply.Applied:
                    return enErrorSendTest.SendTest_OK;
                case enTestApply.NotFound:
                    return enErrorSendTest.SendTest_COMMAND_NOTSUPPORTED;
                default:
                    return enErrorSendTest.SendTest_ERR;
            }
        }

        /// <summary>Sends the test with its parameters' lowest values (first option).</summary>
        public enErrorSendForcedTest SendTestForced(cTest Test)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null || !CanWrite(vlB))
                return enErrorSendForcedTest.Unknown;
            Func<cTestParam, byte> First = myP => (byte)(myP.Good_Value.CollectionValue.Count > 0 ? Convert.ToInt32(((cItemList)myP.Good_Value.CollectionValue[0]).Value) : myP.Good_Value.Min_Range);
            switch (ApplyTest(vlB, Test.Id_Test, First(Test.Dato2_MSB), First(Test.Dato2_LSB)))
            {
                case enTestApply.Applied:
                    return enErrorSendForcedTest.SendForcedTest_OK;
                case enTestApply.WrongStatus:
                    return enErrorSendForcedTest.SendForcedTest_WRONG_STATUS;
                default:
                    return enErrorSendForcedTest.Unknown;
            }
        }

        /// <summary>The result of the last test, once; else whether the breaker is closed or open.</summary>
        public enGetDeviceStatus GetDeviceStatus()
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enGetDeviceStatus.Unknown;
            string vlResult = SimulatedBreaker.Str(vlB.State, "TestResult");
            if (vlResult != "")
            {
                vlB.State.SetAttributeValue("TestResult", "");
                vlB.Save();
                return (enGetDeviceStatus)Enum.Parse(typeof(enGetDeviceStatus), vlResult);
            }
            return SimulatedBreaker.Str(vlB.State, "Status") == "Close" ? enGetDeviceStatus.Device_status_close : enGetDeviceStatus.Device_status_open;
        }
        #endregion

        #region customer password
        public enErrorChangeCustomerPassword ChangeCustomerPassword(ref cDeviceData DeviceData, string NewPassword)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null || !CanWrite(vlB) || string.IsNullOrEmpty(NewPassword))
                return enErrorChangeCustomerPassword.Unknown;
            vlB.Password.Value = NewPassword;
            vlB.Save();
            if (lcSession == enWorkinSessionType.Customer)
                lcPassword = NewPassword;
            return enErrorChangeCustomerPassword.ChangeCustomerPassword_OK;
        }

        /// <summary>Back to the default password: only from the commissioning software's session or with the current password.</summary>
        public enErrorResetCustomerPassword ResetCustomerPassword(ref cDeviceData DeviceData)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorResetCustomerPassword.Unknown;
            if (!lcSessionOpen || !(lcSession == enWorkinSessionType.BTicino_CommissioningSoftware || (lcSession == enWorkinSessionType.Customer && lcPassword == vlB.Password.Value)))
            {
                SetError("Reset not enabled for this session", enNackErrorCode.NOT_ENABLED);
                return enErrorResetCustomerPassword.Unknown;
            }
            vlB.Password.Value = SimulatedBreaker.Str(vlB.Password, "Default");
            vlB.Save();
            return enErrorResetCustomerPassword.ResetCustomerPassword_OK;
        }

        public enErrorTestCustomerSession TestCustomerSession(string Password, bool IsHPDevice)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorTestCustomerSession.TestCustomerSession_WRONG_ADDRESS;
            vlB.Password.SetAttributeValue("Refused", Password != vlB.Password.Value ? "1" : null);
            vlB.Save();
            if (Password != vlB.Password.Value)
                return enErrorTestCustomerSession.TestCustomerSession_WRONG_PWD;
            if (vlB.PasswordIsDefault)
                return enErrorTestCustomerSession.TestCustomerSession_NO_ERR_PWD_DEF;
            return enErrorTestCustomerSession.TestCustomerSession_OK;
        }
        #endregion

        #region clock
        public enCurrentDateTime GetCurrentDateTime(ref DateTime CurrentDateTime, ref enNackErrorCode NackErrorCodeOut)
        {
            SimulatedBreaker vlB = Breaker();
            NackErrorCodeOut = GetLastProtocolError;
            if (vlB == null)
                return enCurrentDateTime.Unknown;
            XElement vlClock = vlB.Root.Element("Clock");
            if (vlClock == null)
            {
                NackErrorCodeOut = enNackErrorCode.READ_WRITE_STOP_MANAGE;
                return enCurrentDateTime.Unknown;
            }
            CurrentDateTime = DateTime.Now.AddSeconds(SimulatedBreaker.Dbl(vlClock, "OffsetSeconds"));
            if (!CanWrite(vlB))
            {
                NackErrorCodeOut = GetLastProtocolError;
                return enCurrentDateTime.ReadDateTime_DenyWrite;
            }
            return enCurrentDateTime.ReadDateTime_SUCCESS;
        }

        public enCurrentDateTime SetCurrentDateTime(DateTime CurrentDateTime, ref enNackErrorCode NackErrorCodeOut)
        {
            SimulatedBreaker vlB = Breaker();
            NackErrorCodeOut = GetLastProtocolError;
            if (vlB == null)
                return enCurrentDateTime.Unknown;
            XElement vlClock = vlB.Root.Element("Clock");
            if (vlClock == null)
            {
                NackErrorCodeOut = enNackErrorCode.READ_WRITE_STOP_MANAGE;
                return enCurrentDateTime.Unknown;
            }
            if (!CanWrite(vlB))
            {
                NackErrorCodeOut = GetLastProtocolError;
                return enCurrentDateTime.Unknown;
            }
            vlClock.SetAttributeValue("OffsetSeconds", SimulatedBreaker.Txt(Math.Round((CurrentDateTime - DateTime.Now).TotalSeconds)));
            vlB.Save();
            return enCurrentDateTime.ReadDateTime_SUCCESS;
        }
        #endregion

        #region trip curves
        private static DataTable NewCurveTable()
        {
            DataTable vlDT = new DataTable("Curve");
            vlDT.Columns.Add("I", typeof(double));
            vlDT.Columns.Add("T", typeof(double));
            return vlDT;
        }

        /// <summary>Currents from From to To, 40 points a decade.</summary>
        private static IEnumerable<double> Currents(double From, double To)
        {
            for (double vlI = From; From > 0 && vlI <= To; vlI *= Math.Pow(10, 1.0 / 40))
                yield return vlI;
        }

        /// <summary>Phase trip curve (time in s against current in A) of the breaker's settings, up to Icu (Iu when Icu is not given).</summary>
        public enErrorMakeCurveIT MakeCurveITAutoSearchData(ref DataTable DT, ref double IN, double Iu, double Icu)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorMakeCurveIT.ErrorComunication;
            HPData vlHP = vlB.ReadHP();
            IN = vlHP.In;
            DataTable vlDT = NewCurveTable();
            double vlMax = Icu > 0 ? Icu : (Iu > 0 ? Iu : 50 * vlHP.In);
            foreach (double vlI in Currents(1.05 * vlHP.Ir, vlMax))
            {
                double vlT;
                if (vlHP.IstantEnabled && vlI >= vlHP.Ii)
                    vlT = vlHP.Ti;
                else if (vlHP.MagneticEnabled && vlI >= vlHP.Im)
                    vlT = vlHP.MagneticI2T ? Math.Max(vlHP.Tm, vlHP.Tm * Math.Pow(12 * vlHP.Ir / vlI, 2)) : vlHP.Tm;
                else if (vlHP.ThermalEnabled)
                    vlT = vlHP.Tr * Math.Pow(6 * vlHP.Ir / vlI, 2);
                else
                    continue;
                vlDT.Rows.Add(vlI, vlT);
            }
            DT = vlDT;
            return enErrorMakeCurveIT.NoError;
        }

        /// <summary>Earth-fault trip curve of the breaker's settings, up to IcuMax.</summary>
        public enErrorMakeCurveIG MakeCurveIGAutoSearchData(ref DataTable DT, ref double IN, double IcuMin, double IcuMax)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorMakeCurveIG.ErrorComunication;
            HPData vlHP = vlB.ReadHP();
            IN = vlHP.In;
            DataTable vlDT = NewCurveTable();
            double vlMax = IcuMax > 0 ? IcuMax : (IcuMin > 0 ? IcuMin : 50 * vlHP.In);
            if (vlHP.EarthFaultEnabled)
                foreach (double vlI in Currents(vlHP.Ig, vlMax))
                    vlDT.Rows.Add(vlI, vlHP.EarthFaultI2T ? Math.Max(vlHP.Tg, vlHP.Tg * Math.Pow(12 * vlHP.Ig / vlI, 2)) : vlHP.Tg);
            DT = vlDT;
            return enErrorMakeCurveIG.Err_NoError;
        }

        /// <summary>Residual-current trip curve of the breaker's settings, from Idn to 100 Idn.</summary>
        public enErrorMakeCurveIDn MakeCurveIDnAutoSearchData(ref DataTable DT, ref double IN)
        {
            SimulatedBreaker vlB = Breaker();
            if (vlB == null)
                return enErrorMakeCurveIDn.ErrorComunication;
            HPData vlHP = vlB.ReadHP();
            IN = vlHP.In;
            DataTable vlDT = NewCurveTable();
            if (vlHP.DiffEnabled)
                foreach (double vlI in Currents(vlHP.Idn, 100 * vlHP.Idn))
                    vlDT.Rows.Add(vlI, Math.Max(vlHP.Tdn, vlI < 2 * vlHP.Idn ? 0.3 : (vlI < 5 * vlHP.Idn ? 0.15 : 0.04)));
            DT = vlDT;
            return enErrorMakeCurveIDn.Err_NoError;
        }
        #endregion
    }
}
