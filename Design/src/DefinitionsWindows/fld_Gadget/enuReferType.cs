namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// Factor_ReferID kinds of the sales invoices the top-sellings gadget counts: a sale invoice is
    /// 2 (the sales gadgets ucAmarSale and csGagdetsController count refer 2) and an instalment
    /// sale 40 (GetInstallment reads its invoices by refer 40).
    /// </summary>
    public enum enuReferType
    {
        ForooshBeNaghd = 2,
        ForooshBeNesiye = 40
    }
}
