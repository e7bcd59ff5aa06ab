namespace Design.DefinitionsWindows.fld_Settings.fld_Period
{
    /// <summary>
    /// CodeConfig ids (the main account codes) the payroll period transfer reads. The values are
    /// the CodeConfig_ID rows the database creation seeds (DataBase CreateDataBase.cs):
    /// 534 "سرگروه وام کارکنان" (PayRoll.Loan), 7 "اسناد دریافتنی" (DataBase.Receivables).
    /// </summary>
    public enum Enum_CodeConfig
    {
        Pis_Loan = 534,
        Receivable = 7
    }
}
