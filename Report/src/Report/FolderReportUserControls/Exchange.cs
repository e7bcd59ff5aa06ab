/*
 * Internal record of five nullable values, so a missing amount, count or date stays null instead
 * of reading as zero.
 */
using System;

namespace Report.FolderReportUserControls
{
    class Exchange
    {
        public Nullable<double> BILL_NOPAYMENT { get; set; }
        public Nullable<double> BILL_NOMOUNTH { get; set; }
        public Nullable<double> ADVANCED_AMONT { get; set; }
        public Nullable<DateTime> ADVANCED_DATE { get; set; }
        public string ADVANCED_DESCRIPTION { get; set; }
    }
}
