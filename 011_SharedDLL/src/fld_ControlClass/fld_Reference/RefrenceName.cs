namespace SharedDLL.fld_ControlClass.fld_Reference
{
    /// <summary>
    /// Kind of a bank/cash operation (its refer code). The form codes of TypeOfForm give the
    /// values of receive (3), pay (4), payFromBank (8), Cost (12) and the two miscellaneous
    /// kinds (13 debtor, 14 creditor). For the other members no value is written down anywhere;
    /// they are declared in order of first use after the known ones and take the C# default
    /// numbering from there.
    /// </summary>
    public enum RefrenceName
    {
        receive = 3,
        pay = 4,
        payFromBank = 8,
        Cost = 12,
        Miscellaneous = 13,
        Miscellaneous2 = 14,
        payedDraft,
        draft,
        PassCheck,
        PassSandogh,
        Transfer,
        firstPeriodToAccount_Chequentity,
        firstPeriodToAccount_ReceivedCheck,
        AmountAndFee,
        firstPeriodOfPersonelCheck_Receive,
        firstPeriodOfPersonelCheck_Pay,
        firstPeriodToAccount_PayedCheque,
        payToBank,
        Transfer_ByCheck
    }
}
