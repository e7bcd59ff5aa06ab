/*
 * Builds the rows for three report screens: a customer cardex detail, a factor list, and a factor
 * list with clearing dates. Each method calls a paged stored procedure on
 * SharedClassStatic.asan_dbAsan7_Shared and a matching row-count procedure. It returns the total
 * count through an out parameter and projects the rows into display objects. The cardex and
 * factor-list methods first read the DontShowBuyPrice user option, which is never checked when
 * SharedClassStatic.USID is 1. Restricted users then get zeroed amounts or an empty list. The
 * methods share no state beyond that static database context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Returns one page of cardex rows and passes back the full row count and creditor and
        /// debtor totals from the count procedure. The sign of _floatID picks the mode: positive
        /// filters in the procedure, negative drops one float code here, and zero does both.
        /// </summary>
        public List<fld_ControlClass.fla_CardIndex.csCardex> GetCustomerCardexDetail(int? _USID, int? _customerID, long? _CustomerCoding, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _referId, int? _floatID, string _floatTitle, int? _StartPage, int? _PageCount, out int RowCountAll, out decimal? CreditorAmount, out decimal? DebtorAmount,int? typeDescription=null)
        {
            int? _costCenterID = null;
            bool isDontShowBuyPrice = false;
            // User 1 is never restricted. Every other user is checked against the DontShowBuyPrice
            // option.
            if (SharedClassStatic.USID != 1)
                isDontShowBuyPrice = new fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)global::csGlobal.option.DontShowBuyPrice);

            List<fld_ControlClass.fla_CardIndex.csCardex> _mylist = new List<fld_ControlClass.fla_CardIndex.csCardex>();
            _costCenterID = null;
            List<SharedDLL.sp_CustomerCardexDetailResult> pishbinishList = new List<sp_CustomerCardexDetailResult>();
            List<SharedDLL.sp_CustomerCardexDetailRowCountResult> pishbinishListRowCount = new List<sp_CustomerCardexDetailRowCountResult>();

            // Only a non-negative _floatID reaches the procedures as the cost center. A negative
            // one sends null, so the procedure does no cost-center filtering.
            if (_floatID >= 0)
                _costCenterID = _floatID;

            // Both calls get the same filters and paging, but only the detail procedure receives
            // typeDescription.
            pishbinishList = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardexDetail(_USID, _customerID, _CustomerCoding, _FromDate, _ToDate, _fromtime, _toTime, _referId, _costCenterID, _StartPage, _PageCount, typeDescription).ToList();
            pishbinishListRowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardexDetailRowCount(_USID, _customerID, _CustomerCoding, _FromDate, _ToDate, _fromtime, _toTime, _referId, _costCenterID, _StartPage, _PageCount).ToList();
            // After the queries, a zero or negative _floatID is kept as an exclusion key for the
            // Where below. For example, -5 keeps every row except those with floatCodeID 5, while
            // 0 drops rows with floatCodeID 0.
            if (_floatID <= 0)
                _costCenterID = _floatID;

            // When the first returned row has AccountingDocDetail_ID 0, the total count is raised
            // by one so that row is counted. The count row is changed in place, and the lines
            // below read it after this change. The count procedure must return at least one row,
            // or FirstOrDefault yields null here and below.
            if (pishbinishList.Count > 0 && pishbinishList.FirstOrDefault().AccountingDocDetail_ID == 0)
            {
                sp_CustomerCardexDetailRowCountResult obj = pishbinishListRowCount.FirstOrDefault();
                obj.CountAllRow = obj.CountAllRow + 1;
            }

            RowCountAll = pishbinishListRowCount.FirstOrDefault().CountAllRow ?? 0;
            CreditorAmount = pishbinishListRowCount.FirstOrDefault().CreditorAmount ?? 0;
            DebtorAmount = pishbinishListRowCount.FirstOrDefault().DebtorAmount ?? 0;
            // For restricted users, rows with DocumentReferID 1, 31 or 51 show zero for debtor,
            // creditor, fee and unit-2 fee. Remain is zero on every row for these users. The Where
            // is active only when _costCenterID is zero or negative. A null or positive value lets
            // every row through.
            _mylist = pishbinishList.Where(c => (_costCenterID != null && _costCenterID <= 0) ? c.floatCodeID != Math.Abs(_costCenterID ?? 0) : true).Select(c => new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex
            {
                Bedehkar = isDontShowBuyPrice && (c.DocumentReferID == 1 || c.DocumentReferID == 31 || c.DocumentReferID == 51) ? 0 : c.DebtorAmount ?? 0,
                Bestankar = isDontShowBuyPrice && (c.DocumentReferID == 1 || c.DocumentReferID == 31 || c.DocumentReferID == 51) ? 0 : c.CreditorAmount ?? 0,
                Date = c.DateDoc,
                Description = c.DescriptionDoc,
                Remain = isDontShowBuyPrice ? 0 : (c.RemainRunningTotal ?? 0),
                DocumentID = c.accountingDocID,
                AccountingDocID = 0,
                row = c.RowNum,
                Count = c.CountF,
                Count2 = c.Count2,
                AccountingDocDetailID = c.AccountingDocDetail_ID,
                Refer = c.ReferId,
                DocumentRefer = c.DocumentReferID,
                Number =c.Number,
                fee = isDontShowBuyPrice && (c.DocumentReferID == 1 || c.DocumentReferID == 31 || c.DocumentReferID == 51) ? 0 : c.fee,
                IdCode = c.DocID,
                Float_Title = c.floatCode_Title,
                MarkID = Convert.ToInt64(c.MarkID ?? 0),
                TypeOperation = c.TypeAction,
                DescriptionShort = c.SmallDescription,
                ClearingDate = c.ClearingDate,
                PackingDetail_FeeUnit2 = isDontShowBuyPrice && (c.DocumentReferID == 1 || c.DocumentReferID == 31 || c.DocumentReferID == 51) ? 0 : c.FactorDetail_Fee_Unit2_PackingDetail,
                PackingDetail_sumCountUnit1 = c.packingDetail_sumUnit1,
                PackingDetail_sumCountUnit2 = c.packingDetail_sumUnit2,
                VisitorForFactor=c.visitorBaseFactor,
                VisitorRowsInFactror=c.visitorDetail,
                MarkID2=c.MarkID2
            }).ToList();


            // Unless _floatID is exactly 0, Remain for unrestricted users is rebuilt as a running
            // total of Bedehkar minus Bestankar, starting from zero on this page. The procedure's
            // own total is not carried over. Rows (100, 0) and (0, 30) give 100 and then 70. A
            // null _floatID also takes this branch.
            if (_floatID != 0 && !isDontShowBuyPrice)
            {
                decimal CreditorAmountSum = 0;
                foreach (var item in _mylist)
                {
                    CreditorAmountSum += (item.Bedehkar ?? 0) - (item.Bestankar ?? 0);
                    item.Remain = CreditorAmountSum;
                }
            }
            return _mylist;
        }


        /// <summary>
        /// Returns one page of factors, sorted newest first, with a running row number. RowCountAll
        /// is 0 when the list is refused.
        /// </summary>
        public  List<fld_ControlClass.fld_JournalClass.ClassFactor> GetShowBuyFactor(
            int? _USID, int? _users, int? _CustomerId, int? _VisitorId,int? TypeDocumentId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime,
            int? _FromNumber, int? _ToNumber, int? _referId, bool? _Recycle, decimal? RequestFirstNum, decimal? RequestEndNum, bool? _havalefactor, int? _StartPage, int? _PageCount, out int RowCountAll
            , bool WithInstallment = false
        )
        {
            // Counter read and incremented inside the Select, so row numbers start at 1 and follow
            // the sorted order.
            int Count = 1;
            List<fld_ControlClass.fld_JournalClass.ClassFactor> _mylist = new List<fld_ControlClass.fld_JournalClass.ClassFactor>();
            RowCountAll = 0;
            bool IsNotBuySales = false;
            if (SharedClassStatic.USID != 1)
                IsNotBuySales = new fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)global::csGlobal.option.DontShowBuyPrice);//مشاهده قیمت خرید و کارمزد

            // Restricted users asking for refer 1, 31 or 51 get a balloon message and an empty
            // list, and no query runs.
            if (IsNotBuySales && (_referId == 1 || _referId == 31 || _referId == 51))
            {
                AsanMessageBox.csAsanMessageBox.ShowBaloon("به دلیل عدم دسترسی به قیمت خرید ، قادر به مشاهده لیست فاکتور ها نمی باشید.", "");
                return _mylist;
            }
            else
            {
                var result = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeFacrorsList(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle,TypeDocumentId, RequestFirstNum, RequestEndNum, _havalefactor, _StartPage, _PageCount).ToList();
                var res = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeFacrorsListRowcount(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle,TypeDocumentId, RequestFirstNum, RequestEndNum, _havalefactor, _StartPage, _PageCount);
                // The count procedure must return a row, otherwise FirstOrDefault gives null here.
                RowCountAll = res.FirstOrDefault().RowCountAll ?? 0;

                // This condition is true only when _referId is 2. The same page of refer-40
                // factors is then fetched and appended. RowCountAll grows by that page's row
                // count, not by the refer-40 total.
                if (_referId != 40 && _referId == 2)
                {
                    List<SharedDLL.sp_SeeFacrorsListResult> lst = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeFacrorsList(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber,40, _Recycle, TypeDocumentId, RequestFirstNum, RequestEndNum,_havalefactor, _StartPage, _PageCount).ToList();
                    result.AddRange(lst);
                    RowCountAll = RowCountAll + lst.Count();
                }

                // Sorting runs on the merged list, so refer-2 and refer-40 rows are interleaved by
                // date and then number. Remain uses Coding_Remained when it is non-null and
                // non-zero, and Customer_Remained otherwise. NetAmount is the total minus tax
                // dues, with nulls as 0: 1000 and 90 give 910. Recycled factors, where
                // Factor_Recycle cast to int is 1, get a fixed description label. All others get
                // an empty string.
                _mylist = result.ToList().OrderByDescending(p => p.Factor_FactorDate).ThenByDescending(p => p.Factor_FactorNum).Select(c => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor
                {
                    row = Count++,
                    CustomerName = c.CustomerNameFamily,
                    Factor_CustomerID = c.Customer_ID,
                    Factor_FactorDate = c.Factor_FactorDate,
                    Factor_ID = c.Factor_ID,
                    Factor_FactorNum = c.Factor_FactorNum,
                    Factor_DateSet = c.Factor_DateSet,
                    VisitorName = c.visitor,
                    Factor_TotalAmount = c.Factor_TotalAmount,
                    Factor_Description = (int)c.Factor_Recycle == 1 ? "حذف شده" : "",
                    Factor_ReferID = c.Factor_ReferID ?? 0,
                    Remain = ((c.Coding_Remained != 0 && c.Coding_Remained != null) ? c.Coding_Remained : c.Customer_Remained),
                    Factor_Recycle = c.Factor_Recycle,
                    CurrencyName = c.CurrencyUnit_Title,
                    Document_Type = c.DocumentType_Title,
                    RequestNumber = c.Factor_RequestNumber,
                    TaxDues = c.TaxDues,
                    Factor_TotalTax = c.Factor_TotalTax,
                    Factor_TotalDues = c.Factor_TotalDues,
                    NetAmount = (c.Factor_TotalAmount ?? 0) - (c.TaxDues ?? 0),
                    OtherCustomerName = c.OtherCustomer_CustomerName,
                    OtherAddress = c.OtherCustomer_CustomerAddress,
                    OtherMobile = c.OtherCustomer_CustomerMobile,
                    OtherTell = c.OtherCustomer_CustomerTell
                }).ToList();
                return _mylist;
            }
        }

        /// <summary>
        /// Returns one page of factors with clearing data. Row numbers come from the procedure
        /// rather than being counted here.
        /// </summary>
        public List<fld_ControlClass.fld_JournalClass.ClassFactor> GetShowClearingDateFactor(
            int? _USID, int? _users, int? _CustomerId, int? _VisitorId, int? TypeDocumentId, DateTime? _FromDate, DateTime? _ToDate, DateTime? _FromDateClear, 
            DateTime? _ToDateClear, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _referId, bool? _Recycle, 
            decimal? RequestFirstNum, decimal? RequestEndNum, int? _TypeClearing, int? _StartPage, int? _PageCount, out int RowCountAll
        )
        {

            List<fld_ControlClass.fld_JournalClass.ClassFactor> _mylist = new List<fld_ControlClass.fld_JournalClass.ClassFactor>();
            // The row-count procedure is called without the paging arguments, so RowCountAll
            // covers every matching factor.
            var result = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeFactorClearingList(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _FromDateClear, _ToDateClear, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle, TypeDocumentId, RequestFirstNum, RequestEndNum, _TypeClearing, _StartPage, _PageCount);
            var res = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeFactorClearingListRowcount(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _FromDateClear, _ToDateClear, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle, TypeDocumentId, RequestFirstNum, RequestEndNum, _TypeClearing);
            
            RowCountAll = res.FirstOrDefault().RowCountAll ?? 0;
            // Factor_ClearDay counts calendar days from factor date to clearing date, ignoring
            // time of day. A factor on day 1 cleared on day 11 gives 10, and it is null if either
            // date is missing. A clear status of null or 0 gets the first label, 1 the second, and
            // any other value the third.
            _mylist = result.AsEnumerable().Select(c => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor
            {
                row = c.RowNum,
                CustomerName = c.CustomerNameFamily,
                Factor_FactorDate = c.Factor_FactorDate,
                Factor_ID = c.Factor_ID,
                Factor_FactorNum = c.Factor_FactorNum,
                Factor_DateSet = c.Factor_DateSet,
                VisitorName = c.visitor,
                Factor_TotalAmount = c.Factor_TotalAmount,
                Factor_Description = (int)c.Factor_Recycle == 1 ? "حذف شده" : "",
                Factor_ReferID = c.Factor_ReferID ?? 0,
                Remain = ((c.Coding_Remained != 0 && c.Coding_Remained != null) ? c.Coding_Remained : c.Customer_Remained),
                Factor_Recycle = c.Factor_Recycle,
                CurrencyName = c.CurrencyUnit_Title,
                Document_Type = c.DocumentType_Title,
                RequestNumber = c.Factor_RequestNumber,
                
                Factor_ClearingDate = c.Factor_ClearingDate,
                Factor_ClearDay = c.Factor_ClearingDate.HasValue && c.Factor_FactorDate.HasValue ? (c.Factor_ClearingDate.Value.Date - c.Factor_FactorDate.Value.Date).Days : (int?)null,

                Factor_ClearStatus = c.Factor_ClearStatus,
                Factor_ClearStatusString = c.Factor_ClearStatus == 0 || c.Factor_ClearStatus == null ? "تسویه نشده" : c.Factor_ClearStatus == 1 ? "درحال تسویه" : "تسویه شده",
            }).ToList();

            return _mylist;
        }
    }
}
