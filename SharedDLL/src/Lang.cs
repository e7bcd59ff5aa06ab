using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL
{
    /// <summary>
    /// Translation for code that holds no language manager of its own: uses the program-wide
    /// manager the login window set (csTranseStatic.Langu), or one of its own before that.
    /// </summary>
    public static class Lang
    {
        private static csLanguageManage own;

        /// <summary>
        /// Text for TagKey in the current language; Text when there is no translation.
        /// </summary>
        public static string ChangLanguage(string TagKey, string Text)
        {
            csLanguageManage manager = csTranseStatic.Langu;
            if (manager == null)
            {
                if (own == null)
                    own = new csLanguageManage();
                manager = own;
            }
            return manager.ChangLanguage(TagKey, Text);
        }
    }
}
