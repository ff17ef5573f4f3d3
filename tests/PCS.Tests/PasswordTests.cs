using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace PCS.Tests
{
    /// <summary>Jobs 19-21: change, check and reset the customer password.</summary>
    public class PasswordTests
    {
        static cAppController App => cCommon.AppController;
        static string SNFolder => Path.Combine(Pcs.DataFolder, "SerialNumber");

        /// <summary>A fresh breaker with its own serial number, so that its files are the test's own.</summary>
        static string NewBreaker(string password, out string sn)
        {
            string file = Pcs.NewBreaker(password);
            sn = "PT" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            XDocument device = XDocument.Load(file);
            device.Root.SetAttributeValue("SerialNumber", sn);
            device.Save(file);
            return file;
        }

        static string Password(string file)
        {
            return XDocument.Load(file).Root.Element("CustomerPassword").Value;
        }

        /// <summary>Types a new password twice in frmChangePwd and presses OK.</summary>
        static bool Change(string password)
        {
            var form = Ui.Open<frmChangePwd>();
            if (form == null) return false;
            Ui.Field<TextBox>(form, "txtNewPwd").Text = password;
            Ui.Field<TextBox>(form, "txtConfirmPwd").Text = password;
            Ui.Click(form, "cmdOK_Click");
            return true;
        }

        /// <summary>The connect steps up to the wizard's Next, then the given steps, then the rest.</summary>
        static Func<bool>[] ConnectWith(string password, params Func<bool>[] afterNext)
        {
            var connect = Pcs.Connect(password);
            return connect.Take(4).Concat(afterNext).Concat(connect.Skip(4)).ToArray();
        }

        [Fact]
        public void ChangedPasswordIsTakenAtConnectAndTheOldOneRefused()
        {
            string file = Pcs.NewBreaker("12345");
            Ui.Drive(Pcs.Start, Pcs.Connect("12345").Concat(new Func<bool>[]
            {
                () => { Ui.Click(Ui.Open<frmMain>(), "mnuChangePin_Click"); return true; },
                () => Change("54321"),
                () => Ui.Open<frmChangePwd>() == null && Password(file) == "54321",
            }).ToArray());
            var connect = Pcs.Connect("12345");
            Ui.Drive(Pcs.Start, connect.Take(connect.Length - 1).Concat(new Func<bool>[]
            {
                () =>
                {
                    var ask = Ui.Open<frmInsPwd>();
                    if (ask == null || !Ui.Messages.Contains(App.GetString("WrongCustomerPassword")) || !Ui.Field<Control>(ask, "cmdOK").Enabled) return false;
                    Ui.Field<TextBox>(ask, "txtPwd").Text = "54321";
                    Ui.Click(ask, "cmdOK_Click");
                    return true;
                },
                connect.Last(),
            }).ToArray());
        }
            [Fact]
        public void DefaultPasswordIsChangedAtConnectThenItsSerialNumberFileWritten()
        {
            string sn, file = NewBreaker("99999", out sn);
            try
            {
                Ui.Drive(Pcs.Start, ConnectWith("24680", () => Change("24680"), () => Ui.Open<frmChangePwd>() == null));
                Assert.Equal("24680", Password(file));
                Assert.True(File.Exists(Path.Combine(SNFolder, sn + ".txt")));
            }
            finally
            {
                File.Delete(Path.Combine(SNFolder, sn + ".txt"));
            }
        }
    }
}
