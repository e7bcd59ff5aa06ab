namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Log codes and report modes of the accounting document screen. The print of an accounting
    /// document is checked and logged under 23 and the edit screen's "all operations" of a coding
    /// opens the customer card index with 4, as ucEditAccountingDocument does; the main window logs
    /// the opening of this registration screen under 21.
    /// </summary>
    public enum DocumentType
    {
        ViewAccountingCodingOrder = 4,
        CodingRegistrationAccountingOrder = 21,
        ViewAccountingOrder = 23
    }

    /// <summary>
    /// Access codes of the accounting document screen (the same numbers as its log codes, as the
    /// edit screen checks and logs its print under 23).
    /// </summary>
    public enum EnumAccessUser
    {
        CodingRegistrationAccountingOrder = 21,
        ViewAccountingOrder = 23
    }

    /// <summary>
    /// Option codes the accounting document screen reads: 409 back-dated entry, 1431 project
    /// choice, 1504 nature check of debit and credit codings and 1532 no new screen after saving,
    /// the codes the edit screen reads for the same checks. AccessFactorForTodaysOrder and
    /// CheckDateRegistrationOperation have no code written anywhere: declared first, in order of
    /// first use, with the C# default numbering.
    /// </summary>
    public enum ShareOptions
    {
        AccessFactorForTodaysOrder,
        CheckDateRegistrationOperation,
        CheckAccessFactorBeforDate = 409,
        ProjectDelineation = 1431,
        CheckMahiatDiffrence = 1504,
        NotStatusCreateNewForm = 1532
    }

    /// <summary>
    /// General-setting code of the suggested zeroing amount. No value is written anywhere (the
    /// seed list holds no such setting): C# default.
    /// </summary>
    public enum EnumGeneralSetting
    {
        SuggestZeroAccount
    }

    /// <summary>
    /// Option codes the bank operation screen reads: the project choice is option 1431, as for
    /// the other operation screens.
    /// </summary>
    public class UserOptions
    {
        public enum Checks
        {
            DezsignCheckProject = 1431
        }
    }
}
