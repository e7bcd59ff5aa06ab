namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Kind of invoice as stored in Factor_ReferID. The values are the refer codes the program
    /// compares Factor_ReferID with elsewhere: 1 purchase ("خرید"), 2 sale ("فروش",
    /// enumReferID.فاکتور_فروش), 31 purchase return ("برگشت از خرید"), 32 sales return
    /// (enumReferID.فاکتور_مرجوع_از_فروش).
    /// </summary>
    public enum enumFactorType
    {
        FactorBuy = 1,
        FactorSell = 2,
        RetBuy = 31,
        RetSell = 32
    }
}
