namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Line source passed to SaveHavale for the slip that takes a production's materials out of stock:
    /// an exit slip made from a production is 5 (the slip screen uses 4 for an entry slip and 5 for an
    /// exit slip made from a production).
    /// </summary>
    public enum HavaleProduceType
    {
        True = 5
    }
}
