/*
 * A WPF control that opens one closeable tab per picked date and shows summary labels built from
 * PayRollEncourageAndRebukes rows. Opening a tab stores the date in the static
 * ClassDataBaseGartevel7.dateTime and then clicks BTNLoad in code. BTNLoad's handler reads that
 * date and ClassDataBaseGartevel7.IDPersonal to fill the employee and total labels. The three
 * autocomplete boxes copy their text into shared static fields and reload the grid of every tab.
 * Key handlers move focus between the boxes, the amount field, the date picker and the grids, and
 * Escape closes the selected tab.
 */
using DataBase;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Clock
{
    public partial class ClockPersuasive : UserControl
    {
        Clock.Class.GetTimeDate gtd = new Class.GetTimeDate();
        /// <summary>
        /// Formats dates for tab titles, for tab names and for the last-date label.
        /// </summary>
        Class.ChangeTime changetime = new Class.ChangeTime();
        public string dictionewryname = "";
        bool flagisForlag = false;
        /// <summary>
        /// Passed unchanged to each tab's content when the tab is built.
        /// </summary>
        public int idEdite = 0;
        public DateTime dateTimeset = new DateTime();
        /// <summary>
        /// Both optional arguments only shape the first tab: it opens on datestartv when one is
        /// given and on the current time otherwise. The flags and the id are kept for the tab
        /// contents.
        /// </summary>
        public ClockPersuasive(bool _flagisForlag = false, DateTime? datestartv = null, bool flagTypeShift = false , int _idEdite = 0 )
        {
            // These static filters are shared: the text-changed handlers write them and then
            // reload each tab's grid. Clearing them means a new control starts with no filter left
            // over from an earlier one.
            DataBase.ClassDataBaseGartevel7.AutoFamily = "";
            DataBase.ClassDataBaseGartevel7.AutoName = "";
            DataBase.ClassDataBaseGartevel7.AutoPersonal = "";
            InitializeComponent();
            dateTimeset = DateTime.Now;
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            // The picker first shows the current time, and a supplied start date then replaces it
            // below.
            DatePickerTransfer.SelectedDateTime = dateTimeset;
            if (datestartv != null)
            {
                DatePickerTransfer.SelectedDateTime = datestartv;
                dateTimeset = (DateTime)datestartv;
            }
            // Both branches of this conditional yield the same value as dateTimeset, since
            // dateTimeset has just been set to datestartv when one exists.
            LogSetting(flagisForlag, datestartv == null ? dateTimeset : (DateTime)datestartv, flagTypeShift);
        }

        /// <summary>
        /// LogSetting does not read any of its arguments. It only adds the first tab, and any
        /// exception is passed to the shared exception handler.
        /// </summary>
        public void LogSetting(bool LogFlag, DateTime dateofset, bool flagTypeShift = false)
        {
            try
            {
                this.AddTabDataGrid();

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Puts the caret in the personnel-code box as soon as the control loads.
            System.Windows.Input.Keyboard.Focus(AutoCompleteBoxPersonal);
        }
        public void AddTabDataGrid()
        {
            try
            {
                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem newtab = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                // The title uses the string overload of ShowTime, while the tab name below uses
                // the DateTime overload.
                newtab.Title = changetime.ShowTime(DatePickerTransfer.SelectedDateTime.ToString());
                // The tab's content reads the selected date here, so this cast throws if no date
                // is picked; the tab is only added to TabMain once its content is set.
                Clock.FolderClockDataGrids.ContentClockPersuasive controlContent = new Clock.FolderClockDataGrids.ContentClockPersuasive((DateTime)DatePickerTransfer.SelectedDateTime, this, flagisForlag, idEdite);
                newtab.Content = controlContent;
                TabMain.Items.Add(newtab);
                newtab.Focus();
                // Slashes are stripped because a WPF element Name may not contain them and setting
                // one throws; for example, a text of 12/05/03 gives the name TI120503.
                // buttonTransfer_Click rebuilds this exact expression to find tabs, so both must
                // change together.
                newtab.Name = "TI" + System.Text.RegularExpressions.Regex.Replace("" + changetime.ShowTime((DateTime)DatePickerTransfer.SelectedDateTime), "/", "");

                // This must run before the invoke below, because BTNLoad_Click reads this shared
                // date when it fills the labels.
                DataBase.ClassDataBaseGartevel7.dateTime = (DateTime)DatePickerTransfer.SelectedDateTime;

                // The automation peer raises BTNLoad's Click as if it had been pressed, so the
                // summary labels refresh for the new tab's date.
                System.Windows.Automation.Peers.ButtonAutomationPeer peer = new System.Windows.Automation.Peers.ButtonAutomationPeer(BTNLoad);
                System.Windows.Automation.Provider.IInvokeProvider invokeProv = peer.GetPattern(System.Windows.Automation.Peers.PatternInterface.Invoke) as System.Windows.Automation.Provider.IInvokeProvider;
                invokeProv.Invoke();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void buttonTransfer_Click(object sender, RoutedEventArgs e)
        {
            // With no date picked, nothing is opened.
            if (DatePickerTransfer.SelectedDateTime == null)
                return;
            // A date that already has a tab only refocuses that tab and opens no second one. In
            // that case the shared date and the labels are not touched.
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)(TabMain.Items[i])).Name == "TI" + System.Text.RegularExpressions.Regex.Replace("" + changetime.ShowTime((DateTime)DatePickerTransfer.SelectedDateTime), "/", ""))
                {
                    ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)(TabMain.Items[i])).Focus();
                    return;
                }
            }
            AddTabDataGrid();
        }
        //دکمه تبدیل زمان
        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            // One context serves both blocks and is disposed when they finish.
            using (Gartevel_dbGartevel7 dbcontext = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                try
                {
                    // First() throws when no row matches ClassDataBaseGartevel7.IDPersonal. The
                    // catch then clears the name labels and totals.
                    PayRollPersonal per = dbcontext.PayRollPersonals.Where(n => n.PERSONALID == ClassDataBaseGartevel7.IDPersonal).First();
                    LabelNpersonal.Content = per.PERSONAL_NPERSSONAL.ToString();
                    LabelName.Content = per.PERSONAL_NAME.ToString();
                    LabelFamily.Content = per.PERSONAL_FAMILY.ToString();
                    // Rows on or before the shared date count here, so the "last date" label shows
                    // the employee's latest row up to that date.
                    var EndDate = dbcontext.PayRollEncourageAndRebukes.Where(l => (l.ENCOURAGEANDREBUKE_Recycle == false || l.ENCOURAGEANDREBUKE_Recycle == null) && l.PERSONALID == ClassDataBaseGartevel7.IDPersonal && l.ENCOURAGEANDREBUKE_DATE <= ClassDataBaseGartevel7.dateTime);
                    // When there is no row up to that date, the monthly total is reset to "0".
                    if (EndDate.Count() != 0)
                    {
                        // Rows are ordered newest first, so First() gives the latest date up to
                        // the shared date.
                        LabelEndDatePersuasive.Content = changetime.ShowTime(EndDate.OrderByDescending(t => t.ENCOURAGEANDREBUKE_DATE).First().ENCOURAGEANDREBUKE_DATE.Value.ToShortDateString());
                        double? allPersonalPersuasive = 0;
                        // This matches on both month and year of the shared date.
                        var result = dbcontext.PayRollEncourageAndRebukes.Where(l => (l.ENCOURAGEANDREBUKE_Recycle == false || l.ENCOURAGEANDREBUKE_Recycle == null) && l.PERSONALID == ClassDataBaseGartevel7.IDPersonal && ClassDataBaseGartevel7.dateTime.Month == l.ENCOURAGEANDREBUKE_DATE.Value.Month && ClassDataBaseGartevel7.dateTime.Year == l.ENCOURAGEANDREBUKE_DATE.Value.Year && l.ENCOURAGEANDREBUKE_TYPE == true);
                        if (result.Count() != 0)
                        {
                            foreach (PayRollEncourageAndRebuke item in result)
                            {
                                allPersonalPersuasive += item.ENCOURAGEANDREBUKE_AMOUNT;
                            }
                            // The "n0" format shows the sum rounded to a whole number with group
                            // separators, following the current culture.
                            LabelPersuasiveInMonth.Content = allPersonalPersuasive.Value.ToString("n0");
                        }
                        else
                        {
                            LabelPersuasiveInMonth.Content = "0";
                        }
                    }
                    else
                    {
                        LabelPersuasiveInMonth.Content = "0";
                    }
                }
                catch
                {
                    LabelNpersonal.Content = "";
                    LabelName.Content = "";
                    LabelFamily.Content = "";
                    LabelEndDatePersuasive.Content = "";
                    LabelPersuasiveInMonth.Content = "0";
                }

                // This second block covers all employees, because it has no PERSONALID filter. It
                // runs whether or not the employee lookup above failed.
                try
                {
                    // Counts the type-true rows of every employee whose date falls on the same
                    // calendar day as the shared date.
                    LabelAllManyPersuasive.Content = dbcontext.PayRollEncourageAndRebukes.Where(l => (l.ENCOURAGEANDREBUKE_Recycle == false || l.ENCOURAGEANDREBUKE_Recycle == null) && l.ENCOURAGEANDREBUKE_DATE.Value.Date == ClassDataBaseGartevel7.dateTime.Date && l.ENCOURAGEANDREBUKE_TYPE == true).Count().ToString();
                    double? allPersonalPersuasive = 0;
                    var result = dbcontext.PayRollEncourageAndRebukes.Where(l => (l.ENCOURAGEANDREBUKE_Recycle == false || l.ENCOURAGEANDREBUKE_Recycle == null) && l.ENCOURAGEANDREBUKE_TYPE == true && l.ENCOURAGEANDREBUKE_DATE.Value.Date == ClassDataBaseGartevel7.dateTime.Date).ToList();
                    if (result.Count() != 0)
                    {
                        foreach (PayRollEncourageAndRebuke item in result)
                        {
                            allPersonalPersuasive += item.ENCOURAGEANDREBUKE_AMOUNT;
                        }
                        LabelAllDayPersuasive.Content = allPersonalPersuasive.Value.ToString("n0");
                    }
                    else
                    {
                        LabelAllDayPersuasive.Content = "0";
                    }
                }
                catch { }
            }
        }
        //اطلاعات 

        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            // All three boxes are copied on each change, so the shared filters always match what
            // is on screen. Every tab's content is cast to ContentClockPersuasive before its grid
            // is reloaded.
            DataBase.ClassDataBaseGartevel7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            DataBase.ClassDataBaseGartevel7.AutoName = AutoCompleteBoxName.Text;
            DataBase.ClassDataBaseGartevel7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                ((Clock.FolderClockDataGrids.ContentClockPersuasive)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)(TabMain.Items[i])).Content).LoadDataGrid();
            }
        }
        //اطلاعات پرسنلی تایپ شده
        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            DataBase.ClassDataBaseGartevel7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            DataBase.ClassDataBaseGartevel7.AutoName = AutoCompleteBoxName.Text;
            DataBase.ClassDataBaseGartevel7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                ((Clock.FolderClockDataGrids.ContentClockPersuasive)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)(TabMain.Items[i])).Content).LoadDataGrid();
            }
        }
        //اطلاعات پرسنلی تایپ شده

        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            DataBase.ClassDataBaseGartevel7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            DataBase.ClassDataBaseGartevel7.AutoName = AutoCompleteBoxName.Text;
            DataBase.ClassDataBaseGartevel7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                ((Clock.FolderClockDataGrids.ContentClockPersuasive)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)(TabMain.Items[i])).Content).LoadDataGrid();
            }
        }
        //اطلاعات پرسنلی تایپ شده

        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                // The parsed value is thrown away; only the exception matters. A character that
                // will not parse alone, such as a letter, is marked handled and never reaches the
                // box.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        //فقط عدد برای کد پرسنلی
        private void TXTAMOUNT_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk is tested on its own, so a character that does not parse by
                // itself as a number is rejected.
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        //فقط عدد برای مبلغ

        private void AutoCompleteBoxPersonal_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The flag flips on every key-up, so Return moves on only when the flag is already
            // true. Starting from false, the first Return just sets it to true, and a second
            // Return moves to the name box and resets it. The name box shares this same flag.
            if (e.Key == System.Windows.Input.Key.Return && focus)
            {
                System.Windows.Input.Keyboard.Focus(AutoCompleteBoxName);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }
        bool focus = false;
        //اینتر

        private void AutoCompleteBoxName_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape steps back to the code box. It then also falls through to the else branch
            // below and flips the shared flag.
            if (e.Key == System.Windows.Input.Key.Escape)
                System.Windows.Input.Keyboard.Focus(AutoCompleteBoxPersonal);
            if (e.Key == System.Windows.Input.Key.Return && focus)
            {
                System.Windows.Input.Keyboard.Focus(AutoCompleteBoxFamily);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }
        //اینتر

        private void AutoCompleteBoxFamily_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape steps back to the name box; this box has no Return handling.
            if (e.Key == System.Windows.Input.Key.Escape)
                System.Windows.Input.Keyboard.Focus(AutoCompleteBoxName);
        }
        private void TXTAMOUNT_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return focuses the grid of the selected tab only. The line that sets SelectedIndex
            // sits outside that check, so every tab's grid is set to its first row.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is System.Windows.Controls.UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                            ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as Clock.FolderClockDataGrids.ContentClockPersuasive).dataGrid1.Focus();
                    ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as Clock.FolderClockDataGrids.ContentClockPersuasive).dataGrid1.SelectedIndex = 0;
                }
            }
            else if (e.Key == System.Windows.Input.Key.Down)
            {
                // Down and Up move through the form: the date picker is next and the family box is
                // before.
                DatePickerTransfer.Focus();
            }
            else if (e.Key == System.Windows.Input.Key.Up)
            {
                System.Windows.Input.Keyboard.Focus(AutoCompleteBoxFamily);
            }
        }

        private void DatePickerTransfer_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // The handler ignores its sender and arguments, so passing nulls is enough to open
                // or refocus the tab for the picked date.
                buttonTransfer_Click(null, null);
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is System.Windows.Controls.UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                            ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as Clock.FolderClockDataGrids.ContentClockPersuasive).dataGrid1.Focus();
                    ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as Clock.FolderClockDataGrids.ContentClockPersuasive).dataGrid1.SelectedIndex = 0;
                }
            }
        }

        private void TabMain_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape removes the tab that is selected, provided its content is a UserControl.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is System.Windows.Controls.UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                            TabMain.Items.Remove(TabMain.Items[i]);
                }
            }
        }
    }

}
