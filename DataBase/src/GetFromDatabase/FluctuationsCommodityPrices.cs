/*
 * Reads commodity price fluctuation rows from the accounting data context. One method loads all
 * rows newest first, and the other fetches a single row by ID. Each call opens and disposes its
 * own context. Any exception is handed to ClassExceptions.exeption, and the method then returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public class FluctuationsCommodityPrices
    {
        public List<FluctuationsCommodityPrice> Fill_Fluctuations_Commodity_Price()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbContext = new GetContaxt().GetContaxta(DataContexsts.ACC, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // ToList runs the query now, while the context is still open; a deferred query
                    // would fail once the using block disposes the context.
                    var FluctuationsCommodityPrices = dbContext.FluctuationsCommodityPrices.OrderByDescending(a => a.FluctuationsCommodityPrices_Date).ToList();
                    return FluctuationsCommodityPrices;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // After a failure callers get null rather than an empty list.
            return null;
        }


        public FluctuationsCommodityPrice Add_Fluctuations_Commodity_Price(int? Select_ID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbContext = new GetContaxt().GetContaxta(DataContexsts.ACC, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Nothing is inserted here; FirstOrDefault yields null when no row has this
                    // ID.
                    var FluctuationsCommodityPrices = dbContext.FluctuationsCommodityPrices.Where(c => c.FluctuationsCommodityPrices_ID == Select_ID).FirstOrDefault();
                    return FluctuationsCommodityPrices;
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
