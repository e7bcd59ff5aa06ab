/*
 * Writes product pricing and stock-threshold edits from a list of csProduct rows into the
 * accounting database through a LINQ to SQL context. InsertPriceList upserts each product's
 * primary sale price and up to ten titled sale prices. InsertOrderPointList upserts product-level
 * minimum and maximum order points, twenty per-store minimums and three per-group minimums. The
 * two buy-price methods retire a customer's active buy-price header, create a header or edit an
 * existing one, and write its detail amounts inside a TransactionScope. Each method opens its own
 * context, queues changes while looping and then submits; failures are passed to
 * ClassExceptions.exeption and reported by returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DatabaseContext;
using System.Windows;
using System.Transactions;
using SharedDLL.fld_ControlClass;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    /// Holds no fields, so instances carry no state between calls and each method can be called on
    /// a fresh instance; the only outside state read is SharedClassStatic.USID.
    /// </summary>
    public class InsertEditDeleteProductPrice
    {
        /// <summary>
        /// Applies sale prices for every item in lstProduct and ignores the item's modify flag. For
        /// each item, a non-null IDFeeSalePrimary triggers an update of the product's primary sale
        /// price, and each non-null IDFeeSaleN (N = 1..10) upserts the SubSaleFiProduct row keyed
        /// by product and that title ID, using FeeSaleN. An empty list submits nothing and returns
        /// true; a null list throws inside the loop and the method returns false.
        /// </summary>
        public bool InsertPriceList(List<csProduct> lstProduct)
        {
            // Starts false so that every exception path, caught below, returns false.
            bool result = false;
            try
            {
                // The context is cast with "as", so if GetContaxta returns another context type,
                // ctx is null and the first query throws into the catch. The using block disposes
                // the context on every path, and changes queued but never submitted are lost with
                // it.
                using (AccountingDataContext.AccountingDataContextDataContext ctx =
                    new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    foreach (var item in lstProduct)
                    {
                        // IDFeeSalePrimary is used only as a switch here: its value does not
                        // appear in the query, it just decides whether the primary price is
                        // written.
                        if (item.IDFeeSalePrimary != null)
                        {
                            // Recycled products (Product_Recycle true) are excluded, while null
                            // counts as not recycled, so a price sent for a recycled product is
                            // dropped without error.
                            var v = ctx.Products.Where(w => w.Product_ID == item.Product_ID
                                && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                            // A product that is missing or recycled is skipped silently; otherwise
                            // Product_PrimeryFiSale is copied from the item as is.
                            if (v != null)
                                v.Product_PrimeryFiSale = item.Product_PrimeryFiSale;
                        }
                        // Ten slots of the same shape follow, each pairing a title ID (IDFeeSaleN)
                        // with a price (FeeSaleN); a null ID marks an unused slot. Example:
                        // product 10 with IDFeeSale1 = 4 and FeeSale1 = 1500 sets row (product 10,
                        // title 4) to 1500, or queues a new row when none exists.
                        if (item.IDFeeSale1 != null)
                        {
                            // This query reads the database, not the pending inserts, so a row
                            // queued earlier in this same call is not found. If two slots or two
                            // list items carry the same product and title ID with no stored row,
                            // each queues its own insert; for a stored row, the context hands back
                            // the same tracked entity, so the last assignment wins.
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale1).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale1;
                            else
                            {
                                // New rows receive only product, title and price; every other
                                // column keeps its default.
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale1;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale1;

                                // InsertOnSubmit only queues the row; nothing reaches the database
                                // until SubmitChanges runs after the loop.
                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        if (item.IDFeeSale2 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale2).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale2;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale2;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale2;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        // Slots 3 to 9 repeat the slot-1 logic with their own ID and price fields;
                        // a change to one slot's rule must be repeated in all ten.
                        if (item.IDFeeSale3 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale3).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale3;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale3;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale3;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        if (item.IDFeeSale4 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale4).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale4;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale4;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale4;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        if (item.IDFeeSale5 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale5).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale5;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale5;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale5;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        if (item.IDFeeSale6 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale6).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale6;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale6;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale6;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        if (item.IDFeeSale7 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale7).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale7;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale7;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale7;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        if (item.IDFeeSale8 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale8).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale8;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale8;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale8;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        if (item.IDFeeSale9 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale9).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale9;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale9;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale9;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }
                        // Slot 10 is the last; a product's titled prices are limited to these ten
                        // fields per call.
                        if (item.IDFeeSale10 != null)
                        {
                            var v = ctx.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.Product_ID && w.SubSaleFiProduct_TitleID == item.IDFeeSale10).FirstOrDefault();
                            if (v != null)
                                v.SubSaleFiProduct_SaleFi = item.FeeSale10;
                            else
                            {
                                AccountingDataContext.SubSaleFiProduct S = new AccountingDataContext.SubSaleFiProduct();
                                S.SubSaleFiProduct_Product_ID = item.Product_ID;
                                S.SubSaleFiProduct_TitleID = item.IDFeeSale10;
                                S.SubSaleFiProduct_SaleFi = item.FeeSale10;

                                ctx.SubSaleFiProducts.InsertOnSubmit(S);
                            }
                        }

                    }
                    // One SubmitChanges for the whole list. LINQ to SQL runs it in a single
                    // transaction of its own, so if any row fails, none of this call's price
                    // changes are saved and the method returns false.
                    ctx.SubmitChanges();
                    // Reached only after a successful submit, so true means every queued change
                    // was written.
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to ClassExceptions.exeption with an empty second argument and
                // is not rethrown; the caller sees only the false result.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Writes reorder thresholds, but only for items whose modify flag is set. Product-level
        /// minimum and maximum are updated on the product row; twenty per-store minimums
        /// (IDOrderPointN &gt; 0) and three per-group minimums (IDOrderPointGroupN &lt; 0) are
        /// upserted into OrderPoints keyed by product and OrderPoint_StoreID. Store and group
        /// entries share that column and are told apart only by the sign of the ID.
        /// </summary>
        public bool InsertOrderPointList(List<csProduct> lstProduct)
        {
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext ctx =
                    new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A null list throws here and the method returns false; an empty list submits
                    // nothing and returns true.
                    foreach (var item in lstProduct)
                    {
                        // Items with modify false are skipped entirely, even if their values
                        // differ from the database.
                        if (item.modify)
                        {

                            // Only positive values are written, so null or 0 can never clear a
                            // stored minimum. Example: Product_MinOrderPoint = null becomes 0,
                            // fails the > 0 test, and the stored value stays.
                            if ((item.Product_MinOrderPoint ?? 0) > 0)
                            {
                                // Same non-recycled filter as the price method: a recycled or
                                // missing product gets no threshold change and raises no error.
                                var v = ctx.Products.Where(w => w.Product_ID == item.Product_ID
                                && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                if (v != null)
                                    v.Product_MinOrderPoint = item.Product_MinOrderPoint;
                            }
                            if ((item.Product_MaxOrderPoint ?? 0) > 0)
                            {
                                // The product is queried again for the maximum, but the context's
                                // identity tracking returns the same entity for the same key, so
                                // both assignments land on one row and are saved by the single
                                // submit.
                                var v = ctx.Products.Where(w => w.Product_ID == item.Product_ID
                                    && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                if (v != null)
                                    v.Product_MaxOrderPoint = item.Product_MaxOrderPoint;
                            }
                            // Store slots 1..20 are used only when the ID is positive; null, 0 or
                            // a negative ID skips the slot. Example: IDOrderPoint1 = 7 with
                            // OrderPoint1 = 25 sets the minimum for (product, store 7) to 25,
                            // inserting the row when it is absent.
                            if ((item.IDOrderPoint1 ?? 0) > 0)
                            {
                                // Like the price slots, this query does not see rows queued
                                // earlier in this call, so a product/store pair repeated within
                                // one call queues more than one insert when no stored row exists.
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint1).FirstOrDefault();
                                // Store rows only ever get OrderPoint_MinPoint from this method;
                                // the value is copied as is, including null.
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint1;
                                else
                                {
                                    // A new row carries only product, store ID and minimum; other
                                    // columns keep their defaults.
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint1;
                                    O.OrderPoint_MinPoint = item.OrderPoint1;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint2 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint2).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint2;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint2 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint2;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint3 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint3).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint3;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint3 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint3;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint4 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint4).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint4;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint4 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint4;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint5 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint5).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint5;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint5 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint5;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint6 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint6).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint6;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint6 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint6;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint7 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint7).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint7;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint7 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint7;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint8 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint8).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint8;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint8 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint8;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            // Slots 2 to 20 repeat the slot-1 pattern with their own ID and value
                            // fields; each needs the same edit if the rule changes.
                            if ((item.IDOrderPoint9 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint9).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint9;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint9 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint9;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint10 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint10).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint10;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint10 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint10;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint11 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint11).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint11;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint11 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint11;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint12 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint12).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint12;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint12 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint12;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint13 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint13).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint13;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint13 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint13;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint14 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint14).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint14;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint14 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint14;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint15 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint15).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint15;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint15 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint15;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint16 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint16).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint16;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint16 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint16;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint17 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint17).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint17;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint17 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint17;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint18 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint18).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint18;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint18 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint18;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPoint19 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint19).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint19;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint19 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint19;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            // Slot 20 is the last store slot, so at most twenty stores per product
                            // can be set in one call.
                            if ((item.IDOrderPoint20 ?? 0) > 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPoint20).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPoint20;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPoint20 ?? 0;
                                    O.OrderPoint_MinPoint = item.OrderPoint20;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            // Group slots use the opposite test: only negative IDs pass, so within
                            // this method store rows (positive) and group rows (negative) never
                            // share an OrderPoint_StoreID. Example: IDOrderPointGroup1 = -2
                            // passes; null becomes 0 and is skipped; 5 is skipped.
                            if ((item.IDOrderPointGroup1 ?? 0) < 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPointGroup1).FirstOrDefault();
                                // The group value is converted to a nullable decimal with null
                                // kept as null, so an update can set the stored minimum to null.
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPointGroup1 == null ? null : (decimal?)item.OrderPointGroup1;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPointGroup1 ?? 0;
                                    // On insert of a group-1 row, a null value is stored as 0.
                                    O.OrderPoint_MinPoint = item.OrderPointGroup1 ?? 0;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPointGroup2 ?? 0) < 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPointGroup2).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPointGroup2 == null ? null : (decimal?)item.OrderPointGroup2;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPointGroup2 ?? 0;
                                    // For groups 2 and 3, a null value stays null on insert as
                                    // well as on update.
                                    O.OrderPoint_MinPoint = item.OrderPointGroup2 == null ? null : (decimal?)item.OrderPointGroup2;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                            if ((item.IDOrderPointGroup3 ?? 0) < 0)
                            {
                                var v = ctx.OrderPoints.Where(w => w.OrderPoint_ProductID == item.Product_ID && w.OrderPoint_StoreID == item.IDOrderPointGroup3).FirstOrDefault();
                                if (v != null)
                                    v.OrderPoint_MinPoint = item.OrderPointGroup3 == null ? null : (decimal?)item.OrderPointGroup3;
                                else
                                {
                                    AccountingDataContext.OrderPoint O = new AccountingDataContext.OrderPoint();
                                    O.OrderPoint_ProductID = item.Product_ID;
                                    O.OrderPoint_StoreID = item.IDOrderPointGroup3 ?? 0;
                                    // Group 3 is the last group slot; only three groups per
                                    // product can be set in one call.
                                    O.OrderPoint_MinPoint = item.OrderPointGroup3 == null ? null : (decimal?)item.OrderPointGroup3;

                                    ctx.OrderPoints.InsertOnSubmit(O);
                                }
                            }
                        }
                    }
                    // Single submit, single transaction: if any product, store or group row fails,
                    // none of this call's thresholds are saved and the method returns false.
                    ctx.SubmitChanges();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Same handling as the price method: the exception is passed on, not rethrown, and
                // false is returned.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Saves a buy-price list for one customer, either as a new header (_IsNew true) or by
        /// editing the header whose ID is _HeaderID. ProductFeeBuyHeaderID is assigned on every
        /// path: the new header's ID, _HeaderID on edit, or _HeaderID again if anything throws.
        /// CustomerID is used only when creating; an edited header keeps its customer, and
        /// _HeaderID is ignored on the create path except by the catch.
        /// </summary>
        public bool InsertPriceListBuy(List<csProduct> lstProduct, int? CustomerID, DateTime? _StartDate, DateTime? _EndDate, string _Title, string _Description, bool _IsNew, int _HeaderID, out int ProductFeeBuyHeaderID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext ctx =
                    new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The scope wraps both SubmitChanges calls of each branch; if anything throws
                    // before ts.Complete, disposing the scope rolls back the header change along
                    // with the details.
                    using (TransactionScope ts = new TransactionScope())
                    {

                        // New list: retire the customer's current active header first, then insert
                        // a fresh one, so the customer is left with the new header as the active
                        // one written here.
                        if (_IsNew)
                        {
                            // FirstOrDefault retires just one header; if several active headers
                            // exist for this customer, only the first one found is marked.
                            var v1 = ctx.ProductFeeBuyHeaders.Where(w => w.ProductFeeBuyHeader_CustomerID == CustomerID
                                && ( w.ProductFeeBuyHeader_Recycle == false || w.ProductFeeBuyHeader_Recycle == null)).FirstOrDefault();
                            // Retiring keeps the row and its details in the table; only the
                            // recycle flag and RecycleUSID change, and the Recycle filters used in
                            // this class then skip it.
                            if (v1 != null)
                            { v1.ProductFeeBuyHeader_Recycle = true; v1.ProductFeeBuyHeader_RecycleUSID = SharedClassStatic.USID; }

                            // Recycle is left unset on the new header; the filters in this class
                            // treat null the same as false, so it counts as active.
                            var v = new AccountingDataContext.ProductFeeBuyHeader();
                            v.ProductFeeBuyHeader_CustomerID = CustomerID;
                            v.ProductFeeBuyHeader_StartDate = _StartDate;
                            v.ProductFeeBuyHeader_EndDate = _EndDate;
                            v.ProductFeeBuyHeader_Title = _Title;
                            v.ProductFeeBuyHeader_Description = _Description;
                            ctx.ProductFeeBuyHeaders.InsertOnSubmit(v);
                            // This first submit writes the retirement and the new header so that
                            // ProductFeeBuyHeader_ID is filled in from the insert before the
                            // detail rows use it.
                            ctx.SubmitChanges();

                            // The out value is set here, but if a later step throws, the catch
                            // overwrites it with _HeaderID.
                            ProductFeeBuyHeaderID = v.ProductFeeBuyHeader_ID;

                            foreach (var item in lstProduct)
                            {
                                if (item.modify)
                                {
                                    // Only modified items with a positive buy price get a detail
                                    // row. Example: Product_PrimeryFiBuy = 12500 gives a detail of
                                    // 12500; 0 or null gives no row, so that product has no price
                                    // in the new list.
                                    if ((item.Product_PrimeryFiBuy ?? 0) > 0)
                                    {
                                        // Each new header starts with no details, so every
                                        // qualifying item is inserted without looking for an
                                        // existing row.
                                        var d = new AccountingDataContext.ProductFeeBuyDetial();
                                        d.ProductFeeBuyDetial_ProductID = item.Product_ID;
                                        d.ProductFeeBuyDetial_HeaderID = v.ProductFeeBuyHeader_ID;
                                        d.ProductFeeBuyDetial_Amount = item.Product_PrimeryFiBuy;
                                        ctx.ProductFeeBuyDetials.InsertOnSubmit(d);
                                    }
                                }
                            }
                            // Second submit writes the detail rows; it is still inside the scope,
                            // so a failure here also undoes the header insert and the retirement.
                            ctx.SubmitChanges();
                            result = true;
                        }
                        else
                        {
                            // Edit path: the header must be active. If no active header has this
                            // ID, v is null, the assignment below throws, and the method returns
                            // false with the out value set to _HeaderID.
                            var v = ctx.ProductFeeBuyHeaders.Where(w => w.ProductFeeBuyHeader_ID == _HeaderID
                                && ( w.ProductFeeBuyHeader_Recycle ==false || w.ProductFeeBuyHeader_Recycle == null)).FirstOrDefault();
                            // Dates, title and description are overwritten with the passed values,
                            // nulls included.
                            v.ProductFeeBuyHeader_StartDate = _StartDate;
                            v.ProductFeeBuyHeader_EndDate = _EndDate;
                            v.ProductFeeBuyHeader_Title = _Title;
                            v.ProductFeeBuyHeader_Description = _Description;
                            // Header edits are submitted before the detail loop; through the
                            // scope, both submits commit or roll back together.
                            ctx.SubmitChanges();

                            foreach (var item in lstProduct)
                            {
                                if (item.modify)
                                {
                                    // Upsert keyed by product and header. Items with a zero or
                                    // null price are skipped, so a stored detail for them keeps
                                    // its old amount and is not removed.
                                    if ((item.Product_PrimeryFiBuy ?? 0) > 0)
                                    {
                                        // This query does not see details queued earlier in this
                                        // loop, so a product listed twice with no stored detail
                                        // gets two new rows.
                                        var d = ctx.ProductFeeBuyDetials.Where(w => w.ProductFeeBuyDetial_ProductID == item.Product_ID
                                            && w.ProductFeeBuyDetial_HeaderID == _HeaderID).FirstOrDefault();
                                        if (d != null)
                                        {
                                            d.ProductFeeBuyDetial_Amount = item.Product_PrimeryFiBuy;
                                        }
                                        else
                                        {
                                            // The new detail is tied to _HeaderID directly; the
                                            // header was already confirmed active above.
                                            var dd = new AccountingDataContext.ProductFeeBuyDetial();
                                            dd.ProductFeeBuyDetial_ProductID = item.Product_ID;
                                            dd.ProductFeeBuyDetial_HeaderID = _HeaderID;
                                            dd.ProductFeeBuyDetial_Amount = item.Product_PrimeryFiBuy;
                                            ctx.ProductFeeBuyDetials.InsertOnSubmit(dd);
                                        }
                                    }
                                }
                            }
                            // Writes the detail updates and inserts; a failure here also rolls
                            // back the header edit submitted above.
                            ctx.SubmitChanges();
                            // On edit, the out value is simply the ID that was passed in.
                            ProductFeeBuyHeaderID = _HeaderID;
                            result = true;
                        }
                        // Reached only after both submits succeed in either branch; without
                        // Complete, the scope's disposal rolls everything back.
                        ts.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // The out parameter must be assigned on every path, so the catch returns the
                // caller's _HeaderID; after a failed create this is the value the caller passed,
                // not a header ID from the database.
                ProductFeeBuyHeaderID = _HeaderID;
            }

            return result;
        }

        /// <summary>
        /// Runs the same steps as the _IsNew branch of InsertPriceListBuy, with no edit option:
        /// retire one active header for CustomerID, insert a new header with the given dates, title
        /// and description, then add details for modified items with a positive buy price, all
        /// inside one TransactionScope. Returns true only when both submits and Complete succeed.
        /// </summary>
        public bool InsertPriceListBuyNew(List<csProduct> lstProduct, int? CustomerID, DateTime? _StartDate, DateTime? _EndDate, string _Title, string _Description, out int ProductFeeBuyHeaderID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext ctx =
                    new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Both SubmitChanges calls below run inside this scope, so the retirement, the
                    // header and the details are saved together or not at all.
                    using (TransactionScope ts = new TransactionScope())
                    {

                        // Only the first active header found for CustomerID is retired; any others
                        // stay active.
                        var v1 = ctx.ProductFeeBuyHeaders.Where(w => w.ProductFeeBuyHeader_CustomerID == CustomerID 
                            && ( w.ProductFeeBuyHeader_Recycle == false || w.ProductFeeBuyHeader_Recycle == null)).FirstOrDefault();
                        // The retired header is kept with its recycle flag set and
                        // SharedClassStatic.USID recorded, not deleted.
                        if (v1 != null)
                        { v1.ProductFeeBuyHeader_Recycle = true; v1.ProductFeeBuyHeader_RecycleUSID = SharedClassStatic.USID; }

                        var v = new AccountingDataContext.ProductFeeBuyHeader();
                        v.ProductFeeBuyHeader_CustomerID = CustomerID;
                        v.ProductFeeBuyHeader_StartDate = _StartDate;
                        v.ProductFeeBuyHeader_EndDate = _EndDate;
                        v.ProductFeeBuyHeader_Title = _Title;
                        v.ProductFeeBuyHeader_Description = _Description;
                        ctx.ProductFeeBuyHeaders.InsertOnSubmit(v);
                        // Submitted early so that the new header's ID is filled in before the
                        // details reference it.
                        ctx.SubmitChanges();

                        // Set before the details are written; if a later step throws, the catch
                        // replaces it with 1.
                        ProductFeeBuyHeaderID = v.ProductFeeBuyHeader_ID;

                        foreach (var item in lstProduct)
                        {
                            if (item.modify)
                            {
                                // Modified items with a null or zero buy price are left out of the
                                // new list. Example: prices 800, 0 and null on three modified
                                // items give a single detail row, amount 800.
                                if ((item.Product_PrimeryFiBuy ?? 0) > 0)
                                {
                                    var d = new AccountingDataContext.ProductFeeBuyDetial();
                                    d.ProductFeeBuyDetial_ProductID = item.Product_ID;
                                    d.ProductFeeBuyDetial_HeaderID = v.ProductFeeBuyHeader_ID;
                                    d.ProductFeeBuyDetial_Amount = item.Product_PrimeryFiBuy;
                                    ctx.ProductFeeBuyDetials.InsertOnSubmit(d);
                                }
                            }
                        }
                        // Writes the detail rows; a failure here rolls back the header and the
                        // retirement when the scope is disposed.
                        ctx.SubmitChanges();
                        result = true;

                        // Commits the scope; without reaching this line, nothing from this call is
                        // saved.
                        ts.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // On failure the out value is 1, not an ID read from the database, so callers must
                // check the returned bool before using it.
                ProductFeeBuyHeaderID = 1;
            }

            return result;
        }
    }
}
