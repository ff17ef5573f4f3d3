/*
 * Tests the off-line mode with no breaker attached. UpToOffLineForm opens the main window's
 * off-line command and picks brand BT, then each test fills or leaves frmOffLine. Clicks whose
 * handlers open modal windows are posted through Run, so a step can return while the window waits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCSMakeCurve;
using Xunit;

namespace PCS.Tests
{
    /// <summary>Job 23: work off-line, from the main window's off-line command, with no breaker attached.</summary>
    public class OffLineTests
    {
        frmMain main;

        public OffLineTests()
        {
            // Runs before each test, replacing any device file left by other classes with a temp
            // path that these tests never write.
            Environment.SetEnvironmentVariable("PCS_DEVICE", Path.Combine(Path.GetTempPath(), "PCS_NoBreaker.xml"));
        }

        // Main window → off-line command → brand BT chosen in frmSelectBrand.
        Func<bool>[] UpToOffLineForm() => new Func<bool>[]
        {
            () => (main = Ui.Open<frmMain>()) != null && Run(() => Ui.Click(main, "mnuOffLine_Click")),
            () => Ui.Open<frmSelectBrand>() != null && Run(() => Ui.Click(Ui.Open<frmSelectBrand>(), "cmdBrandBT_Click")),
            () => Ui.Open<frmOffLine>() != null,
        };

        static bool Run(Action click)
        {
            // BeginInvoke posts the click to the form's message loop and returns at once. Without
            // it, a handler that shows a modal window would keep the step from returning.
            Ui.Open<Form>().BeginInvoke(click);
            return true;
        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, so the form's handlers react as they
        /// would to a user's pick.
        /// </summary>
        static void Choose(frmOffLine form, string combo, int index) => Ui.Field<ComboBox>(form, combo).SelectedIndex = index;

        [Fact]
        public void CatalogueDeviceOf6Point5kAShowsItsCurvesUpToIcu6500AThenOffLineIsLeft()
        {
            Ui.Answer = DialogResult.Yes;
            try
            {
                Ui.Drive(Pcs.Start, UpToOffLineForm().Concat(new Func<bool>[]
                {
                    () =>
                    {
                        var form = Ui.Open<frmOffLine>();
                        // The device is found by hardware ID 4355 rather than by a fixed index, so
                        // a change in catalogue order does not pick another item.
                        Choose(form, "cmbDevice", Ui.Field<List<cItemCatalogue>>(form, "lcItems").FindIndex(i => i.ID_HWs.Contains(4355)));
                        Choose(form, "cmbIN", 0);
                        Choose(form, "cmbICU", 0);
                        Choose(form, "cmbI3", 0);
                        return Run(() => Ui.Click(form, "cmdNext_Click"));
                    },
                    () => Ui.Field<bool>(main, "lcOffLine") && Ui.Field<List<CPointCurve>[]>(main, "lcRefCurves")[0] != null && Ui.Open<frmWait>() == null,
                    () =>
                    {
                        var device = cCommon.AppController.DeviceData;
                        Assert.True(device.IsOffLine);
                        Assert.Equal(4355, device.ObjectCode);
                        Assert.Equal(6500, device.IcuMin);
                        Assert.Equal(6500, cCommon.AppController.CMakeCurveWorking.Icu);
                        // The reference curve's largest X equals the Icu of 6500, so the curve
                        // stops at the breaking capacity.
                        Assert.Equal(6500, Ui.Field<List<CPointCurve>[]>(main, "lcRefCurves")[0].Max(p => p.X));
                        Assert.NotEmpty(Ui.Field<DataGridView>(main, "grdWorking").Rows);
                        Assert.True(Ui.Field<ToolStripMenuItem>(main, "mnuExitOffLine").Enabled);
                        Assert.False(Ui.Field<ToolStripMenuItem>(main, "mnuReadHP").Enabled);
                        Assert.False(Ui.Field<ToolStripMenuItem>(main, "mnuStart").Enabled);
                        return Run(() => Ui.Click(main, "mnuExitOffLine_Click"));
                    },
                    () => !Ui.Field<bool>(main, "lcOffLine") && Ui.Field<ToolStripMenuItem>(main, "mnuOffLine").Enabled,
                }).ToArray());
            }
            finally
            {
                // Ui.Answer is static, so restoring it in finally keeps a failed step from leaving
                // Yes for the next test.
                Ui.Answer = DialogResult.OK;
            }
            Assert.Equal(new[] { Pcs.Text("IDS_DISCONNECT_OFFLINE") }, Ui.Messages);
        }

        [Fact]
        public void EmptyChoiceIsRefusedAndCancelLeavesMainWindowOnLine()
        {
            // Next with nothing chosen must record a message and keep the form open. Setting
            // DialogResult closes the modal form as its Cancel would.
            Ui.Drive(Pcs.Start, UpToOffLineForm().Concat(new Func<bool>[]
            {
                () => Run(() => Ui.Click(Ui.Open<frmOffLine>(), "cmdNext_Click")),
                () => Ui.Messages.Count > 0 && Ui.Open<frmOffLine>() != null,
                () => { Ui.Open<frmOffLine>().DialogResult = DialogResult.Cancel; return true; },
                () => Ui.Open<frmOffLine>() == null,
            }).ToArray());
            Assert.Equal(new[] { Pcs.Text("IDS_ERROR_PARAM_OFFLINE") }, Ui.Messages);
            Assert.False(Ui.Field<bool>(main, "lcOffLine"));
            Assert.False(Ui.Field<ToolStripMenuItem>(main, "mnuExitOffLine").Enabled);
        }
    }
}
