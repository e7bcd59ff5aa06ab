namespace SharedDLL
{
    /// <summary>
    /// The refer kinds (Check_ReferID) of our own issued cheques, which the cheque chart tells
    /// apart from received ones. The cheque edit and owner-document screens give that set as
    /// 22 (payable), 24 and 27 (our own returned); the callers always use the three members
    /// together, and which name stands for which of the three codes is written down nowhere,
    /// so they take the codes in order of first use.
    /// </summary>
    public enum EnumCheck
    {
        CheckRecievePayment = 22,
        checkPayment = 24,
        Check_ReferID_Mojodi = 27
    }
}
