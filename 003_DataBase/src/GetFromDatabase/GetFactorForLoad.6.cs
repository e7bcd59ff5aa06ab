using System.Collections.Generic;
using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Returns the first unit of the product's list when no default is set (zero or negative);
        /// otherwise the unit whose id matches the default, or null if that unit is not in the
        /// list.
        /// </summary>
        ClassFactorDetail.csSelectUnit GetDefaultUnit(Product product, List<Unit> lstAllUnit)
        {
            var lstProductUnitNumber = SetUnitList(product, lstAllUnit);
            // An empty unit list makes the indexer throw when no default is set.
            return product.Product_DefaultUnitShow <= 0 ? lstProductUnitNumber[0] : lstProductUnitNumber.FirstOrDefault(p => p.idUnit == product.Product_DefaultUnitShow);
        }

        /// <summary>
        /// Returns true only when at least one order is found. The out values are set before the
        /// try so that callers get empty lists, an empty name and a coding of 0 when nothing is
        /// found or an error is logged.
        /// </summary>
        public bool GetCurrencyOrder(decimal? FishID, int? ReferFactor, int? orderId, out List<CurrencyOrder> CurrOrder, out List<CurrencyOrderDetail> _OrderDetailr,
                                       out string _UserName, out long? _PrimeryFloatCoding)
        {
            CurrOrder = new List<CurrencyOrder>();
            _OrderDetailr = new List<CurrencyOrderDetail>();
            _PrimeryFloatCoding = 0;
            _UserName = "";

            bool IsOK = false;
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.
                       GetContaxt().GetContaxta(FormViewMode.view, "") as AccountingDataContextDataContext)
                {
                    // Without an order id, the order is found by slip number and referring
                    // invoice, and recycled orders are skipped (a null recycle flag counts as
                    // active). With an id, the recycle flag is not checked.
                    if (orderId == null)
                    {
                        CurrOrder = dbContext.CurrencyOrders.Where(w => w.CurrencyOrder_FishID == FishID && (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null) && w.CurrencyOrder_ReferID == ReferFactor).ToList();
                        if (CurrOrder.Count > 0)
                        {
                            // Only the first matching order supplies the details, the ledger code
                            // and the name, even when several orders match.
                            var docid = CurrOrder.FirstOrDefault();

                            _OrderDetailr = CurrOrder.FirstOrDefault().CurrencyOrderDetails.ToList();

                            // The ledger code comes from the first line of the order's accounting
                            // document that is booked to the order's customer. It stays 0 if the
                            // document is recycled or missing, or if it has no line for that
                            // customer.
                            var ac = dbContext.AccountingDocuments.Where(w => (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null) && w.AccountingDocument_ID == docid.CurrencyOrder_AccountDocID).FirstOrDefault();

                            if (ac != null)
                            {
                                var acd = ac.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == docid.CurrencyOrder_CustomerID).FirstOrDefault();
                                if (acd != null)
                                    _PrimeryFloatCoding = acd.AccountingDocDetail_Coding;
                            }
                        }
                    }
                    else
                    {
                        CurrOrder = dbContext.CurrencyOrders.Where(w => w.CurrencyOrder_ID == orderId).ToList();
                        if (CurrOrder.Count > 0)
                        {
                            var docid = CurrOrder.FirstOrDefault();
                            _OrderDetailr = CurrOrder.FirstOrDefault().CurrencyOrderDetails.ToList();

                            var ac = dbContext.AccountingDocuments.Where(w => (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null) && w.AccountingDocument_ID == docid.CurrencyOrder_AccountDocID).FirstOrDefault();

                            if (ac != null)
                            {
                                var acd = ac.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == docid.CurrencyOrder_CustomerID).FirstOrDefault();
                                if (acd != null)
                                    _PrimeryFloatCoding = acd.AccountingDocDetail_Coding;
                            }
                        }
                    }
                    if (CurrOrder.Count > 0)
                    {
                        // Builds the name as "Name Family (UserName) " with a trailing space. It
                        // is empty when the customer has no linked user.
                        _UserName = (CurrOrder.FirstOrDefault()).Customer.User != null ? (CurrOrder.FirstOrDefault()).Customer.User.Users_Name + " " +
                            (CurrOrder.FirstOrDefault()).Customer.User.Users_Family +
                                  " (" + (CurrOrder.FirstOrDefault()).Customer.User.Users_UserName + ") " : "";

                        IsOK = true;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return IsOK;

        }

        /// <summary>
        /// The number lookup returns true even when nothing matches. In that case the detail list
        /// is null, not empty, so callers must check it for null.
        /// </summary>
        public bool GetPishFactor(decimal? FactorNum, int? ReferFactor,
                                        int? pishFactorId, out List<PishFactor> _pishfactor,
                                        out List<PishFactorDeatail> _pishfactorDetailr, out int visitorcustomer)
        {
            _pishfactor = new List<PishFactor>();
            _pishfactorDetailr = new List<PishFactorDeatail>();
            visitorcustomer = 0;
            bool IsOK = false;
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.
                       GetContaxt().GetContaxta(FormViewMode.view, "") as AccountingDataContextDataContext)
                {
                    if (pishFactorId == null)
                    {
                        // A recycle flag that is null counts as active here, just as false does.
                        _pishfactor = dbContext.PishFactors.Where(w => w.PishFactor_FactorNum == FactorNum &&
                                                                      w.PishFactor_Recycle != true && w.PishFactor_ReferID == ReferFactor).ToList();

                        _pishfactorDetailr = _pishfactor.Count > 0 ? _pishfactor.FirstOrDefault().PishFactorDeatails.ToList() : null;
                    }
                    else
                    {
                        // The id lookup does not check the recycle flag. If the id does not exist,
                        // the first record is null, the exception is logged, and the method
                        // returns false.
                        _pishfactor = dbContext.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).ToList();

                        // The customer id is taken from the visitor record. It is 0 when the
                        // pre-invoice has no visitor, or when the visitor has no customer.
                        int customerid = _pishfactor.FirstOrDefault().PishFactor_VisitorID ?? 0;
                        visitorcustomer = dbContext.Visitors.Where(w => w.Visitor_Id == customerid).Select(w => w.Visitor_CustomerID).FirstOrDefault() ?? 0;

                        _pishfactorDetailr = _pishfactor.FirstOrDefault().PishFactorDeatails.ToList();
                    }
                    IsOK = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return IsOK;
        }

        /// <summary>
        /// Returns null when the id is not found, but returns an empty new object when the query
        /// throws. Callers cannot tell these two cases apart by checking for null.
        /// </summary>
        public PishFactor GetPishFactorNumber(int? pishFactorId)
        {
            PishFactor pishfactor = new PishFactor();
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(FormViewMode.view, "") as AccountingDataContextDataContext)
                {
                    pishfactor = dbContext.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return pishfactor;
        }
        /// <summary>
        /// Returns null both when the invoice is not found and when the query fails.
        /// </summary>
        public decimal? GetFactorNumber(int? FactorID)
        {
            decimal? factor = null;
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(FormViewMode.view, "") as AccountingDataContextDataContext)
                {
                    factor = dbContext.Factors.Where(w => w.Factor_ID == FactorID).Select(s => s.Factor_FactorNum).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return factor;
        }

        /// <summary>
        /// The rows are built from the pre-invoice lines read again from the database by the
        /// pre-invoice id, so they reflect the stored lines.
        /// </summary>
        public bool GetLoadPishFactorToItemSource(PishFactor factor, List<PishFactorDeatail> _FactorDetail, List<Visitor> lstVisitor,
           List<Unit> lstUnitq, List<Storage> lstStore, out List<ClassFactorDetail> lstfactor)
        {

            bool IsOk = false;
            // Stays an empty list on failure, because it is assigned only after every row has been
            // built.
            lstfactor = new List<ClassFactorDetail>();
            try
            {
                using (AccountingDataContextDataContext dbCon = new
                       SharedDLL.DatabaseContext.GetContaxt().GetContaxta(FormViewMode.view, "") as AccountingDataContextDataContext)
                {
                    var lstPishFactorDetail = dbCon.PishFactorDeatails.Where(w => w.PishFactorDetail_FactorID == factor.PishFactor_ID).ToList();

                    // This Select runs lazily against the open context, one product query per
                    // line. The ToList must run inside the using block, or the context would
                    // already be disposed.
                    lstfactor = lstPishFactorDetail.Select(PishFactorDetail =>
                    {
                        TotalFactor _TotalFactor = new TotalFactor();
                        AccountingSetting _AccountingSetting = AccountingConfig.accountingSetting;

                        AccountingDocument _ac = new AccountingDocument();

                        #region توضیحات
                        // Recycled products are not matched, so a line whose product was recycled
                        // gets a null product.
                        var p = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ID == PishFactorDetail.PishFactorDetail_ProductID).FirstOrDefault();
                        #endregion
                        // Each row gets its own new helper objects and today's date as the
                        // acceptance date. The currency list holds only the default currency from
                        // the accounting settings.
                        return new ClassFactorDetail
                        {
                            _product = new ClassProduct { ProductInfo = p, Units = SetUnitList(p, lstUnitq) },
                            _VisitorCustomer = new ClassCityName { Customer = new Customer(), CustomerInfo = new Visitor() },
                            AllUnits = lstUnitq,
                            _ParvandDocument = _ac,
                            _ProductStore = new StorageDetail(),
                            _Unit = GetDefaultUnit(p, lstUnitq),
                            _AccountingSetting = _AccountingSetting,
                            _ProductUnitBuyPrice = new ProductUnitBuyPrice(),
                            _TotalFactor = _TotalFactor,
                            _whiteningCalculation = new WhiteningCalculation(),
                            _Setup = new Setup(),
                            _Top = new TopDefinition(),
                            _class = new ClassDocument(),
                            _TransferTypeStyle = new TransferTypeStyle(),
                            _buyPackageStyle = new BuyPackageStyle(),
                            lstCurrency = new List<Currency>() { _AccountingSetting.AccountingSetting_DefaultCurrency },
                            _Commission = new Commission(),
                            _DateAcceptOper = DateTime.Now
                        };
                    }).ToList();

                    IsOk = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                IsOk = false;
            }
            return IsOk;
        }
    }
}
