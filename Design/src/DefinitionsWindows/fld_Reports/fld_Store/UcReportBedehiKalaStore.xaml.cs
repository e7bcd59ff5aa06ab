/*
 * Shows a paged grid of rows loaded through HavaleAndStoreLoad.SearchTalabBedehiKala, filtered by
 * the product and customer chosen in the search controls, and prints them on request. The
 * constructor restores the grid's column layout, then PagingInitial binds the pager's page-change
 * command and runs the first search. Search loads the full result, moves any negative Bedehkar
 * into Bestankar, binds only the requested page and returns the total count, which the pager
 * stores as TotalCount. The print split button is filled with one button per stored print layout,
 * each sending the grid's rows to csPrintPrepare.
 */
using AccountingDataContext;
using DataBase.GetFromDatabase;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.classes;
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
    /// Interaction logic for UcReportBedehiKalaStore.xaml
    /// </summary>
    public partial class UcReportBedehiKalaStore : UserControl
    {

        /// <summary>
        /// Routed command handed to the pager; PagingInitial binds it on this control so a page
        /// change reruns Search.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        List<Unit> lstUnit = new List<Unit>();
        RepositoryService reposit = new RepositoryService();
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        public UcReportBedehiKalaStore()
        {
            // InitializeComponent must run first, because the next lines read the grid and the
            // pager; the layout key 142 is the same key Expander_Collapsed_1 saves under.
            InitializeComponent();
            new csSettDevGrid().LoadGridSetting(grdSearchResult.Columns.ToList(), 142);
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
                // as an integer; for example, "50" binds rows 1 to 50.
                ucPaging.TotalCount = Search(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The pager has already moved to the new page, so its current index and size are
            // passed to Search and the total count is refreshed.
            var pageIndex = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = Search(pageIndex, pageSize);
        }

        private int Search(int StartIndex, int RowCount)
        {
            // Holds the total row count, not the page size; it stays 0 if loading throws, so the
            // pager then shows no pages. Example: StartIndex 3 and RowCount 20 give Skip 40,
            // binding rows 41 to 60.
            var Count = 0;
            try
            {
                // The whole result is counted for the pager, and only the requested page is bound.
                int Skip = (StartIndex - 1) * RowCount;
                colProductName.Visible = true;
                colCustomerName.Visible = true;
                colProductCode.Visible = true;
                colCustomerCode.Visible = true;

                // The null-conditional operators pass null for a filter whose product or customer
                // selection is null.
                var lstbedehikala = new HavaleAndStoreLoad().SearchTalabBedehiKala(ProductFrm.SelectedProduct?.Product_Code, CustomerFrm.CustomerCode?.Code);
                foreach (csReportBedehiKala item in lstbedehikala)
                {
                    // A negative Bedehkar is moved into Bestankar as a positive value; for
                    // example, -250 becomes Bestankar 250 and Bedehkar 0. This runs on every item
                    // before paging, so each page shows the corrected values.
                    if (item.Bedehkar < 0)
                    {
                        item.Bestankar = item.Bedehkar * -1;
                        item.Bedehkar = 0;
                    }

                }

                Count = lstbedehikala.Count();
                // The old source is cleared before the new page is bound.
                grdSearchResult.ItemsSource = null;
                grdSearchResult.ItemsSource = lstbedehikala.Skip(Skip).Take(RowCount);



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Count;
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


        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stores the column layout under key 142, which the constructor loads, so the two
                // keys must match.
                new csSettDevGrid().SaveGridSetting(grdSearchResult.Columns.ToList(), 142);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Passed to GetPrintFile to pick which print layouts this report offers.
        /// </summary>
        int atf = 150;

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The panel is emptied first, so each Loaded event rebuilds the list rather than
                // appending to it.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstUserPrint = new csReportFilePrint().GetPrintFile(atf);
                foreach (csReportFilePrint item in lstUserPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every button in the panel is wired to TalabBedehiKalaPrint_Click, which reads
                // the print path from the button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += TalabBedehiKalaPrint_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void TalabBedehiKalaPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The customer and product names go into the report header only when a combo item
                // past the first is selected; otherwise they are null.
                csSearchHeader pSearchHeader = new csSearchHeader()
                {
                    CustomerName =cmbCustomer.SelectedIndex > 0 ? (cmbCustomer.SelectedItem as ComboBoxItem).Content.ToString() : null,
                    ProductParenet = cmbProduct.SelectedIndex > 0 ? (cmbProduct.SelectedItem as ComboBoxItem).Content.ToString() : null,
                }; 
                var PrintPath = (sender as Button).Tag.ToString();
                // The printed rows are read back from the grid through GridManager rather than
                // taken from Search.
                List<csReportBedehiKala> lstReport = GridManager<csReportBedehiKala>.GetFilteredSortData(grdSearchResult);

                new csPrintPrepare().PrintTalabBedehiStorage(PrintPath, SharedClassStatic.USID, lstReport, pSearchHeader);
                new csSaveLog().SaveLog(949, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The main part of the split button prints with the first listed layout; with no
                // layouts it does nothing.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var item = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    TalabBedehiKalaPrint_Click(item, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
