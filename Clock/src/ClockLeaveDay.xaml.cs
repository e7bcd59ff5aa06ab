/*
 * Opens one closeable tab per chosen date, each holding a ContentClockLeaveDay grid, and shows
 * leave figures for the person whose ID is held in the shared ClassDataBaseAsan7 state. Adding or
 * switching a tab writes that tab's date into ClassDataBaseAsan7.dateTime and then raises
 * BTNLoad's click through its automation peer, so BTNLoad_Click reads that date. BTNLoad_Click
 * queries the PayRoll tables for the person's details, their latest leave end date and their leave
 * in the month around the date, and counts the full-day leave records covering the date. The three
 * search boxes copy their text into shared ClassDataBaseAsan7 fields and reload every open tab's
 * grid. Enter and Escape move focus between the boxes, the date picker and the tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data.Linq.SqlClient;
using System.Data;
using DataBase;
using System.Text.RegularExpressions;
using Clock.FolderClockDataGrids;
using System.Windows.Automation.Provider;
using System.Windows.Automation.Peers;
using Clock.Class;


namespace Clock
{
    /// <summary>
    /// Interaction logic for ClockLeaveDay.xaml
    /// </summary>
    public partial class ClockLeaveDay : UserControl
    {
        ChangeTime changetime = new ChangeTime();
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        public string DataSource;
        public string dictionewryname = "";
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        bool flagisForlag = false; //مشخص کننده مرخصی فردی است
        public int idEdite = 0; // آی دی در صورت ادیت

        /// <summary>
        /// Date handed to each new tab's ContentClockLeaveDay. The constructor, LogSetting,
        /// buttonTransfer_Click and DatePickerTransfer_DropDownClosed keep it in step with the
        /// picker.
        /// </summary>
        public DateTime dateTimeset = new DateTime();

        /// <summary>
        /// Supplies the localized day and hour words used in LabelLeaveInMonth.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Shared by the personal and name boxes' KeyUp handlers and flipped on every key-up there.
        /// Enter moves focus on only every other key-up.
        /// </summary>
        bool focus = false;

        /// <summary>
        /// A null datestartv means the first tab opens on today's date.
        /// </summary>
        public ClockLeaveDay(bool _flagisForlag = false, DateTime? datestartv = null, bool flagTypeShift = false, int _idEdite = 0)
        {
            // These two fields must be set before LogSetting runs, because AddTabDataGrid passes
            // them to the first tab's content. InitializeComponent must also run before the picker
            // is touched.
            idEdite = _idEdite;
            this.flagisForlag = _flagisForlag;
            InitializeComponent();

            DatePickerTransfer.SelectedDateTime = DateTime.Now;
            dateTimeset = DateTime.Now;
            LogSetting(flagisForlag, datestartv == null ? dateTimeset : (DateTime)datestartv, flagTypeShift);

        }
        /// <summary>
        /// Clears the shared search text that AutoCompleteBoxPersonal_TextChanged writes before it
        /// reloads the grids, so text left in that shared state does not carry into this control.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            Keyboard.Focus(AutoCompleteBoxPersonal);

        }
        /// <summary>
        /// Points the picker and dateTimeset at dateofset, then opens a tab for it. Any exception
        /// is passed to the shared handler rather than thrown.
        /// </summary>
        public void LogSetting(bool LogFlag, DateTime dateofset, bool flagTypeShift = false)
        {
            try
            {
                DatePickerTransfer.SelectedDateTime = dateofset;
                dateTimeset = dateofset;
                AddTabDataGrid();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        public void AddTabDataGrid()
        {
            try
            {

                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TItem = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                TItem.Title = changetime.ShowTime(DatePickerTransfer.SelectedDateTime.ToString());
                // BTNLoad_Click does not read this Tag. TabMain_SelectionChanged reads it back to
                // restore the shared date when the user switches tabs.
                TItem.Tag = DatePickerTransfer.SelectedDateTime.Value;
                TabMain.Items.Add(TItem);
                TItem.Focus();

                // The grid is built from dateTimeset, not from the picker, so callers must set
                // dateTimeset first, as buttonTransfer_Click does.
                ContentClockLeaveDay DataGrid = new ContentClockLeaveDay(this.dateTimeset,this, this.flagisForlag, this.idEdite);
                // Enter pressed in this tab's grid is forwarded to ButtonSave_Click.
                DataGrid.DataGrid1.PreviewKeyDown += DataGrid1_PreviewKeyDown;
                TItem.Content = DataGrid;

                // buttonTransfer_Click matches tabs against this name to find one already open for
                // a date. Both places must build the name the same way.
                TItem.Name = "TI" + Regex.Replace(changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value), "/", "");
                ClassDataBaseAsan7.dateTime = (DatePickerTransfer.SelectedDateTime.Value);

                // Raising the click through the automation peer runs BTNLoad_Click. It must come
                // after the shared date is set on the line above, so the totals refresh for this
                // tab's date.
                ButtonAutomationPeer ButtonAuto = new ButtonAutomationPeer(BTNLoad);
                IInvokeProvider ButtonInvoke = ButtonAuto.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                ButtonInvoke.Invoke();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens a tab for the picked date, or focuses the one already open for it (tabs are named
        /// "TI" plus the displayed date without slashes).
        /// </summary>
        private void buttonTransfer_Click(object sender, RoutedEventArgs e)
        {
            if (DatePickerTransfer.SelectedDateTime == null)
                return;
            for (int a = 0; a < TabMain.Items.Count; a++)
            {
                if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[a]).Name == "TI" + Regex.Replace(changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value), "/", ""))
                {
                    ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[a]).Focus();
                    return;
                }
            }
            // Set before AddTabDataGrid, which hands dateTimeset to the new tab.
            dateTimeset = DatePickerTransfer.SelectedDateTime.Value;
            AddTabDataGrid();
        }

        /// <summary>
        /// ButtonSave_Click is called with null sender and arguments, so it must not use either.
        /// </summary>
        private void DataGrid1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ButtonSave_Click(null, null);
            }
        }
     


        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {

        }
        private void TabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Only a CloseableTabItem whose Tag holds a DateTime updates the shared date.
            // Otherwise the previous date stays in place.
            SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem SelectedTab = TabMain.SelectedItem as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem;
            if (SelectedTab != null && SelectedTab.Tag is DateTime)
                ClassDataBaseAsan7.dateTime = (DateTime)SelectedTab.Tag;
            // The reload runs even when no tab is selected. It then uses whatever shared date was
            // last set.
            ButtonAutomationPeer ButtonAuto = new ButtonAutomationPeer(BTNLoad);
            IInvokeProvider ButtonInvoke = ButtonAuto.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            ButtonInvoke.Invoke();

        }
        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            // Both try blocks below share one context, which is disposed at the end. An exception
            // in the first block is logged, and the count in the second block is still attempted.
            using(Asan_dbAsan7 DB = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
            try
            {


                PayRollPersonal SelectedPersonal = DB.PayRollPersonals.Where(w => w.PERSONALID == ClassDataBaseAsan7.IDPersonal).FirstOrDefault();
                // If no person matches the shared ID, none of the labels in this block are touched
                // and they keep their earlier values.
                if (SelectedPersonal != null)
                {
                    LabelNpersonal.Content = SelectedPersonal.PERSONAL_NPERSSONAL.ToString();
                    LabelName.Content = SelectedPersonal.PERSONAL_NAME.ToString();
                    LabelFamily.Content = SelectedPersonal.PERSONAL_FAMILY.ToString();
                    
                    
                        int LeaveInMonth = 0;
                        LabelLeaveInMonth.Content = "0";
                        // Only leaves whose Recycle flag is false or null count here and in every
                        // query below. Max over the nullable end dates yields null when the person
                        // has no such leave.
                        if (DB.PayRollLeaves.Where(w => w.PERSONALID == ClassDataBaseAsan7.IDPersonal&&(w.LEAVE_Recycle==false||w.LEAVE_Recycle==null)).Max(w => w.LEAVE_DATEEND) != null)
                        {
                            LabelEndDateLeave.Content = DB.PayRollLeaves.Where(w => w.PERSONALID == ClassDataBaseAsan7.IDPersonal&&(w.LEAVE_Recycle==false||w.LEAVE_Recycle==null)).Max(w => w.LEAVE_DATEEND.Value.Date).ToString("yyyy/MM/dd");
                        }
                        else
                        {
                            LabelEndDateLeave.Content = "0";
                        }
                      
                        
                        // Month bounds come from the convertDT helpers applied to the shared date.
                        // Every leave query below compares its dates against startmonth and
                        // endmonth.
                        DateTime startmonth = convertDT.GetfirstDateOfmonth(convertDT.ConvertDateTimeEnglishToPersian(ClassDataBaseAsan7.dateTime));
                        DateTime helpdate = convertDT.ConvertDateTimeEnglishToPersian(ClassDataBaseAsan7.dateTime);
                        DateTime endmonth = convertDT.GetLastDateOfmonth(helpdate);
                        string Hour = "";
                                                
                        

                        // Hourly leaves (LEAVE_FULLTIME false) count only when both their start
                        // and end dates fall inside the month. A null start or end time throws in
                        // the Sum below, and the catch logs it.
                        List<PayRollLeave> ListPayRollLeaveall = DB.PayRollLeaves.Where(w => w.PERSONALID == ClassDataBaseAsan7.IDPersonal && w.LEAVE_FULLTIME == false && w.LEAVE_DATESTART.Value.Date >= startmonth.Date && w.LEAVE_DATEEND.Value.Date <= endmonth.Date && (w.LEAVE_Recycle==false||w.LEAVE_Recycle==null)).ToList();
                        if (ListPayRollLeaveall.Count > 0)
                        {
                            // Each leave adds its end time minus its start time in minutes, plus
                            // 1440 when it passes midnight. For example, 22:00 to 01:30 gives 90 -
                            // 1320 + 1440 = 210 minutes.
                            double t = ListPayRollLeaveall.Sum(w => w.LEAVE_ETIME.Value.TotalMinutes - w.LEAVE_STIME.Value.TotalMinutes + (w.LEAVE_ETIME.Value < w.LEAVE_STIME.Value ? 1440 : 0));
                            // Fractional minutes are truncated. Whole 24-hour blocks become days
                            // and the rest becomes "h:m" with unpadded minutes. For example, 1590
                            // minutes gives 26 h 30 min, so 1 day plus "2:30".
                            int number1 = (int)t;
                            int number1h = number1 / 60;
                            int number1min = number1 % 60;
                            int e1 = number1h / 24;
                            int number12 = number1h % 24;
                            LeaveInMonth = LeaveInMonth + e1;
                            Hour = number12 + ":" + number1min;
                        }
                        

                        // Full-day leaves fall into three groups: those started before the month
                        // that are still running at its start, those starting in the month and
                        // ending after it, and those lying wholly inside it. The queries are
                        // deferred, so each Count() below runs against the database again.
                        IQueryable<PayRollLeave> Strtfromlastmonth = DB.PayRollLeaves.Where(w => w.PERSONALID == ClassDataBaseAsan7.IDPersonal && ((w.LEAVE_DATESTART.Value.Date < startmonth.Date && w.LEAVE_DATEEND.Value.Date >= (startmonth)) && w.LEAVE_FULLTIME == true &&(w.LEAVE_Recycle==false||w.LEAVE_Recycle==null)));
                        IQueryable<PayRollLeave> endinnextmonth = DB.PayRollLeaves.Where(w => w.PERSONALID == ClassDataBaseAsan7.IDPersonal && ((w.LEAVE_DATESTART.Value.Date >= startmonth.Date && w.LEAVE_DATESTART.Value.Date <= endmonth.Date && (w.LEAVE_DATEEND.Value.Date) > endmonth.Date) && w.LEAVE_FULLTIME == true&&(w.LEAVE_Recycle == false||w.LEAVE_Recycle==null)));
                        IQueryable<PayRollLeave> betweenMonth = DB.PayRollLeaves.Where(l => l.PERSONALID == ClassDataBaseAsan7.IDPersonal && l.LEAVE_FULLTIME == true && (l.LEAVE_DATESTART.Value.Date >= startmonth.Date && l.LEAVE_DATEEND.Value.Date <= endmonth.Date)&&(l.LEAVE_Recycle==false||l.LEAVE_Recycle==null));
                        // True when any of the three groups has a record.
                        if (!(Strtfromlastmonth.Count() == 0 && endinnextmonth.Count() == 0) || betweenMonth.Count() != 0)
                        {
                            if (Strtfromlastmonth.Count() != 0)
                            {
                                // Only the first record that started in an earlier month is used.
                                // The days from the first of the month to its end date, capped at
                                // the month's end, inclusive, are counted, less any public holidays
                                // in that span. For example,
                                // a leave ending on the 4th adds 4 days, or 3 if one holiday falls
                                // between the 1st and the 4th.
                                DateTime lastLeaveDay = Strtfromlastmonth.First().LEAVE_DATEEND.Value.Date;
                                if (lastLeaveDay > endmonth.Date) lastLeaveDay = endmonth.Date;
                                List<PayRollVacationsPublic> ListHolliday = DB.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= lastLeaveDay && w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startmonth.Date).ToList();
                                if (ListHolliday.Count != 0)
                                {
                                    LeaveInMonth = LeaveInMonth + int.Parse(((lastLeaveDay - startmonth.Date).TotalDays + 1).ToString()) - ListHolliday.Count();
                                }
                                else
                                {
                                    LeaveInMonth = LeaveInMonth + int.Parse(((lastLeaveDay - startmonth.Date).TotalDays + 1).ToString());
                                }
                            }
                            if (endinnextmonth.Count() != 0)
                            {
                                // Only the first record that runs past the month is used. Holidays
                                // between its start and the month's end are subtracted.
                                List<PayRollVacationsPublic> ListHolliday = DB.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= endmonth.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= endinnextmonth.First().LEAVE_DATESTART.Value.Date).ToList();
                                // The number of days in the month, inclusive, capped at 31 by the
                                // decrement.
                                int b = int.Parse(((endmonth.Date - startmonth.Date).TotalDays + 1).ToString());
                                if (b > 31) b--;
                                // The days counted run from the converted start day to b. For
                                // example, with b = 30 and a start on day 25, the leave adds 30 -
                                // 25 + 1 = 6 days, less any holidays.
                                DateTime helpD = convertDT.ConvertDateTimeEnglishToPersian(endinnextmonth.First().LEAVE_DATESTART.Value.Date);
                                if (ListHolliday.Count != 0)
                                {
                                    LeaveInMonth = LeaveInMonth +
                                          (b - helpD.Date.Day + 1) -
                                        ListHolliday.Count();
                                }
                                else
                                {
                                    LeaveInMonth = LeaveInMonth + (b - helpD.Date.Day + 1);
                                }
                            }
                            if (betweenMonth.Count() != 0)
                            {
                                // Holidays are loaded once for the whole month. Each record in the
                                // loop then filters that list to its own dates.
                                List<PayRollVacationsPublic> ListHolliday = DB.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= endmonth.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startmonth.Date).ToList();
                                foreach (var item in betweenMonth)
                                {
                                    // Holidays are subtracted per record, so overlapping leaves
                                    // each subtract the same holiday. For example, a leave from
                                    // the 10th to the 12th with a holiday on the 11th adds 3 - 1 =
                                    // 2 days.
                                    List<PayRollVacationsPublic> ListHolliday2 = ListHolliday.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= item.LEAVE_DATEEND.Value.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= item.LEAVE_DATESTART.Value.Date).ToList();
                                    if (ListHolliday2.Count != 0)
                                    {
                                        LeaveInMonth = LeaveInMonth + Convert.ToInt32((item.LEAVE_DATEEND.Value.Date - item.LEAVE_DATESTART.Value.Date).TotalDays + 1) - ListHolliday2.Count();
                                    }
                                    else
                                    {
                                        LeaveInMonth = LeaveInMonth + Convert.ToInt32((item.LEAVE_DATEEND.Value.Date - item.LEAVE_DATESTART.Value.Date).TotalDays + 1);
                                    }
                                }
                            }
                        }
                        // Days and hours are shown together when both exist. Hours alone get only
                        // the hour word, and "0" is shown when both are empty.
                        if (LeaveInMonth != 0)
                        {
                            if (Hour != "")
                            {
                                LabelLeaveInMonth.Content = LeaveInMonth.ToString() + Lang.ChangLanguage("General.Day" ,"روز" ) + "  " + Hour + " " + Lang.ChangLanguage("General.Hour" ,"ساعت");
                            }
                            else
                            {
                                LabelLeaveInMonth.Content = LeaveInMonth.ToString() + Lang.ChangLanguage("General.Day" ,"روز" ) + "  " + Hour;
                            }
                        }
                        else if (Hour != "")
                        {
                            LabelLeaveInMonth.Content = Hour + " " + Lang.ChangLanguage("General.Hour" ,"ساعت" );
                        }
                        else LabelLeaveInMonth.Content = "0";
                    }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            try
            {
                // Counts every person's full-day leave records covering the shared date, not only
                // the selected person's. It counts records, so one person with two overlapping
                // leaves adds 2.
                LabelAllManyLeave.Content = DB.PayRollLeaves.Where(l => l.LEAVE_DATESTART.Value.Date <= ClassDataBaseAsan7.dateTime.Date && l.LEAVE_DATEEND.Value.Date >= ClassDataBaseAsan7.dateTime.Date && l.LEAVE_FULLTIME == true&& (l.LEAVE_Recycle == false || l.LEAVE_Recycle == null)).Count().ToString(); 
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            }
        }
   

        #region متدهای مربوط به پیشنهاد دادن نام کسان برای مرخصی

        //متد تولید اتوکامپلیت خودکار
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every open tab's grid is reloaded after the shared text changes. A tab whose
                // item or content is not of the expected type throws here, and the catch stops the
                // loop at that tab.
                ClassDataBaseAsan7.AutoPersonal = AutoCompleteBoxPersonal.Text;
                ClassDataBaseAsan7.AutoName = AutoCompleteBoxName.Text;
                ClassDataBaseAsan7.AutoFamily = AutoCompleteBoxFamily.Text;

                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as ContentClockLeaveDay).LoadDataGrid();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //متد جلوگیری وارد نمودن سایر کاراکتر به غیر از عدد
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Typed text that Convert.ToInt32 cannot parse, such as a letter, is marked
                // handled, so it never reaches the box.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        //متد رفتن به نام
        private void AutoCompleteBoxPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Starting from false, typing three digits flips the flag to true, so the next
                // Enter moves focus. After only two digits, the first Enter just flips the flag
                // and a second Enter is needed.
                if (e.Key == Key.Return && focus)//اگر کلید فشرده شده اینتر باشد
                {
                    Keyboard.Focus(AutoCompleteBoxName);//به جعبه نام منتقلمیکند
                    focus = !focus;
                }
                else { focus = !focus; }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        //متد رفتن بنام خانوادکی
        private void AutoCompleteBoxName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // After Escape the Enter check below still runs, and its else branch flips the
                // shared flag.
                if (e.Key == Key.Escape)
                    Keyboard.Focus(AutoCompleteBoxPersonal);

                if (e.Key == Key.Return && focus)//اگر کلید فشرده شده اینتر باشد
                {
                    Keyboard.Focus(AutoCompleteBoxFamily);//به جعبه نام خانوادگی منتقل میکند
                    focus = !focus;
                }
                else { focus = !focus; }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void AutoCompleteBoxFamily_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Keyboard.Focus(AutoCompleteBoxName);
        }
        #endregion
        private void DatePickerEnd_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbtypeleave_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the leave-type box sends focus to the date picker.
                if (e.Key == Key.Return) DatePickerTransfer.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void DatePickerTransfer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // First opens or focuses the tab for the picked date. Then the selected tab's
                    // grid gets focus with its first row selected.
                    buttonTransfer_Click(null, null);

                    for (int i = 0; i < TabMain.Items.Count; i++)
                    {
                        // The content is checked only as a UserControl. Content of another
                        // UserControl type makes the cast below yield null, which throws, and the
                        // catch logs it.
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is UserControl)
                            if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected == true)
                            {
                                ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as ContentClockLeaveDay).DataGrid1.Focus();
                                ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as ContentClockLeaveDay).DataGrid1.SelectedIndex = 0;

                            }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void TabMain_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the selected tab, if any, and returns focus to the date picker so
                // another date can be chosen.
                if (e.Key == Key.Escape)
                {
                    for (int i = 0; i < TabMain.Items.Count; i++)
                    {
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is UserControl)


                            if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected == true)
                                TabMain.Items.Remove(TabMain.Items[i]);
                    }
                    DatePickerTransfer.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void DatePickerTransfer_DropDownClosed(object sender, RoutedEventArgs e)

        {
         try
                {
                  // Keeps dateTimeset in step with a date picked from the drop-down. A cleared
                  // picker leaves the last date in place.
                  if (DatePickerTransfer.SelectedDateTime.HasValue) // Date Not Null
                             {
                                dateTimeset = DatePickerTransfer.SelectedDateTime.Value;
                             }
                }
                catch (Exception ex)
                 {
                    SharedDLL.ClassExceptions.exeption(ex, "");
                    }
        }
    }
}
