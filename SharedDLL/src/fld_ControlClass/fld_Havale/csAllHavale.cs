/*
 * Holds one record's values as plain auto-properties with no logic or validation. Every value
 * stays null until a caller sets it, except fld_Hav_ID, which stays 0, and nothing here checks the
 * values or keeps related properties in step.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Havale
{
   /// <summary>
   /// Header row for a warehouse transfer listing; almost every field is nullable.
   /// </summary>
   public class csAllHavale
    {
        /// <summary>
        /// Row is a long? kept apart from the int? IDs, and nothing in this class assigns it, so
        /// whoever fills the object sets any numbering.
        /// </summary>
        public long? Row { get; set; }
        /// <summary>
        /// HavaleID and fld_Hav_ID are independent properties, so setting one never updates the
        /// other; the same holds for HavaleDate and fld_Hav_Date, and for HavaleNum and fld_Hav_NO.
        /// </summary>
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
        /// <summary>
        /// Nullable, so an unset value reads as null, which is distinct from false.
        /// </summary>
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
        
        /// <summary>
        /// fld_Hav_ID is the only non-nullable value-type property, so an unset instance reports 0
        /// here rather than null.
        /// </summary>
        public int fld_Hav_ID { get; set; }
        public int? fld_Hav_Referid { get; set; }
        public DateTime? fld_Hav_Date { get; set; }
        public decimal? fld_Hav_NO { get; set; }
        public int? fld_Hav_TarafCustomerID { get; set; }
        public int? fld_Hav_turID { get; set; }
        public int? fld_Hav_StoreinputID { get; set; }
        public decimal? fld_Hav_Price { get; set; }
        public int? fld_Hav_PaymentTypeID { get; set; }
        public int? fld_Hav_JobID { get; set; }
        public decimal? fld_Hav_ExtraCost { get; set; }
        public decimal? fld_Hav_Tax { get; set; }
        public decimal? fld_Hav_Discount { get; set; }
        /// <summary>
        /// This is a string, while fld_Hav_OffDiscountPercent below is a decimal?, and nothing in
        /// this class converts between the two.
        /// </summary>
        public string fld_Hav_Off { get; set; }
        public decimal? fld_Hav_FinalPrice { get; set; }
        public int? fld_Hav_UserID { get; set; }
        public string fld_Hav_Desc { get; set; }
        public bool? fld_Hav_Recycle { get; set; }
        public DateTime? fld_Hav_EditDate { get; set; }
        public int? fld_Hav_EditID { get; set; }
        public string fld_Hav_EditDesc { get; set; }
        public DateTime? fld_Hav_EditTime { get; set; }
        public int? fld_Hav_StoreID { get; set; }
        public int? fld_Hav_BargiriID { get; set; }
        public DateTime? fld_Hav_Time { get; set; }
        public int? fld_OperatorUserID { get; set; }
        public decimal? fld_Hav_OffDiscountPercent { get; set; }
        public int? fld_Hav_ServiceRequestID { get; set; }
        /// <summary>
        /// Both collections start as null and are typed as IEnumerable, so callers must check for
        /// null and cannot add items through these properties.
        /// </summary>
        public IEnumerable<FldReferrals1Reference> tbl_Referrals1Reference { get; set; }
        public IEnumerable<FldFactors1> tbl_Factors1 { get; set; }
    }
}
