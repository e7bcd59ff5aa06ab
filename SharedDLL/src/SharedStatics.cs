namespace SharedDLL
{
    public static class SharedStatics
    {
        /// <summary>
        /// Action codes checked with CheckAccessUser and written to the log. The code names no
        /// number for these: each has its own (2088), used for no other right or event; the event
        /// seed rows carry the same ids.
        /// </summary>
        public enum ActionCommand
        {
            PrintReportDetailStorage = 2088
        }
    }
}
