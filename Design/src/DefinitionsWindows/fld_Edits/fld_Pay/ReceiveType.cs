namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Refer codes of the payment lines the pay edit screen filters on: 8 a bank line, 9 a cash
    /// line (the codes the pay screens give the same lines).
    /// </summary>
    public enum ReceiveType
    {
        EditFactorPay_BankPay = 8,
        EditFactorPay_Cash_Pay = 9
    }
}
