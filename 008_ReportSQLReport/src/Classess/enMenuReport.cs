namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Event ids (SaveLog, PrintDev, ExcelExport) of the discount journals. No value is written
    /// down anywhere, so the members are declared in order of first use with the C# default
    /// numbering.
    /// </summary>
    public enum enMenuReport
    {
        DiscountsDocumentPurchase,
        ReceivedDiscountsDocument,
        DiscountPaymentsDocument
    }
}
