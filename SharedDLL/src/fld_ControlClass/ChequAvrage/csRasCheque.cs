/*
 * A plain data record of six nullable values, four decimals and two dates, so each can be left
 * unset as null.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csRasCheque
    {
        public decimal? Ras_Count { get; set; }
        public decimal? Ras_Price { get; set; }
        public DateTime? Ras_Date { get; set; }
        public DateTime? Ras_Date_Effected { get; set; }
        public decimal? Ras_Bestankar { get; set; }
        public decimal? Ras_Bedehkar { get; set; }
    }
}
