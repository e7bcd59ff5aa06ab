/*
 * Plain data row with no logic. Radif through DarsadVisitor form one group, and RowDetail through
 * DescriptionDetail form a second group, suffixed Detail, with its own row counter.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_ClassPrint
{
    public class csPrintVisitorFactorDetail
    {
        public int Radif { get; set; }
        public DateTime Tarikh { get; set; }
        /// <summary>
        /// This is the only nullable property; every other value-type field reads 0 or MinValue
        /// when unset.
        /// </summary>
        public decimal? ShomareFactor { get; set; }
        public string NameVisitor { get; set; }
        public string NameShakhs { get; set; }
        public decimal MablaghFactor { get; set; }
        public decimal MablaghVisitor { get; set; }
        public decimal DarsadVisitor { get; set; }
        public int RowDetail { get; set; }
        public string ProductName { get; set; }
        public decimal CountDetail { get; set; }
        public decimal FiDetail { get; set; }
        public decimal DarsadTakhDetail { get; set; }
        public decimal AmountTakhfifDetail { get; set; }
        public decimal AmountDetail { get; set; }
        public string DescriptionDetail { get; set; }
    }
}
