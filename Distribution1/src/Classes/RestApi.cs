/*
 * Exposes one app setting and a visitor id-and-name pair; nothing here sends requests.
 */
using Distribution1.ViewModel;
using DevExpress.Xpf.Grid;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Store;
using System.Windows;
using AccountingDataContext;

namespace Distribution1.Classes
{
    public static class Setting
    {


        /// <summary>
        /// Read from the DistributionApiUrl app setting once, on first use of Setting. A missing
        /// key yields null, and the value cannot change while the program runs.
        /// </summary>
        public static readonly string ApiUrl = System.Configuration.ConfigurationManager.AppSettings["DistributionApiUrl"];
      

    }

    public class SiteVisitor
    {
        public long VisitorID { get; set; }
        public string VisitorName { get; set; }

    }
}
