/*
 * Lists one gift card's uses: a query keeps the GiftCardHistories rows of the given card,
 * left-joins each row to the customer who used it, sorts the rows oldest first and loads them. The
 * rows are then numbered and mapped to cs_ReportGiftCard in memory. A card id with no history
 * gives an empty list, and the context is disposed when the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_GiftCards;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// The uses of one gift card (GiftCardHistories), oldest first and numbered from 1: the
        /// amount used, the date, the document and the customer who used it (name, coding, ID).
        /// </summary>
        public List<cs_ReportGiftCard> GetListGiftCardHistory(int giftCardId)
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // The left join keeps uses whose customer cannot be found; uses with the same
                // CreateDate are ordered by ID.
                var rows = (from h in db.GiftCardHistories
                            join c in db.Customers on h.CustomerID equals c.Customer_ID into cj
                            from c in cj.DefaultIfEmpty()
                            where h.GiftCardID == giftCardId
                            orderby h.CreateDate, h.ID
                            select new
                            {
                                h,
                                CustomerName = c.Customer_Name + " " + c.Customer_family,
                                CustomerCoding = c.Customer_Coding
                            }).ToList();
                // The Select lambda captures this counter and runs once through ToList, so the
                // rows are numbered 1 to n in query order.
                long row = 1;
                return rows.Select(r => new cs_ReportGiftCard
                {
                    Row = row++,
                    GiftCard_Id = r.h.GiftCardID ?? 0,
                    GiftCard_Serial = r.h.GiftCardSerial,
                    GiftCard_AmountUse = r.h.Amount,
                    GiftCard_DateUse = r.h.CreateDate ?? default(DateTime),
                    GiftCard_DocumentId = r.h.DocumentID ?? 0,
                    GiftCard_CustomerID = r.h.CustomerID,
                    GiftCard_CustomerName = r.CustomerName,
                    GiftCard_CustomerCoding = r.CustomerCoding,
                    GiftCard_usid = r.h.UserID ?? 0
                }).ToList();
            }
        }
    }
}
