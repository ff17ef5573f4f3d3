/*
 * Init copies its arguments into the four fields below and fills the labels and icon. The export
 * handler reads those same fields later and sends them, with the chosen file, to the controller's
 * SaveReportTest action. So Init has to run before the export, or the report carries the empty
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PCS.Properties;
using Calravia.ModBusLibrary;
using DevExpress.XtraEditors;

namespace PCS
{
    /// <summary>
    /// Shows the outcome of a test sent by frmTest and lets the user save it as a report
    /// (SaveReportTest).
    /// </summary>
    public partial class frmTestResult : XtraForm
    {
        string lcTestName = "";
        string lcMsgLog = "";
        string lcMsg = "";
        bool lcTestFail = false;

        public frmTestResult()
        {
            InitializeComponent();

            this.cmdExportReport.Text = cCommon.AppController.GetString("EXPORT_REPORT");
            this.cmdClose.Text = cCommon.AppController.GetString("CLOSE");
        }

        /// <summary>
        /// Fills the dialog; an error icon marks a failed test.
        /// </summary>
        public void Init(cTest.enTestType TestType, string TestName, string MsgTitle, string MsgLog, string Msg, MessageBoxIcon Icon)
        {
            this.lcTestName = TestName;
            this.lcMsgLog = MsgLog;
            this.lcMsg = Msg;
            // Only MessageBoxIcon.Error counts as a failure; Warning or any other icon is treated
            // as a pass. This one flag picks the icon and fills TestFail in the report.
            this.lcTestFail = (Icon == MessageBoxIcon.Error);
            this.Text = MsgTitle;
            this.lblTestName.Text = TestName;
            this.lblMessage.Text = Msg;
            this.picIcon.Image = (this.lcTestFail ? SystemIcons.Error : SystemIcons.Information).ToBitmap();
        }

        private void cmdExportReport_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog myDlg = new SaveFileDialog())
                {
                    myDlg.Filter = "Excel (*.xlsx)|*.xlsx";
                    // The suggested name is the controller's report name plus ".xlsx", matching
                    // the single filter.
                    myDlg.FileName = cCommon.AppController.GetFileNameReport() + ".xlsx";
                    // Cancelling the save dialog returns without saving and without any message.
                    if (myDlg.ShowDialog(this) != DialogResult.OK) return;
                    Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
                    myObjectSend.Add(cCommon.enTypeObject.ReportFileName, myDlg.FileName);
                    myObjectSend.Add(cCommon.enTypeObject.TestName, this.lcTestName);
                    myObjectSend.Add(cCommon.enTypeObject.EsitoTest, this.lcMsg);
                    myObjectSend.Add(cCommon.enTypeObject.MessageReport, this.lcMsgLog);
                    myObjectSend.Add(cCommon.enTypeObject.TestFail, this.lcTestFail);
                    // A false result shows the general error text. An exception reaching the catch
                    // below is only logged, so the user sees nothing.
                    if (!cCommon.AppController.RunAction(cCommon.enRunAction.SaveReportTest, myObjectSend))
                        MessageBox.Show(cCommon.AppController.GetString(cCommon.enActionResult.GeneralError.ToString()), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // The designer makes this button both AcceptButton and CancelButton, so Enter and Esc
            // also end here with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
