/*
 * Writes product master data and the rows that hang off a product to the accounting database
 * through LINQ to SQL, and shows a message when an operation is refused. Top-level methods open
 * their own data context from GetContaxt, using index 1 for accounting data and index 6 for
 * pictures. Each method catches every exception, passes it to ClassExceptions.exeption and returns
 * 0, false or nothing instead of throwing. Product save and edit are composite. SaveProductProfile
 * and EditProductProfile queue the product and its child rows on one context, the Edit helpers
 * receive that same context and mostly only queue changes, and the caller's SubmitChanges writes
 * them; pictures follow through a separate context. Deletes either set a Recycle flag or remove
 * the row, and most successful writes are followed by a SaveLog entry written through the same
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.AsanMessageBox;
using AccountingDataContext;
using System.Transactions;
using System.Data.SqlClient;
using System.Data;
using DataBase.Class;
using System.Windows;
using SharedDLL;
using SharedDLL.Model.Bongah;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Media.Imaging;
using System.IO;

using System.Data.Linq;

namespace DataBase.SaveToDatabase
{
    /// <summary>
    /// Holds no data apart from the language helper; each call builds the data contexts it needs
    /// and disposes them before returning.
    /// </summary>
    public class InsertEditProduct

    {
        /// <summary>
        /// Supplies the text of every message box shown below; ChangLanguage is given a resource
        /// key and a default text each time.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        #region Product
        /// <summary>
        /// Inserts a new product together with its optional child lists and returns the generated
        /// Product_ID, or 0 on any exception. Null lists are skipped. For attributes, order points
        /// and combinations an empty list is skipped as well. Pictures are written only after the
        /// accounting context has been disposed, and only when an ID above 0 came back.
        /// </summary>
        public int SaveProductProfile(Product product, List<SubSaleFiProduct> Sale_Fi_Product,
            List<SubProductSerial> Product_Serial, List<ProductDiscount> Product_Discount,List<ProductAttribute> Product_Attribute,List<OrderPoint> List_Order_Point, List<Combination> lstCombination, List<BitmapImage> _lstImageB, List<ProductDescription> list_ProductDec)
        {

            int ID;
            try
            {
                // Index 1 selects the accounting context. The as-cast gives null if the factory
                // returns another type, and the first use of dbCon then throws into the catch
                // below, which returns 0.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                     // The product and its children are queued together, so one SubmitChanges
                     // writes them all. The product's key is generated by the database and is not
                     // known before that submit.
                     dbCon.Products.InsertOnSubmit(product);
                     if (Sale_Fi_Product != null) dbCon.SubSaleFiProducts.InsertAllOnSubmit(Sale_Fi_Product);
                     if (Product_Serial != null) dbCon.SubProductSerials.InsertAllOnSubmit(Product_Serial);
                     if (Product_Discount != null) dbCon.ProductDiscounts.InsertAllOnSubmit(Product_Discount);
                     if (Product_Attribute != null && Product_Attribute.Count > 0) dbCon.ProductAttributes.InsertAllOnSubmit(Product_Attribute);
                     if (List_Order_Point != null && List_Order_Point.Count > 0) dbCon.OrderPoints.InsertAllOnSubmit(List_Order_Point);
                     if (lstCombination != null && lstCombination.Count > 0) dbCon.Combinations.InsertAllOnSubmit(lstCombination);
                  
                    // After this first submit, product.Product_ID holds the database-generated
                    // key, which the loops below copy into the child rows.
                    dbCon.SubmitChanges();

                    // Attributes, combinations and order points get the product key set
                    // explicitly, and each group is written by its own further SubmitChanges. No
                    // transaction wraps these submits, so if a later one throws, the product and
                    // the rows already written stay in the database while the method returns 0.
                    if (Product_Attribute != null && Product_Attribute.Count > 0)
                    {
                        foreach (ProductAttribute item in Product_Attribute)
                        {
                            item.ProductAttribute_Product_ID = product.Product_ID;
                        }
                        dbCon.SubmitChanges();
                    }
                    if (lstCombination != null && lstCombination.Count > 0)
                    {
                        foreach (var item in lstCombination)
                        {
                            // Same re-keying as for attributes. The combination rows were inserted
                            // by the first submit and are updated here with the real product key.
                            item.Combination_ProductID = product.Product_ID;
                        }
                        dbCon.SubmitChanges();
                    }
                    if (List_Order_Point != null && List_Order_Point.Count > 0)
                    {
                        foreach (var item in List_Order_Point)
                        {
                            item.OrderPoint_ProductID  = product.Product_ID;
                        }
                        dbCon.SubmitChanges();
                    }

                    // Read while the context is still open; after disposal only this integer is
                    // used.
                    ID = product.Product_ID;


                }
                // Pictures need a real product key, so they are skipped when no positive ID was
                // obtained.
                if (ID > 0)
                {
                    // SaveProductPic catches and logs its own errors, so a failed picture does not
                    // change the ID returned to the caller.
                    if (_lstImageB != null && _lstImageB.Count > 0)
                        SaveProductPic(_lstImageB, product.Product_ID);
                }
            }
            catch (Exception exc)
            {
                // Any failure, including a null context or a failed submit, is logged and reported
                // to the caller as ID 0.
                ClassExceptions.exeption(exc, "");
                ID = 0;
            }

            return ID;
        }

        /// <summary>
        /// Overwrites a stored product with the values of the passed product and rebuilds its sale
        /// prices, serials and discounts. It also merges order points and attributes, replaces
        /// combinations and adds descriptions. Returns the product ID, or 0 when the stored product
        /// is already recycled or something throws here. All accounting work runs inside one
        /// TransactionScope, so an exception before Complete rolls back every submit made on this
        /// context, including those done inside helper methods. Pictures are handled afterwards.
        /// </summary>
        public int EditProductProfile(Product product, List<csOrderPoint> lstOrderPoint, List<SubSaleFiProduct> Sale_Fi_Product,
            List<SubProductSerial> Product_Serial, List<BitmapImage> _lstImage, List<ProductDiscount> Discount_Product
            , List<OrderPoint> Order_Point, List<ProductAttribute> Product_Attribute, List<Combination> Product_Combination, List<ProductDescription> Product_Description)
        {

            // Replaced by 0 on the recycled-product return and in the catch; otherwise it ends up
            // as the edited product's ID.
            int result = product.Product_ID;

            try
            {

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Created after the context. Submits made inside the scope join its ambient
                    // transaction, and disposing the scope without Complete rolls them back.
                    using (TransactionScope MyScope = new TransactionScope())
                    {
                        // A product that is already marked recycled counts as deleted by someone
                        // else. A message window is constructed and 0 is returned without
                        // Complete, so nothing is written.
                        Product Pro = dbCon.Products.Where(w => w.Product_Recycle == true && w.Product_ID == product.Product_ID).FirstOrDefault();
                        if (Pro != null)
                        {
                            new SharedDLL.AsanMessageBox.winAsanMessageBox("کالا مورد نظر شما قبلا توسط شخص دیگری حذف گردیده است");
                            return 0;
                        }
                        else

                        {

                            #region insert subserial
                            // delete current Product Serial
                            DeleteProductComponent(dbCon, product.Product_ID);
                            // Serials, sale prices and discounts are queued for deletion by
                            // DeleteProductComponent and removed by this submit. The caller's
                            // replacement rows are inserted further down, and the transaction can
                            // still undo the deletion.
                            dbCon.SubmitChanges();
                            #endregion

                            #region edit product
                            // The product is loaded through this context so the field copy below
                            // is tracked and saved by the final SubmitChanges. A missing row gives
                            // null; the next line then throws, and the catch turns that into 0.
                            Product EditProduct = dbCon.Products.Where(w => w.Product_ID == product.Product_ID).FirstOrDefault();
                            // The unit change is pushed into existing documents before
                            // Product_UnitFirst_ID is overwritten below, because this comparison
                            // needs the stored old value.
                            if (EditProduct.Product_UnitFirst_ID != product.Product_UnitFirst_ID)
                            {
                                // EditOperationProduct submits its own changes, but it does so
                                // inside this transaction, so a later failure still undoes them.
                                EditOperationProduct(EditProduct.Product_UnitFirst_ID, product.Product_UnitFirst_ID, product.Product_ID, dbCon);
                            }

                            // Every field in this block is copied without condition, so null or
                            // default values in the passed product overwrite the stored ones.
                            // Fields not listed here keep their stored values.
                            EditProduct.Product_Company_ID = product.Product_Company_ID;
                            EditProduct.Product_USID = product.Product_USID;
                            EditProduct.Product_GroupID = product.Product_GroupID;
                            EditProduct.Product_ModelID = product.Product_ModelID;
                            EditProduct.Product_DesignID = product.Product_DesignID;
                            EditProduct.Product_ProduceID = product.Product_ProduceID;
                            EditProduct.Product_UnitFirst_ID = product.Product_UnitFirst_ID;
                            EditProduct.Product_UnitSecond = product.Product_UnitSecond;
                            EditProduct.Product_UnitThird = product.Product_UnitThird;
                            EditProduct.Product_Size = product.Product_Size;
                            EditProduct.Product_SizeFirstID = product.Product_SizeFirstID;
                            EditProduct.Product_SizeSecondID = product.Product_SizeSecondID;
                            EditProduct.Product_SizeThirdID = product.Product_SizeThirdID;
                            EditProduct.Product_Name = product.Product_Name;
                            EditProduct.Product_RatioSecondTofirst = product.Product_RatioSecondTofirst;
                            EditProduct.Product_RatioThirdToSecond = product.Product_RatioThirdToSecond;
                            EditProduct.Product_Code = product.Product_Code;
                            EditProduct.Product_ParentCode = product.Product_ParentCode;
                            EditProduct.Product_DuesPercent = product.Product_DuesPercent;
                            EditProduct.Product_TaxPercent = product.Product_TaxPercent;
                            EditProduct.Product_PrimerySerial = product.Product_PrimerySerial;
                            EditProduct.Product_PrimeryFiSale = product.Product_PrimeryFiSale;
                            EditProduct.Product_VisitorPercent = product.Product_VisitorPercent;
                            EditProduct.Product_MinOrderPoint = product.Product_MinOrderPoint;
                            EditProduct.Product_MaxOrderPoint = product.Product_MaxOrderPoint;
                            EditProduct.Product_DefaultUnitShow = product.Product_DefaultUnitShow;
                            EditProduct.Product_GuaranteeDuration = product.Product_GuaranteeDuration;
                            EditProduct.Product_LatinName = product.Product_LatinName;
                            EditProduct.Product_ShortName = product.Product_ShortName;
                            EditProduct.Product_Type = product.Product_Type;
                            EditProduct.Product_MarkTitle = product.Product_MarkTitle;
                            EditProduct.Product_MinDegree = product.Product_MinDegree;
                            EditProduct.Product_MaxDegree = product.Product_MaxDegree;
                            EditProduct.Product_Visit = product.Product_Visit;
                            EditProduct.Product_KeepDescription = product.Product_KeepDescription;
                            EditProduct.Product_Description = product.Product_Description;
                            EditProduct.Product_DateSet = product.Product_DateSet;
                            EditProduct.Product_UseSerialAll = product.Product_UseSerialAll;
                            EditProduct.Product_MaxWeight = product.Product_MaxWeight;
                            EditProduct.Product_MinimumValue = product.Product_MinimumValue;
                            EditProduct.Product_Packing = product.Product_Packing;
                            EditProduct.Product_PackingThreeUnits = product.Product_PackingThreeUnits;
                            EditProduct.Product_PackingUnitOne = product.Product_PackingUnitOne;
                            EditProduct.Product_PackingUnitTwo = product.Product_PackingUnitTwo;
                            // The last-edit user and date come from the caller; they are not
                            // stamped here.
                            EditProduct.Product_LastUSIDEdit = product.Product_LastUSIDEdit;
                            EditProduct.Product_LastEditDate = product.Product_LastEditDate;

                            // A null list leaves that kind of row untouched. Old sale prices,
                            // serials and discounts were already deleted above, so an empty list
                            // for any of them leaves the product with none. The helpers only queue
                            // changes on dbCon, except EditOrderPoint, which also submits.
                            if (Sale_Fi_Product != null)
                                EditSaleFiProduct(EditProduct, Sale_Fi_Product, dbCon);
                            if (Product_Serial != null)
                                EditSubSerialProduct(EditProduct, Product_Serial, dbCon);
                            if (Discount_Product != null)
                                EditDiscount(EditProduct, Discount_Product, dbCon);
                            if (Order_Point != null)
                                EditOrderPoint(EditProduct, Order_Point, dbCon);
                            if (Product_Attribute != null)
                                Edit_Product_Attribute(EditProduct, Product_Attribute, dbCon);
                            // An empty combination list removes every combination of the product,
                            // because Edit_Product_Combination deletes the old rows before
                            // inserting the new ones.
                            if (Product_Combination != null)
                                Edit_Product_Combination(EditProduct, Product_Combination, dbCon);
                            // Descriptions are only added; nothing on this path removes the
                            // descriptions already stored for the product.
                            if (Product_Description != null) 
                                EditProductDescription(EditProduct, Product_Description, dbCon);


                            #endregion


                            // Writes the copied product fields and everything the helpers queued.
                            // Each helper catches and logs its own exceptions, so a failure inside
                            // one of them does not stop this submit or the Complete that follows.
                            dbCon.SubmitChanges();

                            MyScope.Complete();

                            // The ID is read back from the tracked entity, so it equals the ID the
                            // caller passed in.
                            result = EditProduct.Product_ID;
                        }

                    }

                }
                // Pictures live in the attachment database and are replaced after the transaction
                // has committed. A picture failure therefore cannot undo the product edit, and
                // EditPictureProduct logs its own errors.
                if (result > 0)
                    EditPictureProduct(result, _lstImage);
            }
            catch (Exception exc)
            {
                // Reached only by errors raised directly in this method, such as a null product
                // row or a failed final submit; the scope is then disposed without Complete.
                ClassExceptions.exeption(exc, "");
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Sets the product unit of every FactorDetails row of the product, and of its production
        /// document and production detail rows, to NextUnit, then submits. Rows whose type field is
        /// 2 are left out of both production tables. Errors are logged and swallowed, so the caller
        /// carries on as if the update had succeeded.
        /// </summary>
        private void EditOperationProduct(int? LastUnit, int? NextUnit, int ProductID, AccountingDataContextDataContext dbCon)
        {
            try
            {
                // Rows are changed regardless of the state of their parent documents. The query is
                // materialised so the tracked entities can be changed inside the loop.
                var allfactorDetail = dbCon.FactorDetails.Where(w => w.FactorDetail_ProductID == ProductID).ToList();
                foreach (var item in allfactorDetail)
                {
                    item.FactorDetail_ProductUnit = NextUnit;
                }

                // Matches the product through ProduceDocDetail_ProductOrCustomerID; rows with
                // TypeContent 2 keep their current unit.
                var listProduceDoc = dbCon.ProduceDocDetails.Where(w => w.ProduceDocDetail_ProductOrCustomerID == ProductID && w.ProduceDocDetail_TypeContent != 2).ToList();
                foreach (ProduceDocDetail item in listProduceDoc)
                {
                    item.ProduceDocDetail_ProductUnit = NextUnit;
                }

                // The same rule applies to production detail rows: the product is matched by
                // ProductOrCustomerID, and rows of type 2 are not changed.
                var listProducePlanning = dbCon.ProduceDetails.Where(w => w.ProduceDetail_ProductOrCustomerID == ProductID && w.ProduceDetail_Type != 2).ToList();
                foreach (ProduceDetail item in listProducePlanning)
                {
                    item.ProduceDetail_ProductUnit = NextUnit;
                }

                // When called from EditProductProfile this submit runs inside the caller's
                // transaction and is rolled back with it.
                dbCon.SubmitChanges();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }


        #region Edit ProductAttribute
        /// <summary>
        /// Merges the given attribute rows into the product's stored attributes. Rows found by
        /// ProductAttribute_ID get their value ID, boolean and number overwritten, and the others
        /// are inserted as new copies. Nothing is submitted here; the caller's SubmitChanges writes
        /// the changes.
        /// </summary>
        public void Edit_Product_Attribute(Product EditProduct, List<ProductAttribute> lstProductAttribute, AccountingDataContextDataContext dbCon)
        {
            try
            {
                foreach (var item in lstProductAttribute)
		        {
                    // Only items that already carry a product key are processed; an item whose
                    // ProductAttribute_Product_ID is null is ignored entirely.
                    if (item.ProductAttribute_Product_ID.HasValue)
                    {
                        ProductAttribute ProductAttribute = dbCon.ProductAttributes.Where(w => w.ProductAttribute_ID == item.ProductAttribute_ID).FirstOrDefault();
                        if (ProductAttribute != null)
                        {
                            // Only the three value fields are updated; the attribute ID and
                            // product key of the stored row stay as they are.
                            ProductAttribute.ProductAttribute_AttributeValue_ID = item.ProductAttribute_AttributeValue_ID;
                            ProductAttribute.ProductAttribute_BoolValue = item.ProductAttribute_BoolValue;
                            ProductAttribute.ProductAttribute_intValue = item.ProductAttribute_intValue;
                        }
                        else
                        {
                            // A new entity is built instead of inserting the item itself. This
                            // branch is taken for any item whose ProductAttribute_ID matches no
                            // stored row, and its attribute ID and product key are copied from the
                            // item.
                            ProductAttribute newProductAttr = new ProductAttribute();
                            newProductAttr.ProductAttribute_AttributeValue_ID = item.ProductAttribute_AttributeValue_ID;
                            newProductAttr.ProductAttribute_BoolValue = item.ProductAttribute_BoolValue;
                            newProductAttr.ProductAttribute_intValue = item.ProductAttribute_intValue;
                            newProductAttr.ProductAttribute_Product_ID = item.ProductAttribute_Product_ID;
                            newProductAttr.ProductAttribute_Attribute_ID = item.ProductAttribute_Attribute_ID;
                            dbCon.ProductAttributes.InsertOnSubmit(newProductAttr);
                        }
                    }
		        }
                
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }


        }
        #endregion
        #region Edit Product Combination
        /// <summary>
        /// Queues deletion of every stored combination of the product, then queues the given list
        /// for insert with Combination_ProductID set to the product's ID. Once the caller submits,
        /// the stored set equals the list. Nothing is submitted here.
        /// </summary>
        public void Edit_Product_Combination(Product EditProduct, List<Combination> lstProductCombination, AccountingDataContextDataContext dbCon)
        {
            try
            {
                // Materialised first, so the delete targets exactly the rows that existed before
                // the new ones are queued.
                var lstAllCombination = dbCon.Combinations.Where(w => w.Combination_ProductID == EditProduct.Product_ID).ToList();
                dbCon.Combinations.DeleteAllOnSubmit(lstAllCombination);

                foreach (var item in lstProductCombination)
                {
                    item.Combination_ProductID = EditProduct.Product_ID;
                }

                dbCon.Combinations.InsertAllOnSubmit(lstProductCombination);
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        #region insert SubSerial
        /// <summary>
        /// Attaches each given serial to the tracked product through the Product association and
        /// queues it for insert, so LINQ to SQL takes the product key from EditProduct when the
        /// caller submits. Old serials are removed separately by DeleteProductComponent.
        /// </summary>
        public void EditSubSerialProduct(Product EditProduct, List<SubProductSerial> _SubProductSerial, AccountingDataContextDataContext dbCon)
        {
            try
            {
                foreach (var item in _SubProductSerial)
                {
                    item.Product = EditProduct;
                    dbCon.SubProductSerials.InsertOnSubmit(item);
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        #region picture Product
        /// <summary>
        /// Replaces all pictures of a product in the attachment database, opened with context index
        /// 6. Existing rows are deleted and submitted first; then each non-null image is
        /// JPEG-encoded and inserted. A null or empty list therefore leaves the product with no
        /// pictures. No transaction is used, so a failure part way keeps the deletion and the
        /// pictures inserted before it.
        /// </summary>
        public void EditPictureProduct(int EditProduct_ID, List<BitmapImage> _ProductPicture)
        {
            try
            {
                using (SharedAttachmentDataBaseDataContext dbCon = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    List<ProductPicture> lstProdPic = dbCon.ProductPictures.Where(w => w.ProductPicture_Product_ID == EditProduct_ID).ToList();

                    #region delete pic
                    dbCon.ProductPictures.DeleteAllOnSubmit(lstProdPic);
                    // The deletion is committed on its own, before any insert and independently of
                    // the loop below.
                    dbCon.SubmitChanges();
                    #endregion

                    #region insert new pic
                    if (_ProductPicture != null && _ProductPicture.Count > 0)
                    {
                        foreach (var item in _ProductPicture)
                        {
                            if (item != null)
                            {
                                ProductPicture image = new ProductPicture();
                                // Each image is encoded as a single JPEG frame into memory, and
                                // the stream's bytes are stored in Product_Picture.
                                MemoryStream ms = new MemoryStream();
                                JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                                encoder.Frames.Add(BitmapFrame.Create(item));
                                encoder.Save(ms);

                                image.Product_Picture = ms.GetBuffer();
                                image.ProductPicture_Product_ID = EditProduct_ID;

                                dbCon.ProductPictures.InsertOnSubmit(image);
                                // Submitting per picture writes each image as soon as it is
                                // encoded, so earlier pictures survive if a later one fails. The
                                // submit after the loop then finds nothing left to write.
                                dbCon.SubmitChanges();
                            }
                        }

                        dbCon.SubmitChanges();
                    }


                    #endregion

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        #region ProductDescription
        /// <summary>
        /// Queues each given description for insert, attached to the tracked product. Stored
        /// descriptions are not deleted here or by DeleteProductComponent, so every call adds the
        /// passed rows next to the existing ones.
        /// </summary>
        public void EditProductDescription(Product EditProduct, List<ProductDescription> productDes, AccountingDataContextDataContext dbCon)
        {
            try
            {
                foreach (ProductDescription item in productDes)
                {
                    item.Product = EditProduct;
                    dbCon.ProductDescriptions.InsertOnSubmit(item);
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        #endregion
        #region Product Sale Fi
        /// <summary>
        /// Queues the given sale price rows for insert under the tracked product. In
        /// EditProductProfile they take the place of the rows DeleteProductComponent removed
        /// earlier on the same context.
        /// </summary>
        public void EditSaleFiProduct(Product EditProduct, List<SubSaleFiProduct> _productsalefi, AccountingDataContextDataContext dbCon)
        {
            try
            {
                foreach (var item in _productsalefi)
                {
                    item.Product = EditProduct;
                    dbCon.SubSaleFiProducts.InsertOnSubmit(item);
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion

        #region Delete Product
        /// <summary>
        /// Recycles a product after checking that nothing still refers to it and the user confirms.
        /// Each failed check shows a warning and returns true. Declining the question, an unknown
        /// product and an exception return false. Confirming sets the Recycle flag, submits, logs
        /// and returns true. A true result therefore does not by itself mean the product was
        /// recycled.
        /// </summary>
        public bool DeleteProduct(int ProducuID, string Name)
        {
            bool result = false;
            try
            {
                // The first check runs through RepositoryService before this method opens its own
                // context; any record found there blocks the delete.
                BonghahDetail bongahDetail = new RepositoryService().GetAllHavaleBongah_DeleteProduct(ProducuID);
                if (bongahDetail != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Bongah.this product was used in other module,you have to delete them first and then delete it.", "این کالا در قسمت بنگاه استفاده شده است. ابتدا حواله های مربوط به این کالا را حذف نمایید."), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return true;
                }

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Product Pro = dbCon.Products.Where(w => w.Product_ID == ProducuID).FirstOrDefault();
                    if (Pro != null)
                    {
                        // Only rows whose parent document is not recycled (the flag is false or
                        // null) count. The same rule holds for the currency order, Havale,
                        // pre-invoice and production checks that follow, so references held only
                        // by recycled documents do not block the delete.
                        bool hasFactor = dbCon.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.FactorDetail_ProductID == ProducuID).Any();
                        if (hasFactor)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.InvoiceForThePurchaseSale", "فاکتور خرید یا فروش برای این کالا ثبت گردیده است برای حذف کالا ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // Currency order details of the product in live currency orders block the
                        // delete with their own warning.
                        bool hasCurrencyOrder = dbCon.CurrencyOrderDetails.Where(w => (w.CurrencyOrder.CurrencyOrder_Recycle == false || w.CurrencyOrder.CurrencyOrder_Recycle == null) && w.CurrencyOrderDetail_ProductID == ProducuID).Any();
                        if (hasCurrencyOrder)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("CurrencyOrderSetForThisProduct,you can't delete this product.", "سفارش ارزی برای این کالا ثبت شده است و امکان حذف این کالا وجود ندارد."), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // Havale details of the product in live Havale documents also block the
                        // delete.
                        bool hasHavale = dbCon.HavaleDetails.Where(w => (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && w.HavaleDetail_ProductID == ProducuID).Any();
                        if (hasHavale)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ProductRegisteredGoods", "عملیات انبارداری برای این کالا ثبت گردیده است برای حذف کالا ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // Children are found by code: a live product whose Product_ParentCode
                        // equals this product's Product_Code blocks the delete.
                        bool hasSubProduct = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ParentCode == Pro.Product_Code).Any();
                        if (hasSubProduct)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ProductSubgroupRemoveGoodsSubgroups", "این کالا دارای زیرگروه می باشد برای حذف کالا ابتدا باید زیرگروههای آن را حذف کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // Only live pre-invoices that are not yet linked to a factor count,
                        // meaning their FactorID is 0 or null.
                        if (dbCon.PishFactorDeatails.Any(w => w.PishFactorDetail_ProductID == ProducuID && (w.PishFactor.PishFactor_Recycle == false || w.PishFactor.PishFactor_Recycle == null) && (w.PishFactor.PishFactor_FactorID == 0 || w.PishFactor.PishFactor_FactorID == null)))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.InvoicesOrderForProductRecorded", "پیش فاکتور یا سفارش برای این کالا ثبت گردیده است برای حذف کالا ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // Matches ProduceDetail_Code against the product ID for types 1 and 3
                        // under live production headers. A later check applies the same type and
                        // header test to ProduceDetail_ProductOrCustomerID.
                        if (dbCon.ProduceDetails.Any(w => w.ProduceDetail_Code == ProducuID && (w.ProduceDetail_Type == 1 || w.ProduceDetail_Type == 3) && (w.ProduceHeader.ProduceHeader_Recycle == false || w.ProduceHeader.ProduceHeader_Recycle == null)))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheProductionThisProductCanRemoved", " این کالا در قسمت تولید استفاده شده و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // Production document details of type content 1 or 3 that name the
                        // product, under live document headers, block the delete.
                        if (dbCon.ProduceDocDetails.Any(w => w.ProduceDocDetail_ProductOrCustomerID == ProducuID && (w.ProduceDocDetail_TypeContent == 1 || w.ProduceDocDetail_TypeContent == 3) && (w.ProduceDocHeader.ProduceDocHeader_Recycle == false || w.ProduceDocHeader.ProduceDocHeader_Recycle == null)))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheProductionThisProductCanRemoved", " این کالا در قسمت تولید استفاده شده و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        if (dbCon.ProduceDetails.Any(w => w.ProduceDetail_ProductOrCustomerID == ProducuID && (w.ProduceDetail_Type == 1 || w.ProduceDetail_Type == 3) && (w.ProduceHeader.ProduceHeader_Recycle == false || w.ProduceHeader.ProduceHeader_Recycle == null)))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheProductionThisProductCanRemoved", "این کالا در قسمت فرمول تولید استفاده شده و قابل حذف نمی باشد "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // Production quantity rows of type 1 or 3 that are not themselves recycled
                        // also block the delete.
                        if (dbCon.ProduceQties.Any(w => w.ProduceQty_ProductID == ProducuID && (w.ProduceQty_Type == 1 || w.ProduceQty_Type == 3) && (w.ProduceQty_Recycle == false || w.ProduceQty_Recycle == null)))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheProductionThisProductCanRemoved", " این کالا در قسمت تولید استفاده شده و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return true;
                        }

                        // The opening-document check is skipped entirely when any
                        // DefinitionBeginingDocuments row has Refer 20. Otherwise a live
                        // opening-document row that names this product blocks the delete.
                        if (!dbCon.DefinitionBeginingDocuments.Any(w => w.DefinitionBeginingDocument_Refer == 20))
                        {
                            if (dbCon.DefinitionBeginingDocuments.Any(w => w.DefinitionBeginingDocument_ProductID == ProducuID && (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheProductionThisProductCanRemoved", "این کالا در سند افتتاحیه انتخاب شده است و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                return true;
                            }
                        }

                        // The passed Name is placed between the two translated halves of the
                        // question; only a Yes answer goes on to the delete.
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا می خواهید") + " " + Name + " " + Lang.ChangLanguage("Message.Removed", "را حذف کنید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                        {
                            // The row stays in Products with Product_Recycle set to true, and
                            // Product_USID is overwritten with 1.
                            Pro.Product_Recycle = true;
                            Pro.Product_USID = 1;
                            dbCon.SubmitChanges();
                            // The log is written through the same context after the submit, with
                            // the product ID as its subject.
                            new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteGoods, ProducuID, null, null, null, null, dbCon);
                            result = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region Save Product Picture
        /// <summary>
        /// Inserts each non-null image in the list as a JPEG picture row for the given product in
        /// the attachment database, submitting once per image. Stored pictures are kept, unlike in
        /// EditPictureProduct. A null list returns at once, and a failure stops the loop while the
        /// pictures already submitted stay saved.
        /// </summary>
        public void SaveProductPic(List<BitmapImage> Image, int _Product_ID)
        {
            try
            {
                if (Image == null)
                    return;

                using (SharedAttachmentDataBaseDataContext dbCon = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    foreach (var item in Image)
                    {
                        if (item != null)
                        {
                            ProductPicture picture = new ProductPicture();
                            MemoryStream ms = new MemoryStream();
                            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                            encoder.Frames.Add(BitmapFrame.Create(item));
                            encoder.Save(ms);

                            // The JPEG bytes of the memory stream become the stored picture, keyed
                            // only by the product ID passed in.
                            picture.Product_Picture = ms.GetBuffer();
                            picture.ProductPicture_Product_ID = _Product_ID;

                            dbCon.ProductPictures.InsertOnSubmit(picture);
                            dbCon.SubmitChanges();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion


        #region Fluctuations Commodity Price
        #region save
        /// <summary>
        /// When _Id_Commodity_Price is null, inserts the passed row and returns its generated ID.
        /// Otherwise it copies unit price, both currency unit IDs and date onto the stored row with
        /// that ID and returns that ID. An unknown ID leaves FC null, the first assignment throws,
        /// and 0 is returned.
        /// </summary>
        public int SaveFluctuationsCommodityPrices(FluctuationsCommodityPrice Fluctuations_Commodity_Price, int? _Id_Commodity_Price)
        {
            // -1 is overwritten on every path, so callers receive a generated ID, the edited ID or
            // 0.
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (_Id_Commodity_Price == null)
                    {
                        // The caller's entity itself is inserted, so after the submit it holds the
                        // generated key.
                        dbCon.FluctuationsCommodityPrices.InsertOnSubmit(Fluctuations_Commodity_Price);
                        dbCon.SubmitChanges();
                        ID = Fluctuations_Commodity_Price.FluctuationsCommodityPrices_ID;
                    }
                    else
                    {
                        FluctuationsCommodityPrice FC = dbCon.FluctuationsCommodityPrices.Where(w => w.FluctuationsCommodityPrices_ID == _Id_Commodity_Price).FirstOrDefault();
                        FC.FluctuationsCommodityPrices_CuurencyUnitPrice = Fluctuations_Commodity_Price.FluctuationsCommodityPrices_CuurencyUnitPrice;
                        FC.FluctuationsCommodityPrices_CuurencyUnitID1 = Fluctuations_Commodity_Price.FluctuationsCommodityPrices_CuurencyUnitID1;
                        FC.FluctuationsCommodityPrices_CurrencyUnitIID2 = Fluctuations_Commodity_Price.FluctuationsCommodityPrices_CurrencyUnitIID2;
                        FC.FluctuationsCommodityPrices_Date = Fluctuations_Commodity_Price.FluctuationsCommodityPrices_Date;
                        dbCon.SubmitChanges();
                        ID = FC.FluctuationsCommodityPrices_ID;
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                ID = 0; ;
            }
            return ID;
        }
        #endregion

        #region delete
        /// <summary>
        /// حذف اطلاعات نوسانات قیمت کالا
        /// </summary>
        /// <param name="Id_Commodity_Price"></param>
        /// <returns></returns>
        public int DeleteFluctuationsCommodityPrices(int? Id_Commodity_Price)
        {
            // Deletes the row outright and logs it, returning the deleted ID. Returns 0 when no
            // row matches or an error occurs.
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    FluctuationsCommodityPrice FC = dbCon.FluctuationsCommodityPrices.Where(c => c.FluctuationsCommodityPrices_ID == Id_Commodity_Price).FirstOrDefault();
                    if (FC != null)
                    {
                        dbCon.FluctuationsCommodityPrices.DeleteOnSubmit(FC);
                        dbCon.SubmitChanges();
                        // FC's ID is still readable after the delete has been submitted, so the
                        // log refers to the removed row's key.
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteFluctuations, FC.FluctuationsCommodityPrices_ID, null, null, null, null, dbCon);
                        ID = FC.FluctuationsCommodityPrices_ID;
                    }
                    else
                    {
                        ID = 0;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                ID = 0;
            }
            return ID;
        }
        #endregion

        /// <summary>
        /// Queues deletion of every serial, sale price and discount row of the product on the
        /// caller's context without submitting. The caller must call SubmitChanges, as
        /// EditProductProfile does right after calling this.
        /// </summary>
        public bool DeleteProductComponent(AccountingDataContextDataContext dbCon, int ProductID)
        {
            bool DeleteComponent = false;
            try
            {
                // Each list is loaded first and passed to DeleteAllOnSubmit only when it is
                // non-empty; an empty list queues nothing.
                List<SubProductSerial> list_Serial = dbCon.SubProductSerials.Where(w => w.SubProductSerial_ProductID == ProductID).ToList();
                if (list_Serial.Count > 0)
                {
                    dbCon.SubProductSerials.DeleteAllOnSubmit(list_Serial);
                }
                List<SubSaleFiProduct> list_SaleFi = dbCon.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == ProductID).ToList();
                if (list_SaleFi.Count > 0)
                {
                    dbCon.SubSaleFiProducts.DeleteAllOnSubmit(list_SaleFi);
                }
                List<ProductDiscount>list_Discount = dbCon.ProductDiscounts.Where(w => w.ProductDiscount_ProductID == ProductID).ToList();
                if (list_Discount.Count > 0)
                {
                    dbCon.ProductDiscounts.DeleteAllOnSubmit(list_Discount);
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

            return DeleteComponent;
        }

        #region Save Product Group
        /// <summary>
        /// ذخیره گروه کالا
        /// </summary>
        /// <param name="Group"></param>
        /// <param name="Desc"></param>
        /// <returns></returns>
        public int SaveProductGroup(string Group, string Desc)
        {
            // Returns the new group ID. Returns 0 after an error message when a live group already
            // has the same name, and 0 on any exception.
            int GroupID = 0;

            try
            {

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated
                    // Recycled groups are excluded from the duplicate test, so the name of a
                    // deleted group can be used again.
                    List<ProductGroup> lst = dbCon.ProductGroups.Where(w => w.ProductGroup_Group == Group &&
                        (w.ProductGroup_Recycle == false || w.ProductGroup_Recycle == null)).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.DuplicateProductGroup", "گروه کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return GroupID;
                    }
                    #endregion

                    ProductGroup pg = new ProductGroup();
                    pg.ProductGroup_Group = Group;
                    pg.ProductGroup_Description = Desc;
                    dbCon.ProductGroups.InsertOnSubmit(pg);
                    dbCon.SubmitChanges();
                    // Logged after the submit so the generated group ID is available for the
                    // entry.
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddGoodsGroup, pg.ProductGroup_ID, null, null, null, null, dbCon);
                    GroupID = pg.ProductGroup_ID;

                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                GroupID = 0;
            }

            return GroupID;
        }
        #endregion

        #region Save Product Design
        /// <summary>
        /// ذخیره طرح کالا
        /// </summary>
        /// <param name="design"></param>
        /// <param name="Desc"></param>
        /// <returns></returns>
        public int SaveProductDesign(string design, string Desc)
        {
            // Follows the same flow as SaveProductGroup for designs. The duplicate test covers
            // every design title and has no recycle filter; DeleteProductDesign removes rows
            // outright, so a deleted title can be used again.
            int DesignID = 0;

            try
            {

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated
                    // Any existing design with exactly this title blocks the insert and 0 is
                    // returned.
                    List<ProductDesign> lst = dbCon.ProductDesigns.Where(w => w.ProductDesign_Title == design).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.DuplicateProductDesign", "طرح کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return DesignID;
                    }
                    #endregion

                    ProductDesign pd = new ProductDesign();
                    pd.ProductDesign_Title = design;
                    pd.ProductDesign_Description = Desc;
                    dbCon.ProductDesigns.InsertOnSubmit(pd);
                    dbCon.SubmitChanges();
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddGoodsGroup, pd.ProductDesign_ID, null, null, null, null, dbCon);
                    DesignID = pd.ProductDesign_ID;

                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                DesignID = 0;
            }

            return DesignID;
        }
        #endregion

        #region Save Product Model
        /// <summary>
        /// ذخیره مدل کالا
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Desc"></param>
        /// <returns></returns>
        public int SaveProductModel(string model, string Desc)
        {
            // Follows the same flow for models: any stored row with the same title blocks the
            // insert with an error message and returns 0; otherwise the new model ID is returned.
            int ModelID = 0;

            try
            {

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated
                    List<ProductModel> lst = dbCon.ProductModels.Where(w => w.ProductModel_Title == model).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.DuplicateProductModel", "گروه کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return ModelID;
                    }
                    #endregion

                    ProductModel pm = new ProductModel();
                    pm.ProductModel_Title = model;
                    pm.ProductModel_Description = Desc;
                    dbCon.ProductModels.InsertOnSubmit(pm);
                    dbCon.SubmitChanges();
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddGoodsGroup, pm.ProductModel_ID, null, null, null, null, dbCon);
                    ModelID = pm.ProductModel_ID;

                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                ModelID = 0;
            }

            return ModelID;
        }
        #endregion

        #region Save Product Produce
        /// <summary>
        /// ذخیره تولید کالا
        /// </summary>
        /// <param name="produce"></param>
        /// <param name="Desc"></param>
        /// <returns></returns>
        public int SaveProductProduce(string produce, string Desc)
        {
            // Follows the same flow for produce entries: a title that already exists returns 0
            // after an error message, and a new title returns the generated ID.
            int ProduceID = 0;

            try
            {

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated
                    List<ProductProduce> lst = dbCon.ProductProduces.Where(w => w.ProductProduce_Title == produce).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.DuplicateProductMProduce", "گروه کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return ProduceID;
                    }
                    #endregion

                    ProductProduce pp = new ProductProduce();
                    pp.ProductProduce_Title = produce;
                    pp.ProductProduce_Description = Desc;
                    dbCon.ProductProduces.InsertOnSubmit(pp);
                    dbCon.SubmitChanges();
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddGoodsGroup, pp.ProductProduce_ID, null, null, null, null, dbCon);
                    ProduceID = pp.ProductProduce_ID;
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                ProduceID = 0;
            }

            return ProduceID;
        }
        #endregion
        #region Product Sale Fi
        /// <summary>
        /// Deletes one sale price row by its ID in a context of its own. A missing ID does nothing,
        /// errors are only logged, and the caller gets no result either way.
        /// </summary>
        public void DeleteFiSale(int FiID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    SubSaleFiProduct Delete = dbCon.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_ID == FiID).FirstOrDefault();
                    if (Delete != null)
                    {
                        dbCon.SubSaleFiProducts.DeleteOnSubmit(Delete);
                        dbCon.SubmitChanges();

                    }
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        #region Delete subSerial

        /// <summary>
        /// Deletes one serial row by its ID in the same way: no result is returned, a missing ID
        /// does nothing, and errors are only logged.
        /// </summary>
        public void DeleteSubSerial(int serialID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    SubProductSerial delete = dbCon.SubProductSerials.Where(w => w.SubProductSerial_ID == serialID).FirstOrDefault();
                    if (delete != null)
                    {
                        dbCon.SubProductSerials.DeleteOnSubmit(delete);
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion

        #region Save Discount
        /// <summary>
        /// Creates one discount row for _product with the given unit, sale count, percent or
        /// amount, type, extra-unit fields and optional amount range. Submits it and returns the
        /// generated ID, or 0 on error. The row is linked to the product through the Product
        /// association.
        /// </summary>
        public int SaveDiscount(Product _product, int? UnitId, float Countsale,
           double? Percent, decimal? Amount, int Type, int? UnitIDAshantyun, float? CountAshantyun, int? ProductAshantyun, decimal? fromAmount = null, decimal? toAmount = null)
        {
            int _ID = 0;

            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ProductDiscount discount = new ProductDiscount()
                    {
                        Product = _product,
                        ProductDiscount_UnitID = UnitId,
                        ProductDiscount_CountSale = Countsale,
                        ProductDiscount_Percent = Percent,
                        ProductDiscount_Amount = Amount,
                        ProductDiscount_Type = Type,
                        ProductDiscount_UnitIDAshantyun = UnitIDAshantyun,
                        ProductDiscount_CountAshantyun = CountAshantyun,
                        ProductDiscount_ProductIDAshantyun = ProductAshantyun,
                        ProductDiscount_FromAmount = fromAmount,
                        ProductDiscount_ToAmount = toAmount
                    };

                    dbCon.ProductDiscounts.InsertOnSubmit(discount);
                    dbCon.SubmitChanges();
                    _ID = discount.ProductDiscount_ID;

                    // The log uses the generated discount ID, so it has to come after
                    // SubmitChanges.
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddDiscount, _ID, null, null, null, null, dbCon);

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                _ID = 0;
            }

            return _ID;
        }
        /// <summary>
        /// Queues the given discounts for insert under the tracked product. In EditProductProfile
        /// the old discounts were already queued for deletion by DeleteProductComponent and
        /// submitted.
        /// </summary>
        public void EditDiscount(Product EditProduct,
          List<ProductDiscount> _ProductDiscount, AccountingDataContextDataContext dbCon)
        {
            try
            {
                foreach (var item in _ProductDiscount)
                {
                    item.Product = EditProduct;
                    dbCon.ProductDiscounts.InsertOnSubmit(item);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }



        #endregion

        #region Delete Unit
        /// <summary>
        /// Recycles a unit unless a live product uses it as the default display unit or as its
        /// first, second or third unit; in that case an error is shown and false returned. On
        /// success it stamps the recycle date and SharedClassStatic.USID, logs and returns true. An
        /// unknown ID returns false without a message.
        /// </summary>
        public bool DeleteProductUnit(int unitID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    bool checkUnit = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) &&
                        (w.Product_DefaultUnitShow == unitID || w.Product_UnitFirst_ID == unitID || w.Product_UnitSecond == unitID || w.Product_UnitThird == unitID)).Any();

                    if (checkUnit)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.UnitsHaveAlreadyBeenUsedRemoved", "واحد کالا قبلا استفاده شده است و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return result;
                    }

                    Unit unit = dbCon.Units.Where(w => w.Unit_ID == unitID).FirstOrDefault();
                    if (unit != null)
                    {
                        unit.Unit_Recycle = true;
                        unit.Unit_RecycleDateSet = DateTime.Now;
                        unit.Unit_RecycleUSID = SharedClassStatic.USID;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteUnitGoods, unitID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region Save Product Unit
        /// <summary>
        /// ذخیره واحد کالا
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int SaveProductUnit(string Name)
        {
            // Returns the new unit ID. Returns 0 when a live unit already has this name or on
            // error; recycled units with the same name do not block.
            int UnitID = 0;

            try
            {

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated
                    List<Unit> lst = dbCon.Units.Where(w => w.Unit_Unit == Name && (w.Unit_Recycle == false || w.Unit_Recycle == null)).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.RepetitiveUnits", "واحد کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    #endregion

                    Unit u = new Unit();
                    u.Unit_Unit = Name;
                    dbCon.Units.InsertOnSubmit(u);
                    dbCon.SubmitChanges();
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddUnitGoods, u.Unit_ID, null, null, null, null, dbCon);
                    UnitID = u.Unit_ID;

                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                UnitID = 0;
            }

            return UnitID;
        }
        #endregion
        /// <summary>
        /// Updates or inserts order points. An item with OrderPoint_ID above 0 overwrites max, min,
        /// product and store of the stored row and is skipped without notice if no row is found;
        /// any other item is inserted as a new copy. Order points not in the list are left alone.
        /// This helper submits at the end, which inside EditProductProfile is an intermediate
        /// submit within the transaction.
        /// </summary>
        private void EditOrderPoint(Product EditProduct, List<OrderPoint> _OrderPoint, AccountingDataContextDataContext dbCon)
        {
            try
            {
                foreach (OrderPoint item in _OrderPoint)
                {
                    if (item.OrderPoint_ID > 0)
                    {
                        OrderPoint op = dbCon.OrderPoints.Where(w => w.OrderPoint_ID == item.OrderPoint_ID).FirstOrDefault();
                        if(op != null)
                        {
                            op.OrderPoint_MaxPoint = item.OrderPoint_MaxPoint;
                            op.OrderPoint_MinPoint = item.OrderPoint_MinPoint;
                            // The product key is copied from the item itself, so each item must
                            // already carry the product's ID.
                            op.OrderPoint_ProductID = item.OrderPoint_ProductID;
                            op.OrderPoint_StoreID = item.OrderPoint_StoreID;
                        }
                    }
                    else
                    {
                        OrderPoint new_op = new OrderPoint();
                        new_op.OrderPoint_MaxPoint = item.OrderPoint_MaxPoint;
                        new_op.OrderPoint_MinPoint = item.OrderPoint_MinPoint;
                        new_op.OrderPoint_ProductID = item.OrderPoint_ProductID;
                        new_op.OrderPoint_StoreID = item.OrderPoint_StoreID;
                        dbCon.OrderPoints.InsertOnSubmit(new_op);
                    }
                }
                dbCon.SubmitChanges();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        #region Save Sub FiSale Title
        /// <summary>
        /// Inserts one sale price row with title, price and fee order number for the given product
        /// and submits at once. Nothing is returned and errors are only logged.
        /// </summary>
        public void SaveSubFiSale(string Title, decimal? Fi, int idproduct, int? _NumberOrder)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    SubSaleFiProduct newfi = new SubSaleFiProduct();
                    newfi.SubSaleFiProduct_Product_ID = idproduct;
                    newfi.SubSaleFiProduct_Title = Title;
                    newfi.SubSaleFiProduct_SaleFi = Fi;
                    newfi.SubSaleFiProduct_FeeOrderNumber = _NumberOrder;
                    dbCon.SubSaleFiProducts.InsertOnSubmit(newfi);
                    dbCon.SubmitChanges();

                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion


        #region DeleteProducGroup
        /// <summary>
        /// Refuses with an error when any live product uses the group. Otherwise it recycles the
        /// group with date and user stamps, logs and returns true. false covers refusal, an unknown
        /// ID and errors.
        /// </summary>
        public bool DeleteProductGroup(int GroupID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region check group
                    List<Product> lst = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_GroupID == GroupID).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ProductGroupHasAlreadyUsedRemoved", "گروه کالا قبلا استفاده شده است و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return result;
                    }
                    #endregion

                    ProductGroup pg = dbCon.ProductGroups.Where(w => w.ProductGroup_ID == GroupID).FirstOrDefault();
                    if (pg != null)
                    {
                        pg.ProductGroup_Recycle = true;
                        pg.ProductGroup_RecycleDateSet = DateTime.Now;
                        pg.ProductGroup_RecycleUSID = SharedClassStatic.USID;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteGoodsGroup, GroupID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region DeleteProductDesign
        /// <summary>
        /// Runs the same usage check as DeleteProductGroup, on Product_DesignID, but removes the
        /// design row outright instead of flagging it.
        /// </summary>
        public bool DeleteProductDesign(int DesignID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region check group
                    List<Product> lst = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_DesignID == DesignID).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ProductDesignHasAlreadyUsedRemoved", "گروه کالا قبلا استفاده شده است و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return result;
                    }
                    #endregion

                    ProductDesign pd = dbCon.ProductDesigns.Where(w => w.ProductDesign_ID == DesignID).FirstOrDefault();
                    if (pd != null)
                    {
                        dbCon.ProductDesigns.DeleteOnSubmit(pd);
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteGoodsGroup, DesignID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region DeleteProductModel
        /// <summary>
        /// Runs the usage check on Product_ModelID; a model not used by any live product is deleted
        /// outright and logged.
        /// </summary>
        public bool DeleteProductModel(int ModelID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region check group
                    List<Product> lst = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ModelID == ModelID).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ProductModelHasAlreadyUsedRemoved", "گروه کالا قبلا استفاده شده است و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return result;
                    }
                    #endregion

                    ProductModel pm = dbCon.ProductModels.Where(w => w.ProductModel_ID == ModelID).FirstOrDefault();
                    if (pm != null)
                    {
                        dbCon.ProductModels.DeleteOnSubmit(pm);
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteGoodsGroup, ModelID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region DeleteProductProduce
        /// <summary>
        /// Runs the usage check on Product_ProduceID; an unused produce entry is deleted outright
        /// and logged.
        /// </summary>
        public bool DeleteProductProduce(int ProduceID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region check group
                    List<Product> lst = dbCon.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ProduceID == ProduceID).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ProductProduceHasAlreadyUsedRemoved", "گروه کالا قبلا استفاده شده است و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return result;
                    }
                    #endregion

                    ProductProduce pp = dbCon.ProductProduces.Where(w => w.ProductProduce_ID == ProduceID).FirstOrDefault();
                    if (pp != null)
                    {
                        dbCon.ProductProduces.DeleteOnSubmit(pp);
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteGoodsGroup, ProduceID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region EditProductGroup
        /// <summary>
        /// Renames a group and replaces its description. The duplicate test matches every group
        /// with the new name, recycled groups and GroupID itself included. Submitting the group's
        /// current name is therefore refused with a warning and returns false.
        /// </summary>
        public bool EditProductGroup(int GroupID, string Group, string Desc)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated

                    List<ProductGroup> lst = dbCon.ProductGroups.Where(w => w.ProductGroup_Group == Group).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ThereIsGroupProducts", "گروه کالا وجود دارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return result;
                    }
                    #endregion
                    ProductGroup pg = dbCon.ProductGroups.Where(w => w.ProductGroup_ID == GroupID).FirstOrDefault();
                    if (pg != null)
                    {
                        pg.ProductGroup_Group = Group;
                        pg.ProductGroup_Description = Desc;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.EditGoodsGroup, pg.ProductGroup_ID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region EditProductDesign
        /// <summary>
        /// Renames a design and replaces its description. The duplicate test covers every design,
        /// this one included, so any existing title, including the current one, is refused.
        /// </summary>
        public bool EditProductDesign(int DesignID, string Design, string Desc)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated

                    List<ProductDesign> lst = dbCon.ProductDesigns.Where(w => w.ProductDesign_Title == Design).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ThereIsDesignProducts", "گروه کالا وجود دارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return result;
                    }
                    #endregion
                    ProductDesign pd = dbCon.ProductDesigns.Where(w => w.ProductDesign_ID == DesignID).FirstOrDefault();
                    if (pd != null)
                    {
                        pd.ProductDesign_Title = Design;
                        pd.ProductDesign_Description = Desc;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.EditGoodsGroup, pd.ProductDesign_ID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region EditProductModel
        /// <summary>
        /// Renames a model with the same duplicate rule: any model already holding the new title,
        /// this one included, blocks the edit and false is returned.
        /// </summary>
        public bool EditProductModel(int ModelID, string Model, string Desc)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated

                    List<ProductModel> lst = dbCon.ProductModels.Where(w => w.ProductModel_Title == Model).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ThereIsModelProducts", "گروه کالا وجود دارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return result;
                    }
                    #endregion
                    ProductModel pm = dbCon.ProductModels.Where(w => w.ProductModel_ID == ModelID).FirstOrDefault();
                    if (pm != null)
                    {
                        pm.ProductModel_Title = Model;
                        pm.ProductModel_Description = Desc;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.EditGoodsGroup, pm.ProductModel_ID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region EditProductProduce
        /// <summary>
        /// Renames a produce entry with the same duplicate rule; a title already stored anywhere,
        /// including on this row, returns false after a warning.
        /// </summary>
        public bool EditProductProduce(int ProduceID, string Produce, string Desc)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated

                    List<ProductProduce> lst = dbCon.ProductProduces.Where(w => w.ProductProduce_Title == Produce).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ThereIProduceProducts", "گروه کالا وجود دارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return result;
                    }
                    #endregion
                    ProductProduce pp = dbCon.ProductProduces.Where(w => w.ProductProduce_ID == ProduceID).FirstOrDefault();
                    if (pp != null)
                    {
                        pp.ProductProduce_Title = Produce;
                        pp.ProductProduce_Description = Desc;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.EditGoodsGroup, pp.ProductProduce_ID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region EditProductUnit
        /// <summary>
        /// Renames a unit. Here the duplicate test excludes the unit's own ID, so keeping the same
        /// name succeeds, while a clash with any other unit, recycled ones included, is refused.
        /// </summary>
        public bool EditProductUnit(int UnitID, string Unit)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    #region Check_duplicated

                    List<Unit> lst = dbCon.Units.Where(w => w.Unit_Unit == Unit && w.Unit_ID != UnitID).ToList();

                    if (lst.Count > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ThereAreUnits", "واحد کالا وجود دارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return result;
                    }
                    #endregion
                    Unit group = dbCon.Units.Where(w => w.Unit_ID == UnitID).FirstOrDefault();
                    if (group != null)
                    {
                        group.Unit_Unit = Unit;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.EditUnitGoods, UnitID, null, null, null, null, dbCon);
                        result = true;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region DeleteDiscount
        /// <summary>
        /// Deletes one discount outright, logs it and returns true; an unknown ID or an error
        /// returns false.
        /// </summary>
        public bool DeleteDiscount(int discountID)
        {
            bool result = false;

            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ProductDiscount delete = dbCon.ProductDiscounts.Where(w => w.ProductDiscount_ID == discountID).FirstOrDefault();
                    if (delete != null)
                    {
                        dbCon.ProductDiscounts.DeleteOnSubmit(delete);
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.DeleteDiscount, discountID, null, null, null, null, dbCon);
                        result = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion
        #region saveFeeSaleTitle
        /// <summary>
        /// Adds a sale price row with the given title and price 0. It adds the row for one product
        /// when checkall is false, and for every live product otherwise. A null checkall is not
        /// equal to false, so it takes the all-products branch. Both branches return productID, and
        /// errors return 0.
        /// </summary>
        public int saveFeeSaleTitle(int productID, string title, bool? checkall)
        {
            int ID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<SubSaleFiProduct> lstSubSale = new List<SubSaleFiProduct>();
                    if (checkall == false)
                    {
                        SubSaleFiProduct newFeeSale = new SubSaleFiProduct();
                        newFeeSale.SubSaleFiProduct_SaleFi = 0;
                        newFeeSale.SubSaleFiProduct_Title = title;
                        newFeeSale.SubSaleFiProduct_Product_ID = productID;
                        dbCon.SubSaleFiProducts.InsertOnSubmit(newFeeSale);
                        dbCon.SubmitChanges();
                        ID = productID;
                    }
                    else
                    {
                        // The new rows are collected in a list and written by one SubmitChanges,
                        // which runs as one database transaction, so either all products get the
                        // title or none do.
                        foreach (var item in dbCon.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null))
                        {
                            SubSaleFiProduct newFeeSale = new SubSaleFiProduct();
                            newFeeSale.SubSaleFiProduct_SaleFi = 0;
                            newFeeSale.SubSaleFiProduct_Title = title;
                            newFeeSale.SubSaleFiProduct_Product_ID = item.Product_ID;
                            lstSubSale.Add(newFeeSale);
                        }
                        dbCon.SubSaleFiProducts.InsertAllOnSubmit(lstSubSale);
                        dbCon.SubmitChanges();
                        ID = productID;
                    }

                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

            return ID;

        }
        #endregion
        #region save fee sale price in product tab

        /// <summary>
        /// Replaces every sale price row of a product with the given list inside one transaction.
        /// Rows with TitleID above 0 are inserted. The first row with TitleID 0 is not stored as a
        /// row; its price, with null read as 0, goes into Product_PrimeryFiSale instead. Returns
        /// productID on success and 0 otherwise.
        /// </summary>
        public int saveFeeSalePrice(int productID, List<SubSaleFiProduct> lstDetailFeeSale)
        {
            int ID = 0;

            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    using (TransactionScope MyScope = new TransactionScope())
                    {
                        // DeleteFeeSalePriceBase submits its delete at once but inside this scope,
                        // so a later failure undoes it. If it returns false, everything else is
                        // skipped and 0 is returned.
                        bool DeleteFirst = DeleteFeeSalePriceBase(productID, dbCon);

                        if (DeleteFirst)
                        {
                            // Example: rows with TitleID 0 and price 150, plus rows with TitleID 3
                            // and 5, insert two rows for titles 3 and 5 and set
                            // Product_PrimeryFiSale to 150.
                            dbCon.SubSaleFiProducts.InsertAllOnSubmit(lstDetailFeeSale.Where(w => w.SubSaleFiProduct_TitleID > 0));
                            if (lstDetailFeeSale.Where(w => w.SubSaleFiProduct_TitleID == 0).FirstOrDefault() != null)
                            {
                                // A missing product leaves P null and the assignment throws. The
                                // catch logs it, Complete is not reached, and the earlier delete
                                // is rolled back.
                                Product P = dbCon.Products.Where(w => w.Product_ID == productID).FirstOrDefault();

                                decimal? fi = lstDetailFeeSale.Where(w => w.SubSaleFiProduct_TitleID == 0).FirstOrDefault().SubSaleFiProduct_SaleFi;

                                P.Product_PrimeryFiSale = fi ?? 0;

                            }
                            dbCon.SubmitChanges();

                            MyScope.Complete();
                            ID = productID;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }


            return ID;

        }

        /// <summary>
        /// Deletes every sale price row of the product on the caller's context and submits at once.
        /// Returns true only if that submit succeeded; a product with no rows also returns true.
        /// </summary>
        public bool DeleteFeeSalePriceBase(int productID, AccountingDataContextDataContext dbCon)
        {
            bool result = false;
            try
            {
                var deleteFeeSale = dbCon.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == productID);

                dbCon.SubSaleFiProducts.DeleteAllOnSubmit(deleteFeeSale);
                dbCon.SubmitChanges();

                result = true;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

            return result;
        }
        #endregion
        #region Delete fee sale price in product tab
        /// <summary>
        /// Deletes the first sale price row of the product with the given title. Returns true after
        /// the submit and false when anything throws.
        /// </summary>
        public bool DeleteFeeSalePrice(int productID, string title)
        {
            bool result = false;

            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    SubSaleFiProduct deleteFeeSale = dbCon.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == productID && w.SubSaleFiProduct_Title == title).FirstOrDefault();

                    dbCon.SubSaleFiProducts.DeleteOnSubmit(deleteFeeSale);
                    dbCon.SubmitChanges();

                    result = true;

                }
            }

            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

            return result;
        }
        #endregion


        #region Delete Fee Sale Title
        /// <summary>
        /// Flips TitlePriceList_IsActiv instead of removing the row: true becomes false, and false
        /// or null becomes true. An unknown ID throws on the null row and returns false.
        /// </summary>
        public bool DeleteTitleFeeSale(int titleID)
        {
            bool result = false;

            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    TitlePriceList deleteTitle = dbCon.TitlePriceLists.Where(w => w.ID == titleID).FirstOrDefault();

                    if (deleteTitle.TitlePriceList_IsActiv == true)
                        deleteTitle.TitlePriceList_IsActiv = false;
                    else
                        deleteTitle.TitlePriceList_IsActiv = true;

                    dbCon.SubmitChanges();

                    result = true;

                }
            }

            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

            return result;
        }
        #endregion


        #region TitleFeeSaleGroup
        /// <summary>
        /// Inserts a price-list title when _titlegroupid is null and updates it otherwise,
        /// returning its ID. The code must be unique among active titles other than the one being
        /// edited; a clash returns -1 before anything is written. 0 signals an error, such as an
        /// unknown ID on update.
        /// </summary>
        public int SaveTitleFeeSaleGroup(TitlePriceList Title_group, int? _titlegroupid)
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Inactive titles are left out, so their codes can be reused. For example,
                    // active codes {1, 2} and a new code 2 return -1.
                    List<int?> lst_Tg = dbCon.TitlePriceLists.Where(w => w.TitlePriceList_IsActiv == true && w.ID != _titlegroupid).Select(s => s.TitlePriceList_Code).ToList();
                    foreach (var item in lst_Tg)
                    {
                        // This is lifted int? equality, so a null code in the new title matches an
                        // active title whose code is also null and is refused as well.
                        if (item == Title_group.TitlePriceList_Code)
                        {
                            return ID = -1;
                        }
                    }
                    if (_titlegroupid == null)
                    {
                        dbCon.TitlePriceLists.InsertOnSubmit(Title_group);
                        dbCon.SubmitChanges();
                        ID = Title_group.ID;
                    }
                    else
                    {
                        // Only title and code are copied on update. An unknown ID leaves S null
                        // and the next line throws.
                        TitlePriceList S = dbCon.TitlePriceLists.Where(w => w.ID == _titlegroupid).FirstOrDefault();
                        S.TitlePriceList_Title = Title_group.TitlePriceList_Title;
                        S.TitlePriceList_Code = Title_group.TitlePriceList_Code;
                        dbCon.SubmitChanges();
                        ID = S.ID;
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                ID = 0;
            }

            return ID;
        }


        #endregion
        #region savedictionary
        /// <summary>
        /// Inserts the given text entry, logs it with the AddDescription type and returns its
        /// generated ID, or 0 on error.
        /// </summary>
        public int SaveDictionaryText(DictioneryText _dictionary)
        {
            int ID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    dbCon.DictioneryTexts.InsertOnSubmit(_dictionary);
                    dbCon.SubmitChanges();
                    ID = _dictionary.Dictionery_ID;
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddDescription, ID, null, null, null, null, dbCon);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                ID = 0;
            }

            return ID;

        }

        #endregion


        #region delete dictionary text

        /// <summary>
        /// Deletes the entry whose ID is _id outright and returns true after the submit, or false
        /// on any exception. The lookup uses _id only.
        /// </summary>
        public bool DeleteDictionaryText(DictioneryText _dictionary, int _id)
        {
            bool result = false;

            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    DictioneryText deleteDictionary = dbCon.DictioneryTexts.Where(w => w.Dictionery_ID == _id).FirstOrDefault();

                    dbCon.DictioneryTexts.DeleteOnSubmit(deleteDictionary);
                    dbCon.SubmitChanges();
                    result = true;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region Dictionary
        /// <summary>
        /// ویرایش تاریخ توضیحات
        /// </summary>
        /// <param name="dictionaryId"></param>
        public void EditDateDictionaryText(int dictionaryId)
        {
            // Stamps Dictionery_ModifiedDatetime of the entry with the current local time. An
            // unknown ID throws on the null entry, and the error is only logged.
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    DictioneryText dic = dbCon.DictioneryTexts.Where(w => w.Dictionery_ID == dictionaryId).FirstOrDefault();
                    dic.Dictionery_ModifiedDatetime = DateTime.Now;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion

        #region Save Attribute
        /// <summary>
        /// Inserts a new attribute and gives it the lowest free display slot from 1 to 4, based on
        /// the orders held by live dynamic attributes. The incoming order value is kept only when
        /// the current maximum is outside 1 to 3. Returns the new ID, or 0 on error.
        /// </summary>
        public int SaveAttribute(AccountingDataContext.Attribute _Attribute)
        {
            int result = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var lstAllAttribute = dbCon.Attributes.Where(w => (w.Attribute_Recycle == null || w.Attribute_Recycle == false) && w.Attribute_isDynamic == true).ToList();
                    // Max over nullable orders is null when the list is empty or every order is
                    // null, and that case gives order 1.
                    var maxOrderAttribute = lstAllAttribute.Max(w => w.Attribute_StoreProductAttributeOrder);
                    if (maxOrderAttribute == null)
                        _Attribute.Attribute_StoreProductAttributeOrder = 1;
                    else if (maxOrderAttribute == 1)
                    {
                        // With a maximum of 1, slot 1 is the only one taken, so the new attribute
                        // gets 2.
                        _Attribute.Attribute_StoreProductAttributeOrder = maxOrderAttribute + 1;
                    }
                    else if (maxOrderAttribute == 2)
                    {
                        // With a maximum of 2: if slot 1 is free the new attribute takes it; if
                        // orders {1, 2} are both taken it gets 3.
                        bool CheckOrderAtt1 = lstAllAttribute.Any(w => w.Attribute_StoreProductAttributeOrder == 1);
                        if (CheckOrderAtt1 == false)
                        {
                            _Attribute.Attribute_StoreProductAttributeOrder = 1;
                        }
                        else
                        {
                            _Attribute.Attribute_StoreProductAttributeOrder = 3;
                        }
                    }
                    else if (maxOrderAttribute == 3)
                    {
                        // Example: live orders {2, 3} give a maximum of 3 with slot 1 free, so the
                        // new attribute gets 1; {1, 3} give 2; {1, 2, 3} give 4.
                        bool CheckOrderAtt1 = lstAllAttribute.Any(w => w.Attribute_StoreProductAttributeOrder == 1);
                        bool CheckOrderAtt2 = lstAllAttribute.Any(w => w.Attribute_StoreProductAttributeOrder == 2);
                        if (CheckOrderAtt1 == false)
                        {
                            _Attribute.Attribute_StoreProductAttributeOrder = 1;
                        }
                        else if (CheckOrderAtt2 == false)
                        {
                            _Attribute.Attribute_StoreProductAttributeOrder = 2;
                        }
                        else
                        {
                            _Attribute.Attribute_StoreProductAttributeOrder = 4;
                        }
                    }
                    dbCon.Attributes.InsertOnSubmit(_Attribute);
                    dbCon.SubmitChanges();
                    result = _Attribute.Attribute_ID;
                    // Logged with the AddDescription log type and the generated attribute ID.
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.AddDescription, result, null, null, null, null, dbCon);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = 0;
            }

            return result;
        }
        #endregion

        #region Save AttributeValue
        /// <summary>
        /// Inserts the given attribute value, logs it as a new value and returns its generated ID,
        /// or 0 on error.
        /// </summary>
        public int SaveAttributeValue(AttributeValue _AttributeValue)
        {
            int result = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    dbCon.AttributeValues.InsertOnSubmit(_AttributeValue);
                    dbCon.SubmitChanges();
                    result = _AttributeValue.AttributeVlue_ID;
                    new ClassSettings().SaveLog((int)SharedStaticClass.LogType.IntroduceNewValue, result, null, null, null, null, dbCon);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = 0;
            }

            return result;
        }
        #endregion

        #region save and edit product attribute

        /// <summary>
        ///  ذخیره ویژگی یک کالا
        /// </summary>
        /// <param name="idProduct"></param>
        /// <param name="lstProductAttribute"></param>
        public void SaveProductAttribute(int idProduct, List<csProductAttribute> lstProductAttribute)
        {
            // Stores the chosen attribute values of one product. An entry is kept when its boolean
            // is anything but false, its number is non-zero or a value is selected. Each kept
            // entry is written by SavePrAttributeDetail in its own context and submit. The outer
            // context queues nothing, and rows written before an error stay written.
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Entries that carry no value at all are dropped, so nothing is stored for
                    // them.
                    var lstAtt = lstProductAttribute.Where(w => w.boolvalue != false || w.intValue != 0 || w.SelectValue != null).ToList();
                    foreach (var item in lstAtt)
                    {
                        int? idAttributeValue = null;
                        decimal? sense = null;

                        if (item.SelectValue != null)
                            idAttributeValue = int.Parse(item.SelectValue.Tag.ToString());
                        // A number of 0 is stored as null rather than 0.
                        if (item.intValue != 0)
                            sense = item.intValue;

                        SavePrAttributeDetail(idProduct, idAttributeValue, item.boolvalue, sense, item.idAtt);
                    }
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Inserts one product attribute row with the given value ID, boolean, number, product and
        /// attribute, using a new context and submitting at once. Errors are logged and swallowed,
        /// so callers go on with the next entry.
        /// </summary>
        private void SavePrAttributeDetail(int Productid, int? idAttributevalue, bool? boolvalue, decimal? intvalue, int idAttribute)
        {
            try
            {

                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ProductAttribute ProductAttribute = new ProductAttribute();
                    ProductAttribute.ProductAttribute_AttributeValue_ID = idAttributevalue;
                    ProductAttribute.ProductAttribute_BoolValue = boolvalue;
                    ProductAttribute.ProductAttribute_intValue = intvalue;
                    ProductAttribute.ProductAttribute_Product_ID = Productid;
                    ProductAttribute.ProductAttribute_Attribute_ID = idAttribute;
                    dbCon.ProductAttributes.InsertOnSubmit(ProductAttribute);
                    dbCon.SubmitChanges();

                }


            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }

        /// <summary>
        /// Works like SaveProductAttribute, but entries already linked to a stored row
        /// (idProductAttribute set) are kept even when cleared. Their value ID, boolean and number
        /// are then overwritten, possibly with nulls. Updates are queued on this context and
        /// written by the final SubmitChanges, while new entries are inserted at once through
        /// SavePrAttributeDetail.
        /// </summary>
        public void EditProductAttribute(int idProduct, List<csProductAttribute> lstProductAttribute)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The extra idProductAttribute condition is what lets a cleared value reach a
                    // stored row and overwrite it.
                    var lstAttr = lstProductAttribute.Where(w => w.boolvalue != false || w.intValue != 0 || w.SelectValue != null || w.idProductAttribute != null).ToList();
                    foreach (csProductAttribute item in lstAttr)
                    {
                        int? idAttrValue = null;
                        decimal? intValue = null;
                        if (item.SelectValue != null)
                            idAttrValue = int.Parse(item.SelectValue.Tag.ToString());
                        if (item.intValue != 0)
                            intValue = item.intValue;
                        if (item.idProductAttribute != null)
                        {
                            ProductAttribute ProductAttr = dbCon.ProductAttributes.Where(w => w.ProductAttribute_ID == item.idProductAttribute).FirstOrDefault();
                            if (ProductAttr != null)
                            {
                                ProductAttr.ProductAttribute_AttributeValue_ID = idAttrValue;
                                ProductAttr.ProductAttribute_BoolValue = item.boolvalue;
                                ProductAttr.ProductAttribute_intValue = intValue;

                            }
                        }
                        else
                        {
                            SavePrAttributeDetail(idProduct, idAttrValue, item.boolvalue, intValue, item.idAtt);
                        }
                    }
                    dbCon.SubmitChanges();

                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

        }


        #endregion

        #region EditAttribute
        /// <summary>
        /// Overwrites the attribute's title, type and number. It also stamps Attribute_RecycleUSID
        /// and Attribute_RecycleDateSet with ClassDataBaseAsan7.USID and the current time without
        /// setting Attribute_Recycle. Returns false for an unknown ID or an error.
        /// </summary>
        public bool EditAttribute(int idAttribute, string AttTitle, int Atttype, decimal AttNumber)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var att = dbCon.Attributes.Where(w => w.Attribute_ID == idAttribute).FirstOrDefault();
                    if (att != null)
                    {
                        att.Attribute_Title = AttTitle;
                        att.Attribute_Type = Atttype;
                        att.Attribute_Number = AttNumber;
                        att.Attribute_RecycleUSID = ClassDataBaseAsan7.USID;
                        att.Attribute_RecycleDateSet = DateTime.Now;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.EditAttribute, idAttribute, null, null, null, null, dbCon);
                        result = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region DeleteAttribute
        /// <summary>
        /// Recycles an attribute by setting Attribute_Recycle with user and time stamps, then logs
        /// it. Recycled attributes drop out of the slot count in SaveAttribute.
        /// </summary>
        public bool DeleteAttribute(int idAttribute)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var att = dbCon.Attributes.Where(w => w.Attribute_ID == idAttribute).FirstOrDefault();
                    if (att != null)
                    {
                        att.Attribute_Recycle = true;
                        att.Attribute_RecycleUSID = ClassDataBaseAsan7.USID;
                        att.Attribute_RecycleDateSet = DateTime.Now;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.RemoveAttribute, idAttribute, null, null, null, null, dbCon);
                        result = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region EditAttributeValue
        /// <summary>
        /// Changes the string value of one attribute value row, logs it and returns true; a missing
        /// row or an error returns false.
        /// </summary>
        public bool EditAttributeValue(int idAttrValue, string titleValue)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var attValue = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == idAttrValue).FirstOrDefault();
                    if (attValue != null)
                    {
                        attValue.AttributeVlue_StringValue = titleValue;
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.ModifiedVaalue, idAttrValue, null, null, null, null, dbCon);
                        result = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion

        #region DeleteAttributeValue
        /// <summary>
        /// Deletes one attribute value outright, logs it and returns true; a missing row or an
        /// error returns false.
        /// </summary>
        public bool DeleteAttributeValue(int idAttrValue)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var attValue = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == idAttrValue).FirstOrDefault();
                    if (attValue != null)
                    {
                        dbCon.AttributeValues.DeleteOnSubmit(attValue);
                        dbCon.SubmitChanges();
                        new ClassSettings().SaveLog((int)SharedStaticClass.LogType.RemoveValue, idAttrValue, null, null, null, null, dbCon);
                        result = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
        #endregion
        /// <summary>
        /// Inserts a list of imported products inside one TransactionScope. Each product is
        /// submitted separately, so the duplicate-code lookup for a later item also sees items
        /// inserted earlier in the same import. Returns true only when every product was inserted.
        /// Any exception leaves the scope uncompleted, rolls back all inserts and returns false.
        /// </summary>
        public bool SaveProductImport(List<Product> lstproduct, List<SubSaleFiProduct> Sale_Fi_Product, List<SubProductSerial> Product_Serial)
        {
            bool result = false;


            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope MyScope = new TransactionScope())
                    {
                        int PersentShow = 0;
                        int PersentShowTaqsim = 5;
                        string Code = "";
                        foreach (var item in lstproduct)
                        {

                            // Code first holds the item's own code and only matters when a clash
                            // forces a new one to be computed.
                            Code = item.Product_Code.ToString();
                            List<SubSaleFiProduct> Sale_Fi_Products = new List<SubSaleFiProduct>();
                            List<SubProductSerial> Sub_Serial = new List<SubProductSerial>();
                            Product product = new Product();

                            #region checkduplicatedproductCode
                            // This checks whether the code is already used by a live product, and
                            // if so gives the item a free code under its parent: the parent code
                            // followed by the computed suffix, or the suffix alone at root level.
                            product = dbCon.Products.Where(w => w.Product_Code == item.Product_Code && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                            if (product != null)
                            {
                                Code = new GetFromDatabase.ProductOperationSaveAndLoad().CalcuteCommodityCode((item.Product_ParentCode.ToString()) ?? "0");
                                // Example: parent code 12 and a computed suffix "3" give the text
                                // "123" and Product_Code 123. With a null or 0 parent the suffix
                                // alone is used, giving 3.
                                item.Product_Code = Convert.ToInt64((item.Product_ParentCode ?? 0) == 0 ? Code : item.Product_ParentCode + Code);
                            }
                            #endregion

                            #region insert sub sale fi sube serial
                            if (Sale_Fi_Products.Count > 0)
                                dbCon.SubSaleFiProducts.InsertAllOnSubmit(Sale_Fi_Products);
                            if (Sub_Serial.Count > 0)
                                dbCon.SubProductSerials.InsertAllOnSubmit(Sub_Serial);
                            #endregion

                            #region Save Product
                            // The passed entity itself is inserted, with Product_Code rewritten
                            // only when it clashed.
                            dbCon.Products.InsertOnSubmit(item);
                            // Submitting per item makes the new row visible to the next item's
                            // duplicate query within the same transaction.
                            dbCon.SubmitChanges();
                            #endregion
                            PersentShow = PersentShow + 5;

                            PersentShowTaqsim = PersentShowTaqsim + 5;

                        }

                        // Reached only after every item was submitted; without this call,
                        // disposing the scope rolls back every inserted product.
                        MyScope.Complete();
                        result = true;
                    }


                }
            }
            catch (Exception exc)
            {
                // Any failed item ends the import here; the scope is disposed uncompleted, so no
                // product from this list remains.
                ClassExceptions.exeption(exc, "");
                result = false;
            }

            return result;
        }
     

        #endregion
    }

}
