/*
 * A WPF user control that lists per-product counts filtered by store, product group, product,
 * parent product, customer and date, and lets the user narrow the list by sign, sort it, print it
 * and open a product's kardex. The constructor fills the store and group combos, restores the
 * saved column layout under id 47 and runs a first search. SearchProduct reads the filters, gets
 * rows from ClassFillMyForm.AmarProductCustomer, keeps the full result in lstAmareResult and binds
 * a sign-filtered list to the grid. Sorting, printing and the kardex window all start from what
 * the grid currently holds, so they follow the last search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.fld_ListClass;
using System.Drawing.Printing;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Documents;
using Report.SQLReport.Classess;
using Report.SQLReport.Controls.Kardex;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for UcReportAmarProductCustomer.xaml
    /// </summary>
    public partial class UcReportAmarProductCustomer : UserControl
    {
        /// <summary>
        /// Holds the full result of the last search; the positive and negative check boxes only
        /// choose which rows of it go to the grid.
        /// </summary>
        List<ClassAmarProduct> lstAmareResult = new List<ClassAmarProduct>();
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print drop-down is built.
        /// </summary>
        int atf = 40;
        public UcReportAmarProductCustomer()
        {
            InitializeComponent();
            try
            {
                // The combos are filled before the first search because SearchProduct reads their
                // selection; the sort combo starts at index 0, which cmbSortGrid_DropDownClosed
                // leaves unsorted.
                LoadStorage();
                LoadcmbGroup();
                cmbSortGrid.SelectedIndex = 0;
                // Loads the column layout stored under id 47, the same id Expander_Collapsed saves
                // under.
                new csSettDevGrid().LoadGridSetting(grdAmareProduct.Columns.ToList(), 47);
                SearchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void LoadStorage()
        {
            try
            {
                var lCmb = new LoadComboBoxes().LoadStorageCombo();
                // Index 0 is a "select" placeholder; SearchProduct treats index 0 as no store
                // filter, so this Tag is never parsed.
                lCmb.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lCmb;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void LoadcmbGroup()
        {
            try
            {
                var lCmb = new LoadComboBoxes().LoadProductGroup();
                // Same placeholder idea with Tag -1; SearchProduct skips index 0, so the -1 is
                // never read there.
                lCmb.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                cmbProduct.ItemsSource = null;
                cmbProduct.ItemsSource = lCmb;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns the row count given back through the out parameter; if an exception is caught
        /// before the query runs, the initial 0 is returned.
        /// </summary>
        int SearchProduct()
        {
            Nullable<int> rowcount = 0;
            Nullable<int> Store_ID = null,
                               Parent_ID = null,
                               Product_ID = null,
                               Customer_ID = null;
            Nullable<long> Parent_Code = null;


            try
            {
                // Each filter stays null unless a non-placeholder item is chosen; for example
                // store at index 0 gives Store_ID null, while an item at index 2 with Tag "5"
                // gives 5.
                Store_ID = cmbStore.SelectedIndex > 0 ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) : Store_ID;
                Product_ID = cmbProduct.SelectedIndex > 0 ? int.Parse((cmbProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : Product_ID;
                // Parent_ID comes from the product picked in ucProduct, but only when
                // cmbProductName has a selection above index 0 and the product's id is not 0.
                Parent_ID = (ucProduct.SelectedProduct == null || ucProduct.SelectedProduct.Product_ID == 0 || cmbProductName.SelectedIndex <= 0) ? Parent_ID : ucProduct.SelectedProduct.Product_ID;
                // Customer_ID is taken from ucCustomer only when cmbCustomerName has a selection
                // above index 0 and the customer id is not 0.
                Customer_ID = ucCustomer.CustomerCode.Customer_ID == 0 || cmbCustomerName.SelectedIndex <= 0 ? Customer_ID : ucCustomer.CustomerCode.Customer_ID;
                // The test uses Product_ID but the value stored is Product_Code. With no product
                // picked, null == 0 is false, so the second branch runs and still yields null.
                Parent_Code = ucParentProduct.SelectedProduct?.Product_ID == 0 || cmbParentProduct.SelectedIndex <= 0 ? Parent_Code : ucParentProduct.SelectedProduct?.Product_Code;
                lstAmareResult = new ClassFillMyForm().AmarProductCustomer(null, Parent_ID, Store_ID, dtpCash.SelectedDateTime, Product_ID, Customer_ID, Parent_Code, out rowcount);
                var lst = lstAmareResult;



                // Four combinations: both checked shows non-zero counts, positive only shows
                // counts above 0, negative only shows counts below 0, neither shows every row. For
                // counts 3, 0 and -2, both checked shows 3 and -2. If a check box is in the null
                // state, no branch matches and lst stays the full result.
                if (chkNegativeCount.IsChecked == true && chkPositiveCount.IsChecked == true)
                {
                    lst = lstAmareResult.Where(w => w.Count > 0 || w.Count < 0).ToList();
                }
                else if (chkNegativeCount.IsChecked == false && chkPositiveCount.IsChecked == true)
                {
                    lst = lstAmareResult.Where(w => w.Count > 0).ToList();
                }
                else if (chkNegativeCount.IsChecked == true && chkPositiveCount.IsChecked == false)
                {
                    lst = lstAmareResult.Where(w => w.Count < 0).ToList();
                }
                else if (chkNegativeCount.IsChecked == false && chkPositiveCount.IsChecked == false)
                {
                    lst = lstAmareResult.ToList();
                }
                // The grid is detached from its old list before the new one is attached.
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return rowcount.Value;
        }
        /// <summary>
        /// Rebuilds the print drop-down each time the split button loads: one button per template
        /// returned by GetPrintFile, each wired to UcReportAmareProductPrint_Click. Clearing first
        /// stops buttons from piling up when Loaded fires again.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Handlers are attached in a second pass over the panel; the cast treats each
                // child as a Button.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += UcReportAmareProductPrint_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first template in the
        /// drop-down; with no templates nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var b = (((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button);
                UcReportAmareProductPrint_Click(b, null);
            }
        }

        /// <summary>
        /// Prints the rows the grid shows, filtered and in the grid's order, with the template of
        /// the clicked layout button (its Tag holds the template file name). The chosen store,
        /// customer and date go into the report header.
        /// </summary>
        private void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as Button).Tag.ToString();
                List<ClassAmarProduct> lst = SharedDLL.fld_ControlClass.classes.GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);
                // An empty store name goes to the header when the placeholder is selected.
                string storeName = cmbStore.SelectedIndex > 0 ? (cmbStore.SelectedItem as ComboBoxItem).Content.ToString() : "";
                csSearchHeader searchHeader = new csSearchHeader() { EndDate = dtpCash.SelectedDateTime };
                // Uses the same condition SearchProduct uses for Customer_ID, so the header names
                // the customer only when that filter applies.
                if (cmbCustomerName.SelectedIndex > 0 && ucCustomer.CustomerCode.Customer_ID != 0)
                    searchHeader.CustomerName = ucCustomer.CustomerCode.Name;
                new csPrintPrepare().AmareProductPrint(fileName, SharedClassStatic.USID, "آمار کالا", lst, searchHeader, storeName);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the current column layout under id 47 each time the expander collapses; the
        /// constructor reloads it.
        /// </summary>
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting(grdAmareProduct.Columns.ToList(), 47);
        }

        /// <summary>
        /// Fills the unbound "_RowNumber1" column with a 1-based number from the row's index in the
        /// source list, so the first source row shows 1.
        /// </summary>
        private void grdAmareProduct_CustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "_RowNumber1")
            {
                e.Value = (e.ListSourceRowIndex + 1);
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through PrintDev, passing the grid, viewdev and 259.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, 259);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After the drop-down closes, index 0 stays 0 and any other state becomes 1, including -1
        /// left by DropDownOpened when nothing is picked. SearchProduct only checks whether the
        /// index is above 0, and takes the actual product from ucParentProduct.
        /// </summary>
        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbParentProduct.SelectedIndex == 0)
            {
                cmbParentProduct.SelectedIndex = 0;
            }
            else
            {
                cmbParentProduct.SelectedIndex = 1;
            }
        }

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection on open and focusing ucParentProduct's search box lets the
            // user search straight away.
            cmbParentProduct.SelectedItem = null;
            ucParentProduct.txtSearchAll.Focus();
        }

        /// <summary>
        /// Reorders the current grid rows: 1 and 2 sort by product code ascending or descending, 3
        /// and 4 by name, 5 and 6 by count; index 0 changes nothing. Each branch copies the bound
        /// list, so the sort applies to the sign-filtered rows and the next search replaces it. The
        /// cast expects ItemsSource to be a List&lt;ClassAmarProduct&gt;.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var lstAmareProduct = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    // Codes are compared as text, so "10" sorts before "9".
                    grdAmareProduct.ItemsSource = lstAmareProduct.OrderBy(s => s.ProductCode.ToString()).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var lstAmareProduct = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareProduct.OrderByDescending(s => s.ProductCode.ToString()).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    var lstAmareProduct = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareProduct.OrderBy(s => s.ProductName).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 4)
                {
                    var lstAmareProduct = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareProduct.OrderByDescending(s => s.ProductName).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 5)
                {
                    var lstAmareProduct = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareProduct.OrderBy(s => s.Count).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 6)
                {
                    var lstAmareProduct = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareProduct.OrderByDescending(s => s.Count).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the kardex of the selected row's product in a modal window centred on screen with
        /// this control's font; rows with ProductID 0 or less open nothing. With no row selected
        /// the cast gives null and the exception goes to ClassExceptions.
        /// </summary>
        private void menuShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((grdAmareProduct.SelectedItem as ClassAmarProduct).ProductID > 0)
                {
                    var u = new UcReportProductCardex((grdAmareProduct.SelectedItem as ClassAmarProduct).ProductID, null, null, 1, null, false, false, null, null, false);
                    Window window = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        FontSize = this.FontSize,
                        FontFamily = this.FontFamily,
                        Content = u
                    };
                    window.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Double-clicking a row does the same as the kardex menu item.
        /// </summary>
        private void grdAmareProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if ((grdAmareProduct.SelectedItem as ClassAmarProduct).ProductID > 0)
                {
                    var u = new UcReportProductCardex((grdAmareProduct.SelectedItem as ClassAmarProduct).ProductID, null, null, 1, null, false, false, null, null, false);
                    Window window = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        FontSize = this.FontSize,
                        FontFamily = this.FontFamily,
                        Content = u
                    };
                    window.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey must run first because the switch reads the static KeyOperation it sets;
                // the Search operation runs only while btnSearch is enabled.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbProductName_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void cmbProductName_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void cmbCustomerName_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void cmbCustomerName_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void grdAmareProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 in the grid reruns the search directly, without the btnSearch.IsEnabled check
                // that the control-level shortcut uses.
                if (e.Key == Key.F2)
                {
                    SearchProduct();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
