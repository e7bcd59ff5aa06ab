/*
 * Shows a tabbed view with one closeable tab per chosen date, each holding a
 * ContentClockReprimand, plus summary labels for PayRollEncourageAndRebukes rows whose TYPE is
 * false. The constructor clears the shared filter text and opens the first tab through LogSetting
 * and AddTabDataGrid. Each new tab writes its date into ClassDataBaseGartevel7.dateTime and then
 * clicks BTNLoad in code, whose handler queries the database to refill the labels. The three
 * filter boxes copy their text into ClassDataBaseGartevel7 and reload every tab's grid. Key
 * handlers move focus between those boxes, the amount box, the date picker and the selected tab's
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using DataBase;
using Clock.Class;
using Clock.FolderClockDataGrids;
using System.Text.RegularExpressions;

namespace Clock
{
    public partial class ClockReprimand : UserControl
    {
        string DictioneryName;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        GetTimeDate gtd = new GetTimeDate();
        /// <summary>
        /// Builds both the tab titles and the tab Names, so tab lookup depends on ShowTime giving
        /// the same text for the same date.
        /// </summary>
        ChangeTime changetime = new ChangeTime();
        /// <summary>
        /// Provides the month start and end used for the monthly sum in BTNLoad_Click.
        /// </summary>
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        public string dictionewryname = "";
        /// <summary>
        /// Passed unchanged into every ContentClockReprimand this control creates.
        /// </summary>
        bool flagisForlag = false;
        /// <summary>
        /// Passed unchanged into every ContentClockReprimand this control creates, as with
        /// flagisForlag.
        /// </summary>
        public int idEdite = 0;
        public DateTime dateTimeset = new DateTime();
        /// <summary>
        /// Shared by the Personal and Name KeyUp handlers and flipped on every key-up in those
        /// boxes, so Return moves focus only on alternate key-ups.
        /// </summary>
        bool focus = false;
        public ClockReprimand(bool _flagisForlag = false, DateTime? datestartv = null, bool flagTypeShift = false, int _idEdite = 0)
        {

            // These filter values are static and shared by all instances; clearing them before the
            // first tab is built keeps filter text from an earlier instance out of this one.
            ClassDataBaseGartevel7.AutoFamily = "";
            ClassDataBaseGartevel7.AutoName = "";
            ClassDataBaseGartevel7.AutoPersonal = "";
            InitializeComponent();
            dateTimeset = DateTime.Now;
            this.idEdite = _idEdite;
            this.flagisForlag = _flagisForlag;
            // The picker value is what AddTabDataGrid reads, so the first tab's date is datestartv
            // when given and the current time otherwise.
            DatePickerTransfer.SelectedDateTime = dateTimeset;
            if (datestartv != null)
            {
                DatePickerTransfer.SelectedDateTime = datestartv;
                dateTimeset = datestartv.Value;

            }
            // Only the first argument and the picker value matter for the first tab, because
            // LogSetting builds it from the picker.
            this.LogSetting(this.flagisForlag, datestartv != null ? datestartv.GetValueOrDefault() : dateTimeset, flagTypeShift);
        }
        public void LogSetting(bool LogFlag, DateTime dateofset , bool flagTypeShift = false)
        {
            // Any exception while building the first tab goes to
            // SharedDLL.ClassExceptions.exeption instead of escaping the constructor.
            try
            {
                AddTabDataGrid();
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }
        private void TextBox_PreviewTextInput_1(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {

                // The parse is used only as a test: input such as "7" passes, while "a" or "-"
                // throws and is marked handled so it never reaches the box.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        public void AddTabDataGrid()
        {
            SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem tbi = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
            // The title comes from the picker's string form, while the Name below comes from its
            // DateTime value.
            tbi.Title = changetime.ShowTime(DatePickerTransfer.SelectedDateTime.ToString());
            TabMain.Items.Add(tbi);
            tbi.Focus();
            ContentClockReprimand ontent = new ContentClockReprimand(DatePickerTransfer.SelectedDateTime.Value,this,flagisForlag,idEdite);
            tbi.Content = ontent;
            // Slashes are removed from the ShowTime text, and buttonTransfer_Click builds its
            // lookup name the same way, so an already open date is found instead of being added
            // twice.
            tbi.Name = "TI" + Regex.Replace(changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value),"/","");
            // This must be set before the invoke below, because BTNLoad_Click reads
            // ClassDataBaseGartevel7.dateTime for its month and day totals.
            ClassDataBaseGartevel7.dateTime = DatePickerTransfer.SelectedDateTime.Value;
            // Invoking through the automation peer raises BTNLoad's Click, so the labels refresh
            // for the new date without a direct call.
            ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
            IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            invokeProv.Invoke();

        }
        private void buttonTransfer_Click(object sender, RoutedEventArgs e)
        {
            // With no date chosen, nothing is opened; AddTabDataGrid would otherwise call .Value
            // on an empty picker.
            if (DatePickerTransfer.SelectedDateTime == null)
                return;
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                // A tab whose Name matches the picked date is only focused, which keeps at most
                // one tab per date text.
                if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[i]).Name == "TI" + Regex.Replace(changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value), "/", ""))
                {
                    ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[i]).Focus();
                    return;
               }
            }
            // Reached only when no existing tab has the picked date's name.
            AddTabDataGrid();
        }


        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            ChangeTime ct = new Class.ChangeTime();
            using (Gartevel_dbGartevel7 dbclock = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                try
                {
                    // The card shown is for ClassDataBaseGartevel7.IDPersonal, set elsewhere;
                    // First throws when no row matches, and the catch below then clears the
                    // labels.
                    AccountingDataContext.PayRollPersonal personalinfo = dbclock.PayRollPersonals.Where(n => n.PERSONALID == ClassDataBaseGartevel7.IDPersonal).First();
                    LabelNpersonal.Content = personalinfo.PERSONAL_NPERSSONAL.ToString();
                    LabelName.Content = personalinfo.PERSONAL_NAME.ToString();
                    LabelFamily.Content = personalinfo.PERSONAL_FAMILY.ToString();
                    // The "0" default stays when this person has no matching row.
                    LabelEndDateReprimand.Content = "0";
                    var filter = dbclock.PayRollEncourageAndRebukes.Where(l => (l.ENCOURAGEANDREBUKE_Recycle == false
                    || l.ENCOURAGEANDREBUKE_Recycle == null)
                    && l.PERSONALID == ClassDataBaseGartevel7.IDPersonal
                    && l.ENCOURAGEANDREBUKE_TYPE == false);
                    if (filter.Count() != 0)
                    {
                        // Takes the latest dated row among this person's non-recycled type-false
                        // rows and shows its short date through ShowTime.
                        var enddate = ct.ShowTime(filter.OrderByDescending(t => t.ENCOURAGEANDREBUKE_DATE).First().ENCOURAGEANDREBUKE_DATE.Value.ToShortDateString());
                        LabelEndDateReprimand.Content = enddate;
                    }

                    // The bounds come from convertDT applied to the shared date, and the
                    // comparisons below use only their Date parts.
                    var startmonth = convertDT.GetfirstDateOfmonth(convertDT.ConvertDateTimeEnglishToPersian(ClassDataBaseGartevel7.dateTime));
                    var Endtmonth = convertDT.GetLastDateOfmonth(convertDT.ConvertDateTimeEnglishToPersian(ClassDataBaseGartevel7.dateTime));
                    var filter2 = dbclock.PayRollEncourageAndRebukes.Where(l => (l.ENCOURAGEANDREBUKE_Recycle == false
                                    || l.ENCOURAGEANDREBUKE_Recycle == null)
                                    && l.PERSONALID == ClassDataBaseGartevel7.IDPersonal &&
                                    (startmonth.Date <= l.ENCOURAGEANDREBUKE_DATE.Value.Date && Endtmonth.Date >= l.ENCOURAGEANDREBUKE_DATE.Value.Date)

                                    && l.ENCOURAGEANDREBUKE_TYPE == false);
                    // The Count check sends an empty set to the "0" branch instead of summing it;
                    // a non-empty sum is shown with "n0", for example 1500000 becomes 1,500,000
                    // under a culture with comma separators.
                    if (filter2.Count() != 0)
                    {
                        LabelReprimandInMonth.Content = filter2.Sum(p => p.ENCOURAGEANDREBUKE_AMOUNT).Value.ToString("n0");

                    }
                    else
                        LabelReprimandInMonth.Content = "0";

                }
                catch
                {
                    // Any failure in this block, including the First above finding no person,
                    // resets all five person labels together.
                    LabelNpersonal.Content = "";
                    LabelName.Content = "";
                    LabelFamily.Content = "";
                    LabelEndDateReprimand.Content = "0";
                    LabelReprimandInMonth.Content = "0";
                }
                // The day totals run in a separate try, so they are still computed when the person
                // lookup above fails.
                try
                {
                    // This count takes every type-false row on the shared date, recycled ones
                    // included, while the sum below leaves recycled rows out.
                    LabelAllManyReprimand.Content = dbclock.PayRollEncourageAndRebukes.Where(l => l.ENCOURAGEANDREBUKE_DATE.Value.Date == ClassDataBaseGartevel7.dateTime.Date && l.ENCOURAGEANDREBUKE_TYPE == false).Count().ToString();

                    var filter2 = dbclock.PayRollEncourageAndRebukes.Where(l => (l.ENCOURAGEANDREBUKE_Recycle == false
                                    || l.ENCOURAGEANDREBUKE_Recycle == null)
                                    && l.ENCOURAGEANDREBUKE_TYPE == false && l.ENCOURAGEANDREBUKE_DATE.Value.Date == ClassDataBaseGartevel7.dateTime.Date);
                    if (filter2.Count() != 0)
                    {
                        // Day total over all people, formatted as the monthly sum is.
                        LabelAllDayReprimand.Content = filter2.Sum(p => p.ENCOURAGEANDREBUKE_AMOUNT).Value.ToString("n0");

                    }
                    else
                        LabelAllDayReprimand.Content = "0";

                }
                catch
                { }
            }
        }

        private void TabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            // All three texts are copied each time so the shared filter always reflects every box
            // together, whichever one changed.
            ClassDataBaseGartevel7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            ClassDataBaseGartevel7.AutoName = AutoCompleteBoxName.Text;
            ClassDataBaseGartevel7.AutoFamily = AutoCompleteBoxFamily.Text;
            // Every open tab is reloaded, not just the selected one; each tab's content is cast to
            // ContentClockReprimand, and a tab with other content would make the cast throw.
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                ((ContentClockReprimand)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[i]).Content).LoadDataGrid();
            }

        }

        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            // Same steps as the Personal box handler, so an edit in any box gives the same filter
            // state.
            ClassDataBaseGartevel7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            ClassDataBaseGartevel7.AutoName = AutoCompleteBoxName.Text;
            ClassDataBaseGartevel7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                ((ContentClockReprimand)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[i]).Content).LoadDataGrid();
            }
        }
        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            // Same steps as the Personal box handler.
            ClassDataBaseGartevel7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            ClassDataBaseGartevel7.AutoName = AutoCompleteBoxName.Text;
            ClassDataBaseGartevel7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int i = 0; i < TabMain.Items.Count; i++)
            {
                ((ContentClockReprimand)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[i]).Content).LoadDataGrid();
            }

        }

        private void TXTAMOUNT_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {

                // Each typed piece must parse as a double on its own, so digits pass while a
                // letter or a lone separator is blocked.
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {

                // Restricts the Personal filter box to text that parses as an integer, as
                // TextBox_PreviewTextInput_1 does.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TXTAMOUNT_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Any key other than top-row digits, numpad digits and Backspace is marked
                // handled, for example a letter or Delete.
                if (!e.Handled && ((e.Key < System.Windows.Input.Key.D0 || e.Key > System.Windows.Input.Key.D9)
                    && (e.Key < System.Windows.Input.Key.NumPad0 || e.Key > System.Windows.Input.Key.NumPad9) && e.Key != System.Windows.Input.Key.Back))
                {
                    e.Handled = true;
                }
            }
            catch
            {
                // Any exception here also leaves the key blocked.
                e.Handled = true;
            }
        }

        private void AutoCompleteBoxPersonal_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Trace with focus false: the first Return key-up only flips it to true, and the
            // second Return moves to the Name box and flips it back; any other key-up also flips
            // it.
            if (e.Key == System.Windows.Input.Key.Return && focus)
            {
                System.Windows.Input.Keyboard.Focus(this.AutoCompleteBoxName);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }

        private void AutoCompleteBoxName_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape steps back to the Personal box, independent of the focus toggle.
            if (e.Key == System.Windows.Input.Key.Escape)
                System.Windows.Input.Keyboard.Focus(this.AutoCompleteBoxPersonal);

            // Uses the same shared toggle as the Personal box, so its state carries over between
            // the two boxes.
            if (e.Key == System.Windows.Input.Key.Return && focus)
            {
                System.Windows.Input.Keyboard.Focus(this.AutoCompleteBoxFamily);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }

        }

        private void AutoCompleteBoxFamily_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape steps back to the Name box; Return has no effect here.
            if (e.Key == System.Windows.Input.Key.Escape)
                System.Windows.Input.Keyboard.Focus(this.AutoCompleteBoxName);

        }

        private void TXTAMOUNT_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {

                // Return sends focus to the grid of the selected tab and selects its first row.
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                        {
                            ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as ContentClockReprimand).dataGrid1.Focus();
                            ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as ContentClockReprimand).dataGrid1.SelectedIndex = 0;
                        }
                }
            }
            else if (e.Key == System.Windows.Input.Key.Up)
                System.Windows.Input.Keyboard.Focus(this.AutoCompleteBoxFamily);

            else if (e.Key == System.Windows.Input.Key.Down)
                this.DatePickerTransfer.Focus();



        }

        /// <summary>
        /// Return here opens or focuses the tab for the picked date, then moves into that tab's
        /// grid.
        /// </summary>
        private void DatePickerTransfer_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // The arguments are not used by buttonTransfer_Click, so nulls are enough.
                buttonTransfer_Click(null, null);
                // After the transfer, the loop looks for whichever tab is now selected and focuses
                // its grid at row 0.
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                        {
                            ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as ContentClockReprimand).dataGrid1.Focus();
                            ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content as ContentClockReprimand).dataGrid1.SelectedIndex = 0;
                        }
                }
            }

            
        }

        private void TabMain_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Preview events tunnel through TabMain, so Escape pressed anywhere inside a tab's
            // content closes the selected tab.
            if (e.Key == System.Windows.Input.Key.Escape)
            {

                // Removing inside the loop shifts later indexes, but only the selected tab is
                // removed, so at most one item goes.
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                            TabMain.Items.Remove(TabMain.Items[i]);
                }

                // Focus returns to the date picker so a new date can be entered at once.
                this.DatePickerTransfer.Focus();
            }


        }

    }
}
