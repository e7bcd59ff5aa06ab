/*
 * Shows one month as a grid of day buttons and lets the user add, view and delete one of three
 * kinds of per-day record. The kind is chosen by flagform: 0 for public holidays
 * (PayRollVacationsPublics), 1 for public timings (PayRollTimingPublics), 2 for one person's
 * timings (PayRollTimingPrivates, filtered by personalid). loadUS builds the grid from dtt and
 * numdaysinmonth, colouring each day that already has a record and putting its details in the
 * tooltip. button_Click then branches on that colour and tooltip: it deletes an existing record
 * after confirmation, or opens HolidayContent or TimingContent to create one. Ctrl+right-click
 * collects days in dtMultiSelect, which the next Ctrl+left-click passes to TimingContent as a
 * batch.
 */
using Standard.FolderStandardUserControl;
using DataBase;
using SharedDLL.GartevelMessageBox;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;

namespace Standard.Class
{
    /// <summary>
    /// Interaction logic for UCvacation.xaml
    /// </summary>
    public partial class UCvacation : UserControl
    {
        /// <summary>
        /// Holiday owner whose Calculate_W_HO is called after a holiday is added or deleted. Only
        /// the StandardHoliday constructor replaces this default instance.
        /// </summary>
        StandardHoliday standardholyday = new StandardHoliday();
        StandadPublicTiming standadPublicTiming = new StandadPublicTiming();
        
        public string DataSource = "";
        public string ConnectionMain = "";
        public string ConnectionM = "";
        public string ConnectionS = "";
        ConvertorDateAndTime Dtconvert = new ConvertorDateAndTime();
        /// <summary>
        /// First day of the month being shown. loadUS uses its weekday to pick the starting column,
        /// and lays out the following days from it.
        /// </summary>
        DateTime dtt;
        UCcontentHolidayPrivate uCcontentHolidayPrivate = new UCcontentHolidayPrivate();
        /// <summary>
        /// Number of day buttons loadUS creates. When it is 0, the very first j &gt; numdaysinmonth
        /// test breaks, so the grid stays empty.
        /// </summary>
        int numdaysinmonth;
        /// <summary>
        /// Mode switch read by loadUS and button_Click. 0 means public holidays, 1 means public
        /// timings, 2 means private timings for personalid. Any other value falls into the holiday
        /// branch of loadUS, but into no creation branch in button_Click.
        /// </summary>
        int flagform = 0;
        /// <summary>
        /// Person whose PayRollTimingPrivates rows are read, deleted and passed to TimingContent.
        /// It is only meaningful when flagform is 2.
        /// </summary>
        int personalid = 0;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Does not call loadUS. UserControl_Loaded_1 still calls it, and with numdaysinmonth at 0
        /// no day buttons are added.
        /// </summary>
        public UCvacation()
        {

            InitializeComponent();
        }


        /// <summary>
        /// Holiday mode. flagform keeps its default of 0, so loadUS marks days found in
        /// PayRollVacationsPublics.
        /// </summary>
        public UCvacation(StandardHoliday _StandardHoliday, DateTime _Startmonth,int _days)
        {
            
            InitializeComponent();
            standardholyday = _StandardHoliday;
            dtt=_Startmonth;
            numdaysinmonth = _days;
            loadUS();

        }

        /// <summary>
        /// Timing-mode constructor. The caller's _flagform selects the branch in loadUS and
        /// button_Click, with 1 being the public-timing branch.
        /// </summary>
        public UCvacation(StandadPublicTiming _StandadPublicTiming, DateTime _Startmonth, int _days,int _flagform)
        {
            
            InitializeComponent();
            standadPublicTiming = _StandadPublicTiming;
            dtt = _Startmonth;
            numdaysinmonth = _days;
            flagform = _flagform;
            loadUS();

        }
        /// <summary>
        /// Private-timing constructor. _personalid filters every PayRollTimingPrivates query, and
        /// it is passed to TimingContent when _flagform is 2.
        /// </summary>
        public UCvacation(UCcontentHolidayPrivate _uCcontentHolidayPrivate, DateTime _Startmonth, int _days, int _flagform,int _personalid)
        {

            InitializeComponent();
            uCcontentHolidayPrivate = _uCcontentHolidayPrivate;
            dtt = _Startmonth;
            numdaysinmonth = _days;
            flagform = _flagform;
            personalid = _personalid;
            loadUS();

        }

        PersianCalendar pc = new PersianCalendar();
        /// <summary>
        /// Days picked with Ctrl+right-click, kept between clicks. A plain left-click also adds its
        /// day here before opening TimingContent, so days picked earlier go to that dialog as well.
        /// </summary>
        List<DateTime> dtMultiSelect = new List<DateTime>();
        /// <summary>
        /// Opens one database context for the whole build and runs one query per day for that day's
        /// record. It adds the buttons to calander without removing existing children. Any
        /// exception stops the build and is shown in a message box.
        /// </summary>
        public void loadUS()
        {
            try
            {
                using (Gartevel_dbGartevel7 DataGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Weekdays in grid-column order, Saturday first. The digit at index 1 is the
                    // column, and the text from index 2 on is matched against
                    // DayOfWeek.ToString().
                    string[] strweek = { "a0Saturday", "a1Sunday", "a2Monday", "a3Tuesday", "a4Wednesday", "a5Thursday", "a6Friday" };
                    var dt = dtt.Date;
                    string strfirstday = "";
                    var j = 0;
                    var strday = dtt;
                    foreach (string item in strweek)
                    {
                        // Exactly one entry matches the weekday of dtt, so the outer foreach runs
                        // the layout once.
                        if (item.Substring(2) == dt.DayOfWeek.ToString())
                        {
                            strfirstday = item;
                            // Example: if dtt is a Monday, "a2Monday" matches and fir = 2, so day
                            // 1 goes in column 2 of row 1.
                            int fir = int.Parse(item.Substring(1, 1));
                            // Rows 1 to 7, each filled across columns 0–6. With fir = 2 and 31
                            // days, row 1 holds days 1–5, rows 2–4 hold days 6–26, and row 5 holds
                            // days 27–31 in columns 0–4. Rows 6 and 7 break at once.
                            for (int i2 = 1; i2 < 8; i2++)
                            {
                                for (int col = fir; col < 7; col++)
                                {
                                    // Resetting fir inside the loop affects only later rows. The
                                    // current col was already initialised from the first value, so
                                    // row 1 starts at the weekday column and every later row
                                    // starts at column 0.
                                    fir = 0;
                                    Button bt = new Button();
                                    j = j + 1;
                                    // Only the column loop is left. The row loop keeps going, but
                                    // each further row increments j and breaks again immediately,
                                    // so no extra buttons appear.
                                    if (j > numdaysinmonth)
                                    {
                                        break;
                                    }
                                    bt.Content = j.ToString();
                                    // The Gregorian DateTime of this day. Both click handlers read
                                    // it back through ToString and DateTime.Parse.
                                    bt.Tag = strday;
                                    bt.Background = Brushes.WhiteSmoke;
                                    bt.Width = 31;
                                    bt.Height = 22;
                                    var dat = Dtconvert.ConvertDateTimeEnglishToPersian(dtt);
                                    var year = dat.Year.ToString();
                                    var month = dat.Month.ToString();
                                    var day = year + "/" + month + "/" + bt.Content;

                                    // A public timing exists for the day if any
                                    // PayRollTimingPublics row has that date. Only the first row
                                    // feeds the green colour and the tooltip.
                                    if (flagform == 1)
                                    {
                                        List<PayRollTimingPublic> lstTP = DataGartevel.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == strday.Date).ToList();

                                        if (lstTP.Count != 0)
                                        {
                                            bt.Background = Brushes.YellowGreen;
                                            TimeSpan ts = new TimeSpan(0, 0, 0);
                                            // Nullable ToString gives an empty string when there
                                            // is no value, so an unset time shows as nothing in
                                            // the tooltip.
                                            string ts1 = lstTP.First().TIMINGPUBLIC_ENTER1.ToString();
                                            string ts2 = lstTP.First().TIMINGPUBLIC_EXIT1.ToString();
                                            string ts3 = lstTP.First().TIMINGPUBLIC_ENTER2.ToString();
                                            string ts4 = lstTP.First().TIMINGPUBLIC_EXIT2.ToString();
                                            // With both ENTER1 and ENTER2 set, both enter/exit
                                            // pairs are shown. With only ENTER1, pair 1 is shown,
                                            // and with only ENTER2, pair 2. If neither is set, the
                                            // day is green with no tooltip.
                                            if (lstTP.First().TIMINGPUBLIC_ENTER2.HasValue && lstTP.First().TIMINGPUBLIC_ENTER1.HasValue)
                                            {
                                                bt.ToolTip = lstTP.First().TIMINGPUBLIC_DESCRIPTION +"\n "+ Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts1 + "    "+Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج")+" 1   " + ts2 + "\n "+ Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts3 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts4;
                                            }
                                            else if (lstTP.First().TIMINGPUBLIC_ENTER1.HasValue)
                                            {
                                                bt.ToolTip = lstTP.First().TIMINGPUBLIC_DESCRIPTION +"\n "+ Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts1 + "    "+ Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   "+ts2 ;
                                            }
                                            else if (lstTP.First().TIMINGPUBLIC_ENTER2.HasValue)
                                            {
                                                bt.ToolTip = lstTP.First().TIMINGPUBLIC_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts3 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts4;
                                            }
                                        }
                                    }
                                    else if (flagform == 2)
                                    {
                                        // Same lookup as mode 1, but restricted to rows of
                                        // personalid.
                                        List<PayRollTimingPrivate> lstTP = DataGartevel.PayRollTimingPrivates.Where(w => w.PERSONALID == personalid && w.TIMINGPRIVATE_DATE.Value.Date == strday.Date).ToList();

                                        if (lstTP.Count != 0)
                                        {
                                            TimeSpan ts = new TimeSpan(0, 0, 0);
                                            bt.Background = Brushes.YellowGreen;
                                            string ts1 = lstTP.First().TIMINGPRIVATE_ENTER1.ToString();
                                            string ts2 = lstTP.First().TIMINGPRIVATE_EXIT1.ToString();
                                            string ts3 = lstTP.First().TIMINGPRIVATE_ENTER2.ToString();
                                            string ts4 = lstTP.First().TIMINGPRIVATE_EXIT2.ToString();
                                            // The second branch here tests for a non-null
                                            // description rather than ENTER1. Any row with a
                                            // description but not both enters shows pair 1. The
                                            // ENTER2-only branch is reached only when the
                                            // description is null.
                                            if (lstTP.First().TIMINGPRIVATE_ENTER2.HasValue && lstTP.First().TIMINGPRIVATE_ENTER1.HasValue)
                                            {
                                                bt.ToolTip = lstTP.First().TIMINGPRIVATE_DESCRIPTION +"\n "+ Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts1 + "    "+ Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ts2 + "\n "+ Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts3 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts4;
                                            }
                                            else if (lstTP.First().TIMINGPRIVATE_DESCRIPTION != null)
                                            {

                                                bt.ToolTip = lstTP.First().TIMINGPRIVATE_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts1 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ts2;
                                            }
                                            else if (lstTP.First().TIMINGPRIVATE_ENTER2.HasValue)
                                            {
                                                bt.ToolTip = lstTP.First().TIMINGPRIVATE_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts3 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts4;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Holiday mode, and any flagform other than 1 or 2. A day
                                        // with a PayRollVacationsPublics row is coloured pink and
                                        // gets its description as the tooltip.
                                        List<PayRollVacationsPublic> lstHP = DataGartevel.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == strday.Date).ToList();

                                        if (lstHP.Count != 0)
                                        {
                                            // This pink is set for holidays in both loadUS and
                                            // button_Click. Since it is not YellowGreen, clicking
                                            // such a day goes to the holiday-delete branch.
                                            bt.Background = new BrushConverter().ConvertFrom("#ec97a1") as SolidColorBrush;
                                            bt.ToolTip = lstHP.First().VACTIONSPUBLIC_DESCRIPTION;
                                        }
                                    }
                                    
                                    // Every day button gets both handlers, whatever the mode.
                                    bt.Click += new RoutedEventHandler(button_Click);
                                    bt.MouseRightButtonUp += new MouseButtonEventHandler(button_MouseRightButtonUp);
                                    // Rows start at 1 because i2 starts at 1.
                                    Grid.SetRow(bt, i2);
                                    Grid.SetColumn(bt, col);
                                    calander.Children.Add(bt);
                                    // Advances the date for the next button only after this one is
                                    // placed. This keeps Tag and Content in step; for example,
                                    // Content "3" carries dtt + 2 days.
                                    strday = strday.AddDays(1);
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception e)
            {
                // Shows the exception text followed by a fixed error suffix. Buttons added before
                // the failure stay in the grid.
                MessageBox.Show(e.Message+"خطا در ایجاد ماه های سال");
            }
        }


        /// <summary>
        /// Acts only while a Ctrl key is held. Each such right-click toggles the button's date in
        /// or out of dtMultiSelect and shows its state in the text colour: dark red when selected,
        /// black when not.
        /// </summary>
        void button_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                string dayname;
                Button bt = (Button)sender;
                var btnbtn = bt.Content.ToString();
                dayname = Dtconvert.ConvertDateTimeEnglishToStringPersian(DateTime.Parse(bt.Tag.ToString()));

                // The Tag date converted by ConvertDateTimeEnglishToPersian. This converted value
                // is what goes into dtMultiSelect.
                DateTime dayclick = Dtconvert.ConvertDateTimeEnglishToPersian(DateTime.Parse(bt.Tag.ToString()));
                // FirstOrDefault on DateTime returns default(DateTime) when nothing matches. Its
                // Date then differs from dayclick, so this test behaves like a Contains check.
                if(dtMultiSelect.Where(w=>w.Date == dayclick).FirstOrDefault().Date == dayclick)
                {
                    dtMultiSelect.Remove(dayclick);
                    bt.Foreground = Brushes.Black;
                }
                else
                {
                    // Later consumed by TimingContent on a Ctrl+left-click, after which the list
                    // is replaced with an empty one.
                    dtMultiSelect.Add(dayclick);
                    bt.Foreground = Brushes.DarkRed;
                }
                

            }
            
        }


        /// <summary>
        /// One database context serves the whole click. A green button means a timing to delete.
        /// Any other button with a non-empty tooltip means a holiday to delete. A button with no
        /// tooltip opens the creation dialog for the current mode.
        /// </summary>
        void button_Click(object sender, RoutedEventArgs e)
        {
            using (Gartevel_dbGartevel7 DataGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
            // Mouse position taken at the click and passed as X/Y to TimingContent.
            var tooltip = Mouse.GetPosition(null);
            string dayname;
            Button bt = (Button)sender;
            var btnbtn = bt.Content.ToString();
            dayname = Dtconvert.ConvertDateTimeEnglishToStringPersian(DateTime.Parse(bt.Tag.ToString()));
            DateTime dayclick = Dtconvert.ConvertDateTimeEnglishToPersian(DateTime.Parse(bt.Tag.ToString()));
            if (bt.Content.ToString() == btnbtn)
            {

                // Matches buttons whose Background was set to Brushes.YellowGreen. Both loadUS and
                // this handler use that colour only for days with a timing row.
                if (bt.Background == Brushes.YellowGreen)
                {
                    string strmessage = " " + Lang.ChangLanguage("PayRoll.DoNotDeleteScheduleToday", "آیا زمانبندی امروز حذف شود؟") + " ";
                    // Nothing is deleted unless the user answers Yes.
                    MessageBoxResult result = csGartevelMessageBox.Show(strmessage, Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {
                        if (flagform == 1)
                        {
                            try
                            {

                                // Deletes only the first row for the date. If no row is found,
                                // First throws, and the catch below reports it.
                                List<PayRollTimingPublic> lstHP = DataGartevel.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == dayclick.Date).ToList();
                                DataGartevel.PayRollTimingPublics.DeleteOnSubmit(lstHP.First());
                                DataGartevel.SubmitChanges();
                                // Resets the button to the uncoloured look used by loadUS, so the
                                // next click takes the no-tooltip creation branch.
                                bt.ToolTip = null;
                                bt.Background = Brushes.WhiteSmoke;

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + " خطا در حذف زمانبندی");
                            }
                        }
                        if (flagform == 2)
                        {
                            try
                            {

                                // Same delete as above, limited to personalid's rows.
                                List<PayRollTimingPrivate> lstTP = DataGartevel.PayRollTimingPrivates.Where(w => w.PERSONALID == personalid && w.TIMINGPRIVATE_DATE.Value.Date == dayclick.Date).ToList();
                                DataGartevel.PayRollTimingPrivates.DeleteOnSubmit(lstTP.First());
                                DataGartevel.SubmitChanges();
                                bt.ToolTip = null;
                                bt.Background = Brushes.WhiteSmoke;

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + " خطا در حذف زمانبندی");
                            }
                        }
                    }

                }

                else if (bt.ToolTip != null)
                {
                    // A non-green button with a tooltip. Only holidays set a tooltip without
                    // green, so this branch is treated as holiday deletion and flagform is not
                    // checked.
                    if (bt.ToolTip != "")
                    {
                        string strmessage = " " + Lang.ChangLanguage("PayRoll.AreTodayDelete", "آیا تعطیل امروز حذف شود؟") + " ";
                        // The default button is No, and the text is right-aligned.
                        MessageBoxResult result = MessageBox.Show(strmessage, Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No, MessageBoxOptions.RightAlign);
                        if (result == MessageBoxResult.Yes)
                        {
                            try
                            {

                                // Removes the first PayRollVacationsPublics row for the date and
                                // commits it at once with SubmitChanges.
                                List<PayRollVacationsPublic> lstHP = DataGartevel.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == dayclick.Date).ToList();
                                DataGartevel.PayRollVacationsPublics.DeleteOnSubmit(lstHP.First());
                                DataGartevel.SubmitChanges();
                                bt.ToolTip = null;
                                bt.Background = Brushes.WhiteSmoke;
                                // Recalculates through standardholyday after the change. The same
                                // call follows a successful add.
                                standardholyday.Calculate_W_HO();

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + " خطا در حذف تعطیل");
                            }
                        }
                    }
                }
                else 
                {
                    // Runs only when the day has no tooltip.
                    if (flagform == 0)
                    {

                        // The dialog gets this control and dayclick. Its Flag afterwards says
                        // whether to refresh the button.
                        HolidayContent hld = new HolidayContent(this, dayclick);
                        hld.Title = Lang.ChangLanguage("PayRoll.ClosedDueToJoin", "علت تعطیل به تاریخ") + " :" + dayname;
                        hld.ShowDialog();

                        if (hld.Flag)
                        {
                            try
                            {
                                bt.Background = new BrushConverter().ConvertFrom("#ec97a1") as SolidColorBrush;
                                // Reads back the row for the date to fill the tooltip. If none
                                // exists, First throws and the error box is shown. By then the
                                // button has already been coloured pink.
                                List<PayRollVacationsPublic> lstHP = DataGartevel.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == dayclick.Date).ToList();
                                bt.ToolTip = lstHP.First().VACTIONSPUBLIC_DESCRIPTION;
                                standardholyday.Calculate_W_HO();
                            }
                            catch (Exception ew)
                            {
                                MessageBox.Show(ew.Message + " خطا در ورود اطلاعات تعطیل");
                            }
                        }
                    }



                    else if (flagform == 1)
                    {
                        // A Ctrl+left-click sends every day collected in dtMultiSelect to
                        // TimingContent in one dialog, with mode 1 and person 0.
                        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                        {
                            TimingContent hld = new TimingContent(this, dtMultiSelect, 1, 0, tooltip.X, tooltip.Y);
                            hld.Title = Lang.ChangLanguage("PayRoll.CommentOnSchedule", "شرح زمانبندی به تاریخ") + " :";
                            hld.ShowDialog();
                            // After a batch, the selection is emptied and loadUS is called again
                            // to colour the days. Flag is not checked.
                            dtMultiSelect = new List<DateTime>();
                            loadUS();
                        }
                        else
                        {
                            // The clicked day joins any days already selected. All of them are
                            // passed to TimingContent in mode 1.
                            dtMultiSelect.Add(dayclick.Date);
                            TimingContent hld = new TimingContent(this, dtMultiSelect,1,0, tooltip.X, tooltip.Y);
                            hld.Title = Lang.ChangLanguage("PayRoll.CommentOnSchedule", "شرح زمانبندی به تاریخ") + " :"+dayname;
                            hld.ShowDialog();

                            if (hld.Flag)
                            {
                                try
                                {
                                    bt.Background = Brushes.YellowGreen;
                                    // Zero duration, used as the text for unset times. It appears
                                    // as "00:00:00" instead of the blank that loadUS shows.
                                    TimeSpan ts2 = new TimeSpan(0, 0, 0);
                                    List<PayRollTimingPublic> lstPHP = DataGartevel.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == dayclick.Date).ToList();
                                    string ts3 = lstPHP.First().TIMINGPUBLIC_ENTER1.HasValue ? lstPHP.First().TIMINGPUBLIC_ENTER1.Value.ToString() : ts2.ToString();
                                    string ts4 = lstPHP.First().TIMINGPUBLIC_EXIT1.HasValue ? lstPHP.First().TIMINGPUBLIC_EXIT1.Value.ToString() : ts2.ToString();
                                    string ts5 = lstPHP.First().TIMINGPUBLIC_ENTER2.HasValue ? lstPHP.First().TIMINGPUBLIC_ENTER2.Value.ToString() : ts2.ToString();
                                    string ts6 = lstPHP.First().TIMINGPUBLIC_EXIT2.HasValue ? lstPHP.First().TIMINGPUBLIC_EXIT2.Value.ToString() : ts2.ToString();



                                    // Chooses which enter/exit pairs appear, in the same order of
                                    // checks as in mode 1 of loadUS.
                                    if (lstPHP.First().TIMINGPUBLIC_ENTER2.HasValue && lstPHP.First().TIMINGPUBLIC_ENTER1.HasValue)
                                    {
                                        bt.ToolTip = lstPHP.First().TIMINGPUBLIC_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts3 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ts4 + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts5 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts6;
                                    }
                                    else if (lstPHP.First().TIMINGPUBLIC_ENTER1.HasValue)
                                    {
                                        bt.ToolTip = lstPHP.First().TIMINGPUBLIC_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts3 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ts4;
                                    }
                                    else if (lstPHP.First().TIMINGPUBLIC_ENTER2.HasValue)
                                    {
                                        bt.ToolTip = lstPHP.First().TIMINGPUBLIC_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts5 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts6;
                                    }
                                    


                                    // The selection is cleared only on success. If the dialog is
                                    // cancelled, the clicked day is taken back out of
                                    // dtMultiSelect in the else below.
                                    dtMultiSelect = new List<DateTime>();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message + " خطا در ورود اطلاعات زمانبندی");
                                }
                            }
                            else
                            {
                                // Undoes the Add above when the dialog did not set Flag. Days
                                // selected earlier stay selected.
                                dtMultiSelect.Remove(dayclick.Date);
                            }
                        }
                        
                    }

                    else if (flagform == 2)
                    {
                        // Batch entry for mode 2, passing personalid to TimingContent. The
                        // selection is then cleared and the grid redrawn.
                        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                        {
                            TimingContent hld = new TimingContent(this, dtMultiSelect, 2, personalid, tooltip.X, tooltip.Y);
                            hld.Title = Lang.ChangLanguage("PayRoll.CommentOnSchedule", "شرح زمانبندی به تاریخ") + " :";
                            hld.ShowDialog();
                            dtMultiSelect = new List<DateTime>();
                            loadUS();
                        }
                        else
                        {
                            // The clicked day is added for this single-day dialog and removed
                            // again below if Flag stays false.
                            dtMultiSelect.Add(dayclick.Date); 
                            TimingContent hld = new TimingContent(this, dtMultiSelect, 2, personalid, tooltip.X, tooltip.Y);
                            hld.Title = Lang.ChangLanguage("PayRoll.CommentOnSchedule", "شرح زمانبندی به تاریخ") + " :"+ dayname;
                            hld.ShowDialog();

                            if (hld.Flag)
                            {
                                try
                                {
                                    TimeSpan ts2 = new TimeSpan(0, 0, 0);
                                    bt.Background = Brushes.YellowGreen;
                                    // Reads back the saved private timing for personalid and this
                                    // date to build the tooltip.
                                    List<PayRollTimingPrivate> lstPHP = DataGartevel.PayRollTimingPrivates.Where(w => w.PERSONALID == personalid && w.TIMINGPRIVATE_DATE.Value.Date == dayclick.Date).ToList();
                                    string ts3 = lstPHP.First().TIMINGPRIVATE_ENTER1.HasValue ? lstPHP.First().TIMINGPRIVATE_ENTER1.Value.ToString() : ts2.ToString();
                                    string ts4 = lstPHP.First().TIMINGPRIVATE_EXIT1.HasValue ? lstPHP.First().TIMINGPRIVATE_EXIT1.Value.ToString() : ts2.ToString();
                                    string ts5 = lstPHP.First().TIMINGPRIVATE_ENTER2.HasValue ? lstPHP.First().TIMINGPRIVATE_ENTER2.Value.ToString() : ts2.ToString();
                                    string ts6 = lstPHP.First().TIMINGPRIVATE_EXIT2.HasValue ? lstPHP.First().TIMINGPRIVATE_EXIT2.Value.ToString() : ts2.ToString();

                                    // Uses the same order of checks as mode 2 of loadUS, including
                                    // the description test in the second branch.
                                    if (lstPHP.First().TIMINGPRIVATE_ENTER2.HasValue && lstPHP.First().TIMINGPRIVATE_ENTER1.HasValue)
                                    {
                                        bt.ToolTip = lstPHP.First().TIMINGPRIVATE_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts3 + "    ساعت خروج 1   " + ts4 + "\n "+ Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts5 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts6;
                                    }
                                    else if (lstPHP.First().TIMINGPRIVATE_DESCRIPTION != null)
                                    {
                                        bt.ToolTip = lstPHP.First().TIMINGPRIVATE_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + ts3 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ts4;
                                    }
                                    else if (lstPHP.First().TIMINGPRIVATE_ENTER2.HasValue)
                                    {
                                        bt.ToolTip = lstPHP.First().TIMINGPRIVATE_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + ts5 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ts6;
                                    }
                                    // Reached only when the read-back succeeds. An exception skips
                                    // this line and leaves the day in dtMultiSelect.
                                    dtMultiSelect = new List<DateTime>();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message + " خطا در ورود اطلاعات زمانبندی");
                                }
                            }
                            else
                            {
                                // On cancel, drops only the day added above.
                                dtMultiSelect.Remove(dayclick.Date);
                            }
                        }
                        
                    }
                }
            }
            }

        }
        /// <summary>
        /// Calls loadUS again, adding another set of buttons for the current fields.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            loadUS();
        }
    }
}
