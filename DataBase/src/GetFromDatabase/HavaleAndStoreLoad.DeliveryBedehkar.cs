/*
 * Works out a per-product balance for one customer by netting invoice detail counts against
 * transfer detail counts, and writes the result into DebtorCount on each item of the list passed
 * in. For each item, factor rows and havale rows are loaded and grouped by product and customer,
 * then left-joined so factor totals are always used and havale totals are added when present. If
 * no factor rows exist, the balance comes from havale rows alone. Items are changed in place and
 * the same list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Returns the list it was given with DebtorCount filled in, or null if any exception is
        /// raised.
        /// </summary>
        public List<ClassFactorDetail> cmbDelivery_bedehkar_Transfer(List<ClassFactorDetail> List_Transfer,
            int _Customer_Id)
        {
            try
            {
                // One context serves every item in the loop and is disposed before the method
                // returns.
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    foreach (var VARIABLE in List_Transfer)
                    {
                        // Items with product ID 0 are skipped and keep whatever DebtorCount they
                        // already had.
                        if (VARIABLE.FactorDetail_ProductID != 0)
                        {
                            // Only rows that are not recycled (false or null), belong to the
                            // customer and the item's product, and have one of the four listed
                            // refer IDs are read. Both the product and the customer are fixed by
                            // the filter, so at most one group comes back.
                            var VQuery =
                                db.FactorDetails.Where(
                                    w =>
                                        (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) &&
                                        (w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 2 ||
                                            w.Factor.Factor_ReferID == (int)FactorStockKind.Out_Stock_By_Factor ||
                                            w.Factor.Factor_ReferID == (int)FactorStockKind.Out_Stock) &&
                                        w.Factor.Factor_CustomerID == _Customer_Id &&
                                        w.FactorDetail_ProductID == VARIABLE.FactorDetail_ProductID).GroupBy(
                                    g => new {g.Product, g.Factor.Customer}).ToList();

                            // Same filter shape as above for havale rows of the two havale kinds.
                            // The result is materialized so it can be joined in memory with the
                            // factor groups.
                            var VQuery1 =
                                db.HavaleDetails.Where(
                                    w =>
                                        (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) &&
                                        (w.Havale.Havale_ReferID == (int)HavaleKind.Azad_Send ||
                                         w.Havale.Havale_ReferID == (int)HavaleKind.sarresid) &&
                                        w.Havale.Havale_CustomerID == _Customer_Id &&
                                        w.HavaleDetail_ProductID == VARIABLE.FactorDetail_ProductID)
                                    .GroupBy(g => new {g.Product, g.Havale.Customer}).ToList();

                            // Left join on the product and customer key. A factor group with no
                            // matching havale group still gives a row, with hp null.
                            var query =
                                (from f in VQuery
                                    join h in VQuery1.ToList() on f.Key equals h.Key into hnew
                                    from hp in hnew.DefaultIfEmpty()
                                    select
                                        new
                                        {
                                            // Refer 1 and Out_Stock counts are added, and refer 2
                                            // and Out_Stock_By_Factor counts are subtracted. Then
                                            // sarresid counts are added and Azad_Send counts are
                                            // subtracted. For example, 10 under refer 1, 3 under
                                            // refer 2, 4 sarresid and 2 Azad_Send give 10 - 3 + 4
                                            // - 2 = 9.
                                            Bedehkar = ((f.Sum(s => s.Factor.Factor_ReferID == 1 ||
                                                                     s.Factor.Factor_ReferID ==
                                                                     (int)FactorStockKind.Out_Stock
                                            ? s.FactorDetail_Count
                                            : null)??0) -
                                                   (f.Sum(
                                                       s =>
                                                           s.Factor.Factor_ReferID == 2 ||
                                                           s.Factor.Factor_ReferID ==
                                                           (int)FactorStockKind.Out_Stock_By_Factor
                                                           ? s.FactorDetail_Count
                                                           : null)??0) +
                                                    (hp == null
                                                        ? 0
                                                        : ((hp.Where(w => w.Havale.Havale_ReferID == (int)HavaleKind.sarresid).Sum(
                                                                s => s.HavaleDetail_Count)??0) -
                                                           (hp.Where(w => w.Havale.Havale_ReferID ==
                                                                          (int)HavaleKind.Azad_Send).Sum(
                                                                              s => s.HavaleDetail_Count)??0))))
                                        }
                                   );

                            // An empty result means the customer has no factor rows for this
                            // product, so the left join produced nothing and havale rows must be
                            // summed on their own.
                            if (query.Count() == 0)
                            {
                                var VQuery2 =
                                    db.HavaleDetails.Where(
                                        w =>
                                            (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) &&
                                            (w.Havale.Havale_ReferID == (int) HavaleKind.Azad_Send ||
                                             w.Havale.Havale_ReferID == (int) HavaleKind.sarresid) &&
                                            w.Havale.Havale_CustomerID == _Customer_Id &&
                                            w.HavaleDetail_ProductID == VARIABLE.FactorDetail_ProductID)
                                        .GroupBy(g => new {g.Product, g.Havale.Customer}).ToList();

                                // Gives sarresid minus Azad_Send for the single product and
                                // customer group, if one exists.
                                var query1 = (from s in VQuery2
                                    select new {Bedehkar = ((s.Where(w => w.Havale.Havale_ReferID == (int)HavaleKind.sarresid)
                                        .Sum(su => su.HavaleDetail_Count))) -
                                                           ((s.Where(w => w.Havale.Havale_ReferID == (int)HavaleKind.Azad_Send)
                                                               .Sum(su => su.HavaleDetail_Count)))});

                                // With no havale group either, the count is 0.
                                VARIABLE.DebtorCount = query1.Count() <= 0 ? 0 : query1.First().Bedehkar ?? 0;
                            }
                            else
                                VARIABLE.DebtorCount = query.First().Bedehkar;
                        }
                    }

                    // The input list object itself is returned, with its items changed.
                    return List_Transfer;
                }
            }
            catch (Exception ex)
            {

                // The exception goes to the shared handler and is not rethrown, so control falls
                // through to return null.
                ClassExceptions.exeption(ex);
            }

            return null;
        }
    }
}
