namespace DataBase.Document
{
    public partial class DocumentEngine
    {
        /// <summary>
        /// Factor refer ids a cash-box voucher is posted for; each member carries its refer id in
        /// its name (1 buy, 2 sell, 31 buy return, 32 sell return).
        /// </summary>
        public enum TypeDocument
        {
            Sandoogh_1_Buy = 1,
            Sandoogh_2_Sell = 2,
            Sandoogh_31_ReturnBuy = 31,
            Sandoogh_32_ReturnSell = 32
        }
    }
}
