namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Log event ids passed to ClassSettings.SaveLog. No value is written down anywhere: members in
    /// order of first use, C# default numbering.
    /// </summary>
    public static class ClassLog
    {
        public enum eRefrence
        {
            Product
        }
    }
}
