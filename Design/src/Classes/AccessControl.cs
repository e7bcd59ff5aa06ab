namespace Design
{
    /// <summary>
    /// Event ids (form numbers) checked with ClassSettings.CheckAccessUser and written with SaveLog.
    /// </summary>
    public static class AccessControl
    {
        /// <summary>
        /// User groups. The user group editor's edit button checks the literal 318, the same number
        /// the customer group editor uses for edit; that editor deletes under 319.
        /// </summary>
        public enum Users
        {
            Group_User_Edit = 318,
            Group_User_Delete = 319
        }
    }
}
