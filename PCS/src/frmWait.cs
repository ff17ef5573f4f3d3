using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// Modal wait dialog. LoadData names the action to run; it is started once the dialog is
    /// shown, its progress arrives through SetOperation, and the controller closes the dialog (or
    /// tells it through ActionCompleted) when the action ends.
    /// </summary>
    public partial class frmWait : XtraForm, IAppForm
    {
        private bool lcHasAction = false;
        private cCommon.enRunAction lcAction = cCommon.enRunAction.Unknown;

        public frmWait()
        {
            InitializeComponent();

            this.Text = Resources.IDS_ATTENDERE;
            this.lblWait.Text = Resources.IDS_ATTENDERE;
            this.lblOperation.Text = "";
        }

        #region "Metodi Implementati di IAppForm"

        /// <summary>
        /// Only the password actions report here: success closes the dialog with OK, any other
        /// result with Cancel.
        /// </summary>
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ActionCompleted(Action, ActionResult, ObjectResult)));
                return;
            }
            try
            {
                this.DialogResult = (ActionResult == cCommon.enActionResult.Success) ? DialogResult.OK : DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Picks the action that the dialog starts when it is shown.
        /// </summary>
        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            lcHasAction = true;
            switch (Action)
            {
                case cCommon.enLoadDataFunction.ActionPreparingGetHPData:
                    lcAction = cCommon.enRunAction.GetHPData;
                    break;
                case cCommon.enLoadDataFunction.ActionPreparingSetHPData:
                    lcAction = cCommon.enRunAction.SetHPData;
                    break;
                case cCommon.enLoadDataFunction.ActionPreparingFactoryReset:
                    lcAction = cCommon.enRunAction.SetFactoryReset;
                    break;
                case cCommon.enLoadDataFunction.ActionPreparingConfigEnergyFlow:
                    lcAction = cCommon.enRunAction.ConfigEnergyFlow;
                    break;
                case cCommon.enLoadDataFunction.ActionPrepareShowChangePwd:
                    lcAction = cCommon.enRunAction.ChangeCustomerPassword;
                    break;
                case cCommon.enLoadDataFunction.ActionPrepareResetPassword:
                    lcAction = cCommon.enRunAction.ResetPassword;
                    break;
                case cCommon.enLoadDataFunction.ActionPrepareMonitoringRetriveData:
                    lcAction = cCommon.enRunAction.GetDeviceService;
                    break;
                case cCommon.enLoadDataFunction.ActionPrepareOffLineData:
                    lcAction = cCommon.enRunAction.LoadOffLineData;
                    break;
                case cCommon.enLoadDataFunction.ActionPrepareMonitoring:
                    lcAction = cCommon.enRunAction.ReInitModbus_Lib;
                    break;
                default:
                    lcHasAction = false;
                    break;
            }
        }

        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            return cCommon.AppController.RunAction(Action, ObjectSend);
        }

        public void SetOperation(int Percentage, string Message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => SetOperation(Percentage, Message)));
                return;
            }
            this.lblOperation.Text = Message;
            this.prgOperation.Value = Math.Max(this.prgOperation.Minimum, Math.Min(this.prgOperation.Maximum, Percentage));
        }

        #endregion

        #region "Eventi form"

        /// <summary>
        /// The action starts only once the dialog is up, so its completion always finds the
        /// dialog open. An action that cannot start closes the dialog at once.
        /// </summary>
        private void frmWait_Shown(object sender, EventArgs e)
        {
            if (!lcHasAction)
                return;
            lcHasAction = false;
            if (!RunAction(lcAction, null))
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        #endregion
    }
}
