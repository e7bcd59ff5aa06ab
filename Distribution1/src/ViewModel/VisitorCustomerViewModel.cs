/*
 * Links one visitor id to one customer id; both are non-nullable.
 */
namespace Distribution1.ViewModel
{
    public class VisitorCustomerViewModel
    {
        public long VisitorID { get; set; }
        public long CustomerID { get; set; }
    }
}
