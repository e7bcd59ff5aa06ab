// Stand-in for Asan.Product of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System.Collections.Generic;

namespace Asan
{
    public class Product
    {
        public long Code { get; set; }

        public double Karton { get; set; }

        public double Mab { get; set; }

        public double Mab2 { get; set; }

        public double Mab3 { get; set; }

        public string Mabfo { get; set; }

        public double Mabfo4 { get; set; }

        public string Name { get; set; }

        public long Nsf { get; set; }

        public long Parent { get; set; }

        public string SizeKala { get; set; }

        public double SumTed { get; set; }

        public double[] Ted { get; set; }

        public int Tdk { get; set; }

        public double Tgz { get; set; }

        public int Vhd { get; set; }

        public string serial { get; set; }

        public double visitor_percent { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<Product> GetProduct(string address)
        {
            return new List<Product>();
        }
    }
}
