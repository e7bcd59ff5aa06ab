/*
 * Lets the user enter a grid of product rows, each with a name, unit, count, fee, store and
 * derived amounts, and saves them together. Each row is a ClassFactorDetail held in lstFactor,
 * which is also the grid's ItemsSource. Because lstFactor is a plain List, every add or remove is
 * followed by setting ItemsSource to null and back so the grid shows the change.
 * UserControl_Loaded must seed the first row, because AddNewRow copies its unit list from the
 * current last row. Cell edits recompute the edited row's amounts, and keyboard handlers step
 * through cells and add or remove rows. Saving first creates a product record for each new named
 * row, then passes the whole list to SaveBeginingDocumentProduct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.fld_Control.fld_SearchControl;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.classes;
using DataBase.Class;
using DataBase;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using System.ComponentModel;
using SharedDLL.fld_ControlClass.fld_Repository;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcAddListProduct.xaml
    /// </summary>
    public partial class UcAddListProduct : UserControl
    {
        /// <summary>
        /// Backing list of the grid rows; the same instance is the grid's ItemsSource, so handlers
        /// index it with grdListProduct.SelectedIndex and rely on both orders matching.
        /// </summary>
        private List<ClassFactorDetail> lstFactor = new List<ClassFactorDetail>();
        /// <summary>
        /// Units read once in UserControl_Loaded; AddNewRow builds a fresh unit list from it when
        /// the last row has none.
        /// </summary>
        private List<Unit> unitMem = new List<Unit>();
        /// <summary>
        /// Copy of the grid's list taken at save time; it holds the same row objects, so product
        /// IDs written during the save also appear on the grid rows.
        /// </summary>
        private List<ClassFactorDetail> lstProduct = new List<ClassFactorDetail>();

        /// <summary>
        /// Supplies the unit list read in UserControl_Loaded.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Resolves message keys to display text, with the second argument used as the fallback
        /// text.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        #region Ctor
        public UcAddListProduct()
        {
            InitializeComponent();
        }
        #endregion
        #region Function
        /// <summary>
        /// Shows the current Save-and-close and Close shortcut names on the two labels.
        /// </summary>
        void shortcutKey()
        {
            txbSaveClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
            txbClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
        }
        #endregion
        #region Events


        /// <summary>
        /// Opens the store drop-down as soon as the editor loads, so its list appears without a
        /// further click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ComboBox)sender).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                // Exceptions here and in the other handlers go to ClassExceptions.exeption, so a
                // failing step ends only that handler and leaves the grid as it stood.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the store list editor is created: it takes focus and preselects the row's
        /// existing store, or the first store when the row has none.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ListView)sender).Focus();

                if (((ListView)sender).Items.Count > 0)
                {
                    // SelectedStore is compared by reference against the list's items, so it is
                    // only highlighted when it is one of the objects in that list.
                    if (grdListProduct.SelectedIndex > -1 && (grdListProduct.SelectedItem as ClassFactorDetail).SelectedStore != null)
                    {
                        ((ListView)sender).SelectedItem = (grdListProduct.SelectedItem as ClassFactorDetail).SelectedStore;

                    }
                    else
                        ((ListView)sender).SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the chosen store's ID and name onto the row selected in the grid; btnSave_Click
        /// later rejects rows whose store ID is still null or 0.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (((ListView)sender).SelectedIndex > -1)
                {
                    // The loop writes to the single entry whose index equals the grid's selected
                    // index; no other row changes.
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (grdListProduct.SelectedIndex == i)
                        {
                            lstFactor[i].FactorDetail_StoreID = ((ClassFactorDetail.StoreProduct)((ListView)sender).SelectedItem).StoreID;
                            lstFactor[i].FactorDetail_StoreName = ((ClassFactorDetail.StoreProduct)((ListView)sender).SelectedItem).StoreName;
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
        /// When the unit drop-down closes, the chosen unit object records its own position, and the
        /// selected row is then recomputed through CalcForFactor.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {

                // With nothing chosen (index -1) the unit object is left unchanged, but the row is
                // still recomputed.
                if (((ComboBox)sender).SelectedIndex != -1)
                {
                    ((ClassFactorDetail.csSelectUnit)((ComboBox)sender).SelectedItem).Selectedindex = ((ComboBox)sender).SelectedIndex;
                }
                if (grdListProduct.SelectedIndex > -1)
                {
                    int index = grdListProduct.SelectedIndex;

                    // Option 401 decides whether the calculation treats the second discount as
                    // applied after the first, the same flag that CellEditEnding reads.
                    fdClass.CalcForFactor(lstFactor[index], new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(401), Percent_Amount_Factor.AvarezPer, false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Opens the unit drop-down as soon as its editor is created.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ComboBox)sender).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Up and Down step the selection within the list bounds, so Up at index 0 and Down at the
        /// last item do nothing.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && ((ComboBox)sender).SelectedIndex > 0)
                {
                    ((ComboBox)sender).SelectedIndex--;
                }
                else if (e.Key == Key.Down && ((ComboBox)sender).SelectedIndex < ((ComboBox)sender).Items.Count - 1)
                {
                    ((ComboBox)sender).SelectedIndex++;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Removes the selected row. The grid is never left empty, because removing its only row
        /// puts a new blank row in its place.
        /// </summary>
        private void DeleteRow()
        {
            try
            {

                // This is the same list object as lstFactor, so removals here change lstFactor
                // too.
                List<ClassFactorDetail> Lst = grdListProduct.ItemsSource as List<ClassFactorDetail>;
                // Single-row case: with one row and a selection, the row is replaced, not just
                // removed.
                if (grdListProduct.SelectedIndex > -1 && grdListProduct.Items.Count == 1)
                {
                    grdListProduct.CancelEdit();
                    Lst.Remove(Lst[grdListProduct.SelectedIndex]);

                    // The blank row has no unit or store list, which is why AddNewRow falls back
                    // to unitMem for units.
                    ClassFactorDetail Temp = new ClassFactorDetail();
                    grdListProduct.CancelEdit();
                    // Resetting ItemsSource makes the grid reread the list, since a plain List
                    // raises no change notification on Add or Remove.
                    grdListProduct.ItemsSource = null;
                    Lst.Add(Temp);

                    grdListProduct.ItemsSource = Lst;
                }
                else if (grdListProduct.SelectedIndex > -1 && grdListProduct.Items.Count > 1)
                {
                    // Multi-row case: the selected row is removed and the grid is rebound to show
                    // the shorter list.
                    grdListProduct.CancelEdit();
                    Lst.Remove(Lst[grdListProduct.SelectedIndex]);
                    grdListProduct.CancelEdit();
                    grdListProduct.ItemsSource = null;
                    grdListProduct.ItemsSource = Lst;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Context-menu delete, with the same effect as the Delete key when no cell enters edit
        /// mode.
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Count hand-off for unit_Closing: a positive value replaces the row's count when the unit
        /// dialog closes, and the value is reset to 0 afterwards. Being static, it is shared by
        /// every instance of this control.
        /// </summary>
        public static decimal MegdarKala = 1;
        /// <summary>
        /// The row-number column is never editable. Editing the count opens the unit dialog
        /// instead, but only for a product with at least two of unit1, unit2 and unit3 nonzero.
        /// </summary>
        private void grdListProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Cancelling here keeps the row-number cell read-only even if the column is not
                // marked read-only.
                if (e.Column == colRow)
                    e.Cancel = true;


                if (e.Column == colPrCount)
                {

                    // Example: unit1 = 1, unit2 = 12, unit3 = 0 passes the second test and opens
                    // the dialog; with only unit1 nonzero the count cell is edited in place.
                    if (grdListProduct.SelectedItem != null && (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0) || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) || ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0)))
                    {

                        // The dialog gets the row object itself, and unit_Closing is subscribed
                        // before ShowDialog so it runs while the modal dialog is closing.
                        WinUnitProductxaml unit = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                        unit.Closing += new CancelEventHandler(unit_Closing);
                        unit.ShowDialog();

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Writes the dialog's outcome into the selected row, then rebinds and reselects that row
        /// so the grid shows the new values.
        /// </summary>
        private void unit_Closing(object sender, CancelEventArgs e)
        {
            try
            {

                int index = grdListProduct.SelectedIndex;
                if (index >= 0)
                {
                    // A MegdarKala of 0 or less keeps the existing count; for example, 3 sets the
                    // count to 3.
                    lstFactor[index].FactorDetail_Count = MegdarKala > 0 ? MegdarKala : lstFactor[index].FactorDetail_Count;
                    // unit is a field of this control that nothing shown here assigns; while it is
                    // empty the row keeps the unit it already holds.
                    lstFactor[index].FactorDetail_Unit = string.IsNullOrEmpty(unit) ? lstFactor[index].FactorDetail_Unit : unit;
                    // Total is recomputed from count and fee without discounts or tax, e.g. count
                    // 3 × fee 200 = 600.
                    lstFactor[index].FactorDetail_TotalAmount = lstFactor[index].FactorDetail_Count * lstFactor[index].FactorDetail_Fee;
                    // GrossAmount uses DisplayCount, not FactorDetail_Count, so the two differ
                    // when the displayed count is not the stored one.
                    lstFactor[index].GrossAmount = lstFactor[index].DisplayCount * lstFactor[index].FactorDetail_Fee;
                    // Clearing it stops a later dialog close from reapplying the same count.
                    MegdarKala = 0;
                }
                // Any pending edit is cancelled before the rebind, and the previous selection
                // index is restored after it.
                grdListProduct.CancelEdit();
                grdListProduct.ItemsSource = null;
                grdListProduct.ItemsSource = lstFactor;
                grdListProduct.SelectedIndex = index;
                grdListProduct.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Recomputes the edited row from whichever column was edited: fee, total amount or count.
        /// Rows whose FactorDetail_ReferFactoDetailID is 42, 43 or 44 take a different path, where
        /// the entry is a percentage of the other rows' totals.
        /// </summary>
        private void grdListProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdListProduct.SelectedIndex > -1)
                {
                    int index = grdListProduct.SelectedIndex;
                    // Fee edited: the other amounts of the row are derived from the new fee.
                    if (e.Column == colFee)
                    {
                        try
                        {
                            // Row 42: the fee is a fixed amount, entered as a negative total, and
                            // the count shows that amount as a percentage of all other rows.
                            if (lstFactor[index].FactorDetail_ReferFactoDetailID == 42)
                            {
                                // This row's total is zeroed before summing, so the sum covers
                                // only the other rows.
                                decimal TotalFactor = 0;
                                lstFactor[index].FactorDetail_TotalAmount = 0;
                                foreach (var item in grdListProduct.Items)
                                {
                                    TotalFactor += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                                }
                                lstFactor[index].DisplayCount = 1;
                                lstFactor[index].FactorDetail_TotalAmount = -lstFactor[index].FactorDetail_Fee;

                                // Example: other rows total 2000 and fee 100 give count 100 × 100
                                // / 2000 = 5.0000 and total −100. A zero sum divides by 1, so a
                                // fee of 100 then gives count 10000.
                                lstFactor[index].FactorDetail_Count = Math.Round(lstFactor[index].FactorDetail_Fee * 100 / (TotalFactor != 0 ? TotalFactor : 1), 4);
                            }
                            else if (lstFactor[index].FactorDetail_ReferFactoDetailID == 43 || lstFactor[index].FactorDetail_ReferFactoDetailID == 44)
                            {
                                // Rows 43 and 44 follow the same steps, but the total is +fee and
                                // the row then goes through CalcForFactor with no factor kind.
                                decimal TotalFactor = 0;
                                lstFactor[index].FactorDetail_TotalAmount = 0;
                                foreach (var item in grdListProduct.Items)
                                {
                                    TotalFactor += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                                }
                                lstFactor[index].DisplayCount = 1;
                                lstFactor[index].FactorDetail_TotalAmount = lstFactor[index].FactorDetail_Fee;

                                lstFactor[index].FactorDetail_Count = Math.Round(lstFactor[index].FactorDetail_Fee * 100 / (TotalFactor != 0 ? TotalFactor : 1), 4);
                                fdClass.CalcForFactor(lstFactor[index], new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(401), null, false);
                            }
                            else
                            {
                                // With option 417 on, a fee above the amount returned for this
                                // product by GetFeeAmountFromFactorDetail is reported and cut down
                                // to that amount. A null or non-positive returned amount leaves
                                // the fee as entered.
                                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(417))
                                {
                                    FactorDetail FactorFeeLast;
                                    var modt = LoadFactorItem.GetFeeAmountFromFactorDetail(1, lstFactor[index].FactorDetail_ProductID ?? 0, out FactorFeeLast);
                                    if (modt != null && modt > 0 && lstFactor[index].FactorDetail_Fee > modt)
                                    {
                                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "اجازه خرید بالاتر از آخرین قیمت خرید به شما داده نشده است"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                        lstFactor[index].FactorDetail_Fee = modt ?? 0;
                                    }
                                }
                                // Product-row path: st is the gross value, DisplayCount × fee, and
                                // every percentage below is applied to it or to its net after
                                // discounts.
                                decimal st = lstFactor[index].DisplayCount * lstFactor[index].FactorDetail_Fee;
                                // Example: count 2, fee 500 gives st = 1000, and a 10% first
                                // discount gives 100.
                                lstFactor[index].FactorDetail_DiscountAmount = (st) * Convert.ToDecimal(lstFactor[index].FactorDetail_DiscountPercent) / 100;
                                // Option 401 on applies the second discount to what is left after
                                // the first, e.g. 5% of 900 = 45; off applies it to st, 5% of 1000
                                // = 50.
                                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(401))
                                {
                                    lstFactor[index].FactorDetail_DiscountAmount2 = (st - lstFactor[index].FactorDetail_DiscountAmount) * Convert.ToDecimal(lstFactor[index].FactorDetail_DiscountPercent2) / 100;
                                }
                                else
                                {
                                    lstFactor[index].FactorDetail_DiscountAmount2 = (st) * Convert.ToDecimal(lstFactor[index].FactorDetail_DiscountPercent2) / 100;
                                }
                                // Tax, visitor and dues amounts all use the net value st − both
                                // discounts. Example: 9% of 855 = 76.95.
                                lstFactor[index].FactorDetail_TaxAmount = (st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstFactor[index].FactorDetail_TaxPercent) / 100;
                                lstFactor[index].FactorDetail_VisitorAmount = (st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstFactor[index].FactorDetail_VisitorPercent) / 100;
                                lstFactor[index].FactorDetail_DuesAmount = (st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstFactor[index].FactorDetail_DuesPercent) / 100;
                                // The total adds tax and dues to the net value, but not the
                                // visitor amount. Example: 855 + 76.95 + 0 = 931.95.
                                lstFactor[index].FactorDetail_TotalAmount = st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2) + lstFactor[index].FactorDetail_TaxAmount + lstFactor[index].FactorDetail_DuesAmount;
                                lstFactor[index].GrossAmount = lstFactor[index].DisplayCount * lstFactor[index].FactorDetail_Fee;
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
                            // Total edited: the fee or count is worked back from the new total,
                            // using the discount, tax and dues amounts the row already holds;
                            // those amounts are not recalculated here.
                            if (lstFactor[index].DisplayCount != 0)
                            {
                                // Example: total 1100, discount 100, second discount 0, tax 0,
                                // dues 0, count 3 gives fee (1100 + 100) / 3 = 400. If any operand
                                // is null the result is null and becomes 0.
                                lstFactor[index].FactorDetail_Fee = (lstFactor[index].FactorDetail_TotalAmount + lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2 - lstFactor[index].FactorDetail_TaxAmount - lstFactor[index].FactorDetail_DuesAmount) / lstFactor[index].DisplayCount ?? 0;
                            }
                            else if (lstFactor[index].FactorDetail_Fee > 0)
                            {
                                // With a zero count and a positive fee, the count is solved
                                // instead. Example: base 1200 / fee 400 = 3. The stored count
                                // follows the displayed one.
                                lstFactor[index].DisplayCount = (lstFactor[index].FactorDetail_TotalAmount + lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2 - lstFactor[index].FactorDetail_TaxAmount - lstFactor[index].FactorDetail_DuesAmount) / lstFactor[index].FactorDetail_Fee ?? 0;
                                lstFactor[index].FactorDetail_Count = lstFactor[index].DisplayCount;
                            }
                            else
                            {
                                // With neither a count nor a positive fee, the count becomes 1 and
                                // the whole base amount becomes the fee.
                                lstFactor[index].DisplayCount = 1;
                                lstFactor[index].FactorDetail_Count = lstFactor[index].DisplayCount;
                                lstFactor[index].FactorDetail_Fee = (lstFactor[index].FactorDetail_TotalAmount + lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2 - lstFactor[index].FactorDetail_TaxAmount - lstFactor[index].FactorDetail_DuesAmount) / lstFactor[index].DisplayCount ?? 0;
                            }
                            // The same fee cap as the fee branch, applied after the fee is worked
                            // back from the total.
                            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(417))
                            {
                                FactorDetail FactorFeeLast;
                                var modt = LoadFactorItem.GetFeeAmountFromFactorDetail(1, lstFactor[index].FactorDetail_ProductID ?? 0, out FactorFeeLast);
                                if (modt != null && modt > 0 && lstFactor[index].FactorDetail_Fee > modt)
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "اجازه خرید بالاتر از آخرین قیمت خرید به شما داده نشده است"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                    lstFactor[index].FactorDetail_Fee = modt ?? 0;
                                }
                            }
                            decimal deecCalc = lstFactor[index].FactorDetail_Fee * lstFactor[index].DisplayCount;
                            // Only GrossAmount is refreshed here; the total keeps the value the
                            // user typed, even if the fee was capped.
                            lstFactor[index].GrossAmount = lstFactor[index].FactorDetail_Fee * lstFactor[index].DisplayCount;
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                    }
                    else if (e.Column == colPrCount)
                    {
                        // Count edited on row 42: the count is a percentage, and the fee is that
                        // share of the other rows' totals, entered as a negative total.
                        if (lstFactor[index].FactorDetail_ReferFactoDetailID == 42)
                        {
                            lstFactor[index].FactorDetail_Count = lstFactor[index].DisplayCount;
                            decimal TotalFactor = 0;
                            lstFactor[index].FactorDetail_TotalAmount = 0;
                            foreach (var item in grdListProduct.Items)
                            {
                                TotalFactor += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                            }
                            // Example: count 5 and other rows totalling 2000 give fee 5 × 2000 /
                            // 100 = 100 and total −100.
                            lstFactor[index].FactorDetail_Fee = (lstFactor[index].DisplayCount) * TotalFactor / 100;
                            lstFactor[index].FactorDetail_TotalAmount = -lstFactor[index].FactorDetail_Fee;
                        }
                        else if (lstFactor[index].FactorDetail_ReferFactoDetailID == 43 || lstFactor[index].FactorDetail_ReferFactoDetailID == 44)
                        {
                            // Rows 43 and 44 compute the fee the same way, but keep the total
                            // positive.
                            lstFactor[index].FactorDetail_Count = lstFactor[index].DisplayCount;
                            decimal TotalFactor = 0;
                            lstFactor[index].FactorDetail_TotalAmount = 0;
                            foreach (var item in grdListProduct.Items)
                            {
                                TotalFactor += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
                            }
                            lstFactor[index].FactorDetail_Fee = (lstFactor[index].DisplayCount) * TotalFactor / 100;
                            lstFactor[index].FactorDetail_TotalAmount = lstFactor[index].FactorDetail_Fee;
                        }
                        else
                        {
                            // Product-row path: the stored count follows the displayed count, then
                            // the same chain as the fee branch runs, this time with a dealer
                            // amount as well.
                            lstFactor[index].FactorDetail_Count = lstFactor[index].DisplayCount;

                            decimal st = lstFactor[index].DisplayCount * lstFactor[index].FactorDetail_Fee;
                            lstFactor[index].FactorDetail_DiscountAmount = (st) * Convert.ToDecimal(lstFactor[index].FactorDetail_DiscountPercent) / 100;
                            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(401))
                            {
                                lstFactor[index].FactorDetail_DiscountAmount2 = (st - lstFactor[index].FactorDetail_DiscountAmount) * Convert.ToDecimal(lstFactor[index].FactorDetail_DiscountPercent2) / 100;
                            }
                            else
                            {
                                lstFactor[index].FactorDetail_DiscountAmount2 = (st) * Convert.ToDecimal(lstFactor[index].FactorDetail_DiscountPercent2) / 100;
                            }
                            // The dealer amount uses the same net base as tax, but, like the
                            // visitor amount, it is not part of the total.
                            lstFactor[index].FactorDetail_DealerAmount = (st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstFactor[index].FactorDetail_DealerPercent) / 100;
                            lstFactor[index].FactorDetail_TaxAmount = (st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstFactor[index].FactorDetail_TaxPercent) / 100;
                            lstFactor[index].FactorDetail_VisitorAmount = (st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstFactor[index].FactorDetail_VisitorPercent) / 100;
                            lstFactor[index].FactorDetail_DuesAmount = (st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstFactor[index].FactorDetail_DuesPercent) / 100;
                            // Example continued: net 855 + tax 76.95 + dues 0 = 931.95.
                            lstFactor[index].FactorDetail_TotalAmount = st - (lstFactor[index].FactorDetail_DiscountAmount + lstFactor[index].FactorDetail_DiscountAmount2) + lstFactor[index].FactorDetail_TaxAmount + lstFactor[index].FactorDetail_DuesAmount;
                            lstFactor[index].GrossAmount = lstFactor[index].DisplayCount * lstFactor[index].FactorDetail_Fee;
                        }
                    }

                    // Refreshes the layout so the grid shows the recalculated values.
                    grdListProduct.UpdateLayout();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves to the next editable cell for Enter and the Left arrow. It calls itself to step
        /// over collapsed or read-only columns, adds a row from the add column, and wraps to the
        /// next row's column at display index 2.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdListProduct.SelectedItem != null && grdListProduct.CurrentCell != null)
                {
                    int previousIndex = colTotalAmount.DisplayIndex;
                    int columnCounts = grdListProduct.Columns.Count;
                    // Note that Columns is indexed by collection position DisplayIndex + 1 here,
                    // while the steps below look columns up by display index.
                    if (grdListProduct.CurrentCell.Column.DisplayIndex < grdListProduct.Columns.Count - 1 && grdListProduct.Columns[grdListProduct.CurrentCell.Column.DisplayIndex + 1] == colStore && lstFactor[grdListProduct.SelectedIndex].SelectedStore == null)
                    {
                        // Option 415 gives a default store ID; a value of 0 or less skips the
                        // auto-fill.
                        int idStore = new DataBase.Class.ClassUserOptions().CheckOption_intValue(415);
                        if (idStore > 0 && lstFactor[grdListProduct.SelectedIndex].StroePr != null)
                        {

                            lstFactor[grdListProduct.SelectedIndex].SelectedStore = lstFactor[grdListProduct.SelectedIndex].StroePr.Where(w => w.StoreID == idStore).FirstOrDefault();
                            if (lstFactor[grdListProduct.SelectedIndex].SelectedStore != null)
                            {
                                lstFactor[grdListProduct.SelectedIndex].FactorDetail_StoreID = lstFactor[grdListProduct.SelectedIndex].SelectedStore.StoreID;
                                lstFactor[grdListProduct.SelectedIndex].FactorDetail_StoreName = lstFactor[grdListProduct.SelectedIndex].SelectedStore.StoreName;
                                // Once the default store is found in the row's store list, the row
                                // gets its ID and name, and the method calls itself to move on.
                                GoToNextCell();
                            }
                        }
                    }
                    // Reaching the add column appends a row instead of moving.
                    if (grdListProduct.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdListProduct.CurrentCell.Column.DisplayIndex < columnCounts - 1)
                    {
                        // The next column is found by display order, so reordered columns are
                        // still visited left to right in display.
                        int Nextindex = grdListProduct.CurrentCell.Column.DisplayIndex + 1;

                        var column = grdListProduct.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // Collapsed or read-only columns become current without editing, and the
                        // recursion moves past them; if every later column is skipped, it ends at
                        // the last column.
                        if (column.Visibility == Visibility.Collapsed || column.IsReadOnly == true)
                        {
                            grdListProduct.CurrentCell = new DataGridCellInfo(grdListProduct.SelectedItem, column);
                            GoToNextCell();
                        }
                        else
                        {
                            grdListProduct.CurrentCell = new DataGridCellInfo(grdListProduct.SelectedItem, column);
                            grdListProduct.Focus();
                            grdListProduct.BeginEdit();
                        }
                    }
                    else if (grdListProduct.SelectedIndex == grdListProduct.Items.Count - 1)
                    {
                        // At the last column of the last row, focus returns to the first column of
                        // that row without starting an edit.
                        grdListProduct.CurrentCell = new DataGridCellInfo(grdListProduct.SelectedItem, grdListProduct.Columns[0]);
                        grdListProduct.Focus();

                    }
                    else
                    {
                        // Otherwise the next row is selected and editing starts at display index
                        // 2, the same entry column AddNewRow uses.
                        grdListProduct.SelectedIndex += 1;

                        grdListProduct.CurrentCell = new DataGridCellInfo(grdListProduct.SelectedItem, grdListProduct.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdListProduct.Focus();
                        grdListProduct.BeginEdit();
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Appends a blank row that takes the unit list of the current last row and a fresh store
        /// list. It then hides the previous last row's visible flag, rebinds, and starts editing at
        /// display index 2.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                int indexLastSelected = grdListProduct.SelectedIndex;
                ClassFactorDetail add = new ClassFactorDetail();
                {
                    add.visible = Visibility.Visible;
                    add.VisitorList = null;
                }

                // The unit list is copied from the current last row; when that row has none, as
                // after deleting the only row, it is built again from the loaded units.
                add.lstUnit = lstFactor[lstFactor.Count - 1].lstUnit ?? unitMem.Select(u => new ClassFactorDetail.csSelectUnit() { idUnit = u.Unit_ID, unitTitle = u.Unit_Unit }).ToList();
                // Selects the first unit by default; this throws when the unit list is empty, and
                // the row is then not added.
                add.selectUnit = add.lstUnit[0];
                List<ClassFactorDetail.StoreProduct> storeproduct = new List<ClassFactorDetail.StoreProduct>();
                // Option store list for a new row: its product ID is null, so 0 is passed, and the
                // list left in storeproduct becomes the row's store choices.
                this.UserOprionDb.SetUserOptionStor(2, 1, ref storeproduct, add.FactorDetail_ProductID ?? 0);
                add.StroePr = storeproduct;

                lstFactor.Add(add);

                // Requires at least two rows after the Add, which holds as long as
                // UserControl_Loaded or DeleteRow has left one row in place.
                lstFactor[lstFactor.Count - 2].visible = Visibility.Collapsed;


                // Cancels any pending edit, then rebinds so the grid shows the appended row.
                grdListProduct.CancelEdit();
                grdListProduct.ItemsSource = null;
                grdListProduct.ItemsSource = lstFactor;
                // Resets the static count hand-off to 1 for the new row.
                MegdarKala = 1;

                grdListProduct.Focus();
                // Selects the new last row and begins editing its entry column.
                grdListProduct.SelectedIndex = grdListProduct.Items.Count - 1;
                grdListProduct.CurrentCell = new DataGridCellInfo(grdListProduct.SelectedItem, grdListProduct.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                grdListProduct.Focus();
                grdListProduct.BeginEdit();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Steps back one editable column for the Right arrow, skipping collapsed or read-only
        /// columns by calling itself. It never goes left of display index 2 and never changes rows.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdListProduct.SelectedItem != null && grdListProduct.CurrentCell != null)
                {
                    int previousIndex = colTotalAmount.DisplayIndex;
                    int columnCounts = grdListProduct.Columns.Count;


                    // At display index 2 or lower nothing happens, so the first columns cannot be
                    // reached by moving backward.
                    if (grdListProduct.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdListProduct.CurrentCell.Column.DisplayIndex - 1;

                        var column = grdListProduct.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (column.Visibility == Visibility.Collapsed || column.IsReadOnly == true)
                        {
                            grdListProduct.CurrentCell = new DataGridCellInfo(grdListProduct.SelectedItem, column);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdListProduct.CurrentCell = new DataGridCellInfo(grdListProduct.SelectedItem, column);
                            grdListProduct.Focus();
                            grdListProduct.BeginEdit();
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
        /// Keyboard handling for the grid, run in the preview phase so that these keys are handled
        /// before the cell editors see them.
        /// </summary>
        private void grdListProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves forward instead of committing and moving down, which is the grid's
                // default.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Add)
                {
                    // Numpad plus multiplies the fee or total being edited by 1000. Example: 25
                    // becomes 25000. In other columns the key is left to the editor.
                    if (grdListProduct.CurrentCell.Column == colFee)
                    {
                        (grdListProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_Fee = ((grdListProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_Fee) * 1000;
                        ((grdListProduct.CurrentCell.Column.GetCellContent((grdListProduct.CurrentCell.Item)) as TextBox)).SelectionStart = ((grdListProduct.CurrentCell.Column.GetCellContent((grdListProduct.CurrentCell.Item)) as TextBox)).ToString().Length;
                        // Marking the key handled keeps the plus sign out of the text box.
                        e.Handled = true;

                    }
                    else if (grdListProduct.CurrentCell.Column == colTotalAmount)
                    {
                        (grdListProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_TotalAmount = ((grdListProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_TotalAmount) * 1000;
                        ((grdListProduct.CurrentCell.Column.GetCellContent((grdListProduct.CurrentCell.Item)) as TextBox)).SelectionStart = ((grdListProduct.CurrentCell.Column.GetCellContent((grdListProduct.CurrentCell.Item)) as TextBox)).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Left)
                {
                    // Left moves forward and Right moves back, the reverse of the arrow
                    // directions.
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
                    // Insert appends a row without marking the key handled.
                    AddNewRow();
                }
                else if (e.Key == Key.Delete)
                {
                    // Delete removes the row only when BeginEdit returns false; otherwise the key
                    // is left unhandled and goes on to the edit.
                    var curselection = grdListProduct.BeginEdit();
                    if (curselection == false)
                    {
                        DeleteRow();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Escape)
                {
                    // Escape drops the trailing row only when it has no product code and is not
                    // the only row.
                    if (lstFactor[grdListProduct.Items.Count - 1].FactorDetail_ProductCode == null && grdListProduct.Items.Count > 1)
                    {
                        try
                        {
                            lstFactor.Remove(lstFactor[grdListProduct.Items.Count - 1]);
                            lstFactor[grdListProduct.Items.Count - 1].visible = Visibility.Visible;

                            // The pending edit is cancelled, then committed, and the grid is
                            // rebound to the shorter list.
                            grdListProduct.CancelEdit();
                            grdListProduct.CommitEdit();
                            grdListProduct.ItemsSource = null;
                            grdListProduct.ItemsSource = lstFactor;
                            e.Handled = true;
                        }
                        catch (Exception ex)
                        {

                            ClassExceptions.exeption(ex, "");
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
        #region list
        /// <summary>
        /// IDs of products created during btnSave_Click, in the order they were saved.
        /// </summary>
        public List<int> lstProductID = new List<int>();

        #endregion
        #region fuction
        /// <summary>
        /// Used only to call CalcForFactor on rows; its own field values are not read here.
        /// </summary>
        ClassFactorDetail fdClass = new ClassFactorDetail();
        /// <summary>
        /// The unit text applied in unit_Closing when it is not empty.
        /// </summary>
        string unit = "";
        #endregion
        #region Classes
        /// <summary>
        /// The kind passed to CalcForFactor; the unit drop-down handler passes AvarezPer.
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1,
            DisAmount1 = 2,
            DisPer2 = 3,
            DisAmount2 = 4,
            AvarezPer = 5,
            AvarezAmount = 6,
            TaxPer = 7,
            TaxAmount = 8,
        }


        #endregion
        /// <summary>
        /// Source of the per-product fee limit used when option 417 is on.
        /// </summary>
        GetFactorForLoad LoadFactorItem = new GetFactorForLoad();
        private void cmbParentCodeCommodity_DropDownClosed(object sender, EventArgs e)
        {

        }
        private void cmbnext_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Produces the commodity code for each new product in btnSave_Click.
        /// </summary>
        ProductOperationSaveAndLoad LoadOperation = new ProductOperationSaveAndLoad();
        /// <summary>
        /// Supplies each row's store choices and the option 415 default store; this is a different
        /// ClassUserOptions from the one used for options 401 and 417.
        /// </summary>
        DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();
        /// <summary>
        /// Saves in three stages: every row must have a store, each new named row gets a product
        /// record, then the full list goes to SaveBeginingDocumentProduct. The control closes only
        /// when that call returns true.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new list holding the same row objects, so IDs set during the save are also
                // seen by the grid rows.
                lstProduct = ((grdListProduct.ItemsSource as List<ClassFactorDetail>)).ToList();

                // A missing store on any row stops the save before any product is created.
                foreach (Object item in grdListProduct.Items)
                {
                    if(((item as ClassFactorDetail).FactorDetail_StoreID == null) || ((item as ClassFactorDetail).FactorDetail_StoreID == 0))
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectStorage", "در تمامی ردیفها باید انبار انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        return;
                    }
                }

                foreach (ClassFactorDetail item in lstProduct)
                {
                    // Rows with no name, or that already hold a product ID from an earlier save
                    // attempt, create no product, but they stay in lstProduct and are still passed
                    // to SaveBeginingDocumentProduct below with whatever product ID they already had.
                    if (item.FactorDetail_ProductName != null && item.FactorDetail_ProductName != "" && !(item.FactorDetail_ProductID > 0))
                    {
                        // The parent code stays "0" unless a parent other than the first entry is
                        // chosen in cmbParentCodeCommodity; then the code of the product selected
                        // in ucProductParent is used.
                        string vaelude = "0";
                        if (cmbParentCodeCommodity.SelectedIndex > 0)
                            vaelude = ((ucProductParent.SelectedProduct as SharedDLL.fld_ControlClass.csProduct).Product_Code).ToString();
                        // With a parent, the result is joined to the parent code as text. Example:
                        // parent 12 and result "3" give "123", which is then parsed as 123.
                        string valueCodeCommodity = LoadOperation.CalcuteCommodityCode(vaelude);
                        valueCodeCommodity = vaelude == "0" ? valueCodeCommodity.ToString() : (vaelude).ToString() + valueCodeCommodity.ToString();


                        // The record takes the row's first unit, name and fee. The row's total,
                        // displayed count, store ID and store name are stored in the product
                        // fields shown.
                        AccountingDataContext.Product pro = new Product()
                        {
                            Product_Company_ID = 1,
                            Product_GroupID = null,
                            Product_USID = DataBase.ClassDataBaseGartevel7.USID,
                            Product_UnitFirst_ID = item.selectUnit.idUnit,
                            Product_UnitSecond = null,
                            Product_UnitThird = null,
                            Product_SizeFirstID = null,
                            Product_SizeSecondID = null,
                            Product_SizeThirdID = null,
                            Product_Name = item.FactorDetail_ProductName,
                            Product_RatioSecondTofirst = null,
                            Product_RatioThirdToSecond = null,
                            Product_Code = Convert.ToInt64(valueCodeCommodity),
                            Product_ParentCode = Convert.ToInt64(vaelude),
                            Product_DuesPercent = null,
                            Product_TaxPercent = null,
                            Product_PrimerySerial = "",
                            Product_PrimeryFiSale = item.FactorDetail_Fee,
                            Product_VisitorPercent = Convert.ToDouble(item.FactorDetail_TotalAmount),
                            Product_MinOrderPoint = Convert.ToDouble(item.DisplayCount),
                            Product_MaxOrderPoint = null,
                            Product_DefaultUnitShow = -1,
                            Product_GuaranteeDuration = item.SelectedStore.StoreID,
                            Product_LatinName = item.SelectedStore.StoreName,
                            Product_ShortName = "",
                            Product_Type = 41,
                            Product_MarkTitle = "",
                            Product_MinDegree = null,
                            Product_MaxDegree = null,
                            Product_Visit = null,
                            Product_KeepDescription = "",
                            Product_Description = "",
                            Product_DateSet = DateTime.Now
                        };
                        // A failing save or conversion jumps to the catch; products created
                        // earlier in the loop keep their IDs on their rows and in lstProductID.
                        int idpro = new InsertEditProduct().SaveProductProfile(pro, null, null, null, null, null, null, null, null);
                        lstProductID.Add(idpro);
                        item.FactorDetail_ProductID = idpro;
                    }
                }
                // When this returns false, no message is shown and the control stays open with the
                // new product IDs kept on the rows.
                bool res = new InsertEditDeleteBeginingDocument().SaveBeginingDocumentProduct(lstProduct);
                if (res)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    // Closes this control through the main window after the success message.
                    Classes.StaticVariable.mainWindows.closeWin(this, true);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closes the control without saving; rows and products created by an earlier failed save
        /// are left as they are.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Classes.StaticVariable.mainWindows.closeWin(this,true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Seeds the grid with one row that lists every loaded unit, with the first one selected,
        /// and holds the option store list. AddNewRow later copies this row's unit list.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded once; AddNewRow uses it again when the last row has no unit list.
                unitMem = reposit.GetUnit();
                shortcutKey();

                ClassFactorDetail add = new ClassFactorDetail();

                add.lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                foreach (var item in unitMem)
                {
                    add.lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = item.Unit_ID, unitTitle = item.Unit_Unit });
                }
                List<ClassFactorDetail.StoreProduct> listStore = new List<ClassFactorDetail.StoreProduct>();
                this.UserOprionDb.SetUserOptionStor(2, 1, ref listStore, add.FactorDetail_ProductID ?? 0);
                add.StroePr = listStore;
                // Throws when no units are loaded; the catch then leaves the grid unbound and
                // lstFactor without a row.
                add.selectUnit = add.lstUnit[0];
                lstFactor.Add(add);
                // Binds the same list instance that all later handlers change in place.
                grdListProduct.ItemsSource = lstFactor;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps control-wide shortcuts to Save and Close. Because the preview event tunnels from
        /// the control down to the grid, this handler runs before the grid's own key handling.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets the shared KeyOperation, which the switch reads straight away; other
                // operations are ignored.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Save:
                        this.btnSave_Click(sender, e);
                        break;
                    case KeyOperationM.CloseForm:
                        this.btnCancel_Click(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
