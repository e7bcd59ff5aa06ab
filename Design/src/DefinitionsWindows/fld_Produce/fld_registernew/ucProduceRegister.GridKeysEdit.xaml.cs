/*
 * Handles keyboard and edit events for the grdListProduceProduct grid, whose rows are
 * csProduceDetail objects held in Prdetail. PreviewTextInput keeps non-numeric characters out of
 * the fee and total columns. PreviewKeyDown maps keys to cell navigation, adding and deleting
 * rows, multiplying by 1000 and balancing the Bed and Bes totals. BeginningEdit opens the
 * product/customer, serial and attribute dialogs for the column about to be edited. After changing
 * row data, the handlers set ItemsSource to null and then back to the list so the grid redraws,
 * then restore the selection and focus. Each handler body sends its exceptions to
 * ClassExceptions.exeption, but the deferred dispatcher actions rethrow theirs.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using System.Data.Entity;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucProduceRegister.xaml
    /// </summary>
    public partial class ucProduceRegister
    {
        #region Load
        /// <summary>
        /// Runs before typed text reaches the cell. In the fee, Bed and Bes columns, a character
        /// that does not parse as a decimal is blocked by setting Handled, except '/' and '.',
        /// which pass. For example '5' passes, 'a' and '-' are blocked, and '.' passes. Other
        /// columns accept all input.
        /// </summary>
        private void grdListProduceProduct_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Without a selected row and a current cell there is nothing to filter, so all
                // input passes through.
                if (grdListProduceProduct.SelectedItem != null && grdListProduceProduct.CurrentCell != null)
                {
                    if (grdListProduceProduct.CurrentCell.Column == this.colFeeAmount || grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBed ||
                      grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBes)
                    {
                        decimal indatadec;
                        if (!decimal.TryParse(e.Text, out indatadec))
                        {
                            if (e.Text != "/" && e.Text != ".")
                                e.Handled = true;


                        }
                    }



                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Enter and Left move to the next cell and Right moves to the previous one. Insert adds a
        /// row, Delete removes one when the grid does not enter edit mode, and Escape drops an
        /// unfinished last row. Space, numpad Add and Shift rewrite amounts on the current row. The
        /// two Shift blocks sit after the if/else chain, so they are checked on every key, not only
        /// when no earlier branch matched.
        /// </summary>
        private void grdListProduceProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // prd is a new list holding the same csProduceDetail objects as Prdetail, so edits
                // made through prd change the rows Prdetail holds. indx is -1 when no row is
                // selected, and then prd[indx] throws into the catch at the end.
                List<csProduceDetail> prd = Prdetail.ToList();
                int indx = grdListProduceProduct.SelectedIndex;
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Space && grdListProduceProduct.CurrentCell.Column != colDesc)
                {
                    // Space fills one side of the row with fee × count and zeroes the other side.
                    // For example, fee 2,500 and count 4 put 10,000 in Bed and 0 in Bes. On any
                    // other column except colDesc nothing changes, but the grid is still rebound
                    // below.
                    if (grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBed)
                    {
                        prd[indx].ProduceDetail_TotalAmountBes = 0;
                        prd[indx].ProduceDetail_TotalAmountBed = prd[grdListProduceProduct.SelectedIndex].ProduceDetail_Fee *
                                                          prd[indx].ProduceDetail_Count;
                    }

                    else if (grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBes)
                    {
                        prd[indx].ProduceDetail_TotalAmountBed = 0;
                        prd[indx].ProduceDetail_TotalAmountBes = prd[grdListProduceProduct.SelectedIndex].ProduceDetail_Fee *
                                                          prd[indx].ProduceDetail_Count;
                    }

                    // Setting ItemsSource to null first makes the grid rebuild its rows. The grid
                    // is then bound to prd, and the selection and focus are set again afterwards.
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = prd;
                    grdListProduceProduct.SelectedIndex = indx;
                    grdListProduceProduct.Focus();
                }
                else if (e.Key == Key.Add)
                {
                    // Numpad Add multiplies the current cell's value by 1000, so a fee of 25
                    // becomes 25,000. The new value is written into the cell's editing TextBox so
                    // the display matches the row object, and Handled keeps the '+' from being
                    // typed. The fee test is a separate if, so the Bed/Bes pair below is still
                    // tested after it.
                    if (grdListProduceProduct.CurrentCell.Column == this.colFeeAmount)
                    {


                        (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee * 1000;
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee.ToString();
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;




                        e.Handled = true;

                    }
                    // Same ×1000 step for the Bed total, and in the else branch for the Bes total.
                    if (grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBed)
                    {

                        (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;

                        e.Handled = true;
                    }
                    else if (grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBes)
                    {
                        (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes * 1000;
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes.ToString();
                        (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;

                    }
                }

                else if (e.Key == Key.Left)
                {
                    // Left is mapped to the next cell, the same move Enter makes, and Right to the
                    // previous cell.
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Insert)
                {
                    // Insert is not marked handled, so the grid still receives the key after
                    // AddNewRow.
                    AddNewRow();
                }
                else if (e.Key == Key.Delete && !(grdListProduceProduct.BeginEdit()))
                {
                    // BeginEdit in the condition above tries to put the current cell into edit
                    // mode. The key counts as a row delete only when BeginEdit returns false.
                    DeleteRow();
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape && (prd[grdListProduceProduct.Items.Count - 1].ProduceDetail_ProductAndCustomerID == 0 ||
                                                prd[grdListProduceProduct.Items.Count - 1].ProduceDetail_Fee == 0) && grdListProduceProduct.Items.Count > 1)
                {
                    try
                    {
                        // Escape removes the last row when it has no product/customer ID or no
                        // fee, as long as more than one row exists. The row is selected first so
                        // that DeleteRow acts on it, and focus then moves to the save button.
                        // Items.Count is used to index prd, so the grid rows and Prdetail must
                        // match one to one.
                        grdListProduceProduct.SelectedIndex = grdListProduceProduct.Items.Count - 1;
                        DeleteRow();
                        btnSave.Focus();
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }

                }

                // Shift on the Bed column sets this row's Bed to the amount that makes total Bed
                // equal total Bes.
                if (grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBed
                 && (e.Key == Key.LeftShift || e.Key == Key.RightShift))
                {
                    int selindex = grdListProduceProduct.SelectedIndex;

                    // Count must be positive because the fee is later derived by dividing by it.
                    if (prd[selindex].ProduceDetail_Count > 0)
                    {

                        // This row's Bes is zeroed before summing, so the sums leave it out. It
                        // stays zeroed even when balns turns out not to be positive.
                        prd[selindex].ProduceDetail_TotalAmountBes = 0;
                        // balns is total Bes minus the Bed of the other rows. For example, Bes
                        // totals 1,000 and Bed totals 400 including this row's 100, so balns =
                        // 1,000 − 400 + 100 = 700.
                        decimal balns = prd.Sum(w => w.ProduceDetail_TotalAmountBes) - prd.Sum(w => w.ProduceDetail_TotalAmountBed) + prd[selindex].ProduceDetail_TotalAmountBed;
                        if (balns > 0)
                        {
                            prd[selindex].ProduceDetail_TotalAmountBed = balns;


                            // The fee is recomputed to fit the new total: 700 with count 7 gives
                            // 100. When balns is zero or negative, the row's Bed and fee are left
                            // as they were.
                            prd[selindex].ProduceDetail_Fee = prd[selindex].ProduceDetail_TotalAmountBed / prd[selindex].ProduceDetail_Count;
                            grdListProduceProduct.ItemsSource = null;
                            grdListProduceProduct.ItemsSource = prd;
                            grdListProduceProduct.SelectedIndex = indx;
                            grdListProduceProduct.Focus();
                        }
                    }

                }

                // Mirror of the block above for the Bes column. This row's Bed is zeroed, and Bes
                // becomes total Bed minus the other rows' Bes, with the fee derived the same way.
                if (grdListProduceProduct.CurrentCell.Column == this.colTotalAmountBes
                  && (e.Key == Key.LeftShift || e.Key == Key.RightShift))
                {
                    int selindex = grdListProduceProduct.SelectedIndex;

                    if (prd[selindex].ProduceDetail_Count > 0)
                    {

                        prd[selindex].ProduceDetail_TotalAmountBed = 0;
                        decimal balns = prd.Sum(w => w.ProduceDetail_TotalAmountBed) - prd.Sum(w => w.ProduceDetail_TotalAmountBes) + prd[selindex].ProduceDetail_TotalAmountBes;
                        if (balns > 0)
                        {
                            prd[selindex].ProduceDetail_TotalAmountBes = balns;


                            prd[selindex].ProduceDetail_Fee = prd[selindex].ProduceDetail_TotalAmountBes / prd[selindex].ProduceDetail_Count;
                            grdListProduceProduct.ItemsSource = null;
                            grdListProduceProduct.ItemsSource = prd;
                            grdListProduceProduct.SelectedIndex = indx;
                            grdListProduceProduct.Focus();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        #endregion


        #region Document
        /// <summary>
        /// Runs when a cell is about to enter edit mode. The product code or name columns open a
        /// search dialog and load the chosen product or customer into the row. The serial and
        /// attribute columns open their own dialogs, and the fee and total columns may commit the
        /// edit on the last row. Two separate if chains are used, so both are checked for each
        /// column.
        /// </summary>
        private void grdListProduceProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {

                // calculatebedbes runs on every edit start, before any column-specific decision.
                calculatebedbes();
                // The row-number column is never editable. The cancelled edit still falls through
                // to the checks below.
                if (e.Column == colRow)
                {
                    e.Cancel = true;
                }
                if (e.Column == this.colPrCodep || e.Column == this.colPrNamep)
                {
                    // The dialog is modal. Afterwards wind.ProductSearch and wind.CustomerSearch
                    // are read, and a product with ID > 0 takes precedence over a customer.
                    var wind = new winQuestionProduce();

                    wind.ShowInTaskbar = true;
                    wind.ShowDialog();
                    ProductSearch = wind.ProductSearch;
                    if (wind.ProductSearch != null && wind.ProductSearch.Product_ID > 0)
                    {
                        // Product rows use every column, including serial and attribute, so all
                        // columns are made editable again. The customer branch locks only those
                        // two.
                        foreach (DataGridColumn item in grdListProduceProduct.Columns)
                        {

                            item.IsReadOnly = false;

                        }
                        var Product = wind.ProductSearch;

                        var listStorePorduct = new List<csProduceDetail>();
                        var indx = grdListProduceProduct.SelectedIndex;
                        if (Product != null)
                        {
                            // The unit is the third unit when it is set and nonzero, else the
                            // second when set and nonzero, else the first. For example, third 0
                            // and second 5 give 5.
                            var uniid = Product.Product_UnitThird != null && Product.Product_UnitThird != 0 ? Product.Product_UnitThird : (Product.Product_UnitSecond != null && Product.Product_UnitSecond != 0 ? Product.Product_UnitSecond : Product.Product_UnitFirst_ID);

                            // When the first row has no product or customer ID yet, the list is
                            // cleared and holds only the new row. Otherwise the selected row is
                            // overwritten in place.
                            if (Prdetail.FirstOrDefault().ProduceDetail_ProductAndCustomerID == 0 || Prdetail.FirstOrDefault().ProduceDetail_ProductAndCustomerID == null)
                            {
                                // The fee starts from the product's average buy fee, or 0 when
                                // that is missing. It is rounded to a whole number when IsRondFee
                                // is set and to two decimals otherwise, so 1234.567 becomes 1235
                                // or 1234.57. A missing Product_Type defaults to 41.
                                var prddetail = new csProduceDetail()
                                {
                                    ProduceDetail_ProduceID = Product.Product_ID,
                                    ProduceDetail_ProductAndCustomerCode = Product.Product_Code ?? 0,
                                    ProduceDetail_ProductAndCustomerID = Product.Product_ID,
                                    ProduceDetail_ProductAndCustomerName = Product.Product_Name,
                                    ProduceDetail_Fee = IsRondFee ? Math.Round(Product.Product_AvgFeeBuy ?? 0) : Math.Round(Product.Product_AvgFeeBuy ?? 0, 2),
                                    StroePr = new csGetProduceOperation().storeproduce(Product.Product_ID),
                                    ProduceDetail_ProductType = Product.Product_Type ?? 41,
                                    Product_IsSerial = Product.Product_UseSerialAll,
                                    ProduceDetail_Order = 0
                                };
                                // GetDefaultUnit turns the chosen unit id into the row's unit
                                // value.
                                prddetail.ProduceDetail_Unit = LoadOperation.GetDefaultUnit(uniid);
                                Prdetail.Clear();
                                Prdetail.Add(prddetail);
                            }
                            else
                            {
                                // Overwriting the row also clears its totals, description,
                                // attributes and serials, so nothing from the previous item
                                // remains.
                                Prdetail[indx].ProduceDetail_ProduceID = Product.Product_ID;
                                Prdetail[indx].ProduceDetail_ProductAndCustomerCode = Product.Product_Code ?? 0;
                                Prdetail[indx].ProduceDetail_ProductAndCustomerID = Product.Product_ID;
                                Prdetail[indx].ProduceDetail_ProductAndCustomerName = Product.Product_Name;
                                Prdetail[indx].ProduceDetail_Fee = IsRondFee ? Math.Round(Product.Product_AvgFeeBuy ?? 0) : Math.Round(Product.Product_AvgFeeBuy ?? 0, 2);
                                Prdetail[indx].StroePr = new csGetProduceOperation().storeproduce(Product.Product_ID);
                                Prdetail[indx].ProduceDetail_ProductType = Product.Product_Type ?? 41;
                                Prdetail[indx].ProduceDetail_Unit = LoadOperation.GetDefaultUnit(uniid);
                                Prdetail[indx].ProduceDetail_TotalAmountBed = 0;
                                Prdetail[indx].ProduceDetail_TotalAmountBes = 0;
                                Prdetail[indx].ProduceDetail_Desc = "";
                                Prdetail[indx].lstAttributeDynamic = null;
                                Prdetail[indx].lstSerial = null;
                                Prdetail[indx].AttributesTitle = "";
                                // Bed was zeroed a few lines above, so this always sets type 1.
                                // Customer rows use 2, and the serial and attribute dialogs skip
                                // type 2.
                                Prdetail[indx].ProduceDetail_ProductAndCustomerType = Prdetail[indx].ProduceDetail_TotalAmountBed > 0 ? 3 : 1;
                                Prdetail[indx].Product_IsSerial = Product.Product_UseSerialAll;
                                Prdetail[indx].ProduceDetail_Order = 0;

                            }

                            // Rebinding redraws the grid with the changed row, and the previous
                            // selected index is restored.
                            grdListProduceProduct.ItemsSource = null;
                            grdListProduceProduct.ItemsSource = Prdetail;
                            grdListProduceProduct.SelectedIndex = indx;
                            grdListProduceProduct.Focus();

                            // Moving to the column with DisplayIndex 4 and starting its edit is
                            // queued on the dispatcher, so it runs after this handler and the
                            // rebinding have been processed. An exception rethrown here is no
                            // longer inside the handler's try block.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }
                                catch (Exception)
                                {

                                    throw;
                                }
                            }), null);
                        }
                    }
                    else if (wind.CustomerSearch != null && wind.CustomerSearch.Customer_ID > 0)
                    {
                        // Customer rows take no serials or attributes, so only those two columns
                        // are locked. The other columns keep whatever read-only state they had.
                        foreach (DataGridColumn item in grdListProduceProduct.Columns)
                        {

                            if (item == this.colSerial || item == this.colAttribute)
                            {
                                item.IsReadOnly = true;
                            }
                        }

                        var indx = grdListProduceProduct.SelectedIndex;
                        var Customer_Search = wind.CustomerSearch;

                        var listStorePorduct = new List<csProduceDetail>();
                        if (Customer_Search != null)
                        {
                            // Same replace-or-overwrite choice as for products, decided by the
                            // first row's ID.
                            if (Prdetail.FirstOrDefault().ProduceDetail_ProductAndCustomerID == 0 || Prdetail.FirstOrDefault().ProduceDetail_ProductAndCustomerID == null)
                            {
                                Prdetail.Clear();
                                Prdetail.Add(new csProduceDetail()
                                {
                                    ProduceDetail_ProduceID = Customer_Search.Customer_ID,
                                    ProduceDetail_ProductAndCustomerCode = Customer_Search.Code ?? 0,
                                    ProduceDetail_ProductAndCustomerID = Customer_Search.Customer_ID,
                                    ProduceDetail_ProductAndCustomerName = Customer_Search.NameFamily,
                                    ProduceDetail_Coding=Customer_Search.Customer_Coding,
                                    ProduceDetail_ProductAndCustomerType = 2,
                                    ProduceDetail_Order = 0
                                });
                            }
                            else
                            {
                                Prdetail[indx].ProduceDetail_ProduceID = Customer_Search.Customer_ID;
                                Prdetail[indx].ProduceDetail_ProductAndCustomerCode = Customer_Search.Code ?? 0;
                                Prdetail[indx].ProduceDetail_ProductAndCustomerID = Customer_Search.Customer_ID;
                                Prdetail[indx].ProduceDetail_ProductAndCustomerName = Customer_Search.NameFamily;
                                Prdetail[indx].ProduceDetail_Coding = Customer_Search.Customer_Coding;
                                // Type 2 marks the row as a customer. The unit, store, store list
                                // and selected store are cleared along with the other product
                                // fields.
                                Prdetail[indx].ProduceDetail_ProductAndCustomerType = 2;
                                Prdetail[indx].ProduceDetail_TotalAmountBed = 0;
                                Prdetail[indx].ProduceDetail_TotalAmountBes = 0;
                                Prdetail[indx].ProduceDetail_Desc = "";
                                Prdetail[indx].lstAttributeDynamic = null;
                                Prdetail[indx].lstSerial = null;
                                Prdetail[indx].AttributesTitle = "";
                                Prdetail[indx].ProduceDetail_Unit = "";
                                Prdetail[indx].StroePr = null;
                                Prdetail[indx].ProduceDetail_StoreID = 0;
                                Prdetail[indx].ProduceDetail_StoreName = "";
                                Prdetail[indx].SelectedStore = null;
                                Prdetail[indx].ProduceDetail_Order = 0;
                            }

                            grdListProduceProduct.ItemsSource = null;
                            grdListProduceProduct.ItemsSource = Prdetail;
                            grdListProduceProduct.SelectedIndex = indx;
                            grdListProduceProduct.Focus();
                            // Deferred the same way as in the product branch, moving to the column
                            // with DisplayIndex 4 and starting its edit.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }
                                catch (Exception)
                                {

                                    throw;
                                }
                            }), null);

                        }
                    }


                }
                //انتخاب سریال
                else if (e.Column == this.colSerial)
                {

                    // Serial entry applies only to non-customer rows that already have a store.
                    if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType != 2)
                    {
                        if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_StoreID > 0)
                        {
                            // The mode argument is 48 when the row has a Bed amount and 49
                            // otherwise. IsSuccssed is an out argument, so it is set while the
                            // window is constructed, before the dialog is shown, and is read after
                            // the dialog closes.
                            var wind = new winInsertSerials(grdListProduceProduct.SelectedItem as csProduceDetail, (grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBed > 0 ? 48 : 49,
                          out IsSuccssed, 1);
                            wind.ShowDialog();
                            // A false result shows a localized warning through
                            // csGartevelMessageBox.
                            if (!IsSuccssed)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا موجود نمی باشد"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            }

                        }
                    }

                }


                // This chain is separate from the one above. The pending edit is committed when
                // the current column's DisplayIndex equals Entercolcount and the row is the last
                // one. For the Bes and fee columns this needs a Bed amount on the row; for the Bed
                // column it needs a Bes amount.
                if (e.Column == this.colTotalAmountBes)
                {

                    if (grdListProduceProduct.SelectedItem != null)
                    {

                        if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBed > 0)
                        {



                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {

                                if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                                {
                                    grdListProduceProduct.CommitEdit();

                                }
                            }


                        }

                    }
                }
                // مبلغ واحد
                else if (e.Column == this.colFeeAmount)
                {

                    // Same commit rule for the fee column, again gated on the row having a Bed
                    // amount.
                    if (grdListProduceProduct.SelectedItem != null)
                    {


                        if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBed > 0)
                        {

                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {

                                if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                                {
                                    grdListProduceProduct.CommitEdit();

                                }
                            }


                        }

                    }
                }

                //مبلغ بدهکار
                else if (e.Column == this.colTotalAmountBed)
                {

                    if (grdListProduceProduct.SelectedItem != null)
                    {


                        // For the Bed column the gate flips to the row's Bes amount.
                        if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBes > 0)
                        {


                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {

                                if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                                {
                                    grdListProduceProduct.CommitEdit();

                                }
                            }


                        }

                    }
                }



                //ویژگی
                else if (e.Column == this.colAttribute)
                {

                    // Attributes are offered only for non-customer rows. winSelectAttribute is
                    // given the row object, and UpdateLayout redraws the grid after the modal
                    // dialog closes.
                    if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType != 2)
                    {

                        var wind = new winSelectAttribute((grdListProduceProduct.SelectedItem as csProduceDetail), 1, false);
                        wind.ShowDialog();
                        grdListProduceProduct.UpdateLayout();
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from any branch end here, including a failed cast of SelectedItem,
                // and the edit itself is not cancelled.
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
