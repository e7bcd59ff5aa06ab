namespace SharedDLL.fld_EnumClass
{
    /// <summary>
    /// Ids of the grid layouts the print/export menu of a report saves its settings under.
    /// </summary>
    public static class csFormMaster
    {
        /// <summary>
        /// Also the event the print and export check and log (PrintDev / ExcelExport). The code
        /// names no number for it: its own (2244), used for no other right or event, with its event
        /// seed row.
        /// </summary>
        public enum FormGeneralMenu
        {
            PrintTablePayCheque = 2244
        }
    }
}
