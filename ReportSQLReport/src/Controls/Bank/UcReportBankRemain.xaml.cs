/*
 * A WPF user control that lists each bank's balance up to a chosen date in a DevExpress grid, with
 * three totals under it. ShowResult reads the date, calls FillBankStatus for the rows and the
 * totals, and fills the grid and three text blocks. It runs when the control loads, when the date
 * changes, on the search button or shortcut, and on F2 in the grid. The print drop-down gets one
 * button per report template; each prints the grid's filtered, sorted rows with a footer taken
 * from the rows and the text blocks. The two cheque buttons open a window for the selected bank
 * and save that window's size after it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;
using DevExpress.Xpf.Printing;
using AsanControls;
using Report.fld_Report;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.fld_Bank;


namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Interaction logic for UcReportBankRemain.xaml
    /// </summary>
    public partial class UcReportBankRemain : UserControl
    {
        /// <summary>
        /// Holds the grid column layout; it is loaded under key 77 in the constructor and saved
        /// under the same key after each search.
        /// </summary>
        csSettDevGrid setDevGrid = new csSettDevGrid();
        /// <summary>
        /// Passed to GetPrintFile to pick the print templates offered for this report.
        /// </summary>
        int atf = 48;
        csLanguageManage Lang = new csLanguageManage();
        public UcReportBankRemain()
        {
            try
            {
                InitializeComponent();


                // Restores the column layout saved under key 77, so user changes from an earlier
                // session come back.
                setDevGrid.LoadGridSetting(grdBankRemain.Columns.ToList(), 77);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }








        void ShowResult()
        {
            try
            {
                // With no date picked, the latest possible DateTime is passed as the cut-off date.
                DateTime date = dtpDate.SelectedDateTime ?? DateTime.MaxValue;
                // These zero starting values are replaced by the out parameters of FillBankStatus.
                decimal? TotalSSend = 0;
                decimal? TotalRSend = 0;
                decimal? TotalSCheck = 0;
                decimal? TotalRCheck = 0;
                decimal? TotalSCheckInAccount = 0;
                decimal? TotalRCheckInAccount=0;
                decimal? TotalSumKasri = 0;





                // The totals come back through out parameters in FillBankStatus's order (remain,
                // pay cheques, shortfall, recovered, received cheques, cash remain, shortfall sum);
                // received cheques, cash remain and the shortfall sum are shown here.
                var RemainQ = new ClassFillMyForm().FillBankStatus(SharedClassStatic.USID, date,
                    out TotalSSend, out TotalRSend, out TotalSCheck, out TotalRCheck, out TotalSCheckInAccount, out TotalRCheckInAccount ,
                     out TotalSumKasri);

                // The "#,##" format groups thousands, so 1234567 shows as "1,234,567". Zero shows
                // as an empty string. A null total makes .Value throw, and the catch below reports
                // the error.
                txbTotalReciveDoc.Text = TotalSCheckInAccount.Value.ToString("#,##");
                txbCashRemain.Text = TotalRCheckInAccount.Value.ToString("#,##");
                txbSumKasri.Text = TotalSumKasri.Value.ToString("#,##");








                // Clearing the source first makes the grid rebind even when the same collection
                // object comes back.
                grdBankRemain.ItemsSource = null;
                grdBankRemain.ItemsSource = RemainQ;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the layout after the search, so column changes made since loading persist under
        /// key 77.
        /// </summary>
        private void btnShowResult_Click(object sender, RoutedEventArgs e)
        {
            ShowResult();
            setDevGrid.SaveGridSetting(grdBankRemain.Columns.ToList(), 77);

        }

        /// <summary>
        /// Loads the first result with the default or picked date.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ShowResult();
        }



        
        /// <summary>
        /// Clearing first keeps repeated Loaded events from adding a second set of template
        /// buttons. Each added button is then wired to the print handler.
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
                // Each child is cast to Button. A child of another type would give null and throw,
                // and the catch would report it.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucAmareAshkhas_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clicking the main part of the split button prints with the first template. When no
        /// templates exist, nothing happens. The null event args are never read by the handler.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent
                    as StackPanel).Children[0] as Button;
                ucAmareAshkhas_Click(btn, null);
            }
        }

        /// <summary>
        /// Prints the bank balances the grid shows, filtered and in the grid's order, with the
        /// template of the clicked button (its Tag holds the template file name). The footer
        /// holds the column totals and the three totals shown under the grid; the picked date
        /// (Persian calendar) follows the title.
        /// </summary>
        private void ucAmareAshkhas_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A button without a Tag throws here, and the catch reports it.
                string fileName = (sender as Button).Tag.ToString();
                List<csBankStatus> lst = GridManager<csBankStatus>.GetFilteredSortData(grdBankRemain);
                string toDate = "";
                if (dtpDate.SelectedDateTime.HasValue)
                {
                    System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                    DateTime date = dtpDate.SelectedDateTime.Value;
                    // The Persian date is written with a leading space and zero padding, for
                    // example " 1402/07/05". With no date picked, toDate stays empty.
                    toDate = string.Format(" {0:0000}/{1:00}/{2:00}", pc.GetYear(date), pc.GetMonth(date), pc.GetDayOfMonth(date));
                }
                // The four column totals come from the filtered list, with a null value counted as
                // zero. The last three values are copied from the text blocks. They therefore
                // reflect the last ShowResult and not the grid's current filter.
                BankSummaryInReport footer = new BankSummaryInReport()
                {
                    JameKolleMojudi = lst.Sum(s => s.Remain ?? 0).ToString("#,##"),
                    JameKolleChekhayePardakhti = lst.Sum(s => s.SumPayCheque ?? 0).ToString("#,##"),
                    JameKolleKasri = lst.Sum(s => s.KasriMojudi ?? 0).ToString("#,##"),
                    JameKolleVosuli = lst.Sum(s => s.SumVosuli ?? 0).ToString("#,##"),
                    SanadhayeDaryafti = txbTotalReciveDoc.Text,
                    JameMojudiKol = txbCashRemain.Text,
                    JamKolleEkhtelaf = txbSumKasri.Text
                };
                new csPrintPrepare().StatementBankPrint(fileName, SharedClassStatic.USID, "وضعیت بانکها تا تاریخ", toDate, footer, lst);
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
                // Prints the grid as it is laid out. The same 590 is passed to the Excel export
                // below.
                new csGeneralSettingControlOperation().
                    PrintDev(grdBankRemain, viewdev, 590);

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

                new csGeneralSettingControlOperation().ExcelExport(grdBankRemain,
                    "صورت وضعیت بانک ها", 590);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region operation
        private void btnShowPayCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rubric code 22 is passed to the cheque window with the selected bank's id and
                // the cut-off date. With no row selected, SelectedItem is null and the cast
                // throws, which the catch reports. A null BankID becomes 0.
                int rubricCode = 22;

                winReportShowCheque win = new winReportShowCheque(rubricCode, 
                      (grdBankRemain.SelectedItem as csBankStatus).BankID ?? 0, 
                    dtpDate.SelectedDateTime ?? DateTime.MaxValue);
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();

                // Runs after the modal window closes and saves its final size under 144. The
                // all-cheques window opened from txbReciveTitle saves under the same key.
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), 
                      Convert.ToInt32(win.Height), 144);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShowInVosoulCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as the pay-cheque button, but with rubric code 23, the in-account
                // cheque window and size key 145.
                int rubricCode = 23;

                winReportShowChequeInAccount win = new winReportShowChequeInAccount(rubricCode, 
                      (grdBankRemain.SelectedItem as csBankStatus).BankID ?? 0, dtpDate.SelectedDateTime ?? DateTime.MaxValue);
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();

                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), 
                      Convert.ToInt32(win.Height), 145);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion




        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey records the pressed key in shared static state, and KeyOperation then
                // reads the operation mapped to it. The two calls must stay in this order.
                KeyboardShortcut.getKey((int)e.Key);
                var Ctrl_F = KeyboardShortcut.KeyOperation;

                switch (Ctrl_F)
                {
                    // The search shortcut runs the search only while the button is enabled, so the shortcut
                    // follows the button's state.
                    case KeyOperationM.Search: if (btnShowResult.IsEnabled) btnShowResult_Click(sender, e); break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void txbReciveTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Opens the cheque window with only the picked date, which may be null, and no
                // bank filter.
                winReportShowCheque win = new winReportShowCheque(dtpDate.SelectedDateTime);
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();

                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), 
                      Convert.ToInt32(win.Height), 144);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reruns the query on every date change. Unlike the search button, it does not save the
        /// column layout.
        /// </summary>
        private void dtpDate_SelectedDateTimeChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            ShowResult();
        }

        private void grdBankRemain_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 inside the grid refreshes the data without saving the layout.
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
    }
}
