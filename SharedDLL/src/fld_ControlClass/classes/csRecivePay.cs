/*
 * Row model for receipt and payment listings. Detail holds child rows of the same type, so entries
 * can nest; it starts null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csRecivePay
    {
        public int row { get; set; }
        public int RecivePayID { get; set; }
        public decimal? RecivePayNumber { get; set; }
        public String Operation { get; set; }
        public int ReferID { get; set; }
        public string Desc { get; set; }
        public DateTime Date { get; set; }
        public String CustomerName { get; set; }
        public string VisitorName { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? Remain { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Color is a struct, so an unset Color1 is all zero, which is fully transparent black.
        /// </summary>
        public Color Color1 { get; set; }
        public List<csRecivePay> Detail { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateRecycle { get; set; }
        public String CurrencyName { get; set; }
        public string Vaziyat { get; set; }
    }
}
