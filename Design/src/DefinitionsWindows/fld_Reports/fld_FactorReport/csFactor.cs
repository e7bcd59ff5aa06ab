/*
 * Holds one invoice row of the factor report: customer, visitor, totals, balance, status and
 * accounting document fields, plus a list of detail lines. On every read, Total and _Rem build
 * display text from the nullable amounts. No other member has logic or validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using DataBase;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public class csFactor
    {
        [DisplayName("ردیف")]
        public int row { get; set; }
        public int factorID { get; set; }
        [DisplayName("شماره فاکتور")]
        public decimal? factorNumber { get; set; }
        [DisplayName("تاریخ فاکتور")]
        public DateTime factorDate { get; set; }
        [DisplayName("نام مشتری")]
        public string CustomerName { get; set; }
        public long CustomerCode { get; set; }
        [DisplayName("نام ویزیتور")]
        public string VisitorName { get; set; }
        [DisplayName("مبلغ کل")]
        public decimal? TotalAmount { get; set; }
        public string Total
        {
            // Shows the magnitude only, so -1500 and 1500 both give "1,500". Fractions are rounded
            // away, and a zero or null total gives an empty string rather than "0".
            get { return Math.Abs(TotalAmount??0).ToString("#,##"); }
        }
        [DisplayName("مانده حساب")]
        public decimal? Remain { get; set; }
        public string _Rem
        {
            get
            {
                // The lifted comparison is false for null, so null and zero both give an empty
                // string. Negatives show a trailing minus, e.g. -75000 gives "75,000-", positives
                // show no sign.
                if (Remain < 0)
                    return Math.Abs(Remain ?? 0).ToString("#,##") + "-";
                else
                    return (Remain ?? 0).ToString("#,##");
            }
        }
        [DisplayName("شماره وضعیت")]
        public int StatusID { get; set; }

        public decimal? TotalCount { get; set; }
        /// <summary>
        /// No initializer, so this stays null until a caller assigns a list; readers must check
        /// before iterating.
        /// </summary>
        public List<ClassFactorDetail> lstChildren { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateEdit { get; set; }
        public string Desc { get; set; }
        public int ReferID { get; set; }

        [DisplayName("ای دی سند")]
        public int AccountDocID { get; set; }

        [DisplayName("شماره سند")]
        public decimal DocumentNum { get; set; }
        public decimal VisitAmount { get; set; }
        public decimal VisitPercent { get; set; }
        public int CustomerID { get; set; }
        public string CurrencyName { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public string Vaziyat { get; set; }
        public string Step { get; set; }
    }
}
