/*
 * Holds one product label's values as plain settable properties with no logic. The five price
 * values pair by suffix with the five header strings. Quantities use three numeric types:
 * TedadeKala is decimal?, while TedadVahed2 and TedadVahed3 are double.
 */
using System;

namespace SharedDLL.fld_ControlClass.Product
{
    public class ProductLabelPrint
    {
        public string Barcode { get; set; }
        public string Serialkala { get; set; }
        public string NameKala { get; set; }
        public Int64? CodeKala { get; set; }
        /// <summary>
        /// GheymateKala through GheymateKala4 pair with HeaderGheymateKala through
        /// HeaderGheymateKala4 by matching suffix.
        /// </summary>
        public decimal GheymateKala { get; set; }
        public decimal GheymateKala1 { get; set; }
        public decimal GheymateKala2 { get; set; }
        public decimal GheymateKala3 { get; set; }
        public decimal GheymateKala4 { get; set; }
        public string HeaderGheymateKala { get; set; }
        public string HeaderGheymateKala1 { get; set; }
        public string HeaderGheymateKala2 { get; set; }
        public string HeaderGheymateKala3 { get; set; }
        public string HeaderGheymateKala4 { get; set; }
        public string LatinKala { get; set; }
        public string DescriptionKala { get; set; }
        public string Product_ShortName { get; set; }
        public int Ratio { get; set; }
        /// <summary>
        /// Nullable, unlike TedadVahed2 and TedadVahed3, which default to 0.
        /// </summary>
        public decimal? TedadeKala { get; set; }
        public string SerialFani { get; set; }
        public bool isChecked { get; set; }
        public int NumeratorID { get; set; }
        public string SerialService { get; set; }
        public decimal FactorNumber { get; set; }
        public string AdditionalSerial3 { get; set; }
        public string AdditionalSerial2 { get; set; }
        public string AdditionalSerial1 { get; set; }
        public double TedadVahed2 { get; set; }
        public double TedadVahed3 { get; set; }
    }
}
