namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// Refer ids of store operations. A relocation between stores is 38, the refer the relocation
    /// register saves, prints (FactorDeatailPrintHavale) and enters serials with.
    /// </summary>
    public enum OperationId
    {
        RelocationStorage = 38
    }
}
