namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Kind of an invoice/stock line (FactorDetail_ReferFactoDetailID): a goods line is 41, as the
    /// stock-count, relocation and distribution screens store the goods lines they make.
    /// </summary>
    public enum ReferDetialId
    {
        ورود = 41
    }
}
