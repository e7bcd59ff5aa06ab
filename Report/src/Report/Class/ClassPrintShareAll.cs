using System;


namespace Report.Class
{
    /// <summary>
    /// چاپ
    /// </summary>
    public class ClassPrintShareAll
    {
        /// <summary>
        /// تاریخ شروع
        /// </summary>
        public Nullable<DateTime> datest { set; get; }
        /// <summary>
        /// تاریخ پایان
        /// </summary>
        public Nullable<DateTime> dateEnd { set; get; }
        /// <summary>
        /// امروز
        /// </summary>
        public Nullable<DateTime> datenowp { set; get; }
        /// <summary>
        /// رشته اول
        /// </summary>
        public string string1 { set; get; }
        /// <summary>
        /// رشته دوم
        /// </summary>
        public string string2 { set; get; }
        /// <summary>
        /// رشته سوم
        /// </summary>
        public string string3 { set; get; }
        /// <summary>
        /// Parameterless constructor for callers that set properties directly.
        /// </summary>
        public ClassPrintShareAll()
        { 
        }
        /// <summary>
        /// Shared header values such as the period and print date, plus three free strings.
        /// </summary>
        public ClassPrintShareAll(Nullable<DateTime> _datest, Nullable<DateTime> _dateEnd, Nullable<DateTime> _datenowp, string _string1, string _string2, string _string3)
        {
            datest = _datest;
            dateEnd = _dateEnd;
            datenowp = _datenowp;
            string1 = _string1;
            string2 = _string2;
            string3 = _string3;
        }

    }
}
