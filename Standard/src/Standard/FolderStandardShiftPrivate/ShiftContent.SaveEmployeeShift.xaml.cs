/*
 * Validates the seven days of private shift times entered on this screen and writes them to the
 * employee's PayRollSetShiftPrivates row. It inserts a new row when the employee has none and
 * otherwise updates the first row found. Each day has two shifts, and each shift is an in/out pair
 * of time boxes that must be both filled or both empty. In must be strictly before out, and shift
 * 2 may not start before shift 1 ends. The first broken rule shows a message and returns, so
 * nothing is submitted; only a fully valid form reaches SubmitChanges and the success message.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using GartevelMessageBox = SharedDLL.GartevelMessageBox.csGartevelMessageBox;

namespace Standard.FolderStandardShiftPrivate
{
  public partial class ShiftContent
  {
    #region Events

    /// <summary>
    /// Save button handler. It reads PersonalId and 28 time boxes, two shifts of two boxes for each
    /// of seven days. It checks the days in region order: Saturday, Sunday, Monday, Tuesday,
    /// Thursday, Wednesday, Friday. Because each check returns at the first failure, the user sees
    /// only the first broken rule in that order, fixes it and saves again to reach the next one.
    /// </summary>
    private void Btnsave_Click(object sender, RoutedEventArgs e)
    {
      // The context lives only for this click. Anything queued or changed on it is written only by
      // the SubmitChanges call at the end of this block. Any early return skips that call, so
      // pending changes are dropped with the context when the using block disposes it.
      using (var db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
      {
        // ToList runs the query once and keeps the matching rows in memory. The edit branch
        // mutates these tracked entities directly and never queries again. An empty list means the
        // employee has no private shift row yet.
        var lst = db.PayRollSetShiftPrivates.Where(w => w.PERSONALID == PersonalId).ToList();
        // Zero rows selects the insert path, and one or more rows selects the edit path. The edit
        // path only touches lst.First(), so any further rows with the same PersonalId are left
        // unchanged.
        if (lst.Count == 0)
        {   // درج
          // The try wraps validation and InsertOnSubmit. The validation returns inside it are
          // plain returns that leave the whole method, so they skip SubmitChanges as well as the
          // catch.
          try
          {
            // The new entity is filled field by field while the days are validated. It is handed
            // to the context only at InsertOnSubmit after the Friday block, so until then nothing
            // is pending in db.
            var obj = new PayRollSetShiftPrivate();
            #region شنبه

            //ساعت ورودی و خروجی تهی
            if (TxtINSAT1.Value != null && TxtOUTSAT1.Value != null)
            {
              // Both Saturday shift 1 boxes are filled. Value is a nullable DateTime, so
              // .Value.TimeOfDay keeps only the clock time and ignores the date. The test is
              // strict: 08:00 in and 16:00 out passes, while 08:00 and 08:00, or an overnight
              // 22:00 to 06:00, fall to the else branch and are rejected.
              if (TxtINSAT1.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
              {
                // The overlap with shift 2 is checked here as well as in the shift 2 block, and
                // this copy looks only at the shift 2 in box. If a user fills shift 2 in but
                // leaves shift 2 out empty, the overlap message can therefore appear before the
                // both-or-neither message for shift 2.
                if (TxtINSAT2.Value != null)
                {
                  // Shift 2 may not begin before shift 1 ends. With shift 1 from 08:00 to 12:00, a
                  // shift 2 in of 11:30 gives 11:30 < 12:00 and is rejected. A shift 2 in of
                  // exactly 12:00 is not less than 12:00 and is accepted, so back-to-back shifts
                  // are allowed.
                  if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                  {
                    // The text comes from Lang.ChangLanguage, called with a resource key and a
                    // Persian default, and the title uses the General.Alarm key. The dialog offers
                    // only OK and its result is not read, so the message is informational and the
                    // return below always follows.
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    // Returning here leaves obj unqueued and skips SubmitChanges, so no day of the
                    // schedule is saved, including the days already checked.
                    return;
                  }
                  else
                  {
                    // Only the TimeSpan of each picker is stored, so two pickers holding different
                    // dates but the same clock time save identical values.
                    obj.SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  // Shift 2 in is empty, so there is no start time to compare with shift 1's end,
                  // and shift 1 is stored as entered.
                  obj.SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when in is equal to or later than out, for example 09:00 in and 09:00
                // out, or 18:00 in and 02:00 out. Shifts that cross midnight cannot be entered as
                // one pair.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftShiftSaturdayDepartureTimeShouldBeLess", "ساعت ورودی شیفت 1 شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINSAT1.Value != null || TxtOUTSAT1.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ShiftSaturdayEachInputAndOutputFieldsBeFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              // This return, like the others, exits before the insert is queued, so no partial
              // Saturday is stored.
              return;
            }
            else
            {
              // Both boxes empty means there is no first shift on this day. The columns are set to
              // null explicitly so the inserted row has no Saturday shift 1 times.
              obj.SETSHIFTPRIVATE_INSAT1 = null;
              obj.SETSHIFTPRIVATE_OUTSAT1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINSAT2.Value != null && TxtOUTSAT2.Value != null)
            {
              // Saturday shift 2 follows the same pairing and ordering rules as shift 1. For
              // example, 13:00 to 17:00 passes the strict test and 17:00 to 13:00 fails it.
              if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT2.Value.Value.TimeOfDay)
              {
                // The overlap test needs shift 1's out time. A half-filled shift 1 has already
                // returned above, so when this box is empty shift 1 is empty too, and shift 2 is
                // stored on its own without comparison.
                if (TxtOUTSAT1.Value != null)
                {
                  // This is the overlap rule seen from the shift 2 side. With shift 1 ending at
                  // 14:00, a shift 2 from 13:30 to 18:00 is rejected, while 14:00 to 18:00 is
                  // accepted.
                  if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    // Stored only after all three conditions hold: both boxes filled, in before
                    // out, and no overlap with shift 1.
                    obj.SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  // With no shift 1 on the day, a lone second shift is allowed and saved, so a day
                  // can hold only a shift 2.
                  obj.SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when shift 2 in is equal to or after its own out, such as 20:00 in and
                // 20:00 out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2Shift2SaturdayDepartureTimeShouldLess", "ساعت ورودی  شیفت 2 شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINSAT2.Value != null || TxtOUTSAT2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SaturdayEachInputAndOutputFieldsMust", "فیلد ورودی و خروجی شیفت 2 شنبه هر دو باهم باید  پر یا خالی باشد"), "توجه",
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Both shift 2 boxes are empty, so Saturday has no second shift and these columns
              // stay null in the new row.
              obj.SETSHIFTPRIVATE_INSAT2 = null;
              obj.SETSHIFTPRIVATE_OUTSAT2 = null;
            }

            #endregion شنبه

            #region یک شنبه

            //ساعت ورودی و خروجی
            if (TxtINSUN1.Value != null && TxtOUTSUN1.Value != null)
            {
              // Sunday applies the Saturday rules to the SUN boxes. Each day reads and writes only
              // its own boxes and columns, so no rule compares times across days. For example,
              // 07:30 in and 15:30 out passes the strict test.
              if (TxtINSUN1.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
              {
                if (TxtINSUN2.Value != null)
                {
                  // Sunday shift 2 in must not be earlier than Sunday shift 1 out. A shift 2 in of
                  // 15:00 against a 15:30 out is rejected.
                  if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  // No Sunday shift 2 start is entered, so shift 1 is stored without an overlap
                  // check.
                  obj.SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached for an equal or reversed Sunday shift 1 pair, for example 10:00 in and
                // 09:00 out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1SundayTheExit", "ساعت ورودی شیفت 1 یکشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINSUN1.Value != null || TxtOUTSUN1.Value != null)
            {
              // Exactly one Sunday shift 1 box is filled, which is rejected.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1SundayEveryInputOutput", "فیلد ورودی و خروجی شیفت 1 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // An empty Sunday shift 1 is stored as null columns.
              obj.SETSHIFTPRIVATE_INSUN1 = null;
              obj.SETSHIFTPRIVATE_OUTSUN1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINSUN2.Value != null && TxtOUTSUN2.Value != null)
            {
              if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN2.Value.Value.TimeOfDay)
              {
                if (TxtOUTSUN1.Value != null)
                {
                  // With Sunday shift 1 ending at 13:00, a shift 2 from 13:00 to 19:00 passes,
                  // because 13:00 < 13:00 is false.
                  if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  // The Sunday shift 1 out box is empty, which here means the whole of shift 1 is
                  // empty, so shift 2 is saved alone.
                  obj.SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when the Sunday shift 2 in is not before its out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2SundayExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINSUN2.Value != null || TxtOUTSUN2.Value != null)
            {
              // Exactly one Sunday shift 2 box is filled.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SundayEveryInputAndOutput", "فیلد ورودی و خروجی شیفت 2 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INSUN2 = null;
              obj.SETSHIFTPRIVATE_OUTSUN2 = null;
            }

            #endregion یک شنبه

            #region دو شنبه

            //ساعت ورودی و خروجی
            if (TxtINMON1.Value != null && TxtOUTMON1.Value != null)
            {
              // Monday uses the MON boxes under the same three rules: pair both-or-neither, in
              // strictly before out, and shift 2 starting no earlier than shift 1 ends.
              if (TxtINMON1.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
              {
                if (TxtINMON2.Value != null)
                {
                  // Example: Monday shift 1 from 06:00 to 10:00 and a shift 2 in of 09:45 gives
                  // 09:45 < 10:00, which triggers this message.
                  if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // An equal or reversed Monday shift 1 pair ends the save here.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1HourShiftsMonday", "ساعت ورودی شیفت 1 دوشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINMON1.Value != null || TxtOUTMON1.Value != null)
            {
              // Exactly one Monday shift 1 box is filled, which is rejected.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputAndOutputFieldsMustMondayTogether", "فیلد ورودی و خروجی شیفت 1 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // An empty Monday shift 1 is stored as nulls.
              obj.SETSHIFTPRIVATE_INMON1 = null;
              obj.SETSHIFTPRIVATE_OUTMON1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINMON2.Value != null && TxtOUTMON2.Value != null)
            {
              // Monday shift 2 must have in strictly before out, for example 16:00 to 20:00.
              if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON2.Value.Value.TimeOfDay)
              {
                if (TxtOUTMON1.Value != null)
                {
                  // This is the Monday overlap rule from the shift 2 side, applied only when
                  // Monday shift 1 is present.
                  if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when Monday shift 2 in is equal to or after its out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2MondayDeparture", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINMON2.Value != null || TxtOUTMON2.Value != null)
            {
              // Exactly one Monday shift 2 box is filled.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2MondayInputOutputFilled", "فیلد ورودی و خروجی شیفت 2 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INMON2 = null;
              obj.SETSHIFTPRIVATE_OUTMON2 = null;
            }

            #endregion دو شنبه

            #region سه شنبه

            //ساعت ورودی و خروجی
            if (TxtINTUE1.Value != null && TxtOUTTUE1.Value != null)
            {
              // Tuesday uses the TUE boxes under the same rules as the days above.
              if (TxtINTUE1.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
              {
                if (TxtINTUE2.Value != null)
                {
                  // Example: Tuesday shift 1 from 08:00 to 13:00 and a shift 2 in of 12:00 is
                  // rejected, while 13:30 passes.
                  if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // An equal or reversed Tuesday shift 1 pair ends the save here.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1TuesdayExit", "ساعت ورودی شیفت 1 سه شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTUE1.Value != null || TxtOUTTUE1.Value != null)
            {
              // Exactly one Tuesday shift 1 box is filled.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFilledTuesday", "فیلد ورودی و خروجی شیفت 1 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INTUE1 = null;
              obj.SETSHIFTPRIVATE_OUTTUE1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINTUE2.Value != null && TxtOUTTUE2.Value != null)
            {
              // Tuesday shift 2 in must be strictly before its out.
              if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE2.Value.Value.TimeOfDay)
              {
                if (TxtOUTTUE1.Value != null)
                {
                  // This is the Tuesday overlap rule from the shift 2 side, applied only when
                  // Tuesday shift 1 has an out time.
                  if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when Tuesday shift 2 in is not before its out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExitLess", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTUE2.Value != null || TxtOUTTUE2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2TuesdayInputAndOutputFields", "فیلد ورودی و خروجی شیفت 2 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INTUE2 = null;
              obj.SETSHIFTPRIVATE_OUTTUE2 = null;
            }

            #endregion سه شنبه

            #region پنج شنبه

            //ساعت ورودی و خروجی
            if (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value != null)
            {
              // The Thursday region runs before the Wednesday one. If both days hold errors, the
              // Thursday message is shown first.
              if (TxtINTHUR1.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
              {
                if (TxtINTHUR2.Value != null)
                {
                  // Example: Thursday shift 1 from 09:00 to 17:00 and a shift 2 in of 16:00 gives
                  // 16:00 < 17:00 and is rejected.
                  if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // An equal or reversed Thursday shift 1 pair ends the save here.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1ThursdayExit", "ساعت ورودی شیفت 1 پنج شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTHUR1.Value != null || TxtOUTTHUR1.Value != null)
            {
              // Exactly one Thursday shift 1 box is filled.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 1 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INTHUR1 = null;
              obj.SETSHIFTPRIVATE_OUTTHUR1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINTHUR2.Value != null && TxtOUTTHUR2.Value != null)
            {
              // Thursday shift 2 needs in strictly before out, for example 18:00 to 22:00.
              if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR2.Value.Value.TimeOfDay)
              {
                if (TxtOUTTHUR1.Value != null)
                {
                  // This is the Thursday overlap rule from the shift 2 side, applied only when
                  // Thursday shift 1 has an out time.
                  if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when Thursday shift 2 in is equal to or after its out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit2", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTHUR2.Value != null || TxtOUTTHUR2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 2 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INTHUR2 = null;
              obj.SETSHIFTPRIVATE_OUTTHUR2 = null;
            }

            #endregion پنج شنبه

            #region چهار شنبه

            //ساعت ورودی و خروجی
            if (TxtINWEN1.Value != null && TxtOUTWEN1.Value != null)
            {
              // The Wednesday region reads the WEN boxes and writes the matching WEN columns under
              // the same rules.
              if (TxtINWEN1.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
              {
                if (TxtINWEN2.Value != null)
                {
                  // Example: Wednesday shift 1 from 07:00 to 11:00 and a shift 2 in of 10:30 is
                  // rejected, while 11:00 is accepted.
                  if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // An equal or reversed Wednesday shift 1 pair ends the save here.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1WednesdayExitShould", "ساعت ورودی شیفت 1 چهار شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINWEN1.Value != null || TxtOUTWEN1.Value != null)
            {
              // Exactly one Wednesday shift 1 box is filled. The text is looked up under the
              // resource key passed here, with the Persian default as the second argument.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ZeroShiftInputAndOutputFieldsEmptySaturday", "فیلد ورودی و خروجی شیفت 1 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INWEN1 = null;
              obj.SETSHIFTPRIVATE_OUTWEN1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINWEN2.Value != null && TxtOUTWEN2.Value != null)
            {
              // Wednesday shift 2 needs in strictly before out.
              if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN2.Value.Value.TimeOfDay)
              {
                if (TxtOUTWEN1.Value != null)
                {
                  // This is the Wednesday overlap rule from the shift 2 side, applied only when
                  // Wednesday shift 1 has an out time.
                  if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when Wednesday shift 2 in is not before its out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayExitShould", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINWEN2.Value != null || TxtOUTWEN2.Value != null)
            {
              // Exactly one Wednesday shift 2 box is filled, which is rejected.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayExitShould", "فیلد ورودی و خروجی شیفت 2 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INWEN2 = null;
              obj.SETSHIFTPRIVATE_OUTWEN2 = null;
            }

            #endregion چهار شنبه

            #region جمعه

            //ساعت ورودی و خروجی
            if (TxtINFRI1.Value != null && TxtOUTFRI1.Value != null)
            {
              // Friday is the last day checked. Passing it means all 14 pairs are valid and the
              // insert can be queued.
              if (TxtINFRI1.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
              {
                if (TxtINFRI2.Value != null)
                {
                  // Example: Friday shift 1 from 08:00 to 12:00 and a shift 2 in of 11:59 is
                  // rejected by one minute.
                  if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // An equal or reversed Friday shift 1 pair ends the save here.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1FridayDepartureLess", "ساعت ورودی شیفت 1 جمعه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINFRI1.Value != null || TxtOUTFRI1.Value != null)
            {
              // Exactly one Friday shift 1 box is filled.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1FridayInputAndOutputFieldsFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INFRI1 = null;
              obj.SETSHIFTPRIVATE_OUTFRI1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINFRI2.Value != null && TxtOUTFRI2.Value != null)
            {
              // Friday shift 2 needs in strictly before out.
              if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI2.Value.Value.TimeOfDay)
              {
                if (TxtOUTFRI1.Value != null)
                {
                  // This is the Friday overlap rule from the shift 2 side, applied only when
                  // Friday shift 1 has an out time.
                  if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    obj.SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                    obj.SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  obj.SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                  obj.SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                // Reached when Friday shift 2 in is equal to or after its out.
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture2", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINFRI2.Value != null || TxtOUTFRI2.Value != null)
            {
              // Exactly one Friday shift 2 box is filled.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2FridayEveryInputAndOutput2", "فیلد ورودی و خروجی شیفت 2 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              obj.SETSHIFTPRIVATE_INFRI2 = null;
              obj.SETSHIFTPRIVATE_OUTFRI2 = null;
            }

            #endregion جمعه

            // PersonalId is the same key the query at the top filters on. After this row is saved,
            // the next save for the employee finds it and takes the edit path.
            obj.PERSONALID = PersonalId;
            // USID is taken from ClassDataBaseGartevel7 and stored in its string form.
            obj.USID = ClassDataBaseGartevel7.USID.ToString();
            // Queues the insert only. The row is written by SubmitChanges after the try/catch, and
            // only if no validation return happened.
            db.PayRollSetShiftPrivates.InsertOnSubmit(obj);
          }
          catch (Exception ex)
          {
            // An exception in the insert path is shown as its message followed by a Persian note.
            // Execution then continues past this catch to SubmitChanges and the success message.
            MessageBox.Show(ex.Message + "خطا در ذخیره به  شیفت خصوصی");
          }
        }
        else
        {  // حالت اصلاح
          // The edit path repeats the insert path's validation, but each accepted value is written
          // straight onto lst.First(), which the context already tracks. No insert call is needed;
          // SubmitChanges sends the changes as an update.
          try
          {
            #region شنبه

            //ساعت ورودی و خروجی تهی
            if (TxtINSAT1.Value != null && TxtOUTSAT1.Value != null)
            {
              // The same strict rule applies as in the insert path: Saturday shift 1 in must be
              // earlier than out.
              if (TxtINSAT1.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
              {
                if (TxtINSAT2.Value != null)
                {
                  if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    // Earlier returns in this branch may follow assignments to lst.First(). Those
                    // changes stay only in memory and are discarded with the context, because
                    // SubmitChanges is skipped.
                    return;
                  }
                  else
                  {
                    // lst.First() returns the same first element of the in-memory list on every
                    // call, so all assignments in this branch land on one entity.
                    lst.First().SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  // With no shift 2 start on Saturday, the stored shift 1 is overwritten with the
                  // new times without an overlap check.
                  lst.First().SETSHIFTPRIVATE_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftShiftSaturdayDepartureTimeShouldBeLess", "ساعت ورودی شیفت 1 شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                // A reversed or equal Saturday shift 1 pair stops the edit before anything is
                // written.
                return;
              }
            }
            else if (TxtINSAT1.Value != null || TxtOUTSAT1.Value != null)
            {
              // Exactly one Saturday shift 1 box is filled, so the edit is rejected.
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ShiftSaturdayEachInputAndOutputFieldsBeFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // In edit mode these null assignments actively clear a previously stored Saturday
              // shift 1 when the user empties both boxes.
              lst.First().SETSHIFTPRIVATE_INSAT1 = null;
              lst.First().SETSHIFTPRIVATE_OUTSAT1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINSAT2.Value != null && TxtOUTSAT2.Value != null)
            {
              if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT2.Value.Value.TimeOfDay)
              {
                if (TxtOUTSAT1.Value != null)
                {
                  // This is the Saturday overlap rule from the shift 2 side during an edit,
                  // checked against the new shift 1 out, not the stored one.
                  if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    // Overwrites the stored Saturday shift 2 with the validated times.
                    lst.First().SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2Shift2SaturdayDepartureTimeShouldLess", "ساعت ورودی  شیفت 2 شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINSAT2.Value != null || TxtOUTSAT2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SaturdayEachInputAndOutputFieldsMust", "فیلد ورودی و خروجی شیفت 2 شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Emptying both Saturday shift 2 boxes erases any saved second shift for that day.
              lst.First().SETSHIFTPRIVATE_INSAT2 = null;
              lst.First().SETSHIFTPRIVATE_OUTSAT2 = null;
            }

            #endregion شنبه

            #region یک شنبه

            //ساعت ورودی و خروجی
            if (TxtINSUN1.Value != null && TxtOUTSUN1.Value != null)
            {
              // Sunday is re-validated in edit mode under the same rules. A day the user did not
              // change is still re-read from its boxes and written back.
              if (TxtINSUN1.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
              {
                if (TxtINSUN2.Value != null)
                {
                  if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                  {
                    // The title here is passed as a literal Persian string rather than through
                    // Lang.ChangLanguage.
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), "توجه",
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1SundayTheExit", "ساعت ورودی شیفت 1 یکشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINSUN1.Value != null || TxtOUTSUN1.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1SundayEveryInputOutput", "فیلد ورودی و خروجی شیفت 1 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Sunday shift 1 when both boxes are empty.
              lst.First().SETSHIFTPRIVATE_INSUN1 = null;
              lst.First().SETSHIFTPRIVATE_OUTSUN1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINSUN2.Value != null && TxtOUTSUN2.Value != null)
            {
              if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN2.Value.Value.TimeOfDay)
              {
                if (TxtOUTSUN1.Value != null)
                {
                  // This is the Sunday overlap rule from the shift 2 side during an edit.
                  if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2SundayExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINSUN2.Value != null || TxtOUTSUN2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SundayEveryInputAndOutput", "فیلد ورودی و خروجی شیفت 2 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Sunday shift 2 when both boxes are empty.
              lst.First().SETSHIFTPRIVATE_INSUN2 = null;
              lst.First().SETSHIFTPRIVATE_OUTSUN2 = null;
            }

            #endregion یک شنبه

            #region دو شنبه

            //ساعت ورودی و خروجی
            if (TxtINMON1.Value != null && TxtOUTMON1.Value != null)
            {
              // Monday is re-validated in edit mode under the same rules.
              if (TxtINMON1.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
              {
                if (TxtINMON2.Value != null)
                {
                  if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    // Writes the validated Monday shift 1 onto the existing row.
                    lst.First().SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1HourShiftsMonday", "ساعت ورودی شیفت 1 دوشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINMON1.Value != null || TxtOUTMON1.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputAndOutputFieldsMustMondayTogether", "فیلد ورودی و خروجی شیفت 1 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Monday shift 1 when both boxes are empty.
              lst.First().SETSHIFTPRIVATE_INMON1 = null;
              lst.First().SETSHIFTPRIVATE_OUTMON1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINMON2.Value != null && TxtOUTMON2.Value != null)
            {
              if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON2.Value.Value.TimeOfDay)
              {
                if (TxtOUTMON1.Value != null)
                {
                  // This is the Monday overlap rule from the shift 2 side during an edit.
                  if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2MondayDeparture", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINMON2.Value != null || TxtOUTMON2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2MondayInputOutputFilled", "فیلد ورودی و خروجی شیفت 2 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Monday shift 2.
              lst.First().SETSHIFTPRIVATE_INMON2 = null;
              lst.First().SETSHIFTPRIVATE_OUTMON2 = null;
            }

            #endregion دو شنبه

            #region سه شنبه

            //ساعت ورودی و خروجی
            if (TxtINTUE1.Value != null && TxtOUTTUE1.Value != null)
            {
              // Tuesday is re-validated in edit mode under the same rules.
              if (TxtINTUE1.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
              {
                if (TxtINTUE2.Value != null)
                {
                  if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1TuesdayExit", "ساعت ورودی شیفت 1 سه شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTUE1.Value != null || TxtOUTTUE1.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFilledTuesday", "فیلد ورودی و خروجی شیفت 1 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Tuesday shift 1.
              lst.First().SETSHIFTPRIVATE_INTUE1 = null;
              lst.First().SETSHIFTPRIVATE_OUTTUE1 = null;
            }

            //ساعت ورودی و خروجی
            if ((TxtINTUE2.Value != null) && (TxtOUTTUE2.Value != null))
            {
              if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE2.Value.Value.TimeOfDay)
              {
                if (TxtOUTTUE1.Value != null)
                {
                  // This is the Tuesday overlap rule from the shift 2 side during an edit.
                  if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExitLess", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTUE2.Value != null || TxtOUTTUE2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2TuesdayInputAndOutputFields", "فیلد ورودی و خروجی شیفت 2 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Tuesday shift 2.
              lst.First().SETSHIFTPRIVATE_INTUE2 = null;
              lst.First().SETSHIFTPRIVATE_OUTTUE2 = null;
            }

            #endregion سه شنبه

            #region پنج شنبه

            //ساعت ورودی و خروجی
            if (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value != null)
            {
              // Thursday is checked before Wednesday in edit mode too, keeping the same message
              // order as the insert path.
              if (TxtINTHUR1.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
              {
                if (TxtINTHUR2.Value != null)
                {
                  if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1ThursdayExit", "ساعت ورودی شیفت 1 پنج شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTHUR1.Value != null || TxtOUTTHUR1.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 1 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Thursday shift 1.
              lst.First().SETSHIFTPRIVATE_INTHUR1 = null;
              lst.First().SETSHIFTPRIVATE_OUTTHUR1 = null;
            }

            //ساعت ورودی و خروجی
            if ((TxtINTHUR2.Value != null) && (TxtOUTTHUR2.Value != null))
            {
              if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR2.Value.Value.TimeOfDay)
              {
                if (TxtOUTTHUR1.Value != null)
                {
                  // This is the Thursday overlap rule from the shift 2 side during an edit.
                  if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit2", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINTHUR2.Value != null || TxtOUTTHUR2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 2 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Thursday shift 2.
              lst.First().SETSHIFTPRIVATE_INTHUR2 = null;
              lst.First().SETSHIFTPRIVATE_OUTTHUR2 = null;
            }

            #endregion پنج شنبه

            #region چهار شنبه

            //ساعت ورودی و خروجی
            if (TxtINWEN1.Value != null && TxtOUTWEN1.Value != null)
            {
              // Wednesday is re-validated in edit mode on the WEN boxes.
              if (TxtINWEN1.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
              {
                if (TxtINWEN2.Value != null)
                {
                  if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1WednesdayExitShould", "ساعت ورودی شیفت 1 چهار شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINWEN1.Value != null || TxtOUTWEN1.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ZeroShiftInputAndOutputFieldsEmptySaturday", "فیلد ورودی و خروجی شیفت 1 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Wednesday shift 1.
              lst.First().SETSHIFTPRIVATE_INWEN1 = null;
              lst.First().SETSHIFTPRIVATE_OUTWEN1 = null;
            }

            //ساعت ورودی و خروجی
            if (TxtINWEN2.Value != null && TxtOUTWEN2.Value != null)
            {
              if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN2.Value.Value.TimeOfDay)
              {
                if (TxtOUTWEN1.Value != null)
                {
                  // This is the Wednesday overlap rule from the shift 2 side during an edit.
                  if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayExitShould", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINWEN2.Value != null || TxtOUTWEN2.Value != null)
            {
              // This message uses the WPF MessageBox directly with a fixed Persian text, and only
              // the title goes through Lang.ChangLanguage.
              MessageBox.Show("فیلد ورودی و خروجی شیفت 2 جهار شنبه هر دو باهم باید  پر یا خالی باشد", Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Wednesday shift 2.
              lst.First().SETSHIFTPRIVATE_INWEN2 = null;
              lst.First().SETSHIFTPRIVATE_OUTWEN2 = null;
            }

            #endregion چهار شنبه

            #region جمعه

            //ساعت ورودی و خروجی
            if (TxtINFRI1.Value != null && TxtOUTFRI1.Value != null)
            {
              // Friday is the last day re-validated in edit mode. Passing it leads to the USID
              // update and then the submit.
              if (TxtINFRI1.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
              {
                if (TxtINFRI2.Value != null)
                {
                  if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1FridayDepartureLess", "ساعت ورودی شیفت 1 جمعه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINFRI1.Value != null || TxtOUTFRI1.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1FridayInputAndOutputFieldsFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Friday shift 1.
              lst.First().SETSHIFTPRIVATE_INFRI1 = null;
              lst.First().SETSHIFTPRIVATE_OUTFRI1 = null;
            }

            //ساعت ورودی و خروجی
            if ((TxtINFRI2.Value != null) && (TxtOUTFRI2.Value != null))
            {
              if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI2.Value.Value.TimeOfDay)
              {
                if (TxtOUTFRI1.Value != null)
                {
                  // This is the Friday overlap rule from the shift 2 side during an edit.
                  if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                  {
                    GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                      MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                  }
                  else
                  {
                    lst.First().SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                    lst.First().SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                  }
                }
                else
                {
                  lst.First().SETSHIFTPRIVATE_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                  lst.First().SETSHIFTPRIVATE_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                }
              }
              else
              {
                GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture2", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                  MessageBoxButton.OK, MessageBoxImage.Question);
                return;
              }
            }
            else if (TxtINFRI2.Value != null || TxtOUTFRI2.Value != null)
            {
              GartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2FridayEveryInputAndOutput2", "فیلد ورودی و خروجی شیفت 2 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"),
                MessageBoxButton.OK, MessageBoxImage.Question);
              return;
            }
            else
            {
              // Clears any stored Friday shift 2.
              lst.First().SETSHIFTPRIVATE_INFRI2 = null;
              lst.First().SETSHIFTPRIVATE_OUTFRI2 = null;
            }

            #endregion جمعه

            // The edit path overwrites USID with the current value, so the stored USID reflects
            // the latest save rather than the one that created the row.
            lst.First().USID = ClassDataBaseGartevel7.USID.ToString();
          }
          catch (Exception ex)
          {
            // An exception in the edit path is reported as its message plus a Persian note.
            // Control then continues to SubmitChanges below with whatever assignments had already
            // been made.
            MessageBox.Show(ex.Message + "خطا در ذخیره به  شیفت خصوصی");
          }
        }
        // Reached only when neither branch hit a validation return. It runs the queued insert or
        // the tracked edits. It sits outside both try blocks, so an exception thrown here leaves
        // the handler before the success message.
        db.SubmitChanges();
        // Shown only after SubmitChanges returns. The title is an empty string and only an OK
        // button is offered.
        GartevelMessageBox.Show(Lang.ChangLanguage("Message.SuccessfullySavedSettings", "تنظیمات با موفقیت ذخیره شد"), "", MessageBoxButton.OK);
      }
    }

    #endregion Events
  }
}
