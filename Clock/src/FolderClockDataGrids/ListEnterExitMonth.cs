/*
 * Holds one row of data as plain settable properties (integers, a date, two strings, a nullable
 * count, and nullable time-of-day and date-time values), with no logic or checks of its own. It
 * can be built empty and filled through its setters, or filled in one call by the long
 * constructor, which copies each argument into the property of the matching name.
 */
using System; 
namespace Clock.FolderClockDataGrids
{ 
public class ListEnterExitMonth
    {
        public int personalId { get; set; }
        public int RowM { get; set; }
        public DateTime DateTimeM { get; set; }
        public int TypeIO { get; set; }
        public int TypeSubIO { get; set; }
        public string Sharh { get; set; }
        public string DayOfWeek { get; set; }
        public int ID { get; set; }
        public int? CountEnterExit { get; set; }
        public TimeSpan? ShiftEnterTimeM1 { get; set; }
        public TimeSpan? ShiftExitTimeM1 { get; set; }
        public TimeSpan? ShiftEnterTimeM2 { get; set; }
        public TimeSpan? ShiftExitTimeM2 { get; set; }
        public TimeSpan? EnterTimeM1 { get; set; }
        public TimeSpan? ExitTimeM1 { get; set; }
        public TimeSpan? EnterTimeM2 { get; set; }
        public TimeSpan? ExitTimeM2 { get; set; }
        public TimeSpan? NightTimeIn { get; set; }
        public TimeSpan? NightTimeOut { get; set; }
        public DateTime? DateTimeIn { get; set; }
        public DateTime? DateTimout { get; set; }
        public DateTime? DateTimeShiftIn { get; set; }
        public DateTime? DateTimShiftout { get; set; }
        /// <summary>
        /// Leaves the strings and every nullable property null, the integers at zero and DateTimeM
        /// at the default DateTime value.
        /// </summary>
        public ListEnterExitMonth()
        {
            
     }
    /// <summary>
    /// The parameter order differs from the property order: the four enter/exit times come before
    /// the four shift times. Because these eight are all TimeSpan?, passing them in the wrong order
    /// still compiles and silently stores the values in the wrong properties.
    /// </summary>
    public ListEnterExitMonth(int _personalId, int _RowM, DateTime _DateTimeM, int _TypeIO, int _TypeSubIO, int _ID, TimeSpan? _EnterTimeM1, TimeSpan? _ExitTimeM1, TimeSpan? _EnterTimeM2, TimeSpan? _ExitTimeM2, TimeSpan? _ShiftEnterTimeM1, TimeSpan? _ShiftExitTimeM1, TimeSpan? _ShiftEnterTimeM2, TimeSpan? _ShiftExitTimeM2, string _Sharh, string _DayOfWeek, int? _CountEnterExit, DateTime? DateTimeIn,DateTime? DateTimout, DateTime? DateTimeShiftIn, DateTime? DateTimShiftout)
        {
            personalId = _personalId;
            RowM = _RowM;
            DateTimeM = _DateTimeM;
            TypeIO = _TypeIO;
            TypeSubIO = _TypeSubIO;
            ID = _ID;
            EnterTimeM1 = _EnterTimeM1;
            ExitTimeM1 = _ExitTimeM1;
            EnterTimeM2 = _EnterTimeM2;
            ExitTimeM2 = _ExitTimeM2;
            Sharh = _Sharh;
            DayOfWeek = _DayOfWeek;
            ShiftEnterTimeM1 = _ShiftEnterTimeM1;
            ShiftExitTimeM1 = _ShiftExitTimeM1;
            ShiftEnterTimeM2 = _ShiftEnterTimeM2;
            ShiftExitTimeM2 = _ShiftExitTimeM2;
            CountEnterExit = _CountEnterExit;
            // These four parameters have the same names as their properties, so this. is required;
            // without it each line would assign the parameter to itself and leave the property
            // null.
            this.DateTimeIn = DateTimeIn;
            this.DateTimout = DateTimout;
            this.DateTimeShiftIn = DateTimeShiftIn;
            this.DateTimShiftout = DateTimShiftout;
        }
    }
}
