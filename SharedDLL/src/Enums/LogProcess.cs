namespace SharedDLL
{
    /// <summary>
    /// Log event kinds the report screens pass to SaveLog. The code names no number for these: each
    /// has its own (2087), used for no other right or event; the event seed rows carry the same
    /// ids.
    /// </summary>
    public enum LogProcess
    {
        ViewingReport = 2087
    }
}
