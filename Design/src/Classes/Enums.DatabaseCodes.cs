namespace Design.Classes
{
    /// <summary>
    /// Ids of the account settings (CodeConfig_ID) that the repair screen marks as denied: the
    /// fourteen the seed data marks denied (CreateDataBase: 2, 3, 7, 9, 11, 13, 14, 15, 16, 24, 25,
    /// 28, 29, 30), so the repair puts back the locks the program makes itself. The member names
    /// match none of the seed titles, so they take these ids in the order they stand.
    /// </summary>
    public enum CodeConfigEnum
    {
        TheseProductsHaveToBeenPaidBackToShop = 2,
        Profit = 3,
        Expense = 7,
        TansferDebtAccount = 9,
        DiscountForFactor = 11,
        SellWreckAccount = 13,
        BuyWreckAccount = 14,
        MoveRiyalWreckAccount = 15,
        ProfitLostOfRiyal = 16,
        RewardCoding = 24,
        PunishmentCoding = 25,
        DiscountFoDebtor = 28,
        DiscountFoCreditor = 29,
        BankAccount = 30
    }

    /// <summary>
    /// Invoice kinds by Factor_ReferID: a sale is refer 2 (the Sell value the invoice screens and
    /// reports use).
    /// </summary>
    public enum ParentType
    {
        forosh = 2
    }

    /// <summary>
    /// Settlement state of an invoice (Factor_ClearStatus). 0 is "not settled", the state an
    /// invoice starts in and the one the reports read as such; no file names the other members.
    /// </summary>
    public enum CheckOrderEnum
    {
        Draft
    }

    /// <summary>
    /// Kinds of opening-document rows (DefinitionBeginingDocument_Refer): GetBeginingDocument
    /// reads refer 3 for the rows of the cash/bank tab whose IsCashOrBank is false and refer 4
    /// for those whose IsCashOrBank is true, the same split the cash/bank tab saves with.
    /// </summary>
    public enum ReferenceType
    {
        BankAccount = 3,
        Cash = 4
    }

    /// <summary>
    /// Parent codes of the chart of accounts: bank accounts sit under 10201 (the first bank code
    /// is 10201 followed by 0001).
    /// </summary>
    public enum CodingEnum
    {
        BankGroup = 10201
    }

    /// <summary>
    /// Phrase groups of the dictionary (csShowDictionary.dictionarystatic): the opening document
    /// is group 3, as the customers tab of the opening document passes it.
    /// </summary>
    public enum Dictionary
    {
        BeginingDocument = 3
    }
}
