/*
 * Loads lookup lists for the accounting screens through LINQ to SQL, and rewrites the stored
 * column order of several invoice item grids. Each public method builds its own
 * AccountingDataContextDataContext from GetContaxt().GetContaxta(1, ""), runs one query, turns the
 * result into a list while the context is still open, and disposes the context at the end of the
 * using block. The class keeps no fields, so calls share no state and need no set order. The
 * cheque methods read cheques of one refer ID, join them in memory with bank rows and, in most of
 * them, customer rows, and project them into csOwnerDocument or csCustomerDocumnet objects.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Data;
using SharedDLL;
using Telerik.Windows.Controls ;
using System.Data.Linq;
using System.Linq ;
using System.Collections.Generic ;
using System ;
using SharedDLL.DocumentEngine;
using AccountingDataContext;
using SharedDLL.DatabaseContext ;

namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Declares no fields or constructor, so an instance carries nothing from one call to the next,
    /// and every call reads its table again because nothing is cached.
    /// </summary>
    public class UsersOperationSaveAndLoad
    {
      
        #region AccessUser
        //بررسی دسترسی بودن کاربر
        public List<AccessUser> Check_Access_Users(int? _UserID)
        {
            // The try covers creating the context as well as running the query, so a failed
            // connection and a failed query reach the same catch and both end in a null result. If
            // the factory returns an object of another type, the as cast yields null, and the
            // first table access then throws inside this try.
            try
            {
                #region Expression 

                // Each call opens its own context from GetContaxta with 1 and an empty string, and
                // disposes it at the end of the using block. Entities are read into a list before
                // disposal, so lazy navigation after return may fail.
                using(AccountingDataContextDataContext Access = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Keeps the user's rights that are not recycled, where null counts as not
                    // recycled. A null user ID compares as SQL NULL, so it matches no rows.
                    var result = from w in Access.AccessUsers
                                 where w.AccessUsers_USID == _UserID && (w.AccessUsers_Recycle == null || w.AccessUsers_Recycle == false)
                                 select w;
                    // A LINQ query is never null, so the result is at least an empty list. Null
                    // comes back only from the catch path.
                    if (result == null)
                        return null;

                    // ToList runs the SQL while the context is open. Returning the query itself
                    // would defer execution until after the using block had disposed the context,
                    // and enumerating it then would throw.
                    return result.ToList();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is handed to ClassExceptions and the method falls through to
                // return null. Callers must treat null as a failed load.
                ClassExceptions.exeption(ex,"");
            }

            // Every path inside the try returns, so execution reaches this line only after the
            // catch block has run.
            return null;
        }

        #endregion

        #region Event

        //بدست آوردن رویدادها
        public List<Event> Check_Event_Users()
        {
            // Takes no user ID, so every caller gets the same event list whoever is working.
            try
            {
                #region Expression 

                // Inside this block the name Event, used as an expression, means the context
                // variable, so Event.Events reads the Events table while the return type still
                // names the entity type.
                using(AccountingDataContextDataContext Event= new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns every event with no recycle filter.
                    var result = from w in Event.Events
                                 select w;

                    // An empty Events table does not return here. It reaches ToList and gives an
                    // empty list.
                    if (result == null)
                        return null;

                    // No OrderBy is applied, so the order of events is whatever the database
                    // returns and may differ between calls.
                    return result.ToList();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The second argument is an empty string, as in every handler in this class, so no
                // method-specific text goes along with the exception.
                ClassExceptions.exeption(ex,"");
            }

            // Null here means the read failed, so callers should not treat it as an empty event
            // list.
            return null;
        }

        #endregion

        #region Customer

        //بدست آوردن نودهای طرف حساب
        public List<Customer> Node_Customer(long Customer_Code)
        {
            // Customer_Code is a long that is matched against Customer_ParentNum. Passing 0
            // returns children whose parent number is exactly 0 but not those whose parent number
            // is null, because a null column never equals a value in SQL. Fill_Customer, by
            // contrast, counts both as root.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext CS = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns the direct children of the given customer code that have not been
                    // recycled. It goes one level only, not deeper.
                    var result = from w in CS.Customers 
                                 where w.Customer_ParentNum == Customer_Code && 
                                 (w.Customer_Recycle ==false  || w.Customer_Recycle ==null )
                                 select w ;
                    // A leaf node gives an empty list here rather than null.
                    if (result == null)
                        return null;

                    // Walking a whole tree takes one call per node, and each call opens a new
                    // context and makes its own trip to the database. Example: a root with three
                    // children, each of which has two children, needs 1 + 3 = 4 calls to read both
                    // lower levels.
                    return result.ToList();
                }

                #endregion
            }
            catch (Exception ex)
            {

                // The exception is not rethrown, so a caller expanding a node must check for null
                // to tell a failed read from a real result.
                ClassExceptions.exeption(ex,"");
            }

            // Reached only after the catch, so null here always marks a failure and never an empty
            // level.
            return null;
        }

        //بدست آوردن گروه های کاربران دارای کاربر فعال
        public List<UsersGroup> Fill_Users_Group()
        {
            // The Users navigation inside the where clause is translated into a SQL subquery for
            // each group as part of this one query, so no user rows are loaded into memory to make
            // the test.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext CS = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    // Keeps only the user groups that have at least one user who is not recycled.
                    // A group with only recycled users, or with no users, is left out.
                    var result = (from w in CS.UsersGroups 
                                where w.Users.Where (u =>u.Users_Recycle ==false ||u.Users_Recycle ==null ).Count ()>0
                                select w).ToList ();
                    // Unlike most methods here, ToList is already applied above, so result is a
                    // list and this test is never true.
                    if (result == null)
                        return null;

                    // Each returned group's Users collection was used only in the filter and is
                    // not loaded. Reading it after return needs the disposed context and fails,
                    // and if it were loaded it would hold recycled users too.
                    return result;
                }
                #endregion
            }
            catch (Exception ex)
            {

                // A failure while the subquery runs also ends here, and the method then returns
                // null rather than a partial list.
                ClassExceptions.exeption(ex, "");
            }

            // Null marks a failed read. A database with no qualifying groups gives an empty list
            // instead.
            return null;
        }
        //بدست آوردن طرف حساب
        public List<Customer> Fill_Customer()
        {
            // Pairs with Node_Customer: this returns the roots, and that method returns the
            // children of a given parent number.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext CS = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    // cx is the Customers table itself. The Where and ToList below turn it into
                    // one SQL query, so no customer rows are read before that point.
                    var cx =CS.Customers;
                    // Returns top-level customers that are not recycled. A top-level customer is
                    // one whose parent number is 0 or null, so both forms of a missing parent
                    // count as root.
                    var result = cx.Where(w => (w.Customer_Recycle == false ||
                         w.Customer_Recycle == null) && (w.Customer_ParentNum == 0 || w.Customer_ParentNum == null)).ToList();
                    // ToList has already run, so result is a list here and this test never holds.
                    if (result == null)
                        return null;

                    // Node_Customer(0) returns the subset of these roots whose parent number is 0,
                    // not those whose parent number is null.
                    return result;
                }
                #endregion
            }
            catch (Exception ex)
            {

                // Handles both a failed connection and a failed query, and hands each to the
                // shared handler with an empty second argument.
                ClassExceptions.exeption(ex, "");
            }

            // Callers get null only after an exception, so an empty list means the query ran and
            // found no root customers.
            return null;
        }

        //بدست آوردن تقسیم بندی طرف حساب
        public List<CustomerGroup> Fill_Customer_Group()
        {
            // Returns customer groups whether or not any customer belongs to them, unlike the user
            // group filter in Fill_Users_Group, which requires a member.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext CS = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Filters out recycled customer groups, where null counts as active.
                    var result = from w in CS.CustomerGroups 
                                 where w.CustomerGroup_Recycle ==false || w.CustomerGroup_Recycle ==null 
                                 select w ;
                    // A query expression is never null, so this line does not return. No active
                    // groups gives an empty list.
                    if (result == null)
                        return null;

                    // ToList runs the recycle filter in SQL while CS is still open, and the list
                    // is all that survives the dispose.
                    return result.ToList();
                }
                #endregion
            }
            catch (Exception ex)
            {

                // The exception is passed on, not rethrown, so the method falls through to the
                // null return below.
                ClassExceptions.exeption(ex, "");
            }

            // Reached only from the catch, so null always signals a failure here.
            return null;
        }
        #endregion

        #region Account_Type

        //بدست آوردن نوع حساب 
        public List<AccountType> Fill_Account_Type()
        {
            // No recycle column is referenced for account types, so a row flagged elsewhere still
            // appears.
            try
            {
                #region Expression

                // The context variable is named Type. Inside the block, Type.AccountTypes reads
                // the table through this variable.
                using (AccountingDataContextDataContext Type = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns every account type, with no filter.
                    var result = from w in Type.AccountTypes
                                 select w;
                    if (result == null)
                        return null;

                    // The order of the list is set by the database and not by this code, so
                    // callers that need a fixed order must sort it themselves.
                    return result.ToList();
                }
                #endregion
            }
            catch (Exception ex)
            {

                // Any error reading AccountTypes ends here, and the method then returns null.
                ClassExceptions.exeption(ex, "");
            }

            // Null marks a failed read, never an empty table.
            return null;
        }

        //بدست آوردن گروه حساب 
        public List<AccountGroup> Fill_Account_Group()
        {
            // Reads every account group in one query, with one context opened and disposed per
            // call.
            try
            {
                #region Expression

                // Here the context variable is named Group, and the same name is used for a
                // different table in Fill_Priority_Produce.
                using (AccountingDataContextDataContext Group = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns every account group, with no filter.
                    var result = from w in Group.AccountGroups
                                 select w;
                    if (result == null)
                        return null;

                    // Each row is a detached entity once the context is disposed. Changing it
                    // saves nothing unless it is attached to another context and submitted there.
                    return result.ToList();
                }
                #endregion
            }
            catch (Exception ex)
            {

                // The exception goes to the shared handler, and execution continues to the null
                // return.
                ClassExceptions.exeption(ex, "");
            }

            // Reached only after the catch, so null here always means the read failed.
            return null;
        }
        #endregion

        #region Priority_Produce

        
        //بدست آوردن اولویت تولید
        public List<PishProducePriority> Fill_Priority_Produce()
        {
            // Returns production priorities that have not been recycled. The recycle rule matches
            // the customer lists, with null counted as active.
            try
            {
                #region Expression

                // The context variable is named Group here too, but it reads the
                // PishProducePriorities table, not account groups.
                using (AccountingDataContextDataContext Group = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Filters out recycled priorities, where null counts as active.
                    var result = from w in Group.PishProducePriorities
                                 where w.PishProducePriority_Recycle ==false || w.PishProducePriority_Recycle ==null 
                                 select w;
                    if (result == null)
                        return null;

                    // Recycled priorities are absent, so a lookup by key against this list finds
                    // nothing for them.
                    return result.ToList();
                }
                #endregion
            }
            catch (Exception ex)
            {

                // Any failure while reading priorities is handed on here, and the method returns
                // null below.
                ClassExceptions.exeption(ex, "");
            }

            // Null here means the read failed. No active priorities gives an empty list.
            return null;
        }

        #endregion

        #region Account_Status

        //بدست آوردن وضعیت حساب 
        public List<AccountStatus> Fill_Account_Status()
        {
            // Reads all account statuses, with no recycle test and no ordering.
            try
            {
                #region Expression

                // The context is named Status. In this method the name matches the table it reads,
                // but the same name is reused below for postal regions and user groups.
                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns every account status, with no filter.
                    var result = from w in Status.AccountStatus
                                 select w;
                    if (result == null)
                        return null;

                    // The list is built inside the using block, so it stays readable after the
                    // context is disposed.
                    return result.ToList();
                }
                #endregion
            }
            catch (Exception ex)
            {

                // The exception is passed to the shared handler with an empty string, and the
                // method falls through to return null.
                ClassExceptions.exeption(ex, "");
            }

            // Null marks a failed read, never an empty status table.
            return null;
        }

       
        #endregion

        #region PostalRegion

        //بدست آوردن کدهای پستی
        public List<PostalRegion> Fill_Postal_Region()
        {
            // Returns every postal region in one query.
            try
            {
                #region Expression

                // The variable is named Status, as in the account status method, but here it reads
                // PostalRegions.
                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    // Returns every postal region, with no filter.
                    var result = from w in Status.PostalRegions
                                 select w;
                    if (result == null)
                        return null;

                    // The whole table is read again on every call, so a caller that needs the list
                    // often can keep the returned list rather than calling again.
                    return result.ToList();
                }
                #endregion
            }
            catch (Exception ex)
            {

                // Errors reading PostalRegions end here, and null is returned below.
                ClassExceptions.exeption(ex, "");
            }

            // Reached only from the catch, so null always means failure.
            return null;
        }

        #endregion

        #region Users_Group

        //بدست آوردن گروه کاربران
        public List<UsersGroup> Fill_User_Group()
        {
            // Returns every user group, whether or not it has users.
            try
            {
                #region Expression

                // Status is again the context variable, here reading UsersGroups.
                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    // Unlike Fill_Users_Group, this returns all user groups, including those
                    // without active users.
                    var result = from w in Status.UsersGroups
                                 select w;
                    if (result == null)
                        return null;

                    // Returns the same entity type as Fill_Users_Group, and this list is a
                    // superset of that one: every group that method returns is also here.
                    return result.ToList();
                }
                #endregion
            }
            catch (Exception ex)
            {

                // The exception is handed on with an empty second argument, and the method falls
                // through to null.
                ClassExceptions.exeption(ex, "");
            }

            // Null here signals a failed read, not a database with no groups.
            return null;
        }
        #endregion

        #region CheckAccess

        /// <summary>
        /// Resets the column order of the invoice item grids with refer IDs 1, 2, 31, 32, 33 and 46
        /// to a fixed layout. Nothing is returned; failures go to ClassExceptions.
        /// </summary>
        public void SortGridSetting()
        {
            // The check, the edits and the save sit in one try, so a failure at any step leaves
            // the database unchanged and the caller gets no exception.
            try
            {
                #region Expression

                // One context is used for the lookup, the edits and the save, because
                // SubmitChanges writes only the changes tracked by the context that loaded the
                // rows.
                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    

                   // Acts only when the barcode column of grid 1 exists and is not already at
                   // index 2. Grid 1 is the only marker checked, so the other grids are reordered
                   // only when grid 1 is out of order. If grid 1 has no barcode row, nothing is
                   // changed for any grid.
                   var result = Status.GridSettings.Where(w => w.GridSettings_ReferID == 1 &&
                       w.GridSettings_ColumnName == "بارکد").FirstOrDefault();
                   // This lookup runs in SQL. If grid 1 has more than one row with this name, only
                   // the first one returned is tested.
                   if (result != null)
                   {
                       // Index 2 serves as the marker. Once grid 1's barcode is at 2, every later
                       // call returns without loading the table. Example: a first run sets it to 2
                       // and saves, and the next run finds 2 and does nothing.
                       if (result.GridSettings_Index != 2)
                       {
                           // Loads every GridSettings row, not just the ones for the listed grids.
                           // The rows stay tracked by this context, so changing their index here
                           // and calling SubmitChanges below writes the changes back.
                           var li = Status.GridSettings.ToList();
                           // The row found above has refer ID 1, so this count is above zero
                           // unless the row vanished between the two reads.
                           if (li.Where(w => w.GridSettings_ReferID == 1).Count() > 0)
                           {
                               // Barcode and product image are guarded by a Count check, so a grid
                               // may lack them. Every other column is set straight after
                               // FirstOrDefault and must exist, or a null reference is thrown.
                               // That exception is caught below, and SubmitChanges is then never
                               // reached.
                               if (li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "بارکد").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "بارکد").FirstOrDefault().GridSettings_Index = 2;

                               // The fixed order runs from index 3 to 22. With the barcode at 2
                               // and the image at 23, this leaves indexes 0 and 1 to columns that
                               // are not listed here.
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "کد کالا").FirstOrDefault().GridSettings_Index = 3;
                               // Each lookup scans the whole in-memory list again, and that list
                               // holds the rows of every grid, so the work grows with the size of
                               // GridSettings times the number of columns set.
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "نام کالا").FirstOrDefault().GridSettings_Index = 4;
                               // If two rows of grid 1 share this name, FirstOrDefault picks the
                               // first in list order and only that one is moved. The other keeps
                               // its old index.
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مقدار").FirstOrDefault().GridSettings_Index = 5;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "واحد کالا").FirstOrDefault().GridSettings_Index = 6;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "انبار").FirstOrDefault().GridSettings_Index = 7;
                               // Example: a grid 1 that stored this column at index 3 now has it
                               // at 8, and whatever column held 8 is moved by its own line, so the
                               // final layout does not depend on the old one.
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مبلغ فی").FirstOrDefault().GridSettings_Index = 8;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مبلغ کل").FirstOrDefault().GridSettings_Index = 9;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "سریال فنی").FirstOrDefault().GridSettings_Index = 10;
                               // The two names ending in 1 take indexes 11 and 12, and the two
                               // ending in 2 take 13 and 14 just below.
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "درصد تخفیف 1").FirstOrDefault().GridSettings_Index = 11;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مبلغ تخفیف 1").FirstOrDefault().GridSettings_Index = 12;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "درصد تخفیف 2").FirstOrDefault().GridSettings_Index = 13;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مبلغ تخفیف 2").FirstOrDefault().GridSettings_Index = 14;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "درصد مالیات").FirstOrDefault().GridSettings_Index = 15;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مبلغ مالیات").FirstOrDefault().GridSettings_Index = 16;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "درصد عوارض").FirstOrDefault().GridSettings_Index = 17;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مبلغ عوارض").FirstOrDefault().GridSettings_Index = 18;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "مبلغ ناخالص").FirstOrDefault().GridSettings_Index = 19;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "تاریخ انقضا").FirstOrDefault().GridSettings_Index = 20;
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "زمان تسویه").FirstOrDefault().GridSettings_Index = 21;
                               // Index 22 is the last one set without a guard. The next column is
                               // optional, like the barcode.
                               li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "شرح").FirstOrDefault().GridSettings_Index = 22;
                               if (li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "عکس کالا").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 1 && w.GridSettings_ColumnName == "عکس کالا").FirstOrDefault().GridSettings_Index = 23;
                           }
                           // Grid 2 gets the same index order as grid 1. Each block runs only when
                           // that grid has rows, so an absent grid is skipped rather than
                           // throwing.
                           if (li.Where(w => w.GridSettings_ReferID == 2).Count() > 0)
                           {
                               // As in grid 1, a grid 2 without a barcode row is still processed.
                               // Only that one column is skipped.
                               if (li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "بارکد").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "بارکد").FirstOrDefault().GridSettings_Index = 2;
                               // Indexes are written as fixed values, not shifted from the old
                               // ones, so running the block twice gives the same layout as running
                               // it once.
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "کد کالا").FirstOrDefault().GridSettings_Index = 3;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "نام کالا").FirstOrDefault().GridSettings_Index = 4;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مقدار").FirstOrDefault().GridSettings_Index = 5;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "واحد کالا").FirstOrDefault().GridSettings_Index = 6;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "انبار").FirstOrDefault().GridSettings_Index = 7;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مبلغ فی").FirstOrDefault().GridSettings_Index = 8;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مبلغ کل").FirstOrDefault().GridSettings_Index = 9;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "سریال فنی").FirstOrDefault().GridSettings_Index = 10;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "درصد تخفیف 1").FirstOrDefault().GridSettings_Index = 11;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مبلغ تخفیف 1").FirstOrDefault().GridSettings_Index = 12;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "درصد تخفیف 2").FirstOrDefault().GridSettings_Index = 13;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مبلغ تخفیف 2").FirstOrDefault().GridSettings_Index = 14;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "درصد مالیات").FirstOrDefault().GridSettings_Index = 15;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مبلغ مالیات").FirstOrDefault().GridSettings_Index = 16;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "درصد عوارض").FirstOrDefault().GridSettings_Index = 17;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مبلغ عوارض").FirstOrDefault().GridSettings_Index = 18;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "مبلغ ناخالص").FirstOrDefault().GridSettings_Index = 19;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "تاریخ انقضا").FirstOrDefault().GridSettings_Index = 20;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "زمان تسویه").FirstOrDefault().GridSettings_Index = 21;
                               li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "شرح").FirstOrDefault().GridSettings_Index = 22;
                               if (li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "عکس کالا").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 2 && w.GridSettings_ColumnName == "عکس کالا").FirstOrDefault().GridSettings_Index = 23;
                           }

                           // Grids 31, 32, 33 and 46 use the same column names and the same
                           // indexes as grids 1 and 2. A column added to one grid's order has to
                           // be added to every block to keep the grids alike.
                           if (li.Where(w => w.GridSettings_ReferID == 31).Count() > 0)
                           {
                               // Grid 31 has the same barcode guard as grids 1 and 2. Any other
                               // listed column that grid 31 lacks throws here, and the edits made
                               // so far to grids 1 and 2 are then lost with the context.
                               if (li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "بارکد").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "بارکد").FirstOrDefault().GridSettings_Index = 2;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "کد کالا").FirstOrDefault().GridSettings_Index = 3;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "نام کالا").FirstOrDefault().GridSettings_Index = 4;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مقدار").FirstOrDefault().GridSettings_Index = 5;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "واحد کالا").FirstOrDefault().GridSettings_Index = 6;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "انبار").FirstOrDefault().GridSettings_Index = 7;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مبلغ فی").FirstOrDefault().GridSettings_Index = 8;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مبلغ کل").FirstOrDefault().GridSettings_Index = 9;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "سریال فنی").FirstOrDefault().GridSettings_Index = 10;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "درصد تخفیف 1").FirstOrDefault().GridSettings_Index = 11;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مبلغ تخفیف 1").FirstOrDefault().GridSettings_Index = 12;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "درصد تخفیف 2").FirstOrDefault().GridSettings_Index = 13;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مبلغ تخفیف 2").FirstOrDefault().GridSettings_Index = 14;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "درصد مالیات").FirstOrDefault().GridSettings_Index = 15;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مبلغ مالیات").FirstOrDefault().GridSettings_Index = 16;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "درصد عوارض").FirstOrDefault().GridSettings_Index = 17;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مبلغ عوارض").FirstOrDefault().GridSettings_Index = 18;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "مبلغ ناخالص").FirstOrDefault().GridSettings_Index = 19;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "تاریخ انقضا").FirstOrDefault().GridSettings_Index = 20;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "زمان تسویه").FirstOrDefault().GridSettings_Index = 21;
                               li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "شرح").FirstOrDefault().GridSettings_Index = 22;
                               if (li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "عکس کالا").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 31 && w.GridSettings_ColumnName == "عکس کالا").FirstOrDefault().GridSettings_Index = 23;
                           }

                           // Each block filters only on its own refer ID, so the blocks could run
                           // in any order, and removing one changes only that grid.
                           if (li.Where(w => w.GridSettings_ReferID == 32).Count() > 0)
                           {
                               // Grid 32 follows the same layout from 2 to 23, with 2 and 23 set
                               // only when those rows exist.
                               if (li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "بارکد").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "بارکد").FirstOrDefault().GridSettings_Index = 2;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "کد کالا").FirstOrDefault().GridSettings_Index = 3;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "نام کالا").FirstOrDefault().GridSettings_Index = 4;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مقدار").FirstOrDefault().GridSettings_Index = 5;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "واحد کالا").FirstOrDefault().GridSettings_Index = 6;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "انبار").FirstOrDefault().GridSettings_Index = 7;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مبلغ فی").FirstOrDefault().GridSettings_Index = 8;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مبلغ کل").FirstOrDefault().GridSettings_Index = 9;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "سریال فنی").FirstOrDefault().GridSettings_Index = 10;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "درصد تخفیف 1").FirstOrDefault().GridSettings_Index = 11;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مبلغ تخفیف 1").FirstOrDefault().GridSettings_Index = 12;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "درصد تخفیف 2").FirstOrDefault().GridSettings_Index = 13;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مبلغ تخفیف 2").FirstOrDefault().GridSettings_Index = 14;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "درصد مالیات").FirstOrDefault().GridSettings_Index = 15;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مبلغ مالیات").FirstOrDefault().GridSettings_Index = 16;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "درصد عوارض").FirstOrDefault().GridSettings_Index = 17;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مبلغ عوارض").FirstOrDefault().GridSettings_Index = 18;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "مبلغ ناخالص").FirstOrDefault().GridSettings_Index = 19;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "تاریخ انقضا").FirstOrDefault().GridSettings_Index = 20;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "زمان تسویه").FirstOrDefault().GridSettings_Index = 21;
                               li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "شرح").FirstOrDefault().GridSettings_Index = 22;
                               if (li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "عکس کالا").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 32 && w.GridSettings_ColumnName == "عکس کالا").FirstOrDefault().GridSettings_Index = 23;
                           }
                           // Grid 33 is checked on its own. Any subset of grids 2, 31, 32, 33 and
                           // 46 may be present, and the absent ones are skipped.
                           if (li.Where(w => w.GridSettings_ReferID == 33).Count() > 0)
                           {
                               if (li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "بارکد").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "بارکد").FirstOrDefault().GridSettings_Index = 2;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "کد کالا").FirstOrDefault().GridSettings_Index = 3;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "نام کالا").FirstOrDefault().GridSettings_Index = 4;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مقدار").FirstOrDefault().GridSettings_Index = 5;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "واحد کالا").FirstOrDefault().GridSettings_Index = 6;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "انبار").FirstOrDefault().GridSettings_Index = 7;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مبلغ فی").FirstOrDefault().GridSettings_Index = 8;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مبلغ کل").FirstOrDefault().GridSettings_Index = 9;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "سریال فنی").FirstOrDefault().GridSettings_Index = 10;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "درصد تخفیف 1").FirstOrDefault().GridSettings_Index = 11;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مبلغ تخفیف 1").FirstOrDefault().GridSettings_Index = 12;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "درصد تخفیف 2").FirstOrDefault().GridSettings_Index = 13;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مبلغ تخفیف 2").FirstOrDefault().GridSettings_Index = 14;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "درصد مالیات").FirstOrDefault().GridSettings_Index = 15;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مبلغ مالیات").FirstOrDefault().GridSettings_Index = 16;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "درصد عوارض").FirstOrDefault().GridSettings_Index = 17;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مبلغ عوارض").FirstOrDefault().GridSettings_Index = 18;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "مبلغ ناخالص").FirstOrDefault().GridSettings_Index = 19;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "تاریخ انقضا").FirstOrDefault().GridSettings_Index = 20;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "زمان تسویه").FirstOrDefault().GridSettings_Index = 21;
                               li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "شرح").FirstOrDefault().GridSettings_Index = 22;
                               if (li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "عکس کالا").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 33 && w.GridSettings_ColumnName == "عکس کالا").FirstOrDefault().GridSettings_Index = 23;
                           }
                           // Grid 46 is the last block, so a missing column here is the last point
                           // at which the save can be stopped.
                           if (li.Where(w => w.GridSettings_ReferID == 46).Count() > 0)
                           {
                               if (li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "بارکد").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "بارکد").FirstOrDefault().GridSettings_Index = 2;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "کد کالا").FirstOrDefault().GridSettings_Index = 3;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "نام کالا").FirstOrDefault().GridSettings_Index = 4;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مقدار").FirstOrDefault().GridSettings_Index = 5;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "واحد کالا").FirstOrDefault().GridSettings_Index = 6;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "انبار").FirstOrDefault().GridSettings_Index = 7;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مبلغ فی").FirstOrDefault().GridSettings_Index = 8;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مبلغ کل").FirstOrDefault().GridSettings_Index = 9;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "سریال فنی").FirstOrDefault().GridSettings_Index = 10;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "درصد تخفیف 1").FirstOrDefault().GridSettings_Index = 11;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مبلغ تخفیف 1").FirstOrDefault().GridSettings_Index = 12;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "درصد تخفیف 2").FirstOrDefault().GridSettings_Index = 13;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مبلغ تخفیف 2").FirstOrDefault().GridSettings_Index = 14;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "درصد مالیات").FirstOrDefault().GridSettings_Index = 15;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مبلغ مالیات").FirstOrDefault().GridSettings_Index = 16;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "درصد عوارض").FirstOrDefault().GridSettings_Index = 17;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مبلغ عوارض").FirstOrDefault().GridSettings_Index = 18;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "مبلغ ناخالص").FirstOrDefault().GridSettings_Index = 19;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "تاریخ انقضا").FirstOrDefault().GridSettings_Index = 20;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "زمان تسویه").FirstOrDefault().GridSettings_Index = 21;
                               li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "شرح").FirstOrDefault().GridSettings_Index = 22;
                               if (li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "عکس کالا").Count() > 0)
                                   li.Where(w => w.GridSettings_ReferID == 46 && w.GridSettings_ColumnName == "عکس کالا").FirstOrDefault().GridSettings_Index = 23;
                           }
                           // Commits all index changes in one call. Any missing column in an
                           // earlier block throws before this line, so no grid is saved in that
                           // case.
                           Status.SubmitChanges();
                       }
                   }

                }
                #endregion
            }
            catch (Exception ex)
            {

                // Errors from SubmitChanges land here as well, such as a row changed by another
                // user since it was read. The method then returns normally, so the failure is
                // reported only through the handler.
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion


        #region CheckLoad
        //کسانی که چک از آن ها دریافت نموده است
        public List<csOwnerDocument> Exit_ChequeOwner()
        {
            // Unlike the other cheque lists, this one joins only a bank table and no customer, so
            // a cheque of refer ID 22 is listed whatever its customer is.
            try
            {
                #region Expression

                // The cutoff is today's date plus ten days, compared on the date part only, so the
                // time stored with a cheque does not matter. Example: a cheque dated the 11th at
                // 23:00 still counts when today is the 1st.
                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Received cheques have refer ID 22. Only rows whose calendar date is today or
                    // within the next ten days are kept, and earlier dates are kept too, so an
                    // overdue cheque stays in the list. Example: today the 1st keeps cheques dated
                    // up to the 11th.
                    var result = (from w in Status.Checks
                                 where w.Check_ReferID == 22 && (w.Check_Recycle == false || w.Check_Recycle == null) &&  w.Check_CalendarDate.Value.Date <= DateTime.Now.Date.AddDays(10)
                                 select w).ToList();
                        // A query followed by ToList never gives null, so this check never
                        // returns. An empty table gives an empty list.
                        if (result == null)
                            return null;
                        // The cheque rows are already in memory, so the join below runs with LINQ
                        // to Objects against the whole Banks table loaded by ToList. Only the
                        // cheque filter runs in SQL.
                        List<csOwnerDocument> li = new List<csOwnerDocument>();
                        // The join uses the Banks table on Bank_ID, while the other cheque lists
                        // join AllBanks. A cheque whose bank ID has no match in Banks, including a
                        // null bank ID, is left out of the result.
                        li = (from c in result join b in Status.Banks.ToList() on c.Check_AllBankID equals b.Bank_ID
                              select new csOwnerDocument()
                              {
                                  // A null amount becomes 0, and a null calendar date becomes the
                                  // current time. A null refer ID falls back to 22, but the filter
                                  // above already requires 22.
                                  Amount = c.Check_Amount ?? 0,
                                  BankID = c.Check_AllBankID ?? 0,
                                  BankName = b.Bank_Name,
                                  Branch = b.Bank_Branch,
                                  CheckID = c.Check_ID,
                                  Checking = c.Check_checking,
                                  DateClandar = c.Check_CalendarDate ?? DateTime.Now,
                                  Description = c.Check_Description,
                                  ReferID = c.Check_ReferID ?? 22,
                                  SerialID = c.Check_SerialID
                              }).ToList();

                        
                        // Branch comes from the bank row, and this projection fills neither RowID
                        // nor a customer name.
                        return li;
                }

                #endregion
            }
            catch (Exception ex)
            {

                // A failure in the query, the bank load or the join ends here, and null is
                // returned below.
                ClassExceptions.exeption(ex, "");
            }

            // Null means the read failed. A day with no due cheques gives an empty list.
            return null;
        }

        //کسانی که چک به آن ها داده شده است
        public List<csCustomerDocumnet> Exit_ChequeCustomer()
        {
            // Lists cheques with refer ID 20 together with the bank and the active customer of
            // each one.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    // Refer ID 20 is used here, and the same ten-day window as the other cheque
                    // lists applies.
                    var result = (from w in Status.Checks
                                  where w.Check_ReferID == 20 && (w.Check_Recycle == false || w.Check_Recycle == null) && w.Check_CalendarDate .Value.Date <= DateTime.Now.Date.AddDays(10)
                                 select w).ToList();
                    // ToList above means result is never null here. With no cheques, the joins
                    // below also give an empty list.
                    if (result == null)
                        return null;

                    // Both joins run in memory. AllBanks is loaded whole, and Customers is
                    // filtered for recycling in SQL before it is loaded.
                    List<csCustomerDocumnet> li = new List<csCustomerDocumnet>();
                    // Joins a bank first, then a customer that has not been recycled. A cheque
                    // drops out when its bank is missing, its customer is missing, or its customer
                    // is recycled. Both lookup tables are loaded whole and joined in memory.
                    li = (from a in result.Join (Status.AllBanks.ToList (),c=>c.Check_AllBankID ,b=>b.AllBank_ID ,(c,b )=>new {c,b }).Join(Status.Customers.Where (w=>w.Customer_Recycle ==false ||w.Customer_Recycle ==null  ).ToList(),a=>a.c.Check_CustomerID ,cu =>cu.Customer_ID ,(a,cu)=>new { a,cu })
                          select new csCustomerDocumnet()
                          {
                            
                              // A null amount becomes 0. The bank ID fallback of 0 is never used,
                              // because a null bank ID has already failed the bank join.
                              Amount = a.a.c.Check_Amount ?? 0,
                              BankID = a.a.c.Check_AllBankID ?? 0,
                              BankName = a.a.b.AllBank_Name,
                              CheckID = a.a.c.Check_ID,
                              Checking = a.a.c.Check_checking,
                              DateClandar = a.a.c.Check_CalendarDate ?? DateTime.Now,
                              Description = a.a.c.Check_Description,
                              ReferID = a.a.c.Check_ReferID ?? 21,
                              SerialID = a.a.c.Check_SerialID,
                              RowID =a.a.c.Check_RowID ,
                              CustomerName = a.cu.Customer_Name +" " + a.cu.Customer_family
                          }).ToList();

                    // Example of CustomerName: a first name with a null family name gives the
                    // first name followed by one space, since string concatenation treats null as
                    // empty.
                    return li;
                }
                #endregion
            }
            catch (Exception ex)
            {

                // The exception is handed to the shared handler, and execution continues to the
                // null return.
                ClassExceptions.exeption(ex, "");
            }

            // Null here always means failure, because every successful path returns a list.
            return null;
        }

        //کسانی که چک به آنها داده شده است که در بانک وصول شوند
        public List<csCustomerDocumnet> Exit_InAccountChequeCustomer()
        {
            // Lists deposited cheques with refer ID 23 that fall within the ten-day window, each
            // joined with its bank and active customer.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Refer ID 23 is used for cheques deposited to an account for collection.
                    var result = (from w in Status.Checks
                                 where w.Check_ReferID == 23 && (w.Check_Recycle == false || w.Check_Recycle == null)
                                 && w.Check_CalendarDate.Value.Date <= DateTime.Now.Date.AddDays(10)
                                 select w).ToList();
                        // ToList has already run, so this branch never returns. No cheques flow
                        // through as an empty list.
                        if (result == null)
                            return null;
                        // Customers are joined on Check_CustomerID. A cheque with a null customer
                        // ID never matches, because the in-memory join skips null keys.
                        List<csCustomerDocumnet> li = new List<csCustomerDocumnet>();
                        // Uses the same bank and active-customer joins as the other customer
                        // cheque lists, so unmatched cheques are dropped.
                        li =(from a in result.Join(Status.AllBanks.ToList(), c => c.Check_AllBankID, b => b.AllBank_ID, (c, b) => new { c, b }).Join(Status.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList(), a => a.c.Check_CustomerID, cu => cu.Customer_ID, (a, cu) => new { a, cu })                              

                              select new csCustomerDocumnet()
                              {
                                  
                                  // Each cheque yields one row for each matching bank and customer
                                  // pair, so it appears exactly once when the IDs are unique in
                                  // both tables.
                                  Amount = a.a.c.Check_Amount ?? 0,
                                  BankID = a.a.c.Check_AllBankID ?? 0,
                                  BankName = a.a.b.AllBank_Name,
                                  CheckID = a.a.c.Check_ID,
                                  Checking = a.a.c.Check_checking,
                                  DateClandar = a.a.c.Check_CalendarDate ?? DateTime.Now,
                                  Description = a.a.c.Check_Description,
                                  ReferID = a.a.c.Check_ReferID ?? 21,
                                  SerialID = a.a.c.Check_SerialID,
                                  RowID =a.a.c.Check_RowID ,
                                  CustomerName = a.cu.Customer_Name +" " + a.cu.Customer_family

                              }).ToList();

                        
                        // The list is fully built in memory before the context is disposed, so it
                        // can be bound after return.
                        return li;
                }
                #endregion
            }
            catch (Exception ex)
            {

                // Any failure from the query or the joins is handed on here, and the method
                // returns null below.
                ClassExceptions.exeption(ex, "");
            }

            // Reached only after the catch, so an empty list and null never mean the same thing.
            return null;
        }

        //کسانی که چک های پرداختی به آن ها داده شده است
        public List<csCustomerDocumnet> Exit_PayChequeCustomer()
        {
            // Lists paid cheques with refer ID 21 within the ten-day window, with bank and active
            // customer.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Refer ID 21 is used for paid cheques. Here the fallback of 21 matches the
                    // filter.
                    var result = (from w in Status.Checks
                                 where w.Check_ReferID == 21 && (w.Check_Recycle == false || w.Check_Recycle == null) && 
                                 w.Check_CalendarDate.Value.Date <= DateTime.Now.Date.AddDays(10)
                                 select w).ToList();
                        // result is a list from ToList, so this test never holds.
                        if (result == null)
                            return null;
                        List<csCustomerDocumnet> li = new List<csCustomerDocumnet>();
                        // The join chain nests anonymous pairs: a.a.c is the cheque, a.a.b the
                        // bank and a.cu the customer, which is why the projection reaches fields
                        // through two levels.
                        li =(from a in result.Join(Status.AllBanks.ToList(), c => c.Check_AllBankID, b => b.AllBank_ID, (c, b) => new { c, b }).Join(Status.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList(), a => a.c.Check_CustomerID, cu => cu.Customer_ID, (a, cu) => new { a, cu })
                              select new csCustomerDocumnet()
                              {
                                  // A null amount is listed as 0, and a cheque with no calendar
                                  // date would take the time of this call as its date.
                                  Amount = a.a.c.Check_Amount ?? 0,
                                    BankID = a.a.c.Check_AllBankID ?? 0,
                                    BankName = a.a.b.AllBank_Name,
                                    CheckID = a.a.c.Check_ID,
                                    Checking = a.a.c.Check_checking,
                                    DateClandar = a.a.c.Check_CalendarDate ?? DateTime.Now,
                                    Description = a.a.c.Check_Description,
                                    ReferID = a.a.c.Check_ReferID ?? 21,
                                    SerialID = a.a.c.Check_SerialID,
                                    RowID =a.a.c.Check_RowID ,
                                    CustomerName = a.cu.Customer_Name +" " + a.cu.Customer_family

                              }).ToList();

                        
                        // Returned after the using block has read all it needs, so no field of the
                        // result depends on the disposed context.
                        return li;
                }

                #endregion
            }
            catch (Exception ex)
            {

                // The exception goes to the shared handler with an empty string, and the method
                // falls through to null.
                ClassExceptions.exeption(ex, "");
            }

            // Null here always marks a failed read.
            return null;
        }

        //کسانی که چک های برگشتی به آنها داده شده است
        public List<csCustomerDocumnet> Exit_ReturnChequeCustomer()
        {
            // Lists returned cheques with refer ID 26, built the same way as the other customer
            // cheque lists.
            try
            {
                #region Expression

                using (AccountingDataContextDataContext Status = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    // Refer ID 26 is used for returned cheques. The ten-day window also applies
                    // here, so a returned cheque dated further ahead is not listed.
                    var result = (from w in Status.Checks
                                 where w.Check_ReferID == 26 && (w.Check_Recycle == false || w.Check_Recycle == null)  &&
                                 w.Check_CalendarDate.Value.Date <= DateTime.Now.Date.AddDays(10)
                                 select w).ToList();
                        // ToList has already run above, so this check does not return. An empty
                        // result gives an empty list.
                        if (result == null)
                            return null;
                        // The projection matches the three other customer cheque methods, so a
                        // change to its fields has to be made in all four to keep them alike.
                        List<csCustomerDocumnet> li = new List<csCustomerDocumnet>();
                        // Customers.Where runs in SQL, so only active customers are loaded. The
                        // cheques of a recycled customer drop out at this join even though the
                        // cheques themselves are active.
                        li =(from a in result.Join(Status.AllBanks.ToList(), c => c.Check_AllBankID, b => b.AllBank_ID, (c, b) => new { c, b }).Join(Status.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList(), a => a.c.Check_CustomerID, cu => cu.Customer_ID, (a, cu) => new { a, cu })
                              select new csCustomerDocumnet()
                              {
                                  // A null amount is shown as 0, so a cheque with no recorded
                                  // amount is listed rather than skipped.
                                  Amount = a.a.c.Check_Amount ?? 0,
                                  BankID = a.a.c.Check_AllBankID ?? 0,
                                  BankName = a.a.b.AllBank_Name,
                                  CheckID = a.a.c.Check_ID,
                                  Checking = a.a.c.Check_checking,
                                  DateClandar = a.a.c.Check_CalendarDate ?? DateTime.Now,
                                  Description = a.a.c.Check_Description,
                                  ReferID = a.a.c.Check_ReferID ?? 21,
                                  SerialID = a.a.c.Check_SerialID,
                                  RowID =a.a.c.Check_RowID ,
                                  CustomerName = a.cu.Customer_Name +" " + a.cu.Customer_family

                              }).ToList();

                        
                        // Returns the joined list, which is empty when no returned cheque has a
                        // matching bank and active customer.
                        return li;
                }
                #endregion
            }
            catch (Exception ex)
            {

                // A failure in any step of the query or the joins ends here, and the method then
                // returns null.
                ClassExceptions.exeption(ex, "");
            }

            // Reached only after an exception, so callers can treat null as a failed load and an
            // empty list as no returned cheques.
            return null;
        }

        #endregion
    }
}
