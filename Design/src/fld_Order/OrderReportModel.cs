/*
 * Carries one row of the order-tracking grid: PishFactor and factor identifiers and numbers, the
 * users tied to each step with their names, the customer, the remaining amount, dates and status
 * codes. ucOrdersReport reads Status, pishFactorNumber, Factor_FactorNum and FactorID from the
 * selected row.
 */
using System;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Dashboard;
using Report.SQLReport.Classess;

namespace Design.fld_Order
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
        public int? FailedVerifiedUserID { get; set; }      // کاربر تأییدکننده
        public string FailedVerifiedName { get; set; } //نام کاربر تأییدکننده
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
        /// <summary>
        /// ucOrdersReport shows and runs the resend-to-manager action only when this is 4 or 5.
        /// </summary>
        public int? Status { get; set; }
        public int? FactorID { get; set; }
    }
}
