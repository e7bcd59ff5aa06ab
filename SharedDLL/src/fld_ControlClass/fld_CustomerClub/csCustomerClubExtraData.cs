/*
 * Holds a customer's club point totals by customer ID; the class enforces no relation among the
 * four totals.
 */
namespace SharedDLL.fld_ControlClass.fld_CustomerClub
{
    public class csCustomerClubExtraData
    {
        public int customerID { get; set; }
        public decimal AllPoint { get; set; }
        public decimal AllUsedPoint { get; set; }
        public decimal AllExpirePoint { get; set; }
        public decimal AllUsablePoint { get; set; }
    }
}
