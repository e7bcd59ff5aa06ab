/*
 * Computes a customer's net quantity for one product from Factor lines and Havale lines, and reads
 * the highest Havale_FishID. Each method opens its own data context, reports any exception through
 * the shared handler and then returns 0. The balance method first works from Factor groups
 * left-joined to Havale groups. It uses the Havale lines alone only when no Factor group exists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Returns the negated Bedehkar total, so a positive Bedehkar gives a negative result. Any
        /// exception gives 0.
        /// </summary>
        public decimal Load_BestanKar_Havale_Detail_Transfer(int _Customer_Id, int _Product_Id)
        {
            // Sign multiplier used only in the Havale-only branch, matching the decimal.MinusOne
            // used in the other branch.
            int Per = -1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Both inner queries skip recycled rows (false or null), keep only this
                    // customer and product, and group by Product and Customer. ToList materializes
                    // them, so the join and sums below run in memory. The left join keeps a Factor
                    // group even when no Havale group matches it.
                    var entities = from f in (from value in db.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && (w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorFroosh || w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorForoosh || w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorFrooshFaramadan || w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorForooshFaramadan)).Where(w => w.Factor.Factor_CustomerID == _Customer_Id && w.FactorDetail_ProductID == _Product_Id)
                                              group value by new { value.Product, value.Factor.Customer } into g
                                              select g).ToList()
                                   join h in (from value in db.HavaleDetails.Where(w => (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && (w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havale || w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havaleh)).Where(w => w.Havale.Havale_CustomerID == _Customer_Id && w.HavaleDetail_ProductID == _Product_Id)
                                              group value by new { value.Product, value.Havale.Customer } into g
                                              select g).ToList() on f.Key equals h.Key into hnew
                                   from hd in hnew.DefaultIfEmpty()
                                   select new
                                   {
                                       // Example: FactorFroosh/FactorForoosh counts 10, Faramadan
                                       // counts 2, Havale 3, Havaleh 1 gives 10 - 2 + 3 - 1 = 10.
                                       // A missing Havale group adds 0, and a null sum counts as
                                       // 0.
                                       Bedehkar = (f.Where(w => w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorFroosh || w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorForoosh).Sum(s => s.FactorDetail_Count) ?? 0) - (f.Where(w => w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorFrooshFaramadan || w.Factor.Factor_ReferID == (int)DataBase.Control.AllReferIDDialog.FactorForooshFaramadan).Sum(s => s.FactorDetail_Count) ?? 0) + (hd == null ? 0 : hd.Where(w => w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havale).Sum(s => s.HavaleDetail_Count) ?? 0) - (hd == null ? 0 : hd.Where(w => w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havaleh).Sum(s => s.HavaleDetail_Count) ?? 0)
                                   };
                    // Empty only when there are no qualifying Factor lines for this customer and
                    // product, since each Factor group yields exactly one row.
                    if (entities.Count() == 0)
                    {
                        // Same Havale filter as the join above, but without ToList, so the
                        // grouping and sums are run by the data provider.
                        var entitiess = from value in db.HavaleDetails.Where(w => (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && (w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havale || w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havaleh)).Where(w => w.Havale.Havale_CustomerID == _Customer_Id && w.HavaleDetail_ProductID == _Product_Id)
                                        group value by new { value.Product, value.Havale.Customer } into g
                                        select new
                                        {
                                            Bedehkar = g.Where(w => w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havale).Sum(su => su.HavaleDetail_Count) - g.Where(w => w.Havale.Havale_ReferID == (int)DataBase.Control.AllReferIDDialog.Havaleh).Sum(su => su.HavaleDetail_Count)
                                        };
                        // With no Havale group the result is 0. Otherwise Bedehkar is negated (3
                        // Havale, 1 Havaleh gives -2), and a null product becomes 0.
                        return entitiess.Count() <= 0 ? 0 : (Per * entitiess.FirstOrDefault().Bedehkar) ?? 0;
                    }
                    else
                        return decimal.MinusOne * entities.First().Bedehkar;
                }

            }
            catch (Exception ex)
            {
                // Reports the exception and falls through to the return of 0 below.
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Highest Havale_FishID among Havale rows whose Havale_Recycle is false or null. Any
        /// exception gives 0.
        /// </summary>
        public decimal? Fill_Max_Fish_Transfer()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    return db.Havales.Where(w => w.Havale_Recycle == false || w.Havale_Recycle == null).Max(m => m.Havale_FishID);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return 0;
        }
    }
}
