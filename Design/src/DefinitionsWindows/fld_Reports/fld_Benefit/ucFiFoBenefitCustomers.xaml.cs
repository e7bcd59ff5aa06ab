/*
 * Shows a per-customer FIFO benefit report for a date range in a WPF grid, and opens a modal list
 * of a customer's factors on double-click. Search reads the two date pickers and the customer
 * selection, asks FiFoProduct for the rows and binds them to grdBenefitCustomer. It runs once at
 * construction and again on each search-button click. Double-clicking a row merges that row's
 * child records into one line per factor and shows them in ucShowFactors. The remaining handlers
 * number the grid rows and give the customer combo box Space and Enter key behaviour.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.fld_Control.fld_SearchControl;
using DataBase.fld_Report;
using System.Windows.Resources;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucFiFoBenefitCustomers.xaml
    /// </summary>
    public partial class ucFiFoBenefitCustomers : UserControl
    {
        public ucFiFoBenefitCustomers()
        {
            InitializeComponent();
            // The search runs right after InitializeComponent because it reads the date pickers
            // and the combo box, which exist only from that point on.
            Search();
        }

        #region Method

        /// <summary>
        /// Search benefit of customers
        /// </summary>
        private void Search()
        {
            try
            {

                // A real ID is passed only when the combo box's second item (index 1) is selected
                // and a customer has been picked. Any other case passes 0, and the third argument
                // is always 0.
                int cuID = (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode != null) ? ucCustomer.CustomerCode.Customer_ID : 0;
                var Customers = new FiFoProduct().Get_Benefit_FiFo_AllCustomer(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, 0, cuID);

                // Setting ItemsSource to null before assigning the new list makes the grid drop
                // its old rows and rebuild from the new result.
                grdBenefitCustomer.ItemsSource = null;
                grdBenefitCustomer.ItemsSource = Customers;
            }
            catch (Exception ex)
            {
                // If the query throws, the error goes to the shared handler and the grid keeps
                // whatever it showed before.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Show Factors of Customer If Double Clicked Grid
        /// </summary>
        private void ShowFactorList()
        {
            try
            {
                if (grdBenefitCustomer.SelectedItem != null)
                {
                    csAllCustomer_FiFoBenefit Got = grdBenefitCustomer.SelectedItem as csAllCustomer_FiFoBenefit;

                    // Example: two child records with FactorID 7, benefits 10 and 5 and totals 100
                    // and 50, become one row with factorID 7, Benefit 15 and TotalAmount 150.
                    // Name, code, date, number and refer are taken from the first of the two
                    // records.
                    var Childs = Got.lstChilds.GroupBy(g => g.FactorID).Select(s => new ProductBenefit1()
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

                  
                    if (Childs.Count > 0)
                    {
                        DefinitionsWindows.fld_Reports.fld_Benefit.ucShowFactors show = new fld_Benefit.ucShowFactors(Childs);
                        // The customer name column is hidden because every factor listed comes
                        // from the single customer row that was double-clicked.
                        show.colCustomerName.Visibility = System.Windows.Visibility.Collapsed;
                        // The dialog takes the main window's font so it matches the rest of the
                        // UI. ShowDialog blocks until the user closes it.
                        Window win = new Window() { FontFamily = StaticVariable.mainWindows.FontFamily, FontSize = StaticVariable.mainWindows.FontSize, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen };
                        win.Content = show;
                        win.ShowDialog();

                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

       

        #endregion

        #region Events
        /// <summary>
        /// Search benefit of customers fifo
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }
       
        /// <summary>
        /// Show Factors of customer by Double click.
        /// </summary>
        private void grdBenefitCustomer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }

        /// <summary>
        /// Add Row Number
        /// </summary>
        private void grdBenefitCustomer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
           
            (e.Row.Item as csAllCustomer_FiFoBenefit).Row = e.Row.GetIndex() + 1;
        }

        #endregion

        #region ComboBox Events

        /// <summary>
        /// Space opens a closed drop-down. When the drop-down is open, Space closes it only if the
        /// customer search box is empty, so spaces can still be typed into a search. Enter moves
        /// focus onward instead.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
         
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucCustomer.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        // Marking the event handled stops the ComboBox from processing the same
                        // Space press itself.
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
        /// Go to next tab item
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                // Focus moves to the next element in tab order after the one that holds keyboard
                // focus. If nothing has focus, nothing happens.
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
