/*
 * Shows a paged ledger for one party or account coding in a DevExpress grid. The header shows
 * name, code, balance and period, and the user can mark rows, average the dates of marked amounts,
 * open a row's source document, print, export and send the ledger through Telegram. The
 * constructor checks a lock setting and the user's restricted-customer list, stores its arguments,
 * fills the floating-coding combo and wires the pager; the pager command and the combo both re-run
 * SearchCustomer. SearchCustomer finds the party, picks the document-code filter from CardexType,
 * binds one page to grdCardex and reapplies saved marks through LoadMark. Source documents open by
 * looking up methods by name on the host object frmPass through reflection and showing what they
 * return in a modal window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_Email;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using telegram;

namespace Report.SQLReport.Controls.CardIndex
{
    /// <summary>
    /// Interaction logic for UcReportCustomerCardex.xaml
    /// </summary>
    public partial class UcReportCustomerCardex : UserControl
    {
        /// <summary>
        /// Command shared with ucPaging. It must exist before PagingInitial binds it, and each time
        /// it runs, OnChangeIndexCommandHandler reloads the current page.
        /// </summary>
        RoutedUICommand changedIndex;
        /// <summary>
        /// Static, so every instance of this control shares one client and one message; only
        /// CreateTestMessage2 uses them.
        /// </summary>
        private static SmtpClient client = new SmtpClient();
        private static MailMessage message = new MailMessage();
        private bool ShowDetail = false;
        private bool isDefaultUnit = true;
        private bool ShowChildOp = false;
        /// <summary>
        /// Coding of the party shown. It is checked against the restricted list, used as the coding
        /// filter when the combo holds no floating codings, and drives the coding lookup when no
        /// customer record is found.
        /// </summary>
        private long? customercoding;
        /// <summary>
        /// Passed with customerid to SaveMarks and LoadMarks, so marks are stored and read per
        /// party and per this value.
        /// </summary>
        private int TypeMark = 1;
        /// <summary>
        /// Customer ID from the caller; it keys marks, attachments and the monitoring window. It is
        /// separate from customerID below, which SearchCustomer overwrites with the ID of the
        /// record it loads.
        /// </summary>
        private int customerid;
        /// <summary>
        /// Rows of the current page. SearchCustomer replaces this list and binds it to grdCardex,
        /// and mark flags are set on these same row objects.
        /// </summary>
        private List<csCardex> lstCustomerCardex = new List<csCardex>();
        private DateTime? startdate;
        private DateTime? enddate;
        private csLanguageManage Lang = new csLanguageManage();
        private SharedDLL.GetFromSharedDLL.GetReportLoad LoadOperation = new SharedDLL.GetFromSharedDLL.GetReportLoad();
        /// <summary>
        /// Host object whose methods (loadFactorConfirm, loadPayConfirm and the others) are found
        /// by name through reflection. When it is null, btnShowAction_Click and
        /// btnShowDocument_Click do nothing.
        /// </summary>
        private object frmPass;
        /// <summary>
        /// Selects which document-code list SearchCustomer passes and which header text it shows;
        /// its branches handle the values 1 to 4.
        /// </summary>
        int CardexType = 0;
        /// <summary>
        /// The floating coding ID and title are passed only on the GetAccountCardex path, which
        /// runs for CardexType 4 when no customer record is found.
        /// </summary>
        private int? FloatCodingID;
        private string FloatCodingTitle;
        /// <summary>
        /// Set to false when the constructor refuses access; UserControl_Loaded then closes the
        /// hosting window.
        /// </summary>
        private bool CanLoad = true;
        /// <summary>
        /// Starts at 0 and is set by SearchCustomer from the loaded customer record. The
        /// constructor tests it after the first load, so it stays 0 only when neither lookup found
        /// a customer.
        /// </summary>
        private int? customerID = 0;
        private List<csEmailAttach> lstAttachment = new List<csEmailAttach>();
        /// <summary>
        /// Attachments for customerid under category 10. The list is reloaded in the constructor
        /// and before the attachment window opens, and its count feeds the menu tooltip.
        /// </summary>
        private List<csFileAttach> lstFile = new List<csFileAttach>();
        /// <summary>
        /// Only builds the visual tree: there is no access check and no paging wiring, and
        /// CardexType stays 0, so no ledger rows load from here.
        /// </summary>
        public UcReportCustomerCardex()
        {
            InitializeComponent();
        }
        // Cardex type named by the gift card screens. No file gives its number; it takes the next
        // value after the types 1 to 4 that the cardex loads.
        public enum enumHeadType
        {
            CustomerKhadamat = 5
        }
        /// <summary>
        /// Forwards to the int overload with the enum's numeric value as the cardex type; every
        /// other argument passes through unchanged.
        /// </summary>
        public UcReportCustomerCardex(enumHeadType _type, long? _customercoding, int _customerid = 0, DateTime? _startDate = null, DateTime? _endDate = null, bool _ShowDetail = false, bool _ShowChildOp = false, bool _isDefaultUnit = true, object _frmPass = null, int? _FloatCodingID = 0, string _FloatCodingTitle = "", int _TypeMark = 1)
            : this((int)_type, _customercoding, _customerid, _startDate, _endDate, _ShowDetail, _ShowChildOp, _isDefaultUnit, _frmPass, _FloatCodingID, _FloatCodingTitle, _TypeMark)
        {
        }
        public UcReportCustomerCardex(int _type, long? _customercoding, int _customerid = 0, DateTime? _startDate = null, DateTime? _endDate = null, bool _ShowDetail = false, bool _ShowChildOp = false, bool _isDefaultUnit = true, object _frmPass = null, int? _FloatCodingID = 0, string _FloatCodingTitle = "", int _TypeMark = 1)
        {
            InitializeComponent();

            // General setting 1507 locks the whole control when its boolean value is true; a
            // missing setting row counts as unlocked.
            AccountingDataContext.SettingsGeneral settingLockStatus = new ClassSettings().GetGeneralSetting(1507);

            if (settingLockStatus != null && settingLockStatus.SettingsGeneral_boolValue == true)
            {
                // Nothing else is initialized on this path, so the grid stays empty until
                // UserControl_Loaded closes the window.
                CanLoad = false;
                csAsanMessageBox.Show("محدودیت دسترسی به کاردکس اشخاص", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // LoadlistLimitUser returns the codings the current user may not view. Each entry
                // is compared with a nullable coding, so a null _customercoding matches nothing
                // and is let through.
                List<long> lst = LoadlistLimitUser();
                if (lst.Count > 0 && lst.Any(p => p == _customercoding))
                {
                    CanLoad = false;
                    csAsanMessageBox.Show("شما مجاز به مشاهده کاردکس این شخص نمی باشید.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    TypeMark = _TypeMark;
                    frmPass = _frmPass;
                    CardexType = _type;
                    FloatCodingID = _FloatCodingID;
                    FloatCodingTitle = _FloatCodingTitle;
                    customercoding = _customercoding;
                    // Order matters: the combo must be filled before PagingInitial, because
                    // SearchCustomer reads its item count and selection to choose the coding
                    // filter. This call uses its argument, so assigning customerid on the next
                    // line afterwards changes nothing.
                    SetPrimeryFloatcodinglist(_customerid);
                    customerid = _customerid;
                    startdate = _startDate;
                    enddate = _endDate;
                    ShowDetail = _ShowDetail;
                    isDefaultUnit = _isDefaultUnit;
                    ShowChildOp = _ShowChildOp;
                    // Created before PagingInitial, which hands it to ucPaging and binds its
                    // handler.
                    changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportCustomerCardex));
                    // Runs the first SearchCustomer, which sets customerID; the menu check just
                    // below depends on that load having happened.
                    PagingInitial();
                    // Restores the column layout stored under key 146, the same key
                    // Expander_Collapsed_1 saves to.
                    new csSettDevGrid().LoadGridSetting(grdCardex.Columns.ToList(), 146);
                    // customerID still 0 means neither customer lookup succeeded, so the
                    // customer-only menus are hidden.
                    if (customerID == 0)
                    {
                        menuCustomerMonitoring.Visibility = Visibility.Collapsed;
                        mnuSend.Visibility = Visibility.Collapsed;
                        menuAttachment.Visibility = Visibility.Collapsed;
                    }
                    lstFile = new ClassAttachmentFile().LoadFileAttach(customerid, 10);
                    // The tooltip puts the attachment count between two localized phrases, each
                    // separated by a space.
                    menuAttachment.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count.ToString() + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
                }
            }
        }
        /// <summary>
        /// Binds the pager command to this control and loads the current page. Any exception here
        /// is swallowed without logging. Each call adds another CommandBinding for the same
        /// command.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding changeIndexCommand = new CommandBinding(changedIndex);
                changeIndexCommand.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                CommandBindings.Add(changeIndexCommand);
                // The pager works out its page count from this total; SearchCustomer reads
                // ucPaging.PageIndex and PageSize itself.
                ucPaging.TotalCount = SearchCustomer();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs on every page change. SearchCustomer reads the new index and size from ucPaging,
        /// and the total is refreshed each time.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchCustomer();
        }

        /// <summary>
        /// Loads the header fields and one page of rows, and returns the total row count reported
        /// by the data call. The total stays 0 when CardexType is outside 1 to 4, because then no
        /// data call runs.
        /// </summary>
        private int SearchCustomer()
        {
            int TotalCount = 0;
            try
            {
                decimal? remainder = 0;
                long? remainderOwnCoding = null;
                // First lookup by coding and ID; remainder receives the party's balance for the
                // header.
                AccountingDataContext.Customer cust = LoadOperation.Load_Customer_Coding(customercoding, customerid, out remainder);
                if (cust != null)
                {
                    customerID = cust.Customer_ID;
                    // "#,##" groups thousands and rounds away decimals, so 1234567 shows as
                    // 1,234,567. A zero balance shows as an empty string, because this format has
                    // no required digit.
                    txbRemain.Text = (remainder ?? 0).ToString("#,##");
                    txbName.Text = cust.Customer_Name + " " + cust.Customer_family;
                    txbCode.Text = cust.Customer_CustomerCode.ToString();
                    txbDate.Text = DateTime.Now.ToShortDateString();
                    // A null start or end date leaves that field empty.
                    txbStartDate.Text = startdate != null ? ((DateTime)startdate).ToShortDateString() : null;
                    txbEndDate.Text = enddate != null ? ((DateTime)enddate).ToShortDateString() : null;
                }
                else
                {
                    // Fallback lookup, used only when the first one returns null; it fills the
                    // same header fields.
                    AccountingDataContext.Customer cust2 = LoadOperation.Load_Customer_Coding2(customercoding, customerid, out remainder);
                    if (cust2 != null)
                    {
                        customerID = cust2.Customer_ID;
                        txbRemain.Text = (remainder ?? 0).ToString("#,##");
                        txbName.Text = cust2.Customer_Name + " " + cust2.Customer_family;
                        txbCode.Text = cust2.Customer_CustomerCode.ToString();
                        txbDate.Text = DateTime.Now.ToShortDateString();
                        txbStartDate.Text = startdate != null ? ((DateTime)startdate).ToShortDateString() : null;
                        txbEndDate.Text = enddate != null ? ((DateTime)enddate).ToShortDateString() : null;
                    }
                    // The coding record is read only in this fallback branch. Its parent coding
                    // becomes remainderOwnCoding, which the CardexType 4 account query uses as its
                    // child filter when ShowChildOp is on.
                    Coding ownCoding = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().GetCodingown(customercoding);
                    if (ownCoding != null)
                    {
                        remainderOwnCoding = ownCoding.Coding_Parent;
                        // When the name box is still empty, no customer was found, so the labels
                        // switch to coding labels and the box shows the coding's own title and
                        // number.
                        if (txbName.Text == "")
                        {
                            lblName.Content = "نام کدینگ :";
                            txbName.Text = ownCoding.Coding_Title;
                            lblCode.Content = "کدینگ :";
                            txbCode.Text = ownCoding.Coding_Coding.ToString() ;
                        }


                    }
                }
                decimal? sedehkr = 0;
                decimal? sbestankar = 0;
                // Stays null; only the CardexType 4 calls pass it, in place of a document-code
                // list.
                string DocCodes = null;
                // This code list is the same set of refer values, apart from 49, that
                // btnShowAction_Click opens through loadFactorConfirm.
                if (CardexType == 1)
                {
                    // The coding argument is built the same way in every branch. With only the
                    // blank combo entry (Items.Count <= 1) it is customercoding; otherwise index 0
                    // or no selection gives null, and any other item gives its
                    // ParentCoding_Coding. Example: a blank entry plus two codings, with the
                    // second coding at index 2 picked, passes that item's parent coding. The
                    // argument after it is null unless ShowChildOp is set; then it is the code of
                    // the customer from the first lookup.
                    lstCustomerCardex = new ClassFillMyForm().GetCustomerCardex(null, null, this.customerID, cmbPrimeryfloatCoding.Items.Count <= 1 ?
                                                                                customercoding : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? null :
                                                                                                                    (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding),
                                                                                ShowChildOp == false ? null : (cust != null ? cust.Customer_CustomerCode : null),
                                                                                Convert.ToString("1,2,31,32,40,51,53"), startdate, enddate, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                out TotalCount, out sedehkr, out sbestankar);
                    txbHeader.Text = "گزارش خرید و فروش";
                }
                else if (CardexType == 2)
                {
                    // Same call as type 1 with a different code list; 3 and 4 are also the refer
                    // values btnShowAction_Click opens through loadReceiveConfirm and
                    // loadPayConfirm.
                    lstCustomerCardex = new ClassFillMyForm().GetCustomerCardex(null, null, this.customerID,
                                                                                cmbPrimeryfloatCoding.Items.Count <= 1 ?
                                                                                customercoding : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? null :
                                                                                                                    (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding),
                                                                                ShowChildOp == false ? null : (cust != null ? cust.Customer_CustomerCode : null),
                                                                                Convert.ToString("3,4"), startdate, enddate, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                out TotalCount, out sedehkr, out sbestankar);
                    txbHeader.Text = "گزارش دریافت و پرداخت";
                }
                else if (CardexType == 3)
                {
                    // This code list is the same set of refer values that btnShowAction_Click
                    // opens through loadBankOperationConfirm.
                    lstCustomerCardex = new ClassFillMyForm().GetCustomerCardex(null, null, this.customerID,
                                                                                cmbPrimeryfloatCoding.Items.Count <= 1 ?
                                                                                customercoding : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? null :
                                                                                                                    (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding),
                                                                                ShowChildOp == false ? null : (cust != null ? cust.Customer_CustomerCode : null),
                                                                                Convert.ToString("8,11,12,13,14,15,19,24,25,30,18"), startdate, enddate, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                out TotalCount, out sedehkr, out sbestankar);
                    txbHeader.Text = "گزارش امور بانک";
                }
                else if (CardexType == 4)
                {
                    // Type 4 depends on the first lookup. A customer record gives a customer
                    // ledger with no code list. Otherwise an account ledger runs for the coding,
                    // carrying the floating coding ID and title.
                    if (cust != null)
                    {

                        // The same coding choice as in the other branches, held in a local.
                        long? cu = cmbPrimeryfloatCoding.Items.Count <= 1 ? customercoding : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? null : (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding);
                        lstCustomerCardex = new ClassFillMyForm().GetCustomerCardex(null, null, this.customerID, cu, ShowChildOp == false ? null : (cust != null ? cust.Customer_CustomerCode : null), DocCodes, startdate, enddate, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                        out TotalCount, out sedehkr, out sbestankar);
                    }
                    else
                        lstCustomerCardex = new ClassFillMyForm().GetAccountCardex(null, null, null,
                                                                                    cmbPrimeryfloatCoding.Items.Count <= 1 ?
                                                                                    customercoding : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? null :
                                                                                                                        (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding),
                                                                                    ShowChildOp == false ? null : remainderOwnCoding,
                                                                                    DocCodes, startdate, enddate, null, null, null, FloatCodingID, FloatCodingTitle, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                    out TotalCount, out sedehkr, out sbestankar);
                    txbHeader.Text = "کلیه عملکرد شخص";
                }
                // Clearing the source first makes the grid rebind even when the same list instance
                // is assigned again.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lstCustomerCardex;
                // Marks are reloaded for the signed-in user on every load, even after another
                // user's marks were shown through menuListRestore_Click; MarkUSID keeps its value.
                LoadMark(SharedClassStatic.USID);
            }
            catch (Exception ex)
            {
                // Errors are logged, and the method still returns whatever total was collected.
                ClassExceptions.exeption(ex, "");
            }

            return TotalCount;
        }

        /// <summary>
        /// Rebuilds the print buttons each time the control raises Loaded; clearing first stops
        /// repeated loads from duplicating them. Every child is cast to Button, and a click prints
        /// through ucCustomerCardex_Click with the button's Tag as the report file.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                // atf (8) selects which report files are listed; the Telegram and email menus use
                // the same key.
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (object item in stpPrint.Children)
                    (item as Button).Click += new System.Windows.RoutedEventHandler(ucCustomerCardex_Click);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the split button itself prints with the first button in the drop-down and
        /// passes null event args; an empty drop-down does nothing.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button MyButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucCustomerCardex_Click(MyButton, null);
            }
        }
        /// <summary>
        /// Returns dateNow moved forward by the amount-weighted average number of days each row
        /// lies after dateNow; rows on or before dateNow count as 0 days. TypeBedBes 1 weights by
        /// Bedehkar and 2 by Bestankar; any other value leaves every weight at 0 and returns
        /// dateNow. Example: a row 10 days ahead with 100 and a row 5 days back with 300 give 1000
        /// / 400 = 2.5. Convert.ToInt32 rounds that to even, 2, so the result is dateNow plus 2
        /// days. An empty list, a null Date or any exception returns default(DateTime).
        /// </summary>
        public DateTime CalculateRasDebtor(List<csCardex> lstcardex, DateTime dateNow, int TypeBedBes)
        {
            DateTime datea = new DateTime();
            decimal sume = 0;
            try
            {
                if (lstcardex.Count > 0)
                {
                    int[] row1 = new int[lstcardex.Count];
                    decimal[] row2 = new decimal[lstcardex.Count];

                    for (int i = 0; i < lstcardex.Count; i++)
                    {
                        TimeSpan x = ((DateTime)lstcardex[i].Date).Subtract(dateNow.Date);
                        if (x.Days < 0)
                            row1[i] = 0;
                        else
                            row1[i] = Convert.ToInt32(x.Days.ToString());
                        if (TypeBedBes == 1)//bed
                            row2[i] = Convert.ToDecimal(lstcardex[i].Bedehkar);
                        if (TypeBedBes == 2)
                            row2[i] = Convert.ToDecimal(lstcardex[i].Bestankar);
                    }

                    decimal sum1 = 0;
                    decimal sum2 = 0;
                    for (int i = 0; i < lstcardex.Count; i++)
                    {
                        sum1 = sum1 + (row1[i] * row2[i]);
                        sum2 += row2[i];
                    }
                    decimal result = 0;
                    // Guards against division by zero. When all weights or all day counts are 0,
                    // the result stays 0 and dateNow is returned.
                    if (sum2 != 0 && sum1 != 0)
                        result = sum1 / sum2;
                    sume = sum2;
                    int resultRound = Convert.ToInt32(result);
                    if (result >= 0)
                    {
                        DateTime newD = dateNow.AddDays(resultRound);
                        return newD;
                    }
                    else { sume = 0; }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return datea;
        }

        /// <summary>
        /// Opens the selected row's source document in a modal window; the row's Refer picks the
        /// host method and its argument list. Reflection's Invoke throws when the arguments do not
        /// fit the host method's parameters. That error, a missing selection and a null record are
        /// all caught and logged. A refer with no branch does nothing.
        /// </summary>
        private void btnShowAction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var MyWindow = frmPass as Window;
                int recordId = (grdCardex.SelectedItem as csCardex).NumberID;
                int? refer = (grdCardex.SelectedItem as csCardex).Refer;
                // A bank-pay row linked to a payment document opens as that payment (refer 4),
                // using the linked ID. Without a positive linked ID it stays 8 and opens as a bank
                // operation.
                if (refer == 8)
                {
                    var r_Doc_Id = LoadOperation.LoadBankPay(recordId);
                    if ((r_Doc_Id ?? 0) > 0)
                    {
                        recordId = r_Doc_Id != null ? (int)r_Doc_Id : recordId;
                        refer = 4;
                    }
                }
                // The same remapping for bank receipts: a positive linked ID turns the row into a
                // receipt (refer 3).
                if (refer == 11)
                {
                    var r_Doc_Id = LoadOperation.LoadBankRecieve(recordId);
                    if ((r_Doc_Id ?? 0) > 0)
                    {
                        recordId = r_Doc_Id != null ? (int)r_Doc_Id : recordId;
                        refer = 3;
                    }
                }
                // resEdit is true only for refer 51. The title chain has its own title for 1, 2,
                // 31 and 32; 40, 49, 51 and 53 all get the last one.
                if (frmPass != null && (refer == 1 || refer == 2 || refer == 31 || refer == 32 || refer == 49 || refer == 51 || refer == 53 || refer == 40))
                {
                    // GetMethod looks up by name alone. It throws AmbiguousMatchException if the
                    // host type has overloads of this name, and returns null when there is none,
                    // in which case nothing opens.
                    var Method = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (Method != null)
                    {
                        bool resEdit = false;
                        if (refer == 51)
                            resEdit = true;
                        var resultWindow = Method.Invoke(frmPass, new object[] { refer, Convert.ToInt32(recordId), resEdit, true, true, true });
                        Window window = new Window 
                        { 
                            WindowStartupLocation = WindowStartupLocation.CenterScreen, 
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = resultWindow, 
                            Title = (refer == 1) ? "فاکتور خرید" : ((refer == 2) ? "فاکتور فروش" : ((refer == 31) ? "برگشت از خرید" : ((refer == 32) ? "برگشت از فروش" : "سفارشات ارزی")))
                        }; window.ShowDialog();
                    }
                }
                else if (frmPass != null && (refer == 3))
                {
                    var Method = frmPass.GetType().GetMethod("loadReceiveConfirm");
                    if (Method != null)
                    {
                        // The receipt and payment viewers both take the refer, the record ID and
                        // one flag.
                        var resultWindow = Method.Invoke(frmPass, new object[] { refer, Convert.ToInt32(recordId), true });
                        Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = resultWindow, Title = "دریافت" }; window.ShowDialog();
                    }
                }
                else if (frmPass != null && (refer == 4))
                {
                    var Method = frmPass.GetType().GetMethod("loadPayConfirm");
                    if (Method != null)
                    {
                        var resultWindow = Method.Invoke(frmPass, new object[] { refer, Convert.ToInt32(recordId), true });
                        Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = resultWindow, Title = "پرداخت" }; window.ShowDialog();
                    }
                }
                else if (frmPass != null && (refer == 8 || refer == 11 || refer == 12 || refer == 13 || refer == 14 || refer == 15 || refer == 19 || refer == 24 || refer == 25 || refer == 30 || refer == 18))
                {
                    // This has to run before the call, because the edit and delete event codes are
                    // passed as arguments. For refers not listed in SetEvent, both codes are 0.
                    SetEvent((int)refer);
                    var Method = frmPass.GetType().GetMethod("loadBankOperationConfirm");
                    if (Method != null)
                    {
                        // The last two arguments come from the fields SetEvent has just set. This
                        // window gets no title.
                        var resultWindow = Method.Invoke(frmPass, new object[] { refer, Convert.ToInt32(recordId), true, false, EventEdit, EventDelete });
                        Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = resultWindow }; window.ShowDialog();
                    }
                }
                else if (frmPass != null && (refer == 34 || refer == 35))
                {
                    // Refers 34 and 35 here, and 38 and 39 further down, use the same host method
                    // with 0 as the third argument; only the window title differs.
                    var Method = frmPass.GetType().GetMethod("loadBongahConfirm");
                    if (Method != null)
                    {
                        var resultWindow = Method.Invoke(frmPass, new object[] { refer, Convert.ToInt32(recordId), 0 });
                        Window window = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = resultWindow,
                            Title = (refer == 34 ? "ورود کالا" : "خروج کالا")
                        };
                        window.ShowDialog();
                    }
                }
                else if (frmPass != null && refer == 45)
                {
                    var Method = frmPass.GetType().GetMethod("loadEditInstalmentConfirm");
                    if (Method != null)
                    {
                        // This host method takes no refer, only the record ID and a flag.
                        var resultWindow = Method.Invoke(frmPass, new object[] { Convert.ToInt32(recordId), true });
                        Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = resultWindow, Title = "فروش قسطی" }; window.ShowDialog();
                    }
                }
                else if (frmPass != null && (refer == 38 || refer == 39))
                {
                    var Method = frmPass.GetType().GetMethod("loadBongahConfirm");
                    if (Method != null)
                    {
                        var resultWindow = Method.Invoke(frmPass, new object[] { refer, Convert.ToInt32(recordId), 0 });
                        Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = resultWindow, Title = (refer == 38 ? "جا به جایی کالا در انبار" : "جابه جایی کالا") }; window.ShowDialog();
                    }
                }
                else if (frmPass != null && refer == 48)
                {
                    recordId = (grdCardex.SelectedItem as csCardex).NumberID;
                    var Method = frmPass.GetType().GetMethod("loadProduceConfirm");
                    if (Method != null)
                    {
                        // The refer is passed as the literal 48, followed by two trailing zeros.
                        var resultWindow = Method.Invoke(frmPass, new object[] { Convert.ToInt32(48), Convert.ToInt32(recordId), true, 0, 0 });
                        Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = resultWindow, Title = "تولید" }; window.ShowDialog();
                    }
                }
                else if (frmPass != null && refer == 52)
                {
                    // Refer 52 is keyed by the row's accounting document ID rather than NumberID.
                    // The host method returns a Window, which is shown directly instead of being
                    // wrapped in a new one. If no CostCurrency record comes back, reading its
                    // fields throws, and the error is caught.
                    var d_OrderID = (long?)(grdCardex.SelectedItem as csCardex).AccountingDocID;
                    CostCurrency costcur = LoadOperation.LoadCostCurrency(d_OrderID);
                    var Method = frmPass.GetType().GetMethod("loadCostCurrencyConfirmWin");
                    if (Method != null)
                    {
                        var resultWindow = Method.Invoke(frmPass, new object[] { costcur.CostCurrency_OrderID, costcur.CostCurrency_FishID, costcur.CostCurrency_ID, true });
                        (resultWindow as System.Windows.Window).ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Event codes for the bank-operation viewer, written by SetEvent just before
        /// loadBankOperationConfirm is invoked.
        /// </summary>
        int EventEdit = 0;
        int EventDelete = 0;
        /// <summary>
        /// Resets both codes to 0, then maps the refer to a fixed pair. For example, refer 24 gives
        /// 223 and 231, and refers 13 and 14 share 226 and 234. A refer without a branch keeps 0
        /// and 0.
        /// </summary>
        private void SetEvent(int Refer)
        {
            EventEdit = 0;
            EventDelete = 0;
            if (Refer == 8)
            {
                EventEdit = 220;
                EventDelete = 228;
            }
            else if (Refer == 11)
            {
                EventEdit = 221;
                EventDelete = 229;
            }
            else if (Refer == 25)
            {
                EventEdit = 222;
                EventDelete = 230;
            }
            else if (Refer == 24)
            {
                EventEdit = 223;
                EventDelete = 231;
            }
            else if (Refer == 11)
            {
                EventEdit = 224;
                EventDelete = 232;
            }
            else if (Refer == 12)
            {
                EventEdit = 225;
                EventDelete = 233;
            }
            else if (Refer == 13 || Refer == 14)
            {
                EventEdit = 226;
                EventDelete = 234;
            }
            else if (Refer == 18)
            {
                EventEdit = 227;
                EventDelete = 235;
            }
        }

        /// <summary>
        /// Opens the accounting document behind the selected row through
        /// loadAccountingDocumentConfirm. A null AccountingDocID is boxed as null, which
        /// Convert.ToInt32 turns into 0, so the host receives document 0.
        /// </summary>
        private void btnShowDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var MyWindow = frmPass as Window;
                long? recordId = (long?)(grdCardex.SelectedItem as csCardex).AccountingDocID;
                if (frmPass != null)
                {
                    var Method = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                    if (Method != null)
                    {
                        var resultWindow = Method.Invoke(frmPass, new object[] { Convert.ToInt32(recordId), true, false });
                        Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = resultWindow }; window.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Printing needs access right 254. Without it the user gets a message and nothing prints.
        /// A print is logged under the same number, together with the ledger's start and end dates.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csForSetting.CheckAccessUser(254, null) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                new csGeneralSettingControlOperation().PrintDev(grdCardex, viewdev, 254);
                new csForSetting().SaveLog(254, 0, null, null, startdate, enddate, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid to Excel with a fixed title and the same key, 254, that the
                // print path uses.
                new csGeneralSettingControlOperation().ExcelExport(grdCardex, "کلیه عملکرد ها",254);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sends the document IDs of the marked rows, plus the IDs of all rows in the bound list's
        /// order, which is not the grid's sorted view. Rows with a null AccountingDocID become 0 in
        /// both lists, so they cannot be told apart. Marks are saved under MarkUSID, the user whose
        /// marks were last loaded through menuListRestore_Click. A false result shows nothing.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<long> lst = ((grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true)).Select(w=>(long)(w.AccountingDocID ?? 0)).ToList();
                List<long> lstOrder = (grdCardex.ItemsSource as List<csCardex>).Select(w => (long)(w.AccountingDocID ?? 0)).ToList();
                bool res = LoadOperation.SaveMarks(lst, customerid, TypeMark, MarkUSID, lstOrder, null, null);
                if (res == true)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Marks each row whose AccountingDocID appears among the saved marks for customerid,
        /// TypeMark and the given user. It never clears a mark, so rows marked earlier stay marked;
        /// menuListRestore_Click clears them first. After rebinding, it shows the summary row and
        /// recomputes it with CalculateRas when at least one row is marked, and hides it otherwise.
        /// </summary>
        private void LoadMark(int _USIDMARK)
        {
            // ItemsSource must be a List<csCardex>. ToList copies the list but not the rows, so
            // the flags set below land on the bound row objects.
            List<csCardex> lst = (grdCardex.ItemsSource as List<csCardex>).ToList();
            List<MarkDetail> lstmark = LoadOperation.LoadMarks(customerid, TypeMark, _USIDMARK);
            foreach (csCardex item in lst)
            {
                if (lstmark.Any(w => w.MarkDetail_DocumentCodeID == item.AccountingDocID))
                    item.selectrow1 = true;
            }
            grdCardex.ItemsSource = null;
            grdCardex.ItemsSource = lst;
            // Holds the number of saved marks plus one.
            IsSelect = lstmark != null ? lstmark.Count + 1 : 1;
            if (grdCardex.ItemsSource != null)
            {
                if (!(grdCardex.ItemsSource as List<csCardex>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }
        }
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reapplies MarkUSID's marks without clearing the current marks first.
                LoadMark(MarkUSID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closing the combo re-runs PagingInitial, which queries again with the chosen floating
        /// coding and resets the pager's total; the page index keeps its value.
        /// </summary>
        private void cmbPrimeryfloatCoding_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCustomerMonitoring_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the monitoring view for customerid in a fixed 920 by 670 window; a null
                // coding is passed as 0.
                var r = new Report.SQLReport.Controls.Customer.UcMonitoringCustomer(customerid, customercoding ?? 0, frmPass);
                var win = new Window { Content = r, FontFamily = this.FontFamily, FontSize = this.FontSize, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Height = 670, Width = 920 };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under key 146, which the constructor reads back.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdCardex.Columns.ToList(), 146);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sends the ledger through Telegram as JPEG pages, but only when user option 1502 is true
        /// and the user confirms. The current page's bound rows, unfiltered and unsorted, become
        /// CardexPrint items, and detail rows for the same page index and size are added. The
        /// report file named by FileName is then loaded from the user's RepFile folder and
        /// rendered. Each page is exported to its own JPEG, and the page count is passed to
        /// SendMediaMessage.
        /// </summary>
        private void SendTelegram(string FileName)
        {
            try
            {
                int PagesCount = 1;
                if (new ClassUserOptions().CheckOption_BooleanValue(1502, null))
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToSendTelegramMessage", "آیا صورتحساب شخص از طریق تلگرام ارسال گردد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Customer data for the report comes from customerID, the record
                        // SearchCustomer loaded, or 0 when that is null.
                        csCustomerReport customer = new csCustomerReport(customerID ?? 0);
                        List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> csCardexItemsSource = grdCardex.ItemsSource as List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>;
                        List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lstCardexDetial = new List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();
                        int TotalCount = 0;
                        decimal? sedehkr = 0;
                        decimal? sbestankar = 0;

                        // The detail query uses customercoding, not the floating coding chosen in
                        // the combo.
                        lstCardexDetial = new Report.SQLReport.Classess.ClassFillMyForm().GetCustomerCardexDetail(SharedDLL.SharedClassStatic.USID, customerID, customercoding, null, null, null,
                                                                                                                           null, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                                                           out TotalCount, out sedehkr, out sbestankar, null);
                        // Null debit, credit and remainder amounts become 0, a null date becomes
                        // an empty string, and MasterID is the row number converted to int.
                        List<CardexPrint> lstCardex = csCardexItemsSource.Select(c => new CardexPrint
                        {
                            MasterID = Convert.ToInt32(c.row),
                            Bedehkar = c.Bedehkar ?? 0,
                            Bestankar = c.Bestankar ?? 0,
                            Count = c.Count,
                            Date = c.Date == null ? "" : ((DateTime)c.Date).Date.ToShortDateString(),
                            Description = c.Description,
                            Remain = c.Remain ?? 0,
                            DocID = c.AccountingDocID
                        }).ToList();
                        csCompanyReport company = new csCompanyReport();
                        // The header carries the ledger title currently shown, the period, and the
                        // user name (empty when null).
                        csHeaderReport header = new csHeaderReport("", "", null, txbHeader.Text, startdate, enddate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

                        Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();

                        report.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                        // These registration names must match the business objects the report file
                        // refers to, or the template loses its data.
                        report.RegBusinessObject("Header", "Header", "Header", header);
                        report.RegBusinessObject("Company", "Company", "Company", company);
                        report.RegBusinessObject("Customer", "Customer", "Customer", customer);
                        report.RegBusinessObject("CardexPrint", "Cardex", "Cardex", lstCardex);
                        report.RegBusinessObject("lstCardexDetial", "lstCardexDetial", "lstCardexDetial",lstCardexDetial);
                        report.Render();
                        // Deletes leftover PrintTelegram0.jpg, PrintTelegram1.jpg and so on,
                        // stopping at the first missing index or after index 30. Example: with
                        // files 0 to 2 present and 3 absent, it deletes three files and stops; any
                        // file after a gap stays in place.
                        for (int i = 0; i <= 30; i++)
                        {
                            string PathTest = System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\PrintTelegram" + i.ToString() + ".jpg";
                            if (File.Exists(PathTest))
                                File.Delete(PathTest);
                            else
                                break;
                        }
                        PagesCount = report.RenderedPages.Count;
                        // Page i+1 is exported alone to PrintTelegram{i}.jpg. A three-page report
                        // writes PrintTelegram0.jpg to PrintTelegram2.jpg, matching the numbering
                        // the cleanup loop removes.
                        for (int i = 0; i < report.RenderedPages.Count; i++)
                        {
                            Stimulsoft.Report.Export.StiJpegExportSettings jpegexportsetings = new Stimulsoft.Report.Export.StiJpegExportSettings();
                            Stimulsoft.Report.Export.StiJpegExportService jpegExport = new Stimulsoft.Report.Export.StiJpegExportService();
                            string numberPage = (i + 1).ToString();

                            jpegexportsetings.PageRange = new Stimulsoft.Report.StiPagesRange(numberPage);

                            System.IO.Stream streamJpg = new System.IO.MemoryStream();

                            string filenameJpg = System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\PrintTelegram" + i + ".jpg";

                            report.ExportDocument(Stimulsoft.Report.StiExportFormat.ImageJpeg, filenameJpg, jpegexportsetings);
                        }

                        string mobailnumber = customer.MobaileMoshtari;
                        try
                        {
                            // The folder, the base name PrintTelegram.jpg and the page count are
                            // sent together. The returned task is not awaited, so the catch only
                            // sees exceptions thrown before the task is returned; later failures
                            // go unobserved here.
                            Task<string> task = new csSendMessage().SendMediaMessage("", customer.NameMoshtari, mobailnumber, System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\", "PrintTelegram.jpg", PagesCount);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Does the same as splbtnPrint_Loaded_1 and fills the same stpPrint panel, so whichever
        /// Loaded event fires last decides its buttons. Clearing first keeps them from doubling.
        /// </summary>
        private void splbtnPrint1_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (object item in stpPrint.Children)
                    (item as Button).Click += new System.Windows.RoutedEventHandler(ucCustomerCardex_Click);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
       
        /// <summary>
        /// Prints the ledger rows as the grid currently filters and sorts them, with the detail
        /// rows of the same page, on the report file named by the clicked button's Tag.
        /// </summary>
        private void ucCustomerCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCardex.ItemsSource != null)
                {
                    // The Tag carries the report file name given to the buttons built from
                    // GetPrintFile.
                    string FileName = (sender as Button).Tag.ToString();
                    // Uses the grid's filtered and sorted rows, unlike the Telegram paths, which
                    // read the raw bound list.
                    List<csCardex> lstCardex = GridManager<csCardex>.GetFilteredSortData(grdCardex);
                    int TotalCount = 0;
                    decimal? sedehkr = 0;
                    decimal? sbestankar = 0;
                    // Detail rows are fetched for the pager's current page index and size, by
                    // customercoding rather than the floating coding in the combo.
                    List<csCardex> lstCardexDetial = new ClassFillMyForm().GetCustomerCardexDetail(SharedClassStatic.USID, customerID, customercoding, null, null, null,
                                                                                                   null, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                                   out TotalCount, out sedehkr, out sbestankar, null);
                    // customerID is passed as 0 when no customer record was found.
                    new csPrintPrepare().CustomerCardexPrint(FileName, customerID ?? 0, SharedClassStatic.USID, txbHeader.Text, startdate, enddate, lstCardex, lstCardexDetial);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills cmbPrimeryfloatCoding with an empty first entry (read as "nothing chosen")
        /// followed by the floating codings of the given customer; a customer without any leaves
        /// the combo with one item, and the ledger then uses the customer's own coding.
        /// </summary>
        private void SetPrimeryFloatcodinglist(int? customerID)
        {
            List<csPrimeryFloatCodingDetail> lst = new List<csPrimeryFloatCodingDetail>();
            lst.Add(new csPrimeryFloatCodingDetail() { Customer_ID = customerID, ParentCoding_Title = "" });
            // Only a positive ID queries floating codings; null or 0 leaves the blank entry on its
            // own.
            if (customerID != null && customerID > 0)
            {
                lst.AddRange(new SharedDLL.GetFromSharedDLL.GetContentToFillCommon().GetPrimeryFloatCoding(customerID.Value));
            }
            cmbPrimeryfloatCoding.DisplayMemberPath = "ParentCoding_Title";
            cmbPrimeryfloatCoding.ItemsSource = lst;
            // When more than one item exists, SearchCustomer reads index 0 as a null coding. For
            // example, two floating codings make three items, and the first load then runs with no
            // coding filter.
            cmbPrimeryfloatCoding.SelectedIndex = 0;
        }

        /// <summary>
        /// Report-file key passed to GetPrintFile by the print buttons and by the Telegram and
        /// email menus.
        /// </summary>
        private int atf = 8;
        /// <summary>
        /// Rebuilds the menu each time it loads; each item's Tag is the report file that goes on to
        /// SendTelegram.
        /// </summary>
        private void menuTelegram_Loaded(object sender, RoutedEventArgs e)
        {
            List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
            menuTelegram.Items.Clear();
            foreach (csReportFilePrint item in lst)
            {
                MenuItem newbut = new MenuItem();
                newbut.Header = item.FileTitle;
                newbut.Tag = item.Tag;
                newbut.Click += new RoutedEventHandler(Telegram_Click);
                menuTelegram.Items.Add(newbut);
            }
        }

        private void Telegram_Click(object sender, RoutedEventArgs e)
        {
            SendTelegram((sender as MenuItem).Tag.ToString());
        }

        /// <summary>
        /// The same list of report files; a click passes the item's Tag to btnSandMails.
        /// </summary>
        private void menuEmail_Loaded(object sender, RoutedEventArgs e)
        {
            List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
            menuEmail.Items.Clear();
            foreach (csReportFilePrint item in lst)
            {
                MenuItem newbut = new MenuItem();
                newbut.Header = item.FileTitle;
                newbut.Tag = item.Tag;
                newbut.Click += new RoutedEventHandler(menuEmail_Click);
                menuEmail.Items.Add(newbut);
            }
        }
        /// <summary>
        /// Set by btnSandMails to the signed-in user's registered address.
        /// </summary>
        string emailAddress = "";
        private void menuEmail_Click(object sender, RoutedEventArgs e)
        {
            btnSandMails((sender as MenuItem).Tag.ToString());
        }
        /// <summary>
        /// Receives the RTF text built in btnSandMails, decoded with the system default encoding.
        /// </summary>
        public string SQLData = "";
        /// <summary>
        /// Reads the signed-in user's email row from a data context that is disposed when the using
        /// block ends. When no row exists, nothing else happens.
        /// </summary>
        private void btnSandMails(string FileName)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.EmailUser ee = dc.EmailUsers.Where(w => w.EmailUsers_UserId == SharedClassStatic.USID).FirstOrDefault();
                    if (ee != null)
                    {
                        emailAddress = ee.EmailUsers_EmailAddress;
                        System.Windows.Documents.TextPointer start = null;
                        System.Windows.Documents.TextRange documentTextRange = new System.Windows.Documents.TextRange(start, start);
                        System.IO.MemoryStream stream = new System.IO.MemoryStream();
                        documentTextRange.Save(stream, System.Windows.DataFormats.Rtf);
                        SQLData = Encoding.Default.GetString(stream.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private bool sendmailoverInternet(string rtf)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reuses the static message and client: it sets the subject, the HTML body and the
        /// credentials, then sends. It returns true only when Send completes without an exception;
        /// any failure returns false.
        /// </summary>
        public static bool CreateTestMessage2(string server, string emailto, string emailFrom, string TitleEmail, string usern, string pass, string Bodyu)
        {

            message.Subject = TitleEmail;
            message.IsBodyHtml = true;
            message.Body = Bodyu;
            client.Credentials = new System.Net.NetworkCredential(usern, pass);

            try
            {
                client.Send(message);
                return true;
            }
            catch (System.Exception) { return false; };
        }

        /// <summary>
        /// Reloads the attachments before opening the window, so the count is current. After the
        /// window closes, it takes back the window's list and refreshes the tooltip, so files added
        /// or removed there show in the count.
        /// </summary>
        private void MenuAttachment_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                lstFile = new ClassAttachmentFile().LoadFileAttach(customerid, 10);
                menuAttachment.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count.ToString() + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
                // The window receives the list, the customer ID and category 10, the same category
                // the constructor loads.
                winFileAttachment window = new winFileAttachment(lstFile, customerid, 10, true, true);
                window.FontFamily = this.FontFamily;
                window.FontSize = this.FontSize;
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                window.ShowDialog();
                lstFile = window.lstFileAttach;
                menuAttachment.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count.ToString() + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The same menu as menuTelegram_Loaded, wired to the picture sender; errors are logged.
        /// </summary>
        private void menuTelegramJPG_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                menuTelegramJPG.Items.Clear();
                foreach (csReportFilePrint item in lst)
                {
                    MenuItem newbut = new MenuItem();
                    newbut.Header = item.FileTitle;
                    newbut.Tag = item.Tag;
                    newbut.Click += new RoutedEventHandler(TelegramJPG_Click);
                    menuTelegramJPG.Items.Add(newbut);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The same pattern, wired to the PDF sender.
        /// </summary>
        private void menuTelegramPDF_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                menuTelegramPDF.Items.Clear();
                foreach (csReportFilePrint item in lst)
                {
                    MenuItem newbut = new MenuItem();
                    newbut.Header = item.FileTitle;
                    newbut.Tag = item.Tag;
                    newbut.Click += new RoutedEventHandler(TelegramPDF_Click);
                    menuTelegramPDF.Items.Add(newbut);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void TelegramJPG_Click(object sender, RoutedEventArgs e)
        {
            SendTelegramPicture((sender as MenuItem).Tag.ToString());
        }

        private void TelegramPDF_Click(object sender, RoutedEventArgs e)
        {
            SendTelegramPDF((sender as MenuItem).Tag.ToString());
        }

        /// <summary>
        /// Follows the same steps as SendTelegram. Option 1502 and a confirmation gate it, and the
        /// bound rows plus same-page details feed the report. Old PrintTelegram JPEGs are removed
        /// up to the first gap, each page is written as its own JPEG, and the page count goes to
        /// SendMediaMessage.
        /// </summary>
        private void SendTelegramPicture(string FileName)
        {
            try
            {
                int PagesCount = 1;

                if (new ClassUserOptions().CheckOption_BooleanValue(1502, null))
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToSendTelegramMessage", "آیا صورتحساب شخص از طریق تلگرام ارسال گردد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        csCustomerReport customer = new csCustomerReport(customerID ?? 0);
                        List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> csCardexItemsSource = grdCardex.ItemsSource as List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>;
                        List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lstCardexDetial = new List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();
                        int TotalCount = 0;
                        decimal? sedehkr = 0;
                        decimal? sbestankar = 0;

                        lstCardexDetial = new Report.SQLReport.Classess.ClassFillMyForm().GetCustomerCardexDetail(SharedDLL.SharedClassStatic.USID, customerID, customercoding, null, null, null,
                                                                                                                           null, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                                                           out TotalCount, out sedehkr, out sbestankar, null);
                        List<CardexPrint> lstCardex = csCardexItemsSource.Select(c => new CardexPrint
                        {
                            MasterID = Convert.ToInt32(c.row),
                            Bedehkar = c.Bedehkar ?? 0,
                            Bestankar = c.Bestankar ?? 0,
                            Count = c.Count,
                            Date = c.Date == null ? "" : ((DateTime)c.Date).Date.ToShortDateString(),
                            Description = c.Description,
                            Remain = c.Remain ?? 0,
                            DocID = c.AccountingDocID
                        }).ToList();
                        csCompanyReport company = new csCompanyReport();
                        csHeaderReport header = new csHeaderReport("", "", null, txbHeader.Text, startdate, enddate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

                        Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();

                        report.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                        report.RegBusinessObject("Header", "Header", "Header", header);
                        report.RegBusinessObject("Company", "Company", "Company", company);
                        report.RegBusinessObject("Customer", "Customer", "Customer", customer);
                        report.RegBusinessObject("CardexPrint", "Cardex", "Cardex", lstCardex);
                        report.RegBusinessObject("lstCardexDetial", "lstCardexDetial", "lstCardexDetial", lstCardexDetial);
                        report.Render();
                        // The cleanup covers indices 0 through 30, so it removes at most 31 files.
                        for (int i = 0; i <= 30; i++)
                        {
                            string PathTest = System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\PrintTelegram" + i.ToString() + ".jpg";
                            if (File.Exists(PathTest))
                                File.Delete(PathTest);
                            else
                                break;
                        }
                        PagesCount = report.RenderedPages.Count;
                        for (int i = 0; i < report.RenderedPages.Count; i++)
                        {
                            Stimulsoft.Report.Export.StiJpegExportSettings jpegexportsetings = new Stimulsoft.Report.Export.StiJpegExportSettings();
                            Stimulsoft.Report.Export.StiJpegExportService jpegExport = new Stimulsoft.Report.Export.StiJpegExportService();
                            string numberPage = (i + 1).ToString();

                            jpegexportsetings.PageRange = new Stimulsoft.Report.StiPagesRange(numberPage);

                            System.IO.Stream streamJpg = new System.IO.MemoryStream();

                            string filenameJpg = System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\PrintTelegram" + i + ".jpg";

                            report.ExportDocument(Stimulsoft.Report.StiExportFormat.ImageJpeg, filenameJpg, jpegexportsetings);
                        }

                        string mobailnumber = customer.MobaileMoshtari;
                        try
                        {
                            Task<string> task = new csSendMessage().SendMediaMessage("", customer.NameMoshtari, mobailnumber, System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\", "PrintTelegram.jpg", PagesCount);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sends the whole rendered report as one PDF, PrintTelegram.pdf, replacing any earlier
        /// file, with a page count of 1 in the send call. The gating and report data match the JPEG
        /// senders; only the confirmation text differs.
        /// </summary>
        private void SendTelegramPDF(string FileName)
        {
            try
            {
                int PagesCount = 1;
                if (new ClassUserOptions().CheckOption_BooleanValue(1502, null))
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToSendTelegramMessage", "آیا کلیه عملکرد شخص از طریق تلگرام ارسال گردد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        csCustomerReport customer = new csCustomerReport(customerID ?? 0);
                        List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> csCardexItemsSource = grdCardex.ItemsSource as List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>;
                        List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lstCardexDetial = new List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();
                        int TotalCount = 0;
                        decimal? sedehkr = 0;
                        decimal? sbestankar = 0;

                        lstCardexDetial = new Report.SQLReport.Classess.ClassFillMyForm().GetCustomerCardexDetail(SharedDLL.SharedClassStatic.USID, customerID, customercoding, null, null, null,
                                                                                                                           null, null, null, null, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                                                           out TotalCount, out sedehkr, out sbestankar, null);
                        List<CardexPrint> lstCardex = csCardexItemsSource.Select(c => new CardexPrint
                        {
                            MasterID = Convert.ToInt32(c.row),
                            Bedehkar = c.Bedehkar ?? 0,
                            Bestankar = c.Bestankar ?? 0,
                            Count = c.Count,
                            Date = c.Date == null ? "" : ((DateTime)c.Date).Date.ToShortDateString(),
                            Description = c.Description,
                            Remain = c.Remain ?? 0,
                            DocID = c.AccountingDocID
                        }).ToList();
                        csCompanyReport company = new csCompanyReport();
                        csHeaderReport header = new csHeaderReport("", "", null, txbHeader.Text, startdate, enddate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

                        Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                        report.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                        report.RegBusinessObject("Header", "Header", "Header", header);
                        report.RegBusinessObject("Company", "Company", "Company", company);
                        report.RegBusinessObject("Customer", "Customer", "Customer", customer);
                        report.RegBusinessObject("CardexPrint", "Cardex", "Cardex", lstCardex);
                        report.RegBusinessObject("lstCardexDetial", "lstCardexDetial", "lstCardexDetial", lstCardexDetial);

                        report.Render();

                        string filenameJpg = System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\PrintTelegram.pdf";
                        if (File.Exists(filenameJpg))
                            File.Delete(filenameJpg);
                        Stimulsoft.Report.Export.StiPdfExportSettings pdfexportsetings = new Stimulsoft.Report.Export.StiPdfExportSettings();
                        Stimulsoft.Report.Export.StiPdfExportService pdfExport = new Stimulsoft.Report.Export.StiPdfExportService();
                        // The page range covers every rendered page; for example, three pages give
                        // "1-3".
                        string numberPage = "1-" + (report.RenderedPages.Count).ToString();
                        pdfexportsetings.PageRange = new Stimulsoft.Report.StiPagesRange(numberPage);
                        // Fonts are embedded and Unicode is on, so the text shows without those
                        // fonts on the receiving device. The output is compressed and not PDF/A.
                        pdfexportsetings.EmbeddedFonts = true;
                        pdfexportsetings.PdfACompliance = false;
                        pdfexportsetings.StandardPdfFonts = false;
                        pdfexportsetings.Compressed = true;
                        pdfexportsetings.UseUnicode = true;

                        System.IO.Stream streamPdf = new System.IO.MemoryStream();
                        report.ExportDocument(Stimulsoft.Report.StiExportFormat.Pdf, filenameJpg, pdfexportsetings);
                        string mobailnumber = customer.MobaileMoshtari;
                        try
                        {
                            Task<string> task = new csSendMessage().SendMediaMessage("", customer.NameMoshtari, mobailnumber, System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\", "PrintTelegram.pdf",1);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// F2 in the grid reloads the current page. The returned total is discarded, so the pager's
        /// total is not refreshed.
        /// </summary>
        private void grdCardex_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.F2)
                {
                    SearchCustomer();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// PreviewKeyDown tunnels from this control down to the grid, so this handler sees F2
        /// first. Neither handler marks the event as handled.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.F2)
                {
                    SearchCustomer();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The user whose marks are shown and saved. It starts as the signed-in user and changes
        /// through menuListRestore_Click.
        /// </summary>
        int MarkUSID = SharedClassStatic.USID;
        int IsSelect = 0;
        /// <summary>
        /// Toggles the selected row's mark whenever any of its cells changes, not only the
        /// selection column. The summary row is refreshed only when the change is in colSelect.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            if (grdCardex.SelectedItem == null)
                return;
            if (!(grdCardex.SelectedItem as csCardex).selectrow1)
                (grdCardex.SelectedItem as csCardex).selectrow1 = true;
            else
                (grdCardex.SelectedItem as csCardex).selectrow1 = false;

            if (e.Column == colSelect)
                if (grdCardex.ItemsSource != null)
                {
                    if (!(grdCardex.ItemsSource as List<csCardex>).Any(a => a.selectrow1))
                    {
                        grdSumRow1.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        grdSumRow1.Visibility = Visibility.Visible;
                        CalculateRas();
                    }
                }
        }

        /// <summary>
        /// Feeds the marked rows to GetAverageChequ as three lists: all marked rows with their
        /// total amount, marked rows with a positive Bedehkar, and marked rows with a positive
        /// Bestankar. A null amount fails the &gt; 0 test, and a row with both amounts positive
        /// lands in both of the last two lists. Each entry uses the row date as both its date and
        /// its effective date. The six results fill the summary text blocks.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string datel = ""; string pricel = ""; string datem = ""; string pricem = ""; string datem2 = ""; string pricem2 = "";
                List<csRasCheque> lst1 = new List<csRasCheque>();
                List<csRasCheque> lst2 = new List<csRasCheque>();
                List<csRasCheque> lstremain = new List<csRasCheque>();
                lst1 = (from c in (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1).ToList() select new csRasCheque { Ras_Count = c.Count, Ras_Date = c.Date, Ras_Date_Effected = c.Date, Ras_Price = c.TotalAmount }).ToList();
                lst2 = (from c in (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true && w.Bedehkar > 0).ToList() select new csRasCheque { Ras_Count = c.Count, Ras_Date = c.Date, Ras_Date_Effected = c.Date, Ras_Bedehkar = c.Bedehkar }).ToList();
                lstremain = (from c in (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true && w.Bestankar > 0).ToList() select new csRasCheque { Ras_Count = c.Count, Ras_Date = c.Date, Ras_Date_Effected = c.Date, Ras_Bestankar = c.Bestankar }).ToList();
                new GetAverageChequ().CalculateRasReport(lst1, lst2, lstremain, out datel, out pricel, out datem, out pricem, out datem2, out pricem2);
                txbBedDate.Text = datel;
                txbBedPrice.Text = pricel;
                txbBesDate.Text = datem;
                txbBesPrice.Text = pricem;
                txbBedBesDate.Text = datem2;
                txbBedBesRemain.Text = pricem2;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private List<csCardex> rassumbed = new List<csCardex>();
        private List<csCardex> rassumbes = new List<csCardex>();
        
        /// <summary>
        /// One menu item per user from LoadUsers, with the user ID in Tag for
        /// menuListRestore_Click.
        /// </summary>
        private void menuListRestore_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ComboBoxItem> lstu = new LoadComboBoxes().LoadUsers();
                menuListRestore.Items.Clear();
                foreach (ComboBoxItem item in lstu)
                {
                    MenuItem newbut = new MenuItem();
                    newbut.Header = item.Content;
                    newbut.Tag = item.Tag;
                    newbut.Click += new RoutedEventHandler(menuListRestore_Click);
                    menuListRestore.Items.Add(newbut);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clears every mark on the page, then loads the chosen user's marks and makes that user
        /// the target of later saves. The Tag must parse as an integer and ItemsSource must be set.
        /// This handler has no catch, so failures propagate.
        /// </summary>
        private void menuListRestore_Click(object sender, RoutedEventArgs e)
        {
            List<csCardex> lstcardex = (grdCardex.ItemsSource as List<csCardex>).ToList();
            foreach (csCardex item in lstcardex)
            {
                item.selectrow1 = false;
            }
            MarkUSID = int.Parse((sender as MenuItem).Tag.ToString());
            LoadMark(MarkUSID);
        }

        /// <summary>
        /// Closes only when the control is the direct content of a Window; in any other host it
        /// stays, empty.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (CanLoad == false)
            {
                if (this.Parent is Window)
                    (this.Parent as Window).Close();
            }
        }

        /// <summary>
        /// Inverts each row's mark rather than selecting all: with 2 of 5 rows marked, one click
        /// leaves 3 marked. The summary row is not recomputed here.
        /// </summary>
        private void viewdev_ColumnHeaderClick(object sender, DevExpress.Xpf.Grid.ColumnHeaderClickEventArgs e)
        {
            if (e.Column == colSelect)
            {
                foreach (csCardex item in grdCardex.ItemsSource as List<csCardex>)
                {
                    item.selectrow1 = !item.selectrow1;
                }
            }
        }

        /// <summary>
        /// Returns the codings of non-recycled customers this user may not open, based on the code
        /// prefixes in SharedClassStatic.lstLimitUser. The first entry's Access flag sets the mode
        /// for all entries. True means the prefixes are allowed, so customers matching none of them
        /// are returned; false means the prefixes are blocked, so matching customers are returned.
        /// Example: prefix 12 with Access true returns code 1305 but not 1205. With no non-null
        /// prefix the list is empty. Failures are logged and return null.
        /// </summary>
        private List<long> LoadlistLimitUser()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext cont = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<long> lst2 = new List<long>();
                    if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                    {
                        // Customers are loaded into memory first, so the prefix test runs in the
                        // application over every non-recycled customer; a null coding is returned
                        // as 0.
                        lst2 = (from w in cont.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList()
                                where !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))
                                select (w.Customer_Coding ?? 0)).ToList();
                    }

                    else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                    {
                        lst2 = (from w in cont.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList()
                                where SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))
                                select (w.Customer_Coding ?? 0)).ToList();
                    }
                    return lst2;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        
    }
}
