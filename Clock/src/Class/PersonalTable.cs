/*
 * Builds one attendance row for a person: identity fields, today's Persian date, today's scheduled
 * entry and exit from that person's shift plan, and lateness and overtime. It inherits GetTimeDate
 * to use clock and Week. Both full constructors load the whole shift table through
 * GetPersonalShift and keep the first plan whose PersonalID matches. When no plan matches, Week
 * yields zero times.
 */
using System;
using System.Linq;

namespace Clock.Class
{
    public class PersonalTable : GetTimeDate
    {
        #region Connect String DataBase
        public String ConnetcStringPersonalTable { get; set; }
        #endregion

        #region Parametrs
        public String NPERSSONAL { get; set; }
        public int PERSONALID { get; set; }
        public String NAME { get; set; }
        public String FAMILY { get; set; }
        public TimeSpan Exit { get; set; }
        public TimeSpan Enter { get; set; }
        public String Dateset { get; set; }
        public TimeSpan Late { get; set; }
        public TimeSpan OverTime { get; set; }
        public String ETIME { get; set; }
        public String EXTIME { get; set; }
        /// <summary>
        /// A default-constructed instance, used only as the object on which GetPersonalShift is
        /// called.
        /// </summary>
        PersonalShift personalShiftLists = new PersonalShift();
        #endregion

        #region constructor
        /// <summary>
        /// ایجاد سازنده 
        /// </summary>
        public PersonalTable() : base()
        {
        }

        /// <summary>
        /// سازنده مقدار دهی زمان بیرون و داخل شدن
        /// </summary>
        public PersonalTable(String nPERSSONAL, int pERSONALID, String nAME, String fAMILY, String Connectstr)
            : base()
        {
            personalShiftLists.ConnetcStringPersonalShift = Connectstr;
            PersonalShift personalShiftList = personalShiftLists
                .GetPersonalShift()
                .Where(p => p.PersonalID == pERSONALID).AsQueryable()
                .FirstOrDefault();
            if (personalShiftList != null)
                personalShiftList.ConnetcStringPersonalShift = Connectstr;

            NPERSSONAL = nPERSSONAL;
            PERSONALID = pERSONALID;
            NAME = nAME;
            FAMILY = fAMILY;
            Dateset = clock(true);
            // These are the scheduled times for today's weekday, and both are 00:00:00 when no
            // plan matches. Late and OverTime stay zero in this constructor.
            Enter = Week(true, personalShiftList, Connectstr);
            Exit = Week(false, personalShiftList, Connectstr);
            Late = new TimeSpan(0, 0, 0);
            OverTime = new TimeSpan(0, 0, 0);
        }

        /// <summary>
        /// سازنده مقدار دهی کامل همراه با اصافه نوبت و تاخیر
        /// </summary>
        public PersonalTable(String nPERSSONAL, int pERSONALID, String nAME, String fAMILY, String eTIME,
            String eXTIME, String Connectstr)
            : base()
        {
            NPERSSONAL = nPERSSONAL;
            PERSONALID = pERSONALID;
            NAME = nAME;
            FAMILY = fAMILY;
            Dateset = clock(true);
            PersonalShift PS = new PersonalShift();
            PS.ConnetcStringPersonalShift = Connectstr;
            personalShiftLists.ConnetcStringPersonalShift = Connectstr;
            PS = personalShiftLists.GetPersonalShift().Where(p => p.PersonalID == PERSONALID).AsQueryable().FirstOrDefault();
            Enter = Week(true, PS, Connectstr);
            Exit = Week(false, PS, Connectstr);
            // Only the time of day of the actual entry and exit strings is kept, stored as
            // TimeSpan text such as "08:15:00", which the next two steps parse back.
            ETIME = DateTime.Parse(eTIME).TimeOfDay.ToString();
            EXTIME = DateTime.Parse(eXTIME).TimeOfDay.ToString();
            // Actual minus scheduled: entering at 08:15 against 08:00 gives a Late of 00:15, and
            // leaving at 17:30 against 17:00 gives an OverTime of 00:30. An early entry or an
            // early exit gives a negative TimeSpan. When no plan matches, Late equals the full
            // entry time.
            Late = DateTime.Parse(ETIME).TimeOfDay - Enter;
            OverTime = DateTime.Parse(EXTIME).TimeOfDay - Exit;
        }
        #endregion
    }
}
