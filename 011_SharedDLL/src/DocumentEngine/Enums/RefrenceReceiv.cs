namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Kind of a receipt/payment line (RecivePaymentDetail_ReferID).
    /// Values found in the code: a bank receipt line is stored with 11 and a newly received
    /// customer cheque with 20 (SavePayment and the data conversion write these literals).
    /// For ReceiveCheque, CustomerChequeCart, CustomerCash, Customerchequesingiancheck and
    /// cartPardakhtfish no value is written down anywhere; they are declared in order of first
    /// use and take the C# default numbering.
    /// </summary>
    public enum RefrenceReceiv : byte
    {
        ReceiveCheque,
        ReceiveFromBank = 11,
        CustomerCheque = 20,
        CustomerChequeCart,
        CustomerCash,
        Customerchequesingiancheck,
        cartPardakhtfish
    }
}
