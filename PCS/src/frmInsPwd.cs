using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PCS.Properties;
using DevExpress.XtraEditors;

namespace PCS
{
    /// <summary>
    /// Asks the password (or write PIN) of an access level. At the customer level the breaker
    /// decides through ValidateCustomerPwd; the form closes with OK only when it accepts the
    /// password. For the other levels the typed password is handed back in NewPwd.
    /// </summary>
    public partial class frmInsPwd : XtraForm, IAppForm
    {
        /// <summary>
        /// True when the password is checked by the breaker (customer level).
        /// </summary>
        bool lcValidate = false;
        /// <summary>
        /// True while the password set in NewPwd is tried by ACTGetPwd, before the user types one.
        /// </summary>
        bool lcGetPwd = false;

        public frmInsPwd()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMINSPWD_THIS;
            this.lblHelp.Text = Resources.IDS_FRMINSPWD_LBLHELP;
            this.labelControl2.Text = Resources.IDS_FRMINSPWD_LABELCONTROL2;
            this.cmdOK.Text = Resources.IDS_FRMINSPWD_CMDOK;
            this.cmdCancel.Text = Resources.IDS_FRMINSPWD_CMDCANCEL;
        }

        #region "Proprietà"
        /// <summary>
        /// The password typed, or the one to try first with ACTGetPwd.
        /// </summary>
        public string NewPwd
        {
            get { return this.txtPwd.Text; }
            set { this.txtPwd.Text = value; }
        }
        #endregion

        /// <summary>
        /// Tries the password already set in NewPwd on the breaker. If the breaker accepts it the
        /// dialog closes itself with OK once shown; otherwise the user is asked to type it.
        /// </summary>
        public void ACTGetPwd()
        {
            this.lcGetPwd = true;
            this.ValidatePwd();
        }

        private void ValidatePwd()
        {
            this.cmdOK.Enabled = false;
            this.txtPwd.Enabled = false;
            Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
            myObjectSend.Add(cCommon.enTypeObject.Sender, this);
            myObjectSend.Add(cCommon.enTypeObject.Password, this.txtPwd.Text);
            if (!RunAction(cCommon.enRunAction.ValidateCustomerPwd, myObjectSend))
            {
                this.ActionCompleted(cCommon.enRunAction.ValidateCustomerPwd, cCommon.enActionResult.GeneralError, null);
            }
        }

        #region "Metodi Implementati di IAppForm"
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            try
            {
                // A dialog already cancelled ignores a late answer.
                if (this.DialogResult == DialogResult.Cancel) return;
                switch (ActionResult)
                {
                    // A default password is a right one; the caller asks to change it.
                    case cCommon.enActionResult.Success:
                    case cCommon.enActionResult.NoErrorPasswordDefault:
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                    default:
                        this.cmdOK.Enabled = true;
                        this.txtPwd.Enabled = true;
                        if (this.lcGetPwd)
                        {
                            // The preset password was not accepted: the user types it.
                            this.txtPwd.Text = "";
                        }
                        else
                        {
                            MessageBox.Show(cCommon.AppController.GetString(ActionResult.ToString()), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtPwd.SelectAll();
                        }
                        this.lcGetPwd = false;
                        this.txtPwd.Focus();
                        break;
                }
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Sets the texts of the access level asked; the customer levels are checked by the breaker.
        /// </summary>
        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            switch (Action)
            {
                case cCommon.enLoadDataFunction.ActionAskPwdCustomer:
                case cCommon.enLoadDataFunction.ActionAskPwdCustomerNoHP:
                    this.lcValidate = true;
                    break;
                case cCommon.enLoadDataFunction.ActionAskPwdCustomerWrite:
                case cCommon.enLoadDataFunction.ActionAskPwdCustomerWriteFactory:
                    this.lcValidate = true;
                    this.lblHelp.Text = Resources.IDS_FRMINSPWD_LBL_PIN;
                    this.labelControl2.Text = Resources.IDS_FRMINSPWD_LABEL_PIN;
                    break;
                default:
                    this.lcValidate = false;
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
            if (this.lcValidate)
            {
                this.ValidatePwd();
            }
            else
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
