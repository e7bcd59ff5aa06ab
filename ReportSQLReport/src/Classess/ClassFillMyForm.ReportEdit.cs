/*
 * Reads report lists of invoices, accounting documents, transfer notes, receive/pay records and
 * bank operations from stored procedures on the shared context, plus a per-customer sale and
 * return summary and a last-fee refresh. Each paged method calls a page procedure and then a
 * row-count procedure with the same filters minus paging. It sets RowCountAll from CountAllRow,
 * with null read as 0, and projects each row into a display object numbered from 1. Refer IDs
 * become translated labels through Lang.ChangLanguage. The document, transfer, receive/pay and
 * bank lists are re-sorted by ID after numbering, so their Row values follow the procedure's
 * order, not the final order.
 */
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using System.Windows;
using SharedDLL.DatabaseContext;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Report.SQLReport.Classess
{
   public partial class ClassFillMyForm
    {
       // The shared database context the queries below read from.
       private static SharedDatabaseDataContext DB => SharedClassStatic.asan_dbAsan7_Shared;

       #region MyRegion
       /// <summary>
       /// Returns one page of invoices. Desc maps refer ID 1, 2, 31 and 32 to the buy, sell,
       /// buy-return and sell-return labels. Any other ID, or null, gives an empty Desc while
       /// ReferID shows 0 for null. Every returned row needs a Factor_FactorDate, because its Value
       /// is read for the date part.
       /// </summary>
       public List<csFactor> GetReportEditFactor(int? _USID, int? _users, int? _CustomerId, int? _VisitorId, int? _ProductID, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _StartPage, int? _PageCount , out int RowCountAll)
       {
           List<csFactor> lst = new List<csFactor>();
           // Row numbers start at 1 on every page rather than continuing from the page start,
           // because the counter is local to this call.
           int Row = 1;           
           // The procedure takes the number range before the time range, which is the reverse of
           // this method's parameter order. Keep that order when editing either call.
           var res = DB.sp_ReportEditFactor(_USID, _users,  _CustomerId, _VisitorId, _ProductID, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime, _StartPage, _PageCount);
           // The total row count is fetched with the same filters but without paging so the caller
           // can size its pager; FirstOrDefault returns null when no row comes back, and the
           // dereference below would then throw.
           var res2 = DB.sp_ReportEditFactorRowCount(_USID, _users, _CustomerId, _VisitorId, _ProductID, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime).FirstOrDefault();
           RowCountAll = res2.CountAllRow ?? 0;
           // The row counter is incremented inside the projection, so numbering follows the order
           // the stored procedure returns and is fixed once ToList runs.
           lst = res.Select(c => new csFactor()
            {
                row = Row++,
                CustomerName = c.Customer_Name + " " + c.Customer_family,
                factorDate = c.Factor_FactorDate.Value.Date,
                factorID = c.Factor_ID,
                factorNumber = c.Factor_FactorNum,
                DateSabt = c.Factor_DateSet,
                VisitorName = c.Visitor_Name + " " + c.Visitor_Family,
                TotalAmount = c.Factor_TotalAmount,
                Desc = c.Factor_ReferID == 1 ? Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید") : c.Factor_ReferID == 2 ? Lang.ChangLanguage("General.SellFactor", "فاکتور فروش") : c.Factor_ReferID == 31 ? Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید") : c.Factor_ReferID == 32 ? Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش") : "",
                ReferID = c.Factor_ReferID ?? 0,
                Remain = c.Customer_Remained,
                DateEdit = c.Factor_RecycleDateSet
            }).ToList();
           return lst;
       }
       /// <summary>
       /// Returns one page of accounting documents. A null or 0 refer ID gives the manual-document
       /// label. Any other ID gives the document label, a space and the matching Refer_Name. If no
       /// Refer matches, the name is null and only the label and trailing space remain.
       /// </summary>
       public List<csDocument> GetReportEditDocument(int? _USID , int? _users, int? _CustomerId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _StartPage, int? _PageCount,  out int RowCountAll)
       {
           List<Refer> lstRefer = new List<Refer>();
           // The Refer table is read once into memory so that each document row can look up its
           // refer name without another database call.
           using (AccountingDataContextDataContext dt = (new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1 , "") as AccountingDataContextDataContext))
           {
               // ToList fills the list before the using block disposes the context, so the lookups
               // in the projection work after the context is gone.
               lstRefer = dt.Refers.ToList();
           }
           List<csDocument> lst = new List<csDocument>();
           int row = 1;
           // As with invoices, the number range comes before the time range in both procedure
           // calls here.
           var res = DB.usp_ReportEditAllDocument(_USID, _users, _CustomerId, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime, _StartPage, _PageCount);
           // The page and row-count procedures take the same filters, customer included, so the
           // total count matches the listed pages.
           var res2 = DB.usp_ReportEditAllDocumentRowCount(_USID , _users , _CustomerId, _FromDate , _ToDate , _FromNumber , _ToNumber , _fromtime , _toTime ).FirstOrDefault();
           RowCountAll = res2.CountAllRow ?? 0;
           // Rows are numbered while being projected and then ordered by DocumentID. If the
           // procedure returns IDs 9 then 4, the final list holds 4 with Row 2 ahead of 9 with Row
           // 1.
           lst = res.Select(c => new csDocument
           {
               Row = row++,
               DocumentCode = c.AccountingDocument_IDCode,
               DocumentDate =     c.AccountingDocument_DateDoc.Value.Date,
               DocumentID = c.AccountingDocument_ID,
               DocumentDesc = c.AccountingDocument_Description,
               DateSabt = c.AccountingDocument_DateSet,
               DocumentType = c.AccountingDocument_ReferID != null ? c.AccountingDocument_ReferID != 0 ? 
               (Lang.ChangLanguage("General.Doc", "سند") + " " + lstRefer.Where(w=> w.Refer_ID == c.AccountingDocument_ReferID).Select(a => a.Refer_Name).FirstOrDefault()) : Lang.ChangLanguage("Message.ManualDocument", "سند دستی") :  Lang.ChangLanguage("Message.ManualDocument", "سند دستی")              ,
               DateRecycle = c.AccountingDocument_RecycleDateSet, DocumentReferID = c.AccountingDocument_ReferID,
           }).OrderBy(o => o.DocumentID).ToList();
           return lst;
       }
       /// <summary>
       /// Returns a per-customer sale summary with no paging and no user filter. Row is taken from
       /// the procedure's RowNum, not from a local counter. The arguments pass straight through in
       /// the method's own order.
       /// </summary>
       public List<csSaleAndReturn> GetReportFActorSaleReturn(string _CustomerCode, string _ProductCode, int? _VisitorID, DateTime? _StartDate, DateTime? _EndDate)
       {
           List<csSaleAndReturn> lst = new List<csSaleAndReturn>();
           // This summary has no paging and no total count; every matching customer row is
           // returned.
           var res = DB.sp_TotalSaleBuy(_CustomerCode , _ProductCode , _VisitorID, _StartDate, _EndDate);
           // Customer name is the first name and family name joined by a space. The amounts are
           // copied as the procedure returns them, nulls included.
           lst = res.Select(c => new csSaleAndReturn()
           {
               Row = c.RowNum,
               CustomerName = c.Customer_Name + " " + c.Customer_family,
               CustomerCode = c.Customer_CustomerCode,
               TotalAmountNetSale = c.NetSale,
               TotalAmountReturnSale = c.totalReturnSale,
               TotalAmountSale = c.totalSale_Product,
               TotalAmountKhadamat = c.totalSale_khadamat,
               TotalAmountDiscount = c.totalSale_discount
           }).ToList();

           return lst;
       }
       /// <summary>
       /// Asks the stored procedure to refresh last product prices for one invoice. The ID and flag
       /// pass through unchanged, and nothing is returned to the caller.
       /// </summary>
       public void UpdateProductLastFee(int? _FactorID, bool? _IsFactor)
       {
           // The cut-off date is set a hundred years ahead so that every invoice date falls before
           // it and is taken into account when the stored procedure refreshes last prices.
           DateTime? dtmax = DateTime.Now.AddYears(100);
           DB.sp_UpdateProductLastFee(dtmax, _FactorID,_IsFactor);
       }
       /// <summary>
       /// Returns one page of transfer notes. Unlike the other paged lists, it takes no customer or
       /// visitor filter. Refer ID 38 gets the transfer label, and any other ID gets the error
       /// label.
       /// </summary>
       public List<csAllHavale> GetReportEditHavale(int? _USID , int? _users, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _StartPage, int? _PageCount, out int RowCountAll)
       {
           List<Refer> lstRefer = new List<Refer>();
           using (AccountingDataContextDataContext dt = (new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext))
           {
               lstRefer = dt.Refers.ToList();
           }
           List<csAllHavale> lst = new List<csAllHavale>();
           // The number range again comes before the time range in the procedure call, and the
           // row-count call below uses the same order.
           int row = 1; var res = DB.sp_ReportEditHavale(_USID , _users, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime,_toTime ,_StartPage , _PageCount);
           var res2 = DB.sp_ReportEditHavaleRowCount(_USID, _users, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime).FirstOrDefault();
           RowCountAll = res2.CountAllRow ?? 0;
           // A null date becomes default(DateTime), and a null number, refer ID or customer ID
           // becomes 0. The rows are then sorted by HavaleID, so Row keeps the procedure's order.
           lst = res.Select(h => new csAllHavale
           {
               Row = row++,
               HavaleID = h.Factor_ID,
               ReferID = h.Factor_ReferID??0,
               Desc = h.Factor_ReferID == 38 ? Lang.ChangLanguage("General.Transfer" , "جابجایی کالا") : Lang.ChangLanguage("Message.Error" , "خطا")  ,
               HavaleDate = h.Factor_FactorDate ?? default(DateTime),
               HavaleNum = h.Factor_FactorNum ?? 0,
               SumCount = h.totalCount,
               Description = h.Factor_Description,
               CustomerID = h.Factor_CustomerID ?? 0,
               DateSabt = h.Factor_DateSet,
               DateRecycle = h.Factor_RecycleDateSet
               ,
           }).OrderBy(o=> o.HavaleID).ToList();
           return lst;
       }

       /// <summary>
       /// Returns one page of receive and pay records. Refer ID 3 gets the receive label. Every
       /// other ID, null included, gets the pay label, while ReferID shows 0 for null. Each row
       /// needs a RecivePayment_Date, because its Value is read.
       /// </summary>
       public List<csRecivePay> GetReportEditRecievePay(int? _USID, int? _users, int? _CustomerId, int? _VisitorId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _StartPage, int? _PageCount, out int RowCountAll)
       {
           List<csRecivePay> lst = new List<csRecivePay>();
           int Row = 1;
           // Same argument order as the other edit reports: date range, number range, then time
           // range, then paging.
           var res = DB.sp_ReportEditRecievePay(_USID, _users, _CustomerId, _VisitorId,  _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime, _StartPage, _PageCount);
           var res2 = DB.sp_ReportEditRecievePayRowCount(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime).FirstOrDefault();
           RowCountAll = res2.CountAllRow ?? 0;
           // The customer and visitor names are each a first and family name joined by a space, so
           // a missing visitor leaves a lone space. The list is re-sorted by RecivePayID after
           // numbering.
           lst = res.Select(c => new csRecivePay()
           {
               row = Row++,
               CustomerName = c.Customer_Name + " " + c.Customer_family,
               Date = c.RecivePayment_Date.Value.Date,
               Description = c.RecivePayment_Description,
               RecivePayID = c.RecivePayment_ID,
               RecivePayNumber = c.RecivePayment_FishID,
               DateSabt = c.RecivePayment_DateSet,
               VisitorName = c.Visitor_Name + " " + c.Visitor_Family,
               TotalAmount = c.totalAmount,
               Desc = c.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception" , "دریافت"): Lang.ChangLanguage("General.Pay" , "پرداخت"),
               ReferID = c.RecivePayment_ReferID ?? 0,
               DateRecycle = c.RecivePayment_RecycleDateSet
           }).OrderBy(o => o.RecivePayID).ToList();
           return lst;
       }

       /// <summary>
       /// Returns one page of bank operations filtered by customer and by the _OperationId string,
       /// which both procedures receive unchanged.
       /// </summary>
       public List<csBankOperationReport> GetReportEditBank(int? _USID , int? _users, int? _CustomerId, string _OperationId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _StartPage, int? _PageCount, out int RowCountAll)
       {
           List<csBankOperationReport> lst = new List<csBankOperationReport>();
           int Row = 1;
           // The bank page is materialised with ToList before projecting, unlike the other
           // reports, so the query runs once here.
           var res = DB.sp_ReportEditBankOperation(_USID, _users, _CustomerId, _OperationId, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime, _StartPage, _PageCount).ToList();
           var res2 = DB.sp_ReportEditBankOperationRowCount(_USID, _users, _CustomerId, _OperationId, _FromDate, _ToDate, _FromNumber, _ToNumber, _fromtime, _toTime).FirstOrDefault();
           RowCountAll = res2.CountAllRow ?? 0;
           // ID is converted with Convert.ToInt32, which throws an OverflowException for a value
           // outside int range. Null fish number, total, document number and refer ID each become
           // 0. The list is ordered by ID after numbering, so Row may not ascend.
           lst = res.Select(c => new csBankOperationReport()
           {
               row = Row++,
               Date = c.BankOperation_Date.Value.Date,
               ID = Convert.ToInt32( c.BankOperation_ID),
               FishID = c.BankOperation_FishID ?? 0,
               DateSabt = c.BankOperation_DateSet,
               Operation = c.descrip,
               TotalAmount = c.totalAmount ?? 0,
               DocumentNum = c.AccountingDocument_IDCode ?? 0,
               Refer = c.BankOperationDetail_ReferID ?? 0,               
               DateRecycle = c.BankOperation_RecycleDateSet
           }).OrderBy(o => o.ID).ToList();
           return lst;
       }
    }
       #endregion

}
