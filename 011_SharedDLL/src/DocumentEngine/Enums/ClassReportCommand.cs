namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Events written to the event log.
    /// </summary>
    public class ClassReportCommand
    {
        /// <summary>
        /// Event ids of the guarantee operations (EventLog_EventID). No value is written down anywhere
        /// for them; they are declared in order of first use and take the C# default numbering.
        /// </summary>
        public enum eventop
        {
            AddGuaranty,
            DeleteGuaranty,
            EditGuaranty,
            AddEstelamGuaranty
        }
    }
}
