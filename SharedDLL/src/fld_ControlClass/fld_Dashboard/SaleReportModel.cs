/*
 * Carries one row of a sales report as settable properties with no logic. The first fifteen
 * properties carry DisplayName labels, which grids and editors that read System.ComponentModel
 * attributes can use as headers. Most times and dates are strings, so they arrive already
 * formatted and sort as text; only FactorDate is a DateTime?.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SharedDLL.fld_ControlClass.fld_Dashboard
{
    public class SaleReportModel
    {
        [DisplayName("ردیف")]
        public int row { get; set; }
        [DisplayName("نام مشتری")]
        public string CustomerName { get; set; }
        [DisplayName("شماره فاکتور")]
        public string FactorNumber { get; set; }
        [DisplayName("کارشناس ثبت کننده")]
        public string PishfactorRegisterUserName { get; set; }
        [DisplayName("کارشناس ثبت کننده")]
        public string PishfactorRegisterSeller { get; set; }
        [DisplayName("زمان صدور پیش فاکتور")]
        public string PishfactorRegisterTime { get; set; }
        [DisplayName("زمان تایید پیش فاکتور")]
        public string PishfactorConfirm1Time { get; set; }
        [DisplayName("زمان تایید  نهایی پیش فاکتور")]
        public string PishfactorConfirm2Time { get; set; }
        [DisplayName("مدیر فروش")]
        public string DefinateName { get; set; }
        [DisplayName("مالی")]
        public string ConfirmName { get; set; }
        [DisplayName("انبار")]
        public string HavaleUserName { get; set; }
        [DisplayName("شماره پیش فاکتور")]
        public decimal? PishfactorNumber { get; set; }
        [DisplayName("شماره حواله")]
        public string HavaleNumber { get; set; }
        [DisplayName("تاریخ فاکتور")]
        public DateTime? FactorDate { get; set; }
        /// <summary>
        /// This DisplayName and the DisplayFormat below both apply to Remain; the blank line
        /// between them does not detach the label. With {0:N0}, a remain of 2500000.4 shows as
        /// 2,500,000 in an English culture.
        /// </summary>
        [DisplayName("مانده حساب")]

        [DisplayFormat(DataFormatString = "{}{0:N0}")]
        public decimal? Remain { get; set; }
        /// <summary>
        /// From here on no property has a DisplayName, so a PropertyDescriptor reports the bare
        /// property name for each.
        /// </summary>
        public int? PishfactorReferID { get; set; }
        public string FactorDetail { get; set; }
        public int? HavaleUserId { get; set; }
        public int? UserConfirmId { get; set; }
        public int? UserDefiniteId { get; set; }
        public string FailedVerifiedName { get; set; }
        public int? FailedVerifiedUserID { get; set; }
        public int CustomerID { get; set; }
        public long? CustomerCode { get; set; }
        public int? Status { get; set; }
        public int? PishFactorID { get; set; }
        public int? FactorID { get; set; }
        public string ConfirmDate { get; set; }
        public string DefinateDate { get; set; }
        public string HavaleTime { get; set; }
        /// <summary>
        /// Uses the same N0 display format as Remain.
        /// </summary>
        [DisplayFormat(DataFormatString = "{}{0:N0}")]
        public decimal? FactorPrice { get; set; }
        public string FactorClearingDate { get; set; }
    }
}
