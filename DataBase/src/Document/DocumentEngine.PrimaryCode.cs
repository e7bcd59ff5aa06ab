/*
 * Resolves default posting codings and soft-deletes accounting documents. GetPrimaryCode
 * translates a PrimaryCode into a CodeConfig row id and reads that row's coding from the shared
 * data context, returning -1 when nothing is found. DeleteDocument works in its own data context.
 * It flags the document as recycled, backs each detail line's amount out of the matching Coding's
 * Remained balance, and commits both with one SubmitChanges.
 */
using AutoMapper;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static DataBase.Document.DocumentEngine;

namespace DataBase.Document
{
    public partial class DocumentEngine
    {
        /// <summary>
        /// دریافت کدینگ پیش فرض برای مفاهیم مختلف ثبت سند
        /// از جمله خرید و فروش و دستمزد کارکنان و یا سایر دیگر
        /// </summary>
        /// <param name="primaryCode">نوع مفهوم پایه</param>
        /// <returns>کدینگ متناظر</returns>
        public long GetPrimaryCode(PrimaryCode primaryCode)
        {
            // Stays -1 unless a CodeConfig row is found with a non-null coding, so callers get -1
            // for an unmapped or unset concept.
            long Cod = -1;
            // The CodeConfig id is not the enum's numeric value: Sell is 1 in the enum but maps to
            // row 3. Discount has no case below, so id stays -1 and the lookup runs with -1.
            int id = -1;
            switch (primaryCode)
            {
                case PrimaryCode.Buy:
                    id = 2;
                    break;
                case PrimaryCode.ReturnBuy:
                    id = 13;
                    break;
                case PrimaryCode.ReturnSell:
                    id = 14;
                    break;
                case PrimaryCode.Sell:
                    id = 3;
                    break;
                case PrimaryCode.Cash:
                    id = 6;
                    break;
                case PrimaryCode.ReceiveAsnad:
                    id = 7;
                    break;
                case PrimaryCode.PayAsnad:
                    id = 9;
                    break;
                case PrimaryCode.PassedAsnad:
                    id = 11;
                    break;
                case PrimaryCode.Cost:
                    id = 12;
                    break;
                case PrimaryCode.ReturnCustomer:
                    id = 15;
                    break;
                case PrimaryCode.ReturnOwner:
                    id = 16;
                    break;
                case PrimaryCode.VisitorCost:
                    id = 21;
                    break;
                case PrimaryCode.VAT:
                    id = 23;
                    break;
                case PrimaryCode.dues:
                    id = 22;
                    break;
                case PrimaryCode.DiscountSell:
                    id = 18;
                    break;
                case PrimaryCode.DiscountBuy:
                    id = 17;
                    break;
                case PrimaryCode.DiscountReceive:
                    id = 19;
                    break;
                case PrimaryCode.DiscountPay:
                    id = 20;
                    break;
                case PrimaryCode.InstallmentDifference:
                    id = 24;
                    break;
                case PrimaryCode.CurrencyOrders:
                    id = 29;
                    break;
                case PrimaryCode.CurrencyBuy:
                    id = 30;
                    break;
                case PrimaryCode.Eftetahie:
                    id = 26;
                    break;
                case PrimaryCode.Ekhtetamie:
                    id = 27;
                    break;
            }
            // Reads through the shared ClassDataBaseAsan7 context rather than a fresh one; with no
            // matching row FirstOrDefault yields null and Cod stays -1.
            CodeConfig codeconfig = ClassDataBaseAsan7.asan_dbAsan7.CodeConfigs.Where(c => c.CodeConfig_ID == id).FirstOrDefault();
            if (codeconfig != null)
                if (codeconfig.CodeConfig_Coding != null)
                    Cod = (long)codeconfig.CodeConfig_Coding;
            return Cod;
        }

        /// <summary>
        /// حذف سند 
        /// </summary>
        /// <param name="DocumentID">شناسه سند</param>
        public void DeleteDocument(int DocumentID)
        {
            try
            {
                // A separate context built from the connection string keeps these changes apart
                // from the shared asan_dbAsan7 context, and it is disposed at the end of the
                // block.
                using (Asan_dbAsan7 dc = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    AccountingDocument doc = dc.AccountingDocuments.Where(w => w.AccountingDocument_ID == DocumentID).FirstOrDefault();
                    // A missing document, or one already flagged as recycled, is skipped, so a
                    // second delete call does not reverse the balances again.
                    if (doc != null && doc.AccountingDocument_Recycle != true)
                    {
                        // The detail rows are only read to adjust balances; they are not removed
                        // or flagged here.
                        List<AccountingDocDetail> DocDetails = dc.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == DocumentID).ToList();

                        doc.AccountingDocument_Recycle = true;
                        doc.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                        doc.AccountingDocument_RecycleDateSet = DateTime.Now;

                        foreach (AccountingDocDetail item in DocDetails)
                        {
                            // Matches the Coding by its coding number and treats a null recycle
                            // flag as active. Lines that share a coding hit the same tracked
                            // entity, so debits of 100 and 200 on one coding lower Remained by 300
                            // in total.
                            Coding coding = dc.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding
                            && (w.Coding_Recycle == false || w.Coding_Recycle == null))
                                .FirstOrDefault();

                            // Lines whose coding is missing or recycled leave no balance change.
                            if (coding != null)
                            {
                                // This reverses the line's original effect: a debit of 500 lowers
                                // Coding_Remained by 500, and a credit of 500 raises it by 500.
                                // When a nonzero debit is present, the credit is ignored.
                                if (item.AccountingDocDetail_DebtorAmount != null && item.AccountingDocDetail_DebtorAmount != 0)
                                    coding.Coding_Remained -= (item.AccountingDocDetail_DebtorAmount ?? 0);
                                else
                                {
                                    if (item.AccountingDocDetail_CreditorAmount != null)
                                        coding.Coding_Remained += (item.AccountingDocDetail_CreditorAmount ?? 0);
                                }
                            }
                        }
                        // One SubmitChanges writes the recycle flags and every balance change
                        // together.
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is handed to ClassExceptions and not rethrown, so the caller gets
                // no sign that the delete failed.
                ClassExceptions.exeption(ex, "");
            }
        }

        private AccountingDataContext.AccountingDocument Documnet = new AccountingDataContext.AccountingDocument();
        private JournalDocument JournalDoc = new JournalDocument();
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// The numbers here are enum values only; GetPrimaryCode maps them to separate CodeConfig
        /// ids, and Discount has no mapping.
        /// </summary>
        public enum PrimaryCode
        {
            Buy = 0,
            Sell = 1,
            Discount = 2,
            ReceiveAsnad = 3,
            Cash = 4,
            PayAsnad = 5,
            PassedAsnad = 6,
            Cost = 7,
            ReturnBuy = 8,
            ReturnSell = 9,
            ReturnCustomer = 10,
            ReturnOwner = 11,
            VisitorCost = 12,
            VAT = 13,
            DiscountSell = 14,
            dues = 15,
            DiscountBuy = 16,
            DiscountReceive = 17,
            DiscountPay = 18,
            InstallmentDifference = 19,
            CurrencyOrders = 20,
            CurrencyBuy = 21,
            Eftetahie = 22,
            Ekhtetamie = 23
        }
    }
}
