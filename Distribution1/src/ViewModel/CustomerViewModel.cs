/*
 * Pairs one customer record with the accompanying Token credentials.
 */
using SharedDLL.fld_ControlClass;

namespace Distribution1.ViewModel
{
    public class CustomerViewModel
    {
        public Token Token { get; set; }
        public csCustomer Customer { get; set; }
    }
}
