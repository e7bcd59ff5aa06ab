namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// Factor_ReferID kinds of the sales invoices the top-sellings gadget counts (cash sale and
    /// credit sale).
    /// No file gives the numeric values: the members are declared in order of first use, without values.
    /// </summary>
    public enum enuReferType
    {
        ForooshBeNaghd,
        ForooshBeNesiye
    }
}
