namespace SharedDLL.Enums
{
    /// <summary>
    /// Log event ids passed to csForSetting.SaveLog. No value is written down anywhere: members in
    /// order of first use, C# default numbering.
    /// </summary>
    public enum LogEvents
    {
        PrintProductFeeSale
    }
}
