/*
 * Shows one Persian-calendar month at a time for a year typed into txtYear, rebuilding a detail
 * control for that month in FarGrid. countermt holds the current month (1 to 12) and is shared by
 * the combo box and the previous and next buttons. Each of these first updates countermt and then
 * calls CheckNextNumber. CheckNextNumber checks the year, works out the month's first and last day
 * and its length, and replaces the grid's content. The constructor refuses to build the UI unless
 * the user has access right 1012.
 */
using SharedDLL.fld_ControlClass.fld_Reminder;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for UcImportProductCalendar.xaml
    /// </summary>
    public partial class UcImportProductCalendar : System.Windows.Controls.UserControl
    {
        Standard.Class.ConvertorDateAndTime DTconvert = new Standard.Class.ConvertorDateAndTime();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Callers read this after construction to learn whether access was granted; it stays false
        /// when the constructor returns early.
        /// </summary>
        public bool isOpenForm = false;
        /// <summary>
        /// Current month number, kept in step with cmbSeason, where SelectedIndex equals countermt
        /// minus 1; starts at the first month.
        /// </summary>
        int countermt = 1;
        /// <summary>
        /// First and last dates of the displayed month, reassigned by CheckNextNumber each time a
        /// month is drawn.
        /// </summary>
        private DateTime firstdaymonth = DateTime.Now;
        private DateTime lastdaymonth = DateTime.Now;

        private List<csReminder> reminder = new List<csReminder>();


        public UcImportProductCalendar()
        {
            // On denied access InitializeComponent is skipped, so no XAML children exist and the
            // control must not be shown.
            if (!DataBase.ClassSettings.CheckAccessUser(1012))
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                isOpenForm = false;
                return;
            }
            InitializeComponent();
            isOpenForm = true;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Draws the first month, since countermt is still 1 here, then aligns the combo
                // box with it.
                CheckNextNumber();

                cmbSeason.SelectedIndex = 0;


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the view for month countermt of the year in txtYear. It returns without drawing
        /// when countermt is above 12 or the year is out of range. Callers rely on their own
        /// try/catch, because int.Parse throws on an empty or non-numeric year.
        /// </summary>
        public void CheckNextNumber()
        {

            // A countermt of 0, which comes from an empty combo selection (index -1), passes this
            // guard but matches no branch below, so the grid keeps its old content.
            if (countermt > 12)
                return;

            DateTime time = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now);
            System.Globalization.PersianCalendar persianCalendar = new System.Globalization.PersianCalendar();

            int year = int.Parse(txtYear.Text);


            // Only years 1395 to 1400 inclusive are accepted; for example, 1401 shows the warning
            // and leaves the grid unchanged.
            if (year > 1400 || year < 1395)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "سال را اشتباره وارد کردید. سال را از بین اعداد 1395 تا 1400 انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }



            // Months 1 to 6 have 31 days and months 7 to 11 have 30. Each branch passes the first
            // day, that day count and a two-digit month code to the detail control.
            if (countermt == 1)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 1 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 1 + "/31");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 1 + "/01"), 31, "01");
                // Clearing before adding keeps exactly one month view in the grid.
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 2)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 2 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 2 + "/31");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 2 + "/01"), 31, "02");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 3)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 3 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 3 + "/31");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 3 + "/01"), 31, "03");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 4)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 4 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 4 + "/31");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 4 + "/01"), 31, "04");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 5)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 5 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 5 + "/31");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 5 + "/01"), 31, "05");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 6)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 6 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 6 + "/31");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 6 + "/01"), 31, "06");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 7)
            {
                // From month 7 onward the length drops to 30, so both lastdaymonth and the day
                // count given to the detail control use 30.
                firstdaymonth = DateTime.Parse("" + year + "/" + 7 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 7 + "/30");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 7 + "/01"), 30, "07");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 8)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 8 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 8 + "/30");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 8 + "/01"), 30, "08");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 9)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 9 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 9 + "/30");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 9 + "/01"), 30, "09");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 10)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 10 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 10 + "/30");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 10 + "/01"), 30, "10");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 11)
            {
                firstdaymonth = DateTime.Parse("" + year + "/" + 11 + "/01");
                lastdaymonth = DateTime.Parse("" + year + "/" + 11 + "/30");
                UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 11 + "/01"), 30, "11");
                FarGrid.Children.Clear();
                FarGrid.Children.Add(UC);
            }
            else if (countermt == 12)
            {
                DateTime yearend = DTconvert.GetyearEnd(time);
                // The last month depends on the year: 30 days when PersianCalendar reports the
                // typed year as a leap year, otherwise 29. The year value is the Persian year
                // entered, not a converted Gregorian one.
                if (persianCalendar.IsLeapYear(year))
                {
                    firstdaymonth = DateTime.Parse("" + year + "/" + 12 + "/01");
                    lastdaymonth = DateTime.Parse("" + year + "/" + 12 + "/30");
                    UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 12 + "/01"), 30, "12");
                    FarGrid.Children.Clear();
                    FarGrid.Children.Add(UC);
                }
                else
                {
                    firstdaymonth = DateTime.Parse("" + year + "/" + 12 + "/01");
                    lastdaymonth = DateTime.Parse("" + year + "/" + 12 + "/29");
                    UcImportProductCalenderDetials UC = new UcImportProductCalenderDetials(null, DateTime.Parse("" + year + "/" + 12 + "/01"), 29, "12");
                    FarGrid.Children.Clear();
                    FarGrid.Children.Add(UC);
                }

            }


        }

        /// <summary>
        /// Jumps straight to the month picked in the list; index 0 maps to month 1 and index 11 to
        /// month 12.
        /// </summary>
        private void cmbSeason_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                countermt = cmbSeason.SelectedIndex + 1;
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Steps back one month. At month 1 it stops rather than wrapping to the previous year.
        /// </summary>
        private void btnLast_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (countermt == 1)
                    return;
                countermt = countermt - 1;
                // Moves the combo selection to match the new month before redrawing; for example,
                // going from month 5 to month 4 selects index 3.
                cmbSeason.SelectedIndex = countermt - 1;
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Steps forward one month. At month 12 it stops, so the month never exceeds 12 through
        /// this path. For example, from month 6 it moves to month 7, selects index 6 and draws a
        /// 30-day month.
        /// </summary>
        private void btnNest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (countermt == 12)
                    return;
                countermt = countermt + 1;
                cmbSeason.SelectedIndex = countermt - 1;
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
