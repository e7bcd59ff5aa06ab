namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Row kinds (FactorDetail_ReferFactoDetailID) whose count starts at 0 on the production order
    /// edit screen. No code, comment or seed data fixes their numbers, so the members are declared
    /// in order of first use with the default values.
    /// </summary>
    public enum EnumFactorDetailReferID
    {
        Freeze,
        Shekaste,
        Asli_NonFloat,
        Asli_Float
    }
}
