/*
 * Carries a language's id and name alongside one text value's id and its Persian, English and new
 * translations, with no behaviour of its own.
 */
namespace TranslateLanguage.Classes
{
    public class csManageLan
    {
        public int LanguageId { get; set; }
        public string LanguageName { get; set; }
        public int TextValueId { get; set; }
        public string TranslatePersian { get; set; }
        public string TranslateEnglish { get; set; }
        public string TranslateNew { get; set; }
    }
}
