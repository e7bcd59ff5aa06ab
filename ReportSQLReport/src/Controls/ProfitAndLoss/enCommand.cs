namespace Report.SQLReport.Controls.ProfitAndLoss
{
    /// <summary>
    /// Commands of the profit report (ucBenefitCustomers), one per report mode; each is logged
    /// with csSaveLog and used as the key of the grid's print and export layout: the events the
    /// main window logs when it opens each mode (Design's ClassSaveLog.OperationNames: 2192 by
    /// customers, 2195 by visitors, 2196 visitors for one product, 2193 by customer and product).
    /// </summary>
    public enum enCommand
    {
        BenefitCustomerShow = 2192,
        BenefitVisitorShow = 2195,
        BenefitVisitorPerProductShow = 2196,
        BenefitProductsPerCustomerShow = 2193
    }
}
