/*
 * Builds ledger-card rows (csCardex lists) for a customer group, a single coding or a cash desk,
 * and checks whether a customer group's accounting documents are balanced and active. Each loader
 * follows the same path. It totals qualifying lines dated before the start date into an
 * opening-balance row. It then appends one row per line in the date range, ordered by document
 * date and then code, carrying a running balance in a local that the projection lambda mutates.
 * Finally it reports a total through an out parameter and rewrites the opening row with the
 * closing balance. Only documents that are active and not marked temporary are counted. Row
 * descriptions and optional child rows come from CreateDescription and CalcCardexChildren.
 */
using AutoMapper;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using System;
using System.Linq;
using System.Collections.Generic;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        /// <summary>
        /// Returns the card for CustomerCoding and for every customer whose refer ID equals Code,
        /// plus the credit total, an adjusted total and the closing balance through out parameters.
        /// The two filters are joined by OR, so a line matches either CustomerCoding or a referring
        /// customer's code. With Code 0 and CustomerCoding null or 0 nothing matches, and only the
        /// opening row with zero amounts is returned. Here isDefaultCurrency true is the case that
        /// multiplies by the currency price.
        /// </summary>
        public List<csCardex> LoadCardexOnlyAccounter(long Code, bool isDefaultCurrency, long? CustomerCoding, bool showDetail, DateTime DateRemain, DateTime EndDate, out decimal TotalTrans, out decimal? TotalRemain, out decimal? TotalRemainBalance)
        {
            long CustomerCode = Code;
            // A null coding becomes 0, so the CustomerCoding > 0 test in the queries switches that
            // filter off and the later CustomerCoding ?? 0 arguments receive 0.
            CustomerCoding = CustomerCoding == null ? 0 : CustomerCoding;
            DateTime? StartDate = DateRemain;
            DateTime? endDate = EndDate;
            decimal Remained = 0;
            decimal _TotalTrans = 0;


            int rows = 0;
            List<csCardex> lstCardex = new List<csCardex>();
            List<long> lstCustomerCoding = new List<long>();
            // Without a positive Code the list stays empty, so only the direct CustomerCoding
            // match can select lines.
            if (CustomerCode > 0)
                lstCustomerCoding = Global.db.Customers.Where(t => t.Customer_ReferID == CustomerCode).AsQueryable().Select(t => t.Customer_Code).Distinct().ToList();

            // Opening-balance lines are posted, active, dated strictly before StartDate and have
            // no subsidiary. They are loaded into memory so both sums below run over the same set.
            var amountBalance = Global.Repo.AccountingDocDetails
                .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                            t.AccountingDocument.AccountingDocument_IsActive == true &&
                            t.AccountingDocument.AccountingDocument_DateDoc < StartDate &&
                            t.AccountingDocDetail_SubsidiaryID == null &&
                            ((CustomerCoding > 0 && t.AccountingDocDetail_Code == CustomerCoding) ||
                             (CustomerCode > 0 && lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)))
                )
                .ToList();

            // Only lines whose PostsType is false add debit, and only those with true add credit,
            // so a line with a null PostsType is left out of both sums. These amounts are not
            // multiplied by the currency price, unlike the in-range rows.
            var amountBalanceD = amountBalance.Where(x => x.AccountingDocDetail_PostsType == false)  //bedehkar
                .Sum(t => t.AccountingDocDetail_DebtorAmount) ?? 0;

            var amountBalanceC = amountBalance.Where(x => x.AccountingDocDetail_PostsType == true)  //bestankar
                .Sum(t => t.AccountingDocDetail_CreditorAmount) ?? 0;

            // Positive means more debit than credit before the period; e.g. debits 500 and credits
            // 200 give 300.
            decimal beforeTotalRemain = amountBalanceD - amountBalanceC;

            // This seeds the running balance. The opening row puts a positive balance in Bestankar
            // and the magnitude of a negative one in Bedehkar, so 300 gives Bestankar 300 and -80
            // gives Bedehkar 80. The row counter starts at 1 here.
            Remained = beforeTotalRemain;
            //مانده های ماقبل
            lstCardex.Add(new csCardex()
            {
                row = rows += 1,
                Date = StartDate,
                Number = "مانده قبل",
                Description = "مانده ماقبل",
                Bedehkar = Remained < 0 ? Remained * -1 : 0,
                Bestankar = Remained > 0 ? Remained : 0,
                Remain = Remained,
                DocumentID = 0
            });
            // In-range lines include both end dates and, unlike the opening query, have no
            // subsidiary filter. The ordering matters because the running balance is accumulated
            // in list order.
            var listAfterDoc = Global.Repo.AccountingDocDetails
                .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                            t.AccountingDocument.AccountingDocument_IsActive == true &&
                            t.AccountingDocument.AccountingDocument_DateDoc >= StartDate &&
                            t.AccountingDocument.AccountingDocument_DateDoc <= endDate &&
                            ((CustomerCoding > 0 && t.AccountingDocDetail_Code == CustomerCoding) ||
                             (CustomerCode > 0 && lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)))
                )
                .OrderBy(t => t.AccountingDocument.AccountingDocument_DateDoc)
                .ThenBy(t => t.AccountingDocument.AccountingDocument_IDCode)
                .ToList();

            // Remained and rows are updated inside the projection, and ToList runs the lambda once
            // per line in order, so each row's Remain is the balance after that line. A line with
            // a zero or null debit subtracts its credit; any other line adds its debit. Example:
            // opening 300, a debit of 50 gives 350, then a credit of 120 gives 230. Children
            // receive the debit when it is nonzero (null counts as 0), otherwise the credit.
            lstCardex.AddRange(listAfterDoc
                .Select(ac => new csCardex()
                {
                    row = rows += 1,
                    DocumentID = ac.AccountingDocument.AccountingDocument_ID,
                    Number = ac.AccountingDocument.AccountingDocument_IDCode,
                    Bedehkar = !isDefaultCurrency
                        ? ac.AccountingDocDetail_DebtorAmount
                        : ac.AccountingDocDetail_DebtorAmount * (ac.AccountingDocDetail_CurrencyPrice ?? 1),
                    Bestankar = !isDefaultCurrency
                        ? ac.AccountingDocDetail_CreditorAmount
                        : ac.AccountingDocDetail_CreditorAmount * (ac.AccountingDocDetail_CurrencyPrice ?? 1),
                    Refer = ac.AccountingDocument.AccountingDocument_ReferID,
                    NumberID = ac.AccountingDocument.AccountingDocument_Number ?? 0,
                    Date = ac.AccountingDocument.AccountingDocument_DateDoc,

                    Description = (ac.AccountingDocument.AccountingDocument_ReferID ?? 0) == 0
                        ? CreateDescription(ac.AccountingDocument.AccountingDocument_ReferID ?? 0
                            , decimal.Zero, ac.AccountingDocument.AccountingDocument_ID, ""
                            , CustomerCoding ?? 0)
                        : CreateDescription(ac.AccountingDocument.AccountingDocument_ReferID ?? 0
                            , decimal.Zero, ac.AccountingDocument.AccountingDocument_ID, ""
                            , CustomerCoding ?? 0),

                    Children = !showDetail ? null :
                        CalcCardexChildren(ac.AccountingDocument.AccountingDocument_ReferID ?? 0,
                            ac.AccountingDocument.AccountingDocument_Number ?? 0,
                            ac.AccountingDocument.AccountingDocument_DateDoc,
                            (ac.AccountingDocDetail_DebtorAmount ?? 0) != decimal.Zero
                                ? ac.AccountingDocDetail_DebtorAmount ?? 0
                                : ac.AccountingDocDetail_CreditorAmount ?? 0
                        ),
                    Count = ac.AccountingDocument.AccountingDocument_IDCode,

                    Total = default(decimal),

                    Remain = (ac.AccountingDocDetail_DebtorAmount == decimal.Zero ||
                              ac.AccountingDocDetail_DebtorAmount == null)
                        ? !isDefaultCurrency
                            ? Remained -= ac.AccountingDocDetail_CreditorAmount ?? 0
                            : Remained -= (ac.AccountingDocDetail_CreditorAmount ?? 0) *
                                          (ac.AccountingDocDetail_CurrencyPrice ?? 1)
                        : !isDefaultCurrency
                            ? Remained += ac.AccountingDocDetail_DebtorAmount.Value
                            : Remained += (ac.AccountingDocDetail_DebtorAmount.Value) *
                                          (ac.AccountingDocDetail_CurrencyPrice ?? 1)
                })
                .ToList()
           );

            // The credit total includes the opening row, so a positive opening balance is counted.
            // It is taken before that row is rewritten below; e.g. opening 300 and credits 120
            // give 420.
            _TotalTrans =
                lstCardex.Sum(x => x.Bestankar ?? 0);
            TotalTrans = _TotalTrans;

            // The opening row's Bedehkar (as a magnitude, when negative) or Bestankar (otherwise)
            // is overwritten with the closing balance. The other field and Remain keep their
            // opening values. The list always holds the opening row, so FirstOrDefault is not null
            // here.
            if (Remained < 0)
                ((csCardex)lstCardex.FirstOrDefault()).Bedehkar = Remained * -1;
            else
                ((csCardex)lstCardex.FirstOrDefault()).Bestankar = Remained;

            // Adds the credit total to the opening balance. A positive opening amount already
            // sits in Bestankar, so it is not added again.
            TotalRemain = TotalTrans + (beforeTotalRemain > 0 ? 0 : beforeTotalRemain);

            // Closing running balance, e.g. 230 in the trace above. For TotalRemain, opening -80
            // with credits 100 gives 100 + (-80) = 20, and opening 300 with credits 120 gives 420.
            TotalRemainBalance = Remained;
            return lstCardex;
        }

        /// <summary>
        /// Same card as LoadCardexOnlyAccounter, with three differences. The opening balance is the
        /// sum of each earlier line's stored remained amount rather than debits minus credits. A
        /// null CustomerCoding is not replaced, so it fails the &gt; 0 test inside the query. And
        /// isDefaultUnit true keeps raw amounts, while false multiplies by the currency price. Only
        /// the credit total is returned.
        /// </summary>
        public List<csCardex> LoadCardex(long Code, long? CustomerCoding
            , bool ShowChildOp, DateTime? StartDate, DateTime? EndDate, bool isDefaultUnit, out decimal TotalTrans)
        {
            decimal Remained = 0;
            decimal _TotalTrans = 0;
            int rows = 0;
            List<csCardex> lstCardex = new List<csCardex>();
            List<long> lstCustomerCoding = new List<long>();
            if (Code > 0)
                lstCustomerCoding = Global.db.Customers.Where(t => t.Customer_ReferID == Code).AsQueryable().Select(t => t.Customer_Code).Distinct().ToList();

            // Sum skips null remained amounts and returns 0 for an empty set, so the result is 0
            // when no earlier line qualifies.
            decimal beforeTotalRemain = Global.Repo.AccountingDocDetails
                        .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                                    t.AccountingDocument.AccountingDocument_IsActive == true &&
                                    t.AccountingDocument.AccountingDocument_DateDoc < StartDate &&
                                    t.AccountingDocDetail_SubsidiaryID == null &&
                                    ((CustomerCoding > 0 && t.AccountingDocDetail_Code == CustomerCoding) ||
                                     (Code > 0 && lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)))
                        ).Select(t => t.AccountingDocDetail_RemainedAmount)
                        .ToList()
                        .Sum() ?? 0;

            Remained = beforeTotalRemain;

            // The opening row is signed as in LoadCardexOnlyAccounter: a positive balance goes to
            // Bestankar, a negative one as a magnitude to Bedehkar.
            lstCardex.Add(new csCardex()
            {
                row = rows += 1,
                Date = StartDate,
                Number = "مانده قبل",
                Description = "مانده ماقبل",
                Bedehkar = Remained < 0 ? Remained * -1 : 0,
                Bestankar = Remained > 0 ? Remained : 0,
                Remain = Remained,
                DocumentID = 0
            });

            // In-range lines are inclusive at both ends and ordered by date, then document code,
            // because Remain is accumulated in that order.
            List<AccountingDocDetail> dd = Global.Repo.AccountingDocDetails
                .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                            t.AccountingDocument.AccountingDocument_IsActive == true &&
                            t.AccountingDocument.AccountingDocument_DateDoc >= StartDate &&
                            t.AccountingDocument.AccountingDocument_DateDoc <= EndDate &&
                            ((CustomerCoding > 0 && t.AccountingDocDetail_Code == CustomerCoding) ||
                             (Code > 0 && lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)))
                )
                .OrderBy(t => t.AccountingDocument.AccountingDocument_DateDoc)
                .ThenBy(t => t.AccountingDocument.AccountingDocument_IDCode)
                .ToList();

            // As in the other loaders, the projection updates Remained and rows per line and
            // ToList runs it in order. CreateDescription gets amount 0, an empty text and the
            // coding or 0.
            lstCardex.AddRange(dd
                .Select(ac => new csCardex()
                {
                    row = rows += 1,
                    DocumentID = ac.AccountingDocument.AccountingDocument_ID,
                    Number = ac.AccountingDocument.AccountingDocument_IDCode,
                    Bedehkar = isDefaultUnit
                        ? ac.AccountingDocDetail_DebtorAmount
                        : ac.AccountingDocDetail_DebtorAmount * (ac.AccountingDocDetail_CurrencyPrice ?? 1),
                    Bestankar = isDefaultUnit
                        ? ac.AccountingDocDetail_CreditorAmount
                        : ac.AccountingDocDetail_CreditorAmount * (ac.AccountingDocDetail_CurrencyPrice ?? 1),
                    Refer = ac.AccountingDocument.AccountingDocument_ReferID,
                    NumberID = ac.AccountingDocument.AccountingDocument_Number ?? 0,
                    Date = ac.AccountingDocument.AccountingDocument_DateDoc,

                    Description = CreateDescription(ac.AccountingDocument.AccountingDocument_ReferID ?? 0
                        , decimal.Zero, ac.AccountingDocument.AccountingDocument_ID, ""
                        , CustomerCoding ?? 0),

                    Children = !ShowChildOp ? null :
                        CalcCardexChildren(ac.AccountingDocument.AccountingDocument_ReferID ?? 0,
                            ac.AccountingDocument.AccountingDocument_Number ?? 0,
                            ac.AccountingDocument.AccountingDocument_DateDoc,
                            ac.AccountingDocDetail_DebtorAmount != decimal.Zero
                                ? ac.AccountingDocDetail_DebtorAmount ?? 0
                                : ac.AccountingDocDetail_CreditorAmount ?? 0
                        ),
                    Count = ac.AccountingDocument.AccountingDocument_IDCode,

                    Total = default(decimal),

                    Remain = (ac.AccountingDocDetail_DebtorAmount == decimal.Zero || ac.AccountingDocDetail_DebtorAmount == null)
                        ? isDefaultUnit
                            ? Remained -= ac.AccountingDocDetail_CreditorAmount ?? 0
                            : Remained -= (ac.AccountingDocDetail_CreditorAmount ?? 0) * (ac.AccountingDocDetail_CurrencyPrice ?? 1)
                        : isDefaultUnit
                            ? Remained += ac.AccountingDocDetail_DebtorAmount.Value
                            : Remained += (ac.AccountingDocDetail_DebtorAmount.Value) * (ac.AccountingDocDetail_CurrencyPrice ?? 1)
                })
                .ToList()
           );

            // The credit total covers every row, including the opening row, and is computed before
            // that row is rewritten.
            _TotalTrans =
                lstCardex.Sum(x => x.Bestankar ?? 0);
            TotalTrans = _TotalTrans;

            // Replaces one side of the opening row with the closing balance; the other side and
            // Remain stay as first set.
            if (Remained < 0)
                ((csCardex)lstCardex.FirstOrDefault()).Bedehkar = Remained * -1;
            else
                ((csCardex)lstCardex.FirstOrDefault()).Bestankar = Remained;

            return lstCardex;
        }


        /// <summary>
        /// Card for a cash desk identified by Code. The opening balance comes from CashDesks rows
        /// whose refer ID is Code, while in-range rows are detail lines whose subsidiary ID is
        /// Code. TotalTrans returns debits minus credits.
        /// </summary>
        public List<csCardex> LoadCashDeskCardex(long Code, bool ShowChildOp, DateTime? StartDate, DateTime? EndDate, bool isDefaultUnit, out decimal TotalTrans)
        {
            decimal Remained = 0;
            decimal _TotalTrans = 0;
            int rows = 0; var List = new List<csCardex>();

            // With isDefaultUnit the stored remained amounts are summed as they are. Otherwise
            // each is multiplied by its currency price and rounded by Math.Round to a whole number
            // before summing, with midpoints going to even (12.5 becomes 12, 13.5 becomes 14). A
            // null product counts as 0.
            decimal beforeTotalRemain = isDefaultUnit
                ? Global.Repo.CashDesks
                  .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                              t.AccountingDocument.AccountingDocument_IsActive == true &&
                              t.AccountingDocument.AccountingDocument_DateDoc < StartDate &&
                              t.CashDesk_ReferID == Code)
                  .Select(t => t.CashDesk_RemainedAmount)
                  .ToList()
                  .Sum() ?? 0
                : Global.Repo.CashDesks
                    .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                                t.AccountingDocument.AccountingDocument_IsActive == true &&
                                t.AccountingDocument.AccountingDocument_DateDoc < StartDate &&
                                t.CashDesk_ReferID == Code)
                  .Select(t => t.CashDesk_RemainedAmount * t.CashDesk_CurrencyPrice)
                  .ToList()
                  .Sum(x => Math.Round(x ?? 0));

            // Seeds the running balance that the in-range rows continue.
            Remained = beforeTotalRemain;

            List.Add(new csCardex()
            {
                row = rows += 1,
                Date = StartDate,
                Number = "مانده قبل",
                Description = "مانده ماقبل",
                Bedehkar = Remained < 0 ? Remained * -1 : 0,
                Bestankar = Remained > 0 ? Remained : 0,
                Remain = Remained,
                DocumentID = 0
            });



            // No customer filter applies here; the subsidiary ID alone selects lines.
            var docs = Global.Repo.AccountingDocDetails
               .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                           t.AccountingDocument.AccountingDocument_IsActive == true &&
                           t.AccountingDocument.AccountingDocument_DateDoc >= StartDate &&
                           t.AccountingDocument.AccountingDocument_DateDoc <= EndDate &&
                           t.AccountingDocDetail_SubsidiaryID == Code)
               .OrderBy(t => t.AccountingDocument.AccountingDocument_DateDoc)
               .ThenBy(t => t.AccountingDocument.AccountingDocument_IDCode)
               .ToList();


            // The description receives the line's debit when it is nonzero, otherwise its credit,
            // plus the line's explanation text and 0 as coding. Both branches of the Children
            // choice make the same call. Remain is accumulated line by line in order, as in the
            // other loaders.
            List.AddRange(docs
               .Select(ac => new csCardex()
               {
                   row = rows += 1,
                   DocumentID = ac.AccountingDocument.AccountingDocument_ID,
                   Number = ac.AccountingDocument.AccountingDocument_IDCode,
                   Bedehkar = isDefaultUnit
                       ? ac.AccountingDocDetail_DebtorAmount
                       : ac.AccountingDocDetail_DebtorAmount * (ac.AccountingDocDetail_CurrencyPrice ?? 1),
                   Bestankar = isDefaultUnit
                       ? ac.AccountingDocDetail_CreditorAmount
                       : ac.AccountingDocDetail_CreditorAmount * (ac.AccountingDocDetail_CurrencyPrice ?? 1),
                   Refer = ac.AccountingDocument.AccountingDocument_ReferID,
                   NumberID = ac.AccountingDocument.AccountingDocument_Number ?? 0,
                   Date = ac.AccountingDocument.AccountingDocument_DateDoc,
                   Description = CreateDescription(ac.AccountingDocument.AccountingDocument_ReferID ?? 0
                       , ac.AccountingDocDetail_DebtorAmount != decimal.Zero ? ac.AccountingDocDetail_DebtorAmount ?? 0 : ac.AccountingDocDetail_CreditorAmount ?? 0
                       , ac.AccountingDocument.AccountingDocument_ID, ac.AccountingDocDetail_Explation, 0),
                   Children = !ShowChildOp ? null :
                       isDefaultUnit ? CalcCardexChildren(ac.AccountingDocument.AccountingDocument_ReferID ?? 0,
                               ac.AccountingDocument.AccountingDocument_Number ?? 0,
                               ac.AccountingDocument.AccountingDocument_DateDoc,
                               ac.AccountingDocDetail_DebtorAmount != decimal.Zero ? ac.AccountingDocDetail_DebtorAmount ?? 0 : ac.AccountingDocDetail_CreditorAmount ?? 0
                           ) :
                           CalcCardexChildren(ac.AccountingDocument.AccountingDocument_ReferID ?? 0,
                               ac.AccountingDocument.AccountingDocument_Number ?? 0,
                               ac.AccountingDocument.AccountingDocument_DateDoc,
                               ac.AccountingDocDetail_DebtorAmount != decimal.Zero ? ac.AccountingDocDetail_DebtorAmount ?? 0 : ac.AccountingDocDetail_CreditorAmount ?? 0
                           ),
                   Count = ac.AccountingDocument.AccountingDocument_IDCode,

                   Total = default(decimal),

                   Remain = (ac.AccountingDocDetail_DebtorAmount == decimal.Zero || ac.AccountingDocDetail_DebtorAmount == null)
                       ? isDefaultUnit
                           ? Remained -= ac.AccountingDocDetail_CreditorAmount ?? 0
                           : Remained -= (ac.AccountingDocDetail_CreditorAmount ?? 0) * (ac.AccountingDocDetail_CurrencyPrice ?? 1)
                       : isDefaultUnit
                           ? Remained += ac.AccountingDocDetail_DebtorAmount.Value
                           : Remained += (ac.AccountingDocDetail_DebtorAmount.Value) * (ac.AccountingDocDetail_CurrencyPrice ?? 1)
               })
               .ToList()
           );

            // Net total over all rows, including the opening row. For example, an opening
            // Bestankar of 100, debits of 400 and credits of 150 give 400 - 250 = 150.
            _TotalTrans =
                List.Sum(x => x.Bedehkar ?? 0) - List.Sum(x => x.Bestankar ?? 0);
            TotalTrans = _TotalTrans;

            // The opening row is rewritten with the closing balance only after the total above has
            // been taken.
            if (Remained < 0)
                ((csCardex)List.FirstOrDefault()).Bedehkar = Remained * -1;
            else
                ((csCardex)List.FirstOrDefault()).Bestankar = Remained;

            return List;
        }


        /// <summary>
        /// Returns true for every customer code without querying anything.
        /// </summary>
        public bool? IsUsedDocument(long CustomerCode)
        {
            return true;
        }

        /// <summary>
        /// Looks at lines of all dates belonging to customers whose refer ID is CustomerCode, in
        /// documents whose temp flag equals SelectTemp or is null. It returns true only when none
        /// of those documents has unequal debit and credit and none is inactive, and it never
        /// returns null. With no matching customers both flags are false and the result is true.
        /// </summary>
        public bool? CheckDocumentStatus(bool SelectTemp, long CustomerCode
                    , out bool docIsInComplete, out bool docIsInActive)
        {
            List<long> lstCustomerCoding = Global.db.Customers.Where(t => t.Customer_ReferID == CustomerCode).Select(t => t.Customer_Code).Distinct().ToList();

            // Contains(false) ignores null flags, so only an explicit false marks a document as
            // incomplete.
            docIsInComplete =
                Global.Repo.AccountingDocDetails
                        .Where(t => (t.AccountingDocument.AccountingDocument_IsTemp == SelectTemp || t.AccountingDocument.AccountingDocument_IsTemp == null) &&
                                    lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)
                        ).Select(t => t.AccountingDocument.AccountingDocument_DebitCreditAreEqual)
                        .ToList().Contains(false);

            // Likewise, only an IsActive value of exactly false sets this flag; null does not.
            docIsInActive = Global.Repo.AccountingDocDetails
                       .Where(t => (t.AccountingDocument.AccountingDocument_IsTemp == SelectTemp || t.AccountingDocument.AccountingDocument_IsTemp == null) &&
                                   lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)
                       ).Select(t => t.AccountingDocument.AccountingDocument_IsActive)
                       .ToList().Contains(false);

            return !docIsInComplete && !docIsInActive;
        }



    }
}
