/*
 * Loads two paged, filtered lists for report forms from stored procedures through the shared data
 * context in SharedClassStatic. Each method makes two calls with the same filters: one procedure
 * returns the current page of rows and a companion row-count procedure returns paging totals,
 * which go back through out parameters. The customer method sorts the page in memory, drops
 * excluded customers, numbers the rows and maps them into ClassCustomerAccount. The cardex method
 * picks one of two procedure pairs by _IsRemove, maps rows into csProductCardex, and blanks buy
 * prices for some refer ids when a user option asks for it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data.Linq;
using System.Data.SqlTypes;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using System.Xml.Serialization;
using System.Windows.Forms;
using SharedDLL;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.classes;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Returns one page of customer accounts matching the search values, sorted by family name
        /// and then customer code, with excluded customers removed. RowCountAll is set from the
        /// row-count procedure, excluded customers included, so paging spans all pages.
        /// </summary>
        public List<ClassCustomerAccount> GetCusromerAccountListWithSearchItem(
            int? _USID,
            long? _customerCodeFrom,
            long? _customerCodeto,
            int? _CustomerGroup,
            int? _CustomerType,
            long? _CustomerParent,
            long? _CustomerAccountingGroupParent,
            string _Name,
            string _Tell,
            string _Mobile,
            string _Fax,
            int? _PostalRegion,
            string _PostalCode,
            string _Description,
            string _Address,
            decimal? _StartCredit_ByDocument,
            decimal? _EndCredit_ByDocumen,
            decimal? _StartCredit_NonDocument,
            decimal? _EndCredit_NonDocument,
            int? _AccountGroup,
            int? _AccountType,
            int? _AccountStatus,
            int? _CurrencyUnit_Currency,
            DateTime? _FromDate,
            DateTime? _ToDate,
            TimeSpan? _fromtime,
            TimeSpan? _toTime,
            int? _bed,
            int? _bes,
            int? _referId,
            long? _CityCode,
            int? _CustomerVisitor,
            int? _FloatCode,
            int? _StartPagt, int? _PageCount, out int? RowCountAll
            )
        {
            // Starts empty; it is replaced wholesale by the mapped list below, so this instance is
            // only returned if nothing reassigns it.
            List<ClassCustomerAccount> ls = new List<ClassCustomerAccount>();
            // RowCountAll must be assigned before any return because it is an out parameter; it is
            // overwritten once the row-count procedure answers.
            RowCountAll = 0;
            // Both procedure calls below go through this one shared context, so they run against
            // the same connection settings as the rest of the report code.
            var db = SharedClassStatic.gartevel_dbGartevel7_Shared;
            // The user id sent is SharedClassStatic.USID, not _USID. City code and visitor are
            // widened to decimal? to fit the procedure, and null stays null. The procedure already
            // returns only the requested page, and OrderBy runs in memory on that page, so
            // family-then-code order holds within a page only. Cross-page order comes from the
            // procedure. ToList is needed because RemoveAll below works only on a List.
            var get_CustomerAccountListWithSearchItemResult = db.sp_CustomerAccountListWithSearchItem(
                    SharedClassStatic.USID, _customerCodeFrom, _customerCodeto
                    , _CustomerGroup, _CustomerType, _CustomerParent, _CustomerAccountingGroupParent
                    , _Name, _Tell, _Mobile, _Fax, _PostalRegion
                    , _PostalCode, _Description, _Address, _StartCredit_ByDocument
                    , _EndCredit_ByDocumen, _StartCredit_NonDocument
                    , _EndCredit_NonDocument, _AccountGroup, _AccountType, _AccountStatus
                    , _CurrencyUnit_Currency, _FromDate, _ToDate, _fromtime
                    , _toTime, _referId, _StartPagt, _PageCount, _bed, _bes, _CityCode == null ? (Decimal?)null : ((Decimal)_CityCode), _CustomerVisitor == null ? (Decimal?)null : ((Decimal)_CustomerVisitor), _FloatCode).OrderBy(p => p.Customer_family).ThenBy(p => p.Customer_CustomerCode).ToList();

            // The same filters and paging values are sent so the total matches the page query.
            // Only the first result row is read, and its RowCountAll is the total across all
            // pages.
            var rowcount = db.sp_CustomerAccountListWithSearchItemRowCount(
                  SharedClassStatic.USID, _customerCodeFrom, _customerCodeto
                    , _CustomerGroup, _CustomerType, _CustomerParent, _CustomerAccountingGroupParent
                    , _Name, _Tell, _Mobile, _Fax, _PostalRegion
                    , _PostalCode, _Description, _Address, _StartCredit_ByDocument
                    , _EndCredit_ByDocumen, _StartCredit_NonDocument
                    , _EndCredit_NonDocument, _AccountGroup, _AccountType, _AccountStatus
                    , _CurrencyUnit_Currency, _FromDate, _ToDate, _fromtime
                    , _toTime, _referId, _StartPagt, _PageCount, _bed, _bes, _CityCode == null ? (Decimal?)null : ((Decimal)_CityCode), _CustomerVisitor == null ? (Decimal?)null : ((Decimal)_CustomerVisitor), _FloatCode).FirstOrDefault();

            RowCountAll = rowcount.RowCountAll;
            // Each excluded customer's own code is removed; other codes that merely start with
            // its digits stay.
            var getExeption = new RepositoryService().GetExceptionCustomerWithCustomerType();
            // With no excluded customers, the loop is skipped and the page is mapped as returned.
            if (getExeption.Any())
            {
                // Each excluded entry costs one full scan of the page, so the work grows with page
                // size times exclusion count.
                foreach (var item in getExeption)
                {
                    // Matching is by exact customer code, so an excluded code that does not appear
                    // on this page removes nothing.
                    get_CustomerAccountListWithSearchItemResult.RemoveAll(p => p.Customer_CustomerCode == item.Customer_CustomerCode);
                }
                // RowCountAll keeps the server total, so paging (and the caller's reload of all
                // rows) still reaches every page; removal only drops rows from this page.
            }




            // The row counter restarts at 1 for every call, so page two also starts at 1. It
            // counts rows after removal, so numbering has no gaps where excluded customers were
            // dropped.
            int cnt = 1;
            // The cnt++ side effect relies on Select running in list order before ToList. Each `!=
            // "" ? x : ""` test hands the value through unchanged, null included. Name and
            // VisitorNameFamily join first and last name with one space, so two nulls give a
            // single space. Martial maps null to an empty string and true or false to one of two
            // fixed labels.
            ls = get_CustomerAccountListWithSearchItemResult.Select(p => new ClassCustomerAccount
            {
                Row = cnt++,
                CustomerCode = p.Customer_CustomerCode,
                Customer_ID = p.Customer_ID,
                CustomerLast = p.LastOperation,
                CustomerGroup = p.CustomerGroupName,
                Captain = p.parentName,
                CustomerType = p.CustomerTypeName,
                Martial = p.Customer_Marital == null ? "" : (p.Customer_Marital == true ? "متأهل" : "مجرد"),
                BirthDate = p.Customer_BirthDate == null ? (DateTime?)null : p.Customer_BirthDate,
                anniversaryTitle = p.Customer_Duration_Title != "" ? p.Customer_Duration_Title : "",
                anniversaryDate = p.Customer_Duration == null ? (DateTime?)null : p.Customer_Duration,
                Email = p.Customer_Email != "" ? p.Customer_Email : "",
                WebSite = p.Customer_WebSite != "" ? p.Customer_WebSite : "",
                Tell = p.Customer_Tell != "" ? p.Customer_Tell : "",
                Mobile = p.Customer_Mobile != "" ? p.Customer_Mobile : "",
                Fax = p.Customer_Fax != "" ? p.Customer_Fax : "",
                PostalRegion = p.PostalRegionName,
                PostalCode = p.Customer_Postal_Code != "" ? p.Customer_Postal_Code : "",
                Address = p.Customer_Address != "" ? p.Customer_Address : "",
                Description = p.Customer_Description != "" ? p.Customer_Description : "",
                Name = p.Customer_Name + " " + p.Customer_family,
                Remained = p.CRemainAmount == null ? (decimal?)null : p.CRemainAmount,
                AccountGroupName = p.AccountGroupName,
                AccountType = p.AccountTypeName,
                AccountStatus = p.AccountStatusName,
                CurrencyName = p.CurrencyUnitName,
                Credit_ByDocument = p.Customer_Credit_ByDocument,
                Credit_NonDocument = p.Customer_Credit_NoDocument,
                CityCode = p.CityCode,
                CityTitle = p.CityName,
                VisitorNameFamily = p.Visitor_Name + " " + p.Visitor_Family,
                VisitorID = p.Customer_Visitor_Id,
                customerpercentvisitor = p.Customer_PercentVisitor,
                CodeEghtesadi = p.Customer_EconomicCode,
                NationalNumber = p.Customer_NationalNumber,
                RegisterNumber = p.Customer_RegisterNumber,
                Customer_NickName = p.Customer_Nickname
            }).ToList();
            // The list may be shorter than _PageCount when exclusions removed rows, even on a full
            // page.
            return ls;
        }
        /// <summary>
        /// Returns one page of stock movements (cardex rows) for a product, plus out totals.
        /// _IsRemove picks the sp_CardexProductRemove pair instead of the sp_ProductCardex pair.
        /// Every filter value goes to both the page procedure and its row-count procedure, but only
        /// the page procedure receives _StartPage and _PageCount.
        /// </summary>
        public List<csProductCardex> GetProductCardex(
            int? _USID,
          int? _users,
          int? _ProductId,
          int? _StorageID,
          int? _UnitID,
          bool? _ShowSubGroupOperartion,
          bool? _DoNotShowRelocation,
          DateTime? _FromDate,
          DateTime? _ToDate,
          TimeSpan? _fromtime,
          TimeSpan? _toTime,
          int? _referId,
          string lstSearchAttribute,
          int? _CustomerID, bool _IsRemove,
          int? _StartPage,
          int? _PageCount,
          out int RowCountAll, out Decimal? SumcountRemain, out Decimal? Averagekharidfee)
        {
            // When true, fee-related amounts on rows with refer id 1, 31 or 51 become 0; it stays
            // false for user 1 whatever the option says.
            bool isDontShowBuyPrice = false;
            // User 1 skips the option lookup entirely; every other user reads
            // opi_DoNotShowBuyPrice from ClassUserOptions.
            if (SharedClassStatic.USID != 1)

                isDontShowBuyPrice = new ClassUserOptions()
                    .CheckOption_BooleanValue(Options.opi_DoNotShowBuyPrice);

            // ListCardex is replaced by whichever branch runs, so this empty list is never
            // returned as is.
            List<csProductCardex> ListCardex = new List<csProductCardex>();
            // Averagekharidfee is an out parameter and must be set before return; neither branch
            // below gives it any value other than 0.
            Averagekharidfee = 0;

            // The two branches differ in procedure pair and in how many fields get mapped. The
            // remove branch leaves discount, tax, dues, total, packing, visitor, second-unit,
            // product and rial-fee fields unset.
            if (_IsRemove)
            {
                // Paging is applied by the procedure; ToList materialises the page so it can be
                // mapped and counted.
                var get_CardexProductResult =
                        SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CardexProductRemove(
                            _USID,
                            _users,
                            _ProductId,
                            _StorageID,
                            _UnitID,
                            _ShowSubGroupOperartion,
                            _DoNotShowRelocation,
                            _FromDate,
                            _ToDate,
                            _fromtime,
                            _toTime,
                            _referId,
                            lstSearchAttribute,
                            _CustomerID
                            , _StartPage
                            , _PageCount
                            ).ToList();

                // No paging arguments are passed here, so the count and remain total cover every
                // matching row, not just this page.
                var get_CardexProductRemoveRowCountResult =
                    SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CardexProductRemoveRowCount(
                        _USID,
                            _users,
                            _ProductId,
                            _StorageID,
                            _UnitID,
                            _ShowSubGroupOperartion,
                            _DoNotShowRelocation,
                            _FromDate,
                            _ToDate,
                            _fromtime,
                            _toTime,
                            _referId,
                            lstSearchAttribute, _CustomerID
                            ).ToList();

                // These resets are overwritten after mapping; they matter only as the values seen
                // if mapping throws.
                RowCountAll = 0;
                SumcountRemain = 0;
                if (get_CardexProductResult.Count > 0)
                    Averagekharidfee = 0;

                // Fee is hidden only when both hold: the refer id is 1, 31 or 51, and
                // isDontShowBuyPrice is true. With refer id 31 and the option on, Fee is 0; with
                // refer id 2, it is FactorDetail_FeeAmount. A null fee becomes 0 either way. An
                // empty currency title becomes a fixed default label, while null stays null. A
                // currency price of 0 becomes 1, and a null price stays null.
                ListCardex = get_CardexProductResult.Select(p => new csProductCardex()
                {
                    CurrencyName = p.CurrencyUnit_Title == "" ? "ریال" : p.CurrencyUnit_Title,
                    CurrencyPrice = p.FactorDetail_CurrencyPrice == 0 ? (decimal?)1 : p.FactorDetail_CurrencyPrice,
                    Remain = p.Remain == null ? 0 : (Decimal)p.Remain,
                    row = p.RowNum,
                    storage = p.Storage_Name,
                    Date = p.Factor_FactorDate,
                    EnterNumber = p.inProduct,
                    ExitNumber = p.OutProduct,

                    Fee = (!(p.Factor_ReferID == 1 || p.Factor_ReferID == 31 || p.Factor_ReferID == 51) ||
                        !isDontShowBuyPrice
                            ? p.FactorDetail_FeeAmount
                            : 0) ?? 0,
                    FactorNum = p.Factor_FactorNum == null ? 0 : (Decimal)p.Factor_FactorNum,
                    Description = p.FactorDetail_Description,
                    ReferFactor = p.Factor_ReferID == null ? 0 : (int)p.Factor_ReferID,
                    AttributeProductDynamic = p.AllAttributeTitle,
                    CustomerNameFamily = p.CustomerNameFamily,
                    factorID = p.FactorDetail_ID,
                }).ToList();

                // The first count row is read once for RowCountAll, with null mapped to 0, and
                // again for RemainCount.
                RowCountAll = get_CardexProductRemoveRowCountResult.FirstOrDefault().RowCountAll == null ? 0 : (int)get_CardexProductRemoveRowCountResult.FirstOrDefault().RowCountAll;
                // SumcountRemain keeps RemainCount as returned, null included, and covers all
                // matching rows.
                SumcountRemain = get_CardexProductRemoveRowCountResult.FirstOrDefault().RemainCount;
            }
            else
            {
                // Same filter order as the remove branch, so callers switching _IsRemove keep
                // identical filters.
                var get_CardexProductResult =
                    SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ProductCardex(
                        _USID,
                            _users,
                            _ProductId,
                            _StorageID,
                            _UnitID,
                            _ShowSubGroupOperartion,
                            _DoNotShowRelocation,
                            _FromDate,
                            _ToDate,
                            _fromtime,
                            _toTime,
                            _referId,
                            lstSearchAttribute,
                            _CustomerID
                        , _StartPage
                        , _PageCount
                        ).ToList();

                // Count for the normal cardex; like the remove branch, it ignores paging so totals
                // span all pages.
                var get_CardexProductResultRowCountResult =
                    SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ProductCardexRowCount(
                        _USID,
                            _users,
                            _ProductId,
                            _StorageID,
                            _UnitID,
                            _ShowSubGroupOperartion,
                            _DoNotShowRelocation,
                            _FromDate,
                            _ToDate,
                            _fromtime,
                            _toTime,
                            _referId,
                            lstSearchAttribute, _CustomerID
                            ).ToList();

                RowCountAll = 0;
                SumcountRemain = 0;
                if (get_CardexProductResult.Count > 0)
                    Averagekharidfee = 0;

                // This branch maps the full field set; the same refer-id rule blanks Fee,
                // TotalAmount, NetFeeAmount and PackingDetail_Unit2_Fee. PackingDetail_Unit2_Fee
                // has no `?? 0`, so a null passes through. NetFeeAmount uses inProduct when it is
                // above 0 and otherwise OutProduct, with nulls as 0, and multiplies by the fee.
                // With inProduct 5 and fee 200, it is 1000. With inProduct 0, OutProduct 3 and fee
                // 200, it is 600. A null inProduct fails `> 0` and falls to OutProduct.
                ListCardex = get_CardexProductResult.Select(p => new csProductCardex()
                {
                    CurrencyName = p.CurrencyUnit_Title == "" ? "ریال" : p.CurrencyUnit_Title,
                    CurrencyPrice = p.FactorDetail_CurrencyPrice == 0 ? (decimal?)1 : p.FactorDetail_CurrencyPrice,
                    Remain = p.Remain == null ? 0 : (Decimal)p.Remain,
                    row = p.RowNum,
                    storage = p.Storage_Name,
                    Date = p.Factor_FactorDate,
                    EnterNumber = p.inProduct,
                    ExitNumber = p.OutProduct,

                    Fee = (!(p.Factor_ReferID == 1 || p.Factor_ReferID == 31 || p.Factor_ReferID == 51) ||
                        !isDontShowBuyPrice
                            ? p.FactorDetail_FeeAmount
                            : 0) ?? 0,
                    FactorNum = p.Factor_FactorNum == null ? 0 : (Decimal)p.Factor_FactorNum,
                    Description = p.FactorDetail_Description,
                    ReferFactor = p.Factor_ReferID == null ? 0 : (int)p.Factor_ReferID,
                    AttributeProductDynamic = p.AllAttributeTitle,
                    CustomerNameFamily = p.CustomerNameFamily,
                    Customer_Id = p.customerid == null ? 0 : (int)p.customerid,
                    PercentDiscount1 = p.FactorDetail_DiscountPercent1,
                    PriceDiscount1 = p.FactorDetail_DiscountAmount1,
                    PercentDiscount2 = p.FactorDetail_DiscountPercent12,
                    PriceDiscount2 = p.FactorDetail_DiscountAmount12,
                    PercentTax = p.FactorDetail_TaxPercent,
                    PriceTax = p.FactorDetail_TaxAmount,
                    PercentDous = p.FactorDetail_DuesPercent,
                    PriceDous = p.FactorDetail_DuesAmount,
                    TotalAmount = (!(p.Factor_ReferID == 1 || p.Factor_ReferID == 31 || p.Factor_ReferID == 51) || !isDontShowBuyPrice ? p.FactorDetail_TotalAmount : 0) ?? 0,
                    factorID = p.FactorDetail_ID,
                    RowStorage = p.FactorDetail_RowStore,
                    HavaleStorage = p.FactorDetail_HavaleStore,
                    NetFeeAmount =
                        (!(p.Factor_ReferID == 1 || p.Factor_ReferID == 31 || p.Factor_ReferID == 51) ||
                         !isDontShowBuyPrice)
                            ? (p.inProduct > 0 ? (p.inProduct == null ? 0 : (decimal)p.inProduct) : (p.OutProduct == null ? 0 : (decimal)p.OutProduct)) *
                              (p.FactorDetail_FeeAmount == null ? (decimal)0 : (Decimal)p.FactorDetail_FeeAmount)
                            : 0,
                    PackingDetail_Unit2_sumCount = p.packingDetail_sumUnit2,
                    PackingDetail_Unit1_sumCount = p.packingDetail_sumUnit1,
                    PackingDetail_Unit2_Fee = !(p.Factor_ReferID == 1 || p.Factor_ReferID == 31 || p.Factor_ReferID == 51) ||
                        !isDontShowBuyPrice
                            ? p.FactorDetail_Fee_Unit2_PackingDetail
                            : 0,
                    VisitorFactor = p.visitor_factor,
                    VisitorFactorDetail = p.visitor_factorDetail,
                    EnterNumber2 = p.inProduct2,
                    ExitNumber2 = p.OutProduct2,
                    Remain2 = p.Remain2 == null ? 0 : (decimal)p.Remain2,
                    Product_Name = p.Product_Name,
                    Product_ProductGroup = p.ProductGroup,
                    Fee_Riali = p.Fee_Riali == null ? 0 : (decimal)p.Fee_Riali,

                }).ToList();

                // Each call to FirstOrDefault re-reads the already materialised list; a null
                // RowCountAll becomes 0.
                RowCountAll = get_CardexProductResultRowCountResult.FirstOrDefault().RowCountAll == null ? 0 : (int)get_CardexProductResultRowCountResult.FirstOrDefault().RowCountAll;
                // Unlike Remain on each row, this total is not defaulted, so callers must handle a
                // null RemainCount.
                SumcountRemain = get_CardexProductResultRowCountResult.FirstOrDefault().RemainCount;
            }
            // Row numbers come from the procedure's RowNum, not a local counter, so they continue
            // across pages.
            return ListCardex;
        }
    }
}
