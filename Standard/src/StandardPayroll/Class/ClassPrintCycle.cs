/*
 * Holds one record of a person, three dates, five strings and one double, with no logic of its
 * own. Callers either pass every value to the full constructor or create an empty instance and set
 * the properties one by one.
 */
using System;
using DataBase;
using ReportPayroll;
namespace StandardPayroll.Class
{
public class ClassPrintCycle
{
public int PERSONALID { get; set; }
public string PersonName { get; set; }
public string PersonFamily { get; set; }
public DateTime PrintDate { get; set; }
public DateTime FromDate { get; set; }
public DateTime Todate { get; set; }
public string string1 { get; set; }
public string string2 { get; set; }
public string string3 { get; set; }
public string string4 { get; set; }
public string string5 { get; set; }
public double DoubleValu1 { get; set; }
/// <summary>
/// Copies each argument into the property of the same name with no checks, so null strings and any
/// date order, even FromDate after Todate, are kept as given.
/// </summary>
public ClassPrintCycle(int _PERSONALID,string _PersonName,string _PersonFamily,DateTime _PrintDate, DateTime _FromDate, DateTime _Todate
,string _string1, string _string2, string _string3, string _string4, string _string5, double _DoubleValu1)
{ PERSONALID = _PERSONALID; PersonName = _PersonName;PersonFamily=_PersonFamily; PrintDate = _PrintDate;FromDate = _FromDate;
Todate = _Todate; DoubleValu1 = _DoubleValu1; string1 = _string1; string2 = _string2; string3 = _string3;
string4 = _string4; string5 = _string5;
}
        public ClassPrintCycle()
        {
        }

}
}
