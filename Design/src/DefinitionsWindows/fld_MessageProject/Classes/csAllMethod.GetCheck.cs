/*
 * Builds message rows for customers who hold checks dated within the configured period. GetCheck
 * opens an accounting data context, selects non-recycled checks for one refer ID whose calendar
 * date lies in the range, and joins them to non-recycled customers and then to their non-recycled
 * coding rows. Each match becomes a csManageMessage carrying contact data, the coding balance,
 * check details and the shared send settings. Any failure is logged and yields an empty list, and
 * the list passed in is always replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {

        /// <summary>
        /// atfCheck is matched against Check_ReferID; one customer with several matching checks
        /// produces one row per check.
        /// </summary>
        private List<csManageMessage> GetCheck(List<csManageMessage> Cus, int atfCheck)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // When both dates are set and EndDate is on or before StartDate they are
                    // swapped, e.g. Start 10th and End 1st give start 1st. A missing start falls
                    // back to 1 Jan 1800.
                    var start = (StartDate != null && EndDate != null && EndDate <= StartDate) ? (EndDate ?? new DateTime(1800, 1, 1)) : (StartDate ?? new DateTime(1800, 1, 1));
                    // Mirrors the swap above; a missing end becomes a thousand years from now, so
                    // an open range takes every later check.
                    var end = (StartDate != null && EndDate != null && EndDate <= StartDate) ? (StartDate ?? DateTime.Now.AddYears(1000)) : (EndDate ?? DateTime.Now.AddYears(1000));
                    // Only date parts are compared, so checks anywhere on the end day are
                    // included. The status label picks the General.Bed text for a positive
                    // balance, General.Bes for negative, and Message.Settlement for zero or null.
                    // Bank name is null when no bank row matches.
                    var items = dbCon.Checks.Where(w => (w.Check_ReferID == atfCheck) &&  (w.Check_Recycle == false || w.Check_Recycle == null) && (w.Check_CalendarDate.Value.Date >= start.Date && w.Check_CalendarDate.Value.Date <= end.Date))
                        .Join(dbCon.Customers.Where(a => a.Customer_Recycle == false || a.Customer_Recycle == null),
                        c => c.Check_CustomerID , a => a.Customer_ID, (c, a) => new { c, a }).Join(dbCon.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null),
                        h => h.a.Customer_Coding, b => b.Coding_Coding, (h, b) => new csManageMessage
                       {
                           Id = h.a.Customer_ID,
                           CustomerMob2 = (h.a.CustomerTells != null && h.a.CustomerTells.Where(w => w.CustomerTell_Type == 1).Any() ? h.a.CustomerTells.Where(w => w.CustomerTell_Type == 1).First().CustomerTell_Tell : "" ),
                           CustomerJender = (h.a.CustomerType != null ? h.a.CustomerType.CustomerType_Title : "" ),
                           CustomerBirthDate = h.a.Customer_BirthDate,
                           CustomerCode = h.a.Customer_CustomerCode,
                           CustomerEmail = h.a.Customer_Email,
                           CustomerName = h.a.Customer_Name + " " + h.a.Customer_family,
                           CustomerFaxNumber = h.a.Customer_Fax,
                           CustomerNationalCode = h.a.Customer_National_Code,
                           CustomerPostallCode = h.a.Customer_Postal_Code,
                           CustomerTell = h.a.Customer_Tell,
                           Remain = (b.Coding_Remained != null ? b.Coding_Remained : new decimal(0)),
                           CustomerRemain = (b.Coding_Remained != null ? Math.Abs(b.Coding_Remained ?? 0) : new decimal(0)),
                           CustomerVaziatHesab = (b.Coding_Remained > 0 ?
                                            Lang.ChangLanguage("General.Bed", "بدهکار") : (b.Coding_Remained < 0 ?
                                            Lang.ChangLanguage("General.Bes", "بستانکار") : Lang.ChangLanguage("Message.Settlement", "تسویه"))),
                           Active = true,
                           Mobile = h.a.Customer_Mobile,
                           CustomerCheckAmount = h.c.Check_Amount ?? new decimal(0),
                           CustomerCheckNumber = h.c.Check_SerialID,
                           CustomerDateCheck = h.c.Check_CalendarDate,
                           CustomerBankBranch = h.c.Check_BranchName,
                           CustomerBankName = dbCon.AllBanks.Where(w => w.AllBank_ID == h.c.Check_AllBankID).Select(s => s.AllBank_Name).FirstOrDefault(),
                           CustomerAccountNumber = h.c.Check_checking,
                           DateDoc = h.c.Check_CalendarDate,
                           DayOrYesterday = DaOrYesterDaypb,
                           TimeDelay = TimeSend,
                           UserName = ClassDataBaseGartevel7.UserName,
                       }).ToList();
                    // The caller's list is discarded, not appended to.
                    Cus = items;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Returning an empty list keeps callers from seeing a partial or stale result
                // after an error.
                Cus = new List<csManageMessage>();
            }
            return Cus;
        }
    }
}
