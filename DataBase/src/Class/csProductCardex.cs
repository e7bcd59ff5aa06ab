/*
 * Holds one row with date, description, entry and exit counts, fee, store name and Remain, plus
 * nullable invoice line fields. A row is built either through the seven-argument constructor or
 * through setters.
 */
using System;

namespace DataBase.Class
{
    public class csProductCardex
    {
        /// <summary>
        /// Fills only seven properties, and storag goes into storage. row, Remain, factorID, the
        /// currency fields and the invoice line fields keep their defaults (null, 0 or false) until
        /// the caller sets them.
        /// </summary>
        public csProductCardex(DateTime? date, string description, decimal? enterNumber, decimal? exitNumber, decimal factorNum, decimal fee, string storag)
        {
            Date = date;
            Description = description;
            EnterNumber = enterNumber;
            ExitNumber = exitNumber;
            FactorNum = factorNum;
            Fee = fee;
            this.storage = storag;
        }

        public csProductCardex()
        {


        }
        public long? row { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public decimal FactorNum { get; set; }
        public string storage { get; set; }
        /// <summary>
        /// EnterNumber and ExitNumber are nullable, so a row can leave either one empty, while
        /// FactorNum, Fee and Remain always hold a value that is 0 by default.
        /// </summary>
        public decimal? EnterNumber { get; set; }
        public decimal? ExitNumber { get; set; }
        public decimal Fee { get; set; }
        public decimal Remain { get; set; }
        public string CurrencyName { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public string Operation { get; set; }
        public decimal NetFeeAmount { get; set; }
        public int factorID { get; set; }
        public int ReferFactor { get; set; }
        public bool selectrow1 { get; set; }

        // Invoice line fields, for ledger rows built from invoice lines grouped by invoice
        // (CreateCardex.CreateCardexDetail).
        public int? FactorDetail_ReferFactoDetailID { get; set; }
        public decimal? FactorDetail_Count { get; set; }
        public decimal? FactorDetail_FeeAmount { get; set; }
        public decimal? FactorDetail_TotalAmount { get; set; }
        public decimal? FactorDetail_DiscountPercent1 { get; set; }
        public decimal? FactorDetail_DiscountPercent12 { get; set; }
        public decimal? FactorDetail_DiscountAmount1 { get; set; }
        public decimal? FactorDetail_DiscountAmount12 { get; set; }
        public DateTime? Factor_FactorDate { get; set; }
        public string Product_Name { get; set; }

    }
}
