namespace DataBase
{
    /// <summary>
    /// RecivePayment_ReferID of a document. Receive is 3, the receipt refer of
    /// SharedDLL.DocumentEngine.MyEnums.enuRecivepaymenttype (payments use 4, GetLastFishID(4)).
    /// Nothing fixes BankWithdrawals, so it is declared first with the default value rather than
    /// after Receive, where it would take 4, the payment refer.
    /// </summary>
    public enum enuDocumentType
    {
        BankWithdrawals,
        Receive = 3
    }
}
