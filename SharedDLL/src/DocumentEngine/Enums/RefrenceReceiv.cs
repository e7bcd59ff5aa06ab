namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Kind of a receipt/payment line (RecivePaymentDetail_ReferID), as SavePayment writes them
    /// and the edit screens read them (ucEditPay, ucEditRecive, GetTableFromDataBase.LoadPay/.LoadRecive):
    /// bank lines 8 (payment) and 11 (receipt), a newly received customer cheque 20, a customer
    /// cheque handed on 21 (its action undone on edit), an own cheque 22 (its action undone on
    /// edit), returned cheques 26 and 27 (the cheque itself undone on edit).
    /// </summary>
    public enum RefrenceReceiv : byte
    {
        ReceiveCheque = 8,
        ReceiveFromBank = 11,
        CustomerCheque = 20,
        CustomerChequeCart = 26,
        CustomerCash = 27,
        Customerchequesingiancheck = 22,
        cartPardakhtfish = 21
    }
}
