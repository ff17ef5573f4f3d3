/*
 * Tests the customer password: changing it, checking new ones, and resetting a lost one. Steps
 * come from Pcs.Connect, split at fixed indexes: Take(4) ends at the wizard's Next, index 7 types
 * the password, and the last two wait for the data and monitoring. Breakers get unique serial
 * numbers, so files named after them in SNFolder belong to one test only.
 */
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
            // For example "PT" plus the first six hex digits of a new GUID in upper case, such as
            // PT3F9A1C.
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
        static bool Change(string password, string confirm = null)
        {
            var form = Ui.Open<frmChangePwd>();
            if (form == null) return false;
            Ui.Field<TextBox>(form, "txtNewPwd").Text = password;
            Ui.Field<TextBox>(form, "txtConfirmPwd").Text = confirm ?? password;
            Ui.Click(form, "cmdOK_Click");
            return true;
        }

        /// <summary>The connect steps up to the wizard's Next, then the given steps, then the rest.</summary>
        static Func<bool>[] ConnectWith(string password, params Func<bool>[] afterNext)
        {
            var connect = Pcs.Connect(password);
            // Of Connect's ten steps, the first four end with choosing the customer level and
            // pressing Next. The inserted steps run there, before the confirm button and the
            // password prompt.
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
            // Runs steps 0 to 7, which type the old password "12345". The inserted step then
            // expects the prompt again with the wrong-password message, types the new one, and
            // ends with Connect's last two steps.
            Ui.Drive(Pcs.Start, connect.Take(connect.Length - 2).Concat(new Func<bool>[]
            {
                () =>
                {
                    var ask = Ui.Open<frmInsPwd>();
                    // Returns false without typing until the prompt is back, the message is
                    // recorded and OK is enabled.
                    if (ask == null || !Ui.Messages.Contains(App.GetString("WrongCustomerPassword")) || !Ui.Field<Control>(ask, "cmdOK").Enabled) return false;
                    Ui.Field<TextBox>(ask, "txtPwd").Text = "54321";
                    Ui.Click(ask, "cmdOK_Click");
                    return true;
                },
                connect[connect.Length - 2],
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
                // Runs even when an assert fails. File.Delete does not throw when the file is
                // missing.
                File.Delete(Path.Combine(SNFolder, sn + ".txt"));
            }
        }

        /// <summary>Saves the breaker's unlock file as the unlock-files window saves one.</summary>
        static string UnlockFile(string sn, DateTime expire)
        {
            Ui.Drive(Pcs.Start, () => Ui.Open<frmMain>() != null);
            // The unlock file is for object code 5382 and the test's serial number. Its name has
            // the form "5382_" + serial + ".txt", the same path that UnlockFile returns.
            var send = new Dictionary<cCommon.enTypeObject, object> { { cCommon.enTypeObject.SNClass, new CFileSN { FileType = 1, SN = sn, ObjectCode = 5382, ExpireDate = expire, FileName = "5382_" + sn + ".txt" } } };
            Assert.True(App.RunAction(cCommon.enRunAction.SaveFilesSingleSblocco, send));
            return Path.Combine(SNFolder, "5382_" + sn + ".txt");
        }

        /// <summary>
        /// The connect steps up to the password; a wrong one is refused and given up, then the
        /// breaker, identified again, reports it and the user chooses the reset in frmChoiseLost.
        /// </summary>
        static Func<bool>[] LostPassword(params Func<bool>[] then)
        {
            var connect = Pcs.Connect("00000");
            // After steps 0 to 7 type the wrong password "00000", the prompt is cancelled, the
            // wizard goes back with Prev and forward with Next, and the reset is chosen in
            // frmChoiseLost. The reset click is posted with BeginInvoke, whose result is never
            // null, so that step returns true once the click is queued.
            return connect.Take(8).Concat(new Func<bool>[]
            {
                () =>
                {
                    var ask = Ui.Open<frmInsPwd>();
                    if (ask == null || !Ui.Messages.Contains(App.GetString("WrongCustomerPassword")) || !Ui.Field<Control>(ask, "cmdOK").Enabled) return false;
                    Ui.Click(ask, "cmdCancel_Click");
                    return true;
                },
                () =>
                {
                    if (Ui.Open<frmInsPwd>() != null || !(Ui.Open<frmSelectDevice>() is frmSelectDevice wizard) || !Ui.Field<Control>(wizard, "cmdPrev").Enabled) return false;
                    Ui.Click(wizard, "cmdPrev_Click");
                    return true;
                },
                () =>
                {
                    if (!(Ui.Open<frmSelectDevice>() is frmSelectDevice wizard) || !Ui.Field<Control>(wizard, "cmdNext").Visible) return false;
                    Ui.Click(wizard, "cmdNext_Click");
                    return true;
                },
                () => Ui.Open<frmChoiseLost>() is frmChoiseLost choice && choice.BeginInvoke((MethodInvoker)Ui.Field<Button>(choice, "cmdResetPassword").PerformClick) != null,
            }).Concat(then).ToArray();
        }

        [Fact]
        public void LostPasswordWithAValidUnlockFileIsResetToANewOne()
        {
            string sn, file = NewBreaker("12345", out sn), unlock = UnlockFile(sn, DateTime.Now.AddDays(2));
            try
            {
                // After the reset, Connect's steps from index 4 on confirm the breaker and log in
                // with the new password "13579".
                Ui.Drive(Pcs.Start, LostPassword(() => Change("13579"), () => Ui.Open<frmChangePwd>() == null && Password(file) == "13579").Concat(Pcs.Connect("13579").Skip(4)).ToArray());
            }
            finally
            {
                File.Delete(unlock);
            }
        }

        [Fact]
        public void LostPasswordWithoutAValidUnlockFileOpensTheRequestAndAnExpiredOneIsRefused()
        {
            string sn, file = NewBreaker("12345", out sn);
            Ui.Drive(Pcs.Start, LostPassword(() => Ui.Open<frmLostPwd>() != null));
            // With no unlock file, the first run must reach frmLostPwd. An unlock file that
            // expired two days ago must then close frmChoiseLost and return to the wizard without
            // opening frmLostPwd or changing the password.
            string unlock = UnlockFile(sn, DateTime.Now.AddDays(-2));
            try
            {
                Ui.Drive(Pcs.Start, LostPassword(() => Ui.Open<frmChoiseLost>() == null && Ui.Open<frmSelectDevice>() is frmSelectDevice wizard && Ui.Field<Control>(wizard, "cmdNext").Visible && Ui.Field<Control>(wizard, "cmdNext").Enabled));
                Assert.Null(Ui.Open<frmLostPwd>());
                Assert.Equal("12345", Password(file));
            }
            finally
            {
                File.Delete(unlock);
            }
        }

        [Fact]
        public void NewPasswordsAreCheckedAndADefaultOneStillConnects()
        {
            string sn, file = NewBreaker("99999", out sn);
            string[] refused = { "ERROR_CHANGEPWD_BLANK", "ERROR_CHANGEPWD_WRONG_LENGTH", "ERROR_CHANGEPWD_WRONG_99999", "ERROR_CHANGEPWD_WRONG" };
            // Checks for exactly n messages with the form still open, so each refused password
            // adds one message before the next attempt.
            Func<int, bool> shown = n => Ui.Messages.Count == n && Ui.Open<frmChangePwd>() != null;
            Ui.Drive(Pcs.Start, ConnectWith("99999",
                () => Change(""), () => shown(1) && Change("1234"), () => shown(2) && Change("99999"), () => shown(3) && Change("11111", "22222"),
                () => { if (!shown(4)) return false; Ui.Click(Ui.Open<frmChangePwd>(), "cmdCancel_Click"); return true; },
                () => Ui.Open<frmChangePwd>() == null));
            // The four refusals come in order: blank, length "1234", the default "99999", and the
            // mismatch "11111"/"22222". After Cancel, connecting with the default still succeeds.
            Assert.Equal(refused.Select(App.GetString), Ui.Messages);
            Assert.Equal("99999", Password(file));
            Assert.False(File.Exists(Path.Combine(SNFolder, sn + ".txt")));
        }
    }
}
