/*
 * Looks up the unit fee (price) of a product for a document by taking the most recent matching
 * invoice line, currency order line or production document line, or the price stored on the
 * product itself. GetProductFeeAmount is the main entry point: user options 411 and 438, the
 * ReferFactor kind and whether a customer is given choose the source, and the result is scaled by
 * the product's unit ratios. It calls GetFeeAmountFromCurrencyOrder for ReferFactor 51. Each
 * method opens and disposes its own data context, ignores rows whose recycle flag is true, and
 * passes any exception to ClassExceptions.exeption, returning whatever value it held, normally 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Data.Linq.SqlClient;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass;

namespace DataBase.GetFromDatabase
{
  public  partial class GetFactorForLoad
    {

        /// <summary>
        /// Returns a fee already scaled to the product's default shown unit. With option 411 on it
        /// prefers history (currency orders or invoice lines), falling back to the product price.
        /// With 411 off and 438 on it returns the raw product sale or last purchase fee. With both
        /// off it uses only the product sale price for sale-like kinds.
        /// </summary>
        public decimal? GetProductFeeAmount(int _customerId, int ReferFactor, csProduct _Product)
        {

            // Starts at 0 so any path that never assigns it, such as option 438 with a ReferFactor
            // outside the sale and purchase kinds, returns 0.
            decimal? fee = 0;
            try
            {
                // A fresh context per call; the early returns under option 438 still leave through
                // the using block, so the context is disposed on every path.
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (new ClassUserOptions().CheckOption_BooleanValue(411, db))
                    {

                        decimal f = 0;
                        // defval picks the multiplier: 0 multiplies by both ratios, 1 by the
                        // third-to-second ratio only, and any other value leaves the fee unscaled.
                        int defval = (_Product.Product_DefaultUnitShow ?? 0);
                        // A ratio of zero or null becomes 1, so a missing ratio never zeroes the
                        // fee. Example: ratios 12 and 10 with defval 0 give a factor of 120, and
                        // with defval 1 a factor of 10.
                        double b1 = (_Product.Product_RatioSecondTofirst == 0 || _Product.Product_RatioSecondTofirst == null) ? 1 : (double)_Product.Product_RatioSecondTofirst;
                        double b2 = (_Product.Product_RatioThirdToSecond == 0 || _Product.Product_RatioThirdToSecond == null) ? 1 : (double)_Product.Product_RatioThirdToSecond;


                        // The in-memory product's sale price only decides the branch. The price
                        // actually used is re-read from the database on the next lines, so a stale
                        // in-memory value cannot leak into the result.
                        if (_customerId == 0 && _Product.Product_PrimeryFiSale > 0 && (ReferFactor == (int)FactorType.فروش || ReferFactor == (int)FactorType.بازگشت_خرید))
                        {
                            var p = db.Products.Where(w => w.Product_ID == _Product.Product_ID).FirstOrDefault();
                            decimal fs = p == null ? 0 : (p.Product_PrimeryFiSale ?? 0);
                            // Example: a database price of 5 with ratios 12 and 10 gives 600 for
                            // defval 0, 50 for defval 1 and 5 otherwise.
                            switch (defval)
                            {
                                case 0:
                                    // The ratio product is computed in double and converted to
                                    // decimal before it is multiplied by the decimal fee.
                                    f = (decimal)(b1 * b2) * fs;
                                    break;
                                case 1:
                                    f = ((decimal)b2) * fs;
                                    break;
                                default:
                                    f = fs;
                                    break;
                            }
                            fee = f;
                        }

                        else if (ReferFactor == 51)
                        {
                            // The latest currency-order line for this product and refer ID, newest
                            // CurrencyOrder_Date first. Here it serves as the existence check and
                            // as the value for defval 1.
                            decimal? _fee = db.CurrencyOrderDetails.Where(w => (w.CurrencyOrder.CurrencyOrder_Recycle == false || w.CurrencyOrder.CurrencyOrder_Recycle == null) && w.CurrencyOrderDetail_ProductID == _Product.Product_ID && w.CurrencyOrder.CurrencyOrder_ReferID == ReferFactor).OrderByDescending(o => o.CurrencyOrder.CurrencyOrder_Date).Select(s => s.CurrencyOrderDetail_FeeAmount).FirstOrDefault();
                            // Runs the same query again in its own context; this value feeds
                            // defval 0 and the default case.
                            var _feeFromDataBase = GetFeeAmountFromCurrencyOrder(ReferFactor, _Product.Product_ID);
                            // When no currency order line has a fee, the result is 0 and no unit
                            // scaling is applied.
                            if (_fee != null)
                            {
                                switch (defval)
                                {
                                    case 0:
                                        fee = (decimal)(b1 * b2) * _feeFromDataBase.Value;
                                        break;
                                    case 1:
                                        fee = ((decimal)b2) * _fee.Value;
                                        break;
                                    default:
                                        fee = _feeFromDataBase.Value;
                                        break;
                                }
                            }
                            else
                            {
                                fee = 0;
                            }

                        }
                        else if (_customerId == 0)
                        {
                            // With no customer, takes the latest invoice line for this product and
                            // refer ID across all customers. Equal dates are settled by the
                            // highest Factor_ID.
                            var _objFactorDetail = db.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.FactorDetail_ProductID == _Product.Product_ID && w.Factor.Factor_ReferID == ReferFactor).OrderByDescending(o => o.Factor.Factor_FactorDate).ThenByDescending(o => o.Factor.Factor_ID).FirstOrDefault();
                            // No matching line counts as a fee of 0, which still scales to 0.
                            decimal? _fee = _objFactorDetail == null ? 0 : _objFactorDetail.FactorDetail_FeeAmount;
                            switch (defval)
                            {
                                case 0:
                                    fee = (decimal)(b1 * b2) * (_fee.Value);
                                    break;
                                case 1:
                                    fee = ((decimal)b2) * (_fee.Value);
                                    break;
                                default:
                                    fee = (_fee.Value);
                                    break;
                            }
                        }
                        else
                        {

                            // The same lookup as the no-customer case, but limited to this
                            // customer's invoices.
                            var _objFactorDetail = db.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.Factor.Factor_CustomerID == _customerId && w.FactorDetail_ProductID == _Product.Product_ID && w.Factor.Factor_ReferID == ReferFactor).OrderByDescending(o => o.Factor.Factor_FactorDate).ThenByDescending(o => o.Factor.Factor_ID).FirstOrDefault();

                            decimal? _fee = _objFactorDetail == null ? 0 : _objFactorDetail.FactorDetail_FeeAmount;

                            // Only a positive historical fee is used. A null or zero fee falls
                            // back to the product price for FactorType.فروش and
                            // FactorType.بازگشت_خرید, and gives 0 for any other kind.
                            if (_fee > 0)
                            {
                                switch (defval)
                                {
                                    case 0:
                                        fee = (decimal)(b1 * b2) * (_fee.Value);
                                        break;
                                    case 1:
                                        fee = ((decimal)b2) * (_fee.Value);
                                        break;
                                    default:
                                        fee = (_fee.Value);
                                        break;
                                }

                            }
                            else if (ReferFactor == (int)FactorType.فروش || ReferFactor == (int)FactorType.بازگشت_خرید)
                            {
                                // Fallback read of the stored sale price, scaled the same way as
                                // the history fee.
                                var p = db.Products.Where(w => w.Product_ID == _Product.Product_ID).FirstOrDefault();
                                decimal fs = p == null ? 0 : (p.Product_PrimeryFiSale ?? 0);
                                switch (defval)
                                {
                                    case 0:
                                        f = (decimal)(b1 * b2) * fs;
                                        break;
                                    case 1:
                                        f = ((decimal)b2) * fs;
                                        break;
                                    default:
                                        f = fs;
                                        break;
                                }
                                fee = f;
                            }

                            else
                            {
                                fee = 0;
                            }

                        }
                    }
                    else if (new ClassUserOptions().CheckOption_BooleanValue(438, db) && !new ClassUserOptions().CheckOption_BooleanValue(411, db))
                    {
                        // This branch is reached with option 411 off and 438 on. Sale kinds take
                        // Product_PrimeryFiSale and purchase kinds take Product_LastFeeBuy, both
                        // returned without unit scaling. Any other ReferFactor falls out of the
                        // branch and returns 0.
                        if ((ReferFactor == (int)FactorType.فروش || ReferFactor == (int)FactorType.فروش_داخلی))
                        {
                            decimal? _fee = db.Products.Where(w => w.Product_ID == _Product.Product_ID).Select(w => w.Product_PrimeryFiSale).FirstOrDefault();
                            fee = _fee;
                            // A missing product or a null price becomes 0; the assignment just
                            // above is overwritten here.
                            return fee = _fee == null ? 0 : (decimal)_fee;
                        }
                        else if (ReferFactor == (int)FactorType.خرید_داخلی || ReferFactor == (int)FactorType.خرید)
                        {

                            decimal? _fee = db.Products.Where(w => w.Product_ID == _Product.Product_ID).Select(w => w.Product_LastFeeBuy).FirstOrDefault();
                            fee = _fee;
                            return fee = _fee == null ? 0 : (decimal)_fee;
                        }


                    }
                    else
                    {
                        // With neither option on, the history tables are not consulted; only the
                        // product's stored sale price is used.
                        decimal f = 0;
                        int defval = (_Product.Product_DefaultUnitShow ?? 0);
                        double b1 = (_Product.Product_RatioSecondTofirst == 0 || _Product.Product_RatioSecondTofirst == null) ? 1 : (double)_Product.Product_RatioSecondTofirst;
                        double b2 = (_Product.Product_RatioThirdToSecond == 0 || _Product.Product_RatioThirdToSecond == null) ? 1 : (double)_Product.Product_RatioThirdToSecond;
                        var p = db.Products.Where(w => w.Product_ID == _Product.Product_ID).FirstOrDefault();
                        // The fee is 0 when the product is not found or when ReferFactor is not
                        // FactorType.فروش, FactorType.فروش_داخلی or FactorType.بازگشت_خرید.
                        decimal _fee = p == null || (ReferFactor != (int)FactorType.فروش && ReferFactor != (int)FactorType.فروش_داخلی && ReferFactor != (int)FactorType.بازگشت_خرید) ? 0 : (p.Product_PrimeryFiSale ?? 0);

                        switch (defval)
                        {
                            case 0:
                                f = (decimal)(b1 * b2) * _fee;
                                break;
                            case 1:
                                f = ((decimal)b2) * _fee;
                                break;
                            default:
                                f = _fee;
                                break;
                        }

                        fee = f;
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers cannot tell a failure from
                // a real fee of 0.
                ClassExceptions.exeption(ex);
            }

            return fee;
        }
        /// <summary>
        /// Compares the latest production document line with content type 3 for this product
        /// against the latest invoice line of ReferFactor or FactorType.بازگشت_کالا, and returns
        /// the fee of whichever is more recent.
        /// </summary>
        public decimal? GetFeeAmountFromFactorDetail(int ReferFactor, int _Product_ID, out FactorDetail _FactorDetail)
        {
            // The out parameter is assigned first so it holds a value even if the query throws.
            _FactorDetail = new FactorDetail();
            decimal? fee = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    ProduceDocDetail objProduceDocDetail = db.ProduceDocDetails
                                     .Where(w => (w.ProduceDocHeader.ProduceDocHeader_Recycle == false || w.ProduceDocHeader.ProduceDocHeader_Recycle == null) && w.ProduceDocDetail_TypeContent == 3 && w.ProduceDocDetail_ProductOrCustomerID == _Product_ID).OrderByDescending(o => o.ProduceDocHeader.ProduceDocHeader_Date).ThenByDescending(o => o.ProduceDocHeader.ProduceDocHeader_ID).FirstOrDefault();
                    // Newest invoice date first, with the highest Factor_ID breaking ties.
                    FactorDetail _objFactorDetail = db.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.FactorDetail_ProductID == _Product_ID && (w.Factor.Factor_ReferID == ReferFactor || w.Factor.Factor_ReferID == (int)FactorType.بازگشت_کالا)).OrderByDescending(o => o.Factor.Factor_FactorDate).ThenByDescending(o => o.Factor.Factor_ID).FirstOrDefault();// select amount refer to close factor for edep qeymat mohasbat
                    // Neither found gives 0 and only one found gives that one's fee. When both are
                    // found, the invoice fee wins only if its date is strictly later; otherwise
                    // the production fee is Amount / QTY. Example: Amount 1000 and QTY 4 on an
                    // equal or later production date give 250.
                    fee = objProduceDocDetail == null && _objFactorDetail == null ? 0 : (objProduceDocDetail != null && _objFactorDetail != null ?
                        (_objFactorDetail.Factor.Factor_FactorDate > objProduceDocDetail.ProduceDocHeader.ProduceDocHeader_Date ?
                        _objFactorDetail.FactorDetail_FeeAmount : (objProduceDocDetail.ProduceDocDetail_Amount / objProduceDocDetail.ProduceDocDetail_QTY)) : (objProduceDocDetail != null ? objProduceDocDetail.ProduceDocDetail_Fee : _objFactorDetail.FactorDetail_FeeAmount));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return fee;
        }
        /// <summary>
        /// Item2 of the tuple carries the product's stored sale price, or 0 if the product is
        /// missing. Item1 is UpdateFee, which this method leaves at 0.
        /// </summary>
        public Tuple<decimal, decimal> GetFeeAmountFromProductTable(int ReferFactor, int _Product_ID)
        {
            decimal fee = 0;
            decimal UpdateFee = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var p = db.Products.Where(w => w.Product_ID == _Product_ID).FirstOrDefault();
                    fee = p == null ? 0 : (p.Product_PrimeryFiSale ?? 0);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return new Tuple<decimal, decimal>(UpdateFee, fee);
        }
        /// <summary>
        /// Returns the fee of the latest invoice line with Factor_ReferID fixed at 1 for any
        /// customer, or 0 when none exists.
        /// </summary>
        public decimal? GetSaleAmountFeeFromFactorDetail(int _Product_ID)
        {
            decimal? fee = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    FactorDetail _FactorDetail = db.FactorDetails
                                     .Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.FactorDetail_ProductID == _Product_ID && w.Factor.Factor_ReferID == 1).OrderByDescending(o => o.Factor.Factor_FactorDate).ThenByDescending(o => o.Factor.Factor_ID).FirstOrDefault();
                    fee = _FactorDetail == null ? 0 : _FactorDetail.FactorDetail_FeeAmount;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return fee;
        }
        /// <summary>
        /// dt receives the matched line, or null when no line matches. It keeps the new
        /// FactorDetail only if an exception occurs before the query assigns it.
        /// </summary>
        public decimal? GetFeeAmountFromFactorDetailWithCustomer(int ReferFactor, int _Product_ID, int _customrtId,out FactorDetail dt)
        {
            dt = new FactorDetail();
            decimal? fee = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    dt =
                                    db.FactorDetails
                                       .Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.FactorDetail_ProductID == _Product_ID && w.Factor.Factor_ReferID == ReferFactor && w.Factor.Factor_CustomerID == _customrtId).OrderByDescending(o => o.Factor.Factor_FactorDate).ThenByDescending(o => o.Factor.Factor_ID).FirstOrDefault();
                    // A missing line gives 0; an existing line's fee is passed through as stored,
                    // including null.
                    fee = dt == null ? 0 : dt.FactorDetail_FeeAmount;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return fee;
        }


        /// <summary>
        /// Ordering is by CurrencyOrder_Date only, so among lines with the same date the row
        /// returned is not fixed. When nothing matches, FirstOrDefault yields the default of the
        /// projected fee type.
        /// </summary>
        public decimal? GetFeeAmountFromCurrencyOrder(int ReferFactor, int _Product_ID)
        {
            decimal? fee = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    fee = db.CurrencyOrderDetails.Where(w => (w.CurrencyOrder.CurrencyOrder_Recycle == false || w.CurrencyOrder.CurrencyOrder_Recycle == null) && w.CurrencyOrderDetail_ProductID == _Product_ID && w.CurrencyOrder.CurrencyOrder_ReferID == ReferFactor).OrderByDescending(o => o.CurrencyOrder.CurrencyOrder_Date).Select(s => s.CurrencyOrderDetail_FeeAmount).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return fee;
        }

        /// <summary>
        /// Despite the variable name, the result is the summed PishFactorDetail_Count for this
        /// product, store and refer ID. Lines whose status is صادر_شده or مسدود_شده, or whose
        /// header is recycled, are excluded.
        /// </summary>
        public decimal? GetCountOfPishFactorToStor(int ReferFactor, int _Product_ID, int _StoreID)
        {

            decimal? fee = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    fee = db.PishFactorDeatails.Where(w => w.PishFactorDetail_ProductID == _Product_ID && w.PishFactor.PishFactor_ReferID == ReferFactor && (w.PishFactor.PishFactor_Status != (int)Enum_PishFactorStatuse.صادر_شده && w.PishFactor.PishFactor_Status != (int)Enum_PishFactorStatuse.مسدود_شده) && w.PishFactorDetail_StoreID == _StoreID && (w.PishFactor.PishFactor_Recycle == false || w.PishFactor.PishFactor_Recycle == null)).Sum(s => s.PishFactorDetail_Count);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return fee;
        }


        /// <summary>
        /// Loads the product and its discount rows of either given type. Returns true only if both
        /// queries complete; on an exception it returns false, and the out values keep whatever
        /// they held when the exception was thrown.
        /// </summary>
        public bool GetFactorEshantion(
            int _Product_ID,
            int ProductDiscount_Type1,
            int ProductDiscount_Type2,
            out List<ProductDiscount> lstAshantune,
            out Product productDis
            )
        {
            // Both out values are preset so callers receive non-null objects even when the try
            // block fails before assigning them.
            lstAshantune = new List<ProductDiscount>();
            productDis = new Product();
            bool r = false;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // FirstOrDefault returns null when the product does not exist, even though the
                    // method still returns true.
                    productDis = db.Products.Where(w => w.Product_ID == _Product_ID).FirstOrDefault();
                    // To filter on a single discount type, pass the same value for both type
                    // parameters.
                    lstAshantune = db.ProductDiscounts.Where(w => w.ProductDiscount_ProductID == _Product_ID && (w.ProductDiscount_Type == ProductDiscount_Type1 || w.ProductDiscount_Type == ProductDiscount_Type2)).ToList();
                    r = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return r;
        }
    

    }
}
