// Stand-in for Asan.SerialNumber_Technical of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class SerialNumber_Technical
    {
        public ulong BuyFactorNumber { get; set; }

        public ulong SaleFactorNumber { get; set; }

        public string Serial { get; set; }

        public ulong kalaCode { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<SerialNumber_Technical> GetSerialNumber(string address)
        {
            return new List<SerialNumber_Technical>();
        }
    }
}
