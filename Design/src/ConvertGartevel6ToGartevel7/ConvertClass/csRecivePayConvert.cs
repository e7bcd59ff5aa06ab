/*
 * Declares plain field containers nested in the partial class csRecivePayConvert, with no methods
 * or logic of their own. They link into a tree: esnadConvert holds one csReturnConvert, lists of
 * csReturnConvert and csSanadConvert, and a list of further esnadConvert through share, so it can
 * nest to any depth. csReturnConvert and csReciveConvert each carry a sequence of per-entry
 * records. Every field is public and starts at its type default, so callers fill them directly.
 */
using System;
using System.Collections.Generic;
using DataBase;
using SharedDLL;
using StandardPayroll;

namespace Design.ConvertGartevel6ToGartevel7.ConvertClass
{
    public partial class csRecivePayConvert
    {
        /// <summary>
        /// Many counters here are uint or ulong, so a negative signed value needs an explicit cast
        /// to be stored.
        /// </summary>
        public class csReturnConvert
        {
            public Nullable<DateTime> GartevelDate;
            public Nullable<short> GartevelTime;
            public float SumPricePay;
            public double BillDiscount;
            public uint BillCash;
            public ulong Num;
            public uint Bimeh;
            public uint BillFactor;
            public uint Bank;
            public ulong BankNum;
            public uint CheckID;
            public ulong? CheckNum;
            public uint FactorType;
            public uint FactorSerial;
            public uint Sherkat;
            public ushort Mohasebe;
            public uint Edit;
            public uint Cash;

            public float Pricepay;
            public float Pricebill;
            public double Price;

            public uint Person;
            public uint User;
            public ushort GartevelBank;
            public uint Anbar;

            public double Credit;
            public double SumPayKetab;
            public long? BankNumSource;
            public string SerialTedad;

            public uint Year;
            /// <summary>
            /// Stays null until assigned, so code that enumerates it must check for null first.
            /// </summary>
            public IEnumerable<csReciveFactorsConvert> Recive;

        }
        /// <summary>
        /// Recive here is ulong while csFactorsConvert.Recive is uint, so a value above 4294967295
        /// cannot pass between them without a truncating cast.
        /// </summary>
        public class csReciveConvert
        {
            public ulong Recive;
            public IEnumerable<csFactorsConvert> FactorList;
        }

        public class csFactorsConvert
        {
            public Nullable<DateTime> FactorDate;
            public uint Moien;
            public int MoienType;
            public Nullable<uint> Sanad;
            public uint Recive;
        }

        public class csReciveFactorsConvert
        {
            /// <summary>
            /// ReciveDate is null when unset, but reportDate is a plain DateTime and defaults to
            /// DateTime.MinValue.
            /// </summary>
            public Nullable<DateTime> ReciveDate;
            public uint moien;
            public int type;
            public Nullable<uint> sanad;
            public ulong recive;
            public uint percent;
            public ulong ReportNum;
            public DateTime reportDate;
        }

        public class esnadConvert
        {
            /// <summary>
            /// share points back to esnadConvert, so code walking the tree must stop at null or
            /// empty share lists; all lists start null.
            /// </summary>
            public csReturnConvert Esnad;
            public List<csSanadConvert> Sanad;
            public List<csReturnConvert> ReturnEsnad;
            public List<csSanadConvert> Tasviye;
            public List<esnadConvert> share;
        }

        public class csSanadConvert
        {
            /// <summary>
            /// Value and Wage are decimal while CurrencyPrice and CurrencyValue are double, so
            /// combining them needs an explicit cast.
            /// </summary>
            public bool EsnadMokasebati;
            public DateTime? Date;
            public byte? Time;
            public bool EsanadFaktorMostaghim;
            public bool EsnadEghdam;
            public bool? EsnadMoghayerat;
            public bool Cash;
            public string Describe;
            public decimal Value;
            public uint EsnadType;
            public int EsnadNum;
            public int BaseinfoID;
            public ushort CheckType;
            public byte CheckVaziat;
            public uint User;
            public uint BillPerson;
            public uint BillSanad;
            public uint BillFactor;
            public uint BillFactorType;
            public byte? AccountID;
            public int SandooqID;
            public int checkID;
            public long? CheckNum;
            public byte Bank;
            public ushort BankBranch;
            public int accountSanad;
            public ulong accountNum;
            public byte GartevelBankAccountID;
            public uint accountPerson;
            public string accountDetail;
            public decimal Wage;
            public byte? WageType;
            public bool? WageIsDone;
            public byte? WageBase;
            public uint ApplyBillPerson;
            public uint Currency;
            public double CurrencyPrice;
            public double CurrencyValue;
            public uint EsnadID;
        }
    }
}
