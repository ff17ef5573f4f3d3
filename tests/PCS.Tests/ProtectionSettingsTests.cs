/*
 * Tests reading, editing, writing, saving and loading protection settings and their trip curves.
 * ConnectAndRead creates a new breaker file, connects, reads the settings and then appends each
 * test's own steps. Edit types into the working grid, and Save and Load run the controller's curve
 * file actions. HP reads values back from the device file to confirm what was written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PCSMakeCurve;
using Xunit;
using R = PCSMakeCurve.CMakeCurve.ENResultRunPointsCalc;

namespace PCS.Tests
{
    /// <summary>Jobs 9-14, 26, 27: protection settings and trip curves of the connected breaker, from the main window.</summary>
    public class ProtectionSettingsTests
    {
        frmMain main;
        string breaker;
        static cAppController App => cCommon.AppController;

        /// <summary>
        /// Reads the named attribute of the HP element with the invariant culture, so "0.1" parses
        /// the same under any locale.
        /// </summary>
        static double HP(string file, string name) => double.Parse(XDocument.Load(file).Root.Element("HP").Attribute(name).Value, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Returns false for a null list. Points match within 1e-6 on both axes, so computed curve
        /// values compare safely.
        /// </summary>
        static bool Has(List<CPointCurve> points, double x, double y) => points != null && points.Any(p => Math.Abs(p.X - x) < 1e-6 && Math.Abs(p.Y - y) < 1e-6);

        bool Click(string handler) { Ui.Click(main, handler); return true; }

        /// <summary>Connects, waits for the monitoring, then reads the settings from the main window's command.</summary>
        Func<bool>[] ConnectAndRead(params Func<bool>[] more)
        {
            breaker = Pcs.NewBreaker();
            // Assigns breaker before the steps are built, so a test that edits the device file
            // must call this first.
            return Pcs.Connect().Concat(new Func<bool>[]
            {
                () => (main = Ui.Open<frmMain>()) != null && Ui.Field<bool>(main, "lcMonitoring") && Click("mnuReadHP_Click"),
                () => Ui.Messages.Contains(Pcs.Text("IDS_OK_GETHPDATA")) && Ui.Open<frmWait>() == null,
            }).Concat(more).ToArray();
        }

        /// <summary>Types a value into the working grid's row of a setting, as a user edits the cell.</summary>
        bool Edit(string setting, object value)
        {
            var grid = Ui.Field<DataGridView>(main, "grdWorking");
            // Finds the row by the first string in its Tag and sets the value cell. Setting Value
            // raises CellValueChanged, as a user edit would. First throws if no row has that
            // setting.
            grid.Rows.Cast<DataGridViewRow>().First(r => ((string[])r.Tag)[0] == setting).Cells[1].Value = value;
            return true;
        }

        string Save(string file)
        {
            Assert.True(App.RunAction(cCommon.enRunAction.CMakeCurveSaveData, new Dictionary<cCommon.enTypeObject, object> { { cCommon.enTypeObject.File2Save, file } }));
            return file;
        }

        // As frmMain's curve load command after its file dialog, posted to the main window (its messages are modal).
        bool Load(string file)
        {
            loaded = null;
            // The load can show modal messages, so it is posted to the main window. Its result
            // lands in loaded later.
            main.BeginInvoke((MethodInvoker)delegate { loaded = App.RunAction(cCommon.enRunAction.CMakeCurveLoadData, new Dictionary<cCommon.enTypeObject, object> { { cCommon.enTypeObject.File2Load, file } }); });
            return true;
        }

        /// <summary>
        /// Null means the posted load has not finished yet, so steps can tell "still running" from
        /// a true or false result.
        /// </summary>
        bool? loaded;

        [Fact]
        public void ReadDrawsTheBreakersReferenceAndWorkingCurves()
        {
            Ui.Drive(Pcs.Start, ConnectAndRead());
            var tc = Ui.Field<List<CPointCurve>[]>(main, "lcRefCurves")[0];
            // The first point of the thermal curve is at Ir 160 times Const1_21.
            Assert.Equal(160 * CMakeCurve.Const1_21, tc.First().X, 6);
            Assert.Equal(0.11, App.CMakeCurve.Tm_Tot_OUT, 6);
            Assert.True(Has(tc, 1600, 0.11), "magnetic step at Im 1600 A with Tm 0.1 s, 0.11 s by the family's delay table");
            Assert.True(Has(tc, 1600, 1), "the drop at Im steps through the time grid below 10 s");
            Assert.True(Has(Ui.Field<List<CPointCurve>[]>(main, "lcRefCurves")[1], 80, 0.2), "earth-fault step at Ig 80 A with Tg 0.2 s");
            Assert.Equal(36000, tc.Max(p => p.X));
            Assert.Equal("", Ui.Field<Label>(main, "lblRefResult").Text);
            // The working curve starts as a copy of the reference, so both have the same number of
            // points.
            Assert.Equal(tc.Count, Ui.Field<List<CPointCurve>[]>(main, "lcWorkCurves")[0].Count);
            Assert.Equal(960, App.CMakeCurve.Irx_IN);
            Assert.Equal(4, App.CMakeCurve.Trx_IN);
            Assert.Contains(Ui.Field<DataGridView>(main, "grdWorking").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "Ir" && (double)r.Cells[1].Value == 160);
        }

        [Fact]
        public void EditedIrIsWrittenAfterConfirmAndPinThenReadBack()
        {
            Ui.Answer = DialogResult.Yes;
            try
            {
                // Im is set to 960 first, and each edit step waits for the previous value to reach
                // the working curve. The working curve then starts at 128 times Const1_21 while
                // the reference Ir_IN stays 160 until the write. The frmDataSent step also checks
                // that its client area is as wide as its table panel.
                Ui.Drive(Pcs.Start, ConnectAndRead(
                    () => Edit("Im_IN", 960.0),
                    () => App.CMakeCurveWorking.Im_OUT == 960 && Edit("Ir_IN", 128.0),
                    () => App.CMakeCurveWorking.Ir_OUT == 128 && Ui.Field<List<CPointCurve>[]>(main, "lcWorkCurves")[0] != null,
                    () => Math.Abs(Ui.Field<List<CPointCurve>[]>(main, "lcWorkCurves")[0].First().X - 128 * CMakeCurve.Const1_21) < 1e-6 && App.CMakeCurve.Ir_IN == 160 && Click("mnuWriteHP_Click"),
                    () => Ui.Open<frmDataSent>() is frmDataSent sent && sent.ClientSize.Width >= Ui.Field<Control>(sent, "tableLayoutPanel3").Width && Run(sent, "cmdOk_Click"),
                    () => Ui.Open<frmInsPwd>() is frmInsPwd pin && Run(pin, "cmdOK_Click", "12345"),
                    () => HP(breaker, "Ir") == 128 && Ui.Open<frmWait>() == null,
                    () => Click("mnuReadHP_Click"),
                    () => Ui.Messages.Count(m => m == Pcs.Text("IDS_OK_GETHPDATA")) == 2 && Ui.Open<frmWait>() == null));
            }
            finally
            {
                Ui.Answer = DialogResult.OK;
            }
            Assert.Contains(Pcs.Text("IDS_QUESTION_WRITE"), Ui.Messages);
            // Reading the settings back after the write moves the new Ir of 128 into the reference
            // curve.
            Assert.Equal(128, App.CMakeCurve.Ir_IN);
            Assert.Equal(128 * CMakeCurve.Const1_21, Ui.Field<List<CPointCurve>[]>(main, "lcRefCurves")[0].First().X, 6);
            Assert.Equal(960, HP(breaker, "Im"));
        }

        static bool Run(Form form, string handler, string pin = null)
        {
            if (pin != null) Ui.Field<TextBox>(form, "txtPwd").Text = pin;
            Ui.Click(form, handler);
            return true;
        }

        [Fact]
        public void UndoSaveAndLoadOfTheWorkingCurve()
        {
            string file = Path.Combine(Path.GetTempPath(), "PCS_Curve_" + Guid.NewGuid().ToString("N") + ".xml");
            // After Undo, Ir_IN returns to 160. A save under /proc must fail, because no file can
            // be created there. Loading the saved file then restores the Ir_OUT of 128.
            Ui.Drive(Pcs.Start, ConnectAndRead(
                () => Edit("Im_IN", 960.0),
                () => App.CMakeCurveWorking.Im_OUT == 960 && Edit("Ir_IN", 128.0),
                () => App.CMakeCurveWorking.Ir_OUT == 128 && Save(file) != null && Click("mnuCurveUndo_Click"),
                () => App.CMakeCurveWorking.Ir_IN == 160 && Ui.Field<List<CPointCurve>[]>(main, "lcWorkCurves")[0] != null
                    && !App.RunAction(cCommon.enRunAction.CMakeCurveSaveData, new Dictionary<cCommon.enTypeObject, object> { { cCommon.enTypeObject.File2Save, "/proc/PCS_curve.xml" } }),
                () => Load(file),
                () => loaded == true && App.CMakeCurveWorking.Ir_OUT == 128));
            Assert.Equal(128 * CMakeCurve.Const1_21, Ui.Field<List<CPointCurve>[]>(main, "lcWorkCurves")[0].First().X, 6);
            Assert.Equal(160, App.CMakeCurve.Ir_IN);
            // The file's Icu is the breaker's (its Icu item, 36 kA): loaded without the Icu information.
            Assert.Equal(new[] { Pcs.Text("IDS_OK_GETHPDATA") }, Ui.Messages);
            // The saved curve file records its creator and the breaker's object code, which later
            // loads check.
            var saved = XDocument.Load(file).Root;
            Assert.Equal("PCS", saved.Element("Creator").Value);
            Assert.Equal("5382", saved.Element("CodeObj").Value);
        }

        [Fact]
        public void FactoryResetRestoresTheDefaultsAndTheDefaultPinMustBeChangedBeforeAWrite()
        {
            Ui.Answer = DialogResult.Yes;
            try
            {
                // The reset needs the PIN. The write after it must be stopped with the
                // must-change-PIN message, because the reset restores the default password.
                Ui.Drive(Pcs.Start, ConnectAndRead(
                    () => Click("mnuFactoryReset_Click"),
                    () => Ui.Open<frmInsPwd>() is frmInsPwd pin && Run(pin, "cmdOK_Click", "12345"),
                    () => Ui.Messages.Contains(Pcs.Text("IDS_OK_SETFACTORYRESET")) && Ui.Open<frmWait>() == null,
                    () => Click("mnuWriteHP_Click"),
                    () => Ui.Open<frmDataSent>() is frmDataSent sent && Run(sent, "cmdOk_Click"),
                    () => Ui.Messages.Contains(Pcs.Text("IDS_MUST_CHANGE_PIN"))));
            }
            finally
            {
                Ui.Answer = DialogResult.OK;
            }
            // PCS.DB for 5382: Tr 3 s, Isd 6 x Ir, Tsd 0.1 s, Ii 12 x In; the password back to its default.
            Assert.Equal(960, HP(breaker, "Im"));
            Assert.Equal(3, HP(breaker, "Tr"));
            // The factory reset puts the customer password back to "99999", the value that
            // triggers the PIN change.
            Assert.Equal("99999", XDocument.Load(breaker).Root.Element("CustomerPassword").Value);
            Assert.Equal(960, App.CMakeCurve.Im_IN);
            Assert.True(Has(Ui.Field<List<CPointCurve>[]>(main, "lcRefCurves")[0], 960, App.CMakeCurve.Tm_Tot_OUT), "reference curve redrawn with the default Im");
        }

        [Fact]
        public void SettingOutOfRangeShowsItsWarningAndCurveFilesOfAnotherBreakerAreRefused()
        {
            string file = Path.Combine(Path.GetTempPath(), "PCS_Curve_" + Guid.NewGuid().ToString("N") + ".xml");
            var refused = new List<string>();
            XDocument original = null;
            // An Ir of 50 must raise the IrOutOfRange warning. The curve is then saved and kept as
            // the source for each altered copy.
            var steps = new List<Func<bool>>
            {
                () => Edit("Ir_IN", 50.0),
                () => Ui.Field<Label>(main, "lblWarning").Text.Contains(R.IrOutOfRange.ToString()) && Save(file) != null && (original = XDocument.Load(file)) != null,
            };
            // Another rating, another program, a differential breaker's file, another breaker's object code (0x1234), none.
            foreach (var change in new (string Element, string Value)[] { ("In_IN", "100"), ("Creator", "Other"), ("DiffPresence_IN", "true"), ("CodeObj", "4660"), ("CodeObj", "0") })
            {
                // Declared inside the loop, so each pair of lambdas shares its own counter. The
                // change loop variable is captured per iteration in the same way.
                int before = 0;
                steps.Add(() =>
                {
                    var other = new XDocument(original);
                    other.Root.Element(change.Element).Value = change.Value;
                    other.Save(file);
                    before = Ui.Messages.Count;
                    return Load(file);
                });
                steps.Add(() =>
                {
                    // Waits until the posted load has returned false and a new message exists,
                    // then keeps that message as this file's refusal.
                    if (loaded != false || Ui.Messages.Count == before) return false;
                    refused.Add(Ui.Messages.Last());
                    return true;
                });
            }
            // Must come before the device edit below, because ConnectAndRead creates the breaker
            // file that the edit changes.
            Func<bool>[] run = ConnectAndRead(steps.ToArray());
            // This breaker tells no Icu (its item hidden): a file without object code cannot be checked against it.
            var device = XDocument.Load(breaker);
            device.Descendants("Parameter").Single(p => p.Attribute("GUID").Value.EndsWith("0034")).Parent.SetAttributeValue("Visible", "0");
            device.Save(breaker);
            Ui.Drive(Pcs.Start, run);
            // The five refusals come in loop order. 4660 is 0x1234, so the incompatibility text is
            // formatted with "1234" and the breaker's "1506".
            Assert.Equal(new[] { Pcs.Text("IDS_ERROR_LOAD_XML_HP_IN"), Pcs.Text("IDS_ERROR_LOAD_XML_HP_FORMAT"), Pcs.Text("IDS_ERROR_LOAD_XML_HP_SRC_DIFF"), string.Format(Pcs.Text("IDS_SWS10_NOT_COMPATIBLE"), "1234", "1506"), Pcs.Text("IDS_ERROR_IMPORT_XML") }, refused);
            // None of the refused files changed the working curve, so Ir_IN keeps the edited 50.
            Assert.Equal(50, App.CMakeCurveWorking.Ir_IN);
        }

        [Fact]
        public void S10CrossReferenceGivesTheReplacementItsRatingsAndStampsSavedCurves()
        {
            string file = Path.Combine(Path.GetTempPath(), "PCS_Curve_" + Guid.NewGuid().ToString("N") + ".xml");
            var s10 = new List<cValueDescription>();
            var ratings = new List<cValueDescription>();
            breaker = Pcs.NewBreaker();
            // While the breaker is monitored, its library is open for the curve of the replacement.
            Func<bool>[] run = Pcs.Connect().Concat(new Func<bool>[] { () =>
            {
                // 0x1103 must map to exactly one replacement, 0x1506.
                Assert.True(App.GetDeviceS10FromNotS10(0x1103, ref s10));
                Assert.Equal(new object[] { 0x1506 }, s10.Select(d => d.Value).ToArray());
                Assert.True(App.GetDeviceInS10FromNotS10(0x1506, 160, ref ratings));
                Assert.True(App.SetDevS10Current(0x1506, 160));
                Save(file);
                // The replacement's working curve: without an instantaneous setting its time is T3's (0.02 s).
                List<CPointCurve> tc = null, tg = null, idn = null;
                bool range = false;
                double min = 0, max = 0;
                Assert.True(App.PopolateDataChart4OldDeviceWorking(ref tc, ref tg, ref idn, ref range, ref min, ref max));
                Assert.Equal(0.02, App.CMakeCurveWorking.Ti_OUT);
                // An unknown code still returns true, but it leaves the list empty, which the
                // later Assert.Empty checks.
                Assert.True(App.GetDeviceS10FromNotS10(0x9999, ref s10));
                return true;
            } }).ToArray();
            var device = XDocument.Load(breaker);
            // Renaming the Ii parameter to T3 before the program starts leaves no instantaneous
            // setting, so the replacement's Ti_OUT comes from T3's 0.02 s.
            device.Descendants("Parameter").Single(p => (string)p.Attribute("HP") == "Ii").SetAttributeValue("HP", "T3");
            device.Save(breaker);
            Ui.Drive(Pcs.Start, run);
            Assert.Empty(s10);
            Assert.Equal(new object[] { 100, 160 }, ratings.Select(r => r.Value).ToArray());
            // 5382 is 0x1506, the code passed to SetDevS10Current before the save.
            Assert.Equal("5382", XDocument.Load(file).Root.Element("CodeObj").Value);
        }
    }
}
