/*
 * Shows a per-product benefit report for a date range and lets the user open the invoices behind
 * one row. Search reads the two date pickers and the product filter, then fills grdProduct; it
 * runs once from the constructor and again on each search click. Double-clicking a row calls
 * ShowFactorList, which folds that row's child lines into one line per FactorID and shows them in
 * a modal window. The key handler and GoToNextTab let Space open the product combo and Enter move
 * focus onward.
 */
using DataBase.fld_Report;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucFiFoBenefitProducts.xaml
    /// </summary>
    public partial class ucFiFoBenefitProducts : UserControl
    {
        #region Methods

        private void Search()
        {
            try
            {
                // Index 1 of cmbProduct means a single product; any other index, or no product
                // picked in ucProduct, sends 0 to the query. It is read here, before the tasks
                // start.
                int Productid = cmbProduct.SelectedIndex == 1 && ucProduct.SelectedProduct != null ? ucProduct.SelectedProduct.Product_ID : 0;
                // Captures the UI thread's scheduler; this throws when there is no synchronization
                // context, so Search must be called on the UI thread.
                TaskScheduler _context = TaskScheduler.FromCurrentSynchronizationContext();
                Task _taskY = Task.Factory.StartNew(() =>
                {
                    CancellationToken _token = Task.Factory.CancellationToken;
                    // The inner task is queued on the captured UI scheduler, so the query and the
                    // grid assignment run on the UI thread, where the controls may be touched; the
                    // outer task only schedules it.
                    Task _taskX = Task.Factory.StartNew(() =>
                    {
                        List<csAllProduct_FiFoBenefit> _lstProduct = new FiFoProduct().Get_Benefit_FiFo_AllProduct(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, Productid, 0);
                        grdProduct.ItemsSource = null;
                        grdProduct.ItemsSource = _lstProduct;
                    }
                , _token, TaskCreationOptions.None, _context);
                });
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
                if (grdProduct.SelectedItem != null)
                {
                    csAllProduct_FiFoBenefit _selectedItem = grdProduct.SelectedItem as csAllProduct_FiFoBenefit;
                    // Merges the child lines of each invoice: two lines with FactorID 7, Benefit
                    // 10 and 5 and TotalAmount 100 and 40 become one row with Benefit 15 and
                    // TotalAmount 140, taking customer, date, number and reference from the
                    // group's first line.
                    List<ProductBenefit1> _lstFactors = _selectedItem.lstChild.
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

                    if (_lstFactors.Count > 0)
                    {
                        ucShowFactors _uc = new ucShowFactors(_lstFactors);
                        Window _wnd = new Window
                        {
                            FontFamily = Classes.StaticVariable.mainWindows.FontFamily,
                            FontSize = Classes.StaticVariable.mainWindows.FontSize,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen
                        };
                        _wnd.Content = _uc;
                        _wnd.ShowDialog();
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

        public ucFiFoBenefitProducts()
        {
            InitializeComponent();
            Search();
        }

        private void grdProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }

        /// <summary>
        /// Numbers each row from 1 as it loads, so the row at index 0 shows 1.
        /// </summary>
        private void grdProduct_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csAllProduct_FiFoBenefit).Row = e.Row.GetIndex() + 1;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    // While the list is open, Space closes it only if the product search box is
                    // empty; otherwise the key goes to that box.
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
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }


        /// <summary>
        /// Moves focus to the next element in tab order, and does nothing when the focused element
        /// is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion Events
    }
}
