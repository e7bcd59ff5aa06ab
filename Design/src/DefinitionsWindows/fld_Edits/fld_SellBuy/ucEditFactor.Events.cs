/*
 * Drives the editing events of an invoice-line grid (grdFactorSale) whose rows are also held in
 * the lstfactor list. A new-visitor command opens a modal definition screen and then reselects the
 * saved visitor in cmbVisitor. Changing the selected row switches grid columns between read-only
 * and editable, based on the row kind and the editor state. Finishing a cell edit recomputes that
 * row's fee, discounts, tax, dues, visitor share and totals. Expense rows (the three
 * DetailFactorType expense kinds) treat DisplayCount as a percentage of the other rows' totals,
 * while ordinary rows use count times fee, and most edits end by calling CalcuteAmount.
 */
using AccountingDataContext;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Design.DefinitionsWindows.fld_Definitions;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Microsoft.Win32;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditFactor
    {
        /// <summary>
        /// Opens ucVisitorDefinition in a centered modal window that uses this control's font.
        /// ShowDialog blocks until the window closes, so idVisitorSave is only read after the user
        /// is done. A nonzero id means a visitor was saved: the combo is reloaded so the new entry
        /// exists, and then the item whose Tag converts to that id is selected. A zero id resets
        /// the combo to its first item. Any exception is reported through ClassExceptions.exeption.
        /// </summary>
        private void btnNewVisitor()
        {
            try
            {
                ucVisitorDefinition _VistorCard = new ucVisitorDefinition(true);
                Window window = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Content = _VistorCard
                };
                window.FontFamily = FontFamily;
                window.FontSize = FontSize;
                window.ShowDialog();
                if (_VistorCard.idVisitorSave != 0)
                {
                    LoadComboVisitor();
                    // FirstOrDefault yields null when no item matches, which leaves nothing
                    // selected. Items with a null Tag are filtered out before Convert.ToInt32
                    // runs.
                    cmbVisitor.SelectedItem = cmbVisitor.Items.Cast<ComboBoxItem>().Where(w => w.Tag != null && Convert.ToInt32(w.Tag) == _VistorCard.idVisitorSave).FirstOrDefault();
                    // Calls the drop-down-closed handler directly so the same follow-up runs as
                    // when the user picks from the list. It passes null for both sender and args,
                    // so that handler must cope with null arguments.
                    cmbVisitor_DropDownClosed(null,null);
                    cmbVisitor.UpdateLayout();
                }
                else
                    cmbVisitor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sets which grid columns the user may edit for the newly selected row. Expense rows lock
        /// the height, width, length and detail-count columns and unlock every other column. For
        /// other rows, an editable editor that is not in Havale status unlocks every column except
        /// those four, which keep whatever state they already had. A read-only editor in Havale
        /// status locks the product code, count, name, unit and store columns, and any other
        /// combination changes nothing.
        /// </summary>
        private void grdFactorSale_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A null selection occurs when the grid has no selected row; returning early
                // avoids casting and dereferencing nothing.
                if (grdFactorSale.SelectedItem is null)
                    return;
                // The selected item is cast with as, so an item that is not a ClassFactorDetail
                // makes this throw, and the catch below reports it.
                if ((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi ||
                    (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == (int)DetailFactorType.AbMasroufi ||
                    (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == (int)DetailFactorType.GazMasroufi)
                {
                    // Every column is assigned explicitly here, so read-only flags left over from
                    // a previously selected row are overwritten.
                    foreach (var dataGridColumn in grdFactorSale.Columns) if (dataGridColumn == colHeight || dataGridColumn == colWidth || dataGridColumn == colLength || dataGridColumn == colDetailCount) dataGridColumn.IsReadOnly = true; else dataGridColumn.IsReadOnly = false;
                }
                else
                {
                    // This branch only unlocks columns, so the four dimension and count columns
                    // keep the read-only state an expense row gave them.
                    if (!isreadOnlyColumn && status != InsertEditFactor.FactorStatus.Havale)
                    {
                        foreach (var dataGridColumn in grdFactorSale.Columns)
                            if (dataGridColumn == colHeight || dataGridColumn == colWidth || dataGridColumn == colLength || dataGridColumn == colDetailCount)
                                continue;
                            else if (dataGridColumn.IsReadOnly) dataGridColumn.IsReadOnly = false;
                    }
                    else if (isreadOnlyColumn && status == InsertEditFactor.FactorStatus.Havale)
                        foreach (var dataGridColumn in grdFactorSale.Columns) if (dataGridColumn == colPrCode || dataGridColumn == colPrCount || dataGridColumn == colPrName || dataGridColumn == colPrUnit || dataGridColumn == colStore) dataGridColumn.IsReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbDealerCustomer_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the row at the grid's selected index after a cell edit, choosing the formula
        /// by the edited column. The code indexes lstfactor by the grid's SelectedIndex and also
        /// reads grdFactorSale.SelectedItem, so the grid rows and lstfactor must share the same
        /// order. Fee, total and count edits are computed in place. Discount, tax and dues edits
        /// are passed to fdClass.CalcForFactor. Expense rows of the first kind return early for
        /// total, discount, tax and dues edits, which skips the Havale check, CalcuteAmount and
        /// UpdateLayout at the end.
        /// </summary>
        private void grdFactorSale_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 means no row is selected, and then nothing is recomputed.
                if (grdFactorSale.SelectedIndex > -1)
                {
                    int RowIndex = grdFactorSale.SelectedIndex;

                    int visitorId = 0;
                    // The visitor id comes from the selected combo item's Tag. A missing item, a
                    // missing Tag or a non-numeric Tag all leave visitorId at 0.
                    _ = int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out visitorId);
                    // With no visitor chosen, the row's visitor percent and amount are cleared on
                    // every edit, whatever column changed. The visitor-column branches further
                    // down are then skipped.
                    if (visitorId == 0)
                    {
                        lstfactor[RowIndex].FactorDetail_VisitorPercent = 0;
                        lstfactor[RowIndex].FactorDetail_VisitorAmount = 0;
                    }
                    if (e.Column == colPrUnit)
                    {
                        // Copies the id of the unit object chosen in the unit column into the
                        // row's stored unit id.
                        lstfactor[RowIndex].FactorDetail_ProductUnit = lstfactor[RowIndex].selectUnit.idUnit;
                    }
                    else if (e.Column == colPrCount2)
                    {
                        lstfactor[RowIndex].FactorDetail_Count2 = (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_Count2;
                    }
                    else if (e.Column == colFee)
                    {
                        try
                        {
                            // For the first expense kind, the fee is an absolute amount and
                            // DisplayCount is derived as its percentage of the summed row totals.
                            // The row total becomes the negative of the fee, so this row subtracts
                            // from the invoice.
                            if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                            {
                                decimal TotalAmount = 0;
                                // Zeroing this row's total first means it adds nothing when the
                                // grid rows are summed below.
                                lstfactor[RowIndex].FactorDetail_TotalAmount = 0;
                                // With the AvrageProduct option on, every row's total is summed,
                                // including the other expense rows. With it off, rows of the
                                // AbMasroufi and GazMasroufi kinds are left out of the sum.
                                if (new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.AvrageProduct, null))
                                {
                                    foreach (var item in grdFactorSale.Items)
                                    {
                                        TotalAmount += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                                    }
                                }
                                else
                                {
                                    foreach (var item in grdFactorSale.Items)
                                    {
                                        if ((item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != (int)DetailFactorType.AbMasroufi &&
                                            (item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != (int)DetailFactorType.GazMasroufi)
                                            TotalAmount += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                                    }
                                }

                                // Example: a fee of 50 against summed totals of 1000 gives
                                // DisplayCount 50*100/1000 = 5, rounded to 4 places. A zero sum
                                // divides by 1 instead, so DisplayCount becomes fee*100.
                                lstfactor[RowIndex].DisplayCount = Math.Round((lstfactor[RowIndex].FactorDetail_Fee * 100) / (TotalAmount != 0 ? TotalAmount : 1), 4);
                                // The row total is the negative of the fee, so a fee of 50 gives a
                                // total of -50. FactorDetail_Count then mirrors DisplayCount.
                                lstfactor[RowIndex].FactorDetail_TotalAmount = -lstfactor[RowIndex].FactorDetail_Fee;
                                lstfactor[RowIndex].FactorDetail_Count = lstfactor[RowIndex].DisplayCount;
                            }

                            else if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.AbMasroufi ||
                                     lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.GazMasroufi)
                            {
                                // The other two expense kinds follow the same percentage rule,
                                // with two differences. They always exclude both of those kinds
                                // from the sum, and their total stays positive. For example, a fee
                                // of 30 on a base of 600 gives DisplayCount 5 and a total of 30.
                                decimal TotalAmount = 0;
                                lstfactor[RowIndex].FactorDetail_TotalAmount = 0;
                                foreach (var item in grdFactorSale.Items)
                                {
                                    if ((item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != (int)DetailFactorType.AbMasroufi &&
                                        (item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != (int)DetailFactorType.GazMasroufi)
                                        TotalAmount += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                                }

                                lstfactor[RowIndex].DisplayCount = Math.Round((lstfactor[RowIndex].FactorDetail_Fee * 100) / (TotalAmount != 0 ? TotalAmount : 1), 4);
                                lstfactor[RowIndex].FactorDetail_TotalAmount = lstfactor[RowIndex].FactorDetail_Fee;
                                lstfactor[RowIndex].FactorDetail_Count = lstfactor[RowIndex].DisplayCount;
                            }
                            else
                            {
                                // Ordinary rows. When ReferFactor is 2 and the FactorPrecentOflaw
                                // option is on, the entered fee is compared with a fee looked up
                                // for the row's product. If that looked-up fee is positive and
                                // higher than the entered fee, WinShowEscape opens as a modal
                                // window showing that amount.
                                if (ReferFactor == 2 && new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.FactorPrecentOflaw, null))
                                {
                                    decimal? fee = LoadFactorItem.GetFeeAmountFromFactorDetail(1, (int)lstfactor[RowIndex].FactorDetail_ProductID, out var t);
                                    if (fee > 0 && lstfactor[RowIndex].FactorDetail_Fee < fee)
                                    {
                                        WinShowEscape winShow = new WinShowEscape(fee)
                                        {
                                            FontFamily = FontFamily,
                                            FontSize = FontSize,
                                            WindowStartupLocation = WindowStartupLocation.CenterScreen
                                        };
                                        winShow.ShowDialog();
                                        // PermissionContinueEnterInfo ends up true on both paths:
                                        // after the dialog closes, or straight away. Either way,
                                        // the computation continues with the fee the user entered.
                                        PermissionContinueEnterInfo = true;
                                    }
                                    else
                                    {
                                        PermissionContinueEnterInfo = true;
                                    }
                                }

                                // Mablagh is the gross line amount, count times fee. The discounts
                                // are computed from it first, because the tax, visitor and dues
                                // shares that follow are all based on the amount after both
                                // discounts.
                                decimal Mablagh = lstfactor[RowIndex].DisplayCount * lstfactor[RowIndex].FactorDetail_Fee;
                                lstfactor[RowIndex].FactorDetail_DiscountAmount = (Mablagh * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent)) / 100;
                                // Takhfif2RoiKolOrKhales chooses the base for the second discount.
                                // Example: count 10 and fee 100 give Mablagh 1000, and a first
                                // discount of 10% is 100. A second discount of 5% is then
                                // (1000-100)*5/100 = 45 with the option on, or 1000*5/100 = 50
                                // with it off.
                                if (new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null))
                                {
                                    lstfactor[RowIndex].FactorDetail_DiscountAmount2 =
                                        ((Mablagh - lstfactor[RowIndex].FactorDetail_DiscountAmount) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent2)) / 100;
                                }
                                else
                                {
                                    lstfactor[RowIndex].FactorDetail_DiscountAmount2 = (Mablagh * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent2)) / 100;
                                }

                                // The tax, visitor and dues shares all use the net amount after
                                // both discounts. Continuing the example with the option on, the
                                // net is 855 and a tax of 9% gives 76.95.
                                lstfactor[RowIndex].FactorDetail_TaxAmount =
                                    ((Mablagh - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_TaxPercent)) / 100;

                                lstfactor[RowIndex].FactorDetail_VisitorAmount =
                                    ((Mablagh - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_VisitorPercent)) / 100;

                                lstfactor[RowIndex].FactorDetail_DuesAmount =
                                    ((Mablagh - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DuesPercent)) / 100;

                                // The total adds tax and dues to the net amount but not the
                                // visitor share. In the example, with no dues, it is 855 + 76.95 =
                                // 931.95. GrossAmount keeps the undiscounted count times fee.
                                lstfactor[RowIndex].FactorDetail_TotalAmount = Mablagh - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2) +
                                                                               lstfactor[RowIndex].FactorDetail_TaxAmount + lstfactor[RowIndex].FactorDetail_DuesAmount;
                                lstfactor[RowIndex].GrossAmount = lstfactor[RowIndex].DisplayCount * lstfactor[RowIndex].FactorDetail_Fee;
                            }

                            // For products with either packing flag and a nonzero second-unit
                            // count, the second-unit fee is the total divided by that count. For
                            // example, a total of 1200 over 12 packs gives 100. A null total
                            // counts as 0.
                            if ((lstfactor[RowIndex].FactorDetail_ProductPacking || lstfactor[RowIndex].FactorDetail_ProductPacking3Unit) && lstfactor[RowIndex].Displaycount_unit2_PackingDetail != 0)
                            {
                                lstfactor[RowIndex].FactorDetail_Fee_unit2_packingDetail = (lstfactor[RowIndex].FactorDetail_TotalAmount ?? 0) / lstfactor[RowIndex].Displaycount_unit2_PackingDetail;
                            }
                            // Without packing, a positive Count2 is the divisor instead, and a
                            // null or zero Count2 leaves the second-unit fee unchanged. These two
                            // checks run after every fee edit, expense rows included.
                            if (!lstfactor[RowIndex].FactorDetail_ProductPacking && !lstfactor[RowIndex].FactorDetail_ProductPacking3Unit && lstfactor[RowIndex].FactorDetail_Count2 > 0)
                            {
                                lstfactor[RowIndex].FactorDetail_Fee_unit2_packingDetail = (lstfactor[RowIndex].FactorDetail_TotalAmount ?? 0) / lstfactor[RowIndex].FactorDetail_Count2.Value;
                            }
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                    }
                    else if (e.Column == colTotalAmount)
                    {
                        try
                        {
                            // The first expense kind's total is derived only from its fee, so an
                            // edit to its total is ignored and the handler returns before the
                            // shared steps at the end.
                            if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                            {
                                return;
                            }
                            else
                            {
                                // Works backward from the typed total to the fee: the total plus
                                // both discounts, minus tax and dues, divided by DisplayCount,
                                // with a zero count treated as 1. Example: a total of 1090 with no
                                // discounts, tax of 90, no dues and a count of 10 gives a fee of
                                // 100.
                                lstfactor[RowIndex].FactorDetail_Fee = ((lstfactor[RowIndex].FactorDetail_TotalAmount ?? 0) + lstfactor[RowIndex].FactorDetail_DiscountAmount +
                                                                        lstfactor[RowIndex].FactorDetail_DiscountAmount2 - (lstfactor[RowIndex].FactorDetail_TaxAmount ?? 0) -
                                                                        (lstfactor[RowIndex].FactorDetail_DuesAmount ?? 0)) /
                                                                       (lstfactor[RowIndex].DisplayCount != 0 ? lstfactor[RowIndex].DisplayCount : 1);

                                // The shares are then recomputed from the new fee and the stored
                                // percentages. The typed total itself is kept as entered rather
                                // than rebuilt from these parts.
                                decimal Mablagh = lstfactor[RowIndex].FactorDetail_Fee * lstfactor[RowIndex].DisplayCount;
                                lstfactor[RowIndex].FactorDetail_DiscountAmount = (Mablagh * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent)) / 100;
                                if (new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null))
                                {
                                    lstfactor[RowIndex].FactorDetail_DiscountAmount2 =
                                        ((Mablagh - lstfactor[RowIndex].FactorDetail_DiscountAmount) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent2)) / 100;
                                }
                                else
                                {
                                    lstfactor[RowIndex].FactorDetail_DiscountAmount2 = (Mablagh * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent2)) / 100;
                                }

                                lstfactor[RowIndex].FactorDetail_TaxAmount =
                                    ((Mablagh - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_TaxPercent)) / 100;

                                lstfactor[RowIndex].FactorDetail_VisitorAmount =
                                    ((Mablagh - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_VisitorPercent)) / 100;

                                lstfactor[RowIndex].FactorDetail_DuesAmount =
                                    ((Mablagh - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DuesPercent)) / 100;

                                lstfactor[RowIndex].GrossAmount = lstfactor[RowIndex].DisplayCount * lstfactor[RowIndex].FactorDetail_Fee;
                            }
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                    }
                    else if (e.Column == colPrCount)
                    {
                        // For the first expense kind, an edited count is a percentage. The fee
                        // becomes that percentage of the summed totals of all grid rows, and the
                        // row total is its negative. Example: 5 against a sum of 2000 gives a fee
                        // of 100 and a total of -100.
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            lstfactor[RowIndex].FactorDetail_Count = lstfactor[RowIndex].DisplayCount;
                            decimal Amount = 0;
                            // The row total is zeroed before summing, as in the fee branch. Unlike
                            // the fee branch, though, no row kind is excluded from this sum.
                            lstfactor[RowIndex].FactorDetail_TotalAmount = 0;
                            foreach (var item in grdFactorSale.Items)
                            {
                                Amount += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                            }

                            lstfactor[RowIndex].FactorDetail_Fee = lstfactor[RowIndex].DisplayCount * Amount / 100;
                            lstfactor[RowIndex].FactorDetail_TotalAmount = -lstfactor[RowIndex].FactorDetail_Fee;
                        }
                        else if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.AbMasroufi ||
                                 lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.GazMasroufi)
                        {
                            // The other two expense kinds use the same percentage of all rows'
                            // totals, but their total stays positive.
                            lstfactor[RowIndex].FactorDetail_Count = lstfactor[RowIndex].DisplayCount;
                            decimal Amount = 0;
                            lstfactor[RowIndex].FactorDetail_TotalAmount = 0;
                            foreach (var item in grdFactorSale.Items)
                            {
                                Amount += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                            }

                            lstfactor[RowIndex].FactorDetail_Fee = lstfactor[RowIndex].DisplayCount * Amount / 100;
                            lstfactor[RowIndex].FactorDetail_TotalAmount = lstfactor[RowIndex].FactorDetail_Fee;
                        }
                        else
                        {
                            // Ordinary rows follow the same chain as a fee edit: gross amount,
                            // then discounts, then shares on the net. DisplayCount is first copied
                            // into FactorDetail_Count, and this branch also computes a dealer
                            // share.
                            lstfactor[RowIndex].FactorDetail_Count = lstfactor[RowIndex].DisplayCount;
                            decimal MablaghKol = lstfactor[RowIndex].DisplayCount * lstfactor[RowIndex].FactorDetail_Fee;
                            lstfactor[RowIndex].FactorDetail_DiscountAmount = (MablaghKol * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent)) / 100;
                            if (new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null))
                            {
                                lstfactor[RowIndex].FactorDetail_DiscountAmount2 =
                                    ((MablaghKol - lstfactor[RowIndex].FactorDetail_DiscountAmount) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent2)) / 100;
                            }
                            else
                            {
                                lstfactor[RowIndex].FactorDetail_DiscountAmount2 = (MablaghKol * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DiscountPercent2)) / 100;
                            }

                            // The dealer share is the net after both discounts times DealerPercent
                            // over 100. Like the visitor share, it is not added into the total.
                            lstfactor[RowIndex].FactorDetail_DealerAmount =
                                ((MablaghKol - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DealerPercent)) / 100;

                            lstfactor[RowIndex].FactorDetail_TaxAmount =
                                ((MablaghKol - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_TaxPercent)) / 100;

                            lstfactor[RowIndex].FactorDetail_VisitorAmount =
                                ((MablaghKol - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_VisitorPercent)) / 100;

                            lstfactor[RowIndex].FactorDetail_DuesAmount =
                                ((MablaghKol - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_DuesPercent)) / 100;

                            lstfactor[RowIndex].FactorDetail_TotalAmount = MablaghKol - (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2) +
                                lstfactor[RowIndex].FactorDetail_TaxAmount + lstfactor[RowIndex].FactorDetail_DuesAmount;

                            lstfactor[RowIndex].GrossAmount = lstfactor[RowIndex].DisplayCount * lstfactor[RowIndex].FactorDetail_Fee;

                            // The second-unit fee is refreshed here as in the fee branch, but only
                            // for ordinary rows. In the non-packing case it requires a nonzero
                            // Count2, with null treated as 0.
                            if ((lstfactor[RowIndex].FactorDetail_ProductPacking || lstfactor[RowIndex].FactorDetail_ProductPacking3Unit) && lstfactor[RowIndex].Displaycount_unit2_PackingDetail != 0)
                            {
                                lstfactor[RowIndex].FactorDetail_Fee_unit2_packingDetail = (lstfactor[RowIndex].FactorDetail_TotalAmount ?? 0) / lstfactor[RowIndex].Displaycount_unit2_PackingDetail;
                            }
                            else if (!lstfactor[RowIndex].FactorDetail_ProductPacking && !lstfactor[RowIndex].FactorDetail_ProductPacking3Unit && (lstfactor[RowIndex].FactorDetail_Count2 ?? 0) != 0)
                            {
                                lstfactor[RowIndex].FactorDetail_Fee_unit2_packingDetail = (lstfactor[RowIndex].FactorDetail_TotalAmount ?? 0) / lstfactor[RowIndex].FactorDetail_Count2.Value;
                            }
                        }
                    }
                    else if (e.Column == colDisPer1)
                    {
                        // Discount, tax and dues edits all have this shape. Expense rows of the
                        // first kind return without any recomputation. Other rows go to
                        // fdClass.CalcForFactor together with the current Takhfif2RoiKolOrKhales
                        // setting and a Percent_Amount_Factor value that names which percentage or
                        // amount the user typed.
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.DisPer1, false);
                    }
                    else if (e.Column == colDisAmount1)
                    {
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.DisAmount1, false);
                    }
                    else if (e.Column == colDisPer2)
                    {
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.DisPer2, false);
                    }
                    else if (e.Column == colDisAmount2)
                    {
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.DisAmount2, false);
                    }
                    else if (e.Column == colTaxPer)
                    {
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.TaxPer, false);
                    }
                    else if (e.Column == colTaxAmount)
                    {
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.TaxAmount, false);
                    }
                    else if (e.Column == colDuesPer)
                    {
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.AvarezPer, false);
                    }
                    else if (e.Column == colDuesAmount)
                    {
                        if (lstfactor[RowIndex].FactorDetail_ReferFactoDetailID == (int)DetailFactorType.BargheMasroufi)
                        {
                            return;
                        }
                        else
                        fdClass.CalcForFactor(lstfactor[RowIndex], new ClassUserOptions().CheckOption_BooleanValue((int)OptionName.Takhfif2RoiKolOrKhales, null),
                            Percent_Amount_Factor.AvarezAmount, false);
                    }
                    else if (e.Column == colDesc)
                    {
                        // A non-empty description is passed to
                        // csTempDictionary.InsertTempDictionary, unless IsPageUpOrDown is set.
                        // That flag suppresses a single insertion and is then cleared. An empty
                        // description is never stored.
                        if (lstfactor[RowIndex].FactorDetail_Description != "")
                        {
                            if (!IsPageUpOrDown)
                                new csTempDictionary().InsertTempDictionary(lstfactor[RowIndex].FactorDetail_Description);
                            else
                                IsPageUpOrDown = false;
                        }
                    }
                    else if (e.Column == colVisitorPer && visitorId > 0)
                    {
                        // When a visitor is chosen, the visitor share is the given percentage of
                        // the net amount (count times fee minus both discounts). Example: a net of
                        // 900 at 5% gives 45.
                        decimal Mablagh = (lstfactor[RowIndex].DisplayCount * lstfactor[RowIndex].FactorDetail_Fee) -
                                           (lstfactor[RowIndex].FactorDetail_DiscountAmount + lstfactor[RowIndex].FactorDetail_DiscountAmount2);
                        lstfactor[RowIndex].FactorDetail_VisitorAmount =
                            ((Mablagh) * Convert.ToDecimal(lstfactor[RowIndex].FactorDetail_VisitorPercent)) / 100;
                    }
                    else if (e.Column == colVisitorAmount && visitorId > 0)
                    {
                        decimal Mablagh = (lstfactor[RowIndex].DisplayCount * lstfactor[RowIndex].FactorDetail_Fee) - (lstfactor[RowIndex].FactorDetail_DiscountAmount +
                                           lstfactor[RowIndex].FactorDetail_DiscountAmount2);
                        // This is the reverse direction: the percentage is recomputed from the
                        // typed amount and rounded to 4 places, so 45 over 900 gives 5. A zero net
                        // leaves the percentage unchanged, which avoids a division by zero.
                        if (Mablagh != 0)
                            lstfactor[RowIndex].FactorDetail_VisitorPercent = Math.Round(Convert.ToDouble((lstfactor[RowIndex].FactorDetail_VisitorAmount * 100) / Mablagh), 4);
                    }
                    // When the editor is tied to a Havale (Havale_ID above 0), an edited count may
                    // not exceed the row's remaining quantity.
                    if (HavaleFactor.Havale_ID > 0 && e.Column == colPrCount)
                    {
                        // FactorDetail_Count was set from DisplayCount in the count branch above.
                        // A null RemainCount makes this lifted comparison false, so no limit
                        // applies in that case.
                        if ((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_Count > (grdFactorSale.SelectedItem as ClassFactorDetail).RemainCount)
                        {
                            // The warning text is built from localized pieces, with the remaining
                            // count inserted through String.Format and formatted to at most four
                            // decimal places.
                            var message = Lang.ChangLanguage("Message.ValueCanNotRemaining", "مقدار وارد شده نمی تواند بیشتر از باقیمانده") + " ({0}) " + Lang.ChangLanguage("Message.The", "باشد");
                            GartevelMessageBox.csGartevelMessageBox.Show(
                                String.Format(message, ((grdFactorSale.SelectedItem as ClassFactorDetail).RemainCount ?? 0).ToString("#.####")),
                                "پیام", MessageBoxButton.OK, MessageBoxImage.Warning);
                            ClassFactorDetail ftd = (grdFactorSale.SelectedItem as ClassFactorDetail);
                            // Caps the displayed count at the remaining quantity, using 0 when
                            // RemainCount is null.
                            ftd.DisplayCount = (grdFactorSale.SelectedItem as ClassFactorDetail).RemainCount ?? 0;
                            // Moves focus back to the count cell and reopens it for editing, so
                            // the user can correct the value right away.
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, colPrCount);
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }
                    }

                    var FactorDetail = grdFactorSale.SelectedItem as ClassFactorDetail;

                    // Editing the second-unit fee rebuilds the row from it. With a nonzero
                    // second-unit count, the total is that count times the fee, and the main fee
                    // is the total divided by DisplayCount. Example: 12 packs at 100 give a total
                    // of 1200, and with DisplayCount 24 the fee is 50. Both the selected item and
                    // the lstfactor entry at the same index are written.
                    if (e.Column == colFee_unit2_packingDetail && FactorDetail.Displaycount_unit2_PackingDetail != 0)
                    {
                        lstfactor[RowIndex].FactorDetail_TotalAmount = FactorDetail.FactorDetail_TotalAmount = FactorDetail.Displaycount_unit2_PackingDetail * FactorDetail.FactorDetail_Fee_unit2_packingDetail;
                        // A zero DisplayCount makes this decimal division throw, and the outer
                        // catch reports it. The same holds on the Count2 path below.
                        lstfactor[RowIndex].FactorDetail_Fee = FactorDetail.FactorDetail_Fee = (FactorDetail.FactorDetail_TotalAmount ?? 0) / FactorDetail.DisplayCount;
                    }
                    else if (e.Column == colFee_unit2_packingDetail && FactorDetail.Displaycount_unit2_PackingDetail == 0 && FactorDetail.FactorDetail_Count2 > 0)
                    {
                        // Without a second-unit count, a positive Count2 is the multiplier
                        // instead. If neither is positive, this edit changes nothing here.
                        lstfactor[RowIndex].FactorDetail_TotalAmount = FactorDetail.FactorDetail_TotalAmount = FactorDetail.FactorDetail_Count2 * FactorDetail.FactorDetail_Fee_unit2_packingDetail;
                        lstfactor[RowIndex].FactorDetail_Fee = FactorDetail.FactorDetail_Fee = (FactorDetail.FactorDetail_TotalAmount ?? 0) / FactorDetail.DisplayCount;
                    }

                    // Every column branch reaches this point except the early returns, once the
                    // row's fields are settled. CalcuteAmount runs first, and then UpdateLayout
                    // refreshes the grid's display.
                    CalcuteAmount();
                    grdFactorSale.UpdateLayout();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
