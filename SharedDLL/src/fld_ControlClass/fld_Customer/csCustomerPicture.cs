/*
 * Pairs a customer ID with picture bytes held as a LINQ to SQL Binary; the picture's own ID is
 * nullable.
 */
namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csCustomerPicture
    {
        public int CustomerPicture_CustomerID { get; set; }
        public int? CustomerPicture_ID { get; set; }
        public System.Data.Linq.Binary CustomerPicture_Picture { get; set; }
    }
}
