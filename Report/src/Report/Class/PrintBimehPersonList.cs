using System;

namespace Report.Class
{
    /// <summary>
    /// کلاس مخصوص پرسنل بیمه برای گزارشات
    /// </summary>
    public class PrintBimehPersonList
    {
        #region Properties
        /// <summary>
        /// The nullable dates and amounts can stay null when the source has no value, so report
        /// fields must allow empty values.
        /// </summary>
        public int PERSONALID { set; get; }
        public string Npersonal { set; get; }
        public string NameFamily { set; get; }
        public string BimehCode { set; get; }
        public string Job { set; get; }
        public string NationalCode { set; get; }
        public string IDNum { set; get; }
        public string FatherName { set; get; }
        public DateTime? Birthdate { set; get; }
        public DateTime? WorkingBiginDate { set; get; }
        public DateTime? EndWorkingBiginDate { set; get; }
        public int dayWorkingCount { set; get; }
        public double? DaylyFee { set; get; }
        public double? MonthlyFee { set; get; }
        public double? MonthlyMazaya { set; get; }
        public double? MonthlyFeeMazaya { set; get; }
        public double? GHayreMashmol { set; get; }
        public double? HagheBime { set; get; }
        public string Description { set; get; }
        /// <summary>
        /// تاریخ استخدام
        /// </summary>
        public DateTime? EmpolymentDate { set; get; }
       #endregion
        #region Methods

        /// <summary>
        /// Parameterless so rows can be built by property.
        /// </summary>
        public PrintBimehPersonList()
        {

        }
        #region ConsruireObject
        /// <summary>
        /// کانستراکتور برای
        /// </summary>
        /// <param name="_PERSONALID">کد یکتا پرسنل</param>
        /// <param name="_Npersonal">کد پرسنلی</param>
        /// <param name="_NameFamily">نام و نام خانوادگی</param>
        /// <param name="_BimehCode">کد بیمه</param>
        /// <param name="_Job">شغل</param>
        /// <param name="_NationalCode">کد ملی</param>
        /// <param name="_IDNum">شماره شناسنامه</param>
        /// <param name="_FatherName">نام پدر</param>
        /// <param name="_Birthdate">تاریخ تولد</param>
        /// <param name="_WorkingBiginDate">تاریخ تغیر شرایط کار /تاریخ شروع یا توقف حقوق و دستمزد</param>
        /// <param name="_EndWorkingBiginDate">تاریخ پایان کار</param>
        /// <param name="_dayWorkingCount">تعداد روز کار</param>
        /// <param name="_DaylyFee">حق روزانه</param>
        /// <param name="_MonthlyFee">حق ماهانه</param>
        /// <param name="_MonthlyMazaya">مزایای ماهانه مشمول بیمه</param>
        /// <param name="_MonthlyFeeMazaya">حق ماهیانه و مزایای مشمول بیمه</param>
        /// <param name="_GHayreMashmol">مزایای غیر مشمول بیمه</param>
        /// <param name="_HagheBime">حق بیمه</param>
        /// <param name="_Description">توضیحات</param>
        public PrintBimehPersonList(int _PERSONALID, string _Npersonal, string _NameFamily, string _BimehCode, string _Job, string _NationalCode, string _IDNum, string _FatherName, DateTime? _Birthdate, DateTime? _WorkingBiginDate, DateTime? _EndWorkingBiginDate, int _dayWorkingCount, double? _DaylyFee, double? _MonthlyFee, double? _MonthlyMazaya, double? _MonthlyFeeMazaya, double? _GHayreMashmol, double? _HagheBime,string _Description)
        {
            // Values are stored as given, and nothing checks that the monthly totals agree with
            // the daily fee or the day count.
            this.PERSONALID = _PERSONALID;
            this.Npersonal = _Npersonal;
            this.NameFamily = _NameFamily;
            this.BimehCode = _BimehCode;
            this.Job = _Job;
            this.NationalCode = _NationalCode;
            this.IDNum = _IDNum;
            this.FatherName = _FatherName;
            this.Birthdate = _Birthdate;
            this.WorkingBiginDate = _WorkingBiginDate;
            this.EndWorkingBiginDate = _EndWorkingBiginDate;
            this.dayWorkingCount = _dayWorkingCount;
            this.DaylyFee = _DaylyFee;
            this.MonthlyFee = _MonthlyFee;
            this.MonthlyMazaya = _MonthlyMazaya;
            this.MonthlyFeeMazaya = _MonthlyFeeMazaya;
            this.GHayreMashmol = _GHayreMashmol;
            this.HagheBime = _HagheBime;
            this.Description = _Description;
        }
        #endregion
        #region Methods
        #endregion
        #endregion
    }
}
