/*
 * Builds one page of ledger rows over a date range, either for one customer coding or for every
 * non-recycled customer whose code starts with the given code, and gives each row a running
 * balance. The cardex type picks a fixed set of document ReferID values, or all documents for
 * AllOperation. A count query fills CountRow with the total across all pages, and a second query
 * with the same filter fetches the page, ordered by document date, with Skip and Take. Only
 * AllOperation seeds the balance with everything dated before StartDate plus the rows of earlier
 * pages; the other types start from zero on every page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data;
using System.Linq.Expressions;
using SharedDLL;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.TranslateLanguage.Classes;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {

        /// <summary>
        /// StartIndex is the number of matching rows to skip and RowCount is the page size. With
        /// isDefaultCurrency set, every amount is multiplied by its CurrencyPrice. showDetail turns
        /// the two amount fields of each row into lists of the document's lines instead of single
        /// values.
        /// </summary>
        public List<csCardex> CreateCardexNew(int CustomerID, long? CustomerCoding, DateTime StartDate, DateTime EndDate, CreateCardex.CardexType typeCardex,
            int StartIndex, int RowCount, bool showDetail, out int CountRow, bool isDefaultCurrency,bool ShowChildOp, long CustomerCode)
        {
            // An out parameter must be assigned before the method returns. Setting it first means
            // a failure caught before any count query runs leaves the caller with 0.
            CountRow = 0;
            // The method returns this list even after a caught exception, so the caller gets
            // whatever rows were added before the failure.
            List<csCardex> listResult = new List<csCardex>();
            List<long> lstCustomerCoding = new List<long>();
            List<AccountingDocDetail> lstDetail = new List<AccountingDocDetail>();
            try
            {
                // In child mode the match is on the text of the code, so CustomerCode 12 selects
                // 12, 120, 1234 and so on. Their Coding values, with null turned into 0, replace
                // the single CustomerCoding in every later filter.
                if (ShowChildOp)
                    lstCustomerCoding = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_CustomerCode.ToString().StartsWith(CustomerCode.ToString()) && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(s => s.Customer_Coding ?? 0).ToList();
                // This is the running balance. Each generated row adds its own debtor minus
                // creditor to it, so rows must be produced in display order for the balances to
                // read correctly.
                decimal Remained = 0;
                if (typeCardex == CardexType.AllOperation)
                {
                    // This one-row list is used only as the Children of the carried-over row added
                    // below.
                    List<csCardex> rowFromLastDate = new List<csCardex>() { new csCardex{ Description =Lang.ChangLanguage("Message.FromTheLast", "مانده از قبل")} };
                    // The opening balance is total debtor minus total creditor over all
                    // non-recycled documents dated before StartDate for the selected codings. In
                    // default currency each amount is multiplied by its CurrencyPrice, and a
                    // missing price counts as 1. Example: debtor 500 and creditor 300, both at
                    // price 2, give 1000 - 600 = 400. The two sums run as separate database
                    // queries.
                    decimal? remainedBefore = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding??0)) && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && w.AccountingDocument.AccountingDocument_DateDoc < StartDate)
                                                                .Sum(s => (isDefaultCurrency) ? (s.AccountingDocDetail_DebtorAmount ?? 0) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : s.AccountingDocDetail_DebtorAmount) -
                                                                ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && w.AccountingDocument.AccountingDocument_DateDoc < StartDate)
                                                                .Sum(s => (isDefaultCurrency) ? (s.AccountingDocDetail_CreditorAmount ?? 0) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : s.AccountingDocDetail_CreditorAmount);

                    // The carried-over row is added only on the first page (StartIndex 0), and
                    // only when the earlier balance is non-zero. On later pages Remained starts
                    // from the earlier balance plus the rows of the previous pages.
                    Remained = remainedBefore ?? decimal.Zero;
                    // Example: the opening balance is 400, the page size is 20 and StartIndex is
                    // 20. The first 20 rows in the range are taken by date and their net amounts,
                    // say +150, are added, so the second page starts at 550. The ordering here
                    // must match the page query below, or a different set of rows gets summed.
                    if (StartIndex > 0)
                        Remained += ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                          w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).OrderBy(o => o.AccountingDocument.AccountingDocument_DateDoc).Take(StartIndex).ToList()
                          .Sum(s => (isDefaultCurrency) ? ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)));
                    // The test reads remainedBefore, not Remained. On the first page the two are
                    // equal anyway, because nothing is added when StartIndex is 0.
                    if ((remainedBefore ?? 0) != 0 && StartIndex == 0)
                    {
                        // Its Remain is the opening balance. It carries no amounts and no Row
                        // number.
                        listResult.Add(new csCardex { Description =Lang.ChangLanguage("Message.FromTheLast", "مانده از قبل"), Remain = Remained, Children = rowFromLastDate });
                    }
                }
                // These four loads run on every call, whatever the cardex type. They fill class
                // members rather than locals, and visitors in the recycle bin are left out.
                BankMem = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                ChechMem = ClassDataBaseAsan7.asan_dbAsan7.Checks.ToList();
                CashMem = ClassDataBaseAsan7.asan_dbAsan7.Cashes.ToList();
                lstVisitor = ClassDataBaseAsan7.asan_dbAsan7.Visitors.Where(w => w.Visitor_Recycle == false || w.Visitor_Recycle == null).ToList();
                // Row numbers restart at 1 on each page, because this counter is not offset by
                // StartIndex.
                int rowsss = 0;
                // Every case takes the same two steps. First a Count over the unpaged filter sets
                // CountRow, then the same filter is ordered, paged and mapped to csCardex rows.
                switch (typeCardex)
                {
                    // Only documents whose ReferID is 1, 2, 31, 32 or 40 are counted and listed.
                    case CardexType.SellBuy:
                        // The caller receives the total across all pages, not the size of this
                        // page. The filter repeats that of the page query exactly, so the total
                        // and the pages agree.
                        CountRow = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                        (w.AccountingDocument.AccountingDocument_ReferID == 1 || w.AccountingDocument.AccountingDocument_ReferID == 2 || w.AccountingDocument.AccountingDocument_ReferID == 31 || w.AccountingDocument.AccountingDocument_ReferID == 32 || w.AccountingDocument.AccountingDocument_ReferID == 40) && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).Count();

                        // ToList runs the query here. The mapping below then works on the
                        // in-memory list, and the Remained updates happen in list order.
                        lstDetail = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                            (w.AccountingDocument.AccountingDocument_ReferID == 1 || w.AccountingDocument.AccountingDocument_ReferID == 2 || w.AccountingDocument.AccountingDocument_ReferID == 31 || w.AccountingDocument.AccountingDocument_ReferID == 32 || w.AccountingDocument.AccountingDocument_ReferID == 40) && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).OrderBy(o => o.AccountingDocument.AccountingDocument_DateDoc).Skip(StartIndex).Take(RowCount).ToList();
                        // With showDetail, each amount field holds, as an object, the document's
                        // own lines that have a non-zero amount on that side. A line is kept if
                        // its account is level 3, or, for ReferID 40, if its level-2 coding is 23,
                        // 337 or 16; without showDetail the field holds this line's own amount.
                        // The filtered sequence is lazy and is evaluated only when the caller
                        // enumerates it. Remain is the balance after this row: with Remained at
                        // 400, debtor 0, creditor 100 and no currency conversion, it becomes 300.
                        var lstSellBuy = lstDetail.Select(s => new csCardex()
                        {
                            AccountingDocDetail_Coding = s.AccountingDocDetail_Coding,
                            AccountingDocDetail_CreditorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_CreditorAmount = s1.AccountingDocDetail_CreditorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_CreditorAmount != decimal.Zero && (w.Account.Account_Level == 3 || (s.AccountingDocument.AccountingDocument_ReferID == 40 && (w.Account.Account_CodingLevel2 == 23 || w.Account.Account_CodingLevel2 == 337 || w.Account.Account_CodingLevel2 == 16)))).AsEnumerable() : s.AccountingDocDetail_CreditorAmount,
                            AccountingDocDetail_DebtorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_DebtorAmount = s1.AccountingDocDetail_DebtorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_DebtorAmount != decimal.Zero && (w.Account.Account_Level == 3 || (s.AccountingDocument.AccountingDocument_ReferID == 40 && (w.Account.Account_CodingLevel2 == 23 || w.Account.Account_CodingLevel2 == 337 || w.Account.Account_CodingLevel2 == 16)))).AsEnumerable() : s.AccountingDocDetail_DebtorAmount,
                            Description = s.AccountingDocDetail_Remark,
                            Remain = Remained += (isDefaultCurrency) ? ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)),
                            Row = ++rowsss
                        }).ToList();
                        listResult.AddRange(lstSellBuy);
                        break;
                    // Only documents with ReferID 3 or 4 are counted and listed.
                    case CardexType.RecivePay:
                        CountRow = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                        (w.AccountingDocument.AccountingDocument_ReferID == 3 || w.AccountingDocument.AccountingDocument_ReferID == 4) && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).Count();
                        // Unlike the other cases, this page is ordered by date and then by
                        // document number, so documents on the same day are sorted by number.
                        lstDetail = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                            (w.AccountingDocument.AccountingDocument_ReferID == 3 || w.AccountingDocument.AccountingDocument_ReferID == 4) && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).OrderBy(o => o.AccountingDocument.AccountingDocument_DateDoc).ThenBy(o => o.AccountingDocument.AccountingDocument_Number).Skip(StartIndex).Take(RowCount).ToList();
                        // The detail lists follow the same rule as the sale and purchase case.
                        // Here the exception applies to ReferID 4 and allows level-2 codings 23
                        // and 337 only.
                        var lstRecivePay = lstDetail.Select(s => new csCardex()
                        {
                            AccountingDocDetail_Coding = s.AccountingDocDetail_Coding,
                            AccountingDocDetail_CreditorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_CreditorAmount = s1.AccountingDocDetail_CreditorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_CreditorAmount != decimal.Zero && (w.Account.Account_Level == 3 || (s.AccountingDocument.AccountingDocument_ReferID == 4 && (w.Account.Account_CodingLevel2 == 23 || w.Account.Account_CodingLevel2 == 337)))).AsEnumerable() : s.AccountingDocDetail_CreditorAmount,
                            AccountingDocDetail_DebtorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_DebtorAmount = s1.AccountingDocDetail_DebtorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_DebtorAmount != decimal.Zero && (w.Account.Account_Level == 3 || (s.AccountingDocument.AccountingDocument_ReferID == 4 && (w.Account.Account_CodingLevel2 == 23 || w.Account.Account_CodingLevel2 == 337)))).AsEnumerable() : s.AccountingDocDetail_DebtorAmount,
                            Description = s.AccountingDocDetail_Remark,
                            Remain = Remained += (isDefaultCurrency) ? ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)),
                            Row = ++rowsss
                        }).ToList();
                        listResult.AddRange(lstRecivePay);
                        break;
                    // Only documents with ReferID 8, 11, 13 or 14 are counted and listed.
                    case CardexType.BankOp:
                        CountRow = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                        (w.AccountingDocument.AccountingDocument_ReferID == 8 || w.AccountingDocument.AccountingDocument_ReferID == 11 || w.AccountingDocument.AccountingDocument_ReferID == 13 || w.AccountingDocument.AccountingDocument_ReferID == 14) && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).Count();
                        lstDetail = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                            (w.AccountingDocument.AccountingDocument_ReferID == 8 || w.AccountingDocument.AccountingDocument_ReferID == 11 || w.AccountingDocument.AccountingDocument_ReferID == 13 || w.AccountingDocument.AccountingDocument_ReferID == 14) && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).OrderBy(o => o.AccountingDocument.AccountingDocument_DateDoc).Skip(StartIndex).Take(RowCount).ToList();
                        // In this case the detail lists keep every non-zero line of the document,
                        // with no filter on account level or coding.
                        var lstBank = lstDetail.Select(s => new csCardex()
                        {
                            AccountingDocDetail_Coding = s.AccountingDocDetail_Coding,
                            AccountingDocDetail_CreditorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_CreditorAmount = s1.AccountingDocDetail_CreditorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_CreditorAmount != decimal.Zero).AsEnumerable() : s.AccountingDocDetail_CreditorAmount,
                            AccountingDocDetail_DebtorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_DebtorAmount = s1.AccountingDocDetail_DebtorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_DebtorAmount != decimal.Zero).AsEnumerable() : s.AccountingDocDetail_DebtorAmount,
                            Description = s.AccountingDocDetail_Remark,
                            Remain = Remained += (isDefaultCurrency) ? ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)),
                            Row = ++rowsss
                        }).ToList();
                        listResult.AddRange(lstBank);
                        break;
                    // There is no ReferID filter, so every non-recycled document in the date range
                    // counts. Remained already holds the opening balance plus the earlier pages'
                    // total, so Remain continues from there.
                    case CardexType.AllOperation:
                        CountRow = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                        w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).Count();
                        // The page is materialized with ToList before Select, so the
                        // running-balance mapping happens in memory and in date order. As in the
                        // bank case, the detail lists are not filtered by account.
                        var lstAll = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && (!ShowChildOp ? w.AccountingDocDetail_Coding == CustomerCoding : lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) &&
                          w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate).OrderBy(o => o.AccountingDocument.AccountingDocument_DateDoc).Skip(StartIndex).Take(RowCount).ToList().Select(s => new csCardex()
                          {
                              AccountingDocDetail_Coding = s.AccountingDocDetail_Coding,
                              AccountingDocDetail_CreditorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_CreditorAmount = s1.AccountingDocDetail_CreditorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_CreditorAmount != decimal.Zero).AsEnumerable() : s.AccountingDocDetail_CreditorAmount,
                              AccountingDocDetail_DebtorAmount = showDetail ? (object)s.AccountingDocument.AccountingDocumentAccuntingDocDetails.Select(s1 => new AccountingDocDetail() { AccountingDocDetail_DebtorAmount = s1.AccountingDocDetail_DebtorAmount ?? 0, Account = s1.Account }).Where(w => w.AccountingDocDetail_DebtorAmount != decimal.Zero).AsEnumerable() : s.AccountingDocDetail_DebtorAmount,
                              Description = s.AccountingDocDetail_Remark,
                              Remain = Remained += (isDefaultCurrency) ? ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)),
                              Row = ++rowsss
                          }).ToList();
                        listResult.AddRange(lstAll);
                        break;
                }
            }
            catch (Exception exp)
            {
                // Any failure, whether in a database query or in the mapping, is passed to
                // ClassExceptions.exeption and not rethrown, and the method still returns
                // normally.
                ClassExceptions.exeption(exp, "");
            }
            // On the first page of AllOperation with a non-zero opening balance, the list begins
            // with the carried-over row, so it can hold RowCount + 1 entries.
            return listResult;
        }

    }
}
