/*
 * Shows FiFo benefit rows for one customer over a date range, and lets the user drill into the
 * invoices behind a row. The search button runs Search, which reads the date pickers and the
 * customer picked in ucCustomer, then rebinds grdProduct. Double-clicking a row runs
 * ShowFactorList on the selected row's child entries and opens them in a modal window. Keyboard
 * handling on cmbProduct toggles its dropdown with Space and moves focus on with Enter, and each
 * step hands its exceptions to SharedDLL.ClassExceptions.exeption instead of letting them
 * propagate.
 */
using AsanControls;
using DataBase;
using fld_Report = DataBase.fld_Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucFiFoBenefitCustomerProducts.xaml
    /// </summary>
    public partial class ucFiFoBenefitCustomerProducts : UserControl
    {

        #region Constructor
        public ucFiFoBenefitCustomerProducts()
        {
            InitializeComponent();
        }
        #endregion
        #region Method
        private void Search()
        {
            try
            {
                // The customer ID is used only when the combo's first entry is selected and a
                // customer has been picked; any other case yields 0, which the next check treats
                // as no search, so the grid keeps its previous rows.
                int cusID = cmbProduct.SelectedIndex == 0 && ucCustomer.CustomerCode != null ? ucCustomer.CustomerCode.Customer_ID : 0;
                if (cusID != 0)
                {
                    fld_Report.FiFoProduct FiFoProduct = new DataBase.fld_Report.FiFoProduct();
                    // Passes 0 as the third argument and the customer ID as the fourth; the
                    // product-customers report calls the same method family with the positions
                    // swapped.
                    List<fld_Report.csAllProduct_FiFoBenefit> lstProduct = FiFoProduct.Get_Benefit_FiFo_AllProduct(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, 0, cusID);

                    // Clearing ItemsSource first makes the grid drop its old rows and rebuild from
                    // the new list.
                    grdProduct.ItemsSource = null;
                    grdProduct.ItemsSource = lstProduct;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void ShowFactorList()
        {
            try
            {
                if (grdProduct.SelectedItem != null)
                {
                    fld_Report.csAllProduct_FiFoBenefit product = grdProduct.SelectedItem as fld_Report.csAllProduct_FiFoBenefit;
                    // Collapses child entries into one row per FactorID: Benefit and TotalAmount
                    // are summed, while the customer, date, number and refer fields come from the
                    // group's first entry. For example, two entries with FactorID 7 and Benefit 10
                    // and 15 give one row with Benefit 25.
                    List<fld_Report.ProductBenefit1> lstChilds = product.lstChild.GroupBy(g => g.FactorID).Select(s => new fld_Report.ProductBenefit1()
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
                    // The window opens only when grouping produced at least one row, so a row with
                    // no child entries does nothing on double-click.
                    if (lstChilds.Count > 0)
                    {
                        Design.DefinitionsWindows.fld_Reports.fld_Benefit.ucShowFactors ucShow = new Design.DefinitionsWindows.fld_Reports.fld_Benefit.ucShowFactors(lstChilds);
                        // The dialog copies the main window's font so the factor list matches the
                        // rest of the application, and ShowDialog blocks until the user closes it.
                        Window window = new Window()
                        {
                            FontFamily = Classes.StaticVariable.mainWindows.FontFamily,
                            FontSize = Classes.StaticVariable.mainWindows.FontSize,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen
                        };
                        window.Content = ucShow;
                        window.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Event
        private void grdProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }
        /// <summary>
        /// Writes a 1-based row number into each bound item as the grid loads its row, so the row
        /// at index 0 shows as 1.
        /// </summary>
        private void grdProduct_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as fld_Report.csAllProduct_FiFoBenefit).Row = e.Row.GetIndex() + 1;
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed dropdown but closes an open one only while the customer search
            // text is empty; with text present the key is left unhandled and passes on. Setting
            // Handled stops the combo's own Space handling.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucCustomer.txtSearchCuName.Text == "")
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
            else if (e.Key == Key.Return)
            {
                // Enter does not confirm anything in the combo; it only advances focus.
                GoToNextTab();
            }
        }
        #endregion
        #region Function
        void GoToNextTab()
        {
            try
            {
                // Moves focus from whichever element holds keyboard focus to the next one in tab
                // order; if that element is not a UIElement, or nothing has focus, nothing
                // happens.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
