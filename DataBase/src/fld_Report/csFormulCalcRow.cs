using System;

namespace DataBase.fld_Report
{
    /// <summary>
    /// The value of a formula on one day (csAccountingCalcute.CalcuteFormul).
    /// </summary>
    public class csFormulCalcRow
    {
        public DateTime Date { get; set; }
        public decimal CalcAmount { get; set; }
    }
}
