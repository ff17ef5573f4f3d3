/*
 * Copies a freshly read device snapshot into the shared view-item list lcDataItemView, matching
 * each parameter to view items by GUID, and then tells the main form which display areas need
 * refreshing. CastNewData makes two passes over each functionality's readable monitored items. The
 * first pass writes STATE descriptions. The second formats every parameter's display text, with
 * its unit where one is set, and records which kinds of value actually changed. Once all
 * functionalities are processed, each raised flag becomes one ActionCompleted call on lcfrmMain.
 * MakeHardCoded recalculates a derived counter item whenever a counter view item is touched.
 * InitBackgroundWorker and DisposeBackgroundWorker create the controller's worker, wire its three
 * handlers, and tear it down again.
 */
using Calravia;
using Calravia.AFDIM;
using Calravia.ModBusLibrary;
using PCSMakeCurve;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PCS
{
    public partial class cAppController
    {

        #region Method


        /// <summary>
        /// Returns true once the whole snapshot has been applied and the notifications sent. Any
        /// exception inside is logged and turns into false, and view items already updated before
        /// the failure keep their new values.
        /// </summary>
        private bool CastNewData(cDeviceData DeviceData)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Each flag means at least one parameter of the matching kind changed its shown
                // value during this call. The flags are read only after every functionality has
                // been processed, so the form gets at most one refresh per kind, however many
                // parameters changed.
                bool bTC = false;
                bool bIG = false;
                bool bIDN = false;
                bool bStatus = false;
                bool bPreAlarm = false;
                bool bAlarm = false;
                bool bTemp = false;
                bool bEF = false;
                bool bArmI = false;
                bool bArmV = false;
                bool bArmU = false;
                foreach (cFunctionality itemF in DeviceData.Functionality)
                {
                    // Flattens the readable items into item/parameter pairs and keeps only STATE
                    // parameters, ordered by Value descending. The query is deferred, so it runs
                    // only when the loop below enumerates it.
                    var current_parameters = from c in itemF.Monitored_Item_Readable.Cast<cMonitored_Item_RW>().SelectMany(myI => myI.Parameters.Cast<cParameter_RW>(), (myI, myP) => new { myI, myP })
                                             where
                                             c.myP.SpecialUseParam == cParameter_RW.enSpecialUseParam.STATE
                                             orderby c.myP.Value descending
                                             select c.myP;


                    foreach (var itemP in current_parameters)
                    {
                        // Several view items can share one GUID, and each of them gets the same
                        // value. The Where result is deferred, so Count and the foreach each scan
                        // lcDataItemView again.
                        IEnumerable<cItemView> items = lcDataItemView.Where((myItemView) => myItemView.Guid == itemP.GUID);

                        if (items.Count() > 0)
                        {
                            foreach (cItemView item in items)
                            {
                                // Any difference from the stored view value raises bStatus here,
                                // and the description is then written unconditionally.
                                if (!Equals(item.Value, itemP.ValueDescription))
                                {
                                    bStatus = true;
                                }
                                item.Value = itemP.ValueDescription;
                                item.OnlyValue = itemP.ValueDescription;
                            }
                        }
                    }


                    // The second pass also covers the STATE parameters handled above. For those,
                    // the value_old captured below is the description the first pass just wrote,
                    // so change is measured against that.
                    foreach (cMonitored_Item_RW itemI in itemF.Monitored_Item_Readable)
                    {
                        foreach (cParameter_RW myParameter_RW in itemI.Parameters)
                        {
                            IEnumerable<cItemView> items = lcDataItemView.Where((myItemView) => myItemView.Guid == myParameter_RW.GUID);
                            if (items.Count() > 0)
                            {
                                foreach (cItemView item in items)
                                {
                                    // Visibility is copied on every pass, whether or not the value
                                    // changed.
                                    item.Visible = myParameter_RW.Visible;

                                    // value_old is kept for the change test further down.
                                    // value_new becomes the display text, possibly with a unit
                                    // appended, and value_only becomes the bare value stored in
                                    // OnlyValue.
                                    var value_old = item.Value;
                                    object value_new = null;
                                    object value_only = null;
                                    switch (myParameter_RW.Kind)
                                    {
                                        case cParameter_RW.enKind.Binary:
                                        case cParameter_RW.enKind.Enumerative:
                                            // A description id of zero means the raw Value is
                                            // shown, with null shown as an empty string. Otherwise
                                            // the text is looked up with GetStringbyIDS.
                                            if (myParameter_RW.ValueDescription_IDS == 0)
                                            {
                                                if (myParameter_RW.Value == null)
                                                {
                                                    value_new = "";
                                                    value_only = "";
                                                }
                                                else
                                                {
                                                    value_new = myParameter_RW.Value;
                                                    value_only = value_new;
                                                }
                                            }
                                            else
                                            {
                                                value_new = GetStringbyIDS(myParameter_RW.ValueDescription_IDS);
                                                value_only = value_new;
                                                // The unit is appended only to the display text,
                                                // never to OnlyValue. For example, a description
                                                // "Closed" with a unit id resolving to "X" gives
                                                // Value "Closed X" and OnlyValue "Closed".
                                                if (myParameter_RW.Unit_IDS > 0)
                                                {
                                                    value_new = value_new?.ToString() + " " + GetStringbyIDS(myParameter_RW.Unit_IDS);
                                                }
                                            }
                                            break;
                                        default:
                                            // A value whose text is exactly 2147483648 shows the
                                            // localized NOT_AVAILABLE string, while OnlyValue gets
                                            // the key itself. A null Value makes ToString throw;
                                            // the empty catch swallows that, isID stays true, and
                                            // the null branch below handles it.
                                            bool isID = true;
                                            try
                                            {
                                                if (myParameter_RW.Value.ToString() == "2147483648")
                                                {
                                                    isID = false;
                                                    value_new = GetString("NOT_AVAILABLE");
                                                    value_only = "NOT_AVAILABLE";
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            // A null value is also shown as NOT_AVAILABLE. Any
                                            // other value is shown as is, plus its unit when
                                            // Unit_IDS is positive. For example, Value 230 with a
                                            // unit resolving to "V" gives Value "230 V" and
                                            // OnlyValue 230.
                                            if (isID)
                                            {
                                                if (myParameter_RW.Value == null)
                                                {
                                                    value_new = GetString("NOT_AVAILABLE");
                                                    value_only = "NOT_AVAILABLE";
                                                }
                                                else
                                                {
                                                    value_new = myParameter_RW.Value;
                                                    value_only = value_new;
                                                    if (myParameter_RW.Unit_IDS > 0)
                                                    {
                                                        value_new = value_new?.ToString() + " " + GetStringbyIDS(myParameter_RW.Unit_IDS);
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                    // The item is written only when nothing is stored yet or
                                    // object.Equals reports a difference, and that test also
                                    // compares types: a stored string "5" against a boxed int 5
                                    // counts as different. Exceptions from the setters only reach
                                    // the console, and processing of the remaining items
                                    // continues.
                                    try
                                    {
                                        if (item.Value == null)
                                        {
                                            item.Value = value_new;
                                            item.OnlyValue = value_only;
                                        }
                                        else
                                        {
                                            if (!item.Value.Equals(value_new))
                                            {
                                                item.Value = value_new;
                                                item.OnlyValue = value_only;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine(ex.Message);
                                    }

                                    // Every counter view item reached here triggers a
                                    // recalculation, changed or not, so MakeHardCoded can run
                                    // several times in one call.
                                    switch (item.Param1)
                                    {
                                        case cItemView.ENParam1.CounterTot:
                                        case cItemView.ENParam1.Counter:
                                            MakeHardCoded();
                                            break;
                                    }

                                    // Change is judged by ToString text rather than Equals. A
                                    // value that changes type but prints the same, such as 5 and
                                    // "5", is not new, and neither is a value that becomes null.
                                    bool bNewValue = false;
                                    if (value_old == null && item.Value != null)
                                    {
                                        bNewValue = true;
                                    }
                                    else if (value_old != null && item.Value != null)
                                    {
                                        if (value_old.ToString() != item.Value.ToString())
                                        {
                                            bNewValue = true;
                                        }
                                    }
                                    // The special-use kind of the parameter chooses the flag,
                                    // while the harmonic groups are chosen from the view item's
                                    // Param1 instead. One change can therefore raise both a
                                    // special-use flag and a harmonic flag.
                                    if (bNewValue)
                                    {
                                        if (myParameter_RW.SpecialUseParam == cParameter_RW.enSpecialUseParam.RTC)
                                        {
                                            bTC = true;
                                        }
                                        if (myParameter_RW.SpecialUseParam ==
                                            cParameter_RW.enSpecialUseParam.Noise)
                                        {
                                            bIG = true;
                                        }
                                        if (myParameter_RW.SpecialUseParam ==
                                            cParameter_RW.enSpecialUseParam.HardAndSoftCodedMsg)
                                        {
                                            bIDN = true;
                                        }
                                        if (myParameter_RW.SpecialUseParam == cParameter_RW.enSpecialUseParam.STATE)
                                        {
                                            bStatus = true;
                                        }
                                        if (myParameter_RW.SpecialUseParam == cParameter_RW.enSpecialUseParam.PRE_ALM)
                                        {
                                            bPreAlarm = true;
                                        }
                                        if (myParameter_RW.SpecialUseParam == cParameter_RW.enSpecialUseParam.ALM)
                                        {
                                            bAlarm = true;
                                        }
                                        if (myParameter_RW.SpecialUseParam == cParameter_RW.enSpecialUseParam.TEMP)
                                        {
                                            bTemp = true;
                                        }
                                        if (myParameter_RW.SpecialUseParam == cParameter_RW.enSpecialUseParam.EF)
                                        {
                                            bEF = true;
                                        }

                                        // The three harmonic groups are separate: current items,
                                        // including the neutral, raise bArmI; the V set raises
                                        // bArmV; the U set raises bArmU.
                                        switch (item.Param1)
                                        {
                                            case cItemView.ENParam1.HarmonicI1:
                                            case cItemView.ENParam1.HarmonicI2:
                                            case cItemView.ENParam1.HarmonicI3:
                                            case cItemView.ENParam1.HarmonicIN:
                                                bArmI = true;
                                                break;
                                            case cItemView.ENParam1.HarmonicV1:
                                            case cItemView.ENParam1.HarmonicV2:
                                            case cItemView.ENParam1.HarmonicV3:
                                                bArmV = true;
                                                break;
                                            case cItemView.ENParam1.HarmonicU1:
                                            case cItemView.ENParam1.HarmonicU2:
                                            case cItemView.ENParam1.HarmonicU3:
                                                bArmU = true;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // Every notification first points lcCurrentForm at the main form and passes an
                // empty dictionary. The calls always go in this fixed order: TC, IG, IDN, status,
                // pre-alarm, alarm, temperature, energy flow, then harmonics I, V and U.
                if (bTC)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.RefreshTC, cCommon.enActionResult.Success, myHashtable);
                }

                if (bIG)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.RefreshIG, cCommon.enActionResult.Success, myHashtable);
                }

                if (bIDN)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.RefreshIDN, cCommon.enActionResult.Success, myHashtable);
                }

                // bStatus can also have been raised by the first pass, even when the second pass
                // saw no text change.
                if (bStatus)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.ChangeStatus, cCommon.enActionResult.Success, myHashtable);
                }

                if (bPreAlarm)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.ChangePreAlarm, cCommon.enActionResult.Success, myHashtable);
                }


                if (bAlarm)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.ChangeAlarm, cCommon.enActionResult.Success, myHashtable);
                }

                if (bTemp)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.ChangeTemperature, cCommon.enActionResult.Success, myHashtable);
                }

                if (bEF)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.ChangeEnergyFlow, cCommon.enActionResult.Success, myHashtable);
                }

                if (bArmI)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.RefreshArmonicheI, cCommon.enActionResult.Success, myHashtable);
                }

                if (bArmV)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.RefreshArmonicheV, cCommon.enActionResult.Success, myHashtable);
                }

                if (bArmU)
                {
                    lcCurrentForm = lcfrmMain;
                    frmMain myForm = ((frmMain)lcCurrentForm);
                    Dictionary<cCommon.enTypeObject, object> myHashtable = new Dictionary<cCommon.enTypeObject, object>();
                    myForm.ActionCompleted(cCommon.enRunAction.RefreshArmonicheU, cCommon.enActionResult.Success, myHashtable);
                }

                // Also returns true when nothing changed and no notification was sent.
                return true;
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace; callers only see false.
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets the hierarchy-3 HardCoded item to the sum of the CounterTot values minus the sum of
        /// the Counter values, clamped at zero. For example, totals of 120 and 30 with counters of
        /// 50 give 150 - 50 = 100, while totals of 40 against counters of 60 give 0. Items with
        /// null values are skipped, and an empty set sums to 0.
        /// </summary>
        private void MakeHardCoded()
        {
            try
            {
                // Convert.ToInt32 throws on text that is not a plain number, such as a value with
                // unit text appended, and Enumerable.Sum over int throws on overflow. Either
                // exception reaches the empty catch and leaves HardCoded unchanged.
                int? counter_tot = lcDataItemView.Where((x) => x.Id_Hierarchy == 3 && x.Param1 == cItemView.ENParam1.CounterTot && x.Value != null).Sum((x) => Convert.ToInt32(x.Value));
                int? counter = lcDataItemView.Where((x) => x.Id_Hierarchy == 3 && x.Param1 == cItemView.ENParam1.Counter && x.Value != null).Sum((x) => Convert.ToInt32(x.Value));
                // Only the first matching HardCoded item is updated; when none exists, nothing is
                // written.
                cItemView hard_coded = lcDataItemView.Where((x) => x.Id_Hierarchy == 3 && x.Param1 == cItemView.ENParam1.HardCoded).FirstOrDefault();
                if (hard_coded != null)
                {
                    if (counter != null)
                    {
                        if ((counter_tot - counter) > 0)
                        {
                            hard_coded.Value = counter_tot - counter;
                        }
                        else
                        {
                            hard_coded.Value = 0;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// Any existing worker is torn down first, so its handlers are not left attached to two
        /// workers at once. The new worker reports progress and supports cancellation. Returns
        /// false, after logging, if setup throws.
        /// </summary>
        private bool InitBackgroundWorker()
        {
            try
            {
                if (lcBackgroundWorker != null)
                {
                    DisposeBackgroundWorker();
                }
                lcBackgroundWorker = new BackgroundWorker();
                lcBackgroundWorker.WorkerReportsProgress = true;
                lcBackgroundWorker.WorkerSupportsCancellation = true;
                lcBackgroundWorker.DoWork += lcBackgroundWorker_DoWork;
                lcBackgroundWorker.RunWorkerCompleted += lcBackgroundWorker_RunWorkerCompleted;
                lcBackgroundWorker.ProgressChanged += lcBackgroundWorker_ProgressChanged;
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Unhooks the handlers before Dispose and clears the field, so the next
        /// InitBackgroundWorker starts from null. Called while lcBackgroundWorker is null, the
        /// first unhook throws NullReferenceException, which is logged and returns false.
        /// </summary>
        private bool DisposeBackgroundWorker()
        {
            try
            {
                lcBackgroundWorker.DoWork -= lcBackgroundWorker_DoWork;
                lcBackgroundWorker.RunWorkerCompleted -= lcBackgroundWorker_RunWorkerCompleted;
                lcBackgroundWorker.ProgressChanged -= lcBackgroundWorker_ProgressChanged;
                lcBackgroundWorker.Dispose();
                lcBackgroundWorker = null;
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
