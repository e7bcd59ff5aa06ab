/*
 * Drives a WPF screen for product slips tied to an owner, stores and a driver: a header of people,
 * dates, page and slip numbers, and a grid of product rows kept in lstHavale. The two constructors
 * choose between a new empty slip and browse mode, and in browse mode ControlToolbox, LoadBongah
 * and ShowSearch load an existing slip by id or page number and lock the form. Row editing runs
 * through grid events: BeginningEdit opens product, unit or price dialogs, their closing handlers
 * fill the selected row, and CellEditEnding recomputes discount, tax, dues and totals. Every
 * handler shares lstHavale and rebinds it to the grid after changing it, and an owner must be
 * picked before any row can be edited. Save and edit buttons call SaveHavale and EditHavale with a
 * mode number, and print buttons are built from the report files chosen by atf.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_Reports.fld_Bongah;
using DevExpress.Xpf.LayoutControl;
using Microsoft.Win32;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase.GetFromDatabase;
using SharedDLL.DocumentEngine;
using Design.Classes;
using FarsiLibrary.Utils;
using SharedDLL.DatabaseContext;
using DataBase;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.GetFromSharedDLL;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.onDemandClass;
using DevExpress.Xpf.Grid;
using System.Transactions;
using DevExpress.Xpf.Charts;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Interaction logic for ucHavaleBongah.xaml
    /// </summary>
    public partial class ucHavaleBongah : UserControl
    {
        /// <summary>
        /// Kind of slip this screen handles. The code tests for 34 and 35: 35 shows the clearance
        /// panel and the receiver picker, and each value picks its own log codes, lock rules and
        /// product search filter.
        /// </summary>
        int ReferId;
        /// <summary>
        /// Quantity handed from the unit dialog to unit_Closing. AddNewRow sets it to 1, and
        /// unit_Closing sets it to 0 after using it, so a value left at 0 keeps a row's existing
        /// count.
        /// </summary>
        public static decimal MegdarKalaBongah = 1;
        /// <summary>
        /// Rows of the slip being entered or shown, in grid order. It is the grid's ItemsSource
        /// after every rebind, and ShowSearch replaces it with the loaded slip's detail list. Code
        /// that indexes it by grdHavaleBongah.SelectedIndex relies on the grid and this list
        /// holding the same rows in the same order.
        /// </summary>
        public List<csBongahDetail> lstHavale = new List<csBongahDetail>();
        /// <summary>
        /// Supplies the text of every message box on this screen. Each call passes a key together
        /// with a Persian text.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Source of the unit list that Product_Closing reads to give unit titles to a picked
        /// product.
        /// </summary>
        RepositoryService reposit = new RepositoryService();

        /// <summary>
        /// Fills a row from a picked product and its store stock in Product_Closing.
        /// </summary>
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        /// <summary>
        /// Runs the stock checks, the size price lists and the repeated slip number check.
        /// </summary>
        GetHavaleBongah LoadFromSharDLL = new GetHavaleBongah();


        /// <summary>
        /// Title of the unit chosen for the product picked last in Product_Closing, or empty when
        /// no unit was chosen.
        /// </summary>
        string unit = "";
        /// <summary>
        /// Grid row index shared by the recalculation handlers. Each handler sets it from
        /// SelectedIndex before it indexes lstHavale.
        /// </summary>
        int select;
        public int ReferID = 0;
        /// <summary>
        /// Id of the slip on screen. It comes from the constructor, the search dialog, a page
        /// number lookup or the next and previous buttons. Printing and deleting act on it, and
        /// deleting needs it to be above zero.
        /// </summary>
        int bongahID;
        /// <summary>
        /// Set only by the browse constructor. It stops LoadBongah from loading, keeps driver
        /// details from overwriting the header fields, lets Enter on the page number load a slip
        /// and turns off the owner-change check.
        /// </summary>
        bool IsEdit;
        /// <summary>
        /// Turns on when an existing slip is shown through ControlToolbox with an id or through the
        /// next and previous buttons. It makes the print list print without saving, skips the next
        /// page number and today's date on load, and blocks keyboard save-print.
        /// </summary>
        bool IsReport;
        /// <summary>
        /// Set by the next and previous buttons. While it is true, the keyboard shortcuts for
        /// saving, deleting and driver payment do nothing.
        /// </summary>
        bool IsPreNext;
        /// <summary>
        /// When true, the grid's count column accepts only digit keys, Enter, Delete and Backspace.
        /// </summary>
        bool IsAllowInsertDecimalPoint;
        /// <summary>
        /// Print setting passed in by the caller. It picks the report files offered in every print
        /// list and, in PrintHavaleBongah, the printed title.
        /// </summary>
        int atf = 0;
        List<string> lstDate = new List<string>();
        /// <summary>
        /// Total paid to the driver. CellEditEnding adds it to the slip's pure total and
        /// PrintHavaleBongah passes it to the print routine. ShowSearch loads it from the slip and
        /// stores a null value as 0.
        /// </summary>
        decimal? payDriverAmount = 0;
        /// <summary>
        /// Driver payment id that ShowSearch reads from the loaded slip header.
        /// </summary>
        decimal? payDriverID = 0;
        /// <summary>
        /// Set when a grid description comes from a dictionary, through PageUp or through PageDown
        /// on an empty cell, so that CellEditEnding does not store that text in the temporary
        /// dictionary.
        /// </summary>
        bool IsPageUpOrDown = false;
        /// <summary>
        /// Passed unchanged to the person status report opened from the context menu.
        /// </summary>
        public object FrmPass;
        /// <summary>
        /// Set to true when editing of the description column begins.
        /// </summary>
        private bool LoadPageUp = false;
        /// <summary>
        /// Used only for its CalcForFactor method, which recomputes a row after a discount, tax or
        /// dues cell is edited.
        /// </summary>
        csBongahDetail fdClass = new csBongahDetail();
        /// <summary>
        /// Tells CalcForFactor which cell was edited. The values come in percent and amount pairs
        /// for the first discount, the second discount, dues and tax.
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
            TaxAmount = 8
        }
        //
        RecivePayment recivepay = new RecivePayment();
        /// <summary>
        /// Number returned by the driver payment dialog in btnSaveDriver_Click_1.
        /// </summary>
        int DocumentNumber = 0;
        /// <summary>
        /// Payment lines, cheques and attached files returned by the driver payment dialog. Each
        /// run of that dialog replaces all of them.
        /// </summary>
        List<cslstShowReceive> _LstPay = new List<cslstShowReceive>();
        List<csCustomerDocumnet> _lstSaveCheckCustomer = new List<csCustomerDocumnet>();
        List<csOwnerDocument> _lstSaveCheckOwner = new List<csOwnerDocument>();
        List<csListCheckDocument> _LstSaveCheckRecive = new List<csListCheckDocument>();
        List<csFileAttach> _lstFile = new List<csFileAttach>();
        /// <summary>
        /// Owner whose rows are in the grid. It stays 0 until the first owner is picked. It limits
        /// the product search for slips other than ReferId 34 and lets CheckIsPersonChange notice a
        /// change of owner.
        /// </summary>
        int customerIdSelect = 0;
        /// <summary>
        /// Opens a new, empty slip. ReferId 35 also shows the clearance panel and the receiver
        /// picker.
        /// </summary>
        public ucHavaleBongah(int _ReferId, int _PrintAtf)
        {
            InitializeComponent();
            ReferId = _ReferId;
            atf = _PrintAtf;
            IsPreNext = false;
            // Printing an already saved slip is hidden because a new slip has no id yet.
            splbtnPrintHavale.Visibility = Visibility.Collapsed;
            if (ReferId == 35)
            {
                grdClearance.Visibility = Visibility.Visible;
                grdDelivery.Visibility = Visibility.Collapsed;
                cmbSearchReciever.Visibility = Visibility.Visible;
                txtRecieverName.Visibility = System.Windows.Visibility.Visible;
            }
            // The grid starts with one empty row, and this call also sets MegdarKalaBongah to 1.
            AddNewRow();
            // Each drop-down is opened and closed once so the search controls inside its items are
            // created before code reads CustomerFrm, RecieverFrm or DriverFrm.
            cmbSearchPeopel.IsDropDownOpen = true;
            cmbSearchPeopel.IsDropDownOpen = false;
            cmbSearchReciever.IsDropDownOpen = true;
            cmbSearchReciever.IsDropDownOpen = false;
            cmbDriver.IsDropDownOpen = true;
            cmbDriver.IsDropDownOpen = false;

        }
        /// <summary>
        /// Opens the screen in browse, edit or view mode. Save buttons are hidden, and edit,
        /// search, delete and print are shown. A bongahID above zero opens that slip read-only
        /// through ControlToolbox.
        /// </summary>
        public ucHavaleBongah(int _ReferId, bool _IsEdit, int _PrintAtf, int _bongahID = 0)
        {
            InitializeComponent();
            IsEdit = _IsEdit;
            atf = _PrintAtf;
            bongahID = _bongahID;
            IsPreNext = false;
            // Only print-existing, edit-print, edit, search and delete are offered. The save
            // buttons, save-print and the slip-type panel are hidden.
            splbtnPrintHavale.Visibility = System.Windows.Visibility.Visible;
            btnSaveClose.Visibility = System.Windows.Visibility.Collapsed;
            btnSaveNext.Visibility = System.Windows.Visibility.Collapsed;
            splbtnPrint.Visibility = System.Windows.Visibility.Collapsed;
            btnEdit.Visibility = Visibility.Visible;
            splbtnPrintEdit.Visibility = Visibility.Visible;
            btnSearch.Visibility = Visibility.Visible;
            btnDelete.Visibility = System.Windows.Visibility.Visible;
            stpChangeHavale.Visibility = Visibility.Collapsed;

            // The pickers stay disabled until ShowSearch shows a slip and enables the owner and
            // driver pickers.
            cmbDriver.IsEnabled = false;
            cmbSearchPeopel.IsEnabled = false;
            cmbSearchReciever.IsEnabled = false;
            // The page number stays editable so that Enter on it can load a slip in edit mode.
            txtPageNumber.IsReadOnly = false;
            ReferId = _ReferId;
            atf = _PrintAtf;
            // This call may load and show the slip, so it runs after ReferId, IsEdit and bongahID
            // are stored. LoadBongah reads the bongahID field, not the argument.
            ControlToolbox(ReferId, IsEdit, bongahID);

            // Opened and closed once for the same reason as in the other constructor.
            cmbSearchPeopel.IsDropDownOpen = true;
            cmbSearchPeopel.IsDropDownOpen = false;
            cmbSearchReciever.IsDropDownOpen = true;
            cmbSearchReciever.IsDropDownOpen = false;
            cmbDriver.IsDropDownOpen = true;
            cmbDriver.IsDropDownOpen = false;
            // The slip number of an existing slip cannot be changed on this screen.
            txtHavaleNum.IsReadOnly = true;
        }
        /// <summary>
        /// Sets which controls are visible or enabled for a slip. Any _bongahID above zero turns on
        /// report mode. Only the non-edit case with an existing id locks the form. When nextpre is
        /// true the slip is not reloaded, because the caller has already shown it.
        /// </summary>
        private void ControlToolbox(int _ReferId, bool _IsEdit, int _bongahID = 0,bool nextpre=false)
        {
            try
            {
                // This method only ever turns IsReport on. An id of 0 leaves its current value.
                if (_bongahID > 0)
                {
                    IsReport = true;
                    splbtnPrintHavale.Visibility = System.Windows.Visibility.Visible;
                    splbtnPrintEdit.Visibility = System.Windows.Visibility.Collapsed;
                }
                // Same layout switch as in the new-slip constructor.
                if (_ReferId == 35)
                {
                    grdClearance.Visibility = Visibility.Visible;
                    grdDelivery.Visibility = Visibility.Collapsed;
                    cmbSearchReciever.Visibility = Visibility.Visible;
                    txtRecieverName.Visibility = System.Windows.Visibility.Visible;
                }
                // Locking applies only in view mode with an id, and only for ReferId 34 or 35.
                // Edit mode or any other ReferId leaves the controls as they are.
                if (!_IsEdit && _bongahID > 0 && _ReferId == 34)
                {
                    // On a fresh open the slip is loaded here. With nextpre the caller has already
                    // shown it, and the save-print button is hidden instead.
                    if (!nextpre) LoadBongah();
                    else
                    {
                        splbtnPrint.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    grdDelivery.IsEnabled = false;
                    grdClearance.IsEnabled = false;
                    // For ReferId 34 the grid stays enabled but read-only. ReferId 35 below
                    // disables the grid entirely.
                    grdHavaleBongah.IsReadOnly = true;

                    // Every save, save-print, edit, search, delete and cancel button is disabled.
                    btnSaveDriver.IsEnabled = false;
                    btnSaveClose.IsEnabled = false;
                    btnSaveNext.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    btnEdit.IsEnabled = false;
                    splbtnPrintEdit.IsEnabled = false;
                    btnSearch.IsEnabled = false;
                    btnDelete.IsEnabled = false;

                    cmbDriver.IsEnabled = false;
                    cmbSearchPeopel.IsEnabled = false;
                    // In this branch the text boxes are read-only but stay selectable. The ReferId
                    // 35 branch disables them instead.
                    txtNumberCar.IsReadOnly = true;
                    btnCansel.IsEnabled = false;
                    dtpDate.IsEnabled = false;
                    txtFrom.IsReadOnly = true;
                    txtPageNumber.IsReadOnly = true;

                    // The pickers are swapped for plain name texts, which ShowSearch fills.
                    cmbDriver.Visibility = Visibility.Collapsed;
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    cmbSearchReciever.Visibility = Visibility.Collapsed;
                    txbNameDriver.Visibility = Visibility.Visible;
                    txbNamePeople.Visibility = Visibility.Visible;
                    // ReferId 34 shows no receiver, so the receiver name stays hidden.
                    txbNameReceiver.Visibility = Visibility.Collapsed;
                }
                else if (!_IsEdit && _bongahID > 0 && _ReferId == 35)
                {
                    if (!nextpre) LoadBongah();
                    else
                    {
                        splbtnPrint.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    grdDelivery.IsEnabled = false;
                    grdClearance.IsEnabled = false;
                    // Unlike ReferId 34, the whole grid is disabled here.
                    grdHavaleBongah.IsEnabled = false;

                    btnSaveDriver.IsEnabled = false;
                    btnSaveClose.IsEnabled = false;
                    btnSaveNext.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    btnEdit.IsEnabled = false;
                    splbtnPrintEdit.IsEnabled = false;
                    btnSearch.IsEnabled = false;
                    btnDelete.IsEnabled = false;

                    cmbDriver.IsEnabled = false;
                    cmbSearchPeopel.IsEnabled = false;
                    txtNumberCar.IsEnabled = false;
                    btnCansel.IsEnabled = false;
                    dtpDate.IsEnabled = false;
                    txtFrom.IsEnabled = false;
                    txtPageNumber.IsReadOnly = true;

                    cmbDriver.Visibility = Visibility.Collapsed;
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    cmbSearchReciever.Visibility = Visibility.Collapsed;
                    txbNameDriver.Visibility = Visibility.Visible;
                    txbNamePeople.Visibility = Visibility.Visible;
                    // The receiver name is shown because this branch is for ReferId 35, where the
                    // receiver picker is used.
                    txbNameReceiver.Visibility = Visibility.Visible;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
            
        }
        /// <summary>
        /// Builds the buttons of the save-print list from the report files for atf.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsReport)
                {
                    // The print list is rebuilt on each Loaded event, and Clear stops the buttons
                    // from piling up. The buttons print an existing slip in report mode and save
                    // then print otherwise.
                    stpPrintHavale.Children.Clear();
                    // Each entry comes with a ready-made button, and the print routines read that
                    // button's Tag.
                    List<csReportFilePrint> FilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                    foreach (csReportFilePrint item in FilePrint)
                    {
                        stpPrintHavale.Children.Add(item.pButton);
                    }
                    // Click handlers are attached in a second pass over the panel, after all
                    // buttons have been added.
                    foreach (var item in stpPrintHavale.Children)
                    {
                        (item as Button).Click += btnPrintReport;
                    }
                }
                else
                {
                    stpPrint.Children.Clear();
                    List<csReportFilePrint> FilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                    foreach (csReportFilePrint item in FilePrint)
                    {
                        stpPrint.Children.Add(item.pButton);
                    }
                    foreach (var item in stpPrint.Children)
                    {
                        (item as Button).Click += btnSavePrint;
                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Prints slip Bonghah_ID with the report named by the clicked button, then writes a log
        /// entry for that slip.
        /// </summary>
        private void PrintHavaleBongah(object sender, int Bonghah_ID)
        {
            // The button's Tag holds the name of the report file to print with.
            string Name = (sender as Button).Tag.ToString();
            string fileName = "";
            int ReportID = 0;
            // atf selects the printed title. Values other than 56 and 57 leave it empty.
            switch (atf)
            {
                case 56:
                    fileName = "رسید کالا";
                    ReportID = 616;
                    break;
                case 57:
                    fileName = "ترخیص کالا";
                    ReportID = 617;
                    break;
            }
            // The driver payment, the current user id and atf go to the print routine together
            // with the slip id and the report name.
            new csPrintPrepare().BongahPrint(Bonghah_ID, Name, payDriverAmount, SharedClassStatic.USID, fileName,atf);
            // A different log code is written for ReferId 34 than for any other ReferId.
            if (ReferId == 34)
            {
                new csForSetting().SaveLog(616, Bonghah_ID, null, null, dtpDate.SelectedDateTime);
            }
            else
            {
                new csForSetting().SaveLog(617, Bonghah_ID, null, null, dtpDate.SelectedDateTime);
            }
        }

        /// <summary>
        /// Mode 2 is the value this screen passes for save followed by print. The report button is
        /// passed on as the sender.
        /// </summary>
        private void btnSavePrint(object sender, System.Windows.RoutedEventArgs e)
        {
            
                SaveHavale(sender, 2);
            
        }
        /// <summary>
        /// Same as btnSavePrint, but goes through EditHavale for a slip that is being changed.
        /// </summary>
        private void btnEditPrint(object sender, System.Windows.RoutedEventArgs e)
        {
            
                EditHavale(sender, 2);
            
        }
        /// <summary>
        /// Prints the slip whose id is in bongahID, without saving.
        /// </summary>
        private void btnPrintReport(object sender, System.Windows.RoutedEventArgs e)
        {
            PrintHavaleBongah(sender, bongahID);
        }

        /// <summary>
        /// Loads the slip with id bongahID for the current user and ReferId, with no page number,
        /// and shows it. Nothing happens in edit mode or when no slip with an id above zero comes
        /// back.
        /// </summary>
        private void LoadBongah()
        {
            try
            {
                if (!IsEdit)
                {
                    csBongahHeader Bongah = new ClassFillMyForm().FillBongah(SharedClassStatic.USID, bongahID, null, ReferId);
                    if (Bongah != null && Bongah.ID > 0)
                    {
                        ShowSearch(Bongah);
                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }


        /// <summary>
        /// Closes this screen through the main window.
        /// </summary>
        private void btnCansel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            StaticVariable.mainWindows.closeWin(this, true);
        }

        /// <summary>
        /// Mode 0 is the save-next value. The keyboard handler passes the same value for its
        /// save-next shortcut.
        /// </summary>
        private void btnSaveNext_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            
                SaveHavale(sender, 0);
            
        }

        /// <summary>
        /// Mode 1 is the save-close value.
        /// </summary>
        private void btnSaveClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            
                SaveHavale(sender, 1);
            

        }

        /// <summary>
        /// PageDown opens the dictionary for this box and PageUp opens the static dictionary with
        /// code 8. Both mark the key as handled so it goes no further.
        /// </summary>
        private void txtHavaleDescription_PreviewKeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.PageDown)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.PageUp)
                {
                    new csShowDictionary().dictionarystatic(8, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// The store list opens as soon as its cell editor loads, so a store can be picked without
        /// another click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;

            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Nothing changes unless the list has a selection. The loop looks for the row whose index
        /// equals the grid's selection, so only the selected row is updated, and nothing is updated
        /// when the grid has no selection.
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
                            // The chosen store is written to the row that is selected in the grid.
                            lstHavale[i].StoreID = ((sender as ListView).SelectedItem as csBongahDetail.StoreProduct).StoreID;
                            lstHavale[i].StoreName = ((sender as ListView).SelectedItem as csBongahDetail.StoreProduct).StoreName;
                        }
                    }

                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// The list takes focus so that arrow keys work right away.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    // The list opens on the row's current store when it has one, otherwise on the
                    // first store.
                    if (grdHavaleBongah.SelectedIndex > -1 && (grdHavaleBongah.SelectedItem as csBongahDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdHavaleBongah.SelectedItem as csBongahDetail).SelectedStore;
                    }
                    else (sender as ListView).SelectedIndex = 0;

                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        private void cmbStorage_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Stock is checked for the selected owner. The shortage warning is shown only for
                // ReferId 35 and 38.
                if (LoadFromSharDLL.CheckMojodi(CustomerFrm.CustomerCode.Customer_ID) == false)
                {
                    // The check over the slip's rows runs only when the first check returns false,
                    // and the warning needs both checks to return false.
                    if (LoadFromSharDLL.LoadMojodiProduct(lstHavale, CustomerFrm.CustomerCode.Customer_ID) == false)
                    {
                        if(ReferId== 35 || ReferId == 38)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Please Choose The First Date", "موجودی انبار برای " + CustomerFrm.CustomerCode.Name + " " +
                           CustomerFrm.CustomerCode.Family + " کمتر از تعداد بار ترخیص شده است"), Lang.ChangLanguage("Header.Warning", "هشدار"),
                           MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        
                    }
                }

            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// The unit list opens as soon as its editor loads, as the store list does.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;

            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Recomputes a row's shown count and total after a unit is picked from the grid's unit
        /// list. Rows without a product, with a count of zero or less, or with no chosen unit are
        /// left alone.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdHavaleBongah.SelectedIndex > -1)
                {
                    select = grdHavaleBongah.SelectedIndex;
                    if (lstHavale[select].ProductID != 0 && lstHavale[select].Count > 0 && lstHavale[select].selectUnitBongah != null)
                    {
                        // The chosen unit is matched by id against unit1, unit2 and unit3, in that
                        // order. If it matches none of them, DisplayCount keeps its value and the
                        // total below is still recomputed.
                        if (lstHavale[select].selectUnitBongah.idUnit == lstHavale[select].unit1)
                        {
                            // Count is kept in the third, smallest unit, and DisplayCount is that
                            // amount in the chosen unit. A ratio of zero counts as 1, so a missing
                            // ratio never divides by zero. For example, with RatioSecondTofirst
                            // 12, RatioThirdToSecond 10 and Count 240, unit1 shows 240 / (12 * 10)
                            // = 2, unit2 shows 240 / 10 = 24 and unit3 shows 240.
                            lstHavale[select].DisplayCount = lstHavale[select].Count / (decimal)((lstHavale[select].RatioSecondTofirst != 0 ? lstHavale[select].RatioSecondTofirst : 1) * (lstHavale[select].RatioThirdToSecond != 0 ? lstHavale[select].RatioThirdToSecond : 1));
                        }
                        else if (lstHavale[select].selectUnitBongah.idUnit == lstHavale[select].unit2)
                        {
                            lstHavale[select].DisplayCount = lstHavale[select].Count / (decimal)(lstHavale[select].RatioThirdToSecond != 0 ? lstHavale[select].RatioThirdToSecond : 1);
                        }
                        else if (lstHavale[select].selectUnitBongah.idUnit == lstHavale[select].unit3)
                        {
                            lstHavale[select].DisplayCount = lstHavale[select].Count;
                        }
                        // The row total is rebuilt from the fee and the displayed count only.
                        // Discount, tax and dues are not applied on this path.
                        lstHavale[select].TotalAmount = lstHavale[select].FeeAmount * lstHavale[select].DisplayCount;
                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }


        }

        /// <summary>
        /// Up and Down move the selection by one item and stop at the first and last items.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }



        private void cmbDriver_DropDownOpened(object sender, EventArgs e)
        {
            // Selection is cleared on open so that choosing the same item again still raises
            // SelectionChanged.
            cmbDriver.SelectedItem = null;
        }

        private void cmbDriver_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Index 2 is the "new driver" item. After the dialog the selection goes back to
                // index 1, the search item, so the new-driver item never stays selected.
                if (cmbDriver.SelectedIndex == 2)
                {
                    newDriverAdd();
                    cmbDriver.SelectedIndex = 1;
                }

            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Opens the driver definition form in a modal window with this screen's font. It then
        /// refreshes the driver list and, when a driver was saved, selects that driver.
        /// </summary>
        private void newDriverAdd()
        {
            try
            {
                int idSaveDriver = 0;
                ucDrivers frm = new ucDrivers();
                var newWindow = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = frm };
                newWindow.FontFamily = this.FontFamily;
                newWindow.FontSize = this.FontSize;
                // idSaveDriver is read after the window closes, and only a nonzero value is
                // treated as a newly saved driver.
                newWindow.ShowDialog();
                idSaveDriver = frm.idSaveDriver;
                // The driver list is refreshed even when the dialog was cancelled.
                DriverFrm.SearchDriver();

                if (idSaveDriver != 0)
                {
                    DriverFrm.SearchDriver();
                    // The newly saved driver is looked up in the refreshed list by id, and its car
                    // number is copied into the form.
                    DriverFrm.DriverCode = (DriverFrm.treeDevSearchDriver.ItemsSource as List<CarDriver>).Where(w => w.CarDriverID == idSaveDriver).FirstOrDefault();
                    DriverFrm.lblSEarchPersonDef.Text = DriverFrm.DriverCode.FullName;
                    // Index 1 is the search item, which now shows the new driver.
                    cmbDriver.SelectedIndex = 1;
                    txtNumberCar.Text = frm.CarNumber;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        /// <summary>
        /// Keyboard handling for the driver picker. Space opens a closed list. Enter opens the list
        /// for searching or confirms a driver already chosen. Down on a closed list moves focus to
        /// the next control.
        /// </summary>
        private void cmbDriver_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    // Tab passes through while the list is closed. While it is open, focus moves
                    // into the search box instead of leaving.
                    if (!cmbDriver.IsDropDownOpen)
                        return;
                    else { CustomerFrm.txtSearchCuName.Focus(); e.Handled = true; };
                }
                else if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        // Space closes an open list only when the search text is empty, so spaces
                        // can still be typed into a search.
                        if (DriverFrm.txtSearchDriverName.Text == "")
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
                    // With the selection on index 0, the first Enter opens the list and focuses
                    // the search box. A later Enter closes the list only while the search text is
                    // empty.
                    if (cmbDriver.SelectedIndex == 0)
                    {
                        if (cmbDriver.IsDropDownOpen == false)
                        {
                            cmbDriver.IsDropDownOpen = true;
                            if (cmbDriver.IsDropDownOpen == true)
                            {
                                DriverFrm.txtSearchDriverName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (DriverFrm.txtSearchDriverName.Text == "")
                            {
                                cmbDriver.IsDropDownOpen = !cmbDriver.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        // Enter on the search item with a driver already chosen confirms it.
                        // Otherwise the list opens for searching.
                        if (DriverFrm.DriverCode != null && DriverFrm.DriverCode.CarDriverID > 0)
                        {
                            cmbDriver.SelectedIndex = 1;
                        }
                        else
                        {
                            if (cmbDriver.IsDropDownOpen == false)
                            {
                                cmbDriver.IsDropDownOpen = true;
                                DriverFrm.txtSearchDriverName.Focus();
                                e.Handled = true;
                            }
                        }    
                    }
                }
                else if (e.Key == Key.Down)
                {
                    // Down moves focus only while the list is closed, so in an open list it still
                    // moves through the items.
                    if (cmbDriver.IsDropDownOpen == false)
                    {
                        changeFocuse();
                        e.Handled = true;
                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        private void cmbDriver_DropDownClosed(object sender, EventArgs e)
        {
            // Driver details overwrite these fields only on new slips. When editing, the stored
            // values are kept.
            if (!IsEdit)
            {

                txtNumberCar.Text = "";
                txtMobile.Text = "";
                txtNationalCode.Text = "";
                txtNumberCar.Text = DriverFrm.DriverCode.CarNumber;
                txtMobile.Text = DriverFrm.DriverCode.CellPhone;
                txtNationalCode.Text = DriverFrm.DriverCode.NationalCode;
                txtNumberCar.Focus();
            }
        }

        /// <summary>
        /// Context menu entry that deletes the selected row.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            DeleteRow();

        }

        private void DeleteRow()
        {
            try
            {
                // The grid always keeps at least one row, so the last remaining row cannot be
                // deleted.
                if (grdHavaleBongah.SelectedIndex > -1 && grdHavaleBongah.Items.Count > 1)
                {
                    // The pending cell edit is cancelled before the row is removed, so it is not
                    // written back to the row afterwards.
                    grdHavaleBongah.CancelEdit();
                    // The row is removed by its position, which matches because the grid is bound
                    // to lstHavale in the same order.
                    lstHavale.Remove(lstHavale[grdHavaleBongah.SelectedIndex]);
                    grdHavaleBongah.CancelEdit();
                    // The grid is rebound because List<T> does not notify it when a row is
                    // removed.
                    grdHavaleBongah.ItemsSource = null;
                    grdHavaleBongah.ItemsSource = lstHavale;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Opens a person form, short or full, in a modal window and refreshes the owner list. When
        /// a person was saved, that person becomes the selected owner.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;
                // User option 405 chooses the short person form over the full person form.
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople frmFastcustomer = new ucFastDefinePeople(false,"");
                    frmFastcustomer.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var newWindow = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = frmFastcustomer };
                    newWindow.FontFamily = this.FontFamily;
                    newWindow.FontSize = this.FontSize;
                    newWindow.ShowDialog();
                    idSaveCustomer = frmFastcustomer.idCustomerSave;
                    CustomerFrm.SearchCustomer();
                }
                else
                {
                    ucPeople frm = new ucPeople(0);
                    frm.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var newWindow = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = frm };
                    newWindow.FontFamily = this.FontFamily;
                    newWindow.FontSize = this.FontSize;
                    newWindow.ShowDialog();
                    idSaveCustomer = frm.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                }
                // A nonzero id means a person was saved in the dialog.
                if (idSaveCustomer != 0)
                {
                    CustomerFrm.SearchCustomer();
                    // The saved person is found by id in the refreshed list and shown as name,
                    // family name and code.
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    // Index 1 is the search item, so the new person shows as the chosen owner.
                    cmbSearchPeopel.SelectedIndex = 1;
                }

            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }
        /// <summary>
        /// Returns true when the short person form should be used.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            return new ClassUserOptions().CheckOption_BooleanValue(405);
        }
        private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Index 2 is the "new person" item. After the dialog the selection goes back to
                // the search item.
                if (cmbSearchPeopel.SelectedIndex == 2)
                {
                    newCustomerAdd();
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }


        }
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Loads the owner's picture and may clear the rows when the owner changes. Focus
                // then goes to the receiver when that picker is visible, otherwise to the driver.
                CheckIsPersonChange();
                if (cmbSearchReciever.Visibility == Visibility.Visible)
                {
                    cmbSearchReciever.Focus();
                }
                else
                {
                    cmbDriver.Focus();
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        /// <summary>
        /// As in the driver picker, the selection is cleared when the list opens.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            cmbSearchPeopel.SelectedItem = null;
        }
        /// <summary>
        /// Keyboard handling for the owner picker, built like the driver picker's. Enter with an
        /// owner already chosen confirms it and moves focus to the driver picker.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                        return;
                    else { CustomerFrm.txtSearchCuName.Focus(); e.Handled = true; };
                }
                else if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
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
                    if (cmbSearchPeopel.SelectedIndex == 0)
                    {
                        if (cmbSearchPeopel.IsDropDownOpen == false)
                        {
                            cmbSearchPeopel.IsDropDownOpen = true;
                            if (cmbSearchPeopel.IsDropDownOpen == true)
                            {
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (CustomerFrm.txtSearchCuName.Text == "")
                            {
                                cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0)
                        {
                            cmbSearchPeopel.SelectedIndex = 1;
                            cmbDriver.Focus();
                        }
                        else
                        {
                            if (cmbSearchPeopel.IsDropDownOpen == false)
                            {
                                cmbSearchPeopel.IsDropDownOpen = true;
                                CustomerFrm.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (cmbSearchPeopel.IsDropDownOpen == false)
                    {
                        changeFocuse();
                        e.Handled = true;
                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. Nothing happens when no element
        /// has focus.
        /// </summary>
        private void changeFocuse()
        {
            TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
            {
                keyboardFocus.MoveFocus(tRequest);
            }
        }
        /// <summary>
        /// Adds a row unless the last row still has no count.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddNewRow();
        }
        /// <summary>
        /// Appends an empty row, rebinds the grid, selects the new row and starts editing its
        /// product code.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                // For example, rows with counts 2 and 0 get no new row, while rows with counts 2
                // and 5 get a third row.
                if (lstHavale != null && lstHavale.Count > 0)
                {
                    // A new row is refused while the last row has a count of zero or less, so at
                    // most one empty row sits at the end.
                    if (lstHavale[lstHavale.Count - 1].DisplayCount <= 0)
                    {
                        return;
                    }
                }

                csBongahDetail modelHavale = new csBongahDetail();
                lstHavale.Add(modelHavale);
                // The grid is rebound so that it shows the added row.
                grdHavaleBongah.ItemsSource = null;
                grdHavaleBongah.ItemsSource = lstHavale;
                // A new row starts with the shared unit quantity reset to 1.
                MegdarKalaBongah = 1;
                grdHavaleBongah.Focus();
                // The new row is the last item, so Items.Count - 1 selects it.
                grdHavaleBongah.SelectedIndex = grdHavaleBongah.Items.Count - 1;
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Deferred until the rebound grid has built its rows. DisplayIndex 2 is the
                    // product code column, so a new row opens straight into the product search.
                    grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                    grdHavaleBongah.Focus();
                    grdHavaleBongah.BeginEdit();
                }));
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The Up key goes back to the page number only when that box can be edited.
            if (e.Key == Key.Up && txtPageNumber.IsReadOnly == false)
            {
                txtPageNumber.Focus();
            }
        }

        /// <summary>
        /// A date editor inside a grid cell takes focus as soon as it loads.
        /// </summary>
        private void dtpExpire_Loaded(object sender, RoutedEventArgs e)
        {
            if(sender != null)(sender as AsanControls.AsanDatePicker).Focus();
        }

        /// <summary>
        /// Runs when the product search window closes and fills the selected grid row from the
        /// chosen product. The window is the sender. Closing it without a product changes nothing.
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                winSearchProduct Win_product = sender as winSearchProduct;
                csProduct product = Win_product.SearchProduct.SelectedProduct;
                List<Unit> lstUnit = new List<Unit>();
                // Unit titles are looked up in this list while the row's unit choices are built.
                lstUnit = reposit.GetUnit();
                if (product != null)
                {
                    // Products with these codes cannot be moved through a slip. The user is warned
                    // and the row is left unchanged.
                    if (product.Product_Code == 999123 || product.Product_Code == 999140 || product.Product_Code == 999141)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابجایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // The row index is kept here because the list is replaced below and the grid
                    // is rebound afterwards.
                    int grdHavale_Index = grdHavaleBongah.SelectedIndex;
                    // Store stock is loaded for the selected owner and the picked product,
                    // together with the entry dates, before the helper fills the row.
                    List<csBongahDetail.StoreProduct> lstStoreProduct = new GetHavaleBongah().LoadStoreCount(CustomerFrm.CustomerCode.ID, product.Product_ID);
                    List<csBongahDetail.csSelectDate> gregorianDates = new GetHavaleBongah().LoadGregorianDate();
                    // The helper returns the list to use from now on, and that list is assigned
                    // back to lstHavale.
                    lstHavale = LoadOperation.Product_Bongah_Close(lstHavale, grdHavale_Index, product, lstStoreProduct, gregorianDates);
                    // A freshly picked product starts with a count of 1 and status "1".
                    lstHavale[grdHavale_Index].DisplayCount = 1;
                    lstHavale[grdHavale_Index].Status = "1";
                    // Null unit ids become 0, which the rest of this screen reads as no unit.
                    lstHavale[grdHavale_Index].unit1 = product.Product_UnitFirst_ID ?? 0;
                    lstHavale[grdHavale_Index].unit2 = product.Product_UnitSecond ?? 0;
                    lstHavale[grdHavale_Index].unit3 = product.Product_UnitThird ?? 0;
                    lstHavale[grdHavale_Index].ProductID = product.Product_ID;
                    // The unit list is rebuilt in order unit1, unit2, unit3, and units with id 0
                    // are skipped. The index fallback below relies on this order.
                    lstHavale[grdHavale_Index].lstUnitBongah = new List<csBongahDetail.csSelectUnit>();
                    if (lstHavale[grdHavale_Index].unit1 != 0)
                    {
                        lstHavale[grdHavale_Index].lstUnitBongah.Add(new csBongahDetail.csSelectUnit()
                        {
                            idUnit = lstHavale[grdHavale_Index].unit1,
                            unitTitle = lstUnit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                    }
                    if (lstHavale[grdHavale_Index].unit2 != 0)
                    {
                        lstHavale[grdHavale_Index].lstUnitBongah.Add(new csBongahDetail.csSelectUnit()
                        {
                            idUnit = lstHavale[grdHavale_Index].unit2,
                            unitTitle = lstUnit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                    }
                    if (lstHavale[grdHavale_Index].unit3 != 0)
                    {
                        lstHavale[grdHavale_Index].lstUnitBongah.Add(new csBongahDetail.csSelectUnit()
                        {
                            idUnit = lstHavale[grdHavale_Index].unit3,
                            unitTitle = lstUnit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                    }
                    // Product_DefaultUnitShow is used as an index into the unit list only when it
                    // is set, is not -1 and lies within the list. Otherwise the smallest defined
                    // unit is chosen. When all three units exist, unit3 sits at index 2.
                    if (product.Product_DefaultUnitShow != null &&
                        product.Product_DefaultUnitShow != -1 &&
                        lstHavale[grdHavale_Index].lstUnitBongah.Count > product.Product_DefaultUnitShow)
                    {
                        // For example, with only unit1 and unit3 defined the list is [unit1,
                        // unit3]. A default of 1 picks unit3, and a default of 2 is out of range,
                        // so the fallback also picks unit3.
                        lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah[product.Product_DefaultUnitShow ?? -1];
                    }
                    else
                    {
                        // The fallback takes the last unit in the list when unit2 or unit3 exists,
                        // and the only unit when just unit1 exists. With no units,
                        // selectUnitBongah keeps whatever value it had.
                        if (lstHavale[grdHavale_Index].unit3 != 0)
                            lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah.Last();
                        else if (lstHavale[grdHavale_Index].unit2 != 0)
                            lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah.Last();
                        else if (lstHavale[grdHavale_Index].unit1 != 0)
                            lstHavale[grdHavale_Index].selectUnitBongah = lstHavale[grdHavale_Index].lstUnitBongah[0];
                    }
                    unit = lstHavale[grdHavale_Index].selectUnitBongah != null ? lstHavale[grdHavale_Index].selectUnitBongah.unitTitle : "";
                    // Rows whose DetailReferID is 55 or 56 get status "-1" instead of "1".
                    if (lstHavale[grdHavale_Index].DetailReferID == 56 || lstHavale[grdHavale_Index].DetailReferID == 55)
                    {
                        lstHavale[grdHavale_Index].Status = "-1";
                    }
                    // Rebinding shows the filled row, and the selection is then put back on that
                    // row.
                    grdHavaleBongah.ItemsSource = null;
                    grdHavaleBongah.ItemsSource = lstHavale;
                    grdHavaleBongah.SelectedIndex = grdHavale_Index;
                    // The move to the next cell is queued on the dispatcher because the grid
                    // builds its rows only after rebinding. DisplayIndex 4 is the count column in
                    // the column order declared in the XAML.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                        grdHavaleBongah.Focus();
                        grdHavaleBongah.BeginEdit();
                    }));
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Closing handler that moves editing on from the current cell to the next visible column
        /// of the same row.
        /// </summary>
        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Closing on column 8 wraps back to the first column.
                if (grdHavaleBongah.CurrentCell.Column.DisplayIndex == 8)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns[0]);
                        grdHavaleBongah.Focus();
                    }));
                    return;
                }
                // For example, from display index 5, with columns 6 and 7 collapsed and column 8
                // visible, Nextindex ends at 8. The loop checks Columns by its position in the
                // collection, and the column is later found by display index.
                int Nextindex = grdHavaleBongah.CurrentCell.Column.DisplayIndex + 1;
                // Collapsed columns are skipped, but the scan stops before the last column.
                while (Nextindex < grdHavaleBongah.Columns.Count - 1 && grdHavaleBongah.Columns[Nextindex].Visibility == Visibility.Collapsed)
                {
                    Nextindex++;
                }
                // If the scan ends on collapsed column 10, focus wraps to the first column instead
                // of stopping on a hidden cell.
                if (Nextindex == 10 && grdHavaleBongah.Columns[Nextindex].Visibility == Visibility.Collapsed)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns[0]);
                        grdHavaleBongah.Focus();
                    }));
                    return;
                }
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault());
                    grdHavaleBongah.Focus();
                    grdHavaleBongah.BeginEdit();
                }));
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Writes the quantity from the unit dialog into the selected row and recomputes the row's
        /// total. For example, MegdarKalaBongah 24 with fee 500 gives Count 24, DisplayCount 24 and
        /// total 12000.
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int grdRow_Index = grdHavaleBongah.SelectedIndex;
            // Nothing is written when no row is selected, but the grid is still rebound below.
            if (grdRow_Index >= 0)
            {
                // MegdarKalaBongah is static, so every open instance of this screen shares it. It
                // carries the quantity chosen in the unit dialog. A value of zero or less keeps
                // the row's existing count, and the value is reset to 0 once used so it is not
                // applied again.
                lstHavale[grdRow_Index].Count = MegdarKalaBongah > 0 ? MegdarKalaBongah : lstHavale[grdRow_Index].Count;
                lstHavale[grdRow_Index].DisplayCount = lstHavale[grdRow_Index].Count;
                // The unit title is remembered as the row's default display unit.
                lstHavale[grdRow_Index].selectUnitDefault = lstHavale[grdRow_Index].selectUnitBongah.unitTitle;
                lstHavale[grdRow_Index].TotalAmount = lstHavale[grdRow_Index].Count * lstHavale[grdRow_Index].FeeAmount;
                decimal total = lstHavale[grdRow_Index].DisplayCount * lstHavale[grdRow_Index].FeeAmount;
                lstHavale[grdRow_Index].TotalAmount = total;
                MegdarKalaBongah = 0;
            }
            // The edit is cancelled and the list is rebound because List<T> sends no change
            // notifications, so the grid would otherwise keep showing the old values.
            grdHavaleBongah.CancelEdit();
            grdHavaleBongah.ItemsSource = null;
            grdHavaleBongah.ItemsSource = lstHavale;
            grdHavaleBongah.SelectedIndex = grdRow_Index;
            grdHavaleBongah.Focus();

        }

        /// <summary>
        /// Moves the current cell forward on Enter. It goes to the next visible, editable column,
        /// adds a row from the add column, or at the last column goes to the next row's product
        /// code.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdHavaleBongah.SelectedItem != null && grdHavaleBongah.CurrentCell != null)
                {
                    int index = colTotalAmount.DisplayIndex;
                    // maxCellIndex counts all columns, including hidden ones, so the last display
                    // index is one less than it.
                    int maxCellIndex = grdHavaleBongah.Columns.Count;
                    // Pressing Enter on the add-button column adds a row instead of moving on.
                    if (grdHavaleBongah.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdHavaleBongah.CurrentCell.Column.DisplayIndex < maxCellIndex - 1)
                    {
                        // For example, with the current cell at display index 3 and column 4
                        // read-only, the cell moves onto column 4 and the recursive call goes on
                        // to column 5.
                        int Nextindex = grdHavaleBongah.CurrentCell.Column.DisplayIndex + 1;
                        DataGridColumn dataGridColumn = grdHavaleBongah.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // Hidden or read-only columns are skipped by moving the current cell onto
                        // them and recursing, so the next call starts from that column.
                        if (dataGridColumn.Visibility == Visibility.Collapsed || dataGridColumn.IsReadOnly == true)
                        {
                            grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, dataGridColumn);
                            GoToNextCell();
                        }
                        else
                        {
                            grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, dataGridColumn);
                            grdHavaleBongah.Focus();
                            grdHavaleBongah.BeginEdit();
                        }
                    }
                    else
                    {
                        // On the last column of the last row, focus returns to the first column
                        // and no row is added. On any other row, focus moves to the next row's
                        // product code column.
                        if (grdHavaleBongah.SelectedIndex == grdHavaleBongah.Items.Count - 1)
                        {
                            grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns[0]);
                            grdHavaleBongah.Focus();
                        }
                        else
                        {
                            grdHavaleBongah.SelectedIndex = grdHavaleBongah.SelectedIndex + 1;
                            grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.SelectedItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                            grdHavaleBongah.Focus();
                            grdHavaleBongah.BeginEdit();
                        }
                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Opens the helper dialog for the column being edited: product search for code and name,
        /// units for count, and prices by size for fee. No branch cancels the edit, so editing
        /// still begins after the dialog.
        /// </summary>
        private void grdHavaleBongah_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Rows can be edited only after an owner is picked (index 1 holds the search
                // control), because store stock is looked up by owner and product.
                if (cmbSearchPeopel.SelectedIndex == 1)
                {
                    if (e.Column == colPrCode || e.Column == colPrName)
                    {
                        int customerid = 0;
                        // For ReferId 34 the product search gets customer id 0. For any other
                        // ReferId it is limited to the selected owner.
                        if (ReferId != 34) customerid = customerIdSelect;
                        winSearchProduct WinProduct = new winSearchProduct(41, false, customerid, true,true, false,false);
                        // Product_Closing is attached before ShowDialog, so it runs as the window
                        // closes and fills the row.
                        WinProduct.Closing += Product_Closing;
                        WinProduct.ShowDialog();
                        // The size of the product search window is saved after it closes, so it
                        // reopens at the same size.
                        new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(WinProduct.Width), Convert.ToInt32(WinProduct.Height), 89);
                    }
                    else if (e.Column == colPrCount)
                    {
                        // Nothing opens unless a row is selected.
                        if (grdHavaleBongah.SelectedItem != null)
                        {
                            // The unit dialog opens only when the product has at least two of its
                            // three units defined. A product with a single unit keeps the count
                            // typed in the cell.
                            if ((e.Row.Item as csBongahDetail).unit1 != 0 && (e.Row.Item as csBongahDetail).unit2 != 0
                                 || (e.Row.Item as csBongahDetail).unit1 != 0 && (e.Row.Item as csBongahDetail).unit3 != 0
                                 || (e.Row.Item as csBongahDetail).unit2 != 0 && (e.Row.Item as csBongahDetail).unit3 != 0
                                 || ((e.Row.Item as csBongahDetail).unit1 != 0 && (e.Row.Item as csBongahDetail).unit2 != 0 && (e.Row.Item as csBongahDetail).unit3 != 0))
                            {
                                WinUnitProductxaml unitCount = new WinUnitProductxaml(e.Row.Item as csBongahDetail, true);
                                unitCount.ShowDialog();
                                unitCount.Closing += unit_Closing;

                                // The handler is called directly so the quantity picked in the
                                // dialog is written to the row once the dialog has closed.
                                unit_Closing(null, null);
                            }

                        }

                    }
                    else if (e.Column == colFee)
                    {
                        // Prices by size for the row's product are offered. A fee is taken over
                        // only when the user picks a value above zero.
                        List<csSizePrice> PriceSize = LoadFromSharDLL.LoadSelectPrice((e.Row.Item as csBongahDetail).ProductID);
                        // When the product has no prices, no dialog opens and the fee stays as
                        // typed.
                        if (PriceSize.Count > 0)
                        {
                            winSelectSizePrice Win = new winSelectSizePrice(PriceSize);
                            Win.ShowDialog();
                            // A fee of zero or less from the dialog leaves the current fee
                            // unchanged.
                            if (Win.FeeSelect > 0)
                            {
                                // The fee is set both on the list entry and on the row item. While
                                // the grid is bound to lstHavale, the two are one object.
                                lstHavale[grdHavaleBongah.SelectedIndex].FeeAmount = Win.FeeSelect;
                                (e.Row.Item as csBongahDetail).FeeAmount = Win.FeeSelect;
                            }
                        }
                    }
                    else if (e.Column == colDesc)
                    {
                        // LoadPageUp is set when editing of the description column begins.
                        LoadPageUp = true;
                    }
                }
                else
                {
                    // Without an owner only this message is shown, and the cell edit still begins.
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ChangesPersonWasSuccessful", "در ابتدا نام شخص را انتخاب کنید. موجودی انبار بر اساس نام شخص و کالا نمایش داده می شود"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Keyboard handling inside the grid. Enter moves forward, the arrow keys move sideways,
        /// the numpad plus key multiplies a fee or total by 1000, and PageUp and PageDown open
        /// dictionaries in the description column.
        /// </summary>
        private void grdHavaleBongah_PreviewKeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (grdHavaleBongah.CurrentColumn == colPrCount)
                    if (IsAllowInsertDecimalPoint)
                        try
                        {
                            // While IsAllowInsertDecimalPoint is set, the count column accepts
                            // only digit keys from either keyboard row, Enter, Delete and
                            // Backspace. Any other key parses a non-numeric literal, which throws,
                            // and the catch below marks the key as handled so it never reaches the
                            // cell.
                            if ((e.Key >= Key.D0 && e.Key <= Key.D9) ||
                                (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) ||
                                (e.Key == Key.Return || e.Key == Key.Delete || e.Key == Key.Back))
                            { }
                            else int.Parse("alaki");
                        }
                        catch
                        {
                            e.Handled = true;
                            return;
                        }
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right && grdHavaleBongah.CurrentCell.Column.DisplayIndex > 0)
                {
                    int index = grdHavaleBongah.CurrentCell.Column.DisplayIndex - 1;
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavaleBongah.Focus();
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.CurrentItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdHavaleBongah.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Left && grdHavaleBongah.CurrentCell.Column.DisplayIndex < 9)
                {
                    int index = grdHavaleBongah.CurrentCell.Column.DisplayIndex + 1;
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavaleBongah.Focus();
                        grdHavaleBongah.CurrentCell = new DataGridCellInfo(grdHavaleBongah.CurrentItem, grdHavaleBongah.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdHavaleBongah.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Add)
                {
                    // For example, a fee of 25 becomes 25000 and a total of 12 becomes 12000. The
                    // open editor's text is set to the new value as well.
                    if (grdHavaleBongah.CurrentCell.Column == colFee)
                    {
                        (grdHavaleBongah.CurrentCell.Item as csBongahDetail).FeeAmount = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).FeeAmount * 1000;
                        (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).Text = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).FeeAmount.ToString();
                        (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).SelectionStart = (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdHavaleBongah.CurrentCell.Column == colTotalAmount)
                    {
                        (grdHavaleBongah.CurrentCell.Item as csBongahDetail).TotalAmount = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).TotalAmount * 1000;
                        (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).Text = (grdHavaleBongah.CurrentCell.Item as csBongahDetail).TotalAmount.ToString();
                        (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).SelectionStart = (grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.PageUp && grdHavaleBongah.CurrentCell.Column == colDesc)
                {
                    // Marks the text as coming from the dictionary, so CellEditEnding does not add
                    // it to the temporary dictionary.
                    IsPageUpOrDown = true;
                    new csShowDictionary().dictionarystatic(8, grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.PageDown && grdHavaleBongah.CurrentCell.Column == colDesc)
                {
                    // With PageDown the mark is set only when the cell was empty.
                    if ((grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox).Text == "")
                        IsPageUpOrDown = true;
                    new csShowDictionary().dictionary(grdHavaleBongah.CurrentCell.Column.GetCellContent(grdHavaleBongah.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Recomputes the edited row when a cell edit ends, then refreshes the slip totals. Fee,
        /// count and total edits are worked out here, and discount, tax and dues edits go to
        /// CalcForFactor.
        /// </summary>
        private void grdHavaleBongah_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Nothing is recomputed when no row is selected.
                if (grdHavaleBongah.SelectedIndex > -1)
                {
                    select = grdHavaleBongah.SelectedIndex;
                    decimal count;
                    decimal grossAmount;
                    if (e.Column == colFee)
                    {
                        // Discount is taken from the gross amount, and tax and dues are taken from
                        // the gross amount less the discount. For example, count 3 at fee 1000
                        // gives gross 3000. Discount 10% is 300, tax 9% of 2700 is 243, dues 3% of
                        // 2700 is 81, and the total is 3000 - 300 + 243 + 81 = 3024.
                        grossAmount = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;
                        lstHavale[select].BongahDetail_DiscountAmount = ((grossAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_DiscountPercent)) / 100;
                        lstHavale[select].BongahDetail_TaxAmount = ((grossAmount) - lstHavale[select].BongahDetail_DiscountAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_TaxPercent) / 100;
                        lstHavale[select].BongahDetail_DuesAmount = ((grossAmount) - lstHavale[select].BongahDetail_DiscountAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_DuesPercent) / 100;
                        lstHavale[select].TotalAmount = (grossAmount) - lstHavale[select].BongahDetail_DiscountAmount + lstHavale[select].BongahDetail_TaxAmount + lstHavale[select].BongahDetail_DuesAmount;
                        // GrossAmount keeps count times fee, before discount, tax and dues.
                        lstHavale[select].GrossAmount = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;
                    }
                    else if (e.Column == colTotalAmount)
                    {
                        try
                        {
                            // For example, a typed total of 3024 with count 3, discount 300, tax
                            // 243 and dues 81 gives a fee of (3024 + 300 - 243 - 81) / 3 = 1000.
                            if (lstHavale[select].DisplayCount != 0)
                            {
                                // When the user types a total, the fee is worked back from it
                                // using the current discount, tax and dues amounts. The steps
                                // below then recompute those amounts from the new fee, so the
                                // stored total can move slightly away from what was typed when
                                // percentages are set.
                                lstHavale[select].FeeAmount = (lstHavale[select].TotalAmount + lstHavale[select].BongahDetail_DiscountAmount - lstHavale[select].BongahDetail_TaxAmount - lstHavale[select].BongahDetail_DuesAmount) / lstHavale[select].DisplayCount;
                            }
                            else if (lstHavale[select].FeeAmount > 0)
                            {
                                // With no count but a known fee, the count is derived from the
                                // total instead, and Count is kept equal to DisplayCount.
                                lstHavale[select].DisplayCount = (lstHavale[select].TotalAmount + lstHavale[select].BongahDetail_DiscountAmount - lstHavale[select].BongahDetail_TaxAmount - lstHavale[select].BongahDetail_DuesAmount) / lstHavale[select].FeeAmount; ;
                                lstHavale[select].Count = lstHavale[select].DisplayCount;
                            }
                            else
                            {
                                // With neither a count nor a fee, the count is set to 1 and the
                                // whole net total becomes the fee.
                                lstHavale[select].DisplayCount = 1;
                                lstHavale[select].Count = lstHavale[select].DisplayCount;
                                lstHavale[select].FeeAmount = (lstHavale[select].TotalAmount + lstHavale[select].BongahDetail_DiscountAmount - lstHavale[select].BongahDetail_TaxAmount - lstHavale[select].BongahDetail_DuesAmount) / lstHavale[select].DisplayCount;
                            }

                            // With the fee and count now set, the amounts are rebuilt the same way
                            // as after a fee edit.
                            grossAmount = lstHavale[select].FeeAmount * lstHavale[select].DisplayCount;
                            lstHavale[select].BongahDetail_DiscountAmount = ((grossAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_DiscountPercent)) / 100;
                            lstHavale[select].BongahDetail_TaxAmount = ((grossAmount) - lstHavale[select].BongahDetail_DiscountAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_TaxPercent) / 100;
                            lstHavale[select].BongahDetail_DuesAmount = ((grossAmount) - lstHavale[select].BongahDetail_DiscountAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_DuesPercent) / 100;
                            lstHavale[select].TotalAmount = (grossAmount) - lstHavale[select].BongahDetail_DiscountAmount + lstHavale[select].BongahDetail_TaxAmount + lstHavale[select].BongahDetail_DuesAmount;
                            lstHavale[select].GrossAmount = lstHavale[select].FeeAmount * lstHavale[select].DisplayCount;
                        }
                        catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

                    }
                    else if (e.Column == colPrCount)
                    {
                        // Editing the count here sets Count equal to DisplayCount, so after this
                        // edit the count is held in the displayed unit.
                        lstHavale[select].Count = lstHavale[select].DisplayCount;
                        // In this branch count holds the gross amount, the shown count times the
                        // fee.
                        count = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;
                        lstHavale[select].BongahDetail_DiscountAmount = ((count) * Convert.ToDecimal(lstHavale[select].BongahDetail_DiscountPercent)) / 100;
                        lstHavale[select].BongahDetail_TaxAmount = ((count) - lstHavale[select].BongahDetail_DiscountAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_TaxPercent) / 100;
                        lstHavale[select].BongahDetail_DuesAmount = ((count) - lstHavale[select].BongahDetail_DiscountAmount) * Convert.ToDecimal(lstHavale[select].BongahDetail_DuesPercent) / 100;
                        lstHavale[select].TotalAmount = (count) - lstHavale[select].BongahDetail_DiscountAmount + lstHavale[select].BongahDetail_TaxAmount + lstHavale[select].BongahDetail_DuesAmount;
                        lstHavale[select].GrossAmount = lstHavale[select].DisplayCount * lstHavale[select].FeeAmount;
                    }
                    else if (e.Column == colDisPer1)
                    {
                        // CalcForFactor recomputes the row from the edited discount, tax or dues
                        // cell. Every call here passes false as the third argument.
                        fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.DisPer1, false);
                    }
                    else if (e.Column == colDisAmount1)
                    {
                        fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.DisAmount1, false);
                    }
                    else if (e.Column == colTaxPer)
                    {
                        fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.TaxPer, false);
                    }
                    else if (e.Column == colTaxAmount)
                    {
                        fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.TaxAmount, false);
                    }
                    else if (e.Column == colDuesPer)
                    {
                        fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.AvarezPer, false);
                    }
                    else if (e.Column == colDuesAmount)
                    {
                        fdClass.CalcForFactor(lstHavale[select], Percent_Amount_Factor.AvarezAmount, false);
                    }
                    else if (e.Column == colDesc || e.Column == colGregorianDates)
                    {
                        // The fee is recomputed as total divided by DisplayCount. A DisplayCount of zero throws,
                        // the outer catch handles it, and the row is left unchanged.
                        lstHavale[select].FeeAmount = lstHavale[select].TotalAmount / lstHavale[select].DisplayCount;
                    }
                    if (e.Column == colDesc)
                    {
                        if (lstHavale[select].DetailDescription != "")
                        {
                            // A description chosen from the dictionary through PageUp or PageDown
                            // is not stored again in the temporary dictionary. The flag is cleared
                            // here so that only the next edit is skipped.
                            if (!IsPageUpOrDown)
                                new csTempDictionary().InsertTempDictionary(lstHavale[select].DetailDescription);
                            else IsPageUpOrDown = false;
                        }
                    }
                    // These sums are taken over the grid's current ItemsSource, which is the same
                    // list object as lstHavale.
                    decimal tmpTotal = (grdHavaleBongah.ItemsSource as List<csBongahDetail>).Sum(s => s.FeeAmount * s.DisplayCount) + payDriverAmount ?? 0;
                    // The count total adds Count, not DisplayCount, so a row held in a smaller
                    // unit adds its count in that unit.
                    decimal tmpCount = (grdHavaleBongah.ItemsSource as List<csBongahDetail>).Sum(s => s.Count);
                    // The "#.##" format prints nothing for zero, so an empty slip leaves these
                    // boxes blank.
                    txtTotalAmountPure.Text = tmpTotal.ToString("#.##");
                    txtTotalCount.Text = tmpCount.ToString("#.##");
                    CalcuteAmount();
                    // Editing is resumed after the totals are shown.
                    grdHavaleBongah.BeginEdit();
                    grdHavaleBongah.UpdateLayout();
                }
                else
                {
                    // When no row is selected, the dictionary mark is only cleared.
                    IsPageUpOrDown = false;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }
        public void CalcuteAmount()
        {
            try
            {
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void fillTotalAmount()
        {
            try
            {
                // "#,##" groups thousands and shows a zero total as blank.
                txttotallAmount.Text = lstHavale.Sum(w => w.TotalAmount).ToString("#,##");
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Filters typed characters in the fee and total columns. Text that does not parse as a
        /// decimal is dropped, except for "/" and ".", so "7" gets through and "a" does not.
        /// </summary>
        private void grdHavaleBongah_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                decimal number;
                if (grdHavaleBongah.SelectedItem != null && grdHavaleBongah.CurrentCell != null)
                {
                    if (grdHavaleBongah.CurrentCell.Column == colFee || grdHavaleBongah.CurrentCell.Column == colTotalAmount)
                    {
                        if (!decimal.TryParse(e.Text, out number))
                        {
                            if (e.Text != "/" && e.Text != ".")
                                e.Handled = true;
                        }


                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }


        }

        private void btnSaveDriver_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Payment is possible only when a driver has been chosen (index 1). The dialog's
                // results are kept in fields and saved with the slip.
                if (cmbDriver.SelectedIndex == 1)
                {
                    Window newWindow = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                    ucPay frGroupNaghd = new ucPay(newWindow, true);
                    // The person picker of the payment form is hidden and the payee is fixed to
                    // the driver, with the driver's person id as its Tag.
                    frGroupNaghd.cmbPersonName.Visibility = Visibility.Collapsed;
                    frGroupNaghd.txbCustomer.Text = DriverFrm.DriverCode.FullName;
                    frGroupNaghd.txbCustomer.Tag = DriverFrm.DriverCode.Customer_ID;
                    newWindow.Content = frGroupNaghd;
                    newWindow.FontFamily = this.FontFamily; newWindow.FontSize = this.FontSize;
                    newWindow.ShowDialog();
                    // The results are read as soon as the modal window closes and replace the
                    // earlier ones.
                    recivepay = frGroupNaghd.recivepayBongah;
                    _LstPay = frGroupNaghd.lstPay;
                    _lstSaveCheckCustomer = frGroupNaghd.lstSaveCheckCustomer;
                    _lstSaveCheckOwner = frGroupNaghd.lstSaveCheckOwner;
                    _lstFile = frGroupNaghd.lstFile;
                    DocumentNumber = frGroupNaghd.bongahNamber;
                    payDriverAmount = frGroupNaghd.SumPrice;
                    // "#,##" shows a zero payment as blank.
                    txbPayDriver.Text = payDriverAmount.Value.ToString("#,##");
                    // Log code 808 is written each time the payment dialog is used.
                    new ClassSettings().SaveLog(808, 0);
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Once the control is shown, fills the shortcut labels, the grid column layout, the next
        /// page number and the date, then sets the first focus.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The data context is disposed after the page number is computed.
                using (BongahDataContext conn = new BongahDataContext())
                {
                    shortcutKey();
                    // The column layout is read under key 84, and Expander_Collapsed_1 saves it
                    // under the same key.
                    new ClassSettings().LoadSettingsDataGrid(grdHavaleBongah.Columns.ToList(), 84, false);
                    if (!IsEdit && !IsReport)
                    {
                        // The next page number is the highest page number among non-recycled slips
                        // of the same ReferId plus one, for example 41 becomes 42. With no such
                        // slips it is 1.
                        var val = conn.Bongah.Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null) && w.Bonghah_ReferID == ReferId);
                        // Count and Max each run their own query against the open data context.
                        if (val.Count() > 0)
                        {
                            txtPageNumber.Text = (val.Max(s => s.BonghahPageNum) + 1).ToString("#.##");
                        }
                        else
                        {
                            txtPageNumber.Text = "1";
                        }
                    }
                }

                // Unless a slip is being shown as a report, the date starts at the current date
                // and time.
                if (!IsReport)
                    dtpDate.SelectedDateTime = DateTime.Now;
                // A new slip starts at the date. Edit mode starts at the page number, where Enter
                // loads a slip.
                if (!IsEdit)
                {
                    dtpDate.Focus();
                }
                else if (IsEdit)
                {
                    txtPageNumber.Focus();
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }


        }

        /// <summary>
        /// Enter and Down move focus to the next control, and Up moves it to the previous one.
        /// </summary>
        private void NextPrv_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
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
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        /// <summary>
        /// Moves keyboard focus to the next element, the same as changeFocuse, and reports any
        /// error.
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
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }
        /// <summary>
        /// Moves keyboard focus to the previous element in tab order, or does nothing when no
        /// element has focus.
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
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Called when the owner list closes. Shows the owner's picture, or no picture, and on a
        /// new slip handles a change of owner.
        /// </summary>
        private void CheckIsPersonChange()
        {
            try
            {
                CustomerPicture CheqPicture = new CustomerPicture();
                var customerCheq = new GetHavaleBongah().GetCustomerPicture(CustomerFrm.CustomerCode.Customer_ID);
                if (customerCheq != null)
                    imgcustomer.Source = LoadImage(customerCheq);
                else
                    imgcustomer.Source = null;
                // On a new slip, picking a different owner than the one the rows were entered for
                // asks before clearing all rows. Answering No puts the earlier owner back. The
                // first pick of an owner only records its id, in the else branch below.
                if (customerIdSelect > 0 && cmbSearchPeopel.Visibility == Visibility.Visible && !IsEdit)
                {
                    if (CustomerFrm.CustomerCode.Customer_ID > 0)
                    {
                        if (CustomerFrm.CustomerCode.Customer_ID != customerIdSelect)
                        {
                            MessageBoxResult res = AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.", "با تغییر شخص کلیه ردیفهای این برگه پاک خواهد شد\nآیا شخص تغییر یابد ؟"),
                       Lang.ChangLanguage("", "خطا"), MessageBoxButton.YesNo, MessageBoxImage.Question);
                            if (res == MessageBoxResult.Yes)
                            {
                                // Only ReferId 35 replaces the remembered owner id here.
                                if (ReferId == 35) customerIdSelect = CustomerFrm.CustomerCode.Customer_ID;
                                lstHavale = new List<csBongahDetail>();
                                AddNewRow();
                            }
                            else
                            {
                                // The earlier owner is selected again in the search tree, and the
                                // rows stay as they were.
                                CustomerFrm.TreeDevSelectCustomer(customerIdSelect);
                            }
                        }
                    }
                }
                else
                {
                    // In edit mode, while the picker is hidden, or on the first pick, the current
                    // owner's id is only recorded.
                    customerIdSelect = CustomerFrm.CustomerCode.Customer_ID;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Turns stored picture bytes into an image. For a null value it returns a BitmapImage that
        /// was never initialised.
        /// </summary>
        private BitmapImage LoadImage(System.Data.Linq.Binary image)
        {
            var imageSource = new BitmapImage();

            try
            {
                if (image != null)
                {
                    imageSource.BeginInit();
                    imageSource.CreateOptions = BitmapCreateOptions.None;
                    imageSource.CacheOption = BitmapCacheOption.Default;
                    // The picture is decoded from an in-memory copy of the stored bytes. If
                    // decoding fails, an empty image is returned.
                    imageSource.StreamSource = new MemoryStream(image.ToArray()); ;
                    imageSource.EndInit();
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

            return imageSource;
        }

        /// <summary>
        /// Keyboard handling for the receiver picker, the same as the owner picker's.
        /// </summary>
        private void cmbSearchReciever_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    if (!cmbSearchReciever.IsDropDownOpen)
                        return;
                    else { RecieverFrm.txtSearchCuName.Focus(); e.Handled = true; };
                }
                else if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (RecieverFrm.txtSearchCuName.Text == "")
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
                    if (cmbSearchReciever.SelectedIndex == 0)
                    {
                        if (cmbSearchReciever.IsDropDownOpen == false)
                        {
                            cmbSearchReciever.IsDropDownOpen = true;
                            if (cmbSearchReciever.IsDropDownOpen == true)
                            {
                                RecieverFrm.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (RecieverFrm.txtSearchCuName.Text == "")
                            {
                                cmbSearchReciever.IsDropDownOpen = !cmbSearchReciever.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        // A receiver counts as chosen when its CustomerCode.ID is above zero.
                        if (RecieverFrm.CustomerCode != null && RecieverFrm.CustomerCode.ID > 0)
                        {
                            cmbSearchReciever.SelectedIndex = 1;
                        }
                        else
                        {
                            if (cmbSearchReciever.IsDropDownOpen == false)
                            {
                                cmbSearchReciever.IsDropDownOpen = true;
                                RecieverFrm.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (cmbSearchReciever.IsDropDownOpen == false)
                    {

                        changeFocuse();
                        e.Handled = true;
                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        private void cmbSearchReciever_DropDownOpened(object sender, EventArgs e)
        {
            cmbSearchReciever.SelectedItem = null;
        }
        /// <summary>
        /// Focus moves from the receiver picker to the driver picker.
        /// </summary>
        private void cmbSearchReciever_DropDownClosed(object sender, EventArgs e)
        {
             cmbDriver.Focus();
        }
        /// <summary>
        /// Index 2 is the new-person item, as in the owner picker.
        /// </summary>
        private void cmbSearchReciever_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSearchReciever.SelectedIndex == 2)
                {
                    newCustomerAddReciever();
                    cmbSearchReciever.SelectedIndex = 1;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Works like newCustomerAdd, but the new person becomes the receiver.
        /// </summary>
        private void newCustomerAddReciever()
        {
            try
            {
                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople frmFastcustomer = new ucFastDefinePeople(false,"");
                    frmFastcustomer.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var newWindow = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = frmFastcustomer };
                    newWindow.FontFamily = this.FontFamily;
                    newWindow.FontSize = this.FontSize;
                    newWindow.ShowDialog();
                    idSaveCustomer = frmFastcustomer.idCustomerSave;
                    RecieverFrm.SearchCustomer();
                }
                else
                {
                    ucPeople frm = new ucPeople(0);
                    frm.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var newWindow = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = frm };
                    newWindow.FontFamily = this.FontFamily;
                    newWindow.FontSize = this.FontSize;
                    newWindow.ShowDialog();
                    idSaveCustomer = frm.idSaveCustomer;
                    RecieverFrm.SearchCustomer();
                }
                if (idSaveCustomer != 0)
                {
                    // The owner list is refreshed as well, so the new person can also be picked as
                    // owner.
                    CustomerFrm.SearchCustomer();
                    RecieverFrm.CustomerCode = RecieverFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    RecieverFrm.lblSEarchPersonDef.Text = RecieverFrm.CustomerCode.Name + " " + RecieverFrm.CustomerCode.Family + " " + RecieverFrm.CustomerCode.Code;
                    cmbSearchReciever.SelectedIndex = 1;
                }

            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Editing from the button runs without a print sender.
            EditHavale(null, 0);
        }

        /// <summary>
        /// Shows the configured shortcut next to each action's button. The edit-print label shows
        /// the save-print key because the key handler sends that key to EditHavale in edit mode.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
            txbEdit.Text = KeyboardShortcut.PKEditClose;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbClose.Text = KeyboardShortcut.PKClose;
            txbSaveDriver.Text = KeyboardShortcut.PKDriver;
            txbSavePrint.Text = KeyboardShortcut.PKSavePrint;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbPrint.Text = KeyboardShortcut.PKPrint;
        }

        /// <summary>
        /// Copies a loaded slip header and its rows into the form: text fields, owner, driver,
        /// receiver and grid. The owner and driver pickers are enabled and set to index 1, their
        /// search item.
        /// </summary>
        private void ShowSearch(csBongahHeader Bongah)
        {
            try
            {
                cmbDriver.IsEnabled = true;
                cmbSearchPeopel.IsEnabled = true;
                txtBarbari.Text = Bongah.barbari;
                txtBarname.Text = Bongah.BarnamehNumber;
                txtCertificate.Text = Bongah.license;
                txtFrom.Text = Bongah.CityAddress;
                txtHavaleDescription.Text = Bongah.Description;
                // A null driver payment shows as blank and counts as 0.
                txbPayDriver.Text = Bongah.PayDriverTotal == null ? "" : Bongah.PayDriverTotal.Value.ToString("#,##");
                payDriverAmount = Bongah.PayDriverTotal != null ? Bongah.PayDriverTotal : 0;
                payDriverID = Bongah.PayDriverID;
                txtPageNumber.Text = Bongah.BonghahPageNum.Value.ToString("#.##");
                txtSender.Text = Bongah.SenderName;
                dtpDate.SelectedDateTime = Bongah.Date;
                txtHavaleNum.Text = Bongah.HavaleNumber.Value.ToString("#.##");
                // The header description maps to the list index: fax is 1, written is 2, and
                // anything else, including null, is 3.
                cmbHavale.SelectedIndex = Bongah.HeaderDescription == "فکس" ? 1 : Bongah.HeaderDescription == "کتبی" ? 2 : 3;
                txtTotalAmountPure.Text = Bongah.TotalAmount.Value.ToString("#.##");
                // A null total count leaves the box empty.
                txtTotalCount.Text = Bongah.TotalCount == null ? null : Bongah.TotalCount.GetValueOrDefault().ToString("#.##");
                txtNationalCode.Text = Bongah.CarDriverNationalCode;
                txtMobile.Text = Bongah.CarDriverMobile;
                // The owner is reselected in the search tree by id, and 0 is used when the id is
                // null.
                CustomerFrm.CustomerCode = CustomerFrm.TreeDevSelectCustomer(Bongah.CustomerID ?? 0);
                CustomerFrm.lblSEarchPersonDef.Text =  CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                cmbSearchPeopel.IsDropDownOpen = true;
                cmbSearchPeopel.SelectedIndex = 1;
                txbNamePeople.Text =  CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;

                // The driver is found in the tree's own list by CarDriverID and then made the
                // picker's current driver.
                DriverFrm.treeDevSearchDriver.SelectedItem = (DriverFrm.treeDevSearchDriver.ItemsSource as List<CarDriver>).Where(w => w.CarDriverID == Bongah.CarDriverID).FirstOrDefault();
                DriverFrm.DriverCode = DriverFrm.treeDevSearchDriver.SelectedItem as CarDriver;
                DriverFrm.lblSEarchPersonDef.Text = DriverFrm.DriverCode.FullName;
                cmbDriver.IsDropDownOpen = true;
                cmbDriver.SelectedIndex = 1;
                txbNameDriver.Text = DriverFrm.DriverCode.FullName;
                // Receiver fields are filled only when the slip has a transfer id above zero.
                if (Bongah.TransferID > 0)
                {
                    cmbSearchReciever.IsEnabled = true;
                    RecieverFrm.CustomerCode = RecieverFrm.TreeDevSelectCustomer(Bongah.TransferID ?? 0);
                    RecieverFrm.lblSEarchPersonDef.Text = RecieverFrm.CustomerCode.Name + " " + RecieverFrm.CustomerCode.Family + " " + RecieverFrm.CustomerCode.Code;
                    cmbSearchReciever.IsDropDownOpen = true;
                    cmbSearchReciever.SelectedIndex = 1;
                    txbNameReceiver.Text = RecieverFrm.CustomerCode.Name + " " + RecieverFrm.CustomerCode.Family + " " + RecieverFrm.CustomerCode.Code;
                }
                txtNumberCar.Text = Bongah.CarNumber;
                grdHavaleBongah.ItemsSource = null;
                grdHavaleBongah.ItemsSource = Bongah.BongahDetail;
                // lstHavale becomes the same list object that the grid displays, so later edits to
                // either one affect both.
                lstHavale = (List<csBongahDetail>)grdHavaleBongah.ItemsSource;
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }


        }
        /// <summary>
        /// Opens the slip list for this ReferId. When a slip is picked, it logs the view, loads
        /// that slip and shows it.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<Unit> lstUnit = new RepositoryService().GetUnit();
                Product selectProduct = new Product();
                UcReportEnterExitBongah uc_HavaleAbstract = new UcReportEnterExitBongah(ReferId, true);
                var newWindow = new Window { FontSize = StaticVariable.mainWindows.FontSize, FontFamily = StaticVariable.mainWindows.FontFamily, Content = uc_HavaleAbstract };
                newWindow.ShowDialog();
                // bongahID takes the dialog's value before the check, so a result of 0 also clears
                // the current id.
                bongahID = uc_HavaleAbstract.idHavaleSelect;
                if (uc_HavaleAbstract.idHavaleSelect > 0)
                {
                    if (ReferId == 34)
                    {
                        // Log code 613 is written for ReferId 34 and 614 for any other ReferId.
                        new csForSetting().SaveLog(613, bongahID, null, null, dtpDate.SelectedDateTime);
                    }
                    else
                    {
                        new csForSetting().SaveLog(614, bongahID, null, null, dtpDate.SelectedDateTime);
                    }
                    csBongahHeader Bongah = new ClassFillMyForm().FillBongah(SharedClassStatic.USID, bongahID, null, ReferId);
                    ShowSearch(Bongah);
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Deletes the slip on screen after asking for confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteHavale();
        }
        private void DeleteHavale()
        {
            try
            {
                // Nothing happens unless a slip id is known.
                if (bongahID > 0)
                {
                    if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید حواله حذف گردد؟"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Audit log and success message appear only when deletion reports success.
                        // The screen is then replaced by a fresh instance in browse mode.
                        bool val = new InsertEditBongah().DeleteBongahBase(bongahID);
                        if (val)
                        {
                            // Only ReferId 34 and 35 write a delete log entry.
                            if (ReferId == 34)
                            {
                                new csForSetting().SaveLog(634, bongahID, null, null, dtpDate.SelectedDateTime);
                            }
                            else if (ReferId == 35)
                            {
                                new csForSetting().SaveLog(635, bongahID, null, null, dtpDate.SelectedDateTime);
                            }
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ChangesPersonWasSuccessful", "حذف با موفقیت انجام شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            // The new instance opens in browse mode with no slip loaded.
                            ucHavaleBongah frm = new ucHavaleBongah(ReferId, true, atf);
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                            Design.Classes.StaticVariable.mainWindows.openWindowModel(frm);
                        }

                    }
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// In edit mode, Enter loads a slip by its page number. Otherwise Enter and the arrow keys
        /// move focus.
        /// </summary>
        private void txtPageNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (IsEdit && e.Key == Key.Return)
                {
                    // In edit mode, Enter on the page number loads the slip with that page number.
                    // A non-numeric entry throws and the error is reported through the catch.
                    csBongahHeader Bongah = new ClassFillMyForm().FillBongah(SharedClassStatic.USID, 0, decimal.Parse(txtPageNumber.Text), ReferId);
                    if (Bongah != null)
                    {
                        using (BongahDataContext conn = new BongahDataContext())
                        {
                            var pagenum = decimal.Parse(txtPageNumber.Text);
                            // bongahID is looked up separately among non-recycled slips with the
                            // same page number and ReferId, so delete and print act on that slip.
                            bongahID = conn.Bongah.Where(w => w.BonghahPageNum == pagenum && w.Bonghah_ReferID == this.ReferId && (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)).Select(w => w.Bonghah_ID).FirstOrDefault();
                        }
                        if (Bongah != null && Bongah.ID > 0)
                        {
                            ShowSearch(Bongah);
                        }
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
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        /// <summary>
        /// Saves the grid's column layout under key 84 when the expander closes.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            new ClassSettings().SaveSettingsDataGrid(grdHavaleBongah.Columns.ToList(), 84);
        }

        /// <summary>
        /// Turns configured shortcut keys into actions. Each action runs only while its button is
        /// visible or enabled, and most actions are blocked after next and previous browsing.
        /// </summary>
        private void UcHavaleBongah_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to KeyOperation, which the switch below reads.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.savePrint:
                        // Save-and-print uses the first report button. It is blocked in report
                        // mode and while browsing with next and previous.
                        if (splbtnPrint.Visibility == Visibility.Visible && !IsReport && !IsPreNext)
                            SaveHavale(stpPrint.Children[0], 2);
                        else if (IsEdit && !IsReport && !IsPreNext)
                        {
                            // In edit mode the first edit-print button is used instead.
                            EditHavale(stpPrintEdit.Children[0], 2);
                        }
                        break;
                    case KeyOperationM.saveNext:
                        if (btnSaveNext.Visibility == Visibility.Visible && !IsPreNext)
                            SaveHavale(sender, 0);
                        break;
                    case KeyOperationM.edit:
                        if (btnEdit.IsEnabled)
                            EditHavale(sender, 0);
                        break;
                    // Save-close saves a new slip with mode 1, or in edit mode runs EditHavale
                    // with mode 2.
                    case KeyOperationM.saveClose:
                        if (btnSaveClose.Visibility == Visibility.Visible && !IsPreNext)
                            SaveHavale(sender, 1);
                        else if (btnEdit.IsEnabled && !IsPreNext)
                            EditHavale(sender, 2);
                        break;
                    case KeyOperationM.close:
                        if (btnCansel.IsEnabled)
                        {
                            // The close key asks for confirmation, but only while the close button
                            // is enabled.
                            if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                       Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                                btnCansel_Click(null, null);
                        }
                        break;
                    case KeyOperationM.delete:
                        if (btnDelete.IsEnabled && !IsPreNext)
                            btnDelete_Click(null, null);
                        break;
                    case KeyOperationM.Driver:
                        if (btnSaveDriver.IsEnabled && !IsPreNext)
                            btnSaveDriver_Click_1(null, null);
                        break;
                    // Prints the slip on screen, the same as clicking the print-existing button.
                    case KeyOperationM.OprintNew:
                        if (splbtnPrintHavale.IsEnabled && splbtnPrintHavale.Visibility == Visibility.Visible)
                            splbtnPrintHavale_Click(null, null);
                        break;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Space opens a closed list, and an open list keeps Space for itself.
        /// </summary>
        private void cmbHavale_PreviewKeyDown(object sender, KeyEventArgs e)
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
                // Enter moves on only once a real type is picked. On the placeholder at index 0 it
                // opens the list.
                if (cmbHavale.SelectedIndex > 0)
                {
                    GoToNextTab();
                }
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

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Moves one page number forward. If nothing exists there, the form stays as it is.
                decimal pagenumber = decimal.Parse(txtPageNumber.Text) + 1;
                // For example, page 41 looks up page 42. Report and browsing modes turn on before
                // the lookup, so they stay on even when no slip is found.
                IsReport = true;
                IsPreNext = true;
                splbtnPrintHavale.Visibility = Visibility.Visible;
                csBongahHeader Bongah = new ClassFillMyForm().FillBongah(SharedClassStatic.USID, 0, pagenumber, ReferId);
                if (Bongah != null && Bongah.ID > 0)
                {
                    bongahID = Bongah.ID ?? 0;
                    ShowSearch(Bongah);
                    // The page number is passed where ControlToolbox expects an id. That method
                    // only tests the value for being above zero, and nextpre true stops it from
                    // reloading.
                    ControlToolbox(ReferId, false, Convert.ToInt32(pagenumber), true);
                    splbtnPrint.IsEnabled = true;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Moves one page number back, with the same rules as the next button.
                decimal pagenumber = decimal.Parse(txtPageNumber.Text) - 1;
                IsReport = true;
                IsPreNext = true;
                splbtnPrintHavale.Visibility = Visibility.Visible;
                csBongahHeader Bongah = new ClassFillMyForm().FillBongah(SharedClassStatic.USID, 0, pagenumber, ReferId);
                if (Bongah != null && Bongah.ID > 0)
                {
                    bongahID = Bongah.ID ?? 0;
                    ShowSearch(Bongah);
                    ControlToolbox(ReferId, false, Convert.ToInt32(pagenumber), true);
                    splbtnPrint.IsEnabled = true;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        private void btnNewHavale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current screen is closed before a new empty slip with the same ReferId and
                // print setting is opened.
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                ucHavaleBongah frm = new ucHavaleBongah(ReferId, atf);
                Design.Classes.StaticVariable.mainWindows.openWindowModel(frm);
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }
        /// <summary>
        /// The Gregorian date list opens as soon as its editor loads.
        /// </summary>
        private void cmbGregorianDates_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        private void cmbGregorianDates_DropDownClosed_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Up and Down move the date selection by one item within the list's bounds.
        /// </summary>
        private void cmbGregorianDates_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        private void cmbGregorianDates_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void txtHavaleNum_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal val;
                decimal.TryParse(txtHavaleNum.Text, out val);
                // A slip number already used for this owner is cleared. An unparsable entry is
                // checked as 0.
                bool res = LoadFromSharDLL.RepeatHavaleNum(val,CustomerFrm.CustomerCode.ID);
                if (res) txtHavaleNum.Text = "";
            }
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }

        }

        private void splbtnPrintHavale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first report in its
                // list. Nothing happens while the list is empty.
                if (((((splbtnPrintHavale.DropDownContent as ScrollViewer).Content) as StackPanel).Children).Count > 0)
                {
                    var btn = (((splbtnPrintHavale.DropDownContent as ScrollViewer).Content) as StackPanel).Children[0] as Button;
                    btnPrintReport(btn, null);
                }
            }
            catch(Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Unlike splbtnPrint_Loaded_1, this builds the print-existing list in every mode.
        /// </summary>
        private void splbtnPrint_Loaded_2(object sender, RoutedEventArgs e)
        {
            try
            {
                    // The list is rebuilt on each load, and every button prints the current
                    // bongahID.
                    stpPrintHavale.Children.Clear();
                    List<csReportFilePrint> FilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                    foreach (csReportFilePrint item in FilePrint)
                    {
                        stpPrintHavale.Children.Add(item.pButton);
                    }
                    foreach (var item in stpPrintHavale.Children)
                    {
                        (item as Button).Click += btnPrintReport;
                    }
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves and prints with the first report in the list.
                if ((((((splbtnPrint).DropDownContent as ScrollViewer).Content) as StackPanel).Children).Count > 0)
                {
                    var btn = (((splbtnPrint.DropDownContent as ScrollViewer).Content) as StackPanel).Children[0] as Button;
                    btnSavePrint(btn, null);
                }
            }
            catch(Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// PageUp and PageDown open dictionaries as in the description box, and Enter and the arrow
        /// keys move focus.
        /// </summary>
        private void txtFrom_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.PageDown)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.PageUp)
                {
                    new csShowDictionary().dictionarystatic(8, sender as TextBox);
                    e.Handled = true;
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
            catch(Exception exp) {ClassExceptions.exeption(exp, ""); }
        }

        private void splbtnPrintEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Edits and prints with the first report in the list.
                if ((((((splbtnPrintEdit).DropDownContent as ScrollViewer).Content) as StackPanel).Children).Count > 0)
                {
                    var btn = (((splbtnPrintEdit.DropDownContent as ScrollViewer).Content) as StackPanel).Children[0] as Button;
                    btnEditPrint(btn, null);
                }
            }
            catch(Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        private void splbtnPrintEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // The list is rebuilt on each load, and every button edits then prints.
            stpPrintEdit.Children.Clear();
            // Uses the same report files as the other print lists, chosen by atf.
            List<csReportFilePrint> FilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
            foreach (csReportFilePrint item in FilePrint)
            {
                stpPrintEdit.Children.Add(item.pButton);
            }
            foreach (var item in stpPrintEdit.Children)
            {
                (item as Button).Click += btnEditPrint;
            }
        }
        /// <summary>
        /// Opens the product status report for the selected row after checking the user's access.
        /// </summary>
        private void MenuProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext conn = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    // The user is refused when a row matches this menu key, tab and user with
                    // no-access type 1 or 2, or when the user has a row with event 751.
                    if (conn.AccessUsers.Where(a => a.AccessUsers_KeyName == "RadMenuItemReportMonitorProduct" && a.AccessUsers_TabName == "RadRibbonTabReports2" && a.AccessUsers_USID == SharedClassStatic.USID &&
                         (a.AccessUsers_NoAccesstype == 1 || a.AccessUsers_NoAccesstype == 2) || (a.AccessUsers_EventID == 751 && a.AccessUsers_USID == SharedClassStatic.USID)).FirstOrDefault() != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
                // A product status report is shown only for a row that has a product.
                if ((grdHavaleBongah.SelectedItem as csBongahDetail)?.ProductID != 0 && (grdHavaleBongah.SelectedItem as csBongahDetail)?.ProductID != null)
                {
                    // The owner's ID is passed along, or null when no owner is set.
                    Report.SQLReport.Controls.Product.UcMonitoringProduct uc_MonitoringProduct = new Report.SQLReport.Controls.Product.UcMonitoringProduct((grdHavaleBongah.SelectedItem as csBongahDetail).ProductID,CustomerFrm.CustomerCode?.ID);
                    var newWindow = new Window();
                    newWindow.Content = uc_MonitoringProduct;
                    newWindow.FontFamily = this.FontFamily;
                    newWindow.FontSize = this.FontSize;
                    newWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // The report window opens at a fixed size of 920 by 670.
                    newWindow.Height = 670;
                    newWindow.Width = 920;
                    newWindow.ShowDialog();
                }
            }
            catch(Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Opens the person status report for the owner after the same kind of access check.
        /// </summary>
        private void MenuCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext conn = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Same check as the product menu, with event 750.
                    if (conn.AccessUsers.Where(a => a.AccessUsers_KeyName == "RadMenuItemReportMonitorCustomer" && a.AccessUsers_TabName == "RadRibbonTabReports2" && a.AccessUsers_USID == SharedClassStatic.USID &&
                        (a.AccessUsers_NoAccesstype == 1 || a.AccessUsers_NoAccesstype == 2) || (a.AccessUsers_EventID == 750 && a.AccessUsers_USID == SharedClassStatic.USID)).FirstOrDefault() != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
                // A person status report needs a chosen owner, or a picker that is hidden in view
                // mode.
                if (CustomerFrm.CustomerCode.ID > 0 && (cmbSearchPeopel.SelectedIndex > 0 || cmbSearchPeopel.Visibility == System.Windows.Visibility.Collapsed))
                {
                    // The owner's coding is passed along as well, 0 when it is missing, together
                    // with FrmPass.
                    Report.SQLReport.Controls.Customer.UcMonitoringCustomer uc_MonitoringCustomer = new Report.SQLReport.Controls.Customer.UcMonitoringCustomer(CustomerFrm.CustomerCode.ID, CustomerFrm.CustomerCode?.Customer_Coding ?? 0, FrmPass);
                    var newWindow = new Window();
                    newWindow.Content = uc_MonitoringCustomer;
                    newWindow.FontFamily = this.FontFamily;
                    newWindow.FontSize = this.FontSize;
                    newWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    newWindow.Height = 670;
                    newWindow.Width = 920;
                    newWindow.ShowDialog();
                }
            }
            catch(Exception exp) { ClassExceptions.exeption(exp, ""); }
        }
    }
}
