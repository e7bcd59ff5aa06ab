/*
 * Holds one row of stock figures in two parallel counts. Each count has Increase_Stock added, and
 * the result is divided by ProduceDetail_QTY to give how many units the stock covers. Every
 * derived property is recomputed on each read.
 */
namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csCanProduceDetail
    {
        public bool Select { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public decimal Count_Hesabdari { get; set; }
        public decimal Count_anbardari { get; set; }
        public decimal Count_Hesabdari_Show { get { return this.Count_Hesabdari + this.Increase_Stock; } }
        public decimal Count_anbardari_Show { get { return this.Count_anbardari + this.Increase_Stock; } }
        public int ProductID { get; set; }
        /// <summary>
        /// A zero ProduceDetail_QTY is replaced by 1 to avoid division by zero. For example,
        /// Count_Hesabdari 10, Increase_Stock 2 and QTY 4 give 12 / 4 = 3, while QTY 0 gives 12.
        /// </summary>
        public decimal Count_CanProduce { get { return this.Count_Hesabdari_Show / (this.ProduceDetail_QTY == 0 ? 1 : this.ProduceDetail_QTY); } }
        public decimal Count_CanProduce_Anbardari { get { return this.Count_anbardari_Show / (this.ProduceDetail_QTY == 0 ? 1 : this.ProduceDetail_QTY); } }
        public long FormulaID { get; set; }
        public string FormulaTitle { get; set; }
        public decimal min_Zarib { get; set; }
        public decimal min_Zarib_Anbardari { get; set; }
        /// <summary>
        /// Multiplies the per-unit quantity by min_Zarib. For example, QTY 4 and min_Zarib 3 give
        /// 12.
        /// </summary>
        public decimal Count_Use_forProduce { get { return this.ProduceDetail_QTY * this.min_Zarib; } }
        public decimal Count_Use_forProduce_Anbardari { get { return this.ProduceDetail_QTY * this.min_Zarib_Anbardari; } }
        public decimal Percent_Of_Produce { get; set; }
        public decimal Increase_Stock { get; set; }
        public decimal ProduceDetail_QTY { get; set; }
        public bool InnerFormula { get; set; }

    }
}
