/*
 * Fills in one row of a relocation invoice grid from a chosen product, and loads single invoice
 * (Factor) or Havale records for printing. Relocation_Load opens its own data context and reads
 * all units once. It changes only the row at _indexGrid: it copies the product's identity, packing
 * and unit ratios, builds per-storage stock counts, builds the selectable unit list and picks a
 * default unit. The two print methods each open a separate context and return the first record
 * whose ID matches. Each public method catches exceptions, logs them through
 * ClassExceptions.exeption and returns null instead of rethrowing.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        /// <summary>
        /// Changes the passed list in place and returns that same instance. If _indexGrid is
        /// outside 0..Count-1, no row matches and the list comes back unchanged. On any exception
        /// it returns null, even though rows may already have been changed.
        /// </summary>
        public List<ClassFactorDetail> Relocation_Load(List<ClassFactorDetail> lstFactor, csProduct csproductsearch, int _indexGrid)
        {
            try
            {
                using (AccountingDataContextDataContext DX = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    // Units are loaded into memory once, so every unit-title lookup below runs as
                    // in-memory LINQ instead of a new database query per lookup.
                    var lstAllUnit = DX.Units.ToList();
                    string unittitle = "";
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (_indexGrid == i)
                        {
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            lstFactor[i].FactorDetail_ProductName = csproductsearch.Product_Name;
                            lstFactor[i].FactorDetail_ProductCode = csproductsearch.Product_Code;
                            lstFactor[i].FactorDetail_ReferFactoDetailID = 41;
                            // A newly chosen product always starts with a quantity of 1.
                            // DisplayCount is copied from it at the end of this branch.
                            lstFactor[i].FactorDetail_Count = 1;
                            lstFactor[i].SerialPrimery = csproductsearch.Product_PrimerySerial;
                            lstFactor[i].FactorDetail_ProductPacking = csproductsearch.product_Packing;
                            lstFactor[i].FactorDetail_ProductPacking3Unit = csproductsearch.Product_Packing3Unit;
                            // FactorDetail_Unit takes the title of the highest unit tier that is
                            // set. For example, a product with first=3, second=7 and third=null
                            // gets unit 7's title. If no tier is set, the row keeps its previous
                            // FactorDetail_Unit.
                            if (csproductsearch.Product_UnitThird != null && csproductsearch.Product_UnitThird != 0)
                                lstFactor[i].FactorDetail_Unit = lstAllUnit.Where(w => w.Unit_ID == csproductsearch.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitSecond != null && csproductsearch.Product_UnitSecond != 0)
                                lstFactor[i].FactorDetail_Unit = lstAllUnit.Where(w => w.Unit_ID == csproductsearch.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitFirst_ID != null && csproductsearch.Product_UnitFirst_ID != 0)
                                lstFactor[i].FactorDetail_Unit = lstAllUnit.Where(w => w.Unit_ID == csproductsearch.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                            unittitle = lstFactor[i].FactorDetail_Unit;
                            // Missing ratios default to 1 so conversions leave quantities
                            // unchanged. Missing unit IDs become 0, which the checks below treat
                            // as "no unit".
                            lstFactor[i].RatioSecondTofirst = csproductsearch.Product_RatioSecondTofirst == null ? 1 : Convert.ToDouble(csproductsearch.Product_RatioSecondTofirst);
                            lstFactor[i].RatioThirdToSecond = csproductsearch.Product_RatioThirdToSecond == null ? 1 : Convert.ToDouble(csproductsearch.Product_RatioThirdToSecond);
                            lstFactor[i].unit1 = csproductsearch.Product_UnitFirst_ID == null ? 0 : Convert.ToInt32(csproductsearch.Product_UnitFirst_ID);
                            lstFactor[i].unit2 = csproductsearch.Product_UnitSecond == null ? 0 : Convert.ToInt32(csproductsearch.Product_UnitSecond);
                            lstFactor[i].unit3 = csproductsearch.Product_UnitThird == null ? 0 : Convert.ToInt32(csproductsearch.Product_UnitThird);
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            // Left join of storages not marked recycled (Storage_Receyle false or
                            // null) with this product's StoreProduct rows. Every such storage
                            // appears once per matching row, or once with no match.
                            var query = from s in DX.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                        join p in DX.StoreProducts.Where(w=>w.StoreProduct_ProductID==csproductsearch.Product_ID)
                                        on s.Storage_ID equals p.StoreProduct_StorageID into sr
                                        from z in sr.DefaultIfEmpty()
                                        select new ClassFactorDetail.StoreProduct
                                        {
                                            StoreID = s.Storage_ID,
                                            StoreName = s.Storage_Name,
                                            Count = z != null ? z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count) : 0
                                        };
                            // ToList runs the query here, while DX is still open; enumerating it
                            // after the using block ends would need the disposed context.
                            lstFactor[i].StroePr = query.ToList();

                            // The unit list is rebuilt from scratch, so units from a product
                            // previously chosen for this row do not carry over.
                            lstFactor[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                            if (lstFactor[i].unit1 != 0)
                            {
                                // The title lookup uses FirstOrDefault, so a unit ID with no Unit
                                // row gives a null title instead of an exception.
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstFactor[i].unit1, unitTitle = lstAllUnit.Where(w => w.Unit_ID == lstFactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (lstFactor[i].unit2 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstFactor[i].unit2, unitTitle = lstAllUnit.Where(w => w.Unit_ID == lstFactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (lstFactor[i].unit3 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstFactor[i].unit3, unitTitle = lstAllUnit.Where(w => w.Unit_ID == lstFactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            // The default unit prefers the largest tier set: third, then second,
                            // then first. lstUnit holds the units in first, second, third order,
                            // leaving out zeros, so that unit is always the last entry.
                            if (lstFactor[i].unit3 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit2 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit1 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[0];


                            // DisplayCount shows the initial quantity of 1 set above.
                            lstFactor[i].DisplayCount = lstFactor[i].FactorDetail_Count;

                        }
                    }
                    // Returns the caller's own list object, now holding the updated row.
                    return lstFactor;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message, and control falls through to
                // return null.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Returns the first Factor whose Factor_ID equals idRelocation, or null when there is no
        /// match or the lookup fails. The context is disposed when the method returns.
        /// </summary>
        public Factor Relocation_PrintFactor(int idRelocation)
        {
            try
            {
                using (AccountingDataContextDataContext DX = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    var result = DX.Factors.Where(w => w.Factor_ID == idRelocation).FirstOrDefault();
                    return result;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Looks up a Havale by comparing Havale_ID with the same idRelocation argument. Like the
        /// Factor lookup, it returns null on no match or on error.
        /// </summary>
        public Havale Relocation_PrintFactorHavale(int idRelocation)
        {
            try
            {
                using (AccountingDataContextDataContext DX = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    var result = DX.Havales.Where(w => w.Havale_ID == idRelocation).FirstOrDefault();
                    return result;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Builds unit choices from a Product entity in first, second, third order and skips null
        /// or zero IDs, the same ordering Relocation_Load uses for lstUnit.
        /// </summary>
        private List<ClassFactorDetail.csSelectUnit> SetUnitList(Product product, List<Unit> lstAllUnit)
        {
            List<ClassFactorDetail.csSelectUnit> lstunit = new List<ClassFactorDetail.csSelectUnit>();
            ClassFactorDetail.csSelectUnit unit = new ClassFactorDetail.csSelectUnit();
            try
            {
                // The null and zero checks come first, so only real unit IDs are added. A missing
                // Unit row still yields an entry with a null title.
                if (product.Product_UnitFirst_ID != 0 && product.Product_UnitFirst_ID != null)
                    lstunit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = product.Product_UnitFirst_ID == null ? 0 : (int)product.Product_UnitFirst_ID, unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() });
                if (product.Product_UnitSecond != 0 && product.Product_UnitSecond != null)
                    lstunit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = product.Product_UnitSecond == null ? 0 : (int)product.Product_UnitSecond, unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() });
                if (product.Product_UnitThird != 0 && product.Product_UnitThird != null)
                    lstunit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = product.Product_UnitThird == null ? 0 : (int)product.Product_UnitThird, unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault() });


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


            // Never returns null. If an exception is caught partway, the caller gets the units
            // added before the failure.
            return lstunit;
        }

    }
}
