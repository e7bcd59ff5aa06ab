/*
 * Fills one row of an invoice-detail grid with a chosen product's data for a product-closing
 * document. The method opens a data context and walks the row list until it reaches the given
 * index. For that row it copies the product's identity, unit ids and unit ratios from the search
 * result. It then builds the row's per-storage stock list and its list of selectable units, with
 * the highest defined unit used as both the display unit and the default selection. The list
 * passed in is changed in place and returned, or null is returned if anything throws.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        /// <summary>
        /// Only the element at _indexGrid is changed, so an index outside 0..Count-1 returns the
        /// list untouched.
        /// </summary>
        public List<ClassFactorDetail> Load_Edit_ProductClosing(fld_ControlClass.csProduct csproductsearch, List<ClassFactorDetail> lstFactor , int _indexGrid)
        {

            try
            {
                // The context is disposed when the using block ends, so every query, including the
                // ToList calls, must run inside it.
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    string SelectUnitName = "";

                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (_indexGrid == i)
                        {
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            lstFactor[i].FactorDetail_ProductName = csproductsearch.Product_Name;
                            lstFactor[i].FactorDetail_ProductCode = csproductsearch.Product_Code;
                            lstFactor[i].FactorDetail_ReferFactoDetailID = 41;

                            // A newly chosen product starts with a quantity of one.
                            lstFactor[i].FactorDetail_Count = 1;
                            //ستون واحد
                            if (csproductsearch.Product_UnitThird != null && csproductsearch.Product_UnitThird != 0)
                                lstFactor[i].FactorDetail_Unit = db.Units.Where(w => w.Unit_ID == csproductsearch.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitSecond != null && csproductsearch.Product_UnitSecond != 0)
                                lstFactor[i].FactorDetail_Unit = db.Units.Where(w => w.Unit_ID == csproductsearch.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitFirst_ID != null && csproductsearch.Product_UnitFirst_ID != 0)
                                lstFactor[i].FactorDetail_Unit = db.Units.Where(w => w.Unit_ID == csproductsearch.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                            // The unit chosen above is the third unit if it is set and nonzero,
                            // else the second, else the first. For example, third unit 0 and
                            // second unit 7 gives unit 7's name. If no unit is set,
                            // FactorDetail_Unit keeps whatever value the row already had.
                            SelectUnitName = lstFactor[i].FactorDetail_Unit;

                            // Missing ratios default to 1, so converting between units leaves
                            // counts unchanged. Missing unit ids become 0, which the unit-list
                            // code below reads as "not defined".
                            lstFactor[i].RatioSecondTofirst = csproductsearch.Product_RatioSecondTofirst.HasValue ? Convert.ToDouble(csproductsearch.Product_RatioSecondTofirst):1;
                            lstFactor[i].RatioThirdToSecond = csproductsearch.Product_RatioThirdToSecond.HasValue ? Convert.ToDouble(csproductsearch.Product_RatioThirdToSecond):1;
                            lstFactor[i].unit1 = csproductsearch.Product_UnitFirst_ID.HasValue ? Convert.ToInt32(csproductsearch.Product_UnitFirst_ID):0;
                            lstFactor[i].unit2 = csproductsearch.Product_UnitSecond.HasValue ? Convert.ToInt32(csproductsearch.Product_UnitSecond):0;
                            lstFactor[i].unit3 = csproductsearch.Product_UnitThird.HasValue ? Convert.ToInt32(csproductsearch.Product_UnitThird):0;
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;

                            // Left-joins every storage whose recycle flag is false or null with
                            // this product's stock rows. A storage appears once per matching stock
                            // row, and a storage with no stock row still appears once.
                            lstFactor[i].StroePr = (from s in db.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                                    join p in db.StoreProducts.Where(w => w.StoreProduct_ProductID == csproductsearch.Product_ID) on s.Storage_ID equals p.StoreProduct_StorageID into sr
                                                    from z in sr.DefaultIfEmpty()
                                                    select new ClassFactorDetail.StoreProduct
                                                    {
                                                        // For a storage with no matching stock row, the
                                                        // stock count is null, so Count becomes 0.
                                                        Count = (z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count)),
                                                        StoreID = s.Storage_ID,
                                                        StoreName = s.Storage_Name,
                                                    }).ToList();


                            // This marks the last row of the whole list visible, not the edited
                            // row.
                            if (lstFactor.Count > 0)
                                lstFactor[lstFactor.Count - 1].visible = Visibility.Visible;

                            ///بار گذاری واحد های محصول در گرید ریز محصول
                            List<Unit> ls_Unit = new List<Unit>();

                            // The whole unit table is loaded once, so the three title lookups
                            // below run in memory rather than as separate queries.
                            ls_Unit = db.Units.ToList();
                            // Any earlier unit list on the row is replaced. Entries are added in
                            // first, second, third order and zero ids are skipped. For example,
                            // unit1=3, unit2=0, unit3=9 gives entries for 3 and then 9.
                            lstFactor[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                            if (lstFactor[i].unit1 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                                {
                                    idUnit = lstFactor[i].unit1,
                                    unitTitle = ls_Unit.Where(w => w.Unit_ID == lstFactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            }
                            if (lstFactor[i].unit2 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                                {
                                    idUnit = lstFactor[i].unit2,
                                    unitTitle = ls_Unit.Where(w => w.Unit_ID == lstFactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            }
                            if (lstFactor[i].unit3 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                                {
                                    idUnit = lstFactor[i].unit3,
                                    unitTitle = ls_Unit.Where(w => w.Unit_ID == lstFactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            }

                            // Each nonzero unit appended one entry in order, so the largest defined
                            // unit is the last entry of lstUnit.
                            if (lstFactor[i].unit3 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit2 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit1 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[0];
                        }



                    }

                    // This is the same list instance the caller passed in, with only the row at
                    // _indexGrid modified.
                    return lstFactor;
                }


            }
            catch (Exception ex)
            {
                // The exception is handed to ClassExceptions and the caller gets null instead of a
                // list, so callers must check the result before using it.
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }


    }
}
