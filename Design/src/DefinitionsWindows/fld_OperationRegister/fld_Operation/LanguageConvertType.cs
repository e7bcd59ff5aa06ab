namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Pass kinds the operation dialogs hand to csLanguageManage.ConvertLanguage as its int
    /// argument. No value of Move is written down anywhere; it takes the C# default (0), which
    /// ConvertLanguage reads as "controls only" (2 would also walk content elements).
    /// </summary>
    public static class LanguageConvertType
    {
        public const int Move = 0;
    }
}
