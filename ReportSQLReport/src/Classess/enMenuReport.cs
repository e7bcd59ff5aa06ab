namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Event ids (SaveLog, PrintDev, ExcelExport) of the discount journals: the events the main
    /// window logs when it opens each of them (137 discounts, 138 received, 139 paid discounts).
    /// </summary>
    public enum enMenuReport
    {
        DiscountsDocumentPurchase = 137,
        ReceivedDiscountsDocument = 138,
        DiscountPaymentsDocument = 139
    }
}
