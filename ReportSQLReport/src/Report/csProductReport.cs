/*
 * Builds a product row for a report from a product ID plus caller-supplied quantity and averages.
 * The four-argument constructor looks the product up in its own data context and copies name and
 * code only when found. It copies the numbers regardless, so an unknown ID yields null name and
 * code beside the given values. The one-argument constructor delegates with nulls, and the
 * parameterless one does no lookup.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System;
using System.Linq;

namespace Report
{
    namespace fld_Report
    {
        public class csProductReport
        {
            public int Id { get; set; }
            public string NameKala { get; set; }
            public Int64? CodeKala { get; set; }
            public decimal? TedadeKala { get; set; }
            public decimal? MiangineFiKharid { get; set; }
            public decimal? MiangineMozone { get; set; }

            public csProductReport(int ProductId, decimal? Tedad, decimal? miangineFiKharid, decimal? MiangineMozon)
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var productModel = db.Products.Where(p => p.Product_ID == ProductId).FirstOrDefault();
                    if (productModel != null)
                    {
                        NameKala = productModel.Product_Name;
                        CodeKala = productModel.Product_Code;
                    }
                    TedadeKala = Tedad;
                    MiangineFiKharid = miangineFiKharid;
                    MiangineMozone = MiangineMozon;
                }
            }

            /// <summary>
            /// Only the product's name and code; the quantity and averages stay null.
            /// </summary>
            public csProductReport(int ProductId)
                : this(ProductId, null, null, null)
            {
            }

            public csProductReport()
            {

            }
        }
    }
}
