/*
 * Plain data holders whose properties are all strings, with no parsing or checks. Each outer class
 * wraps one nested model class and creates it in its constructor, so a new outer instance exposes
 * a model object rather than null. Commodityme carries a single code string. Commodity carries
 * many strings covering points, temperatures, percentages, contact details, tax, names and visitor
 * credentials.
 */
using System.Windows.Controls;

namespace Validation
{
    public class Commodityme
    {
        /// <summary>
        /// Settable, so callers may replace the model that the constructor creates.
        /// </summary>
        public CommodityModeld CommodityModelMasterss{ get; set; }
        public Commodityme()
        {
            CommodityModelMasterss = new CommodityModeld();
        }
        public class CommodityModeld
        {
            public string txtCodeCommodityss { get; set; }
        }
    }

    public class Commodity
    {

        public CommodityModel CommodityModelMaster { get; set; }
        public Commodity()
        {
            // Created eagerly so the property starts non-null, though a caller can still set it to
            // null later.
            CommodityModelMaster = new CommodityModel();
        }
        public class CommodityModel
        {
            /// <summary>
            /// Numeric-looking values such as points and temperatures are kept as text, so any
            /// conversion must happen where they are read.
            /// </summary>
            public string txtMinPointInformation { get; set; }
            public string txtMaxPointInformation { get; set; }
            public string txtMinTemperature { get; set; }
            public string txtMaxemperature { get; set; }
            public string txtPerBuy { get; set; }

            public string txtPerAmount { get; set; }
            public string txtPerPersent { get; set; }
            public string txtCodeCommodity { get; set; }
            public string txtSerialCommodity { get; set; }

            public string txtNameCommodity { get; set; }
            public string txtLastName { get; set; }
            public string NationalCode { get; set; }
            public string txtEmail { get; set; }
            public string txtWebSite { get; set; }
            public string txtMobail { get; set; }
            public string txtCustomerCode { get; set; }
            public string txtNameSummery { get; set; }

            public string txtTax { get; set; }

            public string txtAvarez { get; set; }

            public string txtVisitor { get; set; }

            public string txtAmount { get; set; }
            public string txtSerial { get; set; }


            public string dd { get; set; }
            
            public string PersonName { get; set; }
            public string ProductName { get; set; }
            public string CashName { get; set; }
           
           
            public string CompanyName{ get; set; }
            public string GroupVisitorName { get; set; }
            public string NewAccountGroup { get; set; }
            public string NewCustomerGroupTitle { get; set; }
            public string VisitorCoding { get; set; }
            public string VisitorPassword { get; set; }

        }
    }
}
