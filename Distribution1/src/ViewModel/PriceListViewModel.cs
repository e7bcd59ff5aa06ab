/*
 * Wraps a TitlePriceList record together with Token credentials.
 */
using AccountingDataContext;

namespace Distribution1.ViewModel
{
    public class PriceListViewModel
    {
        public TitlePriceList PriceList { get; set; }
        public Token Token { get; set; }
    }
}
