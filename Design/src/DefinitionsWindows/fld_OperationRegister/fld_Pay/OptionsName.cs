namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Option codes the pay screen's driver save checks and logs under. Choosing the document type
    /// before saving is option 1431, the code ucCashRelocation checks before it opens the same
    /// document-type window. Reciving_Bank_PrintChecque, the event the cheque print logs, has no
    /// number written anywhere: it has its own (2220), used for no other event, with its event seed
    /// row.
    /// </summary>
    public enum OptionsName
    {
        Reciving_Bank_PrintChecque = 2220,
        Reciving_Docs_DocumentNumbering_SelectBeforSave = 1431
    }
}
