using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public partial class GetCodeConfig
    {
        /// <summary>
        /// The system code settings, one row per CodeConfig in CodeConfig_Order then id order,
        /// each with what it points at and that item's title: a product (its name, also in
        /// ProductName), else a customer (name and family), else the account whose code it holds
        /// (its title). Missing values read as 0, and every row starts with its save button
        /// disabled. A failure is reported and gives an empty list.
        /// </summary>
        public List<csCodeConfig> LoadCodeConfig()
        {
            List<csCodeConfig> result = new List<csCodeConfig>();
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (CodeConfig row in dbCon.CodeConfigs.OrderBy(c => c.CodeConfig_Order).ThenBy(c => c.CodeConfig_ID).ToList())
                    {
                        csCodeConfig item = new csCodeConfig
                        {
                            CodeConfigID = row.CodeConfig_ID,
                            Coding = row.CodeConfig_Coding ?? 0,
                            CustomerID = row.CodeConfig_CustomerID ?? 0,
                            ProductID = row.CodeConfig_ProductID ?? 0,
                            btnEnable = false
                        };
                        if (item.ProductID > 0)
                        {
                            item.ProductName = dbCon.Products.Where(p => p.Product_ID == item.ProductID).Select(p => p.Product_Name).FirstOrDefault();
                            item.CodingTitle = item.ProductName;
                        }
                        else if (item.CustomerID > 0)
                        {
                            item.CodingTitle = dbCon.Customers.Where(c => c.Customer_ID == item.CustomerID)
                                .Select(c => c.Customer_Name + " " + c.Customer_family).FirstOrDefault();
                        }
                        else if (row.CodeConfig_Coding != null)
                        {
                            item.CodingTitle = dbCon.Codings.Where(c => c.Coding_Coding == row.CodeConfig_Coding)
                                .Select(c => c.Coding_Title).FirstOrDefault();
                        }
                        result.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
