/*
 * Lets a user build the lines of a stock note for ReferID 34 or 35 in the grdHavale grid and save
 * them as one Havale record. Lines come from one of three sources. One is an invoice chooser,
 * opened by btnFactor_Click_1 or by OpenShowFactor in the dashboard constructor. Another is a
 * production chooser. The third is manual and barcode entry, which starts from ResetForm and grows
 * through AddNewRow, productFillInlist and CheckExistProduct. Every path shares lstHavale, rebound
 * to the grid after each change because a List raises no change notices, plus Manual and
 * Typeproducefactormanaul, which record where the lines came from. SaveHavale runs a chain of
 * option-driven checks, builds the Havale and hands it with the rows to InsertEditHavaleAndStore,
 * then logs, stores attachments and closes, reopens or prints according to its type argument.
 */
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Microsoft.AspNet.SignalR.Client;
using Report.SQLReport.Controls.Product;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Numerator;
using SharedDLL.fld_ControlClass.fld_Repository;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ClassUserOptions = SharedDLL.fld_ControlClass.classes.ClassUserOptions;
using csProduct = SharedDLL.fld_ControlClass.csProduct;
using csProductSerial = SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial;
using csCustomer = SharedDLL.fld_ControlClass.csCustomer;

namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Interaction logic for ucHavale.xaml
    /// </summary>
    public partial class ucHavale
    {
        #region Variables
        // Variable Datacontex of factorItems and upadteList
        List<ClassFactorDetail> lstHavale = new List<ClassFactorDetail>();
        /// <summary>
        /// Product that productFillInlist writes into a row. Product_Closing and GetBarcode assign
        /// it just before that call, so it must be set first; productFillInlist does nothing when
        /// it is null.
        /// </summary>
        csProduct ProductSearch = new csProduct();
        /// <summary>
        /// Loader used for the next note number, the party of an invoice, the repeated-note check
        /// on invoice lines, merging a product into the row list, and loading settings and
        /// customers.
        /// </summary>
        private HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        RepositoryService reposit = new RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Product lookup by barcode or serial, plus the serial-numerator checks used during
        /// barcode entry.
        /// </summary>
        private GetFactorForLoad LoadFactorItem = new GetFactorForLoad();
        /// <summary>
        /// Set to true by ResetForm and to false when invoice or production lines load. AddNewRow
        /// and btnFile_Click act only while it is true, and SaveHavale uses it with ReferID to pick
        /// the log code.
        /// </summary>
        public Boolean Manual = false;
        /// <summary>
        /// Set only by a save of type 3, just before the note is printed: a manual label for notes
        /// without an invoice, otherwise a label followed by the invoice number.
        /// </summary>
        public string Sodur = "";
        private int customerid = 0;
        private string unit = "";
        /// <summary>
        /// Row index kept by unit_Closing across the rebind of the grid, so the same row can be
        /// reselected afterwards.
        /// </summary>
        int select = 0;
        DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();

        /// <summary>
        /// Direction of the note. 34 and 35 are the only values the permission checks let through.
        /// They also pick button captions, the factor type for invoice printing and the log code on
        /// save.
        /// </summary>
        public int ReferID = 0;
        /// <summary>
        /// Set only by the dashboard constructor. It makes Loaded close the host window after a
        /// cancelled chooser, sends the saved note to the dashboard hub and changes how
        /// btnClose_Click closes the form.
        /// </summary>
        public bool IsDashBoard = false;

        /// <summary>
        /// Tab host passed by the tab constructor. When it is set, Loaded skips the date, number
        /// and party setup, and btnCancel_Click_2 and btnPrint_Click_1 remove tbcItem from it. With
        /// the other constructors both stay null.
        /// </summary>
        private TabControl tbc;
        private TabItem tbcItem;
        /// <summary>
        /// Invoice id given to the dashboard constructor and passed to the invoice chooser in
        /// OpenShowFactor; PrintFactorInHavale writes it to the log.
        /// </summary>
        public int FactorID = 0;
        
        /// <summary>
        /// Panel that hosts the control, if any. btnClose_Click removes the control from it, and a
        /// save that reopens the form passes it on to the new instance.
        /// </summary>
        private DockPanel dkp;
        /// <summary>
        /// Dashboard connection objects from the dashboard constructor, forwarded to
        /// SendHavaleToServer after a successful save.
        /// </summary>
        private IHubProxy DashBoardHub;
        private HubConnection DashBoardConnection;
        private MainWindowsDev AsanMainWindow;
        private Design.fld_Dashboard.WinDashboard myWinDashboard;

        /// <summary>
        /// Starts at 1 for manual entry. Only the invoice and production loaders change it, and
        /// SaveHavale passes it unchanged to the insert call.
        /// </summary>
        private int Typeproducefactormanaul = 1;
        /// <summary>
        /// Production id from the production chooser, saved as Havale_ProduceID. It stays 0 for
        /// invoice and manual notes.
        /// </summary>
        private int produceID = 0;
        /// <summary>
        /// Quantity read from the unit dialog in grdHavale_BeginningEdit and applied by
        /// unit_Closing. It keeps the value of the last dialog until another one replaces it.
        /// </summary>
        private decimal MegdarKala = 1;
        /// <summary>
        /// Filled through the out parameter of the winInsertSerials constructor. False for ReferID
        /// 35 or 36 shows a missing-serial message after the window closes.
        /// </summary>
        private bool IsSerialSuccssed = true;
        /// <summary>
        /// First argument to GetPrintFile when the note print buttons are built; the invoice print
        /// list passes 1 and the label menu passes 119 instead.
        /// </summary>
        private int atf = 21;

        /// <summary>
        /// Static, so one value is shared by every open instance. Each chooser path sets it to
        /// false before opening its window and reads it after ShowDialog returns; when it is true
        /// the chosen lines are ignored.
        /// </summary>
        public static bool IsCancel = false;

        /// <summary>
        /// Only the havale member is used here, passed to CalcForFactor when a unit drop-down
        /// closes.
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1,
            DisAmount1 = 2,
            DisPer2 = 3,
            DisAmount2 = 4,
            AvarezPer = 5,
            AvarezAmount = 6,
            TaxPer = 7,
            TaxAmount = 8,
            havale = 9
        }
        
        #endregion
        #region Code
        /// <summary>
        /// Runs on every Loaded event, after the constructor has applied its options. The setup
        /// block is skipped when the control sits in a tab, so only hosted and windowed forms get a
        /// date, a number and a caption.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fills the captions that show the save, close and print shortcut keys.
                shortcutKey();
                if (tbc == null )
                {
                    dtpDate.SelectedDateTime = DateTime.Now;
                    // Option 483 is barcode mode. In that mode the barcode box takes focus instead
                    // of the date.
                    if(!new ClassUserOptions().CheckOption_BooleanValue(483,null)){
                        dtpDate.Focus();
                    }
                    //******** set FishId automatically 
                    txtNunber.Text = GetFishID().ToString("#.##");

                    // With option 512 on, the number can be typed by hand. SaveHavale then
                    // compares it with existing notes of the same ReferID.
                    if (new ClassUserOptions().CheckOption_BooleanValue(512))
                    {
                        txtNunber.IsReadOnly = false;
                    }

                    // Index 0 is the empty choice, 1 holds the party search control and 2 starts a
                    // new party; see cmbCustomer_SelectionChanged_1.
                    cmbCustomer.SelectedIndex = 0;

                    // Any ReferID other than 34 or 35 keeps the caption from the markup.
                    if (ReferID == 34)
                    {
                        btnFactor.Content = Lang.ChangLanguage("Message.FactorsBuy", "فاکتورهای خرید");
                    }
                    else if (ReferID == 35)
                    {
                        btnFactor.Content = Lang.ChangLanguage("Message.SalesFigures", "فاکتورهای فروش");
                    }
                }

                #region CheckDashBoard
                // In dashboard mode the constructor has already run OpenShowFactor, so IsCancel
                // here reflects that chooser. When it was cancelled, the first open window named
                // WinHavale is closed.
                if (IsDashBoard)
                {
                    if (IsCancel)
                        foreach (System.Windows.Window win in System.Windows.Application.Current.Windows)
                        {
                            if (win.Name == "WinHavale")
                            {
                                win.Close();
                                break;
                            }
                        }
                }
                #endregion
                #region CheckFillSerialOption
                // Option 513 set to 1 blocks the serial window for all rows.
                if (new ClassUserOptions().CheckOption_intValue(513) == 1)
                {
                    // With canOpenSerialWin false, grdHavale_BeginningEdit also skips the serial
                    // window, even after chkActive makes the column editable again.
                    colSerial.IsReadOnly = true;
                    canOpenSerialWin = false;
                } 
                #endregion
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        /// <summary>
        /// Returns 0 when the lookup throws. The caller formats with "#.##", which prints 0 as an
        /// empty string, so the number box is left blank. With a highest number of 41 the result is
        /// 42 and the box shows "42".
        /// </summary>
        private decimal GetFishID()
        {
            decimal Number;
            Number = 0;
            try
            {
                // The next number is one past the highest for this ReferID. With no notes it
                // starts at 1.
                Number = (LoadOperation.Havale_MaxNum(ReferID) ?? 0) + 1;

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
            return Number;
        }

        /// <summary>
        /// Loads invoice lines chosen in winShowFactor into the grid and locks the form to them.
        /// The chooser is modal, so every check after ShowDialog sees what the user picked. A date
        /// gap, a repeated note or a cancelled choice each stop before lstHavale is replaced.
        /// </summary>
        private void btnFactor_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only ReferID 34 (permission 340) and 35 (permission 344) pass. Any other value
                // is refused.
                if (ReferID == 34 ? !DataBase.ClassSettings.CheckAccessUser(340) : ReferID == 35 ? !DataBase.ClassSettings.CheckAccessUser(344) : true)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                IsCancel = false;
                // Barcode entry is hidden because invoice lines replace any scanned rows.
                txbTitleBarcode.Visibility = Visibility.Collapsed;
                txtBarcode.Visibility = Visibility.Collapsed;

                // The current first row's factor id is passed so the chooser can relate to what is
                // already loaded. With no rows it gets 0.
                winShowFactor win = new winShowFactor(ReferID, false, lstHavale.Count > 0 ? lstHavale[0].FactorDetail_FactorID ?? 0 : 0);
                // Blocks until the chooser closes; its lstFactorHavale, FactorDate and
                // IsFinishFactor are read afterwards.
                win.ShowDialog();

                // Asks for confirmation when the chosen invoice is more than 10 days later than
                // the note date. An earlier invoice date is never questioned.
                if (win.FactorDate.Subtract(dtpDate.SelectedDateTime.Value).TotalDays > 10)
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("اختلاف تاریخ ثبت فاکتور با تاریخ ثبت حواله بیشتر از 10 روز می باشد. آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                // This checks the invoice lines just chosen, before they replace the loaded rows.
                bool CheckExitHavale = !IsCancel && win.lstFactorHavale != null && win.lstFactorHavale.Any(f => LoadOperation.Check_FactorDetail_Havale_Exit(f.FactorDetail_ID));
                if (CheckExitHavale)
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.HavaleIsRepeate", "قبلا از روی این فاکتور حواله صادر شده است آیا می خواهید دوباره حواله صادر کنید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                    {
                        return;
                    }
                // A cancelled or empty choice leaves the current rows and column states as they
                // were.
                if (!IsCancel && win.lstFactorHavale != null && win.lstFactorHavale.Count > 0)
                {
                    // Typeproducefactormanaul marks the line source for the save: 1 manual, 2
                    // invoice, 4 or 5 production by direction.
                    Typeproducefactormanaul = 2;
                    // Passed to the insert call on save.
                    IsFactorFinish = win.IsFinishFactor;

                    // The chooser's own list becomes lstHavale. Clearing ItemsSource first forces
                    // the grid to rebuild its rows from it.
                    lstHavale = win.lstFactorHavale;
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = lstHavale;

                    // The party comes from the invoice. Setting ucCustomer.CustomerCode lets the
                    // save read the party's id, name and coding as if it had been chosen in the
                    // combo.
                    Customer Customer = LoadOperation.Customer_Factor(lstHavale);
                    customerid = Customer.Customer_ID;
                    txbName.Visibility = Visibility.Visible;
                    cmbCustomer.Visibility = Visibility.Collapsed;
                    txbName.Text = Customer.Customer_Name + " " + Customer.Customer_family;
                    // "#.##" formats a total of 0 as an empty string and 12.5 as "12.5".
                    txtTotalCount.Text = lstHavale.Sum(a => a.DisplayCount).ToString("#.##");
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == Customer.Customer_ID).FirstOrDefault();
                    // Product, code, count and unit are locked so the note keeps the invoice
                    // quantities. Hiding the "+" column and clearing Manual stop AddNewRow from
                    // adding rows.
                    colPrName.IsReadOnly = true;
                    colPrCode.IsReadOnly = true;
                    colPrCount.IsReadOnly = true;
                    colUnit.IsReadOnly = true;
                    colAdd.Visibility = Visibility.Collapsed;
                    Manual = false;

                    // Rows cannot be deleted from an invoice-based note.
                    grdHavale.CanUserDeleteRows = false;
                    //*******Load SerialPrincipal
                    int i = 0;
                    // Looks up serials stored against the first row's invoice line. ToList returns
                    // a list even when nothing matches, so the check below passes and the serial
                    // column is locked whenever invoice lines load.
                    using (AccountingDataContextDataContext Db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        List<ProductSerial> prSerial = Db.ProductSerials.Where(a => a.ProductSerial_FactorDetailID == lstHavale[i].FactorDetail_ID).ToList();
                        if (prSerial != null)
                        {
                            colSerial.IsReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Loads lines from the production chooser with the same permissions as the invoice path.
        /// It differs by also locking the store column and by recording the production id.
        /// </summary>
        private void btnProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ReferID == 34 ? !DataBase.ClassSettings.CheckAccessUser(340) : ReferID == 35 ? !DataBase.ClassSettings.CheckAccessUser(344) : true)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                IsCancel = false;
                txbTitleBarcode.Visibility = Visibility.Collapsed;
                txtBarcode.Visibility = Visibility.Collapsed;

                // As in the invoice path, the first row's invoice id, or 0 when there are no rows,
                // is passed to the chooser.
                winShowProduce win = new winShowProduce(ReferID, false, lstHavale.Count > 0 ? lstHavale[0].FactorDetail_FactorID ?? 0 : 0);
                win.ShowDialog();

                if (!IsCancel && win.lstProduceHavale != null && win.lstProduceHavale.Count > 0)
                {
                    Typeproducefactormanaul = ReferID == 34 ? 4 : 5;
                    // Saved with the note as Havale_ProduceID.
                    produceID = win.ProduceID;

                    lstHavale = win.lstProduceHavale;
                    // Production lines carry no invoice id. Zero on the first row makes the save
                    // treat the note as not invoice-based.
                    lstHavale[0].FactorDetail_FactorID = 0;
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = lstHavale;

                    // Unlike the invoice path, the store is locked too, so the production lines
                    // keep the stores the chooser gave them.
                    colStore.IsReadOnly = true;
                    colPrName.IsReadOnly = true;
                    colPrCode.IsReadOnly = true;
                    colPrCount.IsReadOnly = true;
                    colUnit.IsReadOnly = true;
                    colAdd.Visibility = Visibility.Collapsed;
                    Manual = false;

                    grdHavale.CanUserDeleteRows = false;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Switches to manual entry. It needs permission 339 for ReferID 34 or 343 for 35, and asks
        /// before discarding rows that are already in the list.
        /// </summary>
        private void btnManual_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ReferID == 34 ? !DataBase.ClassSettings.CheckAccessUser(339) : ReferID == 35 ? !DataBase.ClassSettings.CheckAccessUser(343) : true)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // An empty list skips the question; ResetForm replaces the list in both cases.
                if (lstHavale.Any())
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductInRow", "تمام ردیف ها پاک می شود. آیا ادامه می دهید"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        ResetForm();
                    }
                }
                else
                {
                    ResetForm();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion
        #region PublicEvents
        /// <summary>
        /// Cleared by option 513 in Loaded; while false, the serial column does not open
        /// winInsertSerials.
        /// </summary>
        private bool canOpenSerialWin = true;
        /// <summary>
        /// IsFinishFactor from the invoice chooser, passed to the insert call; false for manual and
        /// production notes.
        /// </summary>
        bool IsFactorFinish=false;
        /// <summary>
        /// Parameterless constructor. ReferID stays 0, so every permission check refuses and the
        /// invoice and production buttons show only the access message. InitializeComponent must
        /// run before the option checks because each one touches named controls.
        /// </summary>
        public ucHavale()
        {
            InitializeComponent();
            CheckBarcodeReaderOption();
            VisibilityForManualFactor();
            Can_PrintFactorInHavale();
            CheckMinDateSabt();
        }

        /// <summary>
        /// Tab-hosted form. With tbc set, Loaded skips the date, number and party setup.
        /// </summary>
        public ucHavale(TabControl _tbc, TabItem _tbcItem)
        {
            InitializeComponent();

            tbc = _tbc;
            tbcItem = _tbcItem;
            CheckBarcodeReaderOption();
            VisibilityForManualFactor();
            Can_PrintFactorInHavale();
            CheckMinDateSabt();
        }
        /// <summary>
        /// Plain ReferID form. dkp stays null, so closing goes through the main window.
        /// </summary>
        public ucHavale(int _Refer)
        {
            dkp = null;

            ReferID = _Refer;
            InitializeComponent();
            CheckBarcodeReaderOption();
            VisibilityForManualFactor();
            Can_PrintFactorInHavale();
            CheckMinDateSabt();
        }

        /// <summary>
        /// Dashboard constructor. It opens the invoice chooser for _factorid at once, before the
        /// control is loaded, and hides the save-next and invoice buttons. The hub, connection and
        /// windows stored here are used only after a successful save.
        /// </summary>
        public ucHavale(int _Refer, bool _IsDashBoard, int _factorid, IHubProxy _dashBoardHub, HubConnection _dashBoardConnection, MainWindowsDev _asanMainWindow, Design.fld_Dashboard.WinDashboard _winDashboard)
        {
            dkp = null;

            ReferID = _Refer;
            InitializeComponent();
            CheckBarcodeReaderOption();
            IsDashBoard = _IsDashBoard;
            DashBoardHub = _dashBoardHub;
            DashBoardConnection = _dashBoardConnection;
            FactorID = _factorid;
            OpenShowFactor();
            btnSaveNext.Visibility = Visibility.Collapsed;
            btnFactor.Visibility = Visibility.Collapsed;
            
            AsanMainWindow = _asanMainWindow;
            myWinDashboard = _winDashboard;

            VisibilityForManualFactor();
            Can_PrintFactorInHavale();
            CheckMinDateSabt();
        }

        /// <summary>
        /// Used when a save reopens the form, so the new instance keeps the same ReferID and host
        /// panel. A call with one int argument binds to the int-only constructor instead, which
        /// leaves dkp null.
        /// </summary>
        public ucHavale(int _Refer, DockPanel _dkp = null)
        {
            dkp = _dkp;

            ReferID = _Refer;
            InitializeComponent();
            CheckBarcodeReaderOption();
            VisibilityForManualFactor();
            Can_PrintFactorInHavale();
            CheckMinDateSabt();
        }
        #endregion
        #region Functions
        /// <summary>
        /// Runs from every constructor. With option 409 off, no lower date limit is set here.
        /// </summary>
        void CheckMinDateSabt()
        {
            if (new ClassUserOptions().CheckOption_BooleanValue(409))
            {
                // Option 409 holds how many days back a note may be dated. 7.9 truncates to 7, so
                // the earliest date is a week ago.
                decimal days = new DataBase.Class.ClassUserOptions().CheckOption_DecimalValue(409) * -1;
                // Example: an option value of 3 becomes -3, and the earliest date is three days
                // before now, time of day included.
                dtpDate.MinDate = DateTime.Now.AddDays((int)Math.Truncate(days));
                // The same limit text goes to the tooltip and to a balloon shown while the form is
                // built.
                dtpDate.ToolTip = Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت حواله تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد");
                SharedDLL.AsanMessageBox.csAsanMessageBox.ShowBaloon(Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت حواله تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد"), "");
            }
        }

        /// <summary>
        /// Option 1530 disables the manual entry button. Manual rows can still start from ResetForm
        /// when barcode mode runs it in the constructor.
        /// </summary>
        void VisibilityForManualFactor()
        {
            if (new ClassUserOptions().CheckOption_BooleanValue(1530))
            {
                btnManual.IsEnabled = false;
            }
        }

        /// <summary>
        /// Dashboard variant of btnFactor_Click_1. The chooser opens on the given FactorID, with no
        /// date-gap question and no serial lock afterwards. The rest repeats the invoice path,
        /// setting the same fields and column locks.
        /// </summary>
        void OpenShowFactor()
        {

            try
            {
                if (ReferID == 34 ? !DataBase.ClassSettings.CheckAccessUser(340) : ReferID == 35 ? !DataBase.ClassSettings.CheckAccessUser(344) : true)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                IsCancel = false;
                txbTitleBarcode.Visibility = Visibility.Collapsed;
                txtBarcode.Visibility = Visibility.Collapsed;
                // Uses the four-argument chooser constructor with FactorID rather than the first
                // row's invoice id.
                winShowFactor win = new winShowFactor(ReferID, false, true, FactorID);
                win.ShowDialog();

                // This checks the invoice lines just chosen, before they replace the loaded rows.
                bool CheckExitHavale = !IsCancel && win.lstFactorHavale != null && win.lstFactorHavale.Any(f => LoadOperation.Check_FactorDetail_Havale_Exit(f.FactorDetail_ID));
                if (CheckExitHavale)
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.HavaleIsRepeate", "قبلا از روی این فاکتور حواله صادر شده است آیا می خواهید دوباره حواله صادر کنید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                    {
                        return;
                    }

                if (!IsCancel && win.lstFactorHavale != null && win.lstFactorHavale.Count > 0)
                {
                    Typeproducefactormanaul = 2;
                    IsFactorFinish = win.IsFinishFactor;

                    lstHavale = win.lstFactorHavale;
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = lstHavale;

                    Customer Customer = LoadOperation.Customer_Factor(lstHavale);
                    customerid = Customer.Customer_ID;
                    txbName.Visibility = Visibility.Visible;
                    cmbCustomer.Visibility = Visibility.Collapsed;
                    txbName.Text = Customer.Customer_Name + " " + Customer.Customer_family;
                    txtTotalCount.Text = lstHavale.Sum(a => a.DisplayCount).ToString("#.##");
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == Customer.Customer_ID).FirstOrDefault();
                    colPrName.IsReadOnly = true;
                    colPrCode.IsReadOnly = true;
                    colPrCount.IsReadOnly = true;
                    colUnit.IsReadOnly = true;
                    colAdd.Visibility = Visibility.Collapsed;
                    Manual = false;

                    grdHavale.CanUserDeleteRows = false;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        /// <summary>
        /// Check JUst Barcode Reader option then Reset form
        /// </summary>
        void CheckBarcodeReaderOption()
        {
            if (new ClassUserOptions().CheckOption_BooleanValue(483))
            {
                // Barcode mode starts each form with one empty row, so the first scan has a row to
                // fill.
                ResetForm();
            }
        }
        #endregion
        #region Buttons
        //  ****Buttons
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Called without arguments, so after the row is added focus goes to the product code
            // column.
            AddNewRow();
        }



        #endregion
        #region Buttons

        /// <summary>
        /// Starts manual entry with one empty row. In barcode mode (option 483) it turns on serial
        /// entry and focuses the barcode box. Otherwise it opens the product code cell.
        /// </summary>
        private void ResetForm()
        {
            // The placeholder row is the one later scans and product choices fill; AddNewRow
            // appends the next one.
            lstHavale = new List<ClassFactorDetail>();
            ClassFactorDetail classfd = new ClassFactorDetail();
            lstHavale.Add(classfd);
            // ItemsSource is set directly, with no null step, because the list instance is new.
            grdHavale.ItemsSource = lstHavale;
            txbName.Visibility = Visibility.Collapsed;
            cmbCustomer.Visibility = Visibility.Visible;
            colPrName.IsReadOnly = false;
            colPrCode.IsReadOnly = false;
            colPrCount.IsReadOnly = false;
            colUnit.IsReadOnly = false;
            colAdd.Visibility = Visibility.Visible;

            txbTitleBarcode.Visibility = Visibility.Visible;
            txtTotalCount.Text = "";
            txtBarcode.Visibility = Visibility.Visible;

            // TabIndex 0 makes the barcode box the first stop in tab order.
            txtBarcode.TabIndex = 0;
            grdHavale.SelectedIndex = 0;
            if (!new ClassUserOptions().CheckOption_BooleanValue(483))
            {
                // Deferred so the new ItemsSource has made its rows before a cell is chosen.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Columns[2] is the third column in collection order, not by display index.
                    grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[2]);
                    grdHavale.Focus();
                    grdHavale.BeginEdit();
                }));
            }
            else
            {
                // Barcode mode turns on serial entry, which also makes the serial column editable
                // through chkActive_Checked_1.
                chkActive.IsChecked = true;
                // Invoke runs synchronously, unlike the deferred call in the other branch.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    txtBarcode.Focus();
                    txtBarcode.SelectAll();
                }));

            }
            // Set last, so AddNewRow and btnFile_Click accept input only once the placeholder row
            // exists.
            Manual = true;
            grdHavale.CanUserDeleteRows = true;
        }

        
        #endregion
        #region Combobox
        //**** Comboboxt
        public System.Windows.Forms.InputLanguage GetInputLanguageByName(string inputName)
        {
            foreach (System.Windows.Forms.InputLanguage inputLanguage in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
            {
                if (inputLanguage.Culture.EnglishName.ToLower().StartsWith(inputName))
                    return inputLanguage;
            }
            return null;
        }
        
        

        /// <summary>
        /// Opens a modal person window and, if a person was saved, selects it as the party. The
        /// general setting picks the quick-entry form or the full person form; both expose the
        /// saved id, which is 0 when nothing was saved.
        /// </summary>
        void newCustomerAdd()
        {
            try
            {
                int Idcustomer = 0;

                SettingsGeneral ConstSmartPerson = LoadOperation.Load_Settings_General();
                if (ConstSmartPerson != null && ConstSmartPerson.SettingsGeneral_boolValue == true)
                {

                    ucFastDefinePeople Showfrmfastdefine = new ucFastDefinePeople(false, "");
                    Showfrmfastdefine.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    System.Windows.Window Win_Factor = new System.Windows.Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = Showfrmfastdefine
                    };
                    Win_Factor.FontFamily=this.FontFamily;
                    Win_Factor.FontSize = this.FontSize;
                    Win_Factor.ShowDialog();
                    Idcustomer = Showfrmfastdefine.idCustomerSave;
                    // The search list is refreshed before the lookup below so the new person can
                    // be found in lstAllCustomer.
                    ucCustomer.SearchCustomer();
                }
                else
                {
                    ucPeople Showfrmpeople = new ucPeople(0);
                    Showfrmpeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    System.Windows.Window Win_Factor = new System.Windows.Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = Showfrmpeople
                    };
                    Win_Factor.FontFamily = this.FontFamily;
                    Win_Factor.FontSize = this.FontSize;
                    Win_Factor.ShowDialog();
                    Idcustomer = Showfrmpeople.idSaveCustomer;
                    ucCustomer.SearchCustomer();
                }


                // With a new id, the combo is set to the search item. Opening and closing the
                // drop-down runs cmbCustomer_DropDownClosed, which keeps index 1 because the party
                // id is positive. With no id the combo goes back to 0, but
                // cmbCustomer_SelectionChanged_1 sets it to 1 right after, leaving the search item
                // shown with no party until one is searched.
                if (Idcustomer != 0)
                {
                    Customer CUSTOMER = LoadOperation.Load_Customer(Idcustomer);
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = CUSTOMER.Customer_Name + " " + CUSTOMER.Customer_family + " " + CUSTOMER.Customer_CustomerCode;
                    cmbCustomer.SelectedIndex = 1;
                    cmbCustomer.IsDropDownOpen = true;
                    cmbCustomer.IsDropDownOpen = false;
                }
                else
                    cmbCustomer.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion
        #region SerialHavale
       
      
        /// <summary>
        /// Moves the current cell after the serial window closes. The move is deferred through the
        /// dispatcher so it runs after the closing finishes.
        /// </summary>
        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                 // Column positions are hard-coded to the XAML order. Display index 8 is the last
                 // cell reached by this chain, and focus wraps to the first column.
                 if(grdHavale.CurrentCell.Column.DisplayIndex==8)//for serail column
                    { 
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[0]);
                            grdHavale.Focus();
                        }));
                        return;
                    }
                 // Scans forward from the next display index and skips collapsed columns. Example:
                 // from display index 5 with columns 6 and 7 collapsed, j ends at 8. The same
                 // number is used as a collection index for the visibility test and as a display
                 // index for the final lookup.
                 int j = grdHavale.CurrentCell.Column.DisplayIndex + 1;
                 while (j < grdHavale.Columns.Count - 1 && grdHavale.Columns[j].Visibility == System.Windows.Visibility.Collapsed)
                 {
                     j++;
                 }   
              
                 // If the scan stops at index 10 and that column is also collapsed, focus wraps to
                 // the first column instead of entering a hidden cell.
                 if (j == 10 && grdHavale.Columns[j].Visibility == System.Windows.Visibility.Collapsed)
                    { 
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[0]);
                            grdHavale.Focus();
                        }));
                        return;
                    }
                 
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, 
                            grdHavale.Columns.Where(w => w.DisplayIndex == j).FirstOrDefault());
                        grdHavale.Focus();
                        grdHavale.BeginEdit();
                    }));

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        /// <summary>
        /// Writes the quantity from the unit dialog back to the selected row. A non-positive
        /// MegdarKala keeps the old count. The grid is rebound to show the change.
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Stored in the field so the selection can be restored after the rebind below.
                select = grdHavale.SelectedIndex;
                if (select >= 0)
                {
                    // Example: MegdarKala 24 sets both counts to 24, while MegdarKala 0 keeps the
                    // existing count.
                    lstHavale[select].FactorDetail_Count = MegdarKala > 0 ? MegdarKala : lstHavale[select].FactorDetail_Count;
                    lstHavale[select].DisplayCount = lstHavale[select].FactorDetail_Count;
                    lstHavale[select].FactorDetail_Unit = lstHavale[select].selectUnit.unitTitle;

                }

                //**** Refresh DataGrid for Calculate
                grdHavale.CancelEdit();
                // The edit was cancelled just before, so the source is not swapped in the middle
                // of an edit.
                grdHavale.ItemsSource = null;
                grdHavale.ItemsSource = lstHavale;
             
                grdHavale.SelectedIndex = select;
                grdHavale.Focus();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }


        #endregion
        #region DataGridEvents
        

        /// <summary>
        /// Closing handler of the product search window. Only a selection with a positive
        /// Product_ID is written into the selected row; closing without a choice changes nothing.
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                csProduct p = (sender as Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct).selectProduct;
                if (p != null && p.Product_ID > 0)
                {
                    ProductSearch = p;
                    productFillInlist();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }

        }

        /// <summary>
        /// Writes ProductSearch into one row: product fields, the unit list, the default unit and,
        /// for scans, the serial and the store. It returns false only for the three blocked product
        /// codes.
        /// </summary>
        bool productFillInlist(bool isBarcode = false, string _Numerator = "", int Count = 1)
        {
            // Only the blocked codes return false. An exception is logged by the catch, and the
            // method still returns true.
            bool ret = true;
            try
            {
                List<Unit> unitlst = new List<Unit>();
                // The full unit list is read on every call and used only to turn the product's
                // unit ids into titles.
                unitlst = reposit.GetUnit();

                if (ProductSearch != null)
                {
                    long? code;
                    long codetemp;
                    code = ProductSearch.Product_Code;
                    // A product with no code is treated as code 0 and passes the block check.
                    codetemp = code == null ? 0 : (long)code;
                    // These three product codes are refused here with a message.
                    if (codetemp == 999123 || codetemp == 999140 || codetemp == 999141)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابجایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning); 
                        return false;
                    }

                    int   grdHavale_Index = -1;
                    //**** بستگی به این دارد که روی چه ردیفی تنظیم کاربر فعال باشه
                    if (isBarcode)
                    {
                        // A scan targets the last row, which is the empty placeholder; a manual
                        // choice targets the selected row.
                        grdHavale.SelectedIndex = lstHavale.Count - 1;
                        grdHavale_Index = lstHavale.Count - 1;
                    }
                    else
                        grdHavale_Index = grdHavale.SelectedIndex;

                    // The returned list replaces lstHavale, so the row index must still be valid
                    // in the new list.
                    lstHavale = LoadOperation.Product_Havale_Close(lstHavale, grdHavale_Index, ProductSearch);
                    lstHavale[grdHavale_Index].FactorDetail_UseSerialAll = ProductSearch.Product_UseSerialAll ?? false;
                    lstHavale[grdHavale_Index].SerialPrimery = ProductSearch.Product_PrimerySerial;
                    // The count given by the caller is written to both the displayed and the
                    // stored count. A manual choice uses the default of 1.
                    lstHavale[grdHavale_Index].DisplayCount = Count;

                    lstHavale[grdHavale_Index].FactorDetail_Count = Count;
                    // Missing unit ids become 0, which the lines below and grdHavale_BeginningEdit
                    // read as no unit.
                    lstHavale[grdHavale_Index].unit1 = ProductSearch.Product_UnitFirst_ID ?? 0;
                    lstHavale[grdHavale_Index].unit2 = ProductSearch.Product_UnitSecond ?? 0;
                    lstHavale[grdHavale_Index].unit3 = ProductSearch.Product_UnitThird ?? 0;
                    lstHavale[grdHavale_Index].FactorDetail_ProductID = ProductSearch.Product_ID;
                    lstHavale[grdHavale_Index].FactorDetail_ProductShortName = ProductSearch.Product_ShortName;

                    // Units are added in first, second, third order and skip zero ids. So lstUnit
                    // positions shift when a middle unit is missing: units 1 and 3 alone give a
                    // list of two.
                    lstHavale[grdHavale_Index].lstUnit = new List<ClassFactorDetail.csSelectUnit>();

                    if (lstHavale[grdHavale_Index].unit1 != 0)
                        lstHavale[grdHavale_Index].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstHavale[grdHavale_Index].unit1, unitTitle = unitlst.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit1).Select(s => s.Unit_Unit).FirstOrDefault() });
                    if (lstHavale[grdHavale_Index].unit2 != 0)
                        lstHavale[grdHavale_Index].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstHavale[grdHavale_Index].unit2, unitTitle = unitlst.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit2).Select(s => s.Unit_Unit).FirstOrDefault() });
                    if (lstHavale[grdHavale_Index].unit3 != 0)
                        lstHavale[grdHavale_Index].lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = lstHavale[grdHavale_Index].unit3, unitTitle = unitlst.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit3).Select(s => s.Unit_Unit).FirstOrDefault() });

                    // Product_DefaultUnitShow is used as an index into lstUnit only when it is
                    // within range. Otherwise the highest unit wins: the third, then the second,
                    // then the first.
                    if (ProductSearch.Product_DefaultUnitShow != null && ProductSearch.Product_DefaultUnitShow != -1 && lstHavale[grdHavale_Index].lstUnit.Count > (ProductSearch.Product_DefaultUnitShow ?? -1))
                        lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[ProductSearch.Product_DefaultUnitShow ?? -1];
                    else
                    {
                        // The fallback picks the largest defined unit, which is the last entry
                        // of lstUnit.
                        if (lstHavale[grdHavale_Index].unit3 != 0)
                            lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[lstHavale[grdHavale_Index].lstUnit.Count - 1];
                        else if (lstHavale[grdHavale_Index].unit2 != 0)
                            lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[lstHavale[grdHavale_Index].lstUnit.Count - 1];
                        else if (lstHavale[grdHavale_Index].unit1 != 0)
                            lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[0];
                    }
                    // selectUnit was chosen above. Example: Product_DefaultUnitShow 2 with only
                    // units one and three gives a list of two, so the index is out of range and
                    // the fallback takes unit three, the last entry. The unit field then holds
                    // that title, or an empty string when the product has no units.
                    unit = lstHavale[grdHavale_Index].selectUnit != null ? lstHavale[grdHavale_Index].selectUnit.unitTitle : "";


                    //*****
                    if (isBarcode)
                    {


                        // With serial entry on, the scanned numerator is added to this row's
                        // serial list, which is created first when the row has none.
                        if (chkActive.IsChecked == true)
                        {
                            lstHavale[grdHavale_Index].lstSerial = lstHavale[grdHavale_Index].lstSerial == null ? new List<csProductSerial>() : lstHavale[grdHavale_Index].lstSerial;
                            lstHavale[grdHavale_Index].lstSerial.Add(new csProductSerial() { Serial = _Numerator, ProductID = lstHavale[grdHavale_Index].FactorDetail_ProductID ?? 0 });
                        }

                        //*****
                        List<ClassFactorDetail.StoreProduct> store = new List<ClassFactorDetail.StoreProduct>();
                        // The store list comes from user option settings for this ReferID and
                        // product.
                        UserOprionDb.SetUserOptionStor(2, ReferID, ref store, lstHavale[grdHavale_Index].FactorDetail_ProductID ?? 0);
                        lstHavale[grdHavale_Index].StroePr = store;
                        //**** get selected store from option
                        int idStore = new DataBase.Class.ClassUserOptions().CheckOption_intValue(415);
                        if (idStore > 0)
                        {
                            lstHavale[grdHavale_Index].FactorDetail_StoreID = store.Where(p => p.StoreID == idStore).FirstOrDefault().StoreID;
                            lstHavale[grdHavale_Index].FactorDetail_StoreName = store.Where(p => p.StoreID == idStore).FirstOrDefault().StoreName;
                            lstHavale[grdHavale_Index].SelectedStore = store.Where(p => p.StoreID == idStore).FirstOrDefault();
                        }
                        else
                        {
                            lstHavale[grdHavale_Index].FactorDetail_StoreID = store.FirstOrDefault().StoreID;
                            lstHavale[grdHavale_Index].FactorDetail_StoreName = store.FirstOrDefault().StoreName;
                            lstHavale[grdHavale_Index].SelectedStore = store.FirstOrDefault();

                        }




                    }
                    //*******
                    grdHavale.ItemsSource = null;
                    // Rebinding shows the new values; the selection is then put back on the filled
                    // row.
                    grdHavale.ItemsSource = lstHavale;
                    grdHavale.SelectedIndex = grdHavale_Index;

                    // After a choice by hand the count cell of the row opens for editing. Scans
                    // leave focus in the barcode box.
                    if (!isBarcode)
                    {

                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, colPrCount);
                            grdHavale.Focus();
                            grdHavale.BeginEdit();
                        }));
                    }
                }

            }

            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }

            return ret;
        }


        #endregion
        #region Save

        //***** PrintFactor 2
        private void SaveHavale(int type,object _sender )
        {

            try
            {
                // Every save button comes here, and type picks what follows. Type 1 reopens an
                // empty form and type 2 closes. Type 3 reopens unless option 1532 is set, then
                // prints the note; type 4 does the same with the invoice. Each check below shows a
                // message and returns before anything is written.
                if (grdHavale.ItemsSource != null && grdHavale.Items.Count > 0)
                {

                    bool CheckSerial = new ClassUserOptions().CheckOption_BooleanValue(500);
                    // Option 500 requires every product row to carry a serial.
                    if (CheckSerial)
                    {
                        string ProductNotWithSerial = "";
                        // Only rows with a product are passed, so the empty placeholder row does
                        // not fail the check. ProductNotWithSerial names the product for the
                        // message.
                        bool SerialExit = new GetProductProfit().ControlSerialExist(((List<ClassFactorDetail>)grdHavale.ItemsSource).Where(p => p.FactorDetail_ProductID > 0).ToList(), out ProductNotWithSerial);
                        if (!SerialExit)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SerialNotExistInRow", "سریال فنی در ردیف کالای "+ProductNotWithSerial+" وجود ندارد"), Lang.ChangLanguage("Message.Error", "هشدار"),
                               MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }

                    // Despite its name, this holds the result of the serial stock check below.
                    bool PercentVisitorEnteredCorrect;

                    // Option 466 checks the entered serials against store stock for this ReferID.
                    if (new ClassUserOptions().CheckOption_BooleanValue(466))
                    {
                        // The whole grid list goes in, along with ReferID; a false result stops
                        // the save.
                        PercentVisitorEnteredCorrect = new GetProductProfit().ControlSerialExitStore((List<ClassFactorDetail>)grdHavale.ItemsSource, null, ReferID);
                        if (!PercentVisitorEnteredCorrect)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PercentVisitorEnteredIncorrect", "شماره سریال وجود ندارد"), Lang.ChangLanguage("Message.Error", "هشدار"),
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }


                    // A party must be chosen in the combo only for notes not loaded from an
                    // invoice. Loaded notes take the party from the invoice.
                    if (lstHavale[0].FactorDetail_FactorID == 0)
                        if (!(ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID != 0 && cmbCustomer.SelectedIndex == 1))
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص / شرکت را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    //***** This is only For Companies 
                    if (ucCustomer.CustomerCode.Customer_Coding!=null && !new csGeneralSettingControlOperation().EntezamiPerson(ucCustomer.CustomerCode.Customer_Coding))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPrimaryFloat", "امکان ثبت فاکتور با اشخاصی که زیر گروه کدینگ انتظامی هستند وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // A missing date would also make the Havale construction below throw, so it is
                    // checked before the row checks.
                    if (dtpDate.SelectedDateTime == null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                         MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }


                        // Removes only the first row with no product, normally the trailing
                        // placeholder. Any other empty row is caught by the loop below.
                        lstHavale.Remove(lstHavale.Where(w => w.FactorDetail_ProductID == 0).FirstOrDefault());
                        //*****
                        foreach (ClassFactorDetail item in lstHavale)
                        {
                            // Rows are checked in order, and the first failure stops the save.
                            // Example: a row with a product but no store gives the store message
                            // even if a later row has no product.
                            if (item.FactorDetail_ProductID == 0)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                    MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;

                            }
                            else if (item.FactorDetail_StoreID == null || item.FactorDetail_StoreID == 0)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectStorage", "در تمامی ردیفها باید انبار انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                    MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                            else if (item.DisplayCount == 0)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", " امکان ثبت حواله با مقدار صفر برای کالا وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                    MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }

                        }


                        // A null serial list is replaced with an empty one so the count comparison
                        // works. Products with UseSerialAll need exactly one serial per unit
                        // counted.
                        foreach (ClassFactorDetail item in lstHavale)
                        {  if(item.lstSerial==null)
                                item.lstSerial=new List<csProductSerial>();
                            if (item.DisplayCount != item.lstSerial.Count && item.FactorDetail_UseSerialAll == true)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", String.Format("کالای {0} تعداد سریال و تعداد اقلامش یکسان نیست",item.FactorDetail_ProductName) ),
                                    Lang.ChangLanguage("Message.Warning","هشدار"),
                                    MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }

                    // The label used in the confirmation and success messages depends only on
                    // whether ReferID is 34.
                    string message = ReferID == 34 ? "حواله ورود" : "حواله خروج";
                    //***** 
                    if (new ClassUserOptions().CheckOption_BooleanValue(512))
                    {
                      
                        // With option 512 the typed number may repeat an existing one, so it is
                        // compared with every non-recycled note of the same ReferID. A number that
                        // does not parse becomes 0. Example: typing 12 while note 12 exists asks
                        // whether to continue.
                        using (AccountingDataContextDataContext Db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                              decimal number=0;
                              bool chek=false;
                              decimal.TryParse(txtNunber.Text, out number);

                              List<Havale> Havalelist = Db.Havales.Where(a => (a.Havale_Recycle == false || a.Havale_Recycle == null) && a.Havale_ReferID == ReferID).ToList();
                                    foreach (Havale item in Havalelist)
                                    {
                                        if (item.Havale_FishID == number)
                                        {
                                            chek = true;
                                            break;
                                        }
                                    }

                                    if (chek)
                                    {
                                        if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("شماره حواله تکراری  می باشد آیا میخواهید ادامه دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                                        {
                                            return;
                                        }
                                    }
                                }
                                    
                            }
                    //***** 
                    //درصورتیکه تاریخ بزرگتر از امروز باشد خطا می آید
                    if (new ClassUserOptions().CheckOption_BooleanValue(491))
                    {
                        // Option 491 refuses a date after the shared operation date, or after
                        // today when that is null. Only the date part is compared.
                        if (dtpDate.SelectedDateTime != null && dtpDate.SelectedDateTime.Value.Date > (SharedDLL.SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                    MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                    //***** 
                    if (new ClassUserOptions().CheckOption_BooleanValue(489) && dtpDate.SelectedDateTime != null)
                    {
                        // Option 489 asks instead of refusing, for both later and earlier dates. A
                        // date equal to the reference date passes without a question.
                        if (dtpDate.SelectedDateTime.Value.Date > (SharedDLL.SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {

                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DateOfOrderIsBiggerThanToday", " تاریخ انتخابی از تاریخ امروز بزرگتر است. آیا ادامه می دهید؟"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                 MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                                return;
                        }
                        else if (dtpDate.SelectedDateTime.Value.Date < (SharedDLL.SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DateOfOrderIsLessThanToday", "تاریخ انتخابی از تاریخ امروز کوچکتر است. آیا ادامه می دهید؟ "), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                            {
                                return;
                            }
                        }
                    }
                    //*****
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " "+ message +" "+ Lang.ChangLanguage("Message.For", "برای")+ " " 
                        + ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + Lang.ChangLanguage("Message.BeRecorded", "ثبت گردد؟"),
                          Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        //** Get Exit Not
                        int? FactorId=null;
                        // A non-zero factor id on the first row marks the note as invoice-based.
                        // Type 4 printing depends on this.
                        if (lstHavale[0].FactorDetail_FactorID != 0)
                            FactorId=lstHavale[0].FactorDetail_FactorID;

                        // Reloads from the grid source so the saved rows match what the grid
                        // shows.
                        lstHavale=grdHavale.ItemsSource as List<ClassFactorDetail>;

                        // Havale_Date keeps only the chosen day, while Havale_DateSet records the
                        // moment of saving. Convert.ToDecimal throws when the number box is empty
                        // or not numeric; the outer catch then logs the error, and nothing is
                        // saved.
                        Havale HAVALE = new Havale
                        {
                            Havale_CompanyID = DataBase.ClassDataBaseAsan7.CompanyID,
                            Havale_CustomerID = ucCustomer.CustomerCode.Customer_ID,
                            Havale_Date = dtpDate.SelectedDateTime.Value.Date,
                            Havale_DateSet = DateTime.Now,
                            Havale_Description = txtDesc.Text,
                            Havale_FactorID = FactorId,
                            Havale_ProduceID = produceID,
                            Havale_FishID = Convert.ToDecimal(txtNunber.Text),
                            Havale_Recycle = false,
                            Havale_ReferID = ReferID,
                            Havale_isTransfer = false,
                            Havale_USID = DataBase.ClassDataBaseAsan7.USID,
                            Havale_isReturn=chkIsReturn.IsChecked ??false
                        };

                       

                        // The rows, the invoice-finish flag and the line source are handed over
                        // with the header; the return value decides everything that follows.
                        int ret = new SharedDLL.DocumentEngine.InsertOperation.InsertEditHavaleAndStore().SaveHavale(HAVALE, lstHavale, IsFactorFinish, Typeproducefactormanaul);
                        // A positive return is the new note id. It is used for the log, the
                        // attachments and the print.
                        if (ret > 0)
                        {
                            // Dashboard notes are also sent to the hub and recorded in the
                            // history; both read the header object after the insert call.
                            if (IsDashBoard)
                            {
                                //****** Send To DashBoard
                                Design.fld_Dashboard.DashboardManagement _Manage = new Design.fld_Dashboard.DashboardManagement();
                                _Manage.SendHavaleToServer(HAVALE.Havale_FishID ?? 0, HAVALE.Havale_DateSet, DashBoardHub, DashBoardConnection, AsanMainWindow, myWinDashboard);

                                //***** Add to History
                                string history = " حواله با شماره " + (HAVALE.Havale_FishID ?? 0).ToString("#.#") + " در تاریخ " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " توسط  " + SharedDLL.SharedClassStatic.UserFullName + " صادر گردید";
                                // Havale_ID is read from the header object, so its value here
                                // depends on whether the insert call fills it in.
                                new Design.fld_Dashboard.PishFactorHistoiesManagement().InsertHistory(HAVALE.Havale_ID, HAVALE.Havale_FishID, HAVALE.Havale_ReferID, -9, "صدور حواله", history);
                            }

                            // The log code depends on direction and on whether the lines were
                            // entered by hand. Any ReferID other than 34 or 35 logs 0.
                            int m = (ReferID == 34 && Manual == true) ? 339 :
                                    (ReferID == 34 && Manual == false) ? 340 :
                                    (ReferID == 35 && Manual == true) ? 355 :
                                    (ReferID == 35 && Manual == false) ? 356 : 0;
                            // Example: ReferID 35 with manual lines logs code 355 against the new
                            // id and the note number.
                            new ClassSettings().SaveLog(m, ret, Convert.ToDecimal(txtNunber.Text), null, null, null);
                            // Files picked with btnAttachFile_Click are stored only here, once the
                            // note id is known.
                            new ClassAttachmentFile().SaveFileAttachment(lstFile, ret, ReferID);

                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(message + " " + Lang.ChangLanguage("Message.For", "برای") + " "
                                 + ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + Lang.ChangLanguage("Message.WasRecorded", "ثبت شد"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                            // The four types match the callers: 1 is save-next, 2 is save-close, 3
                            // comes from the note print buttons and 4 from the invoice print
                            // buttons.
                            switch (type)
                            {
                                case 1:
                                    // The form closes and a fresh instance with the same ReferID
                                    // and host panel opens; that instance computes its own next
                                    // number on Loaded.
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    //*****
                                    //关闭并打开一个新窗口
                                    ucHavale UcHavale = new ucHavale(ReferID, dkp);
                                    Design.Classes.StaticVariable.mainWindows.openWindowModel(UcHavale);
                                    break;
                                case 2:
                                      Design.Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    
                                    break;
                                case 3:
                                    // The invoice number is looked up from the saved rows. When
                                    // none is found it stays 0 and prints as an empty string
                                    // through "#.##".
                                    decimal factorNumber = 0;
                                    AccountingDataContext.Factor f = LoadOperation.Load_Factor_Number(lstHavale);
                                    if (f != null)
                                        factorNumber = f.Factor_FactorNum ?? 0;

                                    Sodur = lstHavale[0].FactorDetail_FactorID == 0 ? Lang.ChangLanguage("General.Manual", "دستی") : Lang.ChangLanguage(" Message.AccordingFactor", "بر اساس فاکتور شماره")+" " + factorNumber.ToString("#.##");
                                    
                                    //关闭并打开一个新窗口
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    // Option 1532 stops a new empty form from opening after a save
                                    // that prints.
                                    if(!new ClassUserOptions().CheckOption_BooleanValue(1532))
                                    {
                                    ucHavale ucHavale = new ucHavale(ReferID, dkp);
                                    Design.Classes.StaticVariable.mainWindows.openWindowModel(ucHavale);
                                    }
                                    // Runs after this form is closed, with the new note id and the
                                    // report button that was clicked.
                                    PrintHavale(ret, _sender);
                                    
                                    break;
                                // Invoice printing needs the invoice id taken from the first row
                                // before saving.
                                case 4:
                                   //close and open new windows
                                    if (FactorId != null)
                                    {
                                   
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    if (!new ClassUserOptions().CheckOption_BooleanValue(1532))
                                    {
                                        ucHavale ucHavale = new ucHavale(ReferID, dkp);
                                        Design.Classes.StaticVariable.mainWindows.openWindowModel(ucHavale);
                                    }
                                    //******** PrintFactor
                                    PrintFactorInHavale( FactorId ?? 0 , _sender);
                                  
                                    }
                                    else
                                    {
                                        // A manual note is already saved at this point; only the
                                        // print is skipped, and the form closes.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("برای حواله های دستی امکان چاپ فاکتور وجود ندارد", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                        Design.Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    }
                                    break;
                                    
                            }
                            //******
                            lstHavale = new List<ClassFactorDetail>();
                           
                            
                        }
                        else
                        {
                            // On failure the form stays open, so the user can try again.
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "ذخیره با موفقیت انجام نشد"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        //******* PrintHavale
        private void ucHavale_Click(object sender, RoutedEventArgs e)
        {
            // Handler for every note print button. The clicked button is passed on so its Tag can
            // pick the report.
            SaveHavale(3, sender);
        }
        //******* PrintAndNew
        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            SaveHavale(1,sender);
        }
        //******* PrintAndClose
        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            SaveHavale(2,sender);
        }
        #endregion
        #region MiscEvents

        /// <summary>
        /// How the form closes depends on how it was opened. Dashboard forms close through the main
        /// window with true, panel-hosted forms remove themselves from dkp, and all others close
        /// through the main window with false.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.HavaleIsRepeate", "آیا مطمئن هستید می خواهید از صفحه خارج شوید؟"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                if (IsDashBoard)
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                else if (dkp != null)
                    dkp.Children.Remove(this);
                else
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, false);

            }
        }
      
        /// <summary>
        /// Writes the store picked in the list to the selected row. Errors are swallowed without
        /// logging.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    if (grdHavale.SelectedIndex > -1)
                    {
                        lstHavale[grdHavale.SelectedIndex].FactorDetail_StoreID = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                        lstHavale[grdHavale.SelectedIndex].FactorDetail_StoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Focuses the store list and preselects its first entry.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0) (sender as ListView).SelectedIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// A row is appended only in manual mode and only once the last row has a store. This stops
        /// repeated blank rows. The "+" button shows only on the new last row.
        /// </summary>
        private void AddNewRow(bool IsBarcode=false)
        {
            try
            {
                // Rows are added only during manual or barcode entry, since invoice and production
                // lines leave Manual false.
                if (Manual == true)
                {
                    // Only null is tested, so a store id of 0 still lets a row be added.
                    if (lstHavale[lstHavale.Count - 1].FactorDetail_StoreID != null)
                    {
                        ClassFactorDetail classfd = new ClassFactorDetail();
                       
                        lstHavale.Add(classfd);
                        // Commits the open edit and unbinds before the rebind below.
                        UpdateLayoutDataGrid();
                      
                        grdHavale.ItemsSource = lstHavale;
                        // This sets MegdarKala on the shared Factor class, not this form's own
                        // field.
                        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala = 1;
                        // The previous last row loses its "+", so only the new last row shows it.
                        lstHavale[lstHavale.Count - 2].visible = Visibility.Collapsed;
                        // Selecting the new row lets the deferred edit open on it.
                        grdHavale.SelectedIndex = grdHavale.Items.Count - 1;
                        
                        // Scans pass true so focus stays in the barcode box.
                        if (!IsBarcode)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem,
                                     grdHavale.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                                grdHavale.Focus();
                                grdHavale.BeginEdit();
                            }));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Commits any pending cell edit into the source, cancels whatever remains and clears
        /// ItemsSource. Callers must rebind afterwards, as AddNewRow does.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            try
            {
                    grdHavale.CommitEdit();
                    grdHavale.CancelEdit();
                    grdHavale.ItemsSource = null;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion
        #region CheckBoxNum
        /// <summary>
        /// Turning serial entry on makes the serial column editable. It also makes scans and merges
        /// add the scanned serial to the row.
        /// </summary>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = false;
        }

        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = true;
        }
        #endregion
      
        /// <summary>
        /// Any row leaving the grid makes the last row show "+" again. Rebinding here also fires
        /// for rows unloaded during other rebinds.
        /// </summary>
        private void grdHavale_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            // With an empty list the index is -1; the exception is caught and logged.
            try
            {
                lstHavale[lstHavale.Count - 1].visible = Visibility.Visible;
                grdHavale.ItemsSource = null;
                grdHavale.ItemsSource = lstHavale;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        #region DataGridEvents
        /// <summary>
        /// Replaces inline editing with dialogs. The product columns open product search, the count
        /// column opens the unit dialog when a row has two or more units, and the serial column
        /// opens the serial window.
        /// </summary>
        private void grdHavale_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // Product_Closing handles the choice when this window closes. Its size is
                    // saved afterwards under grid setting 89.
                    winSearchProduct _Product = new winSearchProduct(41, false, 0, true, true, false, false);//full view
                  _Product.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                   _Product.ShowInTaskbar = true;
                  _Product.ShowDialog();
                   new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(_Product.Width), Convert.ToInt32(_Product.Height), 89);
                }
                else if (e.Column == colPrCount)
                {
                    // Rows with one unit or none skip the dialog and are edited in place;
                    // CellEditEnding then copies the count.
                    if (grdHavale.SelectedItem != null)
                    {
                        // The unit dialog opens only when at least two units are defined. The
                        // fourth clause is already covered by the first three.
                        if (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0) ||
                            ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                            ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                            ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                        {
                            // Works on the row being edited, which is the same object held in
                            // lstHavale.
                            WinUnitProductxaml winUnitProduct = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                            winUnitProduct.ShowDialog();
                            // The dialog total must parse as an int or this throws. The Closing
                            // handler is attached after ShowDialog returns, so unit_Closing is
                            // called directly.
                            MegdarKala = (int.Parse(winUnitProduct.txtSumAll.Text.ToString()));
                            winUnitProduct.Closing += new System.ComponentModel.CancelEventHandler(unit_Closing);
                            unit_Closing(null, null);
                        }

                        // The total counts only rows whose refer detail id is 41. Barcode scans
                        // use the sum of all rows instead.
                        txtTotalCount.Text = (lstHavale.Where(w => w.FactorDetail_ReferFactoDetailID == 41).Sum(w => w.DisplayCount)).ToString("#.##");
                    }
                }
                else if (e.Column == colSerial && canOpenSerialWin)
                {
                    // Serials can be entered only after a store is chosen, because the serial
                    // window depends on the row's store.
                    if ((grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_StoreID > 0)
                    {
                        // Only rows with a store open the window; a row without one ignores the
                        // edit request with no message.
                        winInsertSerials serails = new winInsertSerials((grdHavale.SelectedItem as ClassFactorDetail), ReferID, out IsSerialSuccssed, 1);
                        serails.ShowDialog();
                        // The message is shown only for these ReferIDs. For 34, a false result
                        // passes quietly.
                        if (!IsSerialSuccssed && (ReferID == 35 || ReferID == 36))
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا موجود نمی باشد"), Lang.ChangLanguage("Header.Message", "هشدار"),
                             MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }

        }

        /// <summary>
        /// Moves the current cell with the keyboard. Enter goes to the next visible column and
        /// wraps to the first at the end, and on the "+" column it adds a row. Right and Left step
        /// one display index back or forward, and the number-pad plus key also adds a row.
        /// </summary>
        private void grdHavale_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Enter on the "+" column adds a row. Display index 11 is the description
                    // column, from which focus wraps to the first column. Collapsed columns are
                    // skipped.
                    if(grdHavale.CurrentCell.Column.Header.ToString()=="+")
                    {
                        AddNewRow();
                        return;
                    }
                    if (grdHavale.CurrentCell.Column.DisplayIndex == 11)//for description column
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[0]);
                            grdHavale.Focus();
                        }));
                        return;
                    }

                    // Example: from display index 3 with column 4 collapsed, j becomes 5 and that
                    // cell opens for editing.
                    int j = grdHavale.CurrentCell.Column.DisplayIndex + 1;
                    while (j < grdHavale.Columns.Count - 1 && grdHavale.Columns[j].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        j++;
                    }

                    // If the scan ends on index 11 and that column is hidden, focus wraps to the
                    // first column.
                    if (j == 11 && grdHavale.Columns[j].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[0]);
                            grdHavale.Focus();
                        }));
                        return;
                    }

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavale.Focus();
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns.Where(w => w.DisplayIndex == j).FirstOrDefault());
                        grdHavale.BeginEdit();
                    }));



                    // Only the ordinary move marks the key handled; the add and wrap paths return
                    // before this line.
                    e.Handled = true;
                }
                else if (e.Key == Key.Right && grdHavale.CurrentCell.Column.DisplayIndex > 0)
                {
                    // Right moves to the previous display index, down to 0.
                    int index = grdHavale.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavale.Focus();
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.CurrentItem, grdHavale.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdHavale.BeginEdit();


                    }));
                }
                else if (e.Key == Key.Left && grdHavale.CurrentCell.Column.DisplayIndex < 8)
                {
                    // Left moves to the next display index, up to 8.
                    int index = grdHavale.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavale.Focus();
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.CurrentItem, grdHavale.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdHavale.BeginEdit();
                    }));
                }
                else if(e.Key == Key.Add)
                    AddNewRow();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// When a count edit ends, the stored count is copied from the displayed count. The total
        /// is then recomputed over rows whose refer detail id is 41.
        /// </summary>
        private void grdHavale_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // This local hides the select field.
                int select = grdHavale.SelectedIndex;
                if (e.Column == colPrCount)
                {
                    lstHavale[select].FactorDetail_Count = lstHavale[select].DisplayCount;
                    txtTotalCount.Text = (lstHavale.Where(w => w.FactorDetail_ReferFactoDetailID == 41).Sum(w => w.DisplayCount)).ToString("#.##");
                }
                
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion

        /// <summary>
        /// Both tab buttons remove the tab item, so they need the tab constructor, the only one
        /// that sets tbc and tbcItem.
        /// </summary>
        private void btnCancel_Click_2(object sender, RoutedEventArgs e)
        {
            tbc.Items.Remove(this.tbcItem);
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            
            tbc.Items.Remove(this.tbcItem);
        }

        /// <summary>
        /// Clicking the print split button itself saves and prints with the first report button. It
        /// does nothing when no report buttons were loaded.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button f = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucHavale_Click(f, null);
            }
        }

        /// <summary>
        /// Rebuilt on each Loaded. The panel is cleared first so buttons are not added twice, then
        /// each report button gets ucHavale_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
         {
            try
            {
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> ListButtonPrint = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", ReferID);
                foreach (Report.fld_Report.csReportFilePrint item in ListButtonPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucHavale_Click);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Opens the store combo as soon as it loads, so the list is shown without a click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
               (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// Item 2 ("new person") opens person entry and then falls back to the search item. Item 1
        /// holds the search control. Item 0 means no party.
        /// </summary>
        private void cmbCustomer_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Item 2 stands for adding a new party.
                if (cmbCustomer.SelectedIndex == 2)
                {
                    newCustomerAdd();
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Clearing the selection when the drop-down opens lets DropDownClosed choose the final
        /// item from the party held by ucCustomer.
        /// </summary>
        private void cmbCustomer_DropDownOpened_1(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
        }
        /// <summary>
        /// On close the combo shows the search item only if a party with a positive id is selected.
        /// Otherwise it resets to "choose".
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
            else
            {
                cmbCustomer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keyboard handling for the party combo. Space and Enter open or close it unless the
        /// search box holds text. Tab moves into the search box, and Down moves focus onward while
        /// it is closed.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucCustomer.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Tab)
                {
                    if (cmbCustomer.IsDropDownOpen)
                    {
                        ucCustomer.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    //*****
                    if (cmbCustomer.SelectedIndex == 0)
                    {
                        if (!cmbCustomer.IsDropDownOpen)
                        {
                            cmbCustomer.IsDropDownOpen = true;
                            if (cmbCustomer.IsDropDownOpen)
                            {
                                ucCustomer.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (ucCustomer.txtSearchCuName.Text == "")
                            {
                                cmbCustomer.IsDropDownOpen = !cmbCustomer.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }

                    }
                    else if (ucCustomer.CustomerCode == null || !(ucCustomer.CustomerCode.Customer_ID > 0))
                    {
                        // No party yet: the drop-down opens with the search box focused.
                        if (!cmbCustomer.IsDropDownOpen)
                        {
                            cmbCustomer.IsDropDownOpen = true;
                            ucCustomer.txtSearchCuName.Focus();
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // With a party chosen, Enter goes straight to the first row's cell at
                        // display index 2, in edit mode.
                        cmbCustomer.SelectedIndex = 1;
                        grdHavale.SelectedIndex = 0;
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.Items[0],
                            grdHavale.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                        grdHavale.Focus();
                        grdHavale.BeginEdit();
                       
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (!cmbCustomer.IsDropDownOpen)
                    {
                        changeFocuse();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order from the one that has focus.
        /// </summary>
        private void changeFocuse()
        {

            TraversalRequest trav = new TraversalRequest(FocusNavigationDirection.Next);
            if (Keyboard.FocusedElement is UIElement keyboardFocus)
            {

                keyboardFocus.MoveFocus(trav);

            }
        }
        //**** Another Event
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Opens the unit combo as soon as it loads inside a cell.
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// After a unit change, the stored count is copied from the display count and the row is
        /// recalculated with option 401 and the havale mode.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdHavale.SelectedIndex > -1)
                {
                    int SelectIndex = grdHavale.SelectedIndex;
                    lstHavale[SelectIndex].FactorDetail_Count = lstHavale[SelectIndex].DisplayCount;

                    fdClass.CalcForFactor(lstHavale[SelectIndex], new ClassUserOptions().CheckOption_BooleanValue(401), Percent_Amount_Factor.havale, false);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }

        }

        /// <summary>
        /// Up and Down step the selection while staying inside the list bounds.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == Key.Down &&
                    (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }




        
        /// <summary>
        /// The context menu removes the selected row.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdHavale.SelectedIndex > -1)
                {
                    DeleteRow();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// The last row is never deleted, so the grid always keeps one row. The new last row gets
        /// its "+" back.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                // Requires a selection and at least two rows.
                if (grdHavale.SelectedIndex > -1 && grdHavale.Items.Count > 1)
                {
                    grdHavale.CancelEdit();
                    // Works on the grid's own source list, which is the same instance as lstHavale
                    // after the rebinds in this form.
                    List<ClassFactorDetail> lstfd = (grdHavale.ItemsSource as List<ClassFactorDetail>);
                    lstfd.Remove(lstfd[grdHavale.SelectedIndex]);
                    lstfd[lstfd.Count - 1].visible = Visibility.Visible;

                    grdHavale.CancelEdit();
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = lstfd;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        #region ShortCut

        /// <summary>
        /// Shows the configured shortcut text next to each button.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
            txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
            txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;

        }
        //*****PrintFactor->5
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        { 
            try
            {
                // getKey stores the mapped operation in KeyboardShortcut.KeyOperation, which the
                // switch then reads; other operations are ignored.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveNext:
                        SaveHavale(1, sender);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveClose:
                        SaveHavale(2, sender);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SavePrint:
                        // Save-and-print goes through the print split button, which uses the first
                        // report button.
                        splbtnPrint_Click_1(sender, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Close:
                        btnClose_Click(sender, null);
                        break;
                }


            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        #endregion

        #region AttachFile
        /// <summary>
        /// Files chosen before saving. They are stored with the new note id only after a successful
        /// save.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();
        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            //*****
            try
            {
                // The dialog receives the current list and returns the edited one; the menu
                // tooltip then shows the new count.
                winFileAttachment winFileAttachment = new winFileAttachment(lstFile, 0, 0, false);
                winFileAttachment.ShowDialog();
                lstFile = winFileAttachment.lstFileAttach;
                mnuZamime.ToolTip = Lang.ChangLanguage( "Message.With" ,"دارای")+" "+ lstFile.Count +" " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " "; 
           
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion

        #region BarcodeReader
         /// <summary>
         /// Used only to call CalcForFactor when a unit drop-down closes.
         /// </summary>
         ClassFactorDetail fdClass = new ClassFactorDetail();
        /// <summary>
        /// Set from option 485 when the barcode box loads. ChangeLangauge makes the switch happen
        /// once per form.
        /// </summary>
        bool ChangeLangaugeOption = false;
        bool ChangeLangauge = false;
        private void txtBarcode_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Option 485 switches input to English once at the first key press, so scanned
            // characters are not mapped through the Persian layout.
            if (!ChangeLangauge && ChangeLangaugeOption)
            {
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                ChangeLangauge = true;
            }

            // Enter ends a scan: the text is parsed and applied, then the total is refreshed.
            if (e.Key == Key.Return)
            {
                try
                {
                    GetBarcode();
                    CalculateTotalCount();
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex);
                }
                finally
                {
                    // Whatever happens, focus returns to the barcode box with its text selected,
                    // ready for the next scan.
                    txtBarcode.Focus();
                    txtBarcode.SelectAll();
                }

            }
        }

        /// <summary>
        /// Sums every row. The plain ToString shows 0 as "0", unlike the "#.##" totals elsewhere.
        /// </summary>
        private void CalculateTotalCount()
        {
            try
            {
                txtTotalCount.Text = (lstHavale.Sum(a => a.DisplayCount)).ToString();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Turns the barcode box text into a product, a count and a serial, then either adds to an
        /// existing row or fills the last row and appends a new one. An empty or all-blank box does
        /// nothing.
        /// </summary>
        private void GetBarcode()
        {
            // Without option 481, the whole text is the product barcode, the serial is empty and
            // the count is 1.
            string Barcode = txtBarcode.Text;
            //***** if textbox has no text
            if (Barcode.Trim() == "")
                return;
            string numerator = "";
            string BarcodeCode = "";
            int count = 1;
            //***** For Brak
            if (new ClassUserOptions().CheckOption_BooleanValue(481))
            {
                // Option 479 keeps the whole text as the serial, while the product code is still
                // cut from the front below.
                if (new ClassUserOptions().CheckOption_BooleanValue(479))
                {
                    numerator = txtBarcode.Text;
                }
                else
                {
                    // At least seven characters are needed: six for the serial and one or more for
                    // the code.
                    if (Barcode.Length < 7)
                    {
                        Design.GartevelMessageBox.csGartevelMessageBox.Show("با توجه به فعال بودن ویژگی وارد کردن سریال فنی همراه با سریال اصلی کالا ، طول سریال وارد شده کوتاه می باشد ", "خطا",
                      System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                        txtBarcode.SelectAll();
                        return;
                    }
                  
                        // In this branch the serial is the last six characters.
                        numerator = txtBarcode.Text.Substring(Barcode.Length - 6, 6);
                    }

                // length of serial must be greater than or equal to 7
                if (Barcode.Length < 7)
                {
                    // Repeats the length check for the path where option 479 kept the whole text.
                    Design.GartevelMessageBox.csGartevelMessageBox.Show("با توجه به فعال بودن ویژگی وارد کردن سریال فنی همراه با سریال اصلی کالا ، طول سریال وارد شده کوتاه می باشد ", "خطا",
                      System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    txtBarcode.SelectAll();
                    return;
                }

                // start of getting count, and serial of prduct
                if (txtBarcode.Text.Contains("*"))
                {
                    // Example: "2*4001234567" is 12 characters long. Star is 2, count is 2,
                    // BarcodeCode is the four characters from index 2, "4001", and the serial is
                    // "234567". Without the star, "4001234567" gives "4001" with a count of 1.
                    int Star = txtBarcode.Text.IndexOf("*") + 1;
                    // A prefix that is not a whole number throws; txtBarcode_PreviewKeyDown
                    // catches and logs it.
                    count = int.Parse(txtBarcode.Text.Substring(0, Star - 1));
                    BarcodeCode = txtBarcode.Text.Substring(Star, Barcode.Length - (Star + 6));
                }
                else
                    BarcodeCode = txtBarcode.Text.Substring(0, Barcode.Length - 6);
            }
            //***** 
            else
            {
                // Without option 481 no serial is cut, so numerator stays empty.
                BarcodeCode = txtBarcode.Text;
            }

            #region  findproduct

            // Returns a new, empty csProduct when the lookup throws.
            csProduct productret = GetBarcodeSearchProduct(BarcodeCode);
            #endregion

            // A bare "+" or "-" that matches no product reuses the last row that holds a product,
            // looked up again by its SerialPrimery. "-" makes the count negative, which lowers
            // that row's count.
            if (productret.Product_ID == 0 && (BarcodeCode.Trim() == "+" || BarcodeCode.Trim() == "-"))
            {
                // Example: with count 1, "-" becomes -1 and CheckExistProduct below lowers that
                // row by one, while "+" adds one. If no row has a product, the scan has no effect.
                List<ClassFactorDetail> LstFactorDetail = lstHavale.Where(p => p.FactorDetail_ProductID > 0).ToList();
                if (LstFactorDetail.Count > 0)
                {
                    productret = LoadFactorItem.GetProductWithSerial(LstFactorDetail[LstFactorDetail.Count - 1].SerialPrimery);
                    if (BarcodeCode.Trim() == "+")
                    {
                        count = Math.Abs(count);
                    }
                    else if (BarcodeCode.Trim() == "-")
                    {
                        count = -1 * Math.Abs(count);
                    }
                }


            }

            // Scans that match no product end here without a message.
            if (productret.Product_ID > 0)
            {


                // Option 484 accepts only serials already known as numerators for this product.
                bool  checkif;
                //*****
                if (new ClassUserOptions().CheckOption_BooleanValue(484))
                {
                    // An empty serial is checked like any other.
                    checkif = new GetFactorForLoad().CheckSerialNumerator(numerator,productret.Product_ID);
                    if (!checkif)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheSeriesFor", "این سریال برای")+ " "+ productret.Product_Name+ " " + Lang.ChangLanguage("Message.PreviouslyEnteredAndShouldNotRepeated", "به عنوان نمراتور وارد نشده است") + "\n",
                            Lang.ChangLanguage("Message.Warning", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        return;
                    }
                }

                //*****
                if (chkActive.IsChecked == true && lstHavale.Where(p => p.FactorDetail_ProductID == productret.Product_ID).Any() && lstHavale.Where(p => p.FactorDetail_ProductID == productret.Product_ID).First().lstSerial != null && lstHavale.Where(p => p.FactorDetail_ProductID == productret.Product_ID).First().lstSerial.Where(p => p.Serial == numerator).Any())
                {
                    // With serial entry on, refuses a serial already held by the first row with
                    // this product.
                    Design.GartevelMessageBox.csGartevelMessageBox.Show("این سریال فنی در همین حواله وجود دارد ، امکان ثبت دوباره آن نمی باشد.", "خطا",
                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }

                // When this check fails only a message is shown and nothing is added. Both
                // branches end the scan.
                if (chkActive.IsChecked == true && LoadFactorItem.isActionDuplicate_for_Serial_numerator(numerator, productret.Product_ID, ReferID))
                {
                    Design.GartevelMessageBox.csGartevelMessageBox.Show("امکان ثبت این سریال نمی باشد ، جهت اطلاعات بیشتر سابقه سریال را بررسی نمایید .", "خطا",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }
                else
                {
                    // Option 492 turns a single scan into the full package quantity. With a
                    // second-to-first ratio of 12 and a third-to-second ratio of 10, count becomes
                    // 120. A missing ratio counts as 1.
                    if (count == 1 && new ClassUserOptions().CheckOption_BooleanValue(492))
                        count = (int)(((productret.Product_RatioSecondTofirst ?? 1) * (productret.Product_RatioThirdToSecond ?? 1)));

                    //******* Check Exist In Gridrow
                    bool CheckIfExist = CheckExistProduct(productret.Product_ID, numerator, count);
                    // An existing row absorbs the count; only a product not yet in the grid goes
                    // into the placeholder.
                    if (CheckIfExist == false)
                    {
                        ProductSearch = productret;
                        // A new product is written into the last row, which must be the empty
                        // placeholder. AddNewRow then appends a fresh placeholder.
                        bool Check_datagrid =  productFillInlist(true, numerator, count);
                        // A blocked product code returns false, and no new placeholder is added.
                        if (Check_datagrid)
                        {
                            // productFillInlist has just given the row a store, so the store test
                            // in AddNewRow passes and a new placeholder is appended.
                            AddNewRow(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the lookup so a failing query gives an empty product instead of an exception.
        /// </summary>
        private csProduct GetBarcodeSearchProduct(string _BarCode)
        {
            csProduct Barcodeproduct = new csProduct();
            try
            {
                Barcodeproduct = LoadFactorItem.GetProductWithSerial(_BarCode);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
            return Barcodeproduct;
        }

        /// <summary>
        /// Adds Count to the first row holding the product and appends the serial when serial entry
        /// is on. If a negative count brings FactorDetail_Count to exactly 0, the row is removed. A
        /// count that falls below zero stays in the list.
        /// </summary>
        private bool CheckExistProduct(int _ProductID, string _numerator, int Count)
        {
            bool findIt = false;
            // The query is deferred and runs again on each First call. It still finds the same row
            // because the product id does not change.
            var selectedProduct = lstHavale.Where(w => w.FactorDetail_ProductID == _ProductID);
            if (selectedProduct.Any())
            {
                // Example: a row at 3 given a count of -1 becomes 2; a row at 1 becomes 0 and is
                // removed.
                selectedProduct.First().DisplayCount = selectedProduct.First().DisplayCount + Count;
                selectedProduct.First().FactorDetail_Count = selectedProduct.First().FactorDetail_Count + Count;

                if (chkActive.IsChecked == true)
                {
                    //****
                    if (selectedProduct.First().lstSerial == null)
                    {
                        selectedProduct.First().lstSerial = new List<csProductSerial>();
                    }

                    // The serial is appended even when Count is negative.
                    selectedProduct.First().lstSerial.Add(new csProductSerial() { Serial = _numerator, ProductID = _ProductID });

                }

                if (selectedProduct.First().FactorDetail_Count == 0)
                {
                    lstHavale.Remove(selectedProduct.First());
                }
                grdHavale.ItemsSource = null;
               grdHavale.ItemsSource = lstHavale;
                // True tells GetBarcode not to fill the placeholder.
                findIt = true;
            }
            return findIt;
        }
        #endregion

        /// <summary>
        /// In barcode mode the box takes focus as soon as it loads. Option 485 arms the one-time
        /// switch to English in txtBarcode_PreviewKeyDown.
        /// </summary>
        private void txtBarcode_Loaded(object sender, RoutedEventArgs e)
        {
            if(new ClassUserOptions().CheckOption_BooleanValue(483))
            {
                 txtBarcode.Focus();
        }
            if (new ClassUserOptions().CheckOption_BooleanValue(485))
            {
                ChangeLangaugeOption = true;
            }
        }

        private void txtBarcode_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the barcode box always switches input back to Persian, whatever was active
            // before.
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("fa"));
        }

        /// <summary>
        /// Rebuilds the label print menu each time it loads. Each item keeps the report's Tag for
        /// mi_Numerator_CLick.
        /// </summary>
        private void MenuItem_Loaded(object sender, RoutedEventArgs e)
        {
            List<Report.fld_Report.csReportFilePrint> ListPrint = new Report.fld_Report.csReportFilePrint().GetPrintFile(119, "", 0);
            miNumerator.Items.Clear();
            foreach (var item in ListPrint)
            {
                MenuItem Mitem = new MenuItem();
                Mitem.Header = item.FileTitle;
                Mitem.Tag = item.Tag;
                Mitem.Click += new RoutedEventHandler(mi_Numerator_CLick);
                miNumerator.Items.Add(Mitem);
            }
        }

        /// <summary>
        /// Generates label serials for the grid rows, prints them with the chosen report and writes
        /// them into the rows as their serials. A party must be chosen first because its name goes
        /// into each serial record.
        /// </summary>
        private void mi_Numerator_CLick(object sender, RoutedEventArgs e)
        {
            try
            {
                csCustomer customer;
                if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID != 0 && cmbCustomer.SelectedIndex == 1)
                    customer = ucCustomer.CustomerCode;
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص / شرکت را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                      MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // Generated serials replace every row's serials and are kept even if the note is
                // not saved, as the prompt warns.
                if (Design.GartevelMessageBox.csGartevelMessageBox.Show(" سریال فنی برای کالاهای فوق تولید شده و سریال فنی که شما در فاکتور فوق وارد نموده اید جایگزین میشود .\n حتی در صورت ذخیره نکردن فاکتور سریال فنی تولید شده ذخیره می گردد .  آیا ادامه میدهید ؟", "هشدار",
            System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.Yes)
                {
                    // The Tag picks the label report.
                    string Tag = (sender as MenuItem).Tag.ToString();
                    // Nothing is generated unless the first row has a product.
                    if (grdHavale.ItemsSource != null && (grdHavale.ItemsSource as List<ClassFactorDetail>).FirstOrDefault()!=null && (grdHavale.ItemsSource as List<ClassFactorDetail>).FirstOrDefault().FactorDetail_ProductID > 0)
                    {
                        List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint> lprint = new SharedDLL.fld_ControlClass.fld_Numerator.csNumerator().Generate(grdHavale.ItemsSource as List<ClassFactorDetail>);

                        //******چاپ بارکد
                        new Report.fld_Report.csPrintPrepare().PrintLabel(Tag, SharedDLL.SharedClassStatic.USID, lprint);
                        //*********

                        List<ClassFactorDetail> lst = grdHavale.ItemsSource as List<ClassFactorDetail>;
                        foreach (ClassFactorDetail item in lst)
                        {

                            item.lstSerial = new List<csProductSerial>();
                            // Each row takes at most its count of unused labels for its product
                            // code. Marking them used stops a later row with the same code from
                            // taking the same ones.
                            IEnumerable<SharedDLL.fld_ControlClass.Product.ProductLabelPrint> LabelUsed = lprint
                                .Where(p => p.CodeKala == item.FactorDetail_ProductCode && p.isChecked == false).Take((int)item.FactorDetail_Count);

                            // LabelUsed is deferred: it is enumerated here and again in the loop
                            // below, and both passes see the same labels because isChecked changes
                            // only in the loop. Example: five free labels for a code and a row
                            // count of 3 give three serials; a later row with that code and a
                            // count of 4 gets the other two.
                            List<csProductSerial> ProductSerial = LabelUsed.Select(p => new csProductSerial { CustomerName = customer.NameFamily, ProductID = item.FactorDetail_ProductID ?? 0, ProductName = item.FactorDetail_ProductName, Serial = p.SerialFani }).ToList();


                            foreach (SharedDLL.fld_ControlClass.Product.ProductLabelPrint p in LabelUsed)
                            {
                                p.isChecked = true;
                            }
                            item.lstSerial.AddRange(ProductSerial);
                        }
                        // Rebinding shows the new serials.
                        grdHavale.ItemsSource = null;
                        grdHavale.ItemsSource = lst;


                    }
                }
            
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Each time the box gains focus, input switches to English, whether or not option 485 is
        /// on.
        /// </summary>
        private void txtBarcode_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }

        #region BarCodereader
        
        /// <summary>
        /// Imports lines from winInputRawData, in manual mode only. removeUnusedRow clears empty
        /// rows from the current list, then the imported rows become lstHavale and the grid source.
        /// </summary>
        private void btnFile_Click(object sender, RoutedEventArgs e)
        {
            //*****
            if (Manual == true)
            {
                Design.DefinitionsWindows.fld_Common.winInputRawData _Factors = new Design.DefinitionsWindows.fld_Common.winInputRawData();
                _Factors.FontFamily = this.FontFamily;
                _Factors.FontSize = this.FontSize;
                _Factors.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                _Factors.ShowDialog();
                // Imported lines are bound as a new list, which lstHavale then holds.
                if (_Factors.lstProduct.Any())
                {
                    removeUnusedRow();
                    List<ClassFactorDetail> NewlstFactor = new List<ClassFactorDetail>();
                    NewlstFactor.AddRange(_Factors.Convert_Product_to_ClassFactorDetail(_Factors.lstProduct));
                    lstHavale = NewlstFactor;
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = NewlstFactor;
                    CalculateTotalCount();

                }

            }
            else
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("برای استفاده از این امکان باید حواله دستی را فعال نمایید", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Removes every row with no product, the placeholder included.
        /// </summary>
        private void removeUnusedRow()
        {
            lstHavale.RemoveAll(w => w.FactorDetail_ProductID == 0);
        }


        #endregion

        #region Menus
        private void MenuChangeStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    // storeID comes from the dialog; a value of 0 or less leaves every row
                    // unchanged.
                    Design.DefinitionsWindows.fld_Produce.fld_registernew.winShowStorage winStorage = new Design.DefinitionsWindows.fld_Produce.fld_registernew.winShowStorage();
                    winStorage.ShowDialog();
                    int storeid = winStorage.storeID;
                    if (storeid > 0)
                    {
                        // Applies the chosen store to every row, not just the selected one. A row
                        // whose store list lacks that id throws on StoreName, and rows before it
                        // are already changed.
                        for (int i = 0; i < lstHavale.Count; i++)
                        {
                            lstHavale[i].FactorDetail_StoreID = storeid;
                            lstHavale[i].SelectedStore = new ClassFactorDetail.StoreProduct();
                            lstHavale[i].SelectedStore.StoreName = lstHavale[i].StroePr.Where(w => w.StoreID == storeid).FirstOrDefault().StoreName;
                            lstHavale[i].SelectedStore.StoreID = storeid;
                        }
                        grdHavale.ItemsSource = null;
                        grdHavale.ItemsSource = lstHavale;
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Opens product monitoring for the selected row's product in a fixed-size modal window; a
        /// row with no product does nothing.
        /// </summary>
        private void MenuPayeshProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int productId = (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_ProductID ?? 0;
                if (productId != 0)
                {
                    UcMonitoringProduct ucMonitoring = new UcMonitoringProduct(productId, null);
                    System.Windows.Window winMonitoring = new System.Windows.Window();
                    winMonitoring.Content = ucMonitoring;
                    winMonitoring.FontFamily = this.FontFamily;
                    winMonitoring.FontSize = this.FontSize;
                    winMonitoring.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    winMonitoring.Height = 670;
                    winMonitoring.Width = 920;
                    winMonitoring.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion

        #region PrintFactor
        /// <summary>
        /// Shows the invoice print button when user option 24 is false. Otherwise its visibility
        /// stays as set in the markup.
        /// </summary>
        private void Can_PrintFactorInHavale()
        {
            try
            {
                if (new ClassUserOptions().UserOption_boolValue(24) == false)
                    splbtnPrintFactor.Visibility = Visibility.Visible;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        private void splbtnPrintFactor_Click(object sender, RoutedEventArgs e)
        {
            // With no report buttons loaded, the click does nothing.
            if ((splbtnPrintFactor.DropDownContent as StackPanel).Children.Count > 0)
            {
                // A click on the split button itself prints with the first report button. A click
                // on a dropdown button uses that button's Tag.
                if (sender.ToString() == "Microsoft.Windows.Controls.SplitButton")
                {
                    Button f = (splbtnPrintFactor.DropDownContent as StackPanel).Children[0] as Button;
                    SaveHavale(4, f);
                }
                else
                {
                    SaveHavale(4, sender);
                }
            }
        }

        /// <summary>
        /// Rebuilt on each Loaded from report list 1 for this ReferID. Each button is wired to
        /// splbtnPrintFactor_Click, which saves with type 4.
        /// </summary>
        private void splbtnPrintFactor_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintFactor.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> ListButtonPrint = new Report.fld_Report.csReportFilePrint().GetPrintFile(1, "", ReferID);
                foreach (Report.fld_Report.csReportFilePrint item in ListButtonPrint)
                {
                    stpPrintFactor.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintFactor.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(splbtnPrintFactor_Click);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Prints the invoice linked to the saved note, with factor type 1 for ReferID 34 and 2
        /// otherwise. The report is chosen by the clicked button's Tag.
        /// </summary>
        private void PrintFactorInHavale(int _factorId, object sender)
        {
            try
            {
                int factorType = ReferID == 34 ? 1 : 2;
                string title = ReferID == 34 ? "فاکتور خرید" : "فاکتور فروش";
                string tag = (sender as Button).Tag.ToString();
                new Report.fld_Report.csPrintPrepare().factorPrint(_factorId, factorType, tag, SharedDLL.SharedClassStatic.USID, title, 0, false, 0, false, false);
                // The log uses the FactorID field, which only the dashboard constructor sets, not
                // the _factorId that was printed.
                new ClassSettings().SaveLog(1011, FactorID, null, null, null, null);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion
    }
}
