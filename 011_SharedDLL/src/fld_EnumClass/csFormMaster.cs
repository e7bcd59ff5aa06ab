namespace SharedDLL.fld_EnumClass
{
    /// <summary>
    /// Ids of the grid layouts the print/export menu of a report saves its settings under.
    /// </summary>
    public static class csFormMaster
    {
        /// <summary>
        /// No value is written down anywhere, so the member takes the C# default numbering.
        /// </summary>
        public enum FormGeneralMenu
        {
            PrintTablePayCheque
        }
    }
}
