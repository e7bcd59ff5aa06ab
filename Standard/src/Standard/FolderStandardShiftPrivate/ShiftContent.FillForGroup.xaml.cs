/*
 * Applies the shift times typed into the form's fourteen time-entry pairs to every person whose
 * employee group equals groupId, all inside one database context. Each pair is an entry and an
 * exit, covering a first and a second shift on each of seven days. For each person the code loads
 * their PayRollSetShiftPrivate rows. With none, it fills and queues a new row; otherwise it
 * overwrites the first row found. Every pair passes the same three-way check before it is stored,
 * and any failed check shows a localized message and leaves the whole method, so nothing queued is
 * written. Only after the loop does a single SubmitChanges write all inserts and updates, followed
 * by a success message.
 */
using DevExpress.Xpf.Grid;
using FarsiLibrary;
using SharedDLL;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Standard.FolderStandardShiftPrivate
{
    /// <summary>
    /// Interaction logic for ShiftContent.xaml
    /// </summary>
    public partial class ShiftContent : UserControl
    {

        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are the groupId field and the form's
        /// nullable date-time controls, and its results are database rows plus message boxes.
        /// Errors are reported in three layers: validation failures show a message and return at
        /// once, a per-person catch reports an exception and moves on to the next person, and an
        /// outer catch covers everything else, including opening the context and SubmitChanges.
        /// </summary>
        void FillForGroup()
        {
            // Catches anything not handled deeper down: a failing context constructor, a failing
            // personnel or shift query, or an exception from SubmitChanges. When this catch runs,
            // the success message is never shown, because that message comes after SubmitChanges
            // inside this try.
            try
            {
                // The context lives in a using block, so it is disposed on every exit, including
                // each early return from a failed check. Inserts and updates exist only as pending
                // changes in this context until SubmitChanges runs, so leaving early discards
                // every change queued for earlier people as well as the current one.
                using (var myAsanDB = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // A groupId of zero is treated as "no group selected". The check runs after
                    // the context is created but before any query, so nothing is read or written
                    // for zero.
                    if (groupId == 0)
                    {
                        // The first argument is a localization key with a Persian fallback text.
                        // The caption is left blank and only an OK button is offered.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.NotSelected", "گروه انتخاب نشده است"), "", MessageBoxButton.OK);
                        // Returning here leaves the using block, which disposes the context with
                        // nothing queued.
                        return;
                    }

                    // ToList runs the personnel query once and fixes the list of people before any
                    // shift row is touched, so the loop walks a stable in-memory snapshot by index
                    // and Count. For an empty group the loop body never runs, but SubmitChanges is
                    // still called with nothing pending, and the success message still appears.
                    var allPersonshift = myAsanDB.PayRollPersonals.Where(w => w.PERSONAL_EmployeGroup == groupId).ToList();

                    // Each iteration handles one person. Iterations share only the context and its
                    // pending changes: a row queued or edited for person 0 stays pending while
                    // person 1 is processed, and all of them are written together after the loop.
                    for (int i = 0; i < allPersonshift.Count; i++)
                    {
                        // One query per person, matched on PERSONALID and materialized with
                        // ToList, so the Count test and every later First call read the in-memory
                        // list. Rows loaded here are tracked by the context, which is why plain
                        // property assignments on see.First() in the edit path become updates when
                        // SubmitChanges runs.
                        var see = myAsanDB.PayRollSetShiftPrivates.Where(w => w.PERSONALID == allPersonshift[i].PERSONALID).ToList();
                        #region add
                        // The Count test chooses the path. Zero rows means a new row is built and
                        // queued. One or more rows means the existing row is edited, and only the
                        // first row in the list is ever changed; any further rows for the same
                        // person keep their old values.
                        if (see.Count == 0)
                        {
                            // This try covers building and queuing one new row. An exception here
                            // is shown, and then the loop continues with the next person, and
                            // SubmitChanges still runs afterwards. A return inside this try is not
                            // affected by the catch and still exits the whole method.
                            try
                            {
                                // A fresh entity not yet known to the context. Each of the
                                // fourteen day/shift pairs below is explicitly set either to a
                                // time of day or to null before the entity is queued, so no pair
                                // is left unassigned.
                                var addHokm = new AccountingDataContext.PayRollSetShiftPrivate();
                                // Saturday shift 1 follows the pattern every pair uses. Both boxes
                                // filled means the pair is ordered and then stored. Exactly one
                                // box filled is rejected. Both boxes empty stores null. Each
                                // control's Value is a nullable DateTime, and only its TimeOfDay
                                // part is compared or stored, so any date the control carries is
                                // ignored.
                                if (TxtINSAT1.Value != null && TxtOUTSAT1.Value != null)
                                {
                                    // The comparison is strict, so equal entry and exit times
                                    // fail. For example, 08:00 to 16:00 passes and 08:00 to 08:00
                                    // fails. Because only the time of day is compared, a pair such
                                    // as 22:00 to 06:00 also fails here and cannot be stored.
                                    if (TxtINSAT1.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                                    {
                                        // The cross-shift rule is checked inside the shift 1
                                        // block, before shift 2's own pair check runs. With Out1 =
                                        // 12:00, In2 = 10:00 and Out2 left empty, the user sees
                                        // the ordering message from this block rather than shift
                                        // 2's "fill both or neither" message.
                                        if (TxtINSAT2.Value != null)
                                        {
                                            // Shift 2 must not start before shift 1 ends; an equal
                                            // time is allowed. For example, with Out1 = 12:00, an
                                            // In2 of 12:00 or 13:00 passes, while 11:30 fails.
                                            if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                                            {
                                                // Localized ordering message; the caption comes from
                                                // the General.Alarm key and the icon is
                                                // MessageBoxImage.Question.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                 SharedDLL.Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"),
                                                 SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                 MessageBoxImage.Question);
                                                // This return leaves the method, not just this
                                                // person. The checks read only the form's controls,
                                                // which this loop never changes, so they give the
                                                // same answer for every person: a failure always
                                                // happens on the first person processed, and
                                                // SubmitChanges is never reached.
                                                return;
                                            }

                                            // Both branches store the same two values; the branch
                                            // only decides whether the cross-shift check was
                                            // needed first.
                                            addHokm.SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            // With no shift 2 entry time there is nothing to
                                            // compare against Out1, so the pair is stored
                                            // directly.
                                            addHokm.SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the entry time is equal to or later than
                                        // the exit time, for example 16:00 in and 08:00 out.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShiftShiftSaturdayDepartureTimeShouldBeLess", "ساعت ورودی شیفت 1 شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        // Leaves the method before this person's row is queued; no
                                        // row from this call reaches the database.
                                        return;
                                    }
                                }
                                else if ((TxtINSAT1.Value == null && TxtOUTSAT1.Value != null) ||
                                         (TxtINSAT1.Value != null && TxtOUTSAT1.Value == null))
                                {
                                    // Exactly one of the two boxes is filled. For example, an
                                    // entry time of 08:00 with an empty exit box lands here, and
                                    // the method returns with nothing saved.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.ShiftSaturdayEachInputAndOutputFieldsBeFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 شنبه هر دو باهم باید  پر یا خالی باشد"), "توجه", MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Both boxes empty: the new row records no Saturday shift 1.
                                    addHokm.SETSHIFTPRIVATE_INSAT1 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTSAT1 = null;
                                }

                                // Saturday shift 2 uses the same three cases. Its own order is
                                // checked first with a strict less-than, and then In2 is compared
                                // with Out1 whenever Out1 holds a value. For example, 08:00–12:00
                                // with 13:00–17:00 passes both tests.
                                if (TxtINSAT2.Value != null && TxtOUTSAT2.Value != null)
                                {
                                    if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT2.Value.Value.TimeOfDay)
                                    {
                                        // By this point the shift 1 block has returned unless both
                                        // shift 1 boxes are filled or both are empty. So a null
                                        // Out1 here means shift 1 is empty, and a lone shift 2 is
                                        // accepted without a cross-shift comparison.
                                        if (TxtOUTSAT1.Value != null)
                                        {
                                            // The same ordering rule as in the shift 1 block,
                                            // evaluated again from the shift 2 side with the same
                                            // message.
                                            if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                 SharedDLL.Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"),
                                                 SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Stores the validated shift 2 times on the new row.
                                            addHokm.SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            // Shift 1 is empty, so shift 2 is stored on its own
                                            // merits alone.
                                            addHokm.SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when In2 is equal to or later than Out2, for
                                        // example 17:00 in and 13:00 out.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                            SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2Shift2SaturdayDepartureTimeShouldLess", "ساعت ورودی  شیفت 2 شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                             MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINSAT2.Value == null && TxtOUTSAT2.Value != null) ||
                                         (TxtINSAT2.Value != null && TxtOUTSAT2.Value == null))
                                {
                                    // One shift 2 box filled and the other empty. For example, an
                                    // exit of 17:00 with no entry time lands here.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2SaturdayEachInputAndOutputFieldsMust", "فیلد ورودی و خروجی شیفت 2 شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Both shift 2 boxes empty: no Saturday shift 2 is recorded on
                                    // the new row.
                                    addHokm.SETSHIFTPRIVATE_INSAT2 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTSAT2 = null;
                                }


                                // Sunday shift 1: the same rules as Saturday, applied to the SUN
                                // controls and fields. For example, 07:30 to 15:30 passes, and
                                // 15:30 to 07:30 is rejected by the strict comparison.
                                if (TxtINSUN1.Value != null && TxtOUTSUN1.Value != null)
                                {
                                    if (TxtINSUN1.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINSUN2.Value != null)
                                        {
                                            // Sunday's cross-shift rule: with Out1 = 15:30, a
                                            // Sunday In2 of 15:00 fails and 15:30 passes.
                                            if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // The validated Sunday shift 1 pair is stored on the
                                            // new row.
                                            addHokm.SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Entry not earlier than exit for Sunday shift 1; the
                                        // method returns before anything is queued.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                             SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1SundayTheExit", "ساعت ورودی شیفت 1 یکشنبه از ساعت خروج شیفت1 باید کمتر باشد"),
                                             SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                             MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINSUN1.Value == null && TxtOUTSUN1.Value != null) ||
                                         (TxtINSUN1.Value != null && TxtOUTSUN1.Value == null))
                                {
                                    // Only one of the Sunday shift 1 boxes is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1SundayEveryInputOutput", "فیلد ورودی و خروجی شیفت 1 یکشنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Both Sunday shift 1 boxes empty, so the row records none.
                                    addHokm.SETSHIFTPRIVATE_INSUN1 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTSUN1 = null;
                                }

                                // Sunday shift 2: strict In2 < Out2 first, then the comparison
                                // with Sunday's Out1 when it is present. For example, 16:00 to
                                // 20:00 after a shift ending at 15:30 passes.
                                if (TxtINSUN2.Value != null && TxtOUTSUN2.Value != null)
                                {
                                    if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTSUN1.Value != null)
                                        {
                                            if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                                            {
                                                // Sunday shift 2 starts before Sunday shift 1 ends;
                                                // the method returns.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Sunday shift 2 stored after both of its checks
                                            // passed.
                                            addHokm.SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Sunday shift 2 entry is equal to or later than its exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2SundayExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                          MessageBoxButton.OK,
                                          MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINSUN2.Value == null && TxtOUTSUN2.Value != null) ||
                                         (TxtINSUN2.Value != null && TxtOUTSUN2.Value == null))
                                {
                                    // Only one Sunday shift 2 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2SundayEveryInputAndOutput", "فیلد ورودی و خروجی شیفت 2 یکشنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // No Sunday shift 2 on the new row.
                                    addHokm.SETSHIFTPRIVATE_INSUN2 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTSUN2 = null;
                                }

                                // Monday shift 1, same pattern. For example, 09:00 to 13:00
                                // passes, and 13:00 to 13:00 fails because the comparison is
                                // strict.
                                if (TxtINMON1.Value != null && TxtOUTMON1.Value != null)
                                {
                                    if (TxtINMON1.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINMON2.Value != null)
                                        {
                                            // With Monday Out1 = 13:00, a Monday In2 of 12:59
                                            // fails and 14:00 passes.
                                            if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Monday shift 1 is stored only after the In2
                                            // comparison passed.
                                            addHokm.SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Monday shift 1 entry is equal to or later than its exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1HourShiftsMonday", "ساعت ورودی شیفت 1 دوشنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINMON1.Value == null && TxtOUTMON1.Value != null) ||
                                         (TxtINMON1.Value != null && TxtOUTMON1.Value == null))
                                {
                                    // Only one of the Monday shift 1 boxes is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputAndOutputFieldsMustMondayTogether", "فیلد ورودی و خروجی شیفت 1 دوشنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Both Monday shift 1 boxes empty: the pair is stored as null.
                                    addHokm.SETSHIFTPRIVATE_INMON1 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTMON1 = null;
                                }

                                // Monday shift 2 uses the same two-step check: its own order, then
                                // the comparison with Monday Out1 when present.
                                if (TxtINMON2.Value != null && TxtOUTMON2.Value != null)
                                {
                                    if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTMON1.Value != null)
                                        {
                                            if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                                            {
                                                // Monday shift 2 begins before Monday shift 1 ends.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Monday shift 2 stored on the new row.
                                            addHokm.SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Monday shift 2 entry is equal to or later than its exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                            SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2MondayDeparture", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                             MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINMON2.Value == null && TxtOUTMON2.Value != null) ||
                                         (TxtINMON2.Value != null && TxtOUTMON2.Value == null))
                                {
                                    // Only one Monday shift 2 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2MondayInputOutputFilled", "فیلد ورودی و خروجی شیفت 2 دوشنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // No Monday shift 2 recorded.
                                    addHokm.SETSHIFTPRIVATE_INMON2 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTMON2 = null;
                                }

                                // Tuesday shift 1, same three cases. For example, 06:00 to 14:00
                                // passes, while 14:00 to 06:00 fails because dates are ignored and
                                // only the times are compared.
                                if (TxtINTUE1.Value != null && TxtOUTTUE1.Value != null)
                                {
                                    if (TxtINTUE1.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINTUE2.Value != null)
                                        {
                                            if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                                            {
                                                // Tuesday shift 2 starts before Tuesday shift 1
                                                // ends.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                                return;
                                            }

                                            // Tuesday shift 1 stored after its checks.
                                            addHokm.SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Tuesday shift 1 entry is equal to or later than its
                                        // exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1TuesdayExit", "ساعت ورودی شیفت 1 سه شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTUE1.Value == null && TxtOUTTUE1.Value != null) ||
                                         (TxtINTUE1.Value != null && TxtOUTTUE1.Value == null))
                                {
                                    // Only one of the Tuesday shift 1 boxes is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFilledTuesday", "فیلد ورودی و خروجی شیفت 1 سه شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Tuesday shift 1 left empty on the new row.
                                    addHokm.SETSHIFTPRIVATE_INTUE1 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTTUE1 = null;
                                }

                                // Tuesday shift 2: for example, 15:00 to 23:00 after 06:00–14:00
                                // passes, because 15:00 is not before 14:00 and 15:00 is before
                                // 23:00.
                                if (TxtINTUE2.Value != null && TxtOUTTUE2.Value != null)
                                {
                                    if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTTUE1.Value != null)
                                        {
                                            if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                                            {
                                                // The cross-shift failure message, this time reached
                                                // from the Tuesday shift 2 side.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                 MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Tuesday shift 2 stored.
                                            addHokm.SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Tuesday shift 2 entry is equal to or later than its
                                        // exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2TuesdayExitLess", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTUE2.Value == null && TxtOUTTUE2.Value != null)
                                         || (TxtINTUE2.Value != null && TxtOUTTUE2.Value == null))
                                {
                                    // Only one Tuesday shift 2 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2TuesdayInputAndOutputFields", "فیلد ورودی و خروجی شیفت 2 سه شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // No Tuesday shift 2 recorded.
                                    addHokm.SETSHIFTPRIVATE_INTUE2 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTTUE2 = null;
                                }

                                // Thursday is checked before Wednesday in this sequence. When
                                // several days are invalid, the Thursday message appears first,
                                // and the method stops there without reaching Wednesday or Friday.
                                if (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value != null)
                                {
                                    if (TxtINTHUR1.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINTHUR2.Value != null)
                                        {
                                            // Thursday shift 2 starts before Thursday shift 1
                                            // ends.
                                            if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Thursday shift 1 stored after its checks.
                                            addHokm.SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Thursday shift 1 entry is equal to or later than its
                                        // exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1ThursdayExit", "ساعت ورودی شیفت 1 پنج شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTHUR1.Value == null && TxtOUTTHUR1.Value != null) ||
                                         (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value == null))
                                {
                                    // Only one Thursday shift 1 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 1 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Thursday shift 1 left empty.
                                    addHokm.SETSHIFTPRIVATE_INTHUR1 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTTHUR1 = null;
                                }

                                // Thursday shift 2: own order first, then the comparison with
                                // Thursday Out1 when present. For example, 08:00–12:00 with
                                // 12:00–16:00 passes, since the shifts may touch.
                                if (TxtINTHUR2.Value != null && TxtOUTTHUR2.Value != null)
                                {
                                    if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTTHUR1.Value != null)
                                        {
                                            if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                                            {
                                                // Thursday shift 2 starts before Thursday shift 1
                                                // ends.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Thursday shift 2 stored.
                                            addHokm.SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Thursday shift 2 entry is equal to or later than its
                                        // exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit2", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTHUR2.Value == null && TxtOUTTHUR2.Value != null) ||
                                         (TxtINTHUR2.Value != null && TxtOUTTHUR2.Value == null))
                                {
                                    // Only one Thursday shift 2 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 2 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // No Thursday shift 2 recorded.
                                    addHokm.SETSHIFTPRIVATE_INTHUR2 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTTHUR2 = null;
                                }

                                // Wednesday shift 1, handled after Thursday and with the WEN
                                // controls. For example, 10:00 to 18:00 passes.
                                if (TxtINWEN1.Value != null && TxtOUTWEN1.Value != null)
                                {
                                    if (TxtINWEN1.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINWEN2.Value != null)
                                        {
                                            // Wednesday shift 2 starts before Wednesday shift 1
                                            // ends.
                                            if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"),
                                                                                  SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                                return;
                                            }

                                            // Wednesday shift 1 stored.
                                            addHokm.SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Wednesday shift 1 entry is equal to or later than its
                                        // exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1WednesdayExitShould", "ساعت ورودی شیفت 1 چهار شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINWEN1.Value == null && TxtOUTWEN1.Value != null) 
                                    || (TxtINWEN1.Value != null && TxtOUTWEN1.Value == null))
                                {
                                    // Only one Wednesday shift 1 box is filled; the key
                                    // PayRoll.ZeroShiftInputAndOutputFieldsEmptySaturday is the
                                    // one used for this Wednesday case.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                        SharedDLL.Lang.ChangLanguage("PayRoll.ZeroShiftInputAndOutputFieldsEmptySaturday", "فیلد ورودی و خروجی شیفت 1 جهار شنبه هر دو باهم باید  پر یا خالی باشد"),
                                                                                  SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Wednesday shift 1 left empty.
                                    addHokm.SETSHIFTPRIVATE_INWEN1 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTWEN1 = null;
                                }

                                // Wednesday shift 2 uses the same two-step check as the other
                                // days.
                                if (TxtINWEN2.Value != null && TxtOUTWEN2.Value != null)
                                {
                                    if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTWEN1.Value != null)
                                        {
                                            if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                                            {
                                                // Wednesday shift 2 starts before Wednesday shift 1
                                                // ends.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should","ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm","توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                                return;
                                            }

                                            // Wednesday shift 2 stored.
                                            addHokm.SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Wednesday shift 2 entry is equal to or later than its
                                        // exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2WednesdayExitShould", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINWEN2.Value == null && TxtOUTWEN2.Value != null) || (TxtINWEN2.Value != null && TxtOUTWEN2.Value == null))
                                {
                                    // Only one Wednesday shift 2 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2FourthSaturdayEachInputOutput", "فیلد ورودی و خروجی شیفت 2 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // No Wednesday shift 2 recorded.
                                    addHokm.SETSHIFTPRIVATE_INWEN2 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTWEN2 = null;
                                }

                                // Friday, the last day checked. For example, 08:00 to 12:00
                                // passes. A Friday failure still discards every row already
                                // prepared for this person, because the return happens before the
                                // row is queued.
                                if (TxtINFRI1.Value != null && TxtOUTFRI1.Value != null)
                                {
                                    if (TxtINFRI1.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINFRI2.Value != null)
                                        {
                                            // Friday shift 2 starts before Friday shift 1 ends.
                                            if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Friday shift 1 stored.
                                            addHokm.SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Friday shift 1 entry is equal to or later than its exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1FridayDepartureLess", "ساعت ورودی شیفت 1 جمعه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINFRI1.Value == null && TxtOUTFRI1.Value != null) || (TxtINFRI1.Value != null && TxtOUTFRI1.Value == null))
                                {
                                    // Only one Friday shift 1 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1FridayInputAndOutputFieldsFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 جمعه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Friday shift 1 left empty.
                                    addHokm.SETSHIFTPRIVATE_INFRI1 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTFRI1 = null;
                                }

                                // Friday shift 2: for example, 13:00 to 12:00 fails its own order
                                // check, and 11:00 to 14:00 after an 08:00–12:00 shift 1 fails the
                                // cross-shift check.
                                if (TxtINFRI2.Value != null && TxtOUTFRI2.Value != null)
                                {
                                    if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTFRI1.Value != null)
                                        {
                                            if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                                            {
                                                // Friday shift 2 starts before Friday shift 1 ends.
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Friday shift 2 stored; all fourteen pairs on the new
                                            // row are now set.
                                            addHokm.SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            addHokm.SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                                            addHokm.SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Friday shift 2 entry is equal to or later than its exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture2","ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINFRI2.Value == null && TxtOUTFRI2.Value != null) ||
                                         (TxtINFRI2.Value != null && TxtOUTFRI2.Value == null))
                                {
                                    // Only one Friday shift 2 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2FridayEveryInputAndOutput2", "فیلد ورودی و خروجی شیفت 2 جمعه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // No Friday shift 2 recorded.
                                    addHokm.SETSHIFTPRIVATE_INFRI2 = null;
                                    addHokm.SETSHIFTPRIVATE_OUTFRI2 = null;
                                }

                                // The person's key is set only after every pair has passed, so a
                                // row is never queued for a person whose form input failed a
                                // check.
                                addHokm.PERSONALID = allPersonshift[i].PERSONALID;
                                // Stores the USID value from DataBase.ClassDataBaseAsan7 as a
                                // string on the row.
                                addHokm.USID = DataBase.ClassDataBaseAsan7.USID.ToString();
                                // InsertOnSubmit only queues the row in the context; nothing
                                // reaches the database until SubmitChanges after the loop.
                                myAsanDB.PayRollSetShiftPrivates.InsertOnSubmit(addHokm);
                            }
                            catch (Exception ewewe)
                            {

                                // Shows the exception text joined directly to a Persian note, with
                                // no separator. The catch does not return, so the loop moves on to
                                // the next person and the later SubmitChanges still writes
                                // whatever was queued.
                                MessageBox.Show(ewewe.Message + "خطا در ذخیره به  شیفت خصوصی");
                            }
                        #endregion
                        }
                        else
                        {
                            #region edit

                            // The edit path applies the same checks as the add path, but writes
                            // into the existing tracked row, see.First(), instead of a new entity.
                            try
                            {
                                if (TxtINSAT1.Value != null && TxtOUTSAT1.Value != null)
                                {
                                    if (TxtINSAT1.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINSAT2.Value != null)
                                        {
                                            if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                    SharedDLL.Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"),
                                                    SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                    MessageBoxImage.Question);
                                                return;
                                            }
                                            // Each First call returns the same tracked object from
                                            // the in-memory list, so all fourteen pairs accumulate
                                            // on one entity. The context records these assignments
                                            // and issues an update at SubmitChanges.
                                            see.First().SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            // No shift 2 entry time, so shift 1 is written without
                                            // the cross-shift comparison.
                                            see.First().SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Saturday shift 1 entry is equal to or later than its
                                        // exit; nothing for any person is saved.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShiftShiftSaturdayDepartureTimeShouldBeLess", "ساعت ورودی شیفت 1 شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINSAT1.Value == null && TxtOUTSAT1.Value != null) ||
                                         (TxtINSAT1.Value != null && TxtOUTSAT1.Value == null))
                                {
                                    // Only one Saturday shift 1 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.ShiftSaturdayEachInputAndOutputFieldsBeFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Setting null here overwrites any Saturday shift 1 times
                                    // already stored. Emptying both boxes on the form therefore
                                    // removes that shift from every edited person in the group.
                                    see.First().SETSHIFTPRIVATE_INSAT1 = null;
                                    see.First().SETSHIFTPRIVATE_OUTSAT1 = null;
                                }

                                // Saturday shift 2 on the existing row, with the same two-step
                                // check as in the add path.
                                if (TxtINSAT2.Value != null && TxtOUTSAT2.Value != null)
                                {
                                    if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTSAT1.Value != null)
                                        {
                                            if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                    SharedDLL.Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"),
                                                    SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                    MessageBoxImage.Question);
                                                return;
                                            }

                                            // The existing row's Saturday shift 2 is replaced with
                                            // the form's times.
                                            see.First().SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        // Saturday shift 2 entry is equal to or later than its
                                        // exit.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2Shift2SaturdayDepartureTimeShouldLess", "ساعت ورودی  شیفت 2 شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                 MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINSAT2.Value == null && TxtOUTSAT2.Value != null) ||
                                         (TxtINSAT2.Value != null && TxtOUTSAT2.Value == null))
                                {
                                    // Only one Saturday shift 2 box is filled.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2SaturdayEachInputAndOutputFieldsMust", "فیلد ورودی و خروجی شیفت 2 شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Saturday shift 2.
                                    see.First().SETSHIFTPRIVATE_INSAT2 = null;
                                    see.First().SETSHIFTPRIVATE_OUTSAT2 = null;
                                }


                                // Sunday shift 1 on the existing row: the same rules and examples
                                // as in the add path.
                                if (TxtINSUN1.Value != null && TxtOUTSUN1.Value != null)
                                {
                                    if (TxtINSUN1.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINSUN2.Value != null)
                                        {
                                            if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Sunday shift 1 times.
                                            see.First().SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1SundayTheExit", "ساعت ورودی شیفت 1 یکشنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                 MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINSUN1.Value == null && TxtOUTSUN1.Value != null) ||
                                         (TxtINSUN1.Value != null && TxtOUTSUN1.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1SundayEveryInputOutput", "فیلد ورودی و خروجی شیفت 1 یکشنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Sunday shift 1.
                                    see.First().SETSHIFTPRIVATE_INSUN1 = null;
                                    see.First().SETSHIFTPRIVATE_OUTSUN1 = null;
                                }

                                // Sunday shift 2 on the existing row.
                                if (TxtINSUN2.Value != null && TxtOUTSUN2.Value != null)
                                {
                                    if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTSUN1.Value != null)
                                        {
                                            if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Sunday shift 2 times.
                                            see.First().SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت2 باید کمتر باشد", "توجه",
                                          MessageBoxButton.OK,
                                          MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINSUN2.Value == null && TxtOUTSUN2.Value != null) ||
                                         (TxtINSUN2.Value != null && TxtOUTSUN2.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2SundayEveryInputAndOutput", "فیلد ورودی و خروجی شیفت 2 یکشنبه هر دو باهم باید  پر یا خالی باشد"), "توجه", MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Sunday shift 2.
                                    see.First().SETSHIFTPRIVATE_INSUN2 = null;
                                    see.First().SETSHIFTPRIVATE_OUTSUN2 = null;
                                }
                                // Monday shift 1 on the existing row.
                                if (TxtINMON1.Value != null && TxtOUTMON1.Value != null)
                                {
                                    if (TxtINMON1.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINMON2.Value != null)
                                        {
                                            if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Monday shift 1 times.
                                            see.First().SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1HourShiftsMonday", "ساعت ورودی شیفت 1 دوشنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                            MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINMON1.Value == null && TxtOUTMON1.Value != null) ||
                                         (TxtINMON1.Value != null && TxtOUTMON1.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputAndOutputFieldsMustMondayTogether", "فیلد ورودی و خروجی شیفت 1 دوشنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Monday shift 1.
                                    see.First().SETSHIFTPRIVATE_INMON1 = null;
                                    see.First().SETSHIFTPRIVATE_OUTMON1 = null;
                                }

                                // Monday shift 2 on the existing row.
                                if (TxtINMON2.Value != null && TxtOUTMON2.Value != null)
                                {
                                    if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTMON1.Value != null)
                                        {
                                            if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Monday shift 2 times.
                                            see.First().SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2MondayDeparture", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                 MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINMON2.Value == null && TxtOUTMON2.Value != null) ||
                                         (TxtINMON2.Value != null && TxtOUTMON2.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2MondayInputOutputFilled", "فیلد ورودی و خروجی شیفت 2 دوشنبه هر دو باهم باید  پر یا خالی باشد"), "توجه", MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Monday shift 2.
                                    see.First().SETSHIFTPRIVATE_INMON2 = null;
                                    see.First().SETSHIFTPRIVATE_OUTMON2 = null;
                                }

                                // Tuesday shift 1 on the existing row.
                                if (TxtINTUE1.Value != null && TxtOUTTUE1.Value != null)
                                {
                                    if (TxtINTUE1.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINTUE2.Value != null)
                                        {
                                            if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                 MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Tuesday shift 1 times.
                                            see.First().SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1TuesdayExit", "ساعت ورودی شیفت 1 سه شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTUE1.Value == null && TxtOUTTUE1.Value != null) ||
                                         (TxtINTUE1.Value != null && TxtOUTTUE1.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFilledTuesday", "فیلد ورودی و خروجی شیفت 1 سه شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Tuesday shift 1.
                                    see.First().SETSHIFTPRIVATE_INTUE1 = null;
                                    see.First().SETSHIFTPRIVATE_OUTTUE1 = null;
                                }

                                // Tuesday shift 2 on the existing row.
                                if (TxtINTUE2.Value != null && TxtOUTTUE2.Value != null)
                                {
                                    if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTTUE1.Value != null)
                                        {
                                            if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                 MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Tuesday shift 2 times.
                                            see.First().SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2TuesdayExitLess", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTUE2.Value == null && TxtOUTTUE2.Value != null)
                                         || (TxtINTUE2.Value != null && TxtOUTTUE2.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2TuesdayInputAndOutputFields", "فیلد ورودی و خروجی شیفت 2 سه شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Tuesday shift 2.
                                    see.First().SETSHIFTPRIVATE_INTUE2 = null;
                                    see.First().SETSHIFTPRIVATE_OUTTUE2 = null;
                                }

                                // Thursday shift 1 on the existing row, again handled before
                                // Wednesday.
                                if (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value != null)
                                {
                                    if (TxtINTHUR1.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINTHUR2.Value != null)
                                        {
                                            if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Thursday shift 1 times.
                                            see.First().SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1ThursdayExit", "ساعت ورودی شیفت 1 پنج شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTHUR1.Value == null && TxtOUTTHUR1.Value != null) ||
                                         (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 1 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Thursday shift 1.
                                    see.First().SETSHIFTPRIVATE_INTHUR1 = null;
                                    see.First().SETSHIFTPRIVATE_OUTTHUR1 = null;
                                }

                                // Thursday shift 2 on the existing row.
                                if (TxtINTHUR2.Value != null && TxtOUTTHUR2.Value != null)
                                {
                                    if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTTHUR1.Value != null)
                                        {
                                            if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Thursday shift 2 times.
                                            see.First().SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit2", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINTHUR2.Value == null && TxtOUTTHUR2.Value != null) ||
                                         (TxtINTHUR2.Value != null && TxtOUTTHUR2.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 2 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Thursday shift 2.
                                    see.First().SETSHIFTPRIVATE_INTHUR2 = null;
                                    see.First().SETSHIFTPRIVATE_OUTTHUR2 = null;
                                }

                                // Wednesday shift 1 on the existing row.
                                if (TxtINWEN1.Value != null && TxtOUTWEN1.Value != null)
                                {
                                    if (TxtINWEN1.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINWEN2.Value != null)
                                        {
                                            if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should","ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Wednesday shift 1 times.
                                            see.First().SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1WednesdayExitShould", "ساعت ورودی شیفت 1 چهار شنبه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINWEN1.Value == null && TxtOUTWEN1.Value != null) 
                                    || (TxtINWEN1.Value != null && TxtOUTWEN1.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.ZeroShiftInputAndOutputFieldsEmptySaturday", "فیلد ورودی و خروجی شیفت 1 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Wednesday shift 1.
                                    see.First().SETSHIFTPRIVATE_INWEN1 = null;
                                    see.First().SETSHIFTPRIVATE_OUTWEN1 = null;
                                }

                                // Wednesday shift 2 on the existing row.
                                if (TxtINWEN2.Value != null && TxtOUTWEN2.Value != null)
                                {
                                    if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTWEN1.Value != null)
                                        {
                                            if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Wednesday shift 2 times.
                                            see.First().SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2WednesdayExitShould", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت2 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINWEN2.Value == null && TxtOUTWEN2.Value != null) || (TxtINWEN2.Value != null && TxtOUTWEN2.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2FourthSaturdayEachInputOutput", "فیلد ورودی و خروجی شیفت 2 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Wednesday shift 2.
                                    see.First().SETSHIFTPRIVATE_INWEN2 = null;
                                    see.First().SETSHIFTPRIVATE_OUTWEN2 = null;
                                }

                                // Friday shift 1 on the existing row.
                                if (TxtINFRI1.Value != null && TxtOUTFRI1.Value != null)
                                {
                                    if (TxtINFRI1.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                                    {
                                        if (TxtINFRI2.Value != null)
                                        {
                                            if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Friday shift 1 times.
                                            see.First().SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift1FridayDepartureLess", "ساعت ورودی شیفت 1 جمعه از ساعت خروج شیفت1 باید کمتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINFRI1.Value == null && TxtOUTFRI1.Value != null) || (TxtINFRI1.Value != null && TxtOUTFRI1.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift1FridayInputAndOutputFieldsFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 جمعه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Friday shift 1.
                                    see.First().SETSHIFTPRIVATE_INFRI1 = null;
                                    see.First().SETSHIFTPRIVATE_OUTFRI1 = null;
                                }

                                // Friday shift 2 on the existing row.
                                if (TxtINFRI2.Value != null && TxtOUTFRI2.Value != null)
                                {
                                    if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI2.Value.Value.TimeOfDay)
                                    {
                                        if (TxtOUTFRI1.Value != null)
                                        {
                                            if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                                            {
                                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                                return;
                                            }

                                            // Overwrites the stored Friday shift 2 times.
                                            see.First().SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                                        }
                                        else
                                        {
                                            see.First().SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                                            see.First().SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                                        }
                                    }
                                    else
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture2", SharedDLL.Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture2","ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت2 باید کمتر باشد")), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                 MessageBoxImage.Question);
                                        return;
                                    }
                                }
                                else if ((TxtINFRI2.Value == null && TxtOUTFRI2.Value != null) ||
                                         (TxtINFRI2.Value != null && TxtOUTFRI2.Value == null))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("PayRoll.Shift2FridayEveryInputAndOutput2", "فیلد ورودی و خروجی شیفت 2 جمعه هر دو باهم باید  پر یا خالی باشد"), SharedDLL.Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK,
                                                                                  MessageBoxImage.Question);
                                    return;
                                }
                                else
                                {
                                    // Clears any stored Friday shift 2.
                                    see.First().SETSHIFTPRIVATE_INFRI2 = null;
                                    see.First().SETSHIFTPRIVATE_OUTFRI2 = null;
                                }

                                // Only USID is refreshed besides the times. PERSONALID is left as
                                // loaded, because the row was found by that very key.
                                see.First().USID = DataBase.ClassDataBaseAsan7.USID.ToString();

                            }
                            catch (Exception ewewe)
                            {

                                // Same handling as in the add path: the error is shown, and
                                // processing continues with the next person.
                                MessageBox.Show(ewewe.Message + "خطا در ذخیره به  شیفت خصوصی");
                            }

                            #endregion

                        }

                    }

                    // Writes every queued insert and every change to tracked rows in one call. It
                    // is reached only when no check returned early. If it throws, the outer catch
                    // shows the message instead of the success text.
                    myAsanDB.SubmitChanges();
                    // Shown whenever SubmitChanges returns, including for an empty group or after
                    // a per-person catch has already reported an error.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.Lang.ChangLanguage("Message.SuccessfullySavedSettings", "تنظیمات با موفقیت ذخیره شد"), "", MessageBoxButton.OK);

                }

            }
            catch (Exception ex)
            {
                // Only the exception message is shown, through the standard WPF message box; the
                // context has already been disposed by the using block.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

    }
}
