namespace SharedDLL.EnumClasses
{
    /// <summary>
    /// Log event ids passed straight to csSaveLog.SaveLog(int ...), hence int constants. No value
    /// is written down anywhere, so the first takes 0 as the default numbering of an enum would.
    /// </summary>
    public static class EnumLogProccess
    {
        public const int VisitorPercentPerProduct = 0;
    }
}
