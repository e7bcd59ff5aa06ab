using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Products under the given parent product (every product when parentCode is null),
        /// recycled ones left out, in code order, each with the visitor's current percent for it:
        /// the percent last saved for that visitor and product (the screen saves a new row on
        /// every change), or the product's own visitor percent when none was saved.
        /// </summary>
        public List<csProduct> getAllProductWithParentProduct(long? parentCode, int? visitorId)
        {
            List<csProduct> result = new List<csProduct>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<AccountingDataContext.VisitorProductPercent> percents = db.VisitorProductPercents.Where(v => v.VisitorProductPercent_VisitorID == visitorId).ToList();
                    List<AccountingDataContext.Product> products = db.Products.Where(p => (p.Product_Recycle == false || p.Product_Recycle == null)
                                                                                      && (parentCode == null || p.Product_ParentCode == parentCode))
                                                                              .OrderBy(p => p.Product_Code).ToList();
                    int row = 1;
                    foreach (AccountingDataContext.Product p in products)
                    {
                        AccountingDataContext.VisitorProductPercent last = percents.Where(v => v.VisitorProductPercent_ProductID == p.Product_ID)
                                                                                   .OrderByDescending(v => v.VisitorProductPercent_DateSet)
                                                                                   .ThenByDescending(v => v.VisitorProductPercent_ID).FirstOrDefault();
                        result.Add(new csProduct
                        {
                            Row = row++,
                            Product_ID = p.Product_ID,
                            Product_Code = p.Product_Code,
                            Product_Name = p.Product_Name,
                            Product_VisitorPercent = last != null ? last.VisitorProductPercent_Percent : p.Product_VisitorPercent
                        });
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
