/*
 * Builds one page of a customer's cardex by merging two sources: receive/payment detail lines from
 * the accounting database and goods records from the Bongah database. The accounting context
 * supplies the customer's name and the payment rows. The Bongah context supplies the rows that are
 * sorted, paged and counted. A final pass over the merged list numbers each row and writes a
 * running balance into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Linq.Dynamic;
using System.Windows.Threading;
using SharedDLL.DatabaseContext;

using System.Data.Linq.SqlClient;
using System.Data.Linq;
using AccountingDataContext;
using Newtonsoft.Json;
using SharedDLL.Model.Bongah.ReportBongah;

namespace SharedDLL.GetFromSharedDLL
{
   public partial class GetHavaleBongah
    {
       
       /// <summary>
       /// Returns null when any step throws. RowCountAll then keeps whatever value it had reached,
       /// which is 0 if the failure came before the count was taken.
       /// </summary>
       public List<csPersonDetailbongah> LoadCustomerCardex(int CustomerID, decimal? _remain, DateTime? startdate, DateTime? enddate, int pageNumber, int PageRowCount, out int RowCountAll)
       {
           RowCountAll = 0;
           try
           {
               var result = new List<csPersonDetailbongah>();
               long rowNumber = 1;
               Customer AllCustomer = new Customer();
                var detail = new List<csPersonDetailbongah>();
               using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   AllCustomer = db.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_ID == CustomerID).FirstOrDefault();
                   // A null start or end date does not drop that side of the filter. The side
                   // becomes "date is not null" instead, so records with no date are excluded in
                   // every case.
                   var Repaies = db.RecivePayments.Where(w => w.RecivePayment_CustomerID == CustomerID  && (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null)
                      && (startdate != null ? (w.RecivePayment_Date >= startdate) : w.RecivePayment_Date != null) &&
                       (enddate != null ? (w.RecivePayment_Date <= enddate) : w.RecivePayment_Date != null)
                              );

                   // Each joined detail line becomes one row. Refer code 4 puts the amount in
                   // Bedehkar and code 3 puts it in Bestankar. Any other code gets zero on both
                   // sides and takes the second status label.
                   detail = Repaies
                       .Join(db.RecivePaymentDetails, recive1 => recive1.RecivePayment_ID, detail1 => detail1.RecivePaymentDetail_RecivePaymentID, (recive, detail1) =>
                           new Model.Bongah.ReportBongah.csPersonDetailbongah
                           {
                               Date = recive.RecivePayment_Date.Value,
                               Description = detail1.RecivePaymentDetail_Description,
                               Bedehkar = recive.RecivePayment_ReferID==4? detail1.RecivePaymentDetail_Amount : 0,
                               Bestankar = recive.RecivePayment_ReferID == 3? detail1.RecivePaymentDetail_Amount : 0,
                               Status = recive.RecivePayment_ReferID == 3?  "دریافت" : "پرداخت",
                               bongahId = recive.RecivePayment_ID,
                               AccountingDocID = recive.RecivePayment_AccountDoc_ID ?? 0,
                               Refer = recive.RecivePayment_ReferID
                              
                           }).AsQueryable().ToList();
               }

               using (var db = new Model.Bongah.BongahDataContext())
               {
                   // Uses the same date-bound rule as the payment query, applied to the Bongah
                   // record date.
                   var Repaies = db.Bongah.Where(w => w.Bonghah_CustomerID == CustomerID && (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                       && (startdate != null ? (w.Date >= startdate) : w.Date != null) &&
                       (enddate != null ? (w.Date <= enddate) : w.Date != null)
                              );

                   // Bedehkar carries the record's total amount and Bestankar is left unset. The
                   // Remain set from _remain is replaced by the running balance computed below.
                   result = Repaies
                       .Select(c => new csPersonDetailbongah()
                       {
                           Date = c.Date,
                           AccountingDocID = c.Bonghah_AccountDocID,
                           bongahId = c.Bonghah_ID,
                           Refer = c.Bonghah_ReferID,
                           PageNumber = c.BonghahPageNum,
                           Bedehkar = c.Bonghah_TotalAmount,
                           Remain = _remain,
                           CustomerName = AllCustomer.Customer_Name + " " + AllCustomer.Customer_family,
                           Status=c.Bonghah_ReferID==34?"ورود کالا":c.Bonghah_ReferID==35?"خروج کالا":
                           c.Bonghah_ReferID == 38 ? "تغییر نام - خروج کالا":"تغییر نام - ورود کالا",
                           
                       }).AsQueryable().ToList();
                   // The count covers only the Bongah rows before paging. Payment rows are not
                   // included in it.
                   RowCountAll = result.Count();
              
                // Only the Bongah rows are sorted and paged; for example, page 3 with 20 rows
                // skips 40 and takes 20. Every payment row in the date range is then appended
                // after that page.
                result = result.OrderBy(p => p.Date).Skip((pageNumber - 1) * PageRowCount).Take(PageRowCount).Union(detail).ToList();
                var rmain = new decimal();
                decimal? Total = new decimal?(rmain);
                foreach (csPersonDetailbongah c in result)
                {
                    c.row = rowNumber++;
                    // The balance starts at zero, and a null amount counts as zero. Debit 500
                    // followed by credit 200 gives Remain values of 500 and then 300. The balance
                    // follows list order, not date order across both sources.
                    Total = Total + (c.Bedehkar ?? new decimal()) - (c.Bestankar ?? new decimal());
                    c.Remain = Total;
                    
                }
                    return result;
               }
           }
           catch (Exception exception)
           {
               
               // The exception is passed to the shared handler, and callers receive null instead
               // of a list.
               ClassExceptions.exeption(exception, "");
               return null;
           }
       
       }
    }
}
