/*
 * Reads currency-order delivery data from the accounting data context and shapes it into rows for
 * delivery screens and invoices. Most methods open their own context through GetContaxt, do all
 * their querying inside a using block, and on a caught exception log it through ClassExceptions
 * and return null or 0. Load_winDeliverOrder and Load_winDeliverOrderFill both work out a landed
 * fee per unit for each order detail through the private CalcurteFinalFeeAmount, which spreads
 * order-level costs over details in proportion to their amounts. Load_DeliverCurrency returns its
 * header values through out parameters alongside the row list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using System.Data.SqlTypes;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DatabaseContext;
using SharedDLL.GartevelMessageBox;

namespace DataBase.GetFromDatabase
{
    public partial class GetCurrencyorderLoad
    {
        /// <summary>
        /// Used in this file only to translate the message shown when Load_winDeliverOrderFill
        /// finds nothing left to deliver.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        //فاکتور تحویل
        public List<csDeliverOrder> Load_DeliverCurrency(int? _idCurrencyOrder, out string _CustomerName, out string _Date, out string _FishID)
        {
            GetContaxt getContaxt = new GetContaxt();
            using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // The out values are cleared before the lookup so they are assigned on every path,
                // including when no order matches.
                CurrencyOrder OrderCurrency = new CurrencyOrder();
                _CustomerName = "";
                _Date = "";
                _FishID = "";
                OrderCurrency = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == _idCurrencyOrder).FirstOrDefault();
                if (OrderCurrency != null)
                {
                    List<Unit> lstUnit = dbCon.Units.ToList();

                    // Name, family and customer code joined with single spaces, for example "Ali
                    // Rezaei 12".
                    _CustomerName = OrderCurrency.Customer.Customer_Name + " " + OrderCurrency.Customer.Customer_family + " " + OrderCurrency.Customer.Customer_CustomerCode;
                    _Date = OrderCurrency.CurrencyOrder_Date.Value.ToString("yyyy/MM/dd");
                    // With the "#.##" format a zero prints as an empty string, so a missing fish
                    // ID gives "" while 123 gives "123".
                    _FishID = (OrderCurrency.CurrencyOrder_FishID??0).ToString("#.##");

                    // A delivery counts as live when its recycle flag is false or null.
                    List<DeliverCurrencyOrder> lstDeliverCurenciOrder = dbCon.DeliverCurrencyOrders.Where(w => w.DeliverCurrencyOrder_OrderID == OrderCurrency.CurrencyOrder_ID && (w.DeliverCurrencyOrder_Recycle == false || w.DeliverCurrencyOrder_Recycle == null)).ToList();
                  
                        // With no live deliveries the method falls through to return null, the
                        // same as for an unknown order.
                        if (lstDeliverCurenciOrder.Count > 0)
                        {
                            // rows is captured by the projection and incremented once per produced
                            // row, so the single ToList below numbers the rows 1, 2, 3 in result
                            // order.
                            int rows = 0;
                            // Deliveries with no matching non-recycled factor of refer ID 51, or
                            // whose factor's accounting document lacks refer ID 51, are dropped
                            // from the result. Null fields fall back to 0, and a missing date
                            // falls back to the current time.
                            var FinalList = from d in lstDeliverCurenciOrder
                                            join fa in dbCon.Factors.Where(w => w.Factor_ReferID == 51 && (w.Factor_Recycle == null || w.Factor_Recycle == false)) on d.DeliverCurrencyOrder_FactorID equals fa.Factor_ID
                                            join doc in dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ReferID == 51) on fa.Factor_AccountDocID equals doc.AccountingDocument_ID
                                            select new csDeliverOrder
                                            {
                                                Row = ++rows,
                                                Date = d.DeliverCurrencyOrder_Date ?? DateTime.Now,
                                                FactorID = d.DeliverCurrencyOrder_FactorID??0,
                                                FishID =d.DeliverCurrencyOrder_FishID??0  ,
                                                ID = d.DeliverCurrencyOrder_ID,
                                                OrderID = d.DeliverCurrencyOrder_OrderID??0,
                                             DocumentNumber= doc.AccountingDocument_IDCode??0 ,
                                                Documentid = doc.AccountingDocument_ID,
                                                FactorNumber = d.DeliverCurrencyOrder_FactorNumber??0
                                            };

                            // ToList runs the query while the context is still open. The joined
                            // tables are read from it during enumeration.
                            return FinalList.ToList();
                        }
                    
                }
            }
            return null;
        } //فاکتور تحویل


     /// <summary>
     /// Builds one row per order detail, carrying what has been delivered so far and its landed fee
     /// per unit. Returns null when the order is unknown or an exception is logged.
     /// </summary>
     public   List<ClassFactorDetail> Load_winDeliverOrder(int? _idCurrencyOrder)
        {
            try
            {
                GetContaxt getContaxt = new GetContaxt();
                using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    CurrencyOrder OrderCurrency = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == _idCurrencyOrder).FirstOrDefault();
                    if (OrderCurrency != null)
                    {
                        List<Unit> lstUnit = dbCon.Units.ToList();
                        // Delivered detail lines of this order's live deliveries, grouped by the
                        // order detail they belong to.
                        List<IGrouping<int?, DeliverDetail>> lstDeliverOrder_ID = dbCon.DeliverDetails.Where(w => w.DeliverCurrencyOrder.DeliverCurrencyOrder_OrderID == OrderCurrency.CurrencyOrder_ID && (w.DeliverCurrencyOrder.DeliverCurrencyOrder_Recycle == false || w.DeliverCurrencyOrder.DeliverCurrencyOrder_Recycle == null)).GroupBy(g => g.DeliverDetail_OrderDetailID).ToList();

                        int Row = 0;
                        decimal _TotalAmount = 0;

                        // The group join keeps every order detail even when nothing was delivered.
                        // The GroupBy keys are unique, so neworder holds zero or one group.
                        // FactorDetail_Count receives the summed DeliverDetail_Fee,
                        // FactorDetail_Price the ordered count, and FactorDetail_TotalAmount the
                        // sum of fee times price. For example, lines of fee 10 at price 3 and fee
                        // 5 at price 4 give a Count of 15 and a TotalAmount of 50. UnitCount uses
                        // UnitGoes only when there are deliveries and UnitGoesID is set, otherwise
                        // UnitGoes2. A null currency ID prints as "" and becomes 0.
                        List<ClassFactorDetail> lstWorkHallControl = (from d in OrderCurrency.CurrencyOrderDetails.ToList()
                                                                      join order in lstDeliverOrder_ID
                                                                      on d.CurrencyOrderDetail_ID equals order.Key
                                                                      into neworder
                                                                      from c in neworder.DefaultIfEmpty()
                                                                      select new ClassFactorDetail
                                                                      {

                                                                          Row = ++Row,
                                                                          FactorDetail_Count = neworder.Sum(s => s.Sum(m => m.DeliverDetail_Fee ?? 0)),
                                                                          FactorDetail_Price = d.CurrencyOrderDetail_Count??0,

                                                                          FactorDetail_TotalAmount = neworder.Sum(s => s.Sum(m => (m.DeliverDetail_Fee ?? 0) * (m.DeliverDetail_price ?? 0))),
                                                                          FactorDetail_GoesUnit = d.UnitGoesID,
                                                                          FactorDetail_UnitID = d.UnitGoesID,

                                                                          FactorDetail_UnitCount = (neworder.Count() > 0) && d.UnitGoesID != null ? d.UnitGoes.Count : d.UnitGoes2.Count,
                                                                          FactorDetail_ID = d.CurrencyOrderDetail_ID,

                                                                          CurrencyOrderDetail_CurrencyID = d.CurrencyOrderDetail_CurrencyID.ToString() == "" ? 0 : Convert.ToInt32(d.CurrencyOrderDetail_CurrencyID),
                                                                          CurrencyOrderDetail_CurrencyPrice = d.CurrencyOrderDetail_CurrencyPrice,
                                                                          OrderCurrencyDetail_ID = d.CurrencyOrderDetail_ID

                                                                      }).ToList();

                        // Order total in converted amount, using the first detail's currency
                        // price, or 1 when that price is null. For example, detail totals of 50
                        // and 30 at a price of 2 give 160.
                        decimal _totalFees = lstWorkHallControl.Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                        _TotalAmount = _totalFees * (OrderCurrency.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyPrice ?? 1);

                        // Live costs are loaded once and shared by every detail's fee calculation
                        // below.
                        var costCurrency = dbCon.CostCurrencies.Where(w => w.CostCurrency_OrderID == OrderCurrency.CurrencyOrder_ID && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).ToList();

                        foreach (var item in lstWorkHallControl)
                        {
                            // Each detail is converted with the same first-detail price as the
                            // order total, so the detail amounts add up to _TotalAmount. The
                            // proportional shares of the order-level costs then add up to the full
                            // cost.
                            decimal DetailTotalAmount = (item.FactorDetail_TotalAmount ?? 0) * (OrderCurrency.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyPrice ?? 1); //مبلغ کل برای هر دتیل

                            // FactorDetail_ID holds the order detail ID here, which is what
                            // detail-specific costs are matched against.
                            item.FeeLastUnit = CalcurteFinalFeeAmount(item.FactorDetail_ID, item.FactorDetail_Count, DetailTotalAmount, _TotalAmount, costCurrency);
                        }

                        return lstWorkHallControl;
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return null;
        }


        /// <summary>
        /// Builds rows from the sp_CurrencyOrderBuycalc results up to _ToDate. orderCurrency_Id
        /// receives the first detail's currency ID. TahvilFinish ends up true only when some row
        /// still has remainCount above zero.
        /// </summary>
        public List<ClassFactorDetail> Load_winDeliverOrderFill(DateTime _ToDate, int? _idCurrencyOrder, out int orderCurrency_Id, out bool TahvilFinish)
        {
            orderCurrency_Id = 0;
            // Defaults keep the out values assigned even if the stored procedure call throws.
            TahvilFinish = true;

            try
            {
                // Runs on the shared static context, not the per-call one. The results are
                // materialised so they can be scanned by Any and then projected.
                var CurrencyOrderBuyCalc = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CurrencyOrderBuycalc(_ToDate, _idCurrencyOrder).ToList();


                TahvilFinish = CurrencyOrderBuyCalc.Any(w => w.remainCount > 0);
                // When nothing remains, the else branch shows an information message and the
                // method returns null.
                if (TahvilFinish)
                {
                    GetContaxt getContaxt = new GetContaxt();
                    using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {

                        CurrencyOrder OrderCurrency = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == _idCurrencyOrder).FirstOrDefault();
                        if (OrderCurrency != null)
                        {
                            List<Unit> lstUnit = dbCon.Units.ToList();

                            orderCurrency_Id = OrderCurrency.CurrencyOrderDetails.FirstOrDefault().CurrencyOrderDetail_CurrencyID ?? 0;
                            int Row = 0;
                            // Price and TotalAmount both take d.price, and UnitCount is fixed at
                            // 1. FeeLastUnit is computed only for rows with a positive Count, and
                            // 0 otherwise. The computation passes d.price as the detail amount and
                            // DetailTotalAmount as the order total. Costs are queried from dbCon
                            // separately for each such row.
                            var lstWorkHallControl = (from d in CurrencyOrderBuyCalc
                                                      select new ClassFactorDetail
                                                      {



                                                          // Numbering advances once per row as the single
                                                          // ToList enumerates the projection.
                                                          Row = ++Row,
                                                          FactorDetail_Count = d.Count,

                                                          FactorDetail_Price = d.price??0,
                                                          FactorDetail_TotalAmount = d.price ?? 0,
                                                          FactorDetail_GoesUnit = d.unitGoesID,
                                                          FactorDetail_UnitID = d.unitGoesID,

                                                          FactorDetail_UnitCount = 1,

                                                          FactorDetail_ID = d.currencyOrderDetailID,
                                                          OrderCurrencyDetail_ID = d.currencyOrderDetailID,

                                                          CurrencyOrderDetail_CurrencyID = Convert.ToInt32(d.currencyID),
                                                          CurrencyOrderDetail_CurrencyPrice = d.currencyPrice,

                                                          FeeLastUnit = d.Count > 0 ?
                                                                              CalcurteFinalFeeAmount(d.DeliverDetail_OrderDetailID ?? 0, d.Count, (decimal)(d.price * 1), d.DetailTotalAmount.Value, dbCon.CostCurrencies.Where(w=>w.CostCurrency_OrderID==d.CurrencyOrderID && (w.CostCurrency_Recycle==false||w.CostCurrency_Recycle==null)).ToList())
                                                                              : 0

                                                      }).ToList();
                            
                            return lstWorkHallControl.ToList();
                        }
                    }
                }
                else
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterCurrencyPrice", "حواله به صورت کامل تحویل گرفته شده و امکان اضافه کردن هزینه جدید نیست"), Lang.ChangLanguage("Message.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                
               
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return null;
        }

     
        /// <summary>
        /// Returns the live costs of an order, materialised before the context is disposed.
        /// </summary>
        public List<CostCurrency> Load_winDeliverOrder_Currency(int? _idCurrencyOrder)
        {
            try
            {
                GetContaxt getContaxt = new GetContaxt();
                using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                   return dbCon.CostCurrencies.Where(w => w.CostCurrency_OrderID == _idCurrencyOrder && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).ToList();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return null;
        }

        /// <summary>
        /// Next factor number: the highest Factor_FactorNum plus one. For example, a maximum of 41
        /// gives 42, and no rows gives a null Max that falls back to 0, returning 1. The method
        /// returns 0 only after a logged exception.
        /// </summary>
        public decimal Load_Delever_FactorNum()
        {
            try
            {
                GetContaxt getContaxt = new GetContaxt();
                using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Because && binds tighter than ||, the recycle test applies only to the refer
                    // ID 51 branch. Refer ID 1 factors are counted whether recycled or not.
                    decimal Max = dbCon.Factors.Where(w => w.Factor_ReferID == 1 || w.Factor_ReferID == 51 && (w.Factor_Recycle == false || w.Factor_Recycle == null)).Max(m => m.Factor_FactorNum) ?? 0;
                    return Max + 1;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return 0;
        }


        /// <summary>
        /// Returns the first price fluctuation tied to the cost currency, or null when none
        /// matches, since FirstOrDefault replaces the initial empty object. That empty object is
        /// returned only if an exception occurs before the assignment.
        /// </summary>
        public FluctuationsCommodityPrice GetCurencyUnitCost(int costCurrencyID)
        {
            FluctuationsCommodityPrice objCurrUnitCost = new FluctuationsCommodityPrice();

            try
            {
                GetContaxt getContaxt = new GetContaxt();
                using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    objCurrUnitCost = dbCon.FluctuationsCommodityPrices.Where(w => w.FluctuationsCommodityPrices_CostCurrencyID == costCurrencyID).FirstOrDefault();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return objCurrUnitCost;
        }

        /// <summary>
        /// Landed fee per unit is the detail amount plus the costs tied to this detail plus a share
        /// of the order-level costs, all divided by Count. The share is the order-level costs times
        /// the detail amount over the order total. For example, an amount of 100 with an order
        /// total of 400 takes 10 of 40 in order-level costs; with 6 in detail costs and a Count of
        /// 5 this gives (100+6+10)/5 = 23.2.
        /// </summary>
        private decimal CalcurteFinalFeeAmount(int DetailID, decimal Count, decimal DetailTotalAmount, decimal OrderTotalAmount, List<CostCurrency> lstCost)
        {
            decimal retVal = default(decimal);

            try
            {
                if (lstCost.Count > 0)
                {
                    // Each cost is converted as price times its currency price, with a null
                    // currency price counting as 1.
                    decimal sumDetailCost = lstCost.Where(w => w.CostCurrency_OrderDetailID ==  DetailID).Sum(s => (s.CostCurrency_Price ?? 0) * (s.CostCurrency_CurrencyPrice ?? 1));
                    // A cost with a null or 0 order detail ID is treated as order-level and shared
                    // across all details.
                    decimal sumNotDetailCost = lstCost.Where(w => w.CostCurrency_OrderDetailID == null || w.CostCurrency_OrderDetailID == 0).Sum(s => (s.CostCurrency_Price ?? 0) * (s.CostCurrency_CurrencyPrice ?? 1));

                    decimal CalcDetailCost = (DetailTotalAmount * sumNotDetailCost) / OrderTotalAmount;
                    retVal = (DetailTotalAmount + sumDetailCost + CalcDetailCost) / Count;
                }
                else
                    retVal = (DetailTotalAmount) / Count;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return retVal;
        }

        /// <summary>
        /// Returns the order, and through _CurrencyPrice its first detail's currency price, or 1
        /// when that price is null.
        /// </summary>
        public CurrencyOrder Load_OrderCurrency_Deliver(int? IdCurrency, out decimal? _CurrencyPrice)
        {
            _CurrencyPrice = 0;
            try
            {
                GetContaxt getContaxt = new GetContaxt();
                using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var OrderCurrency = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == IdCurrency).FirstOrDefault();
                    // When no order matches, reading its details throws. The catch logs the
                    // exception, and the method returns null with _CurrencyPrice left at 0.
                    _CurrencyPrice = OrderCurrency.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyPrice ?? 1;
                    return OrderCurrency;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return null;
        }


        //Load_CurrencyStatus
        public CurrencyOrder Load_CurrencyStatus(int? IdCurrency)
        {
            try
            {
                GetContaxt getContaxt = new GetContaxt();
                using (var dbCon = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Plain lookup by ID: the matching order, or null when none exists.
                    var OrderCurrency = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == IdCurrency).FirstOrDefault();

                    return OrderCurrency;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return null;
        }
    }
}
