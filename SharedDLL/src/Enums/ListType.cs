namespace SharedDLL
{
    /// <summary>
    /// List type of the pre-invoice/order search (its second argument). The main window opens
    /// confirming pre-invoices with 4 and finalizing them with 5, confirming orders with 7 and
    /// finalizing them with 8; the Verify members are the finalizing lists.
    /// </summary>
    public enum ListType
    {
        ConfirmPishFactor = 4,
        VerifyPishFactor = 5,
        ConfirmOrder = 7,
        VerifyOrder = 8
    }
}
