namespace Design
{
    /// <summary>
    /// Document/form ids used as access and log event ids (ClassSettings.CheckAccessUser, SaveLog).
    /// </summary>
    public static class DocType
    {
        /// <summary>
        /// No file writes these ids down. The account status window's add id is taken from its
        /// neighbours: the edit/delete control of an account status uses 386/387, and the definition
        /// screens number add, edit, delete in a row (postal region 389, 390, 391).
        /// </summary>
        public enum Doc_Vam
        {
            فرم_تعریف_وضعیت_حساب = 385
        }
    }
}
