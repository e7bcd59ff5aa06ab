/*
 * Holds a nullable ID, a nullable long Coding, a Title and a btnEnable flag that defaults to
 * false.
 */
namespace SharedDLL.fld_ControlClass.fld_FinancialRatio
{
    public class csFinancialRatio
    {
        public int? ID { get; set; }
        public long? Coding { get; set; }
        public string Title { get; set; }
        public bool btnEnable { get; set; }
    }
}
