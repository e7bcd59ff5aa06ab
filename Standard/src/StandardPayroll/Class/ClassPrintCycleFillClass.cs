/*
 * Holds one person's row with nullable dates and amounts and no calculation of its own. It is
 * filled either through the full constructor or by setting properties on an empty instance.
 */
using System;
using DataBase;
using ReportPayroll;
namespace StandardPayroll.Class
{
public class ClassPrintCycleFillClass
{
public int PERSONALID { get; set; }
public string Npersonal{ get; set; }
public string NameFamily { get; set; }
/// <summary>
/// Nullable, so an unknown entry or exit date stays null instead of becoming DateTime.MinValue.
/// </summary>
public DateTime? dateEnter { get; set; }
public DateTime? dateExit { get; set; }
public string dscript { get; set; }
public string countentst { get; set; }
public double? AllAmount { get; set; }
public double? Daylyfee { get; set; }
public double? countent { get; set; }
public string AllLeav { get; set; }
public string AllLeavUse { get; set; }
public string sharh { get; set; }
/// <summary>
/// Assigns all thirteen arguments straight to their matching properties, and nulls pass through
/// unchanged.
/// </summary>
public ClassPrintCycleFillClass(int _PERSONALID, string _Npersonal, string _NameFamily, DateTime? _dateEnter, DateTime? _dateExit, string _dscript, string _countentst, double? _AllAmount, double? _Daylyfee, double? _countent, string _AllLeav, string _AllLeavUse, string _sharh)
{
    PERSONALID = _PERSONALID; Npersonal = _Npersonal; NameFamily = _NameFamily; dateEnter = _dateEnter;
    dateExit = _dateExit;dscript = _dscript; countentst = _countentst; AllAmount = _AllAmount;Daylyfee = _Daylyfee;
     countent = _countent; AllLeav = _AllLeav;AllLeavUse = _AllLeavUse; sharh = _sharh;
}
        /// <summary>
        /// Leaves PERSONALID at zero and every other property null, for callers that set values
        /// afterwards.
        /// </summary>
        public ClassPrintCycleFillClass()
        {
        }
    }
}
