/*
 * Loads a customer's primary float coding rows into display objects and checks whether a
 * customer's accounting document lines are still in use. Each method opens its own data context
 * through GetContaxt, queries it and disposes it before returning, so calls share no state.
 * Exceptions are passed to ClassExceptions.exeption instead of propagating, so callers get
 * whatever result was reached.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_AccountDocument;

namespace SharedDLL.GetFromSharedDLL
{
   public partial class GetContentToFillCommon
   {
       /// <summary>
       /// Returns one csPrimeryFloatCodingDetail per stored row for Customer_ID, in query order.
       /// Each parent account title is looked up separately per row. A customer with no rows yields
       /// an empty list.
       /// </summary>
       public List<csPrimeryFloatCodingDetail> GetPrimeryFloatCoding(int Customer_ID)
       {
           List<csPrimeryFloatCodingDetail> PrimeryFloatCodingList = new List<csPrimeryFloatCodingDetail>();
           try
           {
               using (AccountingDataContextDataContext dbContext = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
               {
                   List<PrimeryFloatCodingDetail> lstPrimeryFloatCoding = dbContext.PrimeryFloatCodingDetails.Where(w => w.PrimeryFloatCodingDetail_Customer_ID == Customer_ID).ToList();
                   if (lstPrimeryFloatCoding != null)
                   {
                       int counter = 0;
                       foreach (PrimeryFloatCodingDetail item in lstPrimeryFloatCoding)
                       {
                           csPrimeryFloatCodingDetail cPrimeryFloatCodingDetail = new csPrimeryFloatCodingDetail();
                           cPrimeryFloatCodingDetail.Customer_ID = item.PrimeryFloatCodingDetail_Customer_ID;
                           cPrimeryFloatCodingDetail.ParentCoding_Coding = item.PrimeryFloatCodingDetail_ParentCoding;
                           // Only parent accounts not in the recycle bin count; a null recycle
                           // flag is treated as not deleted. If no such account exists,
                           // the title is left null and the row is still added.
                           cPrimeryFloatCodingDetail.ParentCoding_Title = dbContext.Codings.FirstOrDefault(w => w.Coding_Coding == item.PrimeryFloatCodingDetail_ParentCoding && (w.Coding_Recycle == null || w.Coding_Recycle == false))?.Coding_Title;
                           cPrimeryFloatCodingDetail.PrimeryFloadCodingDetail_ID = item.PrimeryFloatCodingDetail_ID;
                           // Row numbers start at 1 and follow list order, so three rows get 1, 2
                           // and 3.
                           cPrimeryFloatCodingDetail.row = ++counter;
                           PrimeryFloatCodingList.Add(cPrimeryFloatCodingDetail);
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               ClassExceptions.exeption(ex);
           }
           // If a lookup throws midway, the rows built before it are still returned.
           return PrimeryFloatCodingList;
       }

       /// <summary>
       /// Only queries and writes nothing. It returns true when the customer has detail lines in
       /// accounting documents outside the recycle bin.
       /// </summary>
       public bool DeletePrimeryFloatCoding(int? _Customer_ID, long? Coding = null)
       {
           bool result = false;
           try
           {
               using (AccountingDataContextDataContext dbContext = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
               {
                   // With a coding, only lines on that account count. Without one, any line of the
                   // customer makes the result true.
                   if (Coding != null)
                   {
                       // Documents with a null recycle flag are treated as not deleted, as in the
                       // title lookup above.
                       result = dbContext.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == _Customer_ID
                           && w.AccountingDocDetail_Coding == Coding && (w.AccountingDocument.AccountingDocument_Recycle == null || w.AccountingDocument.AccountingDocument_Recycle == false))
                           .Any();

                   }
                   else
                   {
                       result = dbContext.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == _Customer_ID  && (w.AccountingDocument.AccountingDocument_Recycle == null || w.AccountingDocument.AccountingDocument_Recycle == false))
                           .Any();
                   }
               }
           }
           catch (Exception ex)
           {
               ClassExceptions.exeption(ex);
           }
           // Stays false when the query throws, so a failure looks the same as having no matching
           // lines.
           return result;
       }
   }
}
