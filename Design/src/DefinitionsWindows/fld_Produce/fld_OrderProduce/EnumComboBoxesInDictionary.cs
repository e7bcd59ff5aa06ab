namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Dictionary ids of csShowDictionary.dictionarystatic. The production order description is 4,
    /// the id the production order register opens its description dictionary with.
    /// </summary>
    public enum EnumComboBoxesInDictionary
    {
        DescriptionOrderProduce = 4
    }
}
