/*
 * Holds five nullable integer counts, where null stays distinct from a count of zero.
 */
namespace SharedDLL
{
    public class SaleTabsCount
    {
        public int? RegisteredPishFactorCount;
        public int? NotVerifiedPishFactorCount;
        public int? VerifiedPishFactorCount;
        public int? ConfirmedPishFactorCount;
        public int? FactorCount;
    }
}
