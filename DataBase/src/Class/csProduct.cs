/*
 * Holds one product's details as plain settable properties with no logic of its own. Most numeric
 * fields are nullable, so a value that was never set stays null rather than becoming zero.
 */
using System.Data.SqlClient;

namespace DataBase.Class
{
    public class csProduct
    {
        /// <summary>
        /// نام کالا
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// کد کالا در پایگاه داده
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// نام لاتین کالا
        /// </summary>
        public string Latin { get; set; }
        public string ShortName { get; set; }
        public string Mark { get; set; }
        public string Group { get; set; }
        public long? Code { get; set; }
        public double? Dues { get; set; }
        public double? Tax { get; set; }
        public string  Serial { get; set; }
        public decimal? FiSale { get; set; }
        public double? VisitorPer { get; set; }
        public int?  Guaranty { get; set; }
        /// <summary>
        /// StoreCount is not nullable, so an unset stock count reads as 0.
        /// </summary>
        public decimal StoreCount { get; set; }
        public string UnitDefault { get; set; }
        public string Description { get; set; }
        public double? MinOrder { get; set; }
        public double? MaxOrder { get; set; }
        public double? MinDegree { get; set; }
        public double? MaxDegree { get; set; }
        /// <summary>
        /// The image is kept as a LINQ to SQL Binary wrapper rather than as a plain byte array.
        /// </summary>
        public System.Data.Linq.Binary  Image { get; set; }

    }
}
