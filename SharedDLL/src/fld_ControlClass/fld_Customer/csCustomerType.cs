/*
 * Holds a customer type's ID, tag name and title as settable properties.
 */
namespace SharedDLL.fld_ControlClass.fld_Customer
{
   public class csCustomerType
   {
        public int CustomerType_ID { get; set; }
        public string CustomerType_TagName { get; set; }
        public string CustomerType_Title { get; set; }
    }
}
