/*
 * Builds double-entry accounting documents for currency orders, currency costs, currency
 * purchases, and the dues and tax charged on an order, and also reverses them. Each insert method
 * collects debit and credit RowDoc lists. It takes accounts from the engine's primary codes, from
 * codings the caller passes, or from CodeConfig rows. It then hands the lists, a reference number
 * and a source ID to the shared DocumentEngin1.Insert on a data context, and returns Insert's
 * result. DeleteDocument recycles a document and restores coding and customer balances itself.
 * DeleteDocument_taxCurrency asks the user first, opens its own context inside a transaction, and
 * lets the engine reverse the document. Each method catches its own exceptions, reports them to
 * ClassExceptions, and returns 0, -1 or false instead of throwing.
 */
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Beyond the language helper and one engine instance it keeps no state between calls. Every
    /// method except DeleteDocument_taxCurrency does its database work on the context the caller
    /// passes in.
    /// </summary>
    public class DocumentCurrencyOrder
    {
        /// <summary>
        /// Only DeleteDocument_taxCurrency uses this, to build the confirmation and result message
        /// texts from a resource key and a Persian text.
        /// </summary>
        private TranslateLanguage.Classes.csLanguageManage Lang = new TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Shared engine that resolves primary account codes and writes the documents. Every call
        /// passes the caller's DbCon, so lookups and inserts run in that context.
        /// </summary>
        DocumentEngin1 doc = new DocumentEngin1();
       


        #region سفارش ارزی

        /// <summary>
        /// بابت ثبت فیش مشتری
        /// </summary>
        public decimal InsertCurrencyOrders(AccountingDataContext.AccountingDataContextDataContext DbCon, AccountingDataContext.AccountingDocument Documenta, int CurrencyOrderID, DateTime OrderDate, string Description, int? _customer_ID, long CustomerCoding
                                            , decimal TotalAmount, decimal TotalDiscount, decimal TotalTax, decimal TotalDues, int CurrencyID, decimal CurrencyPrice, string FishID, out int idDocument,int? EditID=null, decimal? DocumentNumber = null)
        {
            // Stays 0 when TotalAmount is negative or anything throws before Insert returns, so
            // callers can't tell a skipped order from a failed one.
            decimal result = 0;
            idDocument = 0;
            try
            {
                List<RowDoc> RowDebtor = new List<RowDoc>() { };
                List<RowDoc> RowCreditor = new List<RowDoc>() { };

                // The rows get this fixed prefix plus FishID. The document itself gets the
                // caller's Description in the Insert call below.
                string Descriptionxx = "سفارش ارزی شماره " + FishID;



                #region دسته بدهکار
                // A negative total posts nothing and the method returns 0. A zero total still
                // posts a document.
                if (TotalAmount >= 0)
                {


                    RowDoc DocBed = new RowDoc();
                    // The debit side is the engine's currency-orders account. Its customer link is
                    // found on the next lines by matching that code against Customer_Coding.
                    DocBed.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, DbCon);
                    DocBed.CurrencyID = CurrencyID;
                    DocBed.Currencyfee = CurrencyPrice;
                    // The base debit is net of dues and tax, because those get their own debit
                    // rows below; discount is added back because it gets its own credit row.
                    // Example: amount 1000, discount 50, dues 20, tax 90 gives a base of 940.
                    // Debits are then 940+20+90=1050 and credits 1000+50=1050, so the two sides
                    // match.
                    DocBed.DebtorAmount = TotalAmount + TotalDiscount - TotalDues - TotalTax;
                    DocBed.Description = Descriptionxx;
                    // Null when no customer has this coding, in which case the row carries no
                    // customer link.
                    DocBed.Customer_ID = DbCon.Customers.FirstOrDefault(p => p.Customer_Coding == DocBed.CodingID)?.Customer_ID;
                    RowDebtor.Add(DocBed);

                    #endregion



                    #region دسته بستانکار

                    RowDoc DocDeb = new RowDoc();
                    DocDeb.CodingID = CustomerCoding;
                    DocDeb.Customer_ID = _customer_ID;
                    // The customer is credited the full TotalAmount. Discount, dues and tax are
                    // moved to their own accounts by the optional rows below.
                    DocDeb.CreditorAmount = TotalAmount;
                    DocDeb.CurrencyID = CurrencyID;
                    DocDeb.Currencyfee = CurrencyPrice;
                    DocDeb.Description = Descriptionxx;
                    RowCreditor.Add(DocDeb);


                    //---------------تخفیف
                    if (TotalDiscount > 0)
                    {
                        RowDoc DocDeb1 = new RowDoc();
                        // Added only when the discount is positive, to match the +TotalDiscount in
                        // the base debit.
                        DocDeb1.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountBuy, DbCon);
                        DocDeb1.CreditorAmount = TotalDiscount;
                        DocDeb1.CurrencyID = CurrencyID;
                        DocDeb1.Currencyfee = CurrencyPrice;
                        DocDeb1.Description = Descriptionxx;
                        RowCreditor.Add(DocDeb1);
                    }
                    //--------------عوارض بهسازی
                    if (TotalDues > 0)
                    {
                        RowDoc DocBedarzesh = new RowDoc();
                        // Positive dues go to the engine's dues account as a debit. A zero or
                        // negative value adds no row here but is still subtracted in the base
                        // debit above.
                        DocBedarzesh.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.dues, DbCon);
                        DocBedarzesh.DebtorAmount = TotalDues;
                        DocBedarzesh.CurrencyID = CurrencyID;
                        DocBedarzesh.Currencyfee = CurrencyPrice;
                        DocBedarzesh.Description = Descriptionxx;
                        RowDebtor.Add(DocBedarzesh);
                    }
                    //---------------------مالیات


                    if (TotalTax > 0)
                    {
                        RowDoc DocBedMalait = new RowDoc();
                        // Tax works the same way as dues: a positive amount becomes a debit on the
                        // VAT account, and the base debit already excludes it.
                        DocBedMalait.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VAT, DbCon);
                        DocBedMalait.DebtorAmount = TotalTax;
                        DocBedMalait.CurrencyID = CurrencyID;
                        DocBedMalait.Currencyfee = CurrencyPrice;
                        DocBedMalait.Description = Descriptionxx;
                        RowDebtor.Add(DocBedMalait);
                    }
                    #endregion


                    // Every row shares one currency and rate. The caller's DocumentNumber and
                    // Description go to the document header, and Insert sets idDocument to the new
                    // document's ID.
                    result = doc.Insert(Documenta, RowDebtor, RowCreditor, 51, CurrencyOrderID, DocumentNumber, OrderDate, DateTime.Now, Description, out idDocument, null, 1, DbCon);
                }
            }
            catch (Exception ex)
            {

                // Errors are only reported here. The method then returns whatever result held, 0
                // unless Insert had already returned.
                ClassExceptions.exeption(ex, "");
            }
            return result;

        }


        /// <summary>
        /// Soft-deletes a currency-order document and undoes its effect on account and customer
        /// balances, all saved by one SubmitChanges. It returns false when the document is missing
        /// or any step throws.
        /// </summary>
        public bool DeleteDocument(AccountingDataContext.AccountingDataContextDataContext DbCon, int DocumentID, AccountingDataContext.CurrencyOrder CurrOrder)
        {
            // Mablaghkol starts from this 1. It becomes the currency price of the last detail row
            // whose coding was found, and that price multiplies the customer adjustment below.
            int tedadKahat = 1;
            bool result = false;

            try
            {
                var Documentff = DbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == DocumentID).FirstOrDefault();
                if (Documentff != null)
                {
                    var RowsDoc = DbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == Documentff.AccountingDocument_ID).ToList();
                    // The document is only flagged as recycled, with the current user and time,
                    // not removed.
                    Documentff.AccountingDocument_Recycle = true;
                    Documentff.AccountingDocument_RecycleUSID = SharedClassStatic.USID;
                    Documentff.AccountingDocument_RecycleDateSet = DateTime.Now;


                    decimal? Mablaghkol = tedadKahat;

                    foreach (var item in RowsDoc)
                    {

                        // Only codings that are not recycled (flag false or null) are adjusted.
                        // Rows whose coding has no active match are skipped and do not change
                        // Mablaghkol.
                        var CodingRow = DbCon.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                        if (CodingRow != null)
                        {
                            // The debit amount is checked first, so a row with both amounts set
                            // has only its debit reversed. Example: debit 10 at price 50 lowers
                            // Coding_Remained by 500, and credit 10 at price 50 raises it by 500.
                            if (item.AccountingDocDetail_DebtorAmount != null)
                            {
                                CodingRow.Coding_Remained = CodingRow.Coding_Remained -
                                                           ((item.AccountingDocDetail_DebtorAmount ?? 0) * item.AccountingDocDetail_CurrencyPrice);
                            }
                            else if (item.AccountingDocDetail_CreditorAmount != null)
                            {
                                CodingRow.Coding_Remained = CodingRow.Coding_Remained +
                                                           ((item.AccountingDocDetail_CreditorAmount ?? 0) * item.AccountingDocDetail_CurrencyPrice);
                            }
                            // Overwritten on every matched row, so only the last one's price
                            // survives the loop.
                            Mablaghkol = item.AccountingDocDetail_CurrencyPrice;
                        }
                    }
                    // A missing or zero customer ID skips the customer adjustment.
                    if ((CurrOrder.CurrencyOrder_CustomerID ?? 0) > 0)
                    {
                        var Customer = DbCon.Customers.Where(c => c.Customer_ID == CurrOrder.CurrencyOrder_CustomerID).FirstOrDefault();
                        if (Customer != null)
                        {
                            // The order total times that price is added back. Example: total 100
                            // at price 50 adds 5000. A customer whose balance is null gets 0
                            // instead.
                            Customer.Customer_Remained = Customer.Customer_Remained.HasValue
                                ? Customer.Customer_Remained + (CurrOrder.CurrencyOrder_TotalAmount * Mablaghkol)
                                : 0;
                        }
                    }





                    // Commits the recycle flags and all balance changes together on the caller's
                    // context.
                    DbCon.SubmitChanges();
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            catch (Exception EX)
            {
                ClassExceptions.exeption(EX, "");
                result = false;
            }
            return result;

        }

        #endregion


        #region هزینه ارزی


        /// <summary>
        /// Posts one cost against a currency order. A positive cost debits the currency-orders
        /// account and credits the customer. A negative cost swaps the two sides and marks the row
        /// text as a reversal. A zero cost posts nothing and returns 0.
        /// </summary>
        public decimal InsertCostCurrency(AccountingDataContext.AccountingDataContextDataContext DbCon,
            AccountingDataContext.AccountingDocument Documenta,
            int Customer_ID, int CostCurrencyId, DateTime DateCostCurrency, long? CustomerCoding, long CurrencyCostCoding, int CurrencyID,
            decimal CurrencyPrice, decimal CostPrice,
            string _Description, string FishIDOrder, out int idDocument, int? EditID = null, decimal? IDCodeDocument = null)
        {
            decimal result = 0;
            idDocument = 0;
            try
            {


                List<RowDoc> RowDebtor = new List<RowDoc>() { };
                List<RowDoc> RowCreditor = new List<RowDoc>() { };
                string Descriptionxx = "";
                #region دسته بدهکار
                // Math.Abs keeps both amounts positive in either branch; only which side each
                // account lands on depends on the sign.
                if (CostPrice > 0)
                {
                    Descriptionxx = _Description;
                    RowDoc DocBed = new RowDoc();
                    DocBed.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, DbCon);
                    DocBed.CurrencyID = CurrencyID;
                    DocBed.Currencyfee = CurrencyPrice;
                    DocBed.DebtorAmount = Math.Abs(CostPrice);
                    DocBed.Description = _Description;
                    RowDebtor.Add(DocBed);

                    #endregion



                    #region دسته بستانکار

                    RowDoc DocDeb = new RowDoc();
                    DocDeb.CodingID = CustomerCoding;
                    DocDeb.Customer_ID = Customer_ID;
                    DocDeb.CreditorAmount = Math.Abs(CostPrice);
                    DocDeb.CurrencyID = CurrencyID;
                    DocDeb.Currencyfee = CurrencyPrice;
                    DocDeb.Description = _Description;
                    RowCreditor.Add(DocDeb);

                    // Takes the caller's EditID and IDCodeDocument; the document header gets
                    // _Description unchanged.
                    result = doc.Insert(Documenta, RowDebtor, RowCreditor, 52, CostCurrencyId, IDCodeDocument, DateCostCurrency, DateTime.Now, _Description, out idDocument, EditID, 1, DbCon);
                    Documenta.AccountingDocument_ReferID = 52;
                }
                else if (CostPrice < 0)
                {


                    // Only the row descriptions get the reversal suffix; the document header still
                    // gets plain _Description in the Insert call below.
                    Descriptionxx = _Description + "- هزینه معکوس  ";

                    RowDoc DocBed = new RowDoc();
                    DocBed.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, DbCon);
                    DocBed.CurrencyID = CurrencyID;
                    DocBed.Currencyfee = CurrencyPrice;
                    // Negative case: currency orders goes on the credit side and the customer on
                    // the debit side.
                    DocBed.CreditorAmount = Math.Abs(CostPrice);
                    DocBed.Description = Descriptionxx;


                    RowCreditor.Add(DocBed);

                    #endregion


                    #region دسته بستانکار
                    RowDoc DocDeb = new RowDoc();
                    DocDeb.CodingID = CustomerCoding;
                    DocDeb.Customer_ID = Customer_ID;
                    DocDeb.DebtorAmount = Math.Abs(CostPrice);
                    DocDeb.CurrencyID = CurrencyID;
                    DocDeb.Currencyfee = CurrencyPrice;
                    DocDeb.Description = Descriptionxx;
                    RowDebtor.Add(DocDeb);

                    // Like the positive branch, ReferID 52 is set on the passed document object
                    // only after Insert has returned.
                    result = doc.Insert(Documenta, RowDebtor, RowCreditor, 52, CostCurrencyId, IDCodeDocument, DateCostCurrency, DateTime.Now, _Description, out idDocument, EditID, 1, DbCon);
                    Documenta.AccountingDocument_ReferID = 52;
                    #endregion
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return result;

        }


        /// <summary>
        /// Posts a whole list of costs as one document. Each nonzero item adds a matched debit and
        /// credit pair using its own currency price, and Insert runs once at the end.
        /// </summary>
        public decimal InsertDocumentCostCurrencyList(AccountingDataContext.AccountingDataContextDataContext DbCon,
          AccountingDataContext.AccountingDocument Documenta,
          int Customer_ID, int CostCurrencyId, DateTime DateCostCurrency, long? CustomerCoding, long CurrencyCostCoding, int CurrencyID,
          string _Description, string FishIDOrder, List<AccountingDataContext.CostCurrency> CostCurrencyList, out int idDocument, int? EditID = null, decimal? IDCodeDocument = null)
        {
            decimal result = 0;
            idDocument = 0;
            try
            {


                List<RowDoc> RowDebtor = new List<RowDoc>() { };
                List<RowDoc> RowCreditor = new List<RowDoc>() { };
                string Descriptionxx = "";

                // Example: items +30 at price 2 and -10 at price 3 give debits of currency orders
                // 30 (rate 2) and customer 10 (rate 3). They also give credits of customer 30
                // (rate 2) and currency orders 10 (rate 3).
                foreach (var item in CostCurrencyList)
                {

                    // Items priced exactly 0 add no rows.
                    if (item.CostCurrency_Price > 0)
                    {
                        Descriptionxx = _Description;
                        RowDoc DocBed = new RowDoc();
                        DocBed.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, DbCon);
                        DocBed.CurrencyID = CurrencyID;
                        // Each posted item needs CostCurrency_CurrencyPrice set; .Value on a null
                        // throws, and the catch below then returns 0 without posting.
                        DocBed.Currencyfee = item.CostCurrency_CurrencyPrice.Value;
                        DocBed.DebtorAmount = Math.Abs(item.CostCurrency_Price.Value);
                        DocBed.Description = _Description;
                        RowDebtor.Add(DocBed);


                        RowDoc DocDeb = new RowDoc();
                        DocDeb.CodingID = CustomerCoding;
                        DocDeb.Customer_ID = Customer_ID;
                        DocDeb.CreditorAmount = Math.Abs(item.CostCurrency_Price.Value);
                        DocDeb.CurrencyID = CurrencyID;
                        DocDeb.Currencyfee = item.CostCurrency_CurrencyPrice.Value;
                        DocDeb.Description = _Description;
                        RowCreditor.Add(DocDeb);



                    }
                    else if (item.CostCurrency_Price < 0)
                    {


                        Descriptionxx = _Description + "- هزینه معکوس  ";

                        RowDoc DocBed = new RowDoc();
                        DocBed.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, DbCon);
                        DocBed.CurrencyID = CurrencyID;
                        DocBed.Currencyfee = item.CostCurrency_CurrencyPrice.Value;
                        DocBed.CreditorAmount = Math.Abs(item.CostCurrency_Price.Value);
                        DocBed.Description = Descriptionxx;


                        RowCreditor.Add(DocBed);


                        RowDoc DocDeb = new RowDoc();
                        DocDeb.CodingID = CustomerCoding;
                        DocDeb.Customer_ID = Customer_ID;
                        DocDeb.DebtorAmount = Math.Abs(item.CostCurrency_Price.Value);
                        DocDeb.CurrencyID = CurrencyID;
                        DocDeb.Currencyfee = item.CostCurrency_CurrencyPrice.Value;
                        DocDeb.Description = Descriptionxx;
                        RowDebtor.Add(DocDeb);

                        // The rows of a negative item are posted with the rest after the loop.
                    }
                }
                // Runs once even when every item was skipped, in which case both row lists are
                // empty.
                result = doc.Insert(Documenta, RowDebtor, RowCreditor, 52, CostCurrencyId, IDCodeDocument, DateCostCurrency, DateTime.Now, _Description, out idDocument, EditID, 1, DbCon);
                Documenta.AccountingDocument_ReferID = 52;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return result;



        }




        #endregion


        #region خرید ارزی




        /// <summary>
        /// Records a currency purchase in the base currency. It debits the buy account with the
        /// full price and splits the credit between the currency-orders account and each listed
        /// cost's own coding. A total of zero or less posts nothing.
        /// </summary>
        public decimal InsertCurrencyBuy(AccountingDataContext.AccountingDataContextDataContext DbCon, AccountingDataContext.AccountingDocument Documenta, int FactorID, DateTime DateFactor
                                             , string _Description, decimal TotalCurrencyPrice, decimal FactorNumber, List<csCostCurrencyBuy> lstCost, out int idDocument)
        {
            decimal result = 0;
            idDocument = 0;

            try
            {
                List<RowDoc> RowDebtor = new List<RowDoc>() { };
                List<RowDoc> RowCreditor = new List<RowDoc>() { };

                // The "#.##" format drops trailing zeros and a zero integer part: 12.50 prints as
                // "12.5", 1234 as "1234" and 0 as empty.
                string Descriptionxx = "خرید ارزی شماره " + FactorNumber.ToString("#.##");

                // Every row below uses currency 1 at rate 1, so amounts are posted as given,
                // without conversion.
                if (TotalCurrencyPrice > 0)
                {
                    #region دسته بدهکار و بستانکار

                    //تعیین حسابی که باید به بدهکار برود
                    RowDoc DocBed = new RowDoc();
                    DocBed.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyBuy, DbCon);
                    // The debit side is the engine's currency-buy account.
                    DocBed.CurrencyID = 1;
                    DocBed.Currencyfee = 1;
                    DocBed.DebtorAmount = TotalCurrencyPrice;
                    DocBed.Description = Descriptionxx;
                    RowDebtor.Add(DocBed);


                    //تعیین حسابی که باید به بستانکار برود
                    RowDoc DocDeb = new RowDoc();
                    DocDeb.CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, DbCon);
                    DocDeb.CurrencyID = 1;
                    DocDeb.Currencyfee = 1;
                    // The currency-orders credit is the total minus every cost converted at its
                    // rate. Example: total 10000 with costs 20×50 and 10×30 leaves
                    // 10000−1000−300=8700.
                    DocDeb.CreditorAmount = TotalCurrencyPrice - lstCost.Sum(s => (s.CostPrice * (s.CurrencyPrice)));
                    DocDeb.Description = Descriptionxx;
                    RowCreditor.Add(DocDeb);

                    //-----بستانکار هزینه
                    foreach (var item in lstCost)
                    {
                        RowDoc DocDebCost = new RowDoc();
                        DocDebCost.CodingID = item.CostCoding;
                        // The cost rows credit CostPrice × CurrencyPrice too, so the two sides
                        // match.
                        DocDebCost.CreditorAmount = item.CostPrice * item.CurrencyPrice;
                        DocDebCost.CurrencyID = 1;
                        DocDebCost.Currencyfee = 1;
                        DocDebCost.Description = Descriptionxx;
                        RowCreditor.Add(DocDebCost);
                    }
                    #endregion


                    // No document number or edit ID is passed to Insert here.
                    result = doc.Insert(Documenta, RowDebtor, RowCreditor, 51, FactorID, null, DateFactor, DateTime.Now, _Description, out idDocument, null, 1, DbCon);
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return result;

        }


        #endregion

        #region عوارض و مالیات مشتری


        /// <summary>
        /// Posts the dues and tax charged on a currency order as a new document. It debits the
        /// configured dues and tax accounts and credits the customer, then stores the new document
        /// ID on the TaxCurrency row and saves.
        /// </summary>
        public decimal InsertDocument_taxCurrency(AccountingDataContext.AccountingDataContextDataContext DbCon, AccountingDataContext.TaxCurrency tax)
        {
            // Stays −1 if anything throws before Insert returns, for example when the order, its
            // fish ID, tax.Description, a CodeConfig row or the customer is missing.
            decimal result = -1;

            try
            {
                // The order is looked up only to print its fish ID, as a whole number, in the
                // document description.
                var currencyOrder = DbCon.CurrencyOrders.FirstOrDefault(p => p.CurrencyOrder_ID == tax.CurrencyOrderID);

                List<RowDoc> RowCreditor = new List<RowDoc>();//بابت بستانکاری
                List<RowDoc> RowDebtor = new List<RowDoc>();//بابت بدهکاری
                //----------سند کلی
                AccountingDataContext.AccountingDocument A = new AccountingDataContext.AccountingDocument();
                A.AccountingDocument_DateSet = DateTime.Now;
                A.AccountingDocument_USID = SharedClassStatic.USID;
                // The document date is the tax record's date; DateSet is the time of posting.
                A.AccountingDocument_DateDoc = tax.Date;
                //-----شرح سند
                A.AccountingDocument_Description = string.Format("بابت مالیات وعوارض سفارش شماره {0}" + (tax.Description.Trim() != "" ? " به شرح " + tax.Description : ""),
                                                                    ((long)currencyOrder.CurrencyOrder_FishID.Value).ToString("F0"));
                A.AccountingDocument_Recycle = false;
                A.AccountingDocument_ReferID = 63;
                A.AccountingDocument_DocumentType = 1;


                //----------حساب عوارض بازسازی شهرداری
                var codeDues = DbCon.CodeConfigs.Where(p => p.CodeConfig_ID == 22).FirstOrDefault();
                // CodeConfig 22 supplies the dues account and 23 the tax account, per the rows
                // built below.
                var codeTax = DbCon.CodeConfigs.Where(p => p.CodeConfig_ID == 23).FirstOrDefault();

                // The customer's coding becomes the credit account. A missing customer throws at
                // the credit row and the method returns −1.
                var customer = DbCon.Customers.FirstOrDefault(p => p.Customer_ID == tax.CustomerID);

                //---عوارض میشود بدهکار سازمان در حساب سازمان شهرداری


                if (tax.Dues > 0)
                {
                    // A dues row is added only when Dues is positive, and the same goes for tax
                    // below. Each row's shown amount equals its posted amount.
                    RowDoc DocAcc = new RowDoc();
                    DocAcc.CodingID = codeDues.CodeConfig_Coding;

                    DocAcc.DebtorAmount = tax.Dues;
                    DocAcc.DebtorAmountShow = tax.Dues;
                    DocAcc.Description = tax.DuesDescription;

                    RowDebtor.Add(DocAcc);
                }
                if (tax.Tax > 0)
                {
                    RowDoc DocAcc = new RowDoc();
                    DocAcc.CodingID = codeTax.CodeConfig_Coding;

                    DocAcc.DebtorAmount = tax.Tax;
                    DocAcc.DebtorAmountShow = tax.Tax;
                    DocAcc.Description = tax.TaxDescription;

                    RowDebtor.Add(DocAcc);
                }

                //----اضافه شود به حساب مشتری

                RowDoc DocCus = new RowDoc();
                DocCus.CodingID = customer.Customer_Coding;
                // The credit equals the sum of the debit rows, so the document balances. Example:
                // dues 200 and tax 900 give a customer credit of 1100. With both zero the credit
                // row is 0 and there are no debits.
                DocCus.CreditorAmount = RowDebtor.Sum(p => p.DebtorAmount);
                DocCus.CreditorAmountShow = RowDebtor.Sum(p => p.DebtorAmount);
                DocCus.Description = tax.Description;
                DocCus.Customer_ID = tax.CustomerID;
                RowCreditor.Add(DocCus);


                int idDocument = 0;
                // The header's formatted description is passed on to Insert.
                result = doc.Insert(A, RowDebtor, RowCreditor, 63, tax.ID, null, (tax?.Date).Value, DateTime.Now, A.AccountingDocument_Description, out idDocument, null, 1, DbCon);

                // First throws if the tax row is not in the database. That happens after Insert,
                // so the exception is caught and Insert's result is still returned.
                var changTaxCurrency = DbCon.TaxCurrencies.First(p => p.ID == tax.ID);
                changTaxCurrency.AccountingDocumentID = idDocument;
                DbCon.SubmitChanges();
            }

            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }


            return result;
        }

        /// <summary>
        /// Asks for confirmation, then in a transaction recycles the tax record and has the engine
        /// reverse its document. The method shows the outcome to the user and returns true only
        /// when the engine reports success.
        /// </summary>
        public bool DeleteDocument_taxCurrency(csTaxCurrency taxCurrency)
        {
            try
            {
                // Cancel skips all database work and falls through to return false.
                MessageBoxResult m = AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Delete", "از حذف اطمینان دارید؟ "),
                Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OKCancel
                , MessageBoxImage.Question);

                if (m == MessageBoxResult.OK)
                {
                    // The context below is opened inside this scope, so its work is enlisted in
                    // the transaction.
                    using (TransactionScope scopes = new TransactionScope())
                    {
                        int SelectedTaxCurrency = taxCurrency.ID;
                        // A tax record with no document ID passes 0 to the engine.
                        int DocID = taxCurrency.AccountingDocumentID ?? 0;

                        // This method opens and disposes its own context, so it is independent of
                        // any caller's data context.
                        using (AccountingDataContext.AccountingDataContextDataContext DbCon = (new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext))
                        {
                            var tax = DbCon.TaxCurrencies.Where(w => w.ID == SelectedTaxCurrency).FirstOrDefault();
                            tax.Recycle = true;
                            tax.RecycleDate = DateTime.Now;
                            tax.RecycleUSID = SharedClassStatic.USID;


                            #region--بازگردانی حساب های سند
                            // This local shadows the class's doc field with a fresh engine
                            // instance.
                            var doc = new DocumentEngin1();
                            // Changes are submitted whatever the result. Without Complete,
                            // disposing the scope rolls back everything enlisted in it, including
                            // the recycle flags set above.
                            bool result = doc.DeleteDocument(DocID, DbCon);
                            DbCon.SubmitChanges();
                            #endregion

                            // Only a successful reversal completes the scope; on failure the user
                            // sees an error message and nothing is kept.
                            if (result)
                            {
                                scopes.Complete();
                                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Delete", "حذف با موفقیت انجام شد "),
                       Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK
                       , MessageBoxImage.Asterisk);
                                return true;
                            }
                            else
                            {
                                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Delete", "حذف انجام نشد "),
                      Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK
                      , MessageBoxImage.Hand);
                                return false;
                            }
                        }


                    }
                }
                return false;





            }

            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, " ");
                return false;
            }

        }


        #endregion
    }
}
