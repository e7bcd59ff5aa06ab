/*
 * Plain data holder pairing a language id and name with a text value id and three translation
 * strings.
 */
namespace Design.Language.Classes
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
