namespace Design
{
    /// <summary>
    /// Language index passed as the second argument of csLanguageManage.ConvertLanguage.
    /// No file gives the numeric value: the member is declared without a value.
    /// </summary>
    public enum TextLang
    {
        FatsiIndex
    }
}
