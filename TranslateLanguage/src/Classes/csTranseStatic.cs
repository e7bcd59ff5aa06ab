/*
 * Exposes one static csLanguageManage field shared across the whole program; it stays null until
 * something assigns it.
 */
using SharedDLL.Classes.Language;

namespace TranslateLanguage.Classes
{
    public class csTranseStatic
    {
        public static csLanguageManage Langu;
    }
}
