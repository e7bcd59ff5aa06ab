/*
 * Holds one header record with customer, visitor and user ids, two dates, decimal amounts and a
 * description, as mutable auto-properties. The positional constructor copies all seventeen
 * arguments into their properties, and the parameterless one leaves them at their defaults.
 */
using System;
namespace Design.ConvertAsan6ToAsan7
{
    public class CsFactormainconvert
    {
        public int Customer_ID { get; set; }
        public double VisitorPercent { get; set; }
        public int UserId { get; set; }
        public int ReferId { get; set; }
        public int AccDocumentId { get; set; }
        public DateTime? ActionDate { get; set; }
        public DateTime? Dateset { get; set; }
        public decimal FacturNumber { get; set; }
        public decimal amount { get; set; }
        public decimal amountWithoutDescount { get; set; }
        public decimal tax { get; set; }
        public decimal dus { get; set; }
        public decimal discount { get; set; }
        public bool Recycle { get; set; }
        public int Companyid { get; set; }
        public int? visitorId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Arguments bind by position in an order unlike the declarations: _FacturNumber precedes
        /// _ReferId, and _Description sits between _Recycle and _Companyid. The five decimals from
        /// _amount through _discount are adjacent and would compile if swapped, so callers must
        /// keep this exact order.
        /// </summary>
        public CsFactormainconvert(int _Customer_ID, double _VisitorPercent, int _UserId, int _AccDocumentId
            , DateTime? _ActionDate, DateTime? _Dateset, decimal _FacturNumber, int _ReferId,
            decimal _amount, decimal _amountWithoutDescount, decimal _tax, decimal _dus, decimal _discount, bool _Recycle, string _Description,
            int _Companyid, int? _visitorId)
        {
            Customer_ID = _Customer_ID;
            visitorId = _visitorId;
            Description = _Description;
            ReferId = _ReferId;
            VisitorPercent = _VisitorPercent;
            UserId = _UserId;
            AccDocumentId = _AccDocumentId;
            ActionDate = _ActionDate;
            Dateset = _Dateset;
            FacturNumber = _FacturNumber;
            amount = _amount;
            amountWithoutDescount = _amountWithoutDescount;
            tax = _tax;
            dus = _dus;
            discount = _discount;
            Recycle = _Recycle;
            Companyid = _Companyid;
        }
        /// <summary>
        /// Leaves ids and amounts at zero and Recycle false, while ActionDate, Dateset, visitorId
        /// and Description stay null.
        /// </summary>
        public CsFactormainconvert()
        {
        }

    }
}
