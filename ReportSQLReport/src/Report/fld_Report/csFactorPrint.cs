/*
 * Holds the data that printed reports bind to. csFactorPrint is a plain bag of customer, visitor,
 * dealer, amount and company fields for an invoice printout. csHeaderReport carries report-header
 * values, and each of its constructors fills a different combination of them. Several constructors
 * open a data context from GetContaxt().GetContaxta(1, "") and copy a User row's user name, name
 * and family into the header, while the others take every value from their arguments. The two
 * static methods write a report template held as System.Data.Linq.Binary to disk, and each records
 * the file name it used in the static field name, so that field reflects only the latest call.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using SharedDLL;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using Stimulsoft.Report;
using System.Data.Linq;
using System.IO;

namespace Report.fld_Report
{
    /// <summary>
    /// Has no logic of its own: the only constructor leaves every property at its default, so
    /// callers fill the values with assignments or an object initializer.
    /// </summary>
    public class csFactorPrint
    {
        public string CustomerName { get; set; }
        public long? CustomerCode { get; set; }
        public string CustomerTel { get; set; }
        public string CustomerAddress { get; set; }
        public string VisitorName { get; set; }
        public string DelearName { get; set; }
        public double? DelearPer { get; set; }
        public decimal? DelearAmount { get; set; }
        public decimal? VisitorAmount { get; set; }
        public double? VisitorPer { get; set; }
        public string FactorDate { get; set; }
        public string Description { get; set; }
        public string FactorNum { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal Tax { get; set; }
        public decimal Deuse { get; set; }
        public string factorType { get; set; }
        public Image Companyimage { get; set; }
        public string HeaderText { get; set; }
        public string CompanyName { get; set; }
        public string AddressCom { get; set; }
        public string TellCom { get; set; }


        public csFactorPrint()
        {
        }
    }
    /// <summary>
    /// Header values for printed reports. Whatever a constructor does not assign keeps its default:
    /// null for strings and nullable dates or numbers, zero for decimal and int properties.
    /// </summary>
    public class csHeaderReport
    {




        #region Property
        public string Tozihat { get; set; }
        public string Tozihat2 { get; set; }
        /// <summary>
        /// Every constructor that takes arguments sets this to DateTime.Now, the local time when
        /// the header is built; the parameterless constructor leaves it null.
        /// </summary>
        public DateTime? TarikhGozaresh { get; set; }
        public decimal? ShomareBarge { get; set; }
        public string NameSandogh { get; set; }
        public string NameGozaresh { get; set; }
        public DateTime? TarikheShoro { get; set; }
        public DateTime? TarikhePayan { get; set; }
        public string NameKarbari { get; set; }

        public DateTime? TarikheSanad { get; set; }
        public string ShomareDarkhast { get; set; }
        /// <summary>
        /// Being non-nullable, ShomareSanad and ShomarePishFactor read as zero in any header whose
        /// constructor does not set them.
        /// </summary>
        public decimal ShomareSanad { get; set; }
        public decimal ShomarePishFactor { get; set; }

        public string NameKarbar { get; set; }
        public string NameAnbar { get; set; }
        public string FamilyKarbar { get; set; }
        public string NameVisitor { get; set; }


        public decimal SumNaghdi { get; set; }
        public decimal SumChek { get; set; }
        public decimal SumTakhfif { get; set; }
        public decimal SumBanki { get; set; }


        public DateTime? TarikheAmanat { get; set; }
        public DateTime? TarikheSabt { get; set; }
        public string RasCheck { get; set; }
        public string SumDaraee { get; set; }
        public string SumBedehi { get; set; }
        public string GroupProductName { get; set; }
        public string ParentProductName { get; set; }
        public string TypeRemainCustomer { get; set; }
        public string NameChequeGroup { get; set; }
        /// <summary>
        /// Only the constructors at 106, 130 and 194 assign Object_ID. The Havale constructor
        /// stores the Havale id here.
        /// </summary>
        public int Object_ID { get; set; }
        public int Object_Refer { get; set; }
        public string CustomerName { get; set; }
        public string CostCenter { get; set; }


        /// <summary>
        /// The string fields in this group are filled only by the constructor that also takes the
        /// cash, cheque, bank and discount sums; every other constructor leaves them null.
        /// </summary>
        public string customerfloat { get; set; }
        public string visitorfloat { get; set; }
        public string bankfloat { get; set; }
        public string cashfloat { get; set; }
        public string customerasnadfloat { get; set; }
        public string asnadownerfloat { get; set; }
        public string discountfloat { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds a header from arguments alone, with no database access. Because _StoreName
        /// defaults to an empty string, NameAnbar is "" rather than null when it is omitted.
        /// </summary>
        public csHeaderReport(string _Description, string _Description2, decimal? _FishID, string _HeaderReport,
           DateTime? _StartDate, DateTime? _EndDate, DateTime? _DateDoc, string _CashName, string _UserName,
            string _StoreName = "", string NameChequeGroup = "", int _object_ID = 0, int _Object_refer = 0)
        {

            this.Tozihat = _Description;
            this.Tozihat2 = _Description2;
            this.TarikhGozaresh = DateTime.Now;
            this.ShomareBarge = _FishID;
            this.NameSandogh = _CashName;
            this.NameGozaresh = _HeaderReport;
            this.TarikheShoro = _StartDate;
            this.TarikhePayan = _EndDate;
            this.TarikheSanad = _DateDoc;
            this.NameKarbari = _UserName;
            this.NameAnbar = _StoreName;
            this.Object_ID = _object_ID;
            this.Object_Refer = _Object_refer;
        }

        /// <summary>
        /// Leaves every property at its default, including TarikhGozaresh, which therefore stays
        /// null.
        /// </summary>
        public csHeaderReport()
        {

        }
        /// <summary>
        /// Builds a header for a Havale record and takes the user details from the Havale row
        /// itself. The argument fields are assigned after the database read, so if the read throws,
        /// the catch runs and they stay unset.
        /// </summary>
        public csHeaderReport(string _Description, decimal? _FishID, string _HeaderReport, DateTime? _DateDoc, int UserID, int _idHavale, int _Object_refer = 0)
        {
            try
            {
                // The context is cast with "as". If GetContaxta returns some other type, _Con is
                // null, the next query throws NullReferenceException, and the catch below handles
                // it.
                using (AccountingDataContext.AccountingDataContextDataContext _Con = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // When no row matches _idHavale, _Host is null. TarikheSabt then stays null
                    // and Object_Refer keeps zero unless _Object_refer supplies a value.
                    var _Host = _Con.Havales.Where(w => w.Havale_ID == _idHavale).FirstOrDefault();
                    if (_Host != null)
                    {
                        TarikheSabt = _Host.Havale_DateSet;
                        Object_Refer = _Host.Havale_ReferID ?? 0;
                    }
                    // The user is looked up by the Havale's Havale_USID. The lookup is skipped
                    // when the Havale is missing, so the three user-name fields stay null.
                    User user = _Host == null ? null : _Con.Users.Where(w => w.Users_ID == _Host.Havale_USID).FirstOrDefault();
                    if (user != null)
                    {
                        NameKarbari = user.Users_UserName;
                        NameKarbar = user.Users_Name;
                        FamilyKarbar = user.Users_Family;
                    }

                }
                Tozihat = _Description;
                TarikhGozaresh = DateTime.Now;
                ShomareBarge = _FishID;
                NameGozaresh = _HeaderReport;
                TarikheSanad = _DateDoc;
                Object_ID = _idHavale;
                // This assignment runs after the database read, so a non-zero _Object_refer argument
                // replaces the refer id taken from the record.
                if (_Object_refer != 0)
                    Object_Refer = _Object_refer;


            }
            catch (Exception ex)
            {
                // The exception goes to ClassExceptions.exeption and is not rethrown, so the
                // caller receives a partly filled header instead of an error.
                ClassExceptions.exeption(ex, "");
            }




        }
        /// <summary>
        /// Builds a header from arguments alone, with no database access and no try block. Every
        /// optional string defaults to "", so omitted values show as empty rather than null.
        /// </summary>
        public csHeaderReport(string _Description, long? _BillNumber, string _HeaderReport, DateTime? _DateAmanat, string _UserName,
                                  string _StoreName = "", string _GroupName = "", string _ParentProductName = "", string _TypeRemainCustomer = "", int _Object_refer = 0,
                                  string _CustomerName = "", string _VisitorName = "", string _CostCenter = "")
        {

            Tozihat = _Description;
            TarikhGozaresh = DateTime.Now;
            // Converts the nullable long explicitly: null stays null, and a bill number of 1234
            // becomes 1234m.
            ShomareBarge = _BillNumber == null ? (decimal?)null : (decimal)_BillNumber;
            NameGozaresh = _HeaderReport;
            TarikheAmanat = _DateAmanat;
            NameKarbari = _UserName;
            NameAnbar = _StoreName;
            GroupProductName = _GroupName;
            ParentProductName = _ParentProductName;
            TypeRemainCustomer = _TypeRemainCustomer;
            Object_Refer = _Object_refer;
            CustomerName = _CustomerName;
            NameVisitor = _VisitorName;
            CostCenter = _CostCenter;
        }

        /// <summary>
        /// The title, description and dates are set before the database read, so they survive a
        /// failure there. ShomareSanad, ShomarePishFactor, ShomareDarkhast, Object_ID and
        /// Object_Refer are set afterwards and keep their defaults if the read throws.
        /// </summary>
        public csHeaderReport(string _Description, decimal? _FishID, string _HeaderReport, DateTime? _DateDoc, int UserID, decimal DocNumber, string RequestNumber, decimal PishfactorNum, int refer = 0, int ObjectID = 0)
        {
            try
            {

                Tozihat = _Description;
                TarikhGozaresh = DateTime.Now;
                ShomareBarge = _FishID;
                NameGozaresh = _HeaderReport;
                TarikheSanad = _DateDoc;
                using (AccountingDataContext.AccountingDataContextDataContext _Con = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    User user = _Con.Users.Where(w => w.Users_ID == UserID).FirstOrDefault();
                    if (user != null)
                    {
                        NameKarbari = user.Users_UserName;
                        NameKarbar = user.Users_Name;
                        FamilyKarbar = user.Users_Family;
                    }

                }
                ShomareSanad = DocNumber;
                ShomarePishFactor = PishfactorNum;
                ShomareDarkhast = RequestNumber;
                Object_ID = ObjectID;
                Object_Refer = refer;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }




        }
        /// <summary>
        /// Header for documents that carry a document number (zero when none is given) and,
        /// optionally, a request number but no pre-invoice number; the pre-invoice number stays zero.
        /// </summary>
        public csHeaderReport(string _Description, decimal? _FishID, string _HeaderReport, DateTime? _DateDoc, int UserID, decimal DocNumber = 0, string RequestNumber = null)
            : this(_Description, _FishID, _HeaderReport, _DateDoc, UserID, DocNumber, RequestNumber, decimal.Zero)
        {
        }
        /// <summary>
        /// Header for list reports that show only the report title and the printing user.
        /// </summary>
        public csHeaderReport(string _HeaderReport, int UserID)
            : this("", null, _HeaderReport, null, UserID, decimal.Zero)
        {
        }
        /// <summary>
        /// Fills a header that also carries SumDaraee and SumBedehi text. As in the constructor at
        /// 194, the fields before the using block are kept if the user lookup throws, and the
        /// zeroes after it are simply never written.
        /// </summary>
        public csHeaderReport(string _HeaderReport, int UserID, string _SumDaraee, string _SumBedehi, int _Object_refer = 0)
        {//گزارش داریی ها
            try
            {
                Tozihat = "";
                TarikhGozaresh = DateTime.Now;
                // ShomareBarge is set to zero here, not null, and ShomareDarkhast below is the
                // string "0".
                ShomareBarge = 0;
                NameGozaresh = _HeaderReport;
                TarikheSanad = null;
                SumDaraee = _SumDaraee;
                SumBedehi = _SumBedehi;
                using (AccountingDataContext.AccountingDataContextDataContext _Con = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    User user = _Con.Users.Where(w => w.Users_ID == UserID).FirstOrDefault();
                    if (user != null)
                    {
                        NameKarbari = user.Users_UserName;
                        NameKarbar = user.Users_Name;
                        FamilyKarbar = user.Users_Family;
                    }
                }
                ShomareSanad = 0;
                ShomarePishFactor = 0;
                ShomareDarkhast = "0";
                Object_Refer = _Object_refer;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// This constructor has no try block, so any exception from opening the context or querying
        /// Users reaches the caller, and no header object is returned.
        /// </summary>
        public csHeaderReport(string _Description, decimal? _FishID, string _HeaderReport, DateTime? _DateDoc, int UserID, decimal DocNumber, string VisitorName,
                                               decimal SumCash, decimal SumChequ, decimal _SumBanki, decimal SumDiscount, string _RasCheck, string Darkhast,
                                               int _Object_refer = 0, string _customerfloat = "", string _visitorfloat = "", string _bankfloat = "", string _cashfloat = "", string _discountfloat = "",
                                               string _customerasnadfloat = "", string _asnadownerfloat = "")
        { // فرم کسورات تنخواه گردان

            #region Constructor
            RasCheck = _RasCheck;

            Tozihat = _Description;

            TarikhGozaresh = DateTime.Now;
            ShomareBarge = _FishID;
            NameGozaresh = _HeaderReport;
            TarikheSanad = _DateDoc;
            ShomareDarkhast = Darkhast;
            customerfloat = _customerfloat;
            visitorfloat = _visitorfloat;
            bankfloat = _bankfloat;
            cashfloat = _cashfloat;
            customerasnadfloat = _customerasnadfloat;
            asnadownerfloat = _asnadownerfloat;
            discountfloat = _discountfloat;
            // When no user matches UserID, NameKarbari, NameKarbar and FamilyKarbar stay null
            // while the remaining fields are still assigned.
            using (AccountingDataContext.AccountingDataContextDataContext _Con = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {

                User user = _Con.Users.Where(w => w.Users_ID == UserID).FirstOrDefault();
                if (user != null)
                {
                    NameKarbari = user.Users_UserName;
                    NameKarbar = user.Users_Name;
                    FamilyKarbar = user.Users_Family;
                }

            }
            ShomareSanad = DocNumber;
            NameVisitor = VisitorName;
            SumBanki = _SumBanki;
            SumNaghdi = SumCash;
            SumChek = SumChequ;
            SumTakhfif = SumDiscount;


            Object_Refer = _Object_refer;
            #endregion
        }


        #endregion

        #region Method
        /// <summary>
        /// Writes a template to a per-user folder when AddressDirectory is empty, or to
        /// AddressDirectory otherwise. The file is named from nameM up to its first '.', followed
        /// by idM and ".mrt".
        /// </summary>
        public static void CreateStimul(string nameM, string idM, System.Data.Linq.Binary ReportFile, string AddressDirectory = "")
        {
            Guid FileName;
            String address = "";
            if (AddressDirectory == "")
                address = System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\";
            else
                address = AddressDirectory;
            FileName = Guid.NewGuid();
            // For example, nameM "Factor.mrt" with idM "12" gives "Factor12.mrt". If nameM
            // contains no '.', IndexOf returns -1 and Substring throws ArgumentOutOfRangeException
            // before anything is written.
            name = nameM.Substring(0, nameM.IndexOf('.')) + idM + ".mrt";
            if (File.Exists(address + "\\" + name))
            {
                File.Delete(address + "\\" + name);
            }
            // The directory is created only after the delete check. If the folder does not exist
            // yet, File.Exists returns false and nothing is deleted.
            if (!System.IO.Directory.Exists(address))
            {
                System.IO.Directory.CreateDirectory(address);
            }
            byte[] data = new byte[ReportFile.Length];
            data = ReportFile.ToArray();
            string path = System.IO.Path.Combine(address, name);
            // FileMode.Create truncates any file still present at path. Close flushes the written
            // bytes and releases the handle.
            System.IO.FileStream vFile = new FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            vFile.Write(data, 0, data.Length);
            vFile.Close();
        }
        /// <summary>
        /// Writes the template under the name exactly as given in nameM. When AddressDirectory is
        /// empty, the folder is RepFile under the current directory, with no per-user subfolder.
        /// </summary>
        public static void CreateStimulExport(string nameM, string idM, System.Data.Linq.Binary ReportFile, string AddressDirectory = "")
        {
            Guid FileName;
            String address = "";
            if (AddressDirectory == "")
                address = System.Environment.CurrentDirectory + "\\RepFile\\";
            else
                address = AddressDirectory;
            FileName = Guid.NewGuid();
            name = nameM;
            if (File.Exists(address + "\\" + name))
            {
                File.Delete(address + "\\" + name);
            }
            if (!System.IO.Directory.Exists(address))
            {
                System.IO.Directory.CreateDirectory(address);
            }
            byte[] data = new byte[ReportFile.Length];
            data = ReportFile.ToArray();
            string path = System.IO.Path.Combine(address, name);
            System.IO.FileStream vFile = new FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            vFile.Write(data, 0, data.Length);
            vFile.Close();
        }
        /// <summary>
        /// Both write methods set this before creating the file. After a call it holds the file
        /// name last written, without its directory, and it is shared across all callers.
        /// </summary>
        static public string name = "";
        #endregion
    }

}
