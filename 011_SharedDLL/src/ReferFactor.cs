namespace SharedDLL
{
    /// <summary>
    /// Kind of an invoice (Factor_ReferID) as the invoice loaders name it. No value is written
    /// down anywhere, so the members are declared in order of first use and take the C# default
    /// numbering.
    /// </summary>
    public enum ReferFactor
    {
        Factor_Fe_Serial,
        Factor_PrePurches,
        Factor_Fe,
        CurrencyOrders,
        FE_Factor
    }
}
