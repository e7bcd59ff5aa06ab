/*
 * Plain data row for a receive/pay list, holding identifiers, operation, customer and visitor
 * names, amounts, dates and a WPF media Color for display. Detail is a list of the same type, so a
 * row can hold child rows. The nullable dates and amounts may be absent.
 */
using System.ComponentModel;
using System;
using System.Windows.Media;
using System.Collections.Generic;
using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    public class csRecivePay
    {
        public int row { get; set; }
        public int RecivePayID { get; set; }
        public decimal? RecivePayNumber { get; set; }
        public string Operation { get; set; }
        public int ReferID { get; set; }
        public string Desc { get; set; }
        public DateTime Date { get; set; }
        public string CustomerName { get; set; }
        public string VisitorName { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? Remain { get; set; }
        public string Description { get; set; }
        public Color Color1 { get; set; }
        public List<csRecivePay> Detail { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateRecycle { get; set; }
        public string CurrencyName { get; set; }
        public string Vaziyat { get; set; }
    }

}
