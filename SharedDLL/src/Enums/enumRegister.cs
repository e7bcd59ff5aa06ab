namespace SharedDLL
{
    /// <summary>
    /// Kind of a bank operation line (BankOperationDetail_ReferID), as the bank operation report
    /// filters, signs and names it. The stored codes seen elsewhere (5, 8, 11, 13, 14, 15, 24, 25)
    /// are nowhere tied to these names, so no value is written down for any member: they are
    /// declared in order of first use and take the C# default numbering.
    /// </summary>
    public enum enumRegister
    {
        CashReceiptBuy,
        Bardasht,
        InstallmentCollection,
        CheckCollecting,
        BankDraft,
        BankFees,
        BankMiscellaneous,
        BankTransfer,
        BankPayment,
        BankMiscellaneous_2,
        BankTransfer_In,
        Manual,
        BuyCheckTasviyeh,
        BankCollectionTasviye,
        BuyTasviye,
        CheckDocumentCollectTasviye,
        DraftInstallment,
        HavaleAghsat,
        CheckPass
    }
}
