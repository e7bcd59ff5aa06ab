namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Access rights of the discount journals (purchase, received, payment discounts). The code
    /// names no number for these: each has its own (2118-2120), used for no other right or event;
    /// the event seed rows carry the same ids.
    /// </summary>
    public enum enCheckAccessUser
    {
        IsHaveDiscountsDocumentPurchase = 2118,
        IsHaveReceivedDiscountsDocument = 2119,
        IsHaveDiscountPaymentsDocument = 2120
    }
}
