/*
 * For each transfer line that names a product, computes the customer's net count of that product
 * from non-recycled Factor and Havale details and stores it, negated, in the line's CreditorCount.
 * A second routine looks up the Havale_ID of a non-recycled transfer Havale by its Havale_FishID.
 * Both open their own accounting data context via GetContaxt with argument 1 and dispose it before
 * returning. Any exception is passed to ClassExceptions.exeption and replaced by a fallback
 * result: null for the list routine and 0 for the lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SharedDLL;
using Telerik.Windows.Controls;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// عملیات بسترسازی حواله های انتقالی
        /// </summary>
        public List<ClassFactorDetail> cmbDelivery_bestanKar_Transfer(List<ClassFactorDetail> List_Transfer, int _Customer_Id)
        {
            // Multiplier for the Havale-only balance, giving it the same sign flip as the -1 used
            // in the else branch below.
            int _CustomerCountRe = -1;
            try
            {
                // One context serves every item in the loop and is disposed whether the method
                // returns or throws.
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    foreach (var item in List_Transfer)
                    {
                        // Items with product ID 0 are skipped and keep whatever CreditorCount they
                        // already had, because the list is updated in place.
                        if (item.FactorDetail_ProductID != 0)
                        {
                            // Loads this customer's non-recycled Factor details for the product
                            // with refer IDs 1, 2, 31 or 32, grouped by product and customer. A
                            // null Factor_Recycle counts as not recycled. Both grouping keys are
                            // fixed by the filter, so this normally gives at most one group.
                            var qfactor = (from w in db.FactorDetails
                                           where
                                           (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)
                                           &&
                                           (w.Factor.Factor_ReferID == 1
                                                         || w.Factor.Factor_ReferID == 2
                                                         || w.Factor.Factor_ReferID == 31
                                                         || w.Factor.Factor_ReferID == 32)
                                           &&
                                           (w.Factor.Factor_CustomerID == _Customer_Id)
                                           &&
                                           (w.FactorDetail_ProductID == item.FactorDetail_ProductID)
                                           group w by new { w.Product , w.Factor.Customer } into g
                                           select g).ToList();

                            // Makes the same selection for Havale details with refer IDs 34 and
                            // 35. The result is materialised so it can be joined in memory with
                            // the Factor groups.
                            var qHavale = (from w in db.HavaleDetails
                                           where
                                           (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null)
                                          &&
                                          (w.Havale.Havale_ReferID == 34
                                          || w.Havale.Havale_ReferID == 35)
                                          &&
                                          (w.Havale.Havale_CustomerID == _Customer_Id)
                                          &&
                                          (w.HavaleDetail_ProductID == item.FactorDetail_ProductID)
                                           group w by new { w.Product,w.Havale.Customer } into g
                                           select g).ToList();

                            // Left-joins the Factor groups to the Havale groups on the product and
                            // customer key, and a Factor group with no match gets hd null, so its
                            // Havale terms count as 0. The net is (refer 1 + 32) − (refer 2 + 31)
                            // + Havale 35 − Havale 34. For example, sums of 10, 3, 4 and 2 give 10
                            // − 3 + 4 − 2 = 9.
                            var _Result0 = (from f in qfactor
                                            join h in qHavale
                                            on f.Key equals h.Key
                           into hnew
                                            from hd in hnew.DefaultIfEmpty()
                                            select (new
                                            {
                                                Bedehkar = ((from w in f
                                                             where w.Factor.Factor_ReferID == 1
                                                                 || w.Factor.Factor_ReferID == 32
                                                             select w).Sum(s => s.FactorDetail_Count) ?? 0) -
                                                           ((from w in f
                                                             where w.Factor.Factor_ReferID == 2
                                                               || w.Factor.Factor_ReferID == 31
                                                             select w).Sum(s => s.FactorDetail_Count) ?? 0) +
                                                           (hd == null ? 0 :
                                                                  ((from w in hd
                                                                    where w.Havale.Havale_ReferID == 35
                                                                    select w).Sum(s => s.HavaleDetail_Count) ?? 0)) -
                                                           (hd == null ? 0 :
                                                                   ((from w in hd
                                                                     where w.Havale.Havale_ReferID == 34
                                                                     select w).Sum(s => s.HavaleDetail_Count) ?? 0))
                                            }));

                            // With no Factor group the join is empty, so the balance is computed
                            // from Havale details alone, as 35 minus 34.
                            if (_Result0.Count() == 0)
                            {
                                var qHavale0 = (from w in db.HavaleDetails
                                                where
                                                   (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null)
                                                  &&
                                                  (w.Havale.Havale_ReferID == 34
                                                  || w.Havale.Havale_ReferID == 35)
                                                  &&
                                                  (w.Havale.Havale_CustomerID == _Customer_Id)
                                                  &&
                                                  (w.HavaleDetail_ProductID == item.FactorDetail_ProductID)
                                                group w by new { w.Product,w.Havale.Customer } into g
                                                select g).ToList()
                                                .Select(s => new
                                                {
                                                    Bedehkar = (from w in s
                                                                where w.Havale.Havale_ReferID == 35
                                                                select w).Sum(su => su.HavaleDetail_Count) -
                                                               (from w in s
                                                                where w.Havale.Havale_ReferID == 34
                                                                select w).Sum(su => su.HavaleDetail_Count)
                                                });
                                // When there is no Havale group either, the result is 0. Otherwise
                                // the first group's balance is multiplied by -1. For example, a 35
                                // sum of 5 and a 34 sum of 8 give -3, so CreditorCount becomes 3.
                                item.CreditorCount = qHavale0.Count() <= 0 ? 0 :
                                    ((decimal)_CustomerCountRe * qHavale0.First().Bedehkar) ?? 0;
                            }
                            else
                            {
                                // Only the first joined row is used and its balance is negated, so
                                // the earlier example yields a CreditorCount of -9.
                                item.CreditorCount = -1 * (from g in _Result0 select g.Bedehkar).FirstOrDefault();
                            }
                        }
                    }

                    // Returns the same list instance the caller passed in, with CreditorCount set
                    // on every item that has a non-zero product ID.
                    return List_Transfer;
                }
            }
            catch (Exception ex)
            {
                // A failure part-way through the loop is logged and the caller gets null, even
                // though items already processed have been changed.
                ClassExceptions.exeption(ex);
                return null;
            }
        }


        public int txtFishID_FishID_Havale_Transfer(decimal _Fish_Id)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                        // Takes the Havale_ID of the first non-recycled Havale flagged as a
                        // transfer whose Havale_FishID matches. When nothing matches,
                        // FirstOrDefault yields 0.
                        decimal _MainID = db.Havales.Where(
                          w => (w.Havale_Recycle == false || w.Havale_Recycle == null)
                          && w.Havale_isTransfer == true
                        && w.Havale_FishID == _Fish_Id).Select(s => s.Havale_ID).FirstOrDefault();
                        // The explicit decimal-to-int conversion drops any fraction and throws
                        // OverflowException outside the int range, which the catch below turns
                        // into 0.
                        return (int)_MainID;
                }
            }
            catch (Exception ex)
            {
                // A caller cannot tell a logged failure from a missing Havale, because both return
                // 0.
                ClassExceptions.exeption(ex);
                return 0;
            }
        }
    }
}
