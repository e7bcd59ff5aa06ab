using AutoMapper;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using System;
using System.Linq;
using System.Collections.Generic;

namespace DataBase.fld_Report
{
    public class CreateCardex
    {
        public List<csCardex> LoadCardexOnlyAccounter(long Code, bool isDefaultCurrency, long? CustomerCoding, bool showDetail, DateTime DateRemain, DateTime EndDate, out decimal TotalTrans, out decimal? TotalRemain, out decimal? TotalRemainBalance)
        {
            long CustomerCode = Code;
            CustomerCoding = CustomerCoding == null ? 0 : CustomerCoding;
            DateTime? StartDate = DateRemain;
            DateTime? endDate = EndDate;
            decimal Remained = 0;
            decimal _TotalTrans = 0;


            int rows = 0;
            List<csCardex> lstCardex = new List<csCardex>();
            List<long> lstCustomerCoding = new List<long>();
            if (CustomerCode > 0)
                lstCustomerCoding = Global.db.Customers.Where(t => t.Customer_ReferID == CustomerCode).AsQueryable().Select(t => t.Customer_Code).Distinct().ToList();

            // The opening balance covers only active, non-temporary documents dated strictly
            // before StartDate, on lines with no subsidiary ID. The period query below does not
            // filter on subsidiary ID, so the two can select different lines.
            var amountBalance = Global.Repo.AccountingDocDetails
                .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                            t.AccountingDocument.AccountingDocument_IsActive == true &&
                            t.AccountingDocument.AccountingDocument_DateDoc < StartDate &&
                            t.AccountingDocDetail_SubsidiaryID == null &&
                            ((CustomerCoding > 0 && t.AccountingDocDetail_Code == CustomerCoding) ||
                             (CustomerCode > 0 && lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)))
                )
                .ToList();

            var amountBalanceD = amountBalance.Where(x => x.AccountingDocDetail_PostsType == false)  //bedehkar
                .Sum(t => t.AccountingDocDetail_DebtorAmount) ?? 0;

            var amountBalanceC = amountBalance.Where(x => x.AccountingDocDetail_PostsType == true)  //bestankar
                .Sum(t => t.AccountingDocDetail_CreditorAmount) ?? 0;

            // The opening balance is positive when debits exceed credits. Example: debits 500 and
            // credits 200 give 300, which lands in the Bestankar column of the opening row.
            decimal beforeTotalRemain = amountBalanceD - amountBalanceC;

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

            // The projection is run by ToList inside this call, so Remained and rows change in
            // order, row by row. Each Remain is the running balance after that line. Example:
            // opening 100, then a debit of 40, then a credit of 30 gives Remain 140 and then 110.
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
                            , decimal.Zero, ac.AccountingDocument.AccountingDocument_Number ?? 0, ""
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

            // The total sums Bestankar over every row, including the opening row as it stands
            // before it is overwritten below.
            _TotalTrans =
                lstCardex.Sum(x => x.Bestankar ?? 0);
            TotalTrans = _TotalTrans;

            if (Remained < 0)
                ((csCardex)lstCardex.FirstOrDefault()).Bedehkar = Remained * -1;
            else
                ((csCardex)lstCardex.FirstOrDefault()).Bestankar = Remained;

            // Adds the credit total to the opening balance, so the opening amount can be counted
            // twice when it sits in Bestankar.
            TotalRemain = TotalTrans + beforeTotalRemain;

            TotalRemainBalance = Remained;
            return lstCardex;
        }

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

            // Here the opening balance is the sum of the stored remaining amounts on matching
            // earlier lines. Nulls are skipped, and an empty result gives 0.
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

            _TotalTrans =
                lstCardex.Sum(x => x.Bestankar ?? 0);
            TotalTrans = _TotalTrans;

            if (Remained < 0)
                ((csCardex)lstCardex.FirstOrDefault()).Bedehkar = Remained * -1;
            else
                ((csCardex)lstCardex.FirstOrDefault()).Bestankar = Remained;

            return lstCardex;
        }


        public List<csCardex> LoadCashDeskCardex(long Code, bool ShowChildOp, DateTime? StartDate, DateTime? EndDate, bool isDefaultUnit, out decimal TotalTrans)
        {
            decimal Remained = 0;
            decimal _TotalTrans = 0;
            int rows = 0; var List = new List<csCardex>();

            // When not in the default unit, each earlier cash-desk remainder times its currency
            // price is rounded on its own before summing, so the total can differ from rounding
            // the sum. A null product counts as 0.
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



            // Cash-desk lines are chosen by subsidiary ID equal to Code. The opening balance
            // instead filters cash desks by ReferID.
            var docs = Global.Repo.AccountingDocDetails
               .Where(t => t.AccountingDocument.AccountingDocument_IsTemp != true &&
                           t.AccountingDocument.AccountingDocument_IsActive == true &&
                           t.AccountingDocument.AccountingDocument_DateDoc >= StartDate &&
                           t.AccountingDocument.AccountingDocument_DateDoc <= EndDate &&
                           t.AccountingDocDetail_SubsidiaryID == Code)
               .OrderBy(t => t.AccountingDocument.AccountingDocument_DateDoc)
               .ThenBy(t => t.AccountingDocument.AccountingDocument_IDCode)
               .ToList();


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

            // Unlike the other loaders, this total is net debits minus credits across all rows,
            // including the opening row.
            _TotalTrans =
                List.Sum(x => x.Bedehkar ?? 0) - List.Sum(x => x.Bestankar ?? 0);
            TotalTrans = _TotalTrans;

            if (Remained < 0)
                ((csCardex)List.FirstOrDefault()).Bedehkar = Remained * -1;
            else
                ((csCardex)List.FirstOrDefault()).Bestankar = Remained;

            return List;
        }


        public bool? IsUsedDocument(long CustomerCode)
        {
            return true;
        }

        public bool? CheckDocumentStatus(bool SelectTemp, long CustomerCode
                    , out bool docIsInComplete, out bool docIsInActive)
        {
            // A CustomerCode with no linked customers gives an empty list, so both flags are false
            // and the result is true.
            List<long> lstCustomerCoding = Global.db.Customers.Where(t => t.Customer_ReferID == CustomerCode).Select(t => t.Customer_Code).Distinct().ToList();

            docIsInComplete =
                Global.Repo.AccountingDocDetails
                        .Where(t => (t.AccountingDocument.AccountingDocument_IsTemp == SelectTemp || t.AccountingDocument.AccountingDocument_IsTemp == null) &&
                                    lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)
                        ).Select(t => t.AccountingDocument.AccountingDocument_DebitCreditAreEqual)
                        .ToList().Contains(false);

            docIsInActive = Global.Repo.AccountingDocDetails
                       .Where(t => (t.AccountingDocument.AccountingDocument_IsTemp == SelectTemp || t.AccountingDocument.AccountingDocument_IsTemp == null) &&
                                   lstCustomerCoding.Contains(t.AccountingDocDetail_Code.Value)
                       ).Select(t => t.AccountingDocument.AccountingDocument_IsActive)
                       .ToList().Contains(false);

            // Returns true only when no matching document is unbalanced and none is inactive.
            return !docIsInComplete && !docIsInActive;
        }

        public string CreateDescription(int? AccountingDocument_ReferID, decimal AccountingDocDetail_CreditorAmount
                                        , int AccountingDocument_ID, string AccountingDocDetail_Explation, long customerIdColumn)
        {

            // The prefix is the customer kind title followed by a space. If no customer matches,
            // it is just a single space.
            string PrefixDescription = (Global.Repo.Customers.Where(t => t.Customer_Code == customerIdColumn)
                .Select(t => t.CustomerKind.CustomerKindTitle)
                .FirstOrDefault() ?? "") + " ";

            // Takes the lowest-ID detail of the document and reads its tracking number for the
            // suffix. If there is no such detail, or its tracking number is null, the suffix is
            // empty.
            var firstDetail = Global.Repo.AccountingDocDetails.OrderBy(t => t.AccountingDocDetail_ID)
                        .FirstOrDefault(t => t.AccountingDocument_ID == AccountingDocument_ID);

            string Suffix = ((firstDetail != null && firstDetail.AccountingDocDetail_TrackingNumber != null)
                        ? "(شماره پگیری: " + firstDetail.AccountingDocDetail_TrackingNumber + ")"
                        : "");

            // A null or unlisted ReferID gives an empty description. The creditor amount and
            // explanation parameters are not used.
            switch (AccountingDocument_ReferID)
            {
                // Several cases add the prefix before the text, some after it, and some not at
                // all. Keep each case's order when editing.
                case 1://FDis
                    return PrefixDescription + "تخفیف فروش " + Suffix;

                case 2://FInc
                    return PrefixDescription + "فروش کالا و خدمات " + Suffix;

                case 3://FInd
                    return PrefixDescription + "رسید" + Suffix;

                case 4://FPec
                    return "برگشت از چک وصولی" + Suffix;

                case 5://SDis
                    return PrefixDescription + "تخفیف خرید " + Suffix;

                case 6://Fwoi
                    return PrefixDescription + "فاکتور خرید" + Suffix;

                case 7://SInd
                    return PrefixDescription + "رسید" + Suffix;

                case 8://SPec
                    return "برگشت از چک پرداختی" + Suffix;

                case 9://InKh
                    return "دریافت " + PrefixDescription + "نقدی" + Suffix;

                case 10://Mehd
                    return "رسید پرداختی نقدی" + PrefixDescription + Suffix;

                case 11://Trf
                    return "حواله از جاری" + PrefixDescription + Suffix;

                case 12://Opn
                    return "موجودی اول دوره" + PrefixDescription + Suffix;

                case 13://Tdr
                    return "حواله انبار محصول" + Suffix;

                case 14://Tef
                    return "حواله انبار محصول" + Suffix;

                case 15://Tds
                    return "حواله انبار مواد مصرفی" + Suffix;

                case 16://Tes
                    return "حواله انبار مواد مصرفی" + Suffix;

                case 17://QDr
                    return "حواله رسید انبار مواد" + Suffix;

                case 18://QFr
                    return "حواله خروج انبار مواد" + Suffix;

                case 19://Bed
                    return "واریز به بانک" + Suffix;

                case 20://Trb
                    return "حواله به بانک" + Suffix;

                case 21://Fco
                    return PrefixDescription + "فاکتور فروش موقت" + Suffix;

                case 22://SCo
                    return PrefixDescription + "فاکتور خرید موقت" + Suffix;

                case 23://Dbr
                    return "برداشت از بانک" + Suffix;

                case 24://MOj
                    return "قرارداد" + Suffix;

                case 25://Edn
                    return "بودجه" + Suffix;

                case 26://FBp
                    return "ارزیابی تولید" + Suffix;

                case 27://Bcj
                    return "چک به جاری مربوط به" + PrefixDescription + Suffix;

                case 28://Bcr
                    return "واریز چک به بانک" + Suffix;

                case 29://Brb
                    return "برداشت چک از بانک" + Suffix;

                case 30://Kar
                    return "واریز کارتی از جاری" + Suffix;

                case 31://FSs
                    return "فروش خدمات پس از فروش" + Suffix;

                case 32://Bfv
                    return "بازگشت از فروش" + Suffix;

                case 33://Bwo
                    return "بازگشت از خرید" + Suffix;

                case 34://NDr
                    return "ثبت دفتری سند دستی" + Suffix;

                case 35://SrR
                    return "برگشت رسید از تحویل دهنده" + Suffix;

                case 36://SrI
                    return "تسویه حسابداری انبار" + Suffix;

                case 37://Ivn
                    return "تعدیل حسابداری انبار" + Suffix;

                case 38://AFc
                    return "فاکتور فروش صنعت هواپیمایی" + Suffix;

                case 39://AFii
                    return "فاکتور خرید صنعت هواپیمایی" + Suffix;

                case 40:
                    return "بازگشت از خدمات پس از فروش" + Suffix;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds drill-down rows for one ledger line, matched by document number and exact date.
        /// DocDate must equal the stored value exactly, time included.
        /// </summary>
        public List<csCardex> CalcCardexChildren(int DocReferId, int DocNumberID, DateTime? DocDate, decimal CreditOrDebit)
        {
            List<csCardex> lst = new List<csCardex>();
            switch (DocReferId)
            {
                case 1://FDis AND Like FInc
                case 2://FInc transfer to finance
                case 21://SCo transfer to finance
                    // Each item line of the invoice becomes one child row, labelled with the
                    // sales-invoice description and the product name. Only the side chosen by the
                    // post type carries the amount.
                    lst = Global.Repo.FactorDetails.Where(t => t.Factor.Factor_FactorNum == DocNumberID && t.Factor.Factor_FactorDate == DocDate)
                                        .Select(t => new
                                                csCardex()
                                                {
                                                    Description = CreateDescription(2, 0, 0, null, 0) + " " + t.Product.Product_Name,
                                                    Count = t.Factor.Factor_FactorNum,
                                                    NumberID = (int)t.Factor.Factor_FactorNum,
                                                    Date = t.Factor.Factor_FactorDate,
                                                    Number = t.Factor.Factor_FactorNum.ToString(),
                                                    Bedehkar = t.FactorDetail_PostType == false ? decimal.Zero : t.FactorDetail_TotalAmount,
                                                    Bestankar = (t.FactorDetail_PostType == true ? decimal.Zero : t.FactorDetail_TotalAmount),
                                                    Total = t.FactorDetail_TotalAmount
                                                })
                                        .ToList();
                    break;

                case 6://Fwoi
                case 22://ScoI
                    // Purchase invoice items are always put under Bestankar, with Bedehkar set to
                    // zero.
                    lst = Global.Repo.FactorDetails.Where(t => t.Factor.Factor_FactorNum == DocNumberID && t.Factor.Factor_FactorDate == DocDate)
                                        .Select(t => new
                                        csCardex()
                                        {
                                            Description = CreateDescription(6, 0, 0, null, 0) + " " + t.Product.Product_Name,
                                            Count = t.Factor.Factor_FactorNum,
                                            NumberID = (int)t.Factor.Factor_FactorNum,
                                            Date = t.Factor.Factor_FactorDate,
                                            Number = t.Factor.Factor_FactorNum.ToString(),
                                            Bestankar = t.FactorDetail_TotalAmount,
                                            Bedehkar = decimal.Zero,
                                            Total = t.FactorDetail_TotalAmount
                                        })
                                        .ToList();
                    break;
                case 9://InKh
                    // Receipts match by ReferID and by either the target date or the registration
                    // time.
                    lst = Global.Repo.RecivePayments.Where(t => t.ReciveAndPayment_ReferID == DocNumberID &&
                                (t.ReciveAndPayment_Target == DocDate || t.ReciveAndPayment_TimeSabtObj == DocDate))
                                        .Select(t => new
                                        csCardex()
                                        {
                                            Description = "دریافت " + CreateDescription(9, 0, 0, null, 0) + " " + t.ReciveAndPayment_Explain + " شماره پیگیری: " + t.ReciveAndPayment_FollowNumber,
                                            Count = t.ReciveAndPayment_Number,
                                            NumberID = (int)t.ReciveAndPayment_Number,
                                            Date = DocDate,
                                            Number = t.ReciveAndPayment_Number.ToString(),
                                            Bestankar = t.ReciveAndPayment_Amount,
                                            Bedehkar = decimal.Zero,
                                            Total = t.ReciveAndPayment_Amount
                                        })
                                        .ToList();
                    break;
                case 10://Mehd
                    // Payments reuse the receipt description (ReferID 9) behind the payment word,
                    // and put the amount under Bedehkar.
                    lst = Global.Repo.RecivePayments.Where(t => t.ReciveAndPayment_ReferID == DocNumberID &&
                                (t.ReciveAndPayment_Target == DocDate || t.ReciveAndPayment_TimeSabtObj == DocDate))
                                        .Select(t => new
                                        csCardex()
                                        {
                                            Description = "پرداخت " + CreateDescription(9, 0, 0, null, 0) + " " + t.ReciveAndPayment_Explain + " شماره ییگیری: " + t.ReciveAndPayment_FollowNumber,
                                            Count = t.ReciveAndPayment_Number,
                                            NumberID = (int)t.ReciveAndPayment_Number,
                                            Date = DocDate,
                                            Number = t.ReciveAndPayment_Number.ToString(),
                                            Bedehkar = t.ReciveAndPayment_Amount,
                                            Bestankar = decimal.Zero,
                                            Total = t.ReciveAndPayment_Amount
                                        })
                                        .ToList();
                    break;

                case 32:
                case 34:
                case 35:
                case 40:
                    // One row per whole invoice, using the invoice total and its own ReferID for
                    // the label.
                    lst = Global.Repo.Factors.Where(t => t.Factor_FactorNum == DocNumberID && t.Factor_FactorDate == DocDate)
                            .Select(t => new csCardex()
                            {
                                Description = CreateDescription(t.Factor_ReferID ?? 0, 0, 0, null, 0) + " " + t.Factor_CaktorNumberCustomer,
                                Count = t.Factor_FactorNum,
                                NumberID = (int)t.Factor_FactorNum,
                                Date = t.Factor_FactorDate,
                                Number = t.Factor_FactorNum.ToString(),
                                Bestankar = t.Factor_TotalPriceAmount,
                                Bedehkar = decimal.Zero,
                                Total = t.Factor_TotalPriceAmount
                            })
                    .ToList();
                    break;

                default:
                    // Any other ReferID lists every detail line of the accounting document with
                    // the same number and date.
                    lst = Global.Repo.AccountingDocDetails.Where(t => t.AccountingDocument.AccountingDocument_Number == DocNumberID && t.AccountingDocument.AccountingDocument_DateDoc == DocDate)
                            .Select(t => new csCardex()
                            {
                                Description = CreateDescription(t.AccountingDocument.AccountingDocument_ReferID ?? 0, 0, t.AccountingDocument.AccountingDocument_ID, null, 0),
                                Count = t.AccountingDocument.AccountingDocument_Number,
                                NumberID = (int)t.AccountingDocument.AccountingDocument_Number,
                                Date = t.AccountingDocument.AccountingDocument_DateDoc,
                                Number = t.AccountingDocument.AccountingDocument_Number.ToString(),
                                Bestankar = t.AccountingDocDetail_CreditorAmount,
                                Bedehkar = t.AccountingDocDetail_DebtorAmount,
                                Total = t.AccountingDocDetail_CreditorAmount
                            })
                    .ToList();
                    break;
            }
            return lst;
        }

    }
}
