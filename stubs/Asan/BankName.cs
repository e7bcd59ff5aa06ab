// Stand-in for Asan.BankName of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class BankName
    {
        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<BankName> GetBankNames(string address)
        {
            return new List<BankName>();
        }
    }
}
