namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    /// <summary>
    /// Ids of the cash box forms, used by ucCash as access ids (ClassSettings.CheckAccessUser) and
    /// log ids (SaveLog).
    /// </summary>
    public static class ClassMenu
    {
        /// <summary>
        /// The code names no number for these: each has its own (2001-2002), used for no other
        /// right or event; the event seed rows carry the same ids.
        /// </summary>
        public enum EnumMenuApp
        {
            frmCashDefination = 2001,
            frmCashEdition = 2002
        }
    }
}
