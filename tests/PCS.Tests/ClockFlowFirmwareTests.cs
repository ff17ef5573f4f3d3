/*
 * Each test drives the real main window, step by step, against a breaker simulated by an XML file,
 * then checks the messages shown and what was written back to that file. Every test first makes a
 * fresh breaker file with Pcs.NewBreaker and sometimes edits it with Edit. It then passes
 * Pcs.Start and an array of steps to Ui.Drive, usually the Pcs.Connect steps followed by its own.
 * Each step is a Func<bool> that either tests a condition or performs an action. Click always
 * returns true, so an action can end a && chain and runs only once the conditions before it hold.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calravia.ModBusLibrary;
using DevExpress.XtraEditors;
using Xunit;

namespace PCS.Tests
{
    /// <summary>Jobs 24, 15, 25 from the main window against the simulated breaker: clock, energy flow, firmware update.</summary>
    public class ClockFlowFirmwareTests
    {
        /// <summary>
        /// Looked up again through Ui.Open on every read, so a step always sees the window as it is
        /// now; it is null while the window is not open, which the first Identify step checks.
        /// </summary>
        static frmMain Main => Ui.Open<frmMain>();

        /// <summary>Connected, the jobs' wait dialogs closed and the monitoring loop running.</summary>
        static bool Monitoring() => cCommon.AppController.MonitoringInAction && Ui.Open<frmWait>() == null;

        /// <summary>
        /// Always true, so that in a &amp;&amp; chain the click happens only after every earlier
        /// operand has held.
        /// </summary>
        static bool Click(Form form, string handler)
        {
            Ui.Click(form, handler);
            return true;
        }

        /// <summary>
        /// Reloads the file from disk on each call, so it sees what the breaker saved; it throws if
        /// Clock or its OffsetSeconds attribute is missing.
        /// </summary>
        static string Clock(string file) => XDocument.Load(file).Root.Element("Clock").Attribute("OffsetSeconds").Value;

        /// <summary>
        /// Matches by the end of the GUID text; Single throws when no parameter or more than one
        /// parameter matches.
        /// </summary>
        static XElement Parameter(string file, string guidEnd) => XDocument.Load(file).Descendants("Parameter").Single(p => p.Attribute("GUID").Value.EndsWith(guidEnd));

        static string DeviceTime() => Ui.Field<Label>(Ui.Open<frmUpdDate>(), "lblDeviceDateTime").Text;

        /// <summary>
        /// Loads, changes and saves the whole file. Most tests call it before Pcs.Start; one calls
        /// it mid-run to stand for another tool writing to the breaker.
        /// </summary>
        static void Edit(string file, Action<XElement> change)
        {
            var device = XDocument.Load(file);
            change(device.Root);
            device.Save(file);
        }

        // Main window → select device → level → Next: the wizard shows the breaker.
        static Func<bool>[] Identify(Library.enWorkinSessionType level) => new Func<bool>[]
        {
            () => Main != null && Click(Main, "mnuSelectDevice_Click"),
            () =>
            {
                // Returns false and leaves the form alone while the wizard is not open yet.
                var wizard = Ui.Open<frmSelectDevice>();
                if (wizard == null) return false;
                // The access level chosen here decides the outcome: Private lets the boot update
                // run, while Customer gets refused in UpdateIsRefusedForTheCustomerLevel.
                Ui.Field<LookUpEdit>(wizard, "cmbUser").EditValue = level;
                return Click(wizard, "cmdNext_Click");
            },
            () => Ui.Open<frmSelectDevice>() is frmSelectDevice wizard && Ui.Field<Control>(wizard, "cmdUpdFrw").Visible && Click(wizard, "cmdUpdFrw_Click"),
        };

        [Fact]
        public void ClockShowsTheBreakersTimeTakesANewOneAndLeavesMonitoringRunning()
        {
            string file = Pcs.NewBreaker();
            string first = null;
            DateTime wanted = new DateTime(2030, 1, 2, 3, 4, 5);
            // After opening the clock dialog, the steps record the time shown and wait until it
            // changes, so the display is known to be ticking. They then switch off the PC time,
            // enter the wanted value and press Set only if it is enabled, and finally expect the
            // wanted date to be shown.
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(new Func<bool>[]
            {
                () => Monitoring() && Click(Main, "mnuClock_Click"),
                () => Ui.Open<frmUpdDate>() != null && (first = DeviceTime()) != "",
                () => DeviceTime() != first,
                () =>
                {
                    var clock = Ui.Open<frmUpdDate>();
                    Ui.Field<CheckBox>(clock, "chkUsePC").Checked = false;
                    Ui.Field<DateTimePicker>(clock, "dtpNew").Value = wanted;
                    return Ui.Field<Button>(clock, "cmdSet").Enabled && Click(clock, "cmdSet_Click");
                },
                () => DeviceTime().StartsWith(wanted.ToString("d")),
                () => Click(Ui.Open<frmUpdDate>(), "cmdExit_Click"),
                () => Ui.Open<frmUpdDate>() == null && Monitoring(),
            }).ToArray());
            // Exactly one message may appear, and it must be the success text.
            Assert.Equal(new[] { Pcs.Text("IDS_DATETIME_UPD_OK") }, Ui.Messages);
            // The breaker stores an offset from the PC clock. Offset = wanted − (time of the
            // write) is at least wanted − now. For example, if the write happened 5 s before this
            // line, the stored offset is (wanted − now) + 5, inside the allowed 60 s window.
            Assert.InRange(double.Parse(Clock(file), CultureInfo.InvariantCulture), (wanted - DateTime.Now).TotalSeconds, (wanted - DateTime.Now).TotalSeconds + 60);
        }

        [Fact]
        public void EnergyFlowChosenInTheMenuIsWrittenToTheBreakerAndShown()
        {
            string file = Pcs.NewBreaker();
            // Third cell of the first row of the item grid; Convert.ToString turns a null cell
            // into "".
            Func<string> shown = () => Convert.ToString(Ui.Field<DataGridView>(Main, "grdItems").Rows[0].Cells[2].Value);
            // Changed only for this test, and restored to OK in finally even when a step throws,
            // so it doesn't carry over into other tests.
            Ui.Answer = DialogResult.Yes;
            try
            {
                Ui.Drive(Pcs.Start, Pcs.Connect().Concat(new Func<bool>[]
                {
                    () => Ui.Open<frmWait>() == null && Ui.Field<bool>(Main, "lcMonitoring") && Ui.Field<ToolStripMenuItem>(Main, "mnuEnergyFlow").Enabled,
                    () =>
                    {
                        var tree = Ui.Field<TreeView>(Main, "tvHierarchy");
                        // Selects the hierarchy node tagged 55; Single throws if no node or more
                        // than one node has that tag.
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => (int)n.Tag == 55);
                        Assert.Equal(Pcs.Text("IDS_9307"), shown());
                        var options = Ui.Field<ToolStripMenuItem>(Main, "mnuEnergyFlow").DropDownItems.Cast<ToolStripItem>();
                        Assert.Equal(new[] { Pcs.Text("IDS_9307"), Pcs.Text("IDS_9308") }, options.Select(o => o.Text));
                        // The click is queued with BeginInvoke rather than run directly, so this
                        // step returns first and the next step can deal with the PIN dialog the
                        // click opens.
                        Main.BeginInvoke((MethodInvoker)options.Last().PerformClick);
                        return true;
                    },
                    () => Ui.Open<frmInsPwd>() is frmInsPwd pin && (Ui.Field<TextBox>(pin, "txtPwd").Text = "12345") != null && Click(pin, "cmdOK_Click"),
                    () => Ui.Open<frmInsPwd>() == null && Ui.Open<frmWait>() == null && shown() == Pcs.Text("IDS_9308"),
                }).ToArray());
            }
            finally
            {
                Ui.Answer = DialogResult.OK;
            }
            // After the run, the energy-flow parameter (GUID ending in 0023) must hold "1" in the
            // breaker's file.
            Assert.Equal("1", Parameter(file, "0023").Attribute("Value").Value);
        }

        [Fact]
        public void UpgradeFromTheMainWindowUpdatesTheFirmwareAndReconnects()
        {
            string file = Pcs.NewBreaker();
            // The upgrade makes the application reconnect, so the Pcs.Connect steps are reused
            // without their first two and awaited again. Only then is the new firmware version
            // expected on the label.
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(new Func<bool>[]
            {
                () => Monitoring() && Ui.Field<Label>(Main, "lblFirmware").Text.Contains("2.1.0") && Click(Main, "mnuUpgrade_Click"),
            }).Concat(Pcs.Connect().Skip(2)).Concat(new Func<bool>[]
            {
                () => Monitoring() && Ui.Field<Label>(Main, "lblFirmware").Text.Contains("2.1.1"),
            }).ToArray());
            // The reconnect notice must be the only message shown.
            Assert.Equal(new[] { Pcs.Text("IDS_RECONNECT_DEVICE") }, Ui.Messages);
        }

        [Fact]
        public void UpdaterThatCannotStartIsReportedAndMonitoringGoesOn()
        {
            string file = Pcs.NewBreaker();
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(new Func<bool>[]
            {
                // The updater needs the catalogue that the start wrote beside the data files.
                () =>
                {
                    if (!Monitoring()) return false;
                    // Deleting the catalogue while monitoring makes the upgrade unable to start.
                    File.Delete(Path.Combine(Pcs.DataFolder, "DeviceDescription.xml"));
                    return Click(Main, "mnuUpgrade_Click");
                },
                () => Ui.Messages.Count == 1 && Monitoring(),
            }).ToArray());
            Assert.Contains("DeviceDescription.xml", Ui.Messages.Single());
            // Revision 0 of the first sub-device means no firmware was written.
            Assert.Equal("0", XDocument.Load(file).Root.Element("SubDevice").Attribute("VersionRevision").Value);
        }

        [Fact]
        public void BreakerInBootIsUpdatedFromTheWizardThenLeavesBootAndConnects()
        {
            string file = Pcs.NewBreaker();
            // The breaker starts in boot mode, so the wizard shows the firmware-update button that
            // the last Identify step presses.
            Edit(file, d => d.Element("State").SetAttributeValue("Boot", "1"));
            // The password dialog is confirmed with OK without typing anything. Afterwards the
            // connect steps resume without their first step, and the test ends when monitoring
            // runs.
            Ui.Drive(Pcs.Start, Identify(Library.enWorkinSessionType.Private).Concat(new Func<bool>[]
            {
                () => Ui.Open<frmInsPwd>() is frmInsPwd ask && Click(ask, "cmdOK_Click"),
                () => Ui.Open<frmSelectDevice>() == null && Ui.Open<frmInsPwd>() == null,
            }).Concat(Pcs.Connect().Skip(1)).Concat(new Func<bool>[] { Monitoring }).ToArray());
            // The update took the breaker out of boot mode, and no message was shown on the way.
            Assert.Equal("0", XDocument.Load(file).Root.Element("State").Attribute("Boot").Value);
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void ClockWriteRefusedByTheBreakerIsReportedAndLeavesItsTime()
        {
            string file = Pcs.NewBreaker();
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(new Func<bool>[]
            {
                () => Monitoring() && Click(Main, "mnuClock_Click"),
                () => Ui.Open<frmUpdDate>() is frmUpdDate clock && Ui.Field<Button>(clock, "cmdSet").Enabled,
                () =>
                {
                    // Another tool changes the breaker's password: the breaker no longer lets this session write.
                    Edit(file, d => d.Element("CustomerPassword").Value = "54321");
                    // Set is pressed after the file's password has changed, so the breaker refuses
                    // this write.
                    return Click(Ui.Open<frmUpdDate>(), "cmdSet_Click");
                },
                () => Ui.Messages.Count == 1 && !Ui.Field<Button>(Ui.Open<frmUpdDate>(), "cmdSet").Enabled && DeviceTime() != "",
                () => Click(Ui.Open<frmUpdDate>(), "cmdExit_Click"),
                () => Ui.Open<frmUpdDate>() == null && Monitoring(),
            }).ToArray());
            Assert.Equal(new[] { Pcs.Text("IDS_DATETIME_ERR_SET") }, Ui.Messages);
            // The offset is still the value the new file started with, so the refused write
            // changed nothing.
            Assert.Equal("0", Clock(file));
        }

        [Fact]
        public void BreakerWithoutEnergyFlowParameterOffersNoEnergyFlow()
        {
            string file = Pcs.NewBreaker();
            // Removes every item that holds an energy-flow parameter. ToList takes a snapshot
            // first, because removing elements while still enumerating Descendants of the same
            // tree could skip nodes.
            Edit(file, d => d.Descendants("Parameter").Where(p => (string)p.Attribute("SpecialUse") == "EF").Select(p => p.Parent).ToList().ForEach(i => i.Remove()));
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(new Func<bool>[] { Monitoring }).ToArray());
            // Read straight from the controller's form field after Ui.Drive has returned.
            var menu = Ui.Field<ToolStripMenuItem>(Ui.Field<frmMain>(cCommon.AppController, "lcfrmMain"), "mnuEnergyFlow");
            Assert.Empty(menu.DropDownItems);
            Assert.False(menu.Enabled);
        }

        [Fact]
        public void UpdateIsRefusedForTheCustomerLevel()
        {
            string file = Pcs.NewBreaker();
            // Boot mode again, but at the Customer level the wizard must refuse the update.
            Edit(file, d => d.Element("State").SetAttributeValue("Boot", "1"));
            Ui.Drive(Pcs.Start, Identify(Library.enWorkinSessionType.Customer).Concat(new Func<bool>[]
            {
                () => Ui.Messages.Count == 1 && Ui.Open<frmSelectDevice>() != null,
            }).ToArray());
            Assert.Equal(new[] { Pcs.Text("IDS_WRONGUSER_UPGRADE") }, Ui.Messages);
            // Boot stays "1", so the refused update never reached the breaker.
            Assert.Equal("1", XDocument.Load(file).Root.Element("State").Attribute("Boot").Value);
        }
    }
}
