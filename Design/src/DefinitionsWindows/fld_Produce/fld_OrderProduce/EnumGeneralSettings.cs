namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// General setting ids (RepositoryService.GetSettingsGeneral). 445 opens the customer search
    /// window instead of the combo (the id the payment screens read for the same choice); 1536
    /// requires every product in the customer's price list (the id the production order register
    /// reads for the same check).
    /// </summary>
    public enum EnumGeneralSettings
    {
        OpenCustomerWindowForSellBuy = 445,
        AllowCustomerPrice = 1536
    }
}
