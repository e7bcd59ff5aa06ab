/*
 * Fills the report grids for accounting journals by calling stored procedures on the shared data
 * context in SharedClassStatic. Each public method makes two calls with the same filters. One
 * returns a single page of rows, bounded by the start and page-count arguments. The other returns
 * the total row count and the debtor and creditor sums over every matching row. The method copies
 * those totals to its out parameters and maps each page row into a display object (csJornalCardex,
 * journal1 or ClassCash). The user id sent to every procedure is SharedClassStatic.USID, not the
 * _USID argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Windows.Controls;

using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System.Xml.Serialization;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Entity;

using System.Windows;
using AsanControls;

using System.Windows.Forms;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Builds the general journal header grid. Filters cover account coding, customer, user,
        /// date and time ranges, document number range, reference and float code, and a
        /// description. The counts and sums come back through the out parameters, and the page rows
        /// come back as csJornalCardex items.
        /// </summary>
        public List<csJornalCardex> GetAcountDocumentHeader(int? _USID, int? _customer_ID, long? _Coding, int? _User, DateTime? _FromDate, DateTime? _toDate, decimal? _FromNum, decimal? _toNum, int? _referId, TimeSpan? _fromtime, TimeSpan? _toTime, int? _floatID, string _floatTitle, bool _chkSummeryDocumentIdCodingRepeat, string _Description, int? _StartPagt, int? _PageCount, out int RowCountAll, out decimal SumDebtorAmountAll, out decimal SumCreditorAmountAll)
        {
            List<csJornalCardex> TafkiliSandoghList = new List<csJornalCardex>();
            RowCountAll = 0;

            // Unlike the other count calls in this class, this one also receives the start and
            // page-count arguments.
            var sourceCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentHeaderCount(SharedClassStatic.USID, _User, _FromDate, _toDate, _Coding, _customer_ID, _FromNum
                , _toNum, _fromtime, _toTime, _referId, _floatID, _chkSummeryDocumentIdCodingRepeat, _Description, _StartPagt , _PageCount).ToList();


            List<sp_AccountingDocumentHeaderResult> lst = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentHeader(SharedClassStatic.USID, _User, _FromDate, _toDate, _customer_ID, _Coding, _FromNum
                , _toNum, _fromtime, _toTime, _referId, _floatID, _chkSummeryDocumentIdCodingRepeat, _Description, _StartPagt, _PageCount).ToList();

            // Totals come from the first row of the count result, so that call must return a row.
            // A null column becomes zero, so with no matches the grid shows 0 rows and 0 sums
            // rather than empty values.
            RowCountAll = sourceCount.FirstOrDefault().CountAllRow ?? 0;
            SumDebtorAmountAll = sourceCount.FirstOrDefault().SumDebtorAmountAll ?? 0;
            SumCreditorAmountAll = sourceCount.FirstOrDefault().SumCreditorAmountAll ?? 0;

            // Document numbers are widened to nullable decimal, and a null number stays null. The
            // customer title is built only when Customer_ID is above zero. For example,
            // Customer_ID 5 gives name, a space, then family name, while a null or 0 id gives an
            // empty string. RemainRunningTotal is copied unchanged, so the running balance is
            // whatever the procedure computed.
            TafkiliSandoghList = lst.Select(d => new csJornalCardex()
            {
                AccountingID = d.AccountingDocument_ID,
                AccountingIDCode = d.AccountingDocument_IDCode,
                Creditor = d.CreditorAmount,
                Date = d.AccountingDocument_DateDoc,
                Debtor = d.DebtorAmount,
                Description = d.AccountingDocDetail_Description,
                DocumentNumber = d.AccountingDocument_Number == null ? null : (decimal?)(d.AccountingDocument_Number),
                row = d.RowNum,
                DateSet = d.AccountingDocument_DateSet,
                Kol = d.kol,
                Moein = d.Moin,
                Tafzili1 = d.tafzil1,
                Tafzili2 = d.tafzil2,
                Coding_Title = d.Coding_Title,
                Float_Title = d.floatCode_Title,
                total = d.RemainRunningTotal,
                AccountGroup = d.GroupAll,
                PrimeryFloatCoding_Title = (d.Customer_ID ?? 0) > 0 ? d.Customer_Name + " " + d.Customer_family : "",
                Customer_Code = d.Customer_CustomerCode
            }).ToList();
            return TafkiliSandoghList;
        }

        /// <summary>
        /// Builds the journal detail grid as journal1 rows, each carrying date, description,
        /// amounts, count, fee and invoice number. Filters cover customer, date and time ranges,
        /// reference and float code. Totals come back through the out parameters.
        /// </summary>
        public List<journal1> GetAcountDocumentDetail(int? _USID, int? _CustomerId, DateTime? _FromDate, DateTime? _toDate, int? _referId, TimeSpan? _fromtime
            , TimeSpan? _toTime, int? _floatID, string _floatTitle, bool _chkSummeryDocumentIdCodingRepeat, int? _StartPagt, int? _PageCount, out int RowCountAll
            , out decimal SumDebtorAmountAll, out decimal SumCreditorAmountAll)
        {

            List<journal1> TafkiliSandoghList = new List<journal1>();
            RowCountAll = 0;

            // Both procedures receive null in the position between _referId and _floatID. Only the
            // page procedure gets the start and page-count arguments, so the totals span every
            // matching row.
            List<sp_AllJournalDocument2RowCountResult> sourceCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AllJournalDocument2RowCount(SharedClassStatic.USID,
                _CustomerId, _FromDate, _toDate, _fromtime, _toTime, _referId, null, _floatID, _chkSummeryDocumentIdCodingRepeat).ToList();


            List<sp_AllJournalDocument2Result> lst = SharedClassStatic.asan_dbAsan7_Shared.sp_AllJournalDocument2(SharedClassStatic.USID,
                _CustomerId, _FromDate, _toDate,  _fromtime, _toTime, _referId, null,_floatID, _chkSummeryDocumentIdCodingRepeat, _StartPagt, _PageCount).ToList();

            // As above, the first count row must exist, and null totals fall back to zero.
            RowCountAll = sourceCount.FirstOrDefault().CountAllRow ?? 0;
            SumDebtorAmountAll = sourceCount.FirstOrDefault().SumDebtorAmountAll ?? 0;
            SumCreditorAmountAll = sourceCount.FirstOrDefault().SumCreditorAmountAll ?? 0;

            // Only the amount, date, description, row number, count, invoice number and fee fields
            // are carried over. Any other journal1 members keep their defaults.
            TafkiliSandoghList = lst.Select(d => new journal1()
            {
                Creditor = d.CreditorAmount,
                Date = d.DateDoc,
                Debtor = d.DebtorAmount,
                Description = d.DescriptionDoc,
                Row = d.RowNum,
                Count = d.CountF,
                Number = d.Factor_FactorNum,
                Fee = d.fee,
            }).ToList();
            return TafkiliSandoghList;
        }


        /// <summary>
        /// Builds the cash journal grid as ClassCash rows for the given cash box, document type,
        /// customer, float code and ranges. The row count and the nullable debtor and creditor sums
        /// come back through the out parameters.
        /// </summary>
        public List<ClassCash> GetDocumentCashJournal(int? _USID, int? _User, int? _CustomerId, long? _PrimeryFloatCoding, int? _cashId, int? TypeDocumentId, DateTime? _FromDate, DateTime? _toDate, int? _FromNum, int? _toNum, int? _referId, TimeSpan? _fromtime, TimeSpan? _toTime, int? _floatID, int? _StartPagt, int? _PageCount, out int RowCountAll, out decimal? SumDebtorAmountAll, out decimal? SumCreditorAmountAll)
        {
            List<ClassCash> list = new List<ClassCash>();
            RowCountAll = 0;
            // The cash box coding is looked up only for a positive _cashId. A null or zero id
            // leaves it null, since comparing null with zero is false.
            long? Cash_Coding = null;
            if (_cashId > 0)
            {
                // Opens its own data context for this single lookup, and the using block disposes
                // it before the procedures run.
                using (var db = new GetContaxt().GetContaxta(1, "AccountingDataContext.AccountingDataContextDataContext") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    Cash_Coding = db.Cashes.Where(w => w.Cash_ID == _cashId).Select(w => w.Cash_Coding).FirstOrDefault();
                }
            }
            // A reference id of exactly 1 selects the Arzi procedures. Null or any other value
            // takes the else branch. Both branches map rows the same way.
            if (_referId == 1)
            {
                // The page and count procedures take identical filters, except that only the page
                // call gets the start and page-count arguments.
                var source = SharedClassStatic.asan_dbAsan7_Shared.sp_DocumentCashJournalArzi(SharedClassStatic.USID, _User, _CustomerId, _PrimeryFloatCoding, _cashId,
                _FromDate, _toDate, _FromNum, _toNum, _fromtime, _toTime, _referId, TypeDocumentId, _floatID, _StartPagt, _PageCount).ToList();

                var sourceCount = SharedClassStatic.asan_dbAsan7_Shared.sp_DocumentCashJournalArziRowCount(SharedClassStatic.USID, _User, _CustomerId, _PrimeryFloatCoding, _cashId,
                _FromDate, _toDate, _FromNum, _toNum, _fromtime, _toTime, _referId, TypeDocumentId, _floatID).ToList();

                RowCountAll = sourceCount.FirstOrDefault().CountAllRow ?? 0;
                SumDebtorAmountAll = sourceCount.FirstOrDefault().SumDebtorAmountAll ?? 0;
                SumCreditorAmountAll = sourceCount.FirstOrDefault().SumCreditorAmountAll ?? 0;

                // The .Value read requires every row to carry a document id. The currency amount
                // is set only when the currency id is above 1; otherwise it is 0. For example,
                // currency 2 with a debtor currency amount of 50 yields 50, while a null or zero
                // debtor currency amount yields the creditor currency amount instead.
                list = source.Select(d => new ClassCash()
                {
                    Accountid = d.AccountingDocDetail_AccDocumentID.Value,
                    Creditor = d.AccountingDocDetail_CreditorAmount,
                    Date = d.AccountingDocument_DateDoc,
                    Debtor = d.AccountingDocDetail_DebtorAmount,
                    Description = d.AccountingDocDetail_Description,
                    DocumentNumber = d.AccountingDocument_Number == null ? null : (decimal?)(d.AccountingDocument_Number),
                    DocumenIDCode = d.AccountingDocument_IDCode,
                    Row = d.RowNum,
                    DateSet = d.AccountingDocument_DateSet,
                    CashID = d.Cash_ID,
                    CashName = d.Cash_Name,
                    Remained = d.RemainRunningTotal,
                    Document_Type = d.DocumentType_Title,
                    Float_Title = d.floatCode_Title,
                    CurrencyTitle = d.CurrencyUnit_Title,
                    CurrencyPriceUnit = d.AccountingDocDetail_CurrencyPrice,
                    CurrencyAmount = (d.AccountingDocDetail_CurrencyID ?? 0) > 1 ? (d.DebtorAmountCu ?? 0) > 0 ? d.DebtorAmountCu : d.CreditorAmountCu : 0,
                }).ToList();


            }
            else
            {
                // Non-Arzi procedures, called with the same argument order as the branch above.
                var source = SharedClassStatic.asan_dbAsan7_Shared.sp_DocumentCashJournal(SharedClassStatic.USID, _User, _CustomerId, _PrimeryFloatCoding, _cashId,
                _FromDate, _toDate, _FromNum, _toNum, _fromtime, _toTime, _referId, TypeDocumentId, _floatID, _StartPagt, _PageCount).ToList();

                var sourceCount = SharedClassStatic.asan_dbAsan7_Shared.sp_DocumentCashJournalRowCount(SharedClassStatic.USID, _User, _CustomerId, _PrimeryFloatCoding, _cashId,
                    _FromDate, _toDate, _FromNum, _toNum, _fromtime, _toTime, _referId, TypeDocumentId, _floatID).ToList();

                // Even though the out sums are nullable, they are set to zero, not null, when the
                // count procedure returns null.
                RowCountAll = sourceCount.FirstOrDefault().CountAllRow ?? 0;
                SumDebtorAmountAll = sourceCount.FirstOrDefault().SumDebtorAmountAll ?? 0;
                SumCreditorAmountAll = sourceCount.FirstOrDefault().SumCreditorAmountAll ?? 0;

                // Same field mapping as the Arzi branch, including the currency rule where a
                // currency id of 1 or less gives an amount of 0.
                list = source.Select(d => new ClassCash()
                {
                    Accountid = d.AccountingDocDetail_AccDocumentID.Value,
                    Creditor = d.AccountingDocDetail_CreditorAmount,
                    Date = d.AccountingDocument_DateDoc,
                    Debtor = d.AccountingDocDetail_DebtorAmount,
                    Description = d.AccountingDocDetail_Description,
                    DocumentNumber = d.AccountingDocument_Number == null ? null : (decimal?)(d.AccountingDocument_Number),
                    DocumenIDCode = d.AccountingDocument_IDCode,
                    Row = d.RowNum,
                    DateSet = d.AccountingDocument_DateSet,
                    CashID = d.Cash_ID,
                    CashName = d.Cash_Name,
                    Remained = d.RemainRunningTotal,
                    Document_Type = d.DocumentType_Title,
                    Float_Title = d.floatCode_Title,
                    CurrencyTitle = d.CurrencyUnit_Title,
                    CurrencyPriceUnit = d.AccountingDocDetail_CurrencyPrice,
                    CurrencyAmount = (d.AccountingDocDetail_CurrencyID ?? 0) > 1 ? (d.DebtorAmountCu ?? 0) > 0 ? d.DebtorAmountCu : d.CreditorAmountCu : 0,

                }).ToList();

            }
            return list;

        }


        /// <summary>
        /// Builds the discount journal grid. DocumentTypeId and _floatTitle are accepted but not
        /// passed to either procedure; filtering uses user, dates, times, number range, reference
        /// and float code.
        /// </summary>
        public List<ClassCash> GetDocumentDiscountJournal(int? _USID, int? _User, int? DocumentTypeId, DateTime? _FromDate, DateTime? _toDate, int? _FromNum, int? _toNum, int? _referId, TimeSpan? _fromtime, TimeSpan? _toTime, int? _floatID, string _floatTitle, int? _StartPagt, int? _PageCount, out int RowCountAll, out decimal? SumDebtorAmountAll, out decimal? SumCreditorAmountAll)
        {
            List<ClassCash> TafkiliSandoghList = new List<ClassCash>();
            RowCountAll = 0;


            // Page rows are fetched before the totals here. The two calls are independent, so the
            // order does not change the result.
            List<sp_DiscountJournalResult> lst = SharedClassStatic.asan_dbAsan7_Shared.sp_DiscountJournal(SharedClassStatic.USID, _User, _FromDate, _toDate,
                _FromNum, _toNum, _fromtime, _toTime, _referId, _floatID, _StartPagt, _PageCount).ToList();

            List<sp_DiscountJournalRowCountResult> sourceCount = SharedClassStatic.asan_dbAsan7_Shared.sp_DiscountJournalRowCount(SharedClassStatic.USID, _User, _FromDate, _toDate,
                _FromNum, _toNum, _fromtime, _toTime, _referId, _floatID).ToList();

            // Requires a first count row, and null sums become zero.
            RowCountAll = sourceCount.FirstOrDefault().CountAllRow ?? 0;
            SumDebtorAmountAll = sourceCount.FirstOrDefault().SumDebtorAmountAll ?? 0;
            SumCreditorAmountAll = sourceCount.FirstOrDefault().SumCreditorAmountAll ?? 0;

            // Unlike the cash journal, DocumentNumber here holds the document IDCode, and
            // Description comes from the document header rather than its detail row. The .Value
            // read again requires each row to have a document id.
            TafkiliSandoghList = lst.Select(d => new ClassCash()
            {
                Accountid = d.AccountingDocDetail_AccDocumentID.Value,
                Creditor = d.AccountingDocDetail_CreditorAmount,
                Date = d.AccountingDocument_DateDoc,
                Debtor = d.AccountingDocDetail_DebtorAmount,
                Description = d.AccountingDocument_Description,
                DocumentNumber = d.AccountingDocument_IDCode,
                Row = d.RowNum,
                Remained = d.RemainRunningTotal,
                Float_Title = d.floatCode_Title
            }).ToList();
            return TafkiliSandoghList;


        }



    }
}
