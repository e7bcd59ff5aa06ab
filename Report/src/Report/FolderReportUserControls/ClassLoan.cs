/*
 * Holds one loan row for a PERSONALID: amounts, an instalment count, two dates, a name, and an
 * optional coding and customer id. The two full constructors differ only in whether LOAN_Remind is
 * supplied, and the parameterless one leaves everything at defaults.
 */
using System;

namespace Report.FolderReportUserControls
{
    public class ClassLoan
    {
        public int PERSONALID { get; set; }
        public double  LOAN_INSAMOUNT { get; set; }
        public int LOAN_INSANUMBER { get; set; }
        public DateTime LOAN_INSBDATE { get; set; }
        public double  LOAN_LAMOUNT { get; set; }
        public DateTime LOAN_LRDATE { get; set; }
        public int LOAN_NAMEID { get; set; }
        public int ID { get; set; }
        public string LOAN_NAME { get; set; }
        /// <summary>
        /// Set only by the second full constructor; the first leaves it at zero.
        /// </summary>
        public double  LOAN_Remind { get; set; }
        /// <summary>
        /// Nullable, so a missing coding stays null and stays distinct from a coding of zero.
        /// </summary>
        public long? LOAN_Coding { get; set; }
        /// <summary>
        /// No constructor sets it, so it stays null unless assigned afterwards.
        /// </summary>
        public int? LOAN_CustomerId { get; set; }

        public ClassLoan()
        {
        }

        public ClassLoan(int _PERSONALID, double  _LOAN_INSAMOUNT, int _LOAN_INSANUMBER, DateTime _LOAN_INSBDATE, double  _LOAN_LAMOUNT, DateTime _LOAN_LRDATE, int _LOAN_NAMEID, int _ID, string _LOAN_NAME, long? _LOAN_Coding)
        {
            PERSONALID = _PERSONALID;
            LOAN_INSAMOUNT = _LOAN_INSAMOUNT;
            LOAN_INSANUMBER = _LOAN_INSANUMBER;
            LOAN_INSBDATE = _LOAN_INSBDATE;
            LOAN_LAMOUNT = _LOAN_LAMOUNT;
            LOAN_LRDATE = _LOAN_LRDATE;
            LOAN_NAMEID = _LOAN_NAMEID;
            ID = _ID;
            LOAN_NAME = _LOAN_NAME;
            LOAN_Coding = _LOAN_Coding;
        }

        public ClassLoan(int _PERSONALID, double  _LOAN_INSAMOUNT, int _LOAN_INSANUMBER, DateTime _LOAN_INSBDATE, double  _LOAN_LAMOUNT, DateTime _LOAN_LRDATE, int _LOAN_NAMEID, int _ID, string _LOAN_NAME, double  _LOAN_Remind, long? _LOAN_Coding)
        {
            LOAN_Coding = _LOAN_Coding;
            PERSONALID = _PERSONALID;
            LOAN_INSAMOUNT = _LOAN_INSAMOUNT;
            LOAN_INSANUMBER = _LOAN_INSANUMBER;
            LOAN_INSBDATE = _LOAN_INSBDATE;
            LOAN_LAMOUNT = _LOAN_LAMOUNT;
            LOAN_LRDATE = _LOAN_LRDATE;
            LOAN_NAMEID = _LOAN_NAMEID;
            ID = _ID;
            LOAN_NAME = _LOAN_NAME;
            LOAN_Remind = _LOAN_Remind;
        }
    }
}
