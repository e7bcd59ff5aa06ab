/*
 * Checks whether enough stock is on hand for a list of detail lines before they are accepted.
 * Non-recycled storages are read once from the accounting context, then each line is looked up by
 * product and store against the customer's non-recycled Bongah records in a BongahDataContext that
 * stays open for the whole loop. Only products of type 41 are measured: their balance is the sum
 * of detail counts under refer IDs 34 and 39 minus the sum under 35 and 38. The first line whose
 * balance is missing or too small ends the check with false.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
       /// <summary>
       /// Returns true when every type-41 line fits its store's balance for CustomerID, including
       /// when lstHavale is empty; returns false on the first shortfall or on any exception.
       /// </summary>
       public bool LoadMojodiProduct(List<csBongahDetail> lstHavale, int CustomerID)
        {
         
            try
            {
                var LstStoreProduct = new List<csBongahDetail.StoreProduct>();
                var lstStrore = new List<Storage>();
                using (var Db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Only non-recycled storages are kept, and the later inner join drops any
                    // store not in this list, so such a line gets an empty result and fails.
                    lstStrore = Db.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
                }
                using (var dbBongah = new BongahDataContext())
                {
                    for (int i = 0; i < lstHavale.Count; i++)
                    {
                        var storid = lstHavale[i].StoreID;
                        var productid = lstHavale[i].ProductID;
                        // If the product is missing or recycled, FirstOrDefault yields a default
                        // that is not 41, so the line is skipped and never blocks the result.
                        int? producttype = 0;
                        using (var Db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                        {
                            producttype = Db.Products.Where(w => w.Product_ID == productid && (w.Product_Recycle == false || w.Product_Recycle == null))
                                .Select(w => w.Product_Type).FirstOrDefault();
                        }
                        if (producttype == 41)
                        {
                            var count = lstHavale[i].Count;
                            // Filtering on one storid and grouping by store gives at most one
                            // group: the total counted under refer IDs 34 and 39.
                            var lstvorod = (from b in dbBongah.Bongah.Where(w => w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                                            join bd in dbBongah.BongahDetail on b.Bonghah_ID equals bd.BongahDetail_BongahID
                                            where (b.Bonghah_ReferID == 34 || b.Bonghah_ReferID == 39) && b.Bonghah_CustomerID == CustomerID && bd.BonghahDetail_StoreID == storid && bd.BonghahDetail_ProductID == productid
                                            group bd by bd.BonghahDetail_StoreID into nt
                                            select new
                                            {
                                                cnt = nt.Count(),
                                                storeid = nt.Key,
                                                sumVorod = nt.Sum(c => c.BonghahDetail_Count),
                                            }).ToList();
                            // Same query for refer IDs 35 and 38, giving the amount subtracted
                            // from the total above.
                            var lstkhroj = (from b in dbBongah.Bongah.Where(w => w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                                            join bd in dbBongah.BongahDetail on b.Bonghah_ID equals bd.BongahDetail_BongahID
                                            where (b.Bonghah_ReferID == 35 || b.Bonghah_ReferID == 38) && b.Bonghah_CustomerID == CustomerID && bd.BonghahDetail_StoreID == storid && bd.BonghahDetail_ProductID == productid
                                            group bd by bd.BonghahDetail_StoreID into nt
                                            select new
                                            {
                                                cnt = nt.Count(),
                                                storeid = nt.Key,
                                                sumKhroj = nt.Sum(c => c.BonghahDetail_Count),
                                            }).ToList();
                            // The group join with DefaultIfEmpty is a left join, so a store with
                            // inbound rows but no outbound rows still produces a balance.
                            LstStoreProduct = (from v in lstvorod
                                          join k in lstkhroj
                                          on v.storeid equals k.storeid into joinedmm
                                          from pm in joinedmm.DefaultIfEmpty()
                                          join st in lstStrore on v.storeid equals st.Storage_ID
                                          select new csBongahDetail.StoreProduct()
                                          {
                                              // For example, sumVorod 10 and sumKhroj 4 give 6; a
                                              // requested count of 7 then fails, while 6 passes.
                                              Count = v.sumVorod - (pm == null ? 0 : pm.sumKhroj),
                                              StoreName = st.Storage_Name,
                                              StoreID = st.Storage_ID,
                                          }).ToList();
                            // No inbound rows for this customer, store and product means no
                            // balance at all, so the line fails.
                            if (LstStoreProduct.Count == 0)
                                return false;
                            if (LstStoreProduct.FirstOrDefault().Count < count)
                                return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed to ClassExceptions and reported to the caller as false,
                // the same as a stock shortfall.
                ClassExceptions.exeption(ex);
                return false;
            }
        }
    }
}
