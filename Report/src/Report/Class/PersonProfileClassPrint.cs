/*
 * Carries one person's printable profile row: id, name and family, print date, a from–to date
 * range, five general text slots, one numeric value, and further text, month and optional date
 * fields. The full constructor fills everything except EzafekariDasti, GheybatDasti, Month and
 * WbDate, which must be set through their properties afterwards.
 */
using System;

namespace Report.Class
{
    public class PersonProfileClassPrint
    {
        #region objectProperty
        public int PERSONALID { set; get; }
        public string PersonName { set; get; }
        public string PersonFamily { set; get; }
        public DateTime PrintDate { set; get; }
        public DateTime FromDate { set; get; }
        public DateTime Todate { set; get; }
        public string string1 { set; get; }
        public string string2 { set; get; }
        public string string3 { set; get; }
        public string string4 { set; get; }
        public string string5 { set; get; }
        public string EzafekariDasti { set; get; }
        public string GheybatDasti { set; get; }
        public double DoubleValu1 { set; get; }
        public string Month { set; get; }
        /// <summary>
        /// This is nullable, so a row may carry no date here, and it stays null unless it is set.
        /// </summary>
        public DateTime? WbDate { set; get; }
        #endregion
        #region Costruct Object
        public PersonProfileClassPrint(int _PERSONALID, string _PersonName, string _PersonFamily, DateTime _PrintDate, DateTime _FromDate, DateTime _Todate,
            string _string1, string _string2, string _string3, string _string4, string _string5, double _DoubleValu1)
        {
            this.PERSONALID = _PERSONALID;
            this.PersonName = _PersonName;
            this.PersonFamily = _PersonFamily;
            this.PrintDate = _PrintDate;
            this.FromDate = _FromDate;
            this.Todate = _Todate;
            this.DoubleValu1 = _DoubleValu1;
            this.string1 = _string1;
            this.string2 = _string2;
            this.string3 = _string3;
            this.string4 = _string4;
            this.string5 = _string5;

        }
        /// <summary>
        /// Numbers stay zero, strings null, the three DateTime fields DateTime.MinValue and WbDate
        /// null.
        /// </summary>
        public PersonProfileClassPrint()
        {

        }
        #endregion
    }
}
