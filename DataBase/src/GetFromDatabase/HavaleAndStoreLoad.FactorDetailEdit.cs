/*
 * Loads and edits the per-row data behind a Havale and its factor details: units, remaining
 * counts, stock per storage and linked factor numbers. Each public method opens its own data
 * context, runs its queries and returns the caller's list with fields filled in, so the only
 * shared state is the list passed in. Rows whose Havale, Factor or Storage recycle flag is true
 * are left out of every query, while a null flag counts as not recycled. Any exception is passed
 * to ClassExceptions.exeption, and the method then returns null, false or 0 instead of a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Windows;
using SharedDLL.fld_ControlClass;
using System.Windows.Controls;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        #region "تمامی کالاها به صورت 3 و 3 برای هر کالا"
            /// <summary>
            /// Builds up to three unit entries in the fixed order first, second, third, skipping
            /// any slot that is null or 0. Each title is looked up in lstAllUnit and stays null if
            /// no Unit matches. On an exception the entries added so far are returned.
            /// </summary>
            private List<ClassFactorDetail.csSelectUnit> SetUnitList(Product product, List<Unit> lstAllUnit)
            {
                List<ClassFactorDetail.csSelectUnit> lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                try
                {
                    if (product.Product_UnitFirst_ID != null && product.Product_UnitFirst_ID != 0)
                        lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                        {
                            idUnit = (int)product.Product_UnitFirst_ID,
                            unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                    if (product.Product_UnitSecond != null && product.Product_UnitSecond != 0)
                        lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                        {
                            idUnit = (int)product.Product_UnitSecond,
                            unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                    if (product.Product_UnitThird != null && product.Product_UnitThird != 0)
                        lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                        {
                            idUnit = (int)product.Product_UnitThird,
                            unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                }
                catch(Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
                return lstUnit;
            }
            /// <summary>
            /// Picks the product's display unit from the list built by SetUnitList. If
            /// Product_DefaultUnitShow is 0 or less, or names a unit the product does not carry,
            /// the first entry is used. For example, with units 7 and 9 and a default of 9, entry 9
            /// is returned; with a default of 5, entry 7 is returned.
            /// </summary>
            private ClassFactorDetail.csSelectUnit GetDefaultUnit(Product product, List<Unit> lstAllUnit)
            {
                List<ClassFactorDetail.csSelectUnit> lstSelectedUnit = SetUnitList(product, lstAllUnit);
                ClassFactorDetail.csSelectUnit list1;
                if (product.Product_DefaultUnitShow <= 0)
                {
                    return lstSelectedUnit[0];
                }
                else
                {

                    list1 = lstSelectedUnit.Where(p => p.idUnit == product.Product_DefaultUnitShow).FirstOrDefault();
                    if (list1!=null)
                    {
                        return list1;
                    }
                    else
                    {
                        return lstSelectedUnit[0];
                    }
                }
            }
        #endregion


        #region hvale
        //بارگیری باقیمانده حواله
        public List<ClassFactorDetail> Load_Havale_Factor_Detail_Edit(List<ClassFactorDetail> _lstHavale)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (ClassFactorDetail item in _lstHavale)
                    {
                        // Rows with no saved factor detail (ID 0 or less) are skipped and keep
                        // their RemainCount as it was.
                        if (item.FactorDetail_ID > 0)
                        {
                            // Adds up what the other Havale rows already drew from the same factor
                            // detail. The row being edited is excluded by its HavaleDetailID, so
                            // its own count can be chosen again.
                            Decimal SumRemain = db.HavaleDetails.Where(w => w.HavaleDetail_FactorDetailID == item.FactorDetail_ID && w.HavaleDetail_ID != item.HavaleDetailID && (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null)).Sum(s => s.HavaleDetail_Count) ?? 0;
                            Decimal? HavaleCount = db.FactorDetails.Where(w => w.FactorDetail_ID == item.FactorDetail_ID).Select(s => s.FactorDetail_Count).FirstOrDefault();
                            // Remaining count is the factor detail count minus the other rows'
                            // total. For example, a count of 10 with other rows of 3 and 4 gives
                            // 3. If no factor detail is found, HavaleCount is null and so
                            // RemainCount becomes null.
                            item.RemainCount = HavaleCount - SumRemain;
                        }
                    }
                    return _lstHavale;
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
            return null;
        }

        //چک کردن وجود فاکتور یا نه
        public bool Check_Factor_bool_Edit(int _HavaleID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // True when at least one factor that is not recycled points to this Havale.
                    if (db.Factors.Any(a => a.Factor_HavaleID == _HavaleID && (a.Factor_Recycle == false || a.Factor_Recycle == null)))
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
            return false;
        }

        //چک کردن حواله با تولید
        public bool GetProduceHavale(int _HavaleID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only produce links of type 4 or 5 count here; links of any other type return
                    // false.
                    return db.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_HavaleID == _HavaleID && (w.HavaleFactorProduce_Type == 4 || w.HavaleFactorProduce_Type == 5));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }
        #endregion


        #region havaleDetail
        //آیا ردیف حواله استفاده شده یا خیر
        public bool Check_FactorDetail_bool_Edit(int? _HavaleID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The argument is compared with FactorDetail_HavaleDetailID, so it is a Havale
                    // detail ID despite its name. The result is true when a factor that is not
                    // recycled uses that row.
                    if (db.FactorDetails.Any(a => a.FactorDetail_HavaleDetailID == _HavaleID && (a.Factor.Factor_Recycle == false || a.Factor.Factor_Recycle == null)))
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return false;
        }

        //بارگیری محموله های فاکتور
        public List<ClassFactorDetail> Load_Factor_Detail_Edit(List<ClassFactorDetail> _lstHavale)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (ClassFactorDetail item in _lstHavale)
                    {
                        // Totals the factor detail counts already issued against this Havale row,
                        // across factors that are not recycled. The sum is null when no rows
                        // match, and the next line turns that into 0.
                        Decimal? FactorDetailNumber = db.FactorDetails.Where(w => w.FactorDetail_HavaleDetailID == item.HavaleDetailID && (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)).Sum(s => s.FactorDetail_Count);
                        item.RemainCount = FactorDetailNumber ?? 0;
                    }
                    return _lstHavale;
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
            return null;
        }

        //بارگیری کالاها
        public List<ClassFactorDetail> Product_Havale_Close_Edit(List<ClassFactorDetail> _lstHavale ,int index_grdHavale ,csProduct _Product_Search)
        {

            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    for (int index = 0; index < _lstHavale.Count; index++)
                    {
                        // Only the grid row at index_grdHavale is changed. If the index is outside
                        // the list, the list comes back unchanged.
                        if (index_grdHavale == index)
                        {
                            _lstHavale[index].FactorDetail_ProductID = _Product_Search.Product_ID;
                            _lstHavale[index].FactorDetail_ProductName = _Product_Search.Product_Name;
                            _lstHavale[index].FactorDetail_ProductCode = _Product_Search.Product_Code;
                            _lstHavale[index].FactorDetail_ReferFactoDetailID = 41;
                            // A newly chosen product starts with a count of 1.
                            _lstHavale[index].FactorDetail_Count = 1;
                            // The unit shown prefers the third unit, then the second, then the
                            // first. If the chosen ID has no Unit row, FirstOrDefault gives null
                            // and the dereference throws, so the catch returns null for the whole
                            // list. If all three unit IDs are empty, FactorDetail_Unit keeps its
                            // old value.
                            if (_Product_Search.Product_UnitThird != null && _Product_Search.Product_UnitThird != 0)
                                _lstHavale[index].FactorDetail_Unit = db.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else if (_Product_Search.Product_UnitSecond != null && _Product_Search.Product_UnitSecond != 0)
                                _lstHavale[index].FactorDetail_Unit = db.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else if (_Product_Search.Product_UnitFirst_ID != null && _Product_Search.Product_UnitFirst_ID != 0)
                                _lstHavale[index].FactorDetail_Unit = db.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                            //نسبت های کالا
                            _lstHavale[index].RatioSecondTofirst = _Product_Search.Product_RatioSecondTofirst != null ? Convert.ToDouble(_Product_Search.Product_RatioSecondTofirst) : 1;
                            // Missing ratios default to 1, so converting between units leaves
                            // amounts unchanged.
                            _lstHavale[index].RatioThirdToSecond = _Product_Search.Product_RatioThirdToSecond != null ? Convert.ToDouble(_Product_Search.Product_RatioThirdToSecond) : 1;
                            // Missing unit IDs become 0, the same "no unit" value that SetUnitList
                            // skips.
                            _lstHavale[index].unit1 = _Product_Search.Product_UnitFirst_ID != null ? Convert.ToInt32(_Product_Search.Product_UnitFirst_ID) : 0;
                            _lstHavale[index].unit2 = _Product_Search.Product_UnitSecond != null ? Convert.ToInt32(_Product_Search.Product_UnitSecond) : 0;
                            _lstHavale[index].unit3 = _Product_Search.Product_UnitThird != null ? Convert.ToInt32(_Product_Search.Product_UnitThird) : 0;

                            //کالاهای موجود از مجموع سند های کالاهای موجود در حواله

                            _lstHavale[index].FactorDetail_ProductID = _Product_Search.Product_ID;
                            // Left join of every storage that is not recycled with this product's
                            // stock rows. Every such storage appears once per matching stock row.
                            // A storage with no row for the product still appears, with Count 0,
                            // because DefaultIfEmpty supplies null and the ?? operator replaces
                            // the null count.
                            _lstHavale[index].StroePr = db.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                           .GroupJoin(db.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == _Product_Search.Product_ID),
                                                    s => s.Storage_ID, p => p.StoreProduct_StorageID,
                                                    (s, sr) => new { s, sr }).SelectMany(z => z.sr.DefaultIfEmpty(), (s, z) => new ClassFactorDetail.StoreProduct { Count = z.StoreProduct_Count ?? 0, StoreID = s.s.Storage_ID, StoreName = s.s.Storage_Name }).ToList();
                        }
                    }
                    return _lstHavale;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return null;
        }

        //شماره فاکتور
        public Decimal? Load_FactorDetail_Number_Edit(int? _FactorDetail_HavaleDetailID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns the factor number of the first factor that is not recycled and uses
                    // this Havale row, or null when there is none.
                    Decimal? FactorNumber = db.FactorDetails.Where(a => a.FactorDetail_HavaleDetailID == _FactorDetail_HavaleDetailID && (a.Factor.Factor_Recycle == false || a.Factor.Factor_Recycle == null))
                        .Select(s => s.Factor.Factor_FactorNum).FirstOrDefault();
                    return FactorNumber;
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
            // On an exception this returns 0, which callers can tell apart from the null returned
            // when no factor matches.
            return 0;
        }
        #endregion
    }
}
