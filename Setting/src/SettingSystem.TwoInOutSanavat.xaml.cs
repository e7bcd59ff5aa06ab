/*
 * Saves payroll system settings from this control's inputs into the PayRollSettingSystems table,
 * with one click handler per setting and two text-change handlers that cap the lunch-break hour
 * and minute boxes. Each save handler opens its own data context and finds the current row for a
 * fixed English name. It flags that row as recycled, inserts a new row linked to it through
 * RecycleID, submits both, shows a success message and writes audit logs through
 * ClassSettings.SaveLog. The handlers share no state except the controls and the static connection
 * string and USID on ClassDataBaseGartevel7.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using SharedDLL.GartevelMessageBox;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSystem.xaml
    /// </summary>
    public partial class SettingSystem : UserControl
    {
        /// <summary>
        /// Saves the state of chkoverInBon as setting code 1017 under the name "overInBon". The
        /// flag is given IsChecked, which is a nullable bool in WPF, so no conversion to true or
        /// false happens here.
        /// </summary>
        private void btnoverInBon_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new data context is created for each click and disposed by the using block.
                // The row read and the row inserted are tracked only for this single save.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Finds the current row for this setting by its English name. Only the first
                    // match is archived, so if more than one current row exists, the others stay
                    // current.
                    PayRollSettingSystem item = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "overInBon" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (item != null)
                    {
                        // Rather than being updated in place, the current row is archived: it is
                        // flagged as recycled with the time and the user who did it, and a new row
                        // is inserted below. Only rows whose recycle flag is false or null count
                        // as current.
                        item.SETTINGSYSTEM_Recycle = true;
                        // DateTime.Now is the local clock of the machine running the program.
                        item.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        // The user id comes from the static USID on ClassDataBaseGartevel7.
                        // Whatever value it holds at the moment of the click is what gets recorded
                        // against the archived row.
                        item.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        // Log 1641 records the archiving of the old row. Its ID already exists, so
                        // it can be logged before the submit. It is written even if the submit
                        // later fails.
                        new ClassSettings().SaveLog(1641, item.ID, null, null, null, null, null);
                    }
                    // The new row leaves SETTINGSYSTEM_Recycle unset. Its default, false or null,
                    // is exactly what the lookup above treats as current, so this row is the one
                    // found on the next save.
                    PayRollSettingSystem item2 = new PayRollSettingSystem();
                    // Each handler pairs its own code with its own English name: 1017, 1021, 1023,
                    // 1025, 1026, 1027 and 1028. The lookup matches on the name only, so the name
                    // here and the name in the query must stay the same string.
                    item2.SETTINGSYSTEM_Code = 1017;
                    item2.SETTINGSYSTEM_ENGLISHNAME = "overInBon";
                    // The stored name is whatever Lang.ChangLanguage returns for this key at save
                    // time. The Persian text is passed as its second argument.
                    item2.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.TheTotalAmountOvertimeOvertimeVacationDisplayBox", "مجموع مبلغ اضافه کاری، اضافه کاری تعطیلات وبن در کادر بن نمایش داده شود");
                    item2.SETTINGSYSTEM_FLAG = chkoverInBon.IsChecked;

                    // RecycleID chains each version back to the row it replaces, and 0 marks the
                    // first version. For example, if row 15 was current, the new row gets
                    // RecycleID 15 and row 15 is flagged as recycled.
                    if (item != null)
                        item2.SETTINGSYSTEM_RecycleID = item.ID;
                    else
                    {
                        item2.SETTINGSYSTEM_RecycleID = 0;
                    }
                    // InsertOnSubmit only queues the row in the context. Nothing reaches the
                    // database until SubmitChanges.
                    db.PayRollSettingSystems.InsertOnSubmit(item2);

                    // One SubmitChanges writes the archived old row and the new row together, so
                    // if it throws, neither change is saved. item2.ID is only filled in after this
                    // call, which is why the logs that use item2.ID come after it.
                    db.SubmitChanges();
                    // The success message is shown before the 1642 or 1640 log is written. If that
                    // log call throws, the catch below reports the error after the user has
                    // already been told that the save worked.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    // Log 1642 marks a replacement of an existing setting, and 1640 marks the
                    // first time this setting is saved. Both need the identity assigned by
                    // SubmitChanges above.
                    if (item != null)
                    {
                        new ClassSettings().SaveLog(1642, item2.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, item2.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception here, from the query, the submit or a log call, is shown only as
                // its message text. A 1641 log written before a failed submit stays written.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the state of chkflowYearLeavAndYears as setting code 1021 under the name
        /// "flowYearLeavAndYears", using the same archive-then-insert steps as the handler above.
        /// </summary>
        private void btnflowYearLeavAndYears_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The lookup matches by English name and current status only, and takes the
                    // first match.
                    PayRollSettingSystem item = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (item != null)
                    {
                        // Marking the old row as recycled only changes the tracked entity. The
                        // database sees the change at the submit below.
                        item.SETTINGSYSTEM_Recycle = true;
                        item.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        item.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, item.ID, null, null, null, null, null);
                    }
                    PayRollSettingSystem item2 = new PayRollSettingSystem();
                    item2.SETTINGSYSTEM_Code = 1021;
                    item2.SETTINGSYSTEM_ENGLISHNAME = "flowYearLeavAndYears";
                    item2.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.CalculatingSeverancePayAndVacationTheYear", "محاسبه سنوات و مرخصی از سال جاری");
                    // The nullable IsChecked value is stored directly as the flag.
                    item2.SETTINGSYSTEM_FLAG = chkflowYearLeavAndYears.IsChecked;

                    // Links the new version to the row it replaces, or uses 0 when this setting
                    // has no current row.
                    if (item != null)
                        item2.SETTINGSYSTEM_RecycleID = item.ID;
                    else
                    {
                        item2.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(item2);

                    // Same archive-then-insert sequence as the other settings: both changes are
                    // committed in one submit, and the log that needs the new ID is written after
                    // it.
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (item != null)
                    {
                        new ClassSettings().SaveLog(1642, item2.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, item2.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in this handler are shown as their message text in a plain message box.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the state of chkPayFromBill as setting code 1023 under the name "PayFromBill",
        /// with the same lookup, archive, insert and log sequence.
        /// </summary>
        private void btnPayFromBill_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Only the first current row with this name is found and archived.
                    PayRollSettingSystem item = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayFromBill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (item != null)
                    {
                        item.SETTINGSYSTEM_Recycle = true;
                        item.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        item.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, item.ID, null, null, null, null, null);
                    }
                    PayRollSettingSystem item2 = new PayRollSettingSystem();
                    item2.SETTINGSYSTEM_Code = 1023;
                    item2.SETTINGSYSTEM_ENGLISHNAME = "PayFromBill";
                    item2.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.PayBalancePayStubs", "پرداخت مانده از فیش حقوقی");
                    // The check box state is copied as a nullable bool.
                    item2.SETTINGSYSTEM_FLAG = chkPayFromBill.IsChecked;

                    // RecycleID is the previous row's ID, or 0 when this is the first saved
                    // version.
                    if (item != null)
                        item2.SETTINGSYSTEM_RecycleID = item.ID;
                    else
                    {
                        item2.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(item2);

                    // Commits the archived row and the new row together. The new ID used by the
                    // logs below exists only after this call.
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (item != null)
                    {
                        new ClassSettings().SaveLog(1642, item2.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, item2.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported by its message text only.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves setting code 1025, "TwoInOutBetween". It stores the check box flag together with a
        /// lunch-break duration built from the hour and minute boxes, and it saves nothing when
        /// both boxes are empty.
        /// </summary>
        private void btnSaveTwoInOutBetweenHour_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Saving needs at least one of hour or minute. Whichever field is empty is
                    // stored as "00".
                    if (txtTwoInOutBetweenHour.Text.Trim() != "" || txtTwoInOutBetweenmin.Text.Trim() != "")
                    {
                        // The current row is read before the padding work but is flagged as
                        // recycled only afterwards. Both changes still go to the database in the
                        // one submit.
                        PayRollSettingSystem item = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "TwoInOutBetween" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        // SSHm holds the minute part and SSH the hour part. Both start as "00", so
                        // a field left empty contributes "00".
                        string SSHm = "00";
                        string SSH = "00";
                        // The nested branches cover three cases: both hour and minute given, only
                        // the hour given, or only the minute given. The case where both are empty
                        // is already excluded by the check above.
                        if (txtTwoInOutBetweenHour.Text.Trim() != "")
                        {
                            if (txtTwoInOutBetweenmin.Text.Trim() != "")
                            {
                                // A single character is padded with a leading zero, so "5" becomes
                                // "05". Longer input is taken as trimmed, without any change.
                                if (txtTwoInOutBetweenmin.Text.Trim().Length == 1)
                                {
                                    SSHm = "0" + txtTwoInOutBetweenmin.Text.Trim();
                                }
                                else
                                {
                                    SSHm = txtTwoInOutBetweenmin.Text.Trim();
                                }
                                // The hour is padded the same way as the minute, so "7" becomes
                                // "07".
                                if (txtTwoInOutBetweenHour.Text.Trim().Length == 1)
                                {
                                    SSH = "0" + txtTwoInOutBetweenHour.Text.Trim();
                                }
                                else
                                {
                                    SSH = txtTwoInOutBetweenHour.Text.Trim();
                                }
                            }
                            else
                            {
                                // The hour alone is padded here, and the minute stays "00".
                                if (txtTwoInOutBetweenHour.Text.Trim().Length == 1)
                                {
                                    SSH = "0" + txtTwoInOutBetweenHour.Text.Trim();
                                }
                                else
                                {
                                    SSH = txtTwoInOutBetweenHour.Text.Trim();
                                }
                            }
                        }
                        else
                        {
                            // With no hour entered, only the minute is padded, and the hour stays
                            // "00".
                            if (txtTwoInOutBetweenmin.Text.Trim() != "")
                            {
                                if (txtTwoInOutBetweenmin.Text.Trim().Length == 1)
                                {
                                    SSHm = "0" + txtTwoInOutBetweenmin.Text.Trim();
                                }
                                else
                                {
                                    SSHm = txtTwoInOutBetweenmin.Text.Trim();
                                }
                            }
                        }
                        // Archiving happens only after the text has been composed, but it is still
                        // before any database write.
                        if (item != null)
                        {
                            item.SETTINGSYSTEM_Recycle = true;
                            item.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                            item.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                            new ClassSettings().SaveLog(1641, item.ID, null, null, null, null, null);
                        }
                        PayRollSettingSystem item2 = new PayRollSettingSystem();
                        item2.SETTINGSYSTEM_Code = 1025;
                        item2.SETTINGSYSTEM_ENGLISHNAME = "TwoInOutBetween";
                        item2.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.LunchBetweenLogOut", "ساعت ناهاری بین دو ورود خروج");
                        // The stored value is the hour and minute joined as two two-digit parts.
                        // For example, hour "7" and minute "5" give "0705", hour "12" alone gives
                        // "1200", and minute "30" alone gives "0030". Entries longer than two
                        // characters are kept as typed, so the result is not always four
                        // characters.
                        item2.SETTINGSYSTEM_SHARH = SSH + SSHm;
                        // The check box state is saved alongside the duration in the same row.
                        item2.SETTINGSYSTEM_FLAG = chkTwoInOutBetween.IsChecked;

                        // Links the new row to the row it replaces, or uses 0 when this is the
                        // first save.
                        if (item != null)
                            item2.SETTINGSYSTEM_RecycleID = item.ID;
                        else
                        {
                            item2.SETTINGSYSTEM_RecycleID = 0;
                        }
                        db.PayRollSettingSystems.InsertOnSubmit(item2);
                        // Commits the archived row and the new row together. item2.ID is available
                        // only after this call.
                        db.SubmitChanges();
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                        if (item != null)
                        {
                            new ClassSettings().SaveLog(1642, item2.ID, null, null, null, null, null);
                        }
                        else
                        {
                            new ClassSettings().SaveLog(1640, item2.ID, null, null, null, null, null);
                        }
                    }
                    else
                    {
                        // If both fields are empty, nothing is archived or written.
                        csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheMinutesOrHours", "لطفا دقیقه یا ساعت را وارد کنید"), "", System.Windows.MessageBoxButton.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in this handler are shown as their message text.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on every edit of the hour box. A value above 23 is rewritten to 23 before the save
        /// handler reads it.
        /// </summary>
        private void txtTwoInOutBetweenHour_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // An empty box is skipped, so clearing the field does not throw.
                if (txtTwoInOutBetweenHour.Text.Trim() != "")
                {
                    // Values above 23 are clamped to 23. Text that is not a whole number makes
                    // int.Parse throw, which is caught below, so the text box keeps that text and
                    // the save handler pads it as it stands.
                    if (int.Parse(txtTwoInOutBetweenHour.Text.Trim()) > 23)
                    {
                        // Setting Text raises TextChanged again. The second call parses "23",
                        // finds it within range and changes nothing.
                        txtTwoInOutBetweenHour.Text = "23";
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure goes to the shared exception handler and leaves the text as the
                // user typed it.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs on every edit of the minute box. It caps numeric input at 59 so the saved minute
        /// part stays within one hour when the text is numeric.
        /// </summary>
        private void txtTwoInOutBetweenmin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Empty text is skipped, so clearing the box raises no exception.
                if (txtTwoInOutBetweenmin.Text.Trim() != "")
                {
                    // Values above 59 are clamped to 59. Non-numeric text throws in int.Parse, is
                    // handled below and stays in the box unchanged.
                    if (int.Parse(txtTwoInOutBetweenmin.Text.Trim()) > 59)
                    {
                        // This assignment raises TextChanged once more. That call sees 59 and
                        // stops.
                        txtTwoInOutBetweenmin.Text = "59";
                    }
                }
            }
            catch (Exception ex)
            {
                // Non-numeric minute text is passed to the shared exception handler here.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves setting code 1026, "SanavatRounding". The flag is false when the round-down radio
        /// button is checked and true when the round-up radio button is checked.
        /// </summary>
        private void btnSanavatRounding_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The current rounding row is found by name and then archived before the new
                    // choice is inserted.
                    PayRollSettingSystem item = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "SanavatRounding" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (item != null)
                    {
                        item.SETTINGSYSTEM_Recycle = true;
                        item.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        item.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, item.ID, null, null, null, null, null);
                    }
                    // The flag is set before the code and names, but the order does not matter
                    // because nothing is written until the submit.
                    PayRollSettingSystem item2 = new PayRollSettingSystem();

                    // If neither radio button is checked, SETTINGSYSTEM_FLAG keeps the default
                    // value of a new entity.
                    if (rdoSanavatRoundingdown.IsChecked == true)
                    {
                        item2.SETTINGSYSTEM_FLAG = false;
                    }
                    else if (rdoSanavatRoundingup.IsChecked == true)
                    {
                        item2.SETTINGSYSTEM_FLAG = true;
                    }
                    // Code 1026 pairs with the name "SanavatRounding" in the lookup above.
                    item2.SETTINGSYSTEM_Code = 1026;
                    item2.SETTINGSYSTEM_ENGLISHNAME = "SanavatRounding";
                    item2.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.RoundedUpDownDayAnnualCalculation", "رند کردن روز سنوات در محاسبه آن به بالا یا پایین");

                    // Chains the new version to the archived row, or uses 0 for the first version.
                    if (item != null)
                        item2.SETTINGSYSTEM_RecycleID = item.ID;
                    else
                    {
                        item2.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(item2);

                    // Commits both rows. The log that follows needs the ID generated by this
                    // submit.
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (item != null)
                    {
                        new ClassSettings().SaveLog(1642, item2.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, item2.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Here errors go to the shared exception handler rather than a plain message box,
                // as they do in the two handlers below.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves setting code 1027, "TwoInOutBetweenMashmolall", from chkTwoInOutBetweenAll, using
        /// the same archive, insert and log sequence as the other handlers.
        /// </summary>
        private void btnSaveTwoInOutBetweenHourAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Finds the first current row with this name. It is archived only if it
                    // exists.
                    PayRollSettingSystem item = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "TwoInOutBetweenMashmolall" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (item != null)
                    {
                        item.SETTINGSYSTEM_Recycle = true;
                        item.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        item.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, item.ID, null, null, null, null, null);
                    }
                    PayRollSettingSystem item2 = new PayRollSettingSystem();
                    item2.SETTINGSYSTEM_Code = 1027;
                    item2.SETTINGSYSTEM_ENGLISHNAME = "TwoInOutBetweenMashmolall";
                    // This name is a fixed literal and is not passed through Lang.ChangLanguage,
                    // so it is stored in Persian whatever the interface language.
                    item2.SETTINGSYSTEM_PERSIANNAME = "ساعت ناهاری بین ورود و خروج مشمول دیرکرد و تعجیل نیز باشد";
                    // The check box state is stored as a nullable bool.
                    item2.SETTINGSYSTEM_FLAG = chkTwoInOutBetweenAll.IsChecked;

                    if (item != null)
                        item2.SETTINGSYSTEM_RecycleID = item.ID;
                    else
                    {
                        item2.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(item2);
                    // Commits both rows in one submit before logging with the new ID.
                    db.SubmitChanges();
                    // This handler uses the WPF MessageBox with fixed Persian text and the
                    // RightAlign option, not csGartevelMessageBox. The message is still shown
                    // before the final log is written.
                    MessageBox.Show("ثبت انجام شد", "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.RightAlign);
                    if (item != null)
                    {
                        new ClassSettings().SaveLog(1642, item2.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, item2.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures go to the shared exception handler and are not shown as a plain
                // message.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves setting code 1028, "DirkardJarimeh". It stores the penalty check box and the
        /// per-minute fee text in one new row that replaces the current one.
        /// </summary>
        private void btnSaveDirkardJarimeh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The lookup by name decides whether this save archives an earlier version and
                    // logs 1642, or logs 1640 for a first save.
                    PayRollSettingSystem item = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "DirkardJarimeh" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (item != null)
                    {
                        item.SETTINGSYSTEM_Recycle = true;
                        item.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        item.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, item.ID, null, null, null, null, null);
                    }
                    PayRollSettingSystem item2 = new PayRollSettingSystem();
                    item2.SETTINGSYSTEM_Code = 1028;
                    item2.SETTINGSYSTEM_ENGLISHNAME = "DirkardJarimeh";
                    item2.SETTINGSYSTEM_PERSIANNAME = "محاسبه جریمه برای دیرکرد";
                    // The fee is stored exactly as typed, without Trim or parsing.
                    // SETTINGSYSTEM_SHARH therefore holds text here, as it does for the
                    // lunch-break duration.
                    item2.SETTINGSYSTEM_SHARH = txtDirkardJarimehfeePerMin.Text;
                    // The check box flag and the fee are saved together in the same row.
                    item2.SETTINGSYSTEM_FLAG = chkDirkardJarimeh.IsChecked;

                    // RecycleID points back to the archived row, or is 0 when no current row
                    // existed.
                    if (item != null)
                        item2.SETTINGSYSTEM_RecycleID = item.ID;
                    else
                    {
                        item2.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(item2);
                    // Commits both rows in one submit before logging with the new ID.
                    db.SubmitChanges();
                    // The success message is a fixed Persian string shown through the WPF
                    // MessageBox, the same as in the previous handler.
                    MessageBox.Show("ثبت انجام شد", "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.RightAlign);
                    if (item != null)
                    {
                        new ClassSettings().SaveLog(1642, item2.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, item2.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here also go to the shared exception handler.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
