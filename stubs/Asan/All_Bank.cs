// Stand-in for Asan.All_Bank of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class All_Bank
    {
        /// <summary>
        /// Reads the records of the previous version's tables: none here.
        /// </summary>
        public static List<All_Bank> GetBankName()
        {
            return new List<All_Bank>();
        }
    }
}
