/*
 * Builds the rows for several accounting reports (payment journal, receipt journal, check journal,
 * all documents, aggregated documents and an aggregated header summary). Each report calls stored
 * procedures on the shared static context SharedClassStatic.asan_dbAsan7_Shared and projects each
 * result row into ClassCash, ClassAllDocument or csJornalCardex objects. The five paged methods
 * share one pattern: a page query that takes the filters plus _StartPagt and _PageCount, then a
 * companion RowCount procedure whose first row supplies the total row count and amount sums
 * through out parameters. This lets a caller show one page next to totals for the whole report.
 * GetDocumentTajmieeInHeader has no paging or totals, numbers its rows itself, and catches
 * exceptions instead of letting them reach the caller.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {

        /// <summary>
        /// دریافت گزارش دفاتر روزنامه های پرداخت
        /// </summary>
        public List<ClassCash> GetAllPayJournal(int? _USID, int? _User,
                             int? TypeDocumentId, DateTime? _FromDate, DateTime? _toDate,
                             int? _FromNum, int? _toNum, int? _referId,
                             TimeSpan? _fromtime, TimeSpan? _toTime, int? _floatID, string _floatTitle,
                             int? _StartPagt, int? _PageCount,
                             out int RowCountAll, out decimal? SumCreditorAmountAll)
        {

            // The empty list only stands until the projection below replaces it, so the method
            // never returns this instance when both queries succeed.
            List<ClassCash> result = new List<ClassCash>();
            RowCountAll = 0;

            // Fetches one page of payment journal rows. _StartPagt and _PageCount go only to this
            // call, and ToList runs the procedure at once so the rows are in memory before the
            // count query starts.
            var _restAll = SharedClassStatic.asan_dbAsan7_Shared.sp_AllPayJournal(SharedClassStatic.USID, _User, _FromDate, _toDate,
                                                                                            _FromNum, _toNum,
                                                                                            _fromtime, _toTime, _referId,
                                                                                            TypeDocumentId, _floatID, _StartPagt, _PageCount)
                                                                                            .ToList();

            // The count procedure receives the same filter arguments in the same order, minus the
            // paging pair. The page and its totals describe the same rows only while both argument
            // lists stay in step, so a filter added to one call must be added to the other.
            var RowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AllPayJournalRowCount(SharedClassStatic.USID, _User, _FromDate, _toDate,
                                                                                                 _FromNum, _toNum,
                                                                                                  _fromtime, _toTime, _referId,
                                                                                                  TypeDocumentId, _floatID).
                                                                 ToList();
            // Only the first row of the count result is read, and FirstOrDefault is evaluated
            // again for each column. A null CountAllRow is reported as 0.
            RowCountAll = RowCount.FirstOrDefault().CountAllRow ?? 0;
            // The payment total is the creditor sum, matching the Creditor amounts projected
            // below. A null sum comes back as 0 rather than null, even though the out parameter is
            // nullable.
            SumCreditorAmountAll = RowCount.FirstOrDefault().SumCreditorAmountAll ?? 0;

            // Each procedure row becomes one ClassCash. For payments the creditor amount fills
            // both Creditor and TotalAmount while Debtor keeps its default. RowNum and
            // RemainRunningTotal are taken as the procedure computed them. Accountid reads
            // AccDocumentID through .Value, so every row must carry a document id.
            result = _restAll
                   .Select(d => new ClassCash
                   {
                       Accountid = d.AccountingDocDetail_AccDocumentID.Value,
                       Creditor = d.AccountingDocDetail_CreditorAmount,
                       TotalAmount = d.AccountingDocDetail_CreditorAmount,
                       Date = d.AccountingDocument_DateDoc,
                       Description = d.AccountingDocument_Description,
                       DocumentNumber = d.AccountingDocument_Number,
                       DocumenIDCode = d.AccountingDocument_IDCode,
                       Row = d.RowNum,
                       Remained = d.RemainRunningTotal,
                       CodingTitle = d.Coding_Title,
                       Kol = d.kol,
                       Moein = d.Moin,
                       Tafzili1 = d.tafzil1,
                       Tafzili2 = d.tafzil2,
                       Document_Type = d.DocumentType_Title,
                       Float_Title = d.floatCode_Title,
                       AccountGroup = d.GroupAll,
                       DocumentBiLLNumber = d.AccountingDocument_BillNumber
                   }).ToList();


            // The list holds only the requested page; the whole-report figures travel in
            // RowCountAll and SumCreditorAmountAll.
            return result;
        }

        /// <summary>
        /// دریافت گزارش دفاتر روزنامه های دریافت
        /// </summary>
        public List<ClassCash> GetAllReciveJournal(int? _USID, int? _User,
                              int? TypeDocumentId, DateTime? _FromDate, DateTime? _toDate,
                              int? _FromNum, int? _toNum, int? _referId,
                              TimeSpan? _fromtime, TimeSpan? _toTime, int? _floatID, string _floatTitle,
                              int? _StartPagt, int? _PageCount,
                              out int RowCountAll, out decimal? SumDebtorAmountAll)
        {

            // As in the payment method, this list is replaced by the projection before it is
            // returned.
            List<ClassCash> result = new List<ClassCash>();
            RowCountAll = 0;

            // Receipt counterpart of the payment query with the same argument order. Paging again
            // applies only to this call, and ToList materializes the page immediately.
            var _restAll = SharedClassStatic.asan_dbAsan7_Shared.sp_AllReciveJournal(
                                                                                        SharedClassStatic.USID,
                                                                                        _User,
                                                                                        _FromDate,
                                                                                        _toDate,
                                                                                        _FromNum,
                                                                                        _toNum,
                                                                                        _fromtime,
                                                                                        _toTime,
                                                                                        _referId,
                                                                                        TypeDocumentId,
                                                                                        _floatID,
                                                                                        _StartPagt,
                                                                                        _PageCount)
                                                                                     .ToList();

            // The receipt count query takes the page query's filters without the paging pair, so
            // its first row carries figures for the whole filtered receipt set.
            var RowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AllReciveJournalRowCount(
                                                                                                        SharedClassStatic.USID,
                                                                                                        _User,
                                                                                                        _FromDate,
                                                                                                        _toDate,
                                                                                                        _FromNum,
                                                                                                        _toNum,
                                                                                                        _fromtime,
                                                                                                        _toTime,
                                                                                                        _referId,
                                                                                                        TypeDocumentId,
                                                                                                        _floatID)
                                                                .ToList();
            // As with payments, only the first count row is used and a null count becomes 0.
            RowCountAll = RowCount.FirstOrDefault().CountAllRow ?? 0;
            // The receipt total is the debtor sum, the side this method projects into Debtor; a
            // null sum is reported as 0.
            SumDebtorAmountAll = RowCount.FirstOrDefault().SumDebtorAmountAll ?? 0;

            // For receipts the debtor amount fills both Debtor and TotalAmount and Creditor keeps
            // its default. Unlike the payment projection, Document_Type is not set here, so that
            // property holds its default in receipt rows.
            result = _restAll
                   .Select(d => new ClassCash
                   {
                       Accountid = d.AccountingDocDetail_AccDocumentID.Value,
                       Debtor = d.AccountingDocDetail_DebtorAmount,
                       TotalAmount = d.AccountingDocDetail_DebtorAmount,
                       Date = d.AccountingDocument_DateDoc,
                       Description = d.AccountingDocument_Description,
                       DocumentNumber = d.AccountingDocument_Number,
                       DocumenIDCode = d.AccountingDocument_IDCode,
                       CodingTitle = d.Coding_Title,
                       Row = d.RowNum,
                       Remained = d.RemainRunningTotal,
                       Kol = d.kol,
                       Moein = d.Moin,
                       Tafzili1 = d.tafzil1,
                       Tafzili2 = d.tafzil2,
                       Float_Title = d.floatCode_Title,
                       AccountGroup = d.GroupAll,
                       DocumentBiLLNumber = d.AccountingDocument_BillNumber

                   }).ToList();
            // Returns only the requested page; totals are in the out parameters.
            return result;
        }

        /// <summary>
        /// دریافت گزارش دفاتر چک
        /// </summary>
        public List<ClassCash> GetCheckJournal(int? _USID, int? _owner, int? recivePerson, int? reciveBank,
                              int? TypeDocumentId, DateTime? _FromDate, DateTime? _toDate,
                              string _Serial, int? _referId,
                              TimeSpan? _fromtime, TimeSpan? _toTime,
                              int? _StartPagt, int? _PageCount,
                              out int RowCountAll, out decimal? SumCreditorAmountAll, out decimal? SumDabtorAmountAll)
        {

            // The list is replaced by the check projection once both procedures return.
            List<ClassCash> result = new List<ClassCash>();
            RowCountAll = 0;

            // Check rows are filtered by owner, receiving person, receiving bank and a serial
            // string rather than by document number and float ranges. Paging arguments are passed
            // here as in the other page queries.
            var _restAll = SharedClassStatic.asan_dbAsan7_Shared.sp_JournalCheck(
                                                                                       SharedClassStatic.USID,
                                                                                       _owner,
                                                                                       recivePerson,
                                                                                       reciveBank,
                                                                                       _FromDate,
                                                                                       _toDate,
                                                                                       _Serial,
                                                                                       _fromtime,
                                                                                       _toTime,
                                                                                       _referId,
                                                                                       TypeDocumentId,
                                                                                       _StartPagt,
                                                                                       _PageCount).ToList();

            // Unlike the payment and receipt count calls, this count query also receives
            // _StartPagt and _PageCount, after the same filter arguments as the page query.
            var RowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_JournalCheckRowCount(
                                                                                                 SharedClassStatic.USID,
                                                                                                 _owner,
                                                                                                 recivePerson,
                                                                                                 reciveBank,
                                                                                                 _FromDate,
                                                                                                 _toDate,
                                                                                                 _Serial,
                                                                                                 _fromtime,
                                                                                                 _toTime,
                                                                                                 _referId,
                                                                                                 TypeDocumentId,
                                                                                                 _StartPagt,
                                                                                                 _PageCount)
                                                                .ToList();
            // The count and both side sums come from the first row of the count result, each with
            // null turned into 0.
            RowCountAll = RowCount.FirstOrDefault().CountAllRow ?? 0;
            SumCreditorAmountAll = RowCount.FirstOrDefault().SumCreditorAmountAll ?? 0;
            // Both sides are reported because a check journal row can carry a debtor or a creditor
            // amount.
            SumDabtorAmountAll = RowCount.FirstOrDefault().SumDebtorAmountAll ?? 0;
            // Checks map their fields differently from the cash journals. Date is the check
            // performance date, DocumentNumber receives the document IDCode, and Remained receives
            // the document Number instead of a running total. ReceiveCheck uses a fixed label when
            // CheckPerformance_ReferID equals 20; a null ReferID counts as 0, so a row with
            // ReferID null or 5 shows CheckRecive, while ReferID 20 shows the label.
            result = _restAll
                   .Select(d => new ClassCash
                   {
                       Debtor = d.Debtor,
                       Creditor = d.Creditor,
                       Date = d.CheckPerformance_PerformanceDate,
                       Description = d.Desctiption,
                       DocumentNumber = d.AccountingDocument_IDCode,
                       Row = d.RowNum,
                       ReceiveCheck = (d.CheckPerformance_ReferID ?? 0) == 20
                       ? "خودمان"
                       : d.CheckRecive,
                       CheckNumber = d.Check_SerialID,
                       Remained = d.AccountingDocument_Number,
                       Document_Type = d.DocumentType_Title,
                       OwnerCheck = d.CheckOwner
                   }).ToList();

            // Returns the mapped page of check rows.
            return result;
        }

        /// <summary>
        /// Returns one page of accounting detail rows filtered by report type, a coding string,
        /// date and time ranges, a reference id and a float id. Totals for both the debtor and
        /// creditor sides come back through out parameters.
        /// </summary>
        public List<ClassAllDocument> GetAllDocument(int? _USID,
                             int? _ReportType, string _Coding, DateTime? _FromDate, DateTime? _toDate,
                            int? _referId, int? _FloatID,
                             TimeSpan? _fromtime, TimeSpan? _toTime,
                             int? _StartPagt, int? _PageCount,
                             out int RowCountAll, out decimal? SumCreditorAmountAll, out decimal? SumDabtorAmountAll)
        {

            // Replaced by the projection before the method returns.
            List<ClassAllDocument> result = new List<ClassAllDocument>();
            RowCountAll = 0;

            // Page query for the general document report; ToList runs it immediately with the
            // paging pair at the end of the argument list.
            var _restAll = SharedClassStatic.asan_dbAsan7_Shared.sp_AllDocument(
                                                                                      SharedClassStatic.USID,
                                                                                      _ReportType,
                                                                                      _Coding,
                                                                                      _FromDate,
                                                                                      _toDate,
                                                                                      _fromtime,
                                                                                      _toTime,
                                                                                      _referId,
                                                                                      _FloatID,
                                                                                      _StartPagt,
                                                                                      _PageCount
                                                                                      ).ToList();

            // As in the check report, the count query here receives the paging pair as well as
            // every filter argument of the page query.
            var RowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AllDocumentRowCount(
                                                                                              SharedClassStatic.USID,
                                                                                              _ReportType,
                                                                                              _Coding,
                                                                                              _FromDate,
                                                                                              _toDate,
                                                                                              _fromtime,
                                                                                              _toTime,
                                                                                              _referId,
                                                                                              _FloatID,
                                                                                              _StartPagt,
                                                                                              _PageCount)
                                                                .ToList();
            // Each sum out parameter is read from its own column of the first count row.
            // Null values become 0.
            RowCountAll = RowCount.FirstOrDefault().CountAllRow ?? 0;
            SumCreditorAmountAll = RowCount.FirstOrDefault().SumCreditorAmountAll ?? 0;
            SumDabtorAmountAll = RowCount.FirstOrDefault().SumDebtorAmountAll ?? 0;

            // Each detail row maps to a ClassAllDocument. Documentid turns a null document id into
            // 0, while DocumentNumber reads AccountingDocument_IDCode through .Value and so needs
            // an id code on every row. RemainRunningTotal is used as the procedure produced it.
            result = _restAll
                .Select(d => new ClassAllDocument
                {
                    Debtor = d.AccountingDocDetail_DebtorAmount,
                    Creditor = d.AccountingDocDetail_CreditorAmount,
                    Date = d.AccountingDocument_DateDoc,
                    row = d.RowNum,
                    Remained = d.RemainRunningTotal,
                    AccountName = d.Coding_Title,
                    Description = d.AccountingDocument_Description,
                    DocumentNumber = d.AccountingDocument_IDCode.Value,
                    Documentid = d.AccountingDocDetail_AccDocumentID ?? 0
                }).ToList();
            // Returns the page of detail rows; totals are already in the out parameters.
            return result;
        }

        /// <summary>
        /// Aggregated variant of GetAllDocument with the same filters. _floatID comes after the
        /// time range in this signature, so callers must pass it in that position even though the
        /// procedure receives it right after _referId.
        /// </summary>
        public List<ClassAllDocument> GetAllDocumentTajmiee(int? _USID,
                             int? _ReportType, string _Coding, DateTime? _FromDate, DateTime? _toDate,
                           int? _referId,
                             TimeSpan? _fromtime, TimeSpan? _toTime, int? _floatID,
                             int? _StartPagt, int? _PageCount,
                             out int RowCountAll, out decimal? SumCreditorAmountAll, out decimal? SumDabtorAmountAll)
        {

            // Replaced by the projection before the method returns.
            List<ClassAllDocument> result = new List<ClassAllDocument>();
            RowCountAll = 0;

            // The argument order matches the sp_AllDocument call: float id after the reference id,
            // then the paging pair.
            var _restAll = SharedClassStatic.asan_dbAsan7_Shared.sp_AllDocumentTajmiee(
                                                                                             SharedClassStatic.USID,
                                                                                             _ReportType,
                                                                                             _Coding,
                                                                                             _FromDate,
                                                                                             _toDate,
                                                                                             _fromtime,
                                                                                             _toTime,
                                                                                             _referId,
                                                                                             _floatID,
                                                                                             _StartPagt,
                                                                                             _PageCount
                                                                                             ).ToList();

            // This count query receives no paging arguments, unlike the GetAllDocument count call.
            var RowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AllDocumentTajmieeRowCount(
                                                                                                     SharedClassStatic.USID,
                                                                                                     _ReportType,
                                                                                                     _Coding,
                                                                                                     _FromDate,
                                                                                                     _toDate,
                                                                                                     _fromtime,
                                                                                                     _toTime,
                                                                                                     _referId,
                                                                                                     _floatID)
                                                                .ToList();
            // As in GetAllDocument, each sum out parameter comes from its own column, and null
            // values become 0.
            RowCountAll = RowCount.FirstOrDefault().CountAllRow ?? 0;
            SumCreditorAmountAll = RowCount.FirstOrDefault().SumCreditorAmountAll ?? 0;
            SumDabtorAmountAll = RowCount.FirstOrDefault().SumDebtorAmountAll ?? 0;

            // Aggregated rows carry only amounts, date, row number, running remainder and account
            // title. Description, DocumentNumber and Documentid keep their defaults in this
            // report.
            result = _restAll
                .Select(d => new ClassAllDocument
                {
                    Debtor = d.AccountingDocDetail_DebtorAmount,
                    Creditor = d.AccountingDocDetail_CreditorAmount,
                    Date = d.AccountingDocument_DateDoc,
                    row = d.RowNum,
                    Remained = d.RemainRunningTotal,
                    AccountName = d.Coding_Title
                }).ToList();


            // Returns the page of aggregated rows.
            return result;
        }

        /// <summary>
        /// Returns the summary rows for one aggregated header within a date range and a decimal
        /// number range. There are no paging or totals, and failures are logged rather than thrown.
        /// </summary>
        public List<csJornalCardex> GetDocumentTajmieeInHeader(int? _USID,
                                          int? _tajmieiHeader,
                                          DateTime? _FromDate, DateTime? _toDate,
                                          decimal? _FromNum, decimal? _ToNum)
        {
            // This empty list is what the caller receives if anything in the try block throws.
            List<csJornalCardex> result = new List<csJornalCardex>();
            try
            {
                // The caller's _USID and the other arguments are forwarded to the summary
                // procedure in signature order.
                var _restAll = SharedClassStatic.asan_dbAsan7_Shared.sp_HeaderAccountDocumentSummery(
                                _USID,
                                 _tajmieiHeader,
                                _FromDate,
                                _toDate,
                                _FromNum,
                                _ToNum).ToList();
                // Row numbers are produced here rather than by the procedure. The lambda captures
                // this local and ++row runs as ToList enumerates, so three result rows are
                // numbered 1, 2 and 3 in the order the procedure returned them.
                int row = 0;
                // result is assigned only after ToList finishes, so a failure during the query or
                // the projection never leaves a partly filled list in result.
                result = _restAll
                  .Select(d => new csJornalCardex
                  {
                      Debtor = d.DebtorAmount,
                      Creditor = d.CreditorAmount,
                      row = ++row,
                      Coding_Title = d.Coding_Title,
                      Coding_Coding = d.Coding_Coding,
                      Date = d.AccountingDocument_DateDoc
                  }).ToList();

            }
            catch (Exception ex)
            {
                // The exception goes to the shared handler with an empty second argument, and
                // execution continues to the return with the empty list.
                ClassExceptions.exeption(ex, "");
            }
            // Either the numbered summary rows or, after a caught exception, the empty list
            // created at the start.
            return result;
        }

    }
}
