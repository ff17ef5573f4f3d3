/*
 * Computes current–time curves as lists of X/Y points, where X is a current such as Ir·1.21 and Y
 * a time, from a set of settings. LoadLimit first copies per-kind minimum, maximum and step values
 * from a parameter list into lcLimits. The caller then fills the _IN properties, can derive Irx,
 * Trx and the stored I2T times with ReverseCorrect, and calls RunPointsCalc. RunPointsCalc checks
 * and rounds the _IN values, converts stored times to real ones and copies them to the _OUT
 * properties. It then maps delays through the family device's rules and builds the phase,
 * earth-fault and lcDiffData curves, each segment sampled by MakeExtraPoint on the constructor's
 * chart grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

using Calravia.ModBusLibrary;

namespace PCSMakeCurve
{
    /// <summary>
    /// Holds every setting and result as a property whose setter raises PropertyChanged, except
    /// DataModify. The calculation methods read and write these same properties, so a bound view
    /// sees intermediate values change while RunPointsCalc or ReverseCorrect runs.
    /// </summary>
    public class CMakeCurve : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Result codes of RunPointsCalc, LoadLimit and GetNLimit. The members before GeneralError
        /// number from 0 in order, so Success is 0, and GeneralError is fixed at 100. GeneralError
        /// is also the starting value in each method, so it comes back for any exception not tied
        /// to a specific check.
        /// </summary>
        public enum ENResultRunPointsCalc { Success, InNotDefined, ErrorLoadLimit, LimitDataNotFound, LimitIrNotFound, LimitImNotFound, LimitIiNotFound, LimitTrNotFound, LimitTmNotFound, LimitNNotFound, IrOutOfRange, ImOutOfRange, IiOutOfRange, TrxOutOfRange, IrxOutOfRange, TmOutOfRange, NOutOfRange, TrxOutOfLimitForIRx, TmxOutOfLimitForIm, TgxOutOfLimitForIg, ErrorDuringMakeCurveTC, ErrorDuringMakeCurveTG, ErrorDuringMakeCurveIDN, ErrorDuringMakeTrReal, ErrorDuringMakeTmReal, ErrorDuringMakeTgReal, IgOutOfRange, TgOutOfRange, GeneralError = 100 };
        /// <summary>
        /// Parameter selector for GetToll. Every member gets the same 0.90–1.10 band there, so the
        /// value passed only documents the call.
        /// </summary>
        private enum ENTollParameter { enIr, enTr1, enTr2, enIm, enTm, enEC1, enEC2, enI3, enT3, enIi, enTi, enTg, enIg, enIn };
        /// <summary>
        /// Keys of lcLimits. LoadLimit adds entries for typIR, typIM, typII, typTR, typTM, typN,
        /// typIG and typTG; no code here adds typIDN or typTDN, which are read from ListLimit
        /// through ListIDN and ListTDN instead.
        /// </summary>
        public enum ENTypeLimit { typIR, typIM, typII, typTR, typTM, typN, typIG, typTG, typIDN, typTDN }
        /// <summary>
        /// Raw limit rows. RunPointsCalc only checks that this list is non-null and non-empty, and
        /// uses it for fallback times when a step is disabled. LoadLimit takes its own list
        /// argument, so the rows checked here need not be the ones loaded into lcLimits.
        /// </summary>
        public List<CParameter_HP> ListLimit { get; set; } = new List<CParameter_HP>();

        /// <summary>
        /// Device description whose ProtectionRules map set delays to real delays, in
        /// DefineTimebyDelay and for the thermal floor in MakeExtraPoint. When it is null, both
        /// skip the lookup and keep the set values.
        /// </summary>
        CFamilyDevice lcFamilyDevice;
        /// <summary>
        /// Tables searched by MakeCurveIDN for the entry whose T equals TDN_IN. When this is null,
        /// that curve is not built.
        /// </summary>
        List<cConstantDiff> lcDiffData;

        /// <summary>
        /// Reference multiple c in the factor ln(c²/(c²−1.2²)) used by GetK, GetTrMinMax, GetTrReal
        /// and GetTRxReal. ReverseCorrect also tries c·Ir as the first choice for Irx.
        /// </summary>
        const Double Const6 = 6;
        /// <summary>
        /// Subtracted as its square (1.44) in every logarithmic time formula. A current ratio of
        /// exactly 1.2 makes the denominator zero and the log infinite; a ratio below it makes the
        /// argument negative and the log NaN.
        /// </summary>
        const Double Const1_2 = 1.2;
        /// <summary>
        /// Smallest current multiple on the thermal curve. The curve starts at Ir·1.21, Irx_Min_IN
        /// is ceil(Ir·1.21), and GetTr1 evaluates the log formula at this ratio.
        /// </summary>
        public const Double Const1_21 = 1.21;
        /// <summary>
        /// Multiplier of Ir (or In, or Ig) in the I2T conversions GetTmReal, GetTgReal,
        /// GetTmMinMax, GetTgMinMax and ReverseCorrect. It also sets the current where the I2T
        /// stretch of both curves ends.
        /// </summary>
        const Double ConstPDL = 12;
        /// <summary>
        /// Top Y of the phase curve: its first segment drops from this time. ConstLimitIHightTC is
        /// its right end when IcuMin or IcuMax is 0.
        /// </summary>
        const Double ConstLimitTHighTC = 10000;
        const Double ConstLimitIHightTC = 1000000;
        /// <summary>
        /// Same roles as the two TC constants above, for the earth-fault curve built by
        /// MakeCurveTG.
        /// </summary>
        const Double ConstLimitTHighTG = 10000;
        const Double ConstLimitIHighTG = 1000000;

        /// <summary>
        /// Chart grids that MakeExtraPoint samples on. Y values are walked downward on vertical
        /// segments and X values upward on sloped ones. Both lists are kept by reference from the
        /// constructor. When empty, each segment contributes only its own end points.
        /// </summary>
        List<Double> lcYRangeChart = new List<Double>();
        List<Double> lcXRangeChart = new List<Double>();

        /// <summary>
        /// Per-kind min, max and step filled by LoadLimit. Current limits are multiples of In (or
        /// of Ir for typIM when the thermal step is on). Time limits are held at 1000 times the
        /// scale of the _IN time values, which is why the code multiplies or divides by 1000 around
        /// every time comparison.
        /// </summary>
        Dictionary<ENTypeLimit, CValueLimit> lcLimits = new Dictionary<ENTypeLimit, CValueLimit>();


        bool _DataModify = false;
        public string Creator = "";
        public string CreatorVersion = "";
        int _CodeObj = 0;


        #region "Variabili di comodo per i parametri di input"
        Double _In_IN = 0;
        Double _Ir_IN = 0;
        Double _Ir_Min_IN = 0;
        Double _Ir_Max_IN = 0;
        /// <summary>
        /// Selects which stored time, _TmxI2T_IN or _TmxNoI2T_IN, the I2T_TC_IN setter loads into
        /// Tm_IN, and whether RunPointsCalc validates Tm directly or through GetTmMinMax.
        /// </summary>
        Boolean _I2T_TC_IN = true;
        Double _Irx_IN = 0;
        Double _Irx_Min_IN = 0;
        Double _Irx_Max_IN = 0;
        Double _Trx_IN = 0;
        Double _Tr_IN = 0;
        Double _Tr_Min_IN = 0;
        Double _Tr_Max_IN = 0;
        Double _Im_IN = 0;
        Double _Im_Min_IN = 0;
        Double _Im_Max_IN = 0;
        Double _Tm_IN = 0;
        /// <summary>
        /// One stored magnetic time per mode. Tmx_IN reads the one for the current mode, and
        /// RunPointsCalc converts _TmxI2T_IN to a real time with GetTmReal.
        /// </summary>
        Double _TmxNoI2T_IN = 0;
        Double _TmxI2T_IN = 0;
        Double _Tmx_IN = 0;
        Double _Tm_Min_IN = 0;
        Double _Tm_Max_IN = 0;
        Double _Ii_IN = 0;
        Double _Ii_Min_IN = 0;
        Double _Ii_Max_IN = 0;
        int _N_IN = 0;
        int _N_Min_IN = 0;
        int _N_Max_IN = 0;

        Double _Ig_IN = 0;
        Double _Ig_Min_IN = 0;
        Double _Ig_Max_IN = 0;
        Double _Tg_IN = 0;
        Double _TgxNoI2T_IN = 0;
        Double _TgxI2T_IN = 0;
        Double _Tgx_IN = 0;
        Double _Tg_Min_IN = 0;
        Double _Tg_Max_IN = 0;
        Boolean _I2T_TG_IN = true;

        bool _ThermicEnabled_IN = true;
        bool _MagneticEnabled_IN = true;
        bool _InstantEnabled_IN = true;
        bool _EarthFaultEnabled_IN = true;
        bool _NProtection_IN = true;
        bool _IDNProtection_IN = true;
        Double _IDN_IN = 0;
        Double _TDN_IN = 0;

        /// <summary>
        /// Default last pickup current and time. They end the phase curve and stand in for the
        /// magnetic and instant steps when those are disabled.
        /// </summary>
        Double _I3_IN = 3750;
        Double _T3_IN = 0.02;

        bool _MEM_T_IN = false;

        bool _ThermalPresence_IN = true;
        bool _MagneticPresence_IN = true;
        bool _IstantPresence_IN = true;
        bool _EarthFaultPresence_IN = false;
        bool _NeutralPresence_IN = true;
        bool _DiffPresence_IN = false;
        #endregion
        #region "Variabili di comodo per i parametri di output"
        Double _In_OUT = 0;
        Double _Ir_OUT = 0;
        Double _Tr_OUT = 0;
        Double _Trx_OUT = 0;
        Double _TrxMin_OUT = 0;
        Double _TrxMax_OUT = 0;
        Double _Im_OUT = 0;
        Double _Tm_OUT = 0;
        Double _Tm_Min_OUT = 0;
        Double _Tm_Max_OUT = 0;
        Double _Ii_OUT = 0;
        /// <summary>
        /// RunPointsCalc never assigns Ti_OUT, so the instant delay stays at this default unless a
        /// caller sets the property. DefineTimebyDelay maps it to Ti_Tot_OUT, which MakeCurveTC
        /// draws.
        /// </summary>
        Double _Ti_OUT = 0.04;
        Double _I3_OUT = 3750;
        Double _T3_OUT = 0.02;
        Boolean _I2T_TC_OUT = true;
        int _N_OUT = 0;

        /// <summary>
        /// Both are overwritten by RunPointsCalc with Ig_IN and the real earth-fault time before
        /// the curve is drawn.
        /// </summary>
        Double _IG_OUT = 0.02;
        Double _TG_OUT = 0.02;
        Double _Tg_Min_OUT = 0;
        Double _Tg_Max_OUT = 0;
        Boolean _I2T_TG_OUT = true;

        bool _ThermicEnabled_OUT = true;
        bool _MagneticEnabled_OUT = true;
        bool _InstantEnabled_OUT = true;
        bool _EarthFaultEnabled_OUT = true;
        bool _NProtection_OUT = true;
        bool _IDNProtection_OUT = true;
        Double _IDN_OUT = 0;
        Double _TDN_OUT = 0;

        bool _MEM_T_OUT = false;

        /// <summary>
        /// Delays after mapping through the family device's rules in DefineTimebyDelay. MakeCurveTC
        /// draws with the Tm and Ti totals and MakeCurveTG with Tg_Tot_OUT; the _IN totals hold the
        /// mapped stored I2T time or the mapped set time.
        /// </summary>
        Double _Tm_Tot_OUT = 0;
        Double _Tm_Tot_IN = 0;
        Double _Ti_Tot_OUT = 0;
        Double _Tr_Tot_OUT = 0;
        Double _Tg_Tot_OUT = 0;
        Double _Tg_Tot_IN = 0;
        #endregion
        Double _Icu = 0;

        #region "Liste valori per tabelle IDN"
        List<Double> _ListIDN = new List<Double>();
        /// <summary>
        /// Rebuilt on every read from the typIDN rows of ListLimit, dividing SingleValue by 1000,
        /// so 30 becomes 0.03. It returns null, not an empty list, when no such row exists. The
        /// same _ListIDN instance is returned each time, so a reference kept from an earlier read
        /// changes on the next read.
        /// </summary>
        public List<Double> ListIDN
        {
            get
            {
                // Cleared first so repeated reads do not pile up values from earlier reads.
                _ListIDN.Clear();
                var listParam = ListLimit.Where((myV) => myV.TypeParameter == CParameter_HP.ENTypeParameter.typIDN);
                if (listParam.Count() == 0)
                    return null;

                foreach (CParameter_HP myV in listParam)
                    _ListIDN.Add(myV.SingleValue / 1000.0);
                return _ListIDN;
            }
        }

        List<Double> _ListTDN = new List<Double>();
        /// <summary>
        /// Same scheme as ListIDN for the typTDN rows. GetIDN loops over this property, so when
        /// there are no typTDN rows the loop meets null and GetIDN returns null.
        /// </summary>
        public List<Double> ListTDN
        {
            get
            {
                _ListTDN.Clear();
                var listParam = ListLimit.Where((myV) => myV.TypeParameter == CParameter_HP.ENTypeParameter.typTDN);
                if (listParam.Count() == 0)
                    return null;

                foreach (CParameter_HP myV in listParam)
                    _ListTDN.Add(myV.SingleValue / 1000.0);
                return _ListTDN;
            }
        }
        #endregion

        /// <summary>
        /// Leaves the chart lists empty and the family device and diff data null. With these
        /// defaults MakeCurveIDN returns false, and MakeExtraPoint emits only the end points of
        /// each segment.
        /// </summary>
        public CMakeCurve()
        {
        }

        /// <summary>
        /// Keeps the passed references rather than copies. Later changes the caller makes to the
        /// chart lists alter how the next curves are sampled.
        /// </summary>
        public CMakeCurve(List<Double> YRangeChart, List<Double> XRangeChart, CFamilyDevice FamilyDevice, List<cConstantDiff> DiffData)
        {
            lcXRangeChart = XRangeChart;
            lcYRangeChart = YRangeChart;
            lcFamilyDevice = FamilyDevice;
            lcDiffData = DiffData;
        }

        public bool Init()
        {
            try
            {

                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Validates the _IN settings against lcLimits, rounds them down to the allowed steps,
        /// copies them to the _OUT values and builds the phase, earth-fault and residual curves.
        /// LoadLimit must fill lcLimits first. Each error path sets lcRetValue and throws, and the
        /// catch returns that code; a curve that cannot be built gives its ErrorDuringMakeCurve
        /// code after the others are built; an unexpected exception, such as a limit key missing from
        /// lcLimits, returns GeneralError. When validating, the _IN values are rewritten in place.
        /// With NotValidate true, the range checks, the input step rounding and the window checks
        /// are skipped.
        /// </summary>
        public ENResultRunPointsCalc RunPointsCalc(ref List<CPointCurve> DataPointsTC, ref List<CPointCurve> DataPointsTG, ref List<CPointCurve> DataPointsIDN, Double IcuMin, Double IcuMax, Boolean NotValidate = false)
        {
            // Holds the code returned at the end. Each check sets it just before throwing, the
            // empty catch then returns it, and the end of the try turns a still-GeneralError value
            // into Success.
            ENResultRunPointsCalc lcRetValue = ENResultRunPointsCalc.GeneralError;
            Double lcLimitValueMin;
            Double lcLimitValueMax;
            Double lcTrMin = 0, lcTrMax = 0;
            Double lcTmMin = 0, lcTmMax = 0;
            Double lcTgMin = 0, lcTgMax = 0;
            Boolean lcReturnValue;
            Double lc_Tr;

            try
            {
                // Set before any check, so In_OUT is updated even when validation fails and none
                // of the other _OUT values are.
                In_OUT = In_IN;

                lcLimitValueMin = 0;
                lcLimitValueMax = 0;

                if (NotValidate == false)
                {
                    if (ListLimit == null)
                    {
                        lcRetValue = ENResultRunPointsCalc.LimitDataNotFound;
                        throw new Exception();
                    }
                    if (ListLimit.Count() == 0)
                    {
                        lcRetValue = ENResultRunPointsCalc.LimitDataNotFound;
                        throw new Exception();
                    }


                    // Every current window below is In times a factor, so an In_IN of 0 would
                    // collapse them all to zero. It is rejected before any limit is read.
                    if (In_IN == 0)
                    {
                        lcRetValue = ENResultRunPointsCalc.InNotDefined;
                        throw new Exception();
                    }


                    // With the thermal step off, Ir is forced to In, so the Ir check below always
                    // uses In and later Ir-based formulas scale with In.
                    if (ThermicEnabled_IN == false)
                        Ir_IN = In_IN;


                    // Example: In_IN 100 with typIR factors 0.4 and 1 gives the window 40–100, so
                    // Ir_IN 95 passes and Ir_IN 120 returns IrOutOfRange.
                    lcLimitValueMin = In_IN * lcLimits[ENTypeLimit.typIR].ValueMin;
                    lcLimitValueMax = In_IN * lcLimits[ENTypeLimit.typIR].ValueMax;
                    if (Ir_IN < lcLimitValueMin || Ir_IN > lcLimitValueMax)
                    {
                        lcRetValue = ENResultRunPointsCalc.IrOutOfRange;
                        throw new Exception();
                    }

                    // Rounds down to a multiple of Step using the floating-point remainder. Ir_IN
                    // 97 with Step 5 becomes 97 − 2 = 95. The value is written back to the
                    // property, so the caller's setting changes.
                    if ((Ir_IN % lcLimits[ENTypeLimit.typIR].Step) != 0)
                        Ir_IN = Ir_IN - (Ir_IN % (lcLimits[ENTypeLimit.typIR].Step));


                    // With the thermal step on, the Im window is a multiple of Ir and Im may not
                    // fall below Ir. The window is published in Im_Min_IN and Im_Max_IN before the
                    // check, so the caller sees it even when ImOutOfRange is returned.
                    if (ThermicEnabled_IN == true)
                    {
                        lcLimitValueMin = Ir_IN * lcLimits[ENTypeLimit.typIM].ValueMin;
                        lcLimitValueMax = Ir_IN * lcLimits[ENTypeLimit.typIM].ValueMax;
                        Im_Min_IN = lcLimitValueMin;
                        Im_Max_IN = lcLimitValueMax;
                        // A disabled magnetic step takes the window minimum, so it always passes
                        // the check.
                        if (MagneticEnabled_IN == false)
                            Im_IN = lcLimitValueMin;
                        if (((Im_IN < lcLimitValueMin) || (Im_IN > lcLimitValueMax)) || (Im_IN < Ir_IN))
                        {
                            lcRetValue = ENResultRunPointsCalc.ImOutOfRange;
                            throw new Exception();
                        }
                    }
                    else
                    {
                        // With the thermal step off, the Im window is a multiple of In instead of
                        // Ir, and there is no Im ≥ Ir test.
                        lcLimitValueMin = In_IN * lcLimits[ENTypeLimit.typIM].ValueMin;
                        lcLimitValueMax = In_IN * lcLimits[ENTypeLimit.typIM].ValueMax;
                        Im_Min_IN = lcLimitValueMin;
                        Im_Max_IN = lcLimitValueMax;
                        if (MagneticEnabled_IN == false)
                            Im_IN = lcLimitValueMin;
                        if ((Im_IN < lcLimitValueMin) || (Im_IN > lcLimitValueMax))
                        {
                            lcRetValue = ENResultRunPointsCalc.ImOutOfRange;
                            throw new Exception();
                        }
                    }

                    // The Im rounding runs after the range check in both branches, with the typIM
                    // step.
                    if ((Im_IN % lcLimits[ENTypeLimit.typIM].Step) != 0)
                        Im_IN = Im_IN - (Im_IN % (lcLimits[ENTypeLimit.typIM].Step));


                    // The Ii window is always a multiple of In. A disabled instant step takes the
                    // minimum and passes.
                    lcLimitValueMin = In_IN * lcLimits[ENTypeLimit.typII].ValueMin;
                    lcLimitValueMax = In_IN * lcLimits[ENTypeLimit.typII].ValueMax;
                    if (InstantEnabled_IN == false)
                        Ii_IN = lcLimitValueMin;
                    if (Ii_IN < lcLimitValueMin || Ii_IN > lcLimitValueMax)
                    {
                        lcRetValue = ENResultRunPointsCalc.IiOutOfRange;
                        throw new Exception();
                    }
                    if ((Ii_IN % lcLimits[ENTypeLimit.typII].Step) != 0)
                        Ii_IN = Ii_IN - (Ii_IN % (lcLimits[ENTypeLimit.typII].Step));

                    // Irx_Max_IN is the first active higher pickup: Im, else Ii, else I3_IN. It is
                    // then capped at In times the typIM maximum. Example: magnetic and instant
                    // off, I3_IN 3750, In 100 and typIM maximum 10 give 1000.
                    if (MagneticEnabled_IN == true)
                        Irx_Max_IN = Im_IN;
                    else if (InstantEnabled_IN == true)
                        Irx_Max_IN = Ii_IN;
                    else
                        Irx_Max_IN = I3_IN;

                    if (Irx_Max_IN > (In_IN * lcLimits[ENTypeLimit.typIM].ValueMax))
                        Irx_Max_IN = In_IN * lcLimits[ENTypeLimit.typIM].ValueMax;

                    // Lowest allowed Irx, rounded up: Ir 95 gives ceil(114.95) = 115. It is only
                    // enforced later, after GetTrMinMax, and only with the thermal step on.
                    Irx_Min_IN = Math.Ceiling(Ir_IN * Const1_21);

                    // The Irx window runs from In times the typIR minimum to In times the typIM
                    // maximum, and Irx must also not exceed Irx_Max_IN. With the thermal step off,
                    // Irx is pinned to the lower end.
                    lcLimitValueMin = In_IN * lcLimits[ENTypeLimit.typIR].ValueMin;
                    lcLimitValueMax = In_IN * lcLimits[ENTypeLimit.typIM].ValueMax;
                    if (ThermicEnabled_IN == false)
                        Irx_IN = lcLimitValueMin;
                    if (((Irx_IN < lcLimitValueMin) || (Irx_IN > lcLimitValueMax)) || (Irx_IN > Irx_Max_IN))
                    {
                        lcRetValue = ENResultRunPointsCalc.IrxOutOfRange;
                        throw new Exception();
                    }


                    // Irx is rounded with the typIR step, like Ir.
                    if ((Irx_IN % lcLimits[ENTypeLimit.typIR].Step) != 0)
                        Irx_IN = Irx_IN - (Irx_IN % (lcLimits[ENTypeLimit.typIR].Step));


                    // Without I2T, Tm_IN is checked directly against the typTM limits after
                    // scaling it by 1000. Tm_Min_OUT and Tm_Max_OUT receive the window LoadLimit
                    // stored in Tm_Min_IN and Tm_Max_IN. With I2T, the window comes later from
                    // GetTmMinMax.
                    if (I2T_TC_IN == false)
                    {
                        lcLimitValueMin = lcLimits[ENTypeLimit.typTM].ValueMin;
                        lcLimitValueMax = lcLimits[ENTypeLimit.typTM].ValueMax;
                        Tm_Min_OUT = Tm_Min_IN;
                        Tm_Max_OUT = Tm_Max_IN;
                        if ((Tm_IN * 1000 < lcLimitValueMin) || (Tm_IN * 1000 > lcLimitValueMax))
                        {
                            lcRetValue = ENResultRunPointsCalc.TmOutOfRange;
                            throw new Exception();
                        }

                        // Example: Tm_IN 0.123 with Step 10 is 123 at the limit scale, rounds down
                        // to 120 and is stored back as about 0.12.
                        if ((Tm_IN * 1000 % lcLimits[ENTypeLimit.typTM].Step) != 0)
                        {
                            Tm_IN = Tm_IN * 1000 - (Tm_IN * 1000 % (lcLimits[ENTypeLimit.typTM].Step));
                            Tm_IN = Tm_IN / 1000;
                        }
                    }
                    lcLimitValueMin = lcLimits[ENTypeLimit.typN].ValueMin;
                    lcLimitValueMax = lcLimits[ENTypeLimit.typN].ValueMax;
                    lcLimitValueMin = 0;
                    lcLimitValueMax = 0;
                    // GetNLimit fills the N window. With the thermal step on, it is derived from
                    // Ir_Min_IN and In as percentages of Ir_IN; otherwise it is fixed at 50–100.
                    GetNLimit(ThermicEnabled_IN, In_IN, Ir_IN, Ir_Min_IN, ref lcLimitValueMin, ref lcLimitValueMax);
                    // A disabled N protection takes the lower bound, so it passes the range check.
                    if (NProtection_IN == false)
                        N_IN = (int)lcLimitValueMin;
                    // N_IN and both bounds are rounded down to the typN step before comparing. The
                    // remainder is a double because Step is, so Convert.ToInt32 brings the result
                    // back to int. Example: bounds 42 and 105 with Step 10 become 40 and 100.
                    if ((N_IN % lcLimits[ENTypeLimit.typN].Step) != 0)
                        N_IN = Convert.ToInt32((N_IN - (N_IN % (lcLimits[ENTypeLimit.typN].Step))));

                    N_Min_IN = (int)lcLimitValueMin;
                    if ((N_Min_IN % lcLimits[ENTypeLimit.typN].Step) != 0)
                        N_Min_IN = Convert.ToInt32((N_Min_IN - (N_Min_IN % (lcLimits[ENTypeLimit.typN].Step))));

                    N_Max_IN = (int)lcLimitValueMax;
                    if ((N_Max_IN % lcLimits[ENTypeLimit.typN].Step) != 0)
                        N_Max_IN = Convert.ToInt32((N_Max_IN - (N_Max_IN % (lcLimits[ENTypeLimit.typN].Step))));
                    
                    if (N_IN < N_Min_IN || N_IN > N_Max_IN)
                    {
                        lcRetValue = ENResultRunPointsCalc.NOutOfRange;
                        throw new Exception();
                    }

                    // With earth fault on, Ig is checked against In times the typIG factors and
                    // rounded to the typIG step. Tg is then checked directly when I2T is off, the
                    // same way as Tm above.
                    if (EarthFaultEnabled_IN == true)
                    {
                        lcLimitValueMin = In_IN * lcLimits[ENTypeLimit.typIG].ValueMin;
                        lcLimitValueMax = In_IN * lcLimits[ENTypeLimit.typIG].ValueMax;
                        if (Ig_IN < lcLimitValueMin || Ig_IN > lcLimitValueMax)
                        {
                            lcRetValue = ENResultRunPointsCalc.IgOutOfRange;
                            throw new Exception();
                        }
                        if ((Ig_IN % lcLimits[ENTypeLimit.typIG].Step) != 0)
                        {
                            Ig_IN = Ig_IN - (Ig_IN % (lcLimits[ENTypeLimit.typIG].Step));
                        }

                        if (I2T_TG_IN == false)
                        {
                            lcLimitValueMin = lcLimits[ENTypeLimit.typTG].ValueMin;
                            lcLimitValueMax = lcLimits[ENTypeLimit.typTG].ValueMax;
                            Tg_Min_OUT = Tg_Min_IN;
                            Tg_Max_OUT = Tg_Max_IN;
                            if (Tg_IN * 1000 < lcLimitValueMin || Tg_IN * 1000 > lcLimitValueMax)
                            {
                                lcRetValue = ENResultRunPointsCalc.TgOutOfRange;
                                throw new Exception();
                            }
                            if ((Tg_IN * 1000 % lcLimits[ENTypeLimit.typTG].Step) != 0)
                            {
                                Tg_IN = Tg_IN * 1000 - (Tg_IN * 1000 % (lcLimits[ENTypeLimit.typTG].Step));
                                Tg_IN = Tg_IN / 1000;
                            }
                        }
                    }
                    else
                    {
                        // With earth fault off, Ig takes the window minimum and no Tg check runs,
                        // yet the typIG entry must still exist in lcLimits.
                        lcLimitValueMin = In_IN * lcLimits[ENTypeLimit.typIG].ValueMin;
                        Ig_IN = lcLimitValueMin;
                    }

                    // With the thermal step on, GetTrMinMax gives the Trx window for the chosen
                    // Irx. A NaN or infinite result, from Irx/Ir at or below 1.2, is reported as
                    // IrxOutOfRange, and so is an Irx below Irx_Min_IN. The window itself is
                    // checked against Trx_IN further down.
                    if (ThermicEnabled_IN == true)
                    {
                        lcReturnValue = GetTrMinMax(lcLimits[ENTypeLimit.typTR].ValueMin / 1000, lcLimits[ENTypeLimit.typTR].ValueMax / 1000, Irx_IN, Ir_IN, ref lcTrMin, ref lcTrMax, lcLimits[ENTypeLimit.typTR].Step);
                        if (lcReturnValue == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.IrxOutOfRange;
                            throw new Exception();
                        }
                        if (Irx_IN < Irx_Min_IN)
                        {
                            lcRetValue = ENResultRunPointsCalc.IrxOutOfRange;
                            throw new Exception();
                        }
                    }

                    // With I2T on, GetTmMinMax scales the typTM limits by (12·Ir/Im)². Only a NaN
                    // or infinite result, as from Im 0, fails at this point; the stored time is
                    // checked against the window later.
                    if (MagneticEnabled_IN == true)
                    {
                        if (I2T_TC_IN == true)
                        {
                            lcReturnValue = GetTmMinMax(lcLimits[ENTypeLimit.typTM].ValueMin / 1000, lcLimits[ENTypeLimit.typTM].ValueMax / 1000, Im_IN, Ir_IN, ref lcTmMin, ref lcTmMax, lcLimits[ENTypeLimit.typTM].Step);
                            if (lcReturnValue == false)
                            {
                                lcRetValue = ENResultRunPointsCalc.TmOutOfRange;
                                throw new Exception();
                            }
                        }
                    }
                    // GetTgMinMax multiplies the typTG limits by 144 without using Ig, so this
                    // step fails only on non-finite limits.
                    if (EarthFaultEnabled_IN == true)
                    {
                        if (I2T_TG_IN == true)
                        {
                            lcReturnValue = GetTgMinMax(lcLimits[ENTypeLimit.typTG].ValueMin / 1000, lcLimits[ENTypeLimit.typTG].ValueMax / 1000, Ig_IN, ref lcTgMin, ref lcTgMax, lcLimits[ENTypeLimit.typTG].Step);
                            if (lcReturnValue == false)
                            {
                                lcRetValue = ENResultRunPointsCalc.TgOutOfRange;
                                throw new Exception();
                            }
                        }
                    }
                }

                // From here on the steps run whether or not NotValidate is set. lc_Tr becomes
                // Tr_OUT, the time at the reference multiple.
                lc_Tr = 0;
                if (ThermicEnabled_IN == true)
                {
                    // GetTrReal maps Trx_IN, read at Irx_IN, to the time at 6·Ir: Tr =
                    // Trx·ln(36/34.56)/ln(r²/(r²−1.44)) with r = Irx/Ir. Example: r = 6 gives Tr =
                    // Trx.
                    lcReturnValue = GetTrReal(Trx_IN, Irx_IN, Ir_IN, ref lc_Tr);
                    if (lcReturnValue == false)
                    {
                        lcRetValue = ENResultRunPointsCalc.ErrorDuringMakeTrReal;
                        throw new Exception();
                    }
                    // lcLimits can only be empty here when NotValidate skipped the checks above,
                    // since the validating path reads its entries. With no limits, no rounding or
                    // clamping happens.
                    if (lcLimits.Count > 0)
                    {
                        // The real Tr is rounded down to the typTR step, at 1000 times scale, like
                        // the inputs.
                        if ((lc_Tr * 1000 % lcLimits[ENTypeLimit.typTR].Step) != 0)
                        {
                            lc_Tr = lc_Tr * 1000 - (lc_Tr * 1000 % (lcLimits[ENTypeLimit.typTR].Step));
                            lc_Tr = lc_Tr / 1000;
                        }

                        // The Trx window is rounded down to the step too. The lower end is then
                        // raised back to the typTR minimum if the rounding took it below.
                        if ((lcTrMin * 1000 % lcLimits[ENTypeLimit.typTR].Step) != 0)
                        {
                            lcTrMin = (lcTrMin * 1000) - ((lcTrMin * 1000) % lcLimits[ENTypeLimit.typTR].Step);
                            lcTrMin = lcTrMin / 1000;

                            if ((lcTrMin * 1000) < lcLimits[ENTypeLimit.typTR].ValueMin)
                                lcTrMin = lcLimits[ENTypeLimit.typTR].ValueMin / 1000;
                        }
                        if ((lcTrMax * 1000 % lcLimits[ENTypeLimit.typTR].Step) != 0)
                        {
                            lcTrMax = (lcTrMax * 1000) - ((lcTrMax * 1000) % lcLimits[ENTypeLimit.typTR].Step);
                            lcTrMax = lcTrMax / 1000;
                        }
                    }
                    
                    // The window is published before the check below, so it is visible to the
                    // caller even when TrxOutOfLimitForIRx is returned.
                    TrxMin_OUT = lcTrMin;
                    TrxMax_OUT = lcTrMax;
                    if (lcReturnValue == false)
                    {
                        lcRetValue = ENResultRunPointsCalc.GeneralError;
                        throw new Exception();
                    }
                    if (lcLimits.Count > 0)
                    {
                        // Trx_IN outside its window fails only when validating. The real Tr is
                        // clamped into the typTR range in both modes.
                        if ((Trx_IN < lcTrMin || Trx_IN > lcTrMax) && NotValidate == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.TrxOutOfLimitForIRx;
                            throw new Exception();
                        }
                        if (lc_Tr < (lcLimits[ENTypeLimit.typTR].ValueMin / 1000))
                            lc_Tr = (lcLimits[ENTypeLimit.typTR].ValueMin / 1000);
                        if (lc_Tr > (lcLimits[ENTypeLimit.typTR].ValueMax / 1000))
                            lc_Tr = (lcLimits[ENTypeLimit.typTR].ValueMax / 1000);
                    }
                }
                else
                {
                    // Thermal off: Tr takes the typTR ValueMin divided by 1000 from the last
                    // matching ListLimit row, or stays 0 when there is none.
                    var lcV = (from myV in ListLimit
                               where myV.TypeParameter == CParameter_HP.ENTypeParameter.typTR
                               select myV);
                    if (lcV.Count() > 0)
                    {
                        foreach (CParameter_HP myV in lcV)
                            lc_Tr = myV.ValueMin / 1000;
                    }
                }

                // With thermal and magnetic both on, a Tm_IN above Trx_IN is rejected even when
                // NotValidate is true.
                if (Tm_IN > Trx_IN)
                {
                    if (MagneticEnabled_IN == true && ThermicEnabled_IN == true)
                    {
                        lcRetValue = ENResultRunPointsCalc.TmOutOfRange;
                        throw new Exception();
                    }
                }

                Double lc_Trx = 0;
                // Trx_OUT is recomputed from the rounded and clamped real Tr by GetTRxReal, the
                // inverse of GetTrReal. It can therefore differ from Trx_IN, and it may be raised
                // again after the curve is built.
                lcReturnValue = GetTRxReal(lc_Tr, Irx_IN, Ir_IN, ref lc_Trx); Trx_OUT = lc_Trx;

                Double lc_Tm = 0;
                // With I2T on, GetTmReal maps TmxI2T_IN at Im to Tm = Tmx·Im²/(12·Ir)². Example:
                // Ir 100, Im 600 and Tmx 0.4 give 0.4·360000/1440000 = 0.1.
                if (MagneticEnabled_IN == true)
                {
                    if (I2T_TC_IN == true)
                    {
                        lcReturnValue = GetTmReal(TmxI2T_IN, Im_IN, Ir_IN, ref lc_Tm);
                        if (lcReturnValue == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.ErrorDuringMakeTmReal;
                            throw new Exception();
                        }
                        if (lcLimits.Count > 0)
                        {
                            // The real Tm and its window are rounded down to the typTM step in the
                            // same way as the Tr values above.
                            if ((lc_Tm * 1000 % lcLimits[ENTypeLimit.typTM].Step) != 0)
                            {
                                lc_Tm = lc_Tm * 1000 - (lc_Tm * 1000 % (lcLimits[ENTypeLimit.typTM].Step));
                                lc_Tm = lc_Tm / 1000;
                            }

                            if ((lcTmMin * 1000 % lcLimits[ENTypeLimit.typTM].Step) != 0)
                            {
                                lcTmMin = (lcTmMin * 1000) - ((lcTmMin * 1000) % lcLimits[ENTypeLimit.typTM].Step);
                                lcTmMin = lcTmMin / 1000;
                            }
                            if ((lcTmMax * 1000 % lcLimits[ENTypeLimit.typTM].Step) != 0)
                            {
                                lcTmMax = (lcTmMax * 1000) - ((lcTmMax * 1000) % lcLimits[ENTypeLimit.typTM].Step);
                                lcTmMax = lcTmMax / 1000;
                            }
                        }
                        // Published before the window check, like TrxMin_OUT and TrxMax_OUT.
                        Tm_Min_OUT = lcTmMin;
                        Tm_Max_OUT = lcTmMax;
                        if (lcReturnValue == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.GeneralError;
                            throw new Exception();
                        }
                        // The stored TmxI2T_IN, not the real Tm, is what must lie inside the
                        // window.
                        if ((TmxI2T_IN < lcTmMin || TmxI2T_IN > lcTmMax) && NotValidate == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.TmxOutOfLimitForIm;
                            throw new Exception();
                        }
                    }
                    else
                    {
                        // Without I2T, the window is the typTM range that LoadLimit put in
                        // Tm_Min_IN and Tm_Max_IN, and Tm_IN is used unchanged as the real time.
                        Tm_Min_OUT = Tm_Min_IN;
                        Tm_Max_OUT = Tm_Max_IN;
                        lcTmMin = Tm_Min_IN;
                        lcTmMax = Tm_Max_IN;
                        lc_Tm = Tm_IN;
                        if ((Tm_IN < lcTmMin || Tm_IN > lcTmMax) && NotValidate == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.TmxOutOfLimitForIm;
                            throw new Exception();
                        }
                    }
                    // Whichever mode produced it, the real Tm is clamped into the typTM range.
                    if (lcLimits.Count > 0)
                    {
                        if (lc_Tm < (lcLimits[ENTypeLimit.typTM].ValueMin / 1000))
                            lc_Tm = (lcLimits[ENTypeLimit.typTM].ValueMin / 1000);
                        if (lc_Tm > (lcLimits[ENTypeLimit.typTM].ValueMax / 1000))
                            lc_Tm = (lcLimits[ENTypeLimit.typTM].ValueMax / 1000);
                    }
                }
                else
                {
                    // Magnetic off: Tm takes the typTM ValueMin divided by 1000 from the last
                    // matching row, the same fallback used for Tr.
                    if (lcLimits.Count > 0)
                    {
                        var lcV = (from myV in ListLimit
                                   where myV.TypeParameter == CParameter_HP.ENTypeParameter.typTM
                                   select myV);
                        if (lcV.Count() > 0)
                        {
                            foreach (CParameter_HP myV in lcV)
                                lc_Tm = myV.ValueMin / 1000;
                        }
                    }
                }

                // Earth-fault time, handled like Tm. With I2T on, GetTgReal divides TgxI2T_IN by
                // 144; with I2T off, Tg_IN is used and checked against Tg_Min_IN to Tg_Max_IN. The
                // result is then clamped into the typTG range.
                Double lcTg = 0;
                if (EarthFaultEnabled_IN == true)
                {
                    if (I2T_TG_IN == true)
                    {
                        lcReturnValue = GetTgReal(TgxI2T_IN, Ig_IN, ref lcTg);
                        if (lcReturnValue == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.ErrorDuringMakeTgReal;
                            throw new Exception();
                        }
                        if (lcLimits.Count > 0)
                        {
                            if ((lcTg * 1000 % lcLimits[ENTypeLimit.typTG].Step) != 0)
                            {
                                lcTg = lcTg * 1000 - (lcTg * 1000 % (lcLimits[ENTypeLimit.typTG].Step));
                                lcTg = lcTg / 1000;
                            }
                            if ((lcTgMin * 1000 % lcLimits[ENTypeLimit.typTG].Step) != 0)
                            {
                                lcTgMin = (lcTgMin * 1000) - ((lcTgMin * 1000) % lcLimits[ENTypeLimit.typTG].Step);
                                lcTgMin = lcTgMin / 1000;
                            }
                            if ((lcTgMax * 1000 % lcLimits[ENTypeLimit.typTG].Step) != 0)
                            {
                                lcTgMax = (lcTgMax * 1000) - ((lcTgMax * 1000) % lcLimits[ENTypeLimit.typTG].Step);
                                lcTgMax = lcTgMax / 1000;
                            }
                        }
                        Tg_Min_OUT = lcTgMin;
                        Tg_Max_OUT = lcTgMax;
                        if (lcReturnValue == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.GeneralError;
                            throw new Exception();
                        }
                        if ((TgxI2T_IN < lcTgMin || TgxI2T_IN > lcTgMax) && NotValidate == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.TgxOutOfLimitForIg;
                            throw new Exception();
                        }
                    }
                    else
                    {
                        // Without I2T, the window comes from Tg_Min_IN and Tg_Max_IN, which
                        // LoadLimit sets from the typTG row.
                        Tg_Min_OUT = Tg_Min_IN;
                        Tg_Max_OUT = Tg_Max_IN;
                        lcTgMin = Tg_Min_IN;
                        lcTgMax = Tg_Max_IN;
                        lcTg = Tg_IN;
                        if ((Tg_IN < lcTgMin || Tg_IN > lcTgMax) && NotValidate == false)
                        {
                            lcRetValue = ENResultRunPointsCalc.TgxOutOfLimitForIg;
                            throw new Exception();
                        }
                    }
                    if (lcLimits.Count > 0)
                    {
                        if (lcTg < (lcLimits[ENTypeLimit.typTG].ValueMin / 1000))
                            lcTg = (lcLimits[ENTypeLimit.typTG].ValueMin / 1000);
                        if (lcTg > (lcLimits[ENTypeLimit.typTG].ValueMax / 1000))
                            lcTg = (lcLimits[ENTypeLimit.typTG].ValueMax / 1000);
                    }
                }
                else
                {
                    if (lcLimits.Count > 0)
                    {
                        var lcV = (from myV in ListLimit
                                   where myV.TypeParameter == CParameter_HP.ENTypeParameter.typTG
                                   select myV);
                        if (lcV.Count() > 0)
                        {
                            foreach (CParameter_HP myV in lcV)
                                lcTg = myV.ValueMin / 1000;
                        }
                    }
                }

                // The checked and rounded inputs reach the _OUT properties only once every check
                // has passed. An earlier failure leaves them at their previous values, apart from
                // In_OUT and the windows published above.
                In_OUT = In_IN;
                Ir_OUT = Ir_IN;
                Im_OUT = Im_IN;
                Tm_OUT = lc_Tm;
                Ii_OUT = Ii_IN;
                Tr_OUT = lc_Tr;

                I2T_TC_OUT = I2T_TC_IN;
                N_OUT = N_IN;

                IG_OUT = Ig_IN;
                TG_OUT = lcTg;
                I2T_TG_OUT = I2T_TG_IN;

                // IDN and TDN are copied without any range check. MakeCurveIDN reads TDN_IN
                // directly, not this copy.
                IDN_OUT = IDN_IN;
                TDN_OUT = TDN_IN;

                I3_OUT = I3_IN;
                T3_OUT = T3_IN;

                MEM_T_OUT = MEM_T_IN;

                ThermicEnabled_OUT = ThermicEnabled_IN;
                MagneticEnabled_OUT = MagneticEnabled_IN;
                InstantEnabled_OUT = InstantEnabled_IN;
                EarthFaultEnabled_OUT = EarthFaultEnabled_IN;
                NProtection_OUT = NProtection_IN;
                IDNProtection_OUT = IDNProtection_IN;

                // Must run after the copy above, because it reads Tm_OUT, Ti_OUT and TG_OUT, and
                // before the curves, which draw with the totals it sets.
                DefineTimebyDelay(lcFamilyDevice);

                // A curve that fails sets its code but does not throw, so the later curves are
                // still built. When several fail, the code of the last one is returned.
                DataPointsTC = new List<CPointCurve>();
                lcReturnValue = MakeCurveTC(ref DataPointsTC, IcuMin, IcuMax);
                if (lcReturnValue == false)
                {
                    lcRetValue = ENResultRunPointsCalc.ErrorDuringMakeCurveTC;
                }

                DataPointsTG = new List<CPointCurve>();
                // The earth-fault list is replaced by an empty one even when that step is off, so
                // the caller never keeps an old curve.
                if (EarthFaultEnabled_OUT == true)
                {
                    lcReturnValue = MakeCurveTG(ref DataPointsTG, IcuMin, IcuMax);
                    if (lcReturnValue == false)
                    {
                        lcRetValue = ENResultRunPointsCalc.ErrorDuringMakeCurveTG;
                    }
                }

                // DataPointsIDN is not reset here. When the protection is off, or MakeCurveIDN
                // returns false, the caller's list is left as it was.
                if (IDNProtection_OUT == true)
                {
                    lcReturnValue = MakeCurveIDN(ref DataPointsIDN);
                    if (lcReturnValue == false)
                    {
                        lcRetValue = ENResultRunPointsCalc.ErrorDuringMakeCurveIDN;
                    }
                }

                // When Irx lies above the thermal start Ir·1.21, Trx_OUT is raised to the Y of the
                // first TC point, in list order, with X at or beyond Irx_IN. This keeps it from
                // lying below the drawn curve. Example: a first point at X 600 with Y 12 lifts a
                // Trx_OUT of 10 to 12.
                if (Irx_IN > Ir_IN * Const1_21)
                {
                    var lv=from x in DataPointsTC.ToList() where x.X >= Irx_IN select x;
                    CPointCurve myDataPoint;
                    myDataPoint = lv.FirstOrDefault();
                    if (myDataPoint!=null)
                    {
                        if (Trx_OUT < myDataPoint.Y)
                            Trx_OUT = myDataPoint.Y;
                    }
                }
                // A curve that could not be built keeps its ErrorDuringMakeCurve code.
                if (lcRetValue == ENResultRunPointsCalc.GeneralError)
                    lcRetValue = ENResultRunPointsCalc.Success;
            }
            catch (Exception)
            {
            }


            return lcRetValue;
        }

        /// <summary>
        /// Maps set delays to the device's real delays. For each kind it takes the first rule of
        /// that protection type, then that rule's entry with the smallest ReadValue at or above the
        /// set value, and uses its RealValue unless that is -1. Example: ReadValues 0.1, 0.2 and
        /// 0.4 with RealValues 0.12, 0.25 and -1: Tm 0.15 gives 0.25, Tm 0.3 keeps 0.3, and Tm 0.5
        /// matches nothing and keeps 0.5.
        /// </summary>
        private Boolean DefineTimebyDelay(CFamilyDevice myFamilyDevice)
        {
            CFamilyDeviceProtection lcProtection;
            CFamilyDeviceProtectionValue lv;

            try
            {
                lcProtection=null;
                if (myFamilyDevice != null)
                {
                    // With a device present, the thermal total starts from Trx_IN; without one, it
                    // starts from Tr_OUT.
                    Tr_Tot_OUT = Trx_IN;
                    lcProtection = (from x in myFamilyDevice.ProtectionRules 
                                   where x.ProtectonType ==  CFamilyDeviceProtection.ENProtectonType.Thermic 
                                   select x).FirstOrDefault();

                    if (lcProtection != null)
                    {
                        // OrderBy before FirstOrDefault picks the nearest ReadValue above the set
                        // value, whatever order the rules are stored in.
                        lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= Trx_IN).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                        if (lv != null)
                        {
                            if (lv.RealValue != -1)
                                Tr_Tot_OUT = lv.RealValue;
                        }
                    }
                    
                    Tm_Tot_OUT = Tm_OUT;
                    lcProtection = (from x in myFamilyDevice.ProtectionRules
                           where x.ProtectonType == CFamilyDeviceProtection.ENProtectonType.Magnetic
                           select x).FirstOrDefault();

                    if (lcProtection != null)
                    {
                        lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= Tm_OUT).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                        if (lv != null)
                        {
                            if (lv.RealValue != -1)
                                Tm_Tot_OUT = lv.RealValue;
                        }
                    }
                    

                    // Tm_Tot_IN starts from the stored I2T time when I2T is on, else from Tm_IN.
                    // MakeCurveTC draws the magnetic step at this value instead of Tm_Tot_OUT in
                    // I2T mode.
                    if (I2T_TC_IN == true)
                        Tm_Tot_IN = TmxI2T_IN;
                    else
                        Tm_Tot_IN = Tm_IN;
                    lcProtection = (from x in myFamilyDevice.ProtectionRules
                           where x.ProtectonType == CFamilyDeviceProtection.ENProtectonType.Magnetic
                           select x).FirstOrDefault();
                    if (lcProtection != null)
                    {
                        lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= Tm_Tot_IN).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                        if (lv != null)
                        {
                            if (lv.RealValue != -1)
                                Tm_Tot_IN = lv.RealValue;
                        }
                    }

                    Ti_Tot_OUT = Ti_OUT;
                    lcProtection = (from x in myFamilyDevice.ProtectionRules
                           where x.ProtectonType == CFamilyDeviceProtection.ENProtectonType.Istant
                           select x).FirstOrDefault();
                    if (lcProtection != null)
                    {
                        // The instant and fixed-instant rules first look for an entry with
                        // CompareType Fix. Its RealValue is used as is, even when it is -1, and
                        // only without such an entry does the ReadValue lookup run.
                        lv = (from x in lcProtection.Rules.Where(x => x.CompareType == CFamilyDeviceProtectionValue.ENCompareType.Fix) select x).FirstOrDefault();

                        if (lv != null)
                            Ti_Tot_OUT = lv.RealValue;
                        else
                        {
                            lv = null;
                            lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= Ti_OUT).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                            if (lv != null)
                            {
                                if (lv.RealValue != -1)
                                    Ti_Tot_OUT = lv.RealValue;
                            }
                        }
                    }

                    // T3_OUT is reset from T3_IN and then possibly replaced, so the copy
                    // RunPointsCalc made is overwritten here.
                    T3_OUT = T3_IN;
                    lcProtection = (from x in myFamilyDevice.ProtectionRules
                           where x.ProtectonType == CFamilyDeviceProtection.ENProtectonType.FixIstant
                           select x).FirstOrDefault();
                    if (lcProtection != null)
                    {
                        lv = (from x in lcProtection.Rules.Where(x => x.CompareType == CFamilyDeviceProtectionValue.ENCompareType.Fix) select x).FirstOrDefault();

                        if (lv != null)
                            T3_OUT = lv.RealValue;
                        else
                        {
                            lv = null;
                            lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= T3_IN).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                            if (lv != null)
                            {
                                if (lv.RealValue != -1)
                                    T3_OUT = lv.RealValue;
                            }
                        }
                    }

                    // Earth-fault totals are mapped like the magnetic ones: TG_OUT into
                    // Tg_Tot_OUT, and the stored I2T time or Tg_IN into Tg_Tot_IN.
                    Tg_Tot_OUT = TG_OUT;
                    lcProtection = (from x in myFamilyDevice.ProtectionRules
                           where x.ProtectonType == CFamilyDeviceProtection.ENProtectonType.EarthFault
                           select x).FirstOrDefault();
                    if (lcProtection != null)
                    {
                        lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= TG_OUT).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                        if (lv != null)
                        {
                            if (lv.RealValue != -1)
                                Tg_Tot_OUT = lv.RealValue;
                        }
                    }

                    if (I2T_TG_IN == true)
                        Tg_Tot_IN = TgxI2T_IN;
                    else
                        Tg_Tot_IN = Tg_IN;
                    lcProtection = (from x in myFamilyDevice.ProtectionRules
                           where x.ProtectonType == CFamilyDeviceProtection.ENProtectonType.EarthFault
                           select x).FirstOrDefault();
                    if (lcProtection != null)
                    {
                        lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= Tg_Tot_IN).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                        if (lv != null)
                        {
                            if (lv.RealValue != -1)
                                Tg_Tot_IN = lv.RealValue;
                        }
                    }
                }
                else
                {
                    // Without a family device, every total is its set value: Tr_OUT for the
                    // thermal one, and T3_OUT keeps the copy made by RunPointsCalc.
                    Tr_Tot_OUT = Tr_OUT;
                    Tm_Tot_OUT = Tm_OUT;
                    Tm_Tot_IN = I2T_TC_IN ? TmxI2T_IN : Tm_IN;
                    Ti_Tot_OUT = Ti_OUT;
                    Tg_Tot_OUT = TG_OUT;
                    Tg_Tot_IN = I2T_TG_IN ? TgxI2T_IN : Tg_IN;
                }


                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the ListTDN values allowed for the given IDN. For 0.03 only 0 is kept; for 0.3,
        /// 1 and 3 the values 0, 0.3, 1 and 3 are kept; any other IDN gives an empty list. Matching
        /// uses exact double equality, so a computed 0.30000000000000004 matches no case.
        /// </summary>
        public List<Double> GetIDN(Double IDN)
        {
            try
            {
                List<Double> outValue = new List<double>();
                foreach (Double myV in ListTDN)
                {
                    // C# constant patterns on double compare exactly, as == does, so the case
                    // labels must match ListTDN values bit for bit.
                    switch (IDN)
                    {
                        case 0.03:
                            if (myV == 0)
                                outValue.Add(myV);
                            break;
                        case 0.3:
                        case 1:
                        case 3:
                            if (myV == 0 || myV == 0.3 || myV == 1 || myV == 3)
                                outValue.Add(myV);
                            break;
                    }

                }
                return outValue;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes the N window as whole percentages of IR. The lower bound is Irmt/IR·100, raised
        /// to the typN minimum; the upper is IN/IR·100, capped at the typN maximum. Example: Irmt
        /// 40, IR 80 and IN 100 with typN 50–200 give 50 and 125.
        /// </summary>
        ENResultRunPointsCalc GetNLimit(Boolean ThermalEnabled, Double IN, Double IR, Double Irmt, ref Double LInf, ref Double LSup)
        {
            ENResultRunPointsCalc lcRetValue = ENResultRunPointsCalc.GeneralError;
            try
            {
                if (ThermalEnabled == true)
                {
                    // IR 0 gives an infinite or NaN quotient, which the (int) cast does not
                    // reject, so the bounds then depend on the runtime's conversion.
                    LInf = (Irmt / IR) * 100;
                    if (LInf < lcLimits[ENTypeLimit.typN].ValueMin)
                        LInf = lcLimits[ENTypeLimit.typN].ValueMin;
                    LInf = (int)LInf;

                    LSup = (IN / IR) * 100;
                    if (LSup > lcLimits[ENTypeLimit.typN].ValueMax)
                        LSup = lcLimits[ENTypeLimit.typN].ValueMax;
                    LSup = (int)LSup;
                }
                else
                {
                    // With the thermal step off, the bounds are fixed and lcLimits is not read.
                    LInf = 50;
                    LSup = 100;
                }
                lcRetValue = ENResultRunPointsCalc.Success;
            }
            catch (Exception)
            {
            }

            return lcRetValue;

        }

        /// <summary>
        /// Fills lcLimits with one entry per kind and sets the matching _Min_IN and _Max_IN
        /// properties: currents as multiples of IN, times divided by 1000. A kind with no rows ends
        /// the load with a not-found code, and the entries already added stay. Dictionary.Add
        /// throws on a repeated key, so a second call on the same instance returns GeneralError;
        /// new limits need a new instance.
        /// </summary>
        public ENResultRunPointsCalc LoadLimit(List<CParameter_HP> ListLimit, Double IN)
        {
            ENResultRunPointsCalc lcReturnValue = ENResultRunPointsCalc.GeneralError;
            try
            {
                var lcV = (
                    from myV in ListLimit
                    where myV.TypeParameter == CParameter_HP.ENTypeParameter.typIR
                    select myV);
                // Only typIR and typIG rows are filtered by RangeMin ≤ IN ≤ RangeMax. If no row
                // contains IN, no entry is added and loading still continues, and RunPointsCalc
                // later gets GeneralError when it reads that key.
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitIrNotFound;
                    throw new Exception();
                }
                foreach (CParameter_HP myV in lcV)
                {
                    // Example: typIR rows for 0–160 and 160–630 with IN 250 pick the second, so
                    // Ir_Min_IN is that row's ValueMin·250. An IN equal to a shared bound picks
                    // the earlier row.
                    if (myV.RangeMin <= IN && myV.RangeMax >= IN)
                    {
                        lcLimits.Add(ENTypeLimit.typIR, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                        Ir_Min_IN = myV.ValueMin * IN;
                        Ir_Max_IN = myV.ValueMax * IN;
                        break;
                    }
                }

                lcV = (from myV in ListLimit
                       where myV.TypeParameter == CParameter_HP.ENTypeParameter.typIM
                       select myV);
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitImNotFound;
                    throw new Exception();
                }
                // For the other kinds, the loop takes the first row and stops, so further rows of
                // the same kind are ignored whatever their range.
                foreach (CParameter_HP myV in lcV)
                {
                    lcLimits.Add(ENTypeLimit.typIM, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                    break;
                }

                lcV = (from myV in ListLimit
                       where myV.TypeParameter == CParameter_HP.ENTypeParameter.typII
                       select myV);
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitIiNotFound;
                    throw new Exception();
                }
                foreach (CParameter_HP myV in lcV)
                {
                    lcLimits.Add(ENTypeLimit.typII, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                    Ii_Min_IN = myV.ValueMin * IN;
                    Ii_Max_IN = myV.ValueMax * IN;
                    break;
                }

                lcV = (from myV in ListLimit
                       where myV.TypeParameter == CParameter_HP.ENTypeParameter.typTR
                       select myV);
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitTrNotFound;
                    throw new Exception();
                }
                foreach (CParameter_HP myV in lcV)
                {
                    lcLimits.Add(ENTypeLimit.typTR, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                    // Time rows are divided by 1000 for the _IN windows; the lcLimits entry keeps
                    // the unscaled value. ValueMin 100 gives Tr_Min_IN 0.1.
                    Tr_Min_IN = myV.ValueMin / 1000;
                    Tr_Max_IN = myV.ValueMax / 1000;
                    break;
                }

                lcV = (from myV in ListLimit
                       where myV.TypeParameter == CParameter_HP.ENTypeParameter.typTM
                       select myV);
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitTmNotFound;
                    throw new Exception();
                }
                foreach (CParameter_HP myV in lcV)
                {
                    lcLimits.Add(ENTypeLimit.typTM, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                    Tm_Min_IN = myV.ValueMin / 1000;
                    Tm_Max_IN = myV.ValueMax / 1000;
                    break;
                }

                lcV = (from myV in ListLimit
                       where myV.TypeParameter == CParameter_HP.ENTypeParameter.typN
                       select myV);
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitNNotFound;
                    throw new Exception();
                }
                foreach (CParameter_HP myV in lcV)
                {
                    lcLimits.Add(ENTypeLimit.typN, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                    break;
                }

                lcV = (from myV in ListLimit
                       where myV.TypeParameter == CParameter_HP.ENTypeParameter.typIG
                       select myV);
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitNNotFound;
                    throw new Exception();
                }
                foreach (CParameter_HP myV in lcV)
                {
                    if (myV.RangeMin <= IN && myV.RangeMax >= IN)
                    {
                        lcLimits.Add(ENTypeLimit.typIG, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                        Ig_Min_IN = myV.ValueMin * IN;
                        Ig_Max_IN = myV.ValueMax * IN;
                        break;
                    }
                }

                lcV = (from myV in ListLimit
                       where myV.TypeParameter == CParameter_HP.ENTypeParameter.typTG
                       select myV);
                if (lcV.Count() == 0)
                {
                    lcReturnValue = ENResultRunPointsCalc.LimitTmNotFound;
                    throw new Exception();
                }
                foreach (CParameter_HP myV in lcV)
                {
                    lcLimits.Add(ENTypeLimit.typTG, new CValueLimit() { ValueMin = myV.ValueMin, ValueMax = myV.ValueMax, Step = myV.Step });
                    Tg_Min_IN = myV.ValueMin / 1000;
                    Tg_Max_IN = myV.ValueMax / 1000;
                    break;
                }
                // Reached only when every kind had at least one row.
                lcReturnValue = ENResultRunPointsCalc.Success;
            }
            catch (Exception)
            {
            }

            return lcReturnValue;
        }

    /// <summary>
    /// Builds the phase curve as a chain of segments, each passed to MakeExtraPoint with the
    /// previous stop as the next start. The chain runs: a vertical drop at the thermal start, the
    /// thermal log curve, the magnetic step (flat or I2T), the instant step, the I3 step, then flat
    /// tails to IcuMin and IcuMax. It reads only the _OUT values and the totals, so RunPointsCalc
    /// must copy those and run DefineTimebyDelay first.
    /// </summary>
    private Boolean MakeCurveTC(ref List<CPointCurve> DataPoints, Double IcuMin, Double IcuMax)
        {
            try
            {
                Boolean lcRetValue;
                Double X, Y;
                Double K = 0;
                Double Tr1 = 0, Tr2 = 0;
                Double lc_IR = 0, lc_Tr = 0;
                Double lc_IM = 0, lc_Tm = 0;
                Double lc_II = 0, lc_Ti = 0;

                lc_IR = Ir_OUT;
                lc_IM = Im_OUT;
                // In I2T mode the magnetic delay is Tm_Tot_IN, the mapped stored I2T time;
                // otherwise it is the mapped Tm_OUT.
                lc_Tm = Tm_Tot_OUT;
                if (I2T_TC_OUT == true)
                    lc_Tm = Tm_Tot_IN;
                lc_II = Ii_OUT;
                lc_Ti = Ti_Tot_OUT;
                lc_Tr = Tr_OUT;

                // The pickups are made consistent. An active instant pickup below Im replaces Im,
                // and I3_OUT caps both. Example: Im 1000, Ii 800 and I3 3750 give Im 800.
                if (lc_II < lc_IM)
                {
                    if (InstantEnabled_OUT == true)
                    {
                        lc_IM = lc_II;
                    }
                }
                if (I3_OUT < lc_IM)
                {
                    lc_IM = I3_OUT;
                }
                if (I3_OUT < lc_II)
                {
                    lc_II = I3_OUT;
                }

                // With the thermal step off, the curve starts at the first active pickup: Im, else
                // Ii, else I3_OUT.
                if (ThermicEnabled_OUT == false)
                {
                    if (MagneticEnabled_OUT == false)
                    {
                        if (InstantEnabled_OUT == true)
                        {
                            lc_IR = lc_II;
                        }
                        else
                        {
                            lc_IR = I3_OUT;
                        }
                    }
                    else
                    {
                        lc_IR = lc_IM;
                    }
                }

                // A disabled magnetic step collapses onto the instant step, or onto I3 when
                // instant is off too. It also forces I2T off on both I2T_TC_IN and I2T_TC_OUT, and
                // the I2T_TC_IN setter then reloads Tm_IN from TmxNoI2T_IN, so drawing changes the
                // settings.
                if (MagneticEnabled_OUT == false)
                {
                    if (InstantEnabled_OUT == true)
                    {
                        lc_IM = lc_II;
                        lc_Tm = lc_Ti;
                        I2T_TC_IN = false;
                        I2T_TC_OUT = false;
                    }
                    else
                    {
                        lc_IM = I3_OUT;
                        lc_Tm = T3_OUT;
                        lc_II = I3_OUT;
                        lc_Ti = T3_OUT;
                        I2T_TC_IN = false;
                        I2T_TC_OUT = false;
                    }
                }
                else
                {
                    // Magnetic on with instant off: the instant pickup moves to I3_OUT, so the
                    // instant step merges with the I3 step.
                    if ((MagneticEnabled_OUT == true && InstantEnabled_OUT == false))
                    {
                        lc_II = I3_OUT;
                    }
                }

                List<CPointCurve> _DataPoints = new List<CPointCurve>();

                Double TrMin1 = 0;
                Double TrMin2 = 0;
                CPointCurve PointStart;
                CPointCurve PointStop;

                // TrMin1 and TrMin2 are the times at the start and end of the thermal stretch.
                // With the thermal step off, both equal the delay of the first active step, so
                // that stretch is drawn at one time.
                if (ThermicEnabled_OUT == false)
                {
                    if (MagneticEnabled_OUT == false)
                    {
                        if (InstantEnabled_OUT == true)
                        {
                            TrMin1 = lc_Ti;
                            TrMin2 = lc_Ti;
                        }
                        else
                        {
                            TrMin1 = T3_OUT;
                            TrMin2 = T3_OUT;
                        }
                    }
                    else
                    {
                        if (I2T_TC_IN == false)
                        {
                            TrMin1 = lc_Tm;
                            TrMin2 = lc_Tm;
                        }
                        else
                        {
                            TrMin1 = lc_Tm;
                            TrMin2 = lc_Tm;
                        }
                    }

                }
                else
                {
                    // With the thermal step on, K = Tr/ln(36/34.56), about Tr·24.5. Tr1 is the log
                    // formula at 1.21·Ir, and Tr2 at the lowest active higher pickup. Example: Tr
                    // 10 gives K ≈ 245 and Tr1 ≈ 1006.
                    lcRetValue = GetK(lc_Tr, ref K);
                    if (lcRetValue == false)
                    {
                        throw new Exception("Error GetK");
                    }

                    lcRetValue = GetTr1(K, ref Tr1);
                    if (lcRetValue == false)
                        throw new Exception("Error GetTr1");
                 
                    lcRetValue = GetTr2(K, ref Tr2);
                    if (lcRetValue == false)
                        throw new Exception("Error GetTr2");

                    TrMin1 = Tr1;
                    TrMin2 = Tr2;
                }

                // The first segment is vertical, from the top time down to TrMin1, at Ir·1.21 with
                // the thermal step on and at Im otherwise.
                if (ThermicEnabled_OUT == false)
                {
                    X = lc_IM;
                    Y = ConstLimitTHighTC;
                }
                else
                {
                    X = lc_IR * Const1_21;
                    Y = ConstLimitTHighTC;
                }
                PointStart = new CPointCurve() { X = X, Y = Y };

                if (ThermicEnabled_OUT == false)
                {
                    X = lc_IM;
                }
                else
                {
                    X = lc_IR * Const1_21; 
                }
                Y = TrMin1;
                PointStop = new CPointCurve() { X = X, Y = Y };

                // Start and stop share X, so MakeExtraPoint fills this segment with lcYRangeChart
                // values.
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;
                // The thermal stretch ends at Im with time TrMin2, but no lower than the instant
                // delay lc_Ti.
                X = lc_IM;
                if (TrMin2 < lc_Ti)
                    Y = lc_Ti;
                else
                    Y = TrMin2;
                PointStop = new CPointCurve() { X = X, Y = Y };
                // IsThermal true makes MakeExtraPoint compute each Y from K and Ir_OUT instead of
                // interpolating between the end points. With the thermal step off, start and stop
                // share X and the segment is drawn as a vertical one.
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, true, lc_Tr, K);
                PointStart = PointStop;

                // Without I2T, the magnetic step is a vertical drop at Im down to lc_Tm, taken
                // only when the curve is still above it.
                if (I2T_TC_IN == false)
                {
                    X = lc_IM;
                    if (Y >= lc_Tm)
                        Y = lc_Tm;
                    PointStop = new CPointCurve() { X = X, Y = Y };
                    _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                    PointStart = PointStop;

                    X = lc_IM;
                    if (Y >= lc_Tm)
                        Y = lc_Tm;
                    PointStop = new CPointCurve() { X = X, Y = Y };
                    _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                    PointStart = PointStop;
                }
                else
                {
                    // With I2T, the curve first drops at Im to Tm_Tot_IN. It then runs on a
                    // straight log-log line to 12·Ir (12·In with the thermal step off), at
                    // Tm_Tot_OUT when that is lower.
                    X = lc_IM;
                    if (Tm_IN < Tm_Tot_IN)
                    {
                        if (Y >= Tm_Tot_IN)
                            Y = Tm_Tot_IN;
                    }
                    else
                    {
                        if (Y >= Tm_Tot_IN)
                            Y = Tm_Tot_IN;
                    }
                    PointStop = new CPointCurve() { X = X, Y = Y };
                    _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                    PointStart = PointStop;

                    if (ThermicEnabled_OUT == false)
                    {
                        Double Rg1 = 0, Rg2 = 0;
                        GetToll(ENTollParameter.enTi, In_IN, ref Rg1, ref Rg2);
                        X = ConstPDL * In_IN;
                    }
                    else
                    {
                        X = ConstPDL * lc_IR;
                    }
                    // The I2T end current is kept between Im and the instant pickup. Example: Ir
                    // 100 gives X 1200, cut to 1000 when Ii is 1000, or raised to 1500 when Im is
                    // 1500.
                    if (X > lc_II)
                        X = lc_II;
                    else if (X < lc_IM)
                        X = lc_IM;
                    if (Y >= Tm_Tot_OUT)
                        Y = Tm_Tot_OUT;
                    PointStop = new CPointCurve() { X = X, Y = Y };
                    _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                    PointStart = PointStop;
                }
                // At the instant pickup the curve drops to lc_Tm, then to the instant delay when
                // that is lower. A zero pickup or delay keeps the previous X or Y.
                if (lc_II > 0)
                    X = lc_II;
                if (Y >= lc_Tm)
                    Y = lc_Tm;
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;
                if (lc_II > 0)
                    X = lc_II;
                if (lc_Ti > 0)
                {
                    if (lc_Ti < Y)
                        Y = lc_Ti;
                }
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;
                // It then moves to I3_OUT at the current time and drops to T3_OUT when that is
                // lower, so Y never rises along the curve.
                if (I3_OUT > 0)
                    X = I3_OUT;
                if (lc_Ti > 0)
                {
                    if (lc_Ti < Y)
                        Y = lc_Ti;
                }
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;
                if (I3_OUT > 0)
                    X = I3_OUT;
                if (T3_OUT > 0)
                {
                    if (T3_OUT < Y)
                        Y = T3_OUT;
                }
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;
                if (T3_OUT > 0)
                    Y = T3_OUT;
                // Flat tail at T3_OUT to IcuMin, or to 1000000 when IcuMin is 0, never left of the
                // current X; IcuMax is handled the same way. Example: IcuMin 0 and IcuMax 50000
                // run the tail to 1000000 and then add a zero-length last segment, since 50000 is
                // left of X.
                Double _X = 0;
                if (IcuMin == 0)
                    _X = ConstLimitIHightTC;
                else if (IcuMin < X)
                    _X = X;
                else
                    _X = IcuMin;
                X = _X;
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;
                if (T3_OUT > 0)
                    Y = T3_OUT;
                Double _X1 = 0;
                if (IcuMax == 0)
                    _X1 = ConstLimitIHightTC;
                else if (IcuMax < X)
                    _X1 = X;
                else
                    _X1 = IcuMax;
                X = _X1;
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;

                // Assigned only on success, so after a failure the caller holds the empty list
                // RunPointsCalc created.
                DataPoints = _DataPoints;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the earth-fault curve. Without I2T it is a vertical drop at IG_OUT from the top
        /// time to Tg_Tot_OUT. With I2T it drops to TgxI2T_IN and then runs on a log-log line to
        /// 12·IG_OUT at Tg_Tot_OUT. Both end with flat tails to IcuMin and IcuMax as in
        /// MakeCurveTC.
        /// </summary>
        private Boolean MakeCurveTG(ref List<CPointCurve> DataPoints, Double IcuMin, Double IcuMax)
        {
            try
            {
                Double X, Y;
                Double Ig1 = 0, Ig2 = 0;
                Double Tg1 = 0, Tg2 = 0;
                // Tg_Tot_OUT must already be set by DefineTimebyDelay; a fresh object has 0 here,
                // which would put the whole curve at time 0.
                Double lc_Tg = Tg_Tot_OUT;

                List<CPointCurve> _DataPoints = new List<CPointCurve>();

                GetToll(ENTollParameter.enIg, IG_OUT, ref Ig1, ref Ig2);
                GetToll(ENTollParameter.enTg, TG_OUT, ref Tg1, ref Tg2);
                GetToll(ENTollParameter.enTg, Tg_IN, ref Tg1, ref Tg2);
                X = IG_OUT;
                Y = ConstLimitTHighTG;
                CPointCurve PointStart = new CPointCurve() { X = X, Y = Y };
                CPointCurve PointStop = null;

                // Without I2T, the mapped delay Tg_Tot_OUT is used directly for the vertical drop.
                if (I2T_TG_IN == false)
                {
                    X = IG_OUT;
                    Y = lc_Tg;
                    PointStop = new CPointCurve() { X = X, Y = Y };
                    _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                    PointStart = PointStop;
                }
                else
                {
                    // In I2T mode the drop ends at the unmapped stored time TgxI2T_IN, and only
                    // the sloped part ends at the mapped Tg_Tot_OUT.
                    X = IG_OUT;
                    Y = TgxI2T_IN;
                    PointStop = new CPointCurve() { X = X, Y = Y };
                    _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                    PointStart = PointStop;
                    X = IG_OUT * ConstPDL;
                    Y = lc_Tg;
                    PointStop = new CPointCurve() { X = X, Y = Y };
                    _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                    PointStart = PointStop;
                }
                Double _X;
                // Same tail rule as the phase curve: 0 means the fixed right end, and a value left
                // of the current X keeps X.
                if (IcuMin == 0)
                    _X = ConstLimitIHighTG;
                else if (IcuMin < X)
                    _X = X;
                else
                    _X = IcuMin;
                X = _X;
                Y = lc_Tg;
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;
                Double _X1;
                if (IcuMax == 0)
                    _X1 = ConstLimitIHighTG;
                else if (IcuMax < X)
                    _X1 = X;
                else
                    _X1 = IcuMax;
                X = _X1;
                Y = lc_Tg;
                PointStop = new CPointCurve() { X = X, Y = Y };
                _DataPoints = MakeExtraPoint(_DataPoints, PointStart, PointStop, false);
                PointStart = PointStop;

                DataPoints = _DataPoints;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Chains all points of all PointsTrip groups of the selected lcDiffData entry into one
        /// polyline, so the last point of one group connects to the first of the next. It returns
        /// false when there is no data, no entry matches, or an exception occurs. An entry holding
        /// a single point gives true with an empty list.
        /// </summary>
        private Boolean MakeCurveIDN(ref List<CPointCurve> DataPoints)
        {            
            try
            {
                if (lcDiffData == null)
                    return false;

                List<CPointCurve> myData = new List<CPointCurve>();
                List<CPointIDNt> lcPointIDNt = new List<CPointIDNt>();

                CPointCurve PointStart = null;
                CPointCurve PointStop = null;

                Double X, Y;
                

                // T is matched to TDN_IN by exact equality. When several entries match, the first
                // is used.
                cConstantDiff cd = (from myV in lcDiffData where myV.T == TDN_IN select myV).FirstOrDefault();
                if (cd != null)
                {
                    // The first point only starts the chain, and every later point closes a
                    // segment from the previous one.
                    Boolean lcInizio = false;
                    foreach (cConstantDiff_Points myPoints in cd.PointsTrip)
                    {
                        foreach (cConstantDiff_Point myV in myPoints.Points)
                        {
                            if (lcInizio == false)
                            {
                                X = myV.X;
                                Y = myV.Y;
                                PointStart = new CPointCurve() { X = X, Y = Y };
                                lcInizio = true;
                            }
                            else
                            {
                                X = myV.X;
                                Y = myV.Y;
                                PointStop = new CPointCurve() { X = X, Y = Y };
                                myData = MakeExtraPoint(myData, PointStart, PointStop, false);
                                PointStart = PointStop;
                            }
                        }
                    }
                    // DataPoints is replaced only on success, so the caller's list survives any
                    // failure.
                    DataPoints = myData;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Derives Irx_IN and Trx_IN from Ir_IN and Tr_IN, and the stored I2T times TmxI2T_IN and
        /// TgxI2T_IN from Tm_IN and Tg_IN. Unless NotValidate is set, each is rounded down to its
        /// step. It works in the direction opposite to RunPointsCalc, which converts these stored
        /// values back to real times.
        /// </summary>
        public bool ReverseCorrect(bool NotValidate = false)
        {
            try
            {
                Double lcTempIR;

                // lcTempIR is the highest Irx allowed: the first active of Im, Ii and I3_IN,
                // capped at In times the typIM maximum when validating.
                if (MagneticEnabled_IN == true)
                    lcTempIR = Im_IN;
                else if (InstantEnabled_IN == true)
                    lcTempIR = Ii_IN;
                else
                    lcTempIR = I3_IN;

                if (NotValidate == false)
                {   
                    if (lcTempIR > In_IN * lcLimits[ENTypeLimit.typIM].ValueMax)
                        lcTempIR = In_IN * lcLimits[ENTypeLimit.typIM].ValueMax;
                }

                Double lcK = 0;
                Boolean lcRetValue;
                // outLimit collects the active nonzero pickups and always I3_IN, so Min() never
                // runs on an empty list.
                List<Double> outLimit = new List<double>();

                if (MagneticEnabled_IN == true)
                {
                    if (Im_IN > 0)
                        outLimit.Add(Im_IN);
                }
                if (InstantEnabled_IN == true)
                {
                    if (Ii_IN > 0)
                        outLimit.Add(Ii_IN);
                }
                outLimit.Add(I3_IN);

                // If 6·Ir, rounded up, is at or below every pickup, Irx is that value and Trx
                // equals Tr, since the log formula at the reference multiple returns Tr. Example:
                // Ir 100 with Im 800 gives Irx 600 and Trx = Tr.
                if (Math.Ceiling(Const6 * Ir_IN) <= (outLimit.Min()))
                {
                    Irx_IN = Math.Ceiling(Const6 * Ir_IN);
                    Trx_IN = Tr_IN;
                }
                else
                {
                    lcRetValue = GetK(Tr_IN, ref lcK);
                    // Otherwise Irx lies midway between 1.21·Ir and the lowest pickup, rounded up,
                    // and Trx comes from the log formula. Example: Ir 100 and Im 400 give ceil(121
                    // + 139.5) = 261.
                    Irx_IN = Math.Ceiling(Const1_21 * Ir_IN + ((outLimit.Min() - Const1_21 * Ir_IN) / 2));
                    Trx_IN = lcK * Math.Log(Math.Pow((Irx_IN / Ir_IN), 2) / (Math.Pow((Irx_IN / Ir_IN), 2) - Math.Pow(Const1_2, 2)));
                    if (NotValidate == false)
                    {
                        Trx_IN = (Trx_IN * 1000) - (Trx_IN * 1000) % (lcLimits[ENTypeLimit.typTR].Step);
                        Trx_IN = Trx_IN / 1000;
                    }
                }

                // When validating and the chosen Irx is above lcTempIR, Irx is recomputed midway
                // to lcTempIR instead, and Trx is recomputed and rounded down.
                if (Irx_IN > lcTempIR)
                    if (NotValidate == false)
                    {
                        lcRetValue = GetK(Tr_IN, ref lcK);
                        Irx_IN = Math.Ceiling(Const1_21 * Ir_IN + ((lcTempIR - Const1_21 * Ir_IN) / 2));
                        Trx_IN = lcK * Math.Log(Math.Pow((Irx_IN / Ir_IN), 2) / (Math.Pow((Irx_IN / Ir_IN), 2) - Math.Pow(Const1_2, 2)));
                        Trx_IN = (Trx_IN * 1000) - (Trx_IN * 1000) % (lcLimits[ENTypeLimit.typTR].Step);
                        Trx_IN = Trx_IN / 1000;
                    }

                Double lcTrMin = 0, lcTrMax = 0;
                if (NotValidate == false)
                {
                    lcRetValue = GetTrMinMax(lcLimits[ENTypeLimit.typTR].ValueMin / 1000, lcLimits[ENTypeLimit.typTR].ValueMax / 1000, Irx_IN, Ir_IN, ref lcTrMin, ref lcTrMax, lcLimits[ENTypeLimit.typTR].Step);
                    if ((lcTrMin * 1000) % lcLimits[ENTypeLimit.typTR].Step != 0)
                    {
                        lcTrMin = (lcTrMin * 1000) - ((lcTrMin * 1000) % lcLimits[ENTypeLimit.typTR].Step);
                        lcTrMin = lcTrMin / 1000;
                        if ((lcTrMin * 1000) < lcLimits[ENTypeLimit.typTR].ValueMin)
                            lcTrMin = lcLimits[ENTypeLimit.typTR].ValueMin / 1000;
                    }

                    // Trx_IN is rounded down to the typTR step once more, which changes nothing
                    // when it is already on the grid.
                    if ((Trx_IN * 1000) % lcLimits[ENTypeLimit.typTR].Step != 0)
                    {
                        Trx_IN = (Trx_IN * 1000) - ((Trx_IN * 1000) % lcLimits[ENTypeLimit.typTR].Step);
                        Trx_IN = Trx_IN / 1000;
                    }
                }

                // TmxI2T_IN = Tm_IN·(12·Ir)²/Im², the inverse of GetTmReal. Example: Tm 0.1, Ir
                // 100 and Im 600 give 0.4. The backing field is written through the property, so
                // PropertyChanged fires for TmxI2T_IN.
                if (I2T_TC_IN == true)
                {
                    TmxI2T_IN = Tm_IN * Math.Pow((ConstPDL * Ir_IN), 2) / Math.Pow(Im_IN, 2);
                    if (NotValidate == false)
                    {
                        if ((TmxI2T_IN * 1000) % lcLimits[ENTypeLimit.typTM].Step != 0)
                        {
                            TmxI2T_IN = (TmxI2T_IN * 1000) - ((TmxI2T_IN * 1000) % lcLimits[ENTypeLimit.typTM].Step);
                            TmxI2T_IN = TmxI2T_IN / 1000;
                        }
                    }
                }



                // TgxI2T_IN = Tg_IN·144, the inverse of GetTgReal. Example: Tg 0.1 gives 14.4.
                if (I2T_TG_IN == true)
                {
                    TgxI2T_IN = Tg_IN * Math.Pow(ConstPDL, 2);
                    if (NotValidate == false)
                    {
                        if ((TgxI2T_IN * 1000) % lcLimits[ENTypeLimit.typTG].Step != 0)
                        {
                            TgxI2T_IN = (TgxI2T_IN * 1000) - ((TgxI2T_IN * 1000) % lcLimits[ENTypeLimit.typTG].Step);
                            TgxI2T_IN = TgxI2T_IN / 1000;
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Computes the Irx and Trx pair into the ref arguments without changing any property. It
        /// starts from Tr_OUT rather than Tr_IN, does not cap at In times the typIM maximum, and
        /// always rounds the computed Trx to the typTR step. In that rounding branch, lcLimits must
        /// hold typTR or the method returns false.
        /// </summary>
        public Boolean GetReverseCorrectData(ref Double Irx_IN_out, ref Double Trx_IN_out)
        {
            try
            {
                Double lcK = 0;
                Boolean lcRetValue;
                List<Double> outLimit = new List<double>();

                if (MagneticEnabled_IN == true)
                {
                    if (Im_IN > 0)
                        outLimit.Add(Im_IN);
                }
                if (InstantEnabled_IN == true)
                {
                    if (Ii_IN > 0)
                        outLimit.Add(Ii_IN);
                }
                outLimit.Add(I3_IN);

                // A strict comparison: when 6·Ir equals the lowest pickup, the midway branch is
                // taken here, whereas ReverseCorrect takes the 6·Ir branch.
                if (Math.Ceiling(Const6 * Ir_IN) < (outLimit.Min()))
                {
                    Irx_IN_out = Math.Ceiling(Const6 * Ir_IN);
                    Trx_IN_out = Tr_OUT;
                }
                else
                {
                    lcRetValue = GetK(Tr_OUT, ref lcK);
                    Irx_IN_out = Math.Ceiling(Const1_21 * Ir_IN + ((outLimit.Min() - Const1_21 * Ir_IN) / 2));
                    Trx_IN_out = lcK * Math.Log(Math.Pow((Irx_IN_out / Ir_IN), 2) / (Math.Pow((Irx_IN_out / Ir_IN), 2) - Math.Pow(Const1_2, 2)));

                    Trx_IN_out = (Trx_IN_out * 1000) - (Trx_IN_out * 1000) % (lcLimits[ENTypeLimit.typTR].Step);
                    Trx_IN_out = Trx_IN_out / 1000;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends one segment to DataPoints and returns the same list, not a copy. The start point
        /// is added on every call, so joints between chained segments appear twice. A vertical
        /// segment (equal X) steps down through lcYRangeChart. Otherwise points go at the start X
        /// and at each lcXRangeChart value below the stop X, on a straight log-log line or, with
        /// IsThermal, on the thermal log formula.
        /// </summary>
        private List<CPointCurve> MakeExtraPoint(List<CPointCurve> DataPoints, CPointCurve PStart, CPointCurve PStop, Boolean IsThermal = false, Double Tr = 0, Double K = 0)
        {
            List<CPointCurve> outValue = DataPoints;

            CPointCurve Temp = PStart;
            outValue.Add(new CPointCurve() { X = Temp.X, Y = Temp.Y });
            // Exact double equality decides whether the segment is vertical.
            if (Temp.X == PStop.X)
            {
                // Example: Y from 10000 to 1 on a grid of 1000, 100 and 10 adds 10000 again, then
                // 1000, 100 and 10, and finally the stop at 1. The loop ends when no grid value
                // lies below k, since FirstOrDefault then yields 0.
                Double k = Temp.Y;
                while (k > PStop.Y)
                {
                    outValue.Add(new CPointCurve() { X=Temp.X, Y = k });
                    k=(from x in lcYRangeChart where x < k orderby x descending select x).FirstOrDefault();
                }
                outValue.Add(new CPointCurve() { X = PStop.X, Y = PStop.Y });
            }
            else
            {
                if (IsThermal == false)
                {
                    // Slope and intercept of the line through both points in log10 space, so each
                    // X gets Y = 10^(slope·log10 X + intercept). Example: from (1000, 1) to
                    // (10000, 0.01) the slope is −2 and the intercept 6, so X 3000 gives about
                    // 0.111.
                    Double lcDeltaY = Math.Log10(PStop.Y) - Math.Log10(Temp.Y);
                    Double lcDeltaX = Math.Log10(PStop.X) - Math.Log10(Temp.X);
                    Double lcYIntercept = Math.Log10(PStop.Y);
                    Double lcSlope = 0;
                    if (lcDeltaX != 0)
                    {
                        lcSlope = lcDeltaY / lcDeltaX;
                        lcYIntercept = lcYIntercept - (lcSlope * Math.Log10(PStop.X));
                    }
                    Double lcYan = 0;
                    // The first sample is at the start X itself, followed by the grid values
                    // strictly between start and stop.
                    Double k = Temp.X;
                    while (k < PStop.X)
                    {
                        lcYan = Math.Pow(10, (Math.Log10(k) * lcSlope + lcYIntercept));
                        outValue.Add(new CPointCurve() { X = k, Y = lcYan });
                        // The smallest grid value above k is the next sample. A result of 0 means
                        // none is left and ends the loop, which also guards against a grid holding
                        // no larger value.
                        k = (from x in lcXRangeChart where x > k select x).OrderBy(a=>a).FirstOrDefault();
                        if(k==0)
                            break;
                    }
                    outValue.Add(new CPointCurve() { X = PStop.X, Y = PStop.Y });
                }
                else
                {
                    Double lcYan = 0;
                    Double k = Temp.X;
                    // TrMin is the floor of the thermal curve: the typTR minimum divided by 1000,
                    // mapped through the device's thermal rules the way DefineTimebyDelay does. It
                    // is 0 when neither the limit nor a device exists.
                    Double TrMin=0;
                    if (lcLimits.ContainsKey(ENTypeLimit.typTR))
                        TrMin = lcLimits[ENTypeLimit.typTR].ValueMin / 1000;

                    {
                        var DevProtTemp = lcFamilyDevice;
                        CFamilyDeviceProtection lcProtection = null;

                        if (DevProtTemp != null)
                            lcProtection = (from x in DevProtTemp.ProtectionRules
                                              where x.ProtectonType == CFamilyDeviceProtection.ENProtectonType.Thermic
                                              select x).FirstOrDefault();

                        // Only the first Thermic rule is consulted, and a RealValue of -1 keeps
                        // the unmapped minimum.
                        if (lcProtection != null)
                        {
                            CFamilyDeviceProtectionValue lv = (from x in lcProtection.Rules.Where(x => x.ReadValue >= TrMin).OrderBy(x => x.ReadValue) select x).FirstOrDefault();
                            if (lv != null)
                            {
                                if (lv.RealValue != -1)
                                    TrMin = lv.RealValue;
                            }
                        }
                    }

                    while (k < PStop.X)
                    {       
                        // The same log formula as GetTr2, with the K passed in and Ir_OUT read
                        // from the property. The segment starts at 1.21·Ir_OUT, so the ratio stays
                        // above 1.2. Any sample below TrMin is lifted to it.
                        lcYan = K * Math.Log(Math.Pow((k / Ir_OUT), 2) / (Math.Pow((k / Ir_OUT), 2) - Math.Pow(Const1_2, 2)));
                        if (lcYan <= TrMin)
                        {
                            lcYan = TrMin;
                        }
                        outValue.Add(new CPointCurve() { X = k, Y = lcYan });
                        k = (from x in lcXRangeChart where x > k select x).OrderBy(a => a).FirstOrDefault();
                        if(k==0)
                            break;
                    }
                    // The end point gets the same floor, so the thermal stretch never ends below
                    // TrMin.
                    if (PStop.Y <= TrMin)
                        outValue.Add(new CPointCurve() { X = PStop.X, Y = TrMin });
                    else
                        outValue.Add(new CPointCurve() { X = PStop.X, Y = PStop.Y });
                }
            }

            return outValue;
        }

        /// <summary>
        /// Returns a band of 0.90 to 1.10 times ParamIn for every parameter kind; 100 gives 90 and
        /// 110.
        /// </summary>
        private Boolean GetToll(ENTollParameter TypeToll, Double ParamIn, ref Double ValueMin, ref Double ValueMax)
        {
            try
            {
                Double lcTollMin = 0.90;
                Double lcTollMax = 1.10;
                switch (TypeToll)
                {
                    case ENTollParameter.enIr:
                    case ENTollParameter.enTr1:
                    case ENTollParameter.enTr2:
                    case ENTollParameter.enIm:
                    case ENTollParameter.enTm:
                    case ENTollParameter.enEC1:
                    case ENTollParameter.enEC2:
                    case ENTollParameter.enI3:
                    case ENTollParameter.enT3:
                    case ENTollParameter.enIi:
                    case ENTollParameter.enTi:
                    case ENTollParameter.enTg:
                    case ENTollParameter.enIg:
                    case ENTollParameter.enIn:
                        ValueMin = ParamIn * lcTollMin;
                        ValueMax = ParamIn * lcTollMax;
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// K scales the thermal log curve so that the time at 6·Ir equals Tr: K = Tr/ln(36/34.56),
        /// about Tr·24.5. Tr 10 gives K ≈ 245.
        /// </summary>
        private Boolean GetK(Double Tr, ref Double K)
        {
            try
            {
                K = 0;
                K = Tr / Math.Log(Math.Pow(Const6, 2) / (Math.Pow(Const6, 2) - Math.Pow(Const1_2, 2)));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Time at 1.21·Ir: K·ln(1.4641/0.0241), about K·4.107. K 245 gives about 1006.
        /// </summary>
        private Boolean GetTr1(Double K, ref Double Tr1)
        {
            try
            {
                Tr1 = 0;
                Tr1 = K * Math.Log(Math.Pow(Const1_21, 2) / (Math.Pow(Const1_21, 2) - Math.Pow(Const1_2, 2)));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Time at the lowest active higher pickup. It reads the _IN enable flags but the _OUT
        /// currents, so RunPointsCalc must have copied them first. Example: Ir 100 and lowest
        /// pickup 600 give ratio 6, so Tr2 equals the Tr that produced K.
        /// </summary>
        private Boolean GetTr2(Double K, ref Double Tr2)
        {
            try
            {
                Tr2 = 0;
                // With the magnetic step on, the end is the smallest of Im, Ii (when instant is
                // on) and I3.
                if (MagneticEnabled_IN == true)
                {
                    Double lcMin;
                    lcMin = Im_OUT;
                    if (InstantEnabled_IN == true)
                        if (Ii_OUT < lcMin)
                            lcMin = Ii_OUT;
                    if (I3_OUT < lcMin)
                        lcMin = I3_OUT;
                    Tr2 = K * Math.Log(Math.Pow((lcMin / Ir_OUT), 2) / (Math.Pow((lcMin / Ir_OUT), 2) - Math.Pow(Const1_2, 2)));
                }
                else
                {
                    // With the magnetic step off, the end is the smaller of Ii and I3 when instant
                    // is on, else I3.
                    if (InstantEnabled_IN == true)
                        if (I3_OUT < Ii_OUT)
                            Tr2 = K * Math.Log(Math.Pow((I3_OUT / Ir_OUT), 2) / (Math.Pow((I3_OUT / Ir_OUT), 2) - Math.Pow(Const1_2, 2)));
                        else
                            Tr2 = K * Math.Log(Math.Pow((Ii_OUT / Ir_OUT), 2) / (Math.Pow((Ii_OUT / Ir_OUT), 2) - Math.Pow(Const1_2, 2)));
                    else
                        Tr2 = K * Math.Log(Math.Pow((I3_OUT / Ir_OUT), 2) / (Math.Pow((I3_OUT / Ir_OUT), 2) - Math.Pow(Const1_2, 2)));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// (12·Ir)²·Tm/Im² from the _OUT values, the same form as the TmxI2T_IN formula in
        /// ReverseCorrect.
        /// </summary>
        private Boolean GetEC1(ref Double EC1)
        {
            try
            {
                EC1 = 0;
                EC1 = Math.Pow((Ir_OUT * ConstPDL), 2) * Tm_OUT / Math.Pow(Im_OUT, 2);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 12·Ir_OUT, the current where the I2T stretch of the phase curve ends when the thermal
        /// step is on.
        /// </summary>
        private Boolean GetEC2(ref Double EC2)
        {
            try
            {
                EC2 = 0;
                EC2 = Ir_OUT * ConstPDL;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// (12·Ir)²·Tm from the _OUT values, the numerator of GetEC1.
        /// </summary>
        private Boolean GetEN(ref Double EN)
        {
            try
            {
                EN = 0;
                EN = Math.Pow((Ir_OUT * ConstPDL), 2) * Tm_OUT;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Trx window at current Ix. The typTR time limits are scaled by
        /// ln(r²/(r²−1.44))/ln(36/34.56) with r = Ix/Ir, the same factor GetTRxReal applies, and
        /// half a step is added to the upper end. Example: r = 6 gives factor 1, so limits 0.5–20
        /// with Step 500 give 0.5 to 20.25.
        /// </summary>
        private Boolean GetTrMinMax(Double TrLimitMin, Double TrLimitMax, Double Ix, Double Ir, ref Double TrMin, ref Double TrMax, Double Step)
        {
            try
            {
                TrMin = 0;
                TrMax = 0;
                TrMin = TrLimitMin * Math.Log(Math.Pow((Ix / Ir), 2) / (Math.Pow((Ix / Ir), 2) - Math.Pow(Const1_2, 2))) / Math.Log(Math.Pow(Const6, 2) / (Math.Pow(Const6, 2) - Math.Pow(Const1_2, 2)));
                // Double.NaN.Equals is used because == never matches NaN. Ix/Ir at or below 1.2
                // makes the log non-finite, and the method returns false.
                if (Double.NaN.Equals(TrMin) || Double.IsInfinity(TrMin))
                    return false;

                TrMax = TrLimitMax * Math.Log(Math.Pow((Ix / Ir), 2) / (Math.Pow((Ix / Ir), 2) - Math.Pow(Const1_2, 2))) / Math.Log(Math.Pow(Const6, 2) / (Math.Pow(Const6, 2) - Math.Pow(Const1_2, 2)));
                // The half-step margin lets a stored value rounded down to the step grid still
                // pass the upper check after the window itself is rounded down.
                TrMax = TrMax + (Step / 2 / 1000);
                if (Double.NaN.Equals(TrMax) || Double.IsInfinity(TrMax))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tm window = limit·(12·Ir)²/Imx², plus half a step on the upper end. Example: Ir 100 and
        /// Imx 600 give factor 4, so limits 0.05–0.5 with Step 10 give 0.2 to 2.005. Imx 0 makes
        /// the result infinite and the method returns false.
        /// </summary>
        private Boolean GetTmMinMax(Double TmLimitMin, Double TmLimitMax, Double Imx, Double Ir, ref Double TmMin, ref Double TmMax, Double Step)
        {
            try
            {
                TmMin = 0;
                TmMax = 0;
                TmMin = TmLimitMin * Math.Pow((ConstPDL * Ir), 2) / Math.Pow(Imx, 2);
                if (Double.NaN.Equals(TmMin) || Double.IsInfinity(TmMin))
                    return false;

                TmMax = TmLimitMax * Math.Pow((ConstPDL * Ir), 2) / Math.Pow(Imx, 2);
                TmMax = TmMax + (Step / 2 / 1000);
                if (Double.NaN.Equals(TmMax) || Double.IsInfinity(TmMax))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The Tg window is the typTG limits times 144 plus half a step on the upper end; Ig is not
        /// used. Limits 0.1–1 with Step 100 give 14.4 to 144.05.
        /// </summary>
        private Boolean GetTgMinMax(Double TgLimitMin, Double TgLimitMax, Double Ig, ref Double TgMin, ref Double TgMax, Double Step)
        {
            try
            {
                TgMin = 0;
                TgMax = 0;
                TgMin = TgLimitMin * Math.Pow(ConstPDL, 2);
                if (Double.NaN.Equals(TgMin) || Double.IsInfinity(TgMin))
                    return false;

                TgMax = TgLimitMax * Math.Pow(ConstPDL, 2);
                TgMax = TgMax + (Step / 2 / 1000);
                if (Double.NaN.Equals(TgMax) || Double.IsInfinity(TgMax))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Inverse of GetTRxReal. Double arithmetic does not throw, so an Ix/Ir at or below 1.2
        /// yields NaN or infinity and still returns true.
        /// </summary>
        private Boolean GetTrReal(Double Trx, Double Ix, Double Ir, ref Double TrReal)
        {
            try
            {
                TrReal = 0;
                TrReal = (Trx * Math.Log((Math.Pow(Const6, 2)) / (Math.Pow(Const6, 2) - Math.Pow(Const1_2, 2)))) / (Math.Log((Math.Pow(Ix / Ir, 2)) / (Math.Pow(Ix / Ir, 2) - Math.Pow(Const1_2, 2))));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Trx = Tr·ln(r²/(r²−1.44))/ln(36/34.56) with r = Ix/Ir. Example: Tr 10 gives 10 at r 6,
        /// and about 42.7 at r 3.
        /// </summary>
        private Boolean GetTRxReal(Double Tr, Double Ix, Double Ir, ref Double TrReal)
        {
            try
            {
                TrReal = 0;
                TrReal = (Tr * Math.Log((Math.Pow(Ix / Ir, 2)) / (Math.Pow(Ix / Ir, 2) - Math.Pow(Const1_2, 2)))) / (Math.Log((Math.Pow(Const6, 2)) / (Math.Pow(Const6, 2) - Math.Pow(Const1_2, 2))));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inverse of the TmxI2T_IN formula in ReverseCorrect: Tm = Tmx·Ix²/(12·Ir)².
        /// </summary>
        private Boolean GetTmReal(Double Tmx, Double Ix, Double Ir, ref Double TmReal)
        {
            try
            {
                TmReal = 0;
                TmReal = (Tmx * Math.Pow(Ix, 2)) / Math.Pow(ConstPDL * Ir, 2);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Divides by 144 only, so Ig has no effect on the result.
        /// </summary>
        private Boolean GetTgReal(Double Tgx, Double Ig, ref Double TgReal)
        {
            try
            {
                TgReal = 0;
                TgReal = Tgx / Math.Pow(ConstPDL, 2);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null test and the
        /// call cannot lead to a call on null.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = "")
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares ListLimit, lcLimits, the chart
        /// lists, the family device, the diff data and the _ListIDN/_ListTDN buffers with the
        /// original, so LoadLimit on either one affects both.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }


        #region "Properties dei parametri di input"
        /// <summary>
        /// A plain flag with no change notification, unlike the other properties.
        /// </summary>
        public bool DataModify
        {
            get
            {
                return _DataModify;
            }
            set
            {
                _DataModify = value;
            }
        }
        public int CodeObj
        {
            get
            {
                return _CodeObj;
            }
            set
            {
                _CodeObj = value;
                OnPropertyChanged("CodeObj");
            }
        }

        public Double In_IN
        {
            get
            {
                return _In_IN;
            }
            set
            {
                _In_IN = value;
                OnPropertyChanged("In_IN");
            }
        }
        public Double Ir_IN
        {
            get
            {
                return _Ir_IN;
            }
            set
            {
                _Ir_IN = value;
                OnPropertyChanged("Ir_IN");
            }
        }
        public Double Ir_Min_IN
        {
            get
            {
                return _Ir_Min_IN;
            }
            set
            {
                _Ir_Min_IN = value;
                OnPropertyChanged("Ir_Min_IN");
            }
        }
        public Double Ir_Max_IN
        {
            get
            {
                return _Ir_Max_IN;
            }
            set
            {
                _Ir_Max_IN = value;
                OnPropertyChanged("Ir_Max_IN");
            }
        }
        public Boolean I2T_TC_IN
        {
            get
            {
                return _I2T_TC_IN;
            }
            // Switching the mode loads Tm_IN from the stored time of the new mode: TmxI2T_IN when
            // true, else TmxNoI2T_IN. MakeCurveTC sets this property to false when the magnetic
            // step is off, which reloads Tm_IN.
            set
            {
                _I2T_TC_IN = value;
                if (I2T_TC_IN == true)
                    Tm_IN = _TmxI2T_IN;
                else
                    Tm_IN = _TmxNoI2T_IN;
                OnPropertyChanged("I2T_TC_IN");
            }
        }

        public Double Irx_IN
        {
            get
            {
                return _Irx_IN;
            }
            set
            {
                _Irx_IN = value;
                OnPropertyChanged("Irx_IN");
            }
        }
        public Double Irx_Min_IN
        {
            get
            {
                return _Irx_Min_IN;
            }
            set
            {
                _Irx_Min_IN = value;
                OnPropertyChanged("Irx_Min_IN");
            }
        }
        public Double Irx_Max_IN
        {
            get
            {
                return _Irx_Max_IN;
            }
            set
            {
                _Irx_Max_IN = value;
                OnPropertyChanged("Irx_Max_IN");
            }
        }

        public Double Trx_IN
        {
            get
            {
                return _Trx_IN;
            }
            set
            {
                _Trx_IN = value;
                OnPropertyChanged("Trx_IN");
            }
        }

        public Double Tr_IN
        {
            get
            {
                return _Tr_IN;
            }
            set
            {
                _Tr_IN = value;
                OnPropertyChanged("Tr_IN");
            }
        }
        public Double Tr_Min_IN
        {
            get
            {
                return _Tr_Min_IN;
            }
            set
            {
                _Tr_Min_IN = value;
                OnPropertyChanged("Tr_Min_IN");
            }
        }
        public Double Tr_Max_IN
        {
            get
            {
                return _Tr_Max_IN;
            }
            set
            {
                _Tr_Max_IN = value;
                OnPropertyChanged("Tr_Max_IN");
            }
        }

        public Double Im_IN
        {
            get
            {
                return _Im_IN;
            }
            set
            {
                _Im_IN = value;
                OnPropertyChanged("Im_IN");
            }
        }
        public Double Im_Min_IN
        {
            get
            {
                return _Im_Min_IN;
            }
            set
            {
                _Im_Min_IN = value;
                OnPropertyChanged("Im_Min_IN");
            }
        }
        public Double Im_Max_IN
        {
            get
            {
                return _Im_Max_IN;
            }
            set
            {
                _Im_Max_IN = value;
                OnPropertyChanged("Im_Max_IN");
            }
        }

        public Double Tm_IN
        {
            get
            {
                return _Tm_IN;
            }
            set
            {
                _Tm_IN = value;
                OnPropertyChanged("Tm_IN");
            }
        }
        public Double TmxNoI2T_IN
        {
            get
            {
                return _TmxNoI2T_IN;
            }
            set
            {
                _TmxNoI2T_IN = value;
                OnPropertyChanged("TmxNoI2T_IN");
            }
        }
        public Double TmxI2T_IN
        {
            get
            {
                return _TmxI2T_IN;
            }
            set
            {
                _TmxI2T_IN = value;
                OnPropertyChanged("TmxI2T_IN");
            }
        }

        /// <summary>
        /// Reads the stored time of the current mode. Writing sets Tm_IN and stores the same value
        /// in that mode's field, leaving the other mode's value untouched. No PropertyChanged is
        /// raised for TmxI2T_IN or TmxNoI2T_IN, since their fields are written directly.
        /// </summary>
        public Double Tmx_IN
        {
            get
            {
                if (I2T_TC_IN == true)
                    return _TmxI2T_IN;
                else
                    return _TmxNoI2T_IN;
            }
            set
            {
                _Tmx_IN = value;
                Tm_IN = _Tmx_IN;
                if (I2T_TC_IN == true)
                    _TmxI2T_IN = _Tm_IN;
                else
                    _TmxNoI2T_IN = _Tm_IN;
                OnPropertyChanged("Tmx_IN");
            }
        }


        public Double Tm_Min_IN
        {
            get
            {
                return _Tm_Min_IN;
            }
            set
            {
                _Tm_Min_IN = value;
                OnPropertyChanged("Tm_Min_IN");
            }
        }
        public Double Tm_Max_IN
        {
            get
            {
                return _Tm_Max_IN;
            }
            set
            {
                _Tm_Max_IN = value;
                OnPropertyChanged("Tm_Max_IN");
            }
        }

        public Double Ii_IN
        {
            get
            {
                return _Ii_IN;
            }
            set
            {
                _Ii_IN = value;
                OnPropertyChanged("Ii_IN");
            }
        }
        public Double Ii_Min_IN
        {
            get
            {
                return _Ii_Min_IN;
            }
            set
            {
                _Ii_Min_IN = value;
                OnPropertyChanged("Ii_Min_IN");
            }
        }
        public Double Ii_Max_IN
        {
            get
            {
                return _Ii_Max_IN;
            }
            set
            {
                _Ii_Max_IN = value;
                OnPropertyChanged("Ii_Max_IN");
            }
        }

        public int N_IN
        {
            get
            {
                return _N_IN;
            }
            set
            {
                _N_IN = value;
                OnPropertyChanged("N_IN");
            }
        }
        public int N_Min_IN
        {
            get
            {
                return _N_Min_IN;
            }
            set
            {
                _N_Min_IN = value;
                OnPropertyChanged("N_Min_IN");
            }
        }
        public int N_Max_IN
        {
            get
            {
                return _N_Max_IN;
            }
            set
            {
                _N_Max_IN = value;
                OnPropertyChanged("N_Max_IN");
            }
        }

        public Double Ig_IN
        {
            get
            {
                return _Ig_IN;
            }
            set
            {
                _Ig_IN = value;
                OnPropertyChanged("Ig_IN");
            }
        }
        public Double Ig_Min_IN
        {
            get
            {
                return _Ig_Min_IN;
            }
            set
            {
                _Ig_Min_IN = value;
                OnPropertyChanged("Ig_Min_IN");
            }
        }
        public Double Ig_Max_IN
        {
            get
            {
                return _Ig_Max_IN;
            }
            set
            {
                _Ig_Max_IN = value;
                OnPropertyChanged("Ig_Max_IN");
            }
        }

        public Double Tg_IN
        {
            get
            {
                return _Tg_IN;
            }
            set
            {
                _Tg_IN = value;
                OnPropertyChanged("Tg_IN");
            }
        }
        public Double TgxNoI2T_IN
        {
            get
            {
                return _TgxNoI2T_IN;
            }
            set
            {
                _TgxNoI2T_IN = value;
                OnPropertyChanged("TgxNoI2T_IN");
            }
        }
        public Double TgxI2T_IN
        {
            get
            {
                return _TgxI2T_IN;
            }
            set
            {
                _TgxI2T_IN = value;
                OnPropertyChanged("TgxI2T_IN");
            }
        }

        /// <summary>
        /// Same pairing as Tmx_IN, for the earth-fault time: it reads TgxI2T_IN or TgxNoI2T_IN by
        /// mode and writes Tg_IN and the matching field.
        /// </summary>
        public Double Tgx_IN
        {
            get
            {
                if (I2T_TG_IN == true)
                    return _TgxI2T_IN;
                else
                    return _TgxNoI2T_IN;
            }
            set
            {
                _Tgx_IN = value;
                Tg_IN = _Tgx_IN;
                if (I2T_TG_IN == true)
                    _TgxI2T_IN = _Tg_IN;
                else
                    _TgxNoI2T_IN = _Tg_IN;
                OnPropertyChanged("Tgx_IN");
            }
        }

        public Double Tg_Min_IN
        {
            get
            {
                return _Tg_Min_IN;
            }
            set
            {
                _Tg_Min_IN = value;
                OnPropertyChanged("Tg_Min_IN");
            }
        }
        public Double Tg_Max_IN
        {
            get
            {
                return _Tg_Max_IN;
            }
            set
            {
                _Tg_Max_IN = value;
                OnPropertyChanged("Tg_Max_IN");
            }
        }
        /// <summary>
        /// Switching the mode loads Tg_IN from TgxI2T_IN when true, else from TgxNoI2T_IN,
        /// mirroring I2T_TC_IN.
        /// </summary>
        public Boolean I2T_TG_IN
        {
            get
            {
                return _I2T_TG_IN;
            }
            set
            {
                _I2T_TG_IN = value;
                if (I2T_TG_IN == true)
                    Tg_IN = _TgxI2T_IN;
                else
                    Tg_IN = _TgxNoI2T_IN;
                OnPropertyChanged("I2T_TG_IN");
            }
        }

        public bool ThermicEnabled_IN
        {
            get
            {
                return _ThermicEnabled_IN;
            }
            set
            {
                _ThermicEnabled_IN = value;
                OnPropertyChanged("ThermicEnabled_IN");
            }
        }
        public bool MagneticEnabled_IN
        {
            get
            {
                return _MagneticEnabled_IN;
            }
            set
            {
                _MagneticEnabled_IN = value;
                OnPropertyChanged("MagneticEnabled_IN");
            }
        }
        public bool InstantEnabled_IN
        {
            get
            {
                return _InstantEnabled_IN;
            }
            set
            {
                _InstantEnabled_IN = value;
                OnPropertyChanged("InstantEnabled_IN");
            }
        }
        public bool EarthFaultEnabled_IN
        {
            get
            {
                return _EarthFaultEnabled_IN;
            }
            set
            {
                _EarthFaultEnabled_IN = value;
                OnPropertyChanged("EarthFaultEnabled_IN");
            }
        }
        public bool NProtection_IN
        {
            get
            {
                return _NProtection_IN;
            }
            set
            {
                _NProtection_IN = value;
                OnPropertyChanged("NProtection_IN");
            }
        }
        public bool IDNProtection_IN
        {
            get
            {
                return _IDNProtection_IN;
            }
            set
            {
                _IDNProtection_IN = value;
                OnPropertyChanged("IDNProtection_IN");
            }
        }

        public Double IDN_IN
        {
            get
            {
                return _IDN_IN;
            }
            set
            {
                _IDN_IN = value;
                OnPropertyChanged("IDN_IN");
            }
        }
        public Double TDN_IN
        {
            get
            {
                return _TDN_IN;
            }
            set
            {
                _TDN_IN = value;
                OnPropertyChanged("TDN_IN");
            }
        }

        /// <summary>
        /// Last pickup. It is the fallback for Irx_Max_IN and lcTempIR when both the magnetic and
        /// instant steps are off, and it caps Im and Ii in MakeCurveTC through I3_OUT.
        /// </summary>
        public Double I3_IN
        {
            get
            {
                return _I3_IN;
            }
            set
            {
                _I3_IN = value;
                OnPropertyChanged("I3_IN");
            }
        }
        public Double T3_IN
        {
            get
            {
                return _T3_IN;
            }
            set
            {
                _T3_IN = value;
                OnPropertyChanged("T3_IN");
            }
        }

        public bool MEM_T_IN
        {
            get
            {
                return _MEM_T_IN;
            }
            set
            {
                _MEM_T_IN = value;
                OnPropertyChanged("MEM_T_IN");
            }
        }

        public bool ThermalPresence_IN
        {
            get
            {
                return _ThermalPresence_IN;
            }
            set
            {
                _ThermalPresence_IN = value;
                OnPropertyChanged("ThermalPresence_IN");
            }
        }
        public bool MagneticPresence_IN
        {
            get
            {
                return _MagneticPresence_IN;
            }
            set
            {
                _MagneticPresence_IN = value;
                OnPropertyChanged("MagneticPresence_IN");
            }
        }
        public bool IstantPresence_IN
        {
            get
            {
                return _IstantPresence_IN;
            }
            set
            {
                _IstantPresence_IN = value;
                OnPropertyChanged("IstantPresence_IN");
            }
        }
        public bool EarthFaultPresence_IN
        {
            get
            {
                return _EarthFaultPresence_IN;
            }
            set
            {
                _EarthFaultPresence_IN = value;
                OnPropertyChanged("EarthFaultPresence_IN");
            }
        }
        public bool NeutralPresence_IN
        {
            get
            {
                return _NeutralPresence_IN;
            }
            set
            {
                _NeutralPresence_IN = value;
                OnPropertyChanged("NeutralPresence_IN");
            }
        }
        public bool DiffPresence_IN
        {
            get
            {
                return _DiffPresence_IN;
            }
            set
            {
                _DiffPresence_IN = value;
                OnPropertyChanged("DiffPresence_IN");
            }
        }
        #endregion

        #region "Properties dei parametri calcolati"

        public Double In_OUT
        {
            get
            {
                return _In_OUT;
            }
            set
            {
                _In_OUT = value;
                OnPropertyChanged("In_OUT");
            }
        }
        public Double Ir_OUT
        {
            get
            {
                return _Ir_OUT;
            }
            set
            {
                _Ir_OUT = value;
                OnPropertyChanged("Ir_OUT");
            }
        }

        public Double Tr_OUT
        {
            get
            {
                return _Tr_OUT;
            }
            set
            {
                _Tr_OUT = value;
                OnPropertyChanged("Tr_OUT");
            }
        }

        /// <summary>
        /// Set by RunPointsCalc from GetTRxReal and possibly raised to the phase curve's time at
        /// Irx_IN, so it can exceed Trx_IN.
        /// </summary>
        public Double Trx_OUT
        {
            get
            {
                return _Trx_OUT;
            }
            set
            {
                _Trx_OUT = value;
                OnPropertyChanged("Trx_OUT");
            }
        }

        /// <summary>
        /// Trx window from GetTrMinMax, rounded down to the typTR step, with the half-step margin
        /// kept on the upper end when it stays on the grid.
        /// </summary>
        public double TrxMin_OUT
        {
            get
            {
                return _TrxMin_OUT;
            }
            set
            {
                _TrxMin_OUT = value;
                OnPropertyChanged("TrxMin_OUT");
            }
        }

        public double TrxMax_OUT
        {
            get
            {
                return _TrxMax_OUT;
            }
            set
            {
                _TrxMax_OUT = value;
                OnPropertyChanged("TrxMax_OUT");
            }
        }


        public Double Im_OUT
        {
            get
            {
                return _Im_OUT;
            }
            set
            {
                _Im_OUT = value;
                OnPropertyChanged("Im_OUT");
            }
        }

        public Double Tm_OUT
        {
            get
            {
                return _Tm_OUT;
            }
            set
            {
                _Tm_OUT = value;
                OnPropertyChanged("Tm_OUT");
            }
        }
        public Double Tm_Min_OUT
        {
            get
            {
                return _Tm_Min_OUT;
            }
            set
            {
                _Tm_Min_OUT = value;
                OnPropertyChanged("Tm_Min_OUT");
            }
        }
        public Double Tm_Max_OUT
        {
            get
            {
                return _Tm_Max_OUT;
            }
            set
            {
                _Tm_Max_OUT = value;
                OnPropertyChanged("Tm_Max_OUT");
            }
        }

        public Double Ii_OUT
        {
            get
            {
                return _Ii_OUT;
            }
            set
            {
                _Ii_OUT = value;
                OnPropertyChanged("Ii_OUT");
            }
        }
        /// <summary>
        /// Instant delay that MakeCurveTC draws after DefineTimebyDelay maps it into Ti_Tot_OUT.
        /// </summary>
        public Double Ti_OUT
        {
            get
            {
                return _Ti_OUT;
            }
            set
            {
                _Ti_OUT = value;
                OnPropertyChanged("Ti_OUT");
            }
        }

        public Double I3_OUT
        {
            get
            {
                return _I3_OUT;
            }
            set
            {
                _I3_OUT = value;
                OnPropertyChanged("I3_OUT");
            }
        }
        /// <summary>
        /// Set from T3_IN in RunPointsCalc and again in DefineTimebyDelay, where a FixIstant rule
        /// may replace it.
        /// </summary>
        public Double T3_OUT
        {
            get
            {
                return _T3_OUT;
            }
            set
            {
                _T3_OUT = value;
                OnPropertyChanged("T3_OUT");
            }
        }

        public Boolean I2T_TC_OUT
        {
            get
            {
                return _I2T_TC_OUT;
            }
            set
            {
                _I2T_TC_OUT = value;
                OnPropertyChanged("I2T_TC_OUT");
            }
        }

        public Int32 N_OUT
        {
            get
            {
                return _N_OUT;
            }
            set
            {
                _N_OUT = value;
                OnPropertyChanged("N_OUT");
            }
        }

        public Double IG_OUT
        {
            get
            {
                return _IG_OUT;
            }
            set
            {
                _IG_OUT = value;
                OnPropertyChanged("IG_OUT");
            }
        }
        public Double TG_OUT
        {
            get
            {
                return _TG_OUT;
            }
            set
            {
                _TG_OUT = value;
                OnPropertyChanged("TG_OUT");
            }
        }
        public Double Tg_Min_OUT
        {
            get
            {
                return _Tg_Min_OUT;
            }
            set
            {
                _Tg_Min_OUT = value;
                OnPropertyChanged("Tg_Min_OUT");
            }
        }
        public Double Tg_Max_OUT
        {
            get
            {
                return _Tg_Max_OUT;
            }
            set
            {
                _Tg_Max_OUT = value;
                OnPropertyChanged("Tg_Max_OUT");
            }
        }
        public Boolean I2T_TG_OUT
        {
            get
            {
                return _I2T_TG_OUT;
            }
            set
            {
                _I2T_TG_OUT = value;
                OnPropertyChanged("I2T_TG_OUT");
            }
        }

        public bool ThermicEnabled_OUT
        {
            get
            {
                return _ThermicEnabled_OUT;
            }
            set
            {
                _ThermicEnabled_OUT = value;
                OnPropertyChanged("ThermicEnabled_OUT");
            }
        }
        public bool MagneticEnabled_OUT
        {
            get
            {
                return _MagneticEnabled_OUT;
            }
            set
            {
                _MagneticEnabled_OUT = value;
                OnPropertyChanged("MagneticEnabled_OUT");
            }
        }
        public bool InstantEnabled_OUT
        {
            get
            {
                return _InstantEnabled_OUT;
            }
            set
            {
                _InstantEnabled_OUT = value;
                OnPropertyChanged("InstantEnabled_OUT");
            }
        }
        public bool EarthFaultEnabled_OUT
        {
            get
            {
                return _EarthFaultEnabled_OUT;
            }
            set
            {
                _EarthFaultEnabled_OUT = value;
                OnPropertyChanged("EarthFaultEnabled_OUT");
            }
        }
        public bool NProtection_OUT
        {
            get
            {
                return _NProtection_OUT;
            }
            set
            {
                _NProtection_OUT = value;
                OnPropertyChanged("NProtection_OUT");
            }
        }
        public bool IDNProtection_OUT
        {
            get
            {
                return _IDNProtection_OUT;
            }
            set
            {
                _IDNProtection_OUT = value;
                OnPropertyChanged("IDNProtection_OUT");
            }
        }
        public Double IDN_OUT
        {
            get
            {
                return _IDN_OUT;
            }
            set
            {
                _IDN_OUT = value;
                OnPropertyChanged("IDN_OUT");
            }
        }
        public Double TDN_OUT
        {
            get
            {
                return _TDN_OUT;
            }
            set
            {
                _TDN_OUT = value;
                OnPropertyChanged("TDN_OUT");
            }
        }

        public bool MEM_T_OUT
        {
            get
            {
                return _MEM_T_OUT;
            }
            set
            {
                _MEM_T_OUT = value;
                OnPropertyChanged("MEM_T_OUT");
            }
        }

        /// <summary>
        /// Mapped magnetic delay. MakeCurveTC uses it for the flat step without I2T and as the end
        /// time of the I2T stretch.
        /// </summary>
        public Double Tm_Tot_OUT
        {
            get
            {
                return _Tm_Tot_OUT;
            }
            set
            {
                _Tm_Tot_OUT = value;
                OnPropertyChanged("Tm_Tot_OUT");
            }
        }
        /// <summary>
        /// Mapped stored magnetic time. In I2T mode MakeCurveTC drops to it at Im before the I2T
        /// stretch.
        /// </summary>
        public Double Tm_Tot_IN
        {
            get
            {
                return _Tm_Tot_IN;
            }
            set
            {
                _Tm_Tot_IN = value;
                OnPropertyChanged("Tm_Tot_IN");
            }
        }

        public Double Ti_Tot_OUT
        {
            get
            {
                return _Ti_Tot_OUT;
            }
            set
            {
                _Ti_Tot_OUT = value;
                OnPropertyChanged("Ti_Tot_OUT");
            }
        }

        /// <summary>
        /// Mapped thermal delay set by DefineTimebyDelay. No curve method here reads it.
        /// </summary>
        public Double Tr_Tot_OUT
        {
            get
            {
                return _Tr_Tot_OUT;
            }
            set
            {
                _Tr_Tot_OUT = value;
                OnPropertyChanged("Tr_Tot_OUT");
            }
        }

        public Double Tg_Tot_OUT
        {
            get
            {
                return _Tg_Tot_OUT;
            }
            set
            {
                _Tg_Tot_OUT = value;
                OnPropertyChanged("Tg_Tot_OUT");
            }
        }
        public Double Tg_Tot_IN
        {
            get
            {
                return _Tg_Tot_IN;
            }
            set
            {
                _Tg_Tot_IN = value;
                OnPropertyChanged("Tg_Tot_IN");
            }
        }
        public Double Icu
        {
            get
            {
                return _Icu;
            }
            set
            {
                _Icu = value;
                OnPropertyChanged("Icu");
            }
        }
        #endregion




    }
}
