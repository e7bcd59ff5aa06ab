/*
 * Holds one record of name, code, contact and registration values in 22 properties. It is set
 * either through a 21-argument constructor or through setters after the empty one.
 */
namespace DataBase.Class
{
    public class csTaxOfficePersonal
    {

        /// <summary>
        /// ID is the only property the constructor does not set, so it stays 0 until assigned.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Despite the Field suffix, these are auto-properties like the rest and behave the same as
        /// names without the suffix.
        /// </summary>
        public string companyNameField { get; set; }
        public string oldEconomicNoField { get; set; }
        public string newEconomicNoField { get; set; }
        public string nationalCodeField { get; set; }
        /// <summary>
        /// taxPayerTypeField is a string, while Band, SabteNam and Tabeiat are ints. The
        /// constructor copies each value as given, with no parsing or range check.
        /// </summary>
        public string taxPayerTypeField { get; set; }
        public string postalCodeField { get; set; }
        public string countryField { get; set; }
        public string telCodeField { get; set; }
        public string telNoField { get; set; }
        public string faxNoField { get; set; }
        public string registrationNoField { get; set; }
        public string hozehField { get; set; }
        public string Address { get; set; }
        public string ShahrCode { get; set; }
        public string EdareKolCode { get; set; }
        public string UserName { get; set; }
        public int Band { get; set; }
        public int SabteNam { get; set; }
        public string MoadyName { get; set; }
        public int Tabeiat{ get; set; }
        public string MobileNo { get; set; }


        /// <summary>
        /// Parameters follow the property order exactly. The first sixteen are all strings, so a
        /// swapped pair among them still compiles.
        /// </summary>
        public csTaxOfficePersonal(string _companyNameField, string _oldEconomicNoField, string _newEconomicNoField, string _nationalCodeField, string _taxPayerTypeField, string _postalCodeField, string _countryField, string _telCodeField, string _telNoField, string _faxNoField, string _registrationNoField, string _hozehField, string _Address, string _ShahrCode, string _EdareKolCode, string _UserName, int _Band, int _SabteNam, string _MoadyName , int _Tabeiat,  string _MobileNo )
        {

            companyNameField = _companyNameField;
            oldEconomicNoField = _oldEconomicNoField;
            newEconomicNoField = _newEconomicNoField;
            nationalCodeField = _nationalCodeField;
            taxPayerTypeField = _taxPayerTypeField;
            postalCodeField = _postalCodeField;
            countryField = _countryField;
            telCodeField = _telCodeField;
            telNoField = _telNoField;
            faxNoField = _faxNoField ;
            registrationNoField = _registrationNoField;
            hozehField = _hozehField;
            Address = _Address;
            ShahrCode = _ShahrCode;
            EdareKolCode = _EdareKolCode;
            UserName = _UserName;
            Band = _Band;
            SabteNam = _SabteNam;
            MoadyName = _MoadyName;
            Tabeiat = _Tabeiat;
            MobileNo = _MobileNo;
        }

       public csTaxOfficePersonal()
        { 
        }
    }
}
