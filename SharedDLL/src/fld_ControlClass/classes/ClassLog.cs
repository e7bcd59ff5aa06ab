namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Log event ids passed to ClassSettings.SaveLog.
    /// </summary>
    public static class ClassLog
    {
        /// <summary>
        /// The code names no number for these: each has its own (2100), used for no other right or
        /// event; the event seed rows carry the same ids.
        /// </summary>
        public enum eRefrence
        {
            Product = 2100
        }
    }
}
