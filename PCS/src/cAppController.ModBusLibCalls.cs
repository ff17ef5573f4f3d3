/*
 * Wraps the calls that the controller makes into the shared lcModBusLibrary instance, and builds
 * trip-curve data from the device parameters. Almost every wrapper follows the same pattern: log a
 * start entry, throw if the library is null, forward the call, and in the catch log the error and
 * return false or a fixed fallback enum value. The wrappers work on the shared lcDeviceData
 * object, which several of them pass by ref so the library can update it. GetIcu derives the Icu
 * bounds from lcDeviceData and the Icu entry in lcDataItemViewGUI. Those bounds feed both the IG
 * curve search and PopolateDataChart4OldDevice, which loads every curve parameter into a new
 * lcCMakeCurve and computes the TC, TG and IDN point lists.
 */
using Calravia.ModBusLibrary;
using PCSMakeCurve;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCS
{
    public partial class cAppController
    {
        /// <summary>
        /// Fetches the IG curve table and the IN value from the library, bounded by the Icu range
        /// from GetIcu; returns true only when the library reports Err_NoError, otherwise logs and
        /// returns false.
        /// </summary>
        public bool ModBusLib_GetDataIG(ref System.Data.DataTable DT_OUT, ref double IN)
        {
            bool vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method",cCommon.enLogLevel.Information);

                if (lcModBusLibrary != null)
                {
                    System.Data.DataTable vlDataTable = null;
                    // IN is reset only after the library check passes. If the library is missing,
                    // the caller's IN is left untouched; if the library call fails, IN keeps
                    // whatever the library wrote through the ref, starting from 0.
                    IN = 0;
                    double vlMinIcu = 0;
                    double vlMaxICu = 0;
                    bool vlRealICUValue = false;
                    // The bounds are equal when the Icu is a single displayed value and differ
                    // when they come from the device's IcuMin/IcuMax; the RealValue flag is not
                    // used here.
                    GetIcu(ref vlMinIcu, ref vlMaxICu, ref vlRealICUValue);
                    Library.enErrorMakeCurveIG vlRes = lcModBusLibrary.MakeCurveIGAutoSearchData(ref vlDataTable, ref IN, vlMinIcu, vlMaxICu);
                    switch (vlRes)
                    {
                        case Library.enErrorMakeCurveIG.Err_NoError:
                            // DT_OUT is assigned only on success, so on any failure the caller's
                            // original table reference is kept.
                            DT_OUT = vlDataTable;
                            break;
                        default:
                            // A non-success code is turned into an exception so that it goes
                            // through the single logging path in the catch below and makes the
                            // method return false.
                            throw new Exception(String.Format("Error during call MakeCurveIT method return:{0}", vlRes.ToString()));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                vlRet = true;
            }
            catch (Exception ex)
            {
                // Every failure, whether the library is missing or the curve search returns an
                // error, ends here with a logged message and a false result.
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message,ex.StackTrace,cCommon.enLogLevel.Error);
                vlRet = false;
            }
            return vlRet;
        }

        /// <summary>
        /// Same flow as ModBusLib_GetDataIG but for the IDN curve; the library search takes no Icu
        /// bounds, so GetIcu is not called.
        /// </summary>
        public bool ModBusLib_GetDataIDN(ref System.Data.DataTable DT_OUT, ref double IN)
        {
            bool vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                if (lcModBusLibrary != null)
                {
                    System.Data.DataTable vlDataTable = null;
                    IN = 0;
                    // The library fills vlDataTable and IN by ref; the table reaches DT_OUT only
                    // when the result is Err_NoError.
                    Library.enErrorMakeCurveIDn vlRes = lcModBusLibrary.MakeCurveIDnAutoSearchData(ref vlDataTable, ref IN);
                    switch (vlRes)
                    {
                        case Library.enErrorMakeCurveIDn.Err_NoError:
                            DT_OUT = vlDataTable;
                            break;
                        default:
                            throw new Exception(String.Format("Error during call MakeCurveIT method return:{0}", vlRes.ToString()));
                    }
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                vlRet = true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = false;
            }
            return vlRet;
        }

        //LIBRERIA EXCEL
        public bool ModBusLib_ExportToExcel(string ReportFileName)
        {
            bool vlRes;
            try
            {
                // Exports the shared lcDeviceData to the report file through the class's
                // ExportToExcel helper, returning true on success and false after logging on
                // failure.
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Library vlLib = new Library();
                if (vlLib != null)
                {
                    // lcDeviceData is passed by ref, so the export helper can replace the
                    // controller's device data instance.
                    vlRes = ExportToExcel(ref lcDeviceData, ReportFileName);
                    switch (vlRes)
                    {
                        case true:
                            break;
                        default:
                            // A false result from the helper is raised as an exception so that it
                            // is logged with a stack trace before the method returns false.
                            throw new Exception(String.Format("Error during call ExportToExcel method return:{0}", vlRes.ToString()));
                    }
                    vlLib = null;
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                vlRes = true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRes = false;
            }
            return vlRes;
        }

        //LIBRERIA EXCEL
        public bool ModBusLib_ExportToExcelTest(string ReportFileName, string TestName, string EsitoTest, string MessageReport, bool TestFail)
        {
            bool vlRes;
            try
            {
                // Same flow as ModBusLib_ExportToExcel, but also passes the test name, its outcome
                // text, a report message and the failure flag to ExportToExcelTest.
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Library vlLib = new Library();
                if (vlLib != null)
                {
                    vlRes = ExportToExcelTest(ref lcDeviceData, ReportFileName, TestName, EsitoTest, MessageReport, TestFail);
                    switch (vlRes)
                    {
                        case true:
                            break;
                        default:
                            throw new Exception(String.Format("Error during call ExportToExcel method return:{0}", vlRes.ToString()));
                    }
                    vlLib = null;
                }
                else
                {
                    throw new Exception("ModbusLib not init");
                }
                vlRes = true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRes = false;
            }
            return vlRes;
        }

        /// <summary>
        /// Produces the Icu bounds used for curve calculation. If the Icu parameter is displayed,
        /// both bounds are set to its value converted to amperes and RealValue is true. Otherwise
        /// the device's IcuMin/IcuMax range is used, and RealValue is true only for an offline
        /// device.
        /// </summary>
        private void GetIcu(ref double IcuMin, ref double IcuMax, ref bool RealValue)
        {
            try
            {
                // RealValue starts false and is set to true for offline devices, so an offline
                // device reports a real value even when the range branch is taken.
                RealValue = false;
                if (lcDeviceData.IsOffLine)
                    RealValue = true;
                // The device range is read up front and used as the fallback in all three branches
                // where no visible Icu parameter is found.
                int vlIcuMin =lcDeviceData.IcuMin;
                int vlIcuMax =lcDeviceData.IcuMax;
                // Only the first GUI item of type Icu is considered; with none, the device range
                // is used.
                cItemViewGUI vlItem = lcDataItemViewGUI.Where(t => t.ItemType == cMapItem.enItemType.Icu).FirstOrDefault<cItemViewGUI>();
                if(vlItem!=null)
                {
                    // Flattens functionalities into readable monitored items and then into their
                    // parameters, keeps those whose GUID matches the GUI Icu item, and pairs each
                    // parameter with its monitored item's Visible flag. The query is deferred, so
                    // Count() and each FirstOrDefault() below re-run it; only the first match is
                    // used.
                    var vlDev = lcDeviceData.Functionality.Cast<cFunctionality>().SelectMany(myF => myF.Monitored_Item_Readable.Cast<cMonitored_Item_RW>(), (myF, myM) => new { myF, myM }).SelectMany(c => c.myM.Parameters.Cast<cParameter_RW>(), (c, myP) => new { c, myP }).Where(c => c.myP.GUID == vlItem.ItemView.Guid).Select(c => new { myP = c.myP, Visible = c.c.myM.Visible });
                    if (vlDev.Count() > 0)
                    {
                        bool vlVisibile = vlDev.FirstOrDefault().Visible;
                        // A hidden monitored item means its value is not treated as the device's
                        // Icu, so the configured range applies.
                        if (!vlVisibile)
                        {
                            IcuMin = vlIcuMin;
                            IcuMax = vlIcuMax;
                        }
                        else
                        {
                            double vlIcu = 0;
                            cParameter_RW vlCurrent = vlDev.FirstOrDefault().myP;
                            // Converts the value to amperes based on the unit, compared without
                            // regard to case. For example, Unit "kA" with Value 50 gives 50000,
                            // and Unit "A" with Value 50000 gives 50000.
                            switch (vlCurrent.Unit.ToUpperInvariant())
                            {
                                case "KA":
                                    vlIcu = (double)vlCurrent.Value * 1000;
                                    break;
                                case "A":
                                    vlIcu = (double)vlCurrent.Value;
                                    break;
                                default:
                                    // Any other unit leaves vlIcu at 0, so both bounds become 0
                                    // while RealValue is still set to true.
                                    break;
                            }
                            // Min and max are equal here, so callers treat this as a single value
                            // rather than a range.
                            IcuMin = vlIcu;
                            IcuMax = vlIcu;
                            RealValue = true;
                        }
                    }
                    else
                    {
                        // The GUI item exists but no parameter in the device data has its GUID.
                        IcuMin = vlIcuMin;
                        IcuMax = vlIcuMax;
                    }
                }
                else
                {
                    IcuMin = vlIcuMin;
                    IcuMax = vlIcuMax;
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs, for example a null Unit or missing device data, IcuMin
                // and IcuMax keep the values the caller passed in; both callers pass 0. RealValue
                // keeps whatever was set before the failure.
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Forwards a test request with its id, type and two bytes to the library and returns its
        /// result code; a missing library or any exception yields Unknown.
        /// </summary>
        public Library.enErrorSendTest ModBusLib_SendTest(int ID_Test, cTest.enTypeTest TypeTest, byte MSB, byte LSB)
        {
            Library.enErrorSendTest vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    vlRet = this.lcModBusLibrary.SendTest(ID_Test, TypeTest, MSB, LSB);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enErrorSendTest.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Forwards a forced test to the library; a missing library or any exception yields
        /// Unknown.
        /// </summary>
        public Library.enErrorSendForcedTest ModBusLib_SendTestForced(cTest Test)
        {
            Library.enErrorSendForcedTest vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    vlRet = this.lcModBusLibrary.SendTestForced(Test);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enErrorSendForcedTest.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Polls GetHPValue until it returns NoError or ErrorComunication, or until five attempts
        /// have run (vlIdx 0..4). Each attempt that reports neither waits 3 s afterwards, so the
        /// worst case is about 15 s of sleep.
        /// </summary>
        public Library.enErrorHPValue ModBusLib_GetHPValue()
        {
            Library.enErrorHPValue vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                {
                    // Unknown is only a placeholder, because the loop always runs at least once
                    // and overwrites it.
                    vlRet = Library.enErrorHPValue.Unknown;
                    bool vlFlag = false;
                    int vlIdx = 0;
                    while (!vlFlag)
                    {
                        // Each attempt passes lcDeviceData by ref, so a successful read updates
                        // the shared device data.
                        vlRet = lcModBusLibrary.GetHPValue(ref lcDeviceData);
                        if (vlRet == Library.enErrorHPValue.NoError)
                        {
                            vlFlag = true;
                        }
                        else if (vlRet == Library.enErrorHPValue.ErrorComunication)
                        {
                            vlFlag = true;
                        }
                        else
                        {
                            //sleep for 3 seconds
                            System.Threading.Thread.Sleep(3000);
                        }
                        // The attempt cap is checked after the sleep, so the fifth attempt still
                        // sleeps 3 s when it fails. vlIdx values 0 through 4 give exactly five
                        // calls.
                        if (vlIdx >= 4)
                        {
                            vlFlag = true;
                        }
                        vlIdx++;
                    }
                }
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                // Exceptions, including a missing library, are reported as ErrorComunication
                // rather than Unknown.
                vlRet = Library.enErrorHPValue.ErrorComunication;
            }
            return vlRet;
        }

        /// <summary>
        /// Sends the new customer password to the library together with the shared device data (by
        /// ref); exceptions yield Unknown.
        /// </summary>
        public Library.enErrorChangeCustomerPassword ModBusLib_ChangeCustomerPassword(string NewPwd)
        {
            Library.enErrorChangeCustomerPassword vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                {
                    vlRet = Library.enErrorChangeCustomerPassword.Unknown;
                    vlRet = this.lcModBusLibrary.ChangeCustomerPassword(ref this.lcDeviceData, NewPwd);
                }
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enErrorChangeCustomerPassword.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Asks the library to reset the customer password on the shared device data; a missing
        /// library or any exception yields Unknown.
        /// </summary>
        public Library.enErrorResetCustomerPassword ModBusLib_ResetPassword()
        {
            Library.enErrorResetCustomerPassword vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                {
                    vlRet = Library.enErrorResetCustomerPassword.Unknown;
                    vlRet = this.lcModBusLibrary.ResetCustomerPassword(ref lcDeviceData);
                }
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enErrorResetCustomerPassword.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Writes the HP values from lcDeviceData through the library and returns its code directly
        /// from inside the try. vlRet is assigned only on the exception path.
        /// </summary>
        public Library.enErrorHPValue ModBusLib_SetHPValue()
        {
            Library.enErrorHPValue vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    return lcModBusLibrary.SetHPValue(ref lcDeviceData);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                // As in ModBusLib_GetHPValue, failures map to ErrorComunication.
                vlRet = Library.enErrorHPValue.ErrorComunication;
            }
            return vlRet;
        }

        /// <summary>
        /// Reads the device status code from the library; a missing library or any exception yields
        /// Unknown.
        /// </summary>
        public Library.enGetDeviceStatus ModBusLib_GetDeviceStatus()
        {
            Library.enGetDeviceStatus vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    vlRet = lcModBusLibrary.GetDeviceStatus();
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enGetDeviceStatus.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Writes the monitored item values of the given device data, not necessarily lcDeviceData,
        /// through the library; failures yield Unknown.
        /// </summary>
        private Library.enErrorSetMonitoredItemsValue ModBusLib_SetMonitoredItemsValue(ref cDeviceData DeviceData)
        {
            Library.enErrorSetMonitoredItemsValue vlRet;
            try
            {
                vlRet = Library.enErrorSetMonitoredItemsValue.Unknown;
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    vlRet = lcModBusLibrary.SetMonitoredItemsValue(ref DeviceData);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enErrorSetMonitoredItemsValue.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Calls the library's StopMonitoredItemsValue; the result uses the
        /// enErrorGetReadableMonitoredItemsValue type, and failures yield Unknown.
        /// </summary>
        private Library.enErrorGetReadableMonitoredItemsValue ModBusLib_StopMonitoredItemsValue()
        {
            Library.enErrorGetReadableMonitoredItemsValue vlRet;
            try
            {
                vlRet = Library.enErrorGetReadableMonitoredItemsValue.Unknown;
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    vlRet = lcModBusLibrary.StopMonitoredItemsValue();
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enErrorGetReadableMonitoredItemsValue.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Sends factory reset data for the given device data and returns the library code
        /// directly; failures map to ErrorComunication.
        /// </summary>
        public Library.enErrorHPValue ModBusLib_SetHPFActoryResetData(ref cDeviceData DeviceData)
        {
            Library.enErrorHPValue vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    return lcModBusLibrary.SetHPFActoryResetData(ref DeviceData);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enErrorHPValue.ErrorComunication;
            }
            return vlRet;
        }

        /// <summary>
        /// Checks a customer session with the given password, passing the IsHPDevice flag through
        /// to the library; failures yield Unknown.
        /// </summary>
        public Library.enErrorTestCustomerSession ModBusLib_TestCutomerSession(string Password, bool IsHPDevice)
        {
            Library.enErrorTestCustomerSession vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    return lcModBusLibrary.TestCustomerSession(Password, IsHPDevice);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace,cCommon.enLogLevel.Error);
                vlRet = Library.enErrorTestCustomerSession.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Reads the device clock into CurrentDateTime and any NACK code into NackErrorCodeOut
        /// through the library's ref parameters. On failure both keep their values from before the
        /// call, or whatever the library had written.
        /// </summary>
        public Library.enCurrentDateTime ModBusLib_GetCurrentDateTimeMethod(ref DateTime CurrentDateTime, ref Library.enNackErrorCode NackErrorCodeOut)
        {
            Library.enCurrentDateTime vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    return lcModBusLibrary.GetCurrentDateTime(ref CurrentDateTime, ref NackErrorCodeOut);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enCurrentDateTime.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Sets the device clock to CurrentDateTime; the NACK code comes back through
        /// NackErrorCodeOut, and failures yield Unknown.
        /// </summary>
        public Library.enCurrentDateTime ModBusLib_SetCurrentDateTimeMethod(DateTime CurrentDateTime, ref Library.enNackErrorCode NackErrorCodeOut)
        {
            Library.enCurrentDateTime vlRet;
            try
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (lcModBusLibrary != null)
                    return lcModBusLibrary.SetCurrentDateTime(CurrentDateTime, ref NackErrorCodeOut);
                else
                    throw new Exception("ModbusLib not init");
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                vlRet = Library.enCurrentDateTime.Unknown;
            }
            return vlRet;
        }

        /// <summary>
        /// Returns the device's In parameter value. It returns 0 when the library does not write
        /// the value or when any exception occurs, including a null library, because the empty
        /// catch swallows it without logging.
        /// </summary>
        public double GetDeviceIN()
        {
            double vlValue = 0;
            try
            {
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.In, ref vlValue);
            }
            catch (Exception)
            {
            }
            return vlValue;
        }

        /// <summary>
        /// This used only updating the curve relative to an old device that either don't have connection
        /// or have lack of particular pararameters
        /// </summary>
        public bool PopolateDataChart4OldDevice(ref List<CPointCurve> DataPointsTC, ref List<CPointCurve> DataPointsTG, ref List<CPointCurve> DataPointsIDN, ref bool RangeICU, ref double IcuMinOUT,ref double IcuMaxOUT, ref bool EarthEnabled)
        {
            bool vlRet;
            try
            {
                // The family is looked up by the device's family id; with no match, null is passed
                // to the CMakeCurve constructor.
                CFamilyDevice vlFamilyDevice = this.lcFamilyDeviceList.FamiliesDevice.Where(x => x.IdFamily == lcDeviceData.FamilyDevice).FirstOrDefault();
                // A new curve object replaces lcCMakeCurve on every call. vlCMakeCurve refers to
                // that same object, so every setting below is seen by the Icu assignment and by
                // RunPointsCalc at the end.
                lcCMakeCurve = new CMakeCurve(lcYRangeChart, lcXRangeChart, vlFamilyDevice, lcDeviceData.ConstantDiff);
                CMakeCurve vlCMakeCurve = lcCMakeCurve;
                // Instantaneous protection starts enabled and present; it is switched off below
                // only if the Ii parameter is not found.
                vlCMakeCurve.InstantEnabled_IN = true;
                vlCMakeCurve.IstantPresence_IN = true;

                // vlVal is reset before each read so that a parameter the library does not write
                // yields 0 rather than the previous parameter's value.
                double vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.In, ref vlVal);
                vlCMakeCurve.In_IN = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ir, ref vlVal);
                vlCMakeCurve.Ir_IN = vlVal;

                vlVal = 0;
                // The I2T flag for the TC curve is read from the Im parameter's I2T setting;
                // Convert.ToBoolean maps any nonzero value to true.
                lcModBusLibrary.GetValueFromTypeParamI2T(lcDeviceData, cDeviceData.enParamsCurve.Im,ref vlVal);
                vlCMakeCurve.I2T_TC_IN = Convert.ToBoolean(vlVal);

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Tr, ref vlVal);
                vlCMakeCurve.Tr_IN = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Im, ref vlVal);
                vlCMakeCurve.Im_IN = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Tm, ref vlVal);
                vlCMakeCurve.Tm_IN = vlVal;

                // With I2T, TmxI2T = (Ir*12)^2 * Tm / Im^2. For example, Ir=100, Tm=0.1 and
                // Im=1000 give 1440000*0.1/1000000 = 0.144. If Im is 0, the double division gives
                // Infinity or NaN rather than throwing. Without I2T, Tm is used directly.
                if (vlCMakeCurve.I2T_TC_IN)
                    vlCMakeCurve.TmxI2T_IN = Math.Pow(vlCMakeCurve.Ir_IN * 12, 2) * vlCMakeCurve.Tm_IN / Math.Pow(vlCMakeCurve.Im_IN, 2);
                else
                    vlCMakeCurve.TmxNoI2T_IN = vlCMakeCurve.Tm_IN;

                vlVal = 0;
                // The boolean result of the read is treated as whether Ii exists on the device.
                // When it is false, instantaneous protection is disabled and marked absent, and
                // Ii_IN still receives whatever vlVal holds after the call.
                bool vlIsPresent = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ii, ref vlVal);
                if (!vlIsPresent)
                {
                    vlCMakeCurve.InstantEnabled_IN = false;
                    vlCMakeCurve.IstantPresence_IN = false;
                }
                vlCMakeCurve.Ii_IN = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ti, ref vlVal);
                vlCMakeCurve.Ti_OUT = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.N, ref vlVal);
                vlCMakeCurve.N_IN = 50; //temporary in other version this parameter is put on eeprom of the product

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ig, ref vlVal);
                vlCMakeCurve.Ig_IN = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamI2T(lcDeviceData, cDeviceData.enParamsCurve.Ig, ref vlVal);
                // The I2T flag for the TG curve comes from the Ig parameter's I2T setting; any
                // nonzero value means true.
                vlCMakeCurve.I2T_TG_IN = Convert.ToBoolean(vlVal);

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Tg, ref vlVal);
                vlCMakeCurve.Tg_IN = vlVal;

                // With I2T, Tg is multiplied by 12^2 = 144; for example, Tg=0.2 gives 28.8.
                // Otherwise Tg is used unchanged.
                if (vlCMakeCurve.I2T_TG_IN == true)
                    vlCMakeCurve.TgxI2T_IN = vlCMakeCurve.Tg_IN * Math.Pow(12, 2);
                else
                    vlCMakeCurve.TgxNoI2T_IN = vlCMakeCurve.Tg_IN;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.IDN, ref vlVal);
                // The IDN value is divided by 1000 before it is passed to the curve; for example,
                // 30 becomes 0.03.
                vlCMakeCurve.IDN_IN =vlVal / 1000;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.TDN, ref vlVal);
                vlCMakeCurve.TDN_IN = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.I3, ref vlVal);
                vlCMakeCurve.I3_IN = vlVal;

                vlVal = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.T3, ref vlVal);
                vlCMakeCurve.T3_IN = vlVal;

                // All protections start enabled; only earth fault can be switched off, by the
                // MagneticEnabled check below.
                vlCMakeCurve.ThermicEnabled_IN = true;
                vlCMakeCurve.MEM_T_IN = false;
                vlCMakeCurve.MagneticEnabled_IN = true;
                vlCMakeCurve.EarthFaultEnabled_IN = true;
                vlCMakeCurve.NProtection_IN = true;
                vlCMakeCurve.IDNProtection_IN = true;

                #region Presence_Check

                // All protection types are marked present regardless of device data; only
                // instantaneous presence depends on a parameter read.
                vlCMakeCurve.ThermalPresence_IN = true;
                vlCMakeCurve.MagneticPresence_IN = true;
                vlCMakeCurve.EarthFaultPresence_IN = true;
                vlCMakeCurve.NeutralPresence_IN = true;
                vlCMakeCurve.DiffPresence_IN = true;

                vlVal = 0;
                // The earth fault protection is disabled, and the caller told through
                // EarthEnabled, only when the MagneticEnabled parameter exists and reads nonzero.
                // Otherwise EarthEnabled keeps the value the caller passed in.
                bool vlEnabled = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.MagneticEnabled, ref vlVal);
                if (vlEnabled)
                {
                    if (vlVal != 0)
                    {
                        vlCMakeCurve.EarthFaultEnabled_IN = false;
                        EarthEnabled = false;
                    }
                }
                #endregion

                vlCMakeCurve.ReverseCorrect(true);
                if (!lcDeviceData.HPData_IN.ThermalEnabled)
                {
                    vlCMakeCurve.Trx_IN = vlCMakeCurve.Trx_IN;
                }
                // The output lists are cleared so that RunPointsCalc fills them through its ref
                // parameters.
                DataPointsTC = null;
                DataPointsTG = null;
                DataPointsIDN = null;
                double vlMinIcu = 0;
                double vlMaxICu = 0;
                bool vlRealICUValue=false;
                GetIcu(ref vlMinIcu, ref vlMaxICu, ref vlRealICUValue);
                // A range is reported only when the bounds differ. A visible Icu parameter sets
                // min and max to the same value, so RangeICU becomes false in that case.
                if (vlMinIcu == vlMaxICu)
                    RangeICU = false;
                else
                    RangeICU = true;
                // A real Icu value is given to the curve object; -1 is passed when the bounds come
                // from the device range and the device is online.
                if(vlRealICUValue)
                    lcCMakeCurve.Icu = vlMinIcu;
                else
                    lcCMakeCurve.Icu = -1;
                // The point lists are built from the Icu bounds computed just above and come back
                // through the ref parameters.
                CMakeCurve.ENResultRunPointsCalc vlRes = lcCMakeCurve.RunPointsCalc(ref DataPointsTC, ref DataPointsTG, ref DataPointsIDN, vlMinIcu, vlMaxICu,true);
                // The Icu bounds go back to the caller together with the point lists; any
                // exception earlier in the method leaves all outputs as they were when it was
                // thrown and returns false.
                IcuMinOUT = vlMinIcu;
                IcuMaxOUT = vlMaxICu;
                vlRet = true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace,cCommon.enLogLevel.Error);
                vlRet = false;
            }
            return vlRet;
        }
    }
}
