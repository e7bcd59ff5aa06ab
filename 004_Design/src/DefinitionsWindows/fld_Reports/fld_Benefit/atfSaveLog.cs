namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Access/event codes the benefit reports check with CheckAccessUser and log with SaveLog;
    /// the callers pass them as plain ints.
    /// </summary>
    public static class atfSaveLog
    {
        /// <summary>
        /// No numeric value for this code is written anywhere in the program; it takes the first
        /// value, as an enum member declared without one would.
        /// </summary>
        public const int frmBenefitProductCustomers = 0;
    }
}
