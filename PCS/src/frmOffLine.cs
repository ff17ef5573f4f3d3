/*
 * Fills cmbDevice from the off-line catalogue and walks the user down a cascade: the device chosen
 * lists its In values, the In chosen lists the matching Icu values, and the Icu chosen lists the
 * I3 values. Each change clears every list below it, so a stale choice cannot survive a change
 * higher up. LoadData must run before the device list holds anything. cmdNext_Click checks the
 * choices, copies them into the public properties and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// Chooses the device to work with off-line: a catalogue item with protection settings, its
    /// In, Icu and I3, and differential or earth-fault protection. Next closes with OK only when
    /// every list that offers values has one chosen.
    /// </summary>
    public partial class frmOffLine : XtraForm, IAppForm
    {
        /// <summary>
        /// Kept in step with cmbDevice.Items: entry i of the combo is lcItems[i]. Both are cleared
        /// and filled together in LoadData, and SelectedItem relies on that pairing.
        /// </summary>
        private List<cItemCatalogue> lcItems = new List<cItemCatalogue>();

        /// <summary>
        /// These are meant to be read after an OK result. ICU and I3 stay 0 when their lists were
        /// empty at Next.
        /// </summary>
        public cItemCatalogue ItemCatalogue { get; private set; } = null;
        public int IN { get; private set; } = 0;
        public double ICU { get; private set; } = 0;
        public double I3 { get; private set; } = 0;
        public bool IsDiff { get; private set; } = false;

        public frmOffLine()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMOFFLINE_THIS;
            this.lblHelp.Text = Resources.IDS_FRMOFFLINE_LBLHELP;
            this.labelControl1.Text = Resources.IDS_FRMOFFLINE_LABELCONTROL1;
            this.labelControl2.Text = Resources.IDS_FRMOFFLINE_LABELCONTROL2;
            this.labelControl3.Text = Resources.IDS_FRMOFFLINE_LABELCONTROL3;
            this.lblI3.Text = "I3";
            this.optDiff.Text = Resources.IDS_FRMOFFLINE_OPTDIFF;
            this.optGuastoTerra.Text = Resources.IDS_FRMOFFLINE_OPTGUASTOTERRA;
            this.cmdNext.Text = Resources.IDS_FRMOFFLINE_CMDNEXT;
            this.cmdCancel.Text = Resources.IDS_FRMOFFLINE_CMDCANCEL;
            // Earth-fault is checked first, so IsDiff comes out false unless differential is
            // picked.
            this.optGuastoTerra.Checked = true;
        }

        #region "Metodi Implementati di IAppForm"

        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
        }

        /// <summary>
        /// Lists the items of the current catalogue that carry protection settings (an In list).
        /// </summary>
        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            try
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                List<cItemCatalogue> lcList = null;
                lcItems.Clear();
                this.cmbDevice.Items.Clear();
                // If the catalogue cannot be read, the device list stays empty and Next will
                // refuse.
                if (!cCommon.AppController.GetCatalogueOffLine(ref lcList))
                    return;
                // Only items whose DeviceHP is true are offered.
                foreach (cItemCatalogue lcItem in lcList.Where(x => x.DeviceHP))
                {
                    lcItems.Add(lcItem);
                    // The shown text depends on the brand: strRESX_LG for BrandLG, otherwise
                    // strRESX_BT.
                    this.cmbDevice.Items.Add(cCommon.glBrandType == cCommon.enBrandType.BrandLG ? lcItem.strRESX_LG : lcItem.strRESX_BT);
                }
            }
            catch (Exception ex)
            {
                // The error is logged, not rethrown, so the device list may hold only the items
                // added before the failure.
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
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

        private cItemCatalogue SelectedItem()
        {
            // No selection (-1) yields null, which every handler treats as "nothing to list".
            return (this.cmbDevice.SelectedIndex >= 0) ? lcItems[this.cmbDevice.SelectedIndex] : null;
        }

        private void cmbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three dependent lists are emptied before refilling, so switching device drops
            // any earlier In, Icu or I3.
            this.cmbIN.Items.Clear();
            this.cmbICU.Items.Clear();
            this.cmbI3.Items.Clear();
            cItemCatalogue lcItem = SelectedItem();
            if (lcItem == null)
                return;
            foreach (int lcIn in lcItem.INs)
                this.cmbIN.Items.Add(lcIn);
        }

        private void cmbIN_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbICU.Items.Clear();
            this.cmbI3.Items.Clear();
            cItemCatalogue lcItem = SelectedItem();
            if (lcItem == null || this.cmbIN.SelectedIndex < 0)
                return;
            // The In list holds boxed ints, so this unboxing cast must match the type added in
            // cmbDevice_SelectedIndexChanged.
            int lcIn = (int)this.cmbIN.SelectedItem;
            foreach (var lcIN4ICU in lcItem.ICUByIn.Where(x => x.IN == lcIn))
                foreach (var lcICUByIn in lcIN4ICU.ICUByIn)
                    this.cmbICU.Items.Add(lcICUByIn.ICU);
        }

        private void cmbICU_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbI3.Items.Clear();
            cItemCatalogue lcItem = SelectedItem();
            if (lcItem == null || this.cmbIN.SelectedIndex < 0 || this.cmbICU.SelectedIndex < 0)
                return;
            int lcIn = (int)this.cmbIN.SelectedItem;
            // The Icu list holds boxed doubles. The exact equality below works because the value
            // was taken from the same data.
            double lcIcu = (double)this.cmbICU.SelectedItem;
            // If several ICUByIn groups share the chosen In, the I3 values of every matching Icu
            // across them are appended, so duplicates can appear.
            foreach (var lcIN4ICU in lcItem.ICUByIn.Where(x => x.IN == lcIn))
                foreach (var lcICUByIn in lcIN4ICU.ICUByIn.Where(x => x.ICU == lcIcu))
                    foreach (double lcI3 in lcICUByIn.I3s)
                        this.cmbI3.Items.Add(lcI3);
        }

        /// <summary>
        /// An empty choice is refused with IDS_ERROR_PARAM_OFFLINE: no device, no In, or an Icu or
        /// I3 list that offers values with none chosen.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            cItemCatalogue lcItem = SelectedItem();
            // Icu and I3 are optional only when their lists are empty. For example, an In with no
            // Icu entries passes and yields ICU = 0 and I3 = 0.
            if (lcItem == null || this.cmbIN.SelectedIndex < 0
                || (this.cmbICU.Items.Count > 0 && this.cmbICU.SelectedIndex < 0)
                || (this.cmbI3.Items.Count > 0 && this.cmbI3.SelectedIndex < 0))
            {
                MessageBox.Show(this, Resources.IDS_ERROR_PARAM_OFFLINE, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.ItemCatalogue = lcItem;
            this.IN = (int)this.cmbIN.SelectedItem;
            this.ICU = (this.cmbICU.SelectedIndex >= 0) ? (double)this.cmbICU.SelectedItem : 0;
            this.I3 = (this.cmbI3.SelectedIndex >= 0) ? (double)this.cmbI3.SelectedItem : 0;
            this.IsDiff = this.optDiff.Checked;
            // DialogResult is set to OK before Close, so the caller's ShowDialog returns OK.
            // Cancel uses the designer's cmdCancel result instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
