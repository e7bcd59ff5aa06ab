/*
 * Lets the user pick products from a searchable catalogue into an editable grid of csProduceDetail
 * rows, then hands the row list back to the main window. The shared list prodAndCustomlist holds
 * rows of every type, but the grid only ever shows the rows whose
 * ProduceDetail_ProductAndCustomerType equals formCode, and every rebinding uses that same filter.
 * Products are loaded when the grid finishes loading, so searching depends on that load having
 * happened. Edits to quantity, fee or total are recomputed in CellEditEnding, and Enter and arrow
 * keys move the edit cell through the visible columns by queued dispatcher calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Produce;
using static SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail;
using StoreProduct = SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct;

namespace Design.DefinitionsWindows.fld_Produce.fld_Forms
{
    /// <summary>
    /// Interaction logic for WinChooseProduct.xaml
    /// </summary>
    public partial class WinChooseProduct : Window
    {
        /// <summary>
        /// Working list of all detail rows of every type; the constructor replaces this empty list
        /// with the caller's own list object.
        /// </summary>
        List<csProduceDetail> prodAndCustomlist =new List<csProduceDetail>();
        /// <summary>
        /// Product catalogue shown in the left list; null until grChoseproduct_Loaded fills it, and
        /// swapped between the full and leaf-only list by the parent-code checkbox.
        /// </summary>
        List<Product> lstProduct;
        /// <summary>
        /// Supplies the product catalogue and the add-or-merge logic used when a product is moved
        /// into the grid.
        /// </summary>
        csGetProduceOperation LoadOperation =new csGetProduceOperation();
        /// <summary>
        /// Row type kept in the grid; used both when matching an existing row and when filtering
        /// prodAndCustomlist for display.
        /// </summary>
        int formCode = 0;
        string frmName = "";
        string unit = "";
        /// <summary>
        /// Keeps the caller's list by reference, so removals and row edits made here change that
        /// same list even if the window is closed with btnClose; only the list returned by
        /// MoveProducttoChsen can replace the reference.
        /// </summary>
        public WinChooseProduct(int _formCode, string _frmName,List< csProduceDetail> _prodAndCustomlist)
        {
            prodAndCustomlist = new List<csProduceDetail>();
            frmName = _frmName;
            formCode = _formCode;
            prodAndCustomlist = _prodAndCustomlist;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
        }

        /// <summary>
        /// Fills the product list from lstProduct, which must already be loaded; any exception,
        /// including one from an unloaded list, goes to ClassExceptions.exeption.
        /// </summary>
        public void searchProduct()
        {

            try
            {
                // Text that is empty or only spaces shows the whole catalogue; otherwise the
                // untrimmed text is used for matching.
                if (txtSearchAll.Text.Trim() != "")
                {
                    // A product matches when the text occurs in its code, name, Latin name, mark
                    // title or short name; the match is case-sensitive, so searching "12" finds
                    // code 1205 and any name containing "12".
                    List<Product> srch = lstProduct.Where(w => w.Product_Code.ToString().Contains(txtSearchAll.Text) || w.Product_Name.Contains(txtSearchAll.Text) || w.Product_LatinName.Contains(txtSearchAll.Text) || w.Product_MarkTitle.Contains(txtSearchAll.Text) || w.Product_ShortName.Contains(txtSearchAll.Text)).ToList();
                    lsvSearchProduct.ItemsSource = srch;

                }
                else
                {
                    lsvSearchProduct.ItemsSource = lstProduct;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }

        private void btnSearchProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                searchProduct();
            }

            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Double-clicking a catalogue entry adds it to the grid, just as the choose button and
        /// Enter do.
        /// </summary>
        private void lsvSearchProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                MoveProductToChoosen();
                    }

           catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Double-clicking the chosen list removes the selected grid row, the same path as
        /// btnremove and a grid double-click.
        /// </summary>
        private void lsvSearchProductChoose_MouseDoubleClick(object sender, 
            MouseButtonEventArgs e)
        {
            RemovProductFromChoosen();
        }
        /// <summary>
        /// Enter in the search box moves the catalogue's current selection into the grid; it does
        /// not run the search, which TextChanged already does.
        /// </summary>
        private void txtSearchAll_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if(e.Key==System.Windows.Input.Key.Return)
                {
                    MoveProductToChoosen();
                }
            }

            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        private void lsvSearchProduct_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                MoveProductToChoosen();
            }
        }
        private void btnchoose_Click(object sender, RoutedEventArgs e)
        {
            MoveProductToChoosen();
        }
        /// <summary>
        /// Adds the selected catalogue product to the grid, or merges it into the row of the same
        /// product and type when one already exists; nothing happens when no product is selected.
        /// </summary>
        private void MoveProductToChoosen()
        {
            try
            {
                if (lsvSearchProduct.SelectedIndex != -1)
                {

                    Product prodSelected = lsvSearchProduct.SelectedItem as Product;
                    // Looks for an existing row of this form's type with the same product code, so
                    // MoveProducttoChsen can decide between updating that row and adding a new
                    // one; null means none exists.
                    csProduceDetail prodExist = prodAndCustomlist.Where(w => (w.ProduceDetail_ProductAndCustomerCode == prodSelected.Product_Code && w.ProduceDetail_ProductAndCustomerType == formCode)).FirstOrDefault();
                    // The returned list replaces prodAndCustomlist entirely, so whatever
                    // MoveProducttoChsen returns is what later filters, removals and the final
                    // hand-off use.
                    prodAndCustomlist = LoadOperation.MoveProducttoChsen(prodSelected, prodExist, formCode, prodAndCustomlist);
                    // The grid is rebound only when a list came back; a null result leaves the
                    // grid showing its previous rows.
                    if (prodAndCustomlist != null)
                    {
                        grdListConsumeProduct.ItemsSource = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
                        grdListConsumeProduct.Items.Refresh();
                    }
                        
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Removes the selected grid row from the shared list and rebinds the grid; nothing happens
        /// when no row is selected.
        /// </summary>
        private void RemovProductFromChoosen()
        {
            try
            {
                if (grdListConsumeProduct.SelectedIndex != -1)
                {
                    csProduceDetail prodSelected = grdListConsumeProduct.SelectedItem as csProduceDetail;
                    // Matches on product code and this form's type, so only the first row of this
                    // type for that product is removed, and rows of other types are kept.
                    csProduceDetail prodExist = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerCode == prodSelected.ProduceDetail_ProductAndCustomerCode && w.ProduceDetail_ProductAndCustomerType == formCode).FirstOrDefault();
                    if (prodExist != null)
                    {
                        // Rebinding right after the removal keeps the grid in step with the
                        // filtered list, which the index-based handlers below rely on.
                        prodAndCustomlist.Remove(prodExist);
                        grdListConsumeProduct.ItemsSource = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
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
        /// <summary>
        /// Every keystroke in the search box re-filters the catalogue immediately.
        /// </summary>
        private void txtSearchAll_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            searchProduct();
        }

        /// <summary>
        /// Passes the whole prodAndCustomlist, including rows of other types, to the main window
        /// and closes.
        /// </summary>
        private void btnSetproductlist_Click(object sender, RoutedEventArgs e)
        {
            object obj = new object();
            obj = prodAndCustomlist;
            StaticVariable.mainWindows.ChangeObjectCintent(obj);
            this.Close();
        }

        /// <summary>
        /// Clears the main window's shared value so a cancelled selection hands nothing back, then
        /// closes.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            StaticVariable.mainWindows.ObjextAllSetting = null;
            this.Close();
        }

        /// <summary>
        /// Runs once the grid is loaded: fetches the catalogue, applies the leaf-only filter if the
        /// checkbox starts checked, focuses the search box, fills the list and binds the existing
        /// rows of this type.
        /// </summary>
        private void grChoseproduct_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                lstProduct = LoadOperation.GetAllProduct();
                if(chkParentCode.IsChecked==true)
                {
                    // Keeps only products that no other product names as its parent; for example,
                    // if product 10 is the parent of product 11, product 10 is dropped and 11 is
                    // kept.
                    lstProduct = lstProduct.Where(p => !lstProduct.Any(q => q.Product_ParentCode == p.Product_Code)).ToList();
                }
                txtSearchAll.Focus();
                searchProduct();
                grdListConsumeProduct.ItemsSource = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
                grdListConsumeProduct.Items.Refresh();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }


        /// <summary>
        /// Opens the storage combo box's drop-down as soon as it appears, so a store can be picked
        /// without another click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
           

            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// Copies the picked store's ID and name onto the grid's selected row.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
           

            if ((sender as ListView).SelectedIndex > -1)
            {
                // The grid's selected index is used as a position in this filtered list, which
                // matches because the grid is always bound to this same filter in the same order.
                List<csProduceDetail> LstChoseProd = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
                for (int i = 0; i < LstChoseProd.Count; i++)
                {
                    if (grdListConsumeProduct.SelectedIndex == i)
                    {
                        LstChoseProd[i].ProduceDetail_StoreID = ((sender as ListView).SelectedItem as StoreProduct).StoreID;
                        LstChoseProd[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as StoreProduct).StoreName;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the store list and preselects the store already kept on the selected row, or the
        /// first store when the row has none.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
       
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    // The row's SelectedStore is only used when a row is selected and it has one;
                    // in any other case the first store is selected.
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
        #region افزودن محصول به سمت راست
        /// <summary>
        /// Decides whether the unit column may be edited on this row; all other columns are left to
        /// the grid.
        /// </summary>
        private void grdListConsumeProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (e.Column.Header.ToString() == "واحد کالا")
            {
                if (grdListConsumeProduct.SelectedItem != null)
                {
                    // The inner test is true when at least two of unit1, unit2 and unit3 are zero.
                    // Units 1, 2, 0 fail it, so the handler returns and the edit goes on; units 1,
                    // 0, 0 pass it, so focus is moved past the unit cell.
                    if (!(((e.Row.Item as csProduceDetail).unit1 == 0 || (e.Row.Item as csProduceDetail).unit2 == 0) && ((e.Row.Item as csProduceDetail).unit1 == 0 || (e.Row.Item as csProduceDetail).unit3 == 0) && ((e.Row.Item as csProduceDetail).unit2 == 0 || (e.Row.Item as csProduceDetail).unit3 == 0) && 
                        ((e.Row.Item as csProduceDetail).unit1 == 0 || (e.Row.Item as csProduceDetail).unit2 == 0 || (e.Row.Item as csProduceDetail).unit3 == 0)))
                        return;
                    else
                    {
                        // From display index 21 the cell jumps back to the first column with no
                        // edit started; the jump is queued so it runs after the grid finishes
                        // starting its own edit.
                        if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == 21)
                        {
                            Dispatcher.BeginInvoke(
                                 new Action(
                                     delegate ()
                                     {
                                         grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                              grdListConsumeProduct.SelectedItem,
                                              grdListConsumeProduct.Columns[0]);
                                         grdListConsumeProduct.Focus();
                                     }));
                            return;
                        }
                        // Steps forward past collapsed columns, stopping at the last column at the
                        // latest, to find the next visible cell to edit.
                        var colIndex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (colIndex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
                        {
                            colIndex++;
                        }
                        // If the search ends on a collapsed column 21, focus wraps to the first
                        // column without starting an edit.
                        if (colIndex == 21 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
                        {
                            Dispatcher.BeginInvoke(
                            new Action(
                                delegate ()
                                {

                                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                         grdListConsumeProduct.SelectedItem,
                                         grdListConsumeProduct.Columns[0]);
                                    grdListConsumeProduct.Focus();

                                }));
                            return;
                        }

                        // Moves to the found visible column and starts editing there; done through
                        // the dispatcher so it is not undone by the grid's handling of the current
                        // edit.
                        Dispatcher.BeginInvoke(
                             new Action(
                                 delegate ()
                                 {

                                     grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                          grdListConsumeProduct.SelectedItem,
                                          grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == colIndex).FirstOrDefault());
                                     grdListConsumeProduct.Focus();
                                     grdListConsumeProduct.BeginEdit();

                                 }));
                    }

                }

            }
        }
       
        /// <summary>
        /// Runs when the unit picker closes: reads the number it left in the main window's shared
        /// value and applies it as the selected row's quantity.
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            int rowIndex = grdListConsumeProduct.SelectedIndex;
            // A null shared value counts as 0; the value must otherwise parse as a whole number or
            // long.Parse throws.
            long selectval = long.Parse(StaticVariable.mainWindows.ObjextAllSetting == null ? "0" : StaticVariable.mainWindows.ObjextAllSetting.ToString());
            // Clears the shared value at once so a later picker or close does not reuse it.
            StaticVariable.mainWindows.ObjextAllSetting = null;
            List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> lstBuyFactor = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
            for (int i = 0; i < lstBuyFactor.Count; i++)
            {
                    if (grdListConsumeProduct.SelectedIndex == i)
                    {
                        // Only a value above 1 replaces the quantity, and the row total is
                        // recomputed as quantity times fee; for example 3 with a fee of 50 gives
                        // 150, while 0 or 1 leaves the quantity as it was.
                        lstBuyFactor[i].ProduceDetail_Count = selectval > 1 ? selectval : lstBuyFactor[i].ProduceDetail_Count;
                        lstBuyFactor[i].ProduceDetail_TotalAmountBed = lstBuyFactor[i].ProduceDetail_Count * lstBuyFactor[i].ProduceDetail_Fee;
                    selectval = 0;
                    }
            }
            // Clearing ItemsSource before setting it again makes the grid rebuild its rows so the
            // new quantity and total are shown, after which the saved selection is restored.
            grdListConsumeProduct.ItemsSource = null;
            grdListConsumeProduct.ItemsSource = lstBuyFactor; 
            grdListConsumeProduct.SelectedIndex = rowIndex;

            // Same navigation rule as BeginningEdit: from display index 21 go back to the first
            // column.
            if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == 21)
            {
                Dispatcher.BeginInvoke(
                    new Action(
                        delegate ()
                        {
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                 grdListConsumeProduct.SelectedItem,
                                 grdListConsumeProduct.Columns[0]);
                            grdListConsumeProduct.Focus();
                        }));
            }
            else
            {
                // Finds the next visible column after the current one, skipping collapsed columns.
                var colIndex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                while (colIndex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
                {
                    colIndex++;
                }
                // Here a collapsed column 23 at the end of the search sends focus to the first
                // column instead of starting an edit.
                if (colIndex == 23 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
                {
                    Dispatcher.BeginInvoke(
                    new Action(
                        delegate ()
                        {

                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                 grdListConsumeProduct.SelectedItem,
                                 grdListConsumeProduct.Columns[0]);
                            grdListConsumeProduct.Focus();

                        }));
                }
                else
                {
                    Dispatcher.BeginInvoke(
                              new Action(
                                  delegate ()
                                  {

                                      grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                           grdListConsumeProduct.SelectedItem,
                                           grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == colIndex).FirstOrDefault());
                                      grdListConsumeProduct.Focus();
                                      grdListConsumeProduct.BeginEdit();

                                  }));
                    // Restores the row selection that was saved before rebinding.
                    grdListConsumeProduct.SelectedIndex = rowIndex;
                }
            }
        }

      


        /// <summary>
        /// Recomputes the edited row after a cell edit ends, choosing the rule by the edited
        /// column's header text; the row is found by matching the grid's selected index against the
        /// filtered list.
        /// </summary>
        private void grdListConsumeProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Saved so the selection can be restored after the grid is rebound at the end.
                int rowIndex = grdListConsumeProduct.SelectedIndex;
                // Built from the same filter the grid is bound to, so index i is the grid row i.
                List<csProduceDetail> lstBuyFactor = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
                // After an edit in this column, ordinary rows get total = quantity × fee, while
                // the special product codes derive their quantity from the fee.
                if (e.Column.Header.ToString() == "مبلغ فی")
                {
                    for (int i = 0; i < lstBuyFactor.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            if (lstBuyFactor[i].ProduceDetail_ProductAndCustomerCode == 999123)
                            {
                                decimal ProduceDetail_TotalAmount = 0;

                                // The row's own total is zeroed before summing the grid so its
                                // previous value is not part of the base it is measured against.
                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = decimal.Zero;
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    csProduceDetail row = (item as csProduceDetail);
                                    ProduceDetail_TotalAmount = ProduceDetail_TotalAmount + row.ProduceDetail_TotalAmountBed;

                                }

                                // The row with code 999123 stores a percentage in its count: its
                                // fee as a share of the sum of every other row's total. Its own
                                // total is zeroed first so it is not counted in the base. For
                                // example, if the other rows sum to 2000 and the fee is 100, the
                                // count becomes 5.0000. If that sum is zero, the count is left as
                                // it is.
                                lstBuyFactor[i].ProduceDetail_Count = ProduceDetail_TotalAmount != 0 ? Math.Round(lstBuyFactor[i].ProduceDetail_Fee * 100 / ProduceDetail_TotalAmount, 4) : lstBuyFactor[i].ProduceDetail_Count;
                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = -lstBuyFactor[i].ProduceDetail_Fee;
                                break;

                            }
                            else if (lstBuyFactor[i].ProduceDetail_ProductAndCustomerCode == 999140 || lstBuyFactor[i].ProduceDetail_ProductAndCustomerCode == 999141)
                            {
                                decimal ProduceDetail_TotalAmount = 0;

                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = decimal.Zero;
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    csProduceDetail row = (item as csProduceDetail);
                                    ProduceDetail_TotalAmount = ProduceDetail_TotalAmount + row.ProduceDetail_TotalAmountBed;

                                }

                                // Same percentage rule as the row above, but the row's total is
                                // the fee itself rather than its negative; others summing to 2000
                                // with a fee of 100 give a count of 5.0000 and a total of 100.
                                lstBuyFactor[i].ProduceDetail_Count = ProduceDetail_TotalAmount != 0 ? Math.Round(lstBuyFactor[i].ProduceDetail_Fee * 100 / ProduceDetail_TotalAmount, 4) : lstBuyFactor[i].ProduceDetail_Count;
                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = lstBuyFactor[i].ProduceDetail_Fee;
                                break;

                            }
                            else
                            {
                                // Ordinary row: total is quantity times fee, for example 4 × 25 =
                                // 100.
                                decimal s = lstBuyFactor[i].ProduceDetail_Count * lstBuyFactor[i].ProduceDetail_Fee;
                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = s;
                            }

                        }
                    }
                    // Rebinding shows the recomputed values; this happens whether or not the
                    // selected row was found.
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = lstBuyFactor;

                }
                else if (e.Column.Header.ToString() == "مبلغ کل")
                {
                    for (int i = 0; i < lstBuyFactor.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            if (lstBuyFactor[i].ProduceDetail_Count != 0)
                            {
                                // After editing the total, the fee is derived back from it: a
                                // total of 500 with a quantity of 4 gives a fee of 125. A zero
                                // quantity leaves the fee unchanged.
                                lstBuyFactor[i].ProduceDetail_Fee = lstBuyFactor[i].ProduceDetail_TotalAmountBed / lstBuyFactor[i].ProduceDetail_Count;
                                var rr = lstBuyFactor[i].ProduceDetail_Fee * lstBuyFactor[i].ProduceDetail_Count;
                            }
                        }
                    }
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = lstBuyFactor;

                }
                else if (e.Column.Header.ToString() == "مقدار")
                {
                    for (int i = 0; i < lstBuyFactor.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            // After editing the quantity, the special product codes treat it as a
                            // percentage of the other rows' totals and derive the fee from it.
                            if (lstBuyFactor[i].ProduceDetail_ProductAndCustomerCode == 999123)
                            {
                                decimal ProduceDetail_TotalAmount = 0;

                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = decimal.Zero;
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    csProduceDetail row = (item as csProduceDetail);
                                    ProduceDetail_TotalAmount = ProduceDetail_TotalAmount + row.ProduceDetail_TotalAmountBed;

                                }

                                // Fee is that percentage of the sum of all other rows' totals:
                                // with a quantity of 5 and others summing to 2000 the fee is 100,
                                // and the total becomes -100 for this code.
                                lstBuyFactor[i].ProduceDetail_Fee = (lstBuyFactor[i].ProduceDetail_Count * (ProduceDetail_TotalAmount) / 100);
                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = -lstBuyFactor[i].ProduceDetail_Fee;

                                break;

                            }
                            else if (lstBuyFactor[i].ProduceDetail_ProductAndCustomerCode == 999140 || lstBuyFactor[i].ProduceDetail_ProductAndCustomerCode == 999141)
                            {
                                decimal ProduceDetail_TotalAmount = 0;

                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = decimal.Zero;
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    csProduceDetail row = (item as csProduceDetail);
                                    ProduceDetail_TotalAmount = ProduceDetail_TotalAmount + row.ProduceDetail_TotalAmountBed;

                                }

                                // Same as above but the total stays positive, so a quantity of 5
                                // over 2000 gives a fee and total of 100.
                                lstBuyFactor[i].ProduceDetail_Fee = (lstBuyFactor[i].ProduceDetail_Count * (ProduceDetail_TotalAmount) / 100);
                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = lstBuyFactor[i].ProduceDetail_Fee;

                                break;

                            }
                            else
                            {
                                // Ordinary row: total recomputed from the new quantity and the
                                // current fee.
                                decimal s = lstBuyFactor[i].ProduceDetail_Count * lstBuyFactor[i].ProduceDetail_Fee;
                                lstBuyFactor[i].ProduceDetail_TotalAmountBed = s;
                            }

                        }
                    }
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = lstBuyFactor;

                }
                // Returns focus to the grid and restores the row selected before the rebinding.
                grdListConsumeProduct.Focus();
                grdListConsumeProduct.SelectedIndex = rowIndex;
            }
            catch (Exception ex)
            {

                // Errors here are rethrown to the grid instead of going to
                // ClassExceptions.exeption as the other handlers do.
                throw;
            }

        }

        /// <summary>
        /// Display index of the last column, recorded on Enter so KeyUp can tell when the edit cell
        /// has reached the end of a row.
        /// </summary>
        int Entercolcount = 0;
        /// <summary>
        /// Row to move to once Enter is pressed on the last column: the row after the one selected
        /// at key-down.
        /// </summary>
        int selectConcumeRow = 0;
        /// <summary>
        /// Intercepts Enter before the grid acts on it, and makes the numeric keypad plus key
        /// multiply the value in the fee or total cell by 1000.
        /// </summary>
        private void grdListConsumeProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Recorded here because KeyUp runs after the grid may have changed its selection.
                selectConcumeRow = grdListConsumeProduct.SelectedIndex + 1;
                Entercolcount = grdListConsumeProduct.Columns.Count - 1;
                // Marking Enter handled stops the grid's own Enter behaviour, so KeyUp alone
                // decides where the edit cell goes.
                e.Handled = true;

            }
            else if (e.Key == Key.Add)
            {
                // Only applies while the fee cell is in edit mode; the stored fee is multiplied by
                // 1000 and written back into the text box, for example 25 becomes 25000.
                if (grdListConsumeProduct.CurrentCell.Column == colFee && grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) is TextBox)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    e.Handled = true;

                }
                else if (grdListConsumeProduct.CurrentCell.Column == colTotalAmount)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // Total amount column gets the same ×1000 shortcut; the key is marked handled
                    // so no plus sign is typed.
                    e.Handled = true;

                }
            }
            
        }

        /// <summary>
        /// Rebinds the grid to this form's rows and starts editing at the first visible column from
        /// display index 3 on the first row.
        /// </summary>
        void gtgloadf()
        {
            int rowIndex = grdListConsumeProduct.SelectedIndex;
            List<csProduceDetail> Consumedetail = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
            grdListConsumeProduct.ItemsSource = null;
            grdListConsumeProduct.ItemsSource = Consumedetail;
            // Selects the first row so the queued cell change has an item to target.
            grdListConsumeProduct.SelectedIndex = 0;
            // Editing starts at column 3 unless it is collapsed, in which case the next visible
            // column is used.
            var colIndex = 3;
            while (colIndex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
            {
                colIndex++;
            }
            if (colIndex == 23 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
            {
                Dispatcher.BeginInvoke(
                  new Action(
                      delegate ()
                      {

                          grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                               grdListConsumeProduct.SelectedItem,
                               grdListConsumeProduct.Columns[0]);
                          grdListConsumeProduct.Focus();

                      }));
            }
            else
            {
                Dispatcher.BeginInvoke(
                          new Action(
                              delegate ()
                              {

                                  grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                       grdListConsumeProduct.SelectedItem,
                                       grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == colIndex).FirstOrDefault());
                                  grdListConsumeProduct.Focus();
                                  grdListConsumeProduct.BeginEdit();

                              }));
                grdListConsumeProduct.SelectedIndex = rowIndex;
            }
        }
        /// <summary>
        /// Moves the edit cell on Enter and the arrow keys and deletes the selected row on Delete;
        /// it uses the row and column recorded by PreviewKeyDown.
        /// </summary>
        private void grdListConsumeProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            { 
            if (e.Key == Key.Return)
            {
                // Enter on the last column either ends the row or moves down; any other column
                // moves to the next visible column.
                if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                {
                    // On the last row the edit is only committed, so no new row is entered.
                    if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                    {
                        grdListConsumeProduct.CommitEdit();
                    }
                    else
                    {
                        // Moves to the next row at column 3 and starts editing there, queued so it
                        // runs after the current key handling finishes.
                        Dispatcher.BeginInvoke(
                              new Action(
                                  delegate ()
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

                    // Finds the next visible column to the right in display order, skipping
                    // collapsed ones.
                    var colIndex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                    while (colIndex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
                    {
                        colIndex++;
                    }
                    if (colIndex == 21 && grdListConsumeProduct.Columns[colIndex].Visibility == Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke(
                        new Action(
                           delegate ()
                           {

                               grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                    grdListConsumeProduct.SelectedItem,
                                    grdListConsumeProduct.Columns[0]);
                               grdListConsumeProduct.Focus();

                           }));
                        return;
                    }
                    Dispatcher.BeginInvoke(
                 new Action(
                     delegate ()
                     {

                         grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                              grdListConsumeProduct.SelectedItem,
                              grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == colIndex).FirstOrDefault());
                         grdListConsumeProduct.Focus();
                         grdListConsumeProduct.BeginEdit();

                     }));
                }
            }
            else if (e.Key == Key.Right)
            {
                // The Right arrow moves to the previous display index and the Left arrow to the
                // next one, each only while such a column exists.
                if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex > 0)
                {
                    // Captured before the queued call so the move uses the column current at
                    // key-up time.
                    int index = grdListConsumeProduct.CurrentCell.Column.DisplayIndex - 1;
                    Dispatcher.BeginInvoke(
                     new Action(
                         delegate ()
                         {

                             grdListConsumeProduct.Focus();
                             grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                                 grdListConsumeProduct.CurrentItem,
                                 grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                             grdListConsumeProduct.BeginEdit();

                         }));
                }
            }
            else if (e.Key == Key.Left)
            {
                // Stops at the last column; the queued move targets the current item, not the
                // recorded row.
                if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex < grdListConsumeProduct.Columns.Count - 1)
                {
                    int index = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;

                    Dispatcher.BeginInvoke(
                  new Action(
                      delegate ()
                      {

                          grdListConsumeProduct.Focus();
                          grdListConsumeProduct.CurrentCell = new DataGridCellInfo(
                              grdListConsumeProduct.CurrentItem,
                              grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                          grdListConsumeProduct.BeginEdit();

                      }));
                }
            }
            else if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
            {
                // Delete removes the selected row unless the key came from a text box being
                // edited, so deleting characters in a cell does not delete the row.
                csProduceDetail itdel = grdListConsumeProduct.SelectedItem as csProduceDetail;
                prodAndCustomlist.Remove(itdel);
                grdListConsumeProduct.ItemsSource = null;
                grdListConsumeProduct.ItemsSource = prodAndCustomlist.Where(w => w.ProduceDetail_ProductAndCustomerType == formCode).ToList();
                 
            }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        #endregion
        /// <summary>
        /// Double-clicking a grid row removes it, the same as the remove button.
        /// </summary>
        private void grdListConsumeProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RemovProductFromChoosen();
        }

        /// <summary>
        /// Checking the box applies the leaf-only filter to the catalogue already loaded and
        /// repeats the search.
        /// </summary>
        private void chkParentCode_Checked(object sender, RoutedEventArgs e)
        {
            if (chkParentCode.IsChecked == true)
            {
                // Same rule as on load: products that are the parent of another product are
                // dropped.
                lstProduct = lstProduct.Where(p => !lstProduct.Any(q => q.Product_ParentCode == p.Product_Code)).ToList();
            }
            searchProduct();
        }

        /// <summary>
        /// Unchecking reloads the full catalogue, since the filtered list no longer holds the
        /// parent products.
        /// </summary>
        private void chkParentCode_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chkParentCode.IsChecked == false)
            {
               
                    lstProduct = LoadOperation.GetAllProduct();
                    searchProduct();
                 
            }
        }
    }
}
