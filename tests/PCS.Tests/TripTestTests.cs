/*
 * Runs the trip test and the device report through the program's windows against the simulated
 * breaker, and reads the exported Excel files back as rows of text to check their content. RunTest
 * supplies the shared steps from the main window to the result window, and captures the test's
 * parameter rows along the way. Test and report steps are appended after Pcs.Connect, so each test
 * starts from a connected breaker. Report files are deleted once read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors.Repository;
using OfficeOpenXml;
using Xunit;

namespace PCS.Tests
{
    /// <summary>Jobs 16-18: the trip test, its report and the device report.</summary>
    public class TripTestTests
    {
        /// <summary>
        /// A new Guid in each name keeps runs from reading or overwriting each other's reports.
        /// </summary>
        static string Temp() => Path.Combine(Path.GetTempPath(), "PCS_Report_" + Guid.NewGuid().ToString("N") + ".xlsx");


        /// <summary>Rows of the first sheet: the texts of columns 1-3, blank rows left out.</summary>
        static List<string> Rows(string file)
        {
            using (var package = new ExcelPackage(new System.IO.FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                // Each used row becomes its first three cell texts joined with " | ", with empty
                // cells skipped. A row with no text is dropped, so assertions can match lines such
                // as "S/N | SIM000001" without column positions.
                return Enumerable.Range(1, sheet.Dimension.End.Row)
                    .Select(r => string.Join(" | ", Enumerable.Range(1, 3).Select(c => Convert.ToString(sheet.Cells[r, c].Value)).Where(v => v != "")))
                    .Where(r => r != "").ToList();
            }
        }

        /// <summary>From the main window: Test, the first test (trip) chosen, Send confirmed; ends on the result.</summary>
        static IEnumerable<Func<bool>> RunTest(List<cTestParamInAction> parameters)
        {
            return new Func<bool>[]
            {
                () => { Ui.Click(Ui.Open<frmMain>(), "mnuTest_Click"); return true; },
                () =>
                {
                    // Returns false until the test window is open and its grid has a bound
                    // parameter list, so the step is polled until then.
                    if (!(Ui.Open<frmTest>() is frmTest test && Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(test, "PRPCommandView").DataSource is List<cTestParamInAction> rows))
                        return false;
                    // Two tests must be listed in the test tree.
                    Assert.Equal(2, Ui.Field<DevExpress.XtraTreeList.TreeList>(test, "treeTests").Rows.Count);
                    // The grid's rows are copied into the caller's list so the test can inspect
                    // them after the run.
                    parameters.AddRange(rows);
                    return true;
                },
                () => { Ui.Click(Ui.Open<frmTest>(), "cmdSendCommand_Click"); return true; },
                () => Ui.Open<frmTestResult>() != null,
            };
        }

        [Fact]
        public void TripTestOnClosedBreakerGivesItsResult()
        {
            string device = Pcs.NewBreaker();
            // The protection is fixed to L (its first option) for this test: shown read-only and sent.
            XDocument breaker = XDocument.Load(device);
            // Setting Fixed on the LSB element makes the program show that parameter read-only,
            // which the IsType assertion on its editor checks.
            breaker.Root.Element("Test").Element("LSB").SetAttributeValue("Fixed", "1");
            breaker.Save(device);
            var parameters = new List<cTestParamInAction>();
            string result = null;
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(RunTest(parameters)).Concat(new Func<bool>[]
            {
                () => { result = Ui.Field<Control>(Ui.Open<frmTestResult>(), "lblMessage").Text; return true; },
            }).ToArray());
            // Parameters come in the order MSB then LSB: the first is edited with a spin box, the
            // second is a read-only lookup.
            Assert.Equal("MSB LSB", string.Join(" ", parameters.Select(p => p.TypeParm)));
            Assert.IsType<RepositoryItemSpinEdit>(parameters[0].RepositoryItem);
            Assert.True(Assert.IsType<RepositoryItemLookUpEdit>(parameters[1].RepositoryItem).ReadOnly);
            Assert.Equal("Test current[xIn]", parameters[0].Text);
            Assert.Contains(Ui.Messages, m => m.Contains(Pcs.Text("IDS_ACTION_TEST")));
            Assert.Equal(Pcs.Text("IDS_TEST_OK"), result);
            // The trip test must also change the simulated breaker's own state to Tripped.
            Assert.Equal("Tripped", XDocument.Load(device).Root.Element("State").Attribute("Status").Value);
        }

        [Fact]
        public void TestReportHoldsDeviceTestDurationAndOutcome()
        {
            Pcs.NewBreaker();
            string file = Temp();
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(RunTest(new List<cTestParamInAction>())).Concat(new Func<bool>[]
            {
                () => { Ui.Click(Ui.Open<frmTestResult>(), "cmdExportReport_Click"); return true; },
                () => Ui.AnswerFileDialog(file),
                () => File.Exists(file),
            }).ToArray());
            List<string> rows = Rows(file);
            File.Delete(file);
            Assert.Contains("S/N | SIM000001", rows);
            // Row labels come from the program's texts, and values sit in the next filled column;
            // the trip time row is only checked for presence because its value varies.
            Assert.Contains(Pcs.Text("IDS_RPT_TEST_TIPO_TEST") + " | Trip test", rows);
            Assert.Contains(rows, r => r.StartsWith(Pcs.Text("IDS_RPT_TEST_TEMPO_SGANCIO1") + " | "));
            Assert.Contains(Pcs.Text("IDS_RPT_TEST_ESITO") + " | " + Pcs.Text("IDS_PROMPT_OK"), rows);
            Assert.Contains(Pcs.Text("IDS_RPT_TEST_ESITO_TEST") + " | " + Pcs.Text("IDS_TEST_OK"), rows);
        }

        [Fact]
        public void DeviceReportHoldsDeviceDataAndFavouritesByHierarchy()
        {
            Pcs.NewBreaker();
            string file = null;
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(new Func<bool>[]
            {
                () => { file = Path.Combine(Path.GetTempPath(), cCommon.AppController.GetFileNameReport() + ".xlsx"); Ui.Click(Ui.Open<frmMain>(), "mnuReport_Click"); return true; },
                () => Ui.AnswerFileDialog(file),
                () => File.Exists(file),
            }).ToArray());
            List<string> rows = Rows(file);
            File.Delete(file);
            Assert.StartsWith("SIM000001_", Path.GetFileName(file));
            Assert.Contains("S/N | SIM000001", rows);
            Assert.Contains(Pcs.Text("IDS_9211") + " | 95.2 | A", rows);
            // The first hierarchy heading must come before the second, showing favourites are
            // grouped by hierarchy in order.
            Assert.True(rows.IndexOf(Pcs.Text("IDS_9011")) < rows.IndexOf(Pcs.Text("IDS_9017")), "hierarchies in their order");
        }

        /// <summary>
        /// An Open breaker makes the test refuse to run and leaves its state Open. A report saved
        /// through RunAction to a folder that does not exist returns false rather than ending the
        /// run.
        /// </summary>
        [Fact]
        public void TestOnOpenBreakerIsRefusedAndReportToUnwritableFolderFails()
        {
            string device = Pcs.NewBreaker();
            XDocument breaker = XDocument.Load(device);
            breaker.Root.Element("State").SetAttributeValue("Status", "Open");
            breaker.Save(device);
            string result = null;
            // Starts true so the assertion only passes if the save really reported failure.
            bool saved = true;
            Ui.Drive(Pcs.Start, Pcs.Connect().Concat(RunTest(new List<cTestParamInAction>())).Concat(new Func<bool>[]
            {
                () => { result = Ui.Field<Control>(Ui.Open<frmTestResult>(), "lblMessage").Text; return true; },
                () =>
                {
                    saved = cCommon.AppController.RunAction(cCommon.enRunAction.SaveReport, new Dictionary<cCommon.enTypeObject, object> { { cCommon.enTypeObject.ReportFileName, "/nonexistent/report.xlsx" } });
                    return true;
                },
            }).ToArray());
            Assert.Equal(Pcs.Text("IDS_TEST_DEVICE_WRONG_STATUS"), result);
            Assert.Equal("Open", XDocument.Load(device).Root.Element("State").Attribute("Status").Value);
            Assert.False(saved);
        }
    }
}
