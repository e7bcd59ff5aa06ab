/*
 * Shows a benefit report per visitor for the date range in the two pickers and opens a modal list
 * of invoices for a double-clicked row. Search queries FiFoProduct with 0 for both trailing
 * arguments and binds the result to grdBenefitVistor on the calling UI thread; it runs from the
 * constructor and on each search click. ShowFactorList groups the selected row's lstChilds by
 * FactorID, summing Benefit and TotalAmount, before handing the list to ucShowFactors.
 */
using DataBase.fld_Report;
using SharedDLL;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucFiFoBenefitVisitors.xaml
    /// </summary>
    public partial class ucFiFoBenefitVisitors : UserControl
    {
        #region Methods

        private void Search()
        {
            try
            {
                // Runs synchronously, so the window does not respond until the query returns;
                // errors land in the catch below.
                var _lstLotteryCustomer = new FiFoProduct().Get_Benefit_FiFo_AllVisitor(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, 0, 0);
                grdBenefitVistor.ItemsSource = null;
                grdBenefitVistor.ItemsSource = _lstLotteryCustomer;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void ShowFactorList()
        {
            try
            {
                if (grdBenefitVistor.SelectedItem != null)
                {
                    // If the selected item is not a csAllCustomer_FiFoBenefit, item is null and
                    // the next line throws, which the catch reports through
                    // ClassExceptions.exeption.
                    var item = grdBenefitVistor.SelectedItem as csAllCustomer_FiFoBenefit;

                    var _lstFactor = item.lstChilds.
                                GroupBy(g => g.FactorID).
                                Select(s => new ProductBenefit1
                                {
                                    Benefit = s.Sum(p => p.Benefit),
                                    factorID = s.Key,
                                    CustomerCode = s.First().CustomerCode,
                                    CustomerName = s.First().CustomerName,
                                    FactorDate = s.First().FactorDate,
                                    TotalAmount = s.Sum(p => p.TotalAmount),
                                    FactorNumber = s.First().FactorNumber,
                                    FactorReffer = s.First().FactorRefer
                                }).ToList();

                    // No window opens when the row has no child lines.
                    if (_lstFactor.Count > 0)
                    {
                        ucShowFactors uc = new ucShowFactors(_lstFactor);
                        Window wnd = new Window
                        {
                            FontFamily = Classes.StaticVariable.mainWindows.FontFamily,
                            FontSize = Classes.StaticVariable.mainWindows.FontSize,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen
                        };
                        wnd.Content = uc;
                        wnd.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion Methods

        #region Events

        public ucFiFoBenefitVisitors()
        {
            // The controls must exist before Search reads the date pickers.
            InitializeComponent();
            Search();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void grdBenefitCustomer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }

        /// <summary>
        /// Sets each row's Row number to its 1-based grid index as the row loads, so index 2 shows
        /// 3.
        /// </summary>
        private void grdBenefitCustomer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csAllCustomer_FiFoBenefit).Row = e.Row.GetIndex() + 1;
        }
        #endregion Events
    }
}
