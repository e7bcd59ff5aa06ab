// Stand-in for Asan.Visitor of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class Visitor
    {
        public string Name { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<Visitor> GetVisitor(string address)
        {
            return new List<Visitor>();
        }
    }
}
