/*
 * Builds the list of customers to receive messages by querying customers and account codings
 * together. Each customer row is copied into a csManageMessage, along with the shared
 * DaOrYesterDaypb and TimeSend settings from this class. On any exception the error is logged and
 * an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Windows;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        #region Methon
        #region AllCustomer
        private List<csManageMessage> AllCustomer(List<csManageMessage> Cus)
        {
            try
            {
                using (AccountingDataContextDataContext Conaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // A null recycle flag counts as not deleted. The inner join drops any customer
                    // whose Customer_Coding has no matching non-recycled coding. CustomerMob2
                    // takes the first phone of type 1, or "" if there is none.
                    Cus = Conaxt.Customers.Where(a => a.Customer_Recycle == false || a.Customer_Recycle == null).Join(Conaxt.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null), a => a.Customer_Coding, b => b.Coding_Coding, (a, b) => new csManageMessage
                    {
                        Id = a.Customer_ID,
                        CustomerMob2 = a.CustomerTells != null && a.CustomerTells.Any(w => w.CustomerTell_Type == 1) ? a.CustomerTells.Where(w => w.CustomerTell_Type == 1).First().CustomerTell_Tell : "",
                        CustomerJender = a.CustomerType != null ? a.CustomerType.CustomerType_Title : "",
                        CustomerBirthDate = a.Customer_BirthDate,
                        CustomerCode = a.Customer_CustomerCode,
                        CustomerEmail = a.Customer_Email,
                        CustomerName = a.Customer_Name + " " + a.Customer_family,
                        CustomerFaxNumber = a.Customer_Fax,
                        CustomerNationalCode = a.Customer_National_Code,
                        CustomerPostallCode = a.Customer_Postal_Code,
                        CustomerTell = a.Customer_Tell,
                        Remain = b.Coding_Remained == null ? 0 : b.Coding_Remained ?? 0,
                        CustomerRemain = b.Coding_Remained == null ? 0 : Math.Abs(b.Coding_Remained ?? 0),
                        CustomerVaziatHesab = b.Coding_Remained > 0 ? Lang.ChangLanguage("General.Bed", "بدهکار") : b.Coding_Remained < 0 ? Lang.ChangLanguage("General.Bes", "بستانکار") : Lang.ChangLanguage("Message.Settlement", "تسویه"),
                        Active = true,
                        Mobile = a.Customer_Mobile,
                        DateDoc = a.Customer_BirthDate,
                        DayOrYesterday = DaOrYesterDaypb,
                        TimeDelay = TimeSend,
                        UserName = ClassDataBaseAsan7.UserName,

                    }).ToList();
                    // ToList runs the query before the using block disposes the context, so the
                    // returned list does not depend on it.
                    return Cus;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Callers get an empty list rather than null when the query fails.
                return new List<csManageMessage>();
            }
        }
        #endregion
        #endregion





    }


}
