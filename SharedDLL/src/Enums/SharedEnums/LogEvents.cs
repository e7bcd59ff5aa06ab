namespace SharedDLL.Enums
{
    /// <summary>
    /// Log event ids passed to csForSetting.SaveLog. The code names no number for these: each has
    /// its own (2086), used for no other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum LogEvents
    {
        PrintProductFeeSale = 2086
    }
}
