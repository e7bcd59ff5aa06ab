/*
 * A dialog that takes one time of day and writes it into one of four entry/exit fields of every
 * selected row in every tab of a ClockRegisterAll window. Each row is saved through
 * ContentRegisterAll.InsertTimeEntryAndExit. The caller passes a screen position, a checker value
 * that picks the field (1 ENTRYTIME_1, 2 EXTIME_1, 3 ENTRYTIME_2, 4 EXTIME_2) and the enter1
 * bounds that the time must fall within. Enter or the insert button runs SaveTime, and Escape or
 * the close button closes without saving.
 */
using DataBase;
using DataBase.Class;
using System;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using SharedDLL.TranslateLanguage.Classes;
using Clock.Class;
using Clock.FolderClockRegisterAll;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for TimePickerEntertime.xaml
    /// </summary>
    public partial class TimePickerEntertime : Window
    {
        /// <summary>
        /// Left and top screen position for the window. Window_Loaded_1 uses them only when both
        /// are positive.
        /// </summary>
        double pp = 0;
        double pp1 = 0;
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Selects which field is written and which bounds check applies. For any value other than
        /// 1 to 4, nothing is written, but the window still closes at the first selected row.
        /// </summary>
        int checker = 0;
        /// <summary>
        /// Holds the shift boundary times used for the order checks. The code compares them as [0]
        /// first entry, [1] second entry, [2] first exit and [3] second exit. A zero value at [1],
        /// [2] or [3] is treated as unset and does not block the check.
        /// </summary>
        TimeSpan[] enter1 = new TimeSpan[4];
        /// <summary>
        /// Replaced by the constructor argument before any use.
        /// </summary>
        ClockRegisterAll clockRegisterAll = new ClockRegisterAll(false, null, false, 0, 0);
        csLanguageManage Lang = new csLanguageManage();

        public TimePickerEntertime(ClockRegisterAll _clockRegisterAll, double p, double p1, int _checker, TimeSpan[] _enter1)
        {
            InitializeComponent();
            pp = p;
            pp1 = p1;
            clockRegisterAll = _clockRegisterAll;
            checker = _checker;
            // The caller's array is kept by reference, not copied.
            enter1 = _enter1;
            // The picker starts at the current time.
            TpTimeEnterq.Value = DateTime.Now;
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The window is centered when either coordinate is zero or negative.
            if (pp > 0 && pp1 > 0)
            {
                Left = pp;
                Top = pp1;
            }
            else
                TpkEntertime.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            TpTimeEnterq.Focus();
        }

        private void SaveTime()
        {
            try
            {
                // Walks every tab and skips any tab with nothing selected.
                for (int i = 0; i < clockRegisterAll.TabControlMain.Items.Count; i++)
                {
                    // A tab that is not a CloseableTabItem holding a ContentRegisterAll throws
                    // here. The catch below shows the error.
                    ContentRegisterAll content = (ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)clockRegisterAll.TabControlMain.Items[i]).Content;
                    if (content.dataGrid1.SelectedItems.Count != 0)
                    {
                        for (int j = 0; j < content.dataGrid1.SelectedItems.Count; j++)
                        {
                            #region checker == 1
                            if (checker == 1)
                            {
                                // The first entry must come before the first exit. For example,
                                // with the first exit at 12:00, 11:00 is saved and 13:00 is
                                // rejected.
                                if (TpTimeEnterq.Value.Value.TimeOfDay < enter1[2] || enter1[2].Equals(new TimeSpan(0, 0, 0)))
                                {
                                    ((PersonalTableNew)content.dataGrid1.SelectedItems[j]).TIMEENTRYANDEXIT_ENTRYTIME_1 = TpTimeEnterq.Value.Value.TimeOfDay;
                                    // The check uses the same time and bounds for every row, so it
                                    // either passes for all selected rows or stops at the first
                                    // one.
                                    content.InsertTimeEntryAndExit((PersonalTableNew)content.dataGrid1.SelectedItems[j]);
                                }
                                else
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.CanNotShiftOutFirstArrivalTimeAfterHours", "ساعت ورود نمی تواند بعد از ساعت خروج شیفت اول باشد") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                            #endregion checker == 1
                            #region checker == 2
                            else if (checker == 2)
                            {
                                // The first exit must be strictly after the first entry and before
                                // the second entry, unless the second entry is zero. For example,
                                // with entries at 08:00 and 14:00, 12:30 passes, and both 07:00
                                // and 15:00 are rejected.
                                if ((TpTimeEnterq.Value.Value.TimeOfDay < enter1[1] || enter1[1].Equals(new TimeSpan(0, 0, 0))) && (TpTimeEnterq.Value.Value.TimeOfDay > enter1[0]))
                                {
                                    ((PersonalTableNew)content.dataGrid1.SelectedItems[j]).TIMEENTRYANDEXIT_EXTIME_1 = TpTimeEnterq.Value.Value.TimeOfDay;
                                    content.InsertTimeEntryAndExit((PersonalTableNew)content.dataGrid1.SelectedItems[j]);
                                }
                                else
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.FirstExitTimeCanNtLargerInFirstSecondShiftSmallerEntry", "ساعت خروج اول نمیتواند بزرگتر از ورود شیفت دوم و کوچکتر از ورود شیفت اول  شخص باشد") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                            #endregion checker == 2
                            #region checker == 3
                            else if (checker == 3)
                            {
                                // An unset second exit is treated as no upper bound.
                                if (TpTimeEnterq.Value.Value.TimeOfDay > enter1[2] && (TpTimeEnterq.Value.Value.TimeOfDay < enter1[3] || enter1[3].Equals(new TimeSpan(0, 0, 0))))
                                {
                                    ((PersonalTableNew)content.dataGrid1.SelectedItems[j]).TIMEENTRYANDEXIT_ENTRYTIME_2 = TpTimeEnterq.Value.Value.TimeOfDay;
                                    // For example, with exits at 12:00 and 18:00, a second entry
                                    // of 13:00 is saved and 11:00 is rejected.
                                    content.InsertTimeEntryAndExit((PersonalTableNew)content.dataGrid1.SelectedItems[j]);
                                }
                                else
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.SecondShiftSmallerTimeCanNotShiftOutFirstAndSecondShifts", "ساعت ورود شیفت دوم نمی تواند کوچکتر از خروج شیفت اول و بزرگتر از خروج شیفت دوم شخص باشد") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                            #endregion checker == 3
                            #region checker == 4
                            else if (checker == 4)
                            {
                                // The second exit must be strictly after the second entry. If the
                                // second entry is zero, any time except exactly 00:00 passes.
                                if (TpTimeEnterq.Value.Value.TimeOfDay > enter1[1])
                                {
                                    ((PersonalTableNew)content.dataGrid1.SelectedItems[j]).TIMEENTRYANDEXIT_EXTIME_2 = TpTimeEnterq.Value.Value.TimeOfDay;
                                    content.InsertTimeEntryAndExit((PersonalTableNew)content.dataGrid1.SelectedItems[j]);
                                }
                                else
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ExitAtTheSecondShiftCanNotSmallerThanTheSecondShift", "ساعت خروج شیفت دوم نمی تواند کوچکتر از ورود شیفت دوم باشد") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                            #endregion checker == 4
                            // Close does not leave this method, so the loops still process the
                            // remaining selected rows.
                            Close();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any failure, including a picker with no value, is reported here with a fixed
                // suffix.
                MessageBox.Show(Ex.Message + " خطا در ثبت ساعت");
            }
        }

        private void btninsert_Click(object sender, RoutedEventArgs e)
        {
            SaveTime();
        }

        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter saves and Escape closes. Other keys reach the picker unchanged.
        /// </summary>
        private void TpTimeEnterq_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                SaveTime();
            if (e.Key == Key.Escape)
                Close();
        }
    }
}
