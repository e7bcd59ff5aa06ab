namespace SharedDLL
{
    /// <summary>
    /// Kind of an invoice (Factor_ReferID / PishFactor_ReferID) as the invoice loaders name it,
    /// with the codes the numbering in ucSelectFactorGroup.GetFactorNumber uses for the same
    /// cases: sale pro-forma 33 and order 46 (pre-invoice table), sale 2, currency order 51,
    /// purchase 1 (numbered together with 51).
    /// </summary>
    public enum ReferFactor
    {
        Factor_Fe_Serial = 33,
        Factor_PrePurches = 46,
        Factor_Fe = 2,
        CurrencyOrders = 51,
        FE_Factor = 1
    }
}
