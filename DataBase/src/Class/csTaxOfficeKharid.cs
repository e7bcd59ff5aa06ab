/*
 * Holds one flat record of 33 properties, mostly strings and ints. Callers fill it through the
 * 27-argument constructor or through setters after the empty constructor.
 */
namespace DataBase.Class
{
    public class csTaxOfficeKharid
    {

        /// <summary>
        /// The constructor does not set Radif, so it stays 0 until assigned. TakhfifPrice,
        /// FactorNumber, FactorDate, VajhType and SarFaslType likewise keep their defaults.
        /// </summary>
        public int Radif { get; set; }
        public string KalaKhadamatName { get; set; }
       public int KalaCode { get; set; }
        public int BargashtType { get; set; }
        /// <summary>
        /// Price and the two values after it are strings, not numbers, so any numeric handling of
        /// them happens outside this class.
        /// </summary>
        public string Price { get; set; }
        public string MaliatArzeshAfzoodeh { get; set; }
        public string AvarezArzeshAfzoodeh { get; set; }
        public string TakhfifPrice { get; set; }
        public string ForoushandePostCode { get; set; }
        public string ForoushandePerCityCode { get; set; }
        public string ForoushandeTell { get; set; }
        public string ForoushandeAddress { get; set; }
        public string ForoushandeName { get; set; }
        public string ForoushandeLastNameSherkatName { get; set; }
        public string ForoushandeEconomicNO { get; set; }
        public string ForoushandeNationalCode { get; set; }
        public int HCForoushandeTypeCode { get; set; }
        public int ForoushandeHozeh { get; set; }
        /// <summary>
        /// StateCodest with StateCode, and CityCodest with CityCode, are string and int pairs set
        /// from separate arguments. Nothing here derives one from the other or keeps them
        /// consistent.
        /// </summary>
        public string StateCodest { get; set; }
        public string CityCodest{ get; set; }
        public int StateCode{ get; set; }
        public int CityCode{ get; set; }
        public string FactorNumber{ get; set; }
              public string FactorDate{ get; set; }
              public string VajhType{ get; set; }
              public int SarFaslType{ get; set; }
              /// <summary>
              /// IsSent is an int, not a bool, so it can hold any value, not only 0 and 1.
              /// </summary>
              public int IsSent{ get; set; }
              public int TempKey{ get; set; }
              public int HCForoushandeType1Code{ get; set; }
              /// <summary>
              /// Sarjam and Takhfif are plain flags that start false when built through the empty
              /// constructor.
              /// </summary>
              public bool Sarjam{ get; set; }
              public bool Takhfif{ get; set; }
              public string KharidDate { get; set; }
              public int ReferId { get; set; }
      

        /// <summary>
        /// Argument order differs from property order: _BargashtType comes before _KalaCode.
        /// Because both are ints, swapping them compiles without complaint. Every argument is
        /// copied as given, with no null or range check.
        /// </summary>
        public csTaxOfficeKharid(string _KalaKhadamatName,int _BargashtType, int _KalaCode, string _Price, string _MaliatArzeshAfzoodeh, string _AvarezArzeshAfzoodeh, string _ForoushandePostCode, string _ForoushandePerCityCode, string _ForoushandeTell, string _ForoushandeAddress, string _ForoushandeName, string _ForoushandeLastNameSherkatName, string _ForoushandeEconomicNO, string _ForoushandeNationalCode, int _HCForoushandeTypeCode, int _ForoushandeHozeh, string _StateCodest, string _CityCodest, int _StateCode, int _CityCode,int _IsSent, int _TempKey , int _HCForoushandeType1Code , bool _Sarjam , bool _Takhfif, string _KharidDate, int _ReferId)
        {
            KalaKhadamatName = _KalaKhadamatName;
            BargashtType = _BargashtType;
            KalaCode = _KalaCode;
            Price = _Price;
            MaliatArzeshAfzoodeh = _MaliatArzeshAfzoodeh;
            AvarezArzeshAfzoodeh = _AvarezArzeshAfzoodeh;
            ForoushandePostCode = _ForoushandePostCode;
            ForoushandePerCityCode = _ForoushandePerCityCode;
            ForoushandeTell = _ForoushandeTell;
            ForoushandeAddress = _ForoushandeAddress;
            ForoushandeName = _ForoushandeName;
            ForoushandeLastNameSherkatName = _ForoushandeLastNameSherkatName;
            ForoushandeEconomicNO = _ForoushandeEconomicNO;
            ForoushandeNationalCode = _ForoushandeNationalCode;
            HCForoushandeTypeCode = _HCForoushandeTypeCode;
            ForoushandeHozeh = _ForoushandeHozeh;
            StateCodest = _StateCodest;
            CityCodest = _CityCodest;
            StateCode = _StateCode;
            CityCode = _CityCode;
              IsSent = _IsSent;
              TempKey = _TempKey ;
              HCForoushandeType1Code = _HCForoushandeType1Code ;
              Sarjam = _Sarjam ;
              Takhfif = _Takhfif;
              KharidDate = _KharidDate;
              ReferId = _ReferId;
        }

        public csTaxOfficeKharid() { }
    }
}
