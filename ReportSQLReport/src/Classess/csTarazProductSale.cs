/*
 * Twelve string properties hold the columns of one report row as text, already formatted. Any
 * arithmetic or number formatting must be done before values are assigned here.
 */
using SharedDLL;

namespace Report.SQLReport.Classess
{
    public class csTarazProductSale
    {
        public string RemainavalDore { get; set; }
        public string Buy_arzi{ get; set; }
        public string Buydoreh { get; set; }
        public string ReturnBuyDore { get; set; }
        public string Discount { get; set; }
        public string NetBuy { get; set; }
        public string RemainPayanDoreh { get; set; }
        public string Produce_in_TimeLine { get; set; }
        public string bahaye_Tamam_Shode{ get; set; }
        public string BahaeTamamShodehFinal { get; set; }
        public string CostTransit_doreh { get; set; }
        public string CostTransit_Avaldoreh { get; set; }
    }
}
