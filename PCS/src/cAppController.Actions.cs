/*
 * Action handlers of the application controller, each returning true or false instead of throwing.
 * Each method logs its start, and any exception is logged with its stack trace and turned into
 * false. Some handlers only start the shared background worker and return at once. Others open a
 * modal form, often putting it in lcCurrentForm and then restoring the previous form, and reset
 * cCommon.glCurrentAction to Unknown once the dialog closes. GetAppFile checks the required XML
 * files, records their paths in lcAppPaths, and fills cross-reference entries from the BT
 * catalogue.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using Calravia.ModBusLibrary;

namespace PCS
{
    public partial class cAppController
    {

        #region Copy Internal Function

        /// <summary>
        /// Prepares the shared worker, then starts it with whatever action is in
        /// cCommon.glCurrentAction at the moment of the call. The method returns as soon as the
        /// worker is started, so true means only that the work was launched, not that it finished.
        /// If the worker is still busy, RunWorkerAsync throws, and the catch returns false.
        /// </summary>
        private Boolean ConfigEnergyFlow()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(cCommon.glCurrentAction);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same launch pattern as ConfigEnergyFlow. The worker is handed cCommon.glCurrentAction as
        /// read at call time, not a fixed action, so the global decides what the worker receives.
        /// </summary>
        private Boolean LoadOffLineDataAsync()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(cCommon.glCurrentAction);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same launch pattern as ConfigEnergyFlow. The worker argument is the current value of
        /// cCommon.glCurrentAction, and true only reports that the worker was started.
        /// </summary>
        private Boolean ChangeCustomerPasswordAsync()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(cCommon.glCurrentAction);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same launch pattern as ConfigEnergyFlow, passing cCommon.glCurrentAction to the worker.
        /// No result from the background work reaches this method's return value.
        /// </summary>
        private Boolean ResetPasswordAsync()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(cCommon.glCurrentAction);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same launch pattern as ConfigEnergyFlow. The worker argument comes from
        /// cCommon.glCurrentAction, so this method and the four above differ only in the log entry
        /// they write.
        /// </summary>
        private Boolean ValidateCustomerPwdAsync()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                lcBackgroundWorker.RunWorkerAsync(cCommon.glCurrentAction);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Unlike the launchers above, this one passes the fixed GetCurrentDateTime action to the
        /// worker, whatever cCommon.glCurrentAction holds.
        /// </summary>
        private Boolean GetCurrentDateTimeAsync()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                // The action is hard-coded here, so the global current action is neither read nor
                // changed by this call.
                lcBackgroundWorker.RunWorkerAsync(cCommon.enRunAction.GetCurrentDateTime);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Loads the range chart first, then shows the about form modally. Unlike ViewSplash, it
        /// stores the form in lcCurrentForm and does not reset cCommon.glCurrentAction. After
        /// return, lcCurrentForm still refers to the closed form.
        /// </summary>
        private Boolean AppStartUp()
        {

            try
            {
                            
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                LoadRangeChart();

                lcCurrentForm = new frmAbout();
                // ShowDialog blocks until the form closes, so true is returned only after the user
                // dismisses it.
                lcCurrentForm.ShowDialog();

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Shows the about form as a local tool-window dialog without touching lcCurrentForm, then
        /// clears the current action once it closes.
        /// </summary>
        private Boolean ViewSplash()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                frmAbout lcfrmAbout = new frmAbout();
                lcfrmAbout.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                lcfrmAbout.ShowDialog();

                // Reset after the modal dialog returns, so the action stays set for as long as the
                // form is open.
                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Asks the user for a brand and, on OK, applies it and tells the device selection form
        /// that the step succeeded. Cancelling skips everything else and still returns true.
        /// PINWriteAsked is cleared before the dialog opens, whatever the user then chooses.
        /// </summary>
        private Boolean SelectBrand()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                cCommon.AppConfigData.PINWriteAsked = false;

                frmSelectBrand lcfrmSelectBrand = new frmSelectBrand();
                lcfrmSelectBrand.LoadData(cCommon.enLoadDataFunction.ActionDefault);
                lcfrmSelectBrand.ShowDialog();

                if (lcfrmSelectBrand.DialogResult == DialogResult.OK)
                {

                    // glBrandType is assigned before SetBrand is run. A BrandType other than BT or
                    // LG leaves the global unchanged and skips SetBrand, but the success
                    // notification below is still sent.
                    switch (lcfrmSelectBrand.BrandType)
                    {
                        case cCommon.enBrandType.BrandBT:
                            cCommon.glBrandType = cCommon.enBrandType.BrandBT;
                            RunAction(cCommon.enRunAction.SetBrand, null);
                            break;
                        case cCommon.enBrandType.BrandLG:
                            cCommon.glBrandType = cCommon.enBrandType.BrandLG;
                            RunAction(cCommon.enRunAction.SetBrand, null);
                            break;
                    }

                    // Precondition: lcCurrentForm must hold a frmSelectDevice, as set by
                    // SelectDevice. Any other form type makes this cast throw, and the method
                    // returns false after the brand may already have been applied.
                    frmSelectDevice lcfrmSelectDevice = (frmSelectDevice)lcCurrentForm;
                    Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();
                    // The parameter dictionary is empty but not null.
                    lcfrmSelectDevice.ActionCompleted(cCommon.enRunAction.SelectBrand, cCommon.enActionResult.Success, lcParam);

                }

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same brand dialog flow as SelectBrand, used for the offline path. The completion goes to
        /// the main form with a null parameter set instead of to the device selection form, so no
        /// cast of lcCurrentForm is needed.
        /// </summary>
        private Boolean SelectBrandOffLine()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                cCommon.AppConfigData.PINWriteAsked = false;

                frmSelectBrand lcfrmSelectBrand = new frmSelectBrand();
                lcfrmSelectBrand.LoadData(cCommon.enLoadDataFunction.ActionDefault);
                lcfrmSelectBrand.ShowDialog();

                if (lcfrmSelectBrand.DialogResult == DialogResult.OK) 
                {

                    switch (lcfrmSelectBrand.BrandType)
                    {
                        case cCommon.enBrandType.BrandBT:
                            cCommon.glBrandType = cCommon.enBrandType.BrandBT;
                            RunAction(cCommon.enRunAction.SetBrand, null);
                            break;
                        case cCommon.enBrandType.BrandLG:
                            cCommon.glBrandType = cCommon.enBrandType.BrandLG;
                            RunAction(cCommon.enRunAction.SetBrand, null);
                            break;
                    }

                    // Runs only on OK, so the main form gets no notice when the brand dialog is
                    // cancelled.
                    lcfrmMain.ActionCompleted(cCommon.enRunAction.SelectBrandOffLine, cCommon.enActionResult.Success, null);

                }

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens device selection and then runs the follow-up actions that fit the chosen device.
        /// An online device with monitoring available gets its monitoring data retrieved and then
        /// monitoring prepared. An offline HP device gets its offline data loaded. Any result other
        /// than OK or Abort does nothing further, and the method returns true for every dialog
        /// result.
        /// </summary>
        private Boolean SelectDevice()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Assigned to lcCurrentForm before ShowDialog, because SelectBrand, run while this
                // dialog is open, casts lcCurrentForm back to frmSelectDevice.
                lcCurrentForm = new frmSelectDevice();

                cCommon.AppConfigData.PINWriteAsked = false;

                frmSelectDevice lcfrmSelectDevice = (frmSelectDevice)lcCurrentForm; 

                lcfrmSelectDevice.LoadData(cCommon.enLoadDataFunction.ActionDefault);
                lcfrmSelectDevice.ShowDialog();

                if (lcfrmSelectDevice.DialogResult == DialogResult.OK)
                {
  
                    // Cleared before the follow-up actions run, so they start with no leftover
                    // current action.
                    cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                    if (!lcDeviceData.IsOffLine)
                    {
                        // Monitoring not available leaves the empty branch, so an online device
                        // without that function gets no further action.
                        if (!lcFunctionAvailable[cCommon.enFunctions.Monitoring])
                        {
                        }
                        else {

                            // Reset before the retrieve step so a result left by an earlier run
                            // cannot pass the switch below. If nothing sets it during the retrieve
                            // step, it stays Unknown and PrepareMonitoring is skipped.
                            lcValidatingConnect = cCommon.enActionResult.Unknown;
                            this.RunAction(cCommon.enRunAction.PrepareMonitoringRetriveData, null);

                            // The working session is closed after the retrieve step and before the
                            // result is checked, whatever that result is.
                            ModBusLib_CloseWorkingSession();

                            switch (lcValidatingConnect)
                            {

                                // Monitoring still goes ahead when the CBD counter or peak
                                // retrieval failed. Every other result, Unknown included, stops
                                // here.
                                case cCommon.enActionResult.Success:
                                case cCommon.enActionResult.ErrorSetRetriveCBDCounterMonitoring:
                                case cCommon.enActionResult.ErrorSetRetriveCBDPeakMonitoring:
                                    this.RunAction(cCommon.enRunAction.PrepareMonitoring, null);
                                    break;
                            }

                        }

                    }
                    else
                    {

                        // Offline devices that are not HP devices get no further action.
                        if (lcDeviceData.IsHPDevice)
                        {
                            if (lcDeviceData.IsOffLine) {
                                this.RunAction(cCommon.enRunAction.PrepareOffLineData, null);
                                ModBusLib_CloseWorkingSession();
                            }                            
                        }

                    }

                }
                else if (lcfrmSelectDevice.DialogResult == DialogResult.Abort)
                {

                    #region Check Error, Warning and Info coming from Analysis Infoset file

                    // An Abort result from device selection runs the AFDIM action with a forced
                    // firmware upgrade flag set to true.
                    Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();

                    lcParam.Add(cCommon.enTypeObject.ForcedUpgradeFRW, true);
                    this.RunAction(cCommon.enRunAction.RunAFDIM, lcParam);

                    #endregion

                }

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Shows a wait form that runs the get HP data step and keeps it in lcCurrentForm. The wait
        /// form's DialogResult is not checked, so the method returns true however the step ended.
        /// The previous lcCurrentForm is not restored, so afterwards it refers to the closed wait
        /// form.
        /// </summary>
        private Boolean PreparingGetHPData()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                lcCurrentForm = new frmWait();
                frmWait lcFrmWaitRetriveHPData = (frmWait)lcCurrentForm;

                lcFrmWaitRetriveHPData.LoadData(cCommon.enLoadDataFunction.ActionPreparingGetHPData);
                lcFrmWaitRetriveHPData.ShowDialog();

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same as PreparingGetHPData but for sending HP data. This is the only one of the three
        /// wait handlers that also stores the form in lcFrmWait, which then refers to the closed
        /// form once the method returns.
        /// </summary>
        private Boolean PreparingSetHPData()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                lcCurrentForm = new frmWait();
                lcFrmWait = lcCurrentForm;

                frmWait lcFrmWaitSendingHPData = (frmWait)lcCurrentForm;

                lcFrmWaitSendingHPData.LoadData(cCommon.enLoadDataFunction.ActionPreparingSetHPData);
                lcFrmWaitSendingHPData.ShowDialog();

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same wait-form pattern for the factory reset step. The dialog result is ignored, and
        /// lcCurrentForm is left on the closed wait form.
        /// </summary>
        private Boolean PreparingFactoryReset()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                lcCurrentForm = new frmWait();

                frmWait lcFrmWaitFactoryReset = (frmWait)lcCurrentForm;

                lcFrmWaitFactoryReset.LoadData(cCommon.enLoadDataFunction.ActionPreparingFactoryReset);
                lcFrmWaitFactoryReset.ShowDialog();

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Takes the energy flow configuration from ObjectSend and, if present, shows the wait form
        /// that applies it. A missing key or a null value returns false without opening any form
        /// and without resetting cCommon.glCurrentAction. A null ObjectSend or a value that is not
        /// a cItemList throws, and the catch returns false.
        /// </summary>
        private Boolean PreparingConfigEnergyFlow(Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Cleared first so a configuration from an earlier call cannot be reused when this
                // call supplies none.
                lcConfigEnergyFlow = null;

                if (ObjectSend.ContainsKey(cCommon.enTypeObject.ConfigEnergyFlow))
                {
                    lcConfigEnergyFlow = (cItemList)ObjectSend[cCommon.enTypeObject.ConfigEnergyFlow];
                }

                if (lcConfigEnergyFlow != null)
                {

                    lcCurrentForm = new frmWait();

                    frmWait lcFrmWaitConfigEnergyFlow = (frmWait)lcCurrentForm;

                    lcFrmWaitConfigEnergyFlow.LoadData(cCommon.enLoadDataFunction.ActionPreparingConfigEnergyFlow);
                    lcFrmWaitConfigEnergyFlow.ShowDialog();

                    cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                    return true;
                }
                else
                {
                    return false;
                }


            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens the catalogue as the current form and, once it closes, puts the previous current
        /// form back so later handlers that cast lcCurrentForm see the form that was active before.
        /// </summary>
        private Boolean ShowCatalogue()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Form lcCurrentParentForm = lcCurrentForm;
                lcCurrentForm = new frmCatalogue();

                frmCatalogue lvfrmCatalogue = (frmCatalogue)lcCurrentForm;

                lvfrmCatalogue.LoadData(cCommon.enLoadDataFunction.ActionDefault);
                lcCurrentForm.ShowDialog();

                // Restored only after the dialog has closed. Until then, lcCurrentForm refers to
                // the catalogue.
                lcCurrentForm = lcCurrentParentForm;

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return true;

            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Asks the user for offline parameters and publishes them in cCommon.CParamOffLine. The
        /// method returns true only on OK. On cancel, the parameters stay at the zero, null and
        /// false values set before the dialog opened, so stale values from an earlier run are never
        /// left behind.
        /// </summary>
        private Boolean ShowOffLine()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Boolean lcRc = false;

                // Reset before the dialog opens so every exit path other than OK leaves cleared
                // values.
                cCommon.CParamOffLine.IN = 0;
                cCommon.CParamOffLine.ICU = 0;
                cCommon.CParamOffLine.I3 = 0;
                cCommon.CParamOffLine.ItemCatalogue = null;
                cCommon.CParamOffLine.IsDiff = false;

            
                Form lcCurrentParentForm = lcCurrentForm;
                lcCurrentForm = new frmOffLine();

                frmOffLine lcfrmOffLine = (frmOffLine)lcCurrentForm;

                lcfrmOffLine.LoadData(cCommon.enLoadDataFunction.ActionDefault);
                lcCurrentForm.ShowDialog();

                if (lcfrmOffLine.DialogResult == DialogResult.OK)
                {

                    lcRc = true;

                    // The five values are copied only after an OK result, together with the true
                    // return value.
                    cCommon.CParamOffLine.IN = lcfrmOffLine.IN;
                    cCommon.CParamOffLine.ICU = lcfrmOffLine.ICU;
                    cCommon.CParamOffLine.I3 = lcfrmOffLine.I3;
                    cCommon.CParamOffLine.ItemCatalogue = lcfrmOffLine.ItemCatalogue;
                    cCommon.CParamOffLine.IsDiff = lcfrmOffLine.IsDiff;

                }

                // Restores the form that was current before the offline dialog, for OK and cancel
                // alike.
                lcCurrentForm = lcCurrentParentForm;

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return lcRc;

            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Shows the password change dialog owned by the previous current form. On OK, it stores
        /// the new password as the ModBus library password and returns true; any other result
        /// returns false and leaves the stored password unchanged.
        /// </summary>
        private Boolean ShowChangePwd()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Boolean lcRc = false;

                Form lcCurrentParentForm = lcCurrentForm;
                lcCurrentForm = new frmChangePwd();
                frmChangePwd lcfrmChangePwd = (frmChangePwd)lcCurrentForm;

                // MANUALECONFIGURATION equal to 0 selects the Scatolato load mode, and any other
                // value, negative included, selects Aperto.
                if (cCommon.AppController.MANUALECONFIGURATION == 0)
                {
                    lcfrmChangePwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPasswordScatolato);
                }
                else
                {
                    lcfrmChangePwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPasswordAperto);
                }

                // Passing the previous form as owner keeps the dialog on top of it. That same form
                // is restored as current once the dialog closes.
                lcCurrentForm.ShowDialog(lcCurrentParentForm);

                if (lcfrmChangePwd.DialogResult == DialogResult.OK)
                {
                    cCommon.AppConfigData.ModBusLib_Pwd = lcfrmChangePwd.NewPwd;
                    lcRc = true;
                }

                lcCurrentForm = lcCurrentParentForm;

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return lcRc;

            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same flow as ShowChangePwd, but the dialog is loaded in its reset modes. It is called by
        /// ShowResetPassword once a valid unlock file is found.
        /// </summary>
        private Boolean ShowChangePwd4Reset()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Boolean lcRc = false;

                Form lcCurrentParentForm = lcCurrentForm;
                lcCurrentForm = new frmChangePwd();
                frmChangePwd lcfrmChangePwd = (frmChangePwd)lcCurrentForm;

                // Zero selects the Scatolato reset mode, and any other value selects the plain
                // reset mode.
                if (cCommon.AppController.MANUALECONFIGURATION == 0)
                {
                    lcfrmChangePwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPassword4ResetScatolato);
                }
                else
                {
                    lcfrmChangePwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPassword4Reset);
                }

                lcCurrentForm.ShowDialog(lcCurrentParentForm);

                if (lcfrmChangePwd.DialogResult == DialogResult.OK)
                {
                    cCommon.AppConfigData.ModBusLib_Pwd = lcfrmChangePwd.NewPwd;
                    lcRc = true;
                }

                lcCurrentForm = lcCurrentParentForm;

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return lcRc;

            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Picks the reset path from the unlock-file lookup for the current device's serial number
        /// and object code. A missing or invalid file leads to the lost-password dialog, which
        /// returns true on OK. A found file leads to the reset password dialog, which returns its
        /// result. Any other lookup result leaves the return value false.
        /// </summary>
        private Boolean ShowResetPassword()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Boolean lcRc = false;
                CFileSN lcCFileSN = new CFileSN();

                switch (ACTFindorCreateUnlockFile(lcDeviceData.SerialNumber, lcDeviceData.ObjectCode, ref lcCFileSN))
                {
                    case EnACTFindorCreateUnlockFile.FileNotFound:
                    case EnACTFindorCreateUnlockFile.FileFoundNotValid:
                        frmLostPwd lcfrmLostPwd = new frmLostPwd();

                        lcfrmLostPwd.SN = lcDeviceData.SerialNumber;
                        lcfrmLostPwd.ObjectCode = lcDeviceData.ObjectCode;

                        lcfrmLostPwd.LoadData(cCommon.enLoadDataFunction.ActionDefault);
                        // Owned by lcCurrentFormPopup rather than lcCurrentForm, and lcCurrentForm
                        // is not changed for this dialog.
                        lcfrmLostPwd.ShowDialog(lcCurrentFormPopup);

                        if (lcfrmLostPwd.DialogResult == DialogResult.OK)
                        {
                            lcRc = true;
                        }
                        break;
                    case EnACTFindorCreateUnlockFile.Success:
                        if (ShowChangePwd4Reset())
                        {
                            lcRc = true;
                        }
                        else
                        {
                            lcRc = false;
                        }
                        break;
                }

                // Cleared again here, even after ShowChangePwd4Reset already cleared it, so the
                // lost-password path also ends with no current action.
                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return lcRc;

            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Stores the requested new password in lcNewPwd, runs the change in a wait form, and
        /// reports the outcome to the password change form. The outcome travels only through
        /// ActionCompleted, since the method returns true whenever no exception occurs. OK on the
        /// wait form means Success, and any other result means ErrorDuringChangeCustomerPassword.
        /// </summary>
        private Boolean PrepareChangeCustomerPassword(Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Cleared first, so an absent key leaves an empty string rather than a password
                // from an earlier call. A present key with a null value makes ToString throw, and
                // the method returns false.
                lcNewPwd = "";

                if (ObjectSend.ContainsKey(cCommon.enTypeObject.NewCustomerPassword))
                {
                    lcNewPwd = ObjectSend[cCommon.enTypeObject.NewCustomerPassword].ToString();
                }

                Form lcCurrentParentForm = lcCurrentForm;

                lcCurrentForm = new frmWait();
                frmWait lcFrmWaitPwd = (frmWait)lcCurrentForm;

                lcFrmWaitPwd.LoadData(cCommon.enLoadDataFunction.ActionPrepareShowChangePwd);
                lcFrmWaitPwd.ShowDialog();

                // Restored before the cast below, which needs the form that was current before the
                // wait form opened.
                lcCurrentForm = lcCurrentParentForm;

                // Precondition: that form must be a frmChangePwd. Any other type makes the cast
                // throw, so no completion is sent and false is returned.
                frmChangePwd lvfrmChangePwd = (frmChangePwd)lcCurrentForm;

                if (lcFrmWaitPwd.DialogResult == DialogResult.OK)
                {
                    lvfrmChangePwd.ActionCompleted(cCommon.enRunAction.PrepareChangeCustomerPassword, cCommon.enActionResult.Success, null);
                }
                else
                {
                    lvfrmChangePwd.ActionCompleted(cCommon.enRunAction.PrepareChangeCustomerPassword, cCommon.enActionResult.ErrorDuringChangeCustomerPassword, null);
                }

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Same flow as PrepareChangeCustomerPassword, but the wait form runs the reset step. Any
        /// result other than OK is reported as ErrorDuringResetPassword.
        /// </summary>
        private Boolean PrepareResetPassword(Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                lcNewPwd = "";

                if (ObjectSend.ContainsKey(cCommon.enTypeObject.NewCustomerPassword))
                {
                    lcNewPwd = ObjectSend[cCommon.enTypeObject.NewCustomerPassword].ToString();
                }

                Form lcCurrentParentForm = lcCurrentForm;

                lcCurrentForm = new frmWait();
                frmWait lcFrmWaitPwd = (frmWait)lcCurrentForm;

                lcFrmWaitPwd.LoadData(cCommon.enLoadDataFunction.ActionPrepareResetPassword);
                lcFrmWaitPwd.ShowDialog();

                lcCurrentForm = lcCurrentParentForm;

                // The same frmChangePwd precondition holds: the form current before the wait form
                // must be a password change form.
                frmChangePwd lvfrmChangePwd = (frmChangePwd)lcCurrentForm;

                if (lcFrmWaitPwd.DialogResult == DialogResult.OK)
                {
                    lvfrmChangePwd.ActionCompleted(cCommon.enRunAction.PrepareResetPassword, cCommon.enActionResult.Success, null);
                }
                else
                {
                    lvfrmChangePwd.ActionCompleted(cCommon.enRunAction.PrepareResetPassword, cCommon.enActionResult.ErrorDuringResetPassword, null);
                }

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Prepares the shared worker and then calls InitModBusLibAsync. True only means both calls
        /// returned without throwing.
        /// </summary>
        private Boolean InitModBusLib()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                InitModBusLibAsync();

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Has the same body as InitModBusLib, so the brand is not read in this method itself, only
        /// by whatever InitModBusLibAsync starts.
        /// </summary>
        private Boolean GetBrand()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                InitBackgroundWorker();
                InitModBusLibAsync();

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Registers the paths of the device description, hierarchy and family files and loads the
        /// cross-reference table. The steps run in a fixed order, and the first failure throws and
        /// ends the method with false. Paths registered before that failure stay in lcAppPaths.
        /// Preconditions: lcAppPaths already holds the ProgramData and FolderMaps entries, and
        /// cCommon.glBrandType is already set.
        /// </summary>
        private Boolean GetAppFile()
        {
            try
            {

                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Boolean lcRc = false;
                String lcFilePathName = "";


                // Both brand description files must exist, even though only the current brand is
                // selected below.
                lcFilePathName = Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "DeviceDescriptionBT.xml");
                lcRc = File.Exists(lcFilePathName);
                if (!lcRc)
                {
                    throw new Exception("File DeviceDescription not found");
                }
                lcAppPaths.Add(cCommon.enPathName.FileDeviceDescriptionBT, lcFilePathName);

                lcFilePathName = Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "DeviceDescriptionLG.xml");
                lcRc = File.Exists(lcFilePathName);
                if (!lcRc)
                {
                    throw new Exception("File DeviceDescription not found");
                }
                lcAppPaths.Add(cCommon.enPathName.FileDeviceDescriptionLG, lcFilePathName);

                // Runs only after both brand paths are registered, and uses the brand already
                // stored in cCommon.glBrandType.
                lcRc = SetDeviceDescriptionbyBrand(cCommon.glBrandType);
                if (!lcRc)
                {
                    throw new Exception("File DeviceDescription not found");
                }

                lcFilePathName = Path.Combine(lcAppPaths[cCommon.enPathName.FolderMaps], "Hierarchy.xml");
                lcRc = File.Exists(lcFilePathName);
                if (!lcRc)
                {
                    throw new Exception("File Hierarchy not found");
                }
                lcAppPaths.Add(cCommon.enPathName.FileHierarchy, lcFilePathName);

                lcFilePathName = Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "FamilyDevice.xml");
                lcRc = File.Exists(lcFilePathName);
                if (!lcRc)
                {
                    throw new Exception("File FamilyDevice not found");
                }
                lcAppPaths.Add(cCommon.enPathName.FileFamilyDevice, lcFilePathName);

                // Runs only after the FamilyDevice path has been added to lcAppPaths.
                lcRc = LoadFamilyDevice();
                if (!lcRc)
                {
                    throw new Exception("Error during load file FamilyDevice");
                }

                // There is no File.Exists check here: a missing or unreadable file shows up only
                // as a false result from XML2Class.
                lcFilePathName = Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "PCS_CrossReference.xml");
                Object lcCAnCrossDevObj = null;
                // The new instance supplies only the target type. It is replaced below by the
                // object that XML2Class returns through the ref parameter.
                lcCAnCrossDev = new CAnCrossDev();

                lcRc = XML2Class(lcFilePathName, lcCAnCrossDev.GetType(), ref lcCAnCrossDevObj);
                if (!lcRc)
                {
                    throw new Exception("Error during load file Cross Reference");
                }
                lcCAnCrossDev = (CAnCrossDev)lcCAnCrossDevObj;

                // Load catalogue only BT
                List<cItemCatalogue> lcListItemCatalogue = new List<cItemCatalogue>();
                // Only the BT catalogue is used to fill the cross-reference entries, whatever
                // brand is current.
                lcRc = cCommon.AppController.GetCatalogue(cCommon.enBrandType.BrandBT, ref lcListItemCatalogue, true);
                if (!lcRc)
                {
                    throw new Exception("Error during load file DeviceDescription");
                }
                // Each S10 entry takes ten fields from the first catalogue item whose ID_HWs
                // contains its CodObj. For example, an S10 entry X with child entries Y and Z,
                // checked against a catalogue that has items for X and Y only, fills X and Y,
                // while Z keeps its values from the XML. If X itself has no match, its child
                // entries are not visited at all.
                foreach (CAnCrossDevS10 itemS10 in lcCAnCrossDev.DeviceS10)
                {
                    // Each lookup scans the catalogue list from the start, and FirstOrDefault
                    // gives null when nothing matches. A code listed by two items takes the first
                    // one in list order.
                    cItemCatalogue cItemP = lcListItemCatalogue.Where(x => x.ID_HWs.Contains(itemS10.CodObj)).FirstOrDefault();
                    if (cItemP != null)
                    {
                        itemS10.DeviceHP = cItemP.DeviceHP;
                        itemS10.DescriBT = cItemP.strRESX_BT;
                        itemS10.DescriLG = cItemP.strRESX_LG;
                        itemS10.INs = cItemP.INs;
                        itemS10.IcuMin = cItemP.IcuMin;
                        itemS10.IcuMax = cItemP.IcuMax;
                        itemS10.FamilyDevice = cItemP.FamilyDevice;
                        itemS10.CONSTANT_DIFF = cItemP.CONSTANT_DIFF;
                        itemS10.FactoryResetParam = cItemP.FactoryResetParam;
                        itemS10.PARAMETERS_HP = cItemP.PARAMETERS_HP;

                        foreach (CAnCrossObj itemNotS10 in itemS10.DeviceNotS10)
                        {
                            // The same first-match lookup is used for each entry that is not an
                            // S10 device. An unmatched entry is simply left unchanged.
                            cItemCatalogue cItemW = lcListItemCatalogue.Where(x => x.ID_HWs.Contains(itemNotS10.CodObj)).FirstOrDefault();
                            if (cItemW != null)
                            {
                                itemNotS10.DeviceHP = cItemW.DeviceHP;
                                itemNotS10.DescriBT = cItemW.strRESX_BT;
                                itemNotS10.DescriLG = cItemW.strRESX_LG;
                                itemNotS10.INs = cItemW.INs;
                                itemNotS10.IcuMin = cItemW.IcuMin;
                                itemNotS10.IcuMax = cItemW.IcuMax;
                                itemNotS10.FamilyDevice = cItemW.FamilyDevice;
                                itemNotS10.CONSTANT_DIFF = cItemW.CONSTANT_DIFF;
                                itemNotS10.FactoryResetParam = cItemW.FactoryResetParam;
                                itemNotS10.PARAMETERS_HP = cItemW.PARAMETERS_HP;
                            }
                        }
                    }
                }

                // Reached only when every file was found and loaded and the cross-reference
                // entries were filled.
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        #endregion

    }
}
