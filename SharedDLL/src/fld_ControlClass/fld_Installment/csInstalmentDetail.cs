/*
 * Holds one instalment line together with the receipt data attached to it. csInstalmentDetail
 * carries the due date and amount, the received date and amount, the late charge, the discount and
 * two WPF Visibility flags. It links to a ReciveClass that groups the receipt lists, total, date,
 * description and account.
 */
using SharedDLL.DocumentEngine;
using System;
using System.Collections.Generic;
using System.Windows;


namespace SharedDLL.fld_ControlClass.fld_Installment
{
    public class csInstalmentDetail
    {
        public int Row { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public DateTime? ReciveDate { get; set; }
        public decimal? ReciveAmount { get; set; }
        public decimal NetAmount { get; set; }
        public decimal Remain { get; set; }
        public int idRecive { get; set; }
        /// <summary>
        /// Visibility defaults to Visible, its zero value, so both flags show until they are set to
        /// Hidden or Collapsed.
        /// </summary>
        public Visibility VisibleRecive { get; set; }
        public Visibility VisibleLate { get; set; }
        public int idInstalmentDetail { get; set; }
        public decimal? LatePercent { get; set; }
        public decimal? LateAmount { get; set; }
        public decimal? Discount { get; set; }
        /// <summary>
        /// Starts null, so reading Recive.lstReceive needs Recive to be assigned first.
        /// </summary>
        public ReciveClass Recive { get; set; }

        public int ReciveType { get; set; }
        public decimal? FishID { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerMobile { get; set; }
        public int? CountInstalment { get; set; }
        public int IdInstalment { get; set; }
        public decimal Payable { get; set; }
    }

    /// <summary>
    /// Bundles one receipt: two lists, a total, an optional visitor, a date, a description and an
    /// account ID, with no logic.
    /// </summary>
    public class ReciveClass
    {
        public int ReciveID { get; set; }
        /// <summary>
        /// Both lists start null; nothing here creates them.
        /// </summary>
        public List<cslstShowReceive> lstReceive { get; set; }
        public List<csListCheckDocument> lstSaveCheck { get; set; }
        public decimal TotlalAmount { get; set; }
        public int? VisitorID { get; set; }
        public DateTime Daterecive { get; set; }
        public string DescRecive { get; set; }
        public decimal FishId { get; set; }
        public int AccountID { get; set; }
    }

}
