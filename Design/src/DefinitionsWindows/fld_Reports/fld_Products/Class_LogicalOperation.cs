namespace Design.DefinitionsWindows.fld_Reports.fld_Products
{
    /// <summary>
    /// Codes the serial search uses to tell the entries of a serial from its exits.
    /// </summary>
    public static class Class_LogicalOperation
    {
        /// <summary>
        /// ProductSerial_ReferID codes of the operations a serial passes through (entry side and
        /// exit side). The names cannot be matched one by one to the codes stored elsewhere, so
        /// the members are declared without a value, in order of first use, and take the C#
        /// default numbering.
        /// </summary>
        public enum ProductSerialFilter
        {
            OPEN_BALANCE_ENTRY,
            ENTRY_BALANCE_CORRECTION,
            ENTRY_BALANCE_CORRECTION_EDIT,
            ENTRY_FACTOR,
            COMING_OUT_FACTOR,
            COMING_OUT_BALANCE_CORRECTION,
            COMING_OUT_BALANCE_CORRECTION_EDIT,
            CENDING_FACTOR_RETURN
        }
    }
}
