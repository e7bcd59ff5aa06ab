namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// User option ids. 491 refuses an order date later than today (the production order register
    /// checks 491 with the same message); 1532 keeps a new empty form from opening after a save
    /// and print (the id the register and the receipt screens read for it). No code, comment or
    /// seed data fixes TimeToForward, so it is declared first with the default value.
    /// </summary>
    public enum EnumUserOptionActives
    {
        TimeToForward,
        AllowDatesLargeFromToday = 491,
        SavePrintRepeatSearhTab = 1532
    }
}
