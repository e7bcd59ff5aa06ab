namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Ids the production order edit screen stores window sizes and logs under. The customer search
    /// window is 88 and the product search window 89, the ids every screen saves those windows
    /// under. The others have no number in the code: each has its own (2020), used for no other right
    /// or event; the event seed rows carry the same ids.
    /// </summary>
    public enum EnumTableName
    {
        PishProduce = 2020,
        Customer = 88,
        Product = 89
    }
}
