/*
 * Opens helper dialogs from the detail grid grdFactorSale and writes their results back into the
 * row list lstfactor. Starting an edit on certain columns opens a dialog: product search, unit
 * choice, serial entry, attribute choice or customer search. Each dialog is shown modally, so its
 * Closing handler runs before ShowDialog returns. The closing handlers update the selected row,
 * rebind the grid and restore the selection, then move the current cell to the next visible
 * column. Values pass between handler and dialog through shared state: DealerCustomer,
 * ProductSearch and the static Factor.MegdarKala, each cleared after use where the code resets it.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Design.DefinitionsWindows;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Design.DefinitionsWindows.fld_OperationRegister;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;


namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditPishFactor.xaml
    /// </summary>
    public partial class ucEditPishFactor : UserControl
    {

        #region GrdSerialReferencNumberr Events
        /// <summary>
        /// Chooses an action from the column being edited. The store and unit price columns are
        /// skipped unless the row's FactorDetail_ReferFactoDetailID is one of the two listed
        /// values; other columns open their dialog.
        /// </summary>
        private void grdFactorSale_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if ((e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != 41 &&
                   (e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != 56 &&
                   (e.Column == colStore || e.Column == colPrUnit))
                {
                    // Cancelling stops the cell from entering edit mode, and GoToNextCell moves
                    // past it.
                    e.Cancel = true;
                    GoToNextCell();
                    return;
                }

                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    winSearchProduct winSearchProduct = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct(ReferFactor, false, 0, true,true,false,false);
                    // The handler is attached before ShowDialog so the chosen product is applied
                    // while the dialog closes, before this method continues.
                    winSearchProduct.Closing += Product_Closing;
                    winSearchProduct.ShowInTaskbar = true;
                    winSearchProduct.ShowDialog();
                    csSettDevGrid cs = new csSettDevGrid();
                    // Saves the dialog's final size under key 89 once it has closed, so the saved
                    // size reflects any resizing done by the user.
                    cs.SaveGridSettingWindow(Convert.ToInt32(winSearchProduct.Width), Convert.ToInt32(winSearchProduct.Height), 89);
                }
                else if (e.Column == colPrCount)
                {

                    if (grdFactorSale.SelectedItem != null)
                    {
                        // True when at least two of unit1, unit2 and unit3 are non-zero; the last
                        // clause is already covered by the first. Example: unit1=5, unit2=0,
                        // unit3=12 passes the second clause. With only one unit set, no dialog
                        // opens and the count cell is edited directly.
                        if (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0) ||
                        ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                        ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                        ((e.Row.Item as ClassFactorDetail).unit1 != 0 &&
                        (e.Row.Item as ClassFactorDetail).unit2 != 0 &&
                        (e.Row.Item as ClassFactorDetail).unit3 != 0))
                        {
                            // The new quantity is read back and priced in unit_Closing.
                            WinUnitProductxaml unit = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                            unit.Closing += unit_Closing;
                            unit.ShowDialog();
                        }
                    }
                }

                #region Serial
                else if (e.Column == colSerial &&
                         ReferFactor != 33 &&
                         ReferFactor != 46)
                {

                    // Serial entry is offered only when ReferFactor is neither of the two excluded
                    // values. IsSerialSuccssed is assigned through the constructor's out
                    // parameter.
                    winInsertSerials serials = new winInsertSerials(grdFactorSale.SelectedItem as ClassFactorDetail, ReferFactor, out IsSerialSuccssed, 1);
                    serials.Closing += serial_Closing;
                    serials.ShowDialog();
                }
                #region Attribute
                else if (e.Column == colAttribute)
                {

                    // No Closing handler is attached here, so focus does not move to the next
                    // column after this dialog.
                    winSelectAttribute winSelectAttribute = new winSelectAttribute(grdFactorSale.SelectedItem as ClassFactorDetail, ReferFactor, true);
                    winSelectAttribute.ShowDialog();
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Errors go to the shared handler and the edit is not cancelled.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Product
        /// <summary>
        /// Pressing Enter stores the selected customer, or null when nothing is selected, and then
        /// closes the search window. The field must be set before Close, because
        /// winSearchCustomer_Closing reads it.
        /// </summary>
        private void lsvCustomerSearchList_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if ((sender as ListView).SelectedIndex != -1)
                    {
                        Customer DealerCustomer = (sender as ListView).SelectedItem as Customer;
                        this.DealerCustomer = DealerCustomer;
                    }
                    else
                    {
                        this.DealerCustomer = null;
                    }

                    winSearchCustomer.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void winSearchCustomer_KeyUp(object sender, KeyEventArgs e)
        {
            // Closing this way leaves DealerCustomer unchanged. winSearchCustomer_Closing then
            // applies whatever value it holds, and clears the row's dealer when that value is
            // null.
            if (e.Key == Key.Escape) (sender as Window).Close();
        }

        /// <summary>
        /// Writes the chosen dealer to the selected row, or clears it, then rebinds the grid and
        /// moves to the next cell.
        /// </summary>
        private void winSearchCustomer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The index is saved first because reassigning ItemsSource can reset the
                // selection.
                int SelectedIndex = grdFactorSale.SelectedIndex;

                if (DealerCustomer != null)
                {
                    // Only the row at SelectedIndex is touched. With no selection (-1), no row
                    // changes.
                    for (int i = 0; i < lstfactor.Count; i++)
                    {
                        if (grdFactorSale.SelectedIndex == i)
                        {
                            lstfactor[i].FactorDetail_DealerCustomerID = DealerCustomer.Customer_ID;
                            lstfactor[i].FactorDetail_DealerCustomerName = DealerCustomer.Customer_Name + " " + DealerCustomer.Customer_family;
                        }
                    }
                    UpdateLayoutDataGrid();
                    grdFactorSale.ItemsSource = lstfactor;
                    grdFactorSale.SelectedIndex = SelectedIndex;

                    // Cleared so the next search starts from no selection.
                    DealerCustomer = null;

                }

                else
                {
                    for (int i = 0; i < lstfactor.Count; i++)
                    {
                        if (grdFactorSale.SelectedIndex == i)
                        {
                            lstfactor[i].FactorDetail_DealerCustomerID = 0;
                            lstfactor[i].FactorDetail_DealerCustomerName = null;
                        }
                    }
                    UpdateLayoutDataGrid();
                    grdFactorSale.ItemsSource = lstfactor;
                    grdFactorSale.SelectedIndex = SelectedIndex;
                }
                // A current column at display index 21 makes focus wrap to the first column
                // instead of moving forward.
                if (grdFactorSale.CurrentCell.Column.DisplayIndex == 21)
                {
                    // Deferred through the dispatcher so the focus change runs after the closing
                    // window and the grid rebind have finished.
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                        grdFactorSale.Focus();
                    }));
                    return;
                }
                else
                {
                    // Advances past collapsed columns but stops before the last column. Example:
                    // current index 5, columns 6 and 7 collapsed, 8 visible, gives display 8. The
                    // loop checks Columns by collection position, while the focus step below finds
                    // the column by DisplayIndex.
                    int display = grdFactorSale.CurrentCell.Column.DisplayIndex + 1;

                    while (display < grdFactorSale.Columns.Count - 1 && grdFactorSale.Columns[display].Visibility == Visibility.Collapsed)
                    {
                        display++;
                    }

                    // If the search ended at index 23 and that column is collapsed, no visible
                    // column lies ahead, so focus wraps to the first column.
                    if (display == 23 &&
                        grdFactorSale.Columns[display].Visibility == Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                            grdFactorSale.Focus();

                        }));
                        return;
                    }
                    else
                    {

                        // Focuses the found column and opens it for editing so typing can go on.
                        // FirstOrDefault gives null if no column has that display index.
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem,
                                grdFactorSale.Columns.Where(w => w.DisplayIndex == display)
                                    .FirstOrDefault());
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }));
                    }
                }



                // Runs before the queued dispatcher actions, which execute later on the UI thread.
                grdFactorSale.SelectedIndex = SelectedIndex;
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A double-click does the same as Enter: the selection, or null, is stored before Close so
        /// the closing handler can read it.
        /// </summary>
        private void lsvCustomerSearchList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex != -1)
                {
                    AccountingDataContext.Customer DealerCustomer = (sender as ListView).SelectedItem as AccountingDataContext.Customer;
                    this.DealerCustomer = DealerCustomer;
                }
                else
                {
                    this.DealerCustomer = null;
                }

                winSearchCustomer.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Serial
        /// <summary>
        /// Close SerialPanel
        /// </summary>
        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Uses the same next-column navigation as winSearchCustomer_Closing but writes no data
            // back; the serial dialog handles its own data.
            try
            {
                if (grdFactorSale.CurrentCell.Column.DisplayIndex == 21)
                {
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                        grdFactorSale.Focus();
                    }));
                }
                else
                {
                    int display = grdFactorSale.CurrentCell.Column.DisplayIndex + 1;

                    while (display < grdFactorSale.Columns.Count - 1 && grdFactorSale.Columns[display].Visibility == Visibility.Collapsed)
                    {
                        display++;
                    }

                    if (display == 23 &&
                        grdFactorSale.Columns[display].Visibility == Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                            grdFactorSale.Focus();

                        }));
                    }
                    else
                    {

                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem,
                                grdFactorSale.Columns.Where(w => w.DisplayIndex == display)
                                    .FirstOrDefault());
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Unit Closing
        /// <summary>
        /// Close UnitPanel
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reprices the selected row after the unit dialog closes, using the quantity that
            // dialog left in Factor.MegdarKala.
            int SelectedIndex = grdFactorSale.SelectedIndex;
            // With no selected row, nothing is recalculated, but the grid is still rebound and
            // focused.
            if (!(SelectedIndex == -1))
            {
                // Only a positive MegdarKala replaces the count; zero or a negative value keeps
                // the existing count.
                lstfactor[SelectedIndex].FactorDetail_Count = Factor.MegdarKala > 0 ? Factor.MegdarKala : lstfactor[SelectedIndex].FactorDetail_Count;
                CalcuteCount(lstfactor[SelectedIndex]);
                lstfactor[SelectedIndex].FactorDetail_Unit = unit;
                lstfactor[SelectedIndex].FactorDetail_TotalAmount = lstfactor[SelectedIndex].FactorDetail_Count * lstfactor[SelectedIndex].FactorDetail_Fee;

                // Amounts are based on DisplayCount times the fee. Example: DisplayCount 10 and
                // Fee 2000 give 20000. Discount 5% gives 1000 and discount2 0% gives 0. Tax 9% of
                // 19000 is 1710 and dues 3% is 570.
                decimal baseamount = lstfactor[SelectedIndex].DisplayCount * lstfactor[SelectedIndex].FactorDetail_Fee;
                lstfactor[SelectedIndex].FactorDetail_DiscountAmount = (baseamount) * Convert.ToDecimal(lstfactor[SelectedIndex].FactorDetail_DiscountPercent) / 100;
                lstfactor[SelectedIndex].FactorDetail_DiscountAmount2 = (baseamount) * Convert.ToDecimal(lstfactor[SelectedIndex].FactorDetail_DiscountPercent2) / 100;
                // The dealer and visitor amounts use the same discounted base but are not part of
                // the total below.
                lstfactor[SelectedIndex].FactorDetail_DealerAmount = (baseamount - (lstfactor[SelectedIndex].FactorDetail_DiscountAmount + lstfactor[SelectedIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[SelectedIndex].FactorDetail_DealerPercent) / 100;
                lstfactor[SelectedIndex].FactorDetail_TaxAmount = (baseamount - (lstfactor[SelectedIndex].FactorDetail_DiscountAmount + lstfactor[SelectedIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[SelectedIndex].FactorDetail_TaxPercent) / 100;
                lstfactor[SelectedIndex].FactorDetail_DuesAmount = (baseamount - (lstfactor[SelectedIndex].FactorDetail_DiscountAmount + lstfactor[SelectedIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[SelectedIndex].FactorDetail_DuesPercent) / 100;
                lstfactor[SelectedIndex].FactorDetail_VisitorAmount = (baseamount - (lstfactor[SelectedIndex].FactorDetail_DiscountAmount + lstfactor[SelectedIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[SelectedIndex].FactorDetail_VisitorPercent) / 100;

                // Total is the base minus both discounts plus tax and dues. With the example
                // above: 20000 - 1000 + 1710 + 570 = 21280.
                lstfactor[SelectedIndex].FactorDetail_TotalAmount = (baseamount) - (
                                                                             lstfactor[SelectedIndex].FactorDetail_DiscountAmount +
                                                                             lstfactor[SelectedIndex].FactorDetail_DiscountAmount2) +
                                                                         (lstfactor[SelectedIndex].FactorDetail_TaxAmount) +
                                                                         (lstfactor[SelectedIndex].FactorDetail_DuesAmount);

                // Reset so a later dialog that sets no quantity does not reuse this one.
                Factor.MegdarKala = 0;
            }

            UpdateLayoutDataGrid();
            grdFactorSale.ItemsSource = lstfactor;
            grdFactorSale.SelectedIndex = SelectedIndex;
            grdFactorSale.Focus();
        }
        #endregion



       
        /// <summary>
        /// Reads the product chosen in the search dialog; a null product or an ID of 0 or less is
        /// ignored.
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                winSearchProduct SearchForm = sender as winSearchProduct;
                csProduct item = SearchForm.SearchProduct.SelectedProduct;
                if (item != null && item.Product_ID > 0)
                {
                    // For this ReferFactor value, products of type 42 are rejected and the row is
                    // left unchanged.
                    if (ReferFactor == 51 && item.Product_Type == 42)
                    {
                        return;
                    }

                    // ProductSearch must be assigned before productFillInlist is called, because
                    // it is the value passed along to fill the row.
                    ProductSearch = item;

                    productFillInlist();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
