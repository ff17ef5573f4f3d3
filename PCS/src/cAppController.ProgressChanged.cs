/*
 * Turns progress reports from a background task into updates on whichever form is currently shown.
 * The handler has the ProgressChangedEventHandler signature and branches on the shared
 * cCommon.glCurrentAction, which decides both the type lcCurrentForm is cast to and how
 * e.UserState is read. The action and the current form must therefore be set to a matching pair
 * before any progress is reported. For most actions the percentage and the GetString text of the
 * report's Message go to the form's SetOperation. For ViewUpdDate, the report's Parameters
 * dictionary is instead rebuilt as a cCommon.enTypeObject dictionary and passed to the form's
 * ActionCompleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Runtime;
using System.Threading;
using Calravia.AFDIM;
using System.Drawing.Text;
using System.Globalization;
using System.Security.AccessControl;
using System.Security.Principal;
using Calravia.ModBusLibrary;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;

namespace PCS
{
    public partial class cAppController
    {
        /// <summary>
        /// When a BackgroundWorker started from the UI thread raises this event, it runs on that
        /// thread, which lets each case call form methods directly. In every handled case,
        /// e.UserState is expected to be a cProgressData.
        /// </summary>
        private void lcBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Both cultures are set from the app's Language on each report, before GetString
                // runs, so any culture-dependent lookup or formatting on this thread follows the
                // chosen language. An unknown culture name throws here, and the report is only
                // logged.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(cCommon.AppController.Language);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(cCommon.AppController.Language);

                // Actions without a case here are ignored, so a new action that reports progress
                // needs its own case. If glCurrentAction names an action whose form differs from
                // lcCurrentForm, the cast in that case throws and the report is only logged.
                switch (cCommon.glCurrentAction)
                {
                    case cCommon.enRunAction.InitApp:
                        {
                             // A UserState that is null or not a cProgressData makes this cast or
                             // the Message read below throw, which ends in the catch.
                             cProgressData lcUserState = (cProgressData)e.UserState;
                            // During InitApp the current form must be frmAbout; any other form
                            // makes this cast throw InvalidCastException.
                            frmAbout lcfrmAbout = (frmAbout)lcCurrentForm;
                            lcfrmAbout.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                            }
                        break;


                    // GetBrand and InitModBusLib both report to frmSelectDevice, with identical
                    // handling.
                    case cCommon.enRunAction.GetBrand:                   
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;
                            frmSelectDevice lcfrmSelectDevice = (frmSelectDevice)lcCurrentForm;
                            lcfrmSelectDevice.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;

                    case cCommon.enRunAction.InitModBusLib:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;
                            frmSelectDevice lcfrmSelectDevice = (frmSelectDevice)lcCurrentForm;
                            lcfrmSelectDevice.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;

                    case cCommon.enRunAction.PrepareMonitoring:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;
                            // PrepareMonitoring reports to the main form rather than to a wait
                            // dialog.
                            frmMain lcfrmMainForm = (frmMain)lcCurrentForm;
                            lcfrmMainForm.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;

                    // GetDeviceService, ReInitModbus_Lib, GetHPData, SetHPData, ConfigEnergyFlow,
                    // LoadOffLineData, ChangeCustomerPassword, ResetPassword and SetFactoryReset
                    // all report to frmWait with the same code; only the action differs.
                    case cCommon.enRunAction.GetDeviceService:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;

                    case cCommon.enRunAction.ReInitModbus_Lib:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;


                    // SendTest reports to frmTest.
                    case cCommon.enRunAction.SendTest:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmTest lcfrmTest = (frmTest)lcCurrentForm;
                            lcfrmTest.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;

                    case cCommon.enRunAction.GetHPData:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;

                    case cCommon.enRunAction.SetHPData:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;


                    case cCommon.enRunAction.ConfigEnergyFlow:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;


                    case cCommon.enRunAction.LoadOffLineData:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;


                    case cCommon.enRunAction.ChangeCustomerPassword:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;


                    case cCommon.enRunAction.ResetPassword:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;


                    case cCommon.enRunAction.SetFactoryReset:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWait lcfrmWait = (frmWait)lcCurrentForm;
                            lcfrmWait.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;

                    // RetryStartMonitoring reports to frmWaitRetry instead of the plain frmWait.
                    case cCommon.enRunAction.RetryStartMonitoring:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            frmWaitRetry lcfrmWaitRetry = (frmWaitRetry)lcCurrentForm;
                            lcfrmWaitRetry.SetOperation(e.ProgressPercentage, GetString(lcUserState.Message));
                        }
                        break;


                    // ViewUpdDate ignores e.ProgressPercentage and Message. Results arrive in
                    // Parameters, and each report forwards at most one outcome to the form.
                    case cCommon.enRunAction.ViewUpdDate:
                        {
                            cProgressData lcUserState = (cProgressData)e.UserState;

                            // lcParameters is the worker's own Parameters instance, and it is only
                            // read, never changed.
                            Dictionary<cProgressData.EnTypeInfoProgressData, System.Object> lcParameters = lcUserState.Parameters;

                            frmUpdDate lcfrmUpdDate = (frmUpdDate)lcCurrentForm;

                            // NewDateTime is tested first, so a report that carries both
                            // NewDateTime and SetCurrentDate is handled only as a date read. A
                            // report with neither key does nothing.
                            if (lcParameters.ContainsKey(cProgressData.EnTypeInfoProgressData.NewDateTime))
                            {
                                // The flag is unboxed as bool. A missing ErrorCurrentDate key, or
                                // a missing NewDateTimeValue when the flag is true, throws
                                // KeyNotFoundException and ends in the catch.
                                if ((bool)(lcParameters[cProgressData.EnTypeInfoProgressData.NewDateTime]))
                                {
                                    //Segnalo richiesta ricevuta

                                    //pervengo la data ricevuta

                                    DateTime newDateTime = (DateTime)(lcParameters[cProgressData.EnTypeInfoProgressData.NewDateTimeValue]);

                                    // Example: a true flag yields three entries (NewDateTime,
                                    // NewDateTimeStatus set to true, and ErrorCurrentDateTime).
                                    // The false branch below sends only the status and the error
                                    // code.
                                    Dictionary<cCommon.enTypeObject, object> parameters = new Dictionary<cCommon.enTypeObject, object>();

                                    parameters.Add(cCommon.enTypeObject.NewDateTime, newDateTime);
                                    parameters.Add(cCommon.enTypeObject.NewDateTimeStatus, true);
                                    // The stored error object is unboxed straight to
                                    // enNackErrorCode, so the worker has to store a value of that
                                    // enum. Another boxed type throws InvalidCastException.
                                    parameters.Add(cCommon.enTypeObject.ErrorCurrentDateTime, (Calravia.ModBusLibrary.Library.enNackErrorCode)lcParameters[cProgressData.EnTypeInfoProgressData.ErrorCurrentDate]);

                                    // Accepted and rejected reads both use
                                    // NewDataGetCurrentDateTime as the result. Only
                                    // NewDateTimeStatus tells them apart.
                                    lcfrmUpdDate.ActionCompleted(cCommon.enRunAction.ViewUpdDate, cCommon.enActionResult.NewDataGetCurrentDateTime, parameters);

                                }
                                else
                                {
                                    //Segnalo richiesta respinta
                                    Dictionary<cCommon.enTypeObject, System.Object> parameters = new Dictionary<cCommon.enTypeObject, System.Object>();

                                    // No NewDateTime entry is added on this path, so
                                    // NewDateTimeStatus is the only sign of whether a date is
                                    // present.
                                    parameters.Add(cCommon.enTypeObject.NewDateTimeStatus, false);
                                     parameters.Add(cCommon.enTypeObject.ErrorCurrentDateTime, (Calravia.ModBusLibrary.Library.enNackErrorCode)lcParameters[cProgressData.EnTypeInfoProgressData.ErrorCurrentDate]);

                                    lcfrmUpdDate.ActionCompleted(cCommon.enRunAction.ViewUpdDate, cCommon.enActionResult.NewDataGetCurrentDateTime, parameters);
                                }

                            }
                            else if (lcParameters.ContainsKey(cProgressData.EnTypeInfoProgressData.SetCurrentDate))
                            {
                                // Both outcomes here are sent as NewDataSetCurrentDateTime. The
                                // SetCurrentDateTime flag carries the result, and the error code
                                // is forwarded either way.
                                if ((bool)(lcParameters[cProgressData.EnTypeInfoProgressData.SetCurrentDate]))
                                {
                                    //Segnalo data corrente accettata


                                    Dictionary<cCommon.enTypeObject, System.Object> parameters = new Dictionary<cCommon.enTypeObject, System.Object>();

                                    parameters.Add(cCommon.enTypeObject.SetCurrentDateTime, true);
                                    parameters.Add(cCommon.enTypeObject.ErrorCurrentDateTime, (Calravia.ModBusLibrary.Library.enNackErrorCode)lcParameters[cProgressData.EnTypeInfoProgressData.ErrorCurrentDate]);

                                    lcfrmUpdDate.ActionCompleted(cCommon.enRunAction.ViewUpdDate, cCommon.enActionResult.NewDataSetCurrentDateTime, parameters);

                                }
                                else
                                {
                                    //Segnalo data corrente non valida


                                    Dictionary<cCommon.enTypeObject, System.Object> parameters = new Dictionary<cCommon.enTypeObject, System.Object>();

                                    // Mirrors the accepted branch with the flag set to false. The
                                    // ErrorCurrentDate key must still be present, or the lookup
                                    // throws.
                                    parameters.Add(cCommon.enTypeObject.SetCurrentDateTime, false);
                                    parameters.Add(cCommon.enTypeObject.ErrorCurrentDateTime, (Calravia.ModBusLibrary.Library.enNackErrorCode)lcParameters[cProgressData.EnTypeInfoProgressData.ErrorCurrentDate]);

                                    lcfrmUpdDate.ActionCompleted(cCommon.enRunAction.ViewUpdDate, cCommon.enActionResult.NewDataSetCurrentDateTime, parameters);

                                }
                            }
                        }

                        break;

                }
            }
            catch (Exception lcException)
            {
                // The exception is logged with the runtime class name and this method's name, then
                // swallowed. A bad report, such as a wrong form type, a missing key or an
                // unexpected UserState, does not escape the handler, and the form simply gets no
                // update for it.
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, lcException.Message, lcException.StackTrace, cCommon.enLogLevel.Error);

            }
        }


    }
}
