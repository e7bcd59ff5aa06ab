/*
 * Drives a WPF form for one slip that links a delivering and a receiving customer: a header with
 * date, slip number, havale number, havale type and the two customers, above a grid of
 * csBongahDetail rows. The first constructor prepares a new slip with the next free number and one
 * empty row. The second opens an existing slip for editing or as a read-only report;
 * btnSearch_Click, txtFishID_PreviewKeyDown and the next/previous buttons each load a header
 * through FillBongahTransfer and pass it to ShowSearch. lstHavale is shared by code and grid:
 * handlers change the list and then rebind grdHavaleBongah.ItemsSource to it, so grid row i is
 * list item i. Cell edits and product picks recompute row amounts and footer totals, while
 * bongahID and bongahSecondID carry the two linked header ids into delete and print, and saving
 * goes through SaveHavale and EditHavaleTransfer.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using FarsiLibrary.Utils;
using AsanControls;
using System.Windows.Input;
using System.Data.Linq;
using DataBase.GetFromDatabase;
using AccountingDataContext;
using SharedDLL;
using Design.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.DocumentEngine.InsertOperation;
using Telerik.Windows.Controls;
using DataBase;
using System.Data.SqlClient;
using System.Management;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Interaction logic for ucTransferBongah.xaml
    /// </summary>
    public partial class ucTransferBongah : UserControl
    {
        #region class
        /// <summary>
        /// Supplies every message and header text shown here; each ChangLanguage call passes a
        /// lookup key together with a Persian default text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Tells fdClass.CalcForFactor which field of a row was just edited. Numbering starts at 1,
        /// so DisPer1 is 1, DisAmount1 is 2 and so on up to havale at 9.
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1, DisAmount1, DisPer2, DisAmount2, AvarezPer, AvarezAmount, TaxPer, TaxAmount, havale
        }
        /// <summary>
        /// Used by Product_Closing to fetch the unit table, so the unit ids of a picked product can
        /// be turned into unit titles.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Product_Bongah_Close on this object fills the selected grid row from a picked product
        /// and returns the list that replaces lstHavale.
        /// </summary>
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        /// <summary>
        /// One shared instance for the stock checks (CheckMojodi, LoadMojodiProduct) and for the
        /// duplicate havale number check in txtAccordingHavale_LostFocus.
        /// </summary>
        SharedDLL.GetFromSharedDLL.GetHavaleBongah LoadFromShareDLL = new SharedDLL.GetFromSharedDLL.GetHavaleBongah();
        #endregion
        #region LocalVariable

        /// <summary>
        /// Title of the unit chosen for the most recently picked product; set to "" when that row
        /// ends up with no selected unit.
        /// </summary>
        private string unit = "";
        /// <summary>
        /// Index of the grid row being recalculated; each handler that uses it reads
        /// grdHavaleBongah.SelectedIndex into it first, so it is only valid right after that
        /// assignment.
        /// </summary>
        int select = 0;
        /// <summary>
        /// The list the grid shows. Code edits this list and then reassigns it as ItemsSource,
        /// which keeps grid positions and list positions equal; every lstHavale[select] lookup
        /// relies on that.
        /// </summary>
        public List<csBongahDetail> lstHavale = new List<csBongahDetail>();
        /// <summary>
        /// Set by the caller; compared against ReferId values for the person-change and stock
        /// warnings, and passed on to the search window and to the ucHavaleBongah opened after a
        /// delete.
        /// </summary>
        public int ReferID = 0;
        /// <summary>
        /// Passed to GetPrintFile to list the print layouts for all three print menus, and to
        /// ucHavaleBongah after a delete.
        /// </summary>
        public int atf = 58;
        /// <summary>
        /// With bongahSecondID, holds the ids of the two linked headers. ShowSearch decides which
        /// header id goes where from the loaded header's ReferID, and DeleteHavale passes both.
        /// </summary>
        private int bongahID = 0;
        private decimal? bongahSecondID = 0;
        /// <summary>
        /// IsEdit marks a form opened on an existing slip, IsReport a read-only one, and IsPreNext
        /// that the user has browsed with the next/previous buttons; the save, edit and delete
        /// shortcuts check these flags.
        /// </summary>
        bool IsEdit = false, IsReport = false, IsPreNext = false;
        /// <summary>
        /// ReferID of the header last shown by ShowSearch, or 0 when that header had none.
        /// </summary>
        int EditRefer = 0;
        /// <summary>
        /// Set when PageUp or PageDown opened a dictionary in the description cell, so the next
        /// CellEditEnding on that column skips adding the text to the temporary dictionary and
        /// clears the flag instead.
        /// </summary>
        bool IsPageUpOrDown = false;
        decimal? payDriverAmount = 0;
        /// <summary>
        /// Deliverer customer whose rows are in the grid; 0 until the first pick.
        /// CheckIsPersonChange compares a new pick against it, and the product search is opened
        /// with it as context.
        /// </summary>
        int customerIdSelect = 0;
        /// <summary>
        /// unit_Closing copies this into the current row's Count when it is above zero; at its
        /// initial value of 1 a closing unit picker sets Count to 1.
        /// </summary>
        private decimal MegdarKala = 1;
        /// <summary>
        /// Used only as the object on which CalcForFactor is called for a grid row; its own field
        /// values are not read here.
        /// </summary>
        csBongahDetail fdClass = new csBongahDetail();

        #endregion
        #region Constructor
        /// <summary>
        /// Constructor for a new slip. InitializeComponent must come first because SetNewFishID
        /// reads the grid columns and writes txtFishID, and IsEdit is still false here, so a fresh
        /// number is always computed.
        /// </summary>
        public ucTransferBongah(int _ReferID)
        {
            InitializeComponent();

            SetNewFishID();
            ReferID = _ReferID;
            // The list is empty at this point, so AddNewRow skips its last-row check and the form
            // opens with one blank row.
            AddNewRow();
            //--------------------------------------------------------- به دلیل الودینگ متن باکس جستجوی مشتری ابتدا لیست باز و بسته می شود
            cmbDelivery.IsDropDownOpen = true;
            cmbDelivery.IsDropDownOpen = false;
            cmbReciver.IsDropDownOpen = true;
            cmbReciver.IsDropDownOpen = false;


        }
        /// <summary>
        /// Constructor for an existing slip: it switches the button bar to the
        /// search/edit/delete/print layout and hides the save buttons, whose hidden state the
        /// shortcut switch later uses to tell the two layouts apart.
        /// </summary>
        public ucTransferBongah(int _ReferID, bool _IsEdit, bool _IsReport = false, int _bongahID = 0)
        {
            InitializeComponent();

            ReferID = _ReferID;
            IsEdit = _IsEdit;
            IsReport = _IsReport;
            bongahID = _bongahID;
            IsPreNext = false;
            btnSearch.Visibility = Visibility.Visible;
            btnDelete.Visibility = Visibility.Visible;
            btnEdit.Visibility = Visibility.Visible;
            splEditbtnPrint.Visibility = Visibility.Visible;
            btnSaveClose.Visibility = Visibility.Hidden;
            btnSaveNext.Visibility = Visibility.Hidden;
            splbtnPrint.Visibility = Visibility.Hidden;
            stpChangeHavale.Visibility = Visibility.Hidden;
            splbtnPrintHavale.Visibility = Visibility.Visible;
            txtFishID.IsReadOnly = false;

            // Report mode loads the slip first, because ShowSearch re-enables and fills the
            // customer combos; only then are inputs disabled and the combos swapped for the text
            // blocks ShowSearch filled with the same names.
            if (IsReport)
            {
                LoadBongah();
                grdHavaleBongah.IsEnabled = false;
                btnSaveClose.IsEnabled = false;
                btnSaveNext.IsEnabled = false;
                splbtnPrint.IsEnabled = false;
                btnEdit.IsEnabled = false;
                btnSearch.IsEnabled = false;
                btnDelete.IsEnabled = false;
                dtpDate.IsEnabled = false;
                cmbDelivery.Visibility = Visibility.Hidden;
                cmbReciver.Visibility = Visibility.Hidden;
                txbsender.Visibility = Visibility.Visible;
                txbreciver.Visibility = Visibility.Visible;
            }
            // Only a plain new entry gets a computed number; in edit mode the slip number box
            // stays editable so a number can be typed and loaded with Enter.
            if (!IsReport && !IsEdit) SetNewFishID();
            txtFishID.IsReadOnly = false;

            cmbDelivery.IsDropDownOpen = true;
            cmbDelivery.IsDropDownOpen = false;
            cmbReciver.IsDropDownOpen = true;
            cmbReciver.IsDropDownOpen = false;
        }
        /// <summary>
        /// Loads the header whose id is bongahID and shows it. It does nothing when IsEdit is true,
        /// and it shows nothing when the lookup returns null or an id of 0 or less.
        /// </summary>
        private void LoadBongah()
        {
            try
            {
                if (!IsEdit)
                {
                    Report.SQLReport.Classess.ClassFillMyForm BongahForm = new Report.SQLReport.Classess.ClassFillMyForm();
                    var Bongah = BongahForm.FillBongahTransfer(SharedClassStatic.USID, bongahID, 0); //--ارسال آی دی به عنوان فاکتور باردهی و ارسال شماره فیش به متد بعدی
                    if (Bongah != null && Bongah.ID > 0) ShowSearch(Bongah);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion


        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The date is set to now on every load, except in report mode, where the
                // constructor has already shown the loaded slip's date.
                if (!IsReport) dtpDate.SelectedDateTime = DateTime.Now;
                // A new slip starts at the date; an edit starts at the slip number, where Enter
                // loads a slip.
                if (!IsEdit) dtpDate.Focus();
                else if (IsEdit) txtFishID.Focus();

                // Fills the shortcut labels on the buttons each time the control loads.
                shortcutKey();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #region Method

        /// <summary>
        /// Proposes the next slip number: the largest BonghahPageNum among Bongah rows with
        /// Bonghah_ReferID 39 whose recycle flag is false or null, plus one. For example, a maximum
        /// of 41 gives "42".
        /// </summary>
        private void SetNewFishID()
        {
            using (BongahDataContext _db = new BongahDataContext())
            {
                // Runs the grid column settings load under key 85, the same key
                // Expander_Collapsed_1 saves under.
                int gridwidth = new ClassSettings().LoadSettingsDataGrid(grdHavaleBongah.Columns.ToList(), 85, false);

                if (!IsEdit)
                {
                    // The count check keeps Max from running over an empty set; with no matching
                    // rows the number starts at 1.
                    var count = _db.Bongah.Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null) && w.Bonghah_ReferID == 39).Count();
                    if (count > 0)
                        txtFishID.Text = (_db.Bongah.Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null) && w.Bonghah_ReferID == 39).Max(s => s.BonghahPageNum) + 1).ToString("#.##");
                    else txtFishID.Text = "1"; //---- اگر رکوردی وجود نداشته باشد اولین فیش باردهی را یک می گذارد.
                }
            }
        }

        #region Shortcut
        /// <summary>
        /// Copies the current shortcut texts onto the button labels. The edit-print label shows the
        /// save-print shortcut because the F7 operation performs either one, depending on the mode.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
            txbCancel.Text = KeyboardShortcut.PKClose;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbSavePrint.Text = KeyboardShortcut.PKSavePrint;
            txbEditNext.Text = KeyboardShortcut.PKEditNext;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbPrint.Text = KeyboardShortcut.PKPrint;
        }

        /// <summary>
        /// Maps the key through KeyboardShortcut.getKey and switches on the resulting operation,
        /// not on the raw key. Each branch checks the mode so a shortcut only performs what the
        /// visible buttons allow.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {

                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    #region switch
                    // The F7 operation prints after editing an existing slip or after saving a new
                    // one; both are blocked once the user has browsed with next/previous.
                    case KeyOperationM.F7:
                        if (IsEdit && !IsPreNext) EditHavaleTransfer(sender, (int)EProcedure.EditPrint);
                        else if (!IsPreNext) SaveHavale(sender, (int)SaveOperation.SavePrint);
                        break;

                    // Save shortcuts need btnSaveNext to be visible, which only the new-slip
                    // constructor leaves true.
                    case KeyOperationM.F5:
                        if (btnSaveNext.Visibility == Visibility.Visible && !IsPreNext) SaveHavale(sender, (int)SaveOperation.SaveNext);
                        break;
                    case KeyOperationM.F6:
                        if (btnSaveNext.Visibility == Visibility.Visible && !IsPreNext) SaveHavale(sender, (int)SaveOperation.SaveClosed);
                        break;
                    // Asks for confirmation only when at least one row has a product (ProductID
                    // above 0); a grid holding only blank rows closes at once.
                    case KeyOperationM.F8:
                        List<csBongahDetail> lstBongahDetail = grdHavaleBongah.ItemsSource as List<csBongahDetail>;
                        if (lstBongahDetail.Any(y => y.ProductID > 0))
                        {
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                            {
                                StaticVariable.mainWindows.closeWin(this);
                            }
                        }
                        else
                        {
                            StaticVariable.mainWindows.closeWin(this);
                        }

                        break;
                    // Delete and edit shortcuts work only in the existing-slip layout (save
                    // buttons hidden), outside report mode and before any next/previous browsing.
                    case KeyOperationM.F9:
                        if (btnSaveNext.Visibility != Visibility.Visible && !IsPreNext && !IsReport)
                            DeleteHavale();
                        break;
                    case KeyOperationM.F11:
                        if (btnSaveNext.Visibility != Visibility.Visible && !IsPreNext && !IsReport) EditHavaleTransfer(sender, (int)EProcedure.SaveAndNext);
                        break;

                    // Prints with the first layout of the havale print menu;
                    // splbtnPrintHavale_Click ignores its arguments, so nulls are passed.
                    case KeyOperationM.F2:
                        if (splbtnPrintHavale.IsEnabled && splbtnPrintHavale.Visibility == Visibility.Visible) splbtnPrintHavale_Click(null, null);
                        break;

                    #endregion
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        private void txtFishID_KeyUp(object sender, KeyEventArgs e)
        {

        }
        #endregion

        #region ButtonInfo
        /// <summary>
        /// Opens the slip search modally and, if a slip was chosen, loads and shows it.
        /// idHavaleSelect above 0 means a choice was made.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<AccountingDataContext.Unit> lstResultunit = new List<AccountingDataContext.Unit>();
                AccountingDataContext.Product product = new AccountingDataContext.Product();
                lstResultunit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUnit();

                Design.DefinitionsWindows.fld_Reports.fld_Bongah.UcReportEnterExitBongah searchProduct = new Design.DefinitionsWindows.fld_Reports.fld_Bongah.UcReportEnterExitBongah(ReferID, true);
                Window win = new Window
                {
                    FontSize = StaticVariable.mainWindows.FontSize,
                    FontFamily = StaticVariable.mainWindows.FontFamily,
                    Content = searchProduct
                };
                // ShowDialog blocks until the search window closes, so the selection fields read
                // below hold the user's final choice.
                win.ShowDialog();
                if (searchProduct.idHavaleSelect > 0)
                {
                    bongahID = searchProduct.idHavaleSelect;//--آی دی هدر بارنامه ارایه دهنده
                    bongahSecondID = searchProduct.idHavaleSelectReceiver;//--آی دی هدر رسید فروش
                    // Logs with code 615 and the date still on the form, since ShowSearch replaces
                    // the date afterwards.
                    new csForSetting().SaveLog(615, bongahID, null, null, dtpDate.SelectedDateTime, null); //-----لاگ ویرایش

                    Report.SQLReport.Classess.ClassFillMyForm S = new Report.SQLReport.Classess.ClassFillMyForm();
                    var Havale = S.FillBongahTransfer(SharedClassStatic.USID, bongahID, null);
                    ShowSearch(Havale);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Copies a loaded header into every header control, the customer pickers and the grid, and
        /// locks the slip number. BonghahPageNum and HavaleNumber must have values because .Value
        /// is read from both; otherwise the exception goes to the catch and the form stays half
        /// filled.
        /// </summary>
        private void ShowSearch(SharedDLL.Model.Bongah.ReportBongah.csBongahHeader Bongah)
        {
            try
            {
                cmbDelivery.IsEnabled = true;
                cmbReciver.IsEnabled = true;

                dtpDate.SelectedDateTime = Bongah.Date;
                // The "#.##" format drops a zero fraction and rounds to two places: 42 shows as
                // "42", 12.345 as "12.35", and 0 as an empty string.
                txtFishID.Text = Bongah.BonghahPageNum.Value.ToString("#.##");
                txtFishID.IsReadOnly = true;

                txtAccordingHavale.Text = Bongah.HavaleNumber.Value.ToString("#.##");
                // Picks the havale type index from the stored description text: the first literal
                // maps to 1, the second to 2, and anything else, including null, to 3. Index 0 is
                // never set here, and cmbHavale_PreviewKeyDown treats it as no type chosen.
                cmbHavale.SelectedIndex = Bongah.HeaderDescription == "فکس" ? 1 : Bongah.HeaderDescription == "کتبی" ? 2 : 3;
                txbHavaleType.Text = Bongah.HeaderDescription;


                // Puts the id of the ReferID 38 header in bongahID whichever side was loaded. For
                // example, a header with ReferID 39, ID 120 and ReferRelocationInOut 119 gives
                // bongahSecondID 120 and bongahID 119. Any other ReferID leaves both ids
                // unchanged.
                if (Bongah.ReferID == 38)
                {
                    bongahID = Bongah.ID ?? 0;
                    bongahSecondID = Bongah.ReferRelocationInOut;
                }
                else if (Bongah.ReferID == 39)
                {
                    bongahSecondID = Bongah.ID ?? 0;
                    // Convert.ToInt32 turns a null ReferRelocationInOut into 0 and rounds a
                    // decimal value to the nearest integer.
                    bongahID = Convert.ToInt32(Bongah.ReferRelocationInOut);
                }
                EditRefer = Bongah.ReferID ?? 0;

                // A null total shows as empty text; a total of 0 also shows as empty because of
                // the "#.##" format.
                txtTotalAmountPure.Text = Bongah.TotalAmount != null ? Bongah.TotalAmount.Value.ToString("#.##") : "";
                txtTotalCount.Text = Bongah.TotalCount != null ? Bongah.TotalCount.Value.ToString("#.##") : "";

                // Re-selects the stored deliverer in its search control and sets the combo to
                // index 1, the state in which grid editing is allowed (see
                // grdHavaleBongah_BeginningEdit).
                SharedDLL.fld_ControlClass.csCustomer cu = DeliveryCustomer.TreeDevSelectCustomer(Bongah.CustomerID ?? 0);

                DeliveryCustomer.CustomerCode = cu;
                DeliveryCustomer.lblSEarchPersonDef.Text = DeliveryCustomer.CustomerCode.Name + " " + DeliveryCustomer.CustomerCode.Family + " " + DeliveryCustomer.CustomerCode.Code;
                cmbDelivery.IsDropDownOpen = true;
                cmbDelivery.SelectedIndex = 1;
                // The text blocks hold the same names for layouts in which the combos are hidden,
                // such as report and next/previous views.
                txbsender.Text = DeliveryCustomer.CustomerCode.Name + " " + DeliveryCustomer.CustomerCode.Family + " " + DeliveryCustomer.CustomerCode.Code;

                SharedDLL.fld_ControlClass.csCustomer cu1 = ReciveCustomer.TreeDevSelectCustomer(Bongah.TransferID ?? 0);
                ReciveCustomer.CustomerCode = cu1;
                ReciveCustomer.lblSEarchPersonDef.Text = ReciveCustomer.CustomerCode.Name + " " + ReciveCustomer.CustomerCode.Family + " " + ReciveCustomer.CustomerCode.Code;
                cmbReciver.IsDropDownOpen = true;
                cmbReciver.SelectedIndex = 1;
                txbreciver.Text = ReciveCustomer.CustomerCode.Name + " " + ReciveCustomer.CustomerCode.Family + " " + ReciveCustomer.CustomerCode.Code; //--برای چاپ وقتی فرم تغییر می کند



                // ItemsSource is cleared first so the grid rebuilds its rows, and lstHavale then
                // points at the same list the grid shows, so later edits to lstHavale appear in
                // the grid.
                grdHavaleBongah.ItemsSource = null;
                grdHavaleBongah.ItemsSource = Bongah.BongahDetail;
                lstHavale = (List<csBongahDetail>)grdHavaleBongah.ItemsSource;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #endregion

        #region Buttom
        /// <summary>
        /// Index 2 of the deliverer combo is the new-customer entry. After the dialog the index
        /// returns to 1, which raises this handler again with nothing to do.
        /// </summary>
        private void cmbDelivery_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbDelivery.SelectedIndex == 2)
                {
                    newCustomerAddDeliver();
                    cmbDelivery.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Opens either the fast or the full person form, depending on the user option, and if a
        /// customer was saved, selects it as the deliverer. Each form exposes the saved id under a
        /// different property name; 0 means nothing was saved.
        /// </summary>
        private void newCustomerAddDeliver()
        {
            try
            {
                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople peopel = new ucFastDefinePeople(false);
                    peopel.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window winPeopel = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = peopel
                    };
                    winPeopel.FontFamily = this.FontFamily;
                    winPeopel.FontSize = this.FontSize;
                    winPeopel.ShowDialog();
                    idSaveCustomer = peopel.idCustomerSave;
                    DeliveryCustomer.SearchCustomer();
                }
                else
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople peopel = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople();
                    peopel.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window winPeopel = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = peopel
                    };
                    winPeopel.FontFamily = this.FontFamily;
                    winPeopel.FontSize = this.FontSize;
                    winPeopel.ShowDialog();
                    idSaveCustomer = peopel.idSaveCustomer;
                    DeliveryCustomer.SearchCustomer();
                }
                if (idSaveCustomer != 0)
                {
                    DeliveryCustomer.SearchCustomer();
                    // The customer list is reloaded first so that a just-saved customer can be
                    // found in lstAllCustomer.
                    DeliveryCustomer.CustomerCode = DeliveryCustomer.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    DeliveryCustomer.lblSEarchPersonDef.Text = DeliveryCustomer.CustomerCode.Name + " " + DeliveryCustomer.CustomerCode.Family + " " + DeliveryCustomer.CustomerCode.Code;
                    cmbDelivery.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Builds a bitmap from stored picture bytes. A null Binary, or bytes that fail to decode,
        /// give back a BitmapImage with no source rather than null, so CheckIsPersonChange assigns
        /// null itself when there is no picture.
        /// </summary>
        private BitmapImage LoadImage(Binary image)
        {
            //------------------------------- لود تصویر شخص            
            System.Windows.Media.Imaging.BitmapImage img = new BitmapImage();
            try
            {
                if (image != null)
                {
                    img.BeginInit();
                    img.CreateOptions = BitmapCreateOptions.None;
                    img.CacheOption = BitmapCacheOption.Default;
                    img.StreamSource = new MemoryStream(image.ToArray());
                    img.EndInit();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return img;
        }
        /// <summary>
        /// Runs when the deliverer picker closes: it refreshes the customer picture and then guards
        /// the grid against a deliverer change. The rows depend on the deliverer, so switching to
        /// another customer on a new slip asks whether to discard all rows.
        /// </summary>
        private void CheckIsPersonChange()
        {
            try
            {
                CustomerPicture cPicture = new CustomerPicture();
                Binary pic2 = (new SharedDLL.GetFromSharedDLL.GetHavaleBongah()).GetCustomerPicture(DeliveryCustomer.CustomerCode.Customer_ID);
                if (pic2 != null)
                    imgcustomer.Source = LoadImage(pic2);
                else
                    imgcustomer.Source = null;

                // The guard applies only after a first pick, while the combo is visible, and
                // outside edit mode. Example: customerIdSelect 12 and a new pick of 15 raise the
                // question; a pick of 12 again changes nothing.
                if (customerIdSelect > 0 && cmbDelivery.Visibility == Visibility.Visible && !IsEdit)
                {
                    if (DeliveryCustomer.CustomerCode.Customer_ID > 0)
                    {
                        if (DeliveryCustomer.CustomerCode.Customer_ID != customerIdSelect)
                        {
                            MessageBoxResult message = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.", "با تغییر شخص کلیه ردیفهای این برگه پاک خواهد شد\nآیا شخص تغییر یابد ؟"), Lang.ChangLanguage("", "خطا"), MessageBoxButton.YesNo, MessageBoxImage.Question);
                            if (message == MessageBoxResult.Yes)
                            {
                                // On Yes, customerIdSelect moves to the new customer only when
                                // ReferID is ReferId.HavaleHorof; with any other ReferID it keeps
                                // the old id while the rows are still cleared.
                                if (ReferID == (int)ReferId.HavaleHorof) customerIdSelect = DeliveryCustomer.CustomerCode.Customer_ID; //-----اشخاص باربر
                                // A fresh empty list lets AddNewRow skip its last-row check, add
                                // one blank row and rebind the grid to the new list.
                                lstHavale = new List<csBongahDetail>();
                                AddNewRow(); //---ردیف خالی
                            }
                            else
                            {
                                // On No, the previous customer is selected again in the deliverer
                                // search control.
                                DeliveryCustomer.TreeDevSelectCustomer(customerIdSelect);
                            }
                        }
                    }
                }
                else customerIdSelect = DeliveryCustomer.CustomerCode.Customer_ID; //----برای اولین بار
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Reads the fast-new-customer user option; a failed read counts as false, which opens the
        /// full person form.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            try
            {
                return new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)OptionInfo.FastNewCustomer, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return false;
        }
        private void cmbDelivery_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The person-change check runs when the list closes, after the pick is final, and
                // focus then moves on to the havale type.
                CheckIsPersonChange();
                cmbHavale.Focus();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        private void cmbDelivery_DropDownOpened(object sender, EventArgs e)
        {

            // Clearing the selection while open means picking the same entry again still raises
            // SelectionChanged; while the list is open SelectedIndex is -1.
            cmbDelivery.SelectedItem = null;


        }
        /// <summary>
        /// Keyboard handling for the deliverer picker. Tab and Space open the list or go into the
        /// search box. Space and Return close the list only while the search text is empty, so a
        /// space can still be typed into a search. Return with a deliverer chosen moves on to the
        /// havale type.
        /// </summary>
        private void cmbDelivery_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                if (!cmbDelivery.IsDropDownOpen)
                    return;
                else
                {
                    DeliveryCustomer.txtSearchCuName.Focus();
                    e.Handled = true;
                }
            }
            // Tab is tested by its own if, not as part of this chain, so its branch has already
            // run and none of the branches below matches Tab.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (DeliveryCustomer.txtSearchCuName.Text == "")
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
            else if (e.Key == Key.Return)
            {


                // Index 0 is the combo's initial entry; on that entry Return opens the list and
                // puts focus in the customer search box.
                if (cmbDelivery.SelectedIndex == 0)
                {
                    if (!cmbDelivery.IsDropDownOpen)
                    {
                        cmbDelivery.IsDropDownOpen = true;
                        if (cmbDelivery.IsDropDownOpen)
                        {
                            DeliveryCustomer.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (DeliveryCustomer.txtSearchCuName.Text == "")
                        {
                            cmbDelivery.IsDropDownOpen = !cmbDelivery.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
                else if (DeliveryCustomer.CustomerCode == null || DeliveryCustomer.CustomerCode.ID <= 0)
                {
                    if (!cmbDelivery.IsDropDownOpen)
                    {
                        cmbDelivery.IsDropDownOpen = true;
                        DeliveryCustomer.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else
                {
                    cmbDelivery.SelectedIndex = 1;
                    cmbHavale.Focus();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!cmbDelivery.IsDropDownOpen)
                {
                    changeFocuse();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// برای انجام عمل تب توسط نگهداری دکمه
        /// </summary>
        private void changeFocuse()
        {
            // Moves keyboard focus to the next element in tab order, starting from whatever
            // element has focus; nothing happens when no UI element has focus.
            TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
            {
                keyboardFocus.MoveFocus(tRequest);
            }
        }

        /// <summary>
        /// No person-change check is tied to the receiver; picking another receiver leaves the grid
        /// rows as they are.
        /// </summary>
        private void cmbReciver_DropDownClosed(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Same flow as newCustomerAddDeliver, applied to ReciveCustomer and cmbReciver.
        /// </summary>
        private void newCustomerAddReceiver()
        {
            try
            {
                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople peopel = new ucFastDefinePeople(false);
                    peopel.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window winPeopel = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = peopel
                    };
                    winPeopel.FontFamily = this.FontFamily;
                    winPeopel.FontSize = this.FontSize;
                    winPeopel.ShowDialog();
                    idSaveCustomer = peopel.idCustomerSave;
                    ReciveCustomer.SearchCustomer();
                }
                else
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople peopel = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople();
                    peopel.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window winPeopel = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = peopel
                    };
                    winPeopel.FontFamily = this.FontFamily;
                    winPeopel.FontSize = this.FontSize;
                    winPeopel.ShowDialog();
                    idSaveCustomer = peopel.idSaveCustomer;
                    ReciveCustomer.SearchCustomer();
                }
                if (idSaveCustomer != 0)
                {
                    ReciveCustomer.SearchCustomer();
                    ReciveCustomer.CustomerCode = ReciveCustomer.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    ReciveCustomer.lblSEarchPersonDef.Text = ReciveCustomer.CustomerCode.Name + " " + ReciveCustomer.CustomerCode.Family + " " + ReciveCustomer.CustomerCode.Code;
                    cmbReciver.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Index 2 opens the new-receiver dialog; the index then returns to 1.
        /// </summary>
        private void cmbReciver_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbReciver.SelectedIndex == 2)
                {
                    newCustomerAddReceiver();
                    cmbReciver.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void cmbReciver_DropDownOpened(object sender, EventArgs e)
        {

            cmbReciver.SelectedItem = null;

        }
        /// <summary>
        /// Same key handling as the deliverer picker, except that Return with a receiver chosen
        /// moves into the grid: first row, the column at display index 2, in edit mode.
        /// </summary>
        private void cmbReciver_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                if (!cmbReciver.IsDropDownOpen)
                    return;
                else
                {
                    ReciveCustomer.txtSearchCuName.Focus();
                    e.Handled = true;
                }
            }
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ReciveCustomer.txtSearchCuName.Text == "")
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
            else if (e.Key == Key.Return)
            {
                if (cmbReciver.SelectedIndex == 0)
                {
                    if (!cmbReciver.IsDropDownOpen)
                    {
                        cmbReciver.IsDropDownOpen = true;
                        if (cmbReciver.IsDropDownOpen)
                        {
                            ReciveCustomer.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (ReciveCustomer.txtSearchCuName.Text == "")
                        {
                            cmbReciver.IsDropDownOpen = !cmbReciver.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
                else if (ReciveCustomer.CustomerCode == null || ReciveCustomer.CustomerCode.ID <= 0)
                {
                    if (!cmbReciver.IsDropDownOpen)
                    {
                        cmbReciver.IsDropDownOpen = true;
                        ReciveCustomer.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else
                {
                    cmbReciver.SelectedIndex = 1;
                    grdHavaleBongah.SelectedIndex = 0;
                    // The cell is only set when the grid has rows; focus and BeginEdit still run
                    // on an empty grid.
                    if (grdHavaleBongah.Items.Count > 0)
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.Items[0], grdHavaleBongah.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                    grdHavaleBongah.Focus();
                    grdHavaleBongah.BeginEdit();
                    e.Handled = true;
                }
            }

            else if (e.Key == Key.Down)
            {
                if (!cmbReciver.IsDropDownOpen)
                {
                    changeFocuse();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// تغییر کالا
        /// </summary>

        private void grdHavaleBongah_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Grid editing requires a chosen deliverer (combo index 1) because the product
                // search and stock are tied to that person. Starting an edit in the product code
                // or name column opens the product search instead of plain typing; any column
                // started without a deliverer shows the message.
                if (cmbDelivery.SelectedIndex == 1)
                {
                    if (e.Column == colPrCode || e.Column == colPrName)
                    {
                        int ContextId = 0;
                        ContextId = customerIdSelect;
                        // ContextId carries customerIdSelect, so the search runs for the deliverer
                        // whose rows are in the grid.
                        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct searchProvuce = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct(41, false, ContextId, true, true, false);
                        // The Closing handler is attached before ShowDialog, so Product_Closing
                        // fills the row while the window is closing, before ShowDialog returns.
                        searchProvuce.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                        searchProvuce.ShowDialog();
                        // After the search window closes, its final size is saved under 89.
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(searchProvuce.Width), Convert.ToInt32(searchProvuce.Height), 89);
                    }
                }
                else SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ChangesPersonWasSuccessful", "در ابتدا نام شخص را انتخاب کنید. موجودی انبار بر اساس نام شخص و کالا نمایش داده می شود"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Recomputes the edited row's amounts from its values and then the footer totals. The
        /// forward rule: gross = DisplayCount × FeeAmount, discount = gross × DiscountPercent /
        /// 100, tax and dues each = (gross − discount) × their percent / 100, total = gross −
        /// discount + tax + dues.
        /// </summary>
        private void grdHavaleBongah_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Without a selected row nothing is recalculated; only the PageUp/PageDown flag is
                // cleared.
                if (grdHavaleBongah.SelectedIndex > -1)
                {
                    select = grdHavaleBongah.SelectedIndex;

                    decimal _Calc;
                    if (e.Column == colFee)
                    {

                        #region محاسبات قیمت کالا
                        // Example: count 3, fee 1000, discount 10%, tax 9%, dues 3% give gross
                        // 3000, discount 300, tax 243, dues 81 and total 3024.
                        _Calc = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;

                        lstHavale[select].BongahDetail_DiscountAmount = ((_Calc) * Convert.ToDecimal(lstHavale[select].BongahDetail_DiscountPercent)) / 100;
                        lstHavale[select].BongahDetail_TaxAmount = (_Calc - lstHavale[select].BongahDetail_DiscountAmount) * (Convert.ToDecimal(lstHavale[select].BongahDetail_TaxPercent)) / 100;
                        lstHavale[select].BongahDetail_DuesAmount = (_Calc - lstHavale[select].BongahDetail_DiscountAmount) * (Convert.ToDecimal(lstHavale[select].BongahDetail_DuesPercent)) / 100;

                        lstHavale[select].TotalAmount = _Calc - lstHavale[select].BongahDetail_DiscountAmount + lstHavale[select].BongahDetail_TaxAmount + lstHavale[select].BongahDetail_DuesAmount;
                        lstHavale[select].GrossAmount = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;
                        #endregion
                    }
                    else if (e.Column == colTotalAmount)
                    {
                        // An edited total is worked back into a fee with the row's current
                        // discount, tax and dues amounts: (total + discount − tax − dues) / count.
                        // Example: 3024, 300, 243, 81 and count 3 give (3024 + 300 − 243 − 81) / 3
                        // = 1000.
                        if (lstHavale[select].DisplayCount != 0m)
                        {
                            lstHavale[select].FeeAmount = (lstHavale[select].TotalAmount + lstHavale[select].BongahDetail_DiscountAmount - lstHavale[select].BongahDetail_TaxAmount - lstHavale[select].BongahDetail_DuesAmount) / lstHavale[select].DisplayCount;
                        }
                        else if (lstHavale[select].FeeAmount > 0m)
                        {
                            lstHavale[select].DisplayCount = (lstHavale[select].TotalAmount + lstHavale[select].BongahDetail_DiscountAmount - lstHavale[select].BongahDetail_TaxAmount - lstHavale[select].BongahDetail_DuesAmount) / lstHavale[select].FeeAmount;
                            lstHavale[select].Count = lstHavale[select].DisplayCount;
                        }
                        else
                        {
                            lstHavale[select].DisplayCount = 1m;
                            lstHavale[select].Count = lstHavale[select].DisplayCount;
                            lstHavale[select].FeeAmount = (lstHavale[select].TotalAmount + lstHavale[select].BongahDetail_DiscountAmount - lstHavale[select].BongahDetail_TaxAmount - lstHavale[select].BongahDetail_DuesAmount) / lstHavale[select].DisplayCount;
                        }


                        #region محاسبات قیمت کالا
                        // The forward pass runs again after the back-calculation, so discount, tax
                        // and dues are refreshed from their percentages on the new gross.
                        _Calc = lstHavale[select].FeeAmount * lstHavale[select].DisplayCount;
                        lstHavale[select].BongahDetail_DiscountAmount = ((_Calc) * Convert.ToDecimal(lstHavale[select].BongahDetail_DiscountPercent)) / 100;
                        lstHavale[select].BongahDetail_TaxAmount = (_Calc - lstHavale[select].BongahDetail_DiscountAmount) * (Convert.ToDecimal(lstHavale[select].BongahDetail_TaxPercent)) / 100;
                        lstHavale[select].BongahDetail_DuesAmount = (_Calc - lstHavale[select].BongahDetail_DiscountAmount) * (Convert.ToDecimal(lstHavale[select].BongahDetail_DuesPercent)) / 100;
                        lstHavale[select].TotalAmount = _Calc - lstHavale[select].BongahDetail_DiscountAmount + lstHavale[select].BongahDetail_TaxAmount + lstHavale[select].BongahDetail_DuesAmount;
                        lstHavale[select].GrossAmount = lstHavale[select].FeeAmount * lstHavale[select].DisplayCount;

                        #endregion
                    }
                    else if (e.Column == colPrCount)
                    {
                        #region محاسبات قیمت کالا
                        _Calc = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;

                        lstHavale[select].BongahDetail_DiscountAmount = ((_Calc) * Convert.ToDecimal(lstHavale[select].BongahDetail_DiscountPercent)) / 100;
                        lstHavale[select].BongahDetail_TaxAmount = (_Calc - lstHavale[select].BongahDetail_DiscountAmount) * (Convert.ToDecimal(lstHavale[select].BongahDetail_TaxPercent)) / 100;
                        lstHavale[select].BongahDetail_DuesAmount = (_Calc - lstHavale[select].BongahDetail_DiscountAmount) * (Convert.ToDecimal(lstHavale[select].BongahDetail_DuesPercent)) / 100;
                        lstHavale[select].TotalAmount = _Calc - lstHavale[select].BongahDetail_DiscountAmount + lstHavale[select].BongahDetail_TaxAmount + lstHavale[select].BongahDetail_DuesAmount;
                        lstHavale[select].GrossAmount = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;
                        #endregion
                    }
                    else if (e.Column == colDesc && lstHavale[select].DetailDescription != "")
                    {
                        if (!IsPageUpOrDown) new csTempDictionary().InsertTempDictionary(lstHavale[select].DetailDescription);
                        else IsPageUpOrDown = false;
                    }
                    else if (e.Column == colDisPer1)
                    { fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.DisPer1, false); }
                    else if (e.Column == colDisAmount1)
                    { fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.DisAmount1, false); }
                    else if ((e.Column == colTaxPer))
                    { fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.TaxPer, false); }
                    else if ((e.Column == colTaxAmount))
                    { fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.TaxAmount, false); }
                    else if ((e.Column == colDuesPer))
                    { fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.AvarezPer, false); }
                    else if ((e.Column == colDuesAmount))
                    { fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.AvarezAmount, false); }

                    // The footer shows the gross sum of FeeAmount × DisplayCount over all rows,
                    // before discount, tax and dues, plus the sum of Count. Example: rows 3 × 1000
                    // and 2 × 500 show "4000" and "5"; zero sums show as empty.
                    var Percent = ((grdHavaleBongah.ItemsSource as List<csBongahDetail>).Sum(s => (decimal?)(s.FeeAmount * s.DisplayCount) ?? 0));
                    var quantity = ((grdHavaleBongah.ItemsSource as List<csBongahDetail>).Sum(s => (decimal?)(s.Count) ?? 0));
                    txtTotalAmountPure.Text = Percent.ToString("#.##");
                    txtTotalCount.Text = quantity.ToString("#.##");
                    grdHavaleBongah.UpdateLayout();



                }
                else IsPageUpOrDown = false;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// In the fee and total cells, typed text that does not parse as a decimal is blocked,
        /// except "/" and "."; digits pass and letters are rejected.
        /// </summary>
        private void grdHavaleBongah_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                if (grdHavaleBongah.SelectedItem != null && grdHavaleBongah.CurrentCell != null)
                {
                    if (grdHavaleBongah.CurrentCell.Column == colFee || grdHavaleBongah.CurrentCell.Column == colTotalAmount)
                    {
                        decimal n;
                        if (!decimal.TryParse(e.Text, out n))
                        {
                            if (e.Text != "/" && e.Text != ".")
                                e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Enter navigation inside the grid. On the add column it tries to add a row; otherwise it
        /// moves to the next display index and skips collapsed or read-only columns by recursing.
        /// Past the last column it wraps to the next row at display index 2, or, on the last row,
        /// stops on the first column without editing.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdHavaleBongah.SelectedItem != null && grdHavaleBongah.CurrentCell != null)
                {
                    int DiscAmountIndex = colTotalAmount.DisplayIndex;
                    int count = grdHavaleBongah.Columns.Count;
                    if (grdHavaleBongah.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdHavaleBongah.CurrentCell.Column.DisplayIndex < (count - 1))
                    {
                        int Nextindex = grdHavaleBongah.CurrentCell.Column.DisplayIndex + 1;
                        var cell = grdHavaleBongah.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // Example: from display index 2, with column 3 collapsed, the cell moves
                        // to 3 and the recursive call moves on to 4 and starts editing there. The
                        // recursion ends at the last display column.
                        if (cell.Visibility == Visibility.Collapsed || cell.IsReadOnly)
                        { grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, cell); GoToNextCell(); }
                        else
                        {
                            grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, cell);
                            grdHavaleBongah.Focus();
                            grdHavaleBongah.BeginEdit();
                        }
                    }
                    else if (grdHavaleBongah.SelectedIndex == grdHavaleBongah.Items.Count - 1)
                    {
                        // Columns[0] is the first column in collection order, which may differ
                        // from display index 0 if columns were reordered.
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns[0]);
                        grdHavaleBongah.Focus(); //------------برای سلکت شدن ردیف
                    }
                    else
                    {
                        grdHavaleBongah.SelectedIndex++;
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdHavaleBongah.Focus();
                        grdHavaleBongah.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Key handling inside the grid. Enter runs GoToNextCell. Right moves to the lower display
        /// index and Left to the higher one, up to index 9. Both moves are queued on the dispatcher
        /// so they run after the grid's own handling of the key, which is not marked handled.
        /// </summary>
        private void grdHavaleBongah_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right && grdHavaleBongah.CurrentCell.Column.DisplayIndex > 0)
                {
                    int index = grdHavaleBongah.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    { grdHavaleBongah.Focus(); grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.CurrentItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault()); grdHavaleBongah.BeginEdit(); }));
                }
                else if (e.Key == Key.Left && grdHavaleBongah.CurrentCell.Column.DisplayIndex < 9)
                {
                    int index = grdHavaleBongah.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    { grdHavaleBongah.Focus(); grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.CurrentItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault()); grdHavaleBongah.BeginEdit(); }));
                }
                else if (e.Key == Key.Add)
                {
                    if (grdHavaleBongah.CurrentCell.Column == colFee)
                    {
                        (grdHavaleBongah.CurrentCell.Item as csBongahDetail).FeeAmount = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).FeeAmount * 1000;
                        (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).Text = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).FeeAmount.ToString();
                        e.Handled = true;
                    }
                    else if (grdHavaleBongah.CurrentCell.Column == colTotalAmount)
                    {
                        (grdHavaleBongah.CurrentCell.Item as csBongahDetail).TotalAmount = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).TotalAmount * 1000;
                        (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).Text = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).TotalAmount.ToString();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Prior && grdHavaleBongah.CurrentCell.Column == colDesc)
                {
                    IsPageUpOrDown = true;
                    new csShowDictionary().dictionarystatic(8, (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox));
                    e.Handled = true;
                }
                else if (e.Key == Key.Next && grdHavaleBongah.CurrentCell.Column == colDesc)
                {
                    if ((grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).Text == "")
                        IsPageUpOrDown = true;
                    new csShowDictionary().dictionary((grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


        }


        /// <summary>
        /// Moves the grid on after a window closes. At display index 8 it goes back to the first
        /// column. Otherwise it steps forward over collapsed columns and starts editing the one it
        /// lands on. Every move is queued on the dispatcher and runs after this Closing handler
        /// returns.
        /// </summary>
        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (grdHavaleBongah.CurrentCell.Column.DisplayIndex == 8)
                {
                    this.Dispatcher.BeginInvoke
                        (new Action(() => { grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns[0]); grdHavaleBongah.Focus(); }));

                    return;
                }

                int index = grdHavaleBongah.CurrentCell.Column.DisplayIndex + 1;
                // The scan stops one short of the last column. Example: current index 5 with
                // columns 6 and 7 collapsed lands on 8, which then opens for editing.
                while (index < grdHavaleBongah.Columns.Count - 1 && grdHavaleBongah.Columns[index].Visibility == Visibility.Collapsed)
                {
                    index++;
                }
                if (index == 10 && grdHavaleBongah.Columns[index].Visibility == Visibility.Collapsed)
                {
                    this.Dispatcher.BeginInvoke
                        (new Action(() => { grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns[0]); grdHavaleBongah.Focus(); }));

                    return;
                }

                this.Dispatcher.BeginInvoke
                    (new Action(() => { grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault()); grdHavaleBongah.Focus(); grdHavaleBongah.BeginEdit(); }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// After the unit picker closes, the selected row takes MegdarKala as its count when that
        /// is positive and records the chosen unit title as its default; with no selected row
        /// nothing changes, and selectUnitBongah must be set for the title copy to work.
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        { select = grdHavaleBongah.SelectedIndex; if (select < 0) { return; } lstHavale[select].Count = MegdarKala > 0 ? MegdarKala : lstHavale[select].Count; lstHavale[select].Count = lstHavale[select].Count; lstHavale[select].selectUnitDefault = lstHavale[select].selectUnitBongah.unitTitle; }
        /// <summary>
        /// Fills the grid row that opened the product search with the chosen product: stock per
        /// store for the deliverer, the date list, up to three units and a default unit. Closing
        /// the search without a choice leaves the row unchanged.
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct winProduct = sender as Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct;
                csProduct ProductCode = winProduct.SearchProduct.SelectedProduct;
                List<AccountingDataContext.Unit> lstResultunit = new List<AccountingDataContext.Unit>();
                lstResultunit = reposit.GetUnit();

                if (ProductCode != null)
                {
                    // Products with these three codes are refused with a warning, and the row
                    // keeps its previous content.
                    if (ProductCode.Product_Code == 999123 || ProductCode.Product_Code == 999140 || ProductCode.Product_Code == 999141)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابجایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    else
                    {
                        // The row index is captured before the grid is rebound, because resetting
                        // ItemsSource clears the selection; it is restored further down.
                        int grdHavale_Index = grdHavaleBongah.SelectedIndex;
                        //مانده کالا در انبار
                        List<csBongahDetail.StoreProduct> LstStore;
                        // Stock lookup for the deliverer's CustomerCode.ID and this product.
                        LstStore = new SharedDLL.GetFromSharedDLL.GetHavaleBongah().LoadStoreCount(DeliveryCustomer.CustomerCode.ID, ProductCode.Product_ID);

                        List<csBongahDetail.csSelectDate> lstLoadGregorianDate;
                        lstLoadGregorianDate = new SharedDLL.GetFromSharedDLL.GetHavaleBongah().LoadGregorianDate();

                        // The returned list replaces lstHavale, and all later writes go into it by
                        // the captured index.
                        lstHavale = LoadOperation.Product_Bongah_Close(lstHavale, grdHavale_Index, ProductCode, LstStore, lstLoadGregorianDate);

                        lstHavale[grdHavale_Index].Status = "1";
                        lstHavale[grdHavale_Index].unit1 = ProductCode.Product_UnitFirst_ID ?? 0;
                        lstHavale[grdHavale_Index].unit2 = ProductCode.Product_UnitSecond ?? 0;
                        lstHavale[grdHavale_Index].unit3 = ProductCode.Product_UnitThird ?? 0;
                        lstHavale[grdHavale_Index].ProductID = ProductCode.Product_ID;

                        // The unit list skips zero ids, so a position in it is not the unit's
                        // slot. Example: unit1 4, unit2 0, unit3 7 give the list [4, 7], and a
                        // title is null when its id is missing from the unit table.
                        lstHavale[grdHavale_Index].lstUnitBongah = new List<csBongahDetail.csSelectUnit>();
                        if (lstHavale[grdHavale_Index].unit1 != 0)
                        {
                            lstHavale[grdHavale_Index].lstUnitBongah.Add(new csBongahDetail.csSelectUnit()
                            {
                                idUnit = lstHavale[grdHavale_Index].unit1,
                                unitTitle = lstResultunit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                            });
                        }
                        if (lstHavale[grdHavale_Index].unit2 != 0)
                        {
                            lstHavale[grdHavale_Index].lstUnitBongah.Add(new csBongahDetail.csSelectUnit()
                            {
                                idUnit = lstHavale[grdHavale_Index].unit2,
                                unitTitle = lstResultunit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                            });
                        }
                        if (lstHavale[grdHavale_Index].unit3 != 0)
                        {
                            lstHavale[grdHavale_Index].lstUnitBongah.Add(new csBongahDetail.csSelectUnit()
                            {
                                idUnit = lstHavale[grdHavale_Index].unit3,
                                unitTitle = lstResultunit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                            });
                        }
                        // Product_DefaultUnitShow is read as a zero-based position in this list;
                        // it must be neither null nor -1 and must be below the list count. In the
                        // example above, 1 selects unit 7.
                        if (ProductCode.Product_DefaultUnitShow != null && ProductCode.Product_DefaultUnitShow != -1 && lstHavale[grdHavale_Index].lstUnitBongah.Count > ProductCode.Product_DefaultUnitShow)
                        {
                            lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah[(int)ProductCode.Product_DefaultUnitShow];
                        }
                        else
                        {
                            // Without a usable default, the highest defined unit is selected, which
                            // is the last one in the list.
                            if (lstHavale[grdHavale_Index].unit3 != 0)
                                lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah.Last();
                            else if (lstHavale[grdHavale_Index].unit2 != 0)
                                lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah.Last();
                            else if (lstHavale[grdHavale_Index].unit1 != 0)
                                lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah[0];
                        }
                        // The title is kept in the unit field; with no units defined, no unit is
                        // selected and the title is empty.
                        unit = lstHavale[grdHavale_Index].selectUnitBongah != null ? lstHavale[grdHavale_Index].selectUnitBongah.unitTitle : "";
                        if (lstHavale[grdHavale_Index].DetailReferID == (int)ReferId.BarhayeVorodi || lstHavale[grdHavale_Index].DetailReferID == (int)ReferId.BarhayeSadereBedoneAsnad)
                        {
                            lstHavale[grdHavale_Index].Status = "-1";//-------برای وقتی که از تبدیل انبار و خروج انبار فراخوانی می شود موجودی را نداشته باشد
                        }
                        // The grid is rebound to show the replaced list, and the row captured
                        // earlier is selected again.
                        grdHavaleBongah.ItemsSource = null;
                        grdHavaleBongah.ItemsSource = lstHavale;
                        grdHavaleBongah.SelectedIndex = grdHavale_Index;

                        // Queued so that it runs after the rebinding has been processed; editing
                        // resumes at the column with display index 4.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                            grdHavaleBongah.Focus();
                            grdHavaleBongah.BeginEdit();
                        }));
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region Button

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Adds a row only when the last row has a count above zero (see AddNewRow).
            AddNewRow();
        }
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            DeleteRow();

        }
        /// <summary>
        /// Removes the selected row, but only while the grid has more than one, so one row always
        /// remains. Edits are cancelled before the list changes and the grid is then rebound.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdHavaleBongah.SelectedIndex > -1 && grdHavaleBongah.Items.Count > 1)
                {
                    grdHavaleBongah.CancelEdit();
                    lstHavale.Remove(lstHavale[grdHavaleBongah.SelectedIndex]);
                    grdHavaleBongah.CancelEdit();
                    grdHavaleBongah.ItemsSource = null;
                    grdHavaleBongah.ItemsSource = lstHavale;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion
        #region ComboForDate
        #region dtpExpire
        /// <summary>
        /// Gives the expiry date picker keyboard focus as soon as it appears in an editing cell.
        /// </summary>
        private void dtpExpire_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
                (sender as AsanDatePicker).Focus();
        }
        #endregion
        /// <summary>
        /// Appends a blank row and starts editing it at display index 2. Nothing happens while the
        /// last row has a count of 0 or less, so there is at most one unfinished row at the end of
        /// the grid.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                if (lstHavale != null && lstHavale.Count > 0)
                {
                    if (lstHavale[lstHavale.Count - 1].DisplayCount <= 0)
                    {
                        return;
                    }
                }

                csBongahDetail tempHavale = new csBongahDetail();


                lstHavale.Add(tempHavale);

                grdHavaleBongah.ItemsSource = null;
                grdHavaleBongah.ItemsSource = lstHavale;
                // This resets the static MegdarKala on Factor, not this control's own MegdarKala
                // field.
                Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala = 1;
                grdHavaleBongah.Focus();
                grdHavaleBongah.SelectedIndex = grdHavaleBongah.Items.Count - 1;
                // Queued because the rebound grid creates its rows later; setting the cell right
                // away could refer to a row that does not exist yet.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                    grdHavaleBongah.Focus();
                    grdHavaleBongah.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #region cmbUnitProduct
        /// <summary>
        /// The unit list opens as soon as its cell editor loads, so entering the unit cell shows
        /// the choices at once.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            { (sender as ComboBox).IsDropDownOpen = true; }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            // When the unit list closes, the selected row is recalculated through CalcForFactor
            // with AvarezPer; without a selected row nothing happens.
            if (grdHavaleBongah.SelectedIndex > -1)
            {
                select = grdHavaleBongah.SelectedIndex;
                fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.AvarezPer, false);
            }
        }
        /// <summary>
        /// On key release, Up and Down step the selection one place, staying within the first and
        /// last item.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                { (sender as ComboBox).SelectedIndex--; }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                { (sender as ComboBox).SelectedIndex++; }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region cmbStorage

        /// <summary>
        /// Focuses the store list when it loads and preselects the row's saved store, or the first
        /// store when the row has none or no row is selected.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    if (grdHavaleBongah.SelectedIndex > -1 && (grdHavaleBongah.SelectedItem as csBongahDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdHavaleBongah.SelectedItem as csBongahDetail).SelectedStore;
                    }
                    else (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Writes the chosen store into the selected grid row and then checks stock for the
        /// deliverer. A warning appears only when CheckMojodi returns false, LoadMojodiProduct
        /// reports failure for the whole list, and ReferID is HavaleVarede or HavaleHorof; the
        /// store choice is kept either way.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstHavale.Count; i++)
                    {
                        if (grdHavaleBongah.SelectedIndex == i)
                        {
                            lstHavale[i].StoreID = ((sender as ListView).SelectedItem as csBongahDetail.StoreProduct).StoreID;
                            lstHavale[i].StoreName = ((sender as ListView).SelectedItem as csBongahDetail.StoreProduct).StoreName;
                            var KAladachte = LoadFromShareDLL.CheckMojodi(DeliveryCustomer.CustomerCode.Customer_ID);
                            if (KAladachte == false)
                                if (!LoadFromShareDLL.LoadMojodiProduct(lstHavale, DeliveryCustomer.CustomerCode.Customer_ID) && (ReferID == (int)ReferId.HavaleVarede || ReferID == (int)ReferId.HavaleHorof))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Please Choose The First Date", "موجودی انبار کمتر از تعداد بار ترخیص شده است"), Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region cmbGregorianDate
        /// <summary>
        /// Opens the date list as soon as it loads in the cell.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion


        #endregion
        #region Save and Edit and Delet and Print
        /// <summary>
        /// Both save buttons pass a null sender; only the print menu passes the clicked layout
        /// button.
        /// </summary>
        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        { SaveHavale(null, (int)SaveOperation.SaveNext); }
        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        { SaveHavale(null, (int)SaveOperation.SaveClosed); }
        private void btnSavePrint_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Asks before closing whenever the grid is bound to a row list, even if it holds only a
        /// blank row; the F8 shortcut asks only when a row has a product.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csBongahDetail> lstBongahDetail = grdHavaleBongah.ItemsSource as List<csBongahDetail>;
                if (lstBongahDetail != null)
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                    {
                        StaticVariable.mainWindows.closeWin(this);
                    }
                }
                else
                {
                    StaticVariable.mainWindows.closeWin(this);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Runs the edit through EditHavaleTransfer with the SaveAndNext procedure.
            EditHavaleTransfer(null, (int)EProcedure.SaveAndNext);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteHavale();
        }
        /// <summary>
        /// After confirmation, deletes both linked headers in one call. On success it logs with
        /// code 636, reports, closes this form and opens ucHavaleBongah for the same ReferID and
        /// atf. If the delete returns false, nothing else happens and the form stays open.
        /// </summary>
        private void DeleteHavale()
        {
            try
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید فاکتور حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    bool CheckDelete = new SharedDLL.Model.Bongah.InsertEditBongah().DeleteBongahTransferBase(bongahID, bongahSecondID);
                    if (CheckDelete)
                    {
                        new csForSetting().SaveLog(636, bongahID, null, null, dtpDate.SelectedDateTime, null); //-----لاگ حذف

                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ChangesPersonWasSuccessful", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        //--نمایش صفحه جدید
                        ucHavaleBongah search = new ucHavaleBongah(ReferID, true, atf);
                        StaticVariable.mainWindows.closeWin(this);
                        StaticVariable.mainWindows.openWindowModel(search);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnEditPrint_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Saves the grid column settings under 85, the key SetNewFishID loads with.
            new ClassSettings().SaveSettingsDataGrid(grdHavaleBongah.Columns.ToList(), 85);
        }

        /// <summary>
        /// Rebuilds the save-print menu from the layouts for atf. The panel is cleared first, so a
        /// repeated Loaded event does not duplicate the buttons; each button saves with SavePrint
        /// and passes itself as sender.
        /// </summary>
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var files = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "");
                foreach (var item in files)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button button in stpPrint.Children)
                {
                    button.Click += btnSavePrint;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same as the save-print menu, but each layout button runs an edit with EditPrint.
        /// </summary>
        private void SplbtnPrintEdit_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpEditPrint.Children.Clear();
                var files = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "");
                foreach (var item in files)
                {
                    stpEditPrint.Children.Add(item.pButton);
                }
                foreach (Button button in stpEditPrint.Children)
                {
                    button.Click += btnEditPrint;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnSavePrint(object sender, RoutedEventArgs e)
        {
            SaveHavale(sender, (int)SaveOperation.SavePrint);
        }

        private void btnEditPrint(object sender, RoutedEventArgs e)
        {
            EditHavaleTransfer(sender, (int)EProcedure.EditPrint);
        }

        /// <summary>
        /// In edit mode, Enter loads the slip whose number was typed, searching by number with an
        /// id of 0; text that does not parse as a decimal is ignored. In other modes Enter and Down
        /// move focus on and Up moves it back; Up and Down work this way in edit mode too.
        /// </summary>
        private void txtFishID_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (IsEdit && e.Key == Key.Return) //----------مواردی که در حالت ادیت کاری با فیش نکنند
            {
                decimal fishID;
                if (decimal.TryParse(txtFishID.Text, out fishID))
                {
                    Report.SQLReport.Classess.ClassFillMyForm Bongah = new Report.SQLReport.Classess.ClassFillMyForm();
                    var data = Bongah.FillBongahTransfer(SharedClassStatic.USID, 0, fishID); //--ارسال شماره فیش به عنوان فیش باردهی و نه آی دی و ارسال صفر به عنوان آی دی 
                    if (data != null && data.ID > 0) ShowSearch(data);
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order from the element that currently
        /// has focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Moves keyboard focus to the previous element in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Up leaves the date for the slip number only while the number is editable; the key is
            // not marked handled.
            if (e.Key == Key.Up && !txtFishID.IsReadOnly)
            {
                txtFishID.Focus();
            }
        }

        /// <summary>
        /// Enter and Down move to the next field, Up to the previous one, so the header can be
        /// filled in without Tab.
        /// </summary>
        private void txtAccordingHavale_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Space opens the closed type list. Return moves on only when a type above index 0 is
        /// chosen; otherwise it opens the list.
        /// </summary>
        private void cmbHavale_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if (!(sender as ComboBox).IsDropDownOpen)
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    if (cmbHavale.SelectedIndex > 0)
                        GoToNextTab();
                    else
                    {
                        if (!(sender as ComboBox).IsDropDownOpen)
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #region next and pre

        /// <summary>
        /// Shows a slip with a higher number in read-only form. Example: slip 40 loads slip 42. The
        /// browse flags are set before the lookup, so they stay set even when no slip is found, and
        /// text that does not parse makes decimal.Parse throw into the catch.
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal _search = decimal.Parse(txtFishID.Text) + 2; //-----2تا جلو و عقب 
                IsPreNext = true;
                IsReport = true;

                Report.SQLReport.Classess.ClassFillMyForm Bongah = new Report.SQLReport.Classess.ClassFillMyForm();
                var data = Bongah.FillBongahTransfer(SharedClassStatic.USID, 0, _search); //--ارسال شماره فیش جدیدجستجو به عنوان فیش باردهی و نه آی دی و ارسال صفر به عنوان آی دی 
                if (data != null && data.ID > 0)
                {
                    // ShowSearch may reassign bongahID again from the header's ReferID.
                    bongahID = data.ID ?? 0;
                    ShowSearch(data);

                    grdHavaleBongah.IsEnabled = false;
                    btnSaveClose.IsEnabled = false;
                    btnSaveNext.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    btnEdit.IsEnabled = false;
                    btnSearch.IsEnabled = false;
                    btnDelete.IsEnabled = false;
                    dtpDate.IsEnabled = false;

                    // The browsing view swaps the type combo and the customer pickers for their
                    // text blocks, as report mode does for the pickers.
                    cmbHavale.Visibility = Visibility.Hidden;
                    txbHavaleType.Visibility = Visibility.Visible;

                    cmbDelivery.Visibility = Visibility.Hidden;
                    cmbReciver.Visibility = Visibility.Hidden;
                    txbsender.Visibility = Visibility.Visible;
                    txbreciver.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Mirror of btnNext_Click going down by the same step, e.g. slip 40 loads slip 38; this
        /// direction also makes the havale number read-only.
        /// </summary>
        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal _search = decimal.Parse(txtFishID.Text) - 2;//-----2تا جلو و عقب 
                IsPreNext = true;
                IsReport = true;
                Report.SQLReport.Classess.ClassFillMyForm Bongah = new Report.SQLReport.Classess.ClassFillMyForm();
                var data = Bongah.FillBongahTransfer(SharedClassStatic.USID, 0, _search); //--ارسال شماره فیش جدیدجستجو به عنوان فیش باردهی و نه آی دی و ارسال صفر به عنوان آی دی 
                if (data != null && data.ID > 0)
                {
                    bongahID = data.ID ?? 0;
                    ShowSearch(data);

                    grdHavaleBongah.IsEnabled = false;
                    btnSaveClose.IsEnabled = false;
                    btnSaveNext.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    btnEdit.IsEnabled = false;
                    btnSearch.IsEnabled = false;
                    btnDelete.IsEnabled = false;
                    dtpDate.IsEnabled = false;
                    txtAccordingHavale.IsReadOnly = true;

                    cmbHavale.Visibility = Visibility.Hidden;
                    txbHavaleType.Visibility = Visibility.Visible;

                    cmbDelivery.Visibility = Visibility.Hidden;
                    cmbReciver.Visibility = Visibility.Hidden;
                    txbsender.Visibility = Visibility.Visible;
                    txbreciver.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// فراخوانی دوباره صحفه جدید و حذف صفحه جاری - تغییر بین دو بار دهی
        /// ReferId = 38 بارهای خروجی
        /// ATF = 58 بنگاه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewHavale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes this form and opens a fresh new-slip form for ReferId.HavaleHorof through
                // the first constructor.
                StaticVariable.mainWindows.closeWin(this);
                ucTransferBongah uc = new ucTransferBongah((int)ReferId.HavaleHorof);
                StaticVariable.mainWindows.openWindowModel(uc);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        #endregion
        /// <summary>
        /// Opens the date list as soon as it loads in the cell.
        /// </summary>
        private void cmbGregorianDates_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void cmbGregorianDates_DropDownClosed_1(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// On key release, Up and Down step the date selection one place within the list bounds.
        /// </summary>
        private void cmbGregorianDates_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                { (sender as ComboBox).SelectedIndex--; }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                { (sender as ComboBox).SelectedIndex++; }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void cmbGregorianDates_DropDownOpened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks the havale number against the deliverer's CustomerCode.ID when the field loses
        /// focus and clears it when RepeatHavaleNum returns true. An empty field is checked as 0;
        /// text that does not parse throws into the catch and stays in place.
        /// </summary>
        private void txtAccordingHavale_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal havaleNum = txtAccordingHavale.Text != "" ? decimal.Parse(txtAccordingHavale.Text) : 0;
                bool check = LoadFromShareDLL.RepeatHavaleNum(havaleNum, DeliveryCustomer.CustomerCode.ID);
                if (check) txtAccordingHavale.Text = "";

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Builds the havale print menu from the layouts for atf; each button prints the slip
        /// identified by bongahID.
        /// </summary>
        private void splbtnPrint_Loaded_2(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintHavale.Children.Clear();
                var files = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "");
                foreach (var item in files)
                {
                    stpPrintHavale.Children.Add(item.pButton);
                }
                foreach (Button button in stpPrintHavale.Children)
                {
                    button.Click += btnPrintReport;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnPrintReport(object sender, RoutedEventArgs e)
        {
            // bongahID is the id that ShowSearch places from the ReferID 38 side, so printing uses
            // that header.
            PrintHavaleBongah(sender, bongahID);
        }



        /// <summary>
        /// Prints with the first layout in the havale print menu; with an empty menu nothing
        /// happens. The menu content must be a ScrollViewer holding a StackPanel of buttons.
        /// </summary>
        private void splbtnPrintHavale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((((splbtnPrintHavale).DropDownContent as ScrollViewer).Content as StackPanel).Children.Count > 0)
                {
                    Button btn = (((splbtnPrintHavale).DropDownContent as ScrollViewer).Content as StackPanel).Children[0] as Button;
                    this.btnPrintReport(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// PageDown opens the general dictionary for the description box and PageUp opens
        /// dictionary 9; both keys are marked handled.
        /// </summary>
        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Next)
                {
                    new Design.Classes.csShowDictionary().dictionary((sender as TextBox));
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new Design.Classes.csShowDictionary().dictionarystatic(9, (sender as TextBox));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
