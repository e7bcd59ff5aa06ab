using System;


namespace Report.Class
{
    /// <summary>
    /// گزارش لیست حسابداری
    /// </summary>
    public class ClassPrintClearingList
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
        /// نام
        /// </summary>
        public string Namep { set; get; }
        /// <summary>
        /// نام خانوادگی
        /// </summary>
        public string Familyp { set; get; }
        /// <summary>
        /// شغل
        /// </summary>
        public string Jobp { set; get; }
        /// <summary>
        /// نام گروه
        /// </summary>
        public string Groupp { set; get; }
        /// <summary>
        /// مبلغ مرخصی
        /// </summary>
        public Nullable<double> LeaveAmount { set; get; }
        /// <summary>
        /// سنوات
        /// </summary>
        public Nullable<double> SanavatAmount { set; get; }
        /// <summary>
        /// عیدی
        /// </summary>
        public Nullable<double> EydiAmount { set; get; }
        /// <summary>
        /// مجموع مبالغ
        /// </summary>
        public Nullable<double> SumAllPay { set; get; }
        /// <summary>
        /// تاریخ شروع
        /// </summary>
        public DateTime startdate { set; get; }
        /// <summary>
        /// End of the period that startdate opens; the order of the two is not checked.
        /// </summary>
        public DateTime enddate { set; get; }
        public string StatusEmp { set; get; }
        public string Defination { set; get; }
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public ClassPrintClearingList(int _PERSONALID, string _Npersonal, string _Namep, string _Familyp, string _Jobp, string _Groupp, Nullable<double> _LeaveAmount, Nullable<double> _SanavatAmount, Nullable<double> _EydiAmount, Nullable<double> _SumAllPay, DateTime _startdate, DateTime _enddate, string _StatusEmp, string _Defination)
        {
            // Stored as passed in; SumAllPay is not derived from the leave, sanavat and eydi
            // amounts.
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            Namep = _Namep;
            Familyp = _Familyp;
            Jobp = _Jobp;
            Groupp = _Groupp;
            LeaveAmount = _LeaveAmount;
            SanavatAmount = _SanavatAmount;
            EydiAmount = _EydiAmount;
            SumAllPay = _SumAllPay;
            startdate = _startdate;
            enddate = _enddate;
            StatusEmp = _StatusEmp;
            Defination = _Defination;
        }
        /// <summary>
        /// Parameterless constructor for callers that set properties directly.
        /// </summary>
        public ClassPrintClearingList() {
        }
    }
}
