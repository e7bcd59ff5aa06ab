namespace SharedDLL
{
    /// <summary>
    /// Log event kinds the report screens pass to SaveLog. No value is written down anywhere:
    /// members in order of first use, C# default numbering.
    /// </summary>
    public enum LogProcess
    {
        ViewingReport
    }
}
