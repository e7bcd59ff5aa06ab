/*
 * Builds and posts gift card vouchers through the DocumentEngin1 instance held in doc. Each
 * posting computes the next voucher number as one more than the largest AccountingDocument_IDCode,
 * or 1 when there are no documents. It then assembles an AccountingDocument header and separate
 * debit and credit RowDoc lists, and passes them to doc.Insert with the caller's DbCon.
 * RemoveAndNewGiftCardDocument deletes an existing voucher and reposts it through
 * ChargeGiftCardDocument, keeping the old voucher number. Exceptions are logged through
 * ClassExceptions and returned as -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using SharedDLL;

namespace SharedDLL.DocumentEngine.fld_GiftCard
{
    public  class GiftCardAccountingDocument
    {
        /// <summary>
        /// One engine per instance, shared by all posting and delete calls on this object.
        /// </summary>
        DocumentEngin1 doc = new DocumentEngin1();
        #region ثبت سند کارت هدیه
        /// <summary>
        /// Posts a voucher with one credit row on the gift card account and one debit row on the
        /// customer's account, both for amount. Returns the voucher number passed to doc.Insert, or
        /// -1 if an exception occurs. DocumentID stays 0 if the insert
        /// never completes.
        /// </summary>
        public decimal ChargeGiftCardDocument(decimal amount, GiftCard giftCard, int giftCardReferID, long? GiftCardCoding,
                                            csCustomer customer, AccountingDataContextDataContext DbCon, out int DocumentID, int? editDocumentId = null, decimal? OldIDCode = null)
        {
            decimal nextIDCode = -1;
            int idDcument = 0;
            DocumentID = 0;
            try
            {
                DateTime DateSet = DateTime.Now;
                #region عدد شمارنده
                // Checking Any first keeps Max off an empty table. Rows with a null IDCode count
                // as 0, so a highest IDCode of 120 gives 121.
                if (DbCon.AccountingDocuments.Any())
                    nextIDCode = (DbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0)) + 1;
                else nextIDCode = 1;
                #endregion
                #region ثبت سند
                // DateDoc is the card's creation date, while DateSet is the posting time.
                // PreviousDocNumber links this voucher to the one being replaced when editing.
                AccountingDocument accDoc = new AccountingDocument
                {
                    AccountingDocument_USID = SharedClassStatic.USID,
                    AccountingDocument_ReferID = giftCardReferID,
                    AccountingDocument_DocumentType = 1,
                    AccountingDocument_DateDoc = giftCard.CreateDate,
                    AccountingDocument_DateSet = DateSet,
                    AccountingDocument_Recycle = false,
                    AccountingDocument_Description = "بابت کارت هدیه سریال  " + giftCard.Serial,
                    AccountingDocument_PreviousDocNumber = editDocumentId,
                };
                AccountingDocument acc_doc = accDoc;
                // rowDocList holds debit rows and rowDocList2 holds credit rows, in the argument
                // order doc.Insert takes them. The shared counter i numbers the credit row 1 and
                // the debit row 2.
                List<RowDoc> rowDocList = new List<RowDoc>();
                List<RowDoc> rowDocList2 = new List<RowDoc>();
                int i = 1;

                //بستانکاری
                RowDoc rowDoc = new RowDoc { AccDocumentID = null, CodingID = GiftCardCoding, Count = null, DebtorAmount = null, CreditorAmount = amount, CurrencyID = 1, Currencyfee = 1, Description = " کارت هدیه با شماره سریال " + giftCard.Serial, Row = i++, Customer_ID = null };
                rowDocList2.Add(rowDoc);
                //بدهکاری
                RowDoc rowDoc1 = new RowDoc { AccDocumentID = null, CodingID = customer.Customer_Coding, Count = null, DebtorAmount = amount, CurrencyID = 1, Currencyfee = 1, CreditorAmount = null, Description = customer.Name + " " + customer.Family + " بابت کارت هدیه سریال " + giftCard.Serial, Customer_ID = customer.Customer_ID, Row = i++ };
                rowDocList.Add(rowDoc1);
                // When editing, OldIDCode is passed instead of the freshly computed number, so the
                // replacement keeps the old voucher number. The value Insert returns becomes the
                // method's result.
                nextIDCode = doc.Insert(acc_doc, rowDocList, rowDocList2, giftCardReferID, giftCard.GiftCardID, editDocumentId == null ? nextIDCode : OldIDCode, giftCard.CreateDate, DateSet, acc_doc.AccountingDocument_Description, out idDcument, null, acc_doc.AccountingDocument_DocumentType ?? 0, DbCon);

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                nextIDCode = -1;
            }
            DocumentID = idDcument;
            return nextIDCode;
        }
        #endregion
        #region ثبت سند فروش کارت هدیه به مشتری
        /// <summary>
        /// Posts one sale voucher. Each entry in lstDocumentDetails becomes a debit row on the
        /// coding read from CodeConfig 43. One credit row on CustomerCoding carries the sum of all
        /// prices, so the voucher balances. On success it returns doc.Insert's result; on exception
        /// it returns -1.
        /// </summary>
        public decimal SellGiftCardToCustomerDocument(List<cslstShowReceive> lstDocumentDetails, List<GiftCard> giftCards, DateTime DocumentDate,
                                                    int giftCardReferID, long CustomerCoding, string CustomerName, string CustomerFamily, int CustomerID,
                                                    AccountingDataContextDataContext DbCon, out int idDocument)
        {
            // If CodeConfig 43 is missing, reading its coding inside the loop throws. The
            // exception is logged and -1 is returned.
            CodeConfig recivefeild = DbCon.CodeConfigs.FirstOrDefault(w => w.CodeConfig_ID == 43);
            decimal nextIDCode = -1;
            idDocument = 0;
            try
            {
                DateTime DateSet = DateTime.Now;
                #region عدد شمارنده
                if (DbCon.AccountingDocuments.Any())
                    nextIDCode = (DbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0)) + 1;
                else nextIDCode = 1;
                #endregion
                #region ثبت سند
                AccountingDocument accDoc = new AccountingDocument
                {
                    AccountingDocument_USID = SharedClassStatic.USID,
                    AccountingDocument_ReferID = giftCardReferID,
                    AccountingDocument_DocumentType = 1,
                    AccountingDocument_DateDoc = DocumentDate,
                    AccountingDocument_DateSet = DateTime.Now,
                    AccountingDocument_Recycle = false,
                    AccountingDocument_Description = GenerateDscriptionForDocumentFromGiftCards(giftCards),
                };
                AccountingDocument acc_doc = accDoc;
                List<RowDoc> rowDocList = new List<RowDoc>();
                List<RowDoc> rowDocList2 = new List<RowDoc>();
                int i = 1;

                //بدهکاری
                foreach (cslstShowReceive item in lstDocumentDetails)
                {
                    RowDoc docRow = new RowDoc
                    {
                        AccDocumentID = null,
                        CodingID = recivefeild.CodeConfig_Coding,
                        Count = null,
                        DebtorAmount = item.Price,
                        CreditorAmount = null,
                        CurrencyID = 1,
                        Currencyfee = 1,
                        Description = " کارت هدیه با شماره سریال " + item.SerialGiftCard,
                        Row = i++,
                        Customer_ID = null
                    };
                    rowDocList.Add(docRow);
                }
                // بستانکاری
                RowDoc creditorRow = new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = CustomerCoding,
                    Count = null,
                    DebtorAmount = null,
                    CurrencyID = 1,
                    Currencyfee = 1,
                    CreditorAmount = lstDocumentDetails.Sum(y => y.Price),
                    Description = CustomerName + " " + CustomerFamily + " " + GenerateDscriptionForDocumentFromGiftCards(giftCards),
                    Customer_ID = CustomerID,
                    Row = i++
                };
                rowDocList2.Add(creditorRow);
                // The first card supplies the GiftCardID. An empty giftCards list makes this
                // dereference throw, which the catch turns into -1.
                return doc.Insert(acc_doc, rowDocList, rowDocList2, giftCardReferID, giftCards.FirstOrDefault().GiftCardID, nextIDCode, DocumentDate, DateSet, acc_doc.AccountingDocument_Description, out idDocument, null, acc_doc.AccountingDocument_DocumentType ?? 0, DbCon);

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                nextIDCode = -1;
            }
            // Reached only after an exception, since success returns from inside the try.
            return nextIDCode;
        }

        /// <summary>
        /// Appends each serial wrapped in commas after the prefix, e.g. serials 11 and 12 give
        /// prefix + ",11,,12,". An empty list gives the prefix alone. If an exception occurs, it is
        /// logged and the text built so far is returned.
        /// </summary>
        private string GenerateDscriptionForDocumentFromGiftCards(List<GiftCard> giftCards)
        {
            StringBuilder sb = new StringBuilder("بابت کارت هدیه سریال ");
            try
            {
                foreach (GiftCard item in giftCards)
                {
                    sb.Append("," + item.Serial + ",");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return sb.ToString();
        }
        #endregion
        #region حذف و ایجاد مجدد سند کارت هدیه
        /// <summary>
        /// Reposts a gift card charge in place of an existing voucher. If no document matches
        /// oldDocumentID, or DeleteDocument reports failure, nothing is posted, the method returns
        /// -1, and idDocument stays 0.
        /// </summary>
        public decimal RemoveAndNewGiftCardDocument(decimal amount, long? GiftCardCoding
            , csCustomer customer, GiftCard giftCard
            , int? oldDocumentID, AccountingDataContextDataContext DbCon, out int idDocument)
        {
            decimal code = -1;
            idDocument = 0;
            int idDocuments = 0;
            try
            {
                // A null oldDocumentID matches no document, so the method falls through and
                // returns -1.
                AccountingDocument accountingDocument = DbCon.AccountingDocuments.FirstOrDefault(y => y.AccountingDocument_ID == oldDocumentID);
                if (accountingDocument != null)
                {
                    // The old voucher is deleted before the new one is posted, and the repost only
                    // runs when the delete reports success.
                    bool isDeletedDoc = doc.DeleteDocument(accountingDocument.AccountingDocument_ID, DbCon);
                    if (isDeletedDoc)
                    {
                        // The old document's ID and IDCode are passed as editDocumentId and
                        // OldIDCode. The repost therefore records the previous document and reuses
                        // its voucher number.
                        code = ChargeGiftCardDocument(amount, giftCard, 62, GiftCardCoding, customer, DbCon, out idDocuments, accountingDocument.AccountingDocument_ID, accountingDocument.AccountingDocument_IDCode);

                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // idDocument holds the reposted voucher's ID, and stays 0 when no repost ran.
            idDocument = idDocuments;
            return code;
        }
        #endregion
    }
}
