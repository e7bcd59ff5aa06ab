/*
 * Reports whether an order has any cost-currency rows that are not marked as recycled, by querying
 * the accounting data context for rows with that order ID. Any failure during the lookup is handed
 * to the shared exception handler and reported as false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using SharedDLL;

namespace DataBase
{ //0
    namespace GetFromDatabase
    { //1

        #region GetFactorForLoad
        //--------------------------------------------------------------- GetFactorForLoad
        public partial class GetFactorForLoad   // کلاس بازیابی حواله ها، فاکتورها و پیش فاکتورهای موجود در بانک
        { //2
            #region declare
            private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

            #endregion

            /// <summary>
            /// Returns true as soon as one matching row exists, otherwise false.
            /// </summary>
            public bool CheckCostorder(int _OrderID)
            {
                bool res = false;
                try
                {
                    // The context comes from the shared factory and is cast with as, so a context
                    // of another type leaves dbCon null and the first query step throws into the
                    // catch below.
                    using (AccountingDataContext.AccountingDataContextDataContext dbCon = (new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"")) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // A null recycle flag counts as not recycled: rows flagged false or null
                        // match, rows flagged true are skipped.
                        List<AccountingDataContext.CostCurrency> Query = (from w in dbCon.CostCurrencies
                                                                          where w.CostCurrency_OrderID == _OrderID &&
                                                                              (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)
                                                                          select w).ToList();

                        if (Query != null && Query.Count > 0)
                        {
                            // Returning inside the using block still disposes the context.
                            return true;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown, so callers cannot tell a failed lookup from
                    // an order with no rows.
                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
                return res;
            }

        }
        //--------------------------------------------------------------- GetFactorForLoad
        #endregion



    } //1
} //0
