/*
 * Wraps one myStoreProduct record together with Token credentials.
 */
namespace Distribution1.ViewModel
{
    public class StorageProductViewModel
    {
        public myStoreProduct StoreProduct { get; set; }
        public Token Token { get; set; }
    }
}
