namespace Design.Classes
{
    /// <summary>
    /// Ids of the account settings (CodeConfig_ID) that the repair screen marks as denied.
    /// No file and no seed row gives their ids (the seed data in CreateDataBase names none of
    /// them), so the members stand in the order of first use without explicit values.
    /// </summary>
    public enum CodeConfigEnum
    {
        TheseProductsHaveToBeenPaidBackToShop,
        Profit,
        Expense,
        TansferDebtAccount,
        DiscountForFactor,
        SellWreckAccount,
        BuyWreckAccount,
        MoveRiyalWreckAccount,
        ProfitLostOfRiyal,
        RewardCoding,
        PunishmentCoding,
        DiscountFoDebtor,
        DiscountFoCreditor,
        BankAccount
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
