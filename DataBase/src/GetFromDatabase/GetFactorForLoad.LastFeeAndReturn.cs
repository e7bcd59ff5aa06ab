/*
 * Looks up the most recent earlier price or discount for products and writes it back onto the
 * passed factor-detail objects. GetLastFeeFactor compares the latest non-recycled
 * production-document line with the latest non-recycled factor line for each product and keeps
 * whichever is dated later. GetReturnFactor and GetReturnFactorDiscount1 search only factors of
 * one customer, choosing the factor type from the reference ID. Each method opens its own data
 * context through GetContaxt. Each method logs exceptions through
 * SharedDLL.ClassExceptions.exeption, then returns whatever values the objects hold at that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Mutates each item in lstFactor in place and returns the same list. When no earlier
        /// record exists for a product, that item's FactorDetail_Fee is left unchanged.
        /// </summary>
        public List<SharedDLL.fld_ControlClass . fld_JournalClass . ClassFactorDetail> GetLastFeeFactor(List<SharedDLL .fld_ControlClass . fld_JournalClass . ClassFactorDetail > lstFactor ,DateTime dtpdate,int _ReferID)
        {
            // Truncating to midnight makes the strict "< dtpdate" filters below exclude every
            // record from the given day itself, whatever time it carries.
            dtpdate = dtpdate.Date;
            AccountingDataContext.AccountingDocument db = new AccountingDataContext.AccountingDocument();

            try
            {
                using (AccountingDataContextDataContext VarAccountingDataContext = new GetContaxt ().GetContaxta(1 ,"") as AccountingDataContextDataContext  )
                {
                    foreach (var item in lstFactor )
                    {
                      // Production detail rows are matched by product. The content type is 3 when
                      // _ReferID is 1, otherwise 1. The unit fee is amount divided by quantity,
                      // with a null quantity treated as 1: amount 500, qty 4 gives 125; amount
                      // 500, qty null gives 500. A null result becomes 0.
                      var h=VarAccountingDataContext .ProduceDocHeaders .Where(w=>w .ProduceDocHeader_Recycle ==false || w .ProduceDocHeader_Recycle ==null)
                      .Join(VarAccountingDataContext .ProduceDocDetails ,f=>f .ProduceDocHeader_ID ,d=>d .ProduceDocDetail_DocHeaderId ,(f,d)=>new {f,d })
                      .Where(i=>i .d .ProduceDocDetail_ProductOrCustomerID == item .FactorDetail_ProductID && i .f .ProduceDocHeader_Date < dtpdate  
                        && i .d .ProduceDocDetail_TypeContent == (_ReferID ==1 ? 3 :1)
                        )
                      .OrderByDescending(i => i.f.ProduceDocHeader_Date).Select(i =>new {feeAmount= (i.d.ProduceDocDetail_Amount /
                           (i.d.ProduceDocDetail_QTY ?? 1)) ?? 0 ,datefactor=i.f .ProduceDocHeader_Date  }).FirstOrDefault(); 

                      // Latest earlier factor line for the same product and the same reference ID,
                      // taking the stored fee amount or 0 when that is null.
                      var d=VarAccountingDataContext .Factors .Where (w=>w .Factor_Recycle ==false || w .Factor_Recycle ==null )
                          .Join(VarAccountingDataContext  .FactorDetails,f=>f .Factor_ID ,d=>d .FactorDetail_FactorID ,(f,d)=>new {f,d})
                          .Where(i => i.d.FactorDetail_ProductID == item.FactorDetail_ProductID && i.f.Factor_FactorDate < dtpdate && i.f.Factor_ReferID == _ReferID)
                          .OrderByDescending(i => i.f .Factor_FactorDate)
                          .Select(i => new
                          {
                              feeAmount = i.d.FactorDetail_FeeAmount ?? 0, 

                              datefactor = i.f .Factor_FactorDate
                          }).FirstOrDefault();
                       if(d !=null && h !=null)
                    {
                        // The comparison is strict, so when both records share the same date the
                        // factor fee wins over the production-document fee.
                        item .FactorDetail_Fee = h .datefactor  >  d .datefactor  ? h .feeAmount  : d .feeAmount;
                    }else if(d !=null){
                            item .FactorDetail_Fee=d .feeAmount ;
                    }else if(h !=null){
                        item .FactorDetail_Fee =h .feeAmount ;
                    }
                }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex,""); }
            // If an exception interrupts the loop, items already processed keep their new fees and
            // later ones keep their old fees.
            return lstFactor ;
        }
        /// <summary>
        /// Unlike GetLastFeeFactor, dtpdate is not truncated here, so records earlier on the same
        /// day still qualify.
        /// </summary>
        public decimal GetReturnFactor(SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail _Factor, DateTime dtpdate, int _ReferID,int customerid)
        {
         
            AccountingDataContext.AccountingDocument db = new AccountingDataContext.AccountingDocument();
            

            try
            {
                using (AccountingDataContextDataContext VarAccountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                   
                    var d=VarAccountingDataContext .Factors .Where (w=>w .Factor_Recycle ==false || w .Factor_Recycle ==null )
                          .Join(VarAccountingDataContext  .FactorDetails,f=>f .Factor_ID ,d=>d .FactorDetail_FactorID ,(f,d)=>new {f,d})
                          .Where(i => i.d.FactorDetail_ProductID == _Factor .FactorDetail_ProductID && i.f.Factor_FactorDate < dtpdate && i.f.Factor_ReferID == (_ReferID ==31 ? 1 :2) && i.f .Factor_CustomerID == customerid )
                          .OrderByDescending(i => i.f.Factor_FactorDate)
                          .Select(i => new
                          {
                              feeAmount = i.d.FactorDetail_FeeAmount ?? 0
                          }).FirstOrDefault();
                    // With no matching factor, the existing fee is kept rather than reset to 0.
                    _Factor.FactorDetail_Fee = d != null ? d .feeAmount : _Factor .FactorDetail_Fee ;

                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex,""); }
            // The returned value is the object's field, so after a caught exception the caller
            // gets the fee it passed in.
            return _Factor .FactorDetail_Fee ;
        }
        /// <summary>
        /// Same search as GetReturnFactor, but it copies the first discount percent of the latest
        /// matching factor line instead of the fee.
        /// </summary>
        public double GetReturnFactorDiscount1(SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail _Factor, DateTime dtpdate, int _ReferID, int customerid)
        {
            
            AccountingDataContext.AccountingDocument db = new AccountingDataContext.AccountingDocument();
            
            try
            {
                using (AccountingDataContextDataContext VarAccountingDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                   
                    var d=VarAccountingDataContext .Factors .Where (w=>w .Factor_Recycle ==false || w .Factor_Recycle ==null )
                          .Join(VarAccountingDataContext  .FactorDetails,f=>f .Factor_ID ,d=>d .FactorDetail_FactorID ,(f,d)=>new {f,d})
                          .Where(i => i.d.FactorDetail_ProductID == _Factor .FactorDetail_ProductID && i.f.Factor_FactorDate < dtpdate && i.f.Factor_ReferID == (_ReferID ==31 ? 1 :2) && i.f .Factor_CustomerID == customerid )
                          .OrderByDescending(i => i.f.Factor_FactorDate)
                          .Select(i => new
                          {
                              DiscountPercent1 = i.d.FactorDetail_DiscountPercent1 ?? 0
                          }).FirstOrDefault();
                    // The stored DiscountPercent1, with null read as 0, is written into
                    // FactorDetail_DiscountPercent. If nothing matches, the current value stays.
                    _Factor.FactorDetail_DiscountPercent = d != null ? d .DiscountPercent1 : _Factor.FactorDetail_DiscountPercent;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
            return _Factor.FactorDetail_DiscountPercent;
        }
    }
}
