/*
 * Fills factor lines in grdFactorSale when a product has been picked into ProductSearch, and keeps
 * column editability and the store choice in step with the selected line. productFillInlist either
 * merges the product into an existing line by adding one unit and recomputing that line's
 * discounts, tax, dues and total, or writes the product into the line at the grid's selected
 * index, resolving visitor percent, buy prices, units, fee and store content. Both paths rebind
 * the grid to lstfactor, the list every handler here reads and writes by the grid's SelectedIndex.
 * Lines whose ReferFactoDetailID is 42 to 45 get restricted editing, both when filled and when
 * selected.
 */
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditPishFactor.xaml
    /// </summary>
    public partial class ucEditPishFactor : UserControl
    {
        /// <summary>
        /// Returns false only when the product was merged into an existing line. It returns true
        /// otherwise, including when Product_ID is not positive and when an exception was caught
        /// and logged.
        /// </summary>
        private bool productFillInlist()
        {
            try
            {
                if (ProductSearch.Product_ID > 0)
                {
                    //اگر نام کالا قبللا در فاکتور وجود داشت با افزودن کالا تعداد محصول افزایش پیدا کند
                    if (lstfactor.Any(a => a.FactorDetail_ProductID == ProductSearch.Product_ID) && isSumProductWithSameName)
                    {
                        // The first line with this product ID is the one that gets the extra unit.
                        // Any later duplicates are left unchanged.
                        ClassFactorDetail factorDetail = lstfactor.Where(a => a.FactorDetail_ProductID == ProductSearch.Product_ID).FirstOrDefault();

                        factorDetail.DisplayCount = lstfactor.Where(a => a.FactorDetail_ProductID == ProductSearch.Product_ID).FirstOrDefault().DisplayCount + 1;
                        factorDetail.FactorDetail_Count = factorDetail.DisplayCount;

                        // A second count of zero stays zero; a non-zero second count also grows by
                        // one.
                        if (factorDetail.FactorDetail_Count2 != 0)
                            factorDetail.FactorDetail_Count2 = lstfactor.Where(a => a.FactorDetail_ProductID == ProductSearch.Product_ID).FirstOrDefault().FactorDetail_Count2 + 1;

                        // For type 42 the fee is a percentage of the other lines. The line's own
                        // total is zeroed first so that it is left out of the sum.
                        if (factorDetail.FactorDetail_ReferFactoDetailID == 42)
                        {
                            factorDetail.FactorDetail_Count = factorDetail.DisplayCount;
                            decimal p = 0;
                            factorDetail.FactorDetail_TotalAmount = 0;
                            foreach (var item in grdFactorSale.Items)
                            {
                                p += (item as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;

                            }
                            // DisplayCount acts as the percent here. For example, a count of 5
                            // with other lines totalling 2000 gives a fee of 5 * 2000 / 100 = 100.
                            factorDetail.FactorDetail_Fee = ((factorDetail.DisplayCount) * p) / 100;
                            factorDetail.FactorDetail_TotalAmount = -factorDetail.FactorDetail_Fee;

                        }
                        // Gross before discounts; every amount below is derived from it. For
                        // example, 3 units at a fee of 100 give 300.
                        decimal decTotalFee = factorDetail.DisplayCount * Convert.ToDecimal(factorDetail.FactorDetail_Fee);
                        // A positive customer discount replaces the line's own first discount
                        // percent; otherwise the line keeps its percent.
                        factorDetail.FactorDetail_DiscountPercent = IsDiscountCustomer > 0 ? IsDiscountCustomer : factorDetail.FactorDetail_DiscountPercent;
                        factorDetail.FactorDetail_DiscountAmount = (decTotalFee * Convert.ToDecimal(factorDetail.FactorDetail_DiscountPercent)) / 100;

                        // Option 401 makes the second discount apply to the amount left after the
                        // first. For example, on 1000 with 10% and then 5%, the second discount is
                        // 45 with the option and 50 without it.
                        if ((new ClassUserOptions().CheckOption_BooleanValue(401, null)) == true)
                        {
                            factorDetail.FactorDetail_DiscountAmount2 = ((decTotalFee - factorDetail.FactorDetail_DiscountAmount) * Convert.ToDecimal(factorDetail.FactorDetail_DiscountPercent2)) / 100;
                        }
                        else
                        {
                            factorDetail.FactorDetail_DiscountAmount2 = (decTotalFee * Convert.ToDecimal(factorDetail.FactorDetail_DiscountPercent2)) / 100;
                        }

                        // Buy prices are refreshed only when they are not hidden and option 456 is
                        // set.
                        if (!this.isDontShowBuyPrice)
                        {
                            if (new ClassUserOptions().CheckOption_BooleanValue(456, null))
                            {

                                factorDetail.AVGBuyProductFee = ProductSearch.Product_AvgFeeBuy != null ? Convert.ToDecimal(ProductSearch.Product_AvgFeeBuy) : 0;
                                factorDetail.LastBuyProductFee = ProductSearch.Product_LastFeeBuy != null ? Convert.ToDecimal(ProductSearch.Product_LastFeeBuy) : 0;
                            }

                        }

                        // Dealer, tax and visitor amounts are all taken on the net after both
                        // discounts. Of these, only tax enters the total below.
                        factorDetail.FactorDetail_DealerAmount = ((decTotalFee - (factorDetail.FactorDetail_DiscountAmount + factorDetail.FactorDetail_DiscountAmount2)) * Convert.ToDecimal(factorDetail.FactorDetail_DealerPercent)) / 100;
                        factorDetail.FactorDetail_TaxAmount = ((decTotalFee - (factorDetail.FactorDetail_DiscountAmount + factorDetail.FactorDetail_DiscountAmount2)) * Convert.ToDecimal(factorDetail.FactorDetail_TaxPercent)) / 100;
                        factorDetail.FactorDetail_VisitorAmount = ((decTotalFee - (factorDetail.FactorDetail_DiscountAmount + factorDetail.FactorDetail_DiscountAmount2)) * Convert.ToDecimal(factorDetail.FactorDetail_VisitorPercent)) / 100;
                        // FactorDetail_DuesAmount is recalculated before the total reads it, so
                        // the total uses the dues for the new count. For example, going from 2 to
                        // 3 units at a fee of 100 with 10% dues, the net is 300 and the dues added
                        // are 30.
                        factorDetail.FactorDetail_DuesAmount = ((decTotalFee - (factorDetail.FactorDetail_DiscountAmount + factorDetail.FactorDetail_DiscountAmount2)) * Convert.ToDecimal(factorDetail.FactorDetail_DuesPercent)) / 100;
                        // Total = net after both discounts + tax + dues. Dealer and visitor
                        // amounts are not added.
                        factorDetail.FactorDetail_TotalAmount = (decTotalFee - (factorDetail.FactorDetail_DiscountAmount + factorDetail.FactorDetail_DiscountAmount2) + factorDetail.FactorDetail_TaxAmount + factorDetail.FactorDetail_DuesAmount);

                        factorDetail.GrossAmount = factorDetail.DisplayCount * factorDetail.FactorDetail_Fee;
                        // Any pending cell edit is cancelled before ItemsSource is reset, because
                        // the grid cannot be rebound while an edit is open.
                        grdFactorSale.CancelEdit();
                        // The current cell's row is captured before rebinding. Its barcode is
                        // cleared because the product was merged elsewhere rather than placed in
                        // that row.
                        ClassFactorDetail currentDetail = grdFactorSale.CurrentCell.Item as ClassFactorDetail;
                        grdFactorSale.ItemsSource = null;
                        grdFactorSale.ItemsSource = lstfactor;
                        currentDetail.Barcode = "";
                        // After a merge the last row is selected, which is normally the empty row
                        // for the next entry.
                        grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                        CalcuteAmount();
                        return false;
                    }

                    // Only the index equal to the grid's SelectedIndex is changed, so the product
                    // is written into the selected line.
                    for (int i = 0; i < lstfactor.Count; i++)
                    {
                        if (grdFactorSale.SelectedIndex == i)
                        {
                            lstfactor[i].FactorDetail_ProductID = ProductSearch.Product_ID;
                            lstfactor[i].FactorDetail_ProductName = ProductSearch.Product_Name;
                            lstfactor[i].FactorDetail_ProductCode = ProductSearch.Product_Code;
                            lstfactor[i].FactorDetail_ReferFactoDetailID = ProductSearch.Product_Type;

                            // The visitor percent is looked up only while one of the visitor
                            // columns is visible.
                            if (colVisitorAmount.Visibility == Visibility.Visible || colVisitorPer.Visibility == Visibility.Visible)
                            {
                                using (AccountingDataContextDataContext accounting = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                                {

                                    int idVis = 0;
                                    // idVis stays 0 when no visitor is selected or its Tag does
                                    // not parse as an integer.
                                    int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out idVis);

                                    double? VisPer = (from cusPer in accounting.VisitorProductPercents
                                                      where cusPer.VisitorProductPercent_ProductID == lstfactor[i].FactorDetail_ProductID &&
                                                      cusPer.VisitorProductPercent_VisitorID == idVis
                                                      select cusPer.VisitorProductPercent_Percent).FirstOrDefault();

                                    // With no visitor selected, the line keeps its existing
                                    // visitor percent. Otherwise the visitor's own percent for
                                    // this product wins, then the product's default, then 0.
                                    if (idVis > 0)
                                    {
                                        if (VisPer != null)
                                            lstfactor[i].FactorDetail_VisitorPercent = VisPer != null ? (double)VisPer : 0;
                                        else
                                            lstfactor[i].FactorDetail_VisitorPercent = ProductSearch.Product_VisitorPercent != null ? Convert.ToDouble(ProductSearch.Product_VisitorPercent) : 0;
                                    }
                                }
                            }
                            // User 1 keeps the current isDontShowBuyPrice; any other user reloads
                            // it from option 420 before the check below.
                            if (SharedClassStatic.USID != 1)
                                isDontShowBuyPrice = new DataBase.Class.ClassUserOptions().CheckOption_BooleanValue(420, null);

                            // Unlike the merge path, buy prices are filled here when they are
                            // shown or when option 456 is set.
                            if (isDontShowBuyPrice == false || new ClassUserOptions().CheckOption_BooleanValue(456, null))
                            {
                                lstfactor[i].AVGBuyProductFee = ProductSearch.Product_AvgFeeBuy != null ? Convert.ToDecimal(ProductSearch.Product_AvgFeeBuy) : 0;
                                lstfactor[i].LastBuyProductFee = ProductSearch.Product_LastFeeBuy != null ? Convert.ToDecimal(ProductSearch.Product_LastFeeBuy) : 0;
                            }

                            // Ordinary lines start at one unit; types 42 to 45 start at zero so
                            // that the count is entered by hand.
                            lstfactor[i].FactorDetail_Count = 1;
                            if (lstfactor[i].FactorDetail_ReferFactoDetailID == 42
                                || lstfactor[i].FactorDetail_ReferFactoDetailID == 43
                                || lstfactor[i].FactorDetail_ReferFactoDetailID == 44
                                || lstfactor[i].FactorDetail_ReferFactoDetailID == 45)
                            {
                                lstfactor[i].FactorDetail_Count = 0;

                                // The break at the end of the body means only the first column of
                                // the collection is visited.
                                foreach (var item in grdFactorSale.Columns)
                                {
                                    if (!(item == colDesc && item == colAdd && item == colRow && item == colPrName && item == colPrCode && item == colPrCount && item == colFee) || item != colTotalAmount)
                                    {
                                        item.IsReadOnly = true;
                                    }
                                    if (item == colPrCount)
                                    {
                                        int index = item.DisplayIndex;
                                        // The display index is captured, and the focus change is
                                        // queued on the dispatcher so it runs after the current
                                        // work finishes.
                                        Dispatcher.BeginInvoke(new Action(() =>
                                         {
                                             grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                                             grdFactorSale.Focus();
                                             grdFactorSale.BeginEdit();
                                         }));
                                    }
                                    break;
                                }
                            }

                            // unit first takes the line's existing unit and is replaced below when
                            // a unit can be selected.
                            unit = lstfactor[i].FactorDetail_Unit;
                            // A missing ratio defaults to 1, meaning no conversion between units.
                            lstfactor[i].RatioSecondTofirst = ProductSearch.Product_RatioSecondTofirst != null ? Convert.ToDouble(ProductSearch.Product_RatioSecondTofirst) : 1;
                            lstfactor[i].RatioThirdToSecond = ProductSearch.Product_RatioThirdToSecond != null ? Convert.ToDouble(ProductSearch.Product_RatioThirdToSecond) : 1;
                            // A unit ID of 0 marks a unit the product does not have; such units
                            // are skipped when lstUnit is built.
                            lstfactor[i].unit1 = ProductSearch.Product_UnitFirst_ID != null ? Convert.ToInt32(ProductSearch.Product_UnitFirst_ID) : 0;
                            lstfactor[i].unit2 = ProductSearch.Product_UnitSecond != null ? Convert.ToInt32(ProductSearch.Product_UnitSecond) : 0;
                            lstfactor[i].unit3 = ProductSearch.Product_UnitThird != null ? Convert.ToInt32(ProductSearch.Product_UnitThird) : 0;



                            lstfactor[i].FactorDetail_ProductID = ProductSearch.Product_ID; //کد کالا
                            lstfactor[i].SerialPrimery = ProductSearch.Product_PrimerySerial;



                            // A fee is fetched only when the line has none and it is the last row.
                            // An existing fee is kept, and other rows keep their fee even when it
                            // is 0.
                            if (lstfactor[i].FactorDetail_Fee == 0 && i == lstfactor.Count - 1)
                            {
                                lstfactor[i].FactorDetail_Fee = LoadFactorItem.GetProductFeeAmount(CustomerFrm.CustomerCode.Customer_ID, ReferFactor, ProductSearch) ?? 0;
                            }
                            // The unit list is rebuilt in first, second, third order, skipping
                            // missing units, with titles taken from the control's lstUnit.
                            lstfactor[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                            if (lstfactor[i].unit1 != 0)
                                lstfactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                                {
                                    idUnit = lstfactor[i].unit1,
                                    unitTitle = lstUnit.Where(w => w.Unit_ID == lstfactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            if (lstfactor[i].unit2 != 0)
                                lstfactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                                {
                                    idUnit = lstfactor[i].unit2,
                                    unitTitle = lstUnit.Where(w => w.Unit_ID == lstfactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            if (lstfactor[i].unit3 != 0)
                                lstfactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                                {
                                    idUnit = lstfactor[i].unit3,
                                    unitTitle = lstUnit.Where(w => w.Unit_ID == lstfactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                                });

                            // Product_DefaultUnitShow is a zero-based index into the rebuilt list,
                            // used only when it is in range. For example, with only units 1 and 3
                            // present the list has two entries, so a default of 2 falls through to
                            // the else branch.
                            if (ProductSearch.Product_DefaultUnitShow != null && ProductSearch.Product_DefaultUnitShow != -1 && lstfactor[i].lstUnit.Count > (int)ProductSearch.Product_DefaultUnitShow)
                            {
                                lstfactor[i].selectUnit = lstfactor[i].lstUnit[(int)ProductSearch.Product_DefaultUnitShow];
                            }
                            else
                            {
                                // The fallback picks the last unit in the list, which is the
                                // highest unit the product has.
                                if (lstfactor[i].unit3 != 0)
                                    lstfactor[i].selectUnit = lstfactor[i].lstUnit[lstfactor[i].lstUnit.Count - 1];
                                else if (lstfactor[i].unit2 != 0)
                                    lstfactor[i].selectUnit = lstfactor[i].lstUnit[lstfactor[i].lstUnit.Count - 1];
                                else if (lstfactor[i].unit1 != 0)
                                    lstfactor[i].selectUnit = lstfactor[i].lstUnit[0];
                            }


                            // If unit1, unit2 and unit3 are all zero, selectUnit is never
                            // assigned and unit keeps the line's own unit.
                            if (lstfactor[i].selectUnit != null)
                                unit = lstfactor[i].selectUnit.unitTitle;

                            // Store content is loaded for the product ID, or for 0 when the ID is
                            // null.
                            lstfactor[i].StroePr = LoadFactorItem.GetStroeProductContent(lstfactor[i].FactorDetail_ProductID ?? 0);


                            // Total is count times fee, so types 42 to 45 start with a total of 0.
                            lstfactor[i].FactorDetail_TotalAmount = lstfactor[i].FactorDetail_Count * lstfactor[i].FactorDetail_Fee;
                            // select holds the filled row's index so it can be reselected after
                            // rebinding.
                            select = grdFactorSale.SelectedIndex;
                        }
                    }
                    // The layout is updated before ItemsSource is reassigned, so the grid picks up
                    // the changed line values.
                    UpdateLayoutDataGrid();
                    grdFactorSale.ItemsSource = lstfactor;
                    grdFactorSale.SelectedIndex = select;
                    // Editing of the count cell is queued on the dispatcher so that it runs after
                    // the rebind has regenerated the rows.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, colPrCount);
                        grdFactorSale.Focus();
                        grdFactorSale.BeginEdit();
                    }));
                    // SelectedIndex is set again after queuing, so the queued edit targets the
                    // filled row.
                    grdFactorSale.SelectedIndex = select;
                }
                // ProductSearch is cleared so that a later call does not reuse it. The merge path
                // returns before reaching this line.
                ProductSearch = null;
            }

            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller still receives true.
                ClassExceptions.exeption(ex, "");
            }
            return true;
        }
        
        /// <summary>
        /// The storage combo opens its list as soon as it loads, so a store can be chosen at once.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// Focuses the store list, may hide its stock column, and preselects the store already set
        /// on the selected factor line.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            // The stock-count column is removed only when the list has items, an option detail
            // with code 1 exists, and ReferFactor is 2, 32, 40 or 46.
            if ((sender as ListView).Items.Count > 0)
                if (SharedClassStatic.lstUserOptionDetail.Where(w => w.UserOptionDetail_Code == 1).FirstOrDefault() != null && (!(ReferFactor != 32 && ReferFactor != 2 && ReferFactor != 46) || ReferFactor == 40))
                {
                    GridViewColumnCollection gridViewColumnCollection = ((sender as ListView).View as GridView).Columns;
                    gridViewColumnCollection.Remove(gridViewColumnCollection.Where(w => w.Header.ToString() == "موجودی کالا").FirstOrDefault());

                }


            // Setting SelectedItem raises lsvStore_SelectionChanged_1, which writes the same store
            // back to the line. If several entries match, the last one stays selected.
            foreach (var item in (sender as ListView).Items)
            {
                if ((item as ClassFactorDetail.StoreProduct).StoreID == (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_StoreID)
                    (sender as ListView).SelectedItem = item;
            }

        }

        /// <summary>
        /// Copies the chosen store's ID and name into the factor line at the grid's selected index.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ListView).SelectedIndex > -1)
            {
                for (int i = 0; i < lstfactor.Count; i++)
                {
                    if (grdFactorSale.SelectedIndex == i)
                    {
                        lstfactor[i].FactorDetail_StoreID = (sender as ListView).SelectedItem != null ? (int?)((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID : null;
                        lstfactor[i].FactorDetail_StoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                    }
                }
            }
        }
        /// <summary>
        /// Delegates directly to LoadComboVisitor.
        /// </summary>
        void LoadVisitor()
        {
            LoadComboVisitor();
        }
        /// <summary>
        /// Read-only state belongs to columns, not rows, so it is reset every time the selection
        /// moves to a different line.
        /// </summary>
        private void grdFactorSale_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (grdFactorSale.SelectedItem != null)
                {
                    // For types 42 to 45, only description, add, row, product name, product code,
                    // count and fee stay editable.
                    if ((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42
                       || (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43
                       || (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44
                       || (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45)
                    {
                        foreach (var item in grdFactorSale.Columns)
                        {
                            if (item != colDesc && item != colAdd && item != colRow && item != colPrName && item != colPrCode && item != colPrCount && item != colFee)
                            {
                                item.IsReadOnly = true;
                            }
                        }
                    }
                    else
                    {
                        // For every other line, all columns are unlocked except average and last
                        // buy fee, which are always read-only.
                        foreach (var item in grdFactorSale.Columns)
                        {
                            if (item == colAvgFeeBuy || item == colLastFeeBuy)
                            {
                                item.IsReadOnly = true;
                            }
                            else
                            {
                                if (item.IsReadOnly == true)
                                    item.IsReadOnly = false;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while switching column states are logged, and the selection change still
                // goes through.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
