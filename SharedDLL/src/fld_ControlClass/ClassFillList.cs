/*
 * Builds in-memory lists of customers, chart-of-accounts codings and products by reading
 * stored-procedure results through SharedClassStatic.asan_dbAsan7_Shared and tables through
 * short-lived data contexts from DatabaseContext.GetContaxt. Each method maps procedure rows into
 * csCustomer, csCoding or csProduct objects and converts Arabic yeh and kaf in names and titles to
 * their Persian forms, so the same word always has the same text for comparing and searching. A
 * customer list can be narrowed to one primary float coding parent by joining it against
 * PrimeryFloatCodingDetails. The product list branches on its flags: a stock filter, currency
 * purchase fees that are computed once and cached in an instance field, optional narrowing to one
 * currency order, or product pictures decoded through LoadImage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using AccountingDataContext;
using Newtonsoft.Json;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using Intek.PcPosLibrary;
using System.Net.Http;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using System.Drawing;
using System.IO;
using System.Net.Http.Headers;
using System.Windows.Media;
using System.Windows.Controls;
using System.Data.Linq;

namespace SharedDLL.fld_ControlClass
{
    /// <summary>
    /// The only state the class keeps is the currency fee cache. One instance can therefore serve
    /// repeated product calls and reuse that cache, while a new instance starts with an empty
    /// cache.
    /// </summary>
    public class ClassFillList
    {
        /// <summary>
        /// Per-product currency purchase figures. They are filled the first time GetProductList
        /// runs with _isShowFeeBuycurrency true, and every later fee request on this instance
        /// reuses them. Nothing in the class clears this field, so newer purchases or rates only
        /// show up through a new ClassFillList.
        /// </summary>
        private List<csCurrencyFeeRate> listClassAmarProductArzi = null;
        /// <summary>
        /// Returns every customer row that the access procedure yields for SharedClassStatic.USID,
        /// mapped to csCustomer, and optionally cut down to customers listed under one primary
        /// float coding parent. No exception is caught here, so database or mapping failures reach
        /// the caller.
        /// </summary>
        public List<csCustomer> GetAllCustomer(int _UserId, int _UserAccess, long? _primryFloatCoding = 0)
        {
            List<csCustomer> Result = new List<csCustomer>();
            // The procedure is called with the shared SharedClassStatic.USID. ToList runs it once,
            // so the mapping below works on rows already in memory.
            List<SPCustomerAcccessResult> Voucherlist = SharedClassStatic.asan_dbAsan7_Shared.SPCustomerAcccess(SharedClassStatic.USID).ToList();
            // Name, Family, Nickname and NameFamily go through Replace to turn Arabic yeh and kaf
            // into Persian yeh and keheh. A null or empty name becomes an empty string, and
            // NameFamily joins the parts with a space, e.g. name Ali and family Rezai give Ali
            // Rezai. Remain maps both null and zero to 0, nullable credits default to 0, and
            // BirthDate keeps only the date part.
            Result = Voucherlist.Select(c => new csCustomer
            {
                AccountGroup = c.AccountGroupName,
                AccountStatus = c.AccountStatusName,
                AccountType = c.AccountTypeName,
                Parent = c.Customer_ParentNum ?? 0,
                Code = c.Customer_CustomerCode,
                Name = c.Customer_Name != "" && c.Customer_Name != null ? c.Customer_Name.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                Family = c.Customer_family.Replace('ي', 'ی').Replace('ك', 'ک'),
                Nickname = c.Customer_Nickname != null ? c.Customer_Nickname.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                NameFamily = (c.Customer_Name != null ? c.Customer_Name.Replace('ي', 'ی').Replace('ك', 'ک') : "") + " " + c.Customer_family.Replace('ي', 'ی').Replace('ك', 'ک'),
                NationalCode = c.Customer_National_Code,
                CreditDocument = c.Customer_Credit_ByDocument ?? 0,
                CreditNoDocument = c.Customer_Credit_NoDocument ?? 0,
                CustomerType = c.CustomerTypeName,
                Currency = c.CurrencyUnit_Title,
                Fax = c.Customer_Fax,
                Group = c.CustomerGroupName,
                GuruntyDocument = c.Customer_Gurantee_Document,
                ID = c.Customer_ID,
                Mobile = c.Customer_Mobile,
                PostalCode = c.Customer_Postal_Code,
                RagionCode = c.PostalRegionName,
                Tel = c.Customer_Tell,
                Remain = c.Customer_Remained != Convert.ToDecimal(0.0) && c.Customer_Remained != null ? c.Customer_Remained ?? 0 : 0,
                Customer_Coding = c.Customer_Coding,
                Customer_ID = c.Customer_ID,
                Currency_ID = c.Customer_CurrencyUnit_ID,
                ClearingDuration = c.Customer_Clearing_Duration,
                SubscriptionCode = c.Customer_SubscriptionCode,
                IsActive = c.Customer_IsActive,
                VisitorID = c.Customer_Visitor_Id,
                VisitorPercent = c.Customer_PercentVisitor,
                Address = c.Customer_Address,
                DiscountPercent = c.Customer_PercentDiscount,
                VisitorName = c.Visitor_Name + " " + c.Visitor_Family,
                BirthDate = c.Customer_BirthDate.HasValue ? c.Customer_BirthDate.Value.Date : c.Customer_BirthDate,
                Acccount_TypeID = c.Customer_Acccount_Type,
                AccountStatus_ID = c.Customer_AccountStatus_ID,
                CustomerType_ID = c.Customer_CustomerType_ID,
                EconomicCode = c.Customer_EconomicCode,
                Group_AccountNumber = c.Customer_Group_AccountNum,
                Marital = c.Customer_Marital,
                SetDate = c.Customer_DateSet,
                PriceList_ID = c.Customer_PriceListID,
                OtherCustomer = c.customer_otherCustomer ?? false
            }).ToList();

            // A null argument compares false here, so both null and 0 return the full list; only a
            // positive coding triggers the filter.
            if (_primryFloatCoding > 0)
            {
                List<PrimeryFloatCodingDetail> _DataPrimryFloatCoding;
                // The accounting context is opened only for this read and disposed right after it.
                // The detail rows are therefore copied into a list before the using block ends.
                using (AccountingDataContextDataContext dbAcc = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Loads every detail row whose parent coding equals the argument, e.g. 1001
                    // yields all rows filed under 1001.
                    _DataPrimryFloatCoding = dbAcc.PrimeryFloatCodingDetails.Where(w => w.PrimeryFloatCodingDetail_ParentCoding == _primryFloatCoding).ToList();
                    // Inner join on customer id. Customers with no detail row under this parent
                    // are dropped, and a customer with two matching detail rows appears twice, so
                    // the result can contain repeated customers.
                    Result = Result.Join(_DataPrimryFloatCoding, c => c.Customer_ID, p => p.PrimeryFloatCodingDetail_Customer_ID, (c, p) => c).ToList();
                }
            }


            return Result;
        }
        /// <summary>
        /// Uses the same mapping and float coding filter as GetAllCustomer, but reads from the
        /// recycle-aware procedure and fills recycle from Customer_Recycle. PriceList_ID and
        /// OtherCustomer are not assigned in this mapping and keep whatever default csCustomer
        /// gives them.
        /// </summary>
        public List<csCustomer> GetAllCustomerWithRecycle(int _UserId, int _UserAccess, long? _primryFloatCoding = 0)
        {
            List<csCustomer> Result = new List<csCustomer>();
            // Called with SharedClassStatic.USID like the plain customer list; the rows are in
            // memory before the mapping starts.
            List<usp_CustomerAccessWithRecycleResult> Voucherlist = SharedClassStatic.asan_dbAsan7_Shared.usp_CustomerAccessWithRecycle(SharedClassStatic.USID).ToList();
            Result = Voucherlist.Select(c => new csCustomer
            {
                AccountGroup = c.AccountGroupName,
                AccountStatus = c.AccountStatusName,
                AccountType = c.AccountTypeName,
                Parent = c.Customer_ParentNum ?? 0,
                Code = c.Customer_CustomerCode,
                Name = c.Customer_Name != "" && c.Customer_Name != null ? c.Customer_Name.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                Family = c.Customer_family.Replace('ي', 'ی').Replace('ك', 'ک'),
                Nickname = c.Customer_Nickname != null ? c.Customer_Nickname.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                NameFamily = (c.Customer_Name != null ? c.Customer_Name.Replace('ي', 'ی').Replace('ك', 'ک') : "") + " " + c.Customer_family.Replace('ي', 'ی').Replace('ك', 'ک'),
                NationalCode = c.Customer_National_Code,
                CreditDocument = c.Customer_Credit_ByDocument ?? 0,
                CreditNoDocument = c.Customer_Credit_NoDocument ?? 0,
                CustomerType = c.CustomerTypeName,
                Currency = c.CurrencyUnit_Title,
                Fax = c.Customer_Fax,
                Group = c.CustomerGroupName,
                GuruntyDocument = c.Customer_Gurantee_Document,
                ID = c.Customer_ID,
                Mobile = c.Customer_Mobile,
                PostalCode = c.Customer_Postal_Code,
                RagionCode = c.PostalRegionName,
                Tel = c.Customer_Tell,
                Remain = c.Customer_Remained != Convert.ToDecimal(0.0) && c.Customer_Remained != null ? c.Customer_Remained ?? 0 : 0,
                Customer_Coding = c.Customer_Coding,
                Customer_ID = c.Customer_ID,
                Currency_ID = c.Customer_CurrencyUnit_ID,
                ClearingDuration = c.Customer_Clearing_Duration,
                SubscriptionCode = c.Customer_SubscriptionCode,
                IsActive = c.Customer_IsActive,
                VisitorID = c.Customer_Visitor_Id,
                VisitorPercent = c.Customer_PercentVisitor,
                Address = c.Customer_Address,
                DiscountPercent = c.Customer_PercentDiscount,
                VisitorName = c.Visitor_Name + " " + c.Visitor_Family,
                BirthDate = c.Customer_BirthDate.HasValue ? c.Customer_BirthDate.Value.Date : c.Customer_BirthDate,
                Acccount_TypeID = c.Customer_Acccount_Type,
                AccountStatus_ID = c.Customer_AccountStatus_ID,
                CustomerType_ID = c.Customer_CustomerType_ID,
                EconomicCode = c.Customer_EconomicCode,
                Group_AccountNumber = c.Customer_Group_AccountNum,
                Marital = c.Customer_Marital,
                SetDate = c.Customer_DateSet,
                recycle = c.Customer_Recycle
            }).ToList();

            // Null or zero skips the filter. A positive value keeps only customers joined to that
            // parent's detail rows, with a customer repeated once per matching row.
            if (_primryFloatCoding > 0)
            {
                List<PrimeryFloatCodingDetail> _DataPrimryFloatCoding;
                // A separate accounting context serves only this lookup and is disposed once the
                // joined list is built.
                using (AccountingDataContextDataContext dbAcc = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    _DataPrimryFloatCoding = dbAcc.PrimeryFloatCodingDetails.Where(w => w.PrimeryFloatCodingDetail_ParentCoding == _primryFloatCoding).ToList();
                    Result = Result.Join(_DataPrimryFloatCoding, c => c.Customer_ID, p => p.PrimeryFloatCodingDetail_Customer_ID, (c, p) => c).ToList();
                }
            }


            return Result;
        }
        /// <summary>
        /// Returns the coding rows for _UserId sorted by code, each tagged with its currency title.
        /// Any exception is logged through ClassExceptions.exeption and swallowed, so the caller
        /// gets the initial empty list when something fails.
        /// </summary>
        public List<csCoding> GetAllCoding(int _UserId, int _UserAccess)
        {
            List<csCoding> Result = new List<csCoding>();
            try
            {
                List<CurrencyUnit> currencyList;
                // All currency units are read into memory first, because the mapping below looks
                // them up once per coding row after this context is disposed.
                using (AccountingDataContextDataContext dbAcc = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    currencyList = dbAcc.CurrencyUnits.ToList();
                }
                // OrderBy runs in memory after the procedure returns, so rows reach the caller in
                // ascending Coding_Coding order.
                List<sp_CodingAllResult> CodingList = SharedClassStatic.asan_dbAsan7_Shared.sp_CodingAll(_UserId).OrderBy(p => p.Coding_Coding).ToList();
                // A null customer_currency is treated as currency id 1 for both CurrencyID and the
                // title lookup; if no unit has that id, CurrencyName stays null. Titles are
                // normalised like customer names, a null title becomes empty, and a null
                // isTafziliPazir becomes false.
                Result = CodingList.Select(p => new csCoding
                {
                    Coding = p.Coding_Coding,
                    CurrencyName = currencyList.Where(q => q.CurrencyUnit_ID == (p.customer_currency ?? 1)).FirstOrDefault()?.CurrencyUnit_Title,
                    GroupID = p.Coding_GroupId,
                    ID = p.Coding_ID,
                    MahiatID = p.Coding_MahiatId,
                    Parent = p.Coding_Parent,
                    Remained = p.Coding_Remained,
                    RowOrder = p.Coding_RowOrder,
                    Title = p.Coding_Title?.Replace('ي', 'ی').Replace('ك', 'ک') ?? "",
                    CurrencyID = p.customer_currency ?? 1,
                    GroupName = p.GroupAll,
                    Group_Code = p.Coding_GroupAll,
                    kol = p.kol,
                    kol_Coding = p.Coding_kol,
                    Moin_Coding = p.Coding_Moin,
                    Tafzil1_Coding = p.Coding_Tafzil1,
                    tafzil2_Coding = p.Coding_tafzil2,
                    Moin = p.Moin,
                    tafzil2 = p.tafzil2,
                    Tafzil1 = p.Tafzil1,
                    Customer_CustomerCode = p.Customer_Code,
                    Coding_Type = p.Coding_Type,
                    isTafziliPazir = p.isTafziliPazir ?? false,

                }).ToList();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. Result is replaced only after the
                // whole Select has finished, so a failure at any point leaves the initial empty
                // list.
                ClassExceptions.exeption(ex, "");
            }
            return Result;
        }

        /// <summary>
        /// Builds the product list from sp_ProductSearchWithMojodi in one of four shapes: with
        /// currency fees for one currency order, with currency fees for all products, with
        /// pictures, or plain. _isShowFeeBuycurrency takes priority over isShowImage, so a call
        /// with both set never loads pictures.
        /// </summary>
        public List<csProduct> GetProductList(int? _USID, int? _ProductId, long? _ParentCode, int _typeOfProduct, int? _IsListParent, bool isMojodiShow = false, bool isShowImage = false, int IsReferID = 1, bool _isShowFeeBuycurrency = false, int currencyOrder_ShomareBarge = 0)
        {
            // Stays an empty list when the call fails, because the catch below does not assign it.
            List<csProduct> Result = new List<csProduct>();
            try
            {
                // Stays empty unless the picture branch fills it.
                List<ProductPicture> _imageList = new List<ProductPicture>();
                // The five arguments go straight to the procedure. ToList keeps the rows in
                // memory, so every later branch filters and joins in memory.
                var productList = SharedClassStatic.asan_dbAsan7_Shared.sp_ProductSearchWithMojodi(_USID, _ProductId, _ParentCode, _typeOfProduct, _IsListParent).ToList();
                // With isMojodiShow set, products whose stock count is null, zero or negative are
                // removed, e.g. counts 5, null and 0 keep only the first product.
                if (isMojodiShow)
                {
                    productList = productList.Where(w => (w.Countproduct ?? 0) > 0).ToList();

                }
                if (_isShowFeeBuycurrency)
                {
                    // The fee table below is computed only when this instance has no cached copy
                    // yet.
                    if (listClassAmarProductArzi == null)
                    {
                        // Local snapshot of commodity prices, used only while the cache is being
                        // built.
                        List<FluctuationsCommodityPrice> CurrencyRate;
                        using (AccountingDataContextDataContext dba = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            // Price rows are sorted newest first, so the FirstOrDefault lookup in
                            // CurrencyFee picks the latest price recorded for a currency.
                            CurrencyRate = dba.FluctuationsCommodityPrices.OrderByDescending(a => a.FluctuationsCommodityPrices_Date).ToList();
                        }
                        // Groups the purchase calculation rows by product id. Within each group,
                        // the row with the greatest odate supplies feeorder, feeBase and lastfee.
                        // CurrencyFee takes the currency id of the group's last row in procedure
                        // order and finds that currency's newest price, or 0 when the currency has
                        // no price row.
                        listClassAmarProductArzi = SharedClassStatic.asan_dbAsan7_Shared.sp_CurrencyOrderBuycalc(DateTime.Now.AddYears(1000), null).ToList().GroupBy(p => p.pid).Select(gj => new csCurrencyFeeRate
                        {
                            pid = gj.Key,
                            feeorder = gj.OrderBy(p => p.odate).Last().feeorder,
                            FeeLastArzi = gj.OrderBy(p => p.odate).Last().feeBase,
                            lastfeeRiali = gj.OrderBy(p => p.odate).Last().lastfee,
                            CurrencyFee = CurrencyRate.FirstOrDefault(q => q.FluctuationsCommodityPrices_CuurencyUnitID1 == gj.Last().CurrencyID)?.FluctuationsCommodityPrices_CuurencyUnitPrice ?? 0
                        }).ToList();

                    }
                    // A positive barge number narrows the list to products in that currency order;
                    // zero or less keeps every product.
                    if (currencyOrder_ShomareBarge > 0)
                    {
                        // Fetches the detail lines of the currency order identified by
                        // currencyOrder_ShomareBarge.
                        List<CurrencyOrderDetail> orderDetailList = new fld_Repository.RepositoryService().getOrderDetail(currencyOrder_ShomareBarge);
                        // The inner join to order details drops products that are not in the order
                        // and repeats a product once per detail line. GroupJoin plus SelectMany
                        // with DefaultIfEmpty then left-joins the fee cache: subTb is null for
                        // products with no cached row, and each fee field falls back to 0.
                        // Product_FeeNowCurrency multiplies the latest base fee by the newest
                        // currency price, e.g. 12.5 times 40000 gives 500000. In this branch
                        // Product_Name is copied as stored, while SearchTerm uses the normalised
                        // name.
                        Result = productList.Join(orderDetailList, p => p.Product_ID, r => r.CurrencyOrderDetail_ProductID, (p, r) => new { p, r }).
                        GroupJoin(listClassAmarProductArzi, a => a.p.Product_ID, a => a.pid, (p, newTb) => new { p, newTb })
                        .SelectMany(a => a.newTb.DefaultIfEmpty(), (a, subTb) => new csProduct
                        {

                            Product_Code = a.p.p.Product_Code,
                            Product_Name = a.p.p.Product_Name,
                            Product_ShortName = a.p.p.Product_ShortName != "" && a.p.p.Product_ShortName != null ? a.p.p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                            Product_LatinName = a.p.p.Product_LatinName,
                            Product_MarkTitle = a.p.p.Product_MarkTitle,
                            Product_ID = a.p.p.Product_ID,
                            Product_Description = a.p.p.Product_Description,
                            Product_DuesPercent = a.p.p.Product_DuesPercent,
                            Product_TaxPercent = a.p.p.Product_TaxPercent,
                            Product_VisitorPercent = a.p.p.Product_VisitorPercent,
                            Product_PrimeryFiSale = a.p.p.Product_PrimeryFiSale,
                            ProductGroup_Group = a.p.p.ProductGroup_Group,
                            Product_GuaranteeDuration = a.p.p.Product_GuaranteeDuration,
                            Product_MaxDegree = a.p.p.Product_MaxDegree,
                            Product_MinDegree = a.p.p.Product_MinDegree,
                            Product_MaxOrderPoint = a.p.p.Product_MaxOrderPoint,
                            Product_MinOrderPoint = a.p.p.Product_MinOrderPoint,
                            Product_PrimerySerial = a.p.p.Product_PrimerySerial,
                            UnitDefault = a.p.p.UnitDefault,
                            Product_ParentCode = a.p.p.Product_ParentCode,
                            Product_Company_ID = a.p.p.Product_Company_ID,
                            Product_DateSet = a.p.p.Product_DateSet,
                            Product_DefaultUnitShow = a.p.p.Product_DefaultUnitShow,
                            Product_EditID = a.p.p.Product_EditID,
                            Product_GroupID = a.p.p.Product_GroupID,
                            Product_KeepDescription = a.p.p.Product_KeepDescription,
                            Product_RatioSecondTofirst = a.p.p.Product_RatioSecondTofirst,
                            Product_RatioThirdToSecond = a.p.p.Product_RatioThirdToSecond,
                            Product_Recycle = a.p.p.Product_Recycle,
                            Product_Remained = a.p.p.Product_Remained,
                            Product_SizeFirstID = a.p.p.Product_SizeFirstID,
                            Product_SizeSecondID = a.p.p.Product_SizeSecondID,
                            Product_SizeThirdID = a.p.p.Product_SizeThirdID,
                            Product_StockPrice = a.p.p.Product_StockPrice,
                            Product_Type = a.p.p.Product_Type,
                            Product_UnitFirst_ID = a.p.p.Product_UnitFirst_ID,
                            Product_UnitSecond = a.p.p.Product_UnitSecond,
                            Product_UnitThird = a.p.p.Product_UnitThird,
                            Product_USID = a.p.p.Product_USID,
                            Product_Visit = a.p.p.Product_Visit,
                            ProductGroup_Description = a.p.p.ProductGroup_Description,
                            ProductGroup_Group1 = a.p.p.ProductGroup_Group,
                            ProductGroup_ID = a.p.p.ProductGroup_ID,
                            StoreCount = a.p.p.Countproduct ?? 0,
                            StoreCountAnbardari = a.p.p.CountproductAnbardari,
                            Product_AvgFeeBuy = a.p.p.Product_AvgFeeBuy,
                            Product_LastFeeBuy = a.p.p.Product_LastFeeBuy,
                            Product_UseSerialAll = a.p.p.Product_UseSerialAll,
                            SearchTerm = (a.p.p.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک') + " " + a.p.p.Product_Code + " " + a.p.p.Product_LatinName + " " + (a.p.p.Product_ShortName != "" && a.p.p.Product_ShortName != null ? a.p.p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "") + " " + a.p.p.Product_MarkTitle + " " + a.p.p.Product_PrimerySerial).ToUpper(),
                            ParentHeaderGroup1 = a.p.p.GroupHeaderName,
                            minimumValue = a.p.p.Product_MinimumValue ?? 0,
                            Product_FeeBuyCurrency = subTb?.feeorder ?? 0,
                            Product_FeeBuyRial = subTb?.lastfeeRiali ?? 0,
                            Product_FeeNowCurrency = (subTb?.FeeLastArzi ?? 0) * (subTb?.CurrencyFee ?? 0),
                            product_Packing = a.p.p.Product_Packing ?? false,
                            Product_Packing3Unit = a.p.p.Product_PackingThreeUnits ?? false,
                            Product_Packing_unit1_str = a.p.p.Product_PackingUnitOne,
                            Product_Packing_unit2_str = a.p.p.Product_PackingUnitTwo,
                            ProductProfit = a.p.p.Product_Profit ?? 0,
                            NewFeeSale = 0
                        }).ToList();
                    }
                    else
                    {
                        // Left outer join of every product with the fee cache. A product with no
                        // cached row still appears once, with subTb null and its currency and rial
                        // fees at 0. NewFeeSale starts at 0, and a null profit becomes 0.
                        Result = productList.
                        GroupJoin(listClassAmarProductArzi
                        , p => p.Product_ID
                        , a => a.pid
                        , (p, newTb) => new { p, newTb })
                        .SelectMany(a => a.newTb.DefaultIfEmpty(), (a, subTb) => new csProduct
                        {
                            Product_Code = a.p.Product_Code,
                            Product_Name = a.p.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک'),
                            Product_ShortName = a.p.Product_ShortName != "" && a.p.Product_ShortName != null ? a.p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                            Product_LatinName = a.p.Product_LatinName,
                            Product_MarkTitle = a.p.Product_MarkTitle,
                            Product_ID = a.p.Product_ID,
                            Product_Description = a.p.Product_Description,
                            Product_DuesPercent = a.p.Product_DuesPercent,
                            Product_TaxPercent = a.p.Product_TaxPercent,
                            Product_VisitorPercent = a.p.Product_VisitorPercent,
                            Product_PrimeryFiSale = a.p.Product_PrimeryFiSale,
                            ProductGroup_Group = a.p.ProductGroup_Group,
                            Product_GuaranteeDuration = a.p.Product_GuaranteeDuration,
                            Product_MaxDegree = a.p.Product_MaxDegree,
                            Product_MinDegree = a.p.Product_MinDegree,
                            Product_MaxOrderPoint = a.p.Product_MaxOrderPoint,
                            Product_MinOrderPoint = a.p.Product_MinOrderPoint,
                            Product_PrimerySerial = a.p.Product_PrimerySerial,
                            UnitDefault = a.p.UnitDefault,
                            Product_ParentCode = a.p.Product_ParentCode,
                            Product_Company_ID = a.p.Product_Company_ID,
                            Product_DateSet = a.p.Product_DateSet,
                            Product_DefaultUnitShow = a.p.Product_DefaultUnitShow,
                            Product_EditID = a.p.Product_EditID,
                            Product_GroupID = a.p.Product_GroupID,
                            Product_KeepDescription = a.p.Product_KeepDescription,
                            Product_RatioSecondTofirst = a.p.Product_RatioSecondTofirst,
                            Product_RatioThirdToSecond = a.p.Product_RatioThirdToSecond,
                            Product_Recycle = a.p.Product_Recycle,
                            Product_Remained = a.p.Product_Remained,
                            Product_SizeFirstID = a.p.Product_SizeFirstID,
                            Product_SizeSecondID = a.p.Product_SizeSecondID,
                            Product_SizeThirdID = a.p.Product_SizeThirdID,
                            Product_StockPrice = a.p.Product_StockPrice,
                            Product_Type = a.p.Product_Type,
                            Product_UnitFirst_ID = a.p.Product_UnitFirst_ID,
                            Product_UnitSecond = a.p.Product_UnitSecond,
                            Product_UnitThird = a.p.Product_UnitThird,
                            Product_USID = a.p.Product_USID,
                            Product_Visit = a.p.Product_Visit,
                            ProductGroup_Description = a.p.ProductGroup_Description,
                            ProductGroup_Group1 = a.p.ProductGroup_Group,
                            ProductGroup_ID = a.p.ProductGroup_ID,
                            StoreCount = a.p.Countproduct ?? 0,
                            StoreCountAnbardari = a.p.CountproductAnbardari,
                            Product_AvgFeeBuy = a.p.Product_AvgFeeBuy,
                            Product_LastFeeBuy = a.p.Product_LastFeeBuy,
                            Product_UseSerialAll = a.p.Product_UseSerialAll,
                            SearchTerm = (a.p.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک') + " " + a.p.Product_Code + " " + a.p.Product_LatinName + " " + (a.p.Product_ShortName != "" && a.p.Product_ShortName != null ? a.p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "") + " " + a.p.Product_MarkTitle + " " + a.p.Product_PrimerySerial).ToUpper(),
                            ParentHeaderGroup1 = a.p.GroupHeaderName,
                            minimumValue = a.p.Product_MinimumValue ?? 0,
                            Product_FeeBuyCurrency = subTb?.feeorder ?? 0,
                            Product_FeeBuyRial = subTb?.lastfeeRiali ?? 0,
                            Product_FeeNowCurrency = (subTb?.FeeLastArzi ?? 0) * (subTb?.CurrencyFee ?? 0),
                            product_Packing = a.p.Product_Packing ?? false,
                            Product_Packing3Unit = a.p.Product_PackingThreeUnits ?? false,
                            Product_Packing_unit1_str = a.p.Product_PackingUnitOne,
                            Product_Packing_unit2_str = a.p.Product_PackingUnitTwo,
                            ProductProfit = a.p.Product_Profit ?? 0,
                            NewFeeSale = 0
                        }).ToList();
                    }
                }
                else
                {
                    // This branch is only reached when fee display is off, so the test reduces to
                    // isShowImage; pictures come from the attachment context.
                    if (isShowImage && !_isShowFeeBuycurrency)
                    {
                        using (SharedAttachmentDataBaseDataContext dba = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                        {
                            // Loads every stored picture into memory before the join, including
                            // pictures of products that are not in productList.
                            _imageList = dba.ProductPictures.ToList();
                        }

                        // GroupJoin gives each product the sequence of its pictures, which is
                        // empty when it has none. SourcImage decodes only the first picture and
                        // stays null when there is no picture or its data is null. Fee fields are
                        // not set in this branch, and StoreCount takes Countproduct as it is.
                        Result = productList.GroupJoin(_imageList,
                            p => p.Product_ID,
                            im => im.ProductPicture_Product_ID,
                            (p, imagelist) => new csProduct
                            {
                                Product_Code = p.Product_Code,
                                Product_Name = p.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک'),
                                Product_ShortName = p.Product_ShortName != "" && p.Product_ShortName != null ? p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                                Product_LatinName = p.Product_LatinName,
                                Product_MarkTitle = p.Product_MarkTitle,
                                Product_ID = p.Product_ID,
                                Product_Description = p.Product_Description,
                                Product_DuesPercent = p.Product_DuesPercent,
                                Product_TaxPercent = p.Product_TaxPercent,
                                Product_VisitorPercent = p.Product_VisitorPercent,
                                Product_PrimeryFiSale = p.Product_PrimeryFiSale,
                                ProductGroup_Group = p.ProductGroup_Group,
                                Product_GuaranteeDuration = p.Product_GuaranteeDuration,
                                Product_MaxDegree = p.Product_MaxDegree,
                                Product_MinDegree = p.Product_MinDegree,
                                Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                                Product_MinOrderPoint = p.Product_MinOrderPoint,
                                Product_PrimerySerial = p.Product_PrimerySerial,
                                UnitDefault = p.UnitDefault,
                                Product_ParentCode = p.Product_ParentCode,
                                Product_Company_ID = p.Product_Company_ID,
                                Product_DateSet = p.Product_DateSet,
                                Product_DefaultUnitShow = p.Product_DefaultUnitShow,
                                Product_EditID = p.Product_EditID,
                                Product_GroupID = p.Product_GroupID,
                                Product_KeepDescription = p.Product_KeepDescription,
                                Product_RatioSecondTofirst = p.Product_RatioSecondTofirst,
                                Product_RatioThirdToSecond = p.Product_RatioThirdToSecond,
                                Product_Recycle = p.Product_Recycle,
                                Product_Remained = p.Product_Remained,
                                Product_SizeFirstID = p.Product_SizeFirstID,
                                Product_SizeSecondID = p.Product_SizeSecondID,
                                Product_SizeThirdID = p.Product_SizeThirdID,
                                Product_StockPrice = p.Product_StockPrice,
                                Product_Type = p.Product_Type,
                                Product_UnitFirst_ID = p.Product_UnitFirst_ID,
                                Product_UnitSecond = p.Product_UnitSecond,
                                Product_UnitThird = p.Product_UnitThird,
                                Product_USID = p.Product_USID,
                                Product_Visit = p.Product_Visit,
                                ProductGroup_Description = p.ProductGroup_Description,
                                ProductGroup_Group1 = p.ProductGroup_Group,
                                ProductGroup_ID = p.ProductGroup_ID,
                                Product_AvgFeeBuy = p.Product_AvgFeeBuy,
                                Product_LastFeeBuy = p.Product_LastFeeBuy,
                                StoreCount = p.Countproduct,
                                StoreCountAnbardari = p.CountproductAnbardari,
                                Product_UseSerialAll = p.Product_UseSerialAll,
                                SourcImage = imagelist != null ? imagelist.FirstOrDefault()?.Product_Picture != null ? LoadImage(imagelist.FirstOrDefault().Product_Picture) : null : null,
                                SearchTerm = (p.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک') + " " + p.Product_Code + " " + p.Product_LatinName + " " + (p.Product_ShortName != "" && p.Product_ShortName != null ? p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "") + " " + p.Product_MarkTitle + " " + p.Product_PrimerySerial).ToUpper(),
                                ParentHeaderGroup1 = p.GroupHeaderName,
                                minimumValue = p.Product_MinimumValue ?? 0,
                                product_Packing = p.Product_Packing ?? false,
                                Product_Packing3Unit = p.Product_PackingThreeUnits ?? false,
                                Product_Packing_unit1_str = p.Product_PackingUnitOne,
                                Product_Packing_unit2_str = p.Product_PackingUnitTwo,
                            }).ToList();
                    }
                    else if (!isShowImage && !_isShowFeeBuycurrency)
                    {
                        // Plain shape with no fee or picture data; a null stock count becomes 0.
                        // SearchTerm joins name, code, Latin name, short name, mark title and
                        // serial with spaces, then uppercases the result. Null parts concatenate
                        // as empty text, so name Pen and code a12 with no other values give PEN
                        // A12 followed by four spaces.
                        Result = productList.
                            Select(p => new csProduct
                            {
                                Product_Code = p.Product_Code,
                                Product_Name = p.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک'),
                                Product_ShortName = p.Product_ShortName != "" && p.Product_ShortName != null ? p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "",
                                Product_LatinName = p.Product_LatinName,
                                Product_MarkTitle = p.Product_MarkTitle,
                                Product_ID = p.Product_ID,
                                Product_Description = p.Product_Description,
                                Product_DuesPercent = p.Product_DuesPercent,
                                Product_TaxPercent = p.Product_TaxPercent,
                                Product_VisitorPercent = p.Product_VisitorPercent,
                                Product_PrimeryFiSale = p.Product_PrimeryFiSale,
                                ProductGroup_Group = p.ProductGroup_Group,
                                Product_GuaranteeDuration = p.Product_GuaranteeDuration,
                                Product_MaxDegree = p.Product_MaxDegree,
                                Product_MinDegree = p.Product_MinDegree,
                                Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                                Product_MinOrderPoint = p.Product_MinOrderPoint,
                                Product_PrimerySerial = p.Product_PrimerySerial,
                                UnitDefault = p.UnitDefault,
                                Product_ParentCode = p.Product_ParentCode,
                                Product_Company_ID = p.Product_Company_ID,
                                Product_DateSet = p.Product_DateSet,
                                Product_DefaultUnitShow = p.Product_DefaultUnitShow,
                                Product_EditID = p.Product_EditID,
                                Product_GroupID = p.Product_GroupID,
                                Product_KeepDescription = p.Product_KeepDescription,
                                Product_RatioSecondTofirst = p.Product_RatioSecondTofirst,
                                Product_RatioThirdToSecond = p.Product_RatioThirdToSecond,
                                Product_Recycle = p.Product_Recycle,
                                Product_Remained = p.Product_Remained,
                                Product_SizeFirstID = p.Product_SizeFirstID,
                                Product_SizeSecondID = p.Product_SizeSecondID,
                                Product_SizeThirdID = p.Product_SizeThirdID,
                                Product_StockPrice = p.Product_StockPrice,
                                Product_Type = p.Product_Type,
                                Product_UnitFirst_ID = p.Product_UnitFirst_ID,
                                Product_UnitSecond = p.Product_UnitSecond,
                                Product_UnitThird = p.Product_UnitThird,
                                Product_USID = p.Product_USID,
                                Product_Visit = p.Product_Visit,
                                ProductGroup_Description = p.ProductGroup_Description,
                                ProductGroup_Group1 = p.ProductGroup_Group,
                                ProductGroup_ID = p.ProductGroup_ID,
                                StoreCount = p.Countproduct ?? 0,
                                StoreCountAnbardari = p.CountproductAnbardari,
                                Product_AvgFeeBuy = p.Product_AvgFeeBuy,
                                Product_LastFeeBuy = p.Product_LastFeeBuy,
                                Product_UseSerialAll = p.Product_UseSerialAll,
                                SearchTerm = (p.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک') + " " + p.Product_Code + " " + p.Product_LatinName + " " + (p.Product_ShortName != "" && p.Product_ShortName != null ? p.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک') : "") + " " + p.Product_MarkTitle + " " + p.Product_PrimerySerial).ToUpper(),
                                ParentHeaderGroup1 = p.GroupHeaderName,
                                minimumValue = p.Product_MinimumValue ?? 0,
                                product_Packing = p.Product_Packing ?? false,
                                Product_Packing3Unit = p.Product_PackingThreeUnits ?? false,
                                Product_Packing_unit1_str = p.Product_PackingUnitOne,
                                Product_Packing_unit2_str = p.Product_PackingUnitTwo,
                            }).  ToList();
                    }


                }

            }
            catch (Exception ex)
            {
                // Logged and swallowed as in GetAllCoding. Result is assigned only when a branch
                // finishes, so after a failure the caller receives an empty list.
                ClassExceptions.exeption(ex, "");
            }
            return Result;
        }
        private void AddProductImage()
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Turns a LINQ to SQL Binary column into a System.Drawing.Image, or returns null for a
        /// null value.
        /// </summary>
        private System.Drawing.Image LoadImage(Binary image)
        {
            if (image != null)
            {
                // ToArray copies the binary value into a byte array, which is then written into
                // the stream.
                byte[] data = image.ToArray();
                System.Drawing.Image Result;
                // The stream is left open because a GDI+ image reads from its source stream for as
                // long as the Image lives; disposing the stream here could break later drawing or
                // saving.
                MemoryStream mstream = new MemoryStream();
                mstream.Write(data, 0, data.Length);
                // Write leaves the position at the end of the data, so it is moved back to 0
                // before the decoder reads the bytes.
                mstream.Position = 0;
                // FromStream throws ArgumentException when the bytes are not a recognised image
                // format. That exception reaches GetProductList, whose catch logs it and returns
                // an empty list.
                Result = System.Drawing.Image.FromStream(mstream);

                return Result;
            }
            else return null;
        }
       

    }

}
