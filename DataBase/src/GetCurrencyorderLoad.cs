/*
 * Turns one currency order into a ClassFactor row for the order list, reading the order, its
 * customer, its detail lines, the currency table and the order's cost rows through the caller's
 * data context. The caller owns the row counter and passes it by ref, so successive calls number
 * rows 1, 2, 3 in call order. Currency amounts are priced with the first detail's
 * CurrencyOrderDetail_CurrencyPrice. The currency title is looked up only for currency ids above
 * 1; other ids show "...". Delivery status 0, 1 and 2 map to Persian text, and any other value
 * maps to an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase
{
    namespace GetFromDatabase
    {
        public partial class GetCurrencyorderLoad
        {
            /// <summary>
            /// Builds one list row for a currency order. row is incremented before use, so the
            /// first row gets 1 and the caller's counter ends at the last row number.
            /// </summary>
            private ClassFactor Selcet(AccountingDataContextDataContext dbCon, CurrencyOrder item, decimal? sumTaxDues, ref int row, bool ShowNoAccessOption, List<int> lstNoAccessCustomerID)
            {
                // The customer name is hidden only when ShowNoAccessOption is set and the list
                // holds the customer; a null customer ID is matched as 0.
                ClassFactor fClass = new ClassFactor
                {
                    row = ++row,
                    Factor_CustomerID = item.CurrencyOrder_CustomerID,
                    CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(item.CurrencyOrder_CustomerID ?? 0)
                        ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی")
                        : item.Customer.Customer_Name + " " + item.Customer.Customer_family,
                    Factor_FactorDate = item.CurrencyOrder_Date.Value.Date,
                    Factor_ID = item.CurrencyOrder_ID,
                    Factor_FactorNum = item.CurrencyOrder_FishID,
                    Factor_DateSet = item.CurrencyOrder_DateSet,
                    Factor_TotalAmount = item.CurrencyOrder_TotalAmount * (item.CurrencyOrderDetails.FirstOrDefault().CurrencyOrderDetail_CurrencyPrice ?? 1),
                    Status = item.CurrencyOrder_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : "",
                    CurrencyName = item.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyID > 1
                        ? dbCon.CurrencyUnits.Where(w => (w.CurrencyUnit_Receyle == null || w.CurrencyUnit_Receyle == false) && w.CurrencyUnit_ID == item.CurrencyOrderDetails[0].CurrencyOrderDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault()
                        : "...",
                    Factor_Description =
                        item.CurrencyOrder_Status == 0
                            ? "تحویل نشده"
                            : item.CurrencyOrder_Status == 1
                                ? "در حال تحویل"
                                : item.CurrencyOrder_Status == 2 ? "تحویل داده شده" : "",
                    Description = item.CurrencyOrder_Description,
                    SumCurrency = item.CurrencyOrder_TotalAmount,
                    CurrencyNumber = item.CurrencyOrder_Number,
                    SumCostRial = dbCon.CostCurrencies.Where(p => p.CostCurrency_OrderID == item.CurrencyOrder_ID && (p.CostCurrency_Recycle == false || p.CostCurrency_Recycle == null)).Sum(p => (p.CostCurrency_CurrencyID > 1) ? p.CostCurrency_CurrencyPrice * p.CostCurrency_Price : p.CostCurrency_Price),
                    SumTaxDues = sumTaxDues
                };

                // Example: an order of 100 units whose first detail has price 50 shows
                // Factor_TotalAmount 5000, and a null price counts as 1, giving 100. Cost rows
                // marked recycled are skipped. A live cost of 10 in currency 2 at currency price
                // 40 plus one of 300 in currency 1 give SumCostRial 10*40 + 300 = 700, because
                // costs in currency 1 or below are added unconverted.
                return fClass;
            }
        }
    }
}
