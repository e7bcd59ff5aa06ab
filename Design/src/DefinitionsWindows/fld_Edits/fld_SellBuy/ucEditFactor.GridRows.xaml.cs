/*
 * Manages the invoice editor's item grid. It builds a product's list of selectable units, sets up
 * focus when the grid loads, adds and removes rows, and routes keystrokes inside the grid. The
 * rows live in lstfactor, and after each add or delete the grid is rebound by setting
 * grdFactorSale.ItemsSource to null and then back to lstfactor. When a row is appended, the
 * previous last row's visible flag is set to Collapsed and the new row's flag to Visible. For
 * ReferFactor 51, rows cannot be added or deleted once LoadFactorItem.CheckCostorder reports true
 * for the current currency order.
 */
using AccountingDataContext;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_Reports;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DataBase;
using System.Data.Entity.Migrations;
using static SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail;
using static SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor;
using Telerik.Windows;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactor.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        #region Definition

        /// <summary>
        /// Collects up to three units in first, second, third order, skipping any unit ID that is
        /// null or zero. Each title is the first matching Unit_Unit in lstAllUnit, or null when
        /// nothing matches. For example, first 3, second 0 and third 7 give two entries, with IDs 3
        /// and 7.
        /// </summary>
        private List<csSelectUnit> SetUnitList(Product product, List<Unit> lstAllUnit)
        {
            List<csSelectUnit> lstUnit = new List<csSelectUnit>();
            try
            {
                if (product.Product_UnitFirst_ID != null && product.Product_UnitFirst_ID != 0)
                    lstUnit.Add(new csSelectUnit()
                    {
                        idUnit = (int)product.Product_UnitFirst_ID,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                if (product.Product_UnitSecond != null && product.Product_UnitSecond != 0)
                    lstUnit.Add(new csSelectUnit()
                    {
                        idUnit = (int)product.Product_UnitSecond,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                if (product.Product_UnitThird != null && product.Product_UnitThird != 0)
                    lstUnit.Add(new csSelectUnit()
                    {
                        idUnit = (int)product.Product_UnitThird,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
            }

            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets whatever units were
                // added before the failure.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return lstUnit;
        }

        #endregion
        /// <summary>
        /// Copies FactorDate into the date picker when it is set.
        /// </summary>
        private void grdMain_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {              
                if (FactorDate != null)
                {
                    dtpDate.SelectedDateTime = FactorDate;
                }
                // Focuses the invoice number box only when no invoice number, invoice ID or
                // instalment invoice has been supplied.
                if (factorNumber == 0 && idFactor == 0 && instalmentFactor == null)
                {
                    txtFactorNumber.Focus();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void AddNewRow()
        {
            try
            {
                // For ReferFactor 51 with a saved currency order, a true result from
                // CheckCostorder shows a warning and blocks the change. DeleteRow repeats this
                // same check.
                if (ReferFactor == 51 && CurrOrderEdit != null && CurrOrderEdit.CurrencyOrder_ID > 0)
                {
                    Boolean check = LoadFactorItem.CheckCostorder(CurrOrderEdit.CurrencyOrder_ID);
                    if (check == true)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowCountUpZero", "روی این سفارش هزینه ثبت شده است و امکان تغییر کالا وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                // Any count up to 500 lets a row be appended; otherwise the maximum-rows message
                // is shown.
                if (lstfactor.Count < 501)
                {
                    // The last row must have a product and a positive DisplayCount. It must also
                    // have a store, or ReferFactor is 51, or its ReferFactoDetailID is neither 41
                    // nor 56. The invoice must not be in Orginal status or in show mode. If any
                    // condition fails, nothing happens and no message appears.
                    if (lstfactor[lstfactor.Count - 1].FactorDetail_ProductID != 0
                        && (lstfactor[lstfactor.Count - 1].FactorDetail_StoreID != null
                            || ReferFactor == 51
                            || (lstfactor[lstfactor.Count - 1].FactorDetail_ReferFactoDetailID != 41
                                && lstfactor[lstfactor.Count - 1].FactorDetail_ReferFactoDetailID != 56))
                        && !(lstfactor[lstfactor.Count - 1].DisplayCount <= 0) && status != FactorStatus.Orginal
                        && !this.flagShowFactor)
                    {
                        // The new row gets the shared visitor list, so every row's visitor choices
                        // come from the same lstVisitorDetail.
                        ClassFactorDetail f = new ClassFactorDetail
                        {
                            visible = System.Windows.Visibility.Visible,
                            VisitorList = lstVisitorDetail
                        };
                        lstfactor.Add(f);
                        // Collapses the previous last row, so after an append the new row is the
                        // one marked Visible.
                        lstfactor[lstfactor.Count - 2].visible = System.Windows.Visibility.Collapsed;
                        // Cancels any pending cell edit before the rebind below, which clears
                        // ItemsSource and reassigns it so the grid rebuilds its rows from
                        // lstfactor.
                        grdFactorSale.CancelEdit();
                        grdFactorSale.ItemsSource = null;
                        grdFactorSale.ItemsSource = lstfactor;

                        // Resets the static MegdarKala on Factor to 1 for the new row.
                        Factor.MegdarKala = 1;

                        grdFactorSale.Focus();

                        // Selects the new last row and puts the current cell on the column whose
                        // DisplayIndex is 2. If no column has that index, FirstOrDefault yields
                        // null.
                        grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                        grdFactorSale.CurrentCell = new DataGridCellInfo(
                        grdFactorSale.SelectedItem,
                        grdFactorSale.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());

                        grdFactorSale.Focus();
                        // Starts editing so that typing goes straight into the chosen cell.
                        grdFactorSale.BeginEdit();
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "حداکـثر ردیف های مجاز در یک فاکتور 500 عدد می باشد"),
                         Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }

            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Removes the selected row only when a row is selected and the grid has at least two
        /// items, so the list never becomes empty.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdFactorSale.SelectedIndex > -1 && grdFactorSale.Items.Count > 1)
                {
                    if (ReferFactor == 51 && CurrOrderEdit != null && CurrOrderEdit.CurrencyOrder_ID > 0)
                    {
                        Boolean check = LoadFactorItem.CheckCostorder(CurrOrderEdit.CurrencyOrder_ID);
                        if (check == true)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowCountUpZero", "روی این سفارش هزینه ثبت شده است و امکان تغییر کالا وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                    grdFactorSale.CancelEdit();
                    lstfactor.Remove(lstfactor[grdFactorSale.SelectedIndex]);
                    // Marks the row that is now last as Visible, since an earlier append may have
                    // collapsed it.
                    lstfactor[lstfactor.Count - 1].visible = System.Windows.Visibility.Visible;
                    grdFactorSale.CancelEdit();
                    grdFactorSale.ItemsSource = null;
                    grdFactorSale.ItemsSource = lstfactor;
                    // Recalculates the invoice totals after the row is gone.
                    CalcuteAmount();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        private void grdFactorSale_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                int visitorID = 0;
                // Parses the visitor ID from the selected combo item's Tag. If there is no
                // selection or the parse fails, it stays 0.
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out visitorID);

                if (e.Key == Key.Return)
                {

                    // Enter moves to the next cell instead of letting the grid commit and move
                    // down a row.
                    GoToNextCell();
                    e.Handled = true;

                }
                else if (e.Key == Key.Add && !flagShowFactor)
                {
                    // The numpad plus key multiplies the value by 1000 in the fee or total amount
                    // column, so 25 becomes 25000. The caret is then moved toward the end of the
                    // text box.
                    if (grdFactorSale.CurrentCell.Column == colFee)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_Fee = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_Fee * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colTotalAmount)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TotalAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TotalAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                        e.Handled = true;
                    }
                }
                // For packing products, every key is swallowed in the count column. The branches
                // below can still run, because this is a separate if.
                if (grdFactorSale.CurrentCell.Column == colPrCount && ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ProductPacking == true)
                {
                    e.Handled = true;
                }
                // This chain is independent of the Enter branch above. In either packing detail
                // count column, any key moves to the next cell and is marked handled.
                if (grdFactorSale.CurrentCell.Column == colCount1_PackingDetail || grdFactorSale.CurrentCell.Column == colCount2_PackingDetail)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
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
                    // Insert appends a row but leaves the event unhandled, so the grid still
                    // receives the key.
                    AddNewRow();
                }
                else if (e.Key == Key.Delete && !((grdFactorSale.CurrentCell.Column?.GetCellContent(grdFactorSale.CurrentCell.Item)?.Parent as System.Windows.Controls.DataGridCell)?.IsEditing ?? false))
                {
                    if (MenuDelete.IsEnabled) DeleteRow();
                    e.Handled = true;
                }

                //Dictionary Windows
                else if (e.Key == Key.Prior && grdFactorSale.CurrentCell.Column == colDesc)
                {
                    // PageUp in the description column sets IsPageUpOrDown and opens the
                    // dictionary in mode 4 for the cell's text box.
                    IsPageUpOrDown = true;
                    new Design.Classes.csShowDictionary().dictionarystatic(4, grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Next && grdFactorSale.CurrentCell.Column == colDesc)
                {
                    // PageDown sets IsPageUpOrDown only when the description text is empty, then
                    // opens the dictionary for the cell's text box.
                    if ((grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as TextBox).Text == "")
                        IsPageUpOrDown = true;
                    new Design.Classes.csShowDictionary().dictionary(grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape && lstfactor[grdFactorSale.Items.Count - 1].FactorDetail_ProductCode == null && grdFactorSale.Items.Count > 1)
                {
                    try
                    {
                        lstfactor.Remove(lstfactor[grdFactorSale.Items.Count - 1]);
                        lstfactor[grdFactorSale.Items.Count - 1].visible = System.Windows.Visibility.Visible;
                        grdFactorSale.CancelEdit();
                        // The pending edit is cancelled and then committed before rebinding, so
                        // the grid is not in edit mode when the removed row disappears.
                        grdFactorSale.CommitEdit();
                        grdFactorSale.ItemsSource = null;
                        grdFactorSale.ItemsSource = lstfactor;
                        e.Handled = true;
                    }
                    catch (Exception exp)
                    {
                        SharedDLL.ClassExceptions.exeption(exp, "");
                    }
                }

                // For returned invoices, a selected row whose ReferFactoDetailID is 42 or null
                // makes the product, count, unit and store columns editable. Read-only applies to
                // the whole column, so it is re-evaluated on every keystroke from the selected
                // row.
                if (status == FactorStatus.Returned && grdFactorSale.SelectedItem != null &&
                    (((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID == 42 ||
                    ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID == null))
                    foreach (var column in grdFactorSale.Columns)
                    {
                        if (column == colPrCount || column == colPrCode || column == colPrName || column == colPrUnit ||
                            column == colStore)
                        {
                            column.IsReadOnly = false;
                        }
                    }
                // The opposite case: any other non-null ReferFactoDetailID locks those same
                // columns.
                if (status == FactorStatus.Returned && grdFactorSale.SelectedItem != null &&
                    ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID != 42 &&
                    ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID != null)
                    foreach (var column in grdFactorSale.Columns)
                    {
                        if (column == colPrCount || column == colPrCode || column == colPrName || column == colPrUnit ||
                            column == colStore)
                        {
                            column.IsReadOnly = true;
                        }
                    }
                // For rows with ReferFactoDetailID 42, digit keys from either the top row or the
                // numpad are swallowed in the discount, tax and dues columns. Other keys, such as
                // Backspace or Delete, still reach the cell.
                if (grdFactorSale.SelectedItem != null &&
                    ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID == 42
                    && (grdFactorSale.CurrentCell.Column == colDisAmount1 || grdFactorSale.CurrentCell.Column == colDisAmount2
                    || grdFactorSale.CurrentCell.Column == colDisPer1 || grdFactorSale.CurrentCell.Column == colDisPer2 ||
                    grdFactorSale.CurrentCell.Column == colTaxAmount || grdFactorSale.CurrentCell.Column == colTaxPer ||
                    grdFactorSale.CurrentCell.Column == colDuesAmount || grdFactorSale.CurrentCell.Column == colDuesPer))
                    if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
                        e.Handled = true;
            }
            catch (Exception exp)
            {
                // Any failure while handling the key is logged and swallowed, so the key event is
                // not rethrown to the grid.
                SharedDLL.ClassExceptions.exeption(exp, "");
            }

        }
    }
}
