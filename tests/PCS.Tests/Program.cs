using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calravia.ModBusLibrary;
using DevExpress.XtraEditors;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCS.Tests
{
    /// <summary>The program as its users start it, with its own breaker file for each test.</summary>
    static class Pcs
    {
        /// <summary>The folder that CreateFolder makes and the build fills with the data files.</summary>
        public static string DataFolder
        {
            get
            {
                Version v = typeof(cAppController).Assembly.GetName().Version;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CalberixGroup", string.Format("PowerControlStation_{0:00}{1:00}", v.Major, v.Minor));
            }
        }

        /// <summary>Points the simulated breaker at a fresh copy of the shipped Device.xml.</summary>
        public static string NewBreaker(string password = "12345")
        {
            string file = Path.Combine(Path.GetTempPath(), "PCS_Device_" + Guid.NewGuid().ToString("N") + ".xml");
            var device = XDocument.Load(Path.Combine(Path.GetDirectoryName(typeof(Calravia.ModBusLibrary.Library).Assembly.Location), "Device.xml"));
            device.Root.Element("CustomerPassword").Value = password;
            device.Save(file);
            Environment.SetEnvironmentVariable("PCS_DEVICE", file);
            return file;
        }

        /// <summary>
        /// The steps of a user who starts the program, selects the breaker at the customer level and
        /// confirms it with the password; they end on the main window with the breaker's data.
        /// </summary>
        public static Func<bool>[] Connect(string password = "12345")
        {
            return new Func<bool>[]
            {
                () => Ui.Open<frmMain>() != null,
                () => { Ui.Click(Ui.Open<frmMain>(), "mnuSelectDevice_Click"); return true; },
                () => Ui.Open<frmSelectDevice>() != null,
                () =>
                {
                    var wizard = Ui.Open<frmSelectDevice>();
                    Ui.Field<LookUpEdit>(wizard, "cmbUser").EditValue = Library.enWorkinSessionType.Customer;
                    Ui.Click(wizard, "cmdNext_Click");
                    return true;
                },
                () => Ui.Open<frmSelectDevice>() is frmSelectDevice wizard && Ui.Field<Control>(wizard, "cmdCancel").Text == Text("IDS_CMD_CONFIRM"),
                () => { Ui.Click(Ui.Open<frmSelectDevice>(), "cmdCancel_Click"); return true; },
                () => Ui.Open<frmInsPwd>() != null,
                () =>
                {
                    var ask = Ui.Open<frmInsPwd>();
                    Ui.Field<TextBox>(ask, "txtPwd").Text = password;
                    Ui.Click(ask, "cmdOK_Click");
                    return true;
                },
                () => Ui.Open<frmSelectDevice>() == null && Ui.Open<frmInsPwd>() == null && Ui.Open<frmWait>() == null && cCommon.AppController.DeviceData != null && cCommon.AppController.CurrentFunctionAvailable != null,
                // The main window goes on to start monitoring: the user waits for it.
                () => cCommon.AppController.MonitoringInAction && Ui.Open<frmWait>() == null,
            };
        }

        /// <summary>A text of the program's resources.</summary>
        public static string Text(string key)
        {
            return new System.Resources.ResourceManager("PCS.Properties.Resources", typeof(cAppController).Assembly).GetString(key);
        }

        /// <summary>Starts the program through its Main.</summary>
        public static void Start()
        {
            Ui.Messages.Clear();
            // A new process of the program starts with its settings as declared.
            cCommon.AppConfigData = new cCommon.cAppConfigData();
            cCommon.CParamOffLine = new cCommon.cParamOffLine();
            cCommon.glCurrentAction = cCommon.enRunAction.Unknown;
            cCommon.glBrandType = cCommon.enBrandType.BrandBT;
            // The last process has ended: what its windows left is finalized now, while no window is open,
            // as at a process's end, and not on Mono's finalizer thread while this one draws.
            cCommon.AppController = null;
            Ui.Kept.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            typeof(cAppController).Assembly.GetType("PCS.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
