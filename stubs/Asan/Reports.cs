// Stand-in for Asan.Reports of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: it finds no records.
namespace Asan
{
    public static class Reports
    {
        /// <summary>
        /// The cash balance of the previous version's database at the given address: the sum over
        /// its cash records, of which none can be read here, so 0.
        /// </summary>
        public static long GetCash_F6(string address)
        {
            return 0;
        }
    }
}
