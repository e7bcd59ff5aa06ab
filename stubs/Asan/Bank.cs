// Stand-in for Asan.Bank of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class Bank
    {
        public int Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<Bank> GetBank(string address)
        {
            return new List<Bank>();
        }
    }
}
