/*
 * Builds a printable summary of one receive/payment record: the constructor loads the record
 * through its own data context, copies its header fields, resolves an accounting document number,
 * then sorts every detail line into cash, bank transfer, discount or cheque lists. The Sum
 * properties total those lists after construction. The same open context is passed to each list
 * entry's constructor and is disposed when the constructor finishes. When no record matches the
 * ID, only idRecive is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using AccountingDataContext;

namespace Report.fld_Report
{
    public class csCreteRecivePrint
    {
        /// <summary>
        /// Holds the constructor argument even when no record is found, and is the key for the
        /// BankOperations lookups below.
        /// </summary>
        public int idRecive { get; set; }
        public decimal FishID { get; set; }
        public string Description { get; set; }
        public int UserID { get; set; }
        public DateTime RecDate { get; set; }
        public DateTime DateSett { get; set; }
        public string VisitorName { get; set; }
        public int customerid { get; set; }
        public int VisitorID { get; set; }
        /// <summary>
        /// AccountingDocument_IDCode of the matched accounting document, or 0 when none matches.
        /// </summary>
        public decimal DocumentNumber { get; set; }
        public decimal ShomareDarkhast { get; set; }

        /// <summary>
        /// Copied from the constructor argument only when the record exists.
        /// </summary>
        public string RasCheck { get; set; }
        /// <summary>
        /// The sums throw if no record was found, since the lists are then null.
        /// </summary>
        public decimal SumCash
        {
            get { return lstCash.Sum(s => s.Mablagh); }
        }
        public decimal SumHavaleBanki
        {
            get { return lstHavaleBank.Sum(s => s.Mablagh); }
        }
        public decimal SumDiscount
        {
            get { return lstDiscount.Sum(s => s.Mablagh); }
        }

        public decimal SumChequ
        {
            get { return lstChequ.Sum(s => s.MablagheChek); }
        }

        /// <summary>
        /// All four lists are created together, only after the record is found.
        /// </summary>
        public List<ListeChek> lstChequ { get; set; }
        public List<ListeNaghdi> lstCash { get; set; }
        public List<ListeHavale> lstHavaleBank { get; set; }
        public List<ListeTakhfif> lstDiscount { get; set; }


        /// <summary>
        /// Errors are passed to the caller; a missing record leaves an object with unset lists.
        /// </summary>
        public csCreteRecivePrint(int RecivePayID, string _RasCheque)
        {
            try
            {
                using (AccountingDataContextDataContext dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // Set before the lookup so the bank operation queries below can filter on it.
                    idRecive = RecivePayID;
                    List<int> bankdoc = new List<int>();
                    RecivePayment recivePay
                         = dbContext.RecivePayments.Where(w => w.RecivePayment_ID == RecivePayID).FirstOrDefault();
                    if (recivePay != null)
                    {
                        RasCheck = _RasCheque;
                        FishID = recivePay.RecivePayment_FishID ?? 0;
                        Description = recivePay.RecivePayment_Description;
                        UserID = recivePay.RecivePayment_USID ?? 0;
                        // Missing dates fall back to the time of construction, so two prints of
                        // the same record can show different dates.
                        RecDate = recivePay.RecivePayment_Date ?? DateTime.Now;
                        DateSett = recivePay.RecivePayment_DateSet ?? DateTime.Now;
                        VisitorID = recivePay.RecivePayment_VisitorID ?? 0;
                        // Name and family are joined by one space; empty when the record has no
                        // Visitor.
                        VisitorName =recivePay.Visitor!=null? recivePay.Visitor.Visitor_Name + " " + recivePay.Visitor.Visitor_Family:"";
                        customerid = recivePay.RecivePayment_CustomerID ?? 0;

                        ShomareDarkhast = recivePay.RecivePayment_RequestNumber ?? 0;
                        // If bank operations point at this record, the document is found by
                        // matching AccountingDocument_Number to the first operation's ID under one
                        // of two ReferType values; for example, operations 41 and 42 give a match
                        // on Number 41. Otherwise the record's own AccountDoc_ID is used.
                        if (dbContext.BankOperations.Any(w => w.BankOperation_RecivePaymentID == idRecive))
                        {
                            // These IDs stay in the order the query returns them; the transfer
                            // branch below takes them one per transfer line through idx.
                            bankdoc =
                                dbContext.BankOperations.Where(w => w.BankOperation_RecivePaymentID == idRecive).
                                    Select(s => s.BankOperation_ID).ToList();
                            DocumentNumber = dbContext.AccountingDocuments
							.Where(w => w.AccountingDocument_Number == bankdoc[0] && (w.AccountingDocument_ReferID == (int)SharedDLL.Public.ReferType.اسناد_بانکی || w.AccountingDocument_ReferID == (int)SharedDLL.Public.ReferType.دریافت_پرداخت))
						 
						 .Select(s => s.AccountingDocument_IDCode).FirstOrDefault() ?? 0;
                        }
                        else
                        {
                            DocumentNumber = dbContext.AccountingDocuments.Where(w => w.AccountingDocument_ID == recivePay.RecivePayment_AccountDoc_ID)
                           .Select(s => s.AccountingDocument_IDCode).FirstOrDefault() ?? 0;
                        }
                        lstCash = new List<ListeNaghdi>();
                        lstChequ = new List<ListeChek>();
                        lstDiscount = new List<ListeTakhfif>();
                        lstHavaleBank = new List<ListeHavale>();
                        // idx points at the next unused entry of bankdoc.
                        bool issetbank = false;
                        int idx = 0;

                        // Each detail is routed by its ReferID. Any value outside the three listed
                        // pairs lands in the cheque list.
                        foreach (var item in recivePay.RecivePaymentDetails)
                        {
                            if (item.RecivePaymentDetail_ReferID == (int)SharedDLL.Public.ReferType.نقد_پشتیبان|| item.RecivePaymentDetail_ReferID == (int)SharedDLL.Public.ReferType.نقد)
                            {
                                // A null amount counts as 0 so the sum still works.
                                lstCash.Add(new ListeNaghdi(item.Cash.Cash_Name, item.RecivePaymentDetail_Amount ?? 0, item.RecivePaymentDetail_Description,dbContext ));
                            }
                            else if (item.RecivePaymentDetail_ReferID == (int)SharedDLL.Public.ReferType.حواله_بانکی_دریافتی || item.RecivePaymentDetail_ReferID == (int)SharedDLL.Public.ReferType.حواله_بانکی_پرداختی)
                            {
                                // Each bank transfer line takes the next bank operation in order,
                                // so the count of transfer lines must not exceed the operations
                                // found; with none found, indexing the empty list throws and the
                                // build fails.
                                var lst = dbContext.BankOperationDetails.Where(w => w.BankOperationDetail_BankOperationID == bankdoc[idx]).ToList();
                                // Advancing here pairs the second transfer line with the second
                                // operation, and so on.
                                idx++;
                                if (!issetbank)
                                {
                                    foreach (var l in lst)
                                    {
                                        // Every detail row of the chosen operation becomes its own
                                        // entry, so one transfer line can add several entries to
                                        // the list.
                                        lstHavaleBank.Add(new ListeHavale(l.BankOperationDetail_BankID ?? 0, l.BankOperationDetail_Amount ?? 0, l.BankOperationDetail_Description, l.BankOperationDetail_TransactionNumber,dbContext));
                                    }
                                }
                            }
                            else if (item.RecivePaymentDetail_ReferID == (int)SharedDLL.Public.ReferType.تخفیفات_دریافتی_فروش || item.RecivePaymentDetail_ReferID == (int)SharedDLL.Public.ReferType.تخفیفات_پرداختی_خرید)
                            {
                                lstDiscount.Add(new ListeTakhfif(item.RecivePaymentDetail_Amount ?? 0, item.RecivePaymentDetail_Description, dbContext));
                            }
                            else
                            {
                                // Only the cheque ID is passed (0 when null); the amount summed by
                                // SumChequ comes from that entry, not from this detail's amount.
                                lstChequ.Add(new ListeChek(item.RecivePaymentDetail_CheckID ?? 0, dbContext));
                            }
                        }


                    }
                }

            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so callers see the data
                // context or query failure unchanged.
                throw;
            }
        }
    }
}
