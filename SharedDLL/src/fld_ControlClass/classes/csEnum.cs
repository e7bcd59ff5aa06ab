namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Codes the lookup lists read from the user options (UserOptionDetail_Code).
    /// </summary>
    public static class csEnum
    {
        /// <summary>
        /// No value of these option codes is written down anywhere, so the members are declared
        /// in order of first use and take the C# default numbering.
        /// </summary>
        public enum enumUserOption
        {
            Storage,
            IsSort
        }
    }
}
