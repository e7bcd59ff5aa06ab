/*
 * Builds the row lists behind several inventory and accounting reports by calling stored
 * procedures on the shared data context `SharedClassStatic.asan_dbAsan7_Shared` and mapping each
 * result row into a display class. The reports covered are store transfers, accounting document
 * print rows, product profit, a foreign-currency order product card, customer profit and cheque
 * operation history. The two transfer methods make a second procedure call for the total row
 * count, so the grid can page while showing the full count. Every method reports exceptions
 * through `ClassExceptions.exeption` and then returns whatever list it holds, which is the empty
 * starting list if the failure came before the mapping finished. The parameterless overloads at
 * the end pass null filters to the fuller versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using SharedDLL;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
      
     


        #region [-    برای سایر  برای سایر فاکتورهای حواله انبار -]


        /// <summary>
        /// Returns one page of store transfer rows matching the filters, and through `RowCountAll`
        /// the total number of matching rows across all pages. Every filter is nullable and is
        /// passed to the procedures unchanged.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> FillStoreInOutProducte(int USID,
            int? _UsersID,
           int? _CustomertId,
           decimal? _FromNumber,
           decimal? _ToNumber,
           DateTime? DateFrom,
           DateTime? DateTo,
           TimeSpan? _FromTime,
           TimeSpan? _ToTime,
           string _ReferIDFilterList,
           bool? _IsRecycleShow,

            int? _StartPage,
            int? _PageCount,
             out int RowCountAll )
        {

            List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> _LAlls = new List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale>();
            // `RowCountAll` is an out parameter, so it is assigned before the try block; that way
            // it is 0 even when a procedure call throws.
            RowCountAll = 0;
            try
            {
                // The procedure takes the customer id before the user id, the reverse of this
                // method's parameter order. `_StartPage` and `_PageCount` are passed only here, so
                // this call returns one page.
                var DocList = SharedClassStatic.asan_dbAsan7_Shared.sp_StoreInOutProduct(USID,
                        _CustomertId,
                        _UsersID,
                        _FromNumber,
                        _ToNumber, 
                        DateFrom,
                        DateTo,
                        _FromTime,
                        _ToTime,
                        _IsRecycleShow,
                       _ReferIDFilterList,  
                        _StartPage,
                        _PageCount).ToList();

                // The count procedure gets the same filters without the paging arguments, so its
                // single result row holds the total for all pages.
                var allcount = SharedClassStatic.asan_dbAsan7_Shared.sp_StoreInOutProductRowCount(USID,
                     _CustomertId,
                        _UsersID,
                        _FromNumber,
                        _ToNumber,
                        DateFrom,
                        DateTo,
                        _FromTime,
                        _ToTime,
                      _IsRecycleShow,
                    _ReferIDFilterList
                   ).FirstOrDefault();
                // `cnt++` inside the projection numbers rows from 1 in the order the query yields
                // them. For example, rows dated the 3rd, 1st and 2nd become Row 1 (3rd), Row 2
                // (2nd) and Row 3 (1st).
                int cnt = 1;
                // `DocList` is an in-memory list, so the `orderby` runs before the projection and
                // the row numbers follow newest-first dates. Any sort the procedure applied is
                // replaced here.
                _LAlls = (from p in DocList
                          orderby p.Factor_FactorDate descending
                          select new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale
                          {
                              Row = cnt++,
                              HavaleID = p.Factor_ID,
                              ReferID = p.Factor_ReferID ?? 0,
                              CustomerName = p.NameFamily == null ? p.Factor_ReferID == 38 ? "": Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : p.NameFamily,
                              Desc = Lang.ChangLanguage("General.Transfer", "جابجایی کالا"),
                              HavaleDate = p.Factor_FactorDate ?? new DateTime(),
                              HavaleNum = p.Factor_FactorNum ?? 0,
                              SumCount = p.countF ?? 0,
                              Description = p.Factor_Description,
                              DateSabt = p.Factor_DateSet
                          }).ToList();
                // If the count procedure returns no row, or a null `AllRowCount`, the total stays
                // 0.
                if (allcount != null)
                    RowCountAll = allcount.AllRowCount ?? 0;
            }
            catch (Exception ex)
            {
                // The error is reported and not rethrown. Because `_LAlls` is assigned only after
                // both calls succeed, a failure leaves an empty list.
                ClassExceptions.exeption(ex,"");
            }

            return _LAlls;

        }


        /// <summary>
        /// Same filters, paging and count contract as `FillStoreInOutProducte`, but it reads the
        /// `Havale` procedures. Row numbers come from the procedure, and no customer name is set.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> FillStoreInOutProducteHavale(int USID,
            int? _UsersID,
           int? _CustomertId,
           decimal? _FromNumber,
           decimal? _ToNumber,
           DateTime? DateFrom,
           DateTime? DateTo,
           TimeSpan? _FromTime,
           TimeSpan? _ToTime,
           string _ReferIDFilterList,
           bool? _IsRecycleShow,

            int? _StartPage,
            int? _PageCount,
             out int RowCountAll)
        {

            List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> _LAlls = new List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale>();
            RowCountAll = 0;
            try
            {
                // As in the method above, the customer id is passed before the user id, and only
                // this call receives the paging arguments.
                var DocList = SharedClassStatic.asan_dbAsan7_Shared.sp_StoreInOutProductHavale(USID,
                    _CustomertId,
                    _UsersID,
                    _FromNumber,
                    _ToNumber,
                    DateFrom,
                    DateTo,
                    _FromTime,
                    _ToTime,
                     _IsRecycleShow,
                    _ReferIDFilterList,
               
            _StartPage,
                            _PageCount).ToList();

                // Gives the unpaged total for the same filters. It is read only after both calls
                // succeed.
                var allcount = SharedClassStatic.asan_dbAsan7_Shared.sp_StoreInOutProductHavaleRowCount(USID,
                     _CustomertId,
                        _UsersID,
                        _FromNumber,
                        _ToNumber,
                        DateFrom,
                        DateTo,
                        _FromTime,
                        _ToTime,
                      _IsRecycleShow,
                    _ReferIDFilterList
                   ).FirstOrDefault();

                _LAlls = (from h in DocList
                          select new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale
                          {
                              // `RowNum` is taken from the procedure and no `orderby` is applied,
                              // so both row numbers and order are exactly as the procedure returns
                              // them.
                              Row = h.RowNum,
                              HavaleID = h.Havale_ID,
                              ReferID = h.Havale_ReferID ?? 0,
                              Desc = Lang.ChangLanguage("General.Transfer", "جابجایی کالا"),
                              HavaleDate = h.Havale_Date ?? new DateTime(),
                              HavaleNum = h.Havale_FishID ?? 0,
                              SumCount = h.countF ?? 0,
                              Description = h.Havale_Description,
                              DateSabt = h.Havale_DateSet
                          }).ToList();

                if (allcount != null)
                    RowCountAll = allcount.AllRowCount ?? 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return _LAlls;

        }


        #endregion [-     برای سایر فاکتورهای حواله انبار -]

        #region [-    چاپ های گزارش حسابداری: 1.   برای چاپ گزارشات سند حسابداری  ( که چاپ نمی شود) و سند های متفرقه -]

        /// <summary>
        /// Builds the print rows of an accounting document summary. The user id comes from
        /// `SharedClassStatic.USID`, not from a parameter.
        /// </summary>
        public List<Report.fld_Report.csDetailDocument> FillPrintDocument(decimal? _documentnumber, int? _tajmieiHeader)
        {
            List<Report.fld_Report.csDetailDocument> _ldetail = new List<fld_Report.csDetailDocument>();
            try
            {
                int rownum = 0;
                var list = SharedClassStatic.asan_dbAsan7_Shared.sp_KolAccountingDocumentDetailSummery(SharedClassStatic.USID, _documentnumber, _tajmieiHeader).ToList();

                _ldetail = (from h in list
                            select new fld_Report.csDetailDocument
                            {
                                // `++rownum` starts from 0, so the first row gets `Radif` 1.
                                Radif = ++rownum,
                                Tarikh = h.AccountingDocument_DateDoc,
                                Tozihat = h.AccountingDocument_Description,
                                IDSanad = h.AccountingDocument_ID,

                                ReferID = h.AccountingDocument_ReferID,
                                MabBestankar = h.CreditorAmount ?? 0,
                                MabBedehkar = h.DebtorAmount ?? 0,
                                Kol = h.kol,
                                CodingHesab = h.Coding_Coding ?? 0,
                                NameHesab = h.kol,
                                ShomareSanad = h.Number
                            }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _ldetail;
        }
        #endregion [-   1.   برای چاپ گزارشات سند حسابداری  ( که چاپ نمی شود) و سند های متفرقه -]

        #region [-  برای گزارش سود کالا -]
        /// <summary>
        /// Returns per-product profit figures for the date range. Null dates are passed through to
        /// the procedure.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.GeneralProductBenefit> FillBenefitProduct(DateTime? DateFrom, DateTime? DateTo)
        {
            List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.GeneralProductBenefit> _Lall = new List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.GeneralProductBenefit>();
            try
            {
                int rownum = 0;
                var list = SharedClassStatic.asan_dbAsan7_Shared.usp_ProductProfits(DateFrom, DateTo).ToList();

                // Drops product rows in which all nine measures are null. A row with even one
                // non-null value stays, including a zero. For example, a product with only
                // `masraf` = 0 is kept, and one with every measure null is removed.
                _Lall = (from h in list
                         where h.arzeshkala != null || h.Buy_sumPrice != null || h.count1 != null || h.masraf != null ||
                         h.profit != null || h.returnSell_sumPrice != null || h.ret_Buy_sumPrice != null || h.Sell_sumPrice != null ||
                         h.tolid != null
                         select new SharedDLL.fld_ControlClass.fld_ProfitAndLoss.GeneralProductBenefit
                {
                    // Row numbers are assigned only to rows that pass the filter, so they run 1,
                    // 2, 3 with no gaps.
                    Row = ++rownum,
                    ProductCode = h.Product_Code.ToString(),
                    ProductName =h.Product_Name,
                    RemainProduct = h.arzeshkala ?? 0,
                    BeneBenefitProductfit = h.profit,
                    SumPriceBuy = h.Buy_sumPrice,
                    SumPriceSell = h.Sell_sumPrice,
                    SumPriceReturnBuy = h.ret_Buy_sumPrice,
                    SumPriceReturnSell =h.returnSell_sumPrice,
                    SumProduce = h.tolid,
                    SumConsumption = h.masraf
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _Lall;
        }
        #endregion [-     برای گزارش سود کالا -]

        #region [-    گردش محصول ارزی -]

        /// <summary>
        /// Builds the movement card of one foreign-currency order line up to `DateTo`. The summary
        /// out values are taken from the latest operation in that card.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyCardexdetail> CurrencyOrderProductCardex(DateTime? DateTo, int? _OrderID, int? _orderdetail_ID,
            out decimal? _Countorder,
            out DateTime? _dateOrder,
            out string _ProductName,
            out long? _productCode,
            out decimal? _RialLastFee,
            out decimal? _CurrencyLastFee,
            out string _CurrencyName
            )
        {

            // All out parameters get defaults first, so callers receive 0, empty strings and `new
            // DateTime()` when the list is empty or a call throws.
            _Countorder = 0;
            _dateOrder = new DateTime();
            _ProductName = "";
            _productCode = 0;
            _RialLastFee = 0;
            _CurrencyLastFee = 0;
            _CurrencyName = "";

            List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyCardexdetail> _Cardex = new List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyCardexdetail>();
            try
            {
                int rownum = 0;
                // The procedure result is sorted by `OPDate` ascending. This order sets the card's
                // row order and row numbers.
                var list = SharedClassStatic.asan_dbAsan7_Shared.sp_CurrencyOrderProductCardex(DateTo, _OrderID, _orderdetail_ID).OrderBy(p => p.OPDate).ToList();
                //  هزینه های قبلی از مانده آخرین نرخ های ارزی که ثبت شده نمایش داده می شود
                var lastOperation = list.OrderByDescending(p => p.OPDate).FirstOrDefault();
                // The summary values are filled only when at least one operation exists.
                if (lastOperation != null)
                {
                    // A null `Countbase` becomes 0 before it is converted to decimal.
                    _Countorder = decimal.Parse((lastOperation.Countbase ?? 0).ToString());
                    _dateOrder = lastOperation.odate;
                    _RialLastFee = lastOperation.lastfeeRial;
                    _CurrencyLastFee = lastOperation.feeBaseCurrency;
                    // A separate accounting context is opened to look up the product and currency
                    // names. The `using` disposes it after the lookups.
                    using (AccountingDataContext.AccountingDataContextDataContext dbAccounting = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        var product = dbAccounting.Products.Where(w => w.Product_ID == lastOperation.pid).FirstOrDefault();
                        if (product != null)
                        {
                            // The display name joins name and code with a space, for example
                            // "Bolt" and 1024 give "Bolt 1024". If no product matches, the name
                            // and code keep their defaults.
                            _ProductName = product.Product_Name + " " + product.Product_Code;
                            _productCode = product.Product_Code;
                        }
                        // The currency title is looked up by the currency id of the latest
                        // operation.
                        _CurrencyName = dbAccounting.CurrencyUnits.Where(w => w.CurrencyUnit_ID == lastOperation.CurrencyID).FirstOrDefault().CurrencyUnit_Title;

                    }
                }

                //  نمایش اطلاعات از تاریخ اول تا آخرین تاریخ جستجو شده بر اساس پارامتر های ورودی
                _Cardex = (from p in list
                           select new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyCardexdetail {

                               // Row numbers follow the ascending `OPDate` order set when the list
                               // was fetched.
                               Row = ++rownum,
                               TypeOperation = p.TypeOperation,
                              RemainCount = decimal.Parse((p.remainCount ?? 0).ToString()),
                               CustomerNameFamily = p.CustomerNameFamily,
                               Customer_ID = p.CustomerID,
                               Description = p.DescriptionAll,
                               FeeCurrency = p.feeBaseCurrency,                   
                                FeeRial = p.lastfeeRial,
                               OperationDate = p.OPDate,
                               DeliverCount = decimal.Parse((p.DeliverCount ?? 0).ToString()),
                               CostCurrency = p.CostAmountCurrency,
                               CostRial = p.CostAmount,
                               CurrencyPrice = p.CurrencyPrice
                           }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _Cardex;
        }
        #endregion

        #region [-     سود سفارش خرید مشتری -]

        /// <summary>
        /// Returns sales and profit totals per customer for the date range, using the user id in
        /// `SharedClassStatic.USID`.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.csBenefitCustomers> FillBenefitCustomer(DateTime? DateFrom, DateTime? DateTo)
        {
            List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.csBenefitCustomers> _Lall = new List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.csBenefitCustomers>();
            try
            {
                int rownum = 0;
                var list = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerBenefitAvgFee(SharedClassStatic.USID, DateFrom, DateTo).ToList();

                _Lall = (from h in list
                         select new SharedDLL.fld_ControlClass.fld_ProfitAndLoss.csBenefitCustomers
                {

                    Row = ++rownum,
                    CustomerCode = h.Customer_CustomerCode ?? 0,
                    CustomerID =h.Customer_ID ?? 0 ,
                    CustomerName = h.Customer_Name + " " + h.Customer_family,
                    SumSale = (decimal)h.SumSale.Value,
                    BenefitPrice =h.benefit ?? 0
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _Lall;
        }
        #endregion [-     سود سفارش خرید مشتری -]

        #region [-     فراخوانی گردش چک -]
        /// <summary>
        /// Lists the operations recorded for one cheque, numbered from 1 in the order the procedure
        /// returns them.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> FillChequeOperation(int USID, int? _ChequeID)
        {
            List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> _Result = new List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>();
            try
            {
                var DocList = SharedClassStatic.asan_dbAsan7_Shared.sp_JournalChequeOperation(USID, _ChequeID).ToList();
                int row = 0;
                _Result = (from p in DocList
                  select new SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount
                           {
                               Row = ++row,
                               IDCode = p.AccountingDocument_IDCode,
                               DocumentNumber = p.AccountingDocument_Number,
                               DeliveryDate = p.CheckPerformance_PerformanceDate,
                               UserName = p.Users_UserName,
                               Description = p.Desctiption
                               ,
                               ReceiverName = p.UserNameFamily == null ? p.Users_UserName : p.UserNameFamily
                           }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _Result;


            #endregion
        }
    }
}

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// The accounting document print rows without the grouped-header option (the procedure
        /// gets null for it).
        /// </summary>
        public List<Report.fld_Report.csDetailDocument> FillPrintDocument(decimal? _documentnumber)
        {
            return FillPrintDocument(_documentnumber, null);
        }

        /// <summary>
        /// The product profit list with no date limits (the procedure gets null for both dates).
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.GeneralProductBenefit> FillBenefitProduct()
        {
            return FillBenefitProduct(null, null);
        }
    }
}
