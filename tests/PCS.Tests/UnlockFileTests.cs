/*
 * Tests serial-number and unlock files by driving the running program through Ui. Ui.Drive starts
 * the program on its UI thread, where a timer runs each step until it returns true and then closes
 * the open forms. Steps hand their work to Ui.Post, so that a modal form it opens does not stop
 * later ticks from running the next steps. Files get random names, either under the program's
 * SerialNumber folder or in the temp folder, and finally blocks delete them. Ui.Answer and
 * Ui.Messages are static and shared, so a test that changes the answer restores it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;
using R = PCS.cAppController.EnACTFindorCreateUnlockFile;

namespace PCS.Tests
{
    /// <summary>Job 22: unlock and serial-number files.</summary>
    public class UnlockFileTests
    {
        static cAppController App => cCommon.AppController;
        static string SNFolder => Path.Combine(Pcs.DataFolder, "SerialNumber");


        /// <summary>
        /// Reads the private grid grdSN of frmImpExp or frmImpSelect and casts each row's Tag to
        /// CFileSN, so any row tagged with another type throws.
        /// </summary>
        static List<CFileSN> Rows(Form form)
        {
            return Ui.Field<DataGridView>(form, "grdSN").Rows.Cast<DataGridViewRow>().Select(r => (CFileSN)r.Tag).ToList();
        }

        /// <summary>
        /// Selects exactly the rows whose SN is listed and deselects all others; it returns true so
        /// that it can be chained with &amp;&amp; inside a step.
        /// </summary>
        static bool Select(frmImpExp form, params string[] sn)
        {
            foreach (DataGridViewRow row in Ui.Field<DataGridView>(form, "grdSN").Rows)
                row.Selected = sn.Contains(((CFileSN)row.Tag).SN);
            return true;
        }

        /// <summary>
        /// The 32 hex digits of a fresh GUID keep temp files of concurrent or earlier runs apart.
        /// </summary>
        static string Temp(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "PCS_" + Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void ExportDeleteAndImportBackFromTheUnlockFilesWindow()
        {
            string zip = Temp(".zip");
            // Random serials such as "UT3fa9c1" keep leftovers of other runs from matching the
            // rows looked for.
            string[] sn = { "UT" + Guid.NewGuid().ToString("N").Substring(0, 6), "UT" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            frmImpExp impExp = null;
            // Confirmations in this test are answered Yes; the finally block restores OK because
            // Answer is static and other tests rely on it.
            Ui.Answer = DialogResult.Yes;
            try
            {
                // Steps: create both serials, open the import/export window, export both to the
                // zip, delete them, import the zip back, confirm the two offered rows, then wait
                // until both serials are listed again.
                Ui.Drive(Pcs.Start,
                    () => Ui.Open<frmMain>() != null && Ui.Post(() => { App.CreateSN(sn[0]); App.CreateSN(sn[1]); }),
                    () => sn.All(s => File.Exists(Path.Combine(SNFolder, s + ".txt"))) && Ui.Post(() => Ui.Click(Ui.Open<frmMain>(), "mnuImpExp_Click")),
                    () => (impExp = Ui.Open<frmImpExp>()) != null && sn.All(s => Rows(impExp).Any(r => r.SN == s)) && Select(impExp, sn) && Ui.Post(() => Ui.Click(impExp, "cmdExport_Click")),
                    () => Ui.AnswerFileDialog(zip),
                    () => File.Exists(zip) && Select(impExp, sn) && Ui.Post(() => Ui.Click(impExp, "cmdDelete_Click")),
                    () => !Rows(impExp).Any(r => sn.Contains(r.SN)) && Ui.Post(() => Ui.Click(impExp, "cmdImport_Click")),
                    () => Ui.AnswerFileDialog(zip),
                    () => Ui.Open<frmImpSelect>() != null && Rows(Ui.Open<frmImpSelect>()).Count == 2 && Ui.Post(() => Ui.Click(Ui.Open<frmImpSelect>(), "cmdConfirm_Click")),
                    () => sn.All(s => Rows(impExp).Any(r => r.SN == s)));
                // After the import both serial files exist again, and the archive holds one entry
                // per exported serial.
                Assert.True(sn.All(s => File.Exists(Path.Combine(SNFolder, s + ".txt"))));
                using (ZipFile archive = ZipFile.Read(zip))
                    Assert.Equal(2, archive.Entries.Count);
            }
            finally
            {
                Ui.Answer = DialogResult.OK;
                foreach (string s in sn)
                    File.Delete(Path.Combine(SNFolder, s + ".txt"));
                File.Delete(zip);
            }
        }

        /// <summary>
        /// The only step ends once frmMain is visible; Drive then closes the forms so that
        /// Pcs.Start returns and the test can call App directly.
        /// </summary>
        static void StartMain()
        {
            Ui.Drive(Pcs.Start, () => Ui.Open<frmMain>() != null);
        }

        /// <summary>
        /// Builds the expected text of a message box from the program's localized format string and
        /// the file name.
        /// </summary>
        static string Said(string key, string file)
        {
            return string.Format(App.GetString(key), file);
        }

        [Fact]
        public void UnlockFileMustMatchSerialAndObjectCodeAndNotBeExpired()
        {
            StartMain();
            string sn = "UT" + Guid.NewGuid().ToString("N").Substring(0, 6);
            CFileSN found = new CFileSN();
            // Saves one unlock record under "5382_<sn>.txt" as the window would, then asks the
            // controller to find it for serial sn and object code 5382.
            Func<string, int, DateTime?, R> check = (recordSN, objectCode, expire) =>
            {
                // Saved as the unlock-files window saves one file.
                var send = new Dictionary<cCommon.enTypeObject, object> { { cCommon.enTypeObject.SNClass, new CFileSN { FileType = 1, SN = recordSN, ObjectCode = objectCode, ExpireDate = expire, FileName = "5382_" + sn + ".txt" } } };
                Assert.True(App.RunAction(cCommon.enRunAction.SaveFilesSingleSblocco, send));
                return App.ACTFindorCreateUnlockFile(sn, 5382, ref found);
            };
            try
            {
                Assert.Equal(R.FileNotFound, App.ACTFindorCreateUnlockFile(sn, 5382, ref found));
                // A lowercase serial with an expiry two days ahead is expected to succeed, so the
                // serial comparison must ignore case.
                Assert.Equal(R.Success, check(sn.ToLowerInvariant(), 5382, DateTime.Now.AddDays(2)));
                Assert.Equal(R.FileFoundNotValid, check("OTHER", 5382, null));
                Assert.Equal(R.FileFoundNotValid, check(sn, 5383, null));
                // An expiry two days in the past is reported as expired rather than as not valid.
                Assert.Equal(R.FileExpired, check(sn, 5382, DateTime.Now.AddDays(-2)));
                // A file whose text is not a serial-number file is expected to count as not found,
                // not as found but invalid.
                File.WriteAllText(Path.Combine(SNFolder, "5382_" + sn + ".txt"), "not a serial-number file");
                Assert.Equal(R.FileNotFound, App.ACTFindorCreateUnlockFile(sn, 5382, ref found));
            }
            finally
            {
                File.Delete(Path.Combine(SNFolder, "5382_" + sn + ".txt"));
            }
        }

        [Fact]
        public void LostPasswordFilesAreCheckedForTypeSerialAndExpiry()
        {
            StartMain();
            string sn = "UT" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string snFile = Path.Combine(SNFolder, sn + ".txt"), request = Temp(".txt"), limited = Temp(".txt"), expired = Temp(".txt");
            bool[] ok = new bool[6];
            List<CFileSN> requested = null;
            try
            {
                // Every call runs inside start on the UI thread, so the message boxes it shows are
                // answered and their texts recorded.
                Ui.Drive(() =>
                {
                    App.CreateSN(sn);
                    App.CreateSNReq(sn, 5382, request, "Name", "BTHP160", "Function", "Plant");
                    // The first record is for another serial and has expired, so ok[1] shows that
                    // such records are passed over when a valid one for sn follows.
                    CManagerFileSN.WriteFileSN(new List<CFileSN> { new CFileSN { FileType = 3, SN = "OTHER", ExpireDate = DateTime.Now.AddDays(-5) }, new CFileSN { FileType = 3, SN = sn, ExpireDate = DateTime.Now.AddDays(5) } }, limited, false);
                    CManagerFileSN.WriteFileSN(new List<CFileSN> { new CFileSN { FileType = 3, SN = sn, ExpireDate = DateTime.Now.AddDays(-2) } }, expired, false);
                    // Drops the messages of CreateSN and CreateSNReq, so only those of the
                    // validations are compared.
                    Ui.Messages.Clear();
                    ok[0] = App.ValidateSN(sn, snFile, true);
                    ok[1] = App.ValidateSNUnlock(sn, limited);
                    ok[2] = App.ValidateSNReq(ref requested, request);
                    ok[3] = App.ValidateSN("OTHER", snFile, true);
                    ok[4] = App.ValidateSNUnlock(sn, request);
                    ok[5] = App.ValidateSNUnlock(sn, expired);
                });
                // The three failures are a wrong serial, a request file given as an unlock file,
                // and an unlock file two days past its expiry.
                Assert.Equal(new[] { true, true, true, false, false, false }, ok);
                Assert.Equal(sn, requested.Single().SN);
                // One message per failing call, in the order the calls ran.
                Assert.Equal(new List<string> { Said("ERROR_FILE_SN_WRONG_SN", snFile), Said("ERROR_FILE_SN_WRONG", request), Said("ERROR_FILE_SN_UNLOCK_EXPIRED", expired) }, Ui.Messages);
            }
            finally
            {
                foreach (string f in new[] { snFile, request, limited, expired })
                    File.Delete(f);
            }
        }

        [Fact]
        public void BadArchivesAreRefusedAndFilesThatAreNotSerialNumbersSkipped()
        {
            string sn = "UT" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string notZip = Temp(".zip"), mixed = Temp(".zip");
            File.WriteAllText(notZip, "not an archive");
            bool[] done = new bool[2];
            List<CFileSN> offered = null;
            frmImpExp impExp = null;
            // impExp is captured by the lambda, so the sender is the window found in the second
            // step, not the null it starts as.
            Func<string, Dictionary<cCommon.enTypeObject, object>> send = zip => new Dictionary<cCommon.enTypeObject, object> { { cCommon.enTypeObject.FullPathFilePCS, zip }, { cCommon.enTypeObject.Sender, impExp } };
            try
            {
                Ui.Drive(Pcs.Start,
                    () => Ui.Open<frmMain>() != null && Ui.Post(() =>
                    {
                        App.CreateSN(sn);
                        using (ZipFile zip = new ZipFile())
                        {
                            // An empty directory puts the serial file at the archive's root under
                            // its own name.
                            zip.AddFile(Path.Combine(SNFolder, sn + ".txt"), "");
                            zip.AddEntry("readme.txt", "not a serial-number file");
                            zip.AddEntry("other.xml", "<a/>");
                            zip.Save(mixed);
                        }
                        Ui.Click(Ui.Open<frmMain>(), "mnuImpExp_Click");
                    }),
                    () => (impExp = Ui.Open<frmImpExp>()) != null && Ui.Post(() => done[0] = !App.RunAction(cCommon.enRunAction.UnZipFIlePCS, send(notZip))),
                    () => done[0] && Ui.Post(() => done[1] = App.RunAction(cCommon.enRunAction.UnZipFIlePCS, send(mixed))),
                    () => Ui.Open<frmImpSelect>() != null && (offered = Rows(Ui.Open<frmImpSelect>())) != null && Ui.Post(() => Ui.Click(Ui.Open<frmImpSelect>(), "cmdExit_Click")),
                    () => done[1]);
                Assert.Equal(2, Ui.Messages.Count); // CreateSN's note, then the refusal of the file that is no archive
                Assert.Equal(sn, offered.Single().SN);
                // The serial already exists in the folder, so its offer is expected to be marked
                // for overwrite.
                Assert.True(offered.Single().OverWrite);
                // The non-serial entries of the archive must not be extracted into the folder.
                Assert.False(File.Exists(Path.Combine(SNFolder, "readme.txt")));
            }
            finally
            {
                foreach (string f in new[] { Path.Combine(SNFolder, sn + ".txt"), notZip, mixed })
                    File.Delete(f);
            }
        }
}
}
