/*
 * Service actions of the controller each log their start, do one step and return a bool, and any
 * exception is logged at error level and turned into false. The steps are exporting a report,
 * opening a modal form, storing a chosen date, resetting the working curve, or handling a
 * monitoring retry. Form actions record the new form in lcCurrentForm, prime it through
 * ActionCompleted with a dictionary of objects, show it modally over lcfrmMain, and reset
 * glCurrentAction to Unknown once it closes. The date flow clears lcNewCurrentDateTime and starts
 * GetCurrentDateTimeAsync, SetGetCurrentDateTime stores the value the form sends, and
 * StopGetCurrentDateTime clears the monitoring flag. The retry flow shows a wait form and then
 * tells lcfrmMain which monitoring action to run next, while RetryStartMonitoringAsync runs the
 * background worker with the current action.
 */
using Calravia.AFDIM;
using Calravia.ModBusLibrary;
using PCSMakeCurve;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace PCS
{
    public partial class cAppController
    {
        /// <summary>
        /// The export is done by ModBusLib_ExportToExcel and its bool is passed straight through;
        /// an exception from it is logged and gives false instead of propagating.
        /// </summary>
        private bool SaveReport(string ReportFileName)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                return ModBusLib_ExportToExcel(ReportFileName);
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Works like SaveReport but hands the test name, outcome text, message and fail flag to
        /// the test-specific export.
        /// </summary>
        private bool SaveReportTest(string ReportFileName, string TestName, string EsitoTest, string MessageReport, bool TestFail)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                return ModBusLib_ExportToExcelTest(ReportFileName, TestName, EsitoTest, MessageReport,TestFail);
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool ViewTest()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                frmTest frm = new frmTest();
                // lcCurrentForm points at the new form before it is shown, so it refers to the
                // open dialog for as long as ShowDialog blocks.
                lcCurrentForm = frm;
                var ObjectSend = new Dictionary<cCommon.enTypeObject, object>();
                // The device's tests go in under the Tests key, and ActionCompleted runs before
                // ShowDialog so the form already holds its data when it appears.
                ObjectSend.Add(cCommon.enTypeObject.Tests, lcDeviceData.Tests);
                frm.ActionCompleted(cCommon.enRunAction.ViewTest, cCommon.enActionResult.Success, ObjectSend);
                frm.ShowDialog(lcfrmMain);
                // This is reached only after the modal dialog closes, because ShowDialog blocks
                // until then.
                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool ViewUpdDate()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                // Clearing the value first means a date from an earlier session cannot survive if
                // the user sets none this time.
                lcNewCurrentDateTime = null;
                frmUpdDate frm = new frmUpdDate();
                lcCurrentForm = frm;
                // Started before the form is primed and shown; its return value is not used here.
                GetCurrentDateTimeAsync();
                // The dictionary is sent empty, so for this action the form gets no data objects
                // through ActionCompleted.
                var ObjectSend = new Dictionary<cCommon.enTypeObject, object>();                
                frm.ActionCompleted(cCommon.enRunAction.ViewUpdDate, cCommon.enActionResult.Success, ObjectSend);
                frm.ShowDialog(lcfrmMain);
                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool StopGetCurrentDateTime()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                // Returns whether monitoring was on before the call and then clears the flag. For
                // example, if the flag is true the call returns true and leaves it false, and a
                // second call then returns false.
                bool lcReturn = lcMonitoringInAction;
                lcMonitoringInAction = false;
                return lcReturn;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool SetGetCurrentDateTime(Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // If the key is absent, lcNewCurrentDateTime keeps its previous value and the
                // method still returns true. A value that is not a DateTime makes the cast throw,
                // which is logged and gives false.
                if(ObjectSend.ContainsKey(cCommon.enTypeObject.NewDateTime))
                {
                    lcNewCurrentDateTime = (DateTime)ObjectSend[cCommon.enTypeObject.NewDateTime];
                }
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool UnloadTest()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                // Points lcCurrentForm back to the main form and resets the action; no form is
                // closed here.
                lcCurrentForm = lcfrmMain;
                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool UndoProjCurve()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                // Replacing lcCMakeCurveWork with a fresh clone of lcCMakeCurve drops whatever was
                // done to the working curve. ReverseCorrect(false) is then applied to the clone
                // only, not to lcCMakeCurve.
                lcCMakeCurveWork = (CMakeCurve)lcCMakeCurve.Clone();
                lcCMakeCurveWork.ReverseCorrect(false);
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool StartRetryMonitoring(Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                lcCurrentForm = new frmWaitRetry();
                frmWaitRetry lcfrmRetryConn = (frmWaitRetry)lcCurrentForm;
                // The wait form is loaded with the retry-monitoring function and shown modally,
                // and its ActionResult is read only after it closes.
                lcfrmRetryConn.LoadData(cCommon.enLoadDataFunction.ActionRequestRetryMonitoring);
                lcfrmRetryConn.ShowDialog(lcfrmMain);
                if (lcfrmRetryConn.ActionResult == cCommon.enActionResult.Success)
                {
                        var lcReturn = new Dictionary<cCommon.enTypeObject, object>();
                        // On success the main form is told to start monitoring items after the
                        // retry.
                        lcfrmMain.ActionCompleted(cCommon.enRunAction.StartMonitorItemsAfterRetry, cCommon.enActionResult.Success, lcReturn);
                }
                else
                {
                    string lcTypeError = "";
                    // RetryConnNoeviceFound and RetryConnDeviceDetected select the same text
                    // resource, and the four mismatch results share another. Any other result
                    // leaves lcTypeError empty, and the retry dialog is still shown with it.
                    switch (lcfrmRetryConn.ActionResult)
                    {
                        case cCommon.enActionResult.RetryConnNoeviceFound:
                            lcTypeError = cCommon.AppController.GetString("IDS_RETRYCNN_DEVICE_NOTFOUND");
                            break;
                        case cCommon.enActionResult.RetryConnDeviceDetected:
                            lcTypeError = cCommon.AppController.GetString("IDS_RETRYCNN_DEVICE_NOTFOUND");
                            break;
                        case cCommon.enActionResult.RetryConnNoSameObjectCode:
                        case cCommon.enActionResult.RetryConnNoSameBrand:
                        case cCommon.enActionResult.RetryConnNoSameFrwVersion:
                        case cCommon.enActionResult.RetryConnNoSameSN:
                            lcTypeError = cCommon.AppController.GetString("IDS_RETRYCNN_DEVIEC_FOUND_WRONG");
                            break;

                    }

                    frmActionRetry lcfrmActionRetry = new frmActionRetry(lcTypeError);
                    DialogResult lcDlgButton = lcfrmActionRetry.ShowDialog(lcfrmMain);
                    // Disposed as soon as its button result is read, since a form shown with
                    // ShowDialog is not disposed when it closes.
                    lcfrmActionRetry.Dispose();
                    // OK makes the main form retry starting the monitoring; any other button makes
                    // it stop monitoring.
                    if(lcDlgButton== DialogResult.OK)
                    {
                        var lcReturn = new Dictionary<cCommon.enTypeObject, object>();
                        lcfrmMain.ActionCompleted(cCommon.enRunAction.RetryStartMonitorItemsAfterRetry, cCommon.enActionResult.Success, lcReturn);
                    }
                    else
                    {
                        var lcReturn = new Dictionary<cCommon.enTypeObject, object>();
                        lcfrmMain.ActionCompleted(cCommon.enRunAction.StopMonitorItemsAfterRetry, cCommon.enActionResult.Success, lcReturn);

                    }
                }

                // Returns true on every path that completes; the real outcome reaches the main
                // form through ActionCompleted.
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        private bool RetryStartMonitoringAsync(Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                // The worker is set up again on each call and then given glCurrentAction as its
                // argument. True here means only that the worker was started, because its work
                // runs on the background thread.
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
    }
}
