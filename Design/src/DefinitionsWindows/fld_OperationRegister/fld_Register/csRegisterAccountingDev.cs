namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Register
{
    /// <summary>
    /// One line of ucRegisterAccountingDev's grid: its row number, the chosen account (Coding and
    /// its code), the chosen float customer and the debtor or creditor amount.
    /// </summary>
    public class csRegisterAccountingDev
    {
        public int Row { get; set; }
        public long Coding_Coding { get; set; }
        public SharedDLL.fld_ControlClass.csCoding Coding { get; set; }
        public SharedDLL.fld_ControlClass.csCustomer customer { get; set; }
        public long debtor { get; set; }
        public long creditor { get; set; }
    }
}
