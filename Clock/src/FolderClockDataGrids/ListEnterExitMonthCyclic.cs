/*
 * Holds one row of enter and exit data for a person as a plain set of settable properties, with no
 * logic of its own. It can be built empty and filled in property by property, or filled in one
 * call through the long constructor.
 */
using System;
using System.Windows;

namespace Clock.FolderClockDataGrids
{
    public class ListEnterExitMonthCyclic
    {

        public int personalId { get; set; }
        public int RowM { get; set; }
        public DateTime DateTimeM { get; set; }
        public int TypeIO { get; set; }

        public int TypeSubIO { get; set; }

        public int ID { get; set; }
        /// <summary>
        /// The time and date properties are nullable, so a row can leave any of them unset.
        /// </summary>
        public TimeSpan? EnterTimeM1 { get; set; }
        public TimeSpan? ExitTimeM1 { get; set; }
        public string Sharh { get; set; }
        /// <summary>
        /// Inside this class, the simple name DayOfWeek resolves to this string property, not to
        /// the System.DayOfWeek enum.
        /// </summary>
        public string DayOfWeek { get; set; }
         public int? CountEnterExit { get; set; }
        public DateTime? DateTimeIn { get; set; }
        public DateTime? DateTimout { get; set; }
        public DateTime? DateTimeShiftIn { get; set; }
        public DateTime? DateTimShiftout { get; set; }
        /// <summary>
        /// Neither constructor sets PersonalName, so it stays null until assigned separately.
        /// </summary>
        public string PersonalName { get; set; }

        /// <summary>
        /// Leaves every property at its default: zero, null, or DateTime.MinValue.
        /// </summary>
        public ListEnterExitMonthCyclic()
        {
        }

        /// <summary>
        /// Copies each argument into the property with the matching name, one to one.
        /// </summary>
        public ListEnterExitMonthCyclic(int _personalId, int _RowM,
            DateTime _DateTimeM, int _TypeIO, int _TypeSubIO, int _ID,
            TimeSpan? _EnterTimeM1,   TimeSpan? _ExitTimeM1, string _Sharh,
           string _DayOfWeek, int? _CountEnterExit, DateTime? _DateTimeIn, DateTime? _DateTimout,
            DateTime? _DateTimeShiftIn, DateTime? _DateTimShiftout)
        {

            personalId = _personalId;
            RowM = _RowM;
            DateTimeM = _DateTimeM;
            TypeIO = _TypeIO;
            TypeSubIO = _TypeSubIO;
            ID = _ID;
            EnterTimeM1 = _EnterTimeM1;
            ExitTimeM1 = _ExitTimeM1;
            Sharh = _Sharh;
            DayOfWeek = _DayOfWeek;
            CountEnterExit = _CountEnterExit;
            DateTimeIn = _DateTimeIn;
            DateTimout = _DateTimout;
            DateTimeShiftIn = _DateTimeShiftIn;
            DateTimShiftout = _DateTimShiftout;
  
        }



    }

}
