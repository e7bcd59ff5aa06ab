namespace Design.fld_Dashboard
{
    /// <summary>
    /// Access ids the messenger checks through ClassSettings.CheckAccessUser.
    /// </summary>
    public static class Costumsetting_CostumUser
    {
        /// <summary>
        /// Defining a new person: the id ucFastDefinePeople itself checks (290).
        /// </summary>
        public const int CensusSetting_NewPeopele = 290;
    }
}
