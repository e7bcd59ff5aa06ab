/*
 * A WPF dialog where the user types a time into a masked box, and that time is written back to
 * whichever screen opened it. Each constructor records its caller and sets at most one mode flag.
 * The insert button or Enter then routes on those flags. Two callers receive the parsed value in
 * their savetimer and the window closes. A cardex caller gets the time written into its selected
 * month rows. A register-all caller gets it checked against shift bounds before it is written into
 * its selected day rows. The text handler keeps the valid flag current, and nothing is saved while
 * that flag is false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Clock.Class;
using Clock.FolderClockRegisterAll;

namespace Clock.FolderClockDataGrids
{
    public partial class TimePickerManual : Window
    {
        /// <summary>
        /// Screen position for the window, applied on load only when both values are above zero; if
        /// either is left at 0, the window is set to start centred instead.
        /// </summary>
        private double pp = 0;
        private double pp1 = 0;
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Supplies the text of the shift-check messages in SaveTime from a resource key and the
        /// Persian text passed with it.
        /// </summary>
        private readonly SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Cardex caller; SaveTimeCardex searches the tabs of its TabMain.
        /// </summary>
        private UCCardexMonth Uccordex;
        private UcTreeDatagrid treedevice;
        /// <summary>
        /// Register-all caller; SaveTime searches the tabs of its TabControlMain.
        /// </summary>
        private ClockRegisterAll clockRegisterAll;
        /// <summary>
        /// Which time slot is being set: 1 first entry, 2 first exit, 3 second entry, 4 second
        /// exit, judged by the fields each value writes in both save methods. Any other value
        /// writes nothing, yet both save methods still reach Close for the selected rows.
        /// </summary>
        private int checker = 0;
        /// <summary>
        /// Set only by the two cardex constructors; makes the insert go to SaveTimeCardex instead
        /// of SaveTime.
        /// </summary>
        private bool srmc = false;
        /// <summary>
        /// Set by the tree-grid constructor, so the insert only hands the time to that caller's
        /// savetimer.
        /// </summary>
        private bool treedevicefl = false;
        /// <summary>
        /// Shift bounds used to check the typed time. Index 0 and 1 are compared in the checker 2
        /// and 4 rules, and index 2 and 3 in the checker 1 and 3 rules. A zero value in index 1, 2
        /// or 3 is read as "no bound" where those checks allow it.
        /// </summary>
        private TimeSpan[] enter1 = new TimeSpan[4];
        /// <summary>
        /// Compared with each cardex tab's Title; only a tab with an equal title is updated.
        /// </summary>
        private string namfamilyt = "";
        /// <summary>
        /// Set by the WinNegahbanInterExite constructor; the insert handler checks it before
        /// treedevicefl.
        /// </summary>
        private bool wintreedevicefl = false;
        private WinNegahbanInterExite WinNegahbanInterExites;
        /// <summary>
        /// Gate checked by the insert handler and by both save methods; only the text-changed
        /// handler sets it.
        /// </summary>
        private bool valid = false;

        /// <summary>
        /// Register-all mode, carrying the slot number and the shift bounds that SaveTime checks
        /// against. InitializeComponent runs first here, and then the caller's flagisnull is
        /// cleared, which needs a non-null caller.
        /// </summary>
        public TimePickerManual(ClockRegisterAll _clockRegisterAll, double p, double p1, int _checker, TimeSpan[] _enter1)
        {
            InitializeComponent();
            pp = p;
            pp1 = p1;
            clockRegisterAll = _clockRegisterAll;
            checker = _checker;
            enter1 = _enter1;
            clockRegisterAll.flagisnull = false;
        }

        /// <summary>
        /// Cardex mode with an explicit window position.
        /// </summary>
        public TimePickerManual(UCCardexMonth _Uccordex, int _checker, string _namefamily, double p, double p1)
        {
            Uccordex = _Uccordex;
            srmc = true;
            pp = p;
            pp1 = p1;
            checker = _checker;
            namfamilyt = _namefamily;
            InitializeComponent();
        }

        /// <summary>
        /// Cardex mode without a position, so pp and pp1 stay 0 and the window is set to start
        /// centred on load.
        /// </summary>
        public TimePickerManual(UCCardexMonth _Uccordex, int _checker, string _namefamily)
        {
            Uccordex = _Uccordex;
            srmc = true;
            checker = _checker;
            namfamilyt = _namefamily;
            InitializeComponent();
        }


        /// <summary>
        /// Tree-grid mode: the insert only sets the caller's savetimer and closes.
        /// </summary>
        public TimePickerManual(UcTreeDatagrid _treedevice)
        {
            treedevice = _treedevice;
            treedevicefl = true;
            InitializeComponent();
        }

        /// <summary>
        /// Same pattern as the tree-grid mode, for a WinNegahbanInterExite caller.
        /// </summary>
        public TimePickerManual(WinNegahbanInterExite _WinNegahbanInterExites)
        {
            WinNegahbanInterExites = _WinNegahbanInterExites;
            wintreedevicefl = true;
            InitializeComponent();
        }


        public TimePickerManual()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes without writing any time back; for the savetimer callers, their value is left as
        /// it was.
        /// </summary>
        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Does nothing while the text is invalid. For the savetimer callers, the text goes through
        /// DateTime.Parse, so a text holding only a time carries the current date, and the window
        /// closes here. The other two paths close from inside their save methods.
        /// </summary>
        private void btninsert_Click(object sender, RoutedEventArgs e)
        {
            if (valid)
            {
                if (wintreedevicefl)
                {
                    WinNegahbanInterExites.savetimer = DateTime.Parse(txtmask.Text);
                    Close();
                }
                else if (treedevicefl)
                {
                    treedevice.savetimer = DateTime.Parse(txtmask.Text);
                    Close();
                }
                else
                {
                    if (!srmc)
                        SaveTime();
                    else
                        SaveTimeCardex();
                }
            }
        }

        /// <summary>
        /// For each cardex tab after the first whose month grid has a selection, is focusable, and
        /// has a title equal to namfamilyt, writes the typed time into the slot chosen by checker
        /// on each selected row. It mirrors the time into the listm entry with the same RowM and
        /// passes the row to InsertTimeEntryAndExit. Any exception ends the loops and is shown in a
        /// message box. This includes First finding no listm entry with that RowM.
        /// </summary>
        private void SaveTimeCardex()
        {
            try
            {
                if (valid)
                {
                    var yss = DateTime.Parse(txtmask.Text);
                    // Starts at 1, so the tab at index 0 is never updated.
                    for (var y = 1; y < Uccordex.TabMain.Items.Count; y++)
                        if (((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems.Count != 0)
                            if (((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.Focusable)
                            {
                                var namfamily1 = ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Title;
                                if (namfamilyt == namfamily1)
                                    for (var c = 0; c < ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems.Count; c++)
                                    {
                                        // Slots 1 and 2 accept rows with TypeIO 1 or 5; slots 3
                                        // and 4 below accept only TypeIO 1. Rows of any other type
                                        // are left unchanged but still reach Close.
                                        if (checker == 1)
                                        {
                                            var row = (ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c];
                                            if (row.TypeIO == 1)
                                            {
                                                // Both the grid row and the listm entry with the
                                                // same RowM get the time, so the two agree before
                                                // the row is passed on for insert.
                                                row.EnterTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).listm.Where(wde => wde.RowM == row.RowM).First()
                                                    .EnterTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).InsertTimeEntryAndExit((ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c]);
                                            }
                                            else if (row.TypeIO == 5)
                                            {
                                                row.EnterTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).listm.Where(wde => wde.RowM == row.RowM).First()
                                                    .EnterTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).InsertTimeEntryAndExit((ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c]);
                                            }
                                        }
                                        else if (checker == 2)
                                        {
                                            var row = (ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c];
                                            if (row.TypeIO == 1)
                                            {
                                                row.ExitTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).listm.Where(wde => wde.RowM == row.RowM).First()
                                                    .ExitTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).InsertTimeEntryAndExit((ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c]);
                                            }
                                            else if (row.TypeIO == 5)
                                            {
                                                row.ExitTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).listm.Where(wde => wde.RowM == row.RowM).First()
                                                    .ExitTimeM1 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).InsertTimeEntryAndExit((ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c]);
                                            }
                                        }
                                        else if (checker == 3)
                                        {
                                            var row = (ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c];
                                            if (row.TypeIO == 1)
                                            {
                                                row.EnterTimeM2 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).listm.Where(wde => wde.RowM == row.RowM).First()
                                                    .EnterTimeM2 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).InsertTimeEntryAndExit((ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c]);
                                            }
                                        }
                                        else if (checker == 4)
                                        {
                                            var row = (ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c];
                                            if (row.TypeIO == 1)
                                            {
                                                row.ExitTimeM2 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).listm.Where(wde => wde.RowM == row.RowM).First()
                                                    .ExitTimeM2 = yss.TimeOfDay;
                                                ((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).InsertTimeEntryAndExit((ListEnterExitMonth)((UCListMonthCardex)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)Uccordex.TabMain.Items[y]).Content).grdListmonth.SelectedItems[c]);
                                            }
                                        }

                                        // Runs once per selected row of the matching tab; the
                                        // loops carry on after it, so later selected rows are
                                        // still processed.
                                        Close();
                                    }
                            }
                }
            }
            catch (Exception erd)
            {
                MessageBox.Show(erd.Message + " خطا در ثبت ساعت");
            }
        }

        /// <summary>
        /// Register-all path: for every tab whose date matches the working date, writes the typed
        /// time into the slot chosen by checker on each selected row, after checking it against
        /// enter1. A failed check shows a message and returns at once. Rows already handled keep
        /// the new time, the rest are untouched, and the window stays open.
        /// </summary>
        private void SaveTime()
        {
            try
            {
                if (valid)
                {
                    var ysss = DateTime.Parse(txtmask.Text);
                    // Unlike the cardex loop, this one starts at 0, so every tab is considered.
                    for (var y = 0; y < clockRegisterAll.TabControlMain.Items.Count; y++)
                        if (((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems.Count != 0)
                        {
                            // Each tab's Title must parse as a date; a title that does not throws,
                            // and the catch below shows the error.
                            var namfamily1 = DateTime.Parse(((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Title);
                            // Only a tab whose date equals the date part of
                            // DataBase.ClassDataBaseGartevel7.dateTime is written; selections in
                            // other tabs are ignored.
                            if (DataBase.ClassDataBaseGartevel7.dateTime.Date == namfamily1.Date)
                                for (var c = 0; c < ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems.Count; c++)
                                {
                                    var chs = ((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]).BILL_STATE;
                                    // Rows whose BILL_STATE is not 0 are skipped with no message
                                    // and do not reach Close.
                                    if (chs == 0)
                                    {
                                        if (checker == 1)
                                        {
                                            var ext1 = enter1[2];
                                            // Example: with enter1[2] = 12:00, 08:30 is accepted
                                            // and 13:00 is refused, as is 12:00 itself, since the
                                            // test is strict. With enter1[2] = 00:00, any time is
                                            // accepted.
                                            if (ysss.TimeOfDay < ext1 || ext1 == new TimeSpan(0, 0, 0))
                                            {
                                                ((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]).TIMEENTRYANDEXIT_ENTRYTIME_1 = ysss.TimeOfDay;
                                                ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).InsertTimeEntryAndExit((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]);
                                            }
                                            else
                                            {
                                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                                    Lang.ChangLanguage(
                                                        "Fixed.CanNotShiftOutFirstArrivalTimeAfterHours",
                                                        "ساعت ورود نمی تواند بعد از ساعت خروج شیفت اول باشد") + " !", "", MessageBoxButton.OK);
                                                return;
                                            }
                                        }
                                        else if (checker == 2)
                                        {
                                            // Example: with enter1[0] = 08:00 and enter1[1] =
                                            // 13:00, 12:00 passes, while 07:30, 08:00 and 14:00
                                            // fail. A zero enter1[1] lifts the upper bound, but
                                            // the lower bound enter1[0] still applies.
                                            if ((ysss.TimeOfDay < enter1[1] || enter1[1] == new TimeSpan(0, 0, 0)) &&
                                                ysss.TimeOfDay > enter1[0])
                                            {
                                                ((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]).TIMEENTRYANDEXIT_EXTIME_1 = ysss.TimeOfDay;
                                                ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).InsertTimeEntryAndExit((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]);
                                            }
                                            else
                                            {
                                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                                    Lang.ChangLanguage(
                                                        "Fixed.FirstExitTimeCanNtLargerInFirstSecondShiftSmallerEntry",
                                                        "ساعت خروج اول نمیتواند بزرگتر از ورود شیفت دوم و کوچکتر از ورود شیفت اول  شخص باشد") + " !", "", MessageBoxButton.OK);
                                                return;
                                            }
                                        }
                                        else if (checker == 3)
                                        {
                                            // Example: with enter1[2] = 12:00 and enter1[3] =
                                            // 17:00, 13:00 passes, while 12:00 and 17:30 fail.
                                            var ext1 = enter1[2];
                                            var ext2 = enter1[3];
                                            // Both bounds are strict. A zero enter1[3] means no
                                            // upper bound.
                                            if (ysss.TimeOfDay > ext1 && (ysss.TimeOfDay < ext2 || ext2 == new TimeSpan(0, 0, 0)))
                                            {
                                                ((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]).TIMEENTRYANDEXIT_ENTRYTIME_2 = ysss.TimeOfDay;
                                                ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).InsertTimeEntryAndExit((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]);
                                            }
                                            else
                                            {
                                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                                    Lang.ChangLanguage(
                                                        "Fixed.SecondShiftSmallerTimeCanNotShiftOutFirstAndSecondShifts",
                                                        "ساعت ورود شیفت دوم نمی تواند کوچکتر از خروج شیفت اول و بزرگتر از خروج شیفت دوم شخص باشد") + " !", "", MessageBoxButton.OK);
                                                return;
                                            }
                                        }
                                        else if (checker == 4)
                                        {
                                            // Only a lower bound applies here: the time must be
                                            // strictly after enter1[1]. With enter1[1] at zero,
                                            // any time after 00:00 passes. enter1[0], enter1[2]
                                            // and enter1[3] play no part.
                                            if (ysss.TimeOfDay > enter1[1])
                                            {
                                                ((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]).TIMEENTRYANDEXIT_EXTIME_2 = ysss.TimeOfDay;
                                                ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).InsertTimeEntryAndExit((PersonalTableNew)((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[y]).Content).dataGrid1.SelectedItems[c]);
                                            }
                                            else
                                            {
                                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                                    Lang.ChangLanguage(
                                                        "Fixed.ExitAtTheSecondShiftCanNotSmallerThanTheSecondShift",
                                                        "ساعت خروج شیفت دوم نمی تواند کوچکتر از ورود شیفت دوم باشد") + " !", "", MessageBoxButton.OK);
                                                return;
                                            }
                                        }

                                        // Reached after each accepted row, and also when checker
                                        // matches no slot; the loops continue after it, so the
                                        // remaining selected rows are still checked and written.
                                        Close();
                                    }
                                }
                        }
                }
            }
            catch (Exception erd)
            {
                MessageBox.Show(erd.Message + " خطا در ثبت ساعت");
            }
        }

        private void TpkEntertime_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the stored coordinates only when both are positive; otherwise the window is
                // set to start centred. Focus then goes to the mask box, so typing starts there at
                // once.
                if (pp > 0 && pp1 > 0)
                {
                    Left = pp;
                    Top = pp1;
                }
                else
                {
                    TpkEntertime.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }

                txtmask.Focus();
            }
            catch (Exception erd)
            {
                MessageBox.Show(erd.Message, "");
            }
        }

        private void MaskedTextBox_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            // Changes made before the window is loaded are ignored, so valid stays false until the
            // text changes after load.
            if (!IsLoaded)
            {
                return;
            }

            // Green marks a text that passes the mask check and red one that fails it; valid takes
            // the same result.
            valid = txtmask.IsTextValid();
            txtmask.Foreground = valid ? Brushes.Green : Brushes.Red;
        }

        private void txtmask_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter does what the insert button does, inside this handler's catch. Like the
                // button, it does nothing while the text is invalid, so an incomplete time is
                // never parsed.
                if (e.Key == Key.Return)
                    btninsert_Click(null, null);

                // Escape closes with nothing saved, in every mode.
                if (e.Key == Key.Escape)
                    Close();
            }
            catch (Exception erd)
            {
                MessageBox.Show(erd.Message, "");
            }
        }
    }
}
