/*
 * Connects the curve calculators to the main form and to XML settings files. Two calculators are
 * kept: lcCMakeCurve, the reference, and lcCMakeCurveWork, the working copy. The refresh methods
 * read the Icu bounds, run RunPointsCalc and send the status and the TC, TG and IDN point lists to
 * frmMain.ActionCompleted in dictionaries keyed by enTypeObject. Saving writes the working
 * calculator to XML with creator and object-code stamps. Loading checks a file against the
 * reference calculator and the device S10 compatibility table, then copies its settings into the
 * working calculator and redraws it. CMakeCurve_LoadLimit converts the device's parameter limits,
 * and LoadRangeChart builds the decade tick values for the chart axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data;
using System.Reflection;
using PCSMakeCurve;
using static PCS.cCommon;
using Calravia.ModBusLibrary;


namespace PCS
{
    public partial class cAppController
    {
        #region Method
        /// <summary>
        /// Recalculates the reference curve and sends its points and the Icu range to the main form
        /// under CMakeCurve_DrawData. Returns false only when an exception was caught. The form is
        /// notified in that case too, with a GeneralError result.
        /// </summary>
        public bool CMakeCurve_Refresh()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                // lcCurrentForm is pointed at the main form first, so the result always goes to
                // lcfrmMain whatever form was current before; if that object is not a frmMain the
                // cast throws and control goes to the catch.
                lcCurrentForm = lcfrmMain;

                frmMain frmCurrent = (frmMain)lcCurrentForm;
                Dictionary<cCommon.enTypeObject, object> listTypeObjectReceive = new Dictionary<cCommon.enTypeObject, object>();

                List<CPointCurve> lcCMakeCurve_DataPointsTC = null;
                List<CPointCurve> lcCMakeCurve_DataPointsTG = null;
                List<CPointCurve> lcCMakeCurve_DataPointsIDN = null;

                PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc lcResult;

                double lcIcuMin = 0;
                double lcIcuMax = 0;
                bool lcIcuValid = false;
                bool lcRangeIcu;

                // GetIcu fills the lower bound, the upper bound and a validity flag through ref.
                // Only the lower bound becomes the calculator's Icu, and both bounds are passed to
                // RunPointsCalc below.
                GetIcu(ref lcIcuMin, ref lcIcuMax, ref lcIcuValid);

                // A range is reported only when the bounds differ: min 36 and max 50 gives
                // RangeICU true, min 50 and max 50 gives false, and so do the untouched initial
                // zeros.
                if (lcIcuMin == lcIcuMax)
                {
                    lcRangeIcu = false;
                }
                else
                {
                    lcRangeIcu = true;
                }
                if (lcIcuValid)
                {
                    lcCMakeCurve.Icu = lcIcuMin;
                }
                else
                {
                    // -1 marks a missing Icu on the reference calculator; CMakeCurve_LoadData
                    // tests this marker before it accepts a file without an object code.
                    lcCMakeCurve.Icu = -1;
                }


                // RunPointsCalc replaces the three lists through ref and returns a status. The
                // status is not checked here, so an out-of-range result still goes to the form
                // together with whatever lists came back, and the method still returns true.
                lcResult = lcCMakeCurve.RunPointsCalc(ref lcCMakeCurve_DataPointsTC, ref lcCMakeCurve_DataPointsTG, ref lcCMakeCurve_DataPointsIDN, lcIcuMin, lcIcuMax, false);

                //---------------------------------------------
                // Aggiorna tabella gruppo ingresso e gruppo Icu
                //---------------------------------------------

                frmCurrent = (frmMain)lcCurrentForm;
                // A new dictionary is built for each message. Every key is added once, since
                // Dictionary.Add throws on a duplicate key.
                listTypeObjectReceive = new Dictionary<cCommon.enTypeObject, object>();
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_RunPointsCalcResult, lcResult);
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTC, lcCMakeCurve_DataPointsTC);
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTG, lcCMakeCurve_DataPointsTG);
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsIDN, lcCMakeCurve_DataPointsIDN);
                listTypeObjectReceive.Add(cCommon.enTypeObject.RangeICU, lcRangeIcu);
                listTypeObjectReceive.Add(cCommon.enTypeObject.IcuMin, lcIcuMin);
                listTypeObjectReceive.Add(cCommon.enTypeObject.IcuMax, lcIcuMax);
                // The action result is always Success; the outcome of the calculation travels only
                // in the RunPointsCalcResult entry.
                frmCurrent.ActionCompleted(cCommon.enRunAction.CMakeCurve_DrawData, cCommon.enActionResult.Success, listTypeObjectReceive);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                // The form is still notified after a failure. The payload carries GeneralError,
                // empty lists of lists for the three series and the calculator's earth-fault and
                // IDN flags, but no RangeICU or Icu bounds.
                try
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain frmCurrent = (frmMain)lcCurrentForm;
                    Dictionary<cCommon.enTypeObject, object> listTypeObjectReceive = new Dictionary<cCommon.enTypeObject, object>();
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_RunPointsCalcResult, PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc.GeneralError);
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTC, new List<List<CPointCurve>>());
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTG, new List<List<CPointCurve>>());
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsIDN, new List<List<CPointCurve>>());
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_EarthFaultEnabled, lcCMakeCurve.EarthFaultEnabled_OUT);
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_IDNFaultEnabled, lcCMakeCurve.IDNProtection_OUT);
                    frmCurrent.ActionCompleted(cCommon.enRunAction.CMakeCurve_DrawData, cCommon.enActionResult.Success, listTypeObjectReceive);

                }
                catch (Exception)
                {
                    // A second failure while notifying is caught here, so no exception leaves the
                    // method; the message logged is the one from the first exception.
                    LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                }
                // false is returned whether or not the error notification reached the form.
                return false;
            }
        }

        /// <summary>
        /// Same flow as CMakeCurve_Refresh, but on the working calculator. It sends DrawInit first,
        /// may rerun the calculation with a corrected minimum time, computes the TMx, TGx and TRx
        /// warnings and reports under CMakeCurveWorking_DrawData. CMakeCurve_LoadData calls it
        /// after copying a file's settings. It returns false only when an exception was caught.
        /// </summary>
        public bool CMakeCurveWorking_Refresh()
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                lcCurrentForm = lcfrmMain;
                frmMain frmCurrent = (frmMain)lcCurrentForm;
                // This empty dictionary goes out with DrawInit before any calculation, so the form
                // receives the init signal even if a later step throws.
                Dictionary<cCommon.enTypeObject, object> listTypeObjectReceive = new Dictionary<cCommon.enTypeObject, object>();

                // init
                frmCurrent.ActionCompleted(cCommon.enRunAction.CMakeCurve_DrawInit, cCommon.enActionResult.Success, listTypeObjectReceive);

                List<CPointCurve> lcCMakeCurveWork_DataPointsTC = null;
                List<CPointCurve> lcCMakeCurveWork_DataPointsTG = null;
                List<CPointCurve> lcCMakeCurveWork_DataPointsIDN = null;

                PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc lcResult;

                double lcIcuMin = 0;
                double lcIcuMax = 0;
                bool lcIcuValid = false;
                bool lcRangeIcu;

                GetIcu(ref lcIcuMin, ref lcIcuMax, ref lcIcuValid);

                if (lcIcuMin == lcIcuMax)
                {
                    lcRangeIcu = false;
                }
                else
                {
                    lcRangeIcu = true;
                }

                if (lcIcuValid)
                {
                    // The same -1 marker as in CMakeCurve_Refresh, here set on the working
                    // calculator.
                    lcCMakeCurveWork.Icu = lcIcuMin;
                }
                else
                {
                    lcCMakeCurveWork.Icu = -1;
                }

                // The loop condition is always false, so the block runs exactly once. It makes at
                // most three RunPointsCalc calls: the first one, one rerun for a Tm problem and
                // one for a Tg problem.
                do
                {
                    lcResult = lcCMakeCurveWork.RunPointsCalc(ref lcCMakeCurveWork_DataPointsTC, ref lcCMakeCurveWork_DataPointsTG, ref lcCMakeCurveWork_DataPointsIDN, lcIcuMin, lcIcuMax, false);
                    // The Tm correction applies only when the Tmx slot of the active mode, I2T or
                    // not, is still 0. That slot then takes Tm_Min_OUT from the last run and is
                    // copied into Tm_IN, and the calculation runs once more. A nonzero slot leaves
                    // the error result as it is, and that result goes to the form.
                    if (lcResult == PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc.TmOutOfRange || lcResult == PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc.TmxOutOfLimitForIm)
                    {
                        if (lcCMakeCurveWork.I2T_TC_IN)
                        {
                            if (lcCMakeCurveWork.TmxI2T_IN == 0)
                            {
                                // The slot is set before Tm_IN copies it, so both hold the minimum
                                // for the rerun. Example: the first run returns TmOutOfRange with
                                // Tm_Min_OUT 0.1, I2T_TC_IN is true and TmxI2T_IN is 0, so both
                                // become 0.1 and the points are recalculated.
                                lcCMakeCurveWork.TmxI2T_IN = lcCMakeCurveWork.Tm_Min_OUT;
                                lcCMakeCurveWork.Tm_IN = lcCMakeCurveWork.TmxI2T_IN;
                                lcResult = lcCMakeCurveWork.RunPointsCalc(ref lcCMakeCurveWork_DataPointsTC, ref lcCMakeCurveWork_DataPointsTG, ref lcCMakeCurveWork_DataPointsIDN, lcIcuMin, lcIcuMax, false);
                            }
                        }
                        else
                        {
                            if (lcCMakeCurveWork.TmxNoI2T_IN == 0)
                            {
                                lcCMakeCurveWork.TmxNoI2T_IN = lcCMakeCurveWork.Tm_Min_OUT;
                                lcCMakeCurveWork.Tm_IN = lcCMakeCurveWork.TmxNoI2T_IN;
                                lcResult = lcCMakeCurveWork.RunPointsCalc(ref lcCMakeCurveWork_DataPointsTC, ref lcCMakeCurveWork_DataPointsTG, ref lcCMakeCurveWork_DataPointsIDN, lcIcuMin, lcIcuMax, false);
                            }
                        }
                    }
                    // This test reads lcResult after any Tm rerun. A rerun that fixes Tm but
                    // reports TgOutOfRange or TgxOutOfLimitForIg therefore gets the Tg correction
                    // in the same pass, while a Tm error that remains skips it.
                    if (lcResult == PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc.TgOutOfRange || lcResult == PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc.TgxOutOfLimitForIg)
                    {
                        if (lcCMakeCurveWork.I2T_TG_IN)
                        {
                            if (lcCMakeCurveWork.TgxI2T_IN == 0)
                            {
                                // The same correction for the ground-fault time, using Tg_Min_OUT
                                // and the TgxI2T_IN or TgxNoI2T_IN slot.
                                lcCMakeCurveWork.TgxI2T_IN = lcCMakeCurveWork.Tg_Min_OUT;
                                lcCMakeCurveWork.Tg_IN = lcCMakeCurveWork.TgxI2T_IN;
                                lcResult = lcCMakeCurveWork.RunPointsCalc(ref lcCMakeCurveWork_DataPointsTC, ref lcCMakeCurveWork_DataPointsTG, ref lcCMakeCurveWork_DataPointsIDN, lcIcuMin, lcIcuMax, false);
                            }
                        }
                        else
                        {
                            if (lcCMakeCurveWork.TgxNoI2T_IN == 0)
                            {
                                lcCMakeCurveWork.TgxNoI2T_IN = lcCMakeCurveWork.Tg_Min_OUT;
                                lcCMakeCurveWork.Tg_IN = lcCMakeCurveWork.TgxNoI2T_IN;
                                lcResult = lcCMakeCurveWork.RunPointsCalc(ref lcCMakeCurveWork_DataPointsTC, ref lcCMakeCurveWork_DataPointsTG, ref lcCMakeCurveWork_DataPointsIDN, lcIcuMin, lcIcuMax, false);
                            }
                        }
                    }
                } while (0 == 1);

                //-------------------------------
                // Controlla warning Tmx, Tgx,Tr
                //-------------------------------

                Dictionary<cCommon.ENWarningInOut, bool> lcWarningInOut = new Dictionary<cCommon.ENWarningInOut, bool>();

                // Each warning compares the requested value with the one the calculator reports
                // back. Example: Tmx_IN 0.2, Tm_OUT 0.1 and I2T_TC_IN false gives TMx true. TMx
                // and TGx are raised only when the matching I2T flag is off. All three keys are
                // always added, so the form receives a complete set.
                if (lcCMakeCurveWork.Tmx_IN != lcCMakeCurveWork.Tm_OUT && !lcCMakeCurveWork.I2T_TC_IN)
                {
                    lcWarningInOut.Add(cCommon.ENWarningInOut.TMx, true);
                }
                else
                {
                    lcWarningInOut.Add(cCommon.ENWarningInOut.TMx, false);
                }
                if (lcCMakeCurveWork.Tgx_IN != lcCMakeCurveWork.TG_OUT && !lcCMakeCurveWork.I2T_TG_IN)
                {
                    lcWarningInOut.Add(cCommon.ENWarningInOut.TGx, true);
                }
                else
                {
                    lcWarningInOut.Add(cCommon.ENWarningInOut.TGx, false);
                }
                // TRx has no I2T condition and is raised whenever Trx_IN and Trx_OUT differ.
                if (lcCMakeCurveWork.Trx_IN != lcCMakeCurveWork.Trx_OUT)
                {
                    lcWarningInOut.Add(cCommon.ENWarningInOut.TRx, true);
                }
                else
                {
                    lcWarningInOut.Add(cCommon.ENWarningInOut.TRx, false);
                }


                //---------------------------------------------------------
                // Aggiorna griglia e diagramma inserimento parametri
                //---------------------------------------------------------

                frmCurrent = (frmMain)lcCurrentForm;
                listTypeObjectReceive = new Dictionary<cCommon.enTypeObject, object>();
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_RunPointsCalcResult, lcResult);
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTC, lcCMakeCurveWork_DataPointsTC);
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTG, lcCMakeCurveWork_DataPointsTG);
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsIDN, lcCMakeCurveWork_DataPointsIDN);
                // Only this message carries the warnings dictionary; CMakeCurve_Refresh sends
                // none.
                listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_WarningInOut, lcWarningInOut);
                listTypeObjectReceive.Add(cCommon.enTypeObject.RangeICU, lcRangeIcu);
                listTypeObjectReceive.Add(cCommon.enTypeObject.IcuMin, lcIcuMin);
                listTypeObjectReceive.Add(cCommon.enTypeObject.IcuMax, lcIcuMax);
                frmCurrent.ActionCompleted(cCommon.enRunAction.CMakeCurveWorking_DrawData, cCommon.enActionResult.Success, listTypeObjectReceive);

                // true is returned even when lcResult still reports an out-of-range error after
                // the reruns.
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                // The same error notification as in CMakeCurve_Refresh, sent with the working
                // calculator's earth-fault and IDN flags under CMakeCurveWorking_DrawData.
                try
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain frmCurrent = (frmMain)lcCurrentForm;
                    Dictionary<cCommon.enTypeObject, object> listTypeObjectReceive = new Dictionary<cCommon.enTypeObject, object>();
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_RunPointsCalcResult, PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc.GeneralError);
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTC, new List<List<CPointCurve>>());
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsTG, new List<List<CPointCurve>>());
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_DataPointsIDN, new List<List<CPointCurve>>());
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_EarthFaultEnabled, lcCMakeCurveWork.EarthFaultEnabled_OUT);
                    listTypeObjectReceive.Add(cCommon.enTypeObject.CMakeCurve_IDNFaultEnabled, lcCMakeCurveWork.IDNProtection_OUT);
                    frmCurrent.ActionCompleted(cCommon.enRunAction.CMakeCurveWorking_DrawData, cCommon.enActionResult.Success, listTypeObjectReceive);

                }
                catch (Exception)
                {
                    LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                }
                return false;

            }
        }

        /// <summary>
        /// Writes the working calculator to the XML file named by the File2Save entry. It returns
        /// false when the key is absent, and otherwise returns Class2XML's result. A null
        /// dictionary or a non-string value throws inside the try; the catch shows a warning, logs
        /// and returns false.
        /// </summary>
        public bool CMakeCurve_SaveData(Dictionary<enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                if (ObjectSend.ContainsKey(cCommon.enTypeObject.File2Save))
                {
                    string sFile2Save = (string)ObjectSend[cCommon.enTypeObject.File2Save];

                    // The Creator stamp is what CMakeCurve_LoadData compares, ignoring case,
                    // against the running assembly's name; a file stamped with another name is
                    // rejected there.
                    lcCMakeCurveWork.Creator = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString();
                    lcCMakeCurveWork.CreatorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    string typeFile = string.Format("{0}-vers.{1}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    // The current S10 cross-device object code takes precedence over the device's
                    // own code. A nonzero CodeObj makes CMakeCurve_LoadData run its compatibility
                    // check, while 0 makes it ask the user or reject the file.
                    if (lcCAnCrossDevS10Current != null)
                    {
                        lcCMakeCurveWork.CodeObj = lcCAnCrossDevS10Current.CodObj;
                    }
                    else
                    {
                        lcCMakeCurveWork.CodeObj = Convert.ToInt32(lcDeviceData.ObjectCode);
                    }
                    return Class2XML(lcCMakeCurveWork, typeFile, sFile2Save);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The warning shown uses the same ERROR_LOAD_XML_HP_FORMAT text as the load
                // failures, and it appears before the error is logged.
                MessageBox.Show(AppController.GetString("ERROR_LOAD_XML_HP_FORMAT"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Loads settings from the file named by File2Load into the working calculator. The checks
        /// run in a fixed order, and any failing one shows a warning and returns false before
        /// lcCMakeCurveWork is changed. A missing key or a false XML2Class result returns false
        /// with no message from this method.
        /// </summary>
        public bool CMakeCurve_LoadData(Dictionary<enTypeObject, object> ObjectSend)
        {
            string sFile2Load;
            object lcDataReturn;
            PCSMakeCurve.CMakeCurve lcCMakeCurveLoad;
            try
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                if (ObjectSend.ContainsKey(cCommon.enTypeObject.File2Load))
                {
                    sFile2Load = (string)ObjectSend[cCommon.enTypeObject.File2Load];
                    lcDataReturn = null;
                    lcCMakeCurveLoad = null;
                    // The file is deserialised into the runtime type of the reference calculator
                    // and handed back through the ref object.
                    if (XML2Class(sFile2Load, lcCMakeCurve.GetType(), ref lcDataReturn))
                    {
                        lcCMakeCurveLoad = (PCSMakeCurve.CMakeCurve)lcDataReturn;
                        // A file with no Creator makes ToUpperInvariant throw; the catch then
                        // shows the format warning and returns false.
                        if (lcCMakeCurveLoad.Creator.ToUpperInvariant() != System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString().ToUpperInvariant())
                        {
                            MessageBox.Show(AppController.GetString("ERROR_LOAD_XML_HP_FORMAT"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        // The In_IN, DiffPresence_IN and Icu checks compare against lcCMakeCurve,
                        // the reference, while the values are copied into lcCMakeCurveWork further
                        // down.
                        if (lcCMakeCurve.In_IN != lcCMakeCurveLoad.In_IN)
                        {
                            MessageBox.Show(AppController.GetString("ERROR_LOAD_XML_HP_IN"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        // The two DiffPresence checks differ only in direction: SRC_DIFF when the
                        // file has it and the reference does not, DST_DIFF when the reference has
                        // it and the file does not.
                        if (lcCMakeCurve.DiffPresence_IN != lcCMakeCurveLoad.DiffPresence_IN && lcCMakeCurveLoad.DiffPresence_IN)
                        {
                            MessageBox.Show(AppController.GetString("ERROR_LOAD_XML_HP_SRC_DIFF"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        if (lcCMakeCurve.DiffPresence_IN != lcCMakeCurveLoad.DiffPresence_IN && !lcCMakeCurveLoad.DiffPresence_IN)
                        {
                            MessageBox.Show(AppController.GetString("ERROR_LOAD_XML_HP_DST_DIFF"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        // A missing Icu is stored as -1 above.
                        if (lcCMakeCurve.Icu == -1 && lcCMakeCurveLoad.CodeObj == 0)
                        {
                            // Reached when the reference has no valid Icu and the file carries no
                            // object code, leaving nothing to judge the file by.
                            MessageBox.Show(AppController.GetString("IDS_ERROR_IMPORT_XML"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        // verifica compatibilità S10
                        if (lcCMakeCurveLoad.CodeObj != 0)
                        {
                            // The destination code comes from the connected device and the source
                            // code from the file. The source must appear in DeviceNotS10 only when
                            // the destination is listed in DeviceS10; a destination missing from
                            // that list puts no limit on the source.
                            int CodObjDST = lcDeviceData.ObjectCode;
                            int CodObjSRC = lcCMakeCurveLoad.CodeObj;
                            CAnCrossDevS10 lcDeviceS10 = lcCAnCrossDev.DeviceS10.Where(x => x.CodObj == CodObjDST).FirstOrDefault();
                            if (lcDeviceS10 != null)
                            {
                                CAnCrossObj lcDeviceNotS10 = lcDeviceS10.DeviceNotS10.Where(x => x.CodObj == CodObjSRC).FirstOrDefault();
                                if (lcDeviceNotS10 == null)
                                {
                                    // Both codes are shown in uppercase hexadecimal, so 4660
                                    // appears as "1234" and 255 as "FF".
                                    string message1 = string.Format(PCS.Properties.Resources.IDS_SWS10_NOT_COMPATIBLE, CodObjSRC.ToString("X"), CodObjDST.ToString("X"));

                                    MessageBox.Show(message1, AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Reached only when the file has no object code and the reference Icu
                            // is valid, because the other case was rejected above. Answering No
                            // cancels the load.
                            string message = string.Format(PCS.Properties.Resources.IDS_SWS10_NOT_OBJ);
                            DialogResult dr1 = MessageBox.Show(message, AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr1 == DialogResult.No)
                            {
                                return false;
                            }
                        }
                        // The Icu warning is for information only and does not stop the load. It
                        // is raised when I3_IN differs, when the file has no Icu (-1) or when its
                        // Icu differs from the working one. This method does not copy Icu or I3_IN
                        // from the file.
                        bool lcIcuWarning = false;
                        if (lcCMakeCurveWork.I3_IN != lcCMakeCurveLoad.I3_IN)
                        {
                            lcIcuWarning = true;
                        }

                        if (lcCMakeCurveLoad.Icu == -1 || lcCMakeCurveWork.Icu != lcCMakeCurveLoad.Icu)
                        {
                            lcIcuWarning = true;
                        }

                        if (lcIcuWarning)
                        {
                            string message = string.Format(PCS.Properties.Resources.IDS_WARNING_ICU);
                            DialogResult dr1 = MessageBox.Show(message, AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // The copy covers the protection settings and flags listed below. Icu,
                        // I3_IN, CodeObj, Tmx_IN and Tgx_IN are not assigned here, so the working
                        // calculator keeps its own values for them.
                        lcCMakeCurveWork.In_IN = lcCMakeCurveLoad.In_IN;

                        lcCMakeCurveWork.Ir_IN = lcCMakeCurveLoad.Ir_IN;
                        lcCMakeCurveWork.I2T_TC_IN = lcCMakeCurveLoad.I2T_TC_IN;
                        lcCMakeCurveWork.Irx_IN = lcCMakeCurveLoad.Irx_IN;
                        lcCMakeCurveWork.Tr_IN = lcCMakeCurveLoad.Tr_IN;
                        lcCMakeCurveWork.Trx_IN = lcCMakeCurveLoad.Trx_IN;
                        lcCMakeCurveWork.Im_IN = lcCMakeCurveLoad.Im_IN;
                        lcCMakeCurveWork.Tm_IN = lcCMakeCurveLoad.Tm_IN;
                        // The loaded Tm_IN also goes into the Tmx slot of the loaded mode. A
                        // nonzero value there stops CMakeCurveWorking_Refresh from replacing it
                        // with the calculated minimum; a loaded 0 leaves that correction possible.
                        if (lcCMakeCurveLoad.I2T_TC_IN)
                        {
                            lcCMakeCurveWork.TmxI2T_IN = lcCMakeCurveLoad.Tm_IN;
                        }
                        else
                        {
                            lcCMakeCurveWork.TmxNoI2T_IN = lcCMakeCurveLoad.Tm_IN;
                        }
                        lcCMakeCurveWork.Ii_IN = lcCMakeCurveLoad.Ii_IN;
                        lcCMakeCurveWork.N_IN = lcCMakeCurveLoad.N_IN;

                        lcCMakeCurveWork.Ig_IN = lcCMakeCurveLoad.Ig_IN;
                        lcCMakeCurveWork.I2T_TG_IN = lcCMakeCurveLoad.I2T_TG_IN;
                        lcCMakeCurveWork.Tg_IN = lcCMakeCurveLoad.Tg_IN;
                        // This reads the working flag copied from the file just above, so it
                        // matches the file's I2T_TG_IN only because that copy comes first.
                        if (lcCMakeCurveWork.I2T_TG_IN)
                        {
                            lcCMakeCurveWork.TgxI2T_IN = lcCMakeCurveLoad.Tg_IN;
                        }
                        else
                        {
                            lcCMakeCurveWork.TgxNoI2T_IN = lcCMakeCurveLoad.Tg_IN;
                        }

                        lcCMakeCurveWork.ThermicEnabled_IN = lcCMakeCurveLoad.ThermicEnabled_IN;
                        lcCMakeCurveWork.MEM_T_IN = lcCMakeCurveLoad.MEM_T_IN;
                        lcCMakeCurveWork.MagneticEnabled_IN = lcCMakeCurveLoad.MagneticEnabled_IN;
                        lcCMakeCurveWork.InstantEnabled_IN = lcCMakeCurveLoad.InstantEnabled_IN;
                        lcCMakeCurveWork.EarthFaultEnabled_IN = lcCMakeCurveLoad.EarthFaultEnabled_IN;
                        lcCMakeCurveWork.NProtection_IN = lcCMakeCurveLoad.NProtection_IN;
                        lcCMakeCurveWork.IDNProtection_IN = lcCMakeCurveLoad.IDNProtection_IN;
                        lcCMakeCurveWork.ThermalPresence_IN = lcCMakeCurveLoad.ThermalPresence_IN;
                        lcCMakeCurveWork.MagneticPresence_IN = lcCMakeCurveLoad.MagneticPresence_IN;
                        lcCMakeCurveWork.IstantPresence_IN = lcCMakeCurveLoad.IstantPresence_IN;
                        lcCMakeCurveWork.EarthFaultPresence_IN = lcCMakeCurveLoad.EarthFaultPresence_IN;
                        lcCMakeCurveWork.NeutralPresence_IN = lcCMakeCurveLoad.NeutralPresence_IN;
                        lcCMakeCurveWork.DiffPresence_IN = lcCMakeCurveLoad.DiffPresence_IN;
                        lcCMakeCurveWork.IDN_IN = lcCMakeCurveLoad.IDN_IN;
                        lcCMakeCurveWork.TDN_IN = lcCMakeCurveLoad.TDN_IN;

                        // The redraw's own return value is ignored, so the load reports true even
                        // if the redraw caught an exception.
                        CMakeCurveWorking_Refresh();
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any exception in the checks or the copy shows the format warning, is logged and
                // gives false; settings already copied by then are not undone.
                MessageBox.Show(AppController.GetString("ERROR_LOAD_XML_HP_FORMAT"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Copies the device's protection limits into calculation parameters. The three check types
        /// and IDN/TDN keep only their single value. The curve-drawing types keep min, max, step, range and
        /// reference. Any other type is left out. ListLimit is replaced only on success, so on an
        /// exception the caller's list is unchanged.
        /// </summary>
        public bool CMakeCurve_LoadLimit(ref List<PCSMakeCurve.CParameter_HP> ListLimit)
        {
            List<PCSMakeCurve.CParameter_HP> lcClimitHP = new List<PCSMakeCurve.CParameter_HP>();
            // The start is logged outside the try, so only a failure in the loop itself is caught
            // below.
            LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
            try
            {
                foreach (Calravia.ModBusLibrary.CParameter_HP item in lcDeviceData.PARAMETERS_HP)
                {
                    PCSMakeCurve.CParameter_HP lcNewParameter = new PCSMakeCurve.CParameter_HP();
                    // Only the ten curve-drawing types have a mapping. Any other type, including
                    // I2T_TC, I2T_TG and the three check types, keeps the TypeParameter the new
                    // CParameter_HP already holds, and the I2T and check entries are still added
                    // with that value.
                    lcNewParameter.TypeParameter = item.TypeParameter switch
                    {
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Ir => PCSMakeCurve.CParameter_HP.ENTypeParameter.typIR,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Tr => PCSMakeCurve.CParameter_HP.ENTypeParameter.typTR,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Im => PCSMakeCurve.CParameter_HP.ENTypeParameter.typIM,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Tm => PCSMakeCurve.CParameter_HP.ENTypeParameter.typTM,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Ii => PCSMakeCurve.CParameter_HP.ENTypeParameter.typII,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_N => PCSMakeCurve.CParameter_HP.ENTypeParameter.typN,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Ig => PCSMakeCurve.CParameter_HP.ENTypeParameter.typIG,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Tg => PCSMakeCurve.CParameter_HP.ENTypeParameter.typTG,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_IDN => PCSMakeCurve.CParameter_HP.ENTypeParameter.typIDN,
                        Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_TDN => PCSMakeCurve.CParameter_HP.ENTypeParameter.typTDN,
                        _ => lcNewParameter.TypeParameter
                    };
                    // This second switch decides which fields are copied and whether the entry is
                    // kept at all; a type with no case here is dropped.
                    switch (item.TypeParameter)
                    {
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.HP_CHECK_ICU:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.HP_CHECK_CPS:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.HP_CHECK_CPSPLUS_DIN:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_IDN:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_TDN:
                            lcNewParameter.SingleValue = item.SingleValue;
                            lcClimitHP.Add(lcNewParameter);
                            break;
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Ir:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_I2T_TC:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Tr:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Im:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Tm:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Ii:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_N:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Ig:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_I2T_TG:
                        case Calravia.ModBusLibrary.CParameter_HP.ENTypeParameter.CURVE_DRAWING_Tg:
                            lcNewParameter.ValueMin = item.ValueMin;
                            lcNewParameter.ValueMax = item.ValueMax;
                            lcNewParameter.Step = item.Step;
                            lcNewParameter.RangeMin = item.RangeMin;
                            lcNewParameter.RangeMax = item.RangeMax;
                            lcNewParameter.ParamRif = item.ParamRif;
                            lcClimitHP.Add(lcNewParameter);
                            break;
                    }
                }
                // The list keeps the order of the device's PARAMETERS_HP.
                ListLimit = lcClimitHP;
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the tick values for the chart axes, replacing any previous lists: Y runs from
        /// 0.01 to 99000 and X from 10 to 9.9e7, in steps of one tenth of each decade.
        /// </summary>
        private void LoadRangeChart()
        {
            lcYRangeChart = new List<double>();
            lcXRangeChart = new List<double>();

            double decade1;
            double decadeNext1;
            double incrDecade1;
            for (double i = -2.0; i <= 4.0; i = i + 1)
            {
                decade1 = Math.Pow(10.0, i);
                decadeNext1 = Math.Pow(10.0, i + 1);       // decade in cui sei ( 10 x decade !!)
                // The step is the next decade divided by 100, which is one tenth of the current
                // decade. Each decade d therefore yields d, 1.1d, …, 9.9d; for i = -2 that is
                // 0.01, 0.011, …, 0.099.
                incrDecade1 = (decadeNext1) / 100.0;

                // The loop compares the value rounded to 4 decimals, so a sum that drifts to
                // 0.09999999 counts as 0.1 and ends the decade instead of repeating the next
                // decade's first value. The stored values are rounded the same way.
                for (double y = decade1; Math.Round(y, 4) < (decadeNext1); y = y + incrDecade1)
                {
                    this.lcYRangeChart.Add(Math.Round(y, 4));
                }

            }

            double decade;
            double decadeNext;
            double incrDecade;
            // The X axis covers the decades 10^1 to 10^7. For i = 1 the values are 10, 11, …, 99,
            // and the last decade ends at 9.9e7.
            for (double i = 1.0; i <= 7.0; i = i + 1)
            {
                decade = Math.Pow(10.0, i);
                decadeNext = Math.Pow(10.0, i + 1);       // decade in cui sei ( 10 x decade !!)
                incrDecade = (decadeNext) / 100.0;

                for (double y = decade; Math.Round(y, 4) < (decadeNext); y = y + incrDecade)
                {
                    this.lcXRangeChart.Add(Math.Round(y, 4));
                }

            }
        }


        #endregion

    }
}
