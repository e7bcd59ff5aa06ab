namespace Report.SQLReport.Controls.ProfitAndLoss
{
    /// <summary>
    /// Commands of the profit report (ucBenefitCustomers), one per report mode; each is logged
    /// with csSaveLog and used as the key of the grid's print and export layout. No value of these
    /// codes is written down anywhere, so the members are declared in order of first use and take
    /// the C# default numbering.
    /// </summary>
    public enum enCommand
    {
        BenefitCustomerShow,
        BenefitVisitorShow,
        BenefitVisitorPerProductShow,
        BenefitProductsPerCustomerShow
    }
}
