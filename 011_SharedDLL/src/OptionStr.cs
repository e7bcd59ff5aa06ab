namespace SharedDLL
{
    /// <summary>
    /// Codes of the invoice permission options read through ClassUserOptions. No value is written
    /// down anywhere, so the members are declared in order of first use and take the C# default
    /// numbering.
    /// </summary>
    public enum OptionStr
    {
        Permission_CommercialFactor,
        Permission_FactorPrice
    }
}
