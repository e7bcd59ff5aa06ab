/*
 * Loads production documents, multi-production records and related lookups from the accounting
 * database for the production screens. Every method creates its own data context through
 * GetContaxt().GetContaxta(1) and disposes it before returning, so calls share no state and can
 * run in any order. Exceptions are passed to ClassExceptions.exeption and turned into a fallback
 * return value: an empty object or list, null, or false. The result lists are built in memory, so
 * callers get materialized data that stays usable after the context is gone.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{

    public partial class csGetProduceOperation
    {
        /// <summary>
        /// Looks up one production header by ID. FirstOrDefault yields null when no row matches,
        /// but an exception leaves the empty instance created below, so callers must handle both
        /// cases.
        /// </summary>
        public ProduceDocHeader GetProduceHeaderDoc(int _IdDocHeader)
        {
            ProduceDocHeader _ProduceHeader = new ProduceDocHeader();
            try
            {
                // If the returned context is not of this type, the as-cast gives null, and the
                // first query then throws inside the try, which the catch reports.
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    _ProduceHeader = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_ID == _IdDocHeader).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return _ProduceHeader;
        }


        /// <summary>
        /// Despite its name, returns the detail rows of a multi-production header. Both a header
        /// with no details and a failure give an empty list.
        /// </summary>
        public List<AccountingDataContext.MultiProduceDetail> GetMultiProduceHeaderDoc(int _IdMultiDocHeader)
        {
            List<AccountingDataContext.MultiProduceDetail> lstMultiProduceDetail = new List<AccountingDataContext.MultiProduceDetail>();
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    lstMultiProduceDetail = dbCon.MultiProduceDetails.Where(w => w.MultiProduceDetail_MulProdHeaderID == _IdMultiDocHeader).ToList();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstMultiProduceDetail;
        }

        #region Produce List فاکتور تولید

        /// <summary>
        /// Builds the production list for either single or multi-production headers. On failure,
        /// for example a null creation date hitting .Value, the list stays empty.
        /// </summary>
        public List<csProduceList> GetListHeaderProducDoc(int? _USID, int? _User, int? _TypeMode, string _Description, bool _IsMultiProduce)
        {
            List<csProduceList> lstProduces = new List<csProduceList>();
            try
            {
                if (_IsMultiProduce == false)
                {
                    // Row is captured by the query and incremented once per produced element while
                    // ToList enumerates, so numbering follows output order starting at 1.
                    int Row = 1;

                    var q = SharedClassStatic.asan_dbAsan7_Shared.sp_ProduceHeaderList(_USID, _User, _TypeMode, _Description);
                    var tag = SharedClassStatic.asan_dbAsan7_Shared.usp_GetTags(1);


                    // Group join plus DefaultIfEmpty is a left join. Headers without tags still
                    // appear, and a header can appear more than once if several tag rows carry its
                    // ID.
                    lstProduces = (from p in q
                                   join subgj in tag on p.ID equals subgj.TagMap_TableID into gj
                                   from subjg in gj.DefaultIfEmpty()
                                   select new csProduceList()
                                   {
                                       row = Row++,
                                       DateCreate = p.ProduceHeader_DateSet.Value.Date,
                                       Title = p.ProduceHeader_Title,
                                       id = p.ID,
                                       Amount = 0,
                                       Tags_str = subjg?.tags ?? "",
                                       isActive = p.ProduceHeader_isActive
                                   }).ToList();


                }
                else
                {
                    using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        // A recycle flag of either null or false counts as not deleted.
                        var _Header = dbCon.MultiProduceHeaders.Where(w => w.MultiProduceHeader_Recycle == null || w.MultiProduceHeader_Recycle == false).ToList();
                        // Level holds the number of detail rows per header. Row is not set on this
                        // branch.
                        lstProduces = (from p in _Header
                                       select new csProduceList()
                                       {
                                           DateCreate = p.MultiProduceHeader_DateSet.Value.Date,
                                           Title = p.MultiProduceHeader_Title,
                                           id = p.MultiProduceHeader_ID,
                                           Level = p.MultiProduceDetails.Count,
                                           Amount = 0

                                       }).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return lstProduces;
        }

        /// <summary>
        /// Pages production documents through a stored procedure, then optionally filters them by
        /// whether a havale link of type _ReferHavale exists. TotalRowCount comes back through the
        /// procedure's ref parameter and is overwritten when a filter applies.
        /// </summary>
        public List<csProduceList> GetListHeaderProducDoc(int? _USID, int? _User, string _title, DateTime? _FromDate, DateTime? _ToDate, int? _UserID, decimal? _FromNumber, decimal? _ToNumber, decimal? _IdCode, int startRow, int PageSize, bool? _ProduceHavale, int _ReferHavale, out int? TotalRowCount)
        {
            TotalRowCount = 0;
            List<csProduceList> lstProduces = new List<csProduceList>();
            try
            {
                // The page size has a floor: a request for 50 becomes 10000, while 20000 is kept.
                if (PageSize < 10000) PageSize = 10000;

                var q = SharedClassStatic.asan_dbAsan7_Shared.sp_ProduceDocumentList(_USID, _UserID, _title, _FromDate, _ToDate, _UserID,
                    _FromNumber, _ToNumber, _IdCode, startRow, PageSize, ref TotalRowCount);
                // The rows are re-sorted newest ID first. Title is a fixed prefix plus the manual
                // code, and the description is added only when it is not blank. Row numbers come
                // from the procedure's RowNum.
                lstProduces = q.OrderByDescending(p => p.ProduceDocHeader_ID).Select(p =>
                {
                    return new csProduceList()
                    {
                        DateCreate = p.ProduceDocHeader_Date.Value.Date,
                        Title = string.IsNullOrWhiteSpace(p.ProduceDocHeader_Description) ? "سند تولید  " + p.ProduceDocHeader_CodeDocManually : "سند تولید  " + p.ProduceDocHeader_CodeDocManually + " به شرح " + p.ProduceDocHeader_Description,
                        id = p.ProduceDocHeader_ID,
                        CodeDocManually = p.ProduceDocHeader_CodeDocManually ?? 0,
                        id_str = p.ProduceDocHeader_ID.ToString(),
                        Amount = 0,
                        row = (int)p.RowNum.Value,
                        AccountingDocumentID = p.ProduceDocHeader_AccountingDocId == null ? null : (decimal?)p.ProduceDocHeader_AccountingDocId,
                        IDCode = p.AccountingDocument_IDCode,
                    };

                }).ToList();
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // A null _ProduceHavale skips both filters and keeps the procedure's total.
                    if (_ProduceHavale == false)
                    {
                        // The list is already in memory, so each produce sends its own existence
                        // query. The count then reflects only the rows kept on this page. For
                        // example, 30 rows with 12 linked leave 18.
                        lstProduces = lstProduces.Where(s => dbCon.HavaleFactorProduces.Where(es => es.HavaleFactorProduce_ProduceID == s.id && es.HavaleFactorProduce_Type == _ReferHavale).Any() == false).ToList();
                        TotalRowCount = lstProduces.Count;
                    }
                    else if (_ProduceHavale == true)
                    {
                        lstProduces = lstProduces.Where(s => dbCon.HavaleFactorProduces.Where(es => es.HavaleFactorProduce_ProduceID == s.id && es.HavaleFactorProduce_Type == _ReferHavale).Any() == true).ToList();
                        TotalRowCount = lstProduces.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return lstProduces;
        }

        #endregion

        /// <summary>
        /// Returns customers whose recycle flag is false or null. ToList runs the query before the
        /// context is disposed. Returns null on failure.
        /// </summary>
        public List<AccountingDataContext.Customer> GetAllCustomer()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return dbCon.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// بررسی حواله برای هر فاکتور تولید
        /// </summary>
        /// <param name="_produceID">شماره تولید</param>
        public bool GetProduceHavale(int _produceID)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // True when at least one havale link of type 4 or 5 exists for the produce. An
                    // error also yields false, which is the same as no link.
                    return dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_ProduceID == _produceID && (w.HavaleFactorProduce_Type == 4 || w.HavaleFactorProduce_Type == 5)).Any();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }

        /// <summary>
        /// Checks stock for each detail whose type is 1 and returns one line per shortfall, naming
        /// the item and its store. An empty string means all items are covered, and null means the
        /// check failed.
        /// </summary>
        public string GetRemainProduct(List<csProduceDetail> prdetail)
        {
            string strMsg = "";
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // The parameter is reassigned locally, so the caller's list is not changed.
                    prdetail = prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType == 1).ToList();
                    foreach (var item in prdetail)
                    {
                        // Stock is read per product and store pair. A missing StoreProduct row or
                        // a null count is treated as 0.
                        decimal? _count = dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == item.ProduceDetail_ProductAndCustomerID && w.StoreProduct_StorageID == item.ProduceDetail_StoreID).Select(w => w.StoreProduct_Count).FirstOrDefault();
                        var _x = (_count ?? 0) - item.ProduceDetail_Count;
                        // Example: stock 3 and requested 5 give -2, so the item is listed. Stock
                        // equal to the request gives 0, so it is not listed.
                        if (_x < 0)
                        {
                            strMsg = strMsg + item.ProduceDetail_ProductAndCustomerName +
                                     " در انبار " + item.ProduceDetail_StoreName + "\n";
                        }
                    }
                    return strMsg;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns products whose recycle flag is false or null, materialized before disposal.
        /// Returns null on failure.
        /// </summary>
        public List<AccountingDataContext.Product> GetAllProduct()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return dbCon.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns all detail rows of the given havale. Returns null on failure, which callers must
        /// tell apart from an empty list.
        /// </summary>
        public List<AccountingDataContext.HavaleDetail> GetCountProduce(int havaleid)
        {

            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleID == havaleid).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the TempProduceQTY rows whose product ID equals productId. Returns null on
        /// failure.
        /// </summary>
        public List<TempProduceQTY> GetAllTempProduce(int? productId)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return dbCon.TempProduceQTies.Where(w => w.TempProduceQTY_ProductID == productId).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

    }
}
