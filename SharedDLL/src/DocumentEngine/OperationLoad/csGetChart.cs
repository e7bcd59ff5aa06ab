/*
 * Loads lists of cheques, customers and storages, skipping any record whose recycle flag is true.
 * Null and false flags are both kept. Each method opens its own context with GetContaxta(1), reads
 * the whole table in one query, and returns the list. On any exception it reports the error and
 * returns null, so callers have to handle a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DatabaseContext;
using System.Windows;
using AccountingDataContext;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Windows.Controls;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class csGetChart
    {
        public List<Check> GetListCheque()
        {
            try
            {
                // ToList runs the query inside the using block, so the returned list is complete
                // before the context is disposed.
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var lstChequeResult = db.Checks.Where(w => w.Check_Recycle == false || w.Check_Recycle == null).ToList();
                    return lstChequeResult;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only when the try block threw, because the success path returns inside the
            // using block.
            return null;
        }

        public List<Customer> GetListCustomer()
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var lstChequeResult = db.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                    return lstChequeResult;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        public List<Storage> GetListStorage()
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var lstChequeResult = db.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
                    return lstChequeResult;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
}
