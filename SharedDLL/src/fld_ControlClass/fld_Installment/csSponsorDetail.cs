/*
 * Holds one sponsor summary row: full name, remaining instalment count, finish date, whole and
 * remaining price, and profit percent. Every member except Row and FullName is a nullable value
 * type.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Installment
{
   public class csSponsorDetail
    {
        public int Row { get; set; }
        public string FullName { get; set; }
        public int? InstallmentCountRemain { get; set; }
        public DateTime? FinishDate { get; set; }
        public decimal? WholePrice { get; set; }
        public decimal? RemainPrice { get; set; }
        public decimal? ProfitPercent { get; set; }
    }
}
