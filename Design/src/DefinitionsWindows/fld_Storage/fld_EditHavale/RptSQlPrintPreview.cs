namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// Log codes of printed reports. Printing a store relocation is 20, the code the relocation
    /// register logs after the same print.
    /// </summary>
    public enum RptSQlPrintPreview
    {
        Storage_StorageTransferReport = 20
    }
}
