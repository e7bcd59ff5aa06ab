/*
 * Loads the detail rows of one PishFactor from the database and turns each into a
 * ClassFactorDetail with its product, units and default settings. GetLoadPishFactorToItemSource
 * reads the rows by factor ID, looks up each row's product, and calls GetDefaultUnit and
 * SetUnitList with the caller's unit list to fill in the units. It reports success through its
 * bool result and returns the rows through its out list.
 */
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
        /// With Product_DefaultUnitShow at 0 or less, the first unit in the product's list is
        /// taken; otherwise it takes the unit whose idUnit matches, so a default of 5 that is
        /// missing from the list gives null.
        /// </summary>
        ClassFactorDetail.csSelectUnit GetDefaultUnit(Product product, List<Unit> lstAllUnit)
        {
            var lstProductUnitNumber = SetUnitList(product, lstAllUnit);
            // An empty unit list gives no unit when no default is set.
            return product.Product_DefaultUnitShow <= 0 ? lstProductUnitNumber.FirstOrDefault() : lstProductUnitNumber.FirstOrDefault(p => p.idUnit == product.Product_DefaultUnitShow);
        }

        public bool GetLoadPishFactorToItemSource(PishFactor factor, List<PishFactorDeatail> _FactorDetail, List<Visitor> lstVisitor,
           List<Unit> lstUnitq, List<Storage> lstStore, out List<ClassFactorDetail> lstfactor)
        {

            bool IsOk = false;
            // Set before the try, so if anything throws, the caller still gets this empty list
            // together with false.
            lstfactor = new List<ClassFactorDetail>();
            try
            {
                using (AccountingDataContextDataContext dbCon = new
                       SharedDLL.DatabaseContext.GetContaxt().GetContaxta(FormViewMode.view, "") as AccountingDataContextDataContext)
                {
                    // An ID with no matching rows gives an empty list and still returns true.
                    var lstPishFactorDetail = dbCon.PishFactorDeatails.Where(w => w.PishFactorDetail_FactorID == factor.PishFactor_ID).ToList();

                    lstfactor = lstPishFactorDetail.Select(PishFactorDetail =>
                    {
                        TotalFactor _TotalFactor = new TotalFactor();
                        AccountingSetting _AccountingSetting = AccountingConfig.accountingSetting;

                        AccountingDocument _ac = new AccountingDocument();

                        #region توضیحات
                        // This runs one query per row, and a null Product_Recycle counts as not
                        // recycled. A recycled or missing product leaves p null, so Units and
                        // _Unit below become null instead of throwing.
                        var p = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ID == PishFactorDetail.PishFactorDetail_ProductID).FirstOrDefault();
                        #endregion
                        // _DateAcceptOper reads the clock separately for each row.
                        return new ClassFactorDetail
                        {
                            _product = new ClassProduct { ProductInfo = p, Units = p != null ? SetUnitList(p, lstUnitq) : null },
                            _VisitorCustomer = new ClassCityName { Customer = new Customer(), CustomerInfo = new Visitor() },
                            AllUnits = lstUnitq,
                            _ParvandDocument = _ac,
                            _ProductStore = new StorageDetail(),
                            _Unit = p != null ? GetDefaultUnit(p, lstUnitq) : null,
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
                // The error is logged, not rethrown, so callers must check the returned bool.
                ClassExceptions.exeption(ex, "");
                IsOk = false;
            }
            return IsOk;
        }
    }
}
