using System;

namespace Report.Class
{
    /// <summary>
    /// چاپ 
    /// </summary>
    public class ClassPrintExFilds

    {
        /// <summary>
        /// شناسه
        /// </summary>
        public int idd { set; get; }

        /// <summary>
        /// تاریخ شروع
        /// </summary>
        public Nullable<DateTime> dateStart { set; get; }
        /// <summary>
        /// تاریخ پایان
        /// </summary>
        public Nullable<DateTime> dateEnd { set; get; }

        /// <summary>
        /// تاریخ چاپ
        /// </summary>
        public Nullable<DateTime> dateprint { set; get; }

        /// <summary>
        /// مقدار عددی اول
        /// </summary>
        public Nullable<double> doub1 { set; get; }
        /// <summary>
        /// مقدار عددی دوم
        /// </summary>
        public Nullable<double> doub2 { set; get; }
        /// <summary>
        /// مقدار عددی سوم
        /// </summary>
        public Nullable<double> doub3 { set; get; }
        /// <summary>
        /// رشته اول
        /// </summary>
        public string st1 { set; get; }
        /// <summary>
        /// رشته دوم
        /// </summary>
        public string st2 { set; get; }
        /// <summary>
        /// رشته سوم
        /// </summary>
        public string st3 { set; get; }
        /// <summary>
        /// رشته چهارم
        /// </summary>
        public string st4 { set; get; }

        /// <summary>
        /// نوع شخص
        /// </summary>
        public string NoeShakhs { set; get; }




        /// <summary>
        /// The _dates and _datee parameters fill dateStart and dateEnd; NoeShakhs is not among the
        /// arguments and stays null.
        /// </summary>
        public ClassPrintExFilds(int _idd, Nullable<DateTime> _dates, Nullable<DateTime> _datee, Nullable<DateTime> _dateprint, Nullable<double> _doub1, Nullable<double> _doub2, Nullable<double> _doub3, string _st1, string _st2, string _st3, string _st4)
        {
            idd = _idd;
            dateStart = _dates;
            dateEnd = _datee;
            dateprint = _dateprint;
            doub1 = _doub1;
            doub2 = _doub2;
            doub3 = _doub3;
            st1 = _st1;
            st2 = _st2;
            st3 = _st3;
            st4 = _st4;
        }
        /// <summary>
        /// Parameterless constructor for callers that set properties directly.
        /// </summary>
        public ClassPrintExFilds()
        {
            
        }
    }
}
