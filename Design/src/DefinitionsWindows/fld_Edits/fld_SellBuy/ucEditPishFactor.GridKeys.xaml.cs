/*
 * Handles the keyboard for the grdFactorSale grid, whose rows are ClassFactorDetail items held in
 * lstfactor. The KeyUp and PreviewKeyDown handlers turn Enter and the arrow keys into cell-to-cell
 * movement, use Insert, Delete and Escape to add or drop rows, and let the numeric-pad plus key
 * scale an amount cell by 1000. Movement goes through GoToNextCell and GoToPreviousCell, which
 * skip collapsed and read-only columns. Row changes go through AddNewRow and DeleteRow, which
 * rebind the grid to lstfactor. AddNewRow collapses the visible flag on the row that was last, and
 * the removal paths set it back to Visible on the new last row.
 */
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{

    /// <summary>
    /// Interaction logic for ucEditPishFactor.xaml
    /// </summary>
    public partial class ucEditPishFactor
    {
        #region grid Keyup
        /// <summary>
        /// Runs when a key is released. Most moves here are queued through Dispatcher.BeginInvoke
        /// so the new current cell is set after the grid has finished handling the key. Any
        /// exception, including one from the casts below, goes to ClassExceptions.exeption and the
        /// key is otherwise ignored.
        /// </summary>
        private void grdFactorSale_KeyUp_1(object sender, KeyEventArgs e)
        {

            try
            {
                // With no visitor selected, or a Tag that is not an integer, TryParse leaves
                // VisitorId at 0 and the visitor percent and amount of row select are cleared. For
                // example, a Tag of "7" leaves them untouched, while no selection zeroes them.
                int VisitorId = 0;
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out VisitorId);
                if (VisitorId == 0)
                {
                    lstfactor[select].FactorDetail_VisitorPercent = 0;
                    lstfactor[select].FactorDetail_VisitorAmount = 0;
                }
                // Enter moves to the next visible entry cell of the row, with special jumps for
                // some rows and a wrap back to column 0 at the end.
                if (e.Key == Key.Return)
                {
                    if (grdFactorSale.SelectedItem != null)
                        if (((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID == 42 || ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID == 43 || ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID == 44 || ((ClassFactorDetail)grdFactorSale.SelectedItem).FactorDetail_ReferFactoDetailID == 45)
                            if (grdFactorSale.CurrentCell.Column == colPrCount)
                            {
                                int index = colFee.DisplayIndex;
                                // Queued on the dispatcher so the new current cell and edit mode
                                // are applied after the grid's own Enter handling. The return then
                                // skips the generic column stepping below.
                                this.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                                    grdFactorSale.Focus();
                                    grdFactorSale.BeginEdit();
                                }));
                                return;
                            }
                            else if (grdFactorSale.CurrentCell.Column == colTotalAmount)
                            {
                                this.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == colDesc.DisplayIndex).FirstOrDefault());
                                    grdFactorSale.Focus();
                                    grdFactorSale.BeginEdit();
                                }));
                                return;
                            }

                    // The column whose header text is "+" acts as an add-row button: Enter there
                    // appends a new empty row instead of moving.
                    if (grdFactorSale.CurrentCell.Column.Header.ToString() == "+")
                    {
                        AddNewRow();
                    }
                    else
                    {
                        // Display index 21 is treated as the last navigable column. Enter there
                        // wraps the focus to column 0 of the same row without starting an edit.
                        if (grdFactorSale.CurrentCell.Column.DisplayIndex == 21)
                        {
                            this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                                grdFactorSale.Focus();
                            }));
                            return;
                        }
                        // Scans forward past collapsed columns, stopping at Columns.Count - 1 at
                        // most. For example, from display index 5 with columns 6 and 7 collapsed
                        // and 8 visible, i ends at 8.
                        var i = grdFactorSale.CurrentCell.Column.DisplayIndex + 1;
                        while (i < grdFactorSale.Columns.Count - 1 && grdFactorSale.Columns[i].Visibility == Visibility.Collapsed)
                            i++;
                        // If the scan ran into column 21 and that column is collapsed too, no
                        // visible column is left to the end, so focus wraps to column 0 as above.
                        if (i == 21 && grdFactorSale.Columns[i].Visibility == Visibility.Collapsed)
                        {
                            this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                                grdFactorSale.Focus();
                            }));
                            return;
                        }
                        // The target is looked up by DisplayIndex == i and opened for editing. i
                        // is not changed after this point, so the queued lambda sees the final
                        // scan value.
                        this.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }));

                    }
                }
                else if (e.Key == Key.Right && grdFactorSale.CurrentCell.Column.DisplayIndex > 0)
                {
                    // Right steps to the lower display index and Left to the higher one, so in
                    // this grid Right moves toward column 0 and Left toward column 21. The guards
                    // on both branches keep the target inside 0 to 21.
                    int index = grdFactorSale.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        grdFactorSale.Focus();
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.CurrentItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdFactorSale.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Left && grdFactorSale.CurrentCell.Column.DisplayIndex < 21)
                {
                    int index = grdFactorSale.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        grdFactorSale.Focus();
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.CurrentItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdFactorSale.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Insert)
                    AddNewRow();
                else if (e.Key == Key.Add)
                {
                    // The numeric-pad plus multiplies the current amount by 1000; for example, a
                    // fee typed as 25 becomes 25000. Only the listed amount columns respond. The
                    // cast to TextBox needs the cell to show its edit TextBox; otherwise the cast
                    // throws after the value was already scaled, and the outer catch reports it.
                    if (grdFactorSale.CurrentCell.Column == colFee)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_Fee = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_Fee * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colTotalAmount)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TotalAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TotalAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDisAmount1)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDisAmount2)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount2 = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount2 * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDuesAmount)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DuesAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DuesAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colTaxAmount)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TaxAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TaxAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                    }
                }
                else if (e.Key == Key.Escape && lstfactor[grdFactorSale.Items.Count - 1].FactorDetail_ProductCode == null
                    && grdFactorSale.Items.Count > 1)
                {
                    // Escape drops the trailing row only when its product code is null and more
                    // than one row exists, so a filled row or the sole row is not removed this
                    // way.
                    lstfactor.Remove(lstfactor[grdFactorSale.Items.Count - 1]);
                    // The row that is now last gets its visible flag back, because AddNewRow
                    // collapsed it when the removed row was appended.
                    lstfactor[grdFactorSale.Items.Count - 1].visible = Visibility.Visible;
                    UpdateLayoutDataGrid();
                    grdFactorSale.ItemsSource = lstfactor;
                }


            }
            catch (Exception ex)
            {
                // Errors are handed to ClassExceptions.exeption instead of being rethrown, so a
                // failed key action leaves the grid as it was at the point of failure.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends an empty ClassFactorDetail to lstfactor, rebinds the grid, selects the new last
        /// row and opens display index 2 of it for editing. lstfactor must already hold at least
        /// one row, because the row at Count - 2 is then collapsed. With an empty list that index
        /// is -1, and the exception is reported through ClassExceptions.exeption.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                var a = new ClassFactorDetail();
                lstfactor.Add(a);
                UpdateLayoutDataGrid();
                grdFactorSale.ItemsSource = lstfactor;
                // MegdarKala is accessed through the Factor type, so it is static and this reset
                // is visible outside this control.
                Factor.MegdarKala = 1;
                // The row that was last before the add has its visible flag collapsed, so the
                // newly appended row is now the trailing one.
                lstfactor[lstfactor.Count - 2].visible = Visibility.Collapsed;
                grdFactorSale.Focus();
                grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                // Queued so the current cell is set after the rebinding and the selection change
                // have been processed. Display index 2 is the first entry column, the same point
                // where GoToPreviousCell stops.
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                    grdFactorSale.Focus();
                    grdFactorSale.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs before the grid handles a key. Setting e.Handled stops the DataGrid's built-in
        /// processing of that key; for example, Enter would otherwise move down a row instead of
        /// going through GoToNextCell.
        /// </summary>
        private void grdFactorSale_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Same visitor check as in the KeyUp handler. VisitorId is used again below, so
                // the visitor-amount column only accepts the plus shortcut when a visitor is
                // chosen.
                int VisitorId = 0;
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out VisitorId);
                if (VisitorId == 0)
                {
                    lstfactor[select].FactorDetail_VisitorPercent = 0;
                    lstfactor[select].FactorDetail_VisitorAmount = 0;
                }
                if (e.Key == Key.Return)
                {
                    // Enter and Left both advance with GoToNextCell, and Right goes back with
                    // GoToPreviousCell, the same directions the KeyUp handler uses.
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Add)
                {
                    // Same ×1000 shortcut as on key up, here also for colVisitorAmount when
                    // VisitorId > 0. e.Handled is set only when one of the listed columns matched;
                    // on other columns the plus key passes on to the grid.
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
                    else if (grdFactorSale.CurrentCell.Column == colDisAmount1)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDisAmount2)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount2 = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DiscountAmount2 * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colDuesAmount)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DuesAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_DuesAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colVisitorAmount && VisitorId > 0)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_VisitorAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_VisitorAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdFactorSale.CurrentCell.Column == colTaxAmount)
                    {
                        ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TaxAmount = ((ClassFactorDetail)grdFactorSale.CurrentCell.Item).FactorDetail_TaxAmount * 1000;
                        ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).SelectionStart = ((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).ToString().Length;
                        e.Handled = true;
                    }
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
                    AddNewRow();
                else if (e.Key == Key.Delete && !((grdFactorSale.CurrentCell.Column?.GetCellContent(grdFactorSale.CurrentCell.Item)?.Parent as System.Windows.Controls.DataGridCell)?.IsEditing ?? false))
                {
                    // Delete removes the selected row only when the current cell is not in edit
                    // mode; while editing, the key is left to the cell so it deletes text. The
                    // null-conditional chain treats a missing column, content or cell as not
                    // editing.
                    DeleteRow();
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape && lstfactor[grdFactorSale.Items.Count - 1].FactorDetail_ProductCode == null
                    && grdFactorSale.Items.Count > 1)
                {
                    // Same trailing-row removal as on key up, with its own try so a failure here
                    // is reported without reaching the outer handler.
                    try
                    {
                        lstfactor.Remove(lstfactor[grdFactorSale.Items.Count - 1]);
                        lstfactor[grdFactorSale.Items.Count - 1].visible = Visibility.Visible;
                        // Cancelling and then committing ends any open cell or row edit before the
                        // items source is replaced. Null is assigned first because setting
                        // ItemsSource to the same list instance again raises no property change,
                        // so the grid would not reload it.
                        grdFactorSale.CancelEdit();
                        grdFactorSale.CommitEdit();
                        grdFactorSale.ItemsSource = null;
                        grdFactorSale.ItemsSource = lstfactor;
                        e.Handled = true;
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }
                }
                else if (e.Key == Key.Next && grdFactorSale.CurrentCell.Column == colDesc)
                {
                    // PageDown on the description cell opens the csShowDictionary lookup for the
                    // cell's TextBox, and IsPageUpOrDown is raised only when the box is empty.
                    // PageUp always raises IsPageUpOrDown and calls dictionarystatic with 4.
                    if (((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item)).Text == "")
                        IsPageUpOrDown = true;
                    new csShowDictionary().dictionary((TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item));
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior && grdFactorSale.CurrentCell.Column == colDesc)
                {
                    IsPageUpOrDown = true;
                    new csShowDictionary().dictionarystatic(4, (TextBox)grdFactorSale.CurrentCell.Column.GetCellContent(grdFactorSale.CurrentCell.Item));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Removes the selected row from lstfactor, restores the visible flag on the new last row,
        /// rebinds the grid and calls CalcuteAmount. It does nothing when no row is selected or
        /// only one row is left, so this method never empties the grid.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdFactorSale.SelectedIndex > -1 && grdFactorSale.Items.Count > 1)
                {

                    // The edit is cancelled before removal so a half-typed value is discarded
                    // rather than committed to the row being deleted. It is cancelled again
                    // afterwards so no edit stays open when the items source is replaced.
                    grdFactorSale.CancelEdit();
                    // The grid's SelectedIndex is used as the list index, which matches while the
                    // grid shows lstfactor in list order.
                    lstfactor.Remove(lstfactor[grdFactorSale.SelectedIndex]);
                    lstfactor[lstfactor.Count - 1].visible = Visibility.Visible;
                    grdFactorSale.CancelEdit();
                    grdFactorSale.ItemsSource = null;
                    grdFactorSale.ItemsSource = lstfactor;
                    // CalcuteAmount runs after the rebinding, so it works on the list without the
                    // removed row.
                    CalcuteAmount();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves the current cell to the next editable column of the selected row by display index.
        /// Collapsed or read-only columns are skipped by making them current and calling itself
        /// again; for example, from display index 3 with 4 read-only and 5 editable, the recursive
        /// call lands on 5 and begins editing. Past the last column it wraps to the next row at
        /// display index 2, or to column 0 on the last row. On colAdd it adds a row instead.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdFactorSale.SelectedItem != null)
                    if (grdFactorSale.CurrentCell != null)
                        if (grdFactorSale.CurrentCell.Column != null)
                        {
                            var columnscount = grdFactorSale.Columns.Count;
                            // colAdd acts as the add-row column, so advancing from it appends a
                            // row and moves the focus to that new row.
                            if (grdFactorSale.CurrentCell.Column == colAdd)
                            {
                                AddNewRow();
                            }
                            else if (grdFactorSale.CurrentCell.Column.DisplayIndex < columnscount - 1)
                            {
                                int Nextindex = grdFactorSale.CurrentCell.Column.DisplayIndex + 1;
                                DataGridColumn col = grdFactorSale.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                                // WPF keeps display indexes running from 0 to Count - 1, so a
                                // column with Nextindex exists whenever the current one is not
                                // last.
                                if (col.Visibility == Visibility.Collapsed || col.IsReadOnly == true)
                                {
                                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, col);
                                    GoToNextCell();
                                }
                                else
                                {
                                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, col);
                                    grdFactorSale.Focus();
                                    grdFactorSale.BeginEdit();
                                }
                            }
                            else if (grdFactorSale.SelectedIndex == grdFactorSale.Items.Count - 1)
                            {
                                // On the last column of the last row there is no next row, so
                                // focus returns to column 0 of that row without starting an edit.
                                // New rows come only from Insert or the add column.
                                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                                grdFactorSale.Focus();
                            }
                            else
                            {
                                // Otherwise the next row is selected and editing starts at display
                                // index 2, the first entry column.
                                grdFactorSale.SelectedIndex++;
                                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                                grdFactorSale.Focus();
                                grdFactorSale.BeginEdit();
                            }
                        }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves back to the previous editable column of the selected row, skipping collapsed or
        /// read-only columns by recursion as GoToNextCell does. It never goes below display index 2
        /// and never changes rows, so columns 0 and 1 cannot be reached this way. If display index
        /// 2 itself is read-only, the recursion stops with that column current and no edit started.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdFactorSale.SelectedItem != null)
                    if (grdFactorSale.CurrentCell != null)
                        {
                            if (grdFactorSale.CurrentCell.Column.DisplayIndex > 2)
                            {
                                int PreviousInex = grdFactorSale.CurrentCell.Column.DisplayIndex - 1;
                                DataGridColumn col = grdFactorSale.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                                if (col.Visibility == Visibility.Collapsed || col.IsReadOnly == true)
                                {
                                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, col);
                                    GoToPreviousCell();
                                }
                                else
                                {
                                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, col);
                                    grdFactorSale.Focus();
                                    grdFactorSale.BeginEdit();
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
    }
}
