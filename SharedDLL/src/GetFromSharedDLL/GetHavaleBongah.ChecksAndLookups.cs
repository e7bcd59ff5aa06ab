/*
 * Looks up and validates data for the havale/bongah forms by querying a BongahDataContext created
 * directly, plus accounting and shared-attachment contexts obtained from GetContaxt().GetContaxta
 * with a BaseInfoType value. Each method opens its own context in a using block, runs its query
 * and disposes it, so no database state carries between calls. The Lang field is the only instance
 * state used here, and only for message box text. The two check methods tell the user about a
 * match and return true, so a caller can stop a save. GetListUnit and GetSelectUnit both load a
 * product and the whole unit table and pass them to SetUnitList, which turns the product's unit
 * slots into a selectable list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.Model.Bongah;

using SharedDLL.Model.Bongah.ReportBongah;
using System.Data.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Data.Entity;


namespace SharedDLL.GetFromSharedDLL
{
   public partial class GetHavaleBongah
    {
       /// <summary>
       /// Returns true only when a Bongah row for the same customer already has this havale number
       /// and is not recycled; a null Recycle flag counts as not recycled. Any exception is logged
       /// and yields false, so a failed query reads the same as "no duplicate".
       /// </summary>
       public bool RepeatHavaleNum(decimal havalenum, int customerID)
       {
           bool result = false;
           try
           {
               // Zero or negative numbers skip the query and return false, so a form that has no
               // number yet is never reported as a duplicate.
               if (havalenum > 0)
               {

                   using (BongahDataContext db = new BongahDataContext())
                   {
                       var q = db.Bongah.FirstOrDefault(w => w.Bonghah_HavalehNumber == havalenum &&
                                                                   w.Bonghah_CustomerID == customerID &&
                                                                   (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null));

                       //جستجو در بنگاه
                       if (q != null)
                       {
                           // The user is told about the duplicate here, before true is returned,
                           // so callers need not show their own message.
                           SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ChangesPersonWasSuccessful", "شماره حواله تکراری است"),
                              Lang.ChangLanguage("Header.Message", "پیام"),
                              System.Windows.MessageBoxButton.OK,
                              System.Windows.MessageBoxImage.Information);
                           return true;
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               return false;
           }
           return result;
       }
       /// <summary>
       /// Returns true when any Bongah row, recycled or not, records this payment id as its driver
       /// payment, and warns the user first. Exceptions are swallowed without logging and give
       /// false.
       /// </summary>
       public bool CheckIdPayDriver(int PayId)
       {
           bool result = false;
           try
           {
               using (BongahDataContext db = new BongahDataContext())
               {
                   var q = db.Bongah.FirstOrDefault(w => w.Bonghah_PaymentIdDriver == PayId);

                   if (q != null)
                   {
                       SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ChangesPersonWasSuccessful", "این پرداخت بابت کرایه به راننده است و باید از قسمت ویرایش حواله در منوی بنگاه تغییر داده شود"),
                          Lang.ChangLanguage("Header.Message", "پیام"),
                          System.Windows.MessageBoxButton.OK,
                          System.Windows.MessageBoxImage.Information);
                       return true;
                   }
               }
           }
           catch (Exception)
           {
               return false;
           }
           return result;
       }
       /// <summary>
       /// Totals the amounts of every detail row whose parent payment id matches; for example,
       /// details of 300 and 200 give 500. There is no try/catch, so database errors reach the
       /// caller.
       /// </summary>
       public decimal? GetPayDriver(decimal _PaymentID)
       {
           // The as cast gives null when GetContaxta returns a context of another type.
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               return AccountingDB.RecivePaymentDetails.Where(y => y.RecivePaymentDetail_RecivePaymentID == _PaymentID).Sum(w => w.RecivePaymentDetail_Amount);
           }
       }

       /// <summary>
       /// The product id must exist: the result of FirstOrDefault is dereferenced directly.
       /// Recycled products are not filtered out, here or in the other product lookups.
       /// </summary>
       public string GetProductName(int _ProductID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               return AccountingDB.Products.FirstOrDefault(y => y.Product_ID == _ProductID).Product_Name;
           }
       }
       /// <summary>
       /// Unlike GetProductName, the null-conditional access makes an unknown id return null
       /// instead of throwing.
       /// </summary>
       public string GetShortProductName(int _ProductID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               return (AccountingDB.Products.FirstOrDefault(y => y.Product_ID == _ProductID)?.Product_ShortName);
           }
       }
       public Int64? GetProductCode(int _ProductID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               return AccountingDB.Products.FirstOrDefault(y => y.Product_ID == _ProductID).Product_Code;
           }
       }
       public int? GetProductType(int _ProductID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               return AccountingDB.Products.FirstOrDefault(y => y.Product_ID == _ProductID).Product_Type;
           }
       }
       /// <summary>
       /// Ids of zero or below return an empty string without reading the Storage_Name of a row. A
       /// positive id must match a storage row, which is dereferenced directly.
       /// </summary>
       public string GetStoreName(int _StoreID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               return (_StoreID > 0) ? (AccountingDB.Storages.FirstOrDefault(y => y.Storage_ID == _StoreID)).Storage_Name : "";
           }
       }

       /// <summary>
       /// Lists every storage whose recycle flag is false or null. Each entry starts with a Count
       /// of zero.
       /// </summary>
       public List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct> GetStorePr()
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               return AccountingDB.Storages.Where(w => w.Storage_Receyle == false ||
                                                          w.Storage_Receyle == null)
                                                          .Select(s => new SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct()
                                                          {
                                                              Count = 0,
                                                              StoreID = s.Storage_ID,
                                                              StoreName = s.Storage_Name
                                                          }).ToList();
           }
       }
       /// <summary>
       /// A missing or recycled product leaves product null. SetUnitList then catches and logs the
       /// resulting exception and returns an empty list.
       /// </summary>
       public List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit> GetListUnit(int _ProductID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               AccountingDataContext.Product product = AccountingDB.Products.Where(w => w.Product_ID == _ProductID &&
                                                                                         (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

               List<AccountingDataContext.Unit> lstAllUnit = AccountingDB.Units.ToList();

               return SetUnitList(product, lstAllUnit);
           }
       }
       public SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit GetSelectUnit(int _ProductID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               AccountingDataContext.Product product = AccountingDB.Products.Where(w => w.Product_ID == _ProductID &&
                                                                                         (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

               List<AccountingDataContext.Unit> lstAllUnit = AccountingDB.Units.ToList();


               // Clamps the product's default unit index to zero or more: a value of -1 gives 0, a
               // null value or a null product gives 0 through the ?? fallback, and 2 stays 2. With
               // three units in the list, index 2 selects the third. With only two units, index 2
               // is out of range and the first unit is used.
               int DefaultUnit = product?.Product_DefaultUnitShow < 0 ? 0 : (product?.Product_DefaultUnitShow ?? 0) ;

               List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit> UnitList = SetUnitList(product, lstAllUnit);

               // Returns null when the list is empty, which happens when the product is recycled,
               // missing, or has no units.
               return UnitList.Count() > DefaultUnit ? UnitList[DefaultUnit] : UnitList.FirstOrDefault();
           }
       }
       /// <summary>
       /// Returns the id and name of a non-recycled storage, or null when the id is missing or
       /// recycled. The one-item list only carries the new object to the return.
       /// </summary>
       public SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct GetSelectStore(int _StoreID)
       {
           List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct> j = new List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct>();

           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               AccountingDataContext.Storage h = AccountingDB.Storages.Where(w => w.Storage_ID == _StoreID &&
                                                                             (w.Storage_Receyle == false || w.Storage_Receyle == null)).FirstOrDefault();
               if (h != null)
               {
                   j.Add(new SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct()
                   {
                       StoreID = h.Storage_ID,
                       StoreName = h.Storage_Name,
                   });

                   return j.FirstOrDefault();
               }

               return null;

           }
       }
       /// <summary>
       /// Wraps the given string, unchanged and unvalidated, as the DateTitle of a new
       /// csSelectDate.
       /// </summary>
       public SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectDate GetSelectDate(string _Date )
       {
           List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectDate> j = new List<csBongahDetail.csSelectDate>();
              j.Add(new SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectDate()
                 {
                     DateTitle = _Date,
                 });

                   return j.FirstOrDefault();
      }

       /// <summary>
       /// Joins first name and family with a space; string concatenation turns a null part into
       /// empty, so a family of null gives the name followed by a trailing space. The customer must
       /// exist, and recycled customers are included.
       /// </summary>
       public String GetCustomerName(int _CustomerID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               AccountingDataContext.Customer q = AccountingDB.Customers.Where(y => y.Customer_ID == _CustomerID).FirstOrDefault();
               return q.Customer_Name + " " + q.Customer_family;
           }
       }
       /// <summary>
       /// Returns the whole Customer entity, or null when the id is missing or the customer is
       /// recycled.
       /// </summary>
       public AccountingDataContext.Customer GetCustomerNickName(int _CustomerID)
       {
           using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta((int)BaseInfoType.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
           {
               AccountingDataContext.Customer q = AccountingDB.Customers.Where(y => y.Customer_ID == _CustomerID &&
                                                                               (y.Customer_Recycle == false || y.Customer_Recycle == null)).FirstOrDefault();

               return q;
           }
       }

       /// <summary>
       /// Comparing against a null id matches no row, so d is null and null is returned.
       /// </summary>
       public String GetDriverName(int? _CarDriverID)
       {
           // Reads drivers from the bongah context rather than the accounting one, and returns
           // null when no driver has the id.
           using (BongahDataContext db = new BongahDataContext())
           {
               CarDriver d = db.CarDriver.FirstOrDefault(y => y.CarDriverID == _CarDriverID);
               return d?.FullName;
           }
       }

       /// <summary>
       /// Created with each GetHavaleBongah instance. In this code it supplies the message texts in
       /// RepeatHavaleNum and CheckIdPayDriver.
       /// </summary>
       private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

       #region منبع یکپارچگی فرمهای بنگاه
       /// <summary>
       /// Adds the first, second and third unit of the product in that order, skipping slots whose
       /// id is null or zero. For example, first 5, second null and third 7 give the list [5, 7],
       /// so list positions count only the slots that are filled; GetSelectUnit's default index
       /// depends on this. Each title comes from lstAllUnit and is null when that id is not in the
       /// list. A null product throws inside the try, is logged, and leaves the list empty.
       /// </summary>
       public List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit> SetUnitList(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
       {
           List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit> result = new List<csBongahDetail.csSelectUnit>();

           try
           {
               if (product.Product_UnitFirst_ID != 0 && product.Product_UnitFirst_ID != null)
               {
                   result.Add(new SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit()
                   {
                       idUnit = product.Product_UnitFirst_ID ?? 0,
                       unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                   });
               }
               if (product.Product_UnitSecond != 0 && product.Product_UnitSecond != null)
               {
                   result.Add(new SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit()
                   {
                       idUnit = product.Product_UnitSecond ?? 0,
                       unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                   });
               }
               if (product.Product_UnitThird != 0 && product.Product_UnitThird != null)
               {
                   result.Add(new SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit()
                   {
                       idUnit = product.Product_UnitThird ?? 0,
                       unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                   });
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }
           return result;
       }

       /// <summary>
       /// Returns the picture of the first attachment row for the customer. It returns null when
       /// there is no such row or when an error occurs, and errors are logged.
       /// </summary>
       public Binary GetCustomerPicture(int _CustomerID)
       {
           try
           {
               // Pictures come from the shared attachment database, selected through
               // BaseInfoType.SharedAttachment, not from the accounting context the other lookups
               // use.
               using (SharedAttachmentDataBaseDataContext SharedAttachmentDB = new GetContaxt().GetContaxta((int)BaseInfoType.SharedAttachment, "") as SharedAttachmentDataBaseDataContext)
               {
                   var customerpic = SharedAttachmentDB.CustomerPictures.FirstOrDefault(y => y.CustomerPicture_CustomerID == _CustomerID);

                   if (customerpic != null)
                       return customerpic.CustomerPicture_Picture;
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }

           return null;

       }

       #endregion

    }
}
