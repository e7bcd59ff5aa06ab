/*
 * Holds one leave or absence row for a person as a plain data object. The full constructor copies
 * each of its eight arguments into the property of the same name. The empty constructor leaves
 * every property at its default for object-initializer use.
 */
using System;

namespace Report.Class
{
    /// <summary>
    /// مجموع مرخصی اجتماعی ، استعلاجی ، استحقاقی و عدم استفاده
    /// </summary>
    public class ClassMIssLeavGheybat
    {
        public int personalid { get; set; }
        public DateTime datetimeallp { get; set; }
        public DateTime datefrom { get; set; }
        public DateTime dateto { get; set; }
        public string Typelm { get; set; }
        public int RowDeleteID { get; set; }
        public string Typeleavem { get; set; }
        public string definetion { set; get; }
        /// <summary>
        /// Arguments map to properties by position and are stored as passed; nothing checks that
        /// datefrom comes before dateto or that the strings are non-null.
        /// </summary>
        public ClassMIssLeavGheybat(int _personalid, DateTime _datetimeallp, DateTime _datefrom,
            DateTime _dateto,
            string _Typelm, int _RowDeleteID, string _Typeleavem, string _definetion)
        {
            personalid = _personalid;
            datetimeallp = _datetimeallp;
            datefrom = _datefrom;
            dateto = _dateto;
            Typelm = _Typelm;
            RowDeleteID = _RowDeleteID;

            Typeleavem = _Typeleavem;

            definetion = _definetion;
        }
        public ClassMIssLeavGheybat()
        {
        }
    }
}
