/*
 * Builds the cheque-history list: a single query left-joins each LogCheques entry to its cheque,
 * that cheque's bank and the owner customer, sorts the entries newest first and loads them into
 * memory. User ids are then turned into names from a dictionary of all users, loaded earlier from
 * the same context, and every row is mapped to cs_LogCheque with null columns replaced by
 * defaults. The context is disposed only after the list is fully built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Cheque;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// The whole cheque history (LogCheques: hand-overs, edits and deletions), newest entry
        /// first, with the names of the recording user, the giver and the receiver, the cheque
        /// owner (name, coding, ID) and the cheque's bank. Missing values read as empty, 0 or the
        /// default date.
        /// </summary>
        public List<cs_LogCheque> getListLogCheque()
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // All users are read once and kept by id, so the three user columns of every entry
                // are filled without more joins; a user's name is the first name and family joined
                // by a space.
                var users = db.Users.ToDictionary(u => u.Users_ID, u => u.Users_Name + " " + u.Users_Family);
                // The left joins (DefaultIfEmpty) keep entries whose cheque, bank or owner is
                // missing; the bank is reached through the cheque, so an entry with no cheque also
                // has no bank. Entries with the same DateSet are ordered by Id descending, which
                // keeps the order stable.
                var rows = (from l in db.LogCheques
                            join ch in db.Checks on l.LogCheque_ChequeId equals ch.Check_ID into chj
                            from ch in chj.DefaultIfEmpty()
                            join b in db.AllBanks on ch.Check_AllBankID equals b.AllBank_ID into bj
                            from b in bj.DefaultIfEmpty()
                            join c in db.Customers on l.LogCheque_ChequeOwnerID equals c.Customer_ID into cj
                            from c in cj.DefaultIfEmpty()
                            orderby l.LogCheque_DateSet descending, l.LogCheque_Id descending
                            select new
                            {
                                // The whole log row is selected so that the mapping after ToList
                                // can read any of its columns, and CustomerID is made nullable so
                                // that an entry with no owner yields null instead of failing.
                                l,
                                BankName = b.AllBank_Name,
                                CustomerName = c.Customer_Name + " " + c.Customer_family,
                                CustomerCoding = c.Customer_Coding,
                                CustomerID = (int?)c.Customer_ID
                            }).ToList();

                // userName returns an empty string for a null id or for an id that is not among
                // the loaded users.
                Func<int?, string> userName = id => id.HasValue && users.ContainsKey(id.Value) ? users[id.Value] : "";
                // The mapping runs in memory: missing numbers become 0 and missing dates become
                // default(DateTime), so an entry with no owner shows LogCheque_CustomerID 0.
                return rows.Select(r => new cs_LogCheque
                {
                    LogCheque_Id = r.l.LogCheque_Id,
                    LogCheque_ChequeId = r.l.LogCheque_ChequeId ?? 0,
                    LogCheque_SerialIDOld = r.l.LogCheque_SerialIdOld,
                    LogCheque_SerialIDNew = r.l.LogCheque_SerialIdNew,
                    LogCheque_OldCalenderDate = r.l.LogCheque_OldCalenderDate,
                    LogCheque_NewCalenderDate = r.l.LogCheque_NewCalenderDate ?? default(DateTime),
                    LogCheque_OldAmount = r.l.LogCheque_OldAmount ?? 0,
                    LogCheque_NewAmount = r.l.LogCheque_NewAmount ?? 0,
                    LogCheque_ChequeOwnerId = r.l.LogCheque_ChequeOwnerID ?? 0,
                    LogCheque_Description = r.l.LogCheque_Description,
                    LogCheque_USID = r.l.LogCheque_USID ?? 0,
                    LogCheque_USID_TahvilDahande = r.l.LogCheque_USID_TahvilDahande ?? 0,
                    LogCheque_USID_TahvilGirande = r.l.LogCheque_USID_TahvilGirande ?? 0,
                    LogCheque_Type = r.l.LogCheque_Type ?? 0,
                    LogCheque_DateSet = r.l.LogCheque_DateSet ?? default(DateTime),
                    LogCheque_Date = r.l.LogCheque_Date ?? default(DateTime),
                    LogCheque_RowIdOld = r.l.LogCheque_RowIdOld,
                    LogCheque_RowIdNew = r.l.LogCheque_RowIdNew,
                    LogCheque_UserName_USID = userName(r.l.LogCheque_USID),
                    LogCheque_UserName_TahvilDahande = userName(r.l.LogCheque_USID_TahvilDahande),
                    LogCheque_UserName_TahvilGirande = userName(r.l.LogCheque_USID_TahvilGirande),
                    LogCheque_BankName = r.BankName,
                    LogCheque_CustomerName = r.CustomerName,
                    LogCheque_CustomerCoding = r.CustomerCoding,
                    LogCheque_CustomerID = r.CustomerID ?? 0
                }).ToList();
            }
        }
    }
}
