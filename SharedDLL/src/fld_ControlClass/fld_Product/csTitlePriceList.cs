/*
 * Holds ten caption strings, TitleFeeSale1 through TitleFeeSale10, one for each sale-price slot.
 * There is no logic, and any title left unset stays null.
 */
namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csTitlePriceList
    {
        public string TitleFeeSale1 { get; set; }
        public string TitleFeeSale2 { get; set; }
        public string TitleFeeSale3 { get; set; }
        public string TitleFeeSale4 { get; set; }
        public string TitleFeeSale5 { get; set; }
        public string TitleFeeSale6 { get; set; }
        public string TitleFeeSale7 { get; set; }
        public string TitleFeeSale8 { get; set; }
        public string TitleFeeSale9 { get; set; }
        public string TitleFeeSale10 { get; set; }
    }
}
