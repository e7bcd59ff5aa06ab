using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_Reports.fld_UserPerformance
{
    /// <summary>
    /// Interaction logic for ucActionUser.xaml
    /// </summary>
    public partial class ucActionUser : UserControl
    {
        /// <summary>
        /// One timer is shared by every ucActionUser instance and winShowEvent, so starting or
        /// stopping it affects all open action tabs.
        /// </summary>
        public static DispatcherTimer Timer = new DispatcherTimer();
        public static bool isshow = false;


        #region Methods
        //در این قسمت نمایش غرضه فعالیت کاربر در یک پنجره تعبیه شده استشروع کد//
        private void ShowinWindow(UserControl uc, int t)
        {
            // The hosted control is disabled so the replayed view is display-only inside the
            // dialog.
            uc.IsEnabled = false;
            show.dkpMain.Children.Clear();
            show.dkpMain.Children.Add(uc);
            // With t equal to zero the content is only swapped in an already open window, which is
            // how replay steps refresh it without opening another modal dialog.
            if (t != 0)
                show.ShowDialog();
        }

        //در این قسمت نمایش غرضه فعالیت کاربر در یک پنجره تعبیه شده استپایان کد //

        #endregion

        #region Event
        //در این قسمت تاریخ شروع نمایش غرضه فعالیت کاربر را کنترل می کندشروع کد//
        private void dtpStartDate_SelectedDateTimeChanged_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A missing end date defaults to now so the range check below always has two
                // values to compare.
                if (dtpEndDate.SelectedDateTime == null)
                    dtpEndDate.SelectedDateTime = DateTime.Now;
                if (dtpStartDate.SelectedDateTime == null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoNotEmptyHistory", "تاریخ شروع انتخاب نشده است."), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Only the date parts are compared, so a start later in the same day as the end is
                // still accepted.
                if (dtpStartDate.SelectedDateTime.Value.Date > dtpEndDate.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Reload happens only while flagChangeDate is true, so setting a date
                // programmatically with the flag off does not trigger a query.
                if (flagChangeDate == true)
                {
                    ucPaging.ResetPageIndex();
                    // Changing the range always restarts at page one with twenty rows per page.
                    ucPaging.TotalCount = LoadEventLog(1, 20);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //در این قسمت تاریخ شروع نمایش غرضه فعالیت کاربر را کنترل می کندپایان کد//

        //در این قسمت تاریخ پایان نمایش غرضه فعالیت کاربر را کنترل می کندشروع کد//
        private void dtpEndDate_SelectedDateTimeChanged_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirrors the start handler: a missing start date defaults to now before the range
                // check.
                if (dtpStartDate.SelectedDateTime == null)
                    dtpStartDate.SelectedDateTime = DateTime.Now;
                if (dtpEndDate.SelectedDateTime == null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoNotEmptyHistory", "تاریخ پایان انتخاب نشده است."), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                if (dtpStartDate.SelectedDateTime.Value.Date > dtpEndDate.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (flagChangeDate == true)
                {
                    ucPaging.ResetPageIndex();
                    ucPaging.TotalCount = LoadEventLog(1, 20);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //در این قسمت تاریخ پایان نمایش غرضه فعالیت کاربر را کنترل می کندپایان کد//

        //در این قسمت دکمه مشاهده نمایش غرضه فعالیت کاربر را کنترل می کندشروع کد//
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                flag = true;
                // Removing before adding keeps a single Tick handler, so repeated clicks do not
                // advance several rows per tick.
                Timer.Tick -= Timer_Tick;
                Timer.Tick += Timer_Tick;
                // Replay advances one row every two seconds.
                Timer.Interval = new TimeSpan(0, 0, 2);
                Timer.Start();
                winShowEvent pShow = new winShowEvent(true);
                pShow.btnStop.Click += btnStop_Click;
                pShow.btnPlay.Click += btnPlay_Click;
                pShow.btnNext.Click += btnNext_Click;
                pShow.btnPrev.Click += btnPrev_Click;
                // The dialog is stored in show so timer ticks and ShowinWindow can reach the same
                // window; ShowDialog blocks here until it closes.
                show = pShow;
                show.ShowDialog();
                Timer.Stop();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // At the first row the current event is shown again rather than moving.
                if (viewdev.FocusedRowHandle > 0)
                {
                    viewdev.FocusedRowHandle--;
                    ShowEvent(0);
                }
                else if (viewdev.FocusedRowHandle == 0)
                {
                    ShowEvent(0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // At the last visible row Next redisplays the current event instead of moving past
                // the end.
                if (viewdev.FocusedRowHandle < grdEventLog.VisibleRowCount - 1)
                {
                    viewdev.FocusedRowHandle++;
                    ShowEvent(0);
                }
                else if (viewdev.FocusedRowHandle == (grdEventLog.VisibleRowCount - 1))
                {
                    ShowEvent(0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnPlay_Click(object sender, RoutedEventArgs e)
        {
            Timer.Start();
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            Timer.Stop();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {

                grdEventLog.Focus();
                // On the first tick after opening the selection is cleared once, so replay starts
                // from the focused row.
                if (flag)
                {
                    grdEventLog.SelectedItem = null;
                    flag = false;
                }
                if (viewdev.FocusedRowHandle < grdEventLog.VisibleRowCount - 1)
                {
                    viewdev.FocusedRowHandle++;
                    ShowEvent(0);
                }
                else if (viewdev.FocusedRowHandle == grdEventLog.VisibleRowCount - 1)
                {
                    ShowEvent(0);
                    Timer.Stop();
                    show.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //در این قسمت دکمه مشاهده نمایش غرضه فعالیت کاربر را کنترل می کندپایان کد//



        //در این قسمت تغییر نمایش تعداد تاریخچه بازدید نمایش غرضه فعالیت کاربر را کنترل می کندشروع کد//
        private void cmbShow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try

            {
                // The page size is fixed at twenty whatever is chosen in cmbShow, and the pager
                // restarts at page one.
                int num = 20;
                ucPaging.ResetPageIndex();

                ucPaging.TotalCount = LoadEventLog(1, num);

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //در این قسمت تغییر نمایش تعداد تاریخچه بازدید نمایش غرضه فعالیت کاربر را کنترل می کندپایان کد//

        #endregion


    }
}
