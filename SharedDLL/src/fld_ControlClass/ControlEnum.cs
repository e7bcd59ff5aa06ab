namespace SharedDLL.fld_ControlClass
{
    /// <summary>
    /// Ids the receipt screens pass to GetContaxt.GetContaxta: the receiving documents live in the
    /// accounting database, whose context id is 1 (the caller casts the result to
    /// AccountingDataContextDataContext, which only id 1 gives).
    /// </summary>
    public static class ControlEnum
    {
        public enum GetTag
        {
            Reciveing_Document = 1
        }
    }
}
