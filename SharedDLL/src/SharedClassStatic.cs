using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Media;
using System.Windows;
using Microsoft.AspNet.SignalR.Client;
using System.Windows.Controls;

namespace SharedDLL
{
    public static partial class SharedClassStatic
    {
        /// <summary>
        /// Report parts whose print or export is checked and logged by event id
        /// (csGeneralSettingControlOperation.PrintDev / ExcelExport): the currency orders' sale
        /// notice is 777, the event the main window logs when it opens that screen.
        /// </summary>
        public enum Enum_ReportPart
        {
            CurrencyNotifySell = 777
        }

        /// <summary>
        /// Caption of an error message box, in the program's language.
        /// </summary>
        public static string M_E
        {
            get { return Lang.ChangLanguage("Message.Error", "خطا"); }
        }

        /// <summary>
        /// The report file the last report screen chose to print with.
        /// </summary>
        public static string ReportInstance { get; set; }

        #region --Tables DataContax Used
        /// <summary>
        /// Identifies which database context a caller wants; values start at 1, so
        /// default(DataContax) matches no member.
        /// </summary>
        public enum DataContax
        {
            Accounting = 1,
            EventLog = 2,
            InstallmentCurrency = 3,
            PayRoll = 4,
            Store = 5,
            Attachment = 6
        }
        /// <summary>
        /// Context id (a DataContax value) the installment screens open; the company database
        /// unless set otherwise.
        /// </summary>
        public static int TypeDatabase { get; set; } = (int)DataContax.Accounting;
        /// <summary>
        /// Context ids as plain numbers, for callers that pass them straight to GetContaxta.
        /// </summary>
        public static class enumDataBase
        {
            public const int Accounting = (int)DataContax.Accounting;
        }
        /// <summary>
        /// Document type ids (AccountingDocument_DocumentType) passed as the DocumentTypeID of
        /// DocumentEngin1.InsertDocumentDirect. The opening cash/bank document passes
        /// SystemicDocument2 for a document it built with AccountingDocument_DocumentType = 1, so
        /// that is its value; no other value is written down.
        /// </summary>
        public static class DocumentType
        {
            public const int SystemicDocument2 = 1;
        }
        /// <summary>
        /// Refer code of a receipt (RecivePayment_ReferID): the receipt screens and the receipt
        /// engine store a receipt with 3 (TypeOfForm.Recive).
        /// </summary>
        public enum enmRefer
        {
            Receive = 3
        }
        /// <summary>
        /// Status of a dashboard request (StatusID): a new request is saved with 0, confirming
        /// stamps 1, making it definite stamps 2, and the status text shows 3 as rejected.
        /// </summary>
        public enum StatusActionType
        {
            NotConfirmed = 0,
            Confirmed = 1,
            Definitioned = 2,
            NotAccept = 3
        }
        /// <summary>
        /// Kind of the request message the money-request hub sends. No value is written down
        /// anywhere, so the members are declared in order of first use with the C# default
        /// numbering.
        /// </summary>
        public enum RequestType
        {
            ConfirmRequest,
            DefiniteRequest,
            NotAcceptRequest
        }
        /// <summary>
        /// Confirmation stage configured for money requests. No value is written down anywhere:
        /// members in order of first use, C# default numbering.
        /// </summary>
        public enum StatuRequestMoney
        {
            SecoundConfrim,
            FirstConfirm,
            FristConfirmOne
        }
        /// <summary>
        /// Whether the people lists also show customers whose coding is in the recycle bin.
        /// </summary>
        public static bool? ShowCustomerCodingRecycle { get; set; }
        /// <summary>
        /// Connection strings of the company database and of its attachment database, set at
        /// login from the chosen database configuration.
        /// </summary>
        public static string AsanConnectionString { get; set; }
        public static string AsanAttachConnectionString { get; set; }
        /// <summary>
        /// Shared contexts opened at login on the connection strings above.
        /// </summary>
        public static SharedDatabaseDataContext asan_dbAsan7_Shared { get; set; }
        public static SharedAttachmentDataBaseDataContext asan_dbAsan7_AttachShared { get; set; }
        #endregion
        #region ----------------------------Special Dashboards----------------------------

        public static UserControl DashboardVerifyPishfactor { get; set; }
        public static UserControl DashboardVerifyPishfactorOrder { get; set; }
        public static UserControl DashboardConfirmPishfactor { get; set; }
        public static UserControl DashboardFactors { get; set; }
        public static UserControl DashboardOrderList { get; set; }
        public static UserControl DashboardOrderReport { get; set; }
        public static UserControl DashboardVerifyOrder { get; set; }
        public static UserControl DashboardConfirmOrder { get; set; }
        public static UserControl DashboardCourier { get; set; }
        public static UserControl DashboardPublicRequest { get; set; }
        public static UserControl DashboardSalesReport { get; set; }
        public static UserControl DashboardArchives { get; set; }

        #endregion
        #region ----------------------------LOGIN INFORMATIONs----------------------------

        public static HubConnection LoginHubConnection { get; set; }

        public static long VisitorCompanyID { get; set; }
        public static string VisitorUserName { get; set; }
        public static string VisitorPassword { get; set; }
        public static string UserName { get; set; }

        public static DateTime? OperationDatetime { get; set; }

        public static int USID { get; set; }
        public static int CompanyID { get; set; }
        public static int? LanguageId { get; set; }
        public static int FontSizeP { get; set; }
        public static string FontNameP { get; set; }
        public static string AccountName { get; set; }
        #endregion

        #region --Software Types

        // 1 = Accounting
        // 2 = InstallmentCurrency
        // 3 = PayRoll
        // 4 = Store
        // 5 = Bongah
        // 6 = Currency 
        // 7 = Produce
        // 8 = Message
        // 9 = Setting
        public static int? softwareType { get; set; }

        /// <summary>
        /// Numbering differs from softwareType above and from DataContax, so values must be mapped,
        /// not cast, between them.
        /// </summary>
        public enum TypeMenu
        {
            Accounting = 1,
            PayRoll = 2,
            Store = 3,
            Bongah = 4,
            Currency = 5,
            Produce = 6,
            Message = 7,
            Setting = 8,
            AllMenu = 9,
            AccountingDefault = 10,                   //حسابداری بدون کالا
            AccountingPayRoll = 11,                  //حسابداری بدون حقوق
            Distribution = 12,
            /// <summary>
            /// Alias with the same value as AccountingDefault, so both names compare equal and
            /// ToString may print either.
            /// </summary>
            DefaultMenu = AccountingDefault          //به " منوی پیش‌فرض " تغییر نام داده شود منوی حسابداری
        }

        #endregion
        #region --Connection String

        public static string GartevelConnectionString { get => AsanConnectionString; set => AsanConnectionString = value; }

        public static string GartevelAttachConnectionString { get => AsanAttachConnectionString; set => AsanAttachConnectionString = value; }

        public static int? EmployeeCount { get; set; }

        public static string LockPort { get; set; }
        public static string DataBaseName { get; set; }
        public static string SqlServerAddress { get; set; }

        public static SqlConnection BaseConnectionAttach = new SqlConnection();
        public static SqlConnection BaseConnection = new SqlConnection();


        public const string plain = "YOUR_ENCRYPTION_KEY";

        private static SharedDatabaseDataContext _gartevel_dbGartevel7_Shared;
        public static SharedDatabaseDataContext gartevel_dbGartevel7_Shared
        {
            get
            {
                // A new data context is built from GartevelConnectionString on every read, so each
                // access gets its own change tracker; objects from one read cannot be submitted
                // through another. The backing field set below is never returned here.
                SharedDatabaseDataContext C = new SharedDatabaseDataContext(GartevelConnectionString);
                // Zero removes the command timeout, so long queries run until the server finishes
                // them.
                C.CommandTimeout = 0;
                return C;
            }
            set
            {
                _gartevel_dbGartevel7_Shared = value;
            }
        }
        private static SharedAttachmentDataBaseDataContext _gartevel_dbGartevel7_Shared_Attach;
        public static SharedAttachmentDataBaseDataContext gartevel_dbGartevel7_Shared_Attach
        {
            get
            {
                // Returns the assigned context when one is set; otherwise a fresh context over the
                // shared BaseConnectionAttach object on each read.
                return _gartevel_dbGartevel7_Shared_Attach == null
                       ? new SharedAttachmentDataBaseDataContext(BaseConnectionAttach)
                       : _gartevel_dbGartevel7_Shared_Attach;
            }
            set
            {
                _gartevel_dbGartevel7_Shared_Attach = value;
            }
        }
        public static SharedAttachmentDataBaseDataContext gartevel_dbGartevel7_AttachShared;

        public static void readAddressStaticTest()
        {
            try
            {

                // Only reads the file while no shared context has been assigned through the
                // setter; the getter above never fills this field.
                if (_gartevel_dbGartevel7_Shared == null)
                {
                    if (File.Exists(@"c:\\ConnectionStringStatic.txt"))
                    {
                        // The file must hold at least two lines: the main connection string first,
                        // the attachment one second. A shorter file throws and is handed to the
                        // exception handler.
                        string[] stringConnect = File.ReadAllLines(@"c:\\ConnectionStringStatic.txt");
                        // Replaces the shared connection objects, so contexts built earlier keep
                        // the old connections.
                        BaseConnection = new SqlConnection(stringConnect[0].ToString());
                        BaseConnectionAttach = new SqlConnection(stringConnect[1].ToString());

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        public static bool is_BastanHesab_in_Progress { get; set; }

        public static string UserFullName { get; set; }

        public static bool WallIsOpen { get; set; }

        public static string ChatServerUrl { get; set; }

        public static bool? isDemo = false;

        public static System.Windows.Media.FontFamily fontfamily { get; set; }
        public static double fontsize { get; set; }
        /// <summary>
        /// Re-checks the file in the working directory on every read, so creating or deleting
        /// Debug.txt switches the mode while running.
        /// </summary>
        public static bool isDebugMode
        {
            get
            {
                if (File.Exists("Debug.txt"))
                    return true;
                else
                    return false;
            }
        }

        public static int MaxPishFactorID { get; set; }
        public static List<AccountingDataContext.CustomerAccessUser> lstLimitUser { get; set; }
        public static List<AccountingDataContext.UserOptionDetail> lstUserOptionDetail { get; set; }

        /// <summary>
        /// Closes a view by its host: clears the central dock panel, removes the hosting tab from
        /// its tab control, or otherwise closes the owning window. Null does nothing.
        /// </summary>
        public static void closeWin(UserControl uc)
        {
            try
            {
                if (uc != null)
                {
                    if (uc.Parent is DockPanel)
                    {
                        // Only the panel named dkpCenter is emptied in place; any other dock panel
                        // host closes its whole window.
                        if ((uc.Parent as DockPanel).Name == "dkpCenter")
                        {
                            (uc.Parent as DockPanel).Children.Clear();
                        }
                        else
                        {
                            // GetWindow returns null when the control is not inside a window,
                            // which would throw here.
                            var parentWindow = Window.GetWindow(uc);
                            parentWindow.Close();
                        }
                    }
                    else
                    {
                        if (uc.Parent is TabItem)
                        {
                            ((uc.Parent as TabItem).Parent as TabControl).Items.Remove((uc.Parent as TabItem));
                        }
                        else
                        {
                            var parentWindow = Window.GetWindow(uc);
                            parentWindow.Close();
                        }
                    }
                }
            }
            finally
            {

            }
        }
    }
}
