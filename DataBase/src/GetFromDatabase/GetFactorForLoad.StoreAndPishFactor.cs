/*
 * Read-only lookups for invoice editing, pre-invoices and shelf stock. Each method opens its own
 * context through GetContaxt().GetContaxta(1), runs one query and returns the result, so there is
 * no shared state and no required call order. On any exception each method passes it to
 * ClassExceptions.exeption and returns its starting value instead: true, an empty list, 0, a blank
 * Factor or false. ChackFactorForEdit also talks to the user, returning true to block removal of
 * an invoice that has warranty records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.AsanMessageBox;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// چک می کند که تمدید نگاری دارد یا خیر
        /// </summary>
        public bool ChackFactorForEdit(Factor _factorEdit)
        {
            // Any exception, including a missing invoice, is caught below and turned into true, so
            // a failed check blocks removal.
            try
            {
                // If the returned context is not this type, `as` yields null, the first query
                // throws, and the catch returns true.
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // The invoice is re-read by ID so its details, serials and warranties load
                    // through this context. If no invoice matches, factor is null and the next
                    // line throws into the catch.
                    Factor factor = Context.Factors.Where(w => w.Factor_ID == _factorEdit.Factor_ID).FirstOrDefault();
                    // A warranty counts as live when Guaranty_Recycle is false or null. A live
                    // warranty held directly by a detail line marks an invoice issued from
                    // warranty renewal, so removal is refused.
                    if (factor.FactorDetails.Any(a => a.Guaranties.Any(aa => aa.Guaranty_Recycle == false || aa.Guaranty_Recycle == null)))
                    {
                        csAsanMessageBox.Show("این فاکتور از قسمت تمدید گارانتی صادر شده و از همان قسمت باید حذف گردد", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation); return true;
                    }
                    // Warranties reached through a serial are either renewals (linked to another
                    // detail line) or the warranty given at sale; a detail line holding a renewal
                    // is examined first, otherwise the first detail line that has any.
                    if (factor.FactorDetails.Any(a => a.ProductSerials.Any(aa => aa.Guaranties.Any(d => d.Guaranty_Recycle == false || d.Guaranty_Recycle == null))))
                    {
                        // The OrderBy key is 0 for lines whose serials carry a live warranty
                        // linked to a FactorDetail (a renewal) and 1 otherwise. Ordering within
                        // each group is kept. Example: detail A has only a sale warranty and
                        // detail B has a renewal; B sorts first and is chosen.
                        FactorDetail a2 = factor.FactorDetails.Where(a => a.ProductSerials != null && a.ProductSerials.Any(aa => aa.Guaranties.Any(d => d.Guaranty_Recycle == false || d.Guaranty_Recycle == null))).OrderBy(a => a.ProductSerials.Any(s => s.Guaranties.Any(g => g.FactorDetail != null && (g.Guaranty_Recycle == false || g.Guaranty_Recycle == null))) ? 0 : 1).FirstOrDefault();

                        // A renewal on the chosen line must be removed before the invoice, so
                        // removal is refused outright.
                        if (a2 != null && a2.ProductSerials.Any(a => a.Guaranties.Any(aa => aa.FactorDetail != null && (aa.Guaranty_Recycle == false || aa.Guaranty_Recycle == null))))
                        {
                            // The message names the product and the line's first serial only.
                            csAsanMessageBox.Show(a2.Product.Product_Name + " به شماره سریال " + a2.ProductSerials.First().ProductSerial_Serial + " دارای تمدید گارانتی می باشد و برای حذف فاکتور ابتدا باید گارانتی ها را حذف کنید ", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation); return true;
                        }
                        // اگر آیتم خارج از گارانتی خریده اگر کاربر قبول کرد برنامه ادامه می یابد
                        // و هر دو حذف می گردند
                        if (a2 != null && csAsanMessageBox.Show(a2.Product.Product_Name + " به شماره سریال " + a2.ProductSerials.First().ProductSerial_Serial + " دارای گارانتی هنگام فروش می باشد با حذف فاکتور گارانتی نیز حذف خواهد شد آیا ادامه میدهید؟ ", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                        {
                            // Answering No cancels the removal. Yes falls through and returns
                            // false, letting the caller remove the invoice together with its sale
                            // warranty.
                            return true;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // Returning true after logging keeps an unchecked invoice from being removed.
                SharedDLL.ClassExceptions.exeption(ex); return true;
            }
            // false tells the caller it may proceed with the edit or removal.
            return false;
        }

        /// <summary>
        /// لیست قفسه هایی که کالا در آن قفسه ها وجود دارد
        /// </summary>
        public List<ClassFactorDetail.StoreProduct> GetStroeProductContent(int ProductID)
        {
            // This empty list is returned unchanged if the query fails before assignment.
            List<ClassFactorDetail.StoreProduct> _lsStoreProduct = new List<ClassFactorDetail.StoreProduct>();
            try
            {
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // This is a left outer join: every non-recycled storage yields a row, with a
                    // null count when the product has no record there. The null count becomes 0.
                    // Example: three storages, with 5 units in one, gives rows 5, 0, 0.
                    var _lststorePro = from s in Context.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                       join sr in
                                           Context.StoreProducts.Where(w => w.StoreProduct_ProductID == ProductID)
                                       on s.Storage_ID equals sr.StoreProduct_StorageID into ps
                                       from p in ps.DefaultIfEmpty()
                                       select new ClassFactorDetail.StoreProduct
                                       {
                                           Count = p.StoreProduct_Count == null ? 0 : Convert.ToDecimal(p.StoreProduct_Count),
                                           StoreID = s.Storage_ID,
                                           StoreName = s.Storage_Name
                                       };

                    // The list is materialised before the loop so items can be filled in while the
                    // context is still open.
                    _lsStoreProduct = _lststorePro.ToList();

                    foreach (ClassFactorDetail.StoreProduct _item in _lsStoreProduct)
                    {
                        // The product is read once per storage row. First throws if the ID does
                        // not exist; the already assigned list is then returned with unit fields
                        // unfilled.
                        Product _lstProducts = Context.Products.First(p => p.Product_ID == ProductID);
                        // Missing ratios and unit IDs are stored as 0 rather than null.
                        _item.RatioSecondTofirst = _lstProducts.Product_RatioSecondTofirst.HasValue ? _lstProducts.Product_RatioSecondTofirst.Value : 0;
                        _item.RatioThirdToSecond = _lstProducts.Product_RatioThirdToSecond.HasValue ? _lstProducts.Product_RatioThirdToSecond.Value : 0;

                        _item.unit1 = _lstProducts.Product_UnitFirst_ID.HasValue ? _lstProducts.Product_UnitFirst_ID.Value : 0;
                        _item.unit2 = _lstProducts.Product_UnitSecond.HasValue ? _lstProducts.Product_UnitSecond.Value : 0;
                        _item.unit3 = _lstProducts.Product_UnitThird.HasValue ? _lstProducts.Product_UnitThird.Value : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }


            return _lsStoreProduct;
        }

        /// <summary>
        /// گرفن جزیاتپیش فاکتور
        /// </summary>
        public List<PishFactorDeatail> GetPishFactorDefination(int PishFactorID)
        {
            // An empty list is returned when the query throws.
            List<PishFactorDeatail> _lstPishFactorDetail = new List<PishFactorDeatail>();
            try
            {
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Lines whose pre-invoice has PishFactor_Recycle set to true are dropped. Null
                    // and false are both kept.
                    _lstPishFactorDetail = Context.PishFactorDeatails.Where(w => w.PishFactor.PishFactor_Recycle != true &&
                        w.PishFactorDetail_FactorID == PishFactorID).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

            return _lstPishFactorDetail;
        }


        /// <summary>
        /// گرفتن موجودی قفسه ها برای یک کالا
        /// </summary>
        public decimal? GetSumCountStoreProducts(int FactorDetail_ProductID)
        {
            // 0 is returned only when the query throws.
            decimal? strSumCount = 0;
            try
            {
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // With no StoreProduct rows for the product, the nullable Sum gives null
                    // rather than 0, so callers see null for "no records".
                    strSumCount = Context.StoreProducts.Where(w => w.StoreProduct_ProductID == FactorDetail_ProductID).Sum(s => s.StoreProduct_Count);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

            return strSumCount;
        }


        /// <summary>
        /// گرفتن اخرین شماره فاکتور
        /// </summary>
        public decimal GetFishID(int ReferFactor)
        {
            // 0 is returned on failure, a value the numbering below never produces since it starts
            // at 1.
            decimal _FactorNUmber = 0;
            decimal? _FactorNUmber2;
            try
            {
                // Sell and return invoices number alongside sell invoices; every other type,
                // including buy, numbers alongside buy invoices. Example: with sell invoices up
                // to 41, a sell or a return gets 42.
                int referid = ReferFactor == (int)ReferenceFactor.Factor_Return || ReferFactor == (int)ReferenceFactor.Factor_Sell ? (int)ReferenceFactor.Factor_Sell : (int)ReferenceFactor.Factor_Buy;
                // Only a waiting-buy return adds waiting-buy invoices to the pool searched for the
                // highest number. Otherwise referid2 is 0, matching only invoices whose refer ID
                // is 0.
                int referid2 = ReferFactor == (int)ReferenceFactor.Factor_WaitingBuyReturn ? (int)ReferenceFactor.Factor_WaitingBuy : 0;
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Recycled invoices are excluded, so their numbers do not count toward the
                    // maximum. With no matching invoice, Max over the nullable column gives null.
                    _FactorNUmber2 = Context.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == referid || w.Factor_ReferID == referid2)).Max(m => m.Factor_FactorNum);

                    // A null maximum becomes 0, so the first invoice of a sequence gets number 1.
                    _FactorNUmber = (_FactorNUmber2.HasValue ? _FactorNUmber2.Value : 0) + 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return _FactorNUmber;
        }

        /// <summary>
        /// Returns the quantity of a product on pre-invoices of the given refer type that are not
        /// yet finalized. The result is null when there are none and 0 when the query throws.
        /// </summary>
        public decimal? GetPishFactorDetail_Count(int FactorDetail_ProductID, int ReferFactor)
        {
            decimal? strSumCount = 0;
            try
            {
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // A pre-invoice's lines count until its status reaches Finalized, whatever
                    // other status it holds.
                    strSumCount = Context.PishFactorDeatails.Where(w => w.PishFactorDetail_ProductID == FactorDetail_ProductID && w.PishFactor.PishFactor_ReferID ==
                        ReferFactor && w.PishFactor.PishFactor_Status != (int)SharedDLL.PishFactorType.Finalized).Sum(s => s.PishFactorDetail_Count);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return strSumCount;
        }


        /// <summary>
        /// گرفتن اطلاعات فاکتور خرید و فروش باسماره
        /// </summary>
        public Factor GetFactorWithNumber(decimal FactorNumber, int ReferFactor)
        {
            // This blank Factor is returned only on an exception. When no invoice matches,
            // FirstOrDefault replaces it with null.
            Factor factor = new Factor();
            try
            {
                // Sell and return use the sell sequence and every other type the buy sequence, as
                // in GetFishID, but waiting-buy numbers are not searched here.
                int referid = ReferFactor == (int)ReferenceFactor.Factor_Return || ReferFactor == (int)ReferenceFactor.Factor_Sell ? (int)ReferenceFactor.Factor_Sell : (int)ReferenceFactor.Factor_Buy;
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Recycled invoices are skipped, and the number must match exactly within the
                    // chosen sequence.
                    factor = Context.Factors.Where(w => w.Factor_FactorNum == FactorNumber && w.Factor_ReferID == referid && (w.Factor_Recycle == false || w.Factor_Recycle == null)).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return factor;
        }



        /// <summary>
        /// بررسی کن ایا کالا تخفیف دارد
        /// </summary>
        public bool GetProductDiscountsAny(int FactorDetail_ProductID)
        {
            // false is returned both when no discount exists and when the query throws.
            bool Eslami = false;
            try
            {
                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Any ProductDiscount row for the product counts; no other column of the row
                    // is checked.
                    Eslami = Context.ProductDiscounts.Any(a => a.ProductDiscount_ProductID == FactorDetail_ProductID);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return Eslami;
        }

    }
}
