/*
 * Builds message recipients from customers whose Factor records contain chosen products. It reads
 * FactorDetails rows in a date window, keeps those whose product ID is in lstProductid, pairs each
 * with the customer's Coding row, and maps contact data and balance into csManageMessage items.
 * StartDate, EndDate and lstProductid are shared class state, so they must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps.Packaging;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;


namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        private List<csManageMessage> ProductCustomer(List<csManageMessage> Cus)
        {
            try
            {
                // The context is disposed at the end of the block, so all reads must finish inside
                // it; the ToList calls below see to that.
                using (var db = (new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext))
                {
                    // With no product list the query is skipped and the incoming Cus list is
                    // returned unchanged.
                    if (lstProductid != null)
                    {
                        // If both dates are set but reversed, they are swapped. For example, Start
                        // 10th and End 5th gives start 5th and end 10th. A missing start falls
                        // back to 1800-01-01.
                        DateTime start = StartDate.HasValue && EndDate.HasValue && EndDate <= StartDate ?
                            EndDate.HasValue ? EndDate.Value : new DateTime(1800, 01, 01) :
                            StartDate.HasValue ? StartDate.Value : new DateTime(1800, 01, 01);

                        // A missing end falls back to a thousand years from now, so a lone
                        // StartDate filters from that day onward.
                        DateTime end = StartDate.HasValue && EndDate.HasValue && EndDate <= StartDate ?
                            StartDate.HasValue ? StartDate.Value : DateTime.Now.AddYears(1000) :
                            EndDate.HasValue ? EndDate.Value : DateTime.Now.AddYears(1000);

                        // Only Factors with ReferID 2 that are not recycled are read. They are
                        // loaded into memory before the join with lstProductid. Each matching
                        // detail line gives its own row, so a customer who bought several chosen
                        // products appears more than once.
                        Cus = (from a in db.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.Factor.Factor_ReferID == 2 && w.Factor.Factor_FactorDate.Value.Date >= start.Date && w.Factor.Factor_FactorDate.Value.Date <= end.Date).ToList().Join(lstProductid, f => f.FactorDetail_ProductID, p => p, (f, p) => new { f, p })
                               join b in db.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null) on a.f.Factor.Customer.Customer_Coding equals b.Coding_Coding
                               select new csManageMessage()
                               {
                                   // A null Coding_Remained compares false both ways, so it gets
                                   // the settlement text. Only the debtor text is a fixed literal
                                   // that skips Lang.
                                   Id = a.f.Factor.Customer.Customer_ID,
                                   CustomerMob2 = a.f.Factor.Customer.CustomerTells != null && a.f.Factor.Customer.CustomerTells.Any(w => w.CustomerTell_Type == 1) ?
                                   a.f.Factor.Customer.CustomerTells.Where(w => w.CustomerTell_Type == 1).First().CustomerTell_Tell : "",

                                   CustomerJender = a.f.Factor.Customer.CustomerType != null ? a.f.Factor.Customer.CustomerType.CustomerType_Title : "",
                                   CustomerBirthDate = a.f.Factor.Customer.Customer_BirthDate,
                                   CustomerCode = a.f.Factor.Customer.Customer_CustomerCode,
                                   CustomerEmail = a.f.Factor.Customer.Customer_Email,
                                   CustomerName = a.f.Factor.Customer.Customer_Name + " " + a.f.Factor.Customer.Customer_family,
                                   CustomerFaxNumber = a.f.Factor.Customer.Customer_Fax,
                                   CustomerNationalCode = a.f.Factor.Customer.Customer_National_Code,
                                   CustomerPostallCode = a.f.Factor.Customer.Customer_Postal_Code,
                                   CustomerTell = a.f.Factor.Customer.Customer_Tell,
                                   Remain = b.Coding_Remained.HasValue ? b.Coding_Remained.HasValue ? b.Coding_Remained.Value : 0 : 0,
                                   CustomerRemain = b.Coding_Remained.HasValue ? Math.Abs(b.Coding_Remained.HasValue ? b.Coding_Remained.Value : 0) : 0,
                                   CustomerVaziatHesab = b.Coding_Remained > 0 ? "بدهکار" : b.Coding_Remained < 0 ? Lang.ChangLanguage("General.Bes", "بستانکار") : Lang.ChangLanguage("Message.Settlement", "تسویه"),
                                   Active = true,
                                   Mobile = a.f.Factor.Customer.Customer_Mobile,
                                   UserName = DataBase.ClassDataBaseAsan7.UserName
                               }).ToList();
                    }
                }
                // This return is reached both after the query and when lstProductid is null.
                return Cus;
            }

            catch (Exception EX
            )
            {
                // The error is logged and not rethrown, so the caller gets an empty list instead
                // of Cus.
                SharedDLL.ClassExceptions.exeption(EX, "");
            }
            return new List<csManageMessage>();
        }


    }
}
