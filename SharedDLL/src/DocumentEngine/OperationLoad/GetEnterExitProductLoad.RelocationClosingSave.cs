/*
 * Fills one grid row of a stock relocation document from a chosen product, and saves a relocation
 * document with its rows. RelocationEdit_ProductClosing copies the product's units, packing data
 * and per-storage stock into the row at the grid index. SaveRelocation gives the factor a number
 * through Relocation_Factor, then calls SaveRelocationBase. For each row, SaveRelocationBase makes
 * two UpdateStoreProduct calls and then SaveFactorDetail, which inserts the detail with its
 * packing, serial and attribute records. Numbering and saving share one database context and one
 * TransactionScope, so a failure at any step leaves the scope uncompleted.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_JournalClass;
namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        /// <summary>
        /// Changes only the row whose position equals _indexGrid and returns the same list
        /// instance. If the index is out of range, no row changes. On an exception it logs and
        /// returns null, so callers must handle a null list.
        /// </summary>
        public List<ClassFactorDetail> RelocationEdit_ProductClosing(csProduct csproductsearch, List<ClassFactorDetail> lstFactor, int _indexGrid)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<Unit> _lstUnit = new List<Unit>();
                    // Units are read once into memory so the title lookups below do not query the
                    // database again.
                    _lstUnit = dbCon.Units.ToList();

                    string _Units = "";

                    // The loop walks every row only to find the one at _indexGrid.
                    for (int i = 0; i < lstFactor.Count; i++) {
                        if (_indexGrid == i)
                        {
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            lstFactor[i].FactorDetail_ProductName = csproductsearch.Product_Name;
                            lstFactor[i].FactorDetail_ProductCode = csproductsearch.Product_Code;
                            lstFactor[i].FactorDetail_ReferFactoDetailID = 41;
                            // A newly picked product starts at a count of 1; DisplayCount copies
                            // this value at the end of the row update.
                            lstFactor[i].FactorDetail_Count = 1;

                            // The highest defined unit wins: third, then second, then first, where
                            // a null or 0 ID counts as undefined. Example: first=5, second=0,
                            // third=null gives the title of unit 5. If none is defined,
                            // FactorDetail_Unit keeps its earlier value.
                            if (csproductsearch.Product_UnitThird != null && csproductsearch.Product_UnitThird != 0)
                                lstFactor[i].FactorDetail_Unit = _lstUnit.Where(w => w.Unit_ID == csproductsearch.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitSecond != null && csproductsearch.Product_UnitSecond != 0)
                                lstFactor[i].FactorDetail_Unit = _lstUnit.Where(w => w.Unit_ID == csproductsearch.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else if (csproductsearch.Product_UnitFirst_ID != null && csproductsearch.Product_UnitFirst_ID != 0)
                                lstFactor[i].FactorDetail_Unit = _lstUnit.Where(w => w.Unit_ID == csproductsearch.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                            _Units = lstFactor[i].FactorDetail_Unit;

                            // Missing conversion ratios default to 1, so later conversions leave
                            // the count unchanged.
                            lstFactor[i].RatioSecondTofirst = csproductsearch.Product_RatioSecondTofirst != null ? Convert.ToDouble(csproductsearch.Product_RatioSecondTofirst) : 1;
                            lstFactor[i].RatioThirdToSecond = csproductsearch.Product_RatioThirdToSecond != null ? Convert.ToDouble(csproductsearch.Product_RatioThirdToSecond) : 1;

                            /////////////////////////////////////////واحد های اول دوم و سوم محصول
                            lstFactor[i].unit1 = csproductsearch.Product_UnitFirst_ID != null ? Convert.ToInt32(csproductsearch.Product_UnitFirst_ID) : 0;
                            lstFactor[i].unit2 = csproductsearch.Product_UnitSecond != null ? Convert.ToInt32(csproductsearch.Product_UnitSecond) : 0;
                            lstFactor[i].unit3 = csproductsearch.Product_UnitThird != null ? Convert.ToInt32(csproductsearch.Product_UnitThird) : 0;

                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            lstFactor[i].FactorDetail_ProductPacking = csproductsearch.product_Packing;
                            lstFactor[i].FactorDetail_ProductPacking3Unit = csproductsearch.Product_Packing3Unit;
                            lstFactor[i].FactorDetail_ProductPacking_unit1_str = csproductsearch.Product_Packing_unit1_str;
                            lstFactor[i].FactorDetail_ProductPacking_unit2_str = csproductsearch.Product_Packing_unit2_str;

                            // Left join of storages to this product's StoreProducts records. Every
                            // storage whose Storage_Receyle is false or null appears once for each
                            // matching record. A storage with no record for the product still
                            // appears, and the null check turns its missing count into 0.
                            lstFactor[i].StroePr = (from s in dbCon.Storages
                                                    where s.Storage_Receyle == false || s.Storage_Receyle == null
                                                    join sr in (from w in dbCon.StoreProducts
                                                                where w.StoreProduct_ProductID == csproductsearch.Product_ID
                                                                select w) on s.Storage_ID equals sr.StoreProduct_StorageID into _query
                                                    from z in _query.DefaultIfEmpty()
                                                    select new ClassFactorDetail.StoreProduct()
                                                    {
                                                        Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                                        StoreID = s.Storage_ID,
                                                        StoreName = s.Storage_Name
                                                    }).ToList();

                            // lstUnit is rebuilt from scratch in first, second, third order,
                            // skipping zero IDs, so its last entry is always the highest defined
                            // unit.
                            lstFactor[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                            if (lstFactor[i].unit1 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstFactor[i].unit1, unitTitle = _lstUnit.Where(w => w.Unit_ID == lstFactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault() });

                            }
                            if (lstFactor[i].unit2 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstFactor[i].unit2, unitTitle = _lstUnit.Where(w => w.Unit_ID == lstFactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault() });

                            }
                            if (lstFactor[i].unit3 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstFactor[i].unit3, unitTitle = _lstUnit.Where(w => w.Unit_ID == lstFactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            // The selected unit matches the choice made for FactorDetail_Unit
                            // above. Example: unit1=5, unit2=0, unit3=7 gives two entries, and
                            // selectUnit is index 1 (unit 7). With only unit1 set, it is index 0.
                            // With all zero, selectUnit keeps its earlier value.
                            if (lstFactor[i].unit3 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit2 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                            else if (lstFactor[i].unit1 != 0)
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[0];

                            lstFactor[i].DisplayCount = lstFactor[i].FactorDetail_Count;

                        }

                    }
                    return lstFactor;
                }

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown; control falls through to the null return.
                ClassExceptions.exeption(ex);
            }
            return null;
        }


        /// <summary>
        /// Returns the saved factor's ID, or 0 when anything fails. When dbCon is null, the method
        /// creates its own context and disposes it. Otherwise the caller owns the given context and
        /// keeps it open.
        /// </summary>
        public int SaveRelocation(Factor factorL, List<ClassFactorDetail> lstDetail, AccountingDataContextDataContext dbCon = null)
        {
            int _factorId = 0;
            try
            {
                if (dbCon == null)
                {

                    using (var dbConN = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // The scope covers both numbering and saving. If a step throws, Complete
                        // is never reached, and disposing the scope rolls back everything
                        // submitted inside it.
                        using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
                        {
                            // The number is set before any detail is saved. SaveFactorDetail links
                            // each new detail to factorL and submits, so the factor must already
                            // carry its number at the first submit.
                            decimal? FactorNumf = Relocation_Factor(dbConN);
                            factorL.Factor_FactorNum = FactorNumf;
                            
                            SaveRelocationBase(dbConN, factorL, lstDetail);
                            dbConN.SubmitChanges();
                            ts.Complete();
                          // Factor_ID is read only after SubmitChanges, once the stored key has
                          // been written back to the entity.
                          _factorId=  factorL.Factor_ID;
                        }
                    }


                }
                else
                {
                    // Same sequence on the caller's context. The new scope uses the default
                    // Required option, so it joins any ambient transaction the caller already has
                    // open.
                    using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
                    {
                        decimal? FactorNumf = Relocation_Factor(dbCon);
                        factorL.Factor_FactorNum = FactorNumf;
                       
                        SaveRelocationBase(dbCon, factorL, lstDetail);
                        dbCon.SubmitChanges();
                        ts.Complete();
                        _factorId = factorL.Factor_ID;
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed here, so a return value of 0 is the only
                // failure signal callers get.
                ClassExceptions.exeption(ex);
            }
            return _factorId;
        }
 


        /// <summary>
        /// Each row moves stock: its count is taken out of FactorDetail_StoreID and added to
        /// FinalStoreID, then the row is saved. Exceptions are logged here and passed on to the
        /// caller.
        /// </summary>
        public int SaveRelocationBase(AccountingDataContextDataContext dbCon, Factor factorL, List<ClassFactorDetail> lstDeatail)
        {
            // Holds the factor ID read after all rows are processed; stays 0 if a row throws.
            int _factorid = 0;
            try
            {

                foreach (ClassFactorDetail _FactorDetailR in lstDeatail)
                {
                    // attDy is rebuilt only when the first dynamic attribute has an AttributeID of
                    // 0. Each entry's attribute value is then looked up to find its owning
                    // attribute. Example: entries with value IDs 12 and 15 become entries that
                    // carry the owning attribute IDs and the same value IDs. Otherwise attDy stays
                    // empty, and the stock updates use the row's own list.
                    var attDy = new List<csDynamicAttributeProduct>();
                    if (_FactorDetailR.lstAttributeDynamic != null && _FactorDetailR.lstAttributeDynamic.Count > 0)
                    {
                        foreach (var itematt in _FactorDetailR.lstAttributeDynamic)
                        {
                            if (_FactorDetailR.lstAttributeDynamic.FirstOrDefault().AttributeID == 0)
                            {
                                var atr = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.AttributeVauleID).FirstOrDefault();
                                var a = new csDynamicAttributeProduct();
                                // A value with no owning attribute gets AttributeID 0.
                                a.AttributeID = atr.AttributeVlue_Attribute_ID.HasValue ? atr.AttributeVlue_Attribute_ID.GetValueOrDefault() : 0;
                                a.AttributeVauleID = itematt.AttributeVauleID;
                                attDy.Add(a);
                            }

                        }
                    }


                    #region Untest

                    /////////////////////////////////////کسر از موجودی گیرنده
                    new InsertEditFactor().UpdateStoreProduct(dbCon, true, _FactorDetailR.FactorDetail_ProductID,
                          _FactorDetailR.FactorDetail_StoreID, _FactorDetailR.FactorDetail_Count, SharedClassStatic.USID, DateTime.Now, attDy != null && attDy.Count > 0 ? attDy: _FactorDetailR.lstAttributeDynamic);

                    /////////////////////////////////////ردیف انبار تحویل دهنده به موجودی 
                    new InsertEditFactor().UpdateStoreProduct(dbCon, false, _FactorDetailR.FactorDetail_ProductID,
                        _FactorDetailR.FinalStoreID, _FactorDetailR.FactorDetail_Count, SharedClassStatic.USID, DateTime.Now, attDy != null && attDy.Count > 0 ? attDy : _FactorDetailR.lstAttributeDynamic);

                    // Runs after both stock updates for the row. It receives the row's original
                    // lstAttributeDynamic, not attDy. Each row is submitted on its own, so when a
                    // later row fails, earlier rows are already written and only the enclosing
                    // transaction can undo them.
                    SaveFactorDetail(dbCon, factorL, 38, _FactorDetailR, null);

                    #endregion
                }

                // Factor_ID is read before SaveRelocation's final SubmitChanges. It reflects
                // whatever the per-row submits in SaveFactorDetail have written back.
                _factorid = factorL.Factor_ID;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                // Rethrowing after logging lets SaveRelocation's catch skip ts.Complete, so the
                // scope rolls back the stock updates and rows.
                throw;
            }
            return _factorid;
        }

        /// <summary>
        /// Maps one grid row onto a new FactorDetail entity, submits it, and then saves the row's
        /// child records. _currencyID defaults to 1. SaveRelocationBase passes no currency ID and a
        /// null currency price.
        /// </summary>
        private int SaveFactorDetail(AccountingDataContextDataContext DbCon, Factor _factor, int? ReferID, ClassFactorDetail _FactorDetail, decimal? _currencyAmout, int _currencyID = 1)
        {
            int _factorDetailID = 0;

            try
            {


                FactorDetail _newFactorDetail = new FactorDetail();
                // Setting the Factor reference, rather than an ID, ties the detail to factorL in
                // the same context. This lets the factor be stored together with its first detail.
                _newFactorDetail.Factor = _factor;
                _newFactorDetail.FactorDetail_ReferFactoDetailID = ReferID;
                _newFactorDetail.FactorDetail_ProductID = _FactorDetail.FactorDetail_ProductID;
                // A row without a selected visitor stores a null visitor ID.
                _newFactorDetail.FactorDetail_VisitorID = ((_FactorDetail.SelectVisitor == null) ? null : new int?(_FactorDetail.SelectVisitor.VisitorID));
                // A store ID of 0 is saved as null, while FinalStoreID is copied as it is, even
                // when it is 0.
                _newFactorDetail.FactorDetail_StoreID = ((_FactorDetail.FactorDetail_StoreID == 0) ? null : _FactorDetail.FactorDetail_StoreID);
                _newFactorDetail.Factor_FinalStoreID = _FactorDetail.FinalStoreID;
                _newFactorDetail.Factor_VisitorPercent = new double?(_FactorDetail.FactorDetail_VisitorPercent);
                _newFactorDetail.Factor_VisitorAmount = new decimal?(_FactorDetail.FactorDetail_VisitorAmount);
                _newFactorDetail.FactorDetail_Count = _FactorDetail.FactorDetail_Count;
                // The value-type fields are wrapped into nullable columns, so a zero here is
                // stored as 0 and not as null.
                _newFactorDetail.FactorDetail_DisplayCount = new decimal?(_FactorDetail.DisplayCount);

                _newFactorDetail.FactorDetail_ProductUnit = _FactorDetail.FactorDetail_ProductUnit;

                _newFactorDetail.FactorDetail_TotalCurrencyAmount = _FactorDetail.FactorDetail_TotalCurrencyAmount;
                _newFactorDetail.FactorDetail_DiscountPercent1 = new double?(_FactorDetail.FactorDetail_DiscountPercent);
                _newFactorDetail.FactorDetail_DiscountAmount1 = new decimal?(_FactorDetail.FactorDetail_DiscountAmount);
                _newFactorDetail.FactorDetail_ClearingDuration = _FactorDetail.FactorDetail_ClearingDuration;
                _newFactorDetail.FactorDetail_FeeAmount = new decimal?(_FactorDetail.FactorDetail_Fee);
                _newFactorDetail.FactorDetail_TotalAmount = _FactorDetail.FactorDetail_TotalAmount;
                _newFactorDetail.FactorDetail_Description = _FactorDetail.FactorDetail_Description;

                _newFactorDetail.FactorDetail_ExpireDate = _FactorDetail.ExpireDate;
                _newFactorDetail.FactorDetail_DiscountPercent12 = new double?(_FactorDetail.FactorDetail_DiscountPercent2);
                _newFactorDetail.FactorDetail_DiscountAmount12 = new decimal?(_FactorDetail.FactorDetail_DiscountAmount2);

                _newFactorDetail.FactorDetail_TaxPercent = _FactorDetail.FactorDetail_TaxPercent;
                _newFactorDetail.FactorDetail_TaxAmount = _FactorDetail.FactorDetail_TaxAmount;
                _newFactorDetail.FactorDetail_DuesAmount = _FactorDetail.FactorDetail_DuesAmount;
                _newFactorDetail.FactorDetail_DuesPercent = _FactorDetail.FactorDetail_DuesPercent;
                _newFactorDetail.FactorDetail_CurrencyID = new int?(_currencyID);
                _newFactorDetail.FactorDetail_CurrencyPrice = _currencyAmout;
                _newFactorDetail.FactorDetail_HavaleDetailID = _FactorDetail.HavaleDetailID;
                _newFactorDetail.FactorDetail_RowStore = _FactorDetail.FactorDetail_RowStore;
                _newFactorDetail.FactorDetail_HavaleStore = _FactorDetail.FactorDetail_HavaleStore;
                _newFactorDetail.FactorDetail_Count2 = _FactorDetail.FactorDetail_Count2;
                DbCon.FactorDetails.InsertOnSubmit(_newFactorDetail);
                // Submitting here, once per row, gives the new detail its database key before the
                // packing, serial and attribute records that reference it are saved.
                DbCon.SubmitChanges();
                // The new ID is written back into the caller's row object, which is how the saved
                // key reaches the caller.
                _FactorDetail.FactorDetail_ID = _newFactorDetail.FactorDetail_ID;

                // Each child save runs only when its list is non-null and non-empty; rows without
                // packing, serials or attributes store just the detail.
                if (_FactorDetail.FactorDetail_PackingList != null && _FactorDetail.FactorDetail_PackingList.Any())
                {
                    new csPacking().SavePackingList_Relocation(_newFactorDetail, _FactorDetail.FactorDetail_PackingList, DbCon);
                }

                if (_FactorDetail.lstSerial != null && _FactorDetail.lstSerial.Count > 0)
                {
                    // When the factor has no ReferID, 2 is passed; when it has no date, the
                    // current time is used.
                    SaveProductSerial(_FactorDetail.lstSerial, _factor.Factor_ReferID ?? 2, _factor.Factor_FactorDate ?? DateTime.Now, _newFactorDetail, DbCon);
                }
                if (_FactorDetail.lstAttributeDynamic != null && _FactorDetail.lstAttributeDynamic.Count > 0)
                {
                    SaveProductAttributeDynamic(_FactorDetail.lstAttributeDynamic, _factor.Factor_ReferID ?? 2, _newFactorDetail, DbCon);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                // Rethrown after logging so SaveRelocationBase, and then SaveRelocation, abandon
                // the whole transaction.
                throw;
            }
            return _factorDetailID;
        }
    }
}
