namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// States of a received cheque, compared with the Check_ReferID that sp_CustomerCheckStatus
    /// returns. Values from the cheque refer ids the code uses: 20 received (enumReferID
    /// چک_دریافتی_جدید_), 21 paid (comment "21: پرداخت شده"), 23 transferred (چک_واگذار_شده),
    /// 26 returned (چک_مرجوعی); 25 is the one left of the received-cheque refers
    /// (20, 21, 23, 25, 26 in ucEditCheque) and is taken for a cheque put into the account.
    /// </summary>
    public enum DocumentBad
    {
        CheckReceive = 20,
        Succeed = 21,
        Transferred = 23,
        CashInAccount = 25,
        NotSucceed = 26
    }
}
