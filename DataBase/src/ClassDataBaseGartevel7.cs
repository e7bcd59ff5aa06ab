namespace DataBase
{
    /// <summary>
    /// The older name of ClassDataBaseAsan7. It adds no state of its own: every static member is
    /// the one of ClassDataBaseAsan7, reached through this name, so both names share one session.
    /// </summary>
    public class ClassDataBaseGartevel7 : ClassDataBaseAsan7
    {
        /// <summary>
        /// The older name of asan_dbAsan7: the same shared context.
        /// </summary>
        public static Asan_dbAsan7 gartevel_dbGartevel7
        {
            get { return asan_dbAsan7; }
            set { asan_dbAsan7 = value; }
        }
    }
}
