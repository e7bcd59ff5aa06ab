using System;

namespace Report.Class
{
    /// <summary>
    /// گزارش ماموریت روزانه
    /// </summary>
    public class ClassMissionPrint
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
        /// نام فردی
        /// </summary>
        public string NameFamily { set; get; }
        /// <summary>
        /// ساعت ورود
        /// </summary>
        public Nullable<TimeSpan> enter { set; get; }
        /// <summary>
        /// ساعت خروج
        /// </summary>
        public Nullable<TimeSpan> exit { set; get; }
        /// <summary>
        /// تاریخ ورود
        /// </summary>
        public Nullable<DateTime> dateEnter { set; get; }
        /// <summary>
        /// تاریخ خروج
        /// </summary>
        public Nullable<DateTime> dateExit { set; get; }
        /// <summary>
        /// احکام کاری
        /// </summary>
        public string TypeMission { set; get; }
        /// <summary>
        /// توضیحات
        /// </summary>
        public string dscript { set; get; }
        /// <summary>
        /// تعداد ساعت ماموریت
        /// </summary>
        public Nullable<double> SumMissionHours { set; get; }
        /// <summary>
        /// تعداد ساعت ماموریت
        /// </summary>
        public Nullable<TimeSpan> SumMissionHoursSpan { set; get; }
        /// <summary>
        /// Parameterless constructor for callers that fill properties one by one.
        /// </summary>
        public ClassMissionPrint()
        { 
        }
        #region سازنده
        /// <summary>
        /// سازنده کلاس - ماموریت ها 
        /// </summary>
        /// <param name="_PERSONALID">کد فردی</param>
        /// <param name="_Npersonal">شماره پرسنلی</param>
        /// <param name="_NameFamily">نام خانوادگی</param>
        /// <param name="_enter">ساعت ورود</param>
        /// <param name="_exit">ساعت خروج</param>
        /// <param name="_dateEnter">تاریخ ورود</param>
        /// <param name="_dateExit">تاریخ خروج</param>
        /// <param name="_TypeMission">حکم کاری ماموریت</param>
        /// <param name="_dscript">توضیحات</param>
        /// <param name="_SumMissionHours">تعداد ساعت های ماموریت</param>
        /// <param name="_SumMissionHoursSpan">تعداد ساعت های ماموریت</param>
        public ClassMissionPrint(int _PERSONALID, string _Npersonal, string _NameFamily, Nullable<TimeSpan> _enter, Nullable<TimeSpan> _exit, Nullable<DateTime> _dateEnter, Nullable<DateTime> _dateExit, string _TypeMission, string _dscript, Nullable<double> _SumMissionHours, Nullable<TimeSpan> _SumMissionHoursSpan)
        {
            // Copies each argument into its property unchanged; no check that exit follows enter
            // or that the two hour totals agree.
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            NameFamily = _NameFamily;
            enter = _enter;
            exit = _exit;
            dateEnter = _dateEnter;
            dateExit = _dateExit;
            TypeMission = _TypeMission;
            dscript = _dscript;
            // Hours appear twice, once as a number and once as a time span; both are stored as
            // given and neither is derived from the other.
            SumMissionHours = _SumMissionHours;
            // Hours appear twice, once as a number and once as a time span; both are stored as
            // given and neither is derived from the other.
            SumMissionHoursSpan = _SumMissionHoursSpan;
        }
        #endregion

    }
}
