namespace DataBase
{
    /// <summary>
    /// Refer code of a bank operation, its document and the cheque it moves. Edit_OperationBank
    /// dispatches on the stored refer: 11 remittance, 12 cost, 13/14 miscellaneous (13 the debtor
    /// side, read as a cash withdrawal from the bank), 18 transfer without a cheque, 24 cheque
    /// pass, 25 cheque collection; a passed or collected cheque keeps 24 or 25 as its
    /// Check_ReferID. CheckRecourds is the state of an own cheque that has been paid out and not
    /// yet passed (22, as SavePayment writes it; the same code marks an own-cheque line of a
    /// payment), and
    /// RecivePayment is the payment record (RecivePayment_ReferID 4) that carries it.
    /// </summary>
    public enum Referal
    {
        CamsToBank_Hawala = 11,
        CamsFromBank_Cost = 12,
        CamsToBank_CashGet = 13,
        CamsFromBank_Transfer = 18,
        CheckRecourds = 22,
        CamsFromBank_PassCheck = 24,
        CamsFromBank_Vosol = 25,
        RecivePayment = 4
    }
}
