namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Option codes the pay screen's driver save checks and logs under. Choosing the document type
    /// before saving is option 1431, the code ucCashRelocation checks before it opens the same
    /// document-type window. Reciving_Bank_PrintChecque has no code written anywhere: it is
    /// declared first with the C# default value.
    /// </summary>
    public enum OptionsName
    {
        Reciving_Bank_PrintChecque,
        Reciving_Docs_DocumentNumbering_SelectBeforSave = 1431
    }
}
