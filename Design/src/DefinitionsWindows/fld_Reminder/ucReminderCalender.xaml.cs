/*
 * Shows reminders one Persian-calendar month at a time: a grid of reminders filtered by read
 * status, next to a ucReminderVacation calendar for the chosen month. The constructors take the
 * current Persian month from a formatted date string and select it in cmbSeason. The Loaded event
 * then calls CheckNextNumber, which checks the year text, reloads reminders through LoadReminder
 * and replaces FarGrid's content with a new calendar for that month. countermt (month 1–12) and
 * the reminder list are shared by the navigation buttons, the combo box, the calendar child and
 * the search box. Each of those first changes countermt or the filter and then reloads.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Design.Classes;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Reminder;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reminder
{
    /// <summary>
    /// Interaction logic for ucReminderCalender.xaml
    /// </summary>
    public partial class ucReminderCalender : UserControl
    {
        #region Constructor

        /// <summary>
        /// Keeps the customer id, which every ucReminderVacation built later receives.
        /// </summary>
        public ucReminderCalender(int _customerID)
        {
            CustomerID = _customerID;
            this.InitializeComponent();
            try
            {
                string Str = DTconvert.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
                // Takes the month digits starting at index 5, assuming a four-character year and a
                // separator: for "1399/7/15" index 6 is '/', so the month is "7"; for "1399/10/05"
                // it reads "10".
                var MTdigit = Str.Substring(6, 1);
                if (MTdigit == "/")
                {
                    MTdigit = Str.Substring(5, 1);
                }
                else
                {
                    MTdigit = Str.Substring(5, 2);
                }

                countermt = int.Parse(MTdigit);
                IsFirst = true;
                // The combo box is zero-based, so month 7 selects index 6.
                cmbSeason.SelectedIndex = countermt - 1;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same start-up as the other constructor, but CustomerID stays 0 and that is what the
        /// calendar children receive.
        /// </summary>
        public ucReminderCalender()
        {
            this.InitializeComponent();
            try
            {
                string Str = DTconvert.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
                var MTdigit = Str.Substring(6, 1);
                if (MTdigit == "/")
                {
                    MTdigit = Str.Substring(5, 1);
                }
                else
                {
                    MTdigit = Str.Substring(5, 2);
                }

                countermt = int.Parse(MTdigit);
                IsFirst = true;
                cmbSeason.SelectedIndex = countermt - 1;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #endregion Constructor

        #region Definition
        private int CustomerID = 0;
        Standard.Class.ConvertorDateAndTime DTconvert = new Standard.Class.ConvertorDateAndTime();
        GetReminder LoadOperation = new GetReminder();
        /// <summary>
        /// Current month number; the matching cmbSeason index is always countermt - 1 when set by
        /// the constructors and buttons.
        /// </summary>
        int countermt = 1;
        /// <summary>
        /// Bounds of the displayed month, written by CheckNextNumber on every month branch.
        /// </summary>
        DateTime firstdaymonth = DateTime.Now;
        DateTime lastdaymonth = DateTime.Now;
        /// <summary>
        /// Last list returned by LoadReminder; it is bound to the grid, handed to the calendar
        /// child and used as the source for the search filter.
        /// </summary>
        List<csReminder> reminder = new List<csReminder>();
        bool IsFirst = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Stays true until LoadReminder has finished once, so the radio button handlers load
        /// nothing before the first real load.
        /// </summary>
        bool IsFirstRiodo = true;
        int isSelect = 1;
        
        #endregion Definition

        #region LoadData


        /// <summary>
        /// IsSelectType is the status filter: the radio buttons map All to 1, NotDone to 2 and Done
        /// to 3.
        /// </summary>
        public void LoadReminder(int IsSelectType)
        {
            try
            {
                List<ReminderHeader> reminderHeader = new List<ReminderHeader>();
                reminder = new List<csReminder>();
                // Replaces the shared list outright; the two null arguments are passed as they
                // stand.
                reminder = LoadOperation.GetReminderLoad(null, null, IsSelectType);
                // Numbers rows from 1 in load order for display, so the first reminder gets row 1.
                for (int i = 0; i < reminder.Count; i++)
                {
                    reminder[i].row = i + 1;
                }

                // Clearing the source before reassigning makes the grid drop its old binding and
                // rebuild from the new list.
                grdReminder.ItemsSource = null;
                grdReminder.ItemsSource = reminder;
                grdReminder.RefreshData();
                // Only reached when the load did not throw, so a failed first load keeps the radio
                // handlers inactive.
                IsFirstRiodo = false; //The first RadioButton
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        public void CheckNextNumber()
        {
            // Month numbers above 12 render nothing; a value of 0 passes this check and the year
            // check, then matches no branch.
            if (countermt > 12)
                return;
            DateTime DatePer = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now);
            var numberet = 1;
            // Reads the same radio-to-filter mapping that the double-click handler uses.
            if (rabAll.IsChecked == true)
                numberet = 1;
            else if (rabNotDone.IsChecked == true)
                numberet = 2;
            else numberet = 3;

            PersianCalendar pc = new PersianCalendar();
            // Text that is not a number throws a FormatException here; every caller catches it and
            // passes it to the shared exception handler.
            var Year = int.Parse(txtYear.Text);
            // Only years 1395 through 1400 inclusive are accepted; any other year shows a warning
            // and leaves the current grid and calendar unchanged.
            if (Year > 1400 || Year < 1395)
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "سال را اشتباره وارد کردید. سال را از بین اعداد 1395 تا 1400 انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // Each branch builds dates as text such as "1399/1/1" and parses them with the current
            // culture. Months 1–6 get 31 days and months 7–11 get 30. The day count and a
            // two-digit month code go to the calendar child.
            if (countermt == 1)
            {
                
                firstdaymonth = DateTime.Parse(Year + "/" + "1" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "1" + "/31");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, firstdaymonth, 31, reminder, "01",CustomerID);
                // Clearing first means FarGrid only ever holds the calendar for the current month.
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 2)
            { 
                firstdaymonth = DateTime.Parse(Year + "/" + "2" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "2" + "/31");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "2" + "/1"), 31, reminder, "02",CustomerID);
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 3)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "3" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "3" + "/31");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "3" + "/1"), 31, reminder, "03",CustomerID);
                // In months 3 to 6 the child also gets a reference back to this control through
                // ucremindercalanderpub.
                ucreminder.ucremindercalanderpub = this;
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 4)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "4" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "4" + "/31");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "4" + "/1"), 31, reminder, "04",CustomerID);
                ucreminder.ucremindercalanderpub = this;
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 5)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "5" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "5" + "/31");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "5" + "/1"), 31, reminder, "05",CustomerID);
                ucreminder.ucremindercalanderpub = this;
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 6)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "6" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "6" + "/31");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "6" + "/1"), 31, reminder, "06",CustomerID);
                ucreminder.ucremindercalanderpub = this;
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 7)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "7" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "7" + "/30");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "7" + "/1"), 30, reminder, "07",CustomerID);
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 8)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "8" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "8" + "/30");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "8" + "/1"), 30, reminder, "08",CustomerID);
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 9)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "9" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "9" + "/30");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "9" + "/1"), 30, reminder, "09",CustomerID);
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 10)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "10" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "10" + "/30");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "10" + "/1"), 30, reminder, "10",CustomerID);
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 11)
            {
                firstdaymonth = DateTime.Parse(Year + "/" + "11" + "/1");
                lastdaymonth = DateTime.Parse(Year + "/" + "11" + "/30");
                LoadReminder(numberet);
                ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "11" + "/1"), 30, reminder, "11",CustomerID);
                FarGrid.Children.Clear();
                FarGrid.Children.Add(ucreminder);
                return;
            }

            if (countermt == 12)
            {
                // The last month's length depends on the Persian leap year: a leap year gives 30
                // days, and a common year such as 1398 gives 29.
                DateTime YEARDate = DTconvert.GetyearEnd(DatePer);
                if (pc.IsLeapYear(Year))
                {
                    firstdaymonth = DateTime.Parse(Year + "/" + "12" + "/1");
                    lastdaymonth = DateTime.Parse(Year + "/" + "12" + "/30");
                    LoadReminder(numberet);
                    ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "12" + "/1"), 30, reminder, "12",CustomerID);
                    FarGrid.Children.Clear();
                    FarGrid.Children.Add(ucreminder);
                }
                else
                {
                    firstdaymonth = DateTime.Parse(Year + "/" + "12" + "/1");
                    lastdaymonth = DateTime.Parse(Year + "/" + "12" + "/29");
                    LoadReminder(numberet);
                    ucReminderVacation ucreminder = new ucReminderVacation(null, DateTime.Parse(Year + "/" + "12" + "/1"), 29, reminder, "12",CustomerID);
                    FarGrid.Children.Clear();
                    FarGrid.Children.Add(ucreminder);
                }
            }
        }

        #endregion LoadData

        #region Actions


        private void cmbSeason_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Moves back one month and stops at month 1. The combo box is synced before the reload so
        /// both show the same month.
        /// </summary>
        private void btnLast_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (countermt == 1)
                    return;
                countermt--;
                cmbSeason.SelectedIndex = countermt - 1;
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Moves forward one month and stops at month 12.
        /// </summary>
        private void btnNest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (countermt == 12)
                    return;
                countermt++;
                cmbSeason.SelectedIndex = countermt - 1;
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Marks the selected reminder as read by the current user (SharedDLL.SharedClassStatic.USID)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStatus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Builds a detail row that records the selected reminder as read now by the
                // current user.
                ReminderDetail report = new ReminderDetail();
                report.ReminderDetail_Date = DateTime.Now;
                // With no row selected, the cast gives null and this access throws, so the flow
                // ends in the catch block.
                report.ReminderDetail_HeaderID = ((csReminder)grdReminder.SelectedItem).ReminderHeader_ID;
                report.ReminderDetail_IsRead = true;
                report.ReminderDetail_ReadDate = DateTime.Now;
                report.ReminderDetail_USID = SharedDLL.SharedClassStatic.USID;
                InsertEditDeleteReminder Insertreport = new InsertEditDeleteReminder();
                int Result = Insertreport.InsertReminderDetail(report);
                // Only a positive insert result confirms success. The reload then always uses
                // filter 1 (all), whatever radio button is checked.
                if (Result > 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ثبت با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    LoadReminder(1);
                    LoadReminder(1);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the editor for the double-clicked reminder. Because that call blocks until its
        /// window closes, the reload below picks up any edits, using the current radio filter.
        /// </summary>
        private void grdReminder_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var selectedReminder = grdReminder.SelectedItem as csReminder;
            if (selectedReminder == null)
                return;
            LoadForEdit(selectedReminder.ReminderHeader_ID);
            var numberet = 1;
            if (rabAll.IsChecked == true)
                numberet = 1;
            else if (rabNotDone.IsChecked == true)
                numberet = 2;
            else numberet = 3;
            LoadReminder(numberet);
        }

        public void LoadForEdit(int id)
        {
            try
            {
                csSettDevGrid SettDevGrid = new csSettDevGrid();
                // Default size 520×400, which LoadGridSettingWindow may replace with the size
                // stored under key 113.
                int Width = 520;
                int Height = 400;
                SettDevGrid.LoadGridSettingWindow(113, Width, Height, out Width, out Height);
                ucReminderDetail UCReminderDetail = new ucReminderDetail(id);
                Window CustomerAddW = new Window()
                {
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                    FontSize = StaticVariable.mainWindows.FontSize,
                    FontFamily = StaticVariable.mainWindows.FontFamily,
                    Content = UCReminderDetail,
                    Width = Width,
                    Height = Height
                };
                // ShowDialog blocks until the detail window closes, so the save below records the
                // size the user left it at.
                CustomerAddW.ShowDialog();


                // Writes the final size back under the same key 113, so the next open reuses it.
                SettDevGrid.SaveGridSettingWindow(Convert.ToInt32(CustomerAddW.Width), Convert.ToInt32(CustomerAddW.Height), 113);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens a print preview of the grid through the view element viewdev.
                viewdev.ShowPrintPreview(grdReminder);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rabAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checked also fires while the control is being set up; IsFirstRiodo stops that
                // from loading before the first LoadReminder.
                if (rabAll.IsChecked == true && IsFirstRiodo == false)
                    LoadReminder(1);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rabNotDone_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loads filter 2 for the "not done" choice, with the same start-up guard.
                if (rabNotDone.IsChecked == true && IsFirstRiodo == false)
                    LoadReminder(2);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rabDone_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loads filter 3 for the "done" choice, with the same start-up guard.
                if (rabDone.IsChecked == true && IsFirstRiodo == false)
                    LoadReminder(3);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void cmbSeason_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The month change is applied when the drop-down closes. If nothing is selected,
                // the index is -1, countermt becomes 0 and CheckNextNumber draws no month.
                countermt = cmbSeason.SelectedIndex + 1;
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // First render of the month chosen in the constructor. This also runs the first
                // LoadReminder, which activates the radio handlers.
                CheckNextNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Filters the last loaded list in memory by a case-sensitive substring match on
                // the customer, skipping empty customers. An empty search box therefore shows
                // every reminder that has a customer. Row numbers keep their values from the full
                // list.
                var ResultData = reminder.Where(t => t.ReminderHeader_Customer != "" && t.ReminderHeader_Customer.Contains(txtSearch.Text.Trim())).ToList();
                 grdReminder.ItemsSource = null;
                // Only the grid gets the filtered copy; the shared list is unchanged, so clearing
                // the box restores all loaded reminders.
                grdReminder.ItemsSource = ResultData;
                
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        } 
        #endregion Actions

    }
}
