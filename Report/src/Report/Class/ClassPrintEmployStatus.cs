using System;


namespace Report.Class
{
    /// <summary>
    /// کلاس گزارش وضعیت استخدامی
    /// </summary>
    public class ClassPrintEmployStatus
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
        /// تاریخ
        /// </summary>
        public Nullable<DateTime> dates { set; get; }
        /// <summary>
        /// Kind of employment status shown on the row, stored as free text.
        /// </summary>
        public string TypeStatus { set; get; }
        /// <summary>
        /// توضیحات
        /// </summary>
        public string dscript { set; get; }
        /// <summary>
        /// Parameterless constructor for callers that set properties directly.
        /// </summary>
        public ClassPrintEmployStatus()
        { 
        }
        #region سازنده
        /// <summary>
        /// گزارش وضعیت استخدامی
        /// </summary>
        /// <param name="_PERSONALID">PERSONALID</param>
        /// <param name="_Npersonal">Npersonal</param>
        /// <param name="_NameFamily">NameFamily</param>
        /// <param name="_dates">dates</param>
        /// <param name="_TypeStatus">TypeStatus</param>
        /// <param name="_dscript">dscript</param>
        public ClassPrintEmployStatus(int _PERSONALID, string _Npersonal, string _NameFamily, Nullable<DateTime> _dates, string _TypeStatus, string _dscript)
        {
            // Copies each argument into its property unchanged.
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            NameFamily = _NameFamily;
            dates = _dates;
            TypeStatus = _TypeStatus;
            dscript = _dscript;
        }
        #endregion
    }
}
