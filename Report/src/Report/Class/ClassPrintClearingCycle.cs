using System;

namespace Report.Class
{
    /// <summary>
    /// گزارش محاسبات پایان کار
    /// </summary>
    public class ClassPrintClearingCycle
    {
        /// <summary>
        /// کد فردی
        /// </summary>
        public int PERSONALID { set; get; }
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public string Npersonal { set; get; }
        /// <summary>
        /// نام خانوادگی
        /// </summary>
        public string NameFamily { set; get; }
        /// <summary>
        /// تاریخ ورود
        /// </summary>
        public Nullable<DateTime> dateEnter { set; get; }
        /// <summary>
        /// تاریخ پایان کار
        /// </summary>
        public Nullable<DateTime> dateExit { set; get; }
        /// <summary>
        /// توضیحات
        /// </summary>
        public string dscript { set; get; }
        /// <summary>
        /// Text form of a count; the numeric form sits in countent and the two are not kept in
        /// sync.
        /// </summary>
        public string countentst { set; get; }
        /// <summary>
        /// مبلغ حقوق مرخصی
        /// </summary>
        public Nullable<double> AllAmount { set; get; }
        /// <summary>
        /// روزمزد
        /// </summary>
        public Nullable<double> Daylyfee { set; get; }
        /// <summary>
        /// Numeric form of the count; the text form in countentst is set separately.
        /// </summary>
        public Nullable<double> countent { set; get; }
        /// <summary>
        /// حقوق مرخصی
        /// </summary>
        public string AllLeav { set; get; }
        /// <summary>
        /// مرخصی های استفاده شده
        /// </summary>
        public string AllLeavUse { set; get; }
        /// <summary>
        /// سبب
        /// </summary>
        public string sharh { set; get; }
        /// <summary>
        /// سازنده برای پایان کار
        /// </summary>
        public ClassPrintClearingCycle(int _PERSONALID, string _Npersonal, string _NameFamily, Nullable<DateTime> _dateEnter, Nullable<DateTime> _dateExit, string _dscript, string _countentst, Nullable<double> _AllAmount, Nullable<double> _Daylyfee, Nullable<double> _countent, string _AllLeav, string _AllLeavUse, string _sharh)
        {
            // All values are stored as passed in; totals such as AllAmount are not derived from
            // Daylyfee here.
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            NameFamily = _NameFamily;
            dateEnter = _dateEnter;
            dateExit = _dateExit;
            dscript = _dscript;
            countentst = _countentst;
            AllAmount = _AllAmount;
            Daylyfee = _Daylyfee;
            countent = _countent;
            AllLeav = _AllLeav;
            AllLeavUse = _AllLeavUse;
            sharh = _sharh;
        }
        /// <summary>
        /// Parameterless constructor for callers that set properties directly.
        /// </summary>
        public ClassPrintClearingCycle()
        {
           
        }
    }
}
