/*
 * Handles selection and keyboard input for the sale-line grid grdFactorSale of the Factor control.
 * A selection change rebinds lsvMojodiShow to the chosen row's StroePr and sets each column's
 * read-only state from the row's FactorDetail_ReferFactoDetailID. The key handler is one if/else
 * chain, so the first matching branch wins: it routes Enter, the keypad plus key, the arrow keys,
 * Insert, Delete, Escape, Page Up/Down and other keys to barcode lookup, multiplying by 1000, cell
 * navigation, adding or deleting rows and limits on editing prices. After the chain it always
 * recomputes the net fee from the shared lstFactor and select fields, unless an exception was
 * thrown before that point.
 */
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class Factor : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        #region grdFactorSale
        /// <summary>
        /// Runs on each selection change. The result depends only on the newly selected row, so
        /// column locks follow the user from row to row.
        /// </summary>
        private void grdFactorSale_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // With no selected row nothing is changed, and the columns keep the locks set for
                // the previous row.
                if (grdFactorSale.SelectedItem != null)
                {
                    // Clearing the source first makes the list read the collection again, even
                    // when the new row uses the same StroePr instance as the last one.
                    lsvMojodiShow.ItemsSource = null;
                    lsvMojodiShow.ItemsSource = (grdFactorSale.SelectedItem as ClassFactorDetail).StroePr;
                    // Rows whose refer ID is 42, 43, 44 or 45 get a reduced editable set. Every
                    // column except description, add, row, product name, product code, fee and
                    // count becomes read-only. Those seven keep whatever read-only state they
                    // already had.
                    if ((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42 
                        || (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                        || (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                        || (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45)
                    {
                        foreach (var item in grdFactorSale.Columns)
                        {
                            if (item != colDesc && item != colAdd && item != colRow && item != colPrName && item != colPrCode && item != colFee && item != colPrCount)
                            {
                                item.IsReadOnly = true;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in grdFactorSale.Columns)
                        {
                            // For every other row, the six buy-price and dimension columns are
                            // always locked and all remaining columns are made editable. This
                            // undoes the locks from the 42–45 branch.
                            if (item == colAvgFeeBuy || item == colLastFeeBuy || item == colHeight || item == colWidth || item == colLength || item == colDetailCount)
                            {
                                item.IsReadOnly = true;
                            }
                            else
                            {
                                // Writes only when the column is currently read-only, so columns
                                // that are already editable are left untouched.
                                if (item.IsReadOnly) item.IsReadOnly = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through ClassExceptions.exeption with an empty context
                // string and are not rethrown.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Preview handler, so it runs before the grid's own key handling. Setting e.Handled stops
        /// the default action, such as Enter moving down a row or a typed character reaching the
        /// cell.
        /// </summary>
        private void grdFactorSale_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                int pos = 0;
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out pos);
                // Enter has three cases: a lookup in the barcode column, a jump to a pending empty
                // row in store or unit when barcode-reader mode is on, and otherwise moving to the
                // next cell.
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    // Uses the sender's current column, and only when the barcode column is
                    // visible; a hidden barcode column falls through to the other Enter cases.
                    if ((sender as DataGrid).CurrentColumn == colBarCode && colBarCode.Visibility == Visibility.Visible)
                    {
                        csProduct searchProduct = GetBarcodeSearchProduct((grdFactorSale.CurrentCell.Item as ClassFactorDetail).Barcode);
                        // A lookup counts as a match only when a product comes back with an ID
                        // above zero. A null result or an ID of zero falls to the search dialog.
                        if(searchProduct != null && searchProduct.Product_ID > 0)
                        {
                            this.ProductSearch = searchProduct;
                            // A new row is added only when productFillInlist reports success, so a
                            // failed fill leaves the grid on the same line.
                            bool resultFill = productFillInlist();
                            if (resultFill) AddNewRow();
                            if (this.isBarcodeRederSet)
                            {
                                // In barcode-reader mode, if the last row still has product ID 0,
                                // that row is selected first, then deleted and replaced by a fresh
                                // one. This keeps exactly one empty row at the end after a scan.
                                if ((grdFactorSale.Items[grdFactorSale.Items.Count - 1] as ClassFactorDetail).FactorDetail_ProductID == 0)
                                {
                                    grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                                    DeleteRow();
                                    AddNewRow();
                                }
                            }
                        }
                        else
                        {
                            (grdFactorSale.CurrentCell.Item as ClassFactorDetail).Barcode = "";
                            // When there is no match, the barcode is cleared and a modal product
                            // search opens. Product_Closing is attached before ShowDialog so it
                            // runs when the window closes.
                            winSearchProduct win = new winSearchProduct(ReferFactor, false, 0, true, true, false, false);
                            win.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                            win.ShowInTaskbar = true;
                            win.ShowDialog();
                            // ShowDialog blocks until the window closes, so selectProduct is read
                            // after the user has finished choosing.
                            ProductSearch = win.selectProduct;

                            csSettDevGrid set = new csSettDevGrid();
                            // Stores the dialog's final width and height through csSettDevGrid
                            // under identifier 89.
                            set.SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 89);
                        }
                        // After the lookup the current cell may be on the count column. For rows
                        // outside refer IDs 42–45, a count above 101 is reset to 100: for example
                        // 150 becomes 100, while 101 stays.
                        if (grdFactorSale.CurrentCell.Column == colPrCount)
                        {
                            if (!((grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45))
                            {
                                if ((grdFactorSale.CurrentCell.Item as ClassFactorDetail).DisplayCount > 101)
                                {
                                    (grdFactorSale.CurrentCell.Item as ClassFactorDetail).DisplayCount = 100;
                                    (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                    else if (isBarcodeRederSet && (grdFactorSale.CurrentCell.Column == colStore || grdFactorSale.CurrentCell.Column == colPrUnit))
                    {
                        // In barcode-reader mode, Enter in the store or unit column checks whether
                        // any row still has product ID 0. If so, it moves to the last row's column
                        // whose header equals the given text and starts editing there; otherwise
                        // it adds a row.
                        if ((grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ProductID == 0).FirstOrDefault() != null)
                        {
                            grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                            // The target column is found by matching header text, so renaming that
                            // header changes which cell gets focus.
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[grdFactorSale.Items.Count - 1],
                                grdFactorSale.Columns.Where(w => w.Header.ToString() == "بارکد").FirstOrDefault());
                            grdFactorSale.Focus();
                            // Focus is set before BeginEdit so that the edit starts on the cell
                            // just made current.
                            grdFactorSale.BeginEdit();
                        }
                        else
                            AddNewRow();
                    }
                    else
                    {
                        // Any other Enter moves to the next cell and is consumed, which stops the
                        // grid's default move down one row.
                        GoToNextCell();
                        e.Handled = true;
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Add)
                {
                    // The keypad plus key multiplies the current cell's value by 1000 and moves
                    // the caret to the end; for example a fee of 25 becomes 25000. It is consumed,
                    // so no plus sign is typed. Fee, total amount and unit-2 fee scale for every
                    // row.
                    if (grdFactorSale.CurrentCell.Column == colFee)
                    {
                        (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_Fee = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_Fee * 1000;
                        (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colTotalAmount)
                    {
                        (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_TotalAmount = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_TotalAmount * 1000;
                        (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDisAmount1)
                    {
                        // Discount 1, discount 2, count, tax and dues scale only for rows outside
                        // refer IDs 42–45. For rows inside that range the key is not consumed and
                        // goes on to the cell.
                        if (!((grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45))
                        {
                            (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_DiscountAmount = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_DiscountAmount * 1000;
                            (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDisAmount2)
                    {
                        if (!((grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45))
                        {
                            (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_DiscountAmount2 = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_DiscountAmount2 * 1000;
                            (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                    else if (grdFactorSale.CurrentCell.Column == colPrCount && (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ProductPacking == false)
                    {
                        // Count scales only when the row is not a packing row, since the branch
                        // condition above requires FactorDetail_ProductPacking to be false.
                        if (!((grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45))
                        {
                            (grdFactorSale.CurrentCell.Item as ClassFactorDetail).DisplayCount = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).DisplayCount * 1000;
                            (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                    else if (grdFactorSale.CurrentCell.Column == colTaxAmount)
                    {
                        if (!((grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45))
                        {
                            (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_TaxAmount = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_TaxAmount * 1000;
                            (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDuesAmount)
                    {
                        if (!((grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                            || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45))
                        {
                            (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_DuesAmount = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_DuesAmount * 1000;
                            (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                    else if (grdFactorSale.CurrentCell.Column == colFee_unit2_packingDetail)
                    {
                        (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_Fee_unit2_packingDetail = (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_Fee_unit2_packingDetail * 1000;
                        (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Left)
                {
                    // Left moves to the next cell and Right to the previous one. Both are
                    // consumed, so the grid's own arrow handling does not run.
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Insert)
                {
                    // Insert adds a row but is not marked handled, so the grid still receives the
                    // key.
                    AddNewRow();
                }
                else if (e.Key == System.Windows.Input.Key.Delete && !((grdFactorSale.CurrentCell.Column?.GetCellContent(grdFactorSale.CurrentCell.Item)?.Parent as System.Windows.Controls.DataGridCell)?.IsEditing ?? false))
                {
                    // This branch is reached only when the current cell is not in edit mode; a
                    // missing column or cell counts as not editing. Delete while editing falls
                    // through to the later branches, so it can still remove text.
                    DeleteRow();
                    e.Handled = true;
                }
                else if ((e.Key == System.Windows.Input.Key.Delete || e.Key == System.Windows.Input.Key.Back) && (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ProductPacking == true && grdFactorSale.CurrentCell.Column == colPrCount)
                {
                    // Delete or Backspace on the count column of a packing row is swallowed, so
                    // that count cannot be erased. Delete outside edit mode was already taken by
                    // the row-deletion branch above.
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Escape && (lstFactor[grdFactorSale.Items.Count - 1].FactorDetail_ProductCode == null ||
                    lstFactor[grdFactorSale.Items.Count - 1].SelectedStore == null) && grdFactorSale.Items.Count > 1)
                {
                    try
                    {
                        // Escape removes the last row when it lacks a product code or a store and
                        // more than one row exists, then moves focus to btnSaveNext. Its own catch
                        // reports failures without leaving the outer handler.
                        grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                        DeleteRow();
                        btnSaveNext.Focus();
                    }
                    catch (Exception exc)
                    {
                        SharedDLL.ClassExceptions.exeption(exc, "");
                    }
                }
                else if (grdFactorSale.CurrentCell.Column == colPrCount)
                {
                    // Any other key on the count column, for rows with refer ID 42–45, caps a
                    // count above 101 at 100. The Enter path applies the same cap only to rows
                    // outside that range.
                    if ((grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                        || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                        || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                        || (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45)
                    {
                        if ((grdFactorSale.CurrentCell.Item as ClassFactorDetail).DisplayCount > 101)
                        {
                            (grdFactorSale.CurrentCell.Item as ClassFactorDetail).DisplayCount = 100;
                            (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart = (grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Prior && grdFactorSale.CurrentCell.Column == colDesc)
                {
                    // Page Up in the description column sets IsPageUpOrDown and passes the cell's
                    // text box to dictionarystatic with mode 4.
                    IsPageUpOrDown = true;
                    new Design.Classes.csShowDictionary().dictionarystatic(4, grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox);
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Next && grdFactorSale.CurrentCell.Column == colDesc)
                {
                    // Page Down sets IsPageUpOrDown only when the description is empty, then
                    // passes the text box to dictionary.
                    if ((grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox).Text == "") IsPageUpOrDown = true;
                    new Design.Classes.csShowDictionary().dictionary(grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as System.Windows.Controls.TextBox);
                    e.Handled = true;
                }
                else if (grdFactorSale.CurrentCell.Column == colFee || grdFactorSale.CurrentCell.Column == colTotalAmount)
                {
                    // Remaining keys in the fee or total column may be blocked, depending on user
                    // options. This covers ordinary typing.
                    ClassFactorDetail selectedFactor = (this.grdFactorSale.SelectedItem as ClassFactorDetail);
                    // A missing option 23 counts as true, so without that entry no restriction
                    // applies.
                    AccountingDataContext.UserOptionDetail option_ChangePrice = SharedClassStatic.lstUserOptionDetail.Where(w => w.UserOptionDetail_Code == 23).FirstOrDefault();
                    // The restriction applies only when option 23 is explicitly false and
                    // ReferFactor is 2.
                    if ((option_ChangePrice?.UserOptionDetail_State ?? true) == false && ReferFactor == 2)
                    {
                        AccountingDataContext.UserOptionDetail option_ChangePriceReceipt = SharedClassStatic.lstUserOptionDetail.Where(w => w.UserOptionDetail_Code == 13).FirstOrDefault();
                        // Typing is still allowed when option 13 is true or missing and the row's
                        // fee is 0, so a line with no price can receive one. For example, with
                        // option 13 false, or with a fee of 1500, any key jumps away instead.
                        if ((option_ChangePriceReceipt?.UserOptionDetail_State ?? true) && selectedFactor.FactorDetail_Fee == 0);
                        else
                        {
                            // Moving to the next cell and consuming the key stops the user from
                            // changing the price.
                            GoToNextCell();
                            e.Handled = true;
                        }
                    }

                }
                // for set unnetfee for calculate factor and payment amount
                lstFactor[select].FactorDetail_NetFee = lstFactor[select].FactorDetail_TotalAmount / (lstFactor[select].DisplayCount == 0 ? 1 : lstFactor[select].DisplayCount);
                // The net fee is the total amount divided by the display count, with a count of 0
                // treated as 1. For example, a total of 5000 with count 4 gives 1250, and with
                // count 0 gives 5000. The same value is copied into the current cell's row when
                // that item is a ClassFactorDetail.
                if (grdFactorSale.CurrentCell.Item is ClassFactorDetail)
                {
                    (grdFactorSale.CurrentCell.Item as ClassFactorDetail).FactorDetail_NetFee = lstFactor[select].FactorDetail_TotalAmount / (lstFactor[select].DisplayCount == 0 ? 1 : lstFactor[select].DisplayCount);
                }            
            }
            catch (Exception excption)
            {
                // Any exception in the handler, including a null cast on the current cell's item,
                // is reported and swallowed. When that happens the net fee update above is
                // skipped.
                SharedDLL.ClassExceptions.exeption(excption, "");
            }
        }

        #endregion
    }
}
