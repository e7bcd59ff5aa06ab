/*
 * Draws one month as a grid of day buttons and lets the user open a reminder editor for a chosen
 * day. The constructor stores the month's first date, its day count, the month number and the
 * existing reminders, then calls loadUS, which places one button per day in the calander grid and
 * tints days that already have a reminder. Each button's Tag holds its date; a left click converts
 * it, refuses past days and shows ucReminderDetail in a modal window. A Ctrl plus right click
 * toggles the day in a multi-select list.
 */
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Reminder;
using Standard;
using Standard.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Reminder
{
    public partial class ucReminderVacation : UserControl
    {
        /// <summary>
        /// LoadReminder(1) is called on this calendar after each detail window closes; by default
        /// it is a fresh instance, so a calendar already on screen is refreshed only if it is
        /// assigned here.
        /// </summary>
        public ucReminderCalender ucremindercalanderpub = new ucReminderCalender();
        StandardHoliday standardholyday = new StandardHoliday();
        ConvertorDateAndTime Dtconvert = new ConvertorDateAndTime();
        /// <summary>
        /// First day of the shown month; its weekday fixes the column of day 1 and it seeds each
        /// button's Tag date.
        /// </summary>
        DateTime dtt;

        /// <summary>
        /// Number of day buttons to create; placement stops once the running day number exceeds it.
        /// </summary>
        int numdaysinmonth;
        List<csReminder> reminder = new List<csReminder>();
        int CustomerID = 0;
        int flagform = 0; int personalid = 0;
        /// <summary>
        /// Compared as text against the two characters at index 5 of each reminder start date's
        /// string form, so it must be in that same two-character form.
        /// </summary>
        string MonthNum = "";
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        /// <summary>
        /// Dates toggled by Ctrl plus right click, held in the form returned by
        /// ConvertDateTimeEnglishToPersian.
        /// </summary>
        List<DateTime> dtMultiSelect = new List<DateTime>();
        public ucReminderVacation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores every input before calling loadUS, because the grid is built from dtt,
        /// numdaysinmonth, reminder and MonthNum; the parameterless constructor builds no grid.
        /// </summary>
        public ucReminderVacation(StandardHoliday _StandardHoliday, DateTime _Startmonth, int _days,
            List<csReminder> _reminder, string _MonthNum, int _CustomerID)
        {
            InitializeComponent();
            this.CustomerID = _CustomerID;
            this.reminder = _reminder;
            this.MonthNum = _MonthNum;
            this.standardholyday = _StandardHoliday;
            this.dtt = _Startmonth; //امروز
            this.numdaysinmonth = _days; // تعداد روزهای در ماه

            this.loadUS();
        }
        public void loadUS()
        {
            try
            {
                using (Gartevel_dbGartevel7 mdb = new Gartevel_dbGartevel7(SharedClassStatic.GartevelConnectionString))
                {
                    // The digit after the leading 'a' is the grid column, so weeks run from
                    // Saturday in column 0 to Friday in column 6.
                    string[] weekday = "a0Saturday,a1Sunday,a2Monday,a3Tuesday,a4Wednesday,a5Thursday,a6Friday".Split(',');
                    DateTime tt = dtt.Date;
                    string tttt = "";
                    int daynum = 0;
                    string d;
                    List<int> lstday = new List<int>();
                    List<string> qqqrrr = reminder.Select(w => w.ReminderHeader_FromDate.Value.Date.ToString().Substring(5, 2)).ToList();
                    // Collects the day-of-month numbers of reminders in this month from characters
                    // 8 and 9 of the short date string; these days are tinted light blue below.
                    foreach (var q in reminder.Where(w => w.ReminderHeader_FromDate.Value.Date.ToString().Substring(5, 2) == MonthNum.ToString()))
                        lstday.Add(int.Parse(q.ReminderHeader_FromDate.Value.Date.ToShortDateString().Substring(8, 2)));
                    DateTime cuurentday = dtt;
                    foreach (string ss in weekday)
                    {
                        // Only the entry matching the first day's weekday runs, and it fixes j as
                        // the starting column.
                        if (ss.Substring(2) == tt.DayOfWeek.ToString())
                        {
                            tttt = ss;
                            int j = int.Parse(ss.Substring(1, 1));

                            // Rows 1 to 7: the first row starts at column j, then j is reset to 0
                            // so each later row starts at column 0. Example: a month starting on
                            // Monday gives j = 2, so days 1 to 5 fill columns 2 to 6 of row 1 and
                            // day 6 opens row 2 at column 0.
                            for (int k = 1; k < 8; k++)
                            {
                                for (int i = j; i < 7; i++)
                                {
                                    j = 0;

                                    Button ds = new Button();
                                    daynum++;
                                    ds.Name = "btn" + daynum.ToString();

                                    // The break leaves only the inner loop; each later row raises
                                    // the count once more and breaks again, so no button past the
                                    // last day reaches the grid.
                                    if (daynum > numdaysinmonth)
                                    {
                                        break;
                                    }
                                    ds.Content = daynum.ToString();
                                    // Tag carries the date that both click handlers read back; it
                                    // advances by one day for each placed button.
                                    ds.Tag = cuurentday;
                                    if (lstday.Contains(daynum))
                                    {
                                        ds.Background = Brushes.LightBlue;
                                    }
                                    else
                                    {
                                        ds.Background = Brushes.WhiteSmoke;
                                    }

                                    ds.Margin = new Thickness(5);
                                    DateTime dd = Dtconvert.ConvertDateTimeEnglishToPersian(dtt);
                                    string llll = dd.Year.ToString();
                                    string mmmm = dd.Month.ToString();
                                    d = llll + "/" + mmmm + "/" + ds.Content;

                                    ds.Click += new RoutedEventHandler(button_Click);
                                    ds.MouseRightButtonUp += new MouseButtonEventHandler(button_MouseRightButtonUp);

                                    Grid.SetRow(ds, k);

                                    Grid.SetColumn(ds, i);

                                    calander.Children.Add(ds);
                                    cuurentday = cuurentday.AddDays(1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the grid is passed to ClassExceptions, and buttons
                // already added stay in place.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void button_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Without Ctrl held, a right click does nothing.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                string aa;
                Button bb = (Button)sender;
                string tt = bb.Content.ToString();
                aa = Dtconvert.ConvertDateTimeEnglishToStringPersian(DateTime.Parse(bb.Tag.ToString()));
                DateTime dayclick = Dtconvert.ConvertDateTimeEnglishToPersian(DateTime.Parse(bb.Tag.ToString()));
                // With no match, FirstOrDefault returns DateTime's default value, which differs
                // from dayclick, so the day is added and shown in dark red; a match removes it and
                // restores black text.
                var q2 = dtMultiSelect.Where(w => w.Date == dayclick).FirstOrDefault();
                if (q2.Date == dayclick)
                {
                    dtMultiSelect.Remove(dayclick);
                    bb.Foreground = Brushes.Black;
                }
                else
                {
                    dtMultiSelect.Add(dayclick);
                    bb.Foreground = Brushes.DarkRed;
                }
            }
        }
        private void button_Click(object sender, RoutedEventArgs e)
        {
            using (AccountingDataContextDataContext d = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.SharedClassStatic.enumDataBase.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                Button b = (Button)sender;
                int c = Int32.Parse(b.Content.ToString());
                DateTime dr = Dtconvert.ConvertDateTimeEnglishToPersian(DateTime.Parse(b.Tag.ToString()));
                // Days before today get a message and no detail window.
                if (dr.Date < DateTime.Now.Date)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "تاریخ انتخابی از تاریخ امروز عقب تر است. برای این تاریخ نمی توانید یادآوری ذخیره کنید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                // The window size under settings key 113 starts at 520 by 400 and is replaced by
                // any stored size; the same key saves the size after the dialog closes.
                int width = 520, height = 400; new csSettDevGrid().LoadGridSettingWindow(113, width, height, out width, out height);

                ucReminderDetail ucReminderDetail = new ucReminderDetail(dr, CustomerID);

                // Falls back to font size 13 and Tahoma when no main window is set.
                Window w = new Window()
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontSize = StaticVariable.mainWindows?.FontSize ?? 13,
                    FontFamily = StaticVariable.mainWindows?.FontFamily ?? new System.Windows.Media.FontFamily("Tahoma"),
                    Content = ucReminderDetail,
                    Width = width,
                    Height = height
                };
                // ShowDialog blocks until the detail window closes, so the calendar refresh and
                // the size save below run only afterwards.
                w.ShowDialog();
                ucremindercalanderpub.LoadReminder(1);
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(w.Width), Convert.ToInt32(w.Height), 113);
            }
        }
    }
}
