/*
 * Shows a checklist of CFileSN entries and writes the user's ticks back onto those same objects.
 * LoadDataSN must run before the form is shown. It keeps the caller's list and tags each grid row
 * with its entry, so Confirm reaches the caller's objects through the row tags. Confirm stays open
 * when nothing is ticked or the overwrite question is declined; Exit closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCS.Properties;
using DevExpress.XtraEditors;

namespace PCS
{
    /// <summary>
    /// Lists the files of an imported .zip, all ticked; Confirm closes with OK and marks the
    /// ticked ones with IsSelected = 1 in ListSN, the files the controller copies.
    /// </summary>
    public partial class frmImpSelect : XtraForm
    {
        public frmImpSelect()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMIMPSELECT_TEXT;
            this.lblHelp.Text = Resources.IDS_FRMIMPSELECT_HELP;
            this.cmdConfirm.Text = Resources.IDS_FRMIMPSELECT_CONFIRM;
            this.cmdExit.Text = Resources.IDS_FRMIMPSELECT_EXIT;
            this.colSN.HeaderText = Resources.IDS_FRMIMPEXP_COL_SN;
            this.colObjectCode.HeaderText = Resources.IDS_FRMIMPEXP_COL_CODOBJ;
            this.colItemCode.HeaderText = Resources.IDS_FRMIMPEXP_COL_ITEMCODE;
            this.colName.HeaderText = Resources.IDS_FRMIMPEXP_COL_NAMEDEVICE;
            this.colFunction.HeaderText = Resources.IDS_FRMIMPEXP_COL_CUNCTION;
            this.colPlant.HeaderText = Resources.IDS_FRMIMPEXP_COL_IPLANT;
            this.colExpireDate.HeaderText = Resources.IDS_FRMIMPEXP_COL_DATE_EXPIRED;
        }

        #region "Proprietà"
        /// <summary>
        /// The files offered; after Confirm, IsSelected is 1 for the chosen ones and 0 for the rest.
        /// </summary>
        public List<CFileSN> ListSN { get; private set; } = new List<CFileSN>();
        #endregion

        public void LoadDataSN(List<CFileSN> ListSN)
        {
            // Only the reference is stored, so IsSelected changes made on Confirm land on the
            // caller's own entries.
            this.ListSN = ListSN;
            // Clearing first makes a second call replace the rows instead of appending to them.
            this.grdSN.Rows.Clear();
            foreach (CFileSN mySN in ListSN)
            {
                // Values follow the column order: true ticks colSelect, and a missing ExpireDate
                // shows as an empty cell.
                int myRow = this.grdSN.Rows.Add(true, mySN.SN, mySN.ObjectCode, mySN.ItemCode, mySN.Name, mySN.Function, mySN.Plant,
                    mySN.ExpireDate.HasValue ? mySN.ExpireDate.Value.ToShortDateString() : "");
                // Confirm finds each entry through this Tag rather than by row index.
                this.grdSN.Rows[myRow].Tag = mySN;
            }
        }

        #region "Gestione Azioni"
        private void cmdConfirm_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode; without it the last click would not be read
            // yet.
            this.grdSN.EndEdit();
            // Every row is written, unticked ones get 0, and a null cell converts to false.
            foreach (DataGridViewRow myRow in this.grdSN.Rows)
                ((CFileSN)myRow.Tag).IsSelected = Convert.ToBoolean(myRow.Cells[this.colSelect.Index].Value) ? 1 : 0;
            // The warning leaves the dialog open so the user can tick files.
            if (this.ListSN.Count(x => x.IsSelected == 1) == 0)
            {
                MessageBox.Show(Resources.IDS_FRMIMPEXP_NOFILESELECTED, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Files already in the SerialNumber folder are replaced only when the user agrees.
            if (this.ListSN.Any(x => x.IsSelected == 1 && x.OverWrite))
            {
                if (MessageBox.Show(Resources.IDS_FRMIMPEXP_QUESTION_OVERWRITE, Resources.IDS_ATTENZIONE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
