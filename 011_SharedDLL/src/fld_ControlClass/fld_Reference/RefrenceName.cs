namespace SharedDLL.fld_ControlClass.fld_Reference
{
    /// <summary>
    /// Kind of a bank/cash operation: the refer code stored on its document
    /// (AccountingDocument_ReferID), which the bank operation edit screen switches on. The form
    /// codes give receive (3), pay (4), Cost (12) and the two miscellaneous kinds (13 debtor, 14
    /// creditor); InsertEditBankOperation stores 15 for cash into the bank (the screen's cash case),
    /// 19 bank to cash, 11 a draft, 18 a transfer, 30 a transfer by cheque, 24 a cheque passed to
    /// the cash desk and 25 a collected cheque; 8 is named "پرداخت از بانک" (a paid draft). For the
    /// remaining members no value is written down anywhere; they take the C# default numbering
    /// after the last known one.
    /// </summary>
    public enum RefrenceName
    {
        receive = 3,
        pay = 4,
        payedDraft = 8,
        draft = 11,
        Cost = 12,
        Miscellaneous = 13,
        Miscellaneous2 = 14,
        payFromBank = 15,
        Transfer = 18,
        payToBank = 19,
        PassSandogh = 24,
        PassCheck = 25,
        Transfer_ByCheck = 30,
        firstPeriodToAccount_Chequentity,
        firstPeriodToAccount_ReceivedCheck,
        AmountAndFee,
        firstPeriodOfPersonelCheck_Receive,
        firstPeriodOfPersonelCheck_Pay,
        firstPeriodToAccount_PayedCheque
    }
}
