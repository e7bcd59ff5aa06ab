/*
 * Carries a customer's monitoring snapshot as a flat set of nullable values with no logic of its
 * own. Cheque activity comes in five parallel groups of five fields each: an earliest date, a
 * latest date, a count, a further date and a sum. These are followed by standalone decimal totals
 * and a ratio. Whatever code fills the object decides every value, and nothing here checks the
 * values against each other.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csMonitorCustomer
    {
        /// <summary>
        /// Nullable types let a missing value stay distinct from zero or the default date, so
        /// readers must handle null in each field.
        /// </summary>
        public DateTime? chequeRecieveMinDate { get; set; }
        public DateTime? chequeRecieveMaxDate { get; set; }
        public Int32? chequeRecieveCount { get; set; }
        public DateTime? chequeRecieveRasDate { get; set; }
        public decimal? chequeRecieveSum { get; set; }

        public DateTime? chequeDeliverMinDate { get; set; }
        public DateTime? chequeDeliverMaxDate { get; set; }
        public Int32? chequeDeliverCount { get; set; }
        public DateTime? chequeDeliverRasDate { get; set; }
        public decimal? chequeDeliverSum { get; set; }

        public DateTime? chequeVosoulMinDate { get; set; }
        public DateTime? chequeVosoulMaxDate { get; set; }
        public Int32? chequeVosoulCount { get; set; }
        public DateTime? chequeVosoulRasDate { get; set; }
        public decimal? chequeVosoulSum { get; set; }

        public DateTime? chequeReturnMinDate { get; set; }
        public DateTime? chequeReturnMaxDate { get; set; }
        public Int32? chequeReturnCount { get; set; }
        public DateTime? chequeReturnRasDate { get; set; }
        public decimal? chequeReturnSum { get; set; }

        /// <summary>
        /// The Total group has the same five-field shape as the four groups above, but this class
        /// does not derive it from them.
        /// </summary>
        public DateTime? chequeTotalMinDate { get; set; }
        public DateTime? chequeTotalMaxDate { get; set; }
        public Int32? chequeTotalCount { get; set; }
        public DateTime? chequeTotalRasDate { get; set; }
        public decimal? chequeTotalSum { get; set; }
        public decimal? SumChequeRecieve { get; set; }
        public decimal? SumChequeNonPass { get; set; }
        public decimal? SumRemain { get; set; }
        public decimal? SumPishFactor { get; set; }
        public decimal? SumSefaresh { get; set; }
        public decimal? SumRemainCheque { get; set; }
        public decimal? SumChequePay { get; set; }
        public decimal? SumChequeVosul { get; set; }
        public decimal? SumChequeReturn { get; set; }
        public decimal? SumChequeReturnInCash { get; set; }
        public decimal? SumChequeReturnOwner { get; set; }
        public decimal? SumChequeReturnPay { get; set; }
        public decimal? SumChequePayFromOther { get; set; }
        public decimal? SumChequePayFromOwner { get; set; }
        public decimal? DiscountPay { get; set; }
        public decimal? DiscountRecieve { get; set; }
        public decimal? CustomerCrediet_NoDocument { get; set; }
        public decimal? CustomerCrediet_ByDocument { get; set; }
        public decimal? SumFactorSale { get; set; }
        public decimal? SumFactorReturnSale { get; set; }
        /// <summary>
        /// Stored like the other values rather than computed from the two sales sums above, so it
        /// holds whatever was assigned.
        /// </summary>
        public decimal? RatioSaleToReturnSale { get; set; }
    }
}
