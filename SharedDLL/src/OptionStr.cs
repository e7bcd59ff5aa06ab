namespace SharedDLL
{
    /// <summary>
    /// Codes of the invoice permission options read through ClassUserOptions, as
    /// ucSelectFactorGroup.GetFactorNumber reads the same options: 421 numbers sale pro-formas
    /// together with sales, 494 numbers sales (2) together with installment sales (40).
    /// </summary>
    public enum OptionStr
    {
        Permission_CommercialFactor = 421,
        Permission_FactorPrice = 494
    }
}
