/*
 * Holds a customer group's ID, title and description as settable properties, with no logic.
 */
namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csCustomerGroup
    {
        public string CustomerGroup_Description { get; set; }
        public int CustomerGroup_ID { get; set; }
        public string CustomerGroup_Title { get; set; }
    }
}
