/*
 * Builds report lists for the partial ClassFillMyForm: accounting document lists, cash box
 * balances, bank turnover in base and foreign currency, and marketer shares per invoice. Each
 * method passes its filter arguments to stored procedures reached through the static
 * SharedClassStatic.asan_dbAsan7_Shared object, then maps the returned rows into display objects
 * such as csDocument, csCashRemain, BankReport and csFactor. The paged methods make two calls with
 * the same arguments, one for the current page and one for the total row count. They report that
 * count through an out parameter so a grid can size its pager. Null filter values are forwarded
 * unchanged, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        #region //---------------------------------مشاهده اسناد----------------------------
        /// <summary>
        /// Returns one page of accounting documents that match the filters, and the total number of
        /// matches through RowCountAll. _StartPage and _PageCount go to both the page query and the
        /// count query, so the two must stay in step when a filter is added. Text in either
        /// description filter moves the work to the ...Description procedures. The mapping into
        /// csDocument is written out separately in both branches, so a change to one projection has
        /// to be copied to the other.
        /// </summary>
        public List<csDocument> GetShowDocumentList(int? _USID,
                                                  int? _users,
                                                  int? TypeDocumentId,
                                                  int? _Customer_ID,
                                                  long? _CustomerCoding,
                                                  int? _VisitorId,
                                                  DateTime? _FromDate,
                                                  DateTime? _ToDate,
                                                  TimeSpan? _fromtime,
                                                  TimeSpan? _toTime,
                                                  decimal? _FromNumber,
                                                  decimal? _ToNumber,
                                                  int? _referId,
                                                  string _referStatus,
                                                  bool? _Recycle,
                                                  decimal? _FromAmount,
                                                  decimal? _ToAmount,
                                                  int? _TypeOperation,
                                                  string _DescripionAll,
                                                  string _DescriptionRow,
                                                  int? _StartPage,
                                                  int? _PageCount,
                                                  out int RowCountAll
                                                      )
        {
            // Result list returned to the caller; whichever branch runs replaces it with its
            // projection.
            List<csDocument> DList = new List<csDocument>();
            // Page rows from the plain procedure; the description branch declares its own result
            // types below.
            List<sp_SeeDocumentListResult> Dc;

            // Count rows from the plain count procedure, read once for RowCountAll.
            List<sp_SeeDocumentListRowCountResult> RowDc;
            // Only when both description filters are null or empty are the plain procedures used.
            // For example, _DescripionAll = "" with _DescriptionRow = null takes this branch,
            // while any non-empty text in either one takes the else branch. Both description
            // values are still passed as arguments here.
            if ((_DescriptionRow == null || _DescriptionRow == "") && (_DescripionAll == null || _DescripionAll == ""))
            {
                // Fetches the current page and buffers its rows in a list. The procedure's
                // argument order puts TypeDocumentId after _Recycle, not third as in the method
                // signature, so positions must be checked against the procedure when editing.
                Dc = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeDocumentList(
                                                                      _USID,
                                                                      _users,
                                                                      _Customer_ID,
                                                                      _CustomerCoding,
                                                                      _VisitorId,

                                                                      _FromDate,
                                                                      _ToDate,
                                                                      _fromtime,
                                                                      _toTime,
                                                                      _FromNumber,
                                                                      _ToNumber,
                                                                      _referId,
                                                                      _referStatus,
                                                                      _Recycle,
                                                                      TypeDocumentId,
                                                                      _FromAmount,
                                                                      _ToAmount,
                                                                       _StartPage,
                                                                       _PageCount,
                                                                       _DescripionAll,
                                                                       _DescriptionRow
                                                                      ).ToList();
                // Calls the count procedure with exactly the same arguments as the page query,
                // paging values included, so the total describes the same filtered set.
                RowDc = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeDocumentListRowCount(
                                                                     _USID,
                                                                     _users,
                                                                     _Customer_ID,
                                                                     _CustomerCoding,
                                                                     _VisitorId,

                                                                     _FromDate,
                                                                     _ToDate,
                                                                     _fromtime,
                                                                     _toTime,
                                                                     _FromNumber,
                                                                     _ToNumber,
                                                                     _referId,
                                                                     _referStatus,
                                                                     _Recycle,
                                                                     TypeDocumentId,
                                                                     _FromAmount,
                                                                     _ToAmount,
                                                                       _StartPage,
                                                                       _PageCount,
                                                                       _DescripionAll,
                                                                       _DescriptionRow
                                                                     ).ToList();
                // Takes the count from the first returned row, and a null count becomes 0.
                // RowCountAll is an out parameter, so it must be assigned on this path before
                // returning.
                RowCountAll = RowDc.FirstOrDefault().RowCountAll ?? 0;
                // Maps each row to a csDocument. Documents with a refer id of 0 get the fixed
                // label "سند دستی" (manual document) instead of their stored description.
                // DocumentType puts "سند " in front of the refer name. Status turns the
                // definite-status code into text: 1 gives "دائم", 2 gives "قطعی", and any other
                // value gives "موقت". Vaziyat is "حذف شده" only when the recycle flag is true, and
                // empty otherwise.
                DList = Dc.Select(c => new csDocument
                   {
                       Row = c.RowNum,
                       DocumentDate = c.AccountingDocument_DateDoc,
                       DocumentID = (int)c.AccountingDocument_ID,

                       DocumentDesc = (c.AccountingDocument_ReferID == 0 ? "سند دستی" : c.AccountingDocument_Description),
                       //chon sanad dasti refer = null tike null shode nemishavad pas set kardim
                       DocumentType = "سند " + c.Refer_Name,
                       DocumentCode = c.AccountingDocument_IDCode,
                       DateSabt = c.AccountingDocument_DateSet,
                       Status = (c.AccountingDocument_DefinateStatus == 1
                       ? "دائم"
                       : (c.AccountingDocument_DefinateStatus == 2 ? "قطعی" : "موقت")),
                       Vaziyat = c.AccountingDocument_Recycle == true ? "حذف شده" : "",
                       Document_Type = c.DocumentType_Title,
                       TotalAmount = c.totalAmount,
                       DocumentReferID = c.AccountingDocument_ReferID,
                       Number= c.AccountingDocument_Number

                   }).ToList();
            }
            else
            {
                // Result lists for the description-filtered procedures. Their row types differ
                // from the plain ones, but they expose the column names the mapping below reads.
                List<sp_SeeDocumentListDescriptionResult> Dc2;
                List<sp_SeeDocumentListRowCountDescriptionResult> RowDc2;
                // Sends the same argument list, in the same order as the plain page query, to the
                // procedure that also filters on description text.
                Dc2 = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeDocumentListDescription(
                                                                      _USID,
                                                                      _users,
                                                                      _Customer_ID,
                                                                      _CustomerCoding,
                                                                      _VisitorId,

                                                                      _FromDate,
                                                                      _ToDate,
                                                                      _fromtime,
                                                                      _toTime,
                                                                      _FromNumber,
                                                                      _ToNumber,
                                                                      _referId,
                                                                      _referStatus,
                                                                      _Recycle,
                                                                      TypeDocumentId,
                                                                      _FromAmount,
                                                                      _ToAmount,
                                                                       _StartPage,
                                                                       _PageCount,
                                                                       _DescripionAll,
                                                                       _DescriptionRow
                                                                      ).ToList();
                // Count query for the description branch, given the same arguments as the page
                // query above so the total matches the filtered set.
                RowDc2 = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeDocumentListRowCountDescription(
                                                                     _USID,
                                                                     _users,
                                                                     _Customer_ID,
                                                                     _CustomerCoding,
                                                                     _VisitorId,

                                                                     _FromDate,
                                                                     _ToDate,
                                                                     _fromtime,
                                                                     _toTime,
                                                                     _FromNumber,
                                                                     _ToNumber,
                                                                     _referId,
                                                                     _referStatus,
                                                                     _Recycle,
                                                                     TypeDocumentId,
                                                                     _FromAmount,
                                                                     _ToAmount,
                                                                       _StartPage,
                                                                       _PageCount,
                                                                       _DescripionAll,
                                                                       _DescriptionRow
                                                                     ).ToList();
                // As in the plain branch, the first row's count is used and a null count becomes
                // 0.
                RowCountAll = RowDc2.FirstOrDefault().RowCountAll ?? 0;
                     // Applies the same projection as the plain branch to the description result
                     // rows. Refer id 0 gets the manual-document label, and the status and deleted
                     // texts follow the same rules.
                     DList = Dc2.Select(c => new csDocument
                         {
                             Row = c.RowNum,
                             DocumentDate = c.AccountingDocument_DateDoc,
                             DocumentID = (int)c.AccountingDocument_ID,

                             DocumentDesc = (c.AccountingDocument_ReferID == 0 ? "سند دستی" : c.AccountingDocument_Description),
                             //chon sanad dasti refer = null tike null shode nemishavad pas set kardim
                             DocumentType = "سند " + c.Refer_Name,
                             DocumentCode = c.AccountingDocument_IDCode,
                             DateSabt = c.AccountingDocument_DateSet,
                             Status = (c.AccountingDocument_DefinateStatus == 1
                             ? "دائم"
                             : (c.AccountingDocument_DefinateStatus == 2 ? "قطعی" : "موقت")),
                             Vaziyat = c.AccountingDocument_Recycle == true ? "حذف شده" : "",
                             Document_Type = c.DocumentType_Title,
                             TotalAmount = c.totalAmount,
                             DocumentReferID = c.AccountingDocument_ReferID,
                             Number= c.AccountingDocument_Number

                         }).ToList();
            }



            // Holds the page from whichever branch ran; both branches have already set
            // RowCountAll.
            return DList;
        }

        #endregion

        #region //---------------------------------مبالغ صندوق-------------------
        //---------------------------------------------مبالغ صندوق---------------------
        public List<csCashRemain> GetCashRemainList(int? _USID,
                                            long? _CashId,
                                            DateTime? _FromDate,
                                            DateTime? _ToDate)
        {
            // Cash box balances are not paged: every row the procedure returns for the cash box
            // and date range is mapped, and no total count is reported.
            List<csCashRemain> List = new List<csCashRemain>();
            // Passes the user id, cash box id and date bounds unchanged; a null value is forwarded
            // as it is, and the procedure decides what it means.
            List<sp_CashRemainListResult> L = SharedClassStatic.asan_dbAsan7_Shared.sp_CashRemainList(
                                                                  _USID,
                                                                  _CashId,
                                                                  _FromDate,
                                                                  _ToDate
                                                                  ).ToList();
            // Maps each row to csCashRemain. A null cash coding or a null remaining amount becomes
            // 0, so the report shows 0 rather than a blank. Name and currency title are copied as
            // returned.
            List = L.Select(c => new csCashRemain()
            {
                CashCoding = c.Cash_Coding ?? 0,
                row = c.RowNum,
                CashID = c.Cash_ID,
                CashName = c.Cash_Name,
                CashRemain = c.CRemainAmount??0,
                CurrencyName = c.CurrencyUnit_Title
            }).ToList();
            // Returns the mapped list in the order the procedure produced it, since Select keeps
            // that order.
            return List;
        }
        #endregion

        #region //---------------------------------گردش بانک-------------------
        //---------------------------------------------گردش بانک---------------------
        public List<BankReport> GetBankOperation(int? _USID,
                                                 int? _users,
                                                 long? _BankCoding,
                                                int? _BankId,
                                                int? _CustomerId,
                                                int? _CashId,
                                                int? _BankSearchId,
                                                DateTime? _FromDate,
                                                DateTime? _ToDate,
                                                TimeSpan? _fromtime,
                                                TimeSpan? _toTime,
                                                int? _FromNumber,
                                                int? _ToNumber,
                                                int? _referId,
                                                int? _referStatus,
                                                bool? _Recycle,
                                                int? _StartPage,
                                                int? _PageCount,
                                                out int RowCountAll)
        {
            // Receives the bank turnover rows for one page; the total for paging comes back
            // through RowCountAll.
            List<BankReport> D = new List<BankReport>();
            // Fetches one page of bank operation rows for the bank, customer, cash box, date and
            // time, number, refer and recycle filters, with the paging values last.
            List<sp_BankOperationResult> Dc = SharedClassStatic.asan_dbAsan7_Shared.sp_BankOperation(_USID,
                                                                                          _users,
                                                                                          _BankCoding,
                                                                                          _BankId,
                                                                                          _CustomerId,
                                                                                          _CashId,
                                                                                          _BankSearchId,
                                                                                          _FromDate,
                                                                                          _ToDate,
                                                                                          _fromtime,
                                                                                          _toTime,
                                                                                          _FromNumber,
                                                                                          _ToNumber,
                                                                                          _referId,
                                                                                          _referStatus,
                                                                                          _Recycle,
                                                                                          _StartPage,
                                                                                          _PageCount).ToList();

            // Count query with the same eighteen arguments as the page query, so both describe the
            // same filtered set.
            List<sp_BankOperationRowCountResult> RowDc = SharedClassStatic.asan_dbAsan7_Shared.sp_BankOperationRowCount(_USID,
                                                                                                              _users,
                                                                                                              _BankCoding,
                                                                                                              _BankId,
                                                                                                              _CustomerId,
                                                                                                              _CashId,
                                                                                                              _BankSearchId,
                                                                                                              _FromDate,
                                                                                                              _ToDate,
                                                                                                              _fromtime,
                                                                                                              _toTime,
                                                                                                              _FromNumber,
                                                                                                              _ToNumber,
                                                                                                              _referId,
                                                                                                              _referStatus,
                                                                                                              _Recycle,
                                                                                                              _StartPage,
                                                                                                              _PageCount).ToList();
            // Takes the total from the first count row; a null count becomes 0.
            RowCountAll = RowDc.FirstOrDefault().RowCountAll ?? 0;

            // One helper instance serves every row below, turning each refer id into the operation
            // name shown in the report.
            ClassForReferChange opRefer = new ClassForReferChange();
            // Counter captured by the lambda below. It starts at 1, and the post-increment hands
            // out 1, 2, 3 in output order. ToList enumerates the query once, so numbering runs
            // once per call.
            int row = 1;
            // Rows are reversed by the procedure's RowNum before numbering, so Row follows the new
            // order, not RowNum: RowNum 1, 2, 3 come out as 3, 2, 1 labelled Row 1, 2, 3. Bedehkar
            // and Bestenkar take the base amounts, and Remained takes the running total as
            // returned. Null customer, bank operation, refer and document ids become 0.
            // CurrencyAmount is filled only for a currency id above 1: the debtor currency amount
            // if positive, otherwise the creditor one. For example, debtor 0 and creditor 150 give
            // 150, and currency id 1 gives 0.
            D = Dc.OrderByDescending(w=>w.RowNum).Select(c => new BankReport()
                {
                    Row = row++,
                    Bedehkar = c.DebtorAmount,
                    Bestenkar = c.CreditorAmount,
                    BankID = c.BankOperationDetail_BankOperationID ?? 0,
                    CustomerId = c.BankOperationDetail_CustomerID ?? 0,
                    CustomerName = c.NemeFamily,
                    Date = c.DateOperation,
                    DateSet = c.BankOperation_DateSet,
                    Description = c.BankOperationDetail_Description,
                    Refer = c.BankOperationDetail_ReferID ?? 0,
                    Remained = c.RemainRunningTotal,
                    DocumentNumber = c.AccountingDocument_IDCode.Value,
                    DocumentID = c.BankOperation_AccDocumentID ?? 0,
                    OperationName = opRefer.ReferChangeBankOperation(c.BankOperationDetail_ReferID ?? 0),
                    TransactionNumber = c.BankOperationDetail_TransactionNumber,
                    CurrencyTitle = c.CurrencyUnit_Title,
                    CurrencyPriceUnit = c.BankOperationDetail_CurrencyPrice,
                    CurrencyAmount=(c.BankOperationDetail_CurrencyID > 1 ? 
                    (c.DebtorAmountCu>0?c.DebtorAmountCu :c.CreditorAmountCu):
                    0),
                    MarkID2=c.markID2

                }).ToList();
            // Returns the rows in the reversed order described above, with Row renumbered from 1.
            return D;
        }
        #endregion

        #region //---------------------------------گردش بانک به ارز-------------------
        //---------------------------------------------گردش بانک---------------------
        public List<BankReport> GetBankOperation_Currency(int? _USID,
                                                 int? _users,
                                                 long? _BankCoding,
                                                int? _BankId,
                                                int? _CustomerId,
                                                int? _CashId,
                                                int? _BankSearchId,
                                                DateTime? _FromDate,
                                                DateTime? _ToDate,
                                                TimeSpan? _fromtime,
                                                TimeSpan? _toTime,
                                                int? _FromNumber,
                                                int? _ToNumber,
                                                int? _referId,
                                                int? _referStatus,
                                                bool? _Recycle,
                                                int? _StartPage,
                                                int? _PageCount,
                                                out int RowCountAll)
        {
            // Receives the foreign-currency view of bank turnover for one page.
            List<BankReport> D = new List<BankReport>();
            // Sends the same filter and paging arguments as GetBankOperation to the currency
            // variant of the procedure.
            List<sp_BankOperation_CurrencyResult> Dc = SharedClassStatic.asan_dbAsan7_Shared.sp_BankOperation_Currency(_USID,
                                                                                          _users,
                                                                                          _BankCoding,
                                                                                          _BankId,
                                                                                          _CustomerId,
                                                                                          _CashId,
                                                                                          _BankSearchId,
                                                                                          _FromDate,
                                                                                          _ToDate,
                                                                                          _fromtime,
                                                                                          _toTime,
                                                                                          _FromNumber,
                                                                                          _ToNumber,
                                                                                          _referId,
                                                                                          _referStatus,
                                                                                          _Recycle,
                                                                                          _StartPage,
                                                                                          _PageCount).ToList();

            // The total comes from sp_BankOperationRowCount, the same count procedure
            // GetBankOperation uses, called with identical arguments.
            List<sp_BankOperationRowCountResult> RowDc = SharedClassStatic.asan_dbAsan7_Shared.sp_BankOperationRowCount(_USID,
                                                                                                              _users,
                                                                                                              _BankCoding,
                                                                                                              _BankId,
                                                                                                              _CustomerId,
                                                                                                              _CashId,
                                                                                                              _BankSearchId,
                                                                                                              _FromDate,
                                                                                                              _ToDate,
                                                                                                              _fromtime,
                                                                                                              _toTime,
                                                                                                              _FromNumber,
                                                                                                              _ToNumber,
                                                                                                              _referId,
                                                                                                              _referStatus,
                                                                                                              _Recycle,
                                                                                                              _StartPage,
                                                                                                              _PageCount).ToList();
            // Takes the total from the first count row; a null count becomes 0.
            RowCountAll = RowDc.FirstOrDefault().RowCountAll ?? 0;

            // One instance turns the refer id of every row into its operation name.
            ClassForReferChange opRefer = new ClassForReferChange();
            // Unlike GetBankOperation, rows keep the procedure's order and its RowNum as Row.
            // Bedehkar and Bestenkar hold the currency amounts DebtorAmountCu and
            // CreditorAmountCu, and MarkID2 is not set. Null ids become 0 as there. CurrencyAmount
            // follows the same rule: for a currency id above 1, the debtor currency amount if
            // positive, else the creditor one. For example, debtor 200 and creditor 0 give 200;
            // otherwise it is 0.
            D = Dc.Select(c => new BankReport()
            {
                Row = c.RowNum,
                Bedehkar = c.DebtorAmountCu,
                Bestenkar = c.CreditorAmountCu,
                BankID = c.BankOperationDetail_BankOperationID ?? 0,
                CustomerId = c.BankOperationDetail_CustomerID ?? 0,
                CustomerName = c.NemeFamily,
                Date = c.DateOperation,
                DateSet = c.BankOperation_DateSet,
                Description = c.BankOperationDetail_Description,
                Refer = c.BankOperationDetail_ReferID ?? 0,
                Remained = c.RemainRunningTotal,
                DocumentNumber = c.AccountingDocument_IDCode.Value,
                DocumentID = c.BankOperation_AccDocumentID ?? 0,
                OperationName = opRefer.ReferChangeBankOperation(c.BankOperationDetail_ReferID ?? 0),
                TransactionNumber = c.BankOperationDetail_TransactionNumber,
                CurrencyTitle = c.CurrencyUnit_Title,
                CurrencyPriceUnit = c.BankOperationDetail_CurrencyPrice,
                CurrencyAmount = (c.BankOperationDetail_CurrencyID > 1 ?
                    (c.DebtorAmountCu > 0 ? c.DebtorAmountCu : c.CreditorAmountCu) :
                    0)
            }).ToList();
            // Returns the currency rows in procedure order.
            return D;
        }
        #endregion

        #region //---------------------------------فاکتور های بازاریاب بر اساس فاکتور-------------
        /// <summary>
        /// Returns one page of invoices with their marketer share, plus the total match count in
        /// RowCountAll. The filters are user, customer, marketer, invoice number range, date and
        /// time range and refer id. _StartPagt and _PageCount go last to both procedures.
        /// </summary>
        public List<csFactor> GetVisitorFactorByFactor(int? _User,
                                                    int? _CustomerID,
                                                    int? _VisitorID,
                                                    int? _FromNum,
                                                    int? _toNum,
                                                    DateTime? _FromDate,
                                                    DateTime? _toDate,
                                                    TimeSpan? _fromtime,
                                                    TimeSpan? _toTime,
                                                    int? _referId,
                                                    int? _StartPagt,
                                                    int? _PageCount,
                                                    out int RowCountAll)
        {
            // Result list returned to the caller, replaced by the projection below.
            List<csFactor> A = new List<csFactor>();
            // Fetches the page of invoice rows; the arguments keep the order of the method
            // signature.
            var Q = SharedClassStatic.asan_dbAsan7_Shared.sp_VisitorPercentFactorByFactor(_User,
                                                                _CustomerID,
                                                                _VisitorID,
                                                                _FromNum,
                                                                _toNum,
                                                                _FromDate,
                                                                _toDate,
                                                                _fromtime,
                                                                _toTime,
                                                                _referId,
                                                                _StartPagt,
                                                                _PageCount).ToList();
            // Count query with the same twelve arguments as the page query, paging values
            // included, so the total describes the same filtered set.
            var RC = SharedClassStatic.asan_dbAsan7_Shared.sp_VisitorPercentFactorByFactorRowCount(_User,
                                                                _CustomerID,
                                                                _VisitorID,
                                                                _FromNum,
                                                                _toNum,
                                                                _FromDate,
                                                                _toDate,
                                                                _fromtime,
                                                                _toTime,
                                                                _referId,
                                                                _StartPagt,
                                                                _PageCount).ToList();
            // Here the count column is TotalRowCount rather than RowCountAll; a null value becomes
            // 0.
            RowCountAll = RC.FirstOrDefault().TotalRowCount ?? 0;
            // Maps to csFactor. A null RowNum gives row 0 through Convert.ToInt32. A null invoice
            // date is replaced by DateTime.Now at mapping time, so such rows show the moment the
            // report ran. VisitPercent takes 0d for null and is converted to decimal. VisitAmount
            // comes from Factor_VisitorAmount and VisitAmount2 from factorDetail_visitorAmount,
            // each with null as 0.
            A = Q.Select(d => new csFactor()
            {
                row = System.Convert.ToInt32(d.RowNum??0),
                CustomerName = d.CustomerNameFamily,
                DateSabt = d.Factor_DateSet,
                factorDate = d.Factor_FactorDate??DateTime.Now,
                factorNumber = d.Factor_FactorNum,
                factorID = d.Factor_ID,
                TotalAmount = d.Factor_TotalAmount,
                VisitAmount = d.Factor_VisitorAmount??0,
                VisitPercent =System.Convert.ToDecimal ( d.Factor_VisitorPercent??0d),
                VisitorName = d.visitorNameFamily,
                FactorType = d.Refer_Name,
                VisitAmount2 = d.factorDetail_visitorAmount??0
            }).ToList();
            // Returns the mapped page in procedure order.
            return A;

        }


        #endregion
    }
}
