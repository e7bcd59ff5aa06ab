namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// Log codes the receipt edit screen writes with ClassSettings.SaveLog(int, ...). Printing the
    /// invoice after saving a receipt is 1011, the code the receipt register screen (ucHavale)
    /// logs for the same print.
    /// </summary>
    public static class LogUserOperation
    {
        public const int حواله_کالا__چاپ_فاکتور_بعد_از_ثبت_حواله = 1011;
    }
}
