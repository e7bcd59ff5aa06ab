/*
 * Builds opening stock documents in dbConNew from balances returned by stored procedures on
 * SharedClassStatic.gartevel_dbGartevel7_Shared. Transfer runs three steps in a fixed order.
 * Talab_Bedehi picks StoreID and saves one document per customer. Insert_other_Mojodi_anbardari
 * saves per-product totals as at most two documents. corect_mojodi_per_Anbar saves relocation
 * documents that move quantities from StoreID to each other storage. All steps share the Date and
 * StoreID fields and save through InsertEditHavaleAndStore.
 */
using AccountingDataContext;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    class BastanHesab_Anbardari
    {
        AccountingDataContextDataContext dbCon;
        /// <summary>
        /// Context that every read of storages, products, havales and code configs, and every save,
        /// goes through.
        /// </summary>
        AccountingDataContextDataContext dbConNew;
        /// <summary>
        /// Stamped as Havale_Date on every document this class creates.
        /// </summary>
        DateTime Date;
        /// <summary>
        /// Stays 0 until Talab_Bedehi assigns the first non-recycled storage; used as the store on
        /// every detail line.
        /// </summary>
        int StoreID;
        public BastanHesab_Anbardari(AccountingDataContextDataContext _dbCon, AccountingDataContextDataContext _dbConNew,DateTime date)
        {
            dbCon = _dbCon;
            dbConNew = _dbConNew;
            Date = date;
        }
        /// <summary>
        /// Order matters: Talab_Bedehi must run first because the later steps read StoreID, which
        /// would otherwise still be 0.
        /// </summary>
        internal void Transfer()
        {
            Talab_Bedehi();
            Insert_other_Mojodi_anbardari();
            corect_mojodi_per_Anbar();
            
        }

        void corect_mojodi_per_Anbar()
        {
            var _mojodi = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Anbardari_AmarKala_per_Storage().ToList();
            // Non-recycled storages other than StoreID, which is the source of every relocation.
            var _StoreList = dbConNew.Storages.Where(p => (p.Storage_Receyle==false || p.Storage_Receyle==null) && p.Storage_ID!=StoreID).ToList();
            foreach (var item in _StoreList)
            {
                // Storages with no rows in the per-storage result get no document.
                var _lstmojodi = _mojodi.Where(p => p.HavaleDetail_StoreID == item.Storage_ID).ToList();
                if (_lstmojodi.Any())
                {
                    InsertEditHavaleAndStore _lst = new InsertEditHavaleAndStore();
                    // Next fish number for ReferID 38 documents. It is the highest existing
                    // non-recycled one plus one, so 5 gives 6 and none gives 1. It is queried
                    // inside the loop, not once.
                    decimal _count = dbConNew.Havales.Where(w => (w.Havale_Recycle == false || w.Havale_Recycle == null) && w.Havale_ReferID == 38).Max(m => m.Havale_FishID) ?? 0;
                    var _fact = new Havale()
                    {
                        Havale_Date = Date,
                        Havale_USID = SharedClassStatic.USID,
                        Havale_Recycle = false,
                        Havale_DateSet = DateTime.Now,
                        Havale_ReferID = 38,
                        Havale_FishID= _count+1
                    };
                    // Each row becomes a line moving its sumCount from StoreID to the current
                    // storage (FinalStoreID); null counts and product IDs become 0.
                    List<ClassFactorDetail> _dtl = _lstmojodi.Select(d => new ClassFactorDetail
                    {
                        FactorDetail_Count = d.sumCount ?? 0,
                        FactorDetail_ProductID = d.HavaleDetail_ProductID ?? 0,
                        FactorDetail_StoreID = StoreID,
                        FinalStoreID = item.Storage_ID
                    }).ToList();
                    _lst.SaveRelocationBase(dbConNew, _fact, _dtl);
                }
            }
        }
        void Insert_other_Mojodi_anbardari()
        {
            List<SharedDLL.usp_Amarkala_AnbardariResult> _remainAll = new List<SharedDLL.usp_Amarkala_AnbardariResult>();
            var _lstremain = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Amarkala_Anbardari(null, null, null, null).ToList();
            // Sums SumCount per product across all customers and reshapes it into the same result
            // type as _lstremain so the two can be added.
            var lstBedehi = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Anbardari_Talab_Bedehi_Product(null, null).GroupBy(a => a.productID).Select(gj => new SharedDLL.usp_Amarkala_AnbardariResult
            { Product_ID = gj.Key ?? 0, remain = gj.Sum(p => p.SumCount) }).ToList();
            

            var lstProduct = dbConNew.Products.Where(p => p.Product_Recycle == false || p.Product_Recycle == null).ToList();
            // Only non-recycled products in dbConNew are considered, and only the first matching
            // row from each list is used.
            foreach (var item in lstProduct)
            {
                var _remBedehi = lstBedehi.Where(p => p.Product_ID == item.Product_ID).FirstOrDefault();
                var _remMojodi = _lstremain.Where(p => p.Product_ID == item.Product_ID).FirstOrDefault();
                if (_remBedehi != null || _remMojodi!=null)
                {
                    // A missing side counts as 0. For example, remain 10 plus a summed 4- gives 6,
                    // while 3- plus 1 gives 2-.
                    var _rem = new SharedDLL.usp_Amarkala_AnbardariResult()
                    {
                        Product_ID = item.Product_ID,
                        remain = (_remBedehi?.remain ?? 0) + (_remMojodi?.remain ?? 0)
                    };
                    // Products that net to zero produce no line.
                    if((_rem.remain ?? 0) != 0)
                        _remainAll.Add(_rem);
                }
            }

            // The customer for both documents comes from CodeConfig 26. That row must exist,
            // because _Code is dereferenced without a null check.
            var _Code = dbConNew.CodeConfigs.Where(p => p.CodeConfig_ID == 26).FirstOrDefault();
            InsertEditHavaleAndStore _hav = new InsertEditHavaleAndStore();
            //وارده-نواقص
            Havale _mustFact = new Havale()
            {
                Havale_CustomerID = _Code.CodeConfig_CustomerID,
                Havale_Date = Date,
                Havale_USID = SharedClassStatic.USID,
                Havale_Recycle = false,
                Havale_DateSet = DateTime.Now,
                Havale_ReferID = 34,
                Havale_isTransfer = false,
            };
            // Positive totals go on the ReferID 34 document as positive counts, e.g. 6 stays 6.
            List<ClassFactorDetail> _lstMust = _remainAll.Where(d => d.remain > 0).Select(d => new ClassFactorDetail
            {
                FactorDetail_Count = Math.Abs(d.remain ?? 0),
                FactorDetail_ProductID = d.Product_ID,
                FactorDetail_StoreID = StoreID,
            }).ToList();
            // SaveHavale is skipped when there are no lines, so no empty document is saved.
            if (_lstMust.Count() > 0)
                _hav.SaveHavale(_mustFact, _lstMust, false, 1, dbConNew);

            //صادره - مازاد
            Havale _Exce = new Havale()
            {
                Havale_CustomerID = _Code.CodeConfig_CustomerID,
                Havale_Date = Date,
                Havale_USID = SharedClassStatic.USID,
                Havale_Recycle = false,
                Havale_DateSet = DateTime.Now,
                Havale_ReferID = 35,
                Havale_isTransfer = false,
            };
            // Negative totals go on the ReferID 35 document with their sign dropped, e.g. 2-
            // becomes 2.
            List<ClassFactorDetail> _lstExce = _remainAll.Where(d => d.remain < 0).Select(d => new ClassFactorDetail
            {
                FactorDetail_Count = Math.Abs(d.remain ?? 0),
                FactorDetail_ProductID = d.Product_ID,
                FactorDetail_StoreID = StoreID,
            }).ToList();

            if (_lstExce.Count() > 0)
                _hav.SaveHavale(_Exce, _lstExce, false, 1, dbConNew);
        }
        void Talab_Bedehi()
        {
            // Rows with SumCount zero or null fall into neither group below and produce nothing.
            var _collection = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Anbardari_Talab_Bedehi_Product(null, null).ToList();
            InsertEditHavaleAndStore _hav = new InsertEditHavaleAndStore();
            // Requires at least one non-recycled storage; FirstOrDefault returning null would
            // throw here.
            StoreID = dbConNew.Storages.Where(p => p.Storage_Receyle==false || p.Storage_Receyle == null).FirstOrDefault().Storage_ID;

            //وارده-نواقص
            var _mustCollection = _collection.Where(p => p.SumCount < 0).GroupBy(p => p.customerID).ToList();
            foreach (var item in _mustCollection) //گروه بندی به مشتری
            {
                // One ReferID 34 document per customer, holding that customer's negative rows.
                Havale _mustFact = new Havale()
                {
                    Havale_CustomerID = item.Key,
                    Havale_Date = Date,
                    Havale_USID = SharedClassStatic.USID,
                    Havale_Recycle = false,
                    Havale_DateSet = DateTime.Now,
                    Havale_ReferID = 34,
                    Havale_isTransfer = false,
                    Havale_Description = "بابت افتتاحیه"
                };
                // Counts are stored as absolute values, e.g. 7- becomes 7; the direction is
                // carried by ReferID 34 versus 35.
                List<ClassFactorDetail> _lstMust = item.Select(d => new ClassFactorDetail
                {
                    FactorDetail_Count = Math.Abs(d.SumCount ?? 0),
                    FactorDetail_ProductID = d.productID ?? 0,
                    FactorDetail_StoreID = StoreID,
                    FactorDetail_Description = "بابت افتتاحیه"
                }).ToList();
                _hav.SaveHavale(_mustFact, _lstMust, false, 1, dbConNew);
            }

            //صادره - مازاد
            var _ExceCollection = _collection.Where(p => p.SumCount > 0).GroupBy(p => p.customerID).ToList();
            foreach (var item in _ExceCollection) //گروه بندی به مشتری
            {
                // One ReferID 35 document per customer, holding that customer's positive rows.
                Havale _Exce = new Havale()
                {
                    Havale_CustomerID = item.Key,
                    Havale_Date = Date,
                    Havale_USID = SharedClassStatic.USID,
                    Havale_Recycle = false,
                    Havale_DateSet = DateTime.Now,
                    Havale_ReferID = 35,
                    Havale_isTransfer = false,
                    Havale_Description = "بابت افتتاحیه"
                };
                List<ClassFactorDetail> _lstExce = item.Select(d => new ClassFactorDetail
                {
                    FactorDetail_Count = Math.Abs(d.SumCount ?? 0),
                    FactorDetail_ProductID = d.productID ?? 0,
                    FactorDetail_StoreID = StoreID,
                    FactorDetail_Description = "بابت افتتاحیه"
                }).ToList();

                // Each customer's document is saved separately, inside the loop.
                _hav.SaveHavale(_Exce, _lstExce, false, 1, dbConNew);
            }
        }
    }
}
