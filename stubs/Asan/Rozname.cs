// Stand-in for Asan.Rozname of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System;
using System.Collections.Generic;

namespace Asan
{
    public class Rozname
    {
        public DateTime ActionDate { get; set; }

        public int AnbarID { get; set; }

        public int Atf { get; set; }

        public int BillOPNum { get; set; }

        public double Darsad_takhfif { get; set; }

        public int Date_tasvie { get; set; }

        public int Factor { get; set; }

        public bool? Factor_FromTemp { get; set; }

        public int Factor_Shomare { get; set; }

        public int Factor_V_S { get; set; }

        public int KalaID { get; set; }

        public string OPDescribe { get; set; }

        public uint PersonID { get; set; }

        public double Price { get; set; }

        public double Price_without_takhfif { get; set; }

        public string SHR11 { get; set; }

        public long SHR9 { get; set; }

        public double Tedad { get; set; }

        public double VisitorPercent { get; set; }

        public ADDING adding { get; set; }

        public long? customer_code { get; set; }

        public int dokNumber { get; set; }

        public string type { get; set; }

        public double FSID { get; set; }

        public uint Description_ID { get; set; }

        public long? C { get; set; }

        public long CodingID { get; set; }

        public int Date { get; set; }

        public int Emp_no { get; set; }

        public int Factor_Peyman { get; set; }

        public DateTime Factor_Tarikh { get; set; }

        public string Jari { get; set; }

        public int SND { get; set; }

        public double Serial { get; set; }

        public string UserName { get; set; }

        public double anbarid { get; set; }

        public string cBarcode { get; set; }

        public int fishdate { get; set; }

        public long shr15 { get; set; }

        public long? AccountNo { get; set; }

        public int ActionDbc { get; set; }

        public int ArzCode { get; set; }

        public double ArzPrice { get; set; }

        public long CardCustomer { get; set; }

        public int Date1 { get; set; }

        public int Factor_Code { get; set; }

        public string Factor_Description { get; set; }

        public long? Factor_KodHesab { get; set; }

        public double Factor_Mablagh { get; set; }

        public int Factor_Type { get; set; }

        public int FishId { get; set; }

        public int MashinID { get; set; }

        public int Month { get; set; }

        public int SHR_radif { get; set; }

        public int TED_shr_Radif { get; set; }

        public int TaedID { get; set; }

        public double TedadGoz { get; set; }

        public int UserID { get; set; }

        public int VisitorID { get; set; }

        public int day { get; set; }

        public int year { get; set; }

        public string SHR7 { get; set; }

        public int ATF1 { get; set; }

        public int AtfAddress { get; set; }

        public bool Payed { get; set; }

        public DateTime HDATE { get; set; }

        public long Cod88 { get; set; }

        public int Bhs89 { get; set; }

        public DateTime? timerecord { get; set; }

        public int sAtF { get; set; }

        public double? property { get; set; }

        public string kardnumber { get; set; }

        public string ursername { get; set; }

        public int posid { get; set; }

        public long sanadadad { get; set; }

        public int statususer { get; set; }

        public int statuspos { get; set; }

        public double amountded { get; set; }

        public double? amountbed { get; set; }

        public long? codefish { get; set; }

        public double? fishAmount { get; set; }

        public long idcode { get; set; }

        public string accfish { get; set; }

        public double accpricefish { get; set; }

        public double acpricefishAmount { get; set; }

        public bool specialsale { get; set; }

        public long specialsalefish { get; set; }

        public long codebsf { get; set; }

        public string serial_bank { get; set; }

        public int? toz { get; set; }

        public int? status { get; set; }

        public bool? isformal { get; set; }

        public double discount_formal { get; set; }

        public int currency { get; set; }

        public double curramount { get; set; }

        public int VahedTol { get; set; }

        public int? agent { get; set; }

        public long bsf { get; set; }

        public long codeBank { get; set; }

        public int ID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<Rozname> GetRozname(string address)
        {
            // The address is ignored. Any path, even one that does not exist, gives an empty list
            // and no error, whereas the library reads the records stored there.
            return new List<Rozname>();
        }
    }
}
