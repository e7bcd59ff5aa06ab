/*
 * Shows each cash box's remaining balance for a date range in a grid, and keeps a running total of
 * the rows the user ticks. SearchCash turns the two date pickers into a whole-day range, loads the
 * list, and binds it to the grid; the constructor, the view button, text changes and F2 all reach
 * it. The tick handlers add up CashRemain over the rows flagged selectrow1 in that bound list. The
 * print drop-down is filled with layout buttons when it loads, and each button prints the grid's
 * filtered, sorted rows.
 */
using Microsoft.Win32;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for UcReportCashRemained.xaml
    /// </summary>
    public partial class UcReportCashRemained : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds the latest search result, and it is also the grid's ItemsSource, so the tick
        /// handlers flip flags on these same objects.
        /// </summary>
        List<csCashRemain> cashremain = new List<csCashRemain>();
        int atf = 47;
        public UcReportCashRemained()
        {
            InitializeComponent();
            // Restores the saved column layout under key 127, the key Expander_Collapsed_1 saves
            // under, so column changes carry over between sessions.
            new csSettDevGrid().LoadGridSetting(grdCashRemain.Columns.ToList(), 127);
            SearchCash();
        }

        private void SearchCash()
        {
            try
            {

                // An empty start picker means no lower bound: it falls back to the year 1800 and
                // is then cut to midnight.
                DateTime start = dtpStart.SelectedDateTime ?? new System.DateTime(1800, 01, 01);
                var fromDate = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);

                // An empty end picker falls back to a hundred years from now; whichever end is
                // used is pushed to 23:59:59 of its day, so an end picked at 14:20 still takes in
                // the whole day.
                DateTime end = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                var toDate = new System.DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                // The order check only runs when both pickers are set, and it compares dates
                // alone, so a start and end on the same day are accepted whatever their times.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                              Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    cashremain = new ClassFillMyForm().GetCashRemainList(SharedDLL.SharedClassStatic.USID, null, fromDate, toDate);

                    // Clearing the source first makes the grid drop its old rows before the new
                    // list is bound.
                    grdCashRemain.ItemsSource = null;
                    grdCashRemain.ItemsSource = cashremain;
                }


            }
            catch (Exception exc) { SharedDLL.ClassExceptions.exeption(exc, ""); }
        }
        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            SearchCash();
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text changes rerun the same date query; the search text itself is not passed to
            // GetCashRemainList.
            SearchCash();
        }
        #region "print,excel"
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops the layout buttons from piling up if Loaded fires more than
                // once.
                stpPrint.Children.Clear();
                List<csReportFilePrint> p = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint i in p)
                {
                    stpPrint.Children.Add(i.pButton);
                }


                // Every child must be a Button for this cast; anything else throws, and the catch
                // reports it.
                foreach (var item in stpPrint.Children)
                {
                    ((Button)(item)).Click += new RoutedEventHandler(ucAmareAshkhas_Click);
                }
            }
            catch (Exception exc) {SharedDLL.ClassExceptions.exeption(exc,""); }
        }

        /// <summary>
        /// Prints the cash balances the grid shows, filtered and in the grid's order, with the
        /// template of the clicked layout button (its Tag holds the template file name).
        /// </summary>
        private void ucAmareAshkhas_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A button with no Tag throws here, and the catch below reports it.
                string fileName = (sender as Button).Tag.ToString();
                // The raw picker values go to the report, possibly null, and not the whole-day
                // range that SearchCash builds.
                new csPrintPrepare().CashRemainPrint(fileName, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                    Lang.ChangLanguage("General.CashRemained", "لیست مانده صندوقها"), SharedDLL.fld_ControlClass.classes.GridManager<csCashRemain>.GetFilteredSortData(grdCashRemain));
            }
            catch (Exception exc) { SharedDLL.ClassExceptions.exeption(exc, ""); }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first layout; if Loaded
            // has not yet filled the panel, nothing happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button i = (Button)(splbtnPrint.DropDownContent as StackPanel).Children[0];
                ucAmareAshkhas_Click(i, null);
            }
        }
        #endregion

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdCashRemain.SelectedItem as csCashRemain).selectrow1 = false;
                // The sum row is hidden only once no row is still ticked; otherwise it stays
                // visible with the smaller total.
                if (!(grdCashRemain.ItemsSource as List<csCashRemain>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Collapsed;

                }
                var sum = (grdCashRemain.ItemsSource as List<csCashRemain>).Where(w => w.selectrow1).Sum(s => s.CashRemain);

                // The format "0,##" adds thousands separators, so a total of 1234567 shows as
                // "1,234,567".
                txbSum.Text = sum.ToString("0,##");
            }
            catch (Exception exc)
            {

                MessageBox.Show(exc.Message);
            }
        }
        private void updateTotal1()
        {
            try
            {
                (grdCashRemain.SelectedItem as csCashRemain).selectrow1 = true;
                // Forces a layout pass after the flag changes, before the sum row is shown and the
                // total is recomputed.
                grdCashRemain.UpdateLayout();
                grdSumRow1.Visibility = System.Windows.Visibility.Visible;

                var sum = (grdCashRemain.ItemsSource as List<csCashRemain>).Where(w => w.selectrow1).Sum(s => s.CashRemain);

                txbSum.Text = sum.ToString("0,##");
            }
            catch (Exception exc)
            {

                MessageBox.Show(exc.Message);
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints and exports share settings key 589.
                new csGeneralSettingControlOperation().PrintDev(grdCashRemain, viewdev, 589);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdCashRemain, "مانده صندوق", 589);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Collapsing the expander is the only place the column layout is saved.
                new csSettDevGrid().SaveGridSetting(grdCashRemain.Columns.ToList(), 127);
            }
            catch (Exception exc) { SharedDLL.ClassExceptions.exeption(exc, ""); }
        }

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.F2)
                {
                    SearchCash();
                }

            }
            catch (Exception exc) { SharedDLL.ClassExceptions.exeption(exc, ""); }
        }

    }
}
