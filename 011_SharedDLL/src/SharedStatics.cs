namespace SharedDLL
{
    public static class SharedStatics
    {
        /// <summary>
        /// Action codes checked with CheckAccessUser and written to the log. No value is written
        /// down anywhere: members in order of first use, C# default numbering.
        /// </summary>
        public enum ActionCommand
        {
            PrintReportDetailStorage
        }
    }
}
