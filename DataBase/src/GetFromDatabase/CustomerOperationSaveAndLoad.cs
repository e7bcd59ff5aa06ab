/*
 * Reads and updates customer, user, visitor and coding records through LINQ to SQL. Each method
 * opens its own AccountingDataContextDataContext from GetContaxt().GetContaxta(1) and disposes it
 * before returning, so the class keeps no state between calls. A row counts as live when its
 * Recycle flag is false or null. On any exception the error goes to ClassExceptions.exeption and
 * the method returns -1 or null, which callers must treat as failure. AccountRemain is the only
 * method that changes data: it recomputes stored coding balances from document details and zeroes
 * customer balances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Controls;
using System.Windows;
using SharedDLL;
using Telerik.Windows.Controls;
using DataBase;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using BTR.Core.Linq;
using SharedDLL.DatabaseContext;
using System.Transactions;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;

namespace DataBase.GetFromDatabase
{
    public class CustomerOperationSaveAndLoad
    {
        /// <summary>
        /// Returns the Customer_ID of a live customer whose numeric code equals Code, or -1 when
        /// none matches. If Code cannot be converted to a long, the exception is logged and -1
        /// comes back too, so a caller cannot tell that case from "no duplicate".
        /// </summary>
        public int Check_Repeat_CustomerCode(string Code)
        {
            int Check_id = -1;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var QueryData = db.Customers.FirstOrDefault(w => w.Customer_CustomerCode == Convert.ToInt64(Code) && (w.Customer_Recycle == false || w.Customer_Recycle == null));
                    if (QueryData == null) return -1;

                    Check_id = QueryData.Customer_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Check_id;
        }
        /// <summary>
        /// Collects live customers that could duplicate a new entry. The name and family pair is
        /// always checked, while the phone and mobile checks apply only when those strings are
        /// non-empty. Returns null on error, not an empty list.
        /// </summary>
        public List<Customer> Check_Repeat_Name_LastName_Tell_Mobile(string _Name, string _LastName, string _Tell, string _Mobile)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                  
                    var QueryData = new List<Customer>();
                    QueryData = db.Customers.Where(w => w.Customer_Name == _Name && w.Customer_family == _LastName && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();
                    if (!string.IsNullOrEmpty(_Tell))
                    {
                        QueryData.AddRange(db.Customers.Where(w =>w.Customer_Tell == _Tell  && ( w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList());
                    }
                    if (!string.IsNullOrEmpty(_Mobile))
                    {
                        QueryData.AddRange(db.Customers.Where(w =>  w.Customer_Mobile == _Mobile && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList());
                    }
                    // A customer matched by more than one criterion is collapsed here, because one
                    // context returns the same tracked object for the same row.
                    QueryData = QueryData.Distinct().ToList();
                    return QueryData;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
        /// <summary>
        /// The argument is compared with Users_GroupID, so this returns every user in that group,
        /// not a single user.
        /// </summary>
        public List<User> ComboBox_Fill_User(int _User)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var List_User = db.Users.Where(c => c.Users_GroupID == _User).ToList();
                    return List_User;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
        /// <summary>
        /// Finds the parent coding of the most recently added live customer, taken as the highest
        /// Customer_ID. Returns null if there are no customers, the customer has no coding, or no
        /// live coding row matches.
        /// </summary>
        public long? List_Fill_Coding_Customer()
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var Last_Coding = db.Customers.Where(w =>  w.Customer_Recycle == false || w.Customer_Recycle == null).OrderByDescending(o => o.Customer_ID).Select(s => s.Customer_Coding).FirstOrDefault();
                    if (Last_Coding != null)
                    {
                        // For example, if the newest customer's Customer_Coding is 5001 and the
                        // live coding row 5001 has parent 50, the method returns 50.
                        var Last_Parent = db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding == Last_Coding).Select(s => s.Coding_Parent).FirstOrDefault();
                        return Last_Parent;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the first coding row with this fixed Coding_Coding value. Unlike the other
        /// lookups, it does not check the recycle flag.
        /// </summary>
        public Coding Send_Coding()
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    var queryData = db.Codings.FirstOrDefault(w=>w.Coding_Coding==10401);
                    return queryData;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
        public List<csCustomer> GetExportCustomerExcel()
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var QueryCustomer = db.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null));
                    var QueryCodingg = db.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null);
                    // Left outer join, so live customers whose coding has no live coding row still
                    // appear in the export. Only Customer_CodingParent depends on the joined row.
                    var queryData = from s in QueryCustomer
                                    join dd in QueryCodingg on s.Customer_Coding equals dd.Coding_Coding into d
                                    from z in d.DefaultIfEmpty()
                                    select new csCustomer()
                                    {
                                        Name = s.Customer_Name,
                                        Family = s.Customer_family,
                                        Nickname = s.Customer_Nickname,
                                        Code = s.Customer_CustomerCode,
                                        Customer_Coding = s.Customer_Coding,
                                        Parent = s.Customer_ParentNum,
                                        NationalCode = s.Customer_National_Code,
                                        Mobile = s.Customer_Mobile,
                                        Tel = s.Customer_Tell,
                                        Address = s.Customer_Address,
                                        PostalCode = s.Customer_Postal_Code,
                                        NationalNumber = s.Customer_NationalNumber,
                                        Customer_CodingParent = z.Coding_Parent,
                                        
                                    };
                    return queryData.ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
        /// <summary>
        /// Returns the live customer with this ID, or null when there is no match or an error
        /// occurs.
        /// </summary>
        public Customer GetCheckExitID(int? _Customer_ID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var queryData = db.Customers.Where(c=>c.Customer_ID==_Customer_ID&&( c.Customer_Recycle == null || c.Customer_Recycle == false)).FirstOrDefault();
                    return queryData;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
        /// <summary>
        /// Same lookup as GetCheckExitID, applied to the Visitors table.
        /// </summary>
        public Visitor GetCheckExitIDVisitor(int? _Visitor_ID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var queryData = db.Visitors.Where(c => c.Visitor_Id == _Visitor_ID && (c.Visitor_Recycle == null || c.Visitor_Recycle == false)).FirstOrDefault();
                    return queryData;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
        /// <summary>
        /// Recomputes each coding's remaining balance from document details and writes it back.
        /// Only when both coding1 and coding2 are given does it limit the work to those two
        /// codings; with one or neither, every live coding is processed.
        /// </summary>
        public void AccountRemain(long? coding1 = null, long? coding2 = null)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var ListAcountRemind = new List<csReportResult>();
                    var reselutResult = new List<csReportResult>();
                    int rowss = 0;
                    // The whole list is loaded into memory. These tracked objects are the ones
                    // later changed and saved by SubmitChanges.
                    var listCoding = db.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();
                    if (coding1 != null && coding2 != null)
                    {
                        listCoding = db.Codings.Where(w =>(w.Coding_Recycle == false || w.Coding_Recycle == null) && (w.Coding_Coding == coding1 || w.Coding_Coding==coding2)).ToList();
                    }
                    // Only details whose parent document is live contribute to balances.
                    var listDetailDoc = db.AccountingDocDetails.Where(w => w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null).ToList();
                    // The balance is the debtor total minus the creditor total, with null sums
                    // counted as 0. For example, debits of 500 and 200 against a credit of 300
                    // give 400. A coding with no details gets 0.
                    var queryResult1 = listCoding.GroupJoin(listDetailDoc,
                                                            (ac) => ac.Coding_Coding,
                                                            dc => dc.AccountingDocDetail_Coding,
                                                            (ac, lstnewAcount) => new
                                                            {
                                                                Coding = ac.Coding_Coding,
                                                                ID = ac.Coding_ID,
                                                                RemindAcc = (lstnewAcount == null) ? (decimal?)null : (lstnewAcount.Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0) - (lstnewAcount.Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0),
                                                            }).ToList();
                    // The Select has a side effect: it overwrites Coding_Remained on the tracked
                    // coding with the computed balance. Only codings whose stored value differs
                    // pass the Where, so a stored 350 against a computed 400 becomes 400 and gets
                    // Row 1. A stored null against a computed 0 also counts as different.
                    var result = queryResult1.Join(listCoding,
                                            l => l.Coding,
                                            p => p.Coding_Coding,
                                             (l, p) => new { l,p}).Where(a=>a.p.Coding_Remained!=a.l.RemindAcc).Select(a=> new csReportResult
                                            {
                                                Row = ++rowss,
                                                Remind=a.p.Coding_Remained=a.l.RemindAcc
                                            });
                    // ToList forces the deferred query to run. Without it, the assignments inside
                    // Select would never happen and no balance would change.
                    ListAcountRemind.AddRange(result.ToList());
                    db.Codings.UpdateBatch(db.Codings,
           x => new Coding()
           {
               Coding_Remained = x.Coding_Remained,
           });
                    // Loads every customer, including recycled ones, and resets their remaining
                    // balance to zero whatever coding filter was passed.
                    var ListCustomer=db.Customers.ToList();
                    foreach (var item in ListCustomer)
                    {
                        item.Customer_Remained = decimal.Zero;
                    }
                    // Persists both the rewritten Coding_Remained values and the zeroed customer
                    // balances in one submit.
                    db.SubmitChanges();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Report row for a coding whose balance was rewritten. Row numbers count from 1 in the
        /// order the join yields changed codings, and Remind holds the new balance.
        /// </summary>
        public class csReportResult
        {
            public int Row { get; set; }
            public string Description { get; set; }
            public decimal? Remind { get; set; }
        }
    }
}
