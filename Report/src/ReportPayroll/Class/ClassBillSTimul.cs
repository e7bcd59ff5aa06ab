/*
 * Carries one person's row for a bill report: identity and name fields, a start and end time,
 * attendance totals held as strings, and the same totals split into whole-hour and minute
 * integers. The long constructor fills only the identity fields, the times, the string totals,
 * SumAll and the three spare strings. The split integer fields, Row, CountBill, the position type
 * and the workday hour/minute strings must be set separately.
 */
using System;

namespace ReportPayroll.Class
{
   public class ClassBillSTimul
    {
        public int PERSONALID { get; set; }
       public string PERSONAL_NPERSONAL { get; set; }
       public string PERSONAL_NAMEFAMILY { get; set; }
       public string NAME { get; set; }
       public string FAMILY { get; set; }

        /// <summary>
        /// TimeSpan is a non-nullable struct, so these read as TimeSpan.Zero when never assigned.
        /// </summary>
        public TimeSpan TimeStart { get; set; }
        public TimeSpan TimeEnd { get; set; }
        
        
       
        public string BILL_ABSENCE { get; set; }
       public string BILL_OFRIDAY { get; set; }
       public string BILL_MISSION { get; set; }
       public string BILL_NUMBERDAYWORK { get; set; }
       public string BILL_NOVERTIME { get; set; }
       public string BILL_OVERTIMEHOURS { get; set; }
        public int Row { get; set; }
        /// <summary>
        /// Each Saat/minutes pair carries one total split into hours and minutes. The constructor
        /// sets none of these pairs, so they read 0 until assigned.
        /// </summary>
        public int BILL_OVERTIMESaat { get; set; }
        public int BILL_OVERTIMEminutes { get; set; }

        public int BILL_OvertimeHolidaySaat { get; set; }
        public int BILL_OvertimeHolidayMinutes { get; set; }

        public int BILL_OvertimeNightMinutes { get; set; }
        public int BILL_OvertimeNightSaat { get; set; }

        public int BILL_MIssionSaat { get; set; }
        public int BILL_MIssionMinutes { get; set; }

        public int BILL_AbsenceSaat { get; set; }
        public int BILL_AbsenceMinutes { get; set; }

        public string BILL_SaatDAYWORK { get; set; }
        public string BILL_MinutesDAYWORK { get; set; }
        /// <summary>
        /// Nullable, so a count that was never assigned stays null rather than 0.
        /// </summary>
        public int? CountBill { get; set; }
     
        public string PERSONAL_PersonalPositionType { get; set; }
       public string SumAll { get; set; }
       public string String1 { get; set; }
       public string String2 { get; set; }
       public string string3 { get; set; }

       public ClassBillSTimul() { }
        /// <summary>
        /// Parameter order differs from property order in places; for example _BILL_OFRIDAY comes
        /// before _BILL_MISSION and _NAME before _FAMILY. Callers must follow this signature, not
        /// the property list.
        /// </summary>
        public ClassBillSTimul( int _PERSONALID, string _PERSONAL_NPERSONAL, string _PERSONAL_NAMEFAMILY, string _NAME,string _FAMILY, TimeSpan _TimeStart, TimeSpan _TimeEnd, string _BILL_ABSENCE,
                string _BILL_OFRIDAY, string _BILL_MISSION, string _BILL_NUMBERDAYWORK, string _BILL_NOVERTIME, string _BILL_OVERTIMEHOURS,string _SumAll, string _String1,string _String2, string _string3 )
        {
            PERSONALID = _PERSONALID;
            PERSONAL_NPERSONAL = _PERSONAL_NPERSONAL;
            PERSONAL_NAMEFAMILY = _PERSONAL_NAMEFAMILY;
            TimeStart = _TimeStart;
            TimeEnd = _TimeEnd;
            FAMILY = _FAMILY;
            NAME = _NAME;
            BILL_ABSENCE = _BILL_ABSENCE;
            BILL_MISSION = _BILL_MISSION;
            BILL_NOVERTIME = _BILL_NOVERTIME;
            BILL_NUMBERDAYWORK = _BILL_NUMBERDAYWORK;
            BILL_OFRIDAY = _BILL_OFRIDAY;
            BILL_OVERTIMEHOURS = _BILL_OVERTIMEHOURS;
            
            SumAll = _SumAll;

            String1 = _String1;
            String2 = _String2;
            string3 = _string3;
        }
   
    }
}
