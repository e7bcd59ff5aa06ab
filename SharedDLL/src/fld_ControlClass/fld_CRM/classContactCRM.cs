/*
 * Holds one contact record as plain properties with no logic. Every property is a string or a
 * nullable value type, so any field a query or caller leaves unset reads as null rather than 0 or
 * a default date; DateReg, DateCall and LastDateReminder are DateTime? and CallDuration is
 * TimeSpan?.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_CRM
{
   public class classContactCRM
    {
        public int? ID { get; set; }
        public int? CustomerID { get; set; }
        public string CustomerNameFamily { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public string Username { get; set; }
        public int? USID { get; set; }
        public DateTime? DateReg { get; set; }
        public DateTime? DateCall { get; set; }
        public TimeSpan? CallDuration { get; set; }
        public string CallTellNumber { get; set; }
        public int? Row { get; set; }
        public string UserNameFamily { get; set; }
        public DateTime? LastDateReminder { get; set; }
        public int? LastReminderID { get; set; }
    }
}
