/*
 * Builds one page of report rows for a customer by reading receive/payment detail rows from the
 * accounting database and detail rows from the Bongah database. Each source is filtered by
 * customer, a not-recycled flag and an optional date range. Both sets are mapped to
 * csPersonDetailbongah, merged with Union, sorted by Date and paged. The merged count is returned
 * through RowCountAll. Each row on the page then gets a row number, a product-name prefix, the
 * customer's name and a running Remain.
 */
using AccountingDataContext;
using SharedDLL.Model.Bongah;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.GetFromSharedDLL
{
   public partial class GetHavaleBongah
    {

        #region LoadCustomerCardexDetail
       



        /// <summary>
        /// pageNumber is 1-based: pageNumber 2 with PageRowCount 10 skips 10 merged rows and takes
        /// the next 10. Returns null if any step throws.
        /// </summary>
        public List<Model.Bongah.ReportBongah.csPersonDetailbongah> LoadCustomerCardexDetail(int CustomerID, decimal? _remain, string FirstName, string LastName, DateTime? startdate, DateTime? enddate,
        int pageNumber, int PageRowCount, out int  RowCountAll)
        {
            // The out parameter must be assigned on every path, including the catch path that
            // returns null.
            RowCountAll = 0;
          
            List<SharedDLL.Model.Bongah.ReportBongah.csPersonDetailbongah> tbl = new List<SharedDLL.Model.Bongah.ReportBongah.csPersonDetailbongah>();
            long row = 1;
            List<Product> productlist = new List<Product>();
            List<Model.Bongah.ReportBongah.csPersonDetailbongah> s = new List<SharedDLL.Model.Bongah.ReportBongah.csPersonDetailbongah>();
            try
            {
                using (AccountingDataContextDataContext db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    // Products are read into memory here so names can still be looked up in the
                    // loop after this context is disposed.
                    productlist = db.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
                   // With startdate null, the start test becomes RecivePayment_Date != null, so
                   // undated rows are excluded whether or not a bound is given; enddate works the
                   // same way. Only ReferID 4 fills Bedehkar and only 3 fills Bestankar. Any other
                   // value leaves both at 0 and takes the second label.
                   s = db.RecivePayments.Where(w => w.RecivePayment_CustomerID == CustomerID
                   && (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null)
                   && (startdate != null ? w.RecivePayment_Date >= startdate : w.RecivePayment_Date != null)
                   && (enddate != null ? w.RecivePayment_Date <= enddate : w.RecivePayment_Date != null)).Join(db.RecivePaymentDetails, recive => recive.RecivePayment_ID,
                               detail => detail.RecivePaymentDetail_RecivePaymentID,
                               (recive, detail) => new Model.Bongah.ReportBongah.csPersonDetailbongah
                               {
                                   PageNumber = recive.RecivePayment_FishID ?? 0,
                                   Date = recive.RecivePayment_Date,
                                   Description = detail.RecivePaymentDetail_Description,
                                   Bedehkar = recive.RecivePayment_ReferID.Value == 4 ? detail.RecivePaymentDetail_Amount : (decimal?)0,
                                   Bestankar = recive.RecivePayment_ReferID.Value == 3 ? detail.RecivePaymentDetail_Amount : (decimal?)0,
                                   TypeOperation = recive.RecivePayment_ReferID.Value == 3 ? "دریافت" : "پرداخت"
                               }).ToList();
                }
                using (Model.Bongah.BongahDataContext dbbongah = new Model.Bongah.BongahDataContext())
                {
                    // The same date rule applies here. ReferID 34, 35 and 38 pick their own
                    // labels, and any other value gets the last label. Bedehkar and Total both
                    // take TotalAmount, and Bestankar is left unset.
                    var bongah = dbbongah.Bongah.Where(w => w.Bonghah_CustomerID == CustomerID && (w.Bonghah_Recycle == false  || w.Bonghah_Recycle == null)
                     && (startdate != null ? w.Date >= startdate : w.Date != null)
                          && (enddate != null ? w.Date <= enddate : w.Date != null)).Join(dbbongah.BongahDetail, b => b.Bonghah_ID, bd => bd.BongahDetail_BongahID,
                       (b, bd) =>  new  Model.Bongah.ReportBongah.csPersonDetailbongah
                       {
                           Date = b.Date,
                           TypeOperation =  b.Bonghah_ReferID == 34? "ورود کالا" :( b.Bonghah_ReferID == 35? "خروج کالا" : (b.Bonghah_ReferID == 38? "تغییر نام - خروج کالا" :"تغییر نام - ورود کالا")),
                           Description = bd.BonghahDetail_Description,
                           PageNumber = b.BonghahPageNum,
                           Count = bd.BonghahDetail_Count,
                           Bedehkar = (bd.BonghahDetail_TotalAmount),
                           Fee = (bd.BonghahDetail_FeeAmount),
                           Total = (bd.BonghahDetail_TotalAmount),
                           StorageID = bd.BonghahDetail_StoreID,
                           CustomerID = b.Bonghah_CustomerID,
                           ProductID = bd.BonghahDetail_ProductID,
                           HavaleNum = b.Bonghah_HavalehNumber
                       }).ToList();

                    // Union drops items that are equal under the default comparer of
                    // csPersonDetailbongah. Bongah rows come first, and because OrderBy is stable,
                    // rows with the same Date keep that order.
                    bongah = bongah.Union(s).ToList();
                    // The count is taken after merging but before paging, so it covers every page.
                    RowCountAll = bongah.Count();
                    // New objects are projected so the loop below edits copies, not the merged
                    // list's items. A PageRowCount of 0 yields an empty page.
                    tbl = bongah.OrderBy(p => p.Date).Skip((pageNumber - 1) * PageRowCount).Take(PageRowCount).Select(b => new SharedDLL.Model.Bongah.ReportBongah.csPersonDetailbongah
                    {
                        Date = b.Date,
                        TypeOperation = b.TypeOperation,
                        Description = b.Description,
                        PageNumber = b.PageNumber,
                        Count = b.Count,
                        Bedehkar = b.Bedehkar,
                        Bestankar = b.Bestankar,
                        Fee = b.Fee,
                        Total = b.Total,
                        StorageID = b.StorageID,
                        CustomerID = b.CustomerID,
                        ProductID = b.ProductID,
                        HavaleNum = b.HavaleNum
                    }).ToList();

                    // The sum starts at zero on each call, so Remain only accumulates over the
                    // rows of this page. For example, Bedehkar 500 then Bestankar 200 give Remain
                    // 500, then 300.
                    decimal? sum = 0;

                    foreach (var item in tbl)
                    {
                        item.row = row++;
                        // When no product matches, FirstOrDefault yields null, which concatenates
                        // as empty and leaves the description prefixed by " - ".
                        item.Description = productlist.Where(w => w.Product_ID == item.ProductID).Select(w => w.Product_Name).FirstOrDefault() + " - " + item.Description;
                        item.CustomerName = FirstName + " " + LastName;

                        sum = sum + (item.Bedehkar == null ? 0 : item.Bedehkar) - (item.Bestankar == null ? 0 : item.Bestankar);
                        item.Remain = sum;

                    }


                    return tbl;
                }
            }
            catch (Exception ex)
            {
                // The exception is handed to ClassExceptions.exeption, and execution falls through
                // to return null.
                ClassExceptions.exeption(ex, "");
            }
            return null; }

        #endregion
    }
}
