namespace Design.DefinitionsWindows.fld_Settings.fld_Period
{
    /// <summary>
    /// First argument of InsertEditDeleteCoding.SaveCoding when a personnel loan account is made.
    /// The year-end payroll transfer (fld_ClosingBegining/BastanHesab_payroll.cs) makes the same
    /// loan account with 1 and 1 for the first two arguments.
    /// </summary>
    public enum FirstCoding_Enum
    {
        BaseCoding = 1
    }

    /// <summary>
    /// Second argument of InsertEditDeleteCoding.SaveCoding for a personnel loan account; 1 as in
    /// BastanHesab_payroll.cs.
    /// </summary>
    public enum TypeCoding_Enum
    {
        SubCoding = 1
    }
}
