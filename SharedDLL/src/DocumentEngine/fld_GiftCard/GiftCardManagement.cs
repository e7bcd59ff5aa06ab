/*
 * Manages gift cards through a LINQ to SQL context: it creates a card together with its charge
 * accounting document, lists, searches and looks cards up, checks expiry and security code,
 * records usage history and the remaining balance, and soft-deletes or edits a card while
 * replacing its document. Most methods open their own context from GetContaxt, and all of them
 * catch exceptions and log them through ClassExceptions; only InsertHistory works in the caller's
 * context and rethrows. Insert, RemoveGiftCard and UpdateGiftCard run the card change and the
 * document work in one TransactionScope and commit only when the document step succeeds. Cards
 * whose Recycle is true are skipped by the duplicate check, GetSelectedGifCard and both listings.
 */
using AccountingDataContext;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Transactions;
using System.Windows;
using SharedDLL.fld_ControlClass;

namespace SharedDLL.DocumentEngine.fld_GiftCard
{
    public class GiftCardManagement
    {
        /// <summary>
        /// Used by every message box in this class to produce its text and its caption.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Returns true when the charge document reports a positive result. The out id is 0 when no
        /// coding is configured; otherwise it is newGift.GiftCardID as it stands when the method
        /// ends.
        /// </summary>
        public bool Insert(GiftCard newGift, csCustomer customer, out int _giftCardId)
        {
            
            var res = false;
            try
            {
                using (var trans = new TransactionScope())
                {
                    using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        // Only non-recycled cards count as duplicates, so the serial of a recycled
                        // card can be used again.
                        if (!context.GiftCards.Any(y => y.Serial == newGift.Serial && (y.Recycle == false || y.Recycle == null)))
                        {
                            var code = context.CodeConfigs.FirstOrDefault(w => w.CodeConfig_ID == 43);
                            // Creation is refused when CodeConfig row 43 is missing or its coding
                            // is 0. Otherwise that coding is passed to ChargeGiftCardDocument.
                            if ((code?.CodeConfig_Coding ?? 0) == 0)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Set_Primary_Code", "حساب کارت های هدیه در کد های اصلی تعریف نشده است"),
                                    Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                _giftCardId = 0;
                                return false;
                            }
                            context.GiftCards.InsertOnSubmit(newGift);
                            // Submitted before the document is built, so the card row already
                            // exists in this context and transaction when ChargeGiftCardDocument
                            // receives it.
                            context.SubmitChanges();
                            var docID = 0;
                            var won = new GiftCardAccountingDocument().ChargeGiftCardDocument(newGift.Amount ?? 0, newGift, 62, code?.CodeConfig_Coding ?? 0, customer, context, out docID);
                            // When docID is 0 or less, Complete is never called. Disposing the
                            // scope then rolls back the card insert, even though res may still
                            // come from won.
                            if (docID > 0)
                            {
                                // The card is found again by serial, which the check above keeps
                                // unique among active cards, and its DocumentID is linked before
                                // the commit.
                                var giftCart = context.GiftCards.FirstOrDefault(y => y.Serial == newGift.Serial && (y.Recycle == false || y.Recycle == null));
                                if (giftCart != null)
                                {
                                    giftCart.DocumentID = docID;
                                    context.SubmitChanges();
                                    trans.Complete();
                                }
                            }
                            res = won > 0;
                        }
                        else
                        {
                            res = false;
                            _giftCardId = -1;
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Your gift card is duplicate ", "سریال کارت تکراری است"),
                                            Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _giftCardId = -1;
                res = false;
            }
            // This runs on every path that reaches it, including the duplicate and exception
            // paths, so the out value is the entity's current GiftCardID.
            _giftCardId = newGift.GiftCardID;
            return res;
        }

        /// <summary>
        /// Links a card to a receive/payment record by setting RecivePaymentID. A missing card id
        /// is ignored, and no transaction is used.
        /// </summary>
        public void Update(int giftCardId,int reciveId)
        {
            try
            {
                using (var con = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var giftCard = con.GiftCards.FirstOrDefault(y => y.GiftCardID == giftCardId);
                    if (giftCard != null)
                    {
                        giftCard.RecivePaymentID = reciveId;
                        con.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Lists active cards with their customers, numbered from 1. Returns an empty list on
        /// error.
        /// </summary>
        public List<csGiftCard> GetAllGiftCard()
        {
            var lstCards = new List<csGiftCard>();
            try
            {
                using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Because of the inner join, a card with no matching Customer row is left out.
                    // AsEnumerable moves the work into memory so that the indexed Select overload
                    // can set Row = index + 1.
                    lstCards = context.GiftCards.Join(context.Customers, Gift => Gift.CustomerID, cu => cu.Customer_ID, (Gift, cu) => new { Gift, cu }).Where(h => h.Gift.Recycle == false || h.Gift.Recycle == null).Select(Gift => Gift).AsEnumerable().Select((y, index) => new csGiftCard { CreateDate = y.Gift.CreateDate, CustomerName = y.cu.Customer_Name + " " + y.cu.Customer_family, SecurityCode = y.Gift.SecurityCode, Amount = y.Gift.Amount, ExpireDate = y.Gift.ExpireDate, SerialCard = y.Gift.Serial, GiftCardID = y.Gift.GiftCardID, customerID = y.cu.Customer_ID, Row = index + 1 }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return lstCards;
        }

        /// <summary>
        /// Matches serial and security code exactly among active cards. Returns null when nothing
        /// matches or on error.
        /// </summary>
        public GiftCard GetSelectedGifCard(string Serial, string SecurityCode)
        {
            try
            {
                using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var giftCardSelected = context.GiftCards.FirstOrDefault(y => y.Serial == Serial && y.SecurityCode == SecurityCode && (y.Recycle == false || y.Recycle == null));
                    if (giftCardSelected != null)
                    {
                        return giftCardSelected;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }

        /// <summary>
        /// Checks expiry first, then the code. A card that expires today still passes, because only
        /// the Date parts are compared. A null ExpireDate throws at .Value, which is caught and
        /// gives false.
        /// </summary>
        public bool IsValide(GiftCard giftCard, string SecurityCode)
        {
            var res = false;
            try
            {
                if (giftCard.ExpireDate.Value.Date >= DateTime.Now.Date)
                {
                    // A null or empty SecurityCode argument skips the code comparison, so only the
                    // expiry decides the result.
                    if (!string.IsNullOrEmpty(SecurityCode))
                    {
                        if (giftCard.SecurityCode == SecurityCode)
                        {
                            res = true;
                        }
                        else
                        {
                            res = false;
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.The entered security code is not correct", "کد امنیتی وارد شده صحیح نمی باشد"),
                            Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                    else
                    {
                        res = true;
                    }
                }
                else
                {
                    res = false;
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Card expiration date expired", "تاریخ اعتبار کارت به پایان رسیده است"),
                       Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Queues one GiftCardHistory row per list item, using the caller's context and the given
        /// documentID, then submits them all in one call. An empty list submits nothing. The
        /// exception is rethrown so the caller's transaction can fail too.
        /// </summary>
        public void InsertHistory(List<cslstShowReceive> lstGiftCards, AccountingDataContextDataContext DbCon, int documentID)
        {
            try
            {
                foreach (var item in lstGiftCards)
                {
                    GiftCardHistory newEntity = new GiftCardHistory()
                    {
                        CreateDate = DateTime.Now,
                        UserID = SharedClassStatic.USID,
                        GiftCardID = item.GiftCardID,
                        Amount = item.Price,
                        CustomerID = item.CustomerID,
                        GiftCardSerial = item.SerialGiftCard,
                        DocumentID = documentID
                    };
                    DbCon.GiftCardHistories.InsertOnSubmit(newEntity);
                }
                DbCon.SubmitChanges();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                throw;
            }
        }

        /// <summary>
        /// Sums history Amount over every row with this serial, whatever the card's Recycle state;
        /// for example, rows of 50 and 20 give 70.
        /// </summary>
        public decimal GetRemainGiftCard(string serial)
        {
            decimal sumAmount = -1;
            try
            {
                using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // With no rows, SUM yields null and the result becomes 0. So -1 is returned
                    // only when an exception occurred.
                    sumAmount = context.GiftCardHistories.Where(y => y.GiftCardSerial == serial).Sum(y => y.Amount) ?? 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return sumAmount;
        }

        /// <summary>
        /// Returns an empty list when SearchTerm is blank or null, because terms[0] or ToUpper then
        /// throws and the exception is caught.
        /// </summary>
        public List<csGiftCard> searchGiftCard(string SearchTerm)
        {
            var lstCard = new List<csGiftCard>();
            try
            {
                using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Uppercases the input and splits it on spaces, dropping empty pieces. Only
                    // the first three terms are used; for "ali 123" se1 is "ALI", se2 is "123" and
                    // se3 is "".
                    var terms = SearchTerm.ToUpper().Split(' ').ToList().Where(w => w != "").ToArray();
                    var se1 = terms[0];
                    var se2 = (terms.Length > 1 ? terms[1] : "");
                    var se3 = (terms.Length > 2 ? terms[2] : "");
                    var row = 0;
                    // ToList loads every active card joined with its customer before filtering in
                    // memory. An empty se2 or se3 matches everything, because Contains("") is
                    // true.
                    var l = context.GiftCards.Join(context.Customers, Gift => Gift.CustomerID, cu => cu.Customer_ID, (Gift, cu) => new { Gift, cu }).Where(h => h.Gift.Recycle == false || h.Gift.Recycle == null).ToList().Where(k => (k.Gift.SecurityCode + k.Gift.Serial + k.cu.Customer_Name + k.cu.Customer_family).ToUpper().Contains(se1) &&
                    (k.Gift.SecurityCode + k.Gift.Serial + k.Gift.Serial + (k.cu.Customer_Name + k.cu.Customer_family)).ToUpper().Contains(se2) &&
                    (k.Gift.SecurityCode + k.Gift.Serial + k.Gift.Serial + (k.cu.Customer_Name + k.cu.Customer_family)).ToUpper().Contains(se3)).ToList();
                    // Row counts up from 1 through the closure on row. customerID is not filled in
                    // here, unlike in GetAllGiftCard.
                    lstCard = l.Select(y =>
                           new csGiftCard
                           {
                               CreateDate = y.Gift.CreateDate,
                               CustomerName = y.cu.Customer_Name + " " + y.cu.Customer_family,
                               SecurityCode = y.Gift.SecurityCode,
                               Amount = y.Gift.Amount,
                               ExpireDate = y.Gift.ExpireDate,
                               SerialCard = y.Gift.Serial,
                               GiftCardID = y.Gift.GiftCardID,
                               Row = ++row
                           }
                       ).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return lstCard;
        }

        /// <summary>
        /// Looks up a card by id whether or not it is recycled. Returns null when the card is not
        /// found or on error.
        /// </summary>
        public GiftCard GetGiftCard(int GiftCardID)
        {
            GiftCard giftCard = null;
            try
            {
                using (var con = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var giftCardEntity = con.GiftCards.FirstOrDefault(y => y.GiftCardID == GiftCardID);
                    if (giftCardEntity != null)
                    {
                        giftCard = giftCardEntity;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return giftCard;
        }

        /// <summary>
        /// Needs no database access: it is true only when RecivePaymentID has a value greater than
        /// 0, and a null id compares as false.
        /// </summary>
        public bool Is_the_Accounting_Document_Registered_For_Gift_Card_Money(GiftCard giftCard)
        {
            bool res = false;
            try
            {
                if (giftCard.RecivePaymentID > 0 && giftCard.RecivePaymentID != null)
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return res;
        }

        /// <summary>
        /// True when at least one history row refers to this card id. A query error also yields
        /// false.
        /// </summary>
        public bool UseGiftCard(int giftID)
        {
            bool res = false;
            try
            {
                using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    if (context.GiftCardHistories.Any(k => k.GiftCardID == giftID))
                    {
                        res = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return res;
        }
        
        /// <summary>
        /// True only when the card's receive/payment record exists and its RecivePayment_Recycle is
        /// true. A missing record gives false.
        /// </summary>
        public bool Is_The_Accounting_Document_For_Receiving_Money_The_Gift_Card_Revoke(GiftCard giftCard)
        {
            bool res = false;
            try
            {
                using (var con = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var Receive = con.RecivePayments.FirstOrDefault(y => y.RecivePayment_ID == giftCard.RecivePaymentID);
                    if (Receive != null)
                    {
                        if (Receive.RecivePayment_Recycle == true)
                        {
                            res = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return res;
        }
        
        /// <summary>
        /// Marks the card as recycled, stamps the current user and time, and deletes its accounting
        /// document through DocumentEngin1 in the same context.
        /// </summary>
        public bool RemoveGiftCard(int giftcardId)
        {
            bool res = false;
            try
            {
                using (var trans = new TransactionScope())
                {
                    using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        var giftcard = context.GiftCards.FirstOrDefault(y => y.GiftCardID == giftcardId);
                        giftcard.Recycle = true;
                        giftcard.UserID = SharedClassStatic.USID;
                        giftcard.RecycleDate = DateTime.Now;
                        // If the card or its document is not found, a NullReferenceException is
                        // thrown inside the scope. Nothing is committed, and the method returns
                        // false.
                        var docEntity = context.AccountingDocuments.FirstOrDefault(y => y.AccountingDocument_ID == giftcard.DocumentID);
                        new DocumentEngin1().DeleteDocument(docEntity.AccountingDocument_ID, context);
                        context.SubmitChanges();
                        trans.Complete();
                        res = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return res;
        }

        /// <summary>
        /// Overwrites the card's amount, customer, codes, serial, user and expiry, then replaces
        /// its accounting document using the old DocumentID.
        /// </summary>
        public bool UpdateGiftCard(int GiftCardID, decimal? amount, DateTime? ExpireDate, string SecurityCode, string SerialCard, int CustomerID, csCustomer customer)
        {
            bool res = false;
            try
            {
                using (var trans = new TransactionScope())
                {
                    using (var context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        var giftcardEntity = context.GiftCards.FirstOrDefault(y => y.GiftCardID == GiftCardID);
                        if (giftcardEntity != null)
                        {
                            giftcardEntity.Amount = amount;
                            giftcardEntity.CustomerID = CustomerID;
                            giftcardEntity.SecurityCode = SecurityCode;
                            giftcardEntity.Serial = SerialCard;
                            giftcardEntity.UserID = SharedClassStatic.USID;
                            giftcardEntity.ExpireDate = ExpireDate;
                            // When row 43 is missing, 0 is passed to RemoveAndNewGiftCardDocument
                            // as the coding.
                            var code = context.CodeConfigs.FirstOrDefault(w => w.CodeConfig_ID == 43);
                            var docID = 0;
                            var newAmount = new GiftCardAccountingDocument().RemoveAndNewGiftCardDocument(amount ?? 0, code != null ? code.CodeConfig_Coding : 0, customer, giftcardEntity, giftcardEntity.DocumentID, context, out docID);
                            // Commits only when the new document id and the returned amount are
                            // both positive. Otherwise the field changes are rolled back along
                            // with the document work.
                            if (docID > 0 && newAmount > 0)
                            {
                                giftcardEntity.DocumentID = docID;
                                context.SubmitChanges();
                                trans.Complete();
                                res = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }       
            return res;
        }
    }
}
