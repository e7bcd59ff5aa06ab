/*
 * Loads, inserts and soft-deletes discount cards and their recorded uses through a LINQ to SQL
 * context from GetContaxt, and each public method opens and disposes its own context. Rows are
 * mapped into csDiscountCard objects, which serve as the row type for card lists, card-use lists
 * and a balance calculation. Deleting never removes a row: it sets a recycle flag, a date and the
 * user from SharedClassStatic.USID, and the read queries filter on those flags. The load and
 * insert methods pass exceptions to ClassExceptions.exeption and return an empty list, 0 or
 * nothing, while the two delete methods let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Windows;
using SharedDLL.AsanMessageBox;
using System.Data.Linq;
using System.Transactions;

namespace SharedDLL.fld_ControlClass.fld_CustomerClub
{
    public class csDiscountCard
    {
        /// <summary>
        /// A public field rather than a property, filled by every loader and read by Insert as the
        /// new card's customer.
        /// </summary>
        public int customerID;
        /// <summary>
        /// Filled only by ShowDiscountedCardUsed, with the amount taken by one use of the card.
        /// </summary>
        public decimal PointPriceUsed { get; set; }
        public bool isSelect { get; set; }
        public decimal pointPrice { get; set; }
        public decimal CardNumber { get; set; }
        public int FactorID { get; set; }
        public DateTime? ExpireDate { get; set; }
        /// <summary>
        /// A 1-based display counter assigned by the loaders; the private setter leaves numbering
        /// to this class.
        /// </summary>
        public int row { get; private set; }
        /// <summary>
        /// Computed only by LoadDataFoUseCard; in every other list it stays 0.
        /// </summary>
        public decimal Remain { get; private set; }
        /// <summary>
        /// The card's key, which LoadDataFoUseCard matches against each use record's card id.
        /// </summary>
        public int? CardID { get; internal set; }
        public string CustomerNameFamily { get; set; }
        public string CustomerMobile { get; set; }
        public long? CustomerCode { get; set; }
        public int? AccountDocId { get; set; }
        public decimal? FactorNumber { get; set; }
        /// <summary>
        /// The key of a use record, filled only by ShowDiscountedCardUsed; it is the id that
        /// DeleteDiscountCaredUsed expects.
        /// </summary>
        public int CardUsed_ID { get; set; }
        /// <summary>
        /// The "#,#" format groups digits, so 1500000 prints as 1,500,000, but a zero amount prints
        /// as an empty string.
        /// </summary>
        public override string ToString()
        {
            return CardID + " : " + pointPrice.ToString("#,#") + "  remain: " + Remain.ToString("#,#");
        }
        public List<csDiscountCard> LoadData(int customer_ID, out csCustomerClubExtraData extraData)
        {
            // Assigned before the try so the out parameter still holds an empty object when the
            // catch returns.
            extraData = new csCustomerClubExtraData();
            try
            {
                using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    int cnt = 1;
                    // ToList runs the query first because the projection increments cnt, which
                    // only works in memory. Rows are numbered in the order the database returns
                    // them, since there is no OrderBy, and null price, number, factor and customer
                    // become 0.
                    var card = dbcon.DiscountCards.Where(p => p.DiscountCard_CustomerID == customer_ID && p.DiscountCard_Recycle == false)
                        .ToList().Select(p => new csDiscountCard
                        {
                            row = cnt++,
                            pointPrice = p.DiscountCard_Price ?? 0, 
                            CardNumber = p.DiscountCard_Number ?? 0,
                            FactorID = p.DiscountCard_FactorID ?? 0,
                            customerID = p.DiscountCard_CustomerID ?? 0,
                            ExpireDate = p.DiscountCard_ExpireDate,
                            CardID = p.DiscountCard_ID,
                        }).ToList();
                    extraData = GetExtraData(card, dbcon);
                    return card;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return new List<csDiscountCard>();
            }
        }
        /// <summary>
        /// Returns the customer's non-recycled cards with Remain equal to the card price minus its
        /// non-recycled uses. For example, a 100,000 card with uses of 30,000 and 20,000 ends with
        /// Remain 50,000. Expired cards are kept, and nothing stops Remain from going below zero.
        /// </summary>
        public List<csDiscountCard> LoadDataFoUseCard(int customer_ID)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    int cnt = 1;
                    var card = dbcon.DiscountCards.Where(p => p.DiscountCard_CustomerID == customer_ID
                        && p.DiscountCard_Recycle == false)
                        .ToList().Select(p => new csDiscountCard
                        {
                            row = cnt++,
                            isSelect = false,
                            pointPrice = p.DiscountCard_Price ?? 0,
                            CardNumber = p.DiscountCard_Number ?? 0,
                            CardID = p.DiscountCard_ID,
                            FactorID = p.DiscountCard_FactorID ?? 0,
                            customerID = p.DiscountCard_CustomerID ?? 0,
                            ExpireDate = p.DiscountCard_ExpireDate,
                            Remain = p.DiscountCard_Price ?? 0,
                        }).ToList();

                    // The query runs when the foreach enumerates it, while dbcon is still open. A
                    // live use whose card is not in the list, such as a recycled card, reaches the
                    // else branch and shows the message once for each such use.
                    var usedCard = dbcon.DiscountCardUseds.Where(p => p.DiscountCardUsed_CustomerID == customer_ID 
                        && p.DiscountCardUsed_Recycle == false);
                    foreach (var item in usedCard)
                    {
                        var cardGroup = card.FirstOrDefault(p => p.CardID == item.DiscountCardUsed_DiscountCardID);
                        if (cardGroup != null)
                            cardGroup.Remain = (cardGroup?.Remain ?? 0) - (item.DiscountCardUsed_Price ?? 0);
                        else
                        {
                            AsanMessageBox.csAsanMessageBox.Show("خطای منطقی درمحاسبه  کارت تخفیف با پشتیبانی تماس بگیرید", "", MessageBoxButton.OK);
                        }
                    }
                    return card;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return new List<csDiscountCard>();
            }
        }
        /// <summary>
        /// AllPoint sums every card price. AllExpirePoint sums cards whose expiry date falls before
        /// today; a null expiry makes the comparison null, and the == true check leaves it out.
        /// With one card of 100 that expired yesterday and one of 200 with no expiry, the totals
        /// are 300 and 100. The used and usable totals are set to -1 and are not computed here.
        /// </summary>
        private csCustomerClubExtraData GetExtraData(List<csDiscountCard> cards, AccountingDataContextDataContext dbcon)
        {
            csCustomerClubExtraData extraData = new csCustomerClubExtraData();
            extraData.AllPoint = cards.Sum(p => p.pointPrice);
            extraData.AllExpirePoint = cards.Where(p => (p.ExpireDate?.Date < DateTime.Now.Date) == true).Sum(p => p.pointPrice);
            extraData.AllUsedPoint = -1;
            extraData.AllUsablePoint = -1;
            return extraData;
        }
        /// <summary>
        /// Only the argument's customerID, ExpireDate, FactorID and pointPrice are copied into the
        /// new card. The number comes from GetLastNumber on the same context, and the set date is
        /// the current time.
        /// </summary>
        public void Insert(csDiscountCard card)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var lastNumber = GetLastNumber(dbcon);
                    DiscountCard discount = new DiscountCard { DiscountCard_Number=lastNumber, 
                    DiscountCard_CustomerID = card.customerID, 
                    DiscountCard_DateSet = DateTime.Now, 
                    DiscountCard_ExpireDate = card.ExpireDate,
                    DiscountCard_FactorID = card.FactorID,
                    DiscountCard_Price = card.pointPrice, 
                    DiscountCard_Recycle = false,
                    DiscountCard_USID = SharedClassStatic.USID };
                    dbcon.DiscountCards.InsertOnSubmit(discount);
                    dbcon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns the highest card number plus one: with a maximum of 57 it returns 58, and an
        /// empty table gives a null maximum and so 1. Recycled cards count toward the maximum, so a
        /// soft-deleted card's number is not handed out again. Any error returns 0.
        /// </summary>
        public decimal GetLastNumber(AccountingDataContextDataContext dbCon = null)
        {
            try
            {
                if (dbCon == null)
                {
                    dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext;
                }
                var max = dbCon.DiscountCards.Max(p => p.DiscountCard_Number);
                return (max ?? 0) + 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }
        /// <summary>
        /// Each filter is skipped when its argument is null. A given date keeps cards that expire
        /// on or before it, and in SQL a card with a null expiry fails that comparison. The inner
        /// join drops cards with no matching customer, and the full name joins first name and
        /// family name with a single space.
        /// </summary>
        public List<csDiscountCard> getAllDiscountedCard(int? _customerId, DateTime? _expireDate)
        {
            List<csDiscountCard> source = new List<csDiscountCard>();
            try
            {
                using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    source = (from d in dbcon.DiscountCards
                              join c in dbcon.Customers
                              on d.DiscountCard_CustomerID equals c.Customer_ID
                              where d.DiscountCard_Recycle == false
                              && (c.Customer_ID == _customerId || _customerId == null)
                              && (d.DiscountCard_ExpireDate <= _expireDate || _expireDate == null)
                              select new csDiscountCard
                              {
                                  customerID = d.DiscountCard_CustomerID ?? 0,
                                  CustomerNameFamily = c.Customer_Name + ' ' + c.Customer_family,
                                  CustomerMobile = c.Customer_Mobile,
                                  CustomerCode = c.Customer_CustomerCode,
                                  CardID = d.DiscountCard_ID,
                                  CardNumber = d.DiscountCard_Number ?? 0,
                                  ExpireDate = d.DiscountCard_ExpireDate,
                                  FactorID = d.DiscountCard_FactorID ?? 0,
                                  pointPrice = d.DiscountCard_Price ?? 0
                              }).ToList();
                    // Row numbers are set after the query because the projection is translated to
                    // SQL and cannot carry a counter.
                    int row = 1;
                    foreach (var s in source)
                    {
                        s.row = row++;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return source;
        }
        /// <summary>
        /// The non-recycled uses of discount cards, one row per use with its card and customer:
        /// pointPrice is the card's price and PointPriceUsed the amount used. A non-null expiry
        /// date keeps the cards expiring on or before it, as getAllDiscountedCard does.
        /// </summary>
        public List<csDiscountCard> ShowDiscountedCardUsed(DateTime? _expireDate)
        {
            List<csDiscountCard> source = new List<csDiscountCard>();
            try
            {
                using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // The customer comes from the use record, not the card, and FactorID is the
                    // use's factor. The inner joins drop a use whose card or customer row is
                    // missing. Only the use's recycle flag is tested, so uses of recycled cards
                    // are still listed.
                    source = (from u in dbcon.DiscountCardUseds
                              join d in dbcon.DiscountCards
                              on u.DiscountCardUsed_DiscountCardID equals d.DiscountCard_ID
                              join c in dbcon.Customers
                              on u.DiscountCardUsed_CustomerID equals c.Customer_ID
                              where u.DiscountCardUsed_Recycle == false
                              && (d.DiscountCard_ExpireDate <= _expireDate || _expireDate == null)
                              select new csDiscountCard
                              {
                                  CardUsed_ID = u.DiscountCardUsed_ID,
                                  customerID = u.DiscountCardUsed_CustomerID ?? 0,
                                  CustomerNameFamily = c.Customer_Name + ' ' + c.Customer_family,
                                  CustomerMobile = c.Customer_Mobile,
                                  CustomerCode = c.Customer_CustomerCode,
                                  CardID = d.DiscountCard_ID,
                                  CardNumber = d.DiscountCard_Number ?? 0,
                                  ExpireDate = d.DiscountCard_ExpireDate,
                                  FactorID = u.DiscountCardUsed_FactorID ?? 0,
                                  AccountDocId = u.DiscountCardUsed_DocumentID,
                                  pointPrice = d.DiscountCard_Price ?? 0,
                                  PointPriceUsed = u.DiscountCardUsed_Price ?? 0
                              }).ToList();
                    int row = 1;
                    foreach (var s in source)
                    {
                        s.row = row++;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return source;
        }
        /// <summary>
        /// Returns a message string for the caller to display rather than a status code. Any use
        /// whose recycle flag is false or null blocks the delete; the loaders test only == false,
        /// so a null-flag use blocks deletion here without reducing Remain there.
        /// </summary>
        public string DeleteDiscountedCard(int cardId)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                var s = dbCon.DiscountCardUseds.Where(a => a.DiscountCardUsed_DiscountCardID == cardId && (a.DiscountCardUsed_Recycle == false || a.DiscountCardUsed_Recycle == null)).FirstOrDefault();
                if (s != null)
                {
                    return "این کارت تخفیف قبلا استفاده شده وامکان حذف وجود ندارد.";
                }
                else
                {
                    var s1 = dbCon.DiscountCards.Where(a => a.DiscountCard_ID == cardId).FirstOrDefault();

                    s1.DiscountCard_Recycle = true;
                    s1.DiscountCard_RecycleDate = DateTime.Now;
                    s1.DiscountCard_RecycleUSID = SharedClassStatic.USID;

                    dbCon.SubmitChanges();
                    return "کارت تخفیف با موفقیت حذف شد.";
                }
            }
        }
        /// <summary>
        /// Recycles one use record and deletes its accounting document through DocumentEngin1 on
        /// the same context. Because the use is then recycled, LoadDataFoUseCard no longer
        /// subtracts it and the card's Remain rises again. A use with no document id passes 0 to
        /// DeleteDocument.
        /// </summary>
        public string DeleteDiscountCaredUsed(int CardUsedId)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // The scope makes the flag change and the document deletion commit together. If
                // DeleteDocument or SubmitChanges throws, the scope is disposed without Complete
                // and the transaction rolls back.
                using (var scope = new TransactionScope())
                {
                    var s1 = dbCon.DiscountCardUseds.Where(a => a.DiscountCardUsed_ID == CardUsedId).FirstOrDefault();

                    s1.DiscountCardUsed_Recycle = true;
                    s1.DiscountCardUsed_RecycleDateSet = DateTime.Now;
                    s1.DiscountCardUsed_RecycleUSID = SharedClassStatic.USID;

                    SharedDLL.DocumentEngine.DocumentEngin1 dEngin = new DocumentEngine.DocumentEngin1();

                    dEngin.DeleteDocument(s1.DiscountCardUsed_DocumentID ?? 0, dbCon);
                    dbCon.SubmitChanges();
                    // Complete must come after SubmitChanges; without it the changes roll back
                    // when the scope is disposed.
                    scope.Complete();
                }
                return "سابقه ی استفاده از این کارت حذف شد.";

            }
        }
    }
}
