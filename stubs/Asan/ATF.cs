// Stand-in for Asan.ATF of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class ATF
    {
        /// <summary>
        /// Reads the records of the previous version's tables: none here.
        /// </summary>
        public static List<ATF> GETATF()
        {
            return new List<ATF>();
        }
    }
}
