/*
 * Lets the user pick products for a production document and edit their amounts in a grid. The
 * window receives a list of csProduceDetail entries and loads every product when it opens. The
 * search text filters the product list, and chosen products are merged into prodAndCustomlist
 * through LoadOperation. Entries typed as Customer stay in that list but are never shown in
 * grdListConsumeProduct. The grid's key and edit handlers move the current cell by display index
 * and recompute Fee, amounts and type for the selected row. The confirm button hands the whole
 * list, Customer entries included, back to the main window.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_Forms
{
    /// <summary>
    /// Interaction logic for WinProduceDocumentProduct.xaml
    /// </summary>
    public partial class WinProduceDocumentProduct : Window
    {
        /// <summary>
        /// Working list handed back on confirm. It mixes product rows with Customer-typed rows, and
        /// every grid refresh shows only its non-Customer entries. The handlers match the grid's
        /// SelectedIndex to a position in that filtered view, so the two must keep the same order.
        /// </summary>
        public List<csProduceDetail> prodAndCustomlist = new List<csProduceDetail>();

        /// <summary>
        /// Data access used to load the product catalogue and to merge a chosen product into
        /// prodAndCustomlist.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation LoadOperation = new csGetProduceOperation();
        /// <summary>
        /// Full product catalogue, filled in Window_Loaded_1. searchProduct filters it.
        /// </summary>
        List<Product> lstProduct;
        /// <summary>
        /// Passed unchanged to LoadOperation.MoveProducttoChsenComplex when a product is added.
        /// </summary>
        int formCode = 0;
        string frmName = "";
        /// <summary>
        /// Row index the grid jumps to after Enter on the last column. PreviewKeyDown sets it to
        /// the selected row plus one before the KeyUp and BeginningEdit handlers read it.
        /// </summary>
        int selectConcumeRow = 0;
        /// <summary>
        /// Default window size passed to the grid-settings loader, which writes its own values back
        /// through the out parameters.
        /// </summary>
        int width = 900;
        int height = 600;

        /// <summary>
        /// The caller's list is adopted as is, not copied, so edits made here also reach the
        /// caller's instance. A null argument is replaced by an empty list, so the later code can
        /// use prodAndCustomlist without a null check.
        /// </summary>
        public WinProduceDocumentProduct(int _formCode, string _frmName, List<csProduceDetail> _prodAndCustomlist)
        {
            frmName = _frmName;
            formCode = _formCode;
            if (_prodAndCustomlist != null)
                prodAndCustomlist = _prodAndCustomlist;
            else
                prodAndCustomlist = new List<csProduceDetail>();

            // Controls must exist before the language conversion walks this window.
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);

            csSettDevGrid settDevGrid = new csSettDevGrid();
            // The same fields are passed both in and out, so the 900 by 600 defaults are replaced
            // by whatever the settings loader returns for setting 110.
            settDevGrid.LoadGridSettingWindow(110, width, height, out width, out height);
        }

        /// <summary>
        /// The catalogue is loaded here rather than in the constructor, so searchProduct has data
        /// before it first fills the search list.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            lstProduct = LoadOperation.GetAllProduct();
            txtSearchAll.Focus();

            searchProduct();
            if (prodAndCustomlist != null)
            {

                // Customer-typed entries are filtered out of the grid only. They stay in
                // prodAndCustomlist and are returned on confirm.
                grdListConsumeProduct.ItemsSource = prodAndCustomlist
                                                   .Where(w => w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer)
                                                   .ToList();
            }
            else
            {
                grdListConsumeProduct.ItemsSource = null;
            }
            // Forces the grid to redraw even when the new source holds the same objects as before.
            grdListConsumeProduct.Items.Refresh();

        }

        /// <summary>
        /// Double-clicking an item in the chosen list removes the selected grid row, by the same
        /// path as the remove button.
        /// </summary>
        private void lsvSearchProductChoose_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RemovProductFromChoosen();
        }

        private void lsvSearchProduct_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Enter in the search list adds its selected product, like a double click or the
            // choose button.
            if (e.Key == Key.Return)
            {
                MoveProductToChoosen();
            }
        }

        private void txtSearchAll_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the search box adds whatever item is selected in the search list; the
                // typed text itself is not used here.
                if (e.Key == Key.Return)
                {
                    MoveProductToChoosen();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The filter is re-run on each keystroke against the in-memory catalogue, with no database
        /// call.
        /// </summary>
        private void txtSearchAll_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            searchProduct();
        }

        /// <summary>
        /// Shows the whole catalogue when the box is empty or only whitespace. Otherwise it keeps
        /// products whose code, as text, or any of the four name fields contains the typed text.
        /// </summary>
        public void searchProduct()
        {
            try
            {
                // Trim is used only for the emptiness test. The match below uses the untrimmed
                // text with a case-sensitive Contains, so "ab " does not match a name ending in
                // "ab".
                if (txtSearchAll.Text.Trim() != "")
                {
                    // Example: typing "12" matches product code 3120 through its text form, and
                    // also any name that contains "12".
                    List<Product> lstSearch = lstProduct.Where(w => w.Product_Code.ToString().Contains(txtSearchAll.Text) ||
                                                                  w.Product_Name.Contains(txtSearchAll.Text) ||
                                                                  w.Product_LatinName.Contains(txtSearchAll.Text) ||
                                                                  w.Product_MarkTitle.Contains(txtSearchAll.Text) ||
                                                                  w.Product_ShortName.Contains(txtSearchAll.Text)).ToList();
                    lsvSearchProduct.ItemsSource = lstSearch;
                }
                else
                {
                    lsvSearchProduct.ItemsSource = lstProduct;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }



        private void btnSetproductlist_Click(object sender, RoutedEventArgs e)
        {
            // The new object is at once replaced by the list, so the main window receives the same
            // list instance that this window edited.
            object obj = new object();
            obj = prodAndCustomlist;
            // Returns the edited list, including the hidden Customer entries, to the main window
            // before this window closes.
            Design.Classes.StaticVariable.mainWindows.ChangeObjectCintent(obj);
            Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling clears the main window's setting object, so the caller receives nothing
            // from this window.
            Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
            this.Close();
        }

        private void btnchoose_Click(object sender, RoutedEventArgs e)
        {
            MoveProductToChoosen();
        }

        /// <summary>
        /// Adds the product selected in the search list to prodAndCustomlist. Nothing happens when
        /// no item is selected.
        /// </summary>
        private void MoveProductToChoosen()
        {
            try
            {
                if (lsvSearchProduct.SelectedIndex != -1)
                {
                    if (prodAndCustomlist != null)
                    {
                        Product prodSelected = (lsvSearchProduct.SelectedItem as Product);
                        // Looks for an existing non-Customer entry with the same product code, so
                        // the loader can tell a repeat choice from a new one. When there is no
                        // match, null is passed.
                        csProduceDetail sDetailProd = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerCode == prodSelected.Product_Code && w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).FirstOrDefault();

                        // The loader returns the list to use from now on, and the field is
                        // replaced with that return value. The grid is rebound only when the
                        // result is not null.
                        prodAndCustomlist = LoadOperation.MoveProducttoChsenComplex(prodSelected, sDetailProd, formCode, prodAndCustomlist);

                        if (prodAndCustomlist != null)
                        {
                            grdListConsumeProduct.ItemsSource = prodAndCustomlist
                                                                .Where(w => w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).ToList();
                            grdListConsumeProduct.Items.Refresh();
                        }
                    }
                    else
                    {
                        // Branch taken only when prodAndCustomlist is null. It uses the second
                        // loader, which is not given an existing matching entry.
                        Product prodSelected = lsvSearchProduct.SelectedItem as Product;
                        prodAndCustomlist = LoadOperation.MoveProducttoChsenComplexTwo(prodSelected, prodAndCustomlist);
                        if (prodAndCustomlist != null)
                        {
                            grdListConsumeProduct.ItemsSource = prodAndCustomlist
                                                                .Where(w => w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).ToList();
                            grdListConsumeProduct.Items.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the grid's selected row from prodAndCustomlist. The row is matched by product
        /// code, not by reference, and only among non-Customer entries.
        /// </summary>
        private void RemovProductFromChoosen()
        {
            try
            {
                if (grdListConsumeProduct.SelectedIndex != -1)
                {
                    csProduceDetail prodSelected = grdListConsumeProduct.SelectedItem as csProduceDetail;
                    // If two non-Customer entries share a code, FirstOrDefault picks the first,
                    // which may not be the row the user clicked.
                    csProduceDetail sDetailProd = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerCode == prodSelected.ProduceDetail_ProductAndCustomerCode && w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).FirstOrDefault();
                    if (sDetailProd != null)
                    {
                        prodAndCustomlist.Remove(sDetailProd);
                        // Rebuilds the filtered view, because the grid's source is a copy made by
                        // ToList and does not see the removal.
                        grdListConsumeProduct.ItemsSource = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).ToList();
                        grdListConsumeProduct.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnremove_Click(object sender, RoutedEventArgs e)
        {
            RemovProductFromChoosen();
        }

        private void btnSearchProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                searchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvSearchProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {

                MoveProductToChoosen();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keyboard navigation for the grid. Enter and Left advance to the next column or wrap to
        /// the next row, Right steps back one column, and Delete removes the row. PreviewKeyDown
        /// must run first on Enter so that Entercolcount and selectConcumeRow are current.
        /// </summary>
        private void grdListConsumeProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Entercolcount holds the last column index after PreviewKeyDown. Enter on the
                    // last column commits on the final row, and otherwise jumps to column 3 of the
                    // row below.
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                    {
                        // Example: with 5 rows and row 4 selected, Count 5 equals 4 + 1, so this
                        // is the last row and the edit is committed, not moved.
                        if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                        {
                            grdListConsumeProduct.CommitEdit();
                        }
                        else
                        {
                            // Deferred through the Dispatcher so that the selection and cell
                            // change happen after the grid finishes its current key and edit
                            // processing.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.SelectedIndex = selectConcumeRow;
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[3]);
                                grdListConsumeProduct.Focus();
                                grdListConsumeProduct.BeginEdit();
                            }));
                        }
                    }
                    else
                    {
                        // Skips collapsed columns, but stops before the last index, so the last
                        // column is reached even when it is hidden.
                        int nextCell = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (nextCell < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[nextCell].Visibility == Visibility.Collapsed)
                        {
                            nextCell++;
                        }
                        // When the scan ends at display index 21 on a collapsed column, focus
                        // wraps back to column 0 of the same row, and no edit is started.
                        if (nextCell == 21 && grdListConsumeProduct.Columns[nextCell].Visibility == Visibility.Collapsed)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                grdListConsumeProduct.Focus();
                            }));
                            return;
                        }
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // Columns are looked up by DisplayIndex, not by position in Columns,
                            // because the two can differ when columns are reordered.
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == nextCell).FirstOrDefault());
                            grdListConsumeProduct.Focus();
                            grdListConsumeProduct.BeginEdit();
                        }));
                    }
                }

                else if (e.Key == Key.Right)
                {
                    // Right moves to the column with the next lower display index. Column 0 has no
                    // earlier cell, so nothing happens there.
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex > 0)
                    {
                        var prevCell = grdListConsumeProduct.CurrentCell.Column.DisplayIndex - 1;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListConsumeProduct.Focus();
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.CurrentItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == prevCell).FirstOrDefault());
                            grdListConsumeProduct.BeginEdit();
                        }));
                    }
                }

                else if (e.Key == Key.Left)
                {
                    // Left moves to the next higher display index and follows the same last-column
                    // rule as Enter, wrapping to column 3 of the following row.
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex < grdListConsumeProduct.Columns.Count - 1)
                    {
                        if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                        {
                            if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                            {
                                grdListConsumeProduct.CommitEdit();
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListConsumeProduct.SelectedIndex = selectConcumeRow;
                                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[3]);
                                    grdListConsumeProduct.Focus();
                                    grdListConsumeProduct.BeginEdit();
                                }));
                            }
                        }
                        else
                        {
                            var nextCell = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.Focus();
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.CurrentItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == nextCell).FirstOrDefault());
                                grdListConsumeProduct.BeginEdit();
                            }));
                        }
                    }
                }
                else if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
                {
                    csProduceDetail sDetailProd = grdListConsumeProduct.SelectedItem as csProduceDetail;
                    prodAndCustomlist.Remove(sDetailProd);
                    // The source is cleared before it is reassigned, so the grid rebuilds from the
                    // new filtered copy.
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Runs before KeyUp. On Enter it records the target row and the last column index, and it
        /// marks the key handled so the grid's own Enter move does not run as well.
        /// </summary>
        private void grdListConsumeProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Example: Enter on row 2 sets selectConcumeRow to 3. The KeyUp or BeginningEdit
                // handler then selects that row when wrapping.
                selectConcumeRow = grdListConsumeProduct.SelectedIndex + 1;
                Entercolcount = grdListConsumeProduct.Columns.Count - 1;
                e.Handled = true;
            }
            else if (e.Key == Key.Add)
            {
                // colFeep updates ProduceDetail_TotalAmountBed and colTotalAmountp updates
                // ProduceDetail_TotalAmountBes. The new value is written into the editing TextBox
                // so that the commit does not overwrite it with the old text.
                if (grdListConsumeProduct.CurrentCell.Column == colFeep)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // Marking the key handled keeps the plus character out of the cell.
                    e.Handled = true;

                }
                else if (grdListConsumeProduct.CurrentCell.Column == colTotalAmountp)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    e.Handled = true;

                }

            }

        }
        /// <summary>
        /// Display index of the last grid column. It is 0 until the first Enter in the grid,
        /// because PreviewKeyDown sets it only then.
        /// </summary>
        int Entercolcount = 0;
        /// <summary>
        /// Recomputes the selected row after a cell edit, based on the edited column's header text.
        /// Each branch then rebinds the grid to the same filtered objects, so the changes land in
        /// prodAndCustomlist.
        /// </summary>
        private void grdListConsumeProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Reassigning ItemsSource below resets the selection, so the index is saved here
                // and restored at the end.
                int index = grdListConsumeProduct.SelectedIndex;
                // The filtered copy holds the same csProduceDetail objects as prodAndCustomlist,
                // so setting properties on prod[i] updates the working list.
                var prod = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).ToList();
                // Edits in this column keep only one of the two amount fields filled, and derive
                // Fee from the amount when the other side is zero.
                if (e.Column.Header.ToString() == "بدهکار")
                {
                    for (int i = 0; i < prod.Count; i++)
                    {
                        // Only the selected position is changed. A Count of zero skips the row,
                        // which avoids a division by zero.
                        if (grdListConsumeProduct.SelectedIndex == i && prod[i].ProduceDetail_Count != 0)
                        {
                            if (prod[i].ProduceDetail_TotalAmountBes == 0)
                            {
                                // Example: a Bed amount of 5000 with a Count of 4 gives a Fee of
                                // 1250. The type is then set to Other, because the amount is
                                // positive.
                                prod[i].ProduceDetail_Fee = prod[i].ProduceDetail_TotalAmountBed / prod[i].ProduceDetail_Count;

                                if (prod[i].ProduceDetail_TotalAmountBed > 0)
                                {
                                    prod[i].ProduceDetail_ProductAndCustomerType = (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Other;
                                }
                                else
                                {
                                    prod[i].ProduceDetail_ProductAndCustomerType = (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Product;

                                }
                            }
                            else
                            {
                                // When the Bes field already holds a value, the Bed amount just
                                // entered is reset to 0.
                                prod[i].ProduceDetail_TotalAmountBed = 0;
                            }
                        }
                    }

                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = prod;
                }
                else if (e.Column.Header.ToString() == "بستانکار")
                {
                    for (int i = 0; i < prod.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i && prod[i].ProduceDetail_Count != 0)
                        {
                            if (prod[i].ProduceDetail_TotalAmountBed == 0)
                            {
                                prod[i].ProduceDetail_Fee = prod[i].ProduceDetail_TotalAmountBes / prod[i].ProduceDetail_Count;
                                if (prod[i].ProduceDetail_TotalAmountBes > 0)
                                {
                                    prod[i].ProduceDetail_ProductAndCustomerType = (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Product;
                                }
                                else
                                {
                                    prod[i].ProduceDetail_ProductAndCustomerType = (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Other;
                                }
                            }
                            else
                            {
                                prod[i].ProduceDetail_TotalAmountBes = 0;
                            }
                        }
                    }
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = prod;
                }
                else if (e.Column.Header.ToString() == "مقدار")
                {
                    for (int i = 0; i < prod.Count; i++)
                    {

                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            if (prod[i].ProduceDetail_ProductAndCustomerCode == 999123)
                            {
                                decimal totalcost;
                                totalcost = 0;
                                // Zeroing this row first keeps its own old amount out of the sum,
                                // because the grid's items are the same objects as prod.
                                prod[i].ProduceDetail_TotalAmountBed = 0;
                                foreach (var prodRow in grdListConsumeProduct.Items)
                                {
                                    totalcost = totalcost + (prodRow as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                // Example: other rows with Bed amounts 2000 and 3000 and a Count
                                // of 10 give 10 × 5000 / 100, a Fee of 500. Code 999123 then
                                // stores a Bed of -500.
                                prod[i].ProduceDetail_Fee = prod[i].ProduceDetail_Count * totalcost / 100;
                                prod[i].ProduceDetail_TotalAmountBed = -prod[i].ProduceDetail_Fee;
                                break;
                            }
                            else if (prod[i].ProduceDetail_ProductAndCustomerCode == 999140 || prod[i].ProduceDetail_ProductAndCustomerCode == 999141)
                            {
                                decimal totalcost;
                                totalcost = 0;
                                prod[i].ProduceDetail_TotalAmountBed = 0;
                                foreach (var prodRow in grdListConsumeProduct.Items)
                                {
                                    totalcost = totalcost + (prodRow as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                prod[i].ProduceDetail_Fee = prod[i].ProduceDetail_Count * totalcost / 100;
                                // Codes 999140 and 999141 store the same percentage as a positive
                                // Bed amount.
                                prod[i].ProduceDetail_TotalAmountBed = +prod[i].ProduceDetail_Fee;
                                break;
                            }
                        }
                    }

                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = prod;
                }

                grdListConsumeProduct.Focus();
                grdListConsumeProduct.SelectedIndex = index;
            }
            catch (Exception)
            {
                throw;

            }
        }

        /// <summary>
        /// When the user starts editing one amount column on a row whose other amount is already
        /// positive, the edit is redirected. Focus goes to the next column, or to column 3 of the
        /// next row from the last column, so both sides are not filled at once.
        /// </summary>
        private void grdListConsumeProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column.Header.ToString() == "بستانکار")
                {
                    if (grdListConsumeProduct.SelectedItem != null)
                    {
                        // The Bes column is passed over when the row already has a positive Bed
                        // amount.
                        if ((grdListConsumeProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBed > 0)
                        {
                            if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {
                                if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                                {
                                    // On the last column of the last row there is no next cell, so
                                    // the pending edit is committed.
                                    grdListConsumeProduct.CommitEdit();
                                }
                                else
                                {
                                    this.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListConsumeProduct.SelectedIndex = selectConcumeRow;
                                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[3]);
                                        grdListConsumeProduct.Focus();
                                        grdListConsumeProduct.BeginEdit();
                                    }));
                                }
                            }
                            else
                            {

                                var nextCell = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == nextCell).FirstOrDefault());
                                    grdListConsumeProduct.Focus();
                                    grdListConsumeProduct.BeginEdit();
                                }));
                            }
                        }

                    }
                }
                else if (e.Column.Header.ToString() == "بدهکار")
                {
                    if (grdListConsumeProduct.SelectedItem != null)
                    {
                        // The Bed column is passed over when the row already has a positive Bes
                        // amount. Navigation is the same as in the branch above.
                        if ((grdListConsumeProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBes > 0)
                        {
                            if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {
                                if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                                {
                                    grdListConsumeProduct.CommitEdit();
                                }
                                else
                                {
                                    this.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListConsumeProduct.SelectedIndex = selectConcumeRow;
                                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[3]);
                                        grdListConsumeProduct.Focus();
                                        grdListConsumeProduct.BeginEdit();
                                    }));
                                }
                            }
                            else
                            {

                                var nextCell = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == nextCell).FirstOrDefault());
                                    grdListConsumeProduct.Focus();
                                    grdListConsumeProduct.BeginEdit();
                                }));
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// When the store list appears, it preselects the store already saved on the selected grid
        /// row, or else the first store.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    // The grid row's SelectedStore is used only when a row is selected and that
                    // row has a store, so an unset row falls back to index 0.
                    if (grdListConsumeProduct.SelectedIndex > -1 && (grdListConsumeProduct.SelectedItem as csProduceDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdListConsumeProduct.SelectedItem as csProduceDetail).SelectedStore;
                    }
                    else
                        (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the chosen store's ID and name onto the grid's selected row. The row is found by
        /// matching its position in the non-Customer view.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection (index -1) changes nothing, so the row keeps its previous store.
            if ((sender as ListView).SelectedIndex > -1)
            {
                List<csProduceDetail> lstprodCH = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType != (int)SharedDLL.StatisCls.csStatisVariable.enmProductOrCustomerType.Customer).ToList();
                for (int i = 0; i < lstprodCH.Count; i++)
                {
                    if (grdListConsumeProduct.SelectedIndex == i)
                    {
                        // The selected item is cast to csProduceDetail.StoreProduct, so the list
                        // must be bound to items of that type.
                        lstprodCH[i].ProduceDetail_StoreID = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreID;
                        lstprodCH[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreName;
                    }
                }
            }
        }

    }
}
