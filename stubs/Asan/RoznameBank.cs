// Stand-in for Asan.RoznameBank of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class RoznameBank
    {
        public int AnbarID { get; set; }

        public int Atf { get; set; }

        public int Date { get; set; }

        public long? PersonID { get; set; }

        public double Price { get; set; }

        public string SHR11 { get; set; }

        public long chequeNumber { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<RoznameBank> GetRoznameBank(string address)
        {
            return new List<RoznameBank>();
        }
    }
}
