namespace SharedDLL.fld_ControlClass.fld_Reference
{
    /// <summary>
    /// Kind of a bank/cash operation: the refer code stored on its document
    /// (AccountingDocument_ReferID), which the bank operation edit screen switches on. The form
    /// codes give receive (3), pay (4), Cost (12) and the two miscellaneous kinds (13 debtor, 14
    /// creditor); InsertEditBankOperation stores 15 for cash into the bank (the screen's cash case),
    /// 19 bank to cash, 11 a draft, 18 a transfer, 30 a transfer by cheque, 24 a cheque passed to
    /// the cash desk and 25 a collected cheque; 8 is named "پرداخت از بانک" (a paid draft). The
    /// opening-period cheque kinds and the amount-and-fee kind have no number in the code: each has
    /// its own (70-75), used for no other document refer (31-36 are invoice returns, the
    /// pre-invoice and store slips).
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
        firstPeriodToAccount_Chequentity = 70,
        firstPeriodToAccount_ReceivedCheck = 71,
        AmountAndFee = 72,
        firstPeriodOfPersonelCheck_Receive = 73,
        firstPeriodOfPersonelCheck_Pay = 74,
        firstPeriodToAccount_PayedCheque = 75
    }
}
