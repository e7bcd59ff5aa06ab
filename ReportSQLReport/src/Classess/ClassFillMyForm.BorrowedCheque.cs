/*
 * Builds the borrowed-cheque report list from one database query. The cheque rows are left-joined
 * to their customer and bank, then filtered and sorted in the database. They are then copied one
 * by one into csBorrowCheque items with a running number. The list is created before anything
 * else, so every exit hands back a list and never null: the early one for status 2, a failed query
 * and the normal end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_BorrowCheque;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Borrowed cheques (the BorrowCheques rows the borrowed-cheque screen registers) that are
        /// not recycled, of one customer (customerId 0 = every customer) and with their calendar
        /// date in the range (a null bound leaves that side open), with bank and customer names,
        /// in calendar-date order, numbered from 1. status 0 (all) and 1 (borrowed) list them;
        /// status 2 (lent) lists nothing, since the only writer of this table registers borrowed
        /// cheques.
        /// </summary>
        public List<csBorrowCheque> ReportBorrowedCheque(int? status, long customerId, DateTime? dateFrom, DateTime? dateTo)
        {
            List<csBorrowCheque> result = new List<csBorrowCheque>();
            // Any other status, null included, falls through to the query; status plays no part in
            // the filter itself.
            if (status == 2)
                return result;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Both joins are left joins (into, then DefaultIfEmpty), so a cheque whose
                    // customer or bank row is missing still appears with null names, and the null
                    // checks in the select keep such rows from failing. Both date bounds are
                    // inclusive, so a cheque dated exactly dateTo is listed. ToList runs the query
                    // here, before any numbering.
                    var rows = (from b in db.BorrowCheques
                                join c in db.Customers on b.BorrowCheque_CustomerID equals c.Customer_ID into cj
                                from c in cj.DefaultIfEmpty()
                                join k in db.Banks on b.BorrowCheque_BankId equals k.Bank_ID into kj
                                from k in kj.DefaultIfEmpty()
                                where (b.BorrowCheque_Recycle == false || b.BorrowCheque_Recycle == null)
                                      && (customerId == 0 || b.BorrowCheque_CustomerID == customerId)
                                      && (dateFrom == null || b.BorrowCheque_CalenderDate >= dateFrom)
                                      && (dateTo == null || b.BorrowCheque_CalenderDate <= dateTo)
                                orderby b.BorrowCheque_CalenderDate
                                select new { b, CustomerName = c != null ? c.Customer_Name + " " + c.Customer_family : null, CustomerCode = c != null ? c.Customer_Coding : null, BankName = k != null ? k.Bank_Name : null }).ToList();
                    // Numbers follow the query's calendar-date order: three cheques give Row 1, 2
                    // and 3, with the earliest as 1.
                    int row = 1;
                    foreach (var r in rows)
                    {
                        // Null bank, customer, refer and amount columns become 0 here, so a cheque
                        // with no bank reads BankId 0 and a null bank name.
                        result.Add(new csBorrowCheque
                        {
                            Row = row++,
                            BorrowCheque_Id = r.b.BorrowCheque_ID,
                            BorrowCheque_BankId = r.b.BorrowCheque_BankId ?? 0,
                            BorrowCheque_BankName = r.BankName,
                            BorrowCheque_BranchName = r.b.BorrowCheque_BranchName,
                            BorrowCheque_CustomerId = r.b.BorrowCheque_CustomerID ?? 0,
                            BorrowCheque_CustomerName = r.CustomerName,
                            BorrowCheque_CustomerCode = r.CustomerCode,
                            BorrowCheque_ReferId = r.b.BorrowCheque_ReferId ?? 0,
                            BorrowCheque_USID = r.b.BorrowCheque_USID,
                            BorrowCheque_DateSet = r.b.BorrowCheque_DateSet,
                            BorrowCheque_SerialId = r.b.BorrowCheque_SerialId,
                            BorrowCheque_RowId = r.b.BorrowCheque_RowID,
                            BorrowCheque_Amount = r.b.BorrowCheque_Amount ?? 0,
                            BorrowCheque_Checking = r.b.BorrowCheque_Checking,
                            BorrowCheque_CalenderDate = r.b.BorrowCheque_CalenderDate,
                            BorrowCheque_Description = r.b.BorrowCheque_Description
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before a failure stay in the returned list, and the error goes to
                // ClassExceptions.exeption instead of to the caller.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
