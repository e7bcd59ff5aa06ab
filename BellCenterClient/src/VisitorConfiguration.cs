/*
 * Plain settable holder for server and queue addresses, IPs and visitor identity (ID, coding,
 * password, name, percent), with no behaviour or validation of its own.
 */
namespace BellCenterClient
{
    public class VisitorConfiguration
    {
        public string ServerAddress { get; set; }
        public string QueueAddress { get; set; }
        public string ServerIP { get; set; }
        public string QueueIP { get; set; }
        public string ClientIP { get; set; }
        public string VisitorPassword { get; set; }
        public int VisitorID { get; set; }
        public int VisitorPercent { get; set; }
        public long VisitorCoding { get; set; }
        public string VisitorName { get; set; }
    }
}
