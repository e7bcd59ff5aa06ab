/*
 * Links one visitor id to one product id; both are non-nullable.
 */
namespace Distribution1.ViewModel
{
    public class VisitorProductViewModel
    {
        public long VisitorID { get; set; }
        public long ProductID { get; set; }
    }
}
