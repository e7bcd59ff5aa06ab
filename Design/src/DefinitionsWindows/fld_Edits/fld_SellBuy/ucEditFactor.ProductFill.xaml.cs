/*
 * Fills the selected invoice grid row from the product picked in ProductSearch, and handles the
 * store picker and visitor combo that feed the same rows. productFillInlist writes several things
 * into the lstfactor entry at grdFactorSale's selected index: product fields, a visitor percent, a
 * unit-scaled fee, the unit list and per-store entries. It then rebinds the grid, queues focus on
 * the quantity cell and clears ProductSearch. The store list view marks the store already set on
 * the selected row and writes a new pick back to that row. LoadComboVisitor builds cmbVisitor,
 * whose selected item's Tag productFillInlist parses as the visitor id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AccountingDataContext;
using DataBase.GetFromDatabase;
using System.Windows.Media.Animation;
using System.Data.Linq;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Newtonsoft.Json;
using DataBase.Class;
using System.Windows.Threading;
using System.Data.OleDb;
using System.Collections.Concurrent;
using Control = System.Windows.Controls.Control;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactor.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Runs only when ProductSearch holds a product with a positive id. The loop visits every
        /// row but acts only on the one whose index equals grdFactorSale.SelectedIndex, so with no
        /// selection (-1) no row changes, though the grid is still rebound. Any exception goes to
        /// ClassExceptions.exeption and is not rethrown, so a failure midway leaves the row partly
        /// filled.
        /// </summary>
        private void productFillInlist()
        {
            // Receives the detail id from the fee lookups below as an out argument.
            FactorDetail itemid = null;
            try
            {
                if (ProductSearch.Product_ID > 0)
                {
                    if (ProductSearch != null)
                    {
                        for (int i = 0; i < lstfactor.Count; i++)
                            if (grdFactorSale.SelectedIndex == i)
                            {
                                // The product id, name, code and type are copied onto the row; the
                                // type then picks the special cases below.
                                lstfactor[i].FactorDetail_ProductID = ProductSearch.Product_ID;
                                lstfactor[i].FactorDetail_ProductName = ProductSearch.Product_Name;
                                lstfactor[i].FactorDetail_ProductCode = ProductSearch.Product_Code;
                                lstfactor[i].FactorDetail_ReferFactoDetailID = ProductSearch.Product_Type;
                                // A missing minimum becomes 0.
                                lstfactor[i].FactorDetail_ProductMinimumValue = ProductSearch.minimumValue ?? 0;
                                lstfactor[i].FactorDetail_ProductPacking = ProductSearch.product_Packing;
                                lstfactor[i].FactorDetail_ProductPacking3Unit = ProductSearch.Product_Packing3Unit;
                                lstfactor[i].FactorDetail_ProductPacking_unit1_str = ProductSearch.Product_Packing_unit1_str;
                                lstfactor[i].FactorDetail_ProductPacking_unit2_str = ProductSearch.Product_Packing_unit2_str;
                                // Keeps a quantity the user already typed; a zero or negative
                                // count becomes 1 so the total below is not zero.
                                lstfactor[i].FactorDetail_Count = lstfactor[i].FactorDetail_Count > 0 ? lstfactor[i].FactorDetail_Count : 1;

                                #region Product_VisitorPercent
                                // The visitor share is looked up only when one of the visitor
                                // columns is shown.
                                if (colVisitorAmount.Visibility == Visibility.Visible ||
                                    colVisitorPer.Visibility == Visibility.Visible)
                                {
                                    // A data context is opened for this lookup and disposed when
                                    // the using block ends.
                                    using (AccountingDataContextDataContext db =
                                        new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                                    {
                                        int idVis = 0;
                                        // The company entry, which LoadComboVisitor adds without a
                                        // Tag, and any non-numeric Tag both parse to 0.
                                        int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out idVis);
                                        // Takes the percent stored for this product and visitor
                                        // pair; FirstOrDefault yields null when there is none.
                                        var detailPercent = db.VisitorProductPercents
                                            .Where(a =>
                                                a.VisitorProductPercent_ProductID ==
                                                lstfactor[i].FactorDetail_ProductID
                                                && a.VisitorProductPercent_VisitorID == idVis)
                                            .Select(a => a.VisitorProductPercent_Percent).FirstOrDefault();

                                        // With visitor id 0 the row's existing percent is left
                                        // unchanged; otherwise a per-visitor percent wins over the
                                        // product's default percent.
                                        if (idVis > 0)
                                        {
                                            if (detailPercent.HasValue)
                                                lstfactor[i].FactorDetail_VisitorPercent =
                                                    Convert.ToDouble(detailPercent);
                                            else
                                                lstfactor[i].FactorDetail_VisitorPercent =
                                                    Convert.ToDouble(ProductSearch.Product_VisitorPercent);
                                        }
                                    }
                                }
                                #endregion

                                // For product types 42, 43 and 44 the quantity is forced to 1 and
                                // most columns are locked; nothing in this method makes them
                                // editable again.
                                if (lstfactor[i].FactorDetail_ReferFactoDetailID == 42 ||
                                    lstfactor[i].FactorDetail_ReferFactoDetailID == 43 ||
                                    lstfactor[i].FactorDetail_ReferFactoDetailID == 44)
                                {
                                    lstfactor[i].FactorDetail_Count = 1;
                                    foreach (var items in grdFactorSale.Columns)
                                    {
                                        // Columns named in this condition stay editable; every
                                        // other grid column becomes read-only.
                                        if (items != colDesc
                                            && items != colAdd
                                            && items != colRow
                                            && items != colPrName
                                            && items != colPrCode
                                            && items != colPrCount
                                            && items != colFee
                                            && items != colTotalAmount
                                            )
                                        {
                                            items.IsReadOnly = true;
                                        }

                                        if (items == colPrCount)
                                        {
                                            // The display index is captured now, and the cell is
                                            // set through the dispatcher so it runs after the
                                            // current update, when the grid can take focus and
                                            // start editing.
                                            int index = items.DisplayIndex;
                                            this.Dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                grdFactorSale.CurrentCell =
                                                    new DataGridCellInfo(grdFactorSale.SelectedItem,
                                                        grdFactorSale.Columns.Where(w => w.DisplayIndex == index)
                                                            .FirstOrDefault());
                                                grdFactorSale.Focus();
                                                grdFactorSale.BeginEdit();
                                            }));
                                        }
                                    }
                                }

                                // Stays 0 when no fee source below yields a value on the customer
                                // path.
                                decimal fee = 0;
                                // Buy fees are copied only for user id 1, or when option 420 is
                                // off, or when option 456 is on; otherwise the row keeps its
                                // earlier AVGBuyProductFee and LastBuyProductFee.
                                if (SharedDLL.SharedClassStatic.USID == 1 ||
                                    new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(420) == false ||
                                    new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(456) == true)
                                {
                                    lstfactor[i].AVGBuyProductFee = ProductSearch.Product_AvgFeeBuy ?? 0;
                                    lstfactor[i].LastBuyProductFee = ProductSearch.Product_LastFeeBuy ?? 0;
                                }

                                // A null default unit is treated as 0, which picks the widest
                                // scaling below.
                                int DfUnitShow = ProductSearch.Product_DefaultUnitShow ?? 0;
                                // A missing or zero ratio becomes 1, so the fee multiplication
                                // never scales a price to 0.
                                double RatioSecondTofirst = (double)((ProductSearch.Product_RatioSecondTofirst == null ||
                                                                     ProductSearch.Product_RatioSecondTofirst.Value ==
                                                                     0)
                                    ? 1
                                    : ProductSearch.Product_RatioSecondTofirst.Value);
                                double RatioThirdToSecond = (double)((ProductSearch.Product_RatioThirdToSecond == null ||
                                                                     ProductSearch.Product_RatioThirdToSecond.Value ==
                                                                     0)
                                    ? 1
                                    : ProductSearch.Product_RatioThirdToSecond.Value);

                                // With a customer picked, option 411 decides whether a fee from
                                // this customer's earlier details is tried before the general one.
                                // Without a customer, the product's base sale fee is the last
                                // fallback.
                                if (CustomerFrm.CustomerCode != null)
                                {
                                    decimal? fee2 = null;
                                    bool hasOption = new ClassUserOptions().CheckOption_BooleanValue(411);
                                    if (hasOption)
                                    {
                                        fee2 = LoadFactorItem
                                            .GetFeeAmountFromFactorDetailWithCustomer(ReferFactor,
                                                ProductSearch.Product_ID,
                                                CustomerFrm.CustomerCode.Customer_ID,
                                                out itemid);
                                    }

                                    if (fee2 != null)
                                    {
                                        // The stored fee is scaled by the default unit: 1
                                        // multiplies by RatioThirdToSecond, 0 by both ratios,
                                        // anything else by 1. Example: ratios 12 (second to first)
                                        // and 10 (third to second), DfUnitShow 0 and a stored fee
                                        // of 5 give 10 × 12 × 5 = 600.
                                        fee =
                                            (decimal)(DfUnitShow == 1 ? RatioThirdToSecond :
                                                DfUnitShow == 0 ? RatioThirdToSecond * RatioSecondTofirst :
                                                1) * (decimal)fee2;
                                    }
                                    else
                                    {
                                        // Falls back to the general detail fee; if that is also
                                        // null, fee stays 0.
                                        decimal? fee3 =
                                            LoadFactorItem
                                                .GetFeeAmountFromFactorDetail(ReferFactor,
                                                    ProductSearch.Product_ID,
                                                    out itemid);
                                        if (fee3 != null)
                                        {
                                            fee =
                                                (decimal)(DfUnitShow == 1 ? RatioThirdToSecond :
                                                    DfUnitShow == 0 ? RatioThirdToSecond * RatioSecondTofirst :
                                                    1) * (decimal)fee3;
                                        }
                                    }
                                }
                                else
                                {
                                    decimal? fee4 =
                                        LoadFactorItem.GetFeeAmountFromFactorDetail(ReferFactor,
                                            ProductSearch.Product_ID,
                                            out itemid);
                                    if (fee4 != null)
                                    {
                                        fee =
                                            (decimal)(DfUnitShow == 1 ? RatioThirdToSecond :
                                                DfUnitShow == 0 ? RatioThirdToSecond * RatioSecondTofirst :
                                                1) * (decimal)fee4;
                                    }
                                    else
                                    {
                                        // A null primary sale fee gives 0.
                                        fee = ProductSearch.Product_PrimeryFiSale != null
                                            ? Convert.ToDecimal(ProductSearch.Product_PrimeryFiSale)
                                            : 0;
                                    }
                                }

                                // The row always takes the fee computed above, so choosing a new
                                // product replaces any price typed earlier.
                                lstfactor[i].FactorDetail_Fee = fee;
                                lstfactor[i].FactorDetail_UseSerialAll = ProductSearch.Product_UseSerialAll == true;
                                unit = lstfactor[i].FactorDetail_Unit;
                                // These stored ratios keep fractions and keep a stored 0 as
                                // 0. The local ratios above map 0 to 1, so the two can differ for
                                // the same product.
                                lstfactor[i].RatioSecondTofirst = ProductSearch.Product_RatioSecondTofirst.HasValue ? Convert.ToDouble(ProductSearch.Product_RatioSecondTofirst) : 1;
                                lstfactor[i].RatioThirdToSecond = ProductSearch.Product_RatioThirdToSecond.HasValue ? Convert.ToDouble(ProductSearch.Product_RatioThirdToSecond) : 1;
                                // Convert.ToInt32 turns a null unit id into 0, which marks that
                                // unit as absent in the unit list built below.
                                lstfactor[i].unit1 = Convert.ToInt32(ProductSearch.Product_UnitFirst_ID);
                                lstfactor[i].unit2 = Convert.ToInt32(ProductSearch.Product_UnitSecond);
                                lstfactor[i].unit3 = Convert.ToInt32(ProductSearch.Product_UnitThird);
                                lstfactor[i].FactorDetail_ProductID = ProductSearch.Product_ID;
                                lstfactor[i].FactorDetail_ProductMinimumValue = ProductSearch.minimumValue ?? 0;
                                lstfactor[i].FactorDetail_ProductMarkTitle = ProductSearch.Product_MarkTitle;
                                lstfactor[i].SerialPrimery = ProductSearch.Product_PrimerySerial; // شماره  سریال صفحه تنظیمات


                                // Images are fetched only when the picture column is visible.
                                if (colPicture.Visibility == Visibility.Visible)
                                {
                                    LoadFactorItem.ProductImageFill((int)lstfactor[i].FactorDetail_ProductID, out var pic);
                                    lstfactor[i].ProductImage = pic;
                                }

                                // Product type 55 clears any chosen store and forces quantity 1.
                                // Unlike types 42 to 44, it also locks the quantity column.
                                if (lstfactor[i].FactorDetail_ReferFactoDetailID == 55)
                                {
                                    lstfactor[i].SelectedStore = null;
                                    lstfactor[i].FactorDetail_StoreID = null;
                                    lstfactor[i].FactorDetail_Count = 1;
                                    lstfactor[i].FactorDetail_StoreName = null;
                                    foreach (var items in grdFactorSale.Columns)
                                    {
                                        if (items != colDesc
                                            && items != colAdd
                                            && items != colRow
                                            && items != colPrName
                                            && items != colPrCode
                                            && items != colFee
                                            && items != colTotalAmount
                                            )
                                        {
                                            items.IsReadOnly = true;
                                        }
                                    }
                                }
                                // Units are added in the order first, second, third, skipping any
                                // with id 0, so positions shift when a middle unit is missing. For
                                // example, with only units one and three, the third unit sits at
                                // index 1.
                                lstfactor[i].lstUnit = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit>();
                                if (lstfactor[i].unit1 != 0)
                                {
                                    lstfactor[i].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit()
                                    {
                                        idUnit = lstfactor[i].unit1,
                                        unitTitle = unitMem.Where(w => w.Unit_ID == lstfactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                                }
                                if (lstfactor[i].unit2 != 0)
                                {
                                    lstfactor[i].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit()
                                    {
                                        idUnit = lstfactor[i].unit2,
                                        unitTitle = unitMem.Where(w => w.Unit_ID == lstfactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                                }
                                if (lstfactor[i].unit3 != 0)
                                {
                                    lstfactor[i].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit()
                                    {
                                        idUnit = lstfactor[i].unit3,
                                        unitTitle = unitMem.Where(w => w.Unit_ID == lstfactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                                }


                                // Product_DefaultUnitShow is used as a position in lstUnit only
                                // when it is not null, not -1 and below the list count. Example:
                                // two units and a default of 1 select the second entry; a default
                                // of 2 falls through to the fallback.
                                if (ProductSearch.Product_DefaultUnitShow != null && ProductSearch.Product_DefaultUnitShow != -1 && lstfactor[i].lstUnit.Count > (ProductSearch.Product_DefaultUnitShow ?? -1))
                                    lstfactor[i].selectUnit = lstfactor[i].lstUnit[ProductSearch.Product_DefaultUnitShow ?? -1];
                                else
                                {
                                    // The fallback picks the largest defined unit, which is the
                                    // last entry of lstUnit.
                                    if (lstfactor[i].unit3 != 0)
                                        lstfactor[i].selectUnit = lstfactor[i].lstUnit[lstfactor[i].lstUnit.Count - 1];
                                    else if (lstfactor[i].unit2 != 0)
                                        lstfactor[i].selectUnit = lstfactor[i].lstUnit[lstfactor[i].lstUnit.Count - 1];
                                    else if (lstfactor[i].unit1 != 0)
                                        lstfactor[i].selectUnit = lstfactor[i].lstUnit[0];
                                }
                                // Shares the chosen unit title through the class field unit; it is
                                // empty when the product has no units.
                                unit = lstfactor[i].selectUnit != null ? lstfactor[i].selectUnit.unitTitle : "";
                                // Without a selected unit, the first unit id is stored, which is 0
                                // when none is defined.
                                lstfactor[i].FactorDetail_ProductUnit = lstfactor[i].selectUnit != null
                                    ? lstfactor[i].selectUnit.idUnit
                                    : lstfactor[i].unit1;

                                var lstStorePr = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct>();
                                var lstStoreP = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct>();
                                var stor = SharedDLL.SharedClassStatic.lstUserOptionDetail
                                    .Where(w => w.UserOptionDetail_Code == 2).ToList();

                                // Fills lstStorePr with this product's stores for invoice type
                                // ReferFactor, using user option code 2.
                                UserOprionDb.SetUserOptionStor((2), ReferFactor, ref lstStorePr,
                                    (int)lstfactor[i].FactorDetail_ProductID);
                                // Each store entry is copied into a new StoreProduct carrying the
                                // product's units and ratios, and the source item gets the same
                                // values. Here a null ratio becomes 1, but a stored 0 stays 0.
                                foreach (var item in lstStorePr)
                                {
                                    lstStoreP.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail
                                            .StoreProduct()
                                    {
                                        Count = item.Count,
                                        CountPishfactor = item.CountPishfactor,
                                        StoreID = item.StoreID,
                                        pishfactor = item.pishfactor,
                                        StoreName = item.StoreName,
                                        ColumnIsVisible = item.ColumnIsVisible,
                                        unit1 = ProductSearch.Product_UnitFirst_ID ?? 0,
                                        unit2 = ProductSearch.Product_UnitSecond ?? 0,
                                        unit3 = ProductSearch.Product_UnitThird ?? 0,
                                        RatioSecondTofirst = ProductSearch.Product_RatioSecondTofirst ?? 1,
                                        RatioThirdToSecond = ProductSearch.Product_RatioThirdToSecond ?? 1,
                                        wi = item.wi
                                    });
                                    item.unit1 = (ProductSearch.Product_UnitFirst_ID ?? 0);
                                    item.unit2 = (ProductSearch.Product_UnitSecond ?? 0);
                                    item.unit3 = (ProductSearch.Product_UnitThird ?? 0);
                                    item.RatioSecondTofirst = (ProductSearch.Product_RatioSecondTofirst ?? 1);
                                    item.RatioThirdToSecond = (ProductSearch.Product_RatioThirdToSecond ?? 1);
                                }

                                // The row keeps the copies, not the objects SetUserOptionStor
                                // returned.
                                lstfactor[i].StroePr = lstStoreP;
                                // Total is quantity times fee; for example, 3 × 600 = 1800.
                                lstfactor[i].FactorDetail_TotalAmount =
                                    lstfactor[i].FactorDetail_Count * lstfactor[i].FactorDetail_Fee;
                                // Remembers the filled row so the selection can be restored after
                                // rebinding.
                                select = grdFactorSale.SelectedIndex;
                            }

                        // Reassigning ItemsSource makes the grid show the changed row.
                        // SelectedIndex is set both before and after queuing the focus so the same
                        // row stays selected.
                        UpdateLayoutDataGrid();
                        grdFactorSale.ItemsSource = lstfactor;
                        grdFactorSale.SelectedIndex = select;
                        // Deferred so it runs after the rebind; it moves the current cell to the
                        // quantity column and opens it for editing. For types 42 to 44, an action
                        // queued earlier targets the same column.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactorSale.CurrentCell =
                                new DataGridCellInfo(grdFactorSale.SelectedItem,
                                    colPrCount);
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }));
                        grdFactorSale.SelectedIndex = select;
                    }

                    // Clearing the pick keeps a later call from applying the same product again.
                    ProductSearch = null;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the store combo's drop-down as soon as it loads, so the list shows without a
        /// click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ComboBox)sender).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Focuses the store list, may hide the stock column, and preselects the store already set
        /// on the grid's selected row.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            ((ListView)sender).Focus();
            // The column is removed only for invoice types 32, 2, 46 and 40, and only when the
            // current user's option 1 is explicitly false. With no such option, FirstOrDefault
            // returns false and the column stays.
            if (((ListView)sender).Items.Count > 0)
                if (SharedDLL.SharedClassStatic.lstUserOptionDetail.Where(w =>
                    w.UserOptionDetail_Code == 1 &&
                    w.UserId == SharedDLL.SharedClassStatic.USID).Select(w => w.UserOptionDetail_State == false).FirstOrDefault())
            {
                    if (ReferFactor == 32 || ReferFactor == 2 || ReferFactor == 46 || ReferFactor == 40)
                    {
                        var cols = ((ListView)sender).View as GridView;
                        var columns = cols.Columns;
                        // Finds the column by its exact header text.
                        columns.Remove(columns.Where(w => w.Header.ToString() == ("موجودی کالا")).FirstOrDefault());
                    }
                }

            // A row with no store id never matches, since an int compared with a null int? is
            // false. If several stores share the id, the last one stays selected.
            foreach (var items in ((ListView)sender).Items)
            {
                int a = (items as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct).StoreID;
                int? b = (grdFactorSale.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail)
                    .FactorDetail_StoreID;
                if (a == b)
                    ((ListView)sender).SelectedItem = items;
            }
        }
        /// <summary>
        /// Writes the picked store's id and name onto the grid's selected row; a cleared selection
        /// (-1) leaves the row as it is.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (((ListView)sender).SelectedIndex > -1)
            {
                for (int i = 0; i < lstfactor.Count; i++)
                {
                    if (grdFactorSale.SelectedIndex == i)
                    {
                        lstfactor[i].FactorDetail_StoreID =
                            ((SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct)((ListView)sender).SelectedItem)
                            .StoreID;
                        lstfactor[i].FactorDetail_StoreName =
                            ((SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct)((ListView)sender).SelectedItem)
                            .StoreName;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds cmbVisitor as the company entry, then the filtered visitors, then a new entry,
        /// and selects the company entry. It also loads lstVisitorDetail from the database.
        /// </summary>
        private void LoadComboVisitor()
        {
            try
            {
                using (AccountingDataContextDataContext Db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    cmbVisitor.Items.Clear();
                    // This entry and the new entry below get no Tag, so productFillInlist reads
                    // both as visitor id 0.
                    var cmbItemComp = new ComboBoxItem();
                    cmbItemComp.Content = Lang.ChangLanguage("General.Company", "خودمان");
                    cmbVisitor.Items.Add(cmbItemComp);
                    List<ComboBoxItem> visitorItems = new List<ComboBoxItem>();
                    // Supplies the visitor items for user option code 4 and invoice type
                    // ReferFactor.
                    UserOprionDb.VisitorFilterUserOprion(4, ReferFactor, out visitorItems);
                    foreach (var item in visitorItems)
                    {
                        cmbVisitor.Items.Add(item);
                    }
                    var cmbItemNew = new ComboBoxItem();
                    cmbItemNew.Content = Lang.ChangLanguage("General.New", "جدید");
                    cmbVisitor.Items.Add(cmbItemNew);
                    // Index 0 is the company entry, so the form starts with no visitor chosen.
                    cmbVisitor.SelectedIndex = 0;
                    // Keeps only visitors whose recycle flag is false or null and that have a
                    // matching customer; a missing customer coding becomes 0.
                    lstVisitorDetail = Db.Visitors.Where(w => w.Visitor_Recycle == false || w.Visitor_Recycle == null)
                        .Join(Db.Customers, v => v.Visitor_CustomerID, c => c.Customer_ID,
                            (v, c) => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csVisitor()
                            {
                                VisitorID = v.Visitor_Id,
                                VisitorName = v.Visitor_Name + " " + v.Visitor_Family,
                                VisitorCoding = c.Customer_Coding ?? 0
                            }).ToList();
                    // A placeholder with the company name and default id goes first, mirroring the
                    // company entry at the top of the combo.
                    lstVisitorDetail.Insert(0, new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csVisitor()
                    {
                        VisitorName = "خودمان"
                    });
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

    }
}
