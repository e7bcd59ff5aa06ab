/*
 * Wraps a single PriceListDetail together with Token credentials.
 */
namespace Distribution1.ViewModel
{
    public class PriceListDetailViewModel
    {
        public PriceListDetail Detail { get; set; }
        public Token Token { get; set; }
    }
}
