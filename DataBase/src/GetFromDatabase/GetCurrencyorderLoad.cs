/*
 * Reads currency orders, accounting documents and customer access limits from the accounting
 * database for lists and lookups. Each method opens its own context from GetContaxta(1), queries
 * it and disposes it before returning. Access limits come from the shared static lstLimitUser
 * list. Check_LimitAccess turns them into customer IDs that Search_Currency either hides or masks,
 * and Check_LimitAccessCoding turns them into customer codings for ListDocNum. All methods but
 * Search_Currency catch exceptions, report them through ClassExceptions.exeption and return null
 * or 0, so callers must handle those values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DataBase.Class.DynamicQueryable;

namespace DataBase.GetFromDatabase
{
    public partial class GetCurrencyorderLoad
    {
        /// <summary>
        /// Returns the Customer_IDs of restricted customers, an empty list when lstLimitUser has no
        /// entry with a customer code, or null on failure. Callers treat null as meaning no
        /// restriction.
        /// </summary>
        public List<int> Check_LimitAccess()
        {
            try
            {
                using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var lstNoAccessCustomerCode = new List<int>();
                    // First() is reached only after Any() has matched, so the list is non-empty.
                    // The first entry's Access flag picks the mode. When it is true, listed codes
                    // are prefixes of allowed customers: with prefix 12, customer code 1234 is
                    // allowed and 5600 is restricted. When it is false, listed prefixes mark
                    // restricted customers, and only customers whose Recycle is false or null are
                    // taken. Customers are loaded with ToList first, so StartsWith on ToString
                    // runs in memory.
                    if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                        lstNoAccessCustomerCode = Context.Customers.ToList().Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                    else if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                        lstNoAccessCustomerCode = Context.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle==null).ToList().Where(w => SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                    return lstNoAccessCustomerCode;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return null;

        }
        /// <summary>
        /// Same rule as Check_LimitAccess, but it returns Customer_Coding values, with a null
        /// coding turned into 0. In the Access-false branch it does not filter on Customer_Recycle.
        /// </summary>
        public List<long> Check_LimitAccessCoding()
        {
            try
            {
                using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var lstNoAccessCustomerCode = new List<long>();
                    if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                        lstNoAccessCustomerCode = Context.Customers.ToList().Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_Coding ?? 0).ToList();
                    else if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                        lstNoAccessCustomerCode = Context.Customers.ToList().Where(w => SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_Coding ?? 0).ToList();
                    return lstNoAccessCustomerCode;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return null;
        }

        /// <summary>
        /// Proposes a new document IDCode 100 above the current highest. With no documents, or only
        /// null codes, the maximum is null and the result is 10000 + 100 = 10100. A maximum of
        /// 10250 gives 10350. Returns 0 on failure.
        /// </summary>
        public decimal Check_MaxIDCode()
        {
            try
            {
                using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var maxID = Context.AccountingDocuments.Max(m => m.AccountingDocument_IDCode);
                    var max = (maxID ?? 10000) + 100;
                    return max;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return 0;
        }
        /// <summary>
        /// Returns documents whose Recycle is true and whose RecycleID is 0 or null. Both branches
        /// apply this same filter.
        /// </summary>
        public List<AccountingDataContext.AccountingDocument> ListDocNum(List<long> lstNoAccessCustomerCoding, bool ShowNoAccessOption)
        {
            try
            {
                using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var lstAccountingDocument = new List<AccountingDataContext.AccountingDocument>();
                    if (lstNoAccessCustomerCoding != null && !ShowNoAccessOption)
                    {
                        var detail = Context.AccountingDocDetails.ToList().Where(w => lstNoAccessCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0));
                        var lst = detail.GroupBy(g => g.AccountingDocument).Select(s => s.Key);
                        lstAccountingDocument = Context.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == true && (w.AccountingDocument_RecycleID == 0 || w.AccountingDocument_RecycleID == null)).ToList();
                    }
                    else
                    {
                        lstAccountingDocument = Context.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == true && (w.AccountingDocument_RecycleID == 0 || w.AccountingDocument_RecycleID == null)).ToList();
                    }
                    return lstAccountingDocument;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return null;
        }


        /// <summary>
        /// Returns one page of currency orders as ClassFactor rows and gives the filtered total
        /// through TotalRowCount for the pager. It has no catch, so database or query errors reach
        /// the caller.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor> Search_Currency(List<int> lstNoAccessCustomerID, bool ShowNoAccessOption, string query, int initialRow, int RowCount, DateTime StartDate, DateTime EndDate, out int TotalRowCount)
        {
            using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
            {
                var lstCurrencyUnit = new List<AccountingDataContext.CurrencyUnit>();

                var lst_CurrencyOrder = new List<AccountingDataContext.CurrencyOrder>();
                var lstData = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor>();
                // The base set that follows keeps only orders with Recycle true and EditID null or
                // 0.
                TotalRowCount = 0;

                //Where از جدول دوباره ریخته میشود Context
                #region
                IEnumerable<AccountingDataContext.CurrencyOrder> CurrencyOrders = Context.CurrencyOrders.Where(w => w.CurrencyOrder_Recycle == true && (w.CurrencyOrder_EditID == null || w.CurrencyOrder_EditID == 0));
                lstCurrencyUnit = Context.CurrencyUnits.ToList();

                // When restricted orders must be hidden, the set is loaded into memory and orders
                // of listed customers are dropped. An order without a customer ID counts as
                // customer 0.
                if (lstNoAccessCustomerID != null && !ShowNoAccessOption)
                {
                    CurrencyOrders = CurrencyOrders.ToList().Where(w => !lstNoAccessCustomerID.Contains(w.CurrencyOrder_CustomerID ?? 0));
                }
                #endregion


                #region
                // A non-empty query is a dynamic Where expression, with StartDate and EndDate
                // passed as its parameters. The total is counted before paging. With initialRow 20
                // and RowCount 10 the page holds the filtered orders 21 to 30, while TotalRowCount
                // holds the full count.
                if (query != "")
                {
                    TotalRowCount = CurrencyOrders.AsQueryable().Where(query, StartDate, EndDate).Count();
                    lst_CurrencyOrder = CurrencyOrders.AsQueryable().Where(query, StartDate, EndDate).Skip(initialRow).Take(RowCount).ToList();
                }
                else
                {
                    TotalRowCount = CurrencyOrders.Count();
                    lst_CurrencyOrder = CurrencyOrders.Skip(initialRow).Take(RowCount).ToList();
                }
                #endregion

                // Row numbers start at 1 on every page, and row++ numbers the page's rows in
                // order.
                long row = 1;
                // This projection runs inside the using block because it reads the Customer and
                // CurrencyOrderDetails associations. When restricted orders are shown, the
                // customer name is swapped for the localized access-restriction text. Each order
                // needs a date and at least one detail. The currency title comes from the first
                // detail: a currency ID above 1 is looked up in the preloaded units, and any other
                // ID shows "...".
                lstData = lst_CurrencyOrder.Select(f => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor()
                {
                    CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(f.CurrencyOrder_CustomerID ?? 0) ? Lang.ChangLanguage("Message.AccessRestrictions", @"محدودیت دسترسی") : f.Customer.Customer_Name + " " + f.Customer.Customer_family,
                    Factor_FactorDate = f.CurrencyOrder_Date.Value.Date,
                    Factor_ID = f.CurrencyOrder_ID,
                    Factor_FactorNum = f.CurrencyOrder_FishID,
                    Factor_DateSet = f.CurrencyOrder_DateSet,
                    Factor_TotalAmount = f.CurrencyOrder_TotalAmount,
                    CurrencyName = (f.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyID > 1) ? lstCurrencyUnit.Where(w => w.CurrencyUnit_ID == f.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                    row = row++
                }).ToList();

                return lstData;
            }
        }







        /// <summary>
        /// Returns the order with the given ID, or null when none matches or the query fails.
        /// </summary>
        public AccountingDataContext.CurrencyOrder Load_CurrencyOrder(int _OrderID)
        {
            try
            {
                using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.CurrencyOrder Cheque = Context.CurrencyOrders.Where(w => w.CurrencyOrder_ID == _OrderID).FirstOrDefault();
                    return Cheque;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return null;
        }

        /// <summary>
        /// Looks up by EditID rather than by ID. It returns the first order whose EditID equals the
        /// given order ID, or null.
        /// </summary>
        public AccountingDataContext.CurrencyOrder Load_CurrencyOrder_EditID(int _OrderID)
        {
            try
            {
                using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.CurrencyOrder Cheque = Context.CurrencyOrders.Where(w => w.CurrencyOrder_EditID == _OrderID).FirstOrDefault();
                    return Cheque;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return null;
        }

    }
}
