namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Access/event codes the benefit reports check with CheckAccessUser and log with SaveLog;
    /// the callers pass them as plain ints.
    /// </summary>
    public static class atfSaveLog
    {
        /// <summary>
        /// No number for this event is written anywhere in the program: it has its own (2243), used
        /// for no other event, with its event seed row.
        /// </summary>
        public const int frmBenefitProductCustomers = 2243;
    }
}
