/*
 * Drives the breaker-selection wizard through the running program against a simulated breaker kept
 * in an XML file, and checks what the wizard, its dialogs and the main window show. Each test
 * passes Ui.Drive a start action and an ordered array of steps, each a Func<bool>. Action steps
 * are wrapped by Run so they always report true. Condition steps return false until the window
 * reaches the awaited state. Between wizard passes the breaker file is rewritten with Breaker, so
 * the next identification finds a different breaker, while the wizard itself stays open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calravia.ModBusLibrary;
using DevExpress.XtraEditors;
using Xunit;

namespace PCS.Tests
{
    /// <summary>Jobs 3, 4 and 6: select, identify and confirm a breaker; the catalogue.</summary>
    public class SelectDeviceTests
    {
        /// <summary>
        /// Fetched again on every use through Ui.Open, so each step sees the wizard instance open
        /// at that moment rather than one captured earlier.
        /// </summary>
        static frmSelectDevice Wizard => Ui.Open<frmSelectDevice>();
        static string Label(string name) => Ui.Field<Control>(Wizard, name).Text;
        /// <summary>
        /// Localized text from the application controller, so assertions compare against the
        /// program's own strings and not against literals in one language.
        /// </summary>
        static string Text(string key) => cCommon.AppController.GetString(key);

        /// <summary>
        /// Turns an action into a step value: it runs the action and always reports true.
        /// </summary>
        static bool Run(Action action)
        {
            action();
            return true;
        }

        /// <summary>Changes the simulated breaker's file, as a changed breaker on the line.</summary>
        static void Breaker(string file, Action<XElement> change)
        {
            // The whole file is loaded, changed in memory and saved back, so the change is on disk
            // before the next identification reads it.
            XDocument device = XDocument.Load(file);
            change(device.Root);
            device.Save(file);
        }

        /// <summary>
        /// Two steps: open the wizard from the main window's menu, then wait until the wizard is
        /// open.
        /// </summary>
        static Func<bool>[] OpenWizard() => new Func<bool>[]
        {
            () => Ui.Open<frmMain>() != null && Run(() => Ui.Click(Ui.Open<frmMain>(), "mnuSelectDevice_Click")),
            () => Wizard != null,
        };

        // Next on step 1, then wait for the wizard's answer (Back enabled again).
        static Func<bool>[] Next() => new Func<bool>[]
        {
            () => Run(() => Ui.Click(Wizard, "cmdNext_Click")),
            () => Ui.Field<Control>(Wizard, "cmdPrev").Enabled && Label("lblOpeStep2") != "",
        };

        /// <summary>
        /// The simulated breaker on /dev/ttyS0 is found, its name, object code ending 5382, both
        /// firmware versions and its image are shown, and the lock label is visible. Once the
        /// remaining connect steps finish, the main window shows the code, and the controller holds
        /// serial SIM000001, the Test function and the Customer level.
        /// </summary>
        [Fact]
        public void BreakerIsIdentifiedThenConfirmedAtCustomerLevelAndShownInTheMainWindow()
        {
            Pcs.NewBreaker();
            Func<bool>[] connect = Pcs.Connect();
            var found = new Func<bool>[]
            {
                () =>
                {
                    Assert.Contains("/dev/ttyS0", Ui.Field<LookUpEdit>(Wizard, "cmbComPort").Items.Cast<object>().Select(Convert.ToString));
                    Assert.Equal(Text("DEVICE_FOUND"), Label("lblOpeStep2"));
                    Assert.Equal("Simulated HP breaker 160 A", Label("lblDevice"));
                    Assert.EndsWith("5382", Label("lblObjectCode"));
                    Assert.Contains("(v. 2.1.0)", Label("lblFunction"));
                    Assert.Contains("(v. 1.4.2)", Label("lblFunction"));
                    Assert.NotNull(Ui.Field<LabelControl>(Wizard, "lblImageDevice").Appearance.Image);
                    Assert.True(Ui.Field<Control>(Wizard, "lblLock").Visible);
                    return true;
                },
            };
            // The found checks are spliced in after the first five connect steps, so they run
            // against the wizard while it is still open, before the rest of the connect sequence
            // goes on.
            Ui.Drive(Pcs.Start, connect.Take(5).Concat(found).Concat(connect.Skip(5)).Concat(new Func<bool>[]
            {
                // Monitoring stopped, as the next test's program needs its controller free.
                () => Ui.Field<Label>(Ui.Open<frmMain>(), "lblObjectCode").Text == "5382" && Run(() => Ui.Click(Ui.Open<frmMain>(), "mnuStop_Click")),
                () => !cCommon.AppController.MonitoringInAction,
            }).ToArray());
            var controller = cCommon.AppController;
            Assert.Equal("SIM000001", controller.DeviceData.SerialNumber);
            Assert.True(controller.CurrentFunctionAvailable[cCommon.enFunctions.Test]);
            Assert.Equal("Customer", cCommon.AppConfigData.UserLogged);
        }
    

        /// <summary>
        /// One wizard session walks through four breaker states, going Back between them and
        /// rewriting the file each time. Port 3 gives the library init error and "-" as the device.
        /// Object code 1234 is reported as not managed, with Cancel hidden. Boot set gives the
        /// firmware warning with the update button, which the customer level may not use.
        /// CriticalFirmware set gives its own warning, still offering the update.
        /// </summary>
        [Fact]
        public void NoBreakerOnThePortUnknownBreakerBreakerInBootAndCriticalFirmwareAreReported()
        {
            string file = Pcs.NewBreaker();
            // Back is reused after each failed identification to return to step 1 before the next
            // breaker change.
            Func<bool> back = () => Run(() => Ui.Click(Wizard, "cmdPrev_Click"));
            Ui.Drive(Pcs.Start, OpenWizard()
                .Concat(new Func<bool>[] { () => Run(() => Breaker(file, d => d.SetAttributeValue("Port", "3"))) }).Concat(Next())
                .Concat(new Func<bool>[]
                {
                    () => Label("lblOpeStep2") == Text("ErrorModBusLib_InitLib") && Label("lblDevice") == "-",
                    back,
                    () => Run(() => Breaker(file, d => { d.SetAttributeValue("Port", "0"); d.SetAttributeValue("ObjectCode", "1234"); })),
                })
                .Concat(Next())
                .Concat(new Func<bool>[]
                {
                    () => Label("lblOpeStep2") == Text("ErrroDeviceNotManagedbyUser") && !Ui.Field<Control>(Wizard, "cmdCancel").Visible,
                    back,
                    () => Run(() => Breaker(file, d => { d.SetAttributeValue("ObjectCode", "5382"); d.Element("State").SetAttributeValue("Boot", "1"); })),
                    () => Run(() => Ui.Click(Wizard, "cmdNext_Click")),
                    () => Label("lblWarning") == Text("IDS_FW_WARNING") && Ui.Field<Control>(Wizard, "cmdUpdFrw").Visible && !Ui.Field<Control>(Wizard, "cmdCancel").Visible,
                    // Only the private and factory levels may update the firmware.
                    () => Run(() => Ui.Click(Wizard, "cmdUpdFrw_Click")),
                    () => Ui.Messages.Contains(Text("IDS_WRONGUSER_UPGRADE")),
                    back,
                    () => Run(() => Breaker(file, d => { d.Element("State").SetAttributeValue("Boot", "0"); d.Element("State").SetAttributeValue("CriticalFirmware", "1"); })),
                    () => Run(() => Ui.Click(Wizard, "cmdNext_Click")),
                    // The breaker's note on its critical firmware is a text of the program.
                    () => Label("lblWarning") == Text("IDS_ERRDEVICEWITHFWCRITICAL") && Ui.Field<Control>(Wizard, "cmdUpdFrw").Visible,
                }).ToArray());
        }

        /// <summary>
        /// The breaker starts with password 99999, which the wizard first makes the user change to
        /// 54321. Entering 99999 at customer level is then refused. After Back and Next, the choice
        /// dialog's Retry leads to the password prompt, and 54321 is accepted. The new password
        /// ends up both in the program's config and in the breaker file.
        /// </summary>
        [Fact]
        public void DefaultPasswordMustBeChangedAndAWrongOneIsRefused()
        {
            string file = Pcs.NewBreaker("99999");
            // Without a fresh config, a level or password kept from an earlier test could skip the
            // password prompts this test expects.
            cCommon.AppConfigData = new cCommon.cAppConfigData(); // a new user: no level or password kept from an earlier connection
            Ui.Drive(Pcs.Start, OpenWizard().Concat(new Func<bool>[]
            {
                () => Run(() => Ui.Click(Wizard, "cmdNext_Click")),
                () => Ui.Open<frmChangePwd>() != null,
                () =>
                {
                    var change = Ui.Open<frmChangePwd>();
                    // New and confirmation fields get the same value, so the change dialog has
                    // matching entries to accept.
                    Ui.Field<TextBox>(change, "txtNewPwd").Text = Ui.Field<TextBox>(change, "txtConfirmPwd").Text = "54321";
                    Ui.Click(change, "cmdOK_Click");
                    return true;
                },
                () => Ui.Open<frmChangePwd>() == null && Label("cmdCancel") == Text("CMD_CONFIRM"),
                () =>
                {
                    // Customer level is chosen before pressing the button that now reads Confirm,
                    // which leads to the password prompt for that level.
                    Ui.Field<LookUpEdit>(Wizard, "cmbUser").EditValue = Library.enWorkinSessionType.Customer;
                    Ui.Click(Wizard, "cmdCancel_Click");
                    return true;
                },
                () => Ui.Open<frmInsPwd>() != null,
                () =>
                {
                    Ui.Field<TextBox>(Ui.Open<frmInsPwd>(), "txtPwd").Text = "99999";
                    Ui.Click(Ui.Open<frmInsPwd>(), "cmdOK_Click");
                    return true;
                },
                () => Ui.Messages.Contains(Text("WrongCustomerPassword")) && Ui.Open<frmInsPwd>() != null && Run(() => Ui.Click(Ui.Open<frmInsPwd>(), "cmdCancel_Click")),
                // Identified again, the breaker reports the refused password: Retry asks it and identifies again.
                () => Ui.Open<frmInsPwd>() == null && Ui.Field<Control>(Wizard, "cmdPrev").Enabled && Run(() => Ui.Click(Wizard, "cmdPrev_Click")),
                () => Ui.Field<Control>(Wizard, "cmdNext").Visible && Run(() => Ui.Click(Wizard, "cmdNext_Click")),
                () => Ui.Open<frmChoiseLost>() is frmChoiseLost choice && choice.BeginInvoke((MethodInvoker)Ui.Field<Button>(choice, "cmdRetry").PerformClick) != null,
                () => Ui.Open<frmChoiseLost>() == null && Ui.Open<frmInsPwd>() is frmInsPwd ask && Run(() => { Ui.Field<TextBox>(ask, "txtPwd").Text = "54321"; Ui.Click(ask, "cmdOK_Click"); }),
                () => Ui.Open<frmInsPwd>() == null && Label("cmdCancel") == Text("CMD_CONFIRM") && Label("lblOpeStep2") == Text("DEVICE_FOUND"),
            }).ToArray());
            Assert.Equal("54321", cCommon.AppConfigData.ModBusLib_Pwd);
            Assert.Equal("54321", XDocument.Load(file).Root.Element("CustomerPassword").Value);
        }

        [Fact]
        public void BrandNotReadIsChosenByHandThenTheBreakerIdentified()
        {
            // With the Brand attribute emptied, the wizard cannot read the brand and opens the
            // brand chooser. Picking BT there lets identification finish and sets the program's
            // global brand.
            Breaker(Pcs.NewBreaker(), d => d.SetAttributeValue("Brand", ""));
            Ui.Drive(Pcs.Start, OpenWizard().Concat(new Func<bool>[]
            {
                () => Run(() => Ui.Click(Wizard, "cmdNext_Click")),
                () => Ui.Open<frmSelectBrand>() is frmSelectBrand brand && Run(() => Ui.Click(brand, "cmdBrandBT_Click")),
                () => Ui.Open<frmSelectBrand>() == null && Label("lblOpeStep2") == Text("DEVICE_FOUND") && Label("lblObjectCode").EndsWith("5382"),
            }).ToArray());
            Assert.Equal(cCommon.enBrandType.BrandBT, cCommon.glBrandType);
        }

        /// <summary>
        /// The catalogue opened from the wizard is a tree of groups. The simulated breaker must
        /// appear among the second-level nodes as its name followed by its code in brackets.
        /// </summary>
        [Fact]
        public void CatalogueListsTheCompatibleBreakers()
        {
            Pcs.NewBreaker();
            Ui.Drive(Pcs.Start, OpenWizard().Concat(new Func<bool>[]
            {
                () => Run(() => Ui.Click(Wizard, "cmdCatalogue_Click")),
                () => Ui.Open<frmCatalogue>() is frmCatalogue list
                    && Ui.Field<TreeView>(list, "treeCatalogue").Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Any(n => n.Text == "Simulated HP breaker 160 A (5382)"),
            }).ToArray());
        }
    }
}
