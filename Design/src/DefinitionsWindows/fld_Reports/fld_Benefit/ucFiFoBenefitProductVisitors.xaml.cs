/*
 * Shows a per-visitor FIFO benefit report for one product over a date range, and opens a modal
 * list of the factors behind any visitor row that is double-clicked. Search fills the grid only
 * when the product combo sits on its first entry and ucProduct has a product chosen. Otherwise the
 * grid keeps whatever it showed before. The product combo's key handler toggles its dropdown with
 * Space and moves focus on with Enter.
 */
using AsanControls;
using DataBase.fld_Report;
using Design.Classes;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucFiFoBenefitProductVisitors.xaml
    /// </summary>
    public partial class ucFiFoBenefitProductVisitors : UserControl
    {
        public ucFiFoBenefitProductVisitors()
        {
            InitializeComponent();

        }
        private void Search()
        {
            int prodcutID = 0;
            // The ID is taken from ucProduct only while the combo index is 0. Any other index
            // leaves it at 0, and 0 skips the query.
            if (cmbProduct.SelectedIndex == 0 && ucProduct.SelectedProduct != null)
            {
                prodcutID = ucProduct.SelectedProduct.Product_ID;
            }
            if (prodcutID != 0)
            {
                List<csAllCustomer_FiFoBenefit> benefit = new FiFoProduct()
                    .Get_Benefit_FiFo_AllVisitor(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, prodcutID, 0);
                // Clearing first drops the old rows before the new list is bound. LoadingRow then
                // renumbers each row as it is generated.
                grdBenefitVistor.ItemsSource = null;
                grdBenefitVistor.ItemsSource = benefit;
            }
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }
        private void ShowFactorList()
        {
            try
            {
                if (grdBenefitVistor.SelectedItem !=null)
                {
                    csAllCustomer_FiFoBenefit selectedItem = grdBenefitVistor.SelectedItem as csAllCustomer_FiFoBenefit;
                    // Children are grouped by FactorID. Benefit and TotalAmount are summed per
                    // group, and the customer, date, number and reference come from the group's
                    // first child. For example, two children of one factor with benefits 10 and 5
                    // become one entry with Benefit 15.
                    List<ProductBenefit1> factorProds = selectedItem.lstChilds.GroupBy(g => g.FactorID).Select(s => new ProductBenefit1
                    {
                        Benefit = s.Sum(p => p.Benefit),
                        factorID = s.Key,
                        CustomerCode = s.First().CustomerCode,
                        CustomerName = s.First().CustomerName,
                        FactorDate = s.First().FactorDate,
                        TotalAmount = s.Sum(p => p.TotalAmount),
                        FactorNumber = s.First().FactorNumber,
                        FactorReffer = s.First().FactorRefer,
                    }).ToList();
                    // A row with no children opens no window.
                    if (factorProds.Count > 0)
                    {
                        ucShowFactors ucList = new ucShowFactors(factorProds);
                        // The popup copies the main window's font settings. ShowDialog blocks
                        // until the user closes it.
                        Window win = new Window
                        {
                            FontFamily = StaticVariable.mainWindows.FontFamily,
                            FontSize = StaticVariable.mainWindows.FontSize,
                            WindowStartupLocation=WindowStartupLocation.CenterScreen,
                        };
                        win.Content = ucList;
                        win.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdBenefitVistor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }
        private void grdBenefitVistor_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            csAllCustomer_FiFoBenefit benefit = e.Row.Item as csAllCustomer_FiFoBenefit;
            // Row is a 1-based display number taken from the grid row's index when the row loads,
            // so the first row shows 1.
            benefit.Row = e.Row.GetIndex() + 1;
        }
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // While the dropdown is open, Space closes it only if ucProduct's search box is
                // empty, which leaves Space free for typing a search. A closed dropdown is always
                // opened. Handled stops the combo's own Space handling.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucProduct.txtSearchAll.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Enter)
            {
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {

                // Focus moves to the next element in tab order. Nothing happens when the focused
                // element is not a UIElement.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
    }
}
