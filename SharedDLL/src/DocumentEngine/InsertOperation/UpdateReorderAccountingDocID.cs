/*
 * Batch routines that repair or rebuild stored accounting data in place. They renumber accounting
 * documents, recompute invoice line fees, adjust or regenerate the detail rows of the accounting
 * documents linked to invoices, link production headers and details to documents, customers and
 * products, replay production quantities into stock, and attach payroll loans to documents. Every
 * method that touches the database opens its own data context through GetContaxt, loads the rows
 * it needs, edits the tracked entities in memory and saves them with SubmitChanges, so the methods
 * share no state beyond the database. Exceptions go to ClassExceptions.exeption and do not reach
 * the caller. Most queries leave out rows whose Recycle flag is true, and a null flag counts as
 * not recycled.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    /// Groups independent maintenance passes. None of them takes parameters, so what each one
    /// touches is fixed by its queries and by the account codes it reads through DocumentEngin1.
    /// </summary>
    public class UpdateReorderAccountingDocID
    {
        /// <summary>
        /// Renumbers AccountingDocument_IDCode as 1, 2, 3 ... over all non-recycled documents,
        /// sorted by AccountingDocument_DateDoc. For example, documents dated in the order B, A, C
        /// receive 1, 2, 3 in that date order, whatever codes they had before. Recycled documents
        /// keep their old codes. Returns true only after SubmitChanges succeeds; on an exception
        /// the method logs it and returns false.
        /// </summary>
        public bool EditReorderAccountingDocID()
        {
            bool ret = false;
            try
            {
                // The context is obtained with an "as" cast, and the using block disposes it when
                // the pass ends.
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var newd = new AccountingDataContext.AccountingDocument();
                    int i = 0;
                    // Documents with the same DateDoc have no secondary sort key, so the database
                    // decides their relative order and which of them gets the lower code.
                    var List = Contaxt.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null).OrderBy(w => w.AccountingDocument_DateDoc).ToList();
                    foreach (var item in List)
                    {
                        // The pre-increment makes the first document 1, not 0.
                        item.AccountingDocument_IDCode = ++i;
                    }
                    // All renumbered rows are written in one SubmitChanges call after the loop.
                    Contaxt.SubmitChanges();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // After an exception, ret is still false, so the caller sees false even if part of
                // the work ran.
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Adjusts two rows of the accounting document linked to each non-recycled invoice
        /// (Factor): the customer row and the primary-code row. The amounts are sums taken from the
        /// invoice's detail lines, and a row carrying the tax sum is added when one is missing.
        /// Only documents whose ReferID is 1, 2, 31 or 32 are candidates. Invoices with ReferID 1
        /// or 32 put the computed amount on the customer row's credit side and FeeAmount on the
        /// debit side of the primary-code row. Every other ReferID uses the mirror image.
        /// </summary>
        public bool synchronizeFactorWithDocument()
        {
            // Exchange rate written into each inserted row; those rows are in currency 1 at rate
            // 1.
            int ExchangeCurrencyPrice = 1;
            bool ret = false;
            try
            {
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<Factor> ListFactor = Contaxt.Factors.Where(w => w.Factor_Recycle == null || w.Factor_Recycle == false).ToList();
                    // The join with all AccountingDocDetails keeps only documents that have at
                    // least one detail row, and it repeats a document once per detail row. The
                    // repeats do no harm because the lookup below takes the first match by ID.
                    // Both lists are loaded with ToList before joining, so the join runs in
                    // memory.
                    List<AccountingDocument> ListAccountdoc = Contaxt.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == null || w.AccountingDocument_Recycle == false)
                                                                                        .Where(w => w.AccountingDocument_ReferID == 1 || w.AccountingDocument_ReferID == 2
                                                                                        || w.AccountingDocument_ReferID == 31 || w.AccountingDocument_ReferID == 32).ToList().Join(Contaxt.AccountingDocDetails.ToList(),d=> d.AccountingDocument_ID, dt=>dt.AccountingDocDetail_AccDocumentID,(d,dt)=>d)
                                                                                        .ToList();
                    // The six configured account codes (buy, return of sale, sale, return of buy
                    // and the two discount codes) are read once, before the loop, and reused for
                    // every invoice.
                    long CodeConfigBuy = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.Buy, Contaxt);
                    long CodeConfigRerurnSell = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnSell, Contaxt);
                    long CodeConfigSell = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, Contaxt);
                    long CodeConfigReturnBuyBuy = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnBuy, Contaxt);
                    long CodeConfigDiscountSell = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountSell, Contaxt);
                    long CodeConfigDiscountBuy = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountBuy, Contaxt);
                    foreach (var item in ListFactor)
                    {
                        // An invoice finds no match here and is skipped when its linked document
                        // is recycled, has another ReferID, or has no detail rows.
                        var Accountdoc = ListAccountdoc.Where(w => w.AccountingDocument_ID == item.Factor_AccountDocID).FirstOrDefault();
                        if (Accountdoc != null)
                        {
                            decimal? FeeAmount = item.FactorDetails.Where(w => w.FactorDetail_ReferFactoDetailID == 41 || w.FactorDetail_ReferFactoDetailID == 55 || w.FactorDetail_ReferFactoDetailID == 56).Sum(p => p.FactorDetail_FeeAmount * p.FactorDetail_Count);
                            decimal? TaxAmount = item.FactorDetails.Where(w => w.FactorDetail_ReferFactoDetailID == 42).Sum(p => p.FactorDetail_FeeAmount);
                            decimal? DuesAmount = item.FactorDetails.Where(w => w.FactorDetail_ReferFactoDetailID == 43).Sum(p => p.FactorDetail_FeeAmount);
                            decimal? DiscountAmount = item.FactorDetails.Where(w => w.FactorDetail_ReferFactoDetailID == 44).Sum(p => p.FactorDetail_FeeAmount);
                            // PurchaseBuy and TaxSellVsBuyReturn use the same 41/55/56 lines as
                            // FeeAmount. They sum the two discount fields, and the tax plus dues
                            // fields, instead. In decimal? arithmetic a null field makes that
                            // line's term null, and Sum skips null terms.
                            decimal? PurchaseBuy = item.FactorDetails.Where(w => w.FactorDetail_ReferFactoDetailID == 41 || w.FactorDetail_ReferFactoDetailID == 55 || w.FactorDetail_ReferFactoDetailID == 56).Sum(p => p.FactorDetail_DiscountAmount1 + p.FactorDetail_DiscountAmount12);
                            decimal? TaxSellVsBuyReturn = item.FactorDetails.Where(w => w.FactorDetail_ReferFactoDetailID == 41 || w.FactorDetail_ReferFactoDetailID == 55 || w.FactorDetail_ReferFactoDetailID == 56).Sum(p => p.FactorDetail_TaxAmount + p.FactorDetail_DuesAmount);
                            // The customer row is the first detail row whose Coding equals the
                            // invoice customer's Customer_Coding.
                            AccountingDocDetail RowAccTotalDebtor = Accountdoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == item.Customer.Customer_Coding).FirstOrDefault();
                            // The primary-code row is the first detail row coded with any of the
                            // buy, return-sell, sell or return-buy codes. The two discount codes
                            // are not part of this match.
                            AccountingDocDetail RowAccuntingConfigPrimaryCodes = Accountdoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CodeConfigBuy 
                                                                                                                        || w.AccountingDocDetail_Coding == CodeConfigRerurnSell 
                                                                                                                        || w.AccountingDocDetail_Coding == CodeConfigSell
                                                                                                                        || w.AccountingDocDetail_Coding == CodeConfigReturnBuyBuy).FirstOrDefault();
                            // This test picks the debit and credit sides: ReferID 1 or 32 takes
                            // this branch, and any other value takes the else branch.
                            if (item.Factor_ReferID == 1 || item.Factor_ReferID == 32)
                            {
                                // The customer row's credit becomes FeeAmount combined with the
                                // tax, purchase-discount, discount, dues and line tax-plus-dues
                                // sums. Its debit is set to 0 so the row carries one side only.
                                RowAccTotalDebtor.AccountingDocDetail_CreditorAmount = FeeAmount - (TaxAmount ?? 0 + PurchaseBuy ?? 0) + (DiscountAmount ?? 0 + DuesAmount ?? 0 + TaxSellVsBuyReturn ?? 0);
                                RowAccTotalDebtor.AccountingDocDetail_DebtorAmount = 0;

                                // Only the debit of the primary-code row is replaced; its stored
                                // credit is left as it was.
                                RowAccuntingConfigPrimaryCodes.AccountingDocDetail_DebtorAmount = FeeAmount;

                                // A tax row is added only when the tax sum is positive and no row
                                // with the CodeConfigDiscountBuy code exists yet. Running the
                                // method again therefore adds no second row, and an existing row
                                // keeps its old amount.
                                if ((TaxAmount ?? 0) > 0)
                                {
                                    var  RowDisCharges = Accountdoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CodeConfigDiscountBuy).FirstOrDefault();
                                    if (RowDisCharges == null)
                                    {
                                        // In this branch the new row carries the tax sum on the
                                        // credit side, the opposite of the row built in the else
                                        // branch.
                                        RowDisCharges = new AccountingDataContext.AccountingDocDetail()
                                        {
                                            AccountingDocument = Accountdoc,
                                            AccountingDocDetail_Coding = CodeConfigDiscountBuy,
                                            AccountingDocDetail_Description = "",
                                            AccountingDocDetail_Row = Accountdoc.AccountingDocDetails.Count + 1,
                                            AccountingDocDetail_DebtorAmount = null,
                                            AccountingDocDetail_CreditorAmount = TaxAmount,
                                            AccountingDocDetail_Count = 0,
                                            AccountingDocDetail_CurrencyID = 1,
                                            AccountingDocDetail_CurrencyPrice = ExchangeCurrencyPrice,
                                            AccountingDocDetail_floatCodeID = 0
                                        };
                                        // Queued for insert; it is written by the SubmitChanges at
                                        // the end of this invoice's iteration.
                                        Contaxt.AccountingDocDetails.InsertOnSubmit(RowDisCharges);
                                    }
                                }
                            }
                            else
                            {
                                // Mirror of the branch above: the same computed amount goes on the
                                // customer row's debit side, and its credit is set to 0.
                                RowAccTotalDebtor.AccountingDocDetail_DebtorAmount = FeeAmount - (TaxAmount ?? 0 + PurchaseBuy ?? 0) + (DiscountAmount ?? 0 + DuesAmount ?? 0 + TaxSellVsBuyReturn ?? 0);
                                RowAccTotalDebtor.AccountingDocDetail_CreditorAmount = 0;

                                // Only the credit of the primary-code row is replaced here.
                                RowAccuntingConfigPrimaryCodes.AccountingDocDetail_CreditorAmount = FeeAmount;

                                if ((TaxAmount ?? 0) > 0)
                                {
                                    // Looks for a row with the CodeConfigDiscountSell code. One is
                                    // created only when none exists, with the tax sum on the debit
                                    // side.
                                    var RowDisCharges = Accountdoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CodeConfigDiscountSell).FirstOrDefault();
                                    if (RowDisCharges == null)
                                    {
                                        RowDisCharges = new AccountingDataContext.AccountingDocDetail()
                                        {
                                            AccountingDocument = Accountdoc,
                                            AccountingDocDetail_Coding = CodeConfigDiscountSell,
                                            AccountingDocDetail_Description = "",
                                            AccountingDocDetail_Row = Accountdoc.AccountingDocDetails.Count + 1,
                                            AccountingDocDetail_DebtorAmount = TaxAmount,
                                            AccountingDocDetail_CreditorAmount = null,
                                            AccountingDocDetail_Count = 0,
                                            AccountingDocDetail_CurrencyID = 1,
                                            AccountingDocDetail_CurrencyPrice = ExchangeCurrencyPrice,
                                            AccountingDocDetail_floatCodeID = 0
                                        };
                                        Contaxt.AccountingDocDetails.InsertOnSubmit(RowDisCharges);
                                    }
                                }
                            }
                        }
                        // SubmitChanges runs once per invoice, inside the loop. Invoices handled
                        // before an exception stay saved, while later ones are not processed. An
                        // invoice without a matching document still triggers a submit with nothing
                        // pending from it.
                        Contaxt.SubmitChanges();
                    }
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }


        /// <summary>
        /// Links production document headers to the accounting documents with ReferID 48, then
        /// copies production amounts into those documents. Matching is by value: a header's
        /// ProduceDocHeader_CodeDocManually must equal a document's AccountingDocument_Number. All
        /// three lists are loaded once, and every change is saved by one SubmitChanges at the end.
        /// </summary>
        public bool synchronizeProduceWithDocument()
        {
            bool ret = false;
            try
            {
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<Customer> ListCustomer = Contaxt.Customers.Where(w => w.Customer_Recycle == null || w.Customer_Recycle == false).ToList();
                    List<AccountingDocument> ListAccountdoc = Contaxt.AccountingDocuments.Where(w => w.AccountingDocument_ReferID == 48 && (w.AccountingDocument_Recycle == null || w.AccountingDocument_Recycle == false)).ToList();
                    List<ProduceDocHeader> ListProduceHeader = Contaxt.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == null || w.ProduceDocHeader_Recycle == false).ToList();

                    // For each document, the first header with the same number receives that
                    // document's ID. If two documents share a number, the header ends up with the
                    // ID of the later one in list order.
                    foreach (var item in ListAccountdoc)
                    {
                        var ProduceHeader = ListProduceHeader.Where(w => w.ProduceDocHeader_CodeDocManually == item.AccountingDocument_Number).FirstOrDefault();
                        if (ProduceHeader != null)
                            ProduceHeader.ProduceDocHeader_AccountingDocId = item.AccountingDocument_ID;
                    }

                    // Each header's detail lines with TypeContent 2 are matched to customers by
                    // customer code. The customer's row in the document with the header's number
                    // then gets the line amount as its credit.
                    foreach (var item in ListProduceHeader)
                    {
                        var Accountdoc = ListAccountdoc.Where(w => w.AccountingDocument_Number == item.ProduceDocHeader_CodeDocManually).FirstOrDefault();
                        var ListDetailProduce = item.ProduceDocDetails.Where(w => w.ProduceDocDetail_TypeContent == 2).ToList();
                        // The block runs only when a header has more than one TypeContent 2 line,
                        // so a header with exactly one such line is left unchanged.
                        if (ListDetailProduce.Count > 1)
                        {
                            foreach (var itemdt in ListDetailProduce)
                            {
                                if (Accountdoc != null)
                                {
                                    var Customer = ListCustomer.Where(w => w.Customer_CustomerCode == itemdt.ProduceDocDetail_Code).FirstOrDefault();
                                    if (Customer != null)
                                    {
                                        // Only an existing row coded with the customer's
                                        // Customer_Coding is updated. No row is created when it is
                                        // missing, and the debit side is not touched.
                                        var AccountdocDetail = Accountdoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == Customer.Customer_Coding).FirstOrDefault();
                                        if (AccountdocDetail != null)
                                        {
                                            AccountdocDetail.AccountingDocDetail_CreditorAmount = itemdt.ProduceDocDetail_Amount;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    Contaxt.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Recomputes the unit fee of every invoice detail line, with no recycle filter, from its
        /// stored totals: (TotalAmount + DiscountAmount1 + DiscountAmount12 − DuesAmount −
        /// TaxAmount) / Count. Null discounts, dues and tax count as 0. For example, TotalAmount
        /// 1100, no discounts, dues 30, tax 70 and Count 4 give (1100 − 100) / 4 = 250.
        /// </summary>
        public bool synchronizeFactorfee()
        {
            bool ret = false;
            try
            {
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                { 
                    List<FactorDetail> listDet = Contaxt.FactorDetails.ToList();
                    foreach(var item in listDet)
                    {
                        // Only lines with Count above zero are recomputed, so the division never
                        // has a zero divisor. Other lines keep their stored fee.
                        if (item.FactorDetail_Count > 0)
                        { 
                            item.FactorDetail_FeeAmount = ((item.FactorDetail_TotalAmount + ((item.FactorDetail_DiscountAmount1 == null ? 0 : item.FactorDetail_DiscountAmount1) + (item.FactorDetail_DiscountAmount12 == null ? 0 : item.FactorDetail_DiscountAmount12))) - ((item.FactorDetail_DuesAmount == null ? 0 : item.FactorDetail_DuesAmount) + (item.FactorDetail_TaxAmount == null ? 0 : item.FactorDetail_TaxAmount)))/item.FactorDetail_Count;
                        }
                    }
                    // One SubmitChanges saves all recomputed fees together.
                    Contaxt.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the accounting detail rows of each non-recycled invoice with ReferID 1, 2, 31
        /// or 32 from scratch. The linked document's rows are deleted and replaced by up to four
        /// rows: a dues row and a tax row when those sums are positive, a customer row for the
        /// invoice total, and a row on the configured account for the total net of tax and dues.
        /// The tax and dues sums are also stored back on the invoice. For example, a sale (ReferID
        /// 2) with total 1000, tax 90 and dues 10 gets a customer debit of 1000 against credits of
        /// 10, 90 and 900 on the dues, VAT and sale accounts.
        /// </summary>
        public bool FactorDocumentDetailSaveAgain()
        {
            int ExchangeCurrencyPrice = 1;
            bool ret = false;
            try
            {
                DocumentEngin1 docEngine = new DocumentEngin1();
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // The ReferID filter matches the four branches below, which pair 1 with the
                    // Buy code, 2 with Sell, 31 with ReturnBuy and 32 with ReturnSell.
                    List<AccountingDataContext.Factor> Listinvoice = Contaxt.Factors.Where(w => (w.Factor_ReferID == 1 || w.Factor_ReferID == 2  || w.Factor_ReferID == 31 || w.Factor_ReferID == 32) && (w.Factor_Recycle == null || w.Factor_Recycle == false)).ToList();

                    foreach (Factor factor in Listinvoice)
                    {
                        // The document is fetched by the invoice's Factor_AccountDocID, with one
                        // query per invoice.
                        var Accdocument = Contaxt.AccountingDocuments.Where(w => w.AccountingDocument_ID == factor.Factor_AccountDocID).FirstOrDefault();

                        List<AccountingDataContext.AccountingDocDetail> Listdoc = Accdocument.AccountingDocDetails.ToList();
                        // The old rows are only marked for deletion here. They are removed, and
                        // the new rows inserted, by the single SubmitChanges after the loop.
                        Contaxt.AccountingDocDetails.DeleteAllOnSubmit(Listdoc);

                        List<AccountingDataContext.FactorDetail> Listfactordetail = factor.FactorDetails.ToList();

                        // Null dues and tax fields count as 0, so both sums are plain decimals and
                        // never null.
                        decimal amount_Duse = Listfactordetail.Sum(w => w.FactorDetail_DuesAmount == null ? 0 : (decimal)w.FactorDetail_DuesAmount);
                        decimal amount_tax = Listfactordetail.Sum(w => w.FactorDetail_TaxAmount == null ? 0 : (decimal)w.FactorDetail_TaxAmount);

                        
                        long? CustomerCoding = Contaxt.Customers.Where(w => w.Customer_ID == factor.Factor_CustomerID).FirstOrDefault().Customer_Coding;
                        #region دخیره جمع عوارض و مالیات در فاکتور
                        // These totals are stored before the net row is built because the net
                        // amount reads Factor_TotalTax and Factor_TotalDues back from the invoice.
                        // Moving this step after that code would use the previously stored totals.
                        factor.Factor_TotalDues = amount_Duse;
                        factor.Factor_TotalTax = amount_tax;
                        #endregion


                        #region درج در سند حسابداری عوارض و مالیات 

                        string DescriptDoc = "";
                        // A dues row is written only for a positive sum.
                        if (amount_Duse > 0)
                        {

                            // The account code is read inside the check, so it is looked up only
                            // for invoices that have dues.
                            var CodeConfigCulation = docEngine.GetPrimaryCode(DocumentEngin1.PrimaryCode.dues, Contaxt);//شماره حساب کل برای مالیات و عوراض پیکر بندی شده است

                            AccountingDataContext.AccountingDocDetail rowdocumentCulationDeb = new AccountingDataContext.AccountingDocDetail()
                            {
                                AccountingDocument = Accdocument,
                                AccountingDocDetail_Coding = CodeConfigCulation,
                                AccountingDocDetail_Count = 1,
                                AccountingDocDetail_CurrencyID = 1,
                                AccountingDocDetail_CurrencyPrice = ExchangeCurrencyPrice,
                                AccountingDocDetail_floatCodeID = null
                            };

                           

                            // ReferID 1 and 32 put dues on the debit side, and 2 and 31 on the
                            // credit side. This matches the tax row and is opposite to the
                            // customer row.
                            if (factor.Factor_ReferID == 1)
                            {
                                DescriptDoc = "خريد فاکتور شماره " + factor.Factor_FactorNum;
                                rowdocumentCulationDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentCulationDeb.AccountingDocDetail_DebtorAmount = amount_Duse;
                                rowdocumentCulationDeb.AccountingDocDetail_CreditorAmount = null;
                            }
                            else if (factor.Factor_ReferID == 2)
                            {
                                DescriptDoc = "فروش فاکتور شماره " + factor.Factor_FactorNum;
                                rowdocumentCulationDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentCulationDeb.AccountingDocDetail_DebtorAmount = null;
                                rowdocumentCulationDeb.AccountingDocDetail_CreditorAmount = amount_Duse;

                            }
                            else if (factor.Factor_ReferID == 31)
                            {
                                DescriptDoc = "برگشت از خرید شماره " + factor.Factor_FactorNum;
                                rowdocumentCulationDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentCulationDeb.AccountingDocDetail_DebtorAmount = null;
                                rowdocumentCulationDeb.AccountingDocDetail_CreditorAmount = amount_Duse;

                            }
                            else if (factor.Factor_ReferID == 32)
                            {
                                DescriptDoc = "برگشت از فروش شماره " + factor.Factor_FactorNum;
                                rowdocumentCulationDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentCulationDeb.AccountingDocDetail_DebtorAmount = amount_Duse;
                                rowdocumentCulationDeb.AccountingDocDetail_CreditorAmount = null;
                            }
                            // Queued for insert; it belongs to Accdocument through the
                            // AccountingDocument reference set in the initializer.
                            Contaxt.AccountingDocDetails.InsertOnSubmit(rowdocumentCulationDeb);
                        }
                        if (amount_tax > 0)
                        {
                            // The tax row uses the VAT code and follows the same side rule as the
                            // dues row.
                            var CodeConfigTax = docEngine.GetPrimaryCode(DocumentEngin1.PrimaryCode.VAT, Contaxt);//شماره حساب کل برای مالیات و عوراض پیکر بندی شده است

                            AccountingDataContext.AccountingDocDetail rowdocumentTaxDeb = new AccountingDataContext.AccountingDocDetail()
                            {
                                AccountingDocument = Accdocument,
                                AccountingDocDetail_Coding = CodeConfigTax,
                                AccountingDocDetail_Count = 1,
                                AccountingDocDetail_CurrencyID = 1,
                                AccountingDocDetail_CurrencyPrice = ExchangeCurrencyPrice,
                                AccountingDocDetail_floatCodeID = null
                            };

                            if (factor.Factor_ReferID == 1)
                            {
                                DescriptDoc = "خريد فاکتور شماره " + factor.Factor_FactorNum;
                                rowdocumentTaxDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentTaxDeb.AccountingDocDetail_DebtorAmount = amount_tax;
                                rowdocumentTaxDeb.AccountingDocDetail_CreditorAmount = null;
                            }
                            else if (factor.Factor_ReferID == 2)
                            {
                                DescriptDoc = "فروش فاکتور شماره " + factor.Factor_FactorNum;
                                rowdocumentTaxDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentTaxDeb.AccountingDocDetail_DebtorAmount = null;
                                rowdocumentTaxDeb.AccountingDocDetail_CreditorAmount = amount_tax;

                            }
                            else if (factor.Factor_ReferID == 31)
                            {
                                DescriptDoc = "برگشت از خرید شماره " + factor.Factor_FactorNum;
                                rowdocumentTaxDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentTaxDeb.AccountingDocDetail_DebtorAmount = null;
                                rowdocumentTaxDeb.AccountingDocDetail_CreditorAmount = amount_tax;
                            }
                            else if (factor.Factor_ReferID == 32)
                            {
                                DescriptDoc = "برگشت از فروش شماره " + factor.Factor_FactorNum;
                                rowdocumentTaxDeb.AccountingDocDetail_Description = DescriptDoc;
                                rowdocumentTaxDeb.AccountingDocDetail_DebtorAmount = amount_tax;
                                rowdocumentTaxDeb.AccountingDocDetail_CreditorAmount = null;
                            }
                            Contaxt.AccountingDocDetails.InsertOnSubmit(rowdocumentTaxDeb);
                        }

                        // The customer row holds the full Factor_TotalAmount, on the credit side
                        // for ReferID 1 and 32 and the debit side for 2 and 31. Its code was
                        // fetched above by the invoice's Factor_CustomerID.
                        AccountingDataContext.AccountingDocDetail rowdocumentDeb = new AccountingDataContext.AccountingDocDetail()
                        {
                            AccountingDocument = Accdocument,
                            AccountingDocDetail_Coding = CustomerCoding,
                            AccountingDocDetail_Count = 1,
                            AccountingDocDetail_CurrencyID = 1,
                            AccountingDocDetail_CurrencyPrice = ExchangeCurrencyPrice,
                            AccountingDocDetail_floatCodeID = null
                        };

                        if (factor.Factor_ReferID == 1)
                        {
                            DescriptDoc = "خريد فاکتور شماره " + factor.Factor_FactorNum;
                            rowdocumentDeb.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentDeb.AccountingDocDetail_DebtorAmount = null;
                            rowdocumentDeb.AccountingDocDetail_CreditorAmount = factor.Factor_TotalAmount;
                        }
                        else if (factor.Factor_ReferID == 2)
                        {
                            DescriptDoc = "فروش فاکتور شماره " + factor.Factor_FactorNum;
                            rowdocumentDeb.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentDeb.AccountingDocDetail_DebtorAmount = factor.Factor_TotalAmount;
                            rowdocumentDeb.AccountingDocDetail_CreditorAmount = null;

                        }
                        else if (factor.Factor_ReferID == 31)
                        {
                            DescriptDoc = "برگشت از خرید شماره " + factor.Factor_FactorNum;
                            rowdocumentDeb.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentDeb.AccountingDocDetail_DebtorAmount = factor.Factor_TotalAmount;
                            rowdocumentDeb.AccountingDocDetail_CreditorAmount = null;
                        }
                        else if (factor.Factor_ReferID == 32)
                        {
                            DescriptDoc = "برگشت از فروش شماره " + factor.Factor_FactorNum;
                            rowdocumentDeb.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentDeb.AccountingDocDetail_DebtorAmount = null;
                            rowdocumentDeb.AccountingDocDetail_CreditorAmount = factor.Factor_TotalAmount;
                        }

                        Contaxt.AccountingDocDetails.InsertOnSubmit(rowdocumentDeb);

                        // The last row carries the total minus the stored tax and dues, on the
                        // side opposite the customer row. It is coded with the account configured
                        // for the invoice kind, and its Coding is set only inside the branches.
                        // For a purchase of 1000 with tax 90 and dues 10, this is a 900 debit on
                        // the Buy account.
                        AccountingDataContext.AccountingDocDetail rowdocumentCrd = new AccountingDataContext.AccountingDocDetail()
                        {
                            AccountingDocument = Accdocument,
                            AccountingDocDetail_Count = 1,
                            AccountingDocDetail_CurrencyID = 1,
                            AccountingDocDetail_CurrencyPrice = ExchangeCurrencyPrice,
                            AccountingDocDetail_floatCodeID = null
                        };
                        if (factor.Factor_ReferID == 1)
                        {
                            var CodeConfigSell = docEngine.GetPrimaryCode(DocumentEngin1.PrimaryCode.Buy, Contaxt);//شماره حساب کل برای فروش پیکر بندی شده است
                            DescriptDoc = "خريد فاکتور شماره " + factor.Factor_FactorNum;
                            rowdocumentCrd.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentCrd.AccountingDocDetail_DebtorAmount = factor.Factor_TotalAmount - ((factor.Factor_TotalTax == null ? 0 : (decimal)factor.Factor_TotalTax) + (factor.Factor_TotalDues == null ? 0 : (decimal)factor.Factor_TotalDues));
                            rowdocumentCrd.AccountingDocDetail_CreditorAmount = null;
                            rowdocumentCrd.AccountingDocDetail_Coding = CodeConfigSell;

                        }
                        else if (factor.Factor_ReferID == 2)
                        {
                            var CodeConfigSell = docEngine.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, Contaxt);//شماره حساب کل برای فروش پیکر بندی شده است
                            DescriptDoc = "فروش فاکتور شماره " + factor.Factor_FactorNum;
                            rowdocumentCrd.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentCrd.AccountingDocDetail_DebtorAmount = null;
                            rowdocumentCrd.AccountingDocDetail_CreditorAmount = factor.Factor_TotalAmount - ((factor.Factor_TotalTax == null ? 0 : (decimal)factor.Factor_TotalTax) + (factor.Factor_TotalDues == null ? 0 : (decimal)factor.Factor_TotalDues));
                            rowdocumentCrd.AccountingDocDetail_Coding = CodeConfigSell;

                        }
                        else if (factor.Factor_ReferID == 31)
                        {
                            var CodeConfigSell = docEngine.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnBuy, Contaxt);//شماره حساب کل برای فروش پیکر بندی شده است
                            DescriptDoc = "برگشت از خرید شماره " + factor.Factor_FactorNum;
                            rowdocumentCrd.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentCrd.AccountingDocDetail_DebtorAmount = null;
                            rowdocumentCrd.AccountingDocDetail_CreditorAmount = factor.Factor_TotalAmount - ((factor.Factor_TotalTax == null ? 0 : (decimal)factor.Factor_TotalTax) + (factor.Factor_TotalDues == null ? 0 : (decimal)factor.Factor_TotalDues));
                            rowdocumentCrd.AccountingDocDetail_Coding = CodeConfigSell;

                        }
                        else if (factor.Factor_ReferID == 32)
                        {
                            var CodeConfigSell = docEngine.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnSell, Contaxt);//شماره حساب کل برای فروش پیکر بندی شده است
                            DescriptDoc = "برگشت از فروش شماره " + factor.Factor_FactorNum;
                            rowdocumentCrd.AccountingDocDetail_Description = DescriptDoc;
                            rowdocumentCrd.AccountingDocDetail_DebtorAmount = factor.Factor_TotalAmount - ((factor.Factor_TotalTax == null ? 0 : (decimal)factor.Factor_TotalTax) + (factor.Factor_TotalDues == null ? 0 : (decimal)factor.Factor_TotalDues));
                            rowdocumentCrd.AccountingDocDetail_CreditorAmount = null;
                            rowdocumentCrd.AccountingDocDetail_Coding = CodeConfigSell;

                        }
                        Contaxt.AccountingDocDetails.InsertOnSubmit(rowdocumentCrd);
                        #endregion
                    }
                    // A single SubmitChanges writes all deletions, inserts and invoice totals. An
                    // exception before it leaves the database unchanged for every invoice.
                    Contaxt.SubmitChanges();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Fills ProductOrCustomerID on production detail rows and production document detail rows
        /// by looking up each row's Code. Types 1 and 3 take the Product_ID of the first
        /// non-recycled product with that Product_Code, and type 2 takes the Customer_ID of the
        /// first non-recycled customer with that Customer_CustomerCode. Rows of any other type are
        /// left as they were. When nothing matches, FirstOrDefault writes the default value of the
        /// ID type, replacing any earlier ID. synchronizeStorCountProduce passes
        /// ProduceDocDetail_ProductOrCustomerID to UpdateStoreProduct, so that pass reads the IDs
        /// set here.
        /// </summary>
        public bool synchronizeIDCustomerProduct()
        {
            bool ret = false;
            try
            {
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // All four lists are loaded into memory once, so every lookup below is an
                    // in-memory scan rather than a query.
                    List<Customer> ListCustomer = Contaxt.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                    List<Product> ListProduct = Contaxt.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
                    List<ProduceDetail> ListProduceDeatilHeader = Contaxt.ProduceDetails.Where(w => w.ProduceDetail_Recycle == false || w.ProduceDetail_Recycle == null).ToList();
                    List<ProduceDocDetail> ListProductDocDetail = Contaxt.ProduceDocDetails.Where(w=>w.ProduceDocDetail_Recycle == false || w.ProduceDocDetail_Recycle == null).ToList();
                    foreach (var item in ListProduceDeatilHeader)
                    {
                        if (item.ProduceDetail_Type == 1 || item.ProduceDetail_Type==3)
                        {
                            item.ProduceDetail_ProductOrCustomerID = ListProduct.Where(w => w.Product_Code == item.ProduceDetail_Code).Select(w => w.Product_ID).FirstOrDefault();
                        }
                        else if (item.ProduceDetail_Type == 2)
                        {
                            item.ProduceDetail_ProductOrCustomerID = ListCustomer.Where(w => w.Customer_CustomerCode == item.ProduceDetail_Code).Select(w => w.Customer_ID).FirstOrDefault();
                        }
                    }
                    foreach (var item in ListProductDocDetail)
                    {
                        if (item.ProduceDocDetail_TypeContent == 1 || item.ProduceDocDetail_TypeContent==3)
                        {
                            item.ProduceDocDetail_ProductOrCustomerID = ListProduct.Where(w => w.Product_Code == item.ProduceDocDetail_Code).Select(w => w.Product_ID).FirstOrDefault();
                        }
                        else if (item.ProduceDocDetail_TypeContent == 2)
                        {
                            item.ProduceDocDetail_ProductOrCustomerID = ListCustomer.Where(w => w.Customer_CustomerCode == item.ProduceDocDetail_Code).Select(w => w.Customer_ID).FirstOrDefault();
                        }
                    }
                    // Both kinds of detail rows are saved in one SubmitChanges.
                    Contaxt.SubmitChanges();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }



        /// <summary>
        /// Replays the quantities of production document details into stock through
        /// InsertEditFactor.UpdateStoreProduct, one call per detail line whose TypeContent is not
        /// 2. Before each call, the line's attribute values are turned into
        /// csDynamicAttributeProduct entries that pair an attribute ID with a value ID.
        /// </summary>
        public bool synchronizeStorCountProduce()
        {
            bool ret = false;
            try
            {
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<ProduceDocHeader> ListProduceHeader= Contaxt.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == null || w.ProduceDocHeader_Recycle == false).ToList();
                    foreach (var item in ListProduceHeader)
                    {
                        // A null TypeContent counts as not 2, so such lines are included. The
                        // block then runs only for headers with more than one included line, so a
                        // header with a single such line is not replayed.
                        var ListDetailProduce = item.ProduceDocDetails.Where(w => w.ProduceDocDetail_TypeContent != 2 || w.ProduceDocDetail_TypeContent == null).ToList();
                        if (ListDetailProduce.Count > 1)
                        {
                            foreach (var itemdt in ListDetailProduce)
                            {
                                // A new attribute list is built for each line, so attributes never
                                // carry over from one line to the next.
                                List<csDynamicAttributeProduct> listcsDynamicAttributeProduct = new List<csDynamicAttributeProduct>();
                                foreach (var itematt in itemdt.ProduceDocDetailAttributes)
                                {
                                    // Each attribute value is looked up with its own query. A null
                                    // AttributeVlue_Attribute_ID becomes attribute ID 0.
                                    var Attribweres = Contaxt.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.ProduceDocDetailAttribute_AttributeValueID).FirstOrDefault();
                                    csDynamicAttributeProduct csAttribweres = new csDynamicAttributeProduct();
                                    csAttribweres.AttributeID = Attribweres.AttributeVlue_Attribute_ID ?? 0;
                                    csAttribweres.AttributeVauleID = itematt.ProduceDocDetailAttribute_AttributeValueID;
                                    listcsDynamicAttributeProduct.Add(csAttribweres);
                                }

                                // The boolean passed is true only for TypeContent 1; every other
                                // included type, including 3 and null, passes false. The user ID
                                // comes from SharedClassStatic.USID and the time from
                                // DateTime.Now, so each run records the time it was run.
                                new InsertEditFactor().UpdateStoreProduct(Contaxt, (itemdt.ProduceDocDetail_TypeContent == 1 ? true : false), itemdt.ProduceDocDetail_ProductOrCustomerID,
                                                                                   itemdt.ProduceDocDetail_StoreId, itemdt.ProduceDocDetail_QTY, SharedClassStatic.USID, DateTime.Now, listcsDynamicAttributeProduct);

                            }

                        }

                    }
                    // The same Contaxt is passed to UpdateStoreProduct, so whatever that call
                    // changes through the context is saved by this single SubmitChanges.
                    Contaxt.SubmitChanges();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }



        /// <summary>
        /// Gives each payroll loan's accounting document the loan's ID as its document number. The
        /// candidate rows are detail rows that meet three conditions: they are coded with the
        /// borrower's Customer_Coding, their credit equals the loan amount, and they sit in a
        /// non-recycled document with ReferID 57. The number is written only when exactly one such
        /// row exists, so zero or several matches leave the document unchanged.
        /// </summary>
        public  bool UpdtaLoanPayRoll()
        {
            bool ret = false;
            try
            {
                using (var Contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    
                    // All loans are processed, with no recycle filter. The customer and detail
                    // lookups are separate queries for each loan.
                    List<PayRollLoan> ListPayrollloans = Contaxt.PayRollLoans.ToList();
                    foreach(var item in ListPayrollloans)
                    {

                        
                            var customer= Contaxt.Customers.Where(w => w.Customer_ID == item.LOAN_CustomerId).FirstOrDefault();
                            // The loan amount is turned into a decimal through its string form and
                            // compared for exact equality with the stored credit amount.
                            var accountDoc = Contaxt.AccountingDocDetails.Where(p => p.AccountingDocDetail_Coding == customer.Customer_Coding
                                                                                && decimal.Parse(item.LOAN_LAMOUNT.ToString()) == p.AccountingDocDetail_CreditorAmount
                                                                                && (p.AccountingDocument.AccountingDocument_Recycle == null || p.AccountingDocument.AccountingDocument_Recycle == false)
                                                                                && p.AccountingDocument.AccountingDocument_ReferID == 57).ToList();
                        if (accountDoc.Count == 1)
                        {
                            // The number is written on the document that owns the matching row,
                            // not on the row itself.
                            accountDoc.FirstOrDefault().AccountingDocument.AccountingDocument_Number = item.ID;
                        }
                    }

                    // All renumbered documents are saved together.
                    Contaxt.SubmitChanges();


                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }




        public bool UpdateAllRecievePayment()
        {
            bool ret = false;
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }


    }
}
