/*
 * Holds one report row as settable properties, with company and list identifiers as strings and
 * amounts and a person count as nullable doubles. An instance can be built empty and filled
 * through the setters, or built in one call through the sixteen-argument constructor, which copies
 * each argument into the property of matching name.
 */
using System.Windows;
using System.Windows.Controls;
using DataBase;
using System.IO.Packaging;
using System.Data.SqlClient;



namespace Report.Class
{
  public  class PrintClassAllBimeh
    {
        public string CompanyName { get; set; }
        public string BimehBranch { get; set; }
        public string PeyvastCD { get; set; }
        public string CompanyID { get; set; }
        public string ManegerName { get; set; }
        public string CompanyAddress { get; set; }
        public string MonthName { get; set; }
        public string monthn { get; set; }
        public string Yearn { get; set; }
        public string ListID { get; set; }
        public string PeymanRadif { get; set; }
        /// <summary>
        /// Nullable, so a missing amount stays null instead of becoming 0, and readers have to
        /// handle null.
        /// </summary>
        public double? ManegerBimehAmount { get; set; }
        public double? BikariBimeh { get; set; }
        public double? SahmeBimeh { get; set; }
        public double? SumBimeAmount { get; set; }
        /// <summary>
        /// Typed as double? like the amounts, not as an integer.
        /// </summary>
        public double? PersonCount { get; set; }
        /// <summary>
        /// Leaves every string and every double? null, for filling through object initializers or
        /// setters.
        /// </summary>
        public PrintClassAllBimeh() { }
        /// <summary>
        /// Argument order differs from the property order: _BimehBranch and _PeyvastCD come before
        /// _CompanyName, and _SumBimeAmount comes before _SahmeBimeh. Callers must follow this
        /// signature, not the property list.
        /// </summary>
        public PrintClassAllBimeh(string _BimehBranch, string _PeyvastCD
            , string _CompanyName, string _CompanyID, string _ManegerName, string _CompanyAddress
            , string _MonthName, string _monthn, string _Yearn, string _ListID
            , string _PeymanRadif, double? _ManegerBimehAmount
            , double? _BikariBimeh, double? _SumBimeAmount, double? _SahmeBimeh, double? _PersonCount)
        {
            this.CompanyName = _CompanyName; ;
            this.BimehBranch = _BimehBranch;
            this.PeyvastCD = _PeyvastCD;
            this.CompanyID = _CompanyID;
            this.ManegerName = _ManegerName;
            this.CompanyAddress = _CompanyAddress;
            this.MonthName = _MonthName;
            this.monthn = _monthn;
            this.Yearn = _Yearn;
            this.ListID = _ListID;
            this.PeymanRadif = _PeymanRadif;
            this.ManegerBimehAmount = _ManegerBimehAmount;
            this.BikariBimeh = _BikariBimeh;
            this.SumBimeAmount = _SumBimeAmount;
            this.SahmeBimeh = _SahmeBimeh;
            this.PersonCount = _PersonCount;
        
        }



    }
}
