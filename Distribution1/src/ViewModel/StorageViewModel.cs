/*
 * Wraps one csStorage record together with Token credentials.
 */
using SharedDLL.fld_ControlClass.fld_Store;

namespace Distribution1.ViewModel
{
    public class StorageViewModel
    {
        public csStorage Storage { get; set; }
        public Token Token { get; set; }
    }
}
