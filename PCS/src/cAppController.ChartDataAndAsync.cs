/*
 * Reads protection parameters from the connected device into a curve builder and computes
 * trip-curve point lists for a chart. It also wraps a Modbus device read with error capture,
 * tracks which S10 device entry is current, and turns harmonic item views into DataTables. The
 * current-device field set by SetDevS10Current is dereferenced by
 * PopolateDataChart4OldDeviceWorking, so a device must be selected before a chart is built. Each
 * async method calls InitBackgroundWorker and then starts lcBackgroundWorker with the shared
 * glCurrentAction value, which decides the work done. Errors are caught, logged where shown and
 * reported as a false return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Calravia.ModBusLibrary;
using PCSMakeCurve;
using CParameter_HP = PCSMakeCurve.CParameter_HP;
using static Calravia.ModBusLibrary.Library;
using static PCS.cItemView;
using static PCS.cCommon;

namespace PCS
{
    public partial class cAppController
    {
        /// <summary>
        /// Builds a new CMakeCurve, keeps it in lcCMakeCurveWork, and fills it from lcDeviceData
        /// and the current S10 device. It then runs the point calculation into the three ref lists
        /// and reports the Icu range through RangeICU, IcuMinOUT and IcuMaxOUT. It returns true on
        /// success. Any exception is logged and gives false, which leaves the ref outputs as they
        /// were at the moment of failure. A null lcCAnCrossDevS10Current makes the method throw and
        /// return false, so ResetDevS10Current without a later SetDevS10Current blocks chart
        /// building.
        /// </summary>
        public bool PopolateDataChart4OldDeviceWorking(ref List<CPointCurve> DataPointsTC, ref List<CPointCurve> DataPointsTG, ref List<CPointCurve> DataPointsIDN, ref bool RangeICU, ref double IcuMinOUT, ref double IcuMaxOUT)
        {
            try
            {
                double lcLocValue;
                bool lcLocRes;

                // FirstOrDefault yields null when no family has the device's IdFamily, and that
                // null is passed on to the CMakeCurve constructor unchanged.
                var myFamilyDevice = lcFamilyDeviceList.FamiliesDevice.Where(x => x.IdFamily == lcCAnCrossDevS10Current.FamilyDevice).FirstOrDefault();
                lcCMakeCurveWork = new CMakeCurve(lcYRangeChart, lcXRangeChart, myFamilyDevice, lcDeviceData.ConstantDiff);
                // lcMakeCurve and lcCMakeCurveWork refer to the same instance, so writes through
                // either name change the stored builder.
                var lcMakeCurve = lcCMakeCurveWork;

                List<CParameter_HP> myLimits = null;
                myLimits = lcCAnCrossDevS10Current.PARAMETERS_HP;
                lcCMakeCurveWork.ListLimit = myLimits;
                // The limits and the device's InCurrent, set by SetDevS10Current, are loaded
                // before any parameter below is assigned.
                lcCMakeCurveWork.LoadLimit(myLimits, lcCAnCrossDevS10Current.InCurrent);

                // Any presence value other than NotPresent counts as present. These flags are
                // checked again near the end, where they can force the matching enabled flags off.
                lcMakeCurve.DiffPresence_IN = lcCAnCrossDevS10Current.FactoryResetParam.Idn_Present == CFactoryResetParam.EnTypePresent.NotPresent ? false : true;
                lcMakeCurve.EarthFaultPresence_IN = lcCAnCrossDevS10Current.FactoryResetParam.Ig_Present == CFactoryResetParam.EnTypePresent.NotPresent ? false : true;
                lcMakeCurve.IstantPresence_IN = lcCAnCrossDevS10Current.FactoryResetParam.Ii_Present == CFactoryResetParam.EnTypePresent.NotPresent ? false : true;
                lcMakeCurve.MagneticPresence_IN = lcCAnCrossDevS10Current.FactoryResetParam.Isd_Present == CFactoryResetParam.EnTypePresent.NotPresent ? false : true;
                lcMakeCurve.NeutralPresence_IN = lcCAnCrossDevS10Current.FactoryResetParam.N_Present == CFactoryResetParam.EnTypePresent.NotPresent ? false : true;
                lcMakeCurve.ThermalPresence_IN = lcCAnCrossDevS10Current.FactoryResetParam.Thermal_Present == CFactoryResetParam.EnTypePresent.NotPresent ? false : true;

                // lcLocValue is reset to 0 before every read, so a read that does not write the
                // value leaves 0 rather than the previous parameter's number.
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.In, ref lcLocValue);
                lcMakeCurve.In_IN = lcLocValue;
                lcLocValue = 0;
                // A failed Ir read turns the thermal function off, but Ir_IN is still assigned
                // whatever lcLocValue holds.
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ir, ref lcLocValue);
                if (!lcLocRes)
                {
                    lcMakeCurve.ThermicEnabled_IN = false;
                }
                lcMakeCurve.Ir_IN = lcLocValue;
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamI2T(lcDeviceData, cDeviceData.enParamsCurve.Im, ref lcLocValue);
                // Convert.ToBoolean on a double gives true for any nonzero value, so only 0 means
                // the I2T shape is off.
                lcMakeCurve.I2T_TC_IN = Convert.ToBoolean(lcLocValue);
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Tr, ref lcLocValue);
                // Truncates to two decimals toward zero. For example, 3.456 becomes 345.6, then
                // 345, then 3.45.
                lcMakeCurve.Tr_IN = (Math.Truncate(lcLocValue * 100)) / 100;
                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Im, ref lcLocValue);
                if (!lcLocRes)
                {
                    lcMakeCurve.MagneticEnabled_IN = false;
                }
                lcMakeCurve.Im_IN = lcLocValue;
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Tm, ref lcLocValue);
                lcMakeCurve.Tm_IN = lcLocValue;
                // Only one of TmxI2T_IN or TmxNoI2T_IN is written, depending on the I2T flag read
                // above.
                if (lcMakeCurve.I2T_TC_IN)
                {
                    // Example: Ir 100, Tm 0.1 and Im 600 give (1200)² × 0.1 / 600² = 1,440,000 ×
                    // 0.1 / 360,000 = 0.4. This is double arithmetic, so an Im of 0 yields
                    // Infinity or NaN instead of an exception.
                    lcMakeCurve.TmxI2T_IN = ((Math.Pow((lcMakeCurve.Ir_IN * 12), 2) * lcMakeCurve.Tm_IN) / Math.Pow(lcMakeCurve.Im_IN, 2));
                }
                else
                {
                    lcMakeCurve.TmxNoI2T_IN = lcMakeCurve.Tm_IN;
                }
                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ii, ref lcLocValue);
                if (!lcLocRes)
                {
                    lcMakeCurve.InstantEnabled_IN = false;
                }
                lcMakeCurve.Ii_IN = lcLocValue;
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ti, ref lcLocValue);
                // Ti is written to Ti_OUT, which is overwritten with T3 further down when the
                // instantaneous function is disabled.
                lcMakeCurve.Ti_OUT = lcLocValue;
                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.N, ref lcLocValue);
                if (!lcLocRes)
                {
                    lcMakeCurve.NProtection_IN = false;
                }
                // The cast truncates toward zero, so 2.9 becomes 2.
                lcMakeCurve.N_IN = (int)lcLocValue;
                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Ig, ref lcLocValue);
                if (!lcLocRes)
                {
                    lcMakeCurve.EarthFaultEnabled_IN = false;
                }
                lcMakeCurve.Ig_IN = lcLocValue;
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamI2T(lcDeviceData, cDeviceData.enParamsCurve.Ig, ref lcLocValue);
                lcMakeCurve.I2T_TG_IN = Convert.ToBoolean(lcLocValue);
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Tg, ref lcLocValue);
                lcMakeCurve.Tg_IN = lcLocValue;
                if (lcMakeCurve.I2T_TG_IN)
                {
                    // Multiplies Tg by 144. For example, Tg 0.2 gives 28.8.
                    lcMakeCurve.TgxI2T_IN = (lcMakeCurve.Tg_IN * (Math.Pow(12, 2)));
                }
                else
                {
                    lcMakeCurve.TgxNoI2T_IN = lcMakeCurve.Tg_IN;
                }
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Idn, ref lcLocValue);
                // The raw Idn value is divided by 1000, so 300 becomes 0.3.
                lcMakeCurve.IDN_IN = lcLocValue / 1000;
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.Tdn, ref lcLocValue);
                lcMakeCurve.TDN_IN = lcLocValue;
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.I3, ref lcLocValue);
                lcMakeCurve.I3_IN = lcLocValue;
                // At this point InstantEnabled_IN can only have been cleared by a failed Ii read.
                // The CntI check comes later, so an instantaneous function disabled through CntI
                // does not get this I3 substitution.
                if (!lcMakeCurve.InstantEnabled_IN)
                {
                    lcMakeCurve.Ii_IN = lcMakeCurve.I3_IN;
                }
                lcLocValue = 0;
                lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.T3, ref lcLocValue);
                lcMakeCurve.T3_IN = lcLocValue;

                // When the instantaneous function is off, T3 replaces the Ti value stored earlier.
                // The time then comes from the same source as the I3 current used above.
                if (!lcMakeCurve.InstantEnabled_IN)
                {
                    lcMakeCurve.Ti_OUT = lcMakeCurve.T3_IN;
                }

                // The Cnt reads below follow one rule: a successful read with a nonzero value
                // disables the matching function, while a failed read or a zero leaves the flag as
                // it was.
                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.CntL, ref lcLocValue);
                if (lcLocRes)
                {
                    if (lcLocValue != 0)
                    {
                        lcMakeCurve.ThermicEnabled_IN = false;
                    }
                }

                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.CntM, ref lcLocValue);
                if (lcLocRes)
                {
                    if (lcLocValue != 0)
                    {
                        lcMakeCurve.MagneticEnabled_IN = false;
                    }
                }

                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.CntI, ref lcLocValue);
                if (lcLocRes)
                {
                    if (lcLocValue != 0)
                    {
                        lcMakeCurve.InstantEnabled_IN = false;
                    }
                }

                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.CntLg, ref lcLocValue);

                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.CntSg, ref lcLocValue);
                if (lcLocRes)
                {
                    if (lcLocValue != 0)
                    {
                        lcMakeCurve.EarthFaultEnabled_IN = false;
                    }
                }

                lcLocValue = 0;
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.CntN, ref lcLocValue);
                if (lcLocRes)
                {
                    if (lcLocValue != 0)
                    {
                        lcMakeCurve.NProtection_IN = false;
                    }
                }

                lcLocValue = 0;
                // CntMt works the other way round. A successful zero read sets MEM_T_IN to true,
                // and a nonzero or failed read leaves it unchanged.
                lcLocRes = lcModBusLibrary.GetValueFromTypeParamValue(lcDeviceData, cDeviceData.enParamsCurve.CntMt, ref lcLocValue);
                if (lcLocRes)
                {
                    if (lcLocValue == 0)
                    {
                        lcMakeCurve.MEM_T_IN = true;
                    }
                }

                // Missing hardware always wins over the values read above. These checks only ever
                // clear enabled flags, so their order among themselves does not matter.
                if (!lcMakeCurve.ThermalPresence_IN)
                {
                    lcMakeCurve.ThermicEnabled_IN = false;
                }
                if (!lcMakeCurve.MagneticPresence_IN)
                {
                    lcMakeCurve.MagneticEnabled_IN = false;
                }
                if (!lcMakeCurve.EarthFaultPresence_IN)
                {
                    lcMakeCurve.EarthFaultEnabled_IN = false;
                }
                if (!lcMakeCurve.NeutralPresence_IN)
                {
                    lcMakeCurve.NProtection_IN = false;
                }
                // Unlike the other presence checks, IDNProtection_IN is set both ways, so it
                // follows DiffPresence_IN directly whatever was read for Idn.
                if (lcMakeCurve.DiffPresence_IN)
                {
                    lcMakeCurve.IDNProtection_IN = true;
                }
                else
                {
                    lcMakeCurve.IDNProtection_IN = false;
                }
                // Called only after every input above has been assigned, so any new input must be
                // set before this call to be taken into account.
                lcMakeCurve.ReverseCorrect(true);

                if (!lcDeviceData.HPData_IN.ThermalEnabled)
                {
                    lcMakeCurve.Trx_IN = lcMakeCurve.Trx_IN;
                }


                // The ref lists are cleared before the calculation, so the caller never gets stale
                // points mixed with new ones.
                DataPointsTC = null;
                DataPointsTG = null;
                DataPointsIDN = null;
                var icuMin = 0.0d;
                var IcuMax = 0.0d;
                var isIcuManual = false;
                // GetIcu supplies the minimum and maximum Icu and whether the value was entered
                // manually.
                GetIcu(ref icuMin, ref IcuMax, ref isIcuManual);

                // Equal bounds mean a single value rather than a range. For example, 50 and 50
                // give false, while 36 and 50 give true.
                if (icuMin == IcuMax)
                {
                    RangeICU = false;
                }
                else
                {
                    RangeICU = true;
                }
                // A manual Icu uses the minimum bound. Otherwise -1 is stored on the builder,
                // while both bounds are still passed to RunPointsCalc.
                if (isIcuManual)
                {
                    lcCMakeCurveWork.Icu = icuMin;
                }
                else
                {
                    lcCMakeCurveWork.Icu = -1;
                }

                lcCMakeCurveWork.RunPointsCalc(ref DataPointsTC, ref DataPointsTG, ref DataPointsIDN, icuMin, IcuMax, false);

                // The bounds are copied out only after RunPointsCalc returns, so an exception
                // during the calculation leaves IcuMinOUT and IcuMaxOUT untouched.
                IcuMinOUT = icuMin;
                IcuMaxOUT = IcuMax;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }


        /// <summary>
        /// Calls the library's retry-connection read, which fills DeviceData by reference. It
        /// returns true only when the library reports success. On any other result, or when
        /// lcModBusLibrary is null, it throws into its own catch, which logs the message and
        /// returns false.
        /// </summary>
        private bool ModBusLib_GetDeviceDataFromAddress4RetryConnection(ref cDeviceData DeviceData, bool IsHP)
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                // LastError is cleared first, so after a successful call it is empty. The
                // null-library path also leaves it empty, because that branch throws without
                // setting it.
                LastError = "";
                if (lcModBusLibrary != null)
                {
                    var myRes = lcModBusLibrary.GetDeviceDataFromAddress4RetryConnection(ref DeviceData, IsHP);

                    if (myRes != enErrorGetDeviceDataFromAddress.enGetDeviceData_Success)
                    {
                        var myExtraErrorString = "";
                        var myLastProtError = lcModBusLibrary.GetLastProtocolError;
                        // The protocol NACK code is appended on its own line only when it is not
                        // None. Otherwise LastError holds just the library's error text.
                        if (myLastProtError == enNackErrorCode.None)
                        {
                            myExtraErrorString = lcModBusLibrary.GetLastError;
                        }
                        else
                        {
                            myExtraErrorString = lcModBusLibrary.GetLastError + "\n" + myLastProtError.ToString();
                        }
                        LastError = myExtraErrorString;
                        // The thrown message carries both the result code and the extra text, and
                        // it ends up in the error log written by the catch below.
                        throw new Exception(String.Format("Error during call GetDeviceDataFromAddress4RetryConnection method return:{0}\nError:{1}", myRes.ToString(), myExtraErrorString));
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
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Finds the S10 entry with the given CodObj, writes In into its InCurrent and makes it the
        /// current device used for limits and curves. When no entry matches, the previous selection
        /// stays and true is still returned. An exception gives false without a log entry.
        /// </summary>
        public bool SetDevS10Current(int CodObj, int In)
        {
            try
            {
                var lcCAnCrossDevS10 = lcCAnCrossDev.DeviceS10.Where(x => x.CodObj == CodObj).FirstOrDefault();
                if (lcCAnCrossDevS10 != null)
                {
                    // InCurrent is written on the shared list entry itself, so the new current
                    // persists in lcCAnCrossDev.DeviceS10 after another device is selected.
                    lcCAnCrossDevS10.InCurrent = In;
                    this.lcCAnCrossDevS10Current = lcCAnCrossDevS10;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the current S10 device. Until SetDevS10Current is called again,
        /// PopolateDataChart4OldDeviceWorking throws internally and returns false.
        /// </summary>
        public bool ResetDevS10Current()
        {
            try
            {
                this.lcCAnCrossDevS10Current = null;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds four single-column Int32 tables in fixed order I1, I2, I3, IN, so DT_OUT[0] to
        /// DT_OUT[3] map to those series. It returns true if at least one row was added to any
        /// table. If none was, or on an error, it returns false, and DT_OUT then holds whatever was
        /// filled before the failure.
        /// </summary>
        public bool ModBusLib_GetDataArmonicheI(ref List<DataTable> DT_OUT, ref int MaxOut)
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                var lcLocResult = false;
                // A new list replaces the caller's, so any tables passed in are discarded.
                DT_OUT = new List<DataTable>();

                DataTable lcLocDT = new DataTable();
                lcLocDT.Columns.Add("I1", typeof(Int32));
                DT_OUT.Add(lcLocDT);
                lcLocDT = new DataTable();
                lcLocDT.Columns.Add("I2", typeof(Int32));
                DT_OUT.Add(lcLocDT);
                lcLocDT = new DataTable();
                lcLocDT.Columns.Add("I3", typeof(Int32));
                DT_OUT.Add(lcLocDT);
                lcLocDT = new DataTable();
                lcLocDT.Columns.Add("IN", typeof(Int32));
                DT_OUT.Add(lcLocDT);

                // Item views whose Param1 is the series are sorted by Param2, so rows appear in
                // ascending Param2 order, one row per matching item.
                var myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicI1).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        // MaxOut is never reset, so the caller's incoming value acts as a floor.
                        // For example, MaxOut 0 with values 5, 12 and 7 ends at 12, while an
                        // incoming 20 stays 20.
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[0].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicI2).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[1].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicI3).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[2].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicIN).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[3].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                return lcLocResult;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same procedure as the current harmonics, with three tables V1, V2 and V3 filled from
        /// HarmonicV1 to HarmonicV3 at indexes 0 to 2. MaxOut again carries over across all three
        /// series.
        /// </summary>
        public bool ModBusLib_GetDataArmonicheV(ref List<DataTable> DT_OUT, ref int MaxOut)
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                var lcLocResult = false;
                DT_OUT = new List<DataTable>();

                DataTable lcLocDT = new DataTable();
                lcLocDT.Columns.Add("V1", typeof(Int32));
                DT_OUT.Add(lcLocDT);
                lcLocDT = new DataTable();
                lcLocDT.Columns.Add("V2", typeof(Int32));
                DT_OUT.Add(lcLocDT);
                lcLocDT = new DataTable();
                lcLocDT.Columns.Add("V3", typeof(Int32));
                DT_OUT.Add(lcLocDT);

                var myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicV1).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[0].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicV2).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[1].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicV3).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[2].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                return lcLocResult;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same procedure with three tables named for the line pairs U1-2, U1-3 and U2-3, filled in
        /// that order from HarmonicU1, HarmonicU2 and HarmonicU3.
        /// </summary>
        public bool ModBusLib_GetDataArmonicheU(ref List<DataTable> DT_OUT, ref int MaxOut)
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                var lcLocResult = false;
                DT_OUT = new List<DataTable>();

                DataTable lcLocDT = new DataTable();
                lcLocDT.Columns.Add("U1-2", typeof(Int32));
                DT_OUT.Add(lcLocDT);
                lcLocDT = new DataTable();
                lcLocDT.Columns.Add("U1-3", typeof(Int32));
                DT_OUT.Add(lcLocDT);
                lcLocDT = new DataTable();
                lcLocDT.Columns.Add("U2-3", typeof(Int32));
                DT_OUT.Add(lcLocDT);

                var myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicU1).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[0].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicU2).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[1].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                myHarmonic = lcDataItemView.Where(myIV => myIV.Param1 == cItemView.ENParam1.HarmonicU3).OrderBy(myIV => myIV.Param2);
                if (myHarmonic.Count() > 0)
                {
                    foreach (cItemView myHarm in myHarmonic)
                    {
                        var myIntVal = Convert.ToInt32(myHarm.OnlyValue);
                        if (myIntVal > MaxOut)
                            MaxOut = myIntVal;
                        DT_OUT[2].Rows.Add(myIntVal);
                        lcLocResult = true;
                    }
                }
                return lcLocResult;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        #region [ Async Method ]
        /// <summary>
        /// Each async method in this region returns true once the worker has been started, not when
        /// its work finishes. The result of the work has to come through the worker's own
        /// completion handling.
        /// </summary>
        private bool InitAppAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                // glCurrentAction is handed to the worker as its argument, which the DoWork
                // handler receives through DoWorkEventArgs.Argument. If lcBackgroundWorker is
                // still busy at this point, RunWorkerAsync throws InvalidOperationException, which
                // is logged here and gives false.
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Starts the worker in the same way. Apart from the log entry, the only thing that
        /// separates this operation from the others in the region is the value of glCurrentAction.
        /// </summary>
        private bool InitModBusLibAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Starts the worker exactly like the other async methods. glCurrentAction must already
        /// name the device service action before this call.
        /// </summary>
        private bool GetDeviceServiceAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same start sequence. Reinitialisation runs on the worker thread, and true only means it
        /// was started.
        /// </summary>
        private bool ReInitModbus_LibAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same start sequence for item monitoring. Any failure inside the monitoring work does not
        /// reach this return value.
        /// </summary>
        private bool StartMonitorItemsAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Like the others, but it also stamps the test start time before the worker starts.
        /// </summary>
        private bool SendTestAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                // The timestamp is taken before RunWorkerAsync, so code on the worker sees this
                // run's start time rather than a previous one. It uses local time from
                // DateTime.Now.
                lcTestStart = System.DateTime.Now;
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same start sequence. The HP data read happens on the worker, so lcDeviceData is not
        /// updated when this returns.
        /// </summary>
        private bool GetHPDataAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same start sequence for writing HP data. The write itself happens on the worker after
        /// this method returns true.
        /// </summary>
        private bool SetHPDataAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same start sequence. The factory reset runs on the worker, and this method reports only
        /// that it was launched.
        /// </summary>
        private bool SetFactoryResetAsync()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(glCurrentAction);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        #endregion
    }
}
