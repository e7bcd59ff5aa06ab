/*
 * Holds one product row with a count, a nullable start and end number, and a request number kept
 * as text.
 */
namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csPishProduce_Numerator
    {
        public int Row { get; set; }
        public long? ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal? Count { get; set; }
        public long? StartNumerator { get; set; }
        public long? EndNumerator { get; set; }
        public string ReguestNumber { get; set; }
    }
}
