/*
 * A dialog for a lost password on one device, identified by SN and ObjectCode, which the caller
 * sets before LoadData copies them to the labels. The user can add a reset request for the device
 * to a text file, or pick a serial-number file or an unlock file that the app controller checks
 * against SN. A successful check enables the reset button. Reset runs ShowChangePwd4Reset through
 * the controller and closes with OK only when that action returns true.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PCS.Properties;
using DevExpress.XtraEditors;

namespace PCS
{
    /// <summary>
    /// Lost password of the breaker SN / ObjectCode: saves the reset request file for technical
    /// assistance, or takes a serial-number file or an unlock file, which the controller checks
    /// (type, serial number, expiry); only then can the password be reset. Closes with OK after a
    /// reset.
    /// </summary>
    public partial class frmLostPwd : XtraForm, IAppForm
    {
        /// <summary>
        /// A file-dialog filter is a "description|pattern" pair, so appending this to a localized
        /// description gives one entry that shows only .txt files.
        /// </summary>
        const string lcFilterTxt = "|*.txt";

        public frmLostPwd()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMLOSTPWD_THIS;
            this.lblHelp.Text = Resources.IDS_FRMLOSTPWD_LBLHELP;
            this.labelControl1.Text = Resources.IDS_FRMLOSTPWD_LABELCONTROL1;
            this.labelControl2.Text = Resources.IDS_FRMLOSTPWD_LABELCONTROL2;
            this.cmdSaveFileReq.Text = Resources.IDS_FRMLOSTPWD_CMDSAVEFILEREQ;
            this.cmdOpenFileSN.Text = Resources.IDS_FRMLOSTPWD_CMDOPENFILESN;
            this.cmdOpenFileUnlock.Text = Resources.IDS_FRMLOSTPWD_CMDOPENFILEUNLOCK;
            this.cmdResetPwd.Text = Resources.IDS_FRMLOSTPWD_CMDRESETPWD;
            this.cmdCancel.Text = Resources.IDS_FRMLOSTPWD_CMDCANCEL;
            // Only a successful file check in cmdOpenFileSN_Click or cmdOpenFileUnlock_Click turns
            // this on, and nothing here turns it off again.
            this.cmdResetPwd.Enabled = false;
        }

        #region "Proprietà"
        /// <summary>
        /// Starts empty rather than null, so LoadData and the validators get "" if the caller never
        /// sets it.
        /// </summary>
        public string SN { get; set; } = "";
        public int ObjectCode { get; set; }
        #endregion

        #region "Metodi Implementati di IAppForm"
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
        }

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            this.lblSN.Text = this.SN;
            this.lblObjectCode.Text = this.ObjectCode.ToString();
        }

        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            // Every action goes to the shared controller; its boolean result decides whether
            // cmdResetPwd_Click closes the dialog.
            return cCommon.AppController.RunAction(Action, ObjectSend);
        }

        public void SetOperation(int Percentage, string Message)
        {
        }
        #endregion

        #region "Gestione Azioni"
        /// <summary>
        /// Adds the request of this breaker to a request file (a new one or an earlier one).
        /// </summary>
        private void cmdSaveFileReq_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog myDlg = new SaveFileDialog())
                {
                    myDlg.Title = cCommon.AppController.GetString("FILE_REQ_2_SAVE");
                    myDlg.Filter = cCommon.AppController.GetString("FILE_SN_REQUEST") + lcFilterTxt;
                    // With this off, an existing request file can be chosen without an overwrite
                    // warning.
                    myDlg.OverwritePrompt = false;
                    if (myDlg.ShowDialog(this) != DialogResult.OK) return;
                    // The request file takes the device's name, item code, function and plant
                    // along with SN and ObjectCode.
                    var myDev = cCommon.AppController.DeviceData;
                    cCommon.AppController.CreateSNReq(this.SN, this.ObjectCode, myDlg.FileName, myDev.GeneralData.Name, myDev.GeneralData.ItemCode, myDev.GeneralData.Function, myDev.GeneralData.Plant);
                }
            }
            catch (Exception Ex)
            {
                // Errors from the dialog or from CreateSNReq are only logged under this class and
                // method name, and the form stays open.
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        private void cmdOpenFileSN_Click(object sender, EventArgs e)
        {
            string myFile = this.AskFile(cCommon.AppController.GetString("FILE_SN_DEVICE"));
            // A null path means the user cancelled; short-circuiting skips validation, and the
            // reset button stays as it was.
            if (myFile != null && cCommon.AppController.ValidateSN(this.SN, myFile, true))
                this.cmdResetPwd.Enabled = true;
        }

        private void cmdOpenFileUnlock_Click(object sender, EventArgs e)
        {
            string myFile = this.AskFile(cCommon.AppController.GetString("FILE_SN_UNLOCK"));
            if (myFile != null && cCommon.AppController.ValidateSNUnlock(this.SN, myFile))
                this.cmdResetPwd.Enabled = true;
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is not confirmed with OK.
        /// </summary>
        private string AskFile(string Description)
        {
            using (OpenFileDialog myDlg = new OpenFileDialog())
            {
                myDlg.Filter = Description + lcFilterTxt;
                if (myDlg.ShowDialog(this) != DialogResult.OK) return null;
                return myDlg.FileName;
            }
        }

        private void cmdResetPwd_Click(object sender, EventArgs e)
        {
            // Nothing is sent with the action; on false the dialog stays open and the reset button
            // stays enabled.
            if (RunAction(cCommon.enRunAction.ShowChangePwd4Reset, null))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
