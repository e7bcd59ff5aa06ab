namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    /// <summary>
    /// Ids of the cash box forms, used by ucCash as access ids (ClassSettings.CheckAccessUser) and
    /// log ids (SaveLog).
    /// </summary>
    public static class ClassMenu
    {
        /// <summary>
        /// No file gives the numeric ids of these forms: the members stand in order of first use,
        /// without explicit values.
        /// </summary>
        public enum EnumMenuApp
        {
            frmCashDefination,
            frmCashEdition
        }
    }
}
