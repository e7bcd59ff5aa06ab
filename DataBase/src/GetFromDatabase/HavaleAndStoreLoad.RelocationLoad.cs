/*
 * Fills in one grid row of a list of factor detail rows with the data of a chosen product: its
 * identity, display unit, unit ratios, stock per storage and the units the user can pick. It opens
 * a database context, loads every unit once, and looks up storage stock for the product. The rows
 * are changed in place and the same list is returned, or null if anything throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using System.Data;
using SharedDLL.fld_ControlClass;

namespace DataBase.GetFromDatabase
{
   public partial class HavaleAndStoreLoad
    {
       /// <summary>
       /// Only the row at _indexGrid is changed; if _indexGrid is negative or not below
       /// lstFactor.Count, the list comes back untouched. Callers get the same list instance they
       /// passed, not a copy.
       /// </summary>
       public List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> Relocation_Load(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactor, csProduct csproductsearch, int _indexGrid)
        {
            try
            {
                // The context is disposed when the using block ends, so every query against it
                // must be materialized inside the block.
                using (AccountingDataContextDataContext Contaxt = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // All units are pulled into memory once, so each unit lookup below is an
                    // in-memory search rather than a query.
                    List<Unit> unit = Contaxt.Units.ToList();
                    string StrUnit = "";
                    #region ارجاع از این بخش

                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (_indexGrid == i)
                        {
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            lstFactor[i].FactorDetail_ProductName = csproductsearch.Product_Name;
                            lstFactor[i].FactorDetail_ProductCode = csproductsearch.Product_Code;
                            lstFactor[i].FactorDetail_ReferFactoDetailID = 41;
                            // A newly chosen product starts at a count of 1, which DisplayCount
                            // copies at the end.
                            lstFactor[i].FactorDetail_Count = 1;
                            // The display unit prefers the third unit, then the second, then the
                            // first, treating null and 0 alike as unset; if none is set, the row
                            // keeps whatever unit it already had.
                            if (csproductsearch.Product_UnitThird != null && csproductsearch.Product_UnitThird != 0)
                                lstFactor[i].FactorDetail_Unit = unit.Where(w => w.Unit_ID == csproductsearch.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitSecond != null && csproductsearch.Product_UnitSecond != 0)
                                lstFactor[i].FactorDetail_Unit = unit.Where(w => w.Unit_ID == csproductsearch.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitFirst_ID != null && csproductsearch.Product_UnitFirst_ID != 0)
                                lstFactor[i].FactorDetail_Unit = unit.Where(w => w.Unit_ID == csproductsearch.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                            StrUnit = lstFactor[i].FactorDetail_Unit;
                            // A null ratio becomes 1. Otherwise it is kept as is, fractions
                            // included, so 2.5 stays 2.5.
                            lstFactor[i].RatioSecondTofirst = Convert.ToDouble(csproductsearch.Product_RatioSecondTofirst == null ? 1 : Convert.ToDouble(csproductsearch.Product_RatioSecondTofirst));
                            // The third-to-second ratio follows the same rule: null gives 1, any
                            // other value is kept.
                            lstFactor[i].RatioThirdToSecond = Convert.ToDouble(csproductsearch.Product_RatioThirdToSecond == null ? 1 : Convert.ToDouble(csproductsearch.Product_RatioThirdToSecond));

                            // Null unit ids become 0, and 0 is what the unit list below reads as
                            // no unit.
                            lstFactor[i].unit1 = csproductsearch.Product_UnitFirst_ID == null ? 0 : Convert.ToInt32(csproductsearch.Product_UnitFirst_ID);
                            lstFactor[i].unit2 = csproductsearch.Product_UnitSecond == null ? 0 : Convert.ToInt32(csproductsearch.Product_UnitSecond);
                            lstFactor[i].unit3 = csproductsearch.Product_UnitThird == null ? 0 : Convert.ToInt32(csproductsearch.Product_UnitThird);

                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;

                            // A left join over storages whose recycle flag is false or null: each
                            // such storage appears at least once, with one entry per matching
                            // stock row for the product, and a storage with no stock row still
                            // appears with Count 0.
                            lstFactor[i].StroePr = (from s in Contaxt.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                                    join p in Contaxt.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == csproductsearch.Product_ID) on s.Storage_ID equals p.StoreProduct_StorageID into sr
                                                    from z in sr.DefaultIfEmpty()
                                                    select new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct
                                                    {
                                                        // Both a missing stock row and a null stock count
                                                        // give 0.
                                                        Count = z != null ? (z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count)) : 0,
                                                        StoreID = s.Storage_ID,
                                                        StoreName = s.Storage_Name,
                                                    }).ToList();

                            #region بارگزاری و ایجاد لیست واحدها جهت نمایش سمت سرور

                            // The list is rebuilt from scratch in the order unit1, unit2, unit3,
                            // skipping zeros; for example unit1 = 5, unit2 = 0, unit3 = 9 gives
                            // the entries for 5 and 9, and selectUnit becomes the entry for 9.
                            lstFactor[i].lstUnit = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit>();
                            if (lstFactor[i].unit1 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit
                                    {
                                        idUnit = lstFactor[i].unit1,
                                        unitTitle = unit.Where(w => w.Unit_ID == lstFactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                            }
                            // Added only when nonzero, so a product with just unit1 and unit3 gets
                            // a two-entry list.
                            if (lstFactor[i].unit2 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit
                                    {
                                        idUnit = lstFactor[i].unit2,
                                        unitTitle = unit.Where(w => w.Unit_ID == lstFactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                            }
                            if (lstFactor[i].unit3 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit
                                    {
                                        idUnit = lstFactor[i].unit3,
                                        unitTitle = unit.Where(w => w.Unit_ID == lstFactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                            }
                            // When unit3 is set it is the last entry added, whether or not unit1
                            // and unit2 were added before it.
                            if (lstFactor[i].unit3 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit2 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit1 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[0];

                            #endregion
                            // DisplayCount mirrors the count just set, so it is 1 for the updated
                            // row.
                            lstFactor[i].DisplayCount = lstFactor[i].FactorDetail_Count;
                        }
                    }
                    #endregion
                    // Returned only on success; the row at _indexGrid now carries the new product
                    // data.
                    return lstFactor;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed to ClassExceptions.exeption and not rethrown, so the
                // caller sees null at the end instead of an exception.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
}
