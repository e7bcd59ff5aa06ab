/*
 * Holds one loan or advance row for a person: amount, received amount, date, remaining amount,
 * description, name and personnel number. Remain is stored as given rather than derived from
 * ADVANCED_AMONT and ADVANCED_RECIVEAMOUNT, so the caller must keep the three consistent.
 */
using System;

namespace Report.Class
{
    /// <summary>
    /// وام و مساعده
    /// </summary>
    public class ClassPayAdvanced
    {
        /// <summary>
        /// کد فردی
        /// </summary>
        public int PERSONALID { set; get; }
        /// <summary>
        /// مبلغ وام
        /// </summary>
        public double ADVANCED_AMONT { set; get; }
        /// <summary>
        /// مبلغ دریافت وام
        /// </summary>
        public double ADVANCED_RECIVEAMOUNT { set; get; }
        /// <summary>
        /// تاریخ وام
        /// </summary>
        public DateTime ADVANCED_DATE { set; get; }
        /// <summary>
        /// مبلغ باقی مانده
        /// </summary>
        public double Remain { set; get; }
        /// <summary>
        /// These three strings have no default, so they stay null after the empty constructor.
        /// </summary>
        public string ADVANCED_DESCRIPTION { set; get; }
        public string NameFamily { set; get; }
        public string NPersonal { set; get; }

        public ClassPayAdvanced() {
        }

        /// <summary>
        /// Assigns every argument to its same-named property in parameter order. The empty
        /// constructor leaves all amounts at 0 and the date at DateTime.MinValue.
        /// </summary>
        public ClassPayAdvanced(int _PERSONALID, double _ADVANCED_AMONT, double _ADVANCED_RECIVEAMOUNT, DateTime _ADVANCED_DATE, double _Remain, string _ADVANCED_DESCRIPTION, string _NameFamily, string _NPersonal)
        {
            PERSONALID = _PERSONALID;
            ADVANCED_AMONT = _ADVANCED_AMONT;
            ADVANCED_RECIVEAMOUNT = _ADVANCED_RECIVEAMOUNT;
            ADVANCED_DATE = _ADVANCED_DATE;
            Remain = _Remain;
            ADVANCED_DESCRIPTION = _ADVANCED_DESCRIPTION;
            NameFamily = _NameFamily;
            NPersonal = _NPersonal;
        }
    }
}
