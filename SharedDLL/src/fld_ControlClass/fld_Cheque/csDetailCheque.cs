/*
 * Holds nine decimal totals with no logic. The class does not compute RecieveDocumentAll or
 * PayDocumentAll from the other fields, so whatever fills it must set them. Because the totals are
 * non-nullable, any total left unset reads as 0.
 */
namespace SharedDLL.fld_ControlClass.fld_Cheque
{
   public class csDetailCheque
    {
        public decimal RecieveDocumentCash { get; set; }
        public decimal RecieveDocumentInAccount { get; set; }
        public decimal RecieveDocumentReturn { get; set; }
        public decimal RecieveDocumentReturnToCustomer { get; set; }
        public decimal RecieveDocumentAll { get; set; }
        public decimal PayDocumentDate { get; set; }
        public decimal PayDocumentNoDate { get; set; }
        public decimal PayDocumentReturn { get; set; }
        public decimal PayDocumentAll { get; set; }
    }
}
