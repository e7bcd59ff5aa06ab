/*
 * A plain data holder with no logic. It carries a long Row, the product's identity (a nullable id,
 * a non-nullable long code, a name and a serial) and ten separate description strings in numbered
 * properties from 1 to 10.
 */
namespace Report.SQLReport.Classess
{
    /// <summary>
    /// One product with its ten free description fields, as the product description list shows
    /// them.
    /// </summary>
    public class csProductDescription
    {
        public long Row { get; set; }
        public int? Product_ProductId { get; set; }
        public string Product_ProductName { get; set; }
        public long Product_ProductCode { get; set; }
        public string Product_ProductSerial { get; set; }
        public string ProductDescription1 { get; set; }
        public string ProductDescription2 { get; set; }
        public string ProductDescription3 { get; set; }
        public string ProductDescription4 { get; set; }
        public string ProductDescription5 { get; set; }
        public string ProductDescription6 { get; set; }
        public string ProductDescription7 { get; set; }
        public string ProductDescription8 { get; set; }
        public string ProductDescription9 { get; set; }
        public string ProductDescription10 { get; set; }
    }
}
