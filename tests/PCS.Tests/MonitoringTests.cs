/*
 * Tests monitoring against a simulated breaker whose XML file the tests rewrite while the program
 * runs. Each test passes Pcs.Start and a step list to Ui.Drive; the list begins with Started,
 * which is Pcs.Connect's steps plus one that stores the main window in the main field for later
 * steps. Edit rewrites the device file between steps, Param finds a parameter by the tail of its
 * GUID, and Monitoring checks three monitoring conditions together.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace PCS.Tests
{
    /// <summary>Jobs 7 and 8: monitoring from the main window's Start/Stop, and reconnecting after a lost link.</summary>
    public class MonitoringTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own device file, and
        /// PCS_DEVICE points at it before the program starts.
        /// </summary>
        string breaker = Pcs.NewBreaker();
        frmMain main;
        string status;

        /// <summary>
        /// All three must hold (the window's lcMonitoring field, the controller's flag and no open
        /// frmWait), so a step does not pass while a wait window is still up.
        /// </summary>
        static bool Monitoring(frmMain main) => Ui.Field<bool>(main, "lcMonitoring") && cCommon.AppController.MonitoringInAction && Ui.Open<frmWait>() == null;

        string Shown(string label) => Ui.Field<Control>(main, label).Text;

        void Edit(Action<XElement> change)
        {
            var device = XDocument.Load(breaker);
            change(device.Root);
            device.Save(breaker);
        }

        /// <summary>
        /// The GUID is a fixed zero prefix plus the two-character suffix, so "05" matches
        /// 00000000-0000-0000-0000-000000000005; First throws if no Parameter has it.
        /// </summary>
        XElement Param(XElement root, string guid) => root.Descendants("Parameter").First(p => (string)p.Attribute("GUID") == "00000000-0000-0000-0000-0000000000" + guid);

        // Connect: the main window starts monitoring once the breaker's data is shown.
        Func<bool>[] Started() => Pcs.Connect().Concat(new Func<bool>[]
        {
            () => Monitoring(main = Ui.Open<frmMain>()),
        }).ToArray();

        [Fact]
        public void ValuesEditedInTheBreakerShowAtTheNextCyclesAndStopEndsTheLoop()
        {
            // The status text is recorded before the file is edited, so a changed status shows
            // that a new read happened. After Stop, parameter 05 is set to 9 before Start, so the
            // last step proves that restarted monitoring reads the breaker again.
            Ui.Drive(Pcs.Start, Started().Concat(new Func<bool>[]
            {
                () =>
                {
                    status = Shown("lblStatus");
                    Edit(d =>
                    {
                        Param(d, "05").SetAttributeValue("Value", "7");
                        Param(d, "20").SetAttributeValue("Value", "47");
                        d.Element("State").SetAttributeValue("Status", "Open");
                    });
                    return true;
                },
                () => Ui.Field<DataGridView>(main, "grdItems").Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[Ui.Field<DataGridViewColumn>(main, "colValue").Index].Value) == "7")
                    && Shown("lblTemperature").Contains("47") && Shown("lblStatus") != status && Shown("lblEnergyFlow") != ""
                    && Ui.Field<DataGridView>(main, "grdHarmonics").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).SequenceEqual(new[] { "H", "I1", "I2", "I3" }),
                () => { Ui.Click(main, "mnuStop_Click"); return true; },
                () => !Ui.Field<bool>(main, "lcMonitoring") && !cCommon.AppController.MonitoringInAction && Ui.Field<ToolStripItem>(main, "mnuStart").Enabled
                    && !Application.OpenForms.OfType<frmWaitFor>().Any(),
                () => { Edit(d => Param(d, "05").SetAttributeValue("Value", "9")); Ui.Click(main, "mnuStart_Click"); return true; },
                () => Monitoring(main) && Ui.Field<DataGridView>(main, "grdItems").Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[Ui.Field<DataGridViewColumn>(main, "colValue").Index].Value) == "9"),
            }).ToArray());
        }

        [Fact]
        public void TheSameBreakerPluggedBackResumesMonitoring()
        {
            // The test expects Port 5 in the file to bring up frmWaitRetry with monitoring paused.
            // Setting it back to 0 must close that window and resume monitoring without any
            // frmActionRetry.
            Ui.Drive(Pcs.Start, Started().Concat(new Func<bool>[]
            {
                () => { Edit(d => d.SetAttributeValue("Port", "5")); return true; },
                () => Ui.Open<frmWaitRetry>() != null && !cCommon.AppController.MonitoringInAction,
                () => { Edit(d => d.SetAttributeValue("Port", "0")); return true; },
                () => Ui.Open<frmWaitRetry>() == null && Monitoring(main) && Ui.Open<frmActionRetry>() == null,
            }).ToArray());
        }

        [Theory]
        [InlineData("SerialNumber", "SIM000002")]
        [InlineData("ObjectCode", "5383")]
        [InlineData("IsHP", "0")]
        public void AnotherBreakerOnTheLineIsRefusedAndMonitoringStops(string attribute, string value)
        {
            // Each case changes one identifying attribute in the same edit that restores Port 0.
            // The returning breaker must be refused with a non-empty message, and Cancel must
            // leave monitoring off.
            Ui.Drive(Pcs.Start, Started().Concat(new Func<bool>[]
            {
                () => { Edit(d => d.SetAttributeValue("Port", "5")); return true; },
                () => Ui.Open<frmWaitRetry>() != null,
                () => { Edit(d => { d.SetAttributeValue("Port", "0"); d.SetAttributeValue(attribute, value); }); return true; },
                () => Ui.Open<frmActionRetry>() != null,
                () =>
                {
                    var refused = Ui.Open<frmActionRetry>();
                    Assert.False(string.IsNullOrEmpty(Ui.Field<Control>(refused, "lblMessage").Text));
                    Ui.Field<Button>(refused, "cmdCancel").PerformClick();
                    return true;
                },
                () => Ui.Open<frmActionRetry>() == null && !Ui.Field<bool>(main, "lcMonitoring") && !cCommon.AppController.MonitoringInAction,
            }).ToArray());
        }
    }
}
