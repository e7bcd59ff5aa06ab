/*
 * Builds one customer's ledger card for a date range as a flat list of csCardex rows. It first
 * works out an opening balance from the accounting detail lines that match the customer's coding
 * and predate the range. It then collects rows from the sell/buy, receive/pay and bank-operation
 * builders of the same partial class. Finally it turns manual accounting documents in the range
 * into one row per document. Any exception goes to the shared exception handler, and whatever rows
 * were added before the failure are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fla_CardIndex;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        /// <summary>
        /// CustomerID is passed to the three row builders, while CustomerCoding selects accounting
        /// detail lines by their coding.
        /// </summary>
        public List<csCardex> CreateAllCardex(int CustomerID, long? CustomerCoding,DateTime StartDate,DateTime EndDate)
        {

            List<csCardex> AllCardex = new List<csCardex>();
            try
            {

                // This list holds a single description row and becomes the Children of the
                // opening-balance row.
                List<csCardex> RemainFromLast = new List<csCardex>(); //مانده
                RemainFromLast.Add(new csCardex { Description = Lang.ChangLanguage("Message.FromTheLast","مانده از قبل") });
                // Bed sums the debtor amounts of matching lines dated strictly before StartDate; a
                // null Recycle flag counts the same as false.
                decimal? Bed = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w =>
                   w.AccountingDocDetail_Coding == CustomerCoding &&
                   (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) &&
                   w.AccountingDocument.AccountingDocument_DateDoc < StartDate)
                    .Sum(s => s.AccountingDocDetail_DebtorAmount);

                // Best uses the same filter as Bed but sums creditor amounts, so the two sums
                // cover exactly the same lines.
                decimal? Best = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w =>
                   w.AccountingDocDetail_Coding == CustomerCoding &&
                   (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) &&
                   w.AccountingDocument.AccountingDocument_DateDoc < StartDate)
                    .Sum(s => s.AccountingDocDetail_CreditorAmount);

                // When both sums are null, as with no earlier lines, Remain is null and no opening
                // row is added; a single null sum counts as zero. For example, a debit of 500 and a
                // credit of 200 give an opening row with Remain 300.
                var Remain = (Bed == null && Best == null) ? (decimal?)null : (Bed ?? 0) - (Best ?? 0);
                if (Remain != null)
                    AllCardex.Add(new csCardex
                    {
                        Description = Lang.ChangLanguage("Message.FromTheLast","مانده از قبل"),
                        Remain = Remain,
                        Children = RemainFromLast

                    });
                // The two trailing arguments are passed as zero here.
                var List_lem = CreateCardexSellBuy(CustomerID,StartDate, EndDate, 0,0);
                var ListOpRivePay = CreateRecivePayCardex(CustomerID,CustomerCoding,StartDate, EndDate);

                var ListOpBankOp = CreateBankOpCardex(CustomerID,CustomerCoding,StartDate, EndDate);

                //گزارش از اسناد حسابداری
                var AccDoc = (from ac in ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments
                              where (ac.AccountingDocument_Recycle == false || ac.AccountingDocument_Recycle == null) && ac.AccountingDocument_DateDoc >= StartDate
                                  && ac.AccountingDocument_DateDoc <= EndDate && (ac.AccountingDocument_ReferID == null
                                  || ac.AccountingDocument_ReferID == 0)
                              join acd in ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CustomerCoding) on
                                 ac.AccountingDocument_ID equals acd.AccountingDocDetail_AccDocumentID
                              select new
                              {
                                  // One pair is produced per matching detail line, in documents
                                  // dated from StartDate to EndDate inclusive that are not
                                  // recycled and have a ReferID of null or zero. The pairs are
                                  // grouped per document, so each document gives one row with
                                  // summed debit and credit and Total set to 0. For example, a
                                  // debit line of 100 and a credit line of 40 give Bedehkar 100
                                  // and Bestankar 40. Each child shows its credit amount when that
                                  // is non-null, otherwise its debit.
                                  ac.AccountingDocument_ID,
                                  ac.AccountingDocument_DateDoc,
                                  ac.AccountingDocument_Description,
                                  ac.AccountingDocument_IDCode,
                                  ac.AccountingDocument_ReferID,
                                  acd.AccountingDocDetail_CreditorAmount,
                                  acd.AccountingDocDetail_DebtorAmount,
                                  acd.AccountingDocDetail_Description

                              }).GroupBy(g => new { g.AccountingDocument_ID, g.AccountingDocument_DateDoc, g.AccountingDocument_IDCode, g.AccountingDocument_ReferID })
                               .Select(c => new csCardex
                               {
                                    Date = c.Key.AccountingDocument_DateDoc,
                                    Description = CreateDescription(0, Convert.ToDecimal(c.Key.AccountingDocument_IDCode), 0, "", 0L),
                                    Bedehkar = c.Sum(s => s.AccountingDocDetail_DebtorAmount),
                                    Bestankar = c.Sum(s => s.AccountingDocDetail_CreditorAmount),
                                    Total = 0,
                                    Children = c.Select(s => new csCardex
                                    {
                                        FactorVisible = System.Windows.Visibility.Collapsed,
                                        DiscountVisible = System.Windows.Visibility.Collapsed,
                                        Date = s.AccountingDocument_DateDoc,
                                        Description = Lang.ChangLanguage("Message.ManualDocument","سند دستی"),
                                        TotalAmount =
                                            s.AccountingDocDetail_CreditorAmount != null ?
                                            s.AccountingDocDetail_CreditorAmount :
                                            s.AccountingDocDetail_DebtorAmount
                                    }).ToList()
                               }).ToList();
                // Rows are appended in a fixed order, without any sorting by date: the opening
                // balance, then sell/buy, receive/pay, bank and accounting-document rows.
                AllCardex.AddRange(List_lem);
                AllCardex.AddRange(ListOpRivePay);
                AllCardex.AddRange(ListOpBankOp);
                AllCardex.AddRange(AccDoc);
            }
            catch (Exception ex)
            {
                // Every AddRange runs after all queries finish, so a failure before them leaves at
                // most the opening row.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return AllCardex;
        }

        
    }
}
