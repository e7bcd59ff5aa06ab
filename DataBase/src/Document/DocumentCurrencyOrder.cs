/*
 * Posts vouchers for currency orders, order costs and currency purchases through DocumentEngin1,
 * and moves order documents to the recycle bin. Each insert method puts debit rows in Row1 and
 * credit rows in Row2, then passes both to doc.Insert with a refer code and the source record's
 * ID. It returns Insert's result, or 0 when the amount is not positive or an exception was logged
 * by ClassExceptions. DeleteDocument only changes tracked entities and does not call
 * SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DocumentEngine;


namespace DataBase.Document
{

    public class DocumentCurrencyOrder
    {
        /// <summary>
        /// Posting engine shared by all methods here; it also resolves the primary accounts' coding
        /// IDs.
        /// </summary>
        private readonly DocumentEngin1 doc = new DocumentEngin1();


        public decimal InsertCurrencyOrders(AccountingDataContextDataContext DbCon, AccountingDocument Documenta, int CurrencyOrderID, DateTime OrderDate, string Description, long CustomerCoding, decimal TotalAmount, decimal TotalDiscount, decimal TotalTax, decimal TotalDues, int CurrencyID, decimal CurrencyPrice, string FishID, out int idDocument, int? EditID = null, decimal? DocumentNumber = null)
        {
            decimal returne = 0;
            idDocument = 0;
            try
            {
                // Row1 holds debit rows and Row2 holds credit rows for the order voucher.
                var Row1 = new List<RowDoc>();
                var Row2 = new List<RowDoc>();
                string description = string.Format("سفارش ارزی شماره {0}", FishID);
                // A non-positive total posts nothing, leaving the return value and idDocument at
                // 0.
                if (TotalAmount > 0)
                {
                    var rw1 = new RowDoc
                        {
                            CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.OrderCurrencys, DbCon),
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            DebtorAmount = TotalAmount,
                            Description = description,
                        };
                    Row1.Add(rw1);

                    // The customer is credited net of discount and gross of dues and tax, so the
                    // two sides balance. For example, amount 1000, discount 100, dues 50 and tax
                    // 90 give a customer credit of 1040 plus a discount credit of 100, which is
                    // 1140. The debits are 1000 + 50 + 90, also 1140.
                    var rw3 = new RowDoc
                        {
                            CodingID = CustomerCoding,
                            CreditorAmount = TotalAmount - TotalDiscount + TotalDues + TotalTax,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            Description = description,
                        };
                    Row2.Add(rw3);
                    // Discount, dues and tax rows are added only when positive, so a zero charge
                    // leaves no empty line on the voucher.
                    if (TotalDiscount > 0)
                    {
                        var rw5 = new RowDoc
                            {
                                CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Discount, DbCon),
                                CreditorAmount = TotalDiscount,
                                CurrencyID = CurrencyID,
                                Currencyfee = CurrencyPrice,
                                Description = description,
                            };
                        Row2.Add(rw5);
                    }
                    if (TotalDues > 0)
                    {
                        var rw6 = new RowDoc
                            {
                                CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Duty, DbCon),
                                DebtorAmount = TotalDues,
                                CurrencyID = CurrencyID,
                                Currencyfee = CurrencyPrice,
                                Description = description,
                            };
                        Row1.Add(rw6);
                    }

                    if (TotalTax > 0)
                    {
                        var rw7 = new RowDoc
                            {
                                CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Tax, DbCon),
                                DebtorAmount = TotalTax,
                                CurrencyID = CurrencyID,
                                Currencyfee = CurrencyPrice,
                                Description = description,
                            };
                        Row1.Add(rw7);
                    }

                    // Refer 51 and the order ID tie the voucher to its order. The Description
                    // parameter becomes the header text, while the rows keep the order-number
                    // text. Passing EditID and DocumentNumber lets Insert handle an edit of an
                    // existing voucher.
                    returne = doc.Insert(Documenta, Row1, Row2, 51, CurrencyOrderID, DocumentNumber, OrderDate, DateTime.Now, Description, out idDocument, EditID, DbCon: DbCon);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return returne;
        }

        /// <summary>
        /// فاکتورهای مربوط به سفارشهای ارزی حذف می شوند
        /// </summary>
        public bool DeleteDocument(AccountingDataContextDataContext DbCon, int DocumentID)
        {
            bool Resulted;

            try
            {
                // The document is matched on AccountingDocument_IDCode, not on its primary key.
                // Its detail lines are then fetched by the primary key.
                AccountingDocument Documentff = DbCon.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_IDCode == DocumentID);
                if (Documentff != null)
                {
                    // The detail lines are loaded before the flags are set, so their coding
                    // balances can be reversed below.
                    var lstDoDetails = DbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == Documentff.AccountingDocument_ID).ToList();
                    Documentff.AccountingDocument_Recycle = true;
                    Documentff.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                    Documentff.AccountingDocument_RecycleDateSet = DateTime.Now;
                    foreach (AccountingDocDetail item in lstDoDetails)
                    {
                        // Only a non-recycled coding is adjusted; a detail whose coding is not
                        // found is skipped.
                        Coding coding = DbCon.Codings.FirstOrDefault(w => w.Coding_Coding == item.AccountingDocDetail_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null));
                        if (coding != null)
                        {
                            // A debit line is undone by subtracting it from Coding_Remained, for
                            // example 500 - 200 = 300. A credit line, which counts only when the
                            // debit is null or zero, is undone by adding it back.
                            if (item.AccountingDocDetail_DebtorAmount != null && item.AccountingDocDetail_DebtorAmount != 0)
                                coding.Coding_Remained = coding.Coding_Remained - (item.AccountingDocDetail_DebtorAmount ?? 0);
                            else if (item.AccountingDocDetail_CreditorAmount != null)
                                coding.Coding_Remained = coding.Coding_Remained + (item.AccountingDocDetail_CreditorAmount ?? 0);
                        }

                    }
                    Resulted = true;
                }
                else
                {
                    // False means no document has that IDCode; false is also returned after a
                    // logged exception.
                    Resulted = false;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                Resulted = false;
            }


            return Resulted;
        }

        /// <summary>
        /// هزینه های خرید ارزی درج می شوند
        /// </summary>
        public decimal InsertCostCurrency(AccountingDataContextDataContext DbCon, AccountingDocument Documenta, int CostCurrencyId, DateTime DateCostCurrency, long? CustomerCoding, long CurrencyCostCoding, int CurrencyID, decimal CurrencyPrice, decimal CostPrice, string _Description, string FishIDOrder, out int idDocument, int? EditID = null, decimal? IDCodeDocument = null)
        {
            decimal returne = 0;
            idDocument = 0;
            try
            {
                var Row1 = new List<RowDoc>();
                var Row2 = new List<RowDoc>();
                // The rows carry the order-number text, while _Description becomes the voucher
                // header.
                var description = "هزینه سفارش ارزی شماره " + FishIDOrder;
                // A non-positive cost posts nothing and returns 0.
                if (CostPrice > 0)
                {
                    var rw1 = new RowDoc
                                  {
                                      CodingID = CurrencyCostCoding,
                                      CurrencyID = CurrencyID,
                                      Currencyfee = CurrencyPrice,
                                      DebtorAmount = CostPrice,
                                      Description = description,
                                  };
                    Row1.Add(rw1);

                    // The credited CustomerCoding may be null, and the row is still built with it.
                    var rw2 = new RowDoc
                                  {
                                      CodingID = CustomerCoding,
                                      CreditorAmount = CostPrice,
                                      CurrencyID = CurrencyID,
                                      Currencyfee = CurrencyPrice,
                                      Description = description,
                                  };
                    Row2.Add(rw2);
                    // Refer 52 marks cost vouchers; CostCurrencyId ties the voucher to its cost
                    // record.
                    returne = doc.Insert(Documenta, Row1, Row2, 52, CostCurrencyId, IDCodeDocument, DateCostCurrency, DateTime.Now, _Description, out idDocument, EditID, DbCon: DbCon);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return returne;
        }

        /// <summary>
        /// برای خرید ارزی یک سند صادر می گردد
        /// </summary>
        public decimal InsertCurrencyBuy(AccountingDataContextDataContext DbCon, AccountingDocument Documenta, int FactorID, DateTime DateFactor, string _Description, decimal TotalCurrencyPrice, decimal FactorNumber, List<csCostCurrencyBuy> lstCost, out int idDocument)
        {
            decimal returne = 0;
            idDocument = 0;
            try
            {
                var Row1 = new List<RowDoc>();
                var Row2 = new List<RowDoc>();
                // The "#.##" format drops trailing zeros, so 12.50 prints as 12.5.
                string description = "خرید ارزی شماره " + FactorNumber.ToString("#.##");

                // Every row in this voucher uses currency 1 with rate 1, so each foreign cost is
                // converted by its own CurrencyPrice before posting.
                if (TotalCurrencyPrice > 0)
                {
                    var rw1 = new RowDoc
                                  {
                                      CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Currencypurchase, DbCon),
                                      CurrencyID = (1),
                                      Currencyfee = (1),
                                      DebtorAmount = TotalCurrencyPrice,
                                      Description = description,
                                  };
                    Row1.Add(rw1);

                    // The order-currency account gets what is left after the converted costs. For
                    // example, total 2000 with costs 100 at rate 3 and 50 at rate 2 gives 2000 -
                    // 400 = 1600. A null lstCost makes Sum throw; the exception is caught and
                    // logged, and 0 is returned.
                    var rw2 = new RowDoc
                                  {
                                      CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.OrderCurrencys, DbCon),
                                      CurrencyID = (1),
                                      Currencyfee = (1),
                                      CreditorAmount = TotalCurrencyPrice - lstCost.Sum(s => (s.CostPrice * s.CurrencyPrice)),
                                      Description = description,
                                  };
                    Row2.Add(rw2);

                    // Each cost is credited at its CostPrice converted by its own rate, so the
                    // voucher balances, e.g. 950 + 10 × 5 = 1000 against 1000 when the rate is 5.
                    foreach (var item in lstCost)
                    {
                        var rw3 = new RowDoc
                        {
                            CodingID = item.CostCoding, 
                            CreditorAmount = item.CostPrice * item.CurrencyPrice, 
                            CurrencyID = (1), 
                            Currencyfee = (1),
                            Description = description
                        };
                        Row2.Add(rw3);
                    }



                    // The voucher is posted with refer 51, the factor ID, no document number and
                    // no edit ID, and 1 in the document-type position.
                    returne = doc.Insert(Documenta, Row1, Row2, 51, FactorID, null, DateFactor, DateTime.Now, _Description, out idDocument, null, 1, DbCon);

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return returne;
        }
    }
}
