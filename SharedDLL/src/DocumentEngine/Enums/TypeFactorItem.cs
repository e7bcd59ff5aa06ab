namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Invoice lines that are not goods (FactorDetail_ReferFactoDetailID): 42 discount, 43 dues, 44
    /// value added tax, as the invoice screen sums them.
    /// </summary>
    public enum TypeFactorItem
    {
        Discount = 42,
        Dues = 43,
        Vat = 44
    }
}
