namespace SharedDLL.TranslateLanguage.Classes
{
    /// <summary>
    /// The program-wide language manager; the login window sets it once the language is known.
    /// A static field with no initializer, so it stays null until assigned.
    /// </summary>
    public class csTranseStatic
    {
        public static csLanguageManage Langu;
    }
}
