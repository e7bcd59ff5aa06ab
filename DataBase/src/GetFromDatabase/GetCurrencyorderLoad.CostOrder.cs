/*
 * Reads currency orders, their cost records, the related customers and settings, and currency
 * prices from the accounting database. Each method opens its own data context through the shared
 * GetContaxt factory, runs one or a few LINQ queries and disposes the context before returning. No
 * state is shared between calls. Every method except Load_CostOrderDetail catches any exception,
 * passes it to the shared exception handler and returns null or 0, so callers must read those
 * values as a failure. The list and detail loaders turn rows into display objects with a running
 * row number, and the detail loader also returns totals, costs and the rate through out
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.GetFromDatabase
{
    public partial class GetCurrencyorderLoad
    {
        /// <summary>
        /// متد بارگذاری سفارش
        /// </summary>
        public AccountingDataContext.CurrencyOrder Load_CostOrder(int? idOrder, decimal Fishid)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // A non-zero idOrder looks the order up by its ID. A null idOrder also takes
                    // this branch, because null != 0 is true. Only an idOrder of exactly 0 falls
                    // back to the fish ID. In that lookup a recycle flag of false or null both
                    // count as not recycled.
                    return idOrder != 0 ?
                         dbCon.CurrencyOrders
                         .Where(w => w.CurrencyOrder_ID == idOrder)
                         .FirstOrDefault() :
                    dbCon.CurrencyOrders
                    .Where(w => w.CurrencyOrder_FishID == Fishid
                        && (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null))
                    .FirstOrDefault();
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
            // Reached only after an exception has been handled, so null here can also mean a
            // database error.
            return null;
        }

        /// <summary>
        /// متد بارگذاری لیست هزینه
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csListCostCurrencyOrder> Load_CostOrder_List(int? _Orderid)
        {
            try
            {
                GetCurrencyorderLoad GCOL = new GetCurrencyorderLoad();
                // IDs of customers the current user may not see. Their names are replaced by the
                // access restriction message below, and a null list means no customer is hidden.
                List<int> lstNoAccessCustomerID = GCOL.Check_LimitAccess();

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext )
                {
                    int row = 0;
                    // The order's costs are loaded into a list first, so the join below runs in
                    // memory and enumerates the customers table. Costs with no matching customer
                    // are left out of the result.
                    List<AccountingDataContext.CostCurrency> lstCostCurrency = dbCon.CostCurrencies
                    .Where(w => w.CostCurrency_OrderID == _Orderid && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).ToList();

                    // A currency ID above 1 runs a separate unit-title query for each row, and any
                    // other value shows the fixed Rial label. A missing date becomes the current
                    // time, and a missing price, document ID or number becomes 0. Row numbers
                    // follow join order, so three costs get rows 1, 2 and 3.
                    var lst = lstCostCurrency.Join(dbCon.Customers, c => c.CostCurrency_CustomerID, cu => cu.Customer_ID, (c, cu) =>
                    new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csListCostCurrencyOrder()
                    {
                        CurrencyName = c.CostCurrency_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == c.CostCurrency_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "ریال",
                        CurrencyPrice = c.CostCurrency_CurrencyPrice,
                        CustomerCode = cu.Customer_CustomerCode.HasValue ? cu.Customer_CustomerCode.GetValueOrDefault() : 0,
                        CustomerName = lstNoAccessCustomerID == null || !lstNoAccessCustomerID.Contains(c.CostCurrency_CustomerID.HasValue ? c.CostCurrency_CustomerID.GetValueOrDefault() : 0) ? cu.Customer_Name + " " + cu.Customer_family : Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") ,
                        ID = c.CostCurrency_ID,
                        CostType = c.CostCurrency_OrderDetailID != null ? Lang.ChangLanguage("General.Cost", "هزینه") + " " + c.CurrencyOrderDetail.Product.Product_Name : Lang.ChangLanguage("", "هزینه سفارش"),
                        DocumentID = c.CostCurrency_DocumentID != null ? c.CostCurrency_DocumentID.GetValueOrDefault() : 0,
                        Price = c.CostCurrency_Price != null ? c.CostCurrency_Price.GetValueOrDefault() : 0,
                        Date = c.CostCurrency_Date != null ? c.CostCurrency_Date.GetValueOrDefault() : DateTime.Now,
                        DocumentNumber = c.CostCurrency_DocumentIDCode != null ? c.CostCurrency_DocumentIDCode.GetValueOrDefault() : 0 ,
                        OrderDetailID = c.CostCurrency_OrderDetailID,
                        Description = c.CostCurrency_Description,

                        Row = ++row

                    }).ToList();

                    // An order with no live costs gives an empty list, not null.
                    return lst;

                }


            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
            return null;
        }

        /// <summary>
        /// بارگذاری ویرایش هزینه
        /// </summary>
        public AccountingDataContext.CostCurrency Load_CostOrder_Edit(int _CostCurr,out long? _PrimeryFloatCoding)
        {
            // Assigned before the try so the out parameter has a value even when an exception
            // returns null.
            _PrimeryFloatCoding = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    AccountingDataContext.CostCurrency CostCurrencyEdit = dbCon.CostCurrencies
                        .Where(w => w.CostCurrency_ID == _CostCurr)
                    .FirstOrDefault();

                    // Finds the accounting document line that has both the cost's document and its
                    // customer. Its coding becomes _PrimeryFloatCoding, which stays 0 when no line
                    // matches.
                    var detaildoc = dbCon.AccountingDocDetails
                        .Where(w => w.AccountingDocDetail_AccDocumentID == CostCurrencyEdit.CostCurrency_DocumentID
                            && w.AccountingDocDetail_Customer_ID == CostCurrencyEdit.CostCurrency_CustomerID)
                        .FirstOrDefault();

                    if (detaildoc != null)
                    {
                        _PrimeryFloatCoding = detaildoc.AccountingDocDetail_Coding;
                    }
                    // Null when no cost has this ID.
                    return CostCurrencyEdit;
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
            return null;
        }

        /// <summary>
        /// بارگذاری کد شخص
        /// </summary>
        public AccountingDataContext.Customer Load_CostOrder_CustomerCode(int? _CustomerID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // Null when the ID is unknown or no customer matches it.
                    return dbCon.Customers.Where(w => w.Customer_ID == _CustomerID).FirstOrDefault();
             
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
            return null;
        }

        /// <summary>
        /// پیدا کردن آخرین کد فیش
        /// </summary>
        public decimal Max_FishID()
        {
            decimal _FishID;

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Max over the nullable column gives null when there are no cost rows. The
                    // next line treats that as 0, so the first fish ID is 1, and a current maximum
                    // of 57 gives 58.
                    decimal? Max = dbCon.CostCurrencies.Max(m => m.CostCurrency_FishID);
                    _FishID = (Max.HasValue ? Max.GetValueOrDefault() : 0) + 1;
                    return _FishID;
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }

            // 0 is returned only after an exception, since a successful call always returns at
            // least 1.
            return 0;
        }

        /// <summary>
        /// بارگذاری تنظیمات عمومی جمع آوری هزینه
        /// </summary>
        public AccountingDataContext.SettingsGeneral Load_SettingsGenerals()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Takes the general setting with code 405 that belongs to the current
                    // ClassDataBaseAsan7.USID. The result is null when no such row exists.
                    var SettingsGeneral = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 405 && w.SettingsGeneral_USID == ClassDataBaseAsan7.USID).FirstOrDefault();
                    return SettingsGeneral;
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }

            return null;
        }

        /// <summary>
        /// Gives the most recent recorded price for the currency unit on or before the given date.
        /// With prices stored on days 1 and 10 and a date of day 5, the day 1 price is returned.
        /// The result is null when no price exists and 0 after an exception.
        /// </summary>
        public decimal? Check_FluctuationsCommodityPrices(int? _CurrencyUnit_ID, DateTime? _dtpDate)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // Sorting by date in descending order and taking the first row picks the
                    // latest qualifying record.
                    var FluctuationsCommodityPrice = dbCon.FluctuationsCommodityPrices
                        .Where(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == _CurrencyUnit_ID
                            && w.FluctuationsCommodityPrices_Date <= _dtpDate
                            ).OrderByDescending(o => o.FluctuationsCommodityPrices_Date).Select(s=>s.FluctuationsCommodityPrices_CuurencyUnitPrice)
                            .FirstOrDefault();

                    return FluctuationsCommodityPrice ;
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }

            return 0;
        }

        /// <summary>
        /// متد بارگذاری تفصیل فاکتور
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> Load_CostOrderDetail(int _idOrder, out decimal _totalAmount,out List<AccountingDataContext.CostCurrency> _lstAllcost, out decimal? _OrderCurrency)
        {
            // This method has no try/catch, so database errors reach the caller instead of
            // becoming null.
            using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // The out parameters are set first so they still hold 0 and an empty list when the
                // order is not found.
                _OrderCurrency = 0;
                _totalAmount = 0;
                _lstAllcost = new List<AccountingDataContext.CostCurrency>();
                AccountingDataContext.CurrencyOrder OrderCurrency = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == _idOrder).FirstOrDefault();
                if (OrderCurrency != null)
                {
                    // All units are loaded once so that each line's unit name is resolved in
                    // memory.
                    List<AccountingDataContext.Unit> lstUnit = dbCon.Units.ToList();
                    int Row = 0;
                    // The unit shown is the product's third unit, then its second, then its first,
                    // skipping any that are null or 0, and otherwise empty. For example, a third
                    // unit of 0 and a second unit of 7 show unit 7's name.
                    var ListDetail = OrderCurrency.CurrencyOrderDetails.ToList().Select(d => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
                    {
                        row = ++Row,
                        FactorDetail_ID = d.CurrencyOrderDetail_ID,
                        FactorDetail_ProductID = d.CurrencyOrderDetail_ProductID != null ? d.CurrencyOrderDetail_ProductID.GetValueOrDefault() : 0,
                        FactorDetail_ProductCode = d.Product.Product_Code,
                        FactorDetail_ProductName = d.Product.Product_Name,
                        FactorDetail_Count = d.CurrencyOrderDetail_Count != null ? d.CurrencyOrderDetail_Count.GetValueOrDefault() : 0,
                        FactorDetail_Unit = d.Product.Product_UnitThird != null && d.Product.Product_UnitThird != 0 ? lstUnit.Where(w => w.Unit_ID == d.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault() : (
                            d.Product.Product_UnitSecond != null && d.Product.Product_UnitSecond != 0 ? lstUnit.Where(w => w.Unit_ID == d.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() : (
                            d.Product.Product_UnitFirst_ID != null && d.Product.Product_UnitFirst_ID != 0 ? lstUnit.Where(w => w.Unit_ID == d.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() : "")),
                        FactorDetail_Fee = d.CurrencyOrderDetail_FeeAmount != null ? d.CurrencyOrderDetail_FeeAmount.GetValueOrDefault() : 0,
                        FactorDetail_TotalAmount = d.CurrencyOrderDetail_TotalAmount != null ? d.CurrencyOrderDetail_TotalAmount.GetValueOrDefault() : 0,
                    }).ToList();
                    // The nullable sum ignores null line totals, and an empty order sums to 0.
                    decimal total = ListDetail.Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                    // Totals are converted with the rate of the first order line only, so all
                    // lines are assumed to share one rate. A missing rate counts as 1, so a sum of
                    // 250 stays 250. An order with no lines also uses a rate of 1.
                    var firstDetail = OrderCurrency.CurrencyOrderDetails.FirstOrDefault();
                    decimal rate = firstDetail?.CurrencyOrderDetail_CurrencyPrice ?? 1;
                    _totalAmount = total * rate;

                    // Uses the same not-recycled rule as Load_CostOrder_List, so both methods see
                    // the same set of costs.
                    _lstAllcost = dbCon.CostCurrencies.Where(
                        w => w.CostCurrency_OrderID == OrderCurrency.CurrencyOrder_ID
                            && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).ToList();

                    // The rate used for the total is also returned, so callers can convert other
                    // amounts in the same way.
                    _OrderCurrency = rate;
                    return ListDetail;
                }
            }
            // Reached only when no order has the given ID.
            return null;

        }

    }
}
