namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Refer codes (Report_Referid) under which a benefit report's print templates are stored.
    /// No numeric value for these codes is written anywhere in the program, so the member is
    /// declared without one and takes the C# default numbering.
    /// </summary>
    public enum atfReportFile
    {
        frmBenefitProductCustomers
    }
}
