namespace Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding
{
    /// <summary>
    /// Program-wide switch the coding-operation change passes to ChangeOperationCoding as its
    /// isChangeBank argument: while it is false a code that belongs to a bank is refused. No file
    /// of the program sets it, so it keeps the C# default (false) unless a caller sets it.
    /// </summary>
    public static class AssetPublic
    {
        public static bool IncreaseAccountPublicStatic;
    }
}
