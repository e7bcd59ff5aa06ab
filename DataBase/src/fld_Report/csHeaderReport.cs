/*
 * Holds the header fields shared by printed reports: descriptions, titles, dates, user names,
 * document numbers and payment totals. Four constructors fill different subsets. One reads a
 * Havale registration date through a new accounting data context, two read user name fields from
 * the Users table by id, and one only copies its arguments. Every constructor with parameters
 * stamps TarikhGozaresh with the current local time. The static CreateStimul writes a report
 * template binary to an .mrt file under RepFile in the current directory and records the file name
 * in the static name field.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.IO;
using System.Windows;

namespace DataBase.fld_Report
{
    public class csHeaderReport
    {
        public string Tozihat { set; get; }
        public string Tozihat2 { set; get; }
        public DateTime? TarikhGozaresh { set; get; }
        public decimal? ShomareBarge { get; set; }
        public string NameSandogh { get; set; }
        public string NameGozaresh { get; set; }
        public DateTime? TarikheShoro { get; set; }
        public DateTime? TarikhePayan { get; set; }
        public string NameKarbari { get; set; }
        public DateTime? TarikheSanad { get; set; }
        public string ShomareDarkhast { get; set; }
        public decimal ShomareSanad { get; set; }
        public decimal ShomarePishFactor { get; set; }
        public string NameKarbar { get; set; }
        public string FamilyKarbar { get; set; }
        public string NameVisitor { get; set; }
        public decimal SumNaghdi { get; set; }
        public decimal SumChek { get; set; }
        public decimal SumTakhfif { get; set; }
        public decimal SumBanki { get; set; }
        public DateTime? TarikheSabt { get; set; }
        /// <summary>
        /// The context is disposed by the using block before any other field is set. With the
        /// default _idHavale of 0, TarikheSabt stays null unless a Havale with id 0 exists.
        /// </summary>
        public csHeaderReport(string _Description,string _Description2, decimal? _FishID, string _HeaderReport,DateTime? _StartDate , DateTime? _EndDate,
            DateTime? _DateDoc,string _CashName,string _UserName,int _idHavale=0)
        {
            using (AccountingDataContext.AccountingDataContextDataContext db
                  = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext)
            {
                var accHavale = db.Havales.Where(w => w.Havale_ID == _idHavale).FirstOrDefault();
                if (accHavale != null)
                {
                    TarikheSabt = accHavale.Havale_DateSet;
                }
            }
            Tozihat = _Description;
            Tozihat2 = _Description2;
            // Local machine time at construction, not a value passed in by the caller.
            TarikhGozaresh=DateTime.Now;
            ShomareBarge=_FishID;
            NameSandogh=_CashName;
            NameGozaresh=_HeaderReport;
            TarikheShoro=_StartDate;
            TarikhePayan=_EndDate;               
            TarikheSanad=_DateDoc;
            NameKarbari=_UserName;

        }
        public csHeaderReport()
        {
            
        }
        /// <summary>
        /// Copies its arguments only, with no database access. Fields it does not set keep their
        /// defaults: null, or 0 for the decimal totals.
        /// </summary>
        public csHeaderReport(string _Description, decimal? _FishID, string _HeaderReport, DateTime? _DateDoc, string _UserName)
        {
            Tozihat = _Description;
            TarikhGozaresh = DateTime.Now;
            ShomareBarge = _FishID;
            NameGozaresh = _HeaderReport;
            TarikheSanad = _DateDoc;
            NameKarbari = _UserName;

        }
        public csHeaderReport(string _Description, decimal? _FishID, string _HeaderReport, DateTime? _DateDoc,
            int UserID,decimal DocNumber,string RequestNumber,decimal PishfactorNum)
        {
            Tozihat = _Description;
            TarikhGozaresh = DateTime.Now;
            ShomareBarge = _FishID;
            NameGozaresh = _HeaderReport;
            TarikheSanad = _DateDoc;
            // If UserID has no row, NameKarbari, NameKarbar and FamilyKarbar stay null while the
            // other fields are still set.
            var userDe = ClassDataBaseGartevel7.gartevel_dbGartevel7.Users.Where(w => w.Users_ID == UserID).FirstOrDefault();
            if (userDe != null)
            {
                NameKarbari = userDe.Users_UserName;
                NameKarbar = userDe.Users_Name;
                FamilyKarbar = userDe.Users_Family;
            }
            ShomareSanad = DocNumber;
            ShomarePishFactor = PishfactorNum;
            ShomareDarkhast = RequestNumber;
        }

        /// <summary>
        /// Same user lookup as the constructor above. This one adds the visitor name and four
        /// totals, and takes them in the order cash, cheque, bank, discount.
        /// </summary>
        public csHeaderReport(string _Description, decimal? _FishID, string _HeaderReport, DateTime? _DateDoc,
            int UserID, decimal DocNumber,string VisitorName,decimal SumCash, decimal SumChequ, decimal _SumBanki, decimal SumDiscount )
        {
            Tozihat = _Description;
            TarikhGozaresh = DateTime.Now;
            ShomareBarge = _FishID;
            NameGozaresh = _HeaderReport;
            TarikheSanad = _DateDoc;
            var userDe = ClassDataBaseGartevel7.gartevel_dbGartevel7.Users.Where(w => w.Users_ID == UserID).FirstOrDefault();
            if (userDe != null)
            {
                NameKarbari = userDe.Users_UserName;
                NameKarbar = userDe.Users_Name;
                FamilyKarbar = userDe.Users_Family;
            }
            ShomareSanad = DocNumber;
            NameVisitor = VisitorName;
            SumBanki = _SumBanki;
            SumNaghdi = SumCash;
            SumChek = SumChequ;
            SumTakhfif = SumDiscount;
        }


        /// <summary>
        /// Shared by every call and overwritten on each one, so it holds only the name written
        /// last.
        /// </summary>
        public static string name = "";
        public static void CreateStimul(string nameM, string idM,Binary ReportFile)
        {

            // Keeps the part of nameM before its first dot, then appends idM and ".mrt". Example:
            // "Factor.mrt" with "12" gives "Factor12.mrt". A nameM with no dot makes IndexOf
            // return -1, and Substring then throws ArgumentOutOfRangeException.
            name = nameM.Substring(0, nameM.IndexOf('.')) + idM + ".mrt";

            // Creates the RepFile folder on first use so the FileStream below can open a path
            // inside it.
            if (!Directory.Exists(Environment.CurrentDirectory + "\\RepFile"))
            {
                Directory.CreateDirectory(Environment.CurrentDirectory + "\\RepFile");
            }
            byte[] imgData = new byte[ReportFile.Length];

            imgData = ReportFile.ToArray();

            // FileMode.Create replaces any earlier file with the same name, so a repeated name and
            // id overwrite the previous template.
            FileStream fs = new FileStream(Environment.CurrentDirectory + "\\RepFile\\" + name, FileMode.Create, FileAccess.Write);
            fs.Write(imgData, 0, imgData.Length);
            fs.Close();
        }
    }
}
