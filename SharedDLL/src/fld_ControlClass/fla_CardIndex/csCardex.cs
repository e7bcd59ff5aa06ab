using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fla_CardIndex
{
    public class csCardex
    {
        public string desc { get; set; }
        public long? AccountingDocDetail_Coding { get; set; }
        public decimal? AccountingDocDetail_CreditorAmount { get; set; }
        public decimal? AccountingDocDetail_DebtorAmount { get; set; }
        public decimal? AccountingDocDetailID { get; set; }
        public decimal? AccountingDocID { get; set; }
        public decimal? Bedehkar { get; set; }
        public decimal? Bestankar { get; set; }
        public List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> Children { get; set; }
        public DateTime? ClearingDate { get; set; }
        public decimal? Count { get; set; }
        public decimal? Count2 { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public decimal? CurrencyRate { get; set; }
        public string CurrencyUnit { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? DateSet { get; set; }
        public string Description { get; set; }
        public string DescriptionAll { get; set; }
        public string DescriptionRow { get; set; }
        public string DescriptionShort { get; set; }
        public decimal? DiscountAmount { get; set; }
        public double? DiscountPer { get; set; }
        public System.Windows.Visibility DiscountVisible { get; set; }
        public int DocumentID { get; set; }
        public int? DocumentRefer { get; set; }
        public string EnglishDate { get; set; }
        public System.Windows.Visibility FactorVisible { get; set; }
        public decimal? fee { get; set; }
        public int? Float_ID { get; set; }
        public string Float_Title { get; set; }
        public decimal IdCode { get; set; }
        public int KeyField { get; set; }
        public long MarkID { get; set; }
        public int? MarkID2 { get; set; }
        public object Number { get; set; }
        public int NumberID { get; set; }
        public decimal? PackingDetail_FeeUnit2 { get; set; }
        public decimal? PackingDetail_sumCountUnit1 { get; set; }
        public decimal? PackingDetail_sumCountUnit2 { get; set; }
        public int ParentField { get; set; }
        public int? Refer { get; set; }
        public string RefertTitle { get; set; }
        public decimal? Remain { get; set; }
        public long? row { get; set; }
        public int Row { get; set; }
        public bool selectrow1 { get; set; }
        public decimal? Total { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? TotalCount { get; set; }
        public string TypeOperation { get; set; }
        public bool VisibleColumn { get; set; }
        public decimal? VisitorAmount { get; set; }
        public string VisitorName { get; set; }
        public string VisitorForFactor { get; set; }
        public string VisitorRowsInFactror { get; set; }
        public decimal VisitorPer { get; set; }
    }
}
