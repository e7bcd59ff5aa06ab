/*
 * Builds the rows for several cardex and production-formula reports. Each method calls stored
 * procedures on the shared data context `sc.asan_dbAsan7_Shared` and projects the results into the
 * display types `csProductCardex`, `csCardex` and `csConsumeProduceProduct`. The paged reports
 * pass the start page and page count to a page procedure. A matching row-count procedure supplies
 * the total through the `RowCountAll` out parameter. The customer cardex also reads the session
 * user `sc.USID` and a user option to decide whether to blank purchase amounts. The currency
 * cardex formats each document date with the private helper `getStringDate`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using System.Windows.Controls;
using sc = SharedDLL.SharedClassStatic;
using System.Windows;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Produce;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        #region GetStorageProductCardex
        /// <summary>
        /// Returns one page of a product's stock movements, either from trade invoices or from
        /// production documents depending on `_typeForm`. The total row count comes back through
        /// `RowCountAll`.
        /// </summary>
        public List<csProductCardex> GetStorageProductCardex(int? _USID, int? _users, int? _ProductId, int? _StorageID, DateTime? _FromDate, DateTime? _ToDate,TimeSpan? _fromtime,TimeSpan? _toTime, int? _referId, string lstSearchAttribute, int _typeForm,int? _StartPage, int? _PageCount ,out int RowCountAll)
        {
            List<csProductCardex> Listcsdoc = new List<csProductCardex>();
            // The out parameter is set before the try block, so it has a value even when a
            // procedure call throws.
            RowCountAll = 0;
            // An empty search attribute is sent to the procedures as null.
            if (lstSearchAttribute == "") lstSearchAttribute = null;
            try
            {
                // 0 selects the invoice cardex and 1 the production cardex. Any other value skips
                // both branches, so the result is an empty list with a count of 0.
                if (_typeForm == 0)
                {

                    List<sp_StorageProductCardexResult> list =
                      sc.asan_dbAsan7_Shared.sp_StorageProductCardex(_USID, _users, _ProductId, _StorageID, _FromDate, _ToDate,_fromtime,_toTime, _referId, lstSearchAttribute, _StartPage, _PageCount).ToList();
                    // The search attribute goes to both the page and the count procedures, with an
                    // empty string sent as null, so the count matches the pages.
                    List<sp_StorageProductCardexRowCountResult> listRowCount =
                      sc.asan_dbAsan7_Shared.sp_StorageProductCardexRowCount(_USID, _users, _ProductId, _StorageID, _FromDate, _ToDate, _fromtime,_toTime, _referId, lstSearchAttribute).ToList();
                    // An empty currency title becomes a fixed default label and a zero rate
                    // becomes 1. Null fee, invoice number and refer ID become 0.
                    Listcsdoc = list.Select(p => new csProductCardex()
                    {
                        CurrencyName = p.CurrencyUnit_Title == "" ? "ریال" : p.CurrencyUnit_Title,
                        CurrencyPrice = p.FactorDetail_CurrencyPrice == 0 ? 1 : p.FactorDetail_CurrencyPrice, //قیمت ارز
                        
                        row = p.RowNum,
                        Date = p.Factor_FactorDate,
                        EnterNumber = p.inProduct,
                        ExitNumber = p.OutProduct,
                        Fee = p.FactorDetail_FeeAmount ?? 0,
                        FactorNum = p.Factor_FactorNum ?? 0,
                        Description = p.FactorDetail_Description,
                        ReferFactor = p.Factor_ReferID ?? 0,
                        CustomerNameFamily = p.CustomerNameFamily,
                        Product_Name = p.Product_Name,
                        Product_Code = p.Product_Code,
                        Customer_Id = p.customerid
                    }).ToList();
                    // The count procedure's first row carries the total; a null total becomes 0.
                    RowCountAll = listRowCount.FirstOrDefault().RowCountAll ?? 0;
                }
                else if (_typeForm == 1)
                {
                    List<sp_StorageProduceProductCardexResult> list =
                     sc.asan_dbAsan7_Shared.sp_StorageProduceProductCardex(_USID, _users, _ProductId, _StorageID, _FromDate, _ToDate,_fromtime,_toTime, _referId, lstSearchAttribute, _StartPage, _PageCount).ToList();
                    // As in the trade invoice branch, an empty search attribute is sent as null to
                    // both procedures.
                    List<sp_StorageProduceProductCardexRowCountResult> listRowCount =
                      sc.asan_dbAsan7_Shared.sp_StorageProduceProductCardexRowCount(_USID, _users, _ProductId, _StorageID, _FromDate, _ToDate,_fromtime,_toTime, _referId, lstSearchAttribute).ToList();
                    // The production rows take their date and number from the production document
                    // header and detail. `ReferFactor` is copied without a null fallback, and the
                    // customer fields are not set in this branch.
                    Listcsdoc = list.Select(p => new csProductCardex()
                    {
                        CurrencyName = p.CurrencyUnit_Title == "" ? "ریال" : p.CurrencyUnit_Title,
                        CurrencyPrice = p.FactorDetail_CurrencyPrice == 0 ? 1 : p.FactorDetail_CurrencyPrice, //قیمت ارز
                        row = p.RowNum,
                        Date = p.ProduceDocDetail_Date,
                        EnterNumber = p.inProduct,
                        ExitNumber = p.OutProduct,
                        Fee = p.FeeAmount ?? 0,
                        FactorNum = p.ProduceDocHeader_CodeDocManually ?? 0,
                        Description = p.FactorDetail_Description,
                        ReferFactor = p.ReferID,
                        Product_Name = p.Product_Name,
                        Product_Code = p.Product_Code,
                    }).ToList();
                    RowCountAll = listRowCount.FirstOrDefault().RowCountAll ?? 0;
                }

            }
            catch (Exception ex)
            {
                // Any exception in either branch is passed to `ClassExceptions.exeption`. The
                // method then returns the list as built so far, with `RowCountAll` at whatever it
                // held when the exception occurred.
                ClassExceptions.exeption(ex, "");
            }
            return Listcsdoc;
        }
        #endregion

        #region GetCustomerCardex
        /// <summary>
        /// Returns one page of a customer's accounting documents with running balances. The total
        /// row count comes back through `RowCountAll`. Unlike the storage cardex, this method has
        /// no try/catch, so procedure errors reach the caller.
        /// </summary>
        public List<csCardex> GetCustomerCardex(int? _USID, int? _users, int? _Customer_ID, long? _CustomerCoding, long? _CustomerParent, string _idInSide, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _referId, int? _StartPage, int? _PageCount, out int RowCountAll, out decimal? CreditorAmount, out decimal? DebtorAmount)
        {
            //اگر کاربر دسترسی به نمایش مبلغ خرید در کارتکس را نداشته باشد
            var isDontShowBuyPrice = false;
            // User ID 1 skips the option lookup, so for that user the hiding flag stays false.
            if (sc.USID != 1)
                isDontShowBuyPrice = new ClassUserOptions().CheckOption_BooleanValue(420);


            List<csCardex> ListcsCardex = new List<csCardex>();

            CreditorAmount = 0;
            DebtorAmount = 0;

            List<sp_CustomerCardexResult> list =
              sc.asan_dbAsan7_Shared.sp_CustomerCardex(_USID, _users, _CustomerCoding, _Customer_ID, _CustomerParent, _idInSide, _FromDate, _ToDate, _fromtime, _toTime, _referId, _StartPage, _PageCount).ToList();

            // The row-count procedure receives the same filter and paging arguments as the page
            // procedure.
            List<sp_CustomerCardexRowCountResult> listRowCount =
              sc.asan_dbAsan7_Shared.sp_CustomerCardexRowCount(_USID, _users, _CustomerCoding, _Customer_ID, _CustomerParent, _idInSide, _FromDate, _ToDate, _fromtime, _toTime, _referId, _StartPage, _PageCount).ToList();
            // The total is read from `Column1` of the first count row, with null treated as 0.
            RowCountAll = listRowCount.FirstOrDefault().Column1.HasValue ? listRowCount.FirstOrDefault().Column1.Value : 0;





            // When the hiding flag is set, rows whose refer ID is 1, 31 or 51 get zero debtor,
            // creditor and currency amounts, and every row gets a zero remainder. An empty
            // description becomes a fixed label plus the code formatted with "#.##": code 125
            // gives "125", while code 0 gives an empty number. The currency amount is the detail
            // debtor amount when it is above 0, otherwise the creditor amount, so debtor 0 and
            // creditor 500 give 500.
            ListcsCardex = list.Select(c => new csCardex
            {
                Bedehkar =( (c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) && isDontShowBuyPrice ? new decimal(0) : c.DebtorAmount ) ?? 0,
                Bestankar = ((c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) && isDontShowBuyPrice ? new decimal(0) : c.CreditorAmount) ?? 0,
                Date = c.AccountingDocument_DateDoc,
                Description = c.AccountingDocument_Description == "" ? "سند شماره " + (c.AccountingDocument_IDCode ?? 0).ToString("#.##") : c.AccountingDocument_Description,
                Remain = isDontShowBuyPrice ? 0 : (c.RemainRunningTotal ?? 0),
                IdCode = c.AccountingDocument_IDCode ?? 0,
                Number = c.AccountingDocument_BillNumber,
                NumberID = c.AccountingDocument_Number ?? 0,
                RefertTitle = c.AccountingDocument_ReferID.ToString(),
                row = c.RowNum,
                AccountingDocID = c.AccountingDocument_ID,
                Refer=c.AccountingDocument_ReferID,
                DescriptionAll=c.longdesc,
                DescriptionRow=c.shortdesc,
                TypeOperation=c.typeOperation,
                DateSet=c.AccountingDocument_DateSet,
                CurrencyUnit = c.CurrencyUnitTitle,
                CurrencyRate=c.CurrencyPrice,
                CurrencyPrice = ((c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 51) && isDontShowBuyPrice 
                ) ? new decimal(0) : (c.DocDetailDebtorAmount>0 ? c.DocDetailDebtorAmount : c.DocDetailCreditorAmount),
                Float_Title=c.floatCode_Title

            }).ToList();

            return ListcsCardex;
        }

        #endregion

        /// <summary>
        /// Lists the consumed and produced products of a production formula with quantities, stock
        /// and minimum order points. It can also replace the minimum points with those of a store
        /// group.
        /// </summary>
        public List<csConsumeProduceProduct> GetFormualConsumeProduceCount(int? _USID, int? _Formual_ID, bool _isMultiple = false, int? _Storeid = null,int? StoreGroupID=null, bool isAnbardariCountCalc=false)
        {
            List<csConsumeProduceProduct> list = new List<csConsumeProduceProduct>();

            List<sp_ProductFormuleProduceResult> calcList = new List<sp_ProductFormuleProduceResult>();
            // The `_anbardari` procedure's rows are copied field by field into
            // `sp_ProductFormuleProduceResult`. Both sources then go through the same steps below.
            if(isAnbardariCountCalc == true)
            {
                calcList = sc.asan_dbAsan7_Shared.sp_ProductFormuleProduce_anbardari(_Formual_ID,_Storeid,StoreGroupID).Select(p=>new sp_ProductFormuleProduceResult() {
                    ProduceDetail_Creditor=p.ProduceDetail_Creditor,ProduceDetail_Debtor=p.ProduceDetail_Debtor, ProduceDetail_fee = p.ProduceDetail_fee,
                    ProduceDetail_ID = p.ProduceDetail_ID , ProduceDetail_ProductUnit = p.ProduceDetail_ProductUnit, ProduceDetail_QTY = p.ProduceDetail_QTY,
                    Product_Code = p.Product_Code, Product_ID = p.Product_ID, Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                    Product_MinOrderPoint = p.Product_MinOrderPoint, Product_Name = p.Product_Name, RemainCount = p.RemainCount
                }).ToList();
            }
            else
            {
                calcList = sc.asan_dbAsan7_Shared.sp_ProductFormuleProduce(_Formual_ID, _Storeid, StoreGroupID).ToList();
            }
            
                if (StoreGroupID != null)
                {

                // The data context comes from `GetContaxt().GetContaxta(1)` and is disposed when
                // the block ends.
                using(AccountingDataContext.AccountingDataContextDataContext Contextdb = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    foreach (var item in calcList)
                    {
                        var q = item;
                        // A store group's order points are looked up under the negated group ID,
                        // so group 4 matches `OrderPoint_StoreID` −4. A product with no such
                        // record gets a minimum of 0, which replaces the procedure's value.
                        q.Product_MinOrderPoint = (double)(Contextdb.OrderPoints.Where(p => p.OrderPoint_ProductID == item.Product_ID && p.OrderPoint_StoreID == -1 * StoreGroupID).FirstOrDefault()?.OrderPoint_MinPoint ?? 0);

                    }
                }
                    
                }

                // In single mode only rows with a creditor amount above 0 are kept, so every item
                // there has `Type` 1.
                if (_isMultiple == false)
                {

                    list = calcList.Where(w => w.ProduceDetail_Creditor > 0).Select(c => new csConsumeProduceProduct()
                    {

                        BaseQTY = c.ProduceDetail_QTY ?? 0,

                        FeeAmount = c.ProduceDetail_fee,
                        Product_Code = c.Product_Code,
                        Product_Name = c.Product_Name,
                        Product_ID = c.Product_ID,
                        QTY = c.ProduceDetail_QTY ?? 0,

                        QTYMinOrderPoint = c.Product_MinOrderPoint ?? 0,
                        QTYRemain = c.RemainCount ?? 0,
                        Type = (c.ProduceDetail_Creditor ?? 0) > 0 ? 1 : 2

                    }).ToList();

                }
                else
                {
                    // Multiple mode keeps all rows. `Type` is 1 for a positive creditor amount and
                    // 2 otherwise, including when it is null.
                    list = calcList.Select(c => new csConsumeProduceProduct()
                    {
                        BaseQTY = c.ProduceDetail_QTY ?? 0,

                        FeeAmount = c.ProduceDetail_fee,
                        Product_Code = c.Product_Code,
                        Product_Name = c.Product_Name,
                        Product_ID = c.Product_ID,
                        QTY = c.ProduceDetail_QTY ?? 0,
                        QTYMinOrderPoint = c.Product_MinOrderPoint ?? 0,
                        QTYRemain = c.RemainCount ?? 0,
                        Type = (c.ProduceDetail_Creditor ?? 0) > 0 ? 1 : 2
                    }).ToList();
                }
            

            return list;
        }


        #region GetCurrencyCustomerCardex
        /// <summary>
        /// Returns the currency-account documents of a customer, with running balances, for a date
        /// range and float account. It reads no paging or row count.
        /// </summary>
        public List<csCardex> GetCurrencyCustomerCardex(int? _USID, int? _Customer_ID, DateTime? _FromDate, DateTime? _ToDate, int? _float_ID)
        {
            List<csCardex> ListcsCardex = new List<csCardex>();

            // This procedure takes the dates before the customer ID, in a different order from
            // this method's parameters.
            List<sp_CurrencyCustomerCardexResult> list =
              sc.asan_dbAsan7_Shared.sp_CurrencyCustomerCardex(_USID,_FromDate, _ToDate, _Customer_ID,_float_ID).ToList();


            // Each row must have a document date, because `.Value` is read to build `EnglishDate`.
            // An empty description gets the same fixed label and "#.##" code as in the customer
            // cardex.
            ListcsCardex = list.Select(c => new csCardex
            {
                Bedehkar = c.AccountingDocDetail_DebtorAmount ?? 0,
                Bestankar = c.AccountingDocDetail_CreditorAmount ?? 0,
                Date = c.AccountingDocument_DateDoc,
                Description = c.AccountingDocument_Description == "" ? "سند شماره " + (c.AccountingDocument_IDCode ?? 0).ToString("#.##") : c.AccountingDocument_Description,
                Remain = c.RemainRunningTotal ?? 0,
                IdCode = c.AccountingDocument_IDCode??0,
                Number = c.AccountingDocument_BillNumber,
                NumberID = c.AccountingDocument_Number ?? 0,
                RefertTitle =c.AccountingDocument_ReferID.ToString(),
                row = c.RowNum,
                AccountingDocID = c.AccountingDocDetail_AccDocumentID,
               Refer=c.AccountingDocument_ReferID,
               EnglishDate= getStringDate(c.AccountingDocument_DateDoc.Value)


            }).ToList();

            return ListcsCardex;
        }
        #endregion


        /// <summary>
        /// Formats a date as year/month/day with slashes, padding month and day to two digits.
        /// </summary>
        private string getStringDate(DateTime _date)
        {
            string s = "";
            // Month 3 and day 7 become "03" and "07". The year is written as is, without padding.
            s = _date.Year + "/" + ( _date.Month.ToString().Length == 1 ? "0" + _date.Month.ToString() : _date.Month.ToString()) + "/" +( _date.Day.ToString().Length == 1 ? "0" + _date.Day.ToString() : _date.Day.ToString());
            return s;
          
        }
    }
}
