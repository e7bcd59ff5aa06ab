// Stand-in for Asan.Phm of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class Phm
    {
        public long Code { get; set; }

        public string Mobile { get; set; }

        public int BirthDate { get; set; }

        public string Email { get; set; }

        public string Fax { get; set; }

        public int MarriageDate { get; set; }

        public string NationalCode { get; set; }

        public string PostalCode { get; set; }

        public string Tell2 { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<Phm> Get_phm(string address)
        {
            return new List<Phm>();
        }
    }
}
