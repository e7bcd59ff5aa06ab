/*
 * Wraps one csProduct record together with Token credentials.
 */
using SharedDLL.fld_ControlClass;

namespace Distribution1.ViewModel
{
    public class ProductViewModel
    {
        public csProduct Product { get; set; }
        public Token Token { get; set; }
    }
}
