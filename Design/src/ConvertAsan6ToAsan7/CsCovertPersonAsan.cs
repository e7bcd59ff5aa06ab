/*
 * Holds one person record as mutable auto-properties with no behaviour. Values arrive either
 * through the positional constructor, which copies its twenty-eight arguments into the matching
 * properties, or by assignment after the parameterless constructor. Gender and CompanyId are
 * nullable ints, so a missing value stays distinct from zero, and the three date fields are
 * nullable as well.
 */
namespace Design.ConvertAsan6ToAsan7
{
    public class CsCovertPersonAsan
    {
        public long Code { get; set; }
        public long Codingperson { get; set; }
        public string FullName { get; set; }
        public string Name { get; set; }
        public int? Gender { get; set; }
        public long Group { get; set; }
        public long Parent { get; set; }
        public long ParentCoding { get; set; }
        public string Tell { get; set; }
        public string Address { get; set; }
        public double Atebar_Daftare { get; set; }
        public double Atebar_Daftare_chek { get; set; }
        public long Rt_Sm_Arz { get; set; }
        public long Ted_Roz_Tasve { get; set; }
        public System.DateTime? BirthDate { get; set; }
        public System.DateTime? dateset { get; set; }
        public string Email { get; set; }
        public System.DateTime? MarriageDate { get; set; }
        public string Fax { get; set; }
        public string Mobile { get; set; }
        public string NationalCode { get; set; }
        public string PostalCode { get; set; }
        public string Tell2 { get; set; }
        public int UserId { get; set; }
        public int? CompanyId { get; set; }
        public bool AccountRemainShoInFactor { get; set; }
        public bool Coding_Recycle { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// Only set directly, since neither constructor assigns it, so it is null right after
        /// construction.
        /// </summary>
        public string Customer_SubscriptionCode { get; set; }
        /// <summary>
        /// Binding is positional, and the order differs from the property order. _Coding_Recycle,
        /// _CurrencyId and _AccountRemainShoInFactor come last, after _CompanyId, although
        /// AccountRemainShoInFactor is declared earlier. Runs of same-typed parameters, such as the
        /// long pairs _Code/_Codingperson and _Parent/_ParentCoding or the string run _Mobile,
        /// _NationalCode, _PostalCode, _Tell2, would still compile if swapped, so callers must
        /// follow this list exactly.
        /// </summary>
        public CsCovertPersonAsan(long _Code
           , long _Codingperson, string _FullName,
             string _Name, int? _Gender, long _Group
           , long _Parent, long _ParentCoding,
             string _Tell, string _Address,
            double _Atebar_Daftare,
            double _Atebar_Daftare_chek,
            long _Rt_Sm_Arz, long _Ted_Roz_Tasve,
          System.DateTime? _BirthDate,
           System.DateTime? _dateset,
          string _Email,
           System.DateTime? _MarriageDate,
            string _Fax,
             string _Mobile, string _NationalCode,
            string _PostalCode, string _Tell2,
        int _UserId, int? _CompanyId,
            bool _Coding_Recycle,int _CurrencyId,bool _AccountRemainShoInFactor)
        {
            Code = _Code;
            ParentCoding = _ParentCoding;
            Coding_Recycle = _Coding_Recycle;
            dateset = _dateset;
            Codingperson = _Codingperson;
            FullName = _FullName;
            Name = _Name;
            Gender = _Gender;
            Group = _Group;
            Parent = _Parent;
            UserId = _UserId;
            Tell = _Tell;
            CompanyId = _CompanyId;
            Address = _Address;
            Atebar_Daftare = _Atebar_Daftare;
            Atebar_Daftare_chek = _Atebar_Daftare_chek;
            Rt_Sm_Arz = _Rt_Sm_Arz;
            Ted_Roz_Tasve = _Ted_Roz_Tasve;
            AccountRemainShoInFactor = _AccountRemainShoInFactor;
            BirthDate = _BirthDate;
            Email = _Email;
            Fax = _Fax;
            MarriageDate = _MarriageDate;
            Mobile = _Mobile;
            NationalCode = _NationalCode;
            PostalCode = _PostalCode;
            Tell2 = _Tell2;
            CurrencyId = _CurrencyId;
        }
        /// <summary>
        /// Every property keeps its default: numbers are zero, flags are false, and strings,
        /// Gender, CompanyId and the dates are null.
        /// </summary>
        public CsCovertPersonAsan()
        {
        }


    }
}
