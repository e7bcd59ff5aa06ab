/*
 * Shows one Persian calendar year as twelve month controls and keeps the public holiday table
 * behind it, adding or removing Fridays, Thursdays and a fixed set of official dates on request.
 * The year comes from payroll configuration row 1, which also locks the year picker, or else from
 * the combo box. LoadDateCalender queues CheckNextNumber on the dispatcher; each call adds one
 * month, then queues the next, driven by the shared countermt counter. Every insert, delete and
 * count opens its own LINQ to SQL context, and Calculate_W_HO recomputes the holiday and work-day
 * labels after the last month and after each change. The fields datenow, startyear, Endyear and
 * yearselect are shared between these methods, so the order in which they run decides which year
 * they act on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DataBase;
using System.Globalization;
using System.Windows.Threading;
using Standard.Class;
using SharedDLL;
using SharedDLL.GartevelMessageBox;

namespace Standard
{
    /// <summary>
    /// Interaction logic for StandardHoliday.xaml
    /// </summary>
    public partial class StandardHoliday : UserControl
    {
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        /// <summary>
        /// Persian year used for holidays. It is 0 until set from config row 1 or from the combo
        /// box, and CheckNextNumber builds nothing while it is 1 or less and no year is picked.
        /// </summary>
        int yearselect = 0;
        /// <summary>
        /// Gregorian date whose Persian year the calendar shows. It keeps its start value,
        /// DateTime.Now, when the selection matches none of the known years.
        /// </summary>
        DateTime myDate = DateTime.Now;
        /// <summary>
        /// Day count shown on load, before Calculate_W_HO replaces it with the length of the
        /// current Persian year.
        /// </summary>
        int numofday = 365;
        int numofFormalHoliday = 0;
        int numofCompHoliday = 0;
        public List<String> My_Added_Array = new List<String>();
        public List<String> My_Deleted_Array = new List<String>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();


        public StandardHoliday()
        {
            InitializeComponent();

        }

        #region funcGetctrl
        // This function get controll for main to Children
        // define Name of Controll that you want add into ur collection, wit type T 
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            // Walks the visual tree depth-first and lazily. Each matching child is yielded before
            // its own descendants, so a match nested inside another match is returned too; a null
            // root yields nothing.
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // CheckNextNumber treats index 0 as no choice, so after load a year comes only
                    // from the configuration row.
                    cmbYear.SelectedIndex = 0;

                    foreach (Label item in FindVisualChildren<Label>(CalGrid))
                    {
                        item.Width = item.Height = 20;
                    }

                    // Row 1 of PayRollConfigs holds the saved holiday year. Once a value above 1
                    // is stored, the year is fixed: the picker and the save button are disabled
                    // and yearselect takes that value.
                    PayRollConfig PayRollConfig = Context.PayRollConfigs.Where(w => w.PayRollConfig_ID == 1).FirstOrDefault();
                    if (PayRollConfig != null && PayRollConfig.PayRollConfig_Value > 1)
                    {
                        cmbYear.IsEnabled = false;
                        btnSave.IsEnabled = false;
                        yearselect = PayRollConfig.PayRollConfig_Value ?? 1395;
                    }
                    else
                    {
                        cmbYear.IsEnabled = true;
                        btnSave.IsEnabled = true;
                    }
                    // Any saved holiday row means the user's own settings are in use, so the
                    // default checkbox is cleared.
                    List<PayRollVacationsPublic> checkvacation = Context.PayRollVacationsPublics.Select(vac => vac).ToList();
                    if (checkvacation.Count() > 0) CbDefualt.IsChecked = false;

                    // Placeholder figures from the fields: 365 − (0 + 0) = 365 work days until
                    // Calculate_W_HO runs.
                    LblAllDayOfYear.Content = numofday.ToString();
                    LblNumWorkDay.Content = Convert.ToString(numofday - (numofCompHoliday + numofFormalHoliday));

                    LoadDateCalender();
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "");
            }
        }

        private void CbDefualt_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void CbDefualt_Click(object sender, RoutedEventArgs e)
        {
            // Restoring defaults wipes the whole holiday table, inserts every Friday of yearselect
            // and the ten fixed official dates, then rebuilds the calendar. Answering No only
            // clears the checkbox.
            if (csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.WouldYouLikeYourSettingsBackDefault", "آیا مایلید تنظیمات شما به حالت پیش فرض برگردد؟"), "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                try
                {
                    using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {

                        List<PayRollVacationsPublic> vacc = Context.PayRollVacationsPublics.ToList();

                        // Removes every row, whatever its year or description.
                        Context.PayRollVacationsPublics.DeleteAllOnSubmit(vacc);
                        Context.SubmitChanges();

                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message + "خطا در خذف از set shift public");

                }
                // fridayholidatesave must run before defultload. It sets the shared datenow that
                // defultload takes its year from, and defultload skips Friday dates so they are
                // not stored twice.
                fridayholidatesave();
                defultload();
                LoadDateCalender();

            }
            else
                CbDefualt.IsChecked = false;
        }
        private static void RemoveMonths(params Panel[] grids)
        {
            // ToList takes a snapshot, so removing from Children does not alter the collection
            // being enumerated. Only UCvacation children are removed; other children of each panel
            // stay.
            foreach (Panel grid in grids)
                foreach (UCvacation old in grid.Children.OfType<UCvacation>().ToList())
                    grid.Children.Remove(old);
        }

        public delegate void NextPrimeDelegate();

        private void port_DataReceived()
        {
            // Queues the first month step rather than running it, so the caller finishes first.
            // Later steps queue themselves at SystemIdle priority so the UI can render between
            // months.
            scrollViewer1.Dispatcher.BeginInvoke(
                   DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));

        }
        /// <summary>
        /// Month (1 to 12) that the next CheckNextNumber call builds; 13 or more stops the chain.
        /// LoadDateCalender resets it to 1.
        /// </summary>
        int countermt = 1;
        bool continueCalculating = false;
        int countyearsdays = 0;
        /// <summary>
        /// Year bounds shared by Calculate_W_HO and the Friday and Thursday save methods, each of
        /// which overwrites them before use.
        /// </summary>
        DateTime datenow = new DateTime();
        DateTime startyear = new DateTime();
        DateTime Endyear = new DateTime();
        DateTime datecount = new DateTime();
        public void CheckNextNumber()
        {
            // Each call builds one month and queues the next call, so the twelve months are added
            // across twelve dispatcher turns.
            if (countermt > 12)
                return;
            // Nothing is built until a year is picked (index above 0) or stored in config
            // (yearselect above 1).
            if (cmbYear.SelectedIndex > 0 || yearselect > 1)
            {

                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    PayRollConfig PayRollConfig = new PayRollConfig();
                    // Every step re-reads config row 1 and saves it. An existing row takes the
                    // picked year, and a missing row is created with ID 1; with no pick, an
                    // existing value stays as it is. This runs once per month step.
                    PayRollConfig = Context.PayRollConfigs.Where(w => w.PayRollConfig_ID == 1).FirstOrDefault();
                    if (PayRollConfig != null && cmbYear.SelectedIndex > 0)
                    {
                        PayRollConfig.PayRollConfig_Value = int.Parse((cmbYear.SelectedItem as ComboBoxItem).Content.ToString());
                    }
                    else if (PayRollConfig == null)
                    {
                        PayRollConfig db = new PayRollConfig();
                        db.PayRollConfig_ID = 1;
                        db.PayRollConfig_Name = "تاریخ سال شروع تعطیلات";
                        db.PayRollConfig_Value = int.Parse((cmbYear.SelectedItem as ComboBoxItem).Content.ToString());
                        Context.PayRollConfigs.InsertOnSubmit(db);
                    }
                    Context.SubmitChanges();
                    // When the picker has a selection, yearselect follows it, so later steps and
                    // the save methods use the picked year.
                    if (cmbYear.SelectedIndex > 0)
                        yearselect = int.Parse((cmbYear.SelectedItem as ComboBoxItem).Content.ToString());




                }


                // Picker indices 1 to 5 and stored years 1395 to 1399 each select a fixed
                // Gregorian timestamp, one year apart. Any other value leaves myDate unchanged.
                if (cmbYear.SelectedIndex == 1 || yearselect == 1395)
                {
                    myDate = DateTime.ParseExact("2017-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);

                }

                else if (cmbYear.SelectedIndex == 2 || yearselect == 1396)
                {
                    myDate = DateTime.ParseExact("2018-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);


                }
                else if (cmbYear.SelectedIndex == 3 || yearselect == 1397)
                {
                    myDate = DateTime.ParseExact("2019-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);

                }
                else if (cmbYear.SelectedIndex == 4 || yearselect == 1398)
                {
                    myDate = DateTime.ParseExact("2020-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);

                }
                else if (cmbYear.SelectedIndex == 5 || yearselect == 1399)
                {
                    myDate = DateTime.ParseExact("2021-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);

                }


                {
                    // This local datenow hides the field of the same name, so building the
                    // calendar leaves the field used by Calculate_W_HO and defultload untouched.
                    DateTime datenow = DTconvert.ConvertDateTimeEnglishToPersian(myDate);
                    System.Globalization.PersianCalendar psnYear = new System.Globalization.PersianCalendar();
                    int yearnow = psnYear.GetYear(datenow);
                    // فروردین
                    if (countermt == 1)
                    {
                        // Month 1 starts a rebuild, so months from any earlier build are removed
                        // first and the panels do not stack duplicates.
                        RemoveMonths(FarGrid, OrdGrid, KhorGrid, TirGrid, MordGrid, ShahrivGrid, MehrGrid, AbanGrid, AzarGrid, DeyGrid, BahGrid, EsfGrid);
                        // The start date is parsed from "year/1/1" text with the current culture,
                        // so how the Persian year number is read depends on that culture.
                        DateTime startingDate = DateTime.Parse(yearnow + "/" + "1" + "/" + "1");
                        // The first six months get 31 days each.
                        UCvacation f1 = new UCvacation(this, startingDate, 31);
                        FarGrid.Children.Add(f1);
                        // Queues the next month step at idle priority; countermt is raised below
                        // before it runs.
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));

                    }
                    // اردیبشت
                    else if (countermt == 2)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 2 + "/" + 1), 31);
                        OrdGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));


                    }
                    // خرداد
                    else if (countermt == 3)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 3 + "/" + 1), 31);
                        KhorGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));

                    }
                    // تیر
                    else if (countermt == 4)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 4 + "/" + 1), 31);
                        TirGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));
                    }
                    // مرداد
                    else if (countermt == 5)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 5 + "/" + 1), 31);
                        MordGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));

                    }
                    // شهریور
                    else if (countermt == 6)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 6 + "/" + 1), 31);
                        ShahrivGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));

                    }
                    // مهر
                    else if (countermt == 7)
                    {
                        // From the seventh month on, the length drops to 30 days.
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 7 + "/" + 1), 30);
                        MehrGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));

                    }
                    // ⁄آبان
                    else if (countermt == 8)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 8 + "/" + 1), 30);
                        AbanGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));
                    }
                    // آذر

                    else if (countermt == 9)
                    {

                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 9 + "/" + 1), 30);
                        AzarGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));

                    }
                    // دی
                    else if (countermt == 10)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 10 + "/" + 1), 30);
                        DeyGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));
                    }
                    // بهمن
                    else if (countermt == 11)
                    {
                        UCvacation ucv = new UCvacation(this, DateTime.Parse(yearnow + "/" + 11 + "/" + 1), 30);
                        BahGrid.Children.Add(ucv);
                        CalGrid.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));

                    }
                    // اسفند
                    else if (countermt == 12)
                    {
                        DateTime endyear = DTconvert.GetyearEnd(datenow);
                        // The last month has 30 days in a Persian leap year and 29 otherwise. For
                        // example, a common year totals 6×31 + 5×30 + 29 = 365.
                        if (psnYear.IsLeapYear(yearnow) == true)
                        {
                            UCvacation f1 = new UCvacation(this, DateTime.Parse(yearnow + "/" + 12 + "/" + 1), 30);
                            EsfGrid.Children.Add(f1);
                        }
                        else if (psnYear.IsLeapYear(yearnow) == false)
                        {
                            UCvacation f1 = new UCvacation(this, DateTime.Parse(yearnow + "/" + 12 + "/" + 1), 29);
                            EsfGrid.Children.Add(f1);
                        }

                        // This extra queued call returns at once, because countermt will be 13 by
                        // then.
                        scrollViewer1.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new NextPrimeDelegate(CheckNextNumber));
                        // Totals are refreshed only once the last month has been added.
                        Calculate_W_HO();
                    }

                    countermt++;

                }

            }

        }

        public void LoadDateCalender()
        {
            try
            {
                gridload.Visibility = Visibility.Visible;
                // port_DataReceived only queues the first step, so countermt is reset to 1 here
                // before that step runs, and the overlay is hidden again before any month is
                // built.
                port_DataReceived();
                countermt = 1;
                gridload.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "");

            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {

        }
        #region erorr code add
        public void fridayDelete()
        {
            try
            {
                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Selects rows by the weekday of their date, not by their description, so any
                    // holiday on a Friday is removed, official ones included, across every year in
                    // the table.
                    List<PayRollVacationsPublic> HolidayDelete = Context.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date.DayOfWeek == DayOfWeek.Friday).ToList();
                    Context.PayRollVacationsPublics.DeleteAllOnSubmit(HolidayDelete);
                    Context.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "خطا در حذف جمعه ");
            }
        }

        public void Calculate_W_HO()
        {
            try
            {
                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollVacationsPublic> payroll = Context.PayRollVacationsPublics.ToList();
                    List<PayRollVacationsPublic> fridayChecked = Context.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date.DayOfWeek == DayOfWeek.Friday).ToList();

                    // The year length comes from today's Persian year, not from yearselect.
                    datenow = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                    startyear = DTconvert.Getyearstarts(datenow);
                    Endyear = DTconvert.GetyearEnd(datenow);
                    DateTime yearcheck = startyear;
                    int numofRasmi = 0, numofComp = 0, numofFriday = 0;
                    // Inclusive day count: equal start and end dates give 1, and a year spanning
                    // 365 dates gives 365.
                    countyearsdays = Convert.ToInt32(((Endyear.Date - startyear.Date).TotalDays) + 1);
                    LblAllDayOfYear.Content = (((Endyear.Date - startyear.Date).TotalDays) + 1).ToString();
                    PersianCalendar persianYear = new PersianCalendar();
                    string thisyear = " 1391";
                    if (payroll.Count > 0)
                    {

                        numofFriday = fridayChecked.Count;
                        // Official holidays are matched by the exact translated description that
                        // defultload writes, so both must resolve to the same text.
                        List<PayRollVacationsPublic> Holiday = Context.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_DESCRIPTION == Lang.ChangLanguage("PayRoll.HolidayRasmi", "تعطیل رسمی")).ToList();
                        // Company holidays are the rows that are neither on a Friday nor described
                        // as official, so Thursday rows are counted here. Example: 63 rows, 52 on
                        // Fridays and 8 official, give 3 company days, and a 365-day year shows
                        // 365 − 63 = 302 work days.
                        numofComp = payroll.Count - (numofFriday + Holiday.Count());
                        lblFormalHol.Content = Holiday.Count();
                        LblCompanyHol.Content = numofComp;
                        LblNumWorkDay.Content = (((Endyear.Date - startyear.Date).TotalDays) + 1 - (numofComp + Holiday.Count() + numofFriday));

                    }
                    else
                    {
                        lblFormalHol.Content = 0;
                        LblCompanyHol.Content = 0;
                        LblNumWorkDay.Content = LblAllDayOfYear.Content;
                    }

                    // The Friday box shows as checked when at least 30 rows carry the Friday
                    // description, as a full year's 52 Fridays do; a few stray Friday rows leave
                    // it clear.
                    if (!((payroll.Where(w => w.VACTIONSPUBLIC_DESCRIPTION == Lang.ChangLanguage("General.Friday", "جمعه"))).ToList().Count < 30))
                    {
                        chkFriday.IsChecked = true;
                    }
                    else
                    {
                        chkFriday.IsChecked = false;
                    }
                }
            }

            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "");

            }
        }

        private void chkFriday_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void chkFriday_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        public void defultload()
        {
            try
            {
                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PersianCalendar persianYear = new PersianCalendar();
                    // The year comes from the shared datenow field, so a caller must set it first;
                    // fridayholidatesave does.
                    string thisyear = persianYear.GetYear(datenow).ToString();
                    // Ten fixed month/day pairs of the Persian year, each stored as an official
                    // holiday.
                    string[] hplidate = { "1/1", "1/2", "1/3", "1/4", "1/12", "1/13", "3/14", "3/15", "11/22", "12/29" };
                    foreach (string f1 in hplidate)
                    {
                        // The year and the pair are joined into "year/month/day" text and parsed
                        // with the current culture.
                        DateTime yearcheck = DateTime.Parse(thisyear + "/" + f1);
                        PayRollVacationsPublic vacations = new PayRollVacationsPublic();
                        // Dates that fall on a Friday are skipped, since the Friday rows already
                        // cover them.
                        if (!(yearcheck.Date.DayOfWeek == DayOfWeek.Friday))
                        {
                            vacations.VACTIONSPUBLIC_DESCRIPTION = Lang.ChangLanguage("PayRoll.HolidayRasmi", "تعطیل رسمی");
                            vacations.VACTIONSPUBLIC_HOLIDAY = yearcheck.Date;
                            vacations.VACTIONSPUBLIC_YEAR = Convert.ToInt32(thisyear);
                            Context.PayRollVacationsPublics.InsertOnSubmit(vacations);
                               // Each row is submitted on its own, so a failure partway leaves the
                               // earlier dates saved.
                               Context.SubmitChanges();
                           
                        }
                    }
                }
            }
            catch (Exception w)
            {

                MessageBox.Show(w.Message + "  خطا در ذخیره تعطیل حالت پیش فرض");
            }
        }
        #endregion
        private void chkFriday_Click(object sender, RoutedEventArgs e)
        {
            // The click has already toggled IsChecked, so true means the user is turning Fridays
            // on; the cast needs a non-null value. Declining either prompt puts the box back.
            if ((bool)this.chkFriday.IsChecked == true)
            {
                string messageBoxText = " " + Lang.ChangLanguage("PayRoll.WillBeClosedOnFridays", "آیا جمعه ها تعطیل شود؟") + " ";
                gridload.Visibility = Visibility.Visible;
                MessageBoxResult result = csGartevelMessageBox.Show(messageBoxText, "", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    fridayholidatesave();

                }
                else if (result == MessageBoxResult.No)
                    this.chkFriday.IsChecked = false;

            }
            else
            {
                gridload.Visibility = Visibility.Visible;
                string messageBoxText = "  " + Lang.ChangLanguage("PayRoll.DoNotRemoveFridays", "آیا تعطیلات جمعه حذف شود؟") + " ";
                MessageBoxResult result = csGartevelMessageBox.Show(messageBoxText, "", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // Deletes, redraws and recounts; the redraw's last month step recounts once
                    // more.
                    fridayDelete();
                    LoadDateCalender();
                    Calculate_W_HO();
                }
                else
                    this.chkFriday.IsChecked = true;
            }
            gridload.Visibility = Visibility.Collapsed;
        }
        #region erorr code add 
        public void fridayholidatesave()
        {
            try
            {
                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    PersianCalendar persianYear = new PersianCalendar();
                    // Sets the shared datenow to today, which defultload relies on when it is
                    // called next.
                    datenow = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                    int yearold = yearselect;
                    // The range covers yearselect, from its first day to the end that GetyearEnd
                    // returns, with the start parsed using the current culture.
                    DateTime strat = DateTime.Parse(yearold + "/" + "1" + "/" + 1);
                    startyear = strat; ;
                    Endyear = DTconvert.GetyearEnd(DateTime.Parse(yearselect + "/" + "1" + "/" + 1));
                    DateTime yearcheck = startyear;
                    // Existing Friday rows are removed first, so a repeat run does not store each
                    // Friday twice.
                    fridayDelete();
                    try
                    {
                        // Steps one day at a time over the inclusive range. A 365-day year
                        // starting on a Friday yields 53 rows; otherwise it yields 52.
                        for (int i = 0; i < ((Endyear.Date - startyear.Date).TotalDays) + 1; i++)
                        {
                            if (yearcheck.Date.DayOfWeek == DayOfWeek.Friday)
                            {
                                PayRollVacationsPublic vacations = new PayRollVacationsPublic();
                                vacations.VACTIONSPUBLIC_HOLIDAY = yearcheck.Date;
                                vacations.VACTIONSPUBLIC_DESCRIPTION = Lang.ChangLanguage("General.Friday", "جمعه");
                                // Friday rows store 1 in both the year and day-count fields,
                                // whereas Thursday rows store yearselect as the year.
                                vacations.VACTIONSPUBLIC_YEAR = (1);
                                vacations.VACTIONSPUBLIC_NUMBEROFDAY = (1);
                                vacations.USID = ClassDataBaseGartevel7.USID.ToString();
                                Context.PayRollVacationsPublics.InsertOnSubmit(vacations);
                                // Each Friday is submitted alone, so an error stops the loop with
                                // the earlier Fridays already saved.
                                Context.SubmitChanges();
                            }
                            yearcheck = yearcheck.AddDays(1);
                        }


                        LoadDateCalender();
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "خطا در ثبت جدول جمعه");
                    }
                    // Recounts right away; the calendar build queued just before recounts again
                    // after its last month.
                    Calculate_W_HO();
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "");
            }
        }
        #endregion
        private void btnSave_Click(object sender, RoutedEventArgs e)
        
        {
            try
            {
                // Runs one month step directly. That step first saves the picked year to config
                // row 1, and it builds a month only while countermt is 12 or less.
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void chkThursday_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Same pattern as the Friday box: the toggled value decides between adding and
                // removing, and declining the prompt restores the previous state.
                if ((bool)this.chkThursday.IsChecked == true)
                {
                    string messageBoxText = "  " + Lang.ChangLanguage("PayRoll.WillBeClosedThursday", "آیا پنجشنبه ها تعطیل شود؟") + " ";
                    gridload.Visibility = Visibility.Visible;
                    MessageBoxResult result = csGartevelMessageBox.Show(messageBoxText, "", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {
                        Thursdayholidatesave();

                    }
                    else if (result == MessageBoxResult.No)
                        this.chkThursday.IsChecked = false;

                }
                else
                {
                    gridload.Visibility = Visibility.Visible;
                    string messageBoxText = "  " + Lang.ChangLanguage("PayRoll.IsHolidayThursdayDelete", "آیا تعطیلات پنجشنبه حذف شود؟") + " ";
                    MessageBoxResult result = csGartevelMessageBox.Show(messageBoxText, "", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {
                        // Deletes, redraws and recounts. Thursday rows count as company holidays
                        // in Calculate_W_HO, so that figure drops.
                        ThursdayDelete();
                        LoadDateCalender();

                        Calculate_W_HO();
                    }
                    else
                        this.chkThursday.IsChecked = true;

                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "تعطیل پنجشنبه");
            }
        }

        public void Thursdayholidatesave()
        {
            try
            {
                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PersianCalendar persianYear = new PersianCalendar();
                    datenow = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                    int yearold = yearselect;
                    DateTime strat = DateTime.Parse(yearold + "/" + "1" + "/" + 1);
                    startyear = strat; ;
                    // The end is taken from the start date already parsed, so the range matches
                    // the one used for Fridays.
                    Endyear = DTconvert.GetyearEnd(strat);
                    DateTime yearcheck = startyear;
                    // Existing Thursday rows are removed first, so each Thursday is stored once
                    // per run.
                    ThursdayDelete();
                    try
                    {
                        for (int i = 0; i < ((Endyear.Date - startyear.Date).TotalDays) + 1; i++)
                        {
                            if (yearcheck.Date.DayOfWeek == DayOfWeek.Thursday)
                            {
                                PayRollVacationsPublic vacations = new PayRollVacationsPublic();
                                vacations.VACTIONSPUBLIC_HOLIDAY = yearcheck.Date;
                                vacations.VACTIONSPUBLIC_DESCRIPTION = Lang.ChangLanguage("PayRoll.ClosedThursday", "تعطیل پنجشنبه");
                                // Thursday rows are tagged with yearselect and a distinct
                                // description, so Calculate_W_HO counts them as neither Friday nor
                                // official.
                                vacations.VACTIONSPUBLIC_YEAR = (yearselect);
                                vacations.VACTIONSPUBLIC_NUMBEROFDAY = 1;
                                vacations.USID = ClassDataBaseGartevel7.USID.ToString();
                                Context.PayRollVacationsPublics.InsertOnSubmit(vacations);
                                Context.SubmitChanges();
                            }
                            yearcheck = yearcheck.AddDays(1);
                        }


                        LoadDateCalender();
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "خطا در ثبت جدول جمعه");
                    }
                    Calculate_W_HO();
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "");
            }
        }

        public void ThursdayDelete()
        {
            try
            {
                using (Gartevel_dbGartevel7 Context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Selects rows by the weekday of their date, so any holiday on a Thursday is
                    // deleted, whatever its description or year.
                    List<PayRollVacationsPublic> HolidayDelete = Context.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date.DayOfWeek == DayOfWeek.Thursday).ToList();
                    Context.PayRollVacationsPublics.DeleteAllOnSubmit(HolidayDelete);
                    Context.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "خطا در حذف پنجشنبه ");
            }
        }
    }
}
