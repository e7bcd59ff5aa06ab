/*
 * Flat view model for a leave request and its user; LeaveManagment's queries each fill only part
 * of it, for example LoadLeave leaves GroupName unset and GetGroupName sets nothing but GroupName.
 */
using System;

namespace Design.fld_Dashboard.fld_Leave
{
   public class LeaveModel
    {
        public string UserName { set; get; }
        public string UserFamily { set; get; }
        public string GroupName { set; get; }
        public DateTime CreateDate { set; get; }
        public int? DayCount { set; get; }
        public DateTime? EndDate { set; get; }
        public DateTime? StartDate { set; get; }
        public TimeSpan? StartHour { set; get; }
        public TimeSpan? EndHour { get; set; }
        public string Description { set; get; }
        public int? UserID { set; get; }
        public int TypeID { set; get; }
        public int? LeaveTypeID { get; set; }
    }
}
