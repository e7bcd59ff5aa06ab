namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Refer code of a row of the currency customer cardex (csCardex.Refer), which decides the
    /// confirm form a double click opens. No value is written down anywhere, so the members are
    /// declared in order of first use with the C# default numbering.
    /// </summary>
    public enum enuPortAction
    {
        Factor,
        Factors,
        FactorMessin,
        FactorMessins,
        RequestFactorFloat,
        RequestPishFactorFloat,
        RequestFromPortFactorFloat,
        Receive,
        Pay,
        FromTreasury,
        ToTreasury,
        Get,
        GetPort,
        Produce
    }
}
