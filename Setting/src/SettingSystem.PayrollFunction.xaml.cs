/*
 * Saves payroll settings from this settings screen, with each button handler writing one named
 * setting as a new row in PayRollSettingSystems. The handlers share one pattern. They open a fresh
 * data context and find the active row for a fixed English name, meaning one whose Recycle is
 * false or null. They mark that row recycled with the current time and user ID, then insert a
 * replacement that links back through SETTINGSYSTEM_RecycleID and submit both changes together.
 * Values come from a checkbox, and for some settings also from text boxes, either turned into a
 * time of day or kept as text.
 */
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSystem.xaml
    /// </summary>
    public partial class SettingSystem : UserControl
    {
        #region Payroll Function

        /// <summary>
        /// محاسبه سنوات روزانه پرسنل بالای یک سال کارکرد
        /// </summary>
        private void btnCalcYearsMore1year_Click(object sender, RoutedEventArgs e)
        {
            // Every failure below, whether from the query, the submit or the message box, ends in
            // the catch, so a failed save shows no success message.
            try
            {
                // A new context is opened on each click and disposed at the end of the using
                // block, so no tracked entities carry over between saves.
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // The active version of a setting is the row with this English name whose
                    // Recycle flag is false or null. FirstOrDefault takes one such row, or null
                    // when the setting has never been saved.
                    var lastdata =
                        (from w in db.PayRollSettingSystems
                         where w.SETTINGSYSTEM_ENGLISHNAME == "CalcYearsMore1year" && (w.SETTINGSYSTEM_Recycle == false
                         || w.SETTINGSYSTEM_Recycle == null)
                         select w).FirstOrDefault();

                    // When no active row exists, nothing is retired and the insert below becomes
                    // the first version of the setting.
                    if (lastdata != null)
                    {
                        // The old row is not deleted but retired. The flag, time and user ID are
                        // set on the tracked entity and only reach the database with the
                        // SubmitChanges below.
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        // USID is read from the static DataBase class, so the retiring user is
                        // whoever that field holds at the moment of the click.
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }

                    // The replacement row carries the new value. Its Recycle fields are not set
                    // here, and the lookup treats a row as active while Recycle is null or false.
                    PayRollSettingSystem p1 = new PayRollSettingSystem();
                    // IsChecked is a nullable bool, so a checkbox in its indeterminate state
                    // stores null rather than false.
                    p1.SETTINGSYSTEM_FLAG = chkCalcYearsMore1year.IsChecked;
                    // Code 1020 and the English name identify this setting. The name must match
                    // the string in the query above, or each save would leave the previous row
                    // active.
                    p1.SETTINGSYSTEM_Code = 1020;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "CalcYearsMore1year";
                    p1.SETTINGSYSTEM_PERSIANNAME = "محاسبه سنوات روزانه برای پرسنل بالای یک سال کارکرد";
                    // RecycleID links the new row to the row it replaces, forming a history chain
                    // in which 0 marks the first version. Saving twice, for example, gives row B
                    // with RecycleID = A.ID, then row C with RecycleID = B.ID.
                    if (lastdata != null)
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    // InsertOnSubmit only queues the row; nothing is written until SubmitChanges.
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    // One SubmitChanges sends both the update of the old row and the insert of the
                    // new one. LINQ to SQL runs them in one transaction by default, so a failure
                    // leaves neither change behind.
                    db.SubmitChanges();
                    // Shown only after the submit returns, with texts looked up by key through
                    // Lang.ChangLanguage.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the shared ClassExceptions handler with an empty second
                // argument, and nothing is retried.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same retire-and-insert pattern as the handler above, for ShowRemainInSaderShodeh with
        /// code 1022, reading chkShowRemainInSaderShode.
        /// </summary>
        private void btnShowRemainInSaderShodeh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // The same active-row rule applies: rows are keyed only by English name, not
                    // by code, and Recycle must be false or null.
                    var lastdata =
                        (from w in db.PayRollSettingSystems
                         where w.SETTINGSYSTEM_ENGLISHNAME == "ShowRemainInSaderShodeh" && (w.SETTINGSYSTEM_Recycle == false
                         || w.SETTINGSYSTEM_Recycle == null)
                         select w).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }

                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    p1.SETTINGSYSTEM_FLAG = chkShowRemainInSaderShode.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1022;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "ShowRemainInSaderShodeh";
                    p1.SETTINGSYSTEM_PERSIANNAME = "نمایش مانده مبلغ شخص در فیش حقوقی";
                    if (lastdata != null)
                    {
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern for CalculateEstelagi with code 1024, reading chkCalculateEstelagi.
        /// </summary>
        private void btnCalculateEstelagi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var lastdata =
                        (from w in db.PayRollSettingSystems
                         where w.SETTINGSYSTEM_ENGLISHNAME == "CalculateEstelagi" && (w.SETTINGSYSTEM_Recycle == false
                         || w.SETTINGSYSTEM_Recycle == null)
                         select w).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }
                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    p1.SETTINGSYSTEM_FLAG = chkCalculateEstelagi.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1024;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "CalculateEstelagi";
                    p1.SETTINGSYSTEM_PERSIANNAME = "مرخصی استعلاجی تا سه روز در ماه برعهده کارفرما باشد";

                    if (lastdata != null)
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern for Calculate_Insurance_Manually with code 1030. The query lists the null
        /// test before the false test, which does not change which rows match.
        /// </summary>
        private void btnCalculateinsurance_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var lastdata =
                        (from a in db.PayRollSettingSystems
                         where a.SETTINGSYSTEM_ENGLISHNAME == "Calculate_Insurance_Manually" && (a.SETTINGSYSTEM_Recycle ==
                         null || a.SETTINGSYSTEM_Recycle == false)
                         select a).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }
                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    p1.SETTINGSYSTEM_FLAG = chkCalculateInsurance.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1030;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "Calculate_Insurance_Manually";
                    p1.SETTINGSYSTEM_PERSIANNAME = "محاسبه حق بیمه در لیست بیمه براساس فیش حقوقی";

                    if (lastdata != null)
                    {
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern for Calculate_Insurance_Only_childernRight with code 1031, reading
        /// chkOnlyChildernRight.
        /// </summary>
        private void btnOnlyChildernRight_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // The lookup string and the name set below are the same literal, and changing
                    // one without the other would leave older rows active.
                    var lastdata =
                        (from a in db.PayRollSettingSystems
                         where a.SETTINGSYSTEM_ENGLISHNAME == "Calculate_Insurance_Only_childernRight" && (a.SETTINGSYSTEM_Recycle ==
                         null || a.SETTINGSYSTEM_Recycle == false)
                         select a).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }
                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    p1.SETTINGSYSTEM_FLAG = chkOnlyChildernRight.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1031;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "Calculate_Insurance_Only_childernRight";
                    p1.SETTINGSYSTEM_PERSIANNAME = "در محاسبه لیست بیمه فقط حق اولاد ،مسکن و خواروبار به عنوان مشمول و غیر مشمول محاسبه گردد";

                    if (lastdata != null)
                    {
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern for Calculate_Tax_From_Base_InsuranceIncomes with code 1032, reading
        /// chkCalculateTax.
        /// </summary>
        private void btnCalculateTax_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var lastdata =
                        (from a in db.PayRollSettingSystems
                         where a.SETTINGSYSTEM_ENGLISHNAME == "Calculate_Tax_From_Base_InsuranceIncomes" && (a.SETTINGSYSTEM_Recycle ==
                         null || a.SETTINGSYSTEM_Recycle == false)
                         select a).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }
                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    p1.SETTINGSYSTEM_FLAG = chkCalculateTax.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1032;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "Calculate_Tax_From_Base_InsuranceIncomes";
                    p1.SETTINGSYSTEM_PERSIANNAME = "محاسبه مالیات براساس پایه حقوق بیمه باشد.";

                    if (lastdata != null)
                    {
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// Rejects any typed text that does not parse as a whole int by marking the event handled,
        /// so the character never reaches the box. Digits pass, while letters, '-' and '.' typed
        /// alone are blocked.
        /// </summary>
        private void txtStartMonth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int k;
            // k only receives the parsed value and is not used afterwards.
            if (!int.TryParse(e.Text, out k))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the earliest accepted morning entry time as setting 1033, storing the hour and
        /// minute in a DateTime whose date part is fixed, so only the hour and minute vary between
        /// saves.
        /// </summary>
        private void btnFirstIncome_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int k = 0;
                // The hour is required, and an unparsable hour shows a message and returns before
                // any database work.
                if (!int.TryParse(txtFirstHour.Text, out k))
                {
                    csGartevelMessageBox.Show("ساعت را درست وارد کنید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                int d = 0;
                // The minute is optional: if it does not parse, d stays 0, so hour "7" with an
                // empty minute box saves 07:00.
                int.TryParse(txtFirstMin.Text, out d);

                // Out-of-range values, such as hour 25 or minute 75, make the DateTime constructor
                // throw ArgumentOutOfRangeException. The catch below passes it to ClassExceptions,
                // so nothing is saved.
                var firstime = new DateTime(1900, 1, 1, k, d, 0);


                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var lastdata =
                        (from a in db.PayRollSettingSystems
                         where a.SETTINGSYSTEM_ENGLISHNAME == "First_INCome_NotAllow_before" && (a.SETTINGSYSTEM_Recycle ==
                         null || a.SETTINGSYSTEM_Recycle == false)
                         select a).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }


                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    // The checkbox decides whether the rule is on, while the time is saved in
                    // SETTINGSYSTEM_DateValue either way.
                    p1.SETTINGSYSTEM_FLAG = chkFirstIncome.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1033;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "First_INCome_NotAllow_before";
                    p1.SETTINGSYSTEM_PERSIANNAME = "ساعت ورود صبح قبل از این ساعت مورد قبول نباشد،حتی در روز های تعطیل برای اضافه کاری تعطیلات";
                    // DateValue is set only by the two time-based settings in this file; the
                    // checkbox-only handlers leave it unset.
                    p1.SETTINGSYSTEM_DateValue = firstime;
                    if (lastdata != null)
                    {
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }

                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves setting 1034, which takes two minute counts: the first becomes a time of day in
        /// DateValue, and the second is kept as text in SHARH.
        /// </summary>
        private void btnEzafekariMoreThan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int k = 0;
                // Both inputs must parse as integers, and either failure shows its own message and
                // returns before the database is opened.
                if (!int.TryParse(txtEzafekariMoreThan.Text, out k))
                {
                    csGartevelMessageBox.Show("دقیقه1 را درست وارد کنید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                int k2 = 0;
                if (!int.TryParse(txtEzafekari_KasrShavad.Text, out k2))
                {
                    csGartevelMessageBox.Show("دقیقه2 را درست وارد کنید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var lastdata =
                        (from a in db.PayRollSettingSystems
                         where a.SETTINGSYSTEM_ENGLISHNAME == "Ezafekari_Vacation_MoreThan" && (a.SETTINGSYSTEM_Recycle ==
                         null || a.SETTINGSYSTEM_Recycle == false)
                         select a).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }

                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    p1.SETTINGSYSTEM_FLAG = chkEzafekariMoreThan.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1034;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "Ezafekari_Vacation_MoreThan";
                    p1.SETTINGSYSTEM_PERSIANNAME = "اضافه کاری تعطیلات بیش از n ساعت ، yساعت کسر شود";
                    // Minutes are split into hours and minutes: 150 gives r1 = 2 and 150 % 60 =
                    // 30, so 02:30. From 1440 upward r1 reaches 24, and negative input gives
                    // negative parts; both make the constructor throw and end in the catch.
                    var r1 = k / 60;
                    p1.SETTINGSYSTEM_DateValue = new DateTime(1900, 1, 1, r1, k % 60, 0);
                    // Only the raw text of the second box is stored, and k2 serves just to check
                    // that this text parses.
                    p1.SETTINGSYSTEM_SHARH = txtEzafekari_KasrShavad.Text;

                    if (lastdata != null)
                    {
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }

                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnKasr_nahari_for_leave_absent_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Same pattern for CalcMashmolBime_with_RozKarkard with code 1037, reading
        /// chk31DaysForBime.
        /// </summary>
        private void btn31DaysForBime_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var lastdata =
                        (from a in db.PayRollSettingSystems
                         where a.SETTINGSYSTEM_ENGLISHNAME == "CalcMashmolBime_with_RozKarkard" && (a.SETTINGSYSTEM_Recycle ==
                          null || a.SETTINGSYSTEM_Recycle == false)
                         select a).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                    }
                    PayRollSettingSystem p1 = new PayRollSettingSystem();

                    p1.SETTINGSYSTEM_FLAG = chk31DaysForBime.IsChecked;
                    p1.SETTINGSYSTEM_Code = 1037;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "CalcMashmolBime_with_RozKarkard";
                    p1.SETTINGSYSTEM_PERSIANNAME = "محاسبه ایتم های حکم مشمول بیمه بر اساس تعداد روز  کارکرد.";

                    if (lastdata != null)
                    {
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enables the dirkard-efficiency input and its button, clears and disables the two absent
        /// inputs along with their buttons, and unchecks rdoAbsentinmonth, so only this mode stays
        /// editable.
        /// </summary>
        private void rdoDirkardEfficence_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtAbsentEfficencyMinute.Text = "";
                txtAbsentinmonth.Text = "";
                txtDirkardEfficent.IsEnabled = true;
                btnDirkardEfficence.IsEnabled = true;
                txtAbsentEfficencyMinute.IsEnabled = false;
                btnSaveAbsentefficency.IsEnabled = false;
                btnSaveAbsentinmonth.IsEnabled = false;
                txtAbsentinmonth.IsEnabled = false;
                rdoAbsentinmonth.IsChecked = false;
            }
            catch (Exception ex)
            {
                // Errors here show the raw exception message in a plain MessageBox instead of
                // going through ClassExceptions.
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Runs the two saves one after the other. SaveDirkardEfficence catches its own exceptions,
        /// so a failure there still lets SaveAbsentEffiencey run.
        /// </summary>
        private void btnDirkardEfficence_Click(object sender, RoutedEventArgs e)
        {
            SaveDirkardEfficence();
            SaveAbsentEffiencey();
        }


        /// <summary>
        /// Saves setting 1038 with the same retire-and-insert pattern as the handlers above, but
        /// derives the flag from the text box and writes log entries around the change.
        /// </summary>
        void SaveDirkardEfficence()
        {
            try
            {
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var lastdata =
                        (from w in db.PayRollSettingSystems where w.SETTINGSYSTEM_ENGLISHNAME == "DirkardEfficency" &&
                         (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null) select w).FirstOrDefault();

                    if (lastdata != null)
                    {
                        lastdata.SETTINGSYSTEM_Recycle = true;
                        lastdata.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        lastdata.SETTINGSYSTEM_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                        // Logs code 1641 with the retired row's ID; this call is made before
                        // SubmitChanges, while the retirement is still only pending in the
                        // context.
                        new ClassSettings().SaveLog(1641, lastdata.ID, null, null, null, null, null);
                    }

                    PayRollSettingSystem p1 = new PayRollSettingSystem();
                    p1.SETTINGSYSTEM_Code = 1038;
                    p1.SETTINGSYSTEM_ENGLISHNAME = "DirkardEfficency";
                    // The Persian name comes through Lang.ChangLanguage, so the stored text is
                    // whatever that lookup returns at save time.
                    p1.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.DirkardEfficency", "با انتخاب این گزینه تاخیر به اندازه وارد شده  بی اثر می باشد");
                    // The trimmed text is kept as the value in SHARH, and no numeric parsing is
                    // done on it here.
                    p1.SETTINGSYSTEM_SHARH = txtDirkardEfficent.Text.Trim();
                    // Empty text or exactly "0" turns the rule off. Any other text, such as "5",
                    // stores flag true with SHARH "5".
                    if (txtDirkardEfficent.Text == "0" || txtDirkardEfficent.Text == "")
                    {
                        p1.SETTINGSYSTEM_FLAG = false;
                    }
                    else
                    {
                        p1.SETTINGSYSTEM_FLAG = true;
                    }
                    if (lastdata != null)
                        p1.SETTINGSYSTEM_RecycleID = lastdata.ID;
                    else
                    {
                        p1.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(p1);
                    db.SubmitChanges();
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"),
                 Lang.ChangLanguage("Header.Message", "پیام"),
                 MessageBoxButton.OK, MessageBoxImage.None);

                    // After the submit, a second log entry records the new row's ID: code 1642
                    // when it replaced an earlier row, or 1640 when it is the first version.
                    if (lastdata != null)
                    {
                        new ClassSettings().SaveLog(1642, p1.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, p1.ID, null, null, null, null, null);
                    }
                }


            }
            catch (Exception ex)
            {
                // Failures show the exception message and return normally, so
                // btnDirkardEfficence_Click goes on to the next save.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
