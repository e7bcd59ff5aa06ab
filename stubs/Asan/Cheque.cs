// Stand-in for Asan.Cheque of the library that reads the previous version's database (no registry
// serves it). No database of the previous version can be read here: the reader returns no records.
using System;
using System.Collections.Generic;

namespace Asan
{
    public class Cheque
    {
        public int ATF { get; set; }

        public double Amount { get; set; }

        public string BankBranch { get; set; }

        public int BankID { get; set; }

        public int? BankId { get; set; }

        public string CheqNo { get; set; }

        public string ChequeBookNumber { get; set; }

        public int Cheque_AllBankID { get; set; }

        public int Cheque_ID { get; set; }

        public int ChkBank { get; set; }

        public string CustomerName { get; set; }

        public int Date_sar { get; set; }

        public string Jari { get; set; }

        public long Number { get; set; }

        public double Price { get; set; }

        public string TransactionNumber { get; set; }

        public int bankS { get; set; }

        public byte bid { get; set; }

        public int numver { get; set; }

        public long? ChequeCustomerID { get; set; }

        public double ChequeNo { get; set; }

        public DateTime? Cheque_DateSar { get; set; }

        public int Cheque_FactorFrom { get; set; }

        public string Cheque_Jari { get; set; }

        public double Cheque_NumCheck { get; set; }

        public int? DateShmsi { get; set; }

        public DateTime? Date_Receive_Pay { get; set; }

        public DateTime? DueDate { get; set; }

        public string GetTime { get; set; }

        public string No1 { get; set; }

        public double Number_Cheque { get; set; }

        public string Owner { get; set; }

        public string ReceiverName { get; set; }

        public DateTime? cZohrSanadDate { get; set; }

        public int daySar { get; set; }

        public int monthSar { get; set; }

        public int yearSar { get; set; }

        public string jari { get; set; }

        public double nm { get; set; }

        public double numCheck { get; set; }

        public DateTime? ToBank { get; set; }

        public int? ChkJari { get; set; }

        public long? ChkNo { get; set; }

        /// <summary>
        /// Reads the records of the previous version's database at the given address: none here.
        /// </summary>
        public static List<Cheque> GetCheque(string address)
        {
            return new List<Cheque>();
        }
    }
}
