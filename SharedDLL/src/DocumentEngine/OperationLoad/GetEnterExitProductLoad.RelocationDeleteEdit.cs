/*
 * Keeps warehouse stock and transfer (relocation) factors in step: it adjusts per-store product
 * counts, attaches serials, guarantees and attribute values to factor detail rows, and deletes or
 * edits a transfer by soft-deleting the old factor, reversing its stock moves and recycling its
 * serials. DeleteRelocation and EditRelocation either use a data context the caller passes in or
 * open their own, wrap the work in a TransactionScope, and hand the reversal to
 * DeleteRelocationbase, which then calls DeleteProductSerial. Several methods only stage changes
 * in the given context and leave SubmitChanges to the caller. Errors go to
 * ClassExceptions.exeption and come back as false, 0 or null.
 */
#region using

using AccountingDataContext;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Data.Linq.SqlClient;
using System.Windows.Controls;
using System.Transactions;

#endregion using

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// کلاس ذخیره خروج از انبار
    /// </summary>
    public partial class GetEnterExitProductLoad
    {
        #region متغیرهای این فرم
        csLanguageManage Lang = new csLanguageManage();
        ClassFactorDetail fdClass = new ClassFactorDetail();
        #endregion

        #region نگهداری همگامی با محل نگهداری موجودی کالا

        #region ثبت تغییرات موجودی
        /// <summary>
        /// ثبت ورود و خروج کالا در موجودی
        /// </summary>
        /// <param name="Sale">True = فروش برای کم کردن موجودی  False = خرید برای اصافه کردن موجودی</param>
        /// <param name="Count">تعداد محصول</param>
        public void UpdateStoreProduct(AccountingDataContext.AccountingDataContextDataContext DbCon, bool Sale, int? ProductID, int? StoreID, decimal? Count, int? USID, DateTime? Dateset)
        {
            // Any exception is logged and swallowed, so the caller gets no sign that the stock row
            // was not changed.
            try
            {
                // There is at most one stock row per product and store pair here; FirstOrDefault
                // takes the first if more exist.
                StoreProduct CheckStoreProduct = DbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == ProductID && w.StoreProduct_StorageID == StoreID).FirstOrDefault();
                if (CheckStoreProduct == null)
                {
                    CheckStoreProduct = new StoreProduct();
                    CheckStoreProduct.StoreProduct_ProductID = ProductID;
                    CheckStoreProduct.StoreProduct_StorageID = StoreID;
                    // A new row starts from zero, so an outgoing movement (Sale true) of 5 stores
                    // -5 and an incoming one stores 5. A null Count leaves the row's count null.
                    CheckStoreProduct.StoreProduct_Count = Sale == true ? (-Count) : Count;
                    CheckStoreProduct.StoreProduct_USID = USID;
                    CheckStoreProduct.StoreProduct_DateSet = Dateset;
                    DbCon.StoreProducts.InsertOnSubmit(CheckStoreProduct);
                    // A new row is submitted at once so that a later lookup for the same product
                    // and store in this context finds it.
                    DbCon.SubmitChanges();
                }
                else
                {
                    // An existing row is only changed in the context and is saved by the caller's
                    // next SubmitChanges. With a stored count of 10 and Count 3, a purchase gives
                    // 13 and a sale gives 7; a null on either side gives null.
                    CheckStoreProduct.StoreProduct_Count = Sale == false ? (CheckStoreProduct.StoreProduct_Count + Count) : (CheckStoreProduct.StoreProduct_Count - Count);
                    CheckStoreProduct.StoreProduct_USID = USID;
                    CheckStoreProduct.StoreProduct_DateSet = Dateset;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #endregion

        #region ذخیره سازی سریال
        /// <summary>
        /// ذخیره سریال هنگام خرید وفروش
        /// </summary>
        /// <param name="ReferID"></param>
        /// <param name="FactorDetailID"></param>
        /// <param name="lstSerial"></param>
        public void SaveProductSerial(List<csProductSerial> lstSerial, int ReferID, DateTime factorDate, AccountingDataContext.FactorDetail FactorRow, AccountingDataContextDataContext DbCon)
        {
            try
            {
                // The product is only looked up when ReferID is 2, so the guarantee prompt and
                // guarantee rows happen only for that kind of reference.
                var prGaranty = ReferID == 2 ? DbCon.Products.Where(w => w.Product_ID == FactorRow.FactorDetail_ProductID).FirstOrDefault() : null;
                bool flagGuaranty = false;

                if (prGaranty != null && prGaranty.Product_GuaranteeDuration != null && prGaranty.Product_GuaranteeDuration > 0)
                {
                    // Asks the user through a Yes/No dialog; only Yes turns on guarantee records
                    // for every serial in the list.
                    flagGuaranty = csGartevelMessageBox.Show(prGaranty.Product_Name + " شامل " + prGaranty.Product_GuaranteeDuration + " ماه گارانتی است آیا میخواهید گارانتی نیز ثبت شود؟ ", "توجه", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes ? true : false;
                }

                // Each serial is linked to FactorRow through its navigation property, so it is
                // saved along with that detail row when the caller submits.
                var lstAddProductSerial = lstSerial.Select(s => new AccountingDataContext.ProductSerial()
                {
                    FactorDetail = FactorRow,
                    ProductSerial_ID = s.SerialID,
                    ProductSerial_ReferID = ReferID,
                    ProductSerial_Serial = s.Serial,
                    ProductSerial_ExpireDate = flagGuaranty ? factorDate.AddMonths(prGaranty.Product_GuaranteeDuration.Value) : factorDate,
                    ProductSerial_Recycle = false,
                    ProductSerial_ProductID = s.ProductID,
                    ProductSerial_DateSet = DateTime.Now,
                }).ToList();

                // Only staged here; nothing is written until the caller calls SubmitChanges on the
                // same context.
                DbCon.ProductSerials.InsertAllOnSubmit(lstAddProductSerial);
                if (flagGuaranty)
                {
                    // One guarantee per new serial, tied to the serial entity instead of an id, so
                    // the serial's key is filled in when both are inserted together.
                    var lstAddGaranty = lstAddProductSerial.Select(g => new AccountingDataContext.Guaranty()
                    {
                        Guaranty_DateSet = DateTime.Now,
                        Guaranty_StartDate = factorDate,
                        Guaranty_Description = "گارانتی هنگام خرید کالا",
                        Guaranty_Mounth = prGaranty.Product_GuaranteeDuration.Value,
                        Guaranty_Price = 0,
                        ProductSerial = g,
                        Guaranty_USID = SharedClassStatic.USID
                    }
                   ).ToList();
                    DbCon.Guaranties.InsertAllOnSubmit(lstAddGaranty);


                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }



        }

        /// <summary>
        /// Stages one FactorDetailAttribute row per chosen attribute value for the given detail
        /// row; ReferID is not read. As with serials, saving is left to the caller's SubmitChanges.
        /// </summary>
        public void SaveProductAttributeDynamic(List<csDynamicAttributeProduct> lstAttribute, int ReferID, AccountingDataContext.FactorDetail FactorRow, AccountingDataContextDataContext DbCon)
        {
            try
            {
                var lstAddDynamicAttributeProduct = lstAttribute.Select(s => new AccountingDataContext.FactorDetailAttribute()
                {
                    FactorDetail = FactorRow,
                    FactorDetailAttribute_AttributeValueID = s.AttributeVauleID,
                    FactorDetailAttribute_Recycle = false
                }).ToList();

                DbCon.FactorDetailAttributes.InsertAllOnSubmit(lstAddDynamicAttributeProduct);

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }



        }
        #endregion

        #region پیدا کردن واحد بر حسب تعداد
        private ClassFactorDetail.csSelectUnit GetDefaultUnit(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
        {
            // The candidate units come from SetUnitList for this product, picked out of the full
            // unit list passed in.
            List<ClassFactorDetail.csSelectUnit> list = SetUnitList(product, lstAllUnit);
            // A default of zero or less means no default was chosen, so the first unit is used.
            // An empty list gives null. A default that is not in the list returns null.
            if (product.Product_DefaultUnitShow <= 0)
                return list.FirstOrDefault();
            return list.FirstOrDefault(p => p.idUnit == product.Product_DefaultUnitShow);
        }
        #endregion

        #region حذف انتقال
        /// <summary>
        /// مرحله آخر حذف تغییر گردش
        /// </summary>
        /// <param name="dbCon"></param>
        /// <param name="factorPrev"></param>
        /// <param name="lstStore"></param>
        /// <param name="lstDeatail"></param>
        /// <returns></returns>
        public bool DeleteRelocation(int factorPrevID, List<csStoreProduct> lstStore, List<ClassFactorDetail> lstDeatail, AccountingDataContext.AccountingDataContextDataContext dbConNew = null)
        {
            // Returns true only when an active factor with the id was found and its reversal
            // succeeded; a missing or already recycled factor, a failed reversal or an exception
            // all give false.
            try
            {
                #region حالت جدید
                // With a context from the caller that context is used and left open for the caller
                // to dispose; otherwise a context is created from GetContaxta(1) and disposed
                // here.
                if (dbConNew != null)
                {
                    // Leaving the using block without Complete rolls back everything done in the
                    // scope, including the SubmitChanges already made inside DeleteRelocationbase.
                    using (TransactionScope transactionScope = new TransactionScope())
                    {

                        // Only factors whose recycle flag is null or false count as active, so
                        // deleting the same factor twice finds nothing the second time.
                        Factor factorPrev = dbConNew.Factors.Where(w => w.Factor_ID == factorPrevID && (w.Factor_Recycle == null || w.Factor_Recycle == false)).FirstOrDefault();
                        if (factorPrev != null)
                        {

                            bool delete = DeleteRelocationbase(dbConNew, factorPrev, lstStore, lstDeatail);
                            if (delete)
                            {
                                // This second submit saves the serial and guarantee recycling that
                                // DeleteProductSerial staged after DeleteRelocationbase's own
                                // submit.
                                dbConNew.SubmitChanges();
                                transactionScope.Complete();
                                return true;
                            }

                        }
                    }
                }
                #endregion
                #region حالت قدیم
                else
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        using (TransactionScope transactionScope = new TransactionScope())
                        {
                            Factor factorPrev = dbCon.Factors.Where(w =>w.Factor_ID == factorPrevID && (w.Factor_Recycle == null || w.Factor_Recycle == false)).FirstOrDefault();

                            if (factorPrev != null)
                            {

                                bool delete = DeleteRelocationbase(dbCon, factorPrev, lstStore, lstDeatail);
                                if (delete)
                                {
                                    dbCon.SubmitChanges();
                                    transactionScope.Complete();
                                    return true;
                                }

                            }
                        }
                    }
                }
                #endregion

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return false;
            }
            return false;
        }
        #endregion

        #region اصلاحات انتقال
        /// <summary>
        /// مرحله آخر حذف جدید تغییر گردش
        /// </summary>
        /// <param name="factorPrev"></param>
        /// <param name="factornew"></param>
        /// <param name="lstStore"></param>
        /// <param name="lstDetail"></param>
        /// <returns></returns>
        public int EditRelocation(Factor factorPrev, Factor factornew, List<csStoreProduct> lstStore, List<ClassFactorDetail> lstDetail, AccountingDataContext.AccountingDataContextDataContext dbConNew = null)
        {
            // Stays 0 unless the whole edit runs through; callers can read 0 as "nothing saved".
            int idFactor = 0;
            try
            {
                #region حالت جدید
                if (dbConNew != null)
                {
                    using (TransactionScope transactionScope = new TransactionScope())
                    {
                        // If the old factor is already marked recycled, someone else has edited or
                        // deleted it, so the user is told and 0 is returned before anything
                        // changes.
                        var user = dbConNew.Factors.Where(w => w.Factor_Recycle == true && w.Factor_ID == factorPrev.Factor_ID).FirstOrDefault();
                        if (user != null)
                        {
                            new winGartevelMessageBox("فاکتور مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                            return 0;
                        }
                        // Reloads the old factor from this context so that its recycle flag and
                        // details are tracked by the context that will submit them.
                        factorPrev = dbConNew.Factors.Where(w => w.Factor_ID == factorPrev.Factor_ID && (w.Factor_Recycle == null || w.Factor_Recycle == false)).FirstOrDefault();
                        // The old factor is reversed first and the new one saved after it, so the
                        // stock first returns to its state before the old transfer and then takes
                        // the new transfer's moves.
                        bool delete = DeleteRelocationbase(dbConNew, factorPrev, lstStore, lstDetail);
                        SaveRelocationBase(dbConNew, factornew, lstDetail);
                        if (delete)
                        {
                            dbConNew.SubmitChanges();
                        }
                        else
                        {
                            csGartevelMessageBox.Show("خطا در حذف فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        transactionScope.Complete();

                        // Read after the submit, when the new factor's generated id has been
                        // filled in.
                        idFactor = factornew.Factor_ID;

                    }
                }
                #endregion

                #region حالت قدیم
                else
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        using (TransactionScope transactionScope = new TransactionScope())
                        {
                            // Same concurrency check as in the branch that uses the caller's
                            // context, here against a context opened just for this call.
                            var user = dbCon.Factors.Where(w => w.Factor_Recycle == true && w.Factor_ID == factorPrev.Factor_ID).FirstOrDefault();
                            if (user != null)
                            {
                                new winGartevelMessageBox("فاکتور مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                                return 0;
                            }
                            factorPrev = dbCon.Factors.Where(w => w.Factor_ID == factorPrev.Factor_ID && (w.Factor_Recycle == null || w.Factor_Recycle == false)).FirstOrDefault();
                            bool delete = DeleteRelocationbase(dbCon, factorPrev, lstStore, lstDetail);
                            SaveRelocationBase(dbCon, factornew, lstDetail);
                            if (delete)
                            {
                                dbCon.SubmitChanges();
                            }
                            else
                            {
                                csGartevelMessageBox.Show("خطا در حذف فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            transactionScope.Complete();

                            idFactor = factornew.Factor_ID;

                        }
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Returns whatever idFactor held when the exception occurred, which is 0 if it
                // happened before the new id was read.
                return idFactor;
            }
            return idFactor;
        }
        #endregion

        #region حذف انتقال پایه
        /// <summary>
        /// حذف پایه حواله انبار
        /// </summary>
        /// <param name="dbCon"></param>
        /// <param name="factorPrev"></param>
        /// <param name="lstStore"></param>
        /// <param name="lstDeatail"></param>
        /// <returns></returns>
        public bool DeleteRelocationbase(AccountingDataContext.AccountingDataContextDataContext dbCon, Factor factorPrev, List<csStoreProduct> lstStore, List<ClassFactorDetail> lstDeatail)
        {
            // Precondition: factorPrev must be an entity tracked by dbCon, since its recycle
            // fields are set directly and saved by that context.
            try
            {
                // A soft delete: the factor row stays and is only flagged, with the current user
                // and time.
                factorPrev.Factor_Recycle = true;
                factorPrev.Factor_RecycleUSID = SharedClassStatic.USID;
                factorPrev.Factor_RecycleDateSet = DateTime.Now;
                // Every detail row of the factor is reversed, whatever its own recycle state.
                var details = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == factorPrev.Factor_ID).ToList();
                foreach (var Detail in details)
                {
                    #region جدا کردن ویژگی های وارد شده
                    List<csDynamicAttributeProduct> lststring = new List<csDynamicAttributeProduct>();
                    // Rebuilds the detail's attribute values as csDynamicAttributeProduct items so
                    // the stock reversal can find the stock row that carries the same attributes.
                    foreach (var itematt in Detail.FactorDetailAttributes)
                    {
                        var at = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.FactorDetailAttribute_AttributeValueID).FirstOrDefault();
                        csDynamicAttributeProduct s = new csDynamicAttributeProduct();
                        // An attribute value with no parent attribute id is passed on with
                        // AttributeID 0.
                        s.AttributeID = at.AttributeVlue_Attribute_ID ?? 0;
                        s.AttributeVauleID = itematt.FactorDetailAttribute_AttributeValueID;
                        lststring.Add(s);
                    }
                    #endregion
                    InsertEditFactor ms = new InsertEditFactor();
                    // Undoes one leg of the transfer: it calls InsertEditFactor's
                    // UpdateStoreProduct with the flag false for the detail's own store.
                    ms.UpdateStoreProduct(dbCon, false
                        , Detail.FactorDetail_ProductID,
                        Detail.FactorDetail_StoreID,
                        Detail.FactorDetail_Count,
                        SharedClassStatic.USID, DateTime.Now, lstAttribute: lststring);
                    InsertEditFactor ms1 = new InsertEditFactor();
                    // Undoes the other leg: the same call with the flag true for the final store
                    // the goods were moved to. Both legs use the same count, so a transfer of 4
                    // units is reversed by 4 in each store.
                    ms1.UpdateStoreProduct(dbCon, true
                       , Detail.FactorDetail_ProductID
                       , Detail.Factor_FinalStoreID
                       , Detail.FactorDetail_Count,
                        SharedClassStatic.USID, DateTime.Now, lstAttribute: lststring);
                }

                // Saves the factor flag and stock changes within the caller's transaction; they
                // are still rolled back if that scope is not completed.
                dbCon.SubmitChanges();
                // Serial recycling is only staged after this submit, so the caller has to call
                // SubmitChanges again to save it.
                DeleteProductSerial(factorPrev.Factor_ID, dbCon);

                return true;

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return false;
        }
        #endregion

        #region حذف سریال
        /// <summary>
        /// حذف سریال محصول
        /// </summary>
        /// <param name="FactorID"></param>
        /// <param name="dbCon"></param>
        public void DeleteProductSerial(int FactorID, AccountingDataContextDataContext dbCon)
        {
            try
            {
                // Finds serials through their detail row's factor id, so serials of every detail
                // line of the factor are included.
                List<AccountingDataContext.ProductSerial> lstProductSerials = dbCon.ProductSerials.Where(w => w.FactorDetail.FactorDetail_FactorID == FactorID).ToList();
                foreach (var item in lstProductSerials)
                {
                    // Serials are soft-deleted as well: they are flagged with time and user, not
                    // removed.
                    item.ProductSerial_Recycle = true;
                    item.ProductSerial_RecycleDateSet = DateTime.Now;
                    item.ProductSerial_RecycleUSID = SharedClassStatic.USID;
                    if (item.Guaranties != null && item.Guaranties.Any())
                    {
                        // Only the first active guarantee with no FactorDetail id is recycled for
                        // each serial; any other guarantees on that serial stay as they are.
                        var g = item.Guaranties.Where(w => w.Guaranty_FactorDetailID == null && (w.Guaranty_Recycle == false || w.Guaranty_Recycle == null)).FirstOrDefault();
                        if (g!=null)
                        {
                            g.Guaranty_Recycle = true;
                            g.Guaranty_RecycleDate = DateTime.Now;
                            g.Guaranty_RecycleUSID = SharedClassStatic.USID;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region گرفتن لیست مشتری های مجاز
        /// <summary>
        /// گرفتن کدهای مشتری های مجاز
        /// </summary>
        /// <returns></returns>
        public List<int> GetCustomerTrue()
        {
            try
            {
                // Opens its own context from GetContaxta(1) and disposes it before the list is
                // used, so the result is plain ids.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // All customers are loaded into memory first so that the prefix test runs on
                    // strings. A limit code of 12 matches customer codes 12, 120 and 1234, and
                    // these are left out; with an empty limit list every customer id is returned.
                    var query = dbCon.Customers.ToList().Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).ToList().Select(s => s.Customer_ID).ToList();
                    return query;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }


        /// <summary>
        /// گرفتن کدهای مشتری های غیر مجاز
        /// </summary>
        /// <returns></returns>
        public List<int> GetCustomerFalse()
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // The reverse of GetCustomerTrue: keeps only customers whose code starts with
                    // one of the limit codes, so an empty limit list gives an empty result.
                    var query = dbCon.Customers.ToList().Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).ToList().Select(s => s.Customer_ID).ToList();
                    return query;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        #endregion
        /// <summary>
        /// چک کردن تغییر منبع
        /// </summary>
        /// <param name="_Factor_ID"></param>
        /// <returns></returns>
        public Factor GetCheckExitID(int? _Factor_ID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Returns the active factor with this id, or null if there is none or it is
                    // recycled. The context is disposed on return, so the entity comes back
                    // detached from it.
                    return dbCon.Factors.Where(c => c.Factor_ID == _Factor_ID && (c.Factor_Recycle == null || c.Factor_Recycle == false)).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
    }
}
