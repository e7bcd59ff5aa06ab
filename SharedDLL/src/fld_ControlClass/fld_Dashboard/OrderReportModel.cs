/*
 * Carries one row of an order report as settable properties with no logic. The ID and display name
 * of the user at each step sit side by side. Numbers and dates are mostly nullable, so empty
 * database columns map to null rather than 0. row, PishFactorID and _CustomerID are non-nullable
 * and read 0 until set. Only FactorPrice carries a display format.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SharedDLL.fld_ControlClass.fld_Dashboard
{
    public class OrderReportModel
    {
        public int row { get; set; }
        public int PishFactorID { get; set; }
        public int? PishFactorUSID { get; set; }
        public string BuyRegister { get; set; }
        public int? UserConfirmID { get; set; }
        public string ConfirmName { get; set; }
        public int? UserDefiniteID { get; set; }
        public string definateName { get; set; }
        public int? FailedVerifiedUserID { get; set; }
        public string FailedVerifiedName { get; set; }
        public int? Havale_USID { get; set; }
        public string HavaleUserName { get; set; }
        public string Havale_FishID { get; set; }
        public decimal? pishFactorNumber { get; set; }
        public int? PishfactorReferID { get; set; }
        public string Factor_FactorNum { get; set; }
        public decimal? factornumber { get; set; }
        public int _CustomerID { get; set; }
        public string CustomerName { get; set; }
        public long? CustomerCode { get; set; }
        public decimal? Remain { get; set; }
        public int? PishFactorStatus { get; set; }
        public DateTime? FactorDate { get; set; }
        public DateTime? definatedate { get; set; }
        public int? HavaleUserId { get; set; }
        public int? Status { get; set; }
        public int? FactorID { get; set; }
        public DateTime? RegisterDate { get; set; }
        public DateTime? ConfirmDate { get; set; }
        /// <summary>
        /// For a consumer that honours DataFormatString, the {0:N0} item shows the price with group
        /// separators and no decimals. For example, 1234567.8 shows as 1,234,568 in an English
        /// culture.
        /// </summary>
        [DisplayFormat(DataFormatString = "{}{0:N0}")]
        public decimal? FactorPrice { get; set; }
        public string FactorClearingDate { get; set; }
        public string BuyRegisterName { get; set; }
    }
}
