namespace Design.DefinitionsWindows
{
    /// <summary>
    /// Refer codes the bank-operation and receive screens compare stored ReferIDs with. The
    /// values come from the code itself: the operation combo of ucOperationBank.xaml (15 deposit,
    /// 19 withdrawal, 16 cheque collection, 17 cheque payment, 11 draft, 12 cost, 13
    /// miscellaneous, 18 transfer), the rows winTransfer writes (20 transfer without a cheque,
    /// 21 transfer by cheque), the transfer detail codes of ClassForReferChange (28 transfer in,
    /// 29 transfer out), the own-cheque state the cheque transfer save writes and passes (22, as
    /// Referal.CheckRecourds and SavePayment) and the receive lines of GetTableFromDataBase (5 cash to bank,
    /// 6 cash, 7 discount, 11 bank operation, 20 cheques, 26 customer's returned cheques,
    /// 27 own returned cheques). Codes of different screens share numbers.
    /// </summary>
    public enum ReferDocument
    {
        PayMentBank = 5,
        GetCach = 6,
        PayMentDiscount = 7,
        Remit = 11,
        PayMentOperation = 11,
        CostPays = 12,
        Miscellaneals = 13,
        Cash = 15,
        ChackPass = 16,
        ChackPardakht = 17,
        Transfer = 18,
        CashCancel = 19,
        Payment_Cash = 20,
        PayMentCheck = 20,
        CheckCancel = 21,
        ReceiveChequesTemp = 22,
        GetChequeOutside = 26,
        GetChequeOwnerBack = 27,
        Temp_Bank = 28,
        Temp_Cash = 29
    }
}
