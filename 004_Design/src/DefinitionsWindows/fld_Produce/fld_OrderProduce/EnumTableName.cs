namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Ids the production order edit screen stores window sizes and logs under. The customer
    /// search window is 88 and the product search window 89, the ids every screen saves those
    /// windows under. No code, comment or seed data fixes the log code of opening an order
    /// (PishProduce), so it is declared first with the default value.
    /// </summary>
    public enum EnumTableName
    {
        PishProduce,
        Customer = 88,
        Product = 89
    }
}
