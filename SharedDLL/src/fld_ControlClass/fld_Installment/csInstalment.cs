/*
 * Holds one instalment plan as settable properties with no logic: customer, amounts, percent,
 * prepayment, first date, status, and the name, phone and address of two sponsors.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Installment
{
    public class csInstalment
    {
        public int Row { get; set; }
        public int Id { get; set; }
        public string CustomerName { get; set; }
        public int CustomerID { get; set; }
        /// <summary>
        /// A string here, unlike the Int64 CustomerCode of CsCustomerEmail.
        /// </summary>
        public string CustomerCode { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal RemainAmount { get; set; }
        public decimal Percent { get; set; }
        public decimal PrePayment { get; set; }
        /// <summary>
        /// A string, so any count it holds has to be parsed before arithmetic.
        /// </summary>
        public string CountAghsat { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// FirstDate, DateSabt and DateEdit are non-nullable and read DateTime.MinValue until set.
        /// </summary>
        public DateTime FirstDate { get; set; }
        public string Description { get; set; }
        public decimal FishIdFactor { get; set; }
        public string Status { get; set; }
        public decimal FishId { get; set; }
        public DateTime DateSabt { get; set; }
        public DateTime DateEdit { get; set; }
        public string NameSpansorOne { get; set; }
        public string TelSpansorOne { get; set; }
        public string AdressSpansorOne { get; set; }

        public string NameSpansorTwo { get; set; }
        public string TelSpansorTwo { get; set; }
        public string AdressSpansorTwo { get; set; }
        /// <summary>
        /// The only nullable value-type member of this class.
        /// </summary>
        public decimal? IDCode { get; set; }
    }
}
