/*
 * Builds two accounting report lists from stored procedures on a shared data context: a per-coding
 * balance summary, and a paged account cardex. The cardex rows come from one of two procedure
 * pairs, chosen by whether _Parent is set. Each cardex path runs a page query and a separate
 * count-and-totals query. It returns the page as the result and hands back the total row count and
 * the debtor and creditor sums through out parameters. A user option, read once per call, can zero
 * amounts on rows whose refer ID is 1, 31 or 51 and the running remainder on every row.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Maps each summary row to a balance line where each remainder is debtor minus creditor,
        /// with missing amounts taken as 0. For example, own debtor 1000 and own creditor null give
        /// RemainedOwner 1000.
        /// </summary>
        public List<ClassDocumentTaraz> GetAllDocumentTaraz(long? _Coding, DateTime? Todate, decimal? ToNumber)
        {
            List<ClassDocumentTaraz> tarazList = new List<ClassDocumentTaraz>();
            var dSummary = SharedClassStatic.asan_dbAsan7_Shared.sp_TarazDocumntSummery(_Coding, Todate, ToNumber).ToList();

            // Row is captured by the projection and incremented once per element during the single
            // ToList enumeration, so rows are numbered 1..n in procedure order.
            int Row = 1;
            tarazList = dSummary.Select(d => new ClassDocumentTaraz
            {
                RemainedOwner = (d.OwnDebtorAmount ?? 0) - (d.OwnCreditorAmount ?? 0),
                RemainedChild = (d.ChildDebtorAmount ?? 0) - (d.ChildCreditorAmount ?? 0),

                row = Row++,
                CountOwner = d.OwnDocCount == null ? (decimal?)null : d.OwnDocCount,
                CountChild = d.ChildDocCount == null ? (decimal?)null : d.ChildDocCount,
                Description = d.Coding_Title,
                Coding = d.Coding_Coding == null ? 0 : d.Coding_Coding.Value,

            }).ToList();
            return tarazList;
        }
        public List<csCardex> GetAccountCardex(int? _USID, int? _TypeReport, int? _customer_ID, long? _Coding, long? _Parent, string _idInSide,
                            DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _referId, int? _floatID, string _floatTitle, int? _StartPage, int? _PageCount, out int RowCountAll, out decimal? CreditorAmount, out decimal? DebtorAmount)
        {

            // The flag stays false for USID 1, so that user always sees every amount. For any
            // other user it takes the boolean value of option 420.
            bool isDontShowBuyPrice = false;
            if (SharedClassStatic.USID != 1)
                isDontShowBuyPrice = new ClassUserOptions().CheckOption_BooleanValue(420, null);


            List<csCardex> accDList = new List<csCardex>();

            // A non-null _Parent selects the sp_AllDocument pair, which is called with a fixed 1
            // and with _Coding converted to a string. _Parent itself is only used for this choice
            // and is not passed to the procedure.
            if (_Parent != null)
            {
                int? GetOnlyFloatByID = null;
                // Only non-negative float IDs filter the query. A negative value such as -1
                // becomes null, and so does a null _floatID, because a lifted null >= 0 is false.
                if (_floatID >= 0) GetOnlyFloatByID = _floatID;
                var dAllDoc = SharedClassStatic.asan_dbAsan7_Shared.sp_AllDocument(_USID, 1, _Coding.ToString(), _FromDate, _ToDate, _fromtime, _toTime, _referId, GetOnlyFloatByID, _StartPage, _PageCount).ToList();
                // The count and totals query is passed the same float filter as the page rows, so
                // RowCountAll and the two sums cover the same float codes as the filtered pages.
                var dAllDocRowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AllDocumentRowCount(_USID, 1, _Coding.ToString(), _FromDate, _ToDate, _fromtime, _toTime, _referId, GetOnlyFloatByID, _StartPage, _PageCount).FirstOrDefault();
                // FirstOrDefault returns null if the count procedure yields no row, and the
                // property access would then throw; the same holds for the header count below.
                RowCountAll = dAllDocRowCount.CountAllRow ?? 0;
                // Missing sums from the count row are reported as 0 rather than null through the
                // out parameters.
                CreditorAmount = dAllDocRowCount.SumCreditorAmountAll ?? 0;
                DebtorAmount = dAllDocRowCount.SumDebtorAmountAll ?? 0;
                // Debit and credit are zeroed only when the option is set and the refer ID is 1,
                // 31 or 51. An empty description falls back to a fixed prefix plus the IdCode
                // formatted with "#.##", which renders 0 as an empty string and 125 as "125".
                accDList = dAllDoc.Select(c => new csCardex
                {
                    Bedehkar = (c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) && isDontShowBuyPrice == true
                    ? 0 : c.AccountingDocDetail_DebtorAmount ?? 0,
                    Bestankar = (c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) && isDontShowBuyPrice == true ?
                     0 : c.AccountingDocDetail_CreditorAmount ?? 0,
                    Date = c.AccountingDocument_DateDoc,
                    Description = c.AccountingDocument_Description != "" ? c.AccountingDocument_Description : "سند شماره " + (c.AccountingDocument_IDCode ?? 0).ToString("#.##"),
                    Remain = isDontShowBuyPrice == true ? 0 : c.RemainRunningTotal ?? 0,
                    IdCode = c.AccountingDocument_IDCode ?? 0,
                    Number = c.AccountingDocument_Number == null ? (decimal?)null : c.AccountingDocument_Number,
                    NumberID = c.AccountingDocument_Number ?? 0,
                    RefertTitle = c.AccountingDocument_ReferID + "",
                    row = c.RowNum,
                    AccountingDocID = c.AccountingDocDetail_AccDocumentID == null ? (long?)null : c.AccountingDocDetail_AccDocumentID,
                    Refer = c.AccountingDocument_ReferID,
                    Float_Title = c.floatCode_Title,
                    CurrencyUnit = c.CurrencyUnitTitle,
                    CurrencyRate = c.CurrencyPrice,
                    CurrencyPrice = isDontShowBuyPrice == true && (c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) ? 0 : ((c.AccountingDocDetail_DebtorAmount > 0) ? (c.AccountingDocDetail_DebtorAmount) : (c.AccountingDocDetail_CreditorAmount)),
                }).ToList();
            }
            else
            {
                // Without _Parent, the header procedures are used and _floatID is passed as given,
                // with no negative-to-null mapping.
                var accDListQ = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentHeader(_USID, null, _FromDate, _ToDate, _customer_ID,
                                                             _Coding, null, null, _fromtime, _toTime, _referId, _floatID, false, null,
                                                              _StartPage, _PageCount).ToList();
                // The page query and the count query are separate calls, so RowCountAll and the
                // sums describe the whole filtered set rather than just this page.
                var dAccRowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentHeaderCount(_USID, null, _FromDate, _ToDate,
                                                             _Coding, _customer_ID, null, null, _fromtime, _toTime, _referId, _floatID, false, null,
                                                              _StartPage, _PageCount).FirstOrDefault();

                RowCountAll = dAccRowCount.CountAllRow ?? 0;
                CreditorAmount = dAccRowCount.SumCreditorAmountAll ?? 0;
                DebtorAmount = dAccRowCount.SumDebtorAmountAll ?? 0;
                // Unlike the first branch, Description falls back from the detail description,
                // Number is the bill number, and AccountingDocID is the header ID. CurrencyPrice
                // is the debtor amount when it is above 0 and the creditor amount otherwise. For
                // example, debtor null and creditor 500 give 500.
                accDList = accDListQ.Select(c => new csCardex
                {

                    Bedehkar = (c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) && isDontShowBuyPrice == true ?
                     0 : c.AccountingDocDetail_DebtorAmount ?? 0,
                    Bestankar = (c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) && isDontShowBuyPrice == true ?
                     0 : c.AccountingDocDetail_CreditorAmount ?? 0,
                    Date = c.AccountingDocument_DateDoc,
                    Description = c.AccountingDocDetail_Description != "" ? c.AccountingDocDetail_Description : "سند شماره " + (c.AccountingDocument_IDCode ?? 0).ToString("#.##"),
                    Remain = isDontShowBuyPrice == true ? 0 : (c.RemainRunningTotal) ?? 0,
                    IdCode = c.AccountingDocument_IDCode ?? 0,
                    Number = c.AccountingDocument_BillNumber,
                    NumberID = c.AccountingDocument_Number ?? 0,
                    RefertTitle = c.AccountingDocument_ReferID + "",
                    row = c.RowNum,
                    AccountingDocID = c.AccountingDocument_ID,
                    Refer = c.AccountingDocument_ReferID,
                    DescriptionAll = c.AccountingDocDetail_Description,
                    DescriptionRow = c.longdescription,
                    DateSet = c.AccountingDocument_DateSet,
                    TypeOperation = c.typeOperation,
                    Float_Title = c.floatCode_Title,
                    CurrencyUnit = c.CurrencyUnitTitle,
                    CurrencyRate = c.CurrencyPrice,
                    CurrencyPrice = isDontShowBuyPrice == true && (c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) ? 0 : ((c.AccountingDocDetail_DebtorAmount > 0) ? (c.AccountingDocDetail_DebtorAmount) : (c.AccountingDocDetail_CreditorAmount)),

                }).ToList();
            }


            // Returns an empty list when the chosen page procedure yields no rows.
            return accDList;
        }
    }
}
