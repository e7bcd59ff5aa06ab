/*
 * Two lookups combine product data from the accounting context, opened through
 * GetContaxt().GetContaxta(1, ""), with data from BongahDataContext, and each closes its first
 * context before opening the second. LoadSelectPrice reads one product's Product_Size, keeps the
 * sizes whose Title matches it, or every size when productID is not positive, and joins them in
 * memory with all SizePrice rows. LoadStoreCount sums detail counts per store for one customer and
 * product into sumVorod and sumKhroj groups and subtracts them. It then lists every non-recycled
 * storage with that balance, or 0 when the store has none.
 */
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using AccountingDataContext;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using System.Data.Entity;
namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
        public List<csSizePrice> LoadSelectPrice(Int32 productID)
        {
            // Stays null when no product has this ID.
            Double? SizeProduct=null;
            // Captured by the join's projection and incremented once per output pair, so Row runs
            // 1, 2, 3… in join order.
            Int32 row = 1;
            List<SharedDLL.Model.Bongah.Size> sizePrice = new List<SharedDLL.Model.Bongah.Size>();
            
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                SizeProduct = (from w in db.Products
                               where w.Product_ID==productID
                               select w.Product_Size).FirstOrDefault();

            }
            using (BongahDataContext db = new BongahDataContext())
            {

                if (productID > 0)
                {
                    // Matches on text, so the size number must format exactly like Title;
                    // Double.ToString follows the current culture, for example 12.5 versus "12,5".
                    sizePrice = (from w in db.Size where w.Title == SizeProduct.ToString() select w).ToList(); // get list of sizes
                }
                else
                {
                    sizePrice = (from w in db.Size select w).ToList();
                }

                // Every price is loaded, and the join below runs in memory over the two lists.
                List<SizePrice> sizePrice1 = (from w in db.SizePrice select w).ToList(); // get list of prices

                // Inner join: a price whose Size_ID has no loaded size is dropped, and a size with
                // several prices yields one row per price. Example: sizes {3} and prices with
                // Size_ID 3, 3 and 5 give two rows, with Row 1 and 2.
                List<csSizePrice> result = sizePrice1.Join(
                                sizePrice,
                                sizeprice => sizeprice.Size_ID,
                                size => size.SizeID,
                                (sizeprice, size) => new csSizePrice()
                                {
                                    price = sizeprice.price,
                                    Title = sizeprice.Title,
                                    SizePriceID = sizeprice.SizePriceID,
                                    Size_ID = size.SizeID,
                                    Size_Title = size.Title,
                                    Row = row++
                                }).ToList();

                return result;
            }
        }


        public List<csBongahDetail.StoreProduct> LoadStoreCount(Int32 CustomerID, Int32 productID)
       {
            try
            {
                List<AccountingDataContext.Storage> lStorage = new List<AccountingDataContext.Storage>();
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Loaded up front because storages live in the other context and are joined in
                    // memory later; a recycle flag of null counts as not recycled.
                    lStorage = (from w in db.Storages where w.Storage_Receyle == false || w.Storage_Receyle == null select w).ToList();
                }

                using (BongahDataContext db = new BongahDataContext())
                {
                    // Per store, sums BonghahDetail_Count over non-recycled Bongah rows with
                    // ReferID 34 or 39 for this customer and product.
                    var balanceVorod1 =
                        from b in db.Bongah.Where(w => w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                        join bd in db.BongahDetail on b.Bonghah_ID equals bd.BongahDetail_BongahID
                        where (b.Bonghah_ReferID == 34 || b.Bonghah_ReferID == 39) && b.Bonghah_CustomerID == CustomerID && bd.BonghahDetail_ProductID == productID
                        group bd by bd.BonghahDetail_StoreID into nt
                        select new
                        {
                            cnt = nt.Count(),
                            storeid = nt.Key,
                            sumVorod = nt.Sum(c => c.BonghahDetail_Count)
                        };

                    var balanceVorod = balanceVorod1.ToList();


                    // Same grouping as above, for ReferID 35 or 38.
                    var balanceBarge1 =
                        from b in db.Bongah.Where(w => w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                        join bd in db.BongahDetail on b.Bonghah_ID equals bd.BongahDetail_BongahID
                        where (b.Bonghah_ReferID == 35 || b.Bonghah_ReferID == 38) && b.Bonghah_CustomerID == CustomerID && bd.BonghahDetail_ProductID == productID
                        group bd by bd.BonghahDetail_StoreID into nt
                        select new
                        {
                            cnt = nt.Count(),
                            storeid = nt.Key,
                            sumKhroj = nt.Sum(c => c.BonghahDetail_Count)
                        };

                    var balanceBarge = balanceBarge1.ToList();



                    // Left join, so a store with no sumKhroj group subtracts 0. The storage join
                    // drops stores that are recycled or unknown, and stores with only sumKhroj
                    // rows never appear. Example: sumVorod 10 and sumKhroj 4 give Count 6.
                    List<csBongahDetail.StoreProduct> Products =  //Products 
                       (from balanceX in balanceVorod
                        join balanceY_ in balanceBarge on balanceX.storeid equals balanceY_.storeid into joinedX
                        from balanceY in joinedX.DefaultIfEmpty()
                        join st in lStorage on balanceX.storeid equals st.Storage_ID
                        select new csBongahDetail.StoreProduct
                        {
                            Count = (balanceX.sumVorod) - (balanceY == null ? 0 : balanceY.sumKhroj),
                            StoreName = st.Storage_Name,
                            StoreID = st.Storage_ID
                        }).ToList();


                    // Every loaded storage appears once, in lStorage order, and gets 0 when
                    // Products has no entry for it.
                    List<csBongahDetail.StoreProduct> Ware =    // impty Store
                       (from store in lStorage
                        join bd in Products on store.Storage_ID equals
                        bd.StoreID into joinedmm
                        from pm in joinedmm.DefaultIfEmpty()
                        select new csBongahDetail.StoreProduct
                        {
                            Count = pm == null ? 0 : pm.Count,
                            StoreName = store.Storage_Name,
                            StoreID = store.Storage_ID
                        }).ToList();

                    return Ware;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to ClassExceptions.exeption and the method returns null, so
                // callers must check for null.
                ClassExceptions.exeption(ex, "");
                return null;

            }
        }
    }
}
