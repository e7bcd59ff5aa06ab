namespace SharedDLL.fld_ControlClass.fld_Tempdictionary
{
    /// <summary>
    /// The dictionary (saved description texts) type a form shows in the page-up text picker
    /// (csShowDictionary.dictionarystatic). The accounting document description column uses 3, as
    /// the document edit screen passes for the same column.
    /// </summary>
    public enum Form
    {
        BuyBetweenBranch = 3
    }
}
