/*
 * Shows a paged grid of rows from one of four HavaleAndStoreLoad queries, chosen by whether a
 * customer, a product, both or neither are selected. The constructor loads the unit list each
 * query receives, then PagingInitial binds the pager's page-change command and runs the first
 * search. Search resets the grid columns, picks the query, moves any negative Bedehkar into
 * Bestankar, binds only the requested page and returns the total count for the pager. Columns that
 * would repeat the selected customer or product are hidden, and each loaded row is numbered by its
 * position on the page.
 */
using AccountingDataContext;
using DataBase.GetFromDatabase;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucReportBedehiKala.xaml
    /// </summary>
    public partial class ucReportBedehiKala : UserControl
    {
        /// <summary>
        /// Routed command handed to the pager; PagingInitial binds it on this control so a page
        /// change reruns Search.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        List<Unit> lstUnit = new List<Unit>();
        RepositoryService reposit = new RepositoryService();
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        public ucReportBedehiKala()
        {
            InitializeComponent();
            // The unit list is loaded once here and reused by every query in Search.
            lstUnit = reposit.GetUnit();

            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportBedehiKala));
            // Runs after changedIndex is created, since PagingInitial hands that command to the
            // pager and fills the grid with page 1.
            PagingInitial();
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;

                // The command is routed, so binding it on this control lets the pager's execution
                // reach OnChangeIndexCommandHandler.
                var commandBinding = new CommandBinding { Command = changedIndex };
                commandBinding.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(commandBinding);

                // The page size comes from the text of the selected page-size item and must parse
                // as an integer.
                ucPaging.TotalCount = Search(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var pageIndex = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            // The pager has already moved to the new page, so its current index and size are
            // passed to Search and the total count is refreshed.
            ucPaging.TotalCount = Search(pageIndex, pageSize);
        }

        private int Search(int StartIndex, int RowCount)
        {
            // Holds the total row count; it stays 0 when anything in the try block throws, so the
            // pager then shows no pages. Example: StartIndex 2 and RowCount 25 give Skip 25,
            // binding rows 26 to 50.
            var Count = 0;
            try
            {
                int Skip = (StartIndex - 1) * RowCount;
                // All four columns are shown again first, because a branch below may have hidden
                // some on the previous search.
                colProductName.Visibility = Visibility.Visible;
                colCustomerName.Visibility = Visibility.Visible;
                colProductCode.Visibility = Visibility.Visible;
                colCustomerCode.Visibility = Visibility.Visible;
                Row = 0;
                // The branches are tested in order, so both filters win over one. A filter counts
                // only when its ID is nonzero and its combo has its second item selected; for
                // example, Customer_ID 5 with cmbCustomer at index 1 and cmbProduct at index 0
                // takes the second branch.
                if (CustomerFrm.CustomerCode.Customer_ID != 0 && ProductFrm.SelectedProduct.Product_ID != 0 && cmbCustomer.SelectedIndex == 1 && cmbProduct.SelectedIndex == 1)
                {

                    var lstbedehikala = LoadOperation.Search_Report_Bedehi_Kala_One(CustomerFrm.CustomerCode.Customer_ID, ProductFrm.SelectedProduct.Product_ID, lstUnit);

                    foreach (csReportBedehiKala item in lstbedehikala)
                    {
                        // A negative Bedehkar becomes a positive Bestankar and Bedehkar is zeroed;
                        // for example, -80 becomes Bestankar 80. Each branch repeats this before
                        // paging.
                        if (item.Bedehkar < 0)
                        {
                            item.Bestankar = Math.Abs(item.Bedehkar);
                            item.Bedehkar = 0;
                        }

                    }

                    Count = lstbedehikala.Count();
                    grdSearchResult.ItemsSource = null;
                    grdSearchResult.ItemsSource = lstbedehikala.Skip(Skip).Take(RowCount);
                }
                else if (CustomerFrm.CustomerCode.Customer_ID != 0 && cmbCustomer.SelectedIndex == 1)
                {
                     
                    var lstbedehikala = LoadOperation.Search_Report_Bedehi_Kala_Two(CustomerFrm.CustomerCode.Customer_ID, lstUnit);

                    foreach (csReportBedehiKala item in lstbedehikala)
                    {
                        if (item.Bedehkar < 0)
                        {
                            item.Bestankar = Math.Abs(item.Bedehkar);
                            item.Bedehkar = 0;
                        }

                    }

                    Count = lstbedehikala.Count();
                    grdSearchResult.ItemsSource = null;
                    grdSearchResult.ItemsSource = lstbedehikala.Skip(Skip).Take(RowCount);
                    // Every row in this branch belongs to the selected customer, so its name and
                    // code columns are hidden.
                    colCustomerName.Visibility = Visibility.Hidden;
                    colCustomerCode.Visibility = Visibility.Hidden;
                }
                else if ((ProductFrm.SelectedProduct.Product_ID != 0 && cmbProduct.SelectedIndex == 1))
                {
                    
                    var lstbedehikala = LoadOperation.Search_Report_Bedehi_Kala_Three(ProductFrm.SelectedProduct.Product_ID, lstUnit);

                    foreach (csReportBedehiKala item in lstbedehikala)
                    {
                        if (item.Bedehkar < 0)
                        {
                            item.Bestankar = Math.Abs(item.Bedehkar);
                            item.Bedehkar = 0;
                        }

                    }

                    Count = lstbedehikala.Count();
                    grdSearchResult.ItemsSource = null;
                    grdSearchResult.ItemsSource = lstbedehikala.Skip(Skip).Take(RowCount);
                    // Every row in this branch is for the selected product, so its name and code
                    // columns are hidden.
                    colProductName.Visibility = Visibility.Hidden;
                    colProductCode.Visibility = Visibility.Hidden;
                }
                else
                {
                    
                    // Without filters, the whole list is loaded so it can be counted for the
                    // pager, then only the requested page is bound to the grid.
                    var lstbedehikala = LoadOperation.Search_Report_Bedehi_Kala_Four(0, int.MaxValue, lstUnit);

                    foreach (csReportBedehiKala item in lstbedehikala)
                    {
                        if (item.Bedehkar < 0)
                        {
                            item.Bestankar = Math.Abs(item.Bedehkar);
                            item.Bedehkar = 0;
                        }

                    }

                    grdSearchResult.ItemsSource = null;
                    Count = lstbedehikala.Count();
                    grdSearchResult.ItemsSource = lstbedehikala.Skip(Skip).Take(RowCount);

                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Count;
        }

        int Row = 0;
        private void grdSearchResult_LoadingRow_1(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csReportBedehiKala).Row = e.Row.GetIndex() + 1;
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // A new search goes back to page 1, so the pager index is reset before its total is
            // replaced.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed drop-down. On an open one it closes it only while the customer
            // search text is empty; otherwise the key is left unhandled, so the space reaches the
            // search text.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter moves focus to the next control instead of choosing.
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {
                // Focus moves from whichever element holds keyboard focus; nothing happens when no
                // UIElement has it.
                var request = new TraversalRequest(FocusNavigationDirection.Next);
                var keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Same Space and Enter handling as cmbCustomer_PreviewKeyDown, checked against the
            // product search text.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ProductFrm.txtSearchAll.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }
    }
}
