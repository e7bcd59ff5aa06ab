/*
 * One courier entry for display: source, destination and recipient contacts, rent amount, send
 * date and a numeric courier code.
 */
using System;

namespace Design.fld_Dashboard
{
    public class CourierModel
    {
        public int Row { get; set; }
        public string SourceName { get; set; }
        public string SourceAddress { get; set; }
        public string SourcePhone { get; set; }
        public string DestinationName { get; set; }
        public string DestinationAddress { get; set; }
        public string DestinationPhone { get; set; }
        public string RecipientName { get; set; }
        public string RecipientPhone { get; set; }
        public decimal? RentAmount { get; set; }
        public DateTime? SendDate { get; set; }
        /// <summary>
        /// CourierCode is not nullable, unlike the amount and date values.
        /// </summary>
        public long CourierCode { get; set; }
    }
}
