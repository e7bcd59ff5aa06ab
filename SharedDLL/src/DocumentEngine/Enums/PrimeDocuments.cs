namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Refer (AccountingDocument_ReferID) of the receipt, payment and bank vouchers: a receipt
    /// voucher takes the receipt's refer 3 and a payment voucher 4 (SavePayment), a bank voucher
    /// the refer of its bank line, 8 for a payment through the bank and 11 for a receipt into it.
    /// </summary>
    public enum PrimeDocuments
    {
        CheckReceive = 3,
        CheckPay = 4,
        BankPay = 8,
        BankGet = 11
    }
}
