namespace SharedDLL
{
    /// <summary>
    /// Status of a pre-invoice (PishFactor_Status): the edit screen shows 0 as not confirmed,
    /// 1 as confirmed and 2 as finalized ("قطعی شده"); the stock count skips status 2.
    /// </summary>
    public enum PishFactorType
    {
        Finalized = 2
    }
}
