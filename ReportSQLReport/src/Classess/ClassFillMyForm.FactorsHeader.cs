/*
 * Builds one page of factor headers, each with its detail lines, from two stored-procedure calls
 * on the shared static data context. A user-option check may stop the load early and show a
 * balloon warning instead. The row-count procedure supplies the totals returned through the out
 * parameters. The header procedure returns one flat row per detail line. These rows are grouped by
 * RowNum into headers, left-joined in memory to OtherCustomers, and projected into ClassFactor
 * objects whose detail amounts are scaled by each line's currency price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Windows;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Every filter argument goes unchanged, and in the same order, to both stored procedures,
        /// together with SharedClassStatic.USID; nulls are passed through as they are. _StartPagt
        /// and _PageCount are forwarded to both calls. RowCountAll and ReminAll come from the count
        /// procedure, and the returned list holds the factors built from the header procedure's
        /// rows.
        /// </summary>
        public List<ClassFactor> GetFactorsHeader(
            int? _User,
            int? _CustomerId,
            DateTime? _FromDate,
            DateTime? _toDate,
            int? _FromNum,
            int? _toNum,
            int? _referId,
            TimeSpan? _fromtime,
            TimeSpan? _toTime,
            int? _visitorId,
            int? TypeDocumentId,
            int? _productId,
            int? _AvarezMaliatStatus,
            decimal? RequestFirstNum,
            decimal? RequestEndNum,
            int? _StartPagt,
            int? _PageCount,
            out int RowCountAll,
            out decimal ReminAll)
        {
            // This context is used only for the OtherCustomers join, since both stored procedures
            // run on SharedClassStatic.gartevel_dbGartevel7_Shared. The using block disposes it on
            // exit, so any query that touches it must be materialized inside the block.
            using (var dbcontext = new GetContaxt().GetContaxta(1) as
                AccountingDataContext.AccountingDataContextDataContext)
            {
                List<ClassFactor> _ClassFactor = new List<ClassFactor>();
                // Out parameters must be assigned before every return, including the early one
                // below, so both start at zero.
                RowCountAll = 0;
                ReminAll = 0;

                // When USID is 1 the option lookup is skipped and the user is never limited; any
                // other user is limited when boolean option 420 is true.
                var IsUserLimit = false;
                if (SharedClassStatic.USID != 1)
                    IsUserLimit =
                        new ClassUserOptions().CheckOption_BooleanValue(420);

                // A limited user asking for refer id 1, 31 or 51 gets a warning balloon instead of
                // data; other refer ids load normally even when limited.
                if (IsUserLimit == true && (_referId == 1 || _referId == 31 || _referId == 51))
                {
                    GartevelMessageBox.csGartevelMessageBox.ShowBaloon("به دلیل محدودیت قیمت خرید امکان مشاهده لیست فاکتورها را ندارید", "هشدار");
                    // Returns the empty list, with both totals still zero.
                    return _ClassFactor;

                }

                // Reads the totals row for the same filters and paging; only its first row is used
                // below.
                var SetCount = (from d in SharedClassStatic.gartevel_dbGartevel7_Shared.sp_SaleBuyHeaderRowCount(SharedClassStatic.USID,
                            _User, _CustomerId, _FromDate, _toDate, _FromNum,
                            _toNum, _fromtime, _toTime, _visitorId,
                            _referId, _productId, TypeDocumentId,
                            RequestFirstNum, RequestEndNum, _AvarezMaliatStatus,_StartPagt,_PageCount)
                           
                                select d).ToList();

                // Each row pairs one factor's header columns with one detail line, so a factor
                // with three lines arrives as three rows sharing a RowNum.
                var sethd = (from d in SharedClassStatic.gartevel_dbGartevel7_Shared.sp_SaleBuyHeader(SharedClassStatic.USID, _User, _CustomerId,
                            _FromDate, _toDate, _FromNum, _toNum, _fromtime, _toTime, _visitorId,
                            _referId, _productId, TypeDocumentId,
                            RequestFirstNum, RequestEndNum, _AvarezMaliatStatus, _StartPagt, _PageCount)
                             
                                select d).ToList();



                // A null count or total from the procedure becomes zero.
                RowCountAll = SetCount.FirstOrDefault().CountAllRow ?? 0;
                // ReminAll is taken from TotalAmountAll in that same first row, not summed from
                // the page's Remain values.
                ReminAll = SetCount.FirstOrDefault().TotalAmountAll ?? 0;
                // Grouping by RowNum rebuilds one group per factor, and every header field is read
                // from the group's first row. Because sethd is already a list, the join with
                // OtherCustomers runs as LINQ to Objects over that table. DefaultIfEmpty makes it
                // a left join: a factor with no match still yields one ClassFactor with empty
                // other-customer strings, while a factor with two matching rows yields two
                // ClassFactor objects. The closing ToList runs the whole query before the context
                // is disposed.
                _ClassFactor = (from d in sethd
                                group d by d.RowNum into SetHeader
                                join o in dbcontext.OtherCustomers
                                on SetHeader.FirstOrDefault().Factor_ID equals o.OtherCustomer_FactorID into gj
                                from subFactor in gj.DefaultIfEmpty()

                                select new ClassFactor
                                {


                                    // TotalCount sums FactorDetail_Count over every row in the
                                    // group, so lines with counts 2 and 5 give 7. Customer and
                                    // visitor names are joined with a single space.
                                    Factor_AccountDocID = SetHeader.FirstOrDefault().Factor_AccountDocID,
                                    AccountingDocument_IDCode = SetHeader.FirstOrDefault().AccountingDocument_IDCode,
                                    Factor_ClearingDate = SetHeader.FirstOrDefault().Factor_ClearingDate,
                                    Factor_ClearStatus = SetHeader.FirstOrDefault().Factor_ClearStatus,
                                    CustomerName = SetHeader.FirstOrDefault().Customer_Name + " " + SetHeader.FirstOrDefault().Customer_family,
                                    VisitorName = SetHeader.FirstOrDefault().Visitor_Name + " " + SetHeader.FirstOrDefault().Visitor_Family,
                                    Factor_CompanyID = SetHeader.FirstOrDefault().Factor_CompanyID,
                                    Factor_CustomerID = SetHeader.FirstOrDefault().Factor_CustomerID,
                                    Factor_Description = SetHeader.FirstOrDefault().Factor_Description,
                                    Factor_EditID = SetHeader.FirstOrDefault().Factor_EditID,
                                    Factor_FactorDate = SetHeader.FirstOrDefault().Factor_FactorDate,
                                    Factor_FactorNum = SetHeader.FirstOrDefault().Factor_FactorNum,
                                    Factor_HavaleID = SetHeader.FirstOrDefault().Factor_HavaleID,
                                    Factor_ID = SetHeader.FirstOrDefault().Factor_ID,
                                    Factor_RequestID = SetHeader.FirstOrDefault().Factor_RequestID,
                                    Factor_TotalAmount = SetHeader.FirstOrDefault().Factor_TotalAmount,
                                    Factor_TotalDiscount = SetHeader.FirstOrDefault().Factor_TotalDiscount,
                                    Factor_TotalDues = SetHeader.FirstOrDefault().Factor_TotalDues,
                                    Factor_TotalTax = SetHeader.FirstOrDefault().Factor_TotalTax,
                                    Factor_USID = SetHeader.FirstOrDefault().Factor_USID,
                                    Factor_VisitorAmount = SetHeader.FirstOrDefault().Factor_VisitorAmount,
                                    Factor_VisitorID = SetHeader.FirstOrDefault().Factor_VisitorID,
                                    Factor_VisitorPercent = SetHeader.FirstOrDefault().Factor_VisitorPercent,
                                    row = SetHeader.FirstOrDefault().RowNum,
                                    RequestNumber = SetHeader.FirstOrDefault().Factor_RequestNumber,
                                    Remain = SetHeader.FirstOrDefault().RemainRunningTotal,
                                    Document_Type = SetHeader.FirstOrDefault().DocumentType_Title,
                                    TaxDues = SetHeader.FirstOrDefault().TaxDues,
                                    TotalCount = SetHeader.Sum(w => w.FactorDetail_Count),
                                    RemainCustomer = SetHeader.FirstOrDefault().Customer_Remained,
                                    OtherCustomerName = subFactor?.OtherCustomer_CustomerName != null ? subFactor?.OtherCustomer_CustomerName : "",
                                    OtherTell = subFactor?.OtherCustomer_CustomerTell != null ? subFactor?.OtherCustomer_CustomerTell : "",
                                    OtherMobile = subFactor?.OtherCustomer_CustomerMobile != null ? subFactor?.OtherCustomer_CustomerMobile : "",
                                    OtherAddress = subFactor?.OtherCustomer_CustomerAddress != null ? subFactor?.OtherCustomer_CustomerAddress : "",
 
                                    CustomerCode = SetHeader?.FirstOrDefault().Customer_CustomerCode,
                                    FactorDetailList = (from d in SetHeader
                                                        select new ClassFactorDetail
                                                        {
                                                            // Money fields are multiplied by a currency factor.
                                                            // It is 1 when FactorDetail_CurrencyID is null or at
                                                            // most 1; otherwise it is
                                                            // FactorDetail_CurrencyPrice, or 1 if that is null.
                                                            // A fee of 10 with currency id 2 and price 5000
                                                            // becomes 50000. GrossAmount multiplies that by the
                                                            // count, so a count of 3 gives 150000. The visitor
                                                            // amount uses the header's Factor_VisitorAmount with
                                                            // this line's factor. Null percentages and durations
                                                            // become 0, and every detail starts Collapsed.
                                                            row = d.RowNum,
                                                            CustomerName = d.Customer_Name + " " + d.Customer_family,
                                                            FactorNumber = d.Factor_FactorNum ?? 0,
                                                            FactorDetail_FactorID = d.Factor_ID,
                                                            FactorDetail_ID = d.FactorDetail_ID,
                                                            FactorDetail_ProductCode = d.Product_Code,
                                                            FactorDetail_ProductID = d.Product_ID,
                                                            FactorDetail_ProductName = d.Product_Name,
                                                            FactorDetail_Fee = (d.FactorDetail_FeeAmount ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1),
                                                            FactorDetail_StoreID = d.FactorDetail_StoreID,
                                                            FactorDetail_VisitorAmount = (d.Factor_VisitorAmount ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1),
                                                            FactorDetail_VisitorPercent = d.Factor_VisitorPercent.HasValue ? Convert.ToDouble(d.Factor_VisitorPercent) : 0,
                                                            FactorDetail_TotalCurrencyAmount = d.FactorDetail_TotalCurrencyAmount == null ? 0 : (decimal)(Convert.ToDecimal(d.FactorDetail_TotalCurrencyAmount) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1)),
                                                            FactorDetail_DiscountPercent = d.FactorDetail_DiscountPercent1.HasValue ? Convert.ToDouble(d.FactorDetail_DiscountPercent1) : 0,
                                                            FactorDetail_DiscountAmount = (d.FactorDetail_DiscountAmount1 ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1),
                                                            FactorDetail_DiscountAmount2 = (d.FactorDetail_DiscountAmount12 ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1),
                                                            FactorDetail_DiscountPercent2 = d.FactorDetail_DiscountPercent12.HasValue ? Convert.ToDouble(d.FactorDetail_DiscountPercent12) : 0,
                                                            FactorDetail_ClearingDuration = d.FactorDetail_ClearingDuration.HasValue ? Convert.ToDouble(d.FactorDetail_ClearingDuration) : 0,
                                                            FactorDetail_TotalAmount = (d.FactorDetail_TotalAmount ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1),
                                                            FactorDetail_Description = d.FactorDetail_Description,
                                                            FactorDetail_TaxAmount = (d.FactorDetail_TaxAmount ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1),
                                                            FactorDetail_TaxPercent = d.FactorDetail_TaxPercent.HasValue ? Convert.ToDouble(d.FactorDetail_TaxPercent) : 0,
                                                            FactorDetail_DuesAmount = (d.FactorDetail_DuesAmount ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1),
                                                            FactorDetail_DuesPercent = d.FactorDetail_DuesPercent.HasValue ? Convert.ToDouble(d.FactorDetail_DuesPercent) : 0,
                                                            FactorDetail_Unit = d.Unit_Unit,
                                                            FactorDate = d?.Factor_FactorDate,
                                                            ExpireDate = d.FactorDetail_ExpireDate,
                                                            visible = Visibility.Collapsed,
                                                            FactorDetail_Count = (decimal)d.FactorDetail_Count,
                                                            FinalStoreName = d.Storage_Name,
                                                            FactorDetail_StoreName = d.Storage_Name,
                                                            RemainAmount = d.RemainRunningTotal,
                                                            FactorDetail_VisitorName = d.Visitor_Name + " " + d.Visitor_Family,
                                                            GrossAmount = (decimal)((d.FactorDetail_FeeAmount ?? 0) * ((d.FactorDetail_CurrencyID ?? 1) <= 1 ? 1 : d.FactorDetail_CurrencyPrice ?? 1) * d.FactorDetail_Count),
                                                            Document_Type = d.DocumentType_Title
                                                        }).ToList()
                                }).ToList();

                // The list and its detail lists are fully built here, so they stay usable after
                // the context is disposed.
                return _ClassFactor;
            }
        }
    }
}
