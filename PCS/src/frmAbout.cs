using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// Start-up window and About box. Opened by AppStartUp it runs InitApp and shows its
    /// progress; the controller closes it when InitApp ends, after telling it of an error.
    /// Opened by ViewSplash it only shows the program's name and version.
    /// </summary>
    public partial class frmAbout : XtraForm, IAppForm
    {
        private bool lcStartUp = false;

        public frmAbout()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMMAIN_IABOUT_CAPTION;
            this.lblProduct.Text = string.Format("{0} {1}", Application.ProductName, Application.ProductVersion);
            this.lblOperation.Text = "";
            this.cmdClose.Text = Resources.IDS_CLOSE;
            // Only the start-up runs InitApp; the About box of the main window does not.
            lcStartUp = (cCommon.glCurrentAction == cCommon.enRunAction.AppStartUp);
            this.cmdClose.Visible = !lcStartUp;
            this.prgOperation.Visible = lcStartUp;
            this.ControlBox = !lcStartUp;
            if (!lcStartUp)
                this.CancelButton = this.cmdClose;
        }

        #region "Metodi Implementati di IAppForm"

        /// <summary>
        /// Called only when InitApp fails: the error is shown before the controller closes the
        /// window.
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
                if (Action == cCommon.enRunAction.InitApp && ActionResult != cCommon.enActionResult.Success)
                {
                    string lcMsg;
                    switch (ActionResult)
                    {
                        case cCommon.enActionResult.ErrorInitAppFolder:
                            lcMsg = Resources.IDS_ERRORINITAPPFOLDER;
                            break;
                        case cCommon.enActionResult.ErrorInitAppConfigFile:
                            lcMsg = Resources.IDS_ERRORINITAPPCONFIGFILE;
                            break;
                        default:
                            lcMsg = Resources.IDS_APPERROR;
                            break;
                    }
                    this.lblOperation.Text = lcMsg;
                    MessageBox.Show(this, lcMsg, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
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
        /// InitApp starts once the window is up, so its progress and result find it open. If it
        /// cannot start, the error is shown and the window closes.
        /// </summary>
        private void frmAbout_Shown(object sender, EventArgs e)
        {
            if (!lcStartUp)
                return;
            lcStartUp = false;
            if (!RunAction(cCommon.enRunAction.InitApp, null))
            {
                ActionCompleted(cCommon.enRunAction.InitApp, cCommon.enActionResult.GeneralError, null);
                this.Close();
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
