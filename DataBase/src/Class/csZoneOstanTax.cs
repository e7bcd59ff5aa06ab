/*
 * Holds ShahrCode and Shahr with OstanCode and Ostan as one row. The constructor takes _ShahrCode,
 * _Shahr, _Ostan, _OstanCode, so the two int codes sit at the ends.
 */
namespace DataBase.Class
{
    public class csZoneOstanTax
    {
        public int ShahrCode { get; set; }
        public string Shahr { get; set; }
        public string Ostan { get; set; }
        public int OstanCode { get; set; }

        public csZoneOstanTax(int _ShahrCode, string _Shahr, string _Ostan, int _OstanCode)
        {
            ShahrCode = _ShahrCode;
            Shahr = _Shahr;
            Ostan = _Ostan;
            OstanCode = _OstanCode;
        }

        public csZoneOstanTax()
        { 
        }
    }
}
