/*
 * Holds one row of a per-product report as properties with no logic. After the identifying fields,
 * the figures come in groups of three, Count, Fee and Amount. The class stores them as given and
 * neither computes Amount from Count and Fee nor checks that the three agree.
 */
namespace SharedDLL.fld_ControlClass.Product
{
   public class csProductAllItemReport
    {
        /// <summary>
        /// Every property is nullable, including row and ProductID, so a report row can leave any
        /// field null, and readers must handle null before doing arithmetic.
        /// </summary>
        public int? row { get; set; }
        public int? ProductID { get; set; }
        public string Product_Name { get; set; }
        public long? Product_Code { get; set; }
        public string Product_ParentName { get; set; }
        public decimal? AvalDorehCount { get; set; }
        public decimal? AvalDorehFee { get; set; }
        public decimal? AvalDorehAmount { get; set; }
        public decimal? ReturnBuyCount { get; set; }
        public decimal? ReturnBuyFee { get; set; }
        public decimal? ReturnBuyAmount { get; set; }
        public decimal? ReturnSellCount { get; set; }
        public decimal? ReturnSellyFee { get; set; }
        public decimal? ReturnSellAmount { get; set; }
        public decimal? KHaridDorehCount { get; set; }
        public decimal? KHaridDorehFee { get; set; }
        public decimal? KHaridDorehAmount { get; set; }   
        public decimal? AmadheMasrafCount { get; set; }
        public decimal? AmadheMasrafFee { get; set; }
        public decimal? AmadheMasrafAmount { get; set; }
        public decimal? BahaTamamShodehForoshCount { get; set; }
        public decimal? BahaTamamShodehForoshFee { get; set; }
        public decimal? BahaTamamShodehForoshAmount { get; set; }
        public decimal? ForoshCount { get; set; }
        public decimal? ForoshFee { get; set; }
        public decimal? ForoshAmount { get; set; }
        public decimal? MojodiPayanDorehCount { get; set; }
        public decimal? MojodiPayanDorehFee { get; set; }
        public decimal? MojodiPayanDorehAmount { get; set; }
        /// <summary>
        /// The Profit group sits last and, like the other groups, is only stored here, so any
        /// relation to the sale and cost figures is set by whatever fills the row.
        /// </summary>
        public decimal? ProfitCount { get; set; }
        public decimal? ProfitFee { get; set; }
        public decimal? ProfitAmount { get; set; }
    }
}
