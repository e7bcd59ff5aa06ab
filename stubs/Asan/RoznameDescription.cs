// Stand-in for Asan.RoznameDescription of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class RoznameDescription
    {
        public int Emp_no { get; set; }

        public int ID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<RoznameDescription> GetRoznameDescription(string address)
        {
            return new List<RoznameDescription>();
        }
    }
}
