namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Codes of the retail sale invoice.
    /// </summary>
    public class Insert_Retail_SaleFactor
    {
        /// <summary>
        /// Invoice lines that are not goods (FactorDetail_ReferFactoDetailID): 42 discount, 43 dues
        /// and tax, 44 value added tax, as the invoice screen sums them.
        /// </summary>
        public enum FactorDetailType
        {
            Discount = 42,
            Tax = 43,
            maliyat_bartab_arzeshafzoode = 44
        }
    }
}
