namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Access rights of the discount journals (purchase, received, payment discounts). No value is
    /// written down anywhere, so the members are declared in order of first use with the C#
    /// default numbering.
    /// </summary>
    public enum enCheckAccessUser
    {
        IsHaveDiscountsDocumentPurchase,
        IsHaveReceivedDiscountsDocument,
        IsHaveDiscountPaymentsDocument
    }
}
