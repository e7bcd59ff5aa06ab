/*
 * Converts data held by the older Asan 6 into the Asan 7 database through a WPF user control. The
 * constructor preselects three parent accounts in tree pickers by their coding numbers.
 * convertPersons later reads each picker's selected coding as the parent for one group of persons.
 * fillList6 copies rows from both sides into the list fields, which the conversion steps then
 * share instead of querying again. Pressing cancel only raises a flag that is exposed through
 * Canceled, and person codes are widened under a parent coding by SetCodeLengthCustomer.
 */
using Asan;
using DataBase;
using DevExpress.Xpf;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using Newtonsoft.Json;
using RestSharp;
using SharedDLL;
using SharedDLL.fld_Control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Design.ConvertAsan6ToAsan7
{
    /// <summary>
    /// Interaction logic for UcSyncAsanOldToNew.xaml
    /// </summary>
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Only ever set to true, by the cancel button, and read through Canceled.
        /// </summary>
        bool canceled = false;
        /// <summary>
        /// Total number of persons to convert, summed over the three code groups in convertPersons.
        /// </summary>
        int counttt = 0;
        int countttT100per = 0;
        int countttset = 0;

        /// <summary>
        /// Incremented once per SetCount call.
        /// </summary>
        int countvalue = 0;

        int maxval = 0;

        List<vahedMoadel> lstvahed7 = new List<vahedMoadel>();
        List<AnbarMoadel> lstAnbar7 = new List<AnbarMoadel>();
        /// <summary>
        /// The Asan 6 lists are filled from the old source using AsanAddress; the lists named with
        /// 7 hold Asan 7 rows read through ClassDataBaseAsan7.asan_dbAsan7.
        /// </summary>
        List<Asan.Phm> lstAsan6Phm = new List<Asan.Phm>();
        List<Asan.Persons> lstAsan6Person = new List<Asan.Persons>();
        List<Asan.Product> lstAsan6Product = new List<Asan.Product>();
        List<Asan.Anbar> lstAsan6an = new List<Asan.Anbar>();
        List<Asan.RNXT_SHS> lstAsan6shs = new List<Asan.RNXT_SHS>();
        List<Asan.Rozname> lstRozname = new List<Asan.Rozname>();
        List<Asan.Visitor> lstVisitor6 = new List<Asan.Visitor>();
        List<Asan.RoznameDescription> lstRoznameDescription6 = new List<Asan.RoznameDescription>();
        List<Asan.Bank> lstBank6 = new List<Asan.Bank>();
        List<Asan.BankName> lstBankName6 = new List<Asan.BankName>();
        List<Asan.All_Bank> lstallbank6 = new List<Asan.All_Bank>();
        List<Asan.Cheque> lstcheque6 = new List<Asan.Cheque>();
        List<Asan.ATF> lstatf6 = new List<Asan.ATF>();
        List<Asan.RoznameBank> lstroznamebankasn6 = new List<Asan.RoznameBank>();
        List<Asan.SerialNumber_Technical> lstSerialProduct = new List<Asan.SerialNumber_Technical>();
        List<Asan.RoznameDescription> lstSescriptionAll = new List<Asan.RoznameDescription>();
        List<Asan.VahedKala> lstAsan6Vahed = new List<Asan.VahedKala>();

        List<AccountingDataContext.CustomerType> lstMahiat = new List<AccountingDataContext.CustomerType>();
        List<AccountingDataContext.Refer> lstRefer7 = new List<AccountingDataContext.Refer>();

        List<AccountingDataContext.Product> lstProductAsan7 = new List<AccountingDataContext.Product>();

        List<AccountingDataContext.Customer> lstCustomerAsan7 = new List<AccountingDataContext.Customer>();
        List<AccountingDataContext.Visitor> lstVisitotAsan7 = new List<AccountingDataContext.Visitor>();

        List<AccountingDataContext.AllBank> lstAllBank7 = new List<AccountingDataContext.AllBank>();
        List<AccountingDataContext.Bank> lstOwnBank7 = new List<AccountingDataContext.Bank>();
        List<AccountingDataContext.Check> lstAllcheck7 = new List<AccountingDataContext.Check>();

        #region Accounts
        public int codingAcc = 103;

        int hazine = 0;
        int Bardasht = 0;
        int Sarmayeh = 0;
        int Daramadha = 0;
        int darayehayeSabet = 0;
        int KholaseSodVaZian = 0;
        int hazineKala = 0;

        int KharidVaFroshNaghdi = 0;

        int ForoshAgsat = 0;
        #endregion

        public BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Passed to every Asan 6 loader that takes a location argument.
        /// </summary>
        string AsanAddress = "";
        string Stopwarctime = "";
        PersianCalendar pcal = new PersianCalendar();

        string CodeCu = "";
        string CustomerCode = "";
        long Cpdcuvis = 0;
        SqlConnection con;
        SqlCommand cmd;
        SqlDataReader dr;
        PersianCalendar pc = new PersianCalendar();

        public UcSyncAsanOldToNew()
        {
            InitializeComponent();

            // Coding 1040400001 must exist in Asan 7, otherwise FirstOrDefault gives null and
            // reading ac.Coding_ID throws, so the control cannot be constructed.
            AccountingDataContext.Coding ac = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Coding == 1040400001).FirstOrDefault();
            // Finds the matching node in the tree's item list by ID so the picker shows it as
            // selected; convertPersons uses its Coding as the parent for persons outside the 986
            // and 990 groups.
            ucParentAccount.SelectCoding = (((DevExpress.Xpf.Grid.DataControlBase)ucParentAccount.treeDevSearchCoding).ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.ID == ac.Coding_ID).FirstOrDefault();
            ucParentAccount.txbCodingName.Text = ac.Coding_Title + " " + ac.Coding_Coding;

            AccountingDataContext.Coding ac986 = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Coding == 6010100001).FirstOrDefault();
            // The node is searched in ucParentAccount's tree items, the same list as for the first
            // picker, and its Coding becomes the parent for persons whose code starts with 986.
            ucParentAccount986.SelectCoding = (((DevExpress.Xpf.Grid.DataControlBase)ucParentAccount.treeDevSearchCoding).ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.ID == ac986.Coding_ID).FirstOrDefault();
            ucParentAccount986.txbCodingName.Text = ac986.Coding_Title + " " + ac986.Coding_Coding;

            AccountingDataContext.Coding ac990 = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Coding == 80401).FirstOrDefault();
            // Same lookup for coding 80401, whose selected node becomes the parent for persons
            // whose code starts with 990.
            ucParentAccount990.SelectCoding = (((DevExpress.Xpf.Grid.DataControlBase)ucParentAccount.treeDevSearchCoding).ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.ID == ac990.Coding_ID).FirstOrDefault();
            ucParentAccount990.txbCodingName.Text = ac990.Coding_Title + " " + ac990.Coding_Coding;
        }

        #region Properties
        /// <summary>
        /// Lets a caller poll whether the user pressed cancel.
        /// </summary>
        public bool Canceled
        {
            get
            {
                return this.canceled;
            }
        }

        #endregion

        #region Events
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.canceled = true;
        }

        /// <summary>
        /// Ignores both arguments and always returns 1.
        /// </summary>
        public int UpdateProgress(double progress, string namefamily)
        {
            return 1;
        }
        /// <summary>
        /// Counts one step in countvalue; the returned value is always 1.
        /// </summary>
        int SetCount()
        {
            countvalue++;
            return 1;

        }

        #endregion



        /// <summary>
        /// Copies Asan 6 and Asan 7 tables into the list fields in one pass, so later lookups work
        /// on these copies. Rows changed in Asan 7 afterwards are not visible until a list is
        /// re-read, as convertPersons does for customers.
        /// </summary>
        void fillList6()
        {
            #region Fill Lists
            lstRefer7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Refers.ToList();
            lstVisitor6 = Asan.Visitor.GetVisitor(AsanAddress).ToList();
            lstRozname = Asan.Rozname.GetRozname(AsanAddress).ToList();
            lstallbank6 = Asan.All_Bank.GetBankName().ToList();
            lstAllBank7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
            lstBank6 = Asan.Bank.GetBank(AsanAddress).ToList();
            lstBankName6 = Asan.BankName.GetBankNames(AsanAddress).ToList();
            lstcheque6 = Asan.Cheque.GetCheque(AsanAddress).ToList();
            lstSerialProduct = Asan.SerialNumber_Technical.GetSerialNumber(AsanAddress).ToList();
            lstCustomerAsan7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList();
            lstVisitotAsan7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Visitors.ToList();
            lstatf6 = Asan.ATF.GETATF().ToList();
            lstroznamebankasn6 = Asan.RoznameBank.GetRoznameBank(AsanAddress).ToList();
            lstProductAsan7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Products.ToList();
            lstOwnBank7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();


            #endregion
        }
        void AddBankOwn()
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        void convertPersons(UcProgressbar pb)
        {
            // An exception in any step below goes to ClassExceptions.exeption and the method
            // returns, so groups after the failing one are not converted.
            try
            {
                pb.SetProgress(1, "تبدیل اشخاص آسان 6 به آسان 7", false, 1);
                bool Is4Digits = false;
                bool Is4Digits986 = false;
                bool Is4Digits990 = false;
                lstMahiat = DataBase.ClassDataBaseAsan7.asan_dbAsan7.CustomerTypes.ToList();
                lstAsan6Person = Asan.Persons.GetPersons(AsanAddress);
                lstAsan6Phm = Asan.Phm.Get_phm(AsanAddress);
                // Splits persons by code prefix: codes starting with 986 or 990 go to their own
                // groups and all others go to q1, so each person falls in exactly one group; for
                // example code 9861 goes to q986 while 9612 stays in q1.
                List<Asan.Persons> q1 = lstAsan6Person.Where(w => w.Code.ToString().StartsWith("986") == false
                && w.Code.ToString().StartsWith("990") == false).ToList();
                List<Asan.Persons> q986 = lstAsan6Person.Where(w => w.Code.ToString().StartsWith("986")).ToList();
                List<Asan.Persons> q990 = lstAsan6Person.Where(w => w.Code.ToString().StartsWith("990")).ToList();
                // Because the groups do not overlap, this equals the number of persons read.
                counttt = q1.Count + q986.Count + q990.Count;
                // A whole group counts as 4-digit if at least one of its codes has four digits;
                // codes 123 and 1005 together set the flag.
                if (q1.Where(w => w.Code.ToString().Length == 4).Count() > 0)
                    Is4Digits = true;
                if (q986.Where(w => w.Code.ToString().Length == 4).Count() > 0)
                    Is4Digits986 = true; if (q990.Where(w => w.Code.ToString().Length == 4).Count() > 0)
                    Is4Digits990 = true;
                pb.SetProgress(1, "تبدیل جزئیات اشخاص آسان 6 به آسان 7", false, 1);
                // Each group is converted under the coding chosen in its own picker, with 0, 980
                // or 990 as the last argument per group.
                ConvertCustomerDetail(q1, ucParentAccount.SelectCoding.Coding.Value, Is4Digits, 0);
                ConvertCustomerDetail(q986, ucParentAccount986.SelectCoding.Coding.Value, Is4Digits986, 980); ;
                ConvertCustomerDetail(q990, ucParentAccount990.SelectCoding.Coding.Value, Is4Digits990, 990);
                // Re-reads customers after the three conversions so the cached list reflects their
                // effect for later steps.
                lstCustomerAsan7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList(); // داده های فعلی مشتری سافت جزء
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds a child code by appending Code to Parent, padded with zeros to six digits: Parent
        /// 1040400001 with Code 123 gives 1040400001000123, and Code 1234 gives 1040400001001234.
        /// Codes of any other length return 0.
        /// </summary>
        long SetCodeLengthCustomer(long Code, long Parent)
        {
            long code = 0;
            if (Code.ToString().Length == 3)
                code = long.Parse(Parent.ToString() + "000" + Code);
            else if (Code.ToString().Length == 4)
                code = long.Parse(Parent.ToString() + "00" + Code);

            return code;
        }
    }
}
