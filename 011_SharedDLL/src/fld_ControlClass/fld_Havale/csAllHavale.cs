using System;

namespace SharedDLL.fld_ControlClass.fld_Havale
{
   /// <summary>
   /// Header row for a warehouse transfer listing; almost every field is nullable.
   /// </summary>
   public class csAllHavale
    {
        public long? Row { get; set; }
        public int? HavaleID{ get; set; }
        public string CustomerName { get; set; }
        public DateTime? HavaleDate { get; set; }
        public decimal? HavaleNum { get; set; }
        public string Desc { get; set; }
        public string Sodur { get; set; }
        public decimal? SumCount { get; set; }
        public decimal? FactorNum { get; set; }
        public string Description { get; set; }
        public int?  ReferID { get; set; }
        public Boolean? isTransfer { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// System.Drawing image, so the report layer needs System.Drawing and should not share this
        /// instance across threads.
        /// </summary>
        public System.Drawing.Image CompanyImage { get; set; }
        public string CustomerTell { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCode { get; set; }
        public int? CustomerID { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateRecycle { get; set; }
        /// <summary>
        /// Vaziyat and IsReturn hold text, not enum or bool values.
        /// </summary>
        public string Vaziyat { get; set; }
        public string IsReturn { get; set; }
        public int? TypeFactorHandy { get; set; }
        
    }
}
