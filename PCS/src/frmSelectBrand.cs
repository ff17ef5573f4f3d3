using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// Asks for the brand when it could not be read from the device. A brand button closes the
    /// dialog with OK and BrandType set; Cancel leaves the brand as it was.
    /// </summary>
    public partial class frmSelectBrand : XtraForm, IAppForm
    {
        /// <summary>
        /// The brand chosen, read by the controller on OK.
        /// </summary>
        public cCommon.enBrandType BrandType { get; private set; } = cCommon.glBrandType;

        public frmSelectBrand()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMSELECTBRAND_THIS;
            this.lblHelp.Text = Resources.IDS_FRMSELECTBRAND_LBLHELP;
            this.cmdBrandBT.Text = "BT";
            this.cmdBrandLG.Text = "LG";
            this.cmdCancel.Text = Resources.IDS_CMD_CANCEL;
        }

        #region "Metodi Implementati di IAppForm"

        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
        }

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            this.BrandType = cCommon.glBrandType;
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

        private void cmdBrandBT_Click(object sender, EventArgs e)
        {
            this.BrandType = cCommon.enBrandType.BrandBT;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmdBrandLG_Click(object sender, EventArgs e)
        {
            this.BrandType = cCommon.enBrandType.BrandLG;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
