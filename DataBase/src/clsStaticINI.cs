namespace DataBase
{
    /// <summary>
    /// Settings read at start-up and kept for the whole process. staticConnectionStr is the
    /// connection string of the accounting database, the one the login stored in
    /// ClassDataBaseAsan7.ConnectionString.
    /// </summary>
    public static class clsStaticINI
    {
        public static string staticConnectionStr
        {
            get { return ClassDataBaseAsan7.ConnectionString; }
        }
    }
}
