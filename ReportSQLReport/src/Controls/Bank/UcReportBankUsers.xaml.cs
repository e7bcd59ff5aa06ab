/*
 * A WPF user control that lists per-user bank totals for a date range in a DevExpress grid.
 * ShowResult turns the date pickers, and the time pickers when their panel is visible, into a
 * start and end DateTime and passes them to FillBankUser. The constructor runs ShowResult once,
 * and the search button, its shortcut and F2 run it again. The detail button builds the same range
 * and opens the selected user's account turnover in a modal window. Print templates are chosen by
 * atf, and the column layout is loaded and saved under key 149.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.fld_Control.fld_OnDemandControl;
using DevExpress.Xpf.Grid;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using Report.fld_Report;
using SharedDLL.DocumentEngine.OperationLoad;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.classes;
using AsanControls;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Interaction logic for UcReportBankUsers.xaml
    /// </summary>
    public partial class UcReportBankUsers : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();


        /// <summary>
        /// Passed to GetPrintFile to pick the print templates for this report.
        /// </summary>
        int atf =112;



        public UcReportBankUsers()
        {
            InitializeComponent();
            // Seeds both time pickers with midnight. Only their hour and minute are read later, so
            // the date part has no effect.
            tpkStart.Value = new DateTime(DateTime.Now.Year,DateTime.Now.Month ,2,0,0,0);
            tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
            new csSettDevGrid().LoadGridSetting(grdBankUser.Columns.ToList(), 149);
            // The first query runs in the constructor, which leaves nothing for the Loaded handler
            // to do.
            ShowResult();
        }



        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void ShowResult()
        {
            try
            {
                // With no start date, 1800-01-01 is used. When stpTime is hidden, the start is
                // midnight; when it is visible, the picked time is used. For example, 08:30 gives
                // 08:30:00. A cleared time picker makes .Value throw, and the catch reports it.
                DateTime dtStart = dtpStart.SelectedDateTime ?? new DateTime(1800,1,1);

                dtStart = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day,  (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkStart.Value.Value.Hour : 0), 
                    (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkStart.Value.Value.Minute : 0), 0);

                // With no end date, a date 100 years ahead is used. Its time is then replaced
                // below.
                DateTime dtEnd = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);

                // When stpTime is hidden, the end time is 23:59:59, so the whole last day is
                // included. When it is visible, the picked hour and minute are used, with 59
                // seconds.
                dtEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkEnd.Value.Value.Hour : 23),
                    (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkEnd.Value.Value.Minute : 59), 59);



                var BankUser = new ClassFillMyForm().FillBankUser(dtStart, dtEnd);



                // Clearing the source first makes the grid rebind even when the same collection
                // object comes back.
                grdBankUser.ItemsSource = null;
                grdBankUser.ItemsSource = BankUser;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region toolbar





        /// <summary>
        /// Clearing first keeps repeated Loaded events from adding a second set of template
        /// buttons. Each button is wired to the print handler, and a non-button child would throw
        /// here.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> Rep = new csReportFilePrint().GetPrintFile(atf, "");
                foreach (csReportFilePrint item in Rep)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucBankUser_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints with the first template, if there is any.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnPrint.DropDownContent
                        as StackPanel).Children[0] as Button;
                    ucBankUser_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the users' bank totals the grid shows, filtered and in the grid's order, with
        /// the template of the clicked button (its Tag holds the template file name) and the
        /// picked date range.
        /// </summary>
        private void ucBankUser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as Button).Tag.ToString();
                List<csBankUser> lst = GridManager<csBankUser>.GetFilteredSortData(grdBankUser);
                // The printout receives the picked dates as they are, possibly null. It does not
                // get the times or defaults that ShowResult applies.
                new csPrintPrepare().StatementBankUserPrint(fileName, SharedClassStatic.USID, "گزارش بانک کاربران", dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, lst);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as laid out. The same 1042 is passed to the Excel export.
                new csGeneralSettingControlOperation().
                    PrintDev(grdBankUser, viewdev, 1042);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                new csGeneralSettingControlOperation().
                    ExcelExport(grdBankUser, "صورت وضعیت کاربران", 1042);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        #endregion
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ShowResult();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // getKey stores the key in shared static state, and KeyOperation then reads the
                // operation mapped to it. The calls must stay in this order.
                KeyboardShortcut.getKey((int)e.Key);

                var Ctrl_F = KeyboardShortcut.KeyOperation;

                switch (Ctrl_F)
                {
                    case KeyOperationM.Search: if (btnSearch.IsEnabled) btnSearch_Click_1(sender, e); break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout when the expander collapses, under the key the
                // constructor loads from.
                new csSettDevGrid().SaveGridSetting(grdBankUser.Columns.ToList(), 149);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdBankUser_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 in the grid reruns the query with the current range.
                if (e.Key == Key.F2)
                {
                    ShowResult();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShowDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected, the cast yields null and this line throws, which the catch
                // reports.
                int UserID = (grdBankUser.SelectedItem as csBankUser).UserID;


                // Builds the range exactly as ShowResult does. The two must stay in step so the
                // detail covers the same period as the row's totals.
                DateTime dtStart = dtpStart.SelectedDateTime ?? new DateTime(1800,1,1);

                dtStart = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day,  (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkStart.Value.Value.Hour : 0), 
                    (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkStart.Value.Value.Minute : 0), 0);

                DateTime dtEnd = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);

                dtEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkEnd.Value.Value.Hour : 23),
                    (stpTime.Visibility == System.Windows.Visibility.Visible ? tpkEnd.Value.Value.Minute : 59), 59);


                UcReportBankDetailUser UcRep = new UcReportBankDetailUser(UserID, dtStart, dtEnd);

                Window win = new Window()
                {
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                    Content = UcRep,
                    FontFamily = this.FontFamily,
                     FontSize = this.FontSize,
                    Title=(grdBankUser.SelectedItem as csBankUser).UserName + " مشاهده گردش حساب  "        };
                // The detail window has a fixed size, and unlike the cheque windows in the bank
                // report, its size is not saved.
                win.Width = 700;
                win.Height = 400;



                win.ShowDialog();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
   





    }
}
