/*
 * Holds one row of a currency order report: identity, number, date, customer, totals, remaining
 * balance, status, document and visitor fields. Two read-only properties turn the nullable total
 * and balance into display text with thousands separators. The other members only store values,
 * with no checks.
 */
using System;
using System.ComponentModel;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using DataBase;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public class csCurrencyOrder
    {
        /// <summary>
        /// DisplayName gives the header text to anything that reads DisplayNameAttribute; members
        /// without it keep their property name.
        /// </summary>
        [DisplayName("ردیف")]
        public int row { get; set; }

        public int currencyID { get; set; }
        [DisplayName("شماره فاکتور")]
        public decimal? currencyNumber { get; set; }
        [DisplayName("تاریخ فاکتور")]
        public DateTime currencyDate { get; set; }
        [DisplayName("نام مشتری")]
        public string CustomerName { get; set; }
        public long currencyCode { get; set; }
        [DisplayName("مبلغ کل")]
        public decimal? TotalAmount { get; set; }
        public string Total
        {
            // The sign is dropped and the value rounded to a whole number, e.g. -1234567.6 gives
            // "1,234,568"; since "#,##" has no required digit, zero or null gives an empty string.
            get { return Math.Abs(TotalAmount??0).ToString("#,##"); }
        }
        [DisplayName("مانده حساب")]
        public decimal? Remain { get; set; }
        public string _Rem
        {
            get
            {
                // A null Remain compares false here and falls to the else branch, giving an empty
                // string; a negative value puts its minus sign at the end, e.g. -2500 gives
                // "2,500-".
                if (Remain < 0)
                    return Math.Abs(Remain ?? 0).ToString("#,##") + "-";
                else
                    return (Remain ?? 0).ToString("#,##");
            }
        }
        [DisplayName("شماره وضعیت")]
        public int StatusID { get; set; }

        public decimal? TotalCount { get; set; }
        public DateTime? DateSabt { get; set; }
        public DateTime? DateEdit { get; set; }
        public string Desc { get; set; }
        public int ReferID { get; set; }

        [DisplayName("ای دی سند")]
        public int AccountDocID { get; set; }

        [DisplayName("شماره سند")]
        public decimal FishID { get; set; }
        public decimal VisitAmount { get; set; }
        public decimal VisitPercent { get; set; }
        public int CustomerID { get; set; }
        public string CurrencyName { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public string Vaziyat { get; set; }
        public string Step { get; set; }

    }
}
