using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// The breaker's clock. The controller's GetCurrentDateTime loop reports the clock every
    /// second (NewDataGetCurrentDateTime) and the outcome of a write (NewDataSetCurrentDateTime);
    /// Set hands the new time to the loop through SetCurrentDateTime. Closing stops the loop and
    /// waits for its end (StopGetCurrentDateTime) before the window goes.
    /// </summary>
    public partial class frmUpdDate : XtraForm, IAppForm
    {
        private bool lcStopRequested = false;
        private bool lcStopped = false;

        public frmUpdDate()
        {
            InitializeComponent();

            this.Text = Resources.IDS_DATETIME_TITLE;
            this.lblDevice.Text = Resources.IDS_DATETIME_DEVICE;
            this.lblNew.Text = Resources.IDS_DATETIME_ACT;
            this.chkUsePC.Text = Resources.IDS_DATETIME_USE_PC;
            this.cmdSet.Text = Resources.IDS_DATETIME_SET;
            this.cmdExit.Text = Resources.IDS_DATETIME_EXIT;
            this.lblDeviceDateTime.Text = "";
            this.lblStatus.Text = "";
            this.dtpNew.Format = DateTimePickerFormat.Custom;
            this.dtpNew.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            this.dtpNew.Value = DateTime.Now;
            this.chkUsePC.Checked = true;
            this.dtpNew.Enabled = false;
            // Writing is allowed only once a read has said so.
            this.cmdSet.Enabled = false;
        }

        #region "Metodi Implementati di IAppForm"

        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ActionCompleted(Action, ActionResult, ObjectResult)));
                return;
            }
            try
            {
                if (this.IsDisposed)
                    return;

                if (Action == cCommon.enRunAction.StopGetCurrentDateTime)
                {
                    lcStopped = true;
                    this.Close();
                    return;
                }

                switch (ActionResult)
                {
                    case cCommon.enActionResult.NewDataGetCurrentDateTime:
                        object lcErr = ObjectResult[cCommon.enTypeObject.ErrorCurrentDateTime];
                        if ((bool)ObjectResult[cCommon.enTypeObject.NewDateTimeStatus])
                        {
                            if (Equals(lcErr, Calravia.ModBusLibrary.Library.enNackErrorCode.READ_WRITE_STOP_MANAGE))
                            {
                                // The breaker refuses reading and writing its clock.
                                this.lblDeviceDateTime.Text = "";
                                this.lblStatus.Text = Resources.IDS_DATETIME_ERR_GET_04;
                                this.cmdSet.Enabled = false;
                            }
                            else
                            {
                                this.lblDeviceDateTime.Text = ((DateTime)ObjectResult[cCommon.enTypeObject.NewDateTime]).ToString("G");
                                this.lblStatus.Text = "";
                                // A read that comes with a NACK code (write denied) leaves Set off.
                                this.cmdSet.Enabled = !lcStopRequested && Equals(lcErr, Calravia.ModBusLibrary.Library.enNackErrorCode.NoError);
                            }
                        }
                        else
                        {
                            // A failed read ends the controller's loop.
                            lcStopped = true;
                            this.lblStatus.Text = Resources.IDS_DATETIME_ERR_GET;
                            this.cmdSet.Enabled = false;
                        }
                        if (this.chkUsePC.Checked)
                            this.dtpNew.Value = DateTime.Now;
                        break;

                    case cCommon.enActionResult.NewDataSetCurrentDateTime:
                        if ((bool)ObjectResult[cCommon.enTypeObject.SetCurrentDateTime])
                            MessageBox.Show(this, Resources.IDS_DATETIME_UPD_OK, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show(this, Resources.IDS_DATETIME_ERR_SET, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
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
        }

        #endregion

        #region "Gestione Azioni"

        private void chkUsePC_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpNew.Enabled = !this.chkUsePC.Checked;
        }

        /// <summary>
        /// The loop writes the new time on its next pass and reports the outcome.
        /// </summary>
        private void cmdSet_Click(object sender, EventArgs e)
        {
            DateTime lcNewDateTime = this.chkUsePC.Checked ? DateTime.Now : this.dtpNew.Value;
            Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();
            lcParam.Add(cCommon.enTypeObject.NewDateTime, lcNewDateTime);
            RunAction(cCommon.enRunAction.SetCurrentDateTime, lcParam);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The first close stops the loop; if it was running, the window stays until the loop's
        /// end is reported. A second close, or a loop already ended, closes at once.
        /// </summary>
        private void frmUpdDate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (lcStopRequested || lcStopped)
                return;
            lcStopRequested = true;
            this.cmdSet.Enabled = false;
            if (RunAction(cCommon.enRunAction.StopGetCurrentDateTime, null))
                e.Cancel = true;
        }

        #endregion
    }
}
