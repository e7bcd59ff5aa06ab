/*
 * Pairs a product's name and code, read from Products by id, with quantity and average values the
 * caller has already computed. The parameterless constructor leaves every member at its default.
 */
using System.Linq;
using SharedDLL;

namespace DataBase.fld_Report
{
    /// <summary>
    /// نمایش گزارش کالا 
    /// </summary>
    public class csProductReport
    {
        public int Id { get; set; }
        public string NameKala { get; set; }
        public long? CodeKala { get; set; }
        public decimal? TedadeKala { get; set; }
        public decimal? MiangineFiKharid { get; set; }
        public decimal? MiangineMozone { get; set; }
        


        public csProductReport(int ProductId ,decimal? Tedad, decimal? miangineFiKharid, decimal? MiangineMozon)
        {
            // If no product has this id, NameKala and CodeKala stay null, but the three passed
            // values are still stored.
            var ProductData = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(p => p.Product_ID == ProductId).FirstOrDefault();
            if (ProductData != null)
            {
                this.NameKala = ProductData.Product_Name;
                this.CodeKala = ProductData.Product_Code;
            }

            this.TedadeKala = Tedad;
            this.MiangineFiKharid = miangineFiKharid;
            this.MiangineMozone = MiangineMozon;

        }

        public csProductReport()
        {


        }
    }
}
