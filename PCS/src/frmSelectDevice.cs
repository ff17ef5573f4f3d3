/*
 * Runs a two-step dialog that connects to a device over a serial port and picks the working
 * session profile. Step one fills the COM port and user lists from the shared controller and the
 * saved configuration, and the chosen port is written straight back to that configuration. Next
 * shows step two and a wait form and starts the GetBrand action. ActionCompleted takes each
 * action's outcome, chains SelectBrand and InitModBusLib, shows the device data, image and
 * warnings, and rearranges the bottom buttons. The confirm button then asks for a password that
 * depends on the profile and runs DeviceFound with the firmware and boot flags ActionCompleted
 * stored in fields, then closes with OK; the firmware button closes with Abort and Cancel closes
 * with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Calravia.ModBusLibrary;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.Utils.Design;
using PCS.Properties;




namespace PCS
{
    public partial class frmSelectDevice : XtraForm, IAppForm
    {
        /// <summary>
        /// Set while LoadUser rebinds the user list. cmbUser_EditValueChanging ignores the changes
        /// raised by rebinding and by the first EditValue assignment, and cmdCancel_Click does
        /// nothing in the meantime; LoadUser clears it when it completes normally.
        /// </summary>
        bool lcLoadUser = false;
        /// <summary>
        /// Copied from the device data in ActionCompleted. For the customer profile,
        /// cmdCancel_Click uses it to choose between the HP password prompt, whose typed value
        /// becomes the session password, and the non-HP prompt.
        /// </summary>
        bool lcIsHPDevice = false;
        /// <summary>
        /// Firmware mismatch level taken from the last InitModBusLib result, NoError when the
        /// result had none. It picks the warning shown in ActionCompleted, and cmdCancel_Click
        /// forwards it to DeviceFound.
        /// </summary>
        cCommon.ENWrongFirmware lcWrongFrw = cCommon.ENWrongFirmware.NoError;
        /// <summary>
        /// Boot-mode flag from the last InitModBusLib result, false when the result has no entry
        /// for it; it is forwarded to DeviceFound together with lcWrongFrw.
        /// </summary>
        bool lcDeviceInBoot = false;

        /// <summary>
        /// Builds the controls, replaces the designer captions with localized resources and puts
        /// the dialog in its step-one state: step one visible, Next enabled, Previous disabled, and
        /// the confirm, password and firmware buttons hidden. Both lists stay empty until LoadData
        /// is called.
        /// </summary>
        public frmSelectDevice()
        {
            // Must run first, because every assignment below targets a control that
            // InitializeComponent creates.
            InitializeComponent();

            //localizzate
            cmdCancel.Text = Resources.IDS_CMD_CANCEL;
            this.cmdCatalogue.Text = Resources.IDS_FRMSELECTDEVICE_CMDCATALOGUE;
            this.cmdChangePwd.Text = Resources.IDS_FRMSELECTDEVICE_CMDCHANGEPWD;
            this.cmdNext.Text = Resources.IDS_FRMSELECTDEVICE_CMDNEXT;
            this.cmdOffLine.Text = Resources.IDS_FRMSELECTDEVICE_CMDOFFLINE;
            this.cmdPrev.Text = Resources.IDS_FRMSELECTDEVICE_CMDPREV;
            this.cmdRefreshCOM.Text = Resources.IDS_FRMSELECTDEVICE_CMDREFRESHCOM;
            this.labelControl1.Text = Resources.IDS_FRMSELECTDEVICE_LABELCONTROL1;
            this.labelControl2.Text = Resources.IDS_FRMSELECTDEVICE_LABELCONTROL2;
            this.labelControl3.Text = Resources.IDS_FRMSELECTDEVICE_LABELCONTROL3;
            this.labelControl4.Text = Resources.IDS_FRMSELECTDEVICE_LABELCONTROL4;
            this.lblDevice.Text = Resources.IDS_FRMSELECTDEVICE_LBLDEVICE;
            this.lblHelpStep1.Text = Resources.IDS_FRMSELECTDEVICE_LBLHELPSTEP1;
            this.lblHelpStep2.Text = Resources.IDS_FRMSELECTDEVICE_LBLHELPSTEP2;
            this.lblOpeStep2.Text = Resources.IDS_FRMSELECTDEVICE_LBLOPESTEP2;
            this.Text = Resources.IDS_FRMSELECTDEVICE_THIS;
            // Both lists are bound later to cValueDescription items. Description is what the user
            // sees. Value is what EditValue holds, and the change handlers cast it to a port
            // number or a session type.
            this.cmbComPort.Properties.DisplayMember = "Description";
            this.cmbComPort.Properties.ValueMember = "Value";
            this.cmbUser.Properties.DisplayMember = "Description";
            this.cmbUser.Properties.ValueMember = "Value";
            // Step one shows and step two hides; the two panels fill the same area, so exactly one
            // of them is visible at a time.
            this.pnlStep1.Visible = true;
            this.pnlStep2.Visible = false;
            this.cmdNext.Enabled = true;
            this.cmdPrev.Enabled = false;
            this.cmdCancel.Enabled = true;
            // This controller string is the sentinel: cmdCancel_Click and cmdNext_Click compare
            // the button text with it to decide whether a click only closes the dialog. Every
            // place that resets the caption uses the same key, and here it replaces the resource
            // caption assigned above.
            this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
            this.cmdCancel.Image = Resources.close1;
            // The object code label shows only in debug mode; ActionCompleted fills it when the
            // result carries an object code.
            if (cCommon.glDebugMode) this.lblObjectCode.Visible = true;
            this.lcWrongFrw = cCommon.ENWrongFirmware.NoError;
            this.lcDeviceInBoot = false;
            // Tags start as empty strings because cmdCancel_Click and cmdPrev_Click call
            // Tag.ToString(), which would throw on the null Tag the designer leaves. cmdCancel
            // later holds "ENTER" once a customer password has been accepted.
            this.cmdCancel.Tag = "";
            this.cmdChangePwd.Visible = false;
            this.lblWarning.Text = "";
            // The cancel button stays hidden during step one; ActionCompleted shows it as the
            // confirm button once a device can be accepted.
            this.cmdCancel.Visible = false;
            // cmdNext.Tag becomes "SWAP" after ActionCompleted has exchanged the cells of Next and
            // the confirm button, which tells cmdPrev_Click to swap them back.
            this.cmdNext.Tag = "";
            // The firmware button appears only when ActionCompleted gets a critical-firmware,
            // power-supply, recovery or boot result.
            this.cmdUpdFrw.Visible = false;
            this.cmdUpdFrw.Text = Resources.IDS_FRMMAIN_CMDUPGRADE_CAPTION;
        }

        /// <summary>
        /// Carica dati sulla combo delle porte COM
        /// </summary>
        private void LoadComPort()
        {
            try
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Starts from the port saved in configuration; if the rebuilt list lacks it, the
                // first listed port is used instead.
                int myCom = 0;
                myCom = cCommon.AppConfigData.ModBusLib_ComPort;
                // The data source is cleared before the new list is fetched, so a failure partway
                // leaves the combo empty instead of showing the previous ports.
                this.cmbComPort.Properties.DataSource = null;
                bool bResult;
                List<cValueDescription> myComPort = null;
                bResult = cCommon.AppController.GetComPort(ref myComPort);
                // Sorted by Value so the list reads in port order and the fallback below takes the
                // lowest port.
                myComPort = myComPort.OrderBy(x => x.Value).ToList();
                if (bResult)
                {
                    this.cmbComPort.Enabled = true;
                    this.cmbComPort.Properties.DataSource = myComPort;
                    this.cmbComPort.Properties.ForceInitialize(); // Resolves issues with hidden columns
                    this.cmbComPort.Properties.PopulateColumns(); // Resolves issues with hidden columns
                    // The Value column exists only after PopulateColumns, so it can be hidden only
                    // here; the popup then shows the description alone.
                    this.cmbComPort.Properties.Columns["Value"].Visible = false;
                    // When this changes the value, cmbComPort_EditValueChanged runs and writes the
                    // port back to configuration.
                    this.cmbComPort.EditValue = myCom;
                    if (myComPort.Count() > 0)
                    {
                        // Ports are compared by parsing the text of Value. Example: saved port 5
                        // with listed ports 3 and 7 gives no match, so the combo falls back to 3,
                        // the first item after sorting, and the change handler saves that
                        // fallback.
                        IEnumerable<cValueDescription> myMatch = myComPort.Where
                             (myC => int.Parse(myC.Value.ToString()) == myCom);
                        if (myMatch.Count() == 0) this.cmbComPort.EditValue = myComPort[0].Value;
                    }
                    // Next is enabled only when the controller reported ports; the else branch
                    // turns it off.
                    this.cmdNext.Enabled = true;
                }
                else
                {
                    // With no ports the list becomes one placeholder with value -1 and the no-port
                    // text, and the combo is disabled, so step two cannot be started until a
                    // refresh finds a port.
                    this.cmdNext.Enabled = false;
                    myComPort.Clear();
                    myComPort.Add(new cValueDescription { Value = -1, Description = Resources.IDS_NO_COM_PORT });
                    this.cmbComPort.Enabled = false;
                    this.cmbComPort.Properties.ForceInitialize(); // Resolves issues with hidden columns
                    this.cmbComPort.Properties.PopulateColumns(); // Resolves issues with hidden columns
                    this.cmbComPort.Properties.DataSource = myComPort;
                    this.cmbComPort.EditValue = myComPort[0].Value;
                }
            }
            catch (Exception Ex)
            {
                // Failures are only logged; the combo keeps whatever state it had reached.
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        /// <summary>
        /// Carica dati sulla combo delle Utenze
        /// </summary>
        private void LoadUser()
        {
            try
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                this.lcLoadUser = true;
                bool bresult;
                Calravia.ModBusLibrary.Library.enWorkinSessionType myU;
                myU = cCommon.AppConfigData.ModBusLib_User;
                // Unbound first so a failed lookup leaves no stale profiles to choose from.
                this.cmbUser.Properties.DataSource = null;
                List<cValueDescription> myUser = null;
                bresult = cCommon.AppController.GetUserList(ref myUser);
                if (bresult)
                {
                    this.cmbUser.Properties.DataSource = myUser;
                    this.cmbUser.Properties.ForceInitialize(); // Resolves issues with hidden columns
                    this.cmbUser.Properties.PopulateColumns(); // Resolves issues with hidden columns
                    this.cmbUser.Properties.Columns["Value"].Visible = false;
                    // Selects the profile saved in configuration. The lock icon is set here
                    // directly because lcLoadUser mutes the changing handler during this method.
                    this.cmbUser.EditValue = myU;
                    // Customer, factory and private profiles are the ones cmdCancel_Click may
                    // prompt a password for, and the lock icon marks them; any other profile hides
                    // it.
                    switch (myU)
                    {
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserCustomer:
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserFactory:
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserPrivate:
                            this.lblLock.Visible = true;
                            break;
                        default:
                            this.lblLock.Visible = false;
                            break;
                    }
                }
                // Reached only without an exception; the catch below does not clear the flag.
                this.lcLoadUser = false;
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }



        #region "Gestione Azioni"

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Once a customer password is accepted on an HP device, cmdCancel_Click turns Next
            // into a cancel button. Its text matching the CMD_CANCEL string therefore means this
            // click only closes the dialog with Cancel.
            if (this.cmdNext.Text == cCommon.AppController.GetString("CMD_CANCEL"))
            {
                this.Close();
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                this.cmdNext.Tag = "";
                this.cmdUpdFrw.Visible = false;
                // Layout is suspended while the panels and buttons change, so the form redraws
                // once.
                this.SuspendLayout();
                this.pnlStep1.Visible = false;
                this.pnlStep2.Visible = true;
                // All three buttons stay disabled until ActionCompleted enables Previous and
                // Cancel again. The labels are cleared so nothing from an earlier attempt shows
                // while waiting.
                this.cmdNext.Enabled = false;
                this.cmdPrev.Enabled = false;
                this.cmdCancel.Enabled = false;
                this.lblFunction.Text = "";
                this.lblOpeStep2.Text = "";
                this.lblDevice.Text = "";
                this.lblHelpStep2.Text = Resources.IDS_FRMSELECTDEVICE_LBLHELPSTEP2;
                // The user combo stays locked until InitModBusLib reports a result in the group
                // that enables it again.
                this.cmbUser.Enabled = false;
                this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                this.cmdCancel.Image = Resources.close1;
                // The change-password button is hidden here for every profile except the customer
                // one, and ActionCompleted hides it again on every result.
                if (cCommon.AppConfigData.ModBusLib_User != Calravia.ModBusLibrary.Library.enWorkinSessionType.UserCustomer)
                    this.cmdChangePwd.Visible = false;
                this.ResumeLayout();
                // The wait form stays up through GetBrand and, on success, through InitModBusLib;
                // ActionCompleted closes it on the GetBrand error paths and when InitModBusLib
                // reports back.
                SplashScreenManager.ShowForm(this, typeof(frmWaitFor), false, true, false);
                // Starts the chain: GetBrand, then SelectBrand if no brand is set, then
                // InitModBusLib, each step continued in ActionCompleted.
                RunAction(cCommon.enRunAction.GetBrand, null);
            }
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            // Returns to step one. ActionCompleted also calls it when a password retry or reset is
            // abandoned, so it undoes every button change that path may have made.
            this.pnlStep1.Visible = true;
            this.pnlStep2.Visible = false;
            this.cmdNext.Enabled = true;
            this.cmdPrev.Enabled = false;
            this.cmdCancel.Enabled = true;
            // The confirm button is hidden again and Next shown, reversing what ActionCompleted
            // did on an accepted device.
            this.cmdCancel.Visible = false;
            this.cmdNext.Visible = true;
            this.cmdUpdFrw.Visible = false;
            this.lblWarning.Text = "";
            // A second SwapPosition call puts both buttons back: Cancel from column 5 to column 2
            // and Next from column 2 to column 5. The tag itself is cleared by the next
            // cmdNext_Click.
            if (this.cmdNext.Tag.ToString() == "SWAP")
            {
                this.SwapPosition(this.cmdCancel, this.cmdNext);
            }
            // The device image and object code are cleared so the next detection starts blank.
            this.lblImageDevice.Appearance.Image = null;
            this.lblObjectCode.Text = "";
            this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
            this.cmdCancel.Image = Resources.close1;
        }

        private void cmdRefreshCOM_Click(object sender, EventArgs e)
        {
            // Rebuilds the port list on demand; the saved port is selected again if it is still
            // listed.
            this.LoadComPort();
        }

        private void cmbComPort_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Only a non-null selection is saved. The value is unboxed as int, so a value of
                // any other type throws and is only logged below.
                if (this.cmbComPort.EditValue != null)
                    cCommon.AppConfigData.ModBusLib_ComPort = (int)this.cmbComPort.EditValue;
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        private void cmdCatalogue_Click(object sender, EventArgs e)
        {
            // Catalogue display is handled entirely by the controller.
            this.RunAction(cCommon.enRunAction.ShowCatalogue, null);
        }

        private void cmdOffLine_Click(object sender, EventArgs e)
        {
            // The designer hides this button. When the controller's off-line action returns true,
            // GoOffLine runs and the dialog closes with OK, as it does when a device is confirmed.
            bool bResult = this.RunAction(cCommon.enRunAction.ShowOffLine, null);
            if (bResult)
            {
                RunAction(cCommon.enRunAction.GoOffLine, null);
                this.Close();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The same button serves as Cancel or Confirm. With the CMD_CANCEL text it closes with
            // Cancel. Otherwise it carries the CMD_CONFIRM text set by ActionCompleted for an
            // accepted device, and the click checks the chosen profile and confirms the device.
            if (this.cmdCancel.Text == cCommon.AppController.GetString("CMD_CANCEL"))
            {
                this.Close();
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
                try
                {
                    // Nothing happens while LoadUser is rebinding or when no profile is selected.
                    if (!lcLoadUser)
                    {
                        if (this.cmbUser.EditValue != null)
                        {
                            bool bResult = false;
                            Calravia.ModBusLibrary.Library.enWorkinSessionType myU = (Calravia.ModBusLibrary.Library.enWorkinSessionType)this.cmbUser.EditValue;
                            // The profile is saved before any password prompt, so it stays saved
                            // even if the prompt is cancelled.
                            cCommon.AppConfigData.ModBusLib_User = myU;
                            switch (myU)
                            {
                                case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserCustomer:
                                    // ENTER means the customer password was already accepted on an
                                    // earlier click, so no prompt is shown again.
                                    if (this.cmdCancel.Tag.ToString() == "ENTER")
                                    {
                                        bResult = true;
                                    }
                                    else
                                    {
                                        this.lblLock.Visible = true;
                                        // Cancelling the HP prompt breaks out with bResult false,
                                        // so the dialog stays open on step two.
                                        if (lcIsHPDevice)
                                        {
                                            // Ask password customer
                                            frmInsPwd frm = new frmInsPwd();
                                            frm.LoadData(cCommon.enLoadDataFunction.ActionAskPwdCustomer);
                                            frm.ShowDialog();
                                            if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel) break;
                                            // After the password is accepted, the user selector
                                            // and Previous are hidden and Next becomes a cancel
                                            // button, which cmdNext_Click recognises by its text.
                                            this.label3.Visible = false;
                                            this.labelControl3.Visible = false;
                                            this.cmbUser.Visible = false;
                                            this.lblLock.Visible = false;
                                            this.cmdPrev.Visible = false;
                                            this.cmdNext.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                            this.cmdNext.Image = Resources.close1;
                                            this.cmdNext.Enabled = true;
                                            this.cmdChangePwd.Visible = false;
                                            cCommon.AppConfigData.ModBusLib_Pwd = frm.NewPwd;
                                            this.cmdCancel.Tag = "ENTER";
                                            cCommon.AppConfigData.ModBusLib_User = (Calravia.ModBusLibrary.Library.enWorkinSessionType)this.cmbUser.EditValue; 
                                            bResult = true;
                                        }
                                        else
                                        {
                                            // Ask password customer for NO HP Device
                                            frmInsPwd frm = new frmInsPwd();
                                            // Non-HP devices get their own prompt; on acceptance
                                            // the session password is set to a fixed literal, not
                                            // the typed value.
                                            frm.LoadData(cCommon.enLoadDataFunction.ActionAskPwdCustomerNoHP);
                                            frm.ShowDialog();
                                            if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel) break;
                                            cCommon.AppConfigData.ModBusLib_Pwd = "12345";
                                            cCommon.AppConfigData.ModBusLib_User = (Calravia.ModBusLibrary.Library.enWorkinSessionType)this.cmbUser.EditValue;
                                            bResult = true;
                                        }
                                    }
                                    break;
                                case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserPrivate:
                                    // The private profile prompts on every click, with no ENTER
                                    // shortcut; only OK from the prompt lets the confirmation go
                                    // ahead.
                                    this.lblLock.Visible = true;
                                    // Ask password private
                                    frmInsPwd frmPri = new frmInsPwd();
                                    frmPri.LoadData(cCommon.enLoadDataFunction.ActionAskPwdPrivate);
                                    frmPri.ShowDialog();
                                    string myPwdPri = frmPri.NewPwd;
                                    if (frmPri.DialogResult == System.Windows.Forms.DialogResult.OK)
                                    {
                                        cCommon.AppConfigData.ModBusLib_User = (Calravia.ModBusLibrary.Library.enWorkinSessionType)this.cmbUser.EditValue;
                                        bResult = true;
                                    }
                                    break;
                                case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserFactory:
                                    // The factory profile skips its prompt when the ENTER tag is
                                    // set; otherwise only OK from the prompt lets the confirmation
                                    // go ahead.
                                    if (this.cmdCancel.Tag.ToString() == "ENTER")
                                    {
                                        bResult = true;
                                    }
                                    else
                                    {
                                        this.lblLock.Visible = true;
                                        // Ask password factory
                                        frmInsPwd frmFac = new frmInsPwd();
                                        frmFac.LoadData(cCommon.enLoadDataFunction.ActionAskPwdFactory);
                                        frmFac.ShowDialog();
                                        string myPwdFac = frmFac.NewPwd;
                                        if (frmFac.DialogResult == System.Windows.Forms.DialogResult.OK)
                                        {
                                            cCommon.AppConfigData.ModBusLib_User = (Calravia.ModBusLibrary.Library.enWorkinSessionType)this.cmbUser.EditValue;
                                            bResult = true;
                                        }
                                    }
                                    break;
                                default:
                                    // Any other profile needs no password and is accepted at once.
                                    this.lblLock.Visible = false;
                                    cCommon.AppConfigData.ModBusLib_User = (Calravia.ModBusLibrary.Library.enWorkinSessionType)this.cmbUser.EditValue;
                                    bResult = true;
                                    break;
                            }
                            // Only an accepted profile reaches DeviceFound. It receives the
                            // firmware level and boot flag stored by ActionCompleted, and the
                            // dialog then closes with OK.
                            if (bResult)
                            {
                                this.cmdNext.Enabled = false;
                                this.cmdPrev.Enabled = false;
                                this.cmdCancel.Enabled = false;
                                this.lblFunction.Text = "";
                                Dictionary<cCommon.enTypeObject, object> myObjectSend = new Dictionary<cCommon.enTypeObject, object>();
                                myObjectSend.Add(cCommon.enTypeObject.WrongFirmware, this.lcWrongFrw);
                                myObjectSend.Add(cCommon.enTypeObject.DeviceInBoot, this.lcDeviceInBoot);
                                RunAction(cCommon.enRunAction.DeviceFound, myObjectSend);
                                this.Close();
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // An invalid cast or a failing prompt is only logged, and the dialog stays
                    // open.
                    cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
                }
        }

        private void cmdUpdFrw_Click(object sender, EventArgs e)
        {
            // Firmware update is allowed only for the private and factory profiles, and only after
            // their prompt returns OK. The profile is then saved and the dialog closes with Abort,
            // a result separate from the OK and Cancel results used elsewhere in this form.
            Calravia.ModBusLibrary.Library.enWorkinSessionType myU = (Calravia.ModBusLibrary.Library.enWorkinSessionType)this.cmbUser.EditValue;
            switch (myU)
            {
                case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserPrivate:
                    {
                        // Ask password private
                        frmInsPwd frmPri = new frmInsPwd();
                        frmPri.LoadData(cCommon.enLoadDataFunction.ActionAskPwdPrivate);
                        frmPri.ShowDialog();
                        string myPwdPri = frmPri.NewPwd;
                        if (frmPri.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            cCommon.AppConfigData.ModBusLib_User = Calravia.ModBusLibrary.Library.enWorkinSessionType.UserPrivate;
                            // DialogResult is set before Close here, so the Abort result is
                            // already in place when the form closes.
                            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                            this.Close();
                        }
                    }
                    break;
                case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserFactory:
                    {
                        // Ask password factory
                        frmInsPwd frmPri = new frmInsPwd();
                        frmPri.LoadData(cCommon.enLoadDataFunction.ActionAskPwdFactory);
                        frmPri.ShowDialog();
                        string myPwdPri = frmPri.NewPwd;
                        if (frmPri.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            cCommon.AppConfigData.ModBusLib_User = Calravia.ModBusLibrary.Library.enWorkinSessionType.UserFactory;
                            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                            this.Close();
                        }
                    }
                    break;
                default:
                    // Any other profile gets a warning message and the dialog stays open.
                    System.Windows.Forms.MessageBox.Show(cCommon.AppController.GetString("IDS_WRONGUSER_UPGRADE"), cCommon.AppController.GetString("ATTENZIONE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    break;
            }
        }

        private void cmdChangePwd_Click(object sender, EventArgs e)
        {
            // Changing the password is handled entirely by the controller action.
            bool bResult = RunAction(cCommon.enRunAction.ShowChangePwd, null);
        }
        #endregion
        #region "IAppform"

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            try
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Ports load before users. The Action argument is not read, so every call rebuilds
                // both lists from configuration.
                this.LoadComPort();
                this.LoadUser();
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        public void SetOperation(int Percentage, string Message)
        {
            // Progress messages go to the step-two status label; the percentage is not displayed.
            this.lblOpeStep2.Text = Message;
        }

        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            // Every action of this form goes through the shared controller, and the returned bool
            // is the controller's result.
            return cCommon.AppController.RunAction(Action, ObjectSend);
        }

        /// <summary>
        /// Handles the outcome reported for an action and continues detection: a successful
        /// GetBrand leads to InitModBusLib, a missing brand leads to SelectBrand and then
        /// InitModBusLib, and the InitModBusLib result fills step two. Any exception, such as a
        /// missing or wrongly typed ObjectResult entry, is logged and leaves the form as it was at
        /// that point.
        /// </summary>
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            try
            {
                // A common reset for every result, so each branch below adds only what differs;
                // clearing the function text keeps sub-device lines from piling up across calls.
                this.cmdNext.Enabled = false;
                this.cmdPrev.Enabled = true;
                this.cmdCancel.Enabled = true;
                this.lblFunction.Text = "";
                this.cmdChangePwd.Visible = false;
                switch (Action)
                {
                    case cCommon.enRunAction.GetBrand:
                        switch (ActionResult)
                        {
                            // With no brand set, the wait form closes so brand selection can be
                            // shown; when SelectBrand completes, the wait form opens again below.
                            case cCommon.enActionResult.ErrorBrandNotPresent:
                                SplashScreenManager.CloseForm(false);
                                RunAction(cCommon.enRunAction.SelectBrand, null);
                                break;
                            // On success the wait form stays open for InitModBusLib.
                            case cCommon.enActionResult.Success:
                                RunAction(cCommon.enRunAction.InitModBusLib, null);
                                break;
                            default:
                                // The result's enum name is used as the string key for the
                                // message, and dashes replace the device and function text.
                                this.lblOpeStep2.Text = String.Format("{0}", cCommon.AppController.GetString(ActionResult.ToString()));
                                this.lblDevice.Text = "-";
                                this.lblFunction.Text = "-";
                                this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                this.cmdCancel.Image = Resources.close1;
                                SplashScreenManager.CloseForm(false);
                                break;
                        }
                        break;
                    case cCommon.enRunAction.SelectBrand:
                        // SelectBrand's result is not checked; InitModBusLib follows in every
                        // case.
                        SplashScreenManager.ShowForm(this, typeof(frmWaitFor), false, true, false);
                        RunAction(cCommon.enRunAction.InitModBusLib, null);
                        break;
                    case cCommon.enRunAction.InitModBusLib:
                        SplashScreenManager.CloseForm(false);
                        switch (ActionResult)
                        {
                            // Each of these results means a device answered, so its data is shown
                            // and user selection is enabled again. The else-if chain below decides
                            // whether the device can be confirmed or only updated.
                            case cCommon.enActionResult.Success:
                            case cCommon.enActionResult.WrongCustomerPassword:
                            case cCommon.enActionResult.NoErrorPasswordDefault:
                            case cCommon.enActionResult.ErrroDeviceWithOutFunction:
                            case cCommon.enActionResult.ErrDeviceInBoot:
                            case cCommon.enActionResult.ErrDeviceWithFwCritical:
                            case cCommon.enActionResult.ErrDeviceInPowerSuply:
                            case cCommon.enActionResult.ErrDeviceRecoveryMode:
                                this.cmbUser.Enabled = true;
                                this.lblWarning.Text = "";
                                bool bResult;
                                bool bHP = false;
                                cCommon.ENWrongFirmware wf = cCommon.ENWrongFirmware.NoError;
                                bool bIB = false;
                                string mySN = "";
                                // Each entry is read only when present, so a missing key keeps the
                                // default set just above.
                                if (ObjectResult.ContainsKey(cCommon.enTypeObject.DeviceData))
                                {
                                    Calravia.ModBusLibrary.cDeviceData dev = (Calravia.ModBusLibrary.cDeviceData)ObjectResult[cCommon.enTypeObject.DeviceData];
                                    bHP = dev.IsHPDevice;
                                    this.lcIsHPDevice = bHP;
                                    mySN = dev.SerialNumber;
                                    this.lblOpeStep2.Text = cCommon.AppController.GetString("DEVICE_FOUND");
                                    this.lblDevice.Text = String.Format("{0}", cCommon.AppController.GetStringbyIDS(dev.Description_IDS));
                                    if (dev.SubDevice.Count > 0)
                                    {
                                        foreach (cSubDeviceData subdev in dev.SubDevice)
                                        {
                                            // Each sub-device adds one line; for example major 1,
                                            // minor 4 and revision 2 give the localized name
                                            // followed by "(v. 1.4.2)" and a CRLF.
                                            string func = String.Format("{0} (v. {1}.{2}.{3})\r\n", cCommon.AppController.GetStringbyIDS(subdev.Description_IDS),
                                                                            subdev.VersionMajor, subdev.VersionMinor, subdev.VersionRevision);
                                            this.lblFunction.Text = this.lblFunction.Text + func;
                                        }
                                    }
                                }
                                if (ObjectResult.ContainsKey(cCommon.enTypeObject.ImageDevice))
                                {
                                    string myImageDevice = (string)ObjectResult[cCommon.enTypeObject.ImageDevice];
                                    // A missing file clears the image. The empty catch swallows
                                    // any load error so the rest of the result is still processed.
                                    bResult = File.Exists(myImageDevice);

                                    try
                                    {
                                        if (bResult)
                                        {
                                            // The extension is upper-cased before comparing, so
                                            // .svg and .SVG both render as vector images.
                                            string extImg = System.IO.Path.GetExtension(myImageDevice).ToUpperInvariant();
                                            if (extImg == ".SVG")
                                            {
                                                SvgBitmap svg = SvgBitmap.FromFile(myImageDevice);
                                                int w = 0, h = 0;
                                                // AutoSizeSign computes w and h from the vector size
                                                // and the 200x200 label, and the SVG is rendered at
                                                // that size with no palette.
                                                cCommon.AutoSizeSign(svg.SvgImage.Width, svg.SvgImage.Height,
                                                    this.lblImageDevice.Width, this.lblImageDevice.Height, ref w, ref h);
                                                this.lblImageDevice.BackColor = System.Drawing.Color.Transparent;
                                                this.lblImageDevice.Appearance.Image = svg.Render(new System.Drawing.Size(w, h), 
                                                                                    (ISvgPaletteProvider)null);
                                            }
                                            else
                                            {
                                                // Other formats are loaded as a Bitmap at the file's
                                                // own size.
                                                this.lblImageDevice.Appearance.Image = new System.Drawing.Bitmap(myImageDevice);
                                            }
                                        }
                                        else
                                        {
                                            this.lblImageDevice.Appearance.Image = null;
                                        }
                                    }
                                    catch { }
                                }
                                if (ObjectResult.ContainsKey(cCommon.enTypeObject.ObjectCode))
                                {
                                    // The object code must be a boxed int; it is appended to a
                                    // resource prefix.
                                    int myObjCode = (int)ObjectResult[cCommon.enTypeObject.ObjectCode];
                                    this.lblObjectCode.Text = Resources.IDS_OBJECT_CODE + myObjCode.ToString();
                                }
                                if (ObjectResult.ContainsKey(cCommon.enTypeObject.WrongFirmware))
                                {
                                    wf = (cCommon.ENWrongFirmware)ObjectResult[cCommon.enTypeObject.WrongFirmware];
                                }
                                if (ObjectResult.ContainsKey(cCommon.enTypeObject.DeviceInBoot))
                                {
                                    bIB = (bool)ObjectResult[cCommon.enTypeObject.DeviceInBoot];
                                }
                                // Stored on every pass, so when the keys are absent the defaults
                                // replace values from an earlier detection.
                                this.lcDeviceInBoot = bIB;
                                this.lcWrongFrw = wf;
                                // Results that leave the device unusable keep the button as
                                // Cancel. The firmware-related ones also show the update button,
                                // and for critical firmware they show the device's critical note
                                // when it is not empty.
                                if (ActionResult == cCommon.enActionResult.ErrroDeviceWithOutFunction)
                                {
                                    this.lblOpeStep2.Text = cCommon.AppController.GetString("DEVICE_FOUND_WITHOUT_FUNCT");
                                    this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                    this.cmdCancel.Image = Resources.close1;
                                }
                                else if (ActionResult == cCommon.enActionResult.ErrDeviceWithFwCritical)
                                {
                                    this.lblOpeStep2.Text = cCommon.AppController.GetString("DEVICE_FOUND");
                                    this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                    this.cmdCancel.Image = Resources.close1;
                                    Calravia.ModBusLibrary.cDeviceData dev = (Calravia.ModBusLibrary.cDeviceData)ObjectResult[cCommon.enTypeObject.DeviceData];
                                    if (dev.CriticalNote != String.Empty)
                                    {
                                        this.lblWarning.Text = cCommon.AppController.GetString(dev.CriticalNote);
                                    }
                                    this.cmdUpdFrw.Visible = true;
                                }
                                else if (ActionResult == cCommon.enActionResult.ErrDeviceInPowerSuply)
                                {
                                    this.lblOpeStep2.Text = cCommon.AppController.GetString("DEVICE_FOUND");
                                    this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                    this.cmdCancel.Image = Resources.close1;
                                    Calravia.ModBusLibrary.cDeviceData dev = (Calravia.ModBusLibrary.cDeviceData)ObjectResult[cCommon.enTypeObject.DeviceData];
                                    this.lblWarning.Text = cCommon.AppController.GetString("IDS_FW_WARNING");
                                    this.cmdUpdFrw.Visible = true;
                                }
                                else if (ActionResult == cCommon.enActionResult.ErrDeviceRecoveryMode)
                                {
                                    this.lblOpeStep2.Text = cCommon.AppController.GetString("DEVICE_FOUND");
                                    this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                    this.cmdCancel.Image = Resources.close1;
                                    Calravia.ModBusLibrary.cDeviceData dev = (Calravia.ModBusLibrary.cDeviceData)ObjectResult[cCommon.enTypeObject.DeviceData];
                                    this.lblWarning.Text = cCommon.AppController.GetString("IDS_FW_WARNING");
                                    this.cmdUpdFrw.Visible = true;
                                }
                                else if (ActionResult == cCommon.enActionResult.ErrDeviceInBoot)
                                {
                                    this.lblOpeStep2.Text = cCommon.AppController.GetString("DEVICE_FOUND");
                                    this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                    this.cmdCancel.Image = Resources.close1;
                                    Calravia.ModBusLibrary.cDeviceData dev = (Calravia.ModBusLibrary.cDeviceData)ObjectResult[cCommon.enTypeObject.DeviceData];
                                    this.lblWarning.Text = cCommon.AppController.GetString("IDS_FW_WARNING");
                                    this.cmdUpdFrw.Visible = true;
                                }
                                else
                                {
                                    // Only Success, WrongCustomerPassword and
                                    // NoErrorPasswordDefault reach this branch. Cancel becomes
                                    // Confirm and is shown, Next is hidden, and the two swap
                                    // cells; the SWAP tag lets cmdPrev_Click undo the swap.
                                    this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CONFIRM");
                                    this.cmdCancel.Image = Resources.OK;
                                    this.cmdCancel.Visible = true;
                                    this.cmdNext.Visible = false;
                                    this.cmdNext.Tag = "SWAP";
                                    this.SwapPosition(this.cmdCancel, this.cmdNext);
                                }
                                // HP devices get password handling that depends on the result;
                                // non-HP devices get only the firmware warning.
                                if (bHP)
                                {
                                    switch (ActionResult)
                                    {
                                        case cCommon.enActionResult.NoErrorPasswordDefault:
                                            // When the device still uses its default password, the
                                            // user is asked to change it. A serial-number entry is
                                            // created only when that change succeeds. The change is made in a
                                            // session with the default password that the breaker still holds.
                                            cCommon.AppConfigData.ModBusLib_Pwd = "99999";
                                            bResult = RunAction(cCommon.enRunAction.ShowChangePwd, null);
                                            if (bResult)
                                                bResult = cCommon.AppController.CreateSN(mySN);
                                            this.cmdChangePwd.Visible = false;
                                            break;
                                        // For a wrong customer password the lost-password choice
                                        // decides. Retry asks again and reruns cmdNext_Click with
                                        // the new password, Cancel returns to step one, and OK
                                        // starts the reset flow and returns to step one if it
                                        // fails.
                                        case cCommon.enActionResult.WrongCustomerPassword:
                                            {
                                                this.cmdChangePwd.Visible = false;
                                                frmChoiseLost frmChoise = new frmChoiseLost();
                                                frmChoise.ShowDialog(this);
                                                DialogResult drChoise = frmChoise.DialogResult;

                                                switch (drChoise)
                                                {
                                                    case System.Windows.Forms.DialogResult.Retry:
                                                        {
                                                            // Ask password customer
                                                            frmInsPwd frm = new frmInsPwd();
                                                            frm.ShowDialog();
                                                            string password = frm.NewPwd;
                                                            if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                                                            {
                                                                this.cmdPrev_Click(null, new EventArgs());
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                // Imposta pwd e esegui cmdnext click
                                                                cCommon.AppConfigData.ModBusLib_Pwd = password;
                                                                // The retry restarts the whole GetBrand and
                                                                // InitModBusLib sequence, using the new password
                                                                // stored in configuration.
                                                                this.cmdNext_Click(null, new EventArgs());
                                                            }
                                                        }
                                                        break;
                                                    case System.Windows.Forms.DialogResult.Cancel:
                                                        this.cmdPrev_Click(null, new EventArgs());
                                                        break;
                                                    case System.Windows.Forms.DialogResult.OK:
                                                        bResult = RunAction(cCommon.enRunAction.ShowResetPassword, null);
                                                        if (!bResult)
                                                            this.cmdPrev_Click(null, new EventArgs());
                                                        break;
                                                }

                                            }
                                            break;
                                        case cCommon.enActionResult.Success:
                                            // On HP devices a firmware warning shows only for
                                            // Success, with a separate message box for each level
                                            // other than NoError.
                                            switch (this.lcWrongFrw)
                                            {
                                                case cCommon.ENWrongFirmware.NoError:
											        break;
                                                case cCommon.ENWrongFirmware.Mandatary:
                                                    MessageBox.Show(cCommon.AppController.GetString("WRONG_FRW"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case cCommon.ENWrongFirmware.Normal:
                                                    MessageBox.Show(cCommon.AppController.GetString("WRONG_FRW_MANDATARY"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    this.cmdChangePwd.Visible = false;
                                    // On non-HP devices the warning shows for every result that
                                    // reaches this point, not only Success.
                                    switch (this.lcWrongFrw)
                                    {
                                        case cCommon.ENWrongFirmware.NoError:
                                            break;
                                        case cCommon.ENWrongFirmware.Normal:
                                            MessageBox.Show(cCommon.AppController.GetString("WRONG_FRW_MANDATARY"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        case cCommon.ENWrongFirmware.Mandatary:
                                            MessageBox.Show(cCommon.AppController.GetString("WRONG_FRW"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                    }
                                }
                                // Read without ContainsKey, so a result with no DeviceData throws
                                // here; the catch logs it and the help text is not updated.
                                Calravia.ModBusLibrary.cDeviceData objDeviceData = (Calravia.ModBusLibrary.cDeviceData)ObjectResult[cCommon.enTypeObject.DeviceData];
                                // A non-zero POWER_SUPPLY adds the power-supply warning on a new
                                // line. The base text is set first so the warning is not added
                                // twice over repeated detections.
                                if (objDeviceData.POWER_SUPPLY != 0)
                                {
                                    this.lblHelpStep2.Text = Resources.IDS_FRMSELECTDEVICE_LBLHELPSTEP2;
                                    this.lblHelpStep2.Text = this.lblHelpStep2.Text + "\n" + Resources.IDS_FRMSELECTDEVICE_WARNING_PS;
                                }
                                else
                                {
                                    this.lblHelpStep2.Text = Resources.IDS_FRMSELECTDEVICE_LBLHELPSTEP2;
                                }
                                break;
                            // This result and the ones below leave the user combo disabled, so the
                            // profile cannot be changed until the user goes back to step one.
                            case cCommon.enActionResult.WrongCustomerPasswordNoHP:
                                this.lblOpeStep2.Text = cCommon.AppController.GetString("ERR_CUTOMER_PWD_NOHP");
                                this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                this.cmdCancel.Image = Resources.close1;
                                break;
                            case cCommon.enActionResult.ErrroDeviceNotManagedbyUser:
                                this.lblOpeStep2.Text = String.Format("{0}", cCommon.AppController.GetString(ActionResult.ToString()));
                                this.lblDevice.Text = "-";
                                this.lblFunction.Text = "-";
                                this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                this.cmdCancel.Image = Resources.close1;
                                break;
                            default:
                                // Any other result shows its message, using the result name as the
                                // string key.
                                this.lblOpeStep2.Text = cCommon.AppController.GetString(ActionResult.ToString());
                                this.cmdCancel.Text = cCommon.AppController.GetString("CMD_CANCEL");
                                this.cmdCancel.Image = Resources.close1;
                                break;
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        private void SwapPosition(Control c1, Control c2)
        {
            // Exchanges the table cells of two controls that share a TableLayoutPanel. For
            // example, cmdCancel at (2,0) and cmdNext at (5,0) end up at (5,0) and (2,0), and a
            // second call restores them. Controls with different parents are left where they are.
            TableLayoutPanel myP = (TableLayoutPanel)c1.Parent;
            if (myP == c2.Parent && myP != null)
            {
                TableLayoutPanelCellPosition pos1 = myP.GetCellPosition(c1);
                TableLayoutPanelCellPosition pos2 = myP.GetCellPosition(c2);
                myP.SetCellPosition(c2, pos1);
                myP.SetCellPosition(c1, pos2);
            }
        }

        #endregion 


        private void cmbUser_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // Updates the lock icon from the incoming value before the change is applied. It
                // is skipped while LoadUser rebinds, because LoadUser sets the icon itself.
                if (!lcLoadUser)
                {

                    switch ((Calravia.ModBusLibrary.Library.enWorkinSessionType)e.NewValue)
                    {
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserCustomer:
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserFactory:
                        case Calravia.ModBusLibrary.Library.enWorkinSessionType.UserPrivate:
                            this.lblLock.Visible = true;
                            break;
                        default:
                            this.lblLock.Visible = false;
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                // A null or non-enum new value fails the cast and is only logged; the change still
                // goes ahead because e.Cancel is never set here.
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }
    }
}
