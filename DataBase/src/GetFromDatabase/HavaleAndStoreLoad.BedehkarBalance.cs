/*
 * Computes a net quantity balance for one customer and one product by summing the counts of their
 * factor detail rows and havale detail rows, each with its own sign. Rows whose parent is recycled
 * (flag true) are skipped; false or null both count as live. The factor groups are left-joined in
 * memory to the havale groups. When no factor rows exist, a second havale-only query supplies the
 * result instead.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.DatabaseContext;
using DataBase.GetFromDatabase;
using AccountingDataContext;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Returns zero when neither source has matching rows or when an exception is caught before
        /// a result is set.
        /// </summary>
        public decimal Load_Bedehkar_Havale_Detail_Transfer(int _Customer_Id,int _Product_Id)
        {
            decimal _Result = decimal.Zero;
            try
            { 
                using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                     // Both sides are filtered to the one customer and product, so each yields at
                     // most one group and the join gives at most one row; for example, factor
                     // counts of 10 under refer 1 and 3 under refer 2, plus havale counts of 4
                     // under refer 35 and 2 under refer 34, give 10 - 3 + 4 - 2 = 9.
                     var _Temp = _Context.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && (w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 2 || w.Factor.Factor_ReferID == 31 || w.Factor.Factor_ReferID == 32)).Where(w => w.Factor.Factor_CustomerID == _Customer_Id && w.FactorDetail_ProductID == _Product_Id).GroupBy(g => new { g.Product, g.Factor.Customer }).ToList().GroupJoin(_Context.HavaleDetails.Where(w => (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && (w.Havale.Havale_ReferID == 34 || w.Havale.Havale_ReferID == 35)).Where(w => w.Havale.Havale_CustomerID == _Customer_Id && w.HavaleDetail_ProductID == _Product_Id).GroupBy(g => new { g.Product, g.Havale.Customer }).ToList(), f => f.Key, h => h.Key, (f, hnew) => new { f, hnew }).SelectMany(a => a.hnew.DefaultIfEmpty(), (a, hd) => new {
                                Bedehkar =
                                //----------------------------تجمیع فاکتورها-------------------------
                                ((a.f.Where(w=>w.Factor.Factor_ReferID==1 || w.Factor.Factor_ReferID==32).Sum(s=>s.FactorDetail_Count)??0)-(a.f.Where(w=>w.Factor.Factor_ReferID==2 || w.Factor.Factor_ReferID==31).Sum(s=>s.FactorDetail_Count)??0))
                                //-------------------تجمیع حواله ها------------------------
                                +((hd!=null)?(hd.Where(w=>w.Havale.Havale_ReferID==35).Sum(s=>s.HavaleDetail_Count)??0):decimal.Zero)
                                -((hd!=null)?(hd.Where(w=>w.Havale.Havale_ReferID==34).Sum(s=>s.HavaleDetail_Count)??0):decimal.Zero)
                            });
                         // An empty join means there were no factor rows, because havale groups
                         // with no matching factor group are dropped by the left join.
                         if(_Temp.Count()==0)
                         {
                             // Here only havale rows count: refer 35 counts are added and refer 34
                             // counts subtracted, so 5 and 1 give 4.
                             var _TempNo = _Context.HavaleDetails.Where(w => (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && (w.Havale.Havale_ReferID == 34 || w.Havale.Havale_ReferID == 35)).Where(w => w.Havale.Havale_CustomerID == _Customer_Id && w.HavaleDetail_ProductID == _Product_Id).GroupBy(g => new { g.Product, g.Havale.Customer }).ToList().Select(s => new { Bedehkar = s.Where(w => w.Havale.Havale_ReferID == 35).Sum(su => su.HavaleDetail_Count) - s.Where(w => w.Havale.Havale_ReferID == 34).Sum(su =>su.HavaleDetail_Count) });
                             if(_TempNo.Count()>0)
                                 _Result = _TempNo.First().Bedehkar??decimal.Zero;
                             else
                                 _Result = decimal.Zero;
                         }
                         else
                         {
                             _Result = _Temp.First().Bedehkar;
                         }
                }
             }
            catch (Exception ex)
            {
                // The exception is passed to the shared handler rather than rethrown, so callers
                // get the last assigned value, normally zero.
                ClassExceptions.exeption(ex, "");
            }
          return _Result;  
        }
    }
}
