/*
 * A flat row model shared by the bank operation and payment history lists. Each list fills only
 * some of its properties.
 */
using System;
using System.Data.SqlClient;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Report.SQLReport.Controls.Daftar
{
    public class csReprotBankOpretionModelcs
    {
        public string Subject { get; set; }
        public decimal? Amount { get; set; }
        public string Description { get; set; }
        public string Transction { get; set; }
        public string UserName { get; set; }
        public DateTime? DeteSet { get; set; }
        public decimal? DocumentCode { get; set; }
        public string UserEdited { get; set; }
        public int? ReferBankOpration { get; set; }
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// The setter is internal, so only code inside this assembly can set it. Only the bank rows
        /// fill it, and payment rows leave it null.
        /// </summary>
        public string CustomerName { get; internal set; }
    }
}
