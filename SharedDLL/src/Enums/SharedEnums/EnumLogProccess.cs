namespace SharedDLL.EnumClasses
{
    /// <summary>
    /// Log event ids passed straight to csSaveLog.SaveLog(int ...), hence int constants. The
    /// visitor-percent print is logged under the code of the right checked before it
    /// (EnumPrintsId.VisitorPercentPerProduct, 2015).
    /// </summary>
    public static class EnumLogProccess
    {
        public const int VisitorPercentPerProduct = 2015;
    }
}
