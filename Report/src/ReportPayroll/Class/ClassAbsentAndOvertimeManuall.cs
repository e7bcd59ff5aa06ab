/*
 * Carries one record for a report row and has no behavior of its own. It holds a person's id and
 * name fields, a header and a type each with an id, times and dates, a SumAll text and three free
 * text slots. Values are set either one at a time through the properties or all at once through
 * the long constructor.
 */
using System;

namespace ReportPayroll.Class
{
    public class ClassAbsentAndOvertimeManuall
    {
        public int PERSONALID { get; set; }
        public string HeaderName { get; set; }
        public int Headerid { get; set; }
        public string PERSONAL_NPERSONAL { get; set; }
        public string PERSONAL_NAMEFAMILY { get; set; }
        public string PERSONAL_JOB { get; set; }
        public string PERSONAL_GROUPNAME { get; set; }
        public string TypeOfNameAbsenrOrOvertime { get; set; }
        public int TypeOfNameid { get; set; }
        /// <summary>
        /// Times are kept as TimeSpan values apart from the DateTime dates below, and nothing in
        /// this class checks that TimeEnd follows TimeStart or that EndDate follows StartDate.
        /// </summary>
        public TimeSpan TimeStart { get; set; }
        public TimeSpan TimeEnd { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime ReportDate { get; set; }
        public string SumAll { get; set; }
        public string String1 { get; set; }
        public string String2 { get; set; }
        public string string3 { get; set; }
        /// <summary>
        /// OVERTIME_Description and OVERTIME_DATE are not parameters of the long constructor, so
        /// they stay null and DateTime.MinValue unless they are set through their setters.
        /// </summary>
        public string OVERTIME_Description { get; set; }
        public DateTime OVERTIME_DATE { get; set; }


        /// <summary>
        /// Leaves every string null, every int 0, the TimeSpans zero and the dates at
        /// DateTime.MinValue, for callers that fill properties one by one.
        /// </summary>
        public ClassAbsentAndOvertimeManuall() { }

        /// <summary>
        /// Copies each argument into the property of the same name, but the parameter order is not
        /// the property order. _HeaderName and _Headerid follow _PERSONAL_JOB, and
        /// _PERSONAL_GROUPNAME comes after _ReportDate, so positional callers must follow this
        /// list.
        /// </summary>
        public ClassAbsentAndOvertimeManuall(int _PERSONALID
                                            , string _PERSONAL_NPERSONAL
                                            , string _PERSONAL_NAMEFAMILY
                                            , string _PERSONAL_JOB
                                            , string _HeaderName
                                            , int _Headerid
                                            , string _TypeOfNameAbsenrOrOvertime
                                            , int _TypeOfNameid
                                            , TimeSpan _TimeStart
                                            , TimeSpan _TimeEnd
                                            , DateTime _StartDate
                                            , DateTime _EndDate
                                            , DateTime _ReportDate
                                            , string _PERSONAL_GROUPNAME
                                            , string _SumAll
                                            , string _String1
                                            , string _String2
                                            , string _string3
                                            )
        {
            PERSONALID=_PERSONALID;
            PERSONAL_NPERSONAL = _PERSONAL_NPERSONAL;
            PERSONAL_NAMEFAMILY = _PERSONAL_NAMEFAMILY;
            PERSONAL_JOB = _PERSONAL_JOB;
            PERSONAL_GROUPNAME= _PERSONAL_GROUPNAME;
            HeaderName = _HeaderName;
            Headerid = _Headerid;
            TypeOfNameAbsenrOrOvertime = _TypeOfNameAbsenrOrOvertime;
            TypeOfNameid = _TypeOfNameid;
            TimeStart = _TimeStart;
            TimeEnd = _TimeEnd;
            StartDate = _StartDate;
            EndDate = _EndDate;
            ReportDate = _ReportDate;
            SumAll = _SumAll;
            String1 = _String1;
            String2 = _String2;
            string3 = _string3;
        }
    }
}
