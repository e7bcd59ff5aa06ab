namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Option codes the receive screen checks. AccessAccountingBackDate (409),
    /// CheckShowRequestNumber (412), AccessEditingBankFactorNumber (1533) and
    /// DefauletFloatingVisitor (488) are the codes the pay screen reads for the same fields.
    /// CheckShowNewReceive has no code written anywhere: it is declared first, with the C# default
    /// value.
    /// </summary>
    public enum DocumentOption
    {
        CheckShowNewReceive,
        AccessAccountingBackDate = 409,
        CheckShowRequestNumber = 412,
        DefauletFloatingVisitor = 488,
        AccessEditingBankFactorNumber = 1533
    }

    /// <summary>
    /// Log codes of the printed voucher: the receive print is logged under 19 (as the receive edit
    /// screen logs it; the pay print uses 20).
    /// </summary>
    public enum PageReport
    {
        Receive = 19
    }

    /// <summary>
    /// Refer codes of the receive grid rows: bank rows are added with 11, cash rows with 6.
    /// </summary>
    public enum TypeShowResipt
    {
        Cash = 6,
        Bank = 11
    }

    /// <summary>
    /// General-setting codes the receive screen reads. No value of ReceivePayment_ShowTime is
    /// written down anywhere, so it takes the C# default numbering.
    /// </summary>
    public enum SettingsGeneral_ENUM
    {
        ReceivePayment_ShowTime
    }
}
