// Stands in for the program's web services: the records the local server keeps, held in memory
// and, when a data file is given, written back to that JSON file after every change.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace LocalApiServer
{
    /// <summary>
    /// A company of the distribution service, with the login its screens send as a Token.
    /// StartTime and EndTime are the working hours as TimeSpan ticks, null until saved.
    /// </summary>
    public class CompanyRecord
    {
        public long CompanyID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public long? StartTime { get; set; }
        public long? EndTime { get; set; }
    }

    /// <summary>
    /// A visitor of a distribution company; the shape VisitorList returns.
    /// </summary>
    public class CompanyVisitorRecord
    {
        public long CompanyID { get; set; }
        public long VisitorID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public string HardwareAddress { get; set; }
    }

    /// <summary>
    /// An order a visitor of a company placed, waiting to be turned into a pro-forma invoice.
    /// </summary>
    public class CompanyFactorRecord
    {
        public long CompanyID { get; set; }
        public FactorView Factor { get; set; }
        public List<FactorDetailView> Details { get; set; } = new List<FactorDetailView>();
        public bool PishFactorSaved { get; set; }
        public DateTime? PishFactorDate { get; set; }
    }

    /// <summary>
    /// A product the company sent for its visitors (the JSON of the program's product row).
    /// </summary>
    public class CompanyProductRecord
    {
        public long CompanyID { get; set; }
        public long ProductID { get; set; }
        public Newtonsoft.Json.Linq.JObject Product { get; set; }
    }

    public class FactorView
    {
        public long FactorID { get; set; }
        public int? ReferID { get; set; }
        public long? CustomerID { get; set; }
        public DateTime? FactorDate { get; set; }
        public string Description { get; set; }
        public DateTime? DateSet { get; set; }
        public bool? Factor_Recycle { get; set; }
        public decimal? TotalAmount { get; set; }
        public DateTime? RecycleDate { get; set; }
        public decimal? TotalDiscount { get; set; }
        public decimal? TotalTax { get; set; }
        public decimal? TotalDues { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public long? VisitorID { get; set; }
    }

    public class FactorDetailView
    {
        public long FactorDetailID { get; set; }
        public long? FactorID { get; set; }
        public long? ProductID { get; set; }
        public long? StorageID { get; set; }
        public decimal? Count { get; set; }
        public double? DiscountPercent1 { get; set; }
        public decimal? DiscountAmount1 { get; set; }
        public decimal? FeeAmount { get; set; }
        public decimal? TotalAmount { get; set; }
        public string Description { get; set; }
        public double? DiscountPercent12 { get; set; }
        public decimal? DiscountAmount12 { get; set; }
        public double? TaxPercent { get; set; }
        public decimal? TaxAmount { get; set; }
        public double? DuesPercent { get; set; }
        public decimal? DuesAmount { get; set; }
        public decimal? FinalAmount { get; set; }
        public bool? IsAshantyun { get; set; }
        public decimal? AshantyunCount { get; set; }
        public int? ProductIDAshantyun { get; set; }
        public double? DiscountCount { get; set; }
        public decimal? ProductDiscountAmount { get; set; }
        public double? ProductDiscountPercent { get; set; }
        public double? RealAshantyunCount { get; set; }
    }

    /// <summary>
    /// A visitor of the partnership (call-center) server, found by the customer coding the
    /// client sends.
    /// </summary>
    public class BellVisitorRecord
    {
        public long Coding { get; set; }
        public int Visitor_Id { get; set; }
        public string Visitor_Name { get; set; }
        public string Visitor_Family { get; set; }
        public double? Visitor_Sales_Percent { get; set; }
        public string Visitor_Password { get; set; }
    }

    /// <summary>
    /// One invoice row a partnership client sent, as posted (every field is text or a number
    /// from the form).
    /// </summary>
    public class ReceivedFactorRecord
    {
        public int ServerID { get; set; }
        public DateTime ReceivedAt { get; set; }
        public int? Factor_ID { get; set; }
        public string Factor_FactorDate { get; set; }
        public string FactorNumber { get; set; }
        public int? Factor_VisitorID { get; set; }
        public int? Factor_ReferID { get; set; }
        public int? Factor_CustomerID { get; set; }
        public string Factor_TotalAmount { get; set; }
        public int? FactorDetail_ReferFactoDetailID { get; set; }
        public string FactorDetail_Fee { get; set; }
        public int FactorDetail_ProductID { get; set; }
        public string FactorDetail_TotalAmount { get; set; }
        public string MobileNumber { get; set; }
        public string customerName { get; set; }
        public string customerFamily { get; set; }
    }

    /// <summary>
    /// An account of the SMS gateway: its login, line, credit (in rials) and the price of one
    /// Persian and one English message.
    /// </summary>
    public class SmsAccountRecord
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Line { get; set; }
        public long Balance { get; set; }
        public long PersianPrice { get; set; }
        public long EnglishPrice { get; set; }
    }

    /// <summary>
    /// A message the gateway took in. Nothing is delivered to a phone: a message is only kept
    /// here, and a line whose number it was sent to reads it through myreceivesms1000 once its
    /// setDate has come.
    /// </summary>
    public class SmsMessageRecord
    {
        public int ID { get; set; }
        public string ToNumber { get; set; }
        public string FromNumber { get; set; }
        public string Body { get; set; }
        public DateTime setDate { get; set; }
        public bool isRead { get; set; }
        public DateTime? ReadTime { get; set; }
        public bool IsFlash { get; set; }
    }

    /// <summary>
    /// Every record the server keeps. All access goes through Sync so requests served on
    /// different threads see one consistent store.
    /// </summary>
    public class Store
    {
        public List<CompanyRecord> Companies { get; set; } = new List<CompanyRecord>();
        public List<CompanyVisitorRecord> CompanyVisitors { get; set; } = new List<CompanyVisitorRecord>();
        public List<CompanyFactorRecord> CompanyFactors { get; set; } = new List<CompanyFactorRecord>();
        public List<CompanyProductRecord> CompanyProducts { get; set; } = new List<CompanyProductRecord>();
        public List<BellVisitorRecord> Visitors { get; set; } = new List<BellVisitorRecord>();
        public List<ReceivedFactorRecord> ReceivedFactors { get; set; } = new List<ReceivedFactorRecord>();
        public List<SmsAccountRecord> SmsAccounts { get; set; } = new List<SmsAccountRecord>();
        public List<SmsMessageRecord> SmsMessages { get; set; } = new List<SmsMessageRecord>();

        [JsonIgnore]
        public readonly object Sync = new object();

        [JsonIgnore]
        public string FilePath { get; private set; }

        /// <summary>
        /// Reads the data file when it exists; a missing file starts an empty store that is
        /// created on the first change. A null path keeps everything in memory only.
        /// </summary>
        public static Store Open(string path)
        {
            Store store = null;
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
            }
            store = store ?? new Store();
            store.FilePath = path;
            return store;
        }

        /// <summary>
        /// Writes the whole store to the data file, through a temporary file so a crash never
        /// leaves half a file. Called with Sync held.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(FilePath)) return;
            string temp = FilePath + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(this, Formatting.Indented));
            if (File.Exists(FilePath)) File.Delete(FilePath);
            File.Move(temp, FilePath);
        }
    }
}
