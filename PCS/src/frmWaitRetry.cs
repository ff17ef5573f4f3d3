using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// Modal wait dialog of the monitoring retry. It starts RetryStartMonitoring when shown; the
    /// controller sets ActionResult and closes it when the retry ends.
    /// </summary>
    public partial class frmWaitRetry : XtraForm, IAppForm
    {
        private bool lcHasAction = false;

        /// <summary>
        /// The retry result, set by the controller before it closes the dialog.
        /// </summary>
        public cCommon.enActionResult ActionResult { get; set; } = cCommon.enActionResult.Unknown;

        public frmWaitRetry()
        {
            InitializeComponent();

            this.Text = Resources.IDS_ATTENDERE;
            this.lblWait.Text = Resources.IDS_ATTENDERE;
            this.lblOperation.Text = "";
        }

        #region "Metodi Implementati di IAppForm"

        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
        }

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            lcHasAction = (Action == cCommon.enLoadDataFunction.ActionRequestRetryMonitoring);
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
        /// A retry that cannot start closes the dialog, leaving ActionResult at Unknown.
        /// </summary>
        private void frmWaitRetry_Shown(object sender, EventArgs e)
        {
            if (!lcHasAction)
                return;
            lcHasAction = false;
            if (!RunAction(cCommon.enRunAction.RetryStartMonitoring, null))
                this.Close();
        }

        #endregion
    }
}
