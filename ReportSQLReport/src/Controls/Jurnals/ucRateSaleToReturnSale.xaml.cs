/*
 * Shows each customer's sale total, return total and sale-to-return rate from a stored procedure,
 * filled when the control loads. The print dropdown is rebuilt on each load from the print files
 * listed for atf. Any dropdown button, or a plain click that falls back to the first one, prints
 * the rows the grid currently shows after filtering, then logs key 973. Print, Excel export and
 * the log share key 973, while the column layout is saved under 116.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using SharedDLL;

namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Interaction logic for ucRateSaleToReturnSale.xaml
    /// </summary>
    public partial class ucRateSaleToReturnSale : UserControl
    {
        public ucRateSaleToReturnSale()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Key used to look up the print files offered in the print dropdown.
        /// </summary>
        private int atf = 154;

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, which WPF can raise again when the control is
            // re-attached, so the list is queried afresh each time.
            Search();
        }

        public void Search()
        {
            List<Classess.csRateSaleToReturnSale> lst = new List<Classess.csRateSaleToReturnSale>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext adc = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Rows and their order come from the procedure; the grid's Row column is its
                    // radif value, not a number counted here.
                    var dt = SharedClassStatic.asan_dbAsan7_Shared.sp_RatioSaleToReturnSale();
                    // Row number, customer code, rate and sale sum become 0 when the procedure
                    // returns null; SumReturnSale is copied as returned.
                    lst = dt.Select(a => new Classess.csRateSaleToReturnSale()
                    {
                        CustomerCode = a.Customer_CustomerCode ?? 0,
                        CustomerID = a.Customer_ID,
                        CustomerName = a.fullname,
                        Row = a.radif ?? 0,
                        RateSaleToReturnSale = a.rate ?? 0,
                        SumSale = a.sumSaleFactor ?? 0,
                        SumReturnSale=a.SumReturnSale
                    }).ToList();
                    grdRate.ItemsSource = null;
                    grdRate.ItemsSource = lst;

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }


        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under key 116 when the expander collapses.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdRate.Columns.ToList(), 116);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation csgs = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                csgs.PrintDev(grdRate, tbView, 973);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdRate, "نسبت فروش به برگشت از فروش", 973);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// A plain click on the split button prints with the first print-file button. Clicks on the
        /// dropdown buttons also come here and print with their own file type. If the list is
        /// empty, nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    Printing(btn, null);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps a repeated Loaded event from adding a second set of
                // buttons.
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> lst = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);
                foreach (var x in lst)
                {
                    stpPrint.Children.Add(x.pButton);
                }
                // Each print-file button routes its Click to splbtnPrint_Click_1, which passes
                // that button on to Printing.
                foreach (var x in stpPrint.Children)
                {
                    (x as Button).Click += splbtnPrint_Click_1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void Printing(object sender, RoutedEventArgs e)
        {
            try
            {
                
                // The button's Tag holds the file type handed to the print preparation; a button
                // without a Tag throws here, and the catch reports it.
                string TypeFile = (sender as Button).Tag.ToString();

                // Takes the grid rows after its current filtering, so the printout matches what
                // the user sees rather than the whole list.
                List<Classess.csRateSaleToReturnSale> lst = SharedDLL.fld_ControlClass.classes.GridManager<Classess.csRateSaleToReturnSale>.GetFilteredData(grdRate);
                // A new header object with no search values set is sent along with the rows.
                Report.fld_Report.csSearchHeader csph = new Report.fld_Report.csSearchHeader();             
                new Report.fld_Report.csPrintPrepare().RatioSaleToReturnSale(TypeFile, SharedClassStatic.USID, csph, lst);
                SharedDLL.csSaveLog csl = new SharedDLL.csSaveLog();
                csl.SaveLog(973);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
    }
}
