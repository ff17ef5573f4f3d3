/*
 * Shows one device, either connected or loaded offline: a header, a parameter tree with its grid,
 * measures and harmonics, three log-log trip-curve charts, and a grid of working-curve settings
 * that can be edited. Every job is handed to cCommon.AppController through RunAction. Results come
 * back through ActionCompleted, which moves to the UI thread, stores the lists and flags it
 * receives, redraws, and then calls UpdateCommands unless a step throws. The flags lcDeviceFound,
 * lcOffLine, lcMonitoring and lcCurveReady decide which commands are enabled. Device jobs go
 * through RunAfterStop, which can hold a job in lcAfterStop until the controller reports that
 * monitoring has stopped, while edits to curve settings are written by reflection into the
 * controller's working CMakeCurve.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calravia.ModBusLibrary;
using DevExpress.XtraEditors;
using PCS.Properties;
using PCSMakeCurve;

namespace PCS
{
    /// <summary>
    /// The main window: device header, parameter tree, measures, trip curves and one menu command per job.
    /// </summary>
    public partial class frmMain : XtraForm, IAppForm
    {
        /// <summary>
        /// Parameter items from the last device-data result, or null before one arrives and after
        /// ClearDevice. ShowItems filters them, and each grdItems row keeps its item in Tag so
        /// RefreshItemValues can read Value again.
        /// </summary>
        IList<cItemView> lcItemView = null;
        /// <summary>
        /// Each entry becomes a root tree node and its Hierarchy children become child nodes, with
        /// every node's Id_Hierarchy kept in Tag.
        /// </summary>
        IList<cHierarchies> lcHierarchies = null;
        /// <summary>
        /// GUI items looked up by ItemType in GUIText and Markers; entries whose ItemView is null
        /// are skipped there.
        /// </summary>
        IList<cItemViewGUI> lcItemGUI = null;
        /// <summary>
        /// Function map of the device, replaced as a whole and never merged. HasFunction reads a
        /// missing key as false, so the empty map disables every command gated by a function.
        /// </summary>
        Dictionary<cCommon.enFunctions, bool> lcFunctions = new Dictionary<cCommon.enFunctions, bool>();
        /// <summary>
        /// Set from the DeviceFound result and forced true offline; it gates the protection-setting
        /// commands and the curve commands.
        /// </summary>
        bool lcIsHPDevice = false;
        bool lcDeviceFound = false;
        bool lcOffLine = false;
        /// <summary>
        /// The window's own view of the loop, true from a Success StartMonitorItems until a stop or
        /// an error result. RunAfterStop also checks AppController.MonitoringInAction before it
        /// waits for a stop.
        /// </summary>
        bool lcMonitoring = false;
        /// <summary>
        /// Set only by CMakeCurve_InitData; write, load, save and undo of the curve all need it.
        /// </summary>
        bool lcCurveReady = false;
        /// <summary>
        /// Raised while the form fills grdWorking cells, so grdWorking_CellValueChanged does not
        /// treat that fill as edits and write the values back into the curve.
        /// </summary>
        bool lcUpdatingWorking = false;
        /// <summary>
        /// Holds at most one pending job, which runs when a stop result arrives. A second
        /// RunAfterStop made before that replaces it.
        /// </summary>
        MethodInvoker lcAfterStop = null;

        // Reference (device) and working curves: index 0 TC, 1 TG, 2 IDN.
        List<CPointCurve>[] lcRefCurves = new List<CPointCurve>[3];
        /// <summary>
        /// A slot stays null until a DrawData result fills it, and SetCurves stores null when the
        /// object it receives is not a List&lt;CPointCurve&gt;.
        /// </summary>
        List<CPointCurve>[] lcWorkCurves = new List<CPointCurve>[3];

        /// <summary>
        /// Working settings shown in grdWorking: property set, property calculated, presence property.
        /// </summary>
        static readonly string[][] lcWorkingParams =
        {
            new[] { "ThermicEnabled_IN", "ThermicEnabled_OUT", "ThermalPresence_IN" },
            new[] { "Ir_IN", "Ir_OUT", "ThermalPresence_IN" },
            new[] { "Irx_IN", "", "ThermalPresence_IN" },
            new[] { "Trx_IN", "Trx_OUT", "ThermalPresence_IN" },
            new[] { "MEM_T_IN", "MEM_T_OUT", "ThermalPresence_IN" },
            new[] { "MagneticEnabled_IN", "MagneticEnabled_OUT", "MagneticPresence_IN" },
            new[] { "Im_IN", "Im_OUT", "MagneticPresence_IN" },
            new[] { "I2T_TC_IN", "I2T_TC_OUT", "MagneticPresence_IN" },
            new[] { "Tmx_IN", "Tm_OUT", "MagneticPresence_IN" },
            new[] { "InstantEnabled_IN", "InstantEnabled_OUT", "IstantPresence_IN" },
            new[] { "Ii_IN", "Ii_OUT", "IstantPresence_IN" },
            new[] { "NProtection_IN", "NProtection_OUT", "NeutralPresence_IN" },
            new[] { "N_IN", "N_OUT", "NeutralPresence_IN" },
            new[] { "EarthFaultEnabled_IN", "EarthFaultEnabled_OUT", "EarthFaultPresence_IN" },
            new[] { "Ig_IN", "IG_OUT", "EarthFaultPresence_IN" },
            new[] { "I2T_TG_IN", "I2T_TG_OUT", "EarthFaultPresence_IN" },
            new[] { "Tgx_IN", "TG_OUT", "EarthFaultPresence_IN" },
            new[] { "IDNProtection_IN", "IDNProtection_OUT", "DiffPresence_IN" },
            new[] { "IDN_IN", "IDN_OUT", "DiffPresence_IN" },
            new[] { "TDN_IN", "TDN_OUT", "DiffPresence_IN" }
        };

        /// <summary>
        /// Sets the localized texts, tags the chart boxes with their index, hides the device pages,
        /// and works out the first command state.
        /// </summary>
        public frmMain()
        {
            // Must run first: the controls whose texts are set below are created here.
            InitializeComponent();

            //localizzate
            this.mnuDevice.Text = Resources.IDS_FRMMAIN_RIBBONDEVICE_TEXT;
            this.mnuSelectDevice.Text = Resources.IDS_FRMMAIN_CMDSELECTDEVICE_CAPTION;
            this.mnuOffLine.Text = Resources.IDS_FRMSELECTDEVICE_CMDOFFLINE;
            this.mnuExitOffLine.Text = Resources.IDS_ACTION_EXIT_OFFLINE;
            this.mnuExit.Text = Resources.IDS_FRMMAIN_IEXIT_CAPTION;
            this.mnuMonitoring.Text = Resources.IDS_FRMMAIN_RIBBONMONITORING_TEXT;
            this.mnuStart.Text = Resources.IDS_FRMMAIN_CMDSTART_CAPTION;
            this.mnuStop.Text = Resources.IDS_FRMMAIN_CMDSTOP_CAPTION;
            this.mnuProtection.Text = Resources.IDS_FRMMAIN_PAGEPROTEZIONE_CAPTION;
            this.mnuReadHP.Text = Resources.IDS_FRMMAIN_CMDMAKECURVEREAD_TEXT;
            this.mnuWriteHP.Text = Resources.IDS_FRMMAIN_CMDMAKECURVEWRITE_TEXT;
            this.mnuFactoryReset.Text = Resources.IDS_FRMMAIN_CMDFACTORYRESET_TEXT;
            this.mnuCurveLoad.Text = Resources.IDS_FRMMAIN_CMDMAKECURVELOAD_TEXT;
            this.mnuCurveSave.Text = Resources.IDS_FRMMAIN_CMDMAKECURVESAVE_TEXT;
            this.mnuCurveUndo.Text = Resources.IDS_CURVE_DEVICE;
            this.mnuService.Text = Resources.IDS_FRMMAIN_RIBBONSERVICE_TEXT;
            this.mnuEnergyFlow.Text = Resources.IDS_FRMMAIN_IGFLUSSO_TEXT;
            this.mnuTest.Text = Resources.IDS_FRMMAIN_CMDTEST_CAPTION;
            this.mnuReport.Text = Resources.IDS_FRMMAIN_CMDREPORT_CAPTION;
            this.mnuClock.Text = Resources.IDS_DATETIME_TITLE;
            this.mnuUpgrade.Text = Resources.IDS_FRMMAIN_CMDUPGRADE_CAPTION;
            this.mnuImpExp.Text = Resources.IDS_FRMMAIN_CMDIMPEXP_CAPTION;
            this.mnuChangePin.Text = Resources.IDS_FRMMAIN_CMDCAMBIOPIN_CAPTION;
            this.mnuHelp.Text = Resources.IDS_FRMMAIN_HELPRIBBONPAGE_TEXT;
            this.mnuAbout.Text = Resources.IDS_FRMMAIN_IABOUT_CAPTION;
            this.lblNameCap.Text = Resources.IDS_FRMMAIN_NAME;
            this.lblSNCap.Text = Resources.IDS_FRMMAIN_SN;
            this.lblItemCodeCap.Text = Resources.IDS_FRMMAIN_ITEM_CODE;
            this.lblBrandCap.Text = Resources.IDS_FRMMAIN_BRAND;
            this.lblPlantCap.Text = Resources.IDS_FRMMAIN_PLANT;
            this.lblFunctionCap.Text = Resources.IDS_FRMMAIN_FUNCTION;
            this.lblObjectCodeCap.Text = Resources.IDS_FRMMAIN_OBJECTCODE;
            this.tabParams.Text = Resources.IDS_FRMMAIN_PAGEGENERALE_CAPTION;
            this.tabMeasures.Text = Resources.IDS_FRMMAIN_PAGEMISURE_CAPTION;
            this.tabCurves.Text = Resources.IDS_FRMMAIN_PAGEPROTEZIONE_CAPTION;
            this.colCategory.HeaderText = Resources.IDS_FRMMAIN_COLDESCRIPTION_CAPTION;
            // These two headers come from the controller's string table rather than from
            // Resources.
            this.colText.HeaderText = cCommon.AppController.GetString("REPORT_DESCRI");
            this.colValue.HeaderText = cCommon.AppController.GetString("REPORT_VALUE");
            this.colWorkValue.HeaderText = Resources.IDS_CMD_EDIT;
            this.colWorkOut.HeaderText = Resources.IDS_CURVE_PROJECT;
            this.lblOperation.Text = "";
            // picChart_Paint casts this Tag to int and uses it to pick titles, curve slots and
            // markers, so it must follow the 0 TC, 1 TG, 2 IDN order.
            this.picTC.Tag = 0;
            this.picTG.Tag = 1;
            this.picIDN.Tag = 2;
            this.VisibleContest(false);
            // With every flag false, only the offline entry stays enabled, and the charts are
            // hidden because the function map is empty.
            this.UpdateCommands();
        }

        #region "IAppform"

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            // Action is not used: the window starts empty and waits for a device.
            this.ClearDevice();
        }

        /// <summary>
        /// Percentage is ignored; only the message is shown.
        /// </summary>
        public void SetOperation(int Percentage, string Message)
        {
            this.lblOperation.Text = Message;
        }

        /// <summary>
        /// Returns whatever the controller returns. Several handlers use that value to decide
        /// whether to rebuild the grids.
        /// </summary>
        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            return cCommon.AppController.RunAction(Action, ObjectSend);
        }

        /// <summary>
        /// Shows or hides the device contents (header and pages) while the controller loads data.
        /// </summary>
        public void VisibleContest(bool Visible)
        {
            this.pnlHeader.Visible = Visible;
            this.pnlContent.Visible = Visible;
        }

        /// <summary>
        /// The monitoring worker calls this from its own thread: the call is passed to the UI thread.
        /// </summary>
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            // Calls from another thread re-enter here through a blocking Invoke, so the worker
            // waits until the UI has handled the result.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke((MethodInvoker)delegate { ActionCompleted(Action, ActionResult, ObjectResult); });
                }
                catch (Exception Ex)
                {
                    // A failed Invoke, such as one made after the window handle is gone, is logged
                    // and the result is dropped.
                    cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
                }
                return;
            }
            try
            {
                switch (Action)
                {
                    // A new device first wipes everything from the one before. The IsHPDevice and
                    // Functions keys are required; a missing key throws into the catch below,
                    // which skips UpdateCommands.
                    case cCommon.enRunAction.DeviceFound:
                        this.ClearDevice();
                        this.lcDeviceFound = true;
                        this.lcOffLine = false;
                        this.lcIsHPDevice = (bool)ObjectResult[cCommon.enTypeObject.IsHPDevice];
                        this.lcFunctions = (Dictionary<cCommon.enFunctions, bool>)ObjectResult[cCommon.enTypeObject.Functions];
                        // Only the header is shown at this stage; the pages stay hidden until
                        // device data arrives.
                        this.ShowHeader();
                        this.pnlHeader.Visible = true;
                        break;

                    case cCommon.enRunAction.GetDeviceService:
                    case cCommon.enRunAction.LoadDataTemplate:
                        // The two error results in the list below are handled exactly like
                        // Success, with the same required keys.
                        switch (ActionResult)
                        {
                            case cCommon.enActionResult.Success:
                            case cCommon.enActionResult.ErrDeviceInPowerSuply:
                            case cCommon.enActionResult.ErrDeviceRecoveryMode:
                                // Functions is optional here; without it, the map from DeviceFound
                                // stays in force.
                                if (ObjectResult.ContainsKey(cCommon.enTypeObject.Functions))
                                    this.lcFunctions = (Dictionary<cCommon.enFunctions, bool>)ObjectResult[cCommon.enTypeObject.Functions];
                                this.lcItemView = (IList<cItemView>)ObjectResult[cCommon.enTypeObject.DeviceData];
                                this.lcHierarchies = (IList<cHierarchies>)ObjectResult[cCommon.enTypeObject.Hierarchy];
                                this.lcItemGUI = (IList<cItemViewGUI>)ObjectResult[cCommon.enTypeObject.Item4GUI];
                                this.lblDeviceName.Text = (string)ObjectResult[cCommon.enTypeObject.DeviceName];
                                // Firmware names are joined with no separator and then trimmed at
                                // the end; for example, "A " and "B " give "A B".
                                this.lblFirmware.Text = string.Concat(((IEnumerable<cFirmwareData>)ObjectResult[cCommon.enTypeObject.Firmware]).Select(f => f.Name)).TrimEnd();
                                // Run again so the header reflects AppController.DeviceData as it
                                // stands now.
                                this.ShowHeader();
                                // Selecting the first node fires AfterSelect and then ShowItems,
                                // which needs the lcItemView set above.
                                this.ShowHierarchies();
                                // Must fill the drop-down before the UpdateCommands at the end,
                                // because mnuEnergyFlow is enabled only when it has items.
                                this.ShowEnergyFlowOptions();
                                this.ShowMeasures();
                                this.VisibleContest(true);
                                break;
                            default:
                                // The message is looked up by the enum name of the result. The
                                // lists keep their earlier values.
                                MessageBox.Show(cCommon.AppController.GetString(ActionResult.ToString()), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        break;

                    case cCommon.enRunAction.ReInitModbus_Lib:
                        // PrepareMonitoring's wait dialog opens the library again; the loop starts here.
                        if (ActionResult == cCommon.enActionResult.Success)
                        {
                            // BeginInvoke starts the loop only after this handler and its
                            // UpdateCommands have finished.
                            this.BeginInvoke((MethodInvoker)delegate { RunAction(cCommon.enRunAction.StartMonitorItems, null); });
                        }
                        else
                        {
                            this.SetMonitoring(false);
                            MessageBox.Show(cCommon.AppController.GetString(ActionResult.ToString()), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;

                    case cCommon.enRunAction.StartMonitorItems:
                        // Success comes from PrepareMonitoring before the loop starts; an error
                        // comes when the loop ends because the device no longer answers.
                        if (ActionResult == cCommon.enActionResult.Success)
                        {
                            this.SetMonitoring(true);
                        }
                        else
                        {
                            this.SetMonitoring(false);
                            // After a loop error, the retry request is sent with an empty
                            // dictionary rather than null.
                            this.BeginInvoke((MethodInvoker)delegate { RunAction(cCommon.enRunAction.RequestRetryMonitoring, new Dictionary<cCommon.enTypeObject, object>()); });
                        }
                        break;

                    case cCommon.enRunAction.StopMonitorItems:
                    case cCommon.enRunAction.StopMonitorItemsAfterRetry:
                        // Both kinds of stop clear the flag before any pending job runs, so that
                        // job sees monitoring as off.
                        this.SetMonitoring(false);
                        if (this.lcAfterStop != null)
                        {
                            // The job is taken out and the field cleared before it is posted, so a
                            // later stop result cannot run the same job twice.
                            MethodInvoker lcJob = this.lcAfterStop;
                            this.lcAfterStop = null;
                            this.BeginInvoke(lcJob);
                        }
                        break;

                    case cCommon.enRunAction.StartMonitorItemsAfterRetry:
                        // After a successful retry, monitoring goes through PrepareMonitoring
                        // again, just as the Start command does.
                        this.BeginInvoke((MethodInvoker)delegate { RunAction(cCommon.enRunAction.PrepareMonitoring, null); });
                        break;

                    case cCommon.enRunAction.RetryStartMonitorItemsAfterRetry:
                        // A failed retry simply asks for another retry.
                        this.BeginInvoke((MethodInvoker)delegate { RunAction(cCommon.enRunAction.RequestRetryMonitoring, new Dictionary<cCommon.enTypeObject, object>()); });
                        break;

                    case cCommon.enRunAction.RestartMonitoring:
                        // Same path as the Start command.
                        this.BeginInvoke((MethodInvoker)StartMonitoring);
                        break;

                    case cCommon.enRunAction.ReconnectDevice:
                        // The device is selected again through the controller's own selection
                        // flow.
                        this.BeginInvoke((MethodInvoker)delegate { RunAction(cCommon.enRunAction.SelectDevice, null); });
                        break;

                    // The start of a new-data batch is ignored; values are read when the batch is
                    // finished.
                    case cCommon.enRunAction.NewDataStopManage:
                        break;

                    case cCommon.enRunAction.NewDataStartManage:
                        // Updates the value column of the rows now shown, without rebuilding the
                        // grid.
                        this.RefreshItemValues();
                        break;

                    case cCommon.enRunAction.ChangeStatus:
                    case cCommon.enRunAction.ChangePreAlarm:
                    case cCommon.enRunAction.ChangeAlarm:
                    case cCommon.enRunAction.ChangeTemperature:
                    case cCommon.enRunAction.ChangeEnergyFlow:
                    case cCommon.enRunAction.RefreshArmonicheI:
                    case cCommon.enRunAction.RefreshArmonicheV:
                    case cCommon.enRunAction.RefreshArmonicheU:
                        // Each of these events rebuilds the whole measure block, including the
                        // harmonics table.
                        this.ShowMeasures();
                        break;

                    case cCommon.enRunAction.RefreshTC:
                        // Only the chart concerned is repainted, so its green markers follow the
                        // new currents.
                        this.picTC.Invalidate();
                        break;

                    case cCommon.enRunAction.RefreshIG:
                        this.picTG.Invalidate();
                        break;

                    case cCommon.enRunAction.RefreshIDN:
                        this.picIDN.Invalidate();
                        break;

                    case cCommon.enRunAction.CMakeCurve_InitData:
                        // The curve commands become available, and the settings rows are built
                        // from the presence flags of the working curve.
                        this.lcCurveReady = true;
                        this.BuildWorkingRows();
                        break;

                    case cCommon.enRunAction.CMakeCurve_DrawData:
                        // The reference curves come from the device; the result key is required by
                        // the cast below.
                        this.SetCurves(this.lcRefCurves, ObjectResult);
                        object lcRefResult = ObjectResult[cCommon.enTypeObject.CMakeCurve_RunPointsCalcResult];
                        // Blank on Success; otherwise the enum name of the calculation result is
                        // shown.
                        this.lblRefResult.Text = (CMakeCurve.ENResultRunPointsCalc)lcRefResult == CMakeCurve.ENResultRunPointsCalc.Success ? "" : lcRefResult.ToString();
                        break;

                    case cCommon.enRunAction.CMakeCurve_DrawInit:
                        // Drops the old working curves, so the charts show only the reference
                        // curves until working data arrives.
                        this.lcWorkCurves = new List<CPointCurve>[3];
                        this.lblWarning.Text = "";
                        this.InvalidateCharts();
                        break;

                    case cCommon.enRunAction.CMakeCurveWorking_DrawData:
                        // The row set stays as it is; only the values and calculated outputs in it
                        // are refreshed.
                        this.SetCurves(this.lcWorkCurves, ObjectResult);
                        this.ShowWarnings(ObjectResult);
                        this.UpdateWorkingRows();
                        break;

                    case cCommon.enRunAction.EndSetHPData:
                        // The controller leaves the error message to the caller.
                        if (ActionResult != cCommon.enActionResult.Success)
                            MessageBox.Show(cCommon.AppController.GetString("ERROR_SETHPDATA"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    case cCommon.enRunAction.EndFactoryReset:
                    case cCommon.enRunAction.EndConfigEnergyFlow:
                        // Grid values and measures are read again from the current item objects.
                        this.RefreshItemValues();
                        this.ShowMeasures();
                        break;

                    case cCommon.enRunAction.SelectBrandOffLine:
                        // Deferred until this handler returns; GoOffLine is requested only when
                        // ShowOffLine returns true.
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            if (RunAction(cCommon.enRunAction.ShowOffLine, null))
                                RunAction(cCommon.enRunAction.GoOffLine, null);
                        });
                        break;

                    case cCommon.enRunAction.LoadOffLineData:
                        // ClearDevice resets lcOffLine to false, so the offline flags must be set
                        // after it.
                        this.ClearDevice();
                        this.lcOffLine = true;
                        this.lcIsHPDevice = true;
                        break;

                    case cCommon.enRunAction.GoOffLine:
                        // lcDeviceFound stays false, so every command that needs a connection
                        // stays disabled while curve commands depend on lcCurveReady.
                        this.lcOffLine = true;
                        this.ShowHeader();
                        this.VisibleContest(true);
                        break;
                }
                // Runs after every action, including those with no case above.
                this.UpdateCommands();
            }
            catch (Exception Ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }
        #endregion

        #region "Stato"

        /// <summary>
        /// False when the map is null, when the key is missing, or when the stored value is false.
        /// </summary>
        private bool HasFunction(cCommon.enFunctions Function)
        {
            bool lcValue;
            return this.lcFunctions != null && this.lcFunctions.TryGetValue(Function, out lcValue) && lcValue;
        }

        /// <summary>
        /// Enables each command by the function map of the device and the state of the window.
        /// </summary>
        private void UpdateCommands()
        {
            // A device that answers: found, and not the offline view.
            bool lcDev = this.lcDeviceFound && !this.lcOffLine;
            // Writing needs an HP device and either form of write permission, with or without PIN.
            bool lcWrite = lcDev && this.lcIsHPDevice && (HasFunction(cCommon.enFunctions.WriteHPConfig) || HasFunction(cCommon.enFunctions.WriteHPConfigWithPIN));
            // The curve commands do not need a connection, so they also work offline once a curve
            // is ready.
            bool lcCurve = this.lcIsHPDevice && this.lcCurveReady;
            this.mnuOffLine.Enabled = !this.lcOffLine;
            this.mnuExitOffLine.Enabled = this.lcOffLine;
            this.mnuStart.Enabled = lcDev && HasFunction(cCommon.enFunctions.Monitoring) && !this.lcMonitoring;
            this.mnuStop.Enabled = lcDev && this.lcMonitoring;
            // Reading protection settings is gated by the Monitoring function, not by a separate
            // read function.
            this.mnuReadHP.Enabled = lcDev && this.lcIsHPDevice && HasFunction(cCommon.enFunctions.Monitoring);
            this.mnuWriteHP.Enabled = lcWrite && lcCurve;
            this.mnuFactoryReset.Enabled = lcWrite;
            this.mnuCurveLoad.Enabled = lcCurve;
            this.mnuCurveSave.Enabled = lcCurve;
            this.mnuCurveUndo.Enabled = lcCurve;
            // Needs at least one option built by ShowEnergyFlowOptions.
            this.mnuEnergyFlow.Enabled = lcDev && (HasFunction(cCommon.enFunctions.WriteHPConfig) || HasFunction(cCommon.enFunctions.WriteHPConfigWithPIN)) && this.mnuEnergyFlow.DropDownItems.Count > 0;
            this.mnuTest.Enabled = lcDev && HasFunction(cCommon.enFunctions.Test);
            this.mnuReport.Enabled = lcDev && HasFunction(cCommon.enFunctions.Report);
            this.mnuClock.Enabled = lcDev && HasFunction(cCommon.enFunctions.UpdateDateTime);
            this.mnuUpgrade.Enabled = lcDev && HasFunction(cCommon.enFunctions.UpdateFirmware);
            this.mnuChangePin.Enabled = lcDev && HasFunction(cCommon.enFunctions.ChangePIN);
            // Offline, all three charts are shown whatever the function map says.
            this.picTC.Visible = this.lcOffLine || HasFunction(cCommon.enFunctions.CurveIn_Available);
            this.picTG.Visible = this.lcOffLine || HasFunction(cCommon.enFunctions.CurveIg_Available);
            this.picIDN.Visible = this.lcOffLine || HasFunction(cCommon.enFunctions.CurveIDn_Available);
            this.lblMonitoring.Text = this.lcMonitoring ? Resources.IDS_FRMMAIN_LBLCOMM_CAPTION : "";
        }

        private void SetMonitoring(bool Monitoring)
        {
            this.lcMonitoring = Monitoring;
            this.UpdateCommands();
        }

        /// <summary>
        /// Device jobs need the monitoring loop ended first: the job runs once the controller
        /// reports StopMonitorItems.
        /// </summary>
        private void RunAfterStop(MethodInvoker Job)
        {
            // Waits only when both the window and the controller see the loop running. Otherwise
            // the flag is cleared and the job runs at once, inside this call.
            if (this.lcMonitoring && cCommon.AppController.MonitoringInAction)
            {
                // The job will run from the StopMonitorItems case in ActionCompleted.
                this.lcAfterStop = Job;
                RunAction(cCommon.enRunAction.StopMonitorItems, null);
            }
            else
            {
                this.SetMonitoring(false);
                Job();
            }
        }

        private void StartMonitoring()
        {
            // The Success result for StartMonitorItems is what later sets lcMonitoring.
            RunAction(cCommon.enRunAction.PrepareMonitoring, null);
        }

        /// <summary>
        /// Resets all device state, lists, curves and views, but does not touch lcMonitoring.
        /// </summary>
        private void ClearDevice()
        {
            this.lcItemView = null;
            this.lcHierarchies = null;
            this.lcItemGUI = null;
            this.lcFunctions = new Dictionary<cCommon.enFunctions, bool>();
            this.lcIsHPDevice = false;
            this.lcDeviceFound = false;
            this.lcOffLine = false;
            this.lcCurveReady = false;
            this.lcRefCurves = new List<CPointCurve>[3];
            this.lcWorkCurves = new List<CPointCurve>[3];
            this.lblDeviceName.Text = "";
            this.lblFirmware.Text = "";
            this.lblWarning.Text = "";
            this.lblRefResult.Text = "";
            this.tvHierarchy.Nodes.Clear();
            this.grdItems.Rows.Clear();
            this.grdWorking.Rows.Clear();
            this.mnuEnergyFlow.DropDownItems.Clear();
            // With both flags now false, this blanks the header and disposes the device image.
            this.ShowHeader();
            this.ShowMeasures();
            this.InvalidateCharts();
            this.UpdateCommands();
        }
        #endregion

        #region "Visualizzazione"

        private void ShowHeader()
        {
            cDeviceData lcDev = cCommon.AppController.DeviceData;
            // Header fields are filled only for a found device or the offline view; otherwise they
            // are blank strings.
            bool lcShow = lcDev != null && (this.lcDeviceFound || this.lcOffLine);
            this.lblSN.Text = lcShow ? Convert.ToString(lcDev.SerialNumber) : "";
            this.lblObjectCode.Text = lcShow ? lcDev.ObjectCode.ToString() : "";
            bool lcGen = lcShow && lcDev.GeneralData != null;
            this.lblName.Text = lcGen ? Convert.ToString(lcDev.GeneralData.Name) : "";
            this.lblItemCode.Text = lcGen ? Convert.ToString(lcDev.GeneralData.ItemCode) : "";
            this.lblBrand.Text = lcGen ? Convert.ToString(lcDev.GeneralData.Brand) : "";
            this.lblPlant.Text = lcGen ? Convert.ToString(lcDev.GeneralData.Plant) : "";
            this.lblFunction.Text = lcGen ? Convert.ToString(lcDev.GeneralData.Function) : "";
            // The image is detached before it is disposed, so the PictureBox never paints a
            // disposed image.
            Image lcOld = this.picDevice.Image;
            this.picDevice.Image = null;
            if (lcOld != null) lcOld.Dispose();
            string lcImage = lcGen ? Convert.ToString(lcDev.GeneralData.ImageDevice) : "";
            if (!string.IsNullOrEmpty(lcImage) && File.Exists(lcImage))
            {
                // Image.FromFile keeps the file locked while the image lives. Copying into a new
                // Bitmap and disposing the loaded image releases the file.
                using (Image lcFile = Image.FromFile(lcImage))
                    this.picDevice.Image = new Bitmap(lcFile);
            }
        }

        /// <summary>
        /// Builds two levels only: a root per hierarchy and one child node per entry in its
        /// Hierarchy list.
        /// </summary>
        private void ShowHierarchies()
        {
            this.tvHierarchy.Nodes.Clear();
            if (this.lcHierarchies == null) return;
            foreach (cHierarchies lcH in this.lcHierarchies)
            {
                TreeNode lcNode = this.tvHierarchy.Nodes.Add(lcH.Description);
                // ShowItems casts this Tag back to int.
                lcNode.Tag = lcH.Id_Hierarchy;
                foreach (cHierarchy lcChild in lcH.Hierarchy)
                {
                    lcNode.Nodes.Add(lcChild.Description).Tag = lcChild.Id_Hierarchy;
                }
            }
            this.tvHierarchy.ExpandAll();
            // The nodes were just cleared, so this selection always fires AfterSelect and fills
            // grdItems.
            if (this.tvHierarchy.Nodes.Count > 0)
                this.tvHierarchy.SelectedNode = this.tvHierarchy.Nodes[0];
        }

        private void tvHierarchy_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.ShowItems(e.Node);
        }

        /// <summary>
        /// Lists the visible parameters of the chosen hierarchy and of the hierarchies below it.
        /// </summary>
        private void ShowItems(TreeNode Node)
        {
            this.grdItems.Rows.Clear();
            if (this.lcItemView == null || Node == null) return;
            // The ids are the node and its direct children. For a root with Tag 1 and children 2
            // and 3, items with Id_Hierarchy 1, 2 or 3 are listed, provided they are Visible.
            List<int> lcIds = new List<int> { (int)Node.Tag };
            foreach (TreeNode lcChild in Node.Nodes) lcIds.Add((int)lcChild.Tag);
            foreach (cItemView lcItem in this.lcItemView.Where(i => lcIds.Contains(i.Id_Hierarchy) && i.Visible))
            {
                int lcRow = this.grdItems.Rows.Add(lcItem.Category, lcItem.Text, Convert.ToString(lcItem.Value));
                // RefreshItemValues relies on every row carrying its cItemView here.
                this.grdItems.Rows[lcRow].Tag = lcItem;
            }
        }

        private void RefreshItemValues()
        {
            foreach (DataGridViewRow lcRow in this.grdItems.Rows)
            {
                // Only rows now in the grid are refreshed; their Tag is always a cItemView set by
                // ShowItems.
                lcRow.Cells[this.colValue.Index].Value = Convert.ToString(((cItemView)lcRow.Tag).Value);
            }
        }

        /// <summary>
        /// Status, alarms, temperature and energy flow from the GUI items, and the harmonics table.
        /// </summary>
        private void ShowMeasures()
        {
            // Shows whichever of the three status items exist, joined by GUIText.
            this.lblStatus.Text = this.GUIText(cMapItem.enItemType.StatusOpen, cMapItem.enItemType.StatusClose, cMapItem.enItemType.StatusTripped);
            this.lblPreAlarm.Text = this.GUIText(cMapItem.enItemType.PreAlarmIr);
            this.lblAlarm.Text = this.GUIText(cMapItem.enItemType.AlarmIr);
            this.lblTemperature.Text = this.GUIText(cMapItem.enItemType.Temperature);
            this.lblEnergyFlow.Text = this.GUIText(cMapItem.enItemType.EnergyFlow);

            // A new table is built and bound on every call; with no items it has only the H
            // column.
            DataTable lcTable = new DataTable();
            lcTable.Columns.Add("H", typeof(int));
            if (this.lcItemView != null)
            {
                // Items whose Param1 text starts with "Harmonic" are grouped by Param1, and each
                // group adds a column named without that prefix; for example, "HarmonicI" becomes
                // column "I".
                foreach (var lcGroup in this.lcItemView.Where(i => i.Param1.ToString().StartsWith("Harmonic")).GroupBy(i => i.Param1))
                {
                    lcTable.Columns.Add(lcGroup.Key.ToString().Replace("Harmonic", ""), typeof(string));
                    foreach (cItemView lcItem in lcGroup)
                    {
                        // Rows are keyed by the harmonic order in Param2. A linear search finds
                        // the row made by an earlier group, or a new row is added.
                        DataRow lcRow = lcTable.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["H"] == (int)lcItem.Param2);
                        if (lcRow == null)
                        {
                            lcRow = lcTable.NewRow();
                            lcRow["H"] = (int)lcItem.Param2;
                            lcTable.Rows.Add(lcRow);
                        }
                        // Writes into the last column, the one just added for this group.
                        lcRow[lcTable.Columns.Count - 1] = Convert.ToString(lcItem.Value);
                    }
                }
            }
            this.grdHarmonics.DataSource = lcTable;
        }

        private string GUIText(params cMapItem.enItemType[] Types)
        {
            // Empty when there are no GUI items. Matches are joined as "Text: Value" with three
            // spaces between them.
            if (this.lcItemGUI == null) return "";
            return string.Join("   ", this.lcItemGUI.Where(g => g.ItemView != null && Types.Contains(g.ItemType)).Select(g => g.ItemView.Text + ": " + Convert.ToString(g.ItemView.Value)));
        }

        private void ShowEnergyFlowOptions()
        {
            this.mnuEnergyFlow.DropDownItems.Clear();
            List<cItemList> lcList = null;
            // The controller fills the list by ref. On false the menu stays empty, and
            // UpdateCommands then disables it.
            if (!cCommon.AppController.MapConfigFlussoEnergia(ref lcList)) return;
            foreach (cItemList lcItem in lcList)
            {
                ToolStripItem lcMenu = this.mnuEnergyFlow.DropDownItems.Add(Convert.ToString(lcItem.Description));
                // mnuEnergyFlowItem_Click reads the chosen option back from this Tag.
                lcMenu.Tag = lcItem;
                lcMenu.Click += mnuEnergyFlowItem_Click;
            }
        }
        #endregion

        #region "Curve"

        /// <summary>
        /// Fills the given array in place, so the same method serves both the reference array and
        /// the working array.
        /// </summary>
        private void SetCurves(List<CPointCurve>[] Curves, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            // On a calculation error the controller sends lists of another type: no curve then.
            Curves[0] = ObjectResult[cCommon.enTypeObject.CMakeCurve_DataPointsTC] as List<CPointCurve>;
            Curves[1] = ObjectResult[cCommon.enTypeObject.CMakeCurve_DataPointsTG] as List<CPointCurve>;
            Curves[2] = ObjectResult[cCommon.enTypeObject.CMakeCurve_DataPointsIDN] as List<CPointCurve>;
            // All three charts repaint, because any slot may have changed.
            this.InvalidateCharts();
        }

        private void InvalidateCharts()
        {
            this.picTC.Invalidate();
            this.picTG.Invalidate();
            this.picIDN.Invalidate();
        }

        private void ShowWarnings(Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            List<string> lcText = new List<string>();
            // The result key is required; a result other than Success is listed by its enum name.
            object lcResult = ObjectResult[cCommon.enTypeObject.CMakeCurve_RunPointsCalcResult];
            if ((CMakeCurve.ENResultRunPointsCalc)lcResult != CMakeCurve.ENResultRunPointsCalc.Success)
                lcText.Add(lcResult.ToString());
            object lcWarnings;
            // The warning map is optional; only warnings flagged true are listed, by enum name,
            // joined by two spaces.
            if (ObjectResult.TryGetValue(cCommon.enTypeObject.CMakeCurve_WarningInOut, out lcWarnings))
            {
                foreach (KeyValuePair<cCommon.ENWarningInOut, bool> lcW in (Dictionary<cCommon.ENWarningInOut, bool>)lcWarnings)
                {
                    if (lcW.Value) lcText.Add(lcW.Key.ToString());
                }
            }
            this.lblWarning.Text = string.Join("  ", lcText);
        }

        private void picChart_Paint(object sender, PaintEventArgs e)
        {
            // Tag is the chart index set in the constructor; null curve slots are handled by
            // DrawChart and DrawLine.
            int lcChart = (int)((Control)sender).Tag;
            string[] lcTitles = { Resources.IDS_FRMMAIN_LBLCURVETC_TEXT, Resources.IDS_FRMMAIN_LBLCURVEIG_TEXT, Resources.IDS_FRMMAIN_LBLCURVEIDN_TEXT };
            string[] lcX = { Resources.IDS_ASSE_X_TC, Resources.IDS_ASSE_X_IG, Resources.IDS_ASSE_X_IDN };
            string[] lcY = { Resources.IDS_ASSE_Y_TC, Resources.IDS_ASSE_Y_IG, Resources.IDS_ASSE_Y_IDN };
            this.DrawChart(e.Graphics, ((Control)sender).ClientRectangle, lcTitles[lcChart], lcX[lcChart], lcY[lcChart], this.lcRefCurves[lcChart], this.lcWorkCurves[lcChart], this.Markers(lcChart));
        }

        /// <summary>
        /// The drawing depends on the client size, so every resize repaints.
        /// </summary>
        private void picChart_Resize(object sender, EventArgs e)
        {
            ((Control)sender).Invalidate();
        }

        /// <summary>
        /// Measured currents drawn on the curves: phases and neutral on TC, Ig on TG, Idn on IDN.
        /// </summary>
        private List<double> Markers(int Chart)
        {
            cMapItem.enItemType[][] lcTypes =
            {
                new[] { cMapItem.enItemType.CurrentValueI1, cMapItem.enItemType.CurrentValueI2, cMapItem.enItemType.CurrentValueI3, cMapItem.enItemType.CurrentValueINeutral },
                new[] { cMapItem.enItemType.CurrentValueIg },
                new[] { cMapItem.enItemType.CurrentValueIdn }
            };
            List<double> lcValues = new List<double>();
            if (this.lcItemGUI == null) return lcValues;
            // Only the item types for this chart's index are read.
            foreach (cItemViewGUI lcG in this.lcItemGUI.Where(g => g.ItemView != null && lcTypes[Chart].Contains(g.ItemType)))
            {
                double lcValue;
                // OnlyValue is parsed with the current culture; text that is not a number, or a
                // value of zero or less, is dropped because a log axis cannot show it.
                if (double.TryParse(Convert.ToString(lcG.ItemView.OnlyValue), out lcValue) && lcValue > 0)
                    lcValues.Add(lcValue);
            }
            return lcValues;
        }

        /// <summary>
        /// Log-log plot: reference curve blue, working curve red, measured currents green.
        /// </summary>
        private void DrawChart(Graphics G, Rectangle Area, string Title, string XTitle, string YTitle, List<CPointCurve> Reference, List<CPointCurve> Working, List<double> Markers)
        {
            G.Clear(Color.White);
            G.DrawString(Title, this.Font, Brushes.Black, Area.Left + 4, Area.Top + 2);
            // Margins of 55 on the left and 20 at the top hold labels and the title, leaving 35 on
            // the right and 35 at the bottom.
            Rectangle lcPlot = new Rectangle(Area.Left + 55, Area.Top + 20, Area.Width - 90, Area.Height - 55);
            // A box too small to plot in shows only the title.
            if (lcPlot.Width < 20 || lcPlot.Height < 20) return;
            G.DrawRectangle(Pens.Black, lcPlot);
            // The axis range comes only from positive points of both curves, so markers never
            // widen it. Without any points, only the frame is drawn.
            List<CPointCurve> lcAll = (Reference ?? new List<CPointCurve>()).Concat(Working ?? new List<CPointCurve>()).Where(p => p.X > 0 && p.Y > 0).ToList();
            if (lcAll.Count == 0) return;
            // Axes snap to whole decades; X from 0.5 to 300 gives log bounds of -1 and 3, which is
            // 0.1 to 1000.
            double lcX0 = Math.Floor(Math.Log10(lcAll.Min(p => p.X)));
            // The Max keeps at least one decade; if every X is 10, both bounds would be 1 and the
            // mapping below would divide by zero, so the upper bound becomes 2.
            double lcX1 = Math.Max(Math.Ceiling(Math.Log10(lcAll.Max(p => p.X))), lcX0 + 1);
            double lcY0 = Math.Floor(Math.Log10(lcAll.Min(p => p.Y)));
            double lcY1 = Math.Max(Math.Ceiling(Math.Log10(lcAll.Max(p => p.Y))), lcY0 + 1);
            // Position is linear in log10 across the plot; Y grows upward from the bottom edge.
            Func<double, float> lcMapX = x => (float)(lcPlot.Left + (Math.Log10(x) - lcX0) / (lcX1 - lcX0) * lcPlot.Width);
            Func<double, float> lcMapY = y => (float)(lcPlot.Bottom - (Math.Log10(y) - lcY0) / (lcY1 - lcY0) * lcPlot.Height);

            // One grid line and label for each decade, both bounds included.
            for (double d = lcX0; d <= lcX1; d++)
            {
                float x = lcMapX(Math.Pow(10, d));
                G.DrawLine(Pens.LightGray, x, lcPlot.Top, x, lcPlot.Bottom);
                G.DrawString(Math.Pow(10, d).ToString("G", CultureInfo.CurrentCulture), this.Font, Brushes.Black, x - 8, lcPlot.Bottom + 2);
            }
            for (double d = lcY0; d <= lcY1; d++)
            {
                float y = lcMapY(Math.Pow(10, d));
                G.DrawLine(Pens.LightGray, lcPlot.Left, y, lcPlot.Right, y);
                G.DrawString(Math.Pow(10, d).ToString("G", CultureInfo.CurrentCulture), this.Font, Brushes.Black, Area.Left + 2, y - 7);
            }
            G.DrawString(XTitle, this.Font, Brushes.Black, lcPlot.Left + lcPlot.Width / 2, lcPlot.Bottom + 16);
            G.DrawString(YTitle, this.Font, Brushes.Black, lcPlot.Left + 4, lcPlot.Top + 2);
            G.DrawString(Resources.IDS_CURVE_DEVICE, this.Font, Brushes.Blue, lcPlot.Right - 180, lcPlot.Top + 2);
            G.DrawString(Resources.IDS_CURVE_PROJECT, this.Font, Brushes.Red, lcPlot.Right - 90, lcPlot.Top + 2);

            // The clip keeps markers outside the range, and curve segments beyond the axes, inside
            // the plot box.
            G.SetClip(lcPlot);
            foreach (double lcM in Markers)
            {
                G.DrawLine(Pens.Green, lcMapX(lcM), lcPlot.Top, lcMapX(lcM), lcPlot.Bottom);
            }
            // The reference curve is drawn before the working curve, so red lies on top where they
            // overlap.
            this.DrawLine(G, Pens.Blue, Reference, lcMapX, lcMapY);
            this.DrawLine(G, Pens.Red, Working, lcMapX, lcMapY);
            G.ResetClip();
        }

        private void DrawLine(Graphics G, Pen Pen, List<CPointCurve> Points, Func<double, float> MapX, Func<double, float> MapY)
        {
            if (Points == null) return;
            // Points with a non-positive coordinate are left out, and a line needs at least two
            // points.
            PointF[] lcPoints = Points.Where(p => p.X > 0 && p.Y > 0).Select(p => new PointF(MapX(p.X), MapY(p.Y))).ToArray();
            if (lcPoints.Length > 1)
                G.DrawLines(Pen, lcPoints);
        }
        #endregion

        #region "Impostazioni curva di lavoro"

        private static object GetCurveValue(CMakeCurve Curve, string Property)
        {
            // Looks up a public property by name; a name with no such property makes GetProperty
            // return null and the call throw.
            return typeof(CMakeCurve).GetProperty(Property).GetValue(Curve, null);
        }

        /// <summary>
        /// One row per setting that the device has (its presence flag set).
        /// </summary>
        private void BuildWorkingRows()
        {
            // The working curve is read from the controller on every call; without it the grid
            // stays empty.
            CMakeCurve lcWork = cCommon.AppController.CMakeCurveWorking;
            this.lcUpdatingWorking = true;
            this.grdWorking.Rows.Clear();
            if (lcWork != null)
            {
                foreach (string[] lcParam in lcWorkingParams)
                {
                    // The third name must be a bool property; rows for settings the device lacks
                    // are skipped.
                    if (!(bool)GetCurveValue(lcWork, lcParam[2])) continue;
                    // The label is the set-property name with "_IN" removed; for example, "Ir_IN"
                    // becomes "Ir". The cells are filled by UpdateWorkingRows.
                    int lcRow = this.grdWorking.Rows.Add(lcParam[0].Replace("_IN", ""), null, null);
                    // The whole name triple stays on the row for UpdateWorkingRows and
                    // SetWorkingValue.
                    this.grdWorking.Rows[lcRow].Tag = lcParam;
                    // On/off settings change with a double click.
                    this.grdWorking.Rows[lcRow].Cells[this.colWorkValue.Index].ReadOnly = typeof(CMakeCurve).GetProperty(lcParam[0]).PropertyType == typeof(bool);
                }
            }
            // The guard is lowered here and UpdateWorkingRows raises it again for its own fill.
            this.lcUpdatingWorking = false;
            this.UpdateWorkingRows();
        }

        private void UpdateWorkingRows()
        {
            CMakeCurve lcWork = cCommon.AppController.CMakeCurveWorking;
            if (lcWork == null) return;
            this.lcUpdatingWorking = true;
            foreach (DataGridViewRow lcRow in this.grdWorking.Rows)
            {
                string[] lcParam = (string[])lcRow.Tag;
                // Column one shows the set property and column two the calculated one, both read
                // live from the working curve.
                lcRow.Cells[this.colWorkValue.Index].Value = GetCurveValue(lcWork, lcParam[0]);
                // An empty second name, as in the Irx_IN row, leaves the calculated cell blank.
                lcRow.Cells[this.colWorkOut.Index].Value = lcParam[1] == "" ? null : GetCurveValue(lcWork, lcParam[1]);
            }
            this.lcUpdatingWorking = false;
        }

        private void SetWorkingValue(int RowIndex, object Value)
        {
            CMakeCurve lcWork = cCommon.AppController.CMakeCurveWorking;
            if (lcWork == null || RowIndex < 0) return;
            // The target property is the first name in the row's triple.
            PropertyInfo lcProperty = typeof(CMakeCurve).GetProperty(((string[])this.grdWorking.Rows[RowIndex].Tag)[0]);
            try
            {
                // The conversion uses the current culture; for a double property, the text "1,5"
                // becomes 1.5 under a culture that uses a comma for decimals.
                lcProperty.SetValue(lcWork, Convert.ChangeType(Value, lcProperty.PropertyType, CultureInfo.CurrentCulture), null);
            }
            catch (Exception)
            {
                // A value that is not a number leaves the setting as it was; the refresh shows it again.
            }
            // The recalculation runs after the grid has finished its edit.
            this.BeginInvoke((MethodInvoker)delegate { RunAction(cCommon.enRunAction.CMakeCurveWorking_RefreshData, null); });
        }

        private void grdWorking_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the value column counts, and never while the form is filling the grid itself.
            if (this.lcUpdatingWorking || e.RowIndex < 0 || e.ColumnIndex != this.colWorkValue.Index) return;
            this.SetWorkingValue(e.RowIndex, this.grdWorking.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        private void grdWorking_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Bool cells are read-only, so a double click is their only way to change.
            if (e.RowIndex < 0 || e.ColumnIndex != this.colWorkValue.Index) return;
            object lcValue = this.grdWorking.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // The cell itself is not changed here; it shows the new value the next time
            // UpdateWorkingRows runs.
            if (lcValue is bool)
                this.SetWorkingValue(e.RowIndex, !(bool)lcValue);
        }
        #endregion

        #region "Comandi"

        private void mnuSelectDevice_Click(object sender, EventArgs e)
        {
            // Device selection waits for monitoring to stop first.
            this.RunAfterStop(delegate { RunAction(cCommon.enRunAction.SelectDevice, null); });
        }

        private void mnuOffLine_Click(object sender, EventArgs e)
        {
            this.RunAfterStop(delegate { RunAction(cCommon.enRunAction.SelectBrandOffLine, null); });
        }

        /// <summary>
        /// Leaves the offline view only after confirmation; ClearDevice resets the offline flag and
        /// the pages are hidden.
        /// </summary>
        private void mnuExitOffLine_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.IDS_DISCONNECT_OFFLINE, cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            this.ClearDevice();
            this.VisibleContest(false);
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// On the second pass, the stop result has already cleared lcMonitoring, so the close goes
        /// ahead.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The monitoring loop is ended before the window goes.
            if (this.lcMonitoring && cCommon.AppController.MonitoringInAction)
            {
                // This close is cancelled, and Close is queued to run again after the stop.
                e.Cancel = true;
                this.RunAfterStop(this.Close);
            }
        }

        private void mnuStart_Click(object sender, EventArgs e)
        {
            this.StartMonitoring();
        }

        private void mnuStop_Click(object sender, EventArgs e)
        {
            // An empty job: the stop is the whole command.
            this.RunAfterStop(delegate { });
        }

        private void mnuReadHP_Click(object sender, EventArgs e)
        {
            // Reading the protection settings needs the loop stopped first.
            this.RunAfterStop(delegate { RunAction(cCommon.enRunAction.PreparingGetHPData, null); });
        }

        private void mnuWriteHP_Click(object sender, EventArgs e)
        {
            this.RunAfterStop(delegate
            {
                // The settings are shown for confirmation, then the write access (PIN) is checked.
                using (frmDataSent lcfrmDataSent = new frmDataSent())
                {
                    lcfrmDataSent.LoadData(cCommon.enLoadDataFunction.ActionDefault);
                    // The confirmation dialog is disposed before the access check runs.
                    if (lcfrmDataSent.ShowDialog(this) != DialogResult.OK) return;
                }
                if (!cCommon.AppController.WriteAccessDevice(cAppController.EnWriteAccessDevice.WriteParam)) return;
                RunAction(cCommon.enRunAction.PreparingSetHPData, null);
            });
        }

        private void mnuFactoryReset_Click(object sender, EventArgs e)
        {
            this.RunAfterStop(delegate
            {
                if (MessageBox.Show(Resources.IDS_ACTION_SELECT_FACTORYRESET_Q, cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (!cCommon.AppController.WriteAccessDevice(cAppController.EnWriteAccessDevice.ResetDevice)) return;
                // Requested only after both the confirmation and the write-access check succeed;
                // EndFactoryReset later refreshes the values.
                RunAction(cCommon.enRunAction.PreparingFactoryReset, null);
            });
        }

        private void mnuEnergyFlowItem_Click(object sender, EventArgs e)
        {
            // The chosen option is read now, before the job may be deferred.
            cItemList lcItem = (cItemList)((ToolStripItem)sender).Tag;
            this.RunAfterStop(delegate
            {
                if (MessageBox.Show(Resources.IDS_ASK_CHANGE_FLOW, cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (!cCommon.AppController.WriteAccessDevice(cAppController.EnWriteAccessDevice.ChangeFlow)) return;
                Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();
                // The chosen option goes to the controller under ConfigEnergyFlow;
                // EndConfigEnergyFlow later refreshes the values.
                lcParam.Add(cCommon.enTypeObject.ConfigEnergyFlow, lcItem);
                RunAction(cCommon.enRunAction.PreparingConfigEnergyFlow, lcParam);
            });
        }

        private void mnuCurveLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog lcDialog = new OpenFileDialog())
            {
                lcDialog.Filter = "XML (*.xml)|*.xml";
                if (lcDialog.ShowDialog(this) != DialogResult.OK) return;
                Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();
                lcParam.Add(cCommon.enTypeObject.File2Load, lcDialog.FileName);
                // The rows are rebuilt only when the controller reports that the file was loaded.
                if (RunAction(cCommon.enRunAction.CMakeCurveLoadData, lcParam))
                    this.BuildWorkingRows();
            }
        }

        private void mnuCurveSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog lcDialog = new SaveFileDialog())
            {
                lcDialog.Filter = "XML (*.xml)|*.xml";
                if (lcDialog.ShowDialog(this) != DialogResult.OK) return;
                Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();
                lcParam.Add(cCommon.enTypeObject.File2Save, lcDialog.FileName);
                // A false return from the controller is reported as a format error.
                if (!RunAction(cCommon.enRunAction.CMakeCurveSaveData, lcParam))
                    MessageBox.Show(Resources.IDS_ERROR_SAVE_XML_HP_FORMAT, cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mnuCurveUndo_Click(object sender, EventArgs e)
        {
            // The working curve goes back to the device's; the refresh redraws it.
            if (RunAction(cCommon.enRunAction.UndoProjCurve, null))
            {
                this.BuildWorkingRows();
                RunAction(cCommon.enRunAction.CMakeCurveWorking_RefreshData, null);
            }
        }

        private void mnuTest_Click(object sender, EventArgs e)
        {
            this.RunAfterStop(delegate { RunAction(cCommon.enRunAction.ViewTest, null); });
        }

        private void mnuReport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog lcDialog = new SaveFileDialog())
            {
                lcDialog.Filter = "Excel (*.xlsx)|*.xlsx";
                // The suggested name comes from the controller, with the extension added here.
                lcDialog.FileName = cCommon.AppController.GetFileNameReport() + ".xlsx";
                if (lcDialog.ShowDialog(this) != DialogResult.OK) return;
                Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();
                lcParam.Add(cCommon.enTypeObject.ReportFileName, lcDialog.FileName);
                // A false return from the controller brings up a general error message.
                if (!RunAction(cCommon.enRunAction.SaveReport, lcParam))
                    MessageBox.Show(Resources.IDS_APPERROR, cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mnuClock_Click(object sender, EventArgs e)
        {
            // Monitoring runs again after the clock dialog if it ran before.
            bool lcWasMonitoring = this.lcMonitoring && cCommon.AppController.MonitoringInAction;
            this.RunAfterStop(delegate
            {
                RunAction(cCommon.enRunAction.ViewUpdDate, null);
                // Restarts through PrepareMonitoring, just like the Start command.
                if (lcWasMonitoring) this.StartMonitoring();
            });
        }

        private void mnuUpgrade_Click(object sender, EventArgs e)
        {
            this.RunAfterStop(delegate
            {
                Dictionary<cCommon.enTypeObject, object> lcParam = new Dictionary<cCommon.enTypeObject, object>();
                lcParam.Add(cCommon.enTypeObject.ForcedUpgradeFRW, false);
                // ForcedUpgradeFRW is false for an upgrade requested from the menu.
                RunAction(cCommon.enRunAction.RunAFDIM, lcParam);
            });
        }

        private void mnuImpExp_Click(object sender, EventArgs e)
        {
            // Runs directly, without stopping monitoring first.
            RunAction(cCommon.enRunAction.LoadImpExp, null);
        }

        private void mnuChangePin_Click(object sender, EventArgs e)
        {
            this.RunAfterStop(delegate { RunAction(cCommon.enRunAction.ShowChangePwd, null); });
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // Shows the about window through the controller.
            RunAction(cCommon.enRunAction.ViewSplash, null);
        }
        #endregion
    }
}
