using System;

namespace DataBase
{
    /// <summary>
    /// One row of the user action log list (LoadEventActionUser / LoadEventActionNoUser): the
    /// EventLog columns with the built description, the split date and time, and the user name.
    /// </summary>
    public class csEventLog
    {
        public int row { get; set; }
        public string Desc { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public int? Number { get; set; }
        public int? Number2 { get; set; }
        public decimal? FishID { get; set; }
        public int? EventID { get; set; }
        public DateTime? startDate { get; set; }
        public DateTime? endDate { get; set; }
        public string userName { get; set; }
        public string LongDescription { get; set; }
    }
}
