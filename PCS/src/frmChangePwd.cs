using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PCS.Properties;
using DevExpress.XtraEditors;

namespace PCS
{
    /// <summary>
    /// Asks a new customer password twice and has the controller write it to the breaker
    /// (PrepareChangeCustomerPassword, or PrepareResetPassword after a reset). The dialog closes
    /// with OK only when the controller reports success; NewPwd then holds the new password.
    /// </summary>
    public partial class frmChangePwd : XtraForm, IAppForm
    {
        /// <summary>
        /// The default password, which a new password may not repeat.
        /// </summary>
        const string lcDefaultPwd = "99999";
        /// <summary>
        /// True when the dialog follows a password reset.
        /// </summary>
        bool lcReset = false;

        public frmChangePwd()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMCHANGEPWD_THIS;
            this.lblHelpStep1.Text = Resources.IDS_FRMCHANGEPWD_LBLHELPSTEP1;
            this.labelControl1.Text = Resources.IDS_FRMCHANGEPWD_LABELCONTROL1;
            this.labelControl2.Text = Resources.IDS_FRMCHANGEPWD_LABELCONTROL2;
            this.cmdOK.Text = Resources.IDS_FRMCHANGEPWD_CMDOK;
            this.cmdCancel.Text = Resources.IDS_FRMCHANGEPWD_CMDCANCEL;
        }

        #region "Proprietà"
        /// <summary>
        /// The new password, set when OK is pressed with a valid entry.
        /// </summary>
        public string NewPwd { get; private set; } = "";
        #endregion

        #region "Metodi Implementati di IAppForm"
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            try
            {
                // The controller has already shown any error; the dialog stays open to try again.
                if (ActionResult == cCommon.enActionResult.Success)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            switch (Action)
            {
                case cCommon.enLoadDataFunction.ActionDefaultPasswordScatolato:
                    this.lblHelpStep1.Text = cCommon.AppController.GetString("DEVICE_HP_DEFAULT_PWD_SCATOLATO");
                    this.lcReset = false;
                    break;
                case cCommon.enLoadDataFunction.ActionDefaultPasswordAperto:
                    this.lblHelpStep1.Text = cCommon.AppController.GetString("DEVICE_HP_DEFAULT_PWD");
                    this.lcReset = false;
                    break;
                case cCommon.enLoadDataFunction.ActionDefaultPassword4ResetScatolato:
                case cCommon.enLoadDataFunction.ActionDefaultPassword4Reset:
                    this.lblHelpStep1.Text = cCommon.AppController.GetString("DEVICE_HP_RESET_PWD");
                    this.lcReset = true;
                    break;
            }
        }

        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            return cCommon.AppController.RunAction(Action, ObjectSend);
        }

        public void SetOperation(int Percentage, string Message)
        {
        }
        #endregion

        #region "Gestione Azioni"
        private void cmdOK_Click(object sender, EventArgs e)
        {
            string myPwd = this.txtNewPwd.Text;
            string myError = null;
            // A PIN has as many characters as the default one.
            if (myPwd == "")
                myError = "ERROR_CHANGEPWD_BLANK";
            else if (myPwd.Length != lcDefaultPwd.Length)
                myError = "ERROR_CHANGEPWD_WRONG_LENGTH";
            else if (myPwd == lcDefaultPwd)
                myError = "ERROR_CHANGEPWD_WRONG_99999";
            else if (myPwd != this.txtConfirmPwd.Text)
                myError = "ERROR_CHANGEPWD_WRONG";
            if (myError != null)
            {
                MessageBox.Show(cCommon.AppController.GetString(myError), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.NewPwd = myPwd;
            Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
            myObjectSend.Add(cCommon.enTypeObject.NewCustomerPassword, myPwd);
            // The controller answers through ActionCompleted before RunAction returns.
            RunAction(this.lcReset ? cCommon.enRunAction.PrepareResetPassword : cCommon.enRunAction.PrepareChangeCustomerPassword, myObjectSend);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
