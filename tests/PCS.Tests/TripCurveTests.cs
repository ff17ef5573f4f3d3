/*
 * Builds trip-curve calculators directly with fixed axis lists, a residual table and a set of
 * parameter limits. It then checks the results of RunPointsCalc: the phase (tc), earth-fault (tg)
 * and residual (idn) point lists, the result codes and the corrected output settings. The order
 * each test follows is: construct, set ListLimit and call LoadLimit with 100, set every _IN value,
 * call ReverseCorrect, then run. Changing an input after that order, as the I2t and clone tests
 * do, is followed by another ReverseCorrect before running.
 */
using System.Collections.Generic;
using System.Linq;
using Calravia.ModBusLibrary;
using PCSMakeCurve;
using CParameter_HP = PCSMakeCurve.CParameter_HP;
using Xunit;
using T = PCSMakeCurve.CParameter_HP.ENTypeParameter;
using R = PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc;

namespace PCS.Tests
{
    /// <summary>Job 10: the trip curves, through PCSMakeCurve as the controller calls it.</summary>
    public class TripCurveTests
    {
        /// <summary>
        /// Builds one limit entry; unless given, the range defaults to 0 to 10000.
        /// </summary>
        static CParameter_HP Limit(T type, double min, double max, double step, double rangeMin = 0, double rangeMax = 10000)
            => new CParameter_HP { TypeParameter = type, ValueMin = min, ValueMax = max, Step = step, RangeMin = rangeMin, RangeMax = rangeMax };

        /// <summary>
        /// Limits for Ir, Im, Ii, Tr, Tm, N, Ig and Tg, plus single values for the residual current
        /// (300) and its delay (1000).
        /// </summary>
        static List<CParameter_HP> Limits() => new List<CParameter_HP>
        {
            Limit(T.typIR, 0.4, 1, 1), Limit(T.typIM, 1.5, 10, 10), Limit(T.typII, 1.5, 15, 10),
            Limit(T.typTR, 3000, 144000, 1000), Limit(T.typTM, 50, 500, 10), Limit(T.typN, 50, 100, 50),
            Limit(T.typIG, 0.2, 1, 1), Limit(T.typTG, 100, 1000, 10),
            new CParameter_HP { TypeParameter = T.typIDN, SingleValue = 300 }, new CParameter_HP { TypeParameter = T.typTDN, SingleValue = 1000 },
        };

        /// <summary>
        /// One residual table with T = 1, whose trip points step from (0.3, 10) down to (0.3, 1)
        /// and run on to (100, 1).
        /// </summary>
        static List<cConstantDiff> DiffTables() => new List<cConstantDiff>
        {
            new cConstantDiff { T = 1, PointsTrip = { new cConstantDiff_Points { Points = {
                new cConstantDiff_Point { X = 0.3, Y = 10 }, new cConstantDiff_Point { X = 0.3, Y = 1 }, new cConstantDiff_Point { X = 100, Y = 1 } } } } },
        };

        // As cAppController.ListsAndLog.cs CMakeCurve_InitData / InsertNewData and cAppController.ChartDataAndAsync.cs do it.
        static CMakeCurve Breaker(CFamilyDevice family = null, List<CParameter_HP> limits = null)
        {
            // LoadLimit takes 100 here, the same as In_IN below, and the range checks in the tests
            // read the limits against it.
            limits = limits ?? Limits();
            var curve = new CMakeCurve(new List<double> { 1, 10, 100, 1000 }, new List<double> { 10, 100, 1000, 10000 }, family, DiffTables());
            curve.ListLimit = limits;
            curve.LoadLimit(limits, 100);
            curve.In_IN = 100; curve.Ir_IN = 100; curve.Tr_IN = 10;
            curve.Im_IN = 600; curve.Tm_IN = 0.1; curve.TmxNoI2T_IN = 0.1; curve.I2T_TC_IN = false;
            curve.Ii_IN = 1000; curve.I3_IN = 1500; curve.T3_IN = 0.01; curve.N_IN = 100;
            curve.Ig_IN = 50; curve.Tg_IN = 0.2; curve.TgxNoI2T_IN = 0.2; curve.I2T_TG_IN = false;
            curve.IDN_IN = 0.3; curve.TDN_IN = 1;
            curve.ThermicEnabled_IN = curve.MagneticEnabled_IN = curve.InstantEnabled_IN = true;
            curve.EarthFaultEnabled_IN = curve.NProtection_IN = curve.IDNProtection_IN = true;
            // Derives dependent inputs such as TmxI2T_IN and TgxI2T_IN from the settings just set;
            // without it the run would use values from before these settings.
            curve.ReverseCorrect();
            return curve;
        }

        static R Run(CMakeCurve curve, out List<CPointCurve> tc, out List<CPointCurve> tg, out List<CPointCurve> idn)
        {
            // The lists are passed by ref and start null, so a list the run does not produce stays
            // null, as the residual test relies on.
            tc = tg = idn = null;
            return curve.RunPointsCalc(ref tc, ref tg, ref idn, 0, 0);
        }

        /// <summary>
        /// X is matched exactly, while Y is matched within 1e-9 to allow for floating-point error
        /// in computed times.
        /// </summary>
        static bool Has(List<CPointCurve> points, double x, double y) => points.Any(p => p.X == x && System.Math.Abs(p.Y - y) < 1e-9);

        /// <summary>
        /// The phase curve starts at 121, which is 1.21 × Ir 100 (the same Const1_21 factor the
        /// clone test uses). Steps appear at Im 600 with Tm 0.1 and at I3 1500 with T3 0.01. The
        /// earth curve starts at Ig 50 with Tg 0.2, and the residual curve holds (0.3, 1).
        /// </summary>
        [Fact]
        public void RatedBreakerGivesPhaseEarthAndResidualCurves()
        {
            var curve = Breaker();
            Assert.Equal(R.Success, Run(curve, out var tc, out var tg, out var idn));
            Assert.Equal(121, tc.First().X);
            Assert.True(Has(tc, 600, 0.1), "magnetic step at Im with Tm");
            Assert.True(Has(tc, 1500, 0.01), "fixed instantaneous step at I3 with T3");
            Assert.Equal(50, tg.First().X);
            Assert.True(Has(tg, 50, 0.2));
            Assert.True(Has(idn, 0.3, 1));
            Assert.Equal(100, curve.Ir_OUT);
        }

        [Fact]
        public void MissingRatingOrLimitIsReported()
        {
            var noIn = Breaker();
            noIn.In_IN = 0;
            // A zero rating is caught by the run before any curve is built.
            Assert.Equal(R.InNotDefined, Run(noIn, out _, out _, out _));

            var limits = Limits().Where(l => l.TypeParameter != T.typIM).ToList();
            // Only Im is missing, so LoadLimit names Im. The empty list below lacks every limit
            // and yields the Ir code, so Ir is looked for before Im.
            Assert.Equal(R.LimitImNotFound, new CMakeCurve().LoadLimit(limits, 100));
            Assert.Equal(R.LimitIrNotFound, new CMakeCurve().LoadLimit(new List<CParameter_HP>(), 100));

            var empty = Breaker();
            // LoadLimit already succeeded in Breaker. Emptying ListLimit afterwards is caught at
            // run time, so the run reads ListLimit itself.
            empty.ListLimit = new List<CParameter_HP>();
            Assert.Equal(R.LimitDataNotFound, Run(empty, out _, out _, out _));
        }

        [Fact]
        public void SettingsOutOfRangeAreRefusedAndOthersRoundedToTheirStep()
        {
            var lowIr = Breaker();
            // With In 100, Ir 30 lies below the IR minimum of 0.4 × 100 = 40.
            lowIr.Ir_IN = 30;
            Assert.Equal(R.IrOutOfRange, Run(lowIr, out _, out _, out _));

            var highIm = Breaker();
            // Im 1100 is past the IM maximum of 10 × Ir 100 = 1000.
            highIm.Im_IN = 1100;
            Assert.Equal(R.ImOutOfRange, Run(highIm, out _, out _, out _));

            var longTg = Breaker();
            // Tg 2 is refused while the 0.2 used elsewhere is accepted; the TG limit is 100 to
            // 1000.
            longTg.Tg_IN = 2;
            Assert.Equal(R.TgOutOfRange, Run(longTg, out _, out _, out _));

            var offStep = Breaker();
            // A value inside the range but off the step is not refused; the run brings 655 to 650
            // in Im_OUT.
            offStep.Im_IN = 655;
            Assert.Equal(R.Success, Run(offStep, out _, out _, out _));
            Assert.Equal(650, offStep.Im_OUT);
        }

        [Fact]
        public void I2tMovesTheShortDelayAndEarthFaultTimes()
        {
            var off = Breaker();
            Assert.Equal(R.Success, Run(off, out var tcOff, out _, out _));
            // Without I2t, no point at (600, 0.4) exists, so finding it later shows the I2t
            // effect.
            Assert.False(Has(tcOff, 600, 0.4));

            var on = Breaker();
            on.I2T_TC_IN = true;
            on.Tm_IN = 0.1;
            on.I2T_TG_IN = true;
            on.Tg_IN = 0.2;
            on.ReverseCorrect();
            // 0.4 equals 0.1 × (12 × 100 / 600)², Tm scaled from 12 × Ir to Im. 28.8 equals 0.2 ×
            // 12².
            Assert.Equal(0.4, on.TmxI2T_IN, 6);
            Assert.Equal(28.8, on.TgxI2T_IN, 6);
            Assert.Equal(R.Success, Run(on, out var tcOn, out _, out _));
            Assert.True(Has(tcOn, 600, 0.4), "I2t step at Im uses the time scaled from 12 x Ir");
            Assert.DoesNotContain(tcOn, p => double.IsNaN(p.Y));
        }

        /// <summary>
        /// The family's Magnetic rules map read times to real times. Tm 0.1 lies between the read
        /// values 0.05 and 0.2, and the test expects the upper row's 0.25. The Istant rule of type
        /// Fix gives 0.03 whatever is set.
        /// </summary>
        [Fact]
        public void FamilyDelayTableGivesTheRealTimes()
        {
            var family = new CFamilyDevice { IdFamily = 1, ProtectionRules = {
                new CFamilyDeviceProtection { ProtectonType = CFamilyDeviceProtection.ENProtectonType.Magnetic, Rules = {
                    new CFamilyDeviceProtectionValue { ReadValue = 0.05, RealValue = 0.07 },
                    new CFamilyDeviceProtectionValue { ReadValue = 0.2, RealValue = 0.25 } } },
                new CFamilyDeviceProtection { ProtectonType = CFamilyDeviceProtection.ENProtectonType.Istant, Rules = {
                    new CFamilyDeviceProtectionValue { CompareType = CFamilyDeviceProtectionValue.ENCompareType.Fix, RealValue = 0.03 } } } } };
            var curve = Breaker(family);
            Assert.Equal(R.Success, Run(curve, out var tc, out _, out _));
            Assert.Equal(0.25, curve.Tm_Tot_OUT, 6);
            Assert.True(Has(tc, 600, 0.25));
            Assert.Equal(0.03, curve.Ti_Tot_OUT, 6);
        }

        [Fact]
        public void ResidualSettingsAndTheirDelays()
        {
            var curve = Breaker();
            // The single typIDN value 300 is offered as 0.3, and for it only the delay 1 from the
            // typTDN value 1000.
            Assert.Equal(new List<double> { 0.3 }, curve.ListIDN);
            Assert.Equal(new List<double> { 1 }, curve.GetIDN(0.3));
            Assert.Empty(curve.GetIDN(0.03));

            // A delay of 3 is not among those offered for 0.3, and the run then leaves the
            // residual list null.
            curve.TDN_IN = 3;
            List<CPointCurve> idn = null, tc = null, tg = null;
            curve.RunPointsCalc(ref tc, ref tg, ref idn, 0, 0);
            Assert.Null(idn);
        }

        /// <summary>
        /// The clone takes new settings and gives its own result while the reference keeps Ir 100.
        /// Both still hold the same ListLimit instance, so changing the limits through one changes
        /// them for both.
        /// </summary>
        [Fact]
        public void WorkingCloneChangesApartFromTheReference()
        {
            var reference = Breaker();
            Run(reference, out _, out _, out _);
            var working = (CMakeCurve)reference.Clone();
            working.Ir_IN = 80;
            working.ReverseCorrect();
            Assert.Equal(R.Success, Run(working, out var tc, out _, out _));
            Assert.Equal(80, working.Ir_OUT);
            Assert.Equal(100, reference.Ir_IN);
            // The first phase point follows the new Ir: 80 × Const1_21.
            Assert.Equal(80 * CMakeCurve.Const1_21, tc.First().X, 6);
            Assert.Same(reference.ListLimit, working.ListLimit);
        }
    }
}
