/*
 * Records the discount cards applied to an invoice and posts one accounting document for each
 * card. Insert_UsedDiscountCard saves a usage row per card, then calls insertDocumentDiscountCard
 * with the same data context to build a balanced two-row document through DocumentEngin1.Insert.
 * The resulting document ID is written back onto the usage row. VisitorKala and csCostCurrencyBuy
 * are plain property holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Windows.Threading;
using System.ComponentModel;
using System.Windows;
using System.Data.Linq;
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using SharedDLL.DocumentEngine;
using Intek.PcPosLibrary;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using SharedDLL.Properties;
using System.Data;
using System.Net.Mail;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Holds a coding ID, an amount, a percent and a product name.
    /// </summary>
    public class VisitorKala
    {
        public long CodingIDVisitor { get; set; }
        public decimal AmountVisitor { get; set; }
        public double PercentVisitor { get; set; }
        public string ProductName { get; set; }
    }

    /// <summary>
    /// Pairs a cost coding and price with a currency ID and currency price.
    /// </summary>
    public class csCostCurrencyBuy
    {
        public long CostCoding { get; set; }
        public decimal CostPrice { get; set; }
        public int CurrencyID { get; set; }
        public decimal CurrencyPrice { get; set; }
    }

    public class DocumentEngineDiscountCard
    {
        #region ساتد کارتهای تخفیف
        /// <summary>
        /// Returns true once every card is stored, including for an empty list. Any exception is
        /// logged and gives false, but cards already submitted stay saved, because each
        /// SubmitChanges commits on its own.
        /// </summary>
        public bool Insert_UsedDiscountCard(List<csDiscountCard> discountCards, int customer_ID, DateTime? date, int factorID)
        {
            long Discount = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    // The debit-side account coding comes from config row 18; a null coding
                    // becomes 0.
                    long? discountCoding = dbCon.CodeConfigs.FirstOrDefault(p => p.CodeConfig_ID == 18).CodeConfig_Coding;
                    Discount = discountCoding.HasValue ? discountCoding.GetValueOrDefault() : 0;
                    List<DiscountCardUsed> items = new List<DiscountCardUsed>();
                    foreach (var item in discountCards)
                    {
                        DiscountCardUsed discountCard = new DiscountCardUsed();
                        discountCard.DiscountCardUsed_CustomerID = customer_ID;
                        discountCard.DiscountCardUsed_Date = date;
                        discountCard.DiscountCardUsed_DiscountCardID = item.CardID;
                        discountCard.DiscountCardUsed_FactorID = factorID;
                        discountCard.DiscountCardUsed_Price = item.Remain;
                        discountCard.DiscountCardUsed_Recycle = false;
                        discountCard.DiscountCardUsed_USID = SharedClassStatic.USID;
                        dbCon.DiscountCardUseds.InsertOnSubmit(discountCard);
                        // This submit lets the database assign DiscountCardUsed_ID, which is
                        // passed on as the document's bill number.
                        dbCon.SubmitChanges();
                        // A null date falls back to the current time for the document date.
                        int documentid = insertDocumentDiscountCard(dbCon, date ?? DateTime.Now, discountCard.DiscountCardUsed_ID, Discount, customer_ID, item.Remain, "بابت کوپن تخفیف " + item.CardNumber);
                        discountCard.DiscountCardUsed_DocumentID = documentid;
                        // The second submit stores the new document ID on the usage row.
                        dbCon.SubmitChanges();
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
                return false;
            }
        }

        private int insertDocumentDiscountCard(AccountingDataContextDataContext dbCon, DateTime _dateDoc, int _discountCardID, long CodingDiscount, int CustomerID, decimal price, string DocDescription)
        {
            // The next document number is one above the highest among documents not marked
            // recycled; with no such documents it is 1, and with a maximum of 41 it is 42.
            decimal IDCode = (dbCon.AccountingDocuments.Where(p => p.AccountingDocument_Recycle == null || p.AccountingDocument_Recycle == false).Max(p => p.AccountingDocument_IDCode) ?? 0) + 1;
            AccountingDocument documentHeaderModel = new AccountingDocument()
            {
                AccountingDocument_DateDoc = _dateDoc,
                AccountingDocument_USID = SharedClassStatic.USID,//این از متغیر ثابت مقدار میگیرد
                AccountingDocument_ReferID = 62,
                AccountingDocument_DateSet = DateTime.Now,
                AccountingDocument_BillNumber = _discountCardID,
                AccountingDocument_IDCode = IDCode
            };
            // The customer's own coding is needed for the credit row.
            Customer customer = dbCon.Customers.FirstOrDefault(p => p.Customer_ID == CustomerID);
            var DebtorList = new List<RowDoc>();
            // One debit row and one credit row for the same card remainder keep the document
            // balanced; a remainder of 50000 gives 50000 on each side.
            DebtorList.Add(new RowDoc() { CodingID = CodingDiscount, DebtorAmount = price, DebtorAmountShow = price, CurrencyID = 1, Currencyfee = price, Description = "بابت کارت تخفیف " });
            var CreditorList = new List<RowDoc>();
            CreditorList.Add(new RowDoc() { CodingID = customer.Customer_Coding, CreditorAmount = price, CreditorAmountShow = price, CurrencyID = 1, Currencyfee = price, Description = "بابت کارت تخفیف " });
            int StatusHeader = 0;

            // Passing dbCon keeps the insert on the caller's context; the StatusHeader out value
            // is returned and used as the document ID.
            new DocumentEngin1().Insert(documentHeaderModel, DebtorList, CreditorList, 62, _discountCardID, IDCode, _dateDoc, DateTime.Now, DocDescription, out StatusHeader, null, 1, dbCon);
            return StatusHeader;
        }
        #endregion

    }
}
