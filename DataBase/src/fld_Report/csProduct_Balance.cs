namespace DataBase.fld_Report
{
    /// <summary>
    /// One row of the product balance report, pairing a count with an amount for each movement:
    /// opening stock, purchases, purchase returns, sales, sales returns, production and
    /// consumption.
    /// </summary>
    public class csProduct_Balance//گزارش مانده کالا
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public decimal FirstPrice { get; set; }
        public decimal FirstCount { get; set; }
        public decimal SumBuyPrice { get; set; }//مبلغ خرید
        public decimal SumBuyCount { get; set; }//تعداد خرید
        public decimal SumReturnSellPrice { get; set; }//مبلغ برگشت فروش
        public decimal SumReturnSellCount { get; set; }//تعداد برگشت فروش
        /// <summary>
        /// Value according to the chosen costing basis; the existing comment names a basis without
        /// saying which one.
        /// </summary>
        public decimal Cost { get; set; }//ارزش بر اساس مبنای
        public decimal SumSellPrice { get; set; }//مبلغ فروش
        public decimal SumSellCount { get; set; }//تعداد فروش
        public decimal SumReturnBuyPrice { get; set; }//مبلغ برگشت خرید
        public decimal SumReturnBuyCount { get; set; }//تعداد برگشت خرید
        public decimal StockPrice { get; set; }//مبلغ موجودی
        public decimal StockCount { get; set; }//موجودی
        public decimal Benefit { get; set; }//سود
        public decimal SumConsume { get; set; }//مبلغ مصرف در تولید
        public decimal SumProduce { get; set; }//مبلغ تولید


        public decimal ProduceCount { get; set; }//تعدادتولید
        /// <summary>
        /// Only code in this assembly can set this count, unlike every other figure here, which any
        /// caller can set.
        /// </summary>
        public decimal ConsumeCount { get; internal set; }
    }
}
