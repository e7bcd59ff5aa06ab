/*
 * Lists product and customer pairs whose net count is below a threshold. Products of type 41 and
 * customers are loaded first, skipping those marked as recycled. The code then sums the detail
 * counts of non-recycled Bongah records per product and customer, once for refer IDs 34 or 39 and
 * once for 35 or 38. These sums are subtracted in memory, matched to products and named after
 * customers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using AccountingDataContext;
namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
        /// <summary>
        /// Returns rows numbered from 1 whose net count is below mincount. If any step throws, it
        /// returns null after passing the exception to ClassExceptions.exeption.
        /// </summary>
        public List<csPersonDetailbongah> LoadShowMinCount(int mincount)
        {
            List<csPersonDetailbongah> resulthh = new List<csPersonDetailbongah>();
            int Row;
            try
            {
                List<Product> productlist= new List<Product>();
                List<Customer> AllCustomer= new List<Customer>();
                Row=1;
               
                // Both lists are fully materialized and the context is disposed here. The later
                // joins and customer-name lookups therefore run in memory against these lists.
                using (AccountingDataContextDataContext Dt = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                productlist= Dt.Products.Where(w=>w.Product_Type==41 && (w.Product_Recycle==false || w.Product_Recycle==null)).ToList();
                AllCustomer = Dt.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();
                }
                using(BongahDataContext bdc=new BongahDataContext())
                {
                    
                    var bongah3738 =
                  (from b in bdc.Bongah.Where(w=>w.Bonghah_Recycle==false || w.Bonghah_Recycle==null)
                   join bd in bdc.BongahDetail
                   on b.Bonghah_ID equals bd.BongahDetail_BongahID
                   where b.Bonghah_ReferID == 34 || b.Bonghah_ReferID == 39
                   group bd by new { bd.BonghahDetail_ProductID, b.Bonghah_CustomerID } into nt
                   select new
                   {
                       cnt = nt.Count(),
                       productid = nt.Key.BonghahDetail_ProductID,
                       customerid = nt.Key.Bonghah_CustomerID,
                       sumVorodCount = nt.Sum(c => c.BonghahDetail_Count)
                   }).ToList();


                    var bongah3538 =
                 (from b in bdc.Bongah.Where(w => w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                  join bd in bdc.BongahDetail
                  on b.Bonghah_ID equals bd.BongahDetail_BongahID
                  where b.Bonghah_ReferID == 35 || b.Bonghah_ReferID == 38
                  group bd by new { bd.BonghahDetail_ProductID, b.Bonghah_CustomerID } into nt
                  select new
                  {
                      cnt = nt.Count(),
                      productid = nt.Key.BonghahDetail_ProductID,
                      customerid = nt.Key.Bonghah_CustomerID,
                      sumKhorojCount = nt.Sum(c => c.BonghahDetail_Count)
                  }).ToList();

                    // This is a left join on product and customer. A pair with no row in the
                    // second group keeps pm null. A pair that exists only in the second group is
                    // dropped.
                    var queryResult2 =
                    from a in bongah3738
                    join pm in bongah3538 
                    on new { a.productid, a.customerid } equals new { pm.productid, pm.customerid }
                    into joinedmm
                    from pm in joinedmm.DefaultIfEmpty()
                    select new { a, pm };

                    // The inner join with productlist drops any pair whose product is not type 41
                    // or is recycled.
                    IEnumerable<csPersonDetailbongah> queryResult3 =
                     from a in queryResult2
                     join pr in productlist on
                      a.a.productid equals pr.Product_ID
                    
                     select new csPersonDetailbongah
                     {
                         // For example, a first-group sum of 10 and a second-group sum of 3 give
                         // 7. With pm null the count stays 10. CustomerName is null when no loaded
                         // customer matches.
                         Count=(a.a.sumVorodCount-(a.pm==null? 0 : a.pm.sumKhorojCount)),
                         ProductCode = (pr.Product_Code!=null? (pr.Product_Code.Value):0) ,
                         ProductID = pr.Product_ID,
                          ProductName=pr.Product_Name,
                          CustomerName = AllCustomer.Where(w => w.Customer_ID == a.a.customerid).Select(w => w.Customer_Name + " " + w.Customer_family).FirstOrDefault()
                     };

                    // Row is captured by the lambda, and ToList enumerates once, so the kept rows
                    // get 1, 2, 3 and so on in query order.
                    resulthh=queryResult3.Where(w=>w.Count<mincount && w.Count!=null)
                        .Select(v=> new csPersonDetailbongah
                {
                    row =Row++,
                    Count=v.Count,
                    ProductCode=v.ProductCode,
                    ProductID=v.ProductID,
                    ProductName=v.ProductName,
                    CustomerName=v.CustomerName

                }).ToList();
                    return resulthh;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Callers receive null rather than an empty list on failure.
                return null;

            }
        }
    }
}
