/*
 * Lists the device's tests in a tree, builds MSB and LSB parameter rows for the chosen test, and
 * sends the test command through the shared application controller. The controller first calls
 * ActionCompleted with a ViewTest result, which fills lcTests, binds the tree, preselects the
 * first test and lets LoadParamTest build the grid. A click on a tree cell changes
 * lcIdTestSelected and rebuilds the grid. The send button confirms with the user, reads the grid's
 * bound list back, calls RunAction and then blocks on lcfrmWait. The SendTest completion closes
 * that wait dialog and shows frmTestResult. Every lookup depends on lcTests, so a ViewTest result
 * must arrive before any selection or send can work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PCS.Properties;
using Calravia.ModBusLibrary;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList;

namespace PCS
{
    /// <summary>
    /// Maintenance dialog that lists the device's tests, edits the selected test's MSB/LSB
    /// parameters and sends the test command. Results come back asynchronously through
    /// ActionCompleted.
    /// </summary>
    public class frmTest : DevExpress.XtraEditors.XtraForm, IAppForm
    {
        /// <summary>
        /// Starts with an empty test label and resource captions; no test data exists until the
        /// controller delivers ViewTest.
        /// </summary>
        public frmTest()
        {
            // InitializeComponent has to come first, because every following line writes to a
            // control it creates.
            InitializeComponent();
            //traduco le stringhe
            lblTest.Text = "";
            // Each caption below replaces the literal text set in InitializeComponent.
            this.Text = Resources.IDS_FRMTEST_THIS;
            cmdCancel.Text = Resources.IDS_FRMTEST_CMDCANCEL;
            cmdSendCommand.Text = Resources.IDS_FRMTEST_CMDSENDCOMMAND;
            colDescription.Caption = Resources.IDS_FRMTEST_COLDESCRIPTION;
            colName.Caption = Resources.IDS_FRMTEST_COLNAME;
            lblHelpStep2.Text = Resources.IDS_FRMTEST_LBLHELPSTEP2;
        }

        #region "Proprietà"
        /// <summary>
        /// Test list from the last ViewTest result. Every lookup by id searches this list.
        /// </summary>
        private ArrayList lcTests;
        /// <summary>
        /// Id_Test of the selected test. It is also cast to cTest.enTestType, so the id doubles as
        /// the test type.
        /// </summary>
        private int lcIdTestSelected = 0;
        /// <summary>
        /// Modal wait dialog shown while a SendTest is pending. It is closed in ActionCompleted
        /// when the reply arrives.
        /// </summary>
        private frmWait lcfrmWait;
        #endregion

        #region "Metodi Implementati di IAppForm"
        /// <summary>
        /// Callback from the controller when an action finishes. ViewTest fills the test tree and
        /// SendTest shows the outcome. Exceptions are logged, not rethrown.
        /// </summary>
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            try
            {
                // Only ViewTest and SendTest are handled; any other action passes through the
                // switch with no effect.
                switch (Action)
                {
                    case cCommon.enRunAction.ViewTest:
                        // Only a successful ViewTest is acted on; any other result leaves the tree
                        // and the selection as they were and shows no message.
                        switch (ActionResult)
                        {
                            case cCommon.enActionResult.Success:
                                // A result without the Tests entry leaves the tree and lcTests
                                // untouched.
                                if (ObjectResult.ContainsKey(cCommon.enTypeObject.Tests) == true)
                                {
                                    // The entry must be an ArrayList of cTest; another type throws
                                    // InvalidCastException here, which the catch below logs.
                                    ArrayList ArrTest = (ArrayList)ObjectResult[cCommon.enTypeObject.Tests];
                                    // lcTests is set before the tree bind and before
                                    // LoadParamTest, because LoadParamTest searches it for the
                                    // selected id.
                                    lcTests = ArrTest;
                                    //
                                    treeTests.DataSource = null;
                                    // The tree is cleared on the line above before this bind, so
                                    // no node from an earlier ViewTest result survives.
                                    treeTests.DataSource = ArrTest;

                                    // The first test is preselected so the parameter grid is
                                    // filled without a click. An empty list leaves the previous
                                    // selection id in place.
                                    if (ArrTest.Count > 0)
                                    {
                                        // ArrTest[0] must be a cTest. Its Id_Test becomes the
                                        // selection and, through the enum cast, the test type used
                                        // when the command is sent and when its result arrives.
                                        lcIdTestSelected = ((cTest)ArrTest[0]).Id_Test;
                                        LoadParamTest(lcIdTestSelected);
                                    }
                                }
                                break;
                        }
                        break;
                    case cCommon.enRunAction.SendTest:
                        // This ends the ShowDialog call in cmdSendCommand_Click, which has been
                        // blocking since the command was sent.
                        lcfrmWait.Close();
                        //
                        string strMsg = "";
                        // Log text and dialog text are kept apart because the default branch puts
                        // the generic prefix only into the log text.
                        string strMsgLog = "";
                        // All outcomes share this title string.
                        string strMsgTitle = cCommon.AppController.GetString("ATTENZIONE");
                        // Information is the starting icon; every error branch below switches it
                        // to Error.
                        MessageBoxIcon myIcon = MessageBoxIcon.Information;
                        //
                        switch (ActionResult)
                        {
                            case cCommon.enActionResult.Success:
                                // Success wording depends on the test kind. Any test type not
                                // listed here gets an empty message.
                                switch ((cTest.enTestType)lcIdTestSelected)
                                {
                                    case cTest.enTestType.PALLINATURA:
                                    case cTest.enTestType.FC_SECONDARIO:
                                        strMsgLog = cCommon.AppController.GetString("TEST_OK");
                                        break;
                                    case cTest.enTestType.ASSE_MOTORE:
                                    case cTest.enTestType.STOP:
                                        strMsgLog = cCommon.AppController.GetString("OK_SEND_COMMAND");
                                        break;
                                }
                                // On success the dialog shows exactly the log text.
                                strMsg = strMsgLog;
                                myIcon = MessageBoxIcon.Information;
                                break;
                            // A device in the wrong state and a failed test each get their own
                            // text with the Error icon, and neither uses the generic prefix of the
                            // default branch.
                            case cCommon.enActionResult.ErrorDeviceWrongStatus:
                                strMsgLog = cCommon.AppController.GetString("TEST_DEVICE_WRONG_STATUS");
                                strMsg = strMsgLog;
                                myIcon = MessageBoxIcon.Error;
                                break;
                            case cCommon.enActionResult.ErrorTestFailed:
                                strMsgLog = cCommon.AppController.GetString("TEST_DEVICE_STATUS_FAILED");
                                strMsg = strMsgLog;
                                myIcon = MessageBoxIcon.Error;
                                break;
                            default:
                                // The log text has a generic prefix plus the result-specific text.
                                // The dialog message carries only the result-specific part.
                                strMsgLog = cCommon.AppController.GetString("ERROR_SEND_COMMAND") + "\n" + cCommon.AppController.GetString(ActionResult.ToString());
                                // ActionResult.ToString() yields the enum member name, and that
                                // name is used directly as the string key.
                                strMsg = cCommon.AppController.GetString(ActionResult.ToString());
                                myIcon = MessageBoxIcon.Error;
                                break;
                        }
                        //
                        string strTestName = "";
                        // These defaults are used when the selected id is no longer in lcTests: an
                        // empty name and ASSE_MOTORE.
                        Calravia.ModBusLibrary.cTest.enTestType myTipoTest = cTest.enTestType.ASSE_MOTORE;
                        // If several tests share the id, the last match supplies the name and
                        // type.
                        var myMatches = lcTests.Cast<cTest>().Where(myT => myT.Id_Test == lcIdTestSelected);
                        if (myMatches.Count() > 0)
                            foreach (cTest cT in myMatches)
                            {
                                strTestName = cT.Name;
                                // The type comes from the id, not from cT.Type, which matches the
                                // cast used in the success switch above.
                                myTipoTest = (cTest.enTestType)cT.Id_Test;
                            }
                        // frmTestResult receives the type, name, title, both texts and the icon;
                        // how it presents them is up to that form.
                        frmTestResult myFRM = new frmTestResult();
                        myFRM.Init(myTipoTest, strTestName, strMsgTitle, strMsgLog, strMsg, myIcon);
                        // The dialog is modal and owned by this form, so ActionCompleted returns
                        // only after the user closes the result.
                        myFRM.ShowDialog(this);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The entry carries the form's type name and this method's name; the caller sees
                // no error.
                cCommon.AppController.LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
        }

        /// <summary>
        /// Forwards the call to the shared AppController. The outcomes of ViewTest and SendTest
        /// come back separately through ActionCompleted.
        /// </summary>
        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            return cCommon.AppController.RunAction(Action, ObjectSend);
        }

        /// <summary>
        /// Progress updates arriving when no wait dialog exists are ignored.
        /// </summary>
        public void SetOperation(int Percentage, string Message)
        {
            // Only a wait dialog created by cmdSendCommand_Click receives the progress updates.
            if (lcfrmWait != null)
                lcfrmWait.SetOperation(Percentage, Message);
        }
        #endregion

        #region "Eventi form"
        /// <summary>
        /// Hides the filter button that the tree list would draw in column headers.
        /// </summary>
        private void treeTests_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                // ObjectArgs must be a ColumnInfo; any other type throws, and the catch logs it
                // while leaving that header's elements untouched.
                var myColInfoArgs = (ColumnInfo)e.ObjectArgs;
                // Each inner element of the header is checked. Only the filter button is switched
                // off, and the other elements keep their visibility.
                foreach (DrawElementInfo info in myColInfoArgs.InnerElements)
                {
                    // The exact type is compared, so subclasses of TreeListFilterButtonInfoArgs
                    // stay visible.
                    if (info.ElementInfo.GetType() == typeof(TreeListFilterButtonInfoArgs))
                    {
                        info.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Selection follows a mouse click on a cell, not focus changes, so keyboard navigation
        /// does not change the selected test.
        /// </summary>
        private void treeTests_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // CalcHitInfo maps the mouse point to the tree area under it.
                TreeListHitInfo info = treeTests.CalcHitInfo(e.Location);
                // Clicks on empty space, indents or anything other than a cell leave the current
                // selection and the grid as they are.
                if (info.HitInfoType == HitInfoType.Cell)
                {
                    // Node[0] reads the first tree column, colId_Test, so the designer column
                    // order must keep Id_Test first.
                    lcIdTestSelected = (int)info.Node[0];
                    // LoadParamTest rebuilds the grid from scratch, so values typed for the
                    // previous test are discarded, even when the same test is clicked again.
                    LoadParamTest(lcIdTestSelected);
                }
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Escape also reaches this handler, because the designer makes cmdCancel the form's
        /// CancelButton.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The controller is told to unload the test before the form closes.
            RunAction(cCommon.enRunAction.UnloadTest, null);
            // The form closes right after the unload request and does not wait for any reply.
            this.Close();
        }

        /// <summary>
        /// Each grid row supplies its own editor. The value column uses the spin or lookup editor
        /// built in LoadParamTest, and the text column uses a word-wrapping memo.
        /// </summary>
        private void PRPCommandView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            try
            {
                // Any row that is not a cTestParamInAction keeps the editor the view would use by
                // default.
                if (e.Column == ColValueCommand)
                {
                    // GetRow returns the bound list item. The as-cast yields null for any other
                    // object, and that row is skipped.
                    cTestParamInAction cTI = PRPCommandView.GetRow(e.RowHandle) as cTestParamInAction;
                    if (cTI != null)
                    {
                        // Each row carries its own editor instance, so one row's spin range or
                        // lookup items never apply to the other row.
                        e.RepositoryItem = cTI.RepositoryItem;
                    }
                }
                if (e.Column == ColTextCommand)
                {
                    cTestParamInAction cTI = PRPCommandView.GetRow(e.RowHandle) as cTestParamInAction;
                    if (cTI != null)
                    {
                        // The memo editor built in LoadParamTest wraps long parameter descriptions
                        // in the read-only text column.
                        e.RepositoryItem = cTI.RepositoryItemText;
                    }
                }
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation, builds the MSB/LSB parameters from the grid and sends the
        /// command. It then blocks on the wait dialog until ActionCompleted closes it.
        /// </summary>
        private void cmdSendCommand_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays null when the selected id is no longer in lcTests; the click then does
                // nothing and shows no message.
                Calravia.ModBusLibrary.cTest myTest = null;
                // If several tests share the id, the last match is the one sent.
                var myMatches = lcTests.Cast<cTest>().Where(myT => myT.Id_Test == lcIdTestSelected);
                if (myMatches.Count() > 0)
                    foreach (cTest cT in myMatches)
                    {
                        myTest = cT;
                    }

                if (myTest != null)
                {
                    string WARNING = "";
                    //
                    switch ((cTest.enTestType)myTest.Id_Test)
                    {
                        // These test kinds add an extra warning line to the confirmation text.
                        case cTest.enTestType.ASSE_MOTORE:
                        case cTest.enTestType.FC_SECONDARIO:
                            WARNING = cCommon.AppController.GetString("WARNING_TEST");
                            break;
                    }
                    // The ACTION_TEST text always ends the confirmation message.
                    string Messaggio = cCommon.AppController.GetString("ACTION_TEST");
                    // Resulting text is Description, then WARNING, then ACTION_TEST. Empty parts
                    // are left out, except in the final branch, where an empty description
                    // produces a leading line break.
                    if (myTest.Description != "")
                    {
                        // For example, description "D" with a warning gives "D", a line break, the
                        // WARNING_TEST text, a line break and the ACTION_TEST text.
                        if (WARNING != "")
                            Messaggio = myTest.Description + "\n" + WARNING + "\n" + Messaggio;
                        else
                            Messaggio = myTest.Description + "\n" + Messaggio;
                    }
                    else
                    {
                        if (WARNING != "")
                            Messaggio = WARNING + "\n" + Messaggio;
                        else
                            Messaggio = myTest.Description + "\n" + Messaggio;
                    }
                    // Only OK goes on to send; Cancel, or closing the box, sends nothing.
                    DialogResult myRes = MessageBox.Show(Messaggio, cCommon.AppController.GetString("ATTENZIONE"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    //
                    if (myRes == DialogResult.OK)
                    {
                        //invio comando
                        cTestParams myTP = new cTestParams();
                        // The id sent is the selection, which equals myTest.Id_Test because myTest
                        // was found by that id.
                        myTP.ID_Test = lcIdTestSelected;
                        myTP.TypeTest = myTest.Type;
                        //verifico se la griglia ha dati
                        var Lista = (List<cTestParamInAction>)PRPCommandView.DataSource;
                        // An empty grid, as for SEND_COMMAND tests, sends MSB = 0 and LSB = 0.
                        if (Lista.Count == 0)
                        {
                            // SEND_COMMAND tests end up here because LoadParamTest binds an empty
                            // list for them.
                            myTP.MSB = 0;
                            myTP.LSB = 0;
                            // Both send paths pass the parameters under TestParam and the whole
                            // cTest under Test.
                            Dictionary<cCommon.enTypeObject, object> dicObject = new Dictionary<cCommon.enTypeObject, object>();
                            dicObject.Add(cCommon.enTypeObject.TestParam, myTP);
                            dicObject.Add(cCommon.enTypeObject.Test, myTest);
                            RunAction(cCommon.enRunAction.SendTest, dicObject);
                        }
                        else
                        {
                            Dictionary<cCommon.enTypeObject, object> dicObject = new Dictionary<cCommon.enTypeObject, object>();
                            // The list holds the MSB row and then the LSB row, as LoadParamTest
                            // built them, and each row assigns one byte.
                            foreach (cTestParamInAction cParam in Lista)
                            {
                                // Only rows tagged MSB or LSB feed the command. A missing row
                                // leaves that byte at its cTestParams default.
                                switch (cParam.TypeParm)
                                {
                                    case cTestParamInAction.enTypePram.MSB:
                                        // The grid value is cast to byte, so it must fit in 0–255.
                                        myTP.MSB = (byte)cParam.Value;
                                        break;
                                    case cTestParamInAction.enTypePram.LSB:
                                        // The LSB row is cast to byte in the same way as the MSB
                                        // row above.
                                        myTP.LSB = (byte)cParam.Value;
                                        break;
                                }
                            }
                            dicObject.Add(cCommon.enTypeObject.TestParam, myTP);
                            dicObject.Add(cCommon.enTypeObject.Test, myTest);
                            RunAction(cCommon.enRunAction.SendTest, dicObject);
                        }
                        // The wait dialog is created after RunAction returns and stays up until
                        // the SendTest completion closes it.
                        lcfrmWait = new frmWait();
                        // ShowDialog without an owner blocks this handler until lcfrmWait.Close
                        // runs in ActionCompleted.
                        lcfrmWait.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }
        #endregion

        #region "Metodi form"
        /// <summary>
        /// Rebuilds the parameter grid for the given test. The send button stays disabled until the
        /// test is resolved, so an exception here leaves it disabled.
        /// </summary>
        private void LoadParamTest(int ID_Test)
        {
            try
            {
                cTestParamInAction cTI;
                cTest myTest = null;
                List<cTestParamInAction> TestArray = new List<cTestParamInAction>();
                // Disabling the button first means it is enabled again only by one of the two
                // successful exits below.
                cmdSendCommand.Enabled = false;
                // The grid stays hidden while it is rebuilt; only the editable case shows it
                // again.
                PRPCommand.Visible = false;
                // If no test matches the id, this empty cTest is used and its name is shown.
                myTest = new cTest();
                // Unlike the other two lookups in this form, this one stops at the first matching
                // test.
                var myMatches = lcTests.Cast<cTest>().Where(myT => myT.Id_Test == ID_Test);
                if (myMatches.Count() > 0)
                    foreach (cTest cT in myMatches)
                    {
                        myTest = cT;
                        break;
                    }
                if (myTest != null)
                {
                    lblTest.Text = myTest.Name;
                    // Only SEND_COMMAND is handled specially; every other test type builds the two
                    // parameter rows.
                    switch (myTest.Type)
                    {
                        // SEND_COMMAND tests have no parameters. The grid is bound to an empty
                        // list and hidden, so sending uses zero MSB/LSB.
                        case cTest.enTypeTest.SEND_COMMAND:
                            // The send button is enabled even though the test has no parameters.
                            cmdSendCommand.Enabled = true;
                            PRPCommand.DataSource = null;
                            PRPCommand.DataSource = TestArray;
                            PRPCommand.Visible = false;
                            // Returning here skips the row loop, so the bound list stays empty.
                            return;
                    }
                    //
                    cTestParam myPar;
                    // Becomes true once either row has a non-fixed parameter, and it decides
                    // whether the grid is shown.
                    bool isEditable = false;
                    // i == 1 builds the MSB row and i == 2 builds the LSB row, always in that
                    // order.
                    for (int i = 1; i <= 2; i++)
                    {
                        // A fresh row object on each pass, so the MSB and LSB rows share no state.
                        cTI = new cTestParamInAction();
                        switch (i)
                        {
                            case 1:
                                myPar = myTest.Dato2_MSB;
                                cTI.TypeParm = cTestParamInAction.enTypePram.MSB;
                                break;
                            default:
                                myPar = myTest.Dato2_LSB;
                                cTI.TypeParm = cTestParamInAction.enTypePram.LSB;
                                break;
                        }
                        //
                        cTI.Description = myTest.Description;
                        // The unit is appended only when Unit_IDS is positive. For example,
                        // description "Tempo" with unit "s" gives "Tempo[s]".
                        if (myPar.Unit_IDS > 0)
                        {
                            cTI.Text = string.Format("{0}[{1}]", myPar.Description, myPar.Unit);
                        }
                        else
                        {
                            // A zero or negative Unit_IDS shows only the description, for example
                            // "Tempo".
                            cTI.Text = string.Format("{0}", myPar.Description);
                        }
                        //
                        RepositoryItemMemoEdit repoTesto = new RepositoryItemMemoEdit();
                        // Each row gets its own memo instance; word wrap, together with the view's
                        // RowAutoHeight, lets long texts use more than one line.
                        repoTesto.WordWrap = true;
                        repoTesto.Appearance.TextOptions.VAlignment = VertAlignment.Center;
                        cTI.RepositoryItemText = repoTesto;
                        //
                        switch (myPar.TypeParam)
                        {
                            // Type code 3 gets an integer spin editor limited to the Good_Value
                            // range, starting at Min_Range.
                            case 3:
                                RepositoryItemSpinEdit repoIntero = new RepositoryItemSpinEdit();
                                // For example, Min_Range 0 and Max_Range 10 restrict the spin
                                // editor to 0 through 10, and the row starts at 0.
                                repoIntero.MinValue = myPar.Good_Value.Min_Range;
                                repoIntero.MaxValue = myPar.Good_Value.Max_Range;
                                // IsFloatValue set to false keeps the spin editor to whole
                                // numbers.
                                repoIntero.IsFloatValue = false;
                                repoIntero.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Horizontal;
                                // The row's initial value is always the range minimum.
                                cTI.Value = myPar.Good_Value.Min_Range;
                                cTI.RepositoryItem = repoIntero;
                                // A nonzero Fixed makes the editor read-only. Only non-fixed
                                // parameters set isEditable.
                                if (myPar.Fixed != 0)
                                    repoIntero.ReadOnly = true;
                                else
                                {
                                    repoIntero.ReadOnly = false;
                                    isEditable = true;
                                }
                                break;
                            // Type code 7 gets a lookup over CollectionValue, storing CAMPO1 (the
                            // value) and showing CAMPO2 (the description).
                            case 7:
                                // Each row gets a new lookup editor with its own DataTable, so
                                // each parameter lists only its own items.
                                RepositoryItemLookUpEdit repoCmb = new RepositoryItemLookUpEdit();
                                DataColumn dtCol = new DataColumn();
                                DataTable dtTable = new DataTable();
                                dtCol = dtTable.Columns.Add();
                                dtCol.ColumnName = "CAMPO1";
                                // CAMPO1 is typed Int32, so it matches the integer values assigned
                                // to cTI.Value from the collection.
                                dtCol.DataType = System.Type.GetType("System.Int32");

                                dtCol = dtTable.Columns.Add();
                                // CAMPO2 has no DataType set, so it keeps the DataColumn default
                                // of string.
                                dtCol.ColumnName = "CAMPO2";

                                repoCmb.ValueMember = "CAMPO1";
                                repoCmb.DisplayMember = "CAMPO2";
                                repoCmb.ShowHeader = false;
                                repoCmb.ShowFooter = false;
                                repoCmb.ShowLines = false;
                                repoCmb.PopupSizeable = false;
                                // The popup has a fixed width of 50 and cannot be resized by the
                                // user; five rows show before it scrolls.
                                repoCmb.PopupWidth = 50;

                                Font font = repoCmb.AppearanceDropDown.Font;
                                // Only the size changes, to 10 points; the font name and style are
                                // kept.
                                repoCmb.AppearanceDropDown.Font = new Font(font.Name, 10F, font.Style);
                                repoCmb.DropDownRows = 5;

                                DataRow dtRow;
                                // An empty collection still gets a lookup editor, with an empty
                                // list.
                                if (myPar.Good_Value.CollectionValue.Count > 0)
                                {
                                    // -1 means "no default yet", so the first item's value becomes
                                    // the default. If that first value is itself -1, the next
                                    // item's value is taken instead. An empty collection leaves
                                    // Value unchanged.
                                    cTI.Value = -1;
                                    // Rows are added in collection order, which is the order shown
                                    // in the popup.
                                    foreach (cItemList cLA in myPar.Good_Value.CollectionValue)
                                    {
                                        dtRow = dtTable.NewRow();
                                        dtRow[0] = cLA.Value;
                                        dtRow[1] = cLA.Description;
                                        dtTable.Rows.Add(dtRow);
                                        // Every item is added to the table, whether or not it
                                        // becomes the default.
                                        if (cTI.Value == -1)
                                        {
                                            cTI.Value = (int)cLA.Value;
                                        }
                                    }
                                }

                                // DataSource is set before PopulateColumns, which builds the popup
                                // columns from the table's columns.
                                repoCmb.DataSource = dtTable;
                                repoCmb.PopulateColumns();
                                // Hides the value column so the popup shows only descriptions.
                                repoCmb.Columns[0].Visible = false;
                                // A fixed lookup is read-only, but its value is still sent, as in
                                // the spin case.
                                if (myPar.Fixed != 0)
                                    repoCmb.ReadOnly = true;
                                else
                                {
                                    repoCmb.ReadOnly = false;
                                    isEditable = true;
                                }
                                cTI.RepositoryItem = repoCmb;
                                break;
                        }
                        // Fixed parameters stay in the list with their read-only editor, so
                        // their value is sent too.
                        TestArray.Add(cTI);
                    }
                    // Reached only after both rows are built; an exception in either row leaves
                    // the button disabled.
                    cmdSendCommand.Enabled = true;
                    // The list is bound even when hidden because cmdSendCommand_Click reads
                    // PRPCommandView.DataSource to build the command.
                    if (isEditable)
                    {
                        // Both branches bind the same list and differ only in whether the grid is
                        // visible.
                        PRPCommand.DataSource = null;
                        PRPCommand.DataSource = TestArray;
                        PRPCommand.Visible = true;
                    }
                    else
                    {
                        PRPCommand.DataSource = null;
                        PRPCommand.DataSource = TestArray;
                        PRPCommand.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Sends a test command with only the TestParam entry. Unlike cmdSendCommand_Click, it adds
        /// no Test entry to the dictionary.
        /// </summary>
        private void SendTest(int ID_Test, Calravia.ModBusLibrary.cTest.enTypeTest TypeTest, byte MSB, byte LSB)
        {
            try
            {
                // Fills the same cTestParams fields that cmdSendCommand_Click fills, but from the
                // arguments instead of the grid.
                cTestParams cTestPars = new cTestParams();
                cTestPars.ID_Test = ID_Test;
                cTestPars.LSB = LSB;
                cTestPars.MSB = MSB;
                cTestPars.TypeTest = TypeTest;

                Dictionary<cCommon.enTypeObject, object> dicObject = new Dictionary<cCommon.enTypeObject, object>();
                dicObject.Add(cCommon.enTypeObject.TestParam, cTestPars);
                RunAction(cCommon.enRunAction.SendTest, dicObject);
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }
        #endregion

        #region "Metodi generati da progettazione"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container; base.Dispose then handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTest));
            this.pnlStep2 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHelpStep2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSendCommand = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTest = new DevExpress.XtraEditors.LabelControl();
            this.PRPCommand = new DevExpress.XtraGrid.GridControl();
            this.PRPCommandView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColTextCommand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColValueCommand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RepositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.RepositoryItemSpinEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.RepositoryItemTimeEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.RepositoryItemImageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.RepositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.RepositoryItemPictureEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.RepositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.RepositoryItemRadioGroup3 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.RepositoryItemHyperLinkEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.RepositoryItemPopupContainerEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.RepositoryItemImageEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.RepositoryItemMemoExEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.RepositoryItemProgressBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.RepositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.RepositoryItemCalcEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.RepositoryItemColorEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.RepositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RepositoryItemTrackBar4 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.treeTests = new DevExpress.XtraTreeList.TreeList();
            this.colId_Test = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName_IDS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription_IDS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDato2_MSB = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDato2_LSB = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cTestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep2)).BeginInit();
            this.pnlStep2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PRPCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRPCommandView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemSpinEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTimeEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemImageComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemPictureEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemoEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemRadioGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemHyperLinkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemPopupContainerEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemImageEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemoExEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemDateEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemDateEdit3.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCalcEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemColorEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTrackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeTests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTestBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlStep2
            // 
            this.pnlStep2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlStep2.Appearance.Options.UseBackColor = true;
            this.pnlStep2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStep2.Controls.Add(this.tableLayoutPanel1);
            this.pnlStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep2.Location = new System.Drawing.Point(0, 0);
            this.pnlStep2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStep2.Name = "pnlStep2";
            this.pnlStep2.Size = new System.Drawing.Size(744, 484);
            this.pnlStep2.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblHelpStep2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(744, 484);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblHelpStep2
            // 
            this.lblHelpStep2.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblHelpStep2.Appearance.Options.UseForeColor = true;
            this.lblHelpStep2.Appearance.Options.UseTextOptions = true;
            this.lblHelpStep2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblHelpStep2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblHelpStep2, 2);
            this.lblHelpStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelpStep2.Location = new System.Drawing.Point(0, 5);
            this.lblHelpStep2.Margin = new System.Windows.Forms.Padding(0);
            this.lblHelpStep2.Name = "lblHelpStep2";
            this.lblHelpStep2.Padding = new System.Windows.Forms.Padding(6);
            this.lblHelpStep2.Size = new System.Drawing.Size(744, 62);
            this.lblHelpStep2.TabIndex = 6;
            this.lblHelpStep2.Text = "Selezionare il test voluto tra quelli disponibili";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 254F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 437F));
            this.tableLayoutPanel4.Controls.Add(this.cmdCancel, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmdSendCommand, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 437);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(744, 47);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.ImageOptions.Image = global::PCS.Properties.Resources.close1;
            this.cmdCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdCancel.ImageOptions.ImageToTextIndent = 20;
            this.cmdCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdCancel.Location = new System.Drawing.Point(575, 7);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 33);
            this.cmdCancel.TabIndex = 25;
            this.cmdCancel.Text = "CANCEL";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdSendCommand
            // 
            this.cmdSendCommand.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdSendCommand.ImageOptions.Image = global::PCS.Properties.Resources.test;
            this.cmdSendCommand.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdSendCommand.ImageOptions.ImageToTextIndent = 20;
            this.cmdSendCommand.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdSendCommand.Location = new System.Drawing.Point(430, 7);
            this.cmdSendCommand.Name = "cmdSendCommand";
            this.cmdSendCommand.Size = new System.Drawing.Size(127, 33);
            this.cmdSendCommand.TabIndex = 25;
            this.cmdSendCommand.Text = "Esegui TEST";
            this.cmdSendCommand.Click += new System.EventHandler(this.cmdSendCommand_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel6.Controls.Add(this.lblTest, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.PRPCommand, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.treeTests, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 70);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(738, 361);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // lblTest
            // 
            this.lblTest.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTest.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTest.Appearance.Options.UseFont = true;
            this.lblTest.Appearance.Options.UseForeColor = true;
            this.lblTest.Appearance.Options.UseTextOptions = true;
            this.lblTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTest.Location = new System.Drawing.Point(298, 3);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(437, 21);
            this.lblTest.TabIndex = 100;
            this.lblTest.Text = "Allarmi e Contatori";
            // 
            // PRPCommand
            // 
            this.PRPCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRPCommand.EmbeddedNavigator.AccessibleName = "PrpPropAccessName";
            this.PRPCommand.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PRPCommand.Location = new System.Drawing.Point(298, 30);
            this.PRPCommand.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.PRPCommand.MainView = this.PRPCommandView;
            this.PRPCommand.Name = "PRPCommand";
            this.PRPCommand.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemTextEdit3,
            this.RepositoryItemButtonEdit3,
            this.RepositoryItemSpinEdit3,
            this.RepositoryItemTimeEdit3,
            this.RepositoryItemImageComboBox3,
            this.RepositoryItemCheckEdit3,
            this.RepositoryItemPictureEdit4,
            this.RepositoryItemMemoEdit3,
            this.RepositoryItemRadioGroup3,
            this.RepositoryItemHyperLinkEdit3,
            this.RepositoryItemPopupContainerEdit3,
            this.RepositoryItemImageEdit3,
            this.RepositoryItemMemoExEdit3,
            this.RepositoryItemProgressBar3,
            this.RepositoryItemDateEdit3,
            this.RepositoryItemCalcEdit3,
            this.RepositoryItemColorEdit3,
            this.RepositoryItemLookUpEdit3,
            this.RepositoryItemTrackBar4});
            this.PRPCommand.Size = new System.Drawing.Size(437, 328);
            this.PRPCommand.TabIndex = 99;
            this.PRPCommand.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PRPCommandView});
            // 
            // PRPCommandView
            // 
            this.PRPCommandView.Appearance.EvenRow.ForeColor = System.Drawing.Color.White;
            this.PRPCommandView.Appearance.EvenRow.Options.UseForeColor = true;
            this.PRPCommandView.Appearance.OddRow.ForeColor = System.Drawing.Color.White;
            this.PRPCommandView.Appearance.OddRow.Options.UseForeColor = true;
            this.PRPCommandView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColTextCommand,
            this.ColValueCommand});
            this.PRPCommandView.GridControl = this.PRPCommand;
            this.PRPCommandView.GroupFormat = "{0} [#image]{1} {2}";
            this.PRPCommandView.GroupRowHeight = 24;
            this.PRPCommandView.Name = "PRPCommandView";
            this.PRPCommandView.OptionsCustomization.AllowColumnMoving = false;
            this.PRPCommandView.OptionsCustomization.AllowFilter = false;
            this.PRPCommandView.OptionsCustomization.AllowGroup = false;
            this.PRPCommandView.OptionsFilter.AllowFilterEditor = false;
            this.PRPCommandView.OptionsFilter.AllowMRUFilterList = false;
            this.PRPCommandView.OptionsPrint.AutoWidth = false;
            this.PRPCommandView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.PRPCommandView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.PRPCommandView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.PRPCommandView.OptionsView.EnableAppearanceEvenRow = true;
            this.PRPCommandView.OptionsView.EnableAppearanceOddRow = true;
            this.PRPCommandView.OptionsView.RowAutoHeight = true;
            this.PRPCommandView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.PRPCommandView.OptionsView.ShowColumnHeaders = false;
            this.PRPCommandView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.PRPCommandView.OptionsView.ShowGroupPanel = false;
            this.PRPCommandView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.PRPCommandView.OptionsView.ShowIndicator = false;
            this.PRPCommandView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.PRPCommandView.RowHeight = 24;
            this.PRPCommandView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.PRPCommandView_CustomRowCellEdit);
            // 
            // ColTextCommand
            // 
            this.ColTextCommand.AppearanceCell.Options.UseTextOptions = true;
            this.ColTextCommand.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColTextCommand.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ColTextCommand.AppearanceHeader.Options.UseTextOptions = true;
            this.ColTextCommand.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ColTextCommand.FieldName = "Text";
            this.ColTextCommand.Name = "ColTextCommand";
            this.ColTextCommand.OptionsColumn.AllowEdit = false;
            this.ColTextCommand.OptionsColumn.AllowIncrementalSearch = false;
            this.ColTextCommand.OptionsColumn.AllowMove = false;
            this.ColTextCommand.OptionsColumn.AllowSize = false;
            this.ColTextCommand.OptionsColumn.ReadOnly = true;
            this.ColTextCommand.Visible = true;
            this.ColTextCommand.VisibleIndex = 0;
            this.ColTextCommand.Width = 274;
            // 
            // ColValueCommand
            // 
            this.ColValueCommand.FieldName = "Value";
            this.ColValueCommand.Name = "ColValueCommand";
            this.ColValueCommand.Visible = true;
            this.ColValueCommand.VisibleIndex = 1;
            this.ColValueCommand.Width = 274;
            // 
            // RepositoryItemTextEdit3
            // 
            this.RepositoryItemTextEdit3.AutoHeight = false;
            this.RepositoryItemTextEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemTextEdit3.Name = "RepositoryItemTextEdit3";
            // 
            // RepositoryItemButtonEdit3
            // 
            this.RepositoryItemButtonEdit3.AutoHeight = false;
            this.RepositoryItemButtonEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RepositoryItemButtonEdit3.Name = "RepositoryItemButtonEdit3";
            // 
            // RepositoryItemSpinEdit3
            // 
            this.RepositoryItemSpinEdit3.AutoHeight = false;
            this.RepositoryItemSpinEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemSpinEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RepositoryItemSpinEdit3.Name = "RepositoryItemSpinEdit3";
            // 
            // RepositoryItemTimeEdit3
            // 
            this.RepositoryItemTimeEdit3.AutoHeight = false;
            this.RepositoryItemTimeEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemTimeEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RepositoryItemTimeEdit3.Name = "RepositoryItemTimeEdit3";
            // 
            // RepositoryItemImageComboBox3
            // 
            this.RepositoryItemImageComboBox3.AutoHeight = false;
            this.RepositoryItemImageComboBox3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemImageComboBox3.Name = "RepositoryItemImageComboBox3";
            // 
            // RepositoryItemCheckEdit3
            // 
            this.RepositoryItemCheckEdit3.AutoHeight = false;
            this.RepositoryItemCheckEdit3.Name = "RepositoryItemCheckEdit3";
            // 
            // RepositoryItemPictureEdit4
            // 
            this.RepositoryItemPictureEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemPictureEdit4.Name = "RepositoryItemPictureEdit4";
            // 
            // RepositoryItemMemoEdit3
            // 
            this.RepositoryItemMemoEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemMemoEdit3.Name = "RepositoryItemMemoEdit3";
            // 
            // RepositoryItemRadioGroup3
            // 
            this.RepositoryItemRadioGroup3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemRadioGroup3.Name = "RepositoryItemRadioGroup3";
            // 
            // RepositoryItemHyperLinkEdit3
            // 
            this.RepositoryItemHyperLinkEdit3.AutoHeight = false;
            this.RepositoryItemHyperLinkEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemHyperLinkEdit3.Name = "RepositoryItemHyperLinkEdit3";
            // 
            // RepositoryItemPopupContainerEdit3
            // 
            this.RepositoryItemPopupContainerEdit3.AutoHeight = false;
            this.RepositoryItemPopupContainerEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemPopupContainerEdit3.CloseOnOuterMouseClick = false;
            this.RepositoryItemPopupContainerEdit3.Name = "RepositoryItemPopupContainerEdit3";
            // 
            // RepositoryItemImageEdit3
            // 
            this.RepositoryItemImageEdit3.AutoHeight = false;
            this.RepositoryItemImageEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemImageEdit3.Name = "RepositoryItemImageEdit3";
            this.RepositoryItemImageEdit3.PopupFormSize = new System.Drawing.Size(250, 300);
            // 
            // RepositoryItemMemoExEdit3
            // 
            this.RepositoryItemMemoExEdit3.AutoHeight = false;
            this.RepositoryItemMemoExEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemMemoExEdit3.Name = "RepositoryItemMemoExEdit3";
            this.RepositoryItemMemoExEdit3.PopupFormSize = new System.Drawing.Size(250, 150);
            // 
            // RepositoryItemProgressBar3
            // 
            this.RepositoryItemProgressBar3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemProgressBar3.Name = "RepositoryItemProgressBar3";
            // 
            // RepositoryItemDateEdit3
            // 
            this.RepositoryItemDateEdit3.AutoHeight = false;
            this.RepositoryItemDateEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemDateEdit3.Name = "RepositoryItemDateEdit3";
            // 
            // RepositoryItemCalcEdit3
            // 
            this.RepositoryItemCalcEdit3.AutoHeight = false;
            this.RepositoryItemCalcEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemCalcEdit3.Name = "RepositoryItemCalcEdit3";
            // 
            // RepositoryItemColorEdit3
            // 
            this.RepositoryItemColorEdit3.AutoHeight = false;
            this.RepositoryItemColorEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemColorEdit3.Name = "RepositoryItemColorEdit3";
            // 
            // RepositoryItemLookUpEdit3
            // 
            this.RepositoryItemLookUpEdit3.AutoHeight = false;
            this.RepositoryItemLookUpEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryItemLookUpEdit3.DisplayMember = "clnName";
            this.RepositoryItemLookUpEdit3.Name = "RepositoryItemLookUpEdit3";
            this.RepositoryItemLookUpEdit3.PopupWidth = 290;
            this.RepositoryItemLookUpEdit3.ValueMember = "clnId";
            // 
            // RepositoryItemTrackBar4
            // 
            this.RepositoryItemTrackBar4.Name = "RepositoryItemTrackBar4";
            // 
            // treeTests
            // 
            this.treeTests.Appearance.EvenRow.ForeColor = System.Drawing.Color.White;
            this.treeTests.Appearance.EvenRow.Options.UseForeColor = true;
            this.treeTests.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(61)))), ((int)(((byte)(88)))));
            this.treeTests.Appearance.OddRow.ForeColor = System.Drawing.Color.White;
            this.treeTests.Appearance.OddRow.Options.UseBackColor = true;
            this.treeTests.Appearance.OddRow.Options.UseForeColor = true;
            this.treeTests.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeTests.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colId_Test,
            this.colName,
            this.colName_IDS,
            this.colDescription,
            this.colDescription_IDS,
            this.colType,
            this.colDato2_MSB,
            this.colDato2_LSB});
            this.treeTests.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeTests.DataSource = this.cTestBindingSource;
            this.treeTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTests.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.treeTests.KeyFieldName = "Value";
            this.treeTests.Location = new System.Drawing.Point(3, 3);
            this.treeTests.LookAndFeel.SkinName = "Office 2010 Blue";
            this.treeTests.Name = "treeTests";
            this.treeTests.OptionsView.EnableAppearanceEvenRow = true;
            this.treeTests.OptionsView.EnableAppearanceOddRow = true;
            this.treeTests.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeTests.OptionsView.ShowColumns = false;
            this.treeTests.OptionsView.ShowHorzLines = false;
            this.treeTests.OptionsView.ShowIndicator = false;
            this.treeTests.OptionsView.ShowRoot = false;
            this.treeTests.OptionsView.ShowVertLines = false;
            this.treeTests.ParentFieldName = "Value";
            this.tableLayoutPanel6.SetRowSpan(this.treeTests, 2);
            this.treeTests.Size = new System.Drawing.Size(289, 355);
            this.treeTests.TabIndex = 8;
            this.treeTests.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.treeTests.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.treeTests_CustomDrawColumnHeader);
            this.treeTests.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeTests_MouseDown);
            // 
            // colId_Test
            // 
            this.colId_Test.FieldName = "Id_Test";
            this.colId_Test.Name = "colId_Test";
            this.colId_Test.Width = 31;
            // 
            // colName
            // 
            this.colName.Caption = "Test";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.AllowSize = false;
            this.colName.OptionsColumn.AllowSort = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 31;
            // 
            // colName_IDS
            // 
            this.colName_IDS.FieldName = "Name_IDS";
            this.colName_IDS.Name = "colName_IDS";
            this.colName_IDS.Width = 31;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Test";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription.OptionsColumn.AllowSize = false;
            this.colDescription.OptionsColumn.AllowSort = false;
            this.colDescription.Width = 31;
            // 
            // colDescription_IDS
            // 
            this.colDescription_IDS.FieldName = "Description_IDS";
            this.colDescription_IDS.Name = "colDescription_IDS";
            this.colDescription_IDS.Width = 31;
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Width = 32;
            // 
            // colDato2_MSB
            // 
            this.colDato2_MSB.FieldName = "Dato2_MSB";
            this.colDato2_MSB.Name = "colDato2_MSB";
            this.colDato2_MSB.Width = 32;
            // 
            // colDato2_LSB
            // 
            this.colDato2_LSB.FieldName = "Dato2_LSB";
            this.colDato2_LSB.Name = "colDato2_LSB";
            this.colDato2_LSB.Width = 32;
            // 
            // cTestBindingSource
            // 
            this.cTestBindingSource.DataSource = typeof(Calravia.ModBusLibrary.cTest);
            // 
            // frmTest
            // 
            this.AcceptButton = this.cmdSendCommand;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(744, 484);
            this.ControlBox = false;
            this.Controls.Add(this.pnlStep2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "DARK";
            this.Name = "frmTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test";
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep2)).EndInit();
            this.pnlStep2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PRPCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRPCommandView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemSpinEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTimeEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemImageComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemPictureEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemoEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemRadioGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemHyperLinkEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemPopupContainerEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemImageEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemoExEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemDateEdit3.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemDateEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemCalcEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemColorEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTrackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeTests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTestBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds the non-control components created in InitializeComponent, such as
        /// cTestBindingSource, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlStep2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// Shows the tests. ActionCompleted replaces its DataSource with the ViewTest list, and
        /// clicks on it drive the selection.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeTests;
        /// <summary>
        /// The parameter grid. LoadParamTest binds it and shows or hides it, and
        /// cmdSendCommand_Click reads its rows back through PRPCommandView.
        /// </summary>
        private DevExpress.XtraGrid.GridControl PRPCommand;
        private DevExpress.XtraGrid.Views.Grid.GridView PRPCommandView;
        /// <summary>
        /// Bound to each row's Text field and read-only.
        /// </summary>
        internal DevExpress.XtraGrid.Columns.GridColumn ColTextCommand;
        /// <summary>
        /// The repository items from here down are registered with PRPCommand in the designer. The
        /// value and text cells instead get per-row editors through
        /// PRPCommandView_CustomRowCellEdit.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdit3;
        /// <summary>
        /// Bound to each row's Value field, which supplies the MSB and LSB bytes when the command
        /// is sent.
        /// </summary>
        internal DevExpress.XtraGrid.Columns.GridColumn ColValueCommand;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit RepositoryItemSpinEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit RepositoryItemTimeEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox RepositoryItemImageComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit RepositoryItemPictureEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemoEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup RepositoryItemRadioGroup3;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit RepositoryItemHyperLinkEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit RepositoryItemPopupContainerEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit RepositoryItemImageEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit RepositoryItemMemoExEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar RepositoryItemProgressBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit RepositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit RepositoryItemCalcEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit RepositoryItemColorEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar RepositoryItemTrackBar4;
        /// <summary>
        /// Typed to cTest so the designer knows the tree's fields; at runtime ActionCompleted
        /// replaces the tree's DataSource with the ArrayList.
        /// </summary>
        private System.Windows.Forms.BindingSource cTestBindingSource;
        /// <summary>
        /// Never made visible, yet the click handler reads the id from the first tree column, which
        /// is this one.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colId_Test;
        /// <summary>
        /// The only tree column set visible; the constructor sets its caption from resources.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName_IDS;
        /// <summary>
        /// Hidden in the tree, although the constructor still sets its caption.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription_IDS;
        /// <summary>
        /// colType, colDato2_MSB and colDato2_LSB stay hidden; LoadParamTest reads these fields
        /// from the cTest object, not from the tree.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDato2_MSB;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDato2_LSB;
        /// <summary>
        /// Shows the selected test's name; the constructor clears the designer text.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblTest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl lblHelpStep2;
        /// <summary>
        /// Also the form's CancelButton, with DialogResult Cancel, so Escape runs the unload and
        /// close.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        /// <summary>
        /// The form's AcceptButton, so Enter starts the send confirmation; LoadParamTest enables it
        /// only once a test has been resolved.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton cmdSendCommand;
        #endregion
    }
}
