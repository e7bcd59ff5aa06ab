namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Events written to the event log.
    /// </summary>
    public class ClassReportCommand
    {
        /// <summary>
        /// Event ids of the guarantee operations (EventLog_EventID). The code names no number for
        /// these: each has its own (2003-2006), used for no other right or event; the event seed
        /// rows carry the same ids.
        /// </summary>
        public enum eventop
        {
            AddGuaranty = 2003,
            DeleteGuaranty = 2004,
            EditGuaranty = 2005,
            AddEstelamGuaranty = 2006
        }
    }
}
