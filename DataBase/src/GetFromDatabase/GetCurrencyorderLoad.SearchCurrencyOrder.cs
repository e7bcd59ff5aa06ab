/*
 * Returns one page of currency orders for a search grid. Recycled orders are excluded, except
 * deleted ones the caller asks for. Orders of restricted customers are dropped or masked, an
 * optional dynamic filter is applied, and the result is paged. Each order on the page is then
 * left-joined to its tax and dues totals and projected into a ClassFactor with display text,
 * converted amount, currency title and summed costs. TotalRowCount returns the match count before
 * paging, so the caller can size its pager.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static DataBase.Class.DynamicQueryable;
using System.Linq;
using System.Transactions;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using Telerik.Windows.Controls;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    public partial class GetCurrencyorderLoad
    {
        /// <summary>
        /// A null lstNoAccessCustomerID means no restriction. When ShowNoAccessOption is true,
        /// restricted orders are kept but their customer name is masked instead of being removed.
        /// </summary>
        public List<ClassFactor> Search_CurrencyOrder(List<int> lstNoAccessCustomerID, bool ShowNoAccessOption, string query, int initialRow, int RowCount, DateTime StartDate, DateTime EndDate, string _CurrencyNumber, bool? _chkShowDeleted, out int TotalRowCount)
        {
            // The projection below reads navigation properties and runs per-row queries on dbCon,
            // so it is materialized with ToList before this context is disposed.
            using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
            {

                List<ClassFactor> lsSearchCurrencyOrder = new List<ClassFactor>();
                List<CurrencyOrder> lsorder;
                TotalRowCount = 0;
                // Deleted orders appear only when _chkShowDeleted is true and no order's
                // CurrencyOrder_EditID points at them.
                IEnumerable<CurrencyOrder> dbQuery1 = (from w in dbCon.CurrencyOrders where w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null || (_chkShowDeleted == true && w.CurrencyOrder_Recycle == true && !dbCon.CurrencyOrders.Any(a => a.CurrencyOrder_EditID == w.CurrencyOrder_ID)) select w);
                if (lstNoAccessCustomerID != null)
                    if (!ShowNoAccessOption)
                        dbQuery1 = dbQuery1.ToList().Where(w => !lstNoAccessCustomerID.Contains(w.CurrencyOrder_CustomerID ?? 0));
                // query is a dynamic LINQ predicate string. StartDate, EndDate and _CurrencyNumber
                // are passed as its positional parameters.
                if (query != "")
                {
                    // The filter is evaluated twice, once for the total and once for the page. For
                    // example, initialRow 20 and RowCount 10 return matches 21 to 30, while
                    // TotalRowCount holds all matches.
                    TotalRowCount = dbQuery1.AsQueryable().Where(query, StartDate, EndDate, _CurrencyNumber).Count();
                    lsorder = dbQuery1.AsQueryable().Where(query, StartDate, EndDate, _CurrencyNumber).Skip(initialRow).Take(RowCount).ToList();
                }
                else
                {
                    TotalRowCount = dbQuery1.Count();
                    lsorder = dbQuery1.Skip(initialRow).Take(RowCount).ToList();
                }
                // Totals Tax and Dues per CurrencyOrderID across all non-recycled tax rows, with
                // nulls counted as 0. This covers every order, not just the current page.
                var dbquery = (from m in dbCon.TaxCurrencies
                               where m.Recycle == null || m.Recycle == false
                               group m by m.CurrencyOrderID
                   into gj
                   select new { currencyOrderID = gj.Key, TaxSum = gj.Sum(p => (p.Tax ?? 0)), DuesSum = gj.Sum(p => (p.Dues ?? 0)), SumTaxDues = gj.Sum(p => (p.Tax ?? 0) + (p.Dues ?? 0)) }).ToList();
                int row = 0;
                // The left join keeps orders that have no tax rows, giving them a null SumTaxDues.
                lsSearchCurrencyOrder = (from f in lsorder
                                         join subgj in dbquery on f.CurrencyOrder_ID equals subgj.currencyOrderID into jg
                                         from subgj in jg.DefaultIfEmpty()
                                         select new ClassFactor
                                         {
                                             // row numbers the page from 1, ignoring initialRow.
                                             // Factor_TotalAmount multiplies the order total by
                                             // the first detail's currency price and becomes 1 if
                                             // either is null. Currency ID 1 or lower shows "..."
                                             // instead of a title. Foreign-currency costs are
                                             // multiplied by their currency price before summing.
                                             row = row += 1,
                                             Factor_CustomerID = f.CurrencyOrder_CustomerID,
                                             CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null ?
                                             lstNoAccessCustomerID.Contains(f.CurrencyOrder_CustomerID ?? 0) ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : f.Customer.Customer_Name + " " + f.Customer.Customer_family
                                                 : f.Customer.Customer_Name + " " + f.Customer.Customer_family,
                                             Factor_FactorDate = f.CurrencyOrder_Date.Value.Date,
                                             Factor_ID = f.CurrencyOrder_ID,
                                             Factor_FactorNum = f.CurrencyOrder_FishID,
                                             Factor_DateSet = f.CurrencyOrder_DateSet,
                                             Factor_TotalAmount = (((f.CurrencyOrder_TotalAmount) * (f.CurrencyOrderDetails.FirstOrDefault().CurrencyOrderDetail_CurrencyPrice)) ?? 1),
                                             Status = f.CurrencyOrder_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : "",
                                             CurrencyName = f.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => (w.CurrencyUnit_Receyle == null || w.CurrencyUnit_Receyle == false) && w.CurrencyUnit_ID == f.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "..."
                                             ,
                                             Factor_Description = f.CurrencyOrder_Status == 0 ? "تحویل نشده" : f.CurrencyOrder_Status == 1 ? "در حال تحویل" : f.CurrencyOrder_Status == 2 ? "تحویل داده شده" : ""
                                             ,
                                             Description = f.CurrencyOrder_Description,
                                             SumCurrency = f.CurrencyOrder_TotalAmount,
                                             CurrencyNumber = f.CurrencyOrder_Number,
                                             SumCostRial = (from p in dbCon.CostCurrencies where (p.CostCurrency_OrderID == f.CurrencyOrder_ID && (p.CostCurrency_Recycle == false || p.CostCurrency_Recycle == null)) select p).Sum(p => (p.CostCurrency_CurrencyID > 1 ? p.CostCurrency_CurrencyPrice * p.CostCurrency_Price : p.CostCurrency_Price)),
                                             SumTaxDues = subgj == null ? (decimal?)null : subgj.SumTaxDues
                                         }).ToList();
                return lsSearchCurrencyOrder;
            }
        }

    }
}
