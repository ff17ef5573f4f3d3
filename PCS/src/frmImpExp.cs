/*
 * Manages the serial-number files listed in a grid. The caller fills the grid through LoadDataSN,
 * and each row carries its CFileSN in Tag. Every button or edit turns the chosen rows back into
 * CFileSN objects and hands them to cCommon.AppController.RunAction in a payload keyed by
 * enTypeObject. Export and import go through a zip file picked in a file dialog. Delete, import
 * and unlock creation pass the form as Sender so the controller can reload the grid, and edits to
 * the name, function or plant cells are saved to the file as soon as the cell is left.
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
    /// The serial-number and unlock files of the SerialNumber folder: export the selected ones to
    /// a .zip, import from a .zip (through frmImpSelect), delete, edit name / function / plant of
    /// one file, and create the unlock file of the connected breaker.
    /// </summary>
    public partial class frmImpExp : XtraForm
    {
        /// <summary>
        /// Appended to a localized description to form a file-dialog filter of the shape
        /// description|*.zip, so both dialogs offer only zip files.
        /// </summary>
        const string lcFilterZip = "|*.zip";

        public frmImpExp()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMIMPEXP_TEXT;
            this.lblHelp.Text = Resources.IDS_FRMIMPEXP_HELP;
            this.cmdExport.Text = Resources.IDS_FRMIMPEXP_EXPORTFILE;
            this.cmdImport.Text = Resources.IDS_FRMIMPEXP_IMPORTFILE;
            // These two captions come from the controller's string table instead of the resources.
            this.cmdDelete.Text = cCommon.AppController.GetString("DELETE");
            this.cmdCreateUnlock.Text = cCommon.AppController.GetString("FILE_SN_UNLOCK_DEVICE");
            this.cmdExit.Text = Resources.IDS_FRMIMPEXP_EXIT;
            this.colSN.HeaderText = Resources.IDS_FRMIMPEXP_COL_SN;
            this.colObjectCode.HeaderText = Resources.IDS_FRMIMPEXP_COL_CODOBJ;
            this.colItemCode.HeaderText = Resources.IDS_FRMIMPEXP_COL_ITEMCODE;
            this.colName.HeaderText = Resources.IDS_FRMIMPEXP_COL_NAMEDEVICE;
            this.colFunction.HeaderText = Resources.IDS_FRMIMPEXP_COL_CUNCTION;
            this.colPlant.HeaderText = Resources.IDS_FRMIMPEXP_COL_IPLANT;
            this.colExpireDate.HeaderText = Resources.IDS_FRMIMPEXP_COL_DATE_EXPIRED;
            // Only a connected breaker with a serial number gets an unlock file.
            var myDev = cCommon.AppController.DeviceData;
            this.cmdCreateUnlock.Enabled = (myDev != null && !string.IsNullOrEmpty(myDev.SerialNumber));
        }

        /// <summary>
        /// Shows the files read from the SerialNumber folder, one row per file.
        /// </summary>
        public void LoadDataSN(List<CFileSN> ListSN)
        {
            // Rows are cleared first, so each call replaces the whole list; an empty list leaves
            // an empty grid.
            this.grdSN.Rows.Clear();
            foreach (CFileSN mySN in ListSN)
            {
                // Rows.Add returns the new row's index, which is used to attach the CFileSN to
                // that row; a file without an expiry date shows a blank cell.
                int myRow = this.grdSN.Rows.Add(mySN.SN, mySN.ObjectCode, mySN.ItemCode, mySN.Name, mySN.Function, mySN.Plant,
                    mySN.ExpireDate.HasValue ? mySN.ExpireDate.Value.ToShortDateString() : "");
                this.grdSN.Rows[myRow].Tag = mySN;
            }
        }

        /// <summary>
        /// Returns the CFileSN objects of the selected rows; with full-row selection a row counts
        /// only when it is selected as a whole. No selection gives an empty list, which the export
        /// and delete handlers check before going on.
        /// </summary>
        private List<CFileSN> SelectedSN()
        {
            List<CFileSN> myList = new List<CFileSN>();
            foreach (DataGridViewRow myRow in this.grdSN.SelectedRows)
                myList.Add((CFileSN)myRow.Tag);
            return myList;
        }

        #region "Gestione Azioni"
        private void cmdExport_Click(object sender, EventArgs e)
        {
            List<CFileSN> myList = this.SelectedSN();
            if (myList.Count == 0)
            {
                MessageBox.Show(Resources.IDS_FRMIMPEXP_NOFILESELECTED, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The using block disposes the dialog, and pressing Cancel leaves without calling the
            // controller.
            using (SaveFileDialog myDlg = new SaveFileDialog())
            {
                myDlg.Filter = Resources.IDS_FRMIMPEXP_DESCRI_EXPORT + lcFilterZip;
                if (myDlg.ShowDialog(this) != DialogResult.OK) return;
                Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
                myObjectSend.Add(cCommon.enTypeObject.FullPathFilePCS, myDlg.FileName);
                myObjectSend.Add(cCommon.enTypeObject.ListOfFilePCS, myList);
                // A false result from ZipFilePCS is the only failure reported here.
                if (!cCommon.AppController.RunAction(cCommon.enRunAction.ZipFilePCS, myObjectSend))
                    MessageBox.Show(Resources.IDS_FRMIMPEXP_ERROR_EXPORT, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog myDlg = new OpenFileDialog())
            {
                myDlg.Filter = Resources.IDS_FRMIMPEXP_DESCRI_IMPORT + lcFilterZip;
                if (myDlg.ShowDialog(this) != DialogResult.OK) return;
                // The controller shows frmImpSelect, copies the chosen files and refreshes this list.
                Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
                myObjectSend.Add(cCommon.enTypeObject.FullPathFilePCS, myDlg.FileName);
                myObjectSend.Add(cCommon.enTypeObject.Sender, this);
                // Nothing is shown here whatever the result; any message is left to the
                // controller.
                cCommon.AppController.RunAction(cCommon.enRunAction.UnZipFIlePCS, myObjectSend);
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            List<CFileSN> myList = this.SelectedSN();
            if (myList.Count == 0)
            {
                MessageBox.Show(Resources.IDS_FRMIMPEXP_NOFILESELECTED, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // One selected file picks the singular wording, and two or more pick the plural one.
            string myQuestion = cCommon.AppController.GetString(myList.Count == 1 ? "AREYOUSURE_DELETE_IMPEXP_SINGLE" : "AREYOUSURE_DELETE_IMPEXP");
            if (MessageBox.Show(myQuestion, Resources.IDS_ATTENZIONE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The controller deletes the files and refreshes this list.
            Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
            myObjectSend.Add(cCommon.enTypeObject.File2Delete, myList);
            myObjectSend.Add(cCommon.enTypeObject.Sender, this);
            cCommon.AppController.RunAction(cCommon.enRunAction.DeleteSNFile, myObjectSend);
        }

        private void cmdCreateUnlock_Click(object sender, EventArgs e)
        {
            // CreateUnlockFile takes no payload. The list is reloaded below whether or not
            // creation succeeded.
            if (!cCommon.AppController.RunAction(cCommon.enRunAction.CreateUnlockFile, null))
                MessageBox.Show(cCommon.AppController.GetString("ERROR_DURING_WRITE_FILE_UNLOCK"), Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // DeleteSNFile without files to delete only reloads the list.
            Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
            myObjectSend.Add(cCommon.enTypeObject.Sender, this);
            cCommon.AppController.RunAction(cCommon.enRunAction.DeleteSNFile, myObjectSend);
        }

        /// <summary>
        /// An edited name, function or plant is saved in that file at once.
        /// </summary>
        private void grdSN_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow myRow = this.grdSN.Rows[e.RowIndex];
                CFileSN mySN = (CFileSN)myRow.Tag;
                // Convert.ToString turns a cleared cell's null into an empty string, so clearing a
                // field saves it as empty.
                string myValue = Convert.ToString(myRow.Cells[e.ColumnIndex].Value);
                // Only these three columns can be edited, because the serial number, object code,
                // item code and expiry columns are read-only in the designer. The whole CFileSN is
                // then written back through SaveFilesSingleSblocco.
                if (e.ColumnIndex == this.colName.Index) mySN.Name = myValue;
                else if (e.ColumnIndex == this.colFunction.Index) mySN.Function = myValue;
                else if (e.ColumnIndex == this.colPlant.Index) mySN.Plant = myValue;
                Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
                myObjectSend.Add(cCommon.enTypeObject.SNClass, mySN);
                if (!cCommon.AppController.RunAction(cCommon.enRunAction.SaveFilesSingleSblocco, myObjectSend))
                    MessageBox.Show(Resources.IDS_FRMIMPEXP_ERRORCHANGEROW, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                // Any failure while saving the edit is only logged, and the grid keeps the typed
                // value.
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            // Pressing Esc also gets here, because this button is the form's CancelButton.
            this.Close();
        }
        #endregion
    }
}
