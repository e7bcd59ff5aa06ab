namespace SharedDLL.Documents.Enums
{
    /// <summary>
    /// Refer code of a receive/payment record (RecivePayment_ReferID). Every receipt in the
    /// program is stored with 3 (the receipt screens, engine and reports all read 3 as a receipt).
    /// </summary>
    public enum ReferTo
    {
        OpenReceive = 3
    }
}
