// Stand-in for Asan.Persons of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class Persons
    {
        public long Code { get; set; }

        public string Name { get; set; }

        public long Parent { get; set; }

        public string Address { get; set; }

        public double Mab { get; set; }

        public double Atebar_Daftare { get; set; }

        public double Atebar_Daftare_chek { get; set; }

        public int Gender { get; set; }

        public int Group { get; set; }

        public long Rt_Sm_Arz { get; set; }

        public int Ted_Roz_Tasve { get; set; }

        public string Tell { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<Persons> GetPersons(string address)
        {
            return new List<Persons>();
        }
    }
}
