namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// Codes of the special products that cannot be moved between stores: 999123, 999140 and
    /// 999141, the codes the other relocation and bongah screens refuse in the same check.
    /// </summary>
    public enum ProductSpecialCode : long
    {
        Particular = 999123,
        ProductUsed = 999140,
        Lost = 999141
    }
}
