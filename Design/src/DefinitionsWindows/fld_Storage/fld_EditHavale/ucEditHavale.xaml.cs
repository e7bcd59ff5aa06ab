/*
 * Edits or deletes a stored havale and its rows, or shows one read-only when built in report mode.
 * LoadHavale finds a havale by ID or by FishID, fills the header controls and binds lstHavale to
 * grdHavale. It also keeps the loaded counts in lstHavaleOld and picks a StatusHavale, which later
 * decides which rows and columns may change. Grid events and modal windows edit lstHavale in
 * place, sharing the unit field and the static Factor.MegdarKala between the product, unit and
 * new-row steps. EditHavale validates everything, saves through InsertEditHavaleAndStore and then
 * closes, reopens or prints according to its type argument.
 */
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_Reports.fld_Store;
using Microsoft.Win32;
using Report.SQLReport.Controls.Product;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    ///حواله-ورود و خروج حواله-ReferID 
    /// 34=>حواله ورود 
    /// 35=>حواله خروج   
    /// </summary>
    public partial class ucEditHavale : UserControl
    {
        /// <summary>
        /// Does the database reads used here: the havale lookup by ID or FishID, its rows, the
        /// factor and produce checks, general settings and single customers.
        /// </summary>
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        /// <summary>
        /// Rows shown in grdHavale. The grid is bound to this same list object, so cell edits,
        /// added rows and removed rows all land here, and EditHavale sends this list to the save.
        /// LoadHavale, Product_Closing and a successful edit replace it.
        /// </summary>
        List<ClassFactorDetail> lstHavale = new List<ClassFactorDetail>();
        /// <summary>
        /// Read only by CheckFactor, which compares each current count against the count the same
        /// product had when the havale was loaded.
        /// </summary>
        List<ClassFactorDetail> lstHavaleOld = new List<ClassFactorDetail>();

        /// <summary>
        /// The havale as loaded. It stays null until LoadHavale finds one, and while it is null the
        /// Loaded handler disables delete, edit and save-and-print. EditHavale passes it and its ID
        /// to the save, and Delete passes it to DeleteHavale.
        /// </summary>
        Havale havalePrev = null;
        /// <summary>
        /// ID of the loaded havale. It is used for attachments, for printing after load, for the
        /// produce check and as Havale_EditID on the record that EditHavale builds.
        /// </summary>
        int havaleID = 0;
        /// <summary>
        /// تعیین نوع اجزاء حواله
        /// </summary>
        StatusHavale status;

        bool IsFromFactor = false;
        /// <summary>
        /// Filled by Load_Havale_Edit through ref. When it is true, EditHavale runs CheckFactor
        /// before saving, and Delete passes it on to DeleteHavale.
        /// </summary>
        bool factorfinish = false;
        /// <summary>
        /// Both are filled by Load_Havale_Edit through ref. Havalefactor locks edit, save-and-print
        /// and delete, while FactorHavale locks edit and save-and-print but leaves delete enabled.
        /// Either one sets abilityForEditHavale to false.
        /// </summary>
        bool Havalefactor = false, FactorHavale;
        /// <summary>
        /// True makes the control view-only. The four-argument constructor then hides or disables
        /// the editing controls, LoadHavale skips its warning boxes and the edit-date lock,
        /// EditHavale always closes after saving, and Delete closes instead of reopening an empty
        /// editor.
        /// </summary>
        bool IsReport = true;
        /// <summary>
        /// Becomes true when a havale loads and is set back to false by either lock flag.
        /// splbtnPrintFactor_Click reads it: when true the havale is saved before its factor
        /// prints, otherwise the factor prints directly.
        /// </summary>
        bool abilityForEditHavale = false;
        /// <summary>
        /// Selects the entry or exit wording, the print referID and the search filter. Only 34 and
        /// 35 are tested. Any other value, including the 0 left by the parameterless constructor,
        /// gets the exit-havale name and print referID 2.
        /// </summary>
        int ReferID;
        /// <summary>
        /// FishID of the loaded havale, shown in the confirmation and result messages of edit and
        /// delete.
        /// </summary>
        decimal FishID1 = 0;

        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// One-shot timer started on Loaded. It returns focus to txtNunber after two seconds and
        /// then stops itself.
        /// </summary>
        DispatcherTimer t = new DispatcherTimer();
        /// <summary>
        /// بررسی وضعیت باز شدن پنجره سریال
        /// </summary>
        bool canOpenSerialWin = true;
        int Customer_Id = 0;
        /// <summary>
        /// Cleared by LoadHavale when the havale is dated before the limit from
        /// GetLastEditOperation. While it is false, EditHavale refuses to save.
        /// </summary>
        bool UserCanEdit_op464 = true;
        bool IsSerialSuccssed = true;
        /// <summary>
        /// Title of the unit chosen in Product_Closing. unit_Closing writes it into the row's
        /// FactorDetail_Unit, so the unit window applies whatever title was stored for the last
        /// product chosen.
        /// </summary>
        string unit = "";
        int select = 0;
        RepositoryService reposit = new RepositoryService();
        string Sodur = "";
        /// <summary>
        /// Print-template selector passed to GetPrintFile for the havale print menus.
        /// splbtnPrintFactor_Loaded uses its own local value instead.
        /// </summary>
        int atf = 21;

        /// <summary>
        /// Leaves ReferID at 0, so neither branch of LoadReferFactor sets the factor button text.
        /// </summary>
        public ucEditHavale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a stored havale by ID or by FishID. Chaining to this(_Refer) first sets ReferID
        /// and builds the controls, which LoadHavale needs. IsReport is set before LoadHavale
        /// because LoadHavale checks it for the warnings and the edit-date lock.
        /// </summary>
        public ucEditHavale(int _Refer, int id, decimal FishID, bool _IsReport = false)
            : this(_Refer)
        {
            IsReport = _IsReport;
            LoadHavale(id, FishID);
            if (IsReport)
            {
                // Report mode hides every button that edits, deletes, saves or searches. It shows
                // the print-after-load button in place of save-and-print and adds the read-only
                // serials menu.
                btnEditClose.Visibility = btnEditNext.Visibility = btnDelete.Visibility = btnManual.Visibility = btnProduce.Visibility = btnSearch.Visibility =
                btnShowAllFactor.Visibility = btnManual.Visibility = System.Windows.Visibility.Collapsed;
                grdHavale.IsReadOnly = true;
                cmbCustomer.Visibility = System.Windows.Visibility.Collapsed;
                txtNunber.IsEnabled = false;
                dtpDate.IsEnabled = false;
                txtDesc.IsReadOnly = true;
                chkIsReturn.IsEnabled = false;
                txbName.Visibility = System.Windows.Visibility.Visible;
                splbtnPrint1.Visibility = System.Windows.Visibility.Visible;
                splbtnPrint.Visibility = System.Windows.Visibility.Collapsed;
                menuShowSerials.Visibility = System.Windows.Visibility.Visible;
            }
            // Runs a second time now that IsReport has its final value, because the chained
            // constructor ran it while IsReport was still false.
            Can_PrintFactorInHavale();
        }

        /// <summary>
        /// Opens an empty editor for ReferID. A havale is then loaded by typing a number and
        /// pressing Enter, or through the search window.
        /// </summary>
        public ucEditHavale(int _Refer)
        {
            ReferID = _Refer;
            InitializeComponent();
            IsReport = false;
            Can_PrintFactorInHavale();
        }
        /// <summary>
        /// Shows the current shortcut text from KeyboardShortcut next to each action button.
        /// </summary>
        void shortcutKey()
        {
            //ثبت و بعدی : 
            txbEditNext.Text = KeyboardShortcut.PKSaveNext;

            //ویرایش و بستن:
            txbEditClose.Text = KeyboardShortcut.PKEditClose;

            //حذف:
            txbDelete.Text = KeyboardShortcut.PKDelete;

            //خروج
            txbCancel.Text = KeyboardShortcut.PKClose;

            //ذخیره و چاپ:
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
        }

        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to KeyboardShortcut.KeyOperation, which the switch
                // reads. Each action runs only while its button is enabled and visible, so states
                // that lock or hide buttons (report mode, produce havale, factor locks, nothing
                // loaded) also block the shortcut. Close has no such check.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Save:
                        if (btnEditNext.IsEnabled && btnEditNext.Visibility == Visibility.Visible)
                            EditHavale(1, sender);
                        break;
                    case KeyOperationM.EditAndClose:
                        if (btnEditClose.IsEnabled && btnEditClose.Visibility == Visibility.Visible)
                            EditHavale(2, sender);
                        break;
                    case KeyOperationM.Delete:
                        if (btnDelete.IsEnabled && btnDelete.Visibility == Visibility.Visible)
                            Delete();
                        break;
                    case KeyOperationM.Close:
                        Classes.StaticVariable.mainWindows.closeWin(this);
                        break;

                    // Uses the first save-and-print template, just as a click on the split button
                    // itself would.
                    case KeyOperationM.Print://save & print
                        if (splbtnPrint.IsEnabled && splbtnPrint.Visibility == System.Windows.Visibility.Visible)
                            splbtnPrint_Click_1(sender, e);
                        break;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                shortcutKey();
                txtNunber.Focus();
                // Nothing is loaded yet, so every action that needs havalePrev is disabled.
                // LoadHavale re-enables them when it finds a havale.
                if (havalePrev == null)
                    btnDelete.IsEnabled = false;
                cmbCustomer.SelectedItem = 0;
                cmbCustomer.IsDropDownOpen = true;
                cmbCustomer.IsDropDownOpen = false;

                if (havalePrev == null)
                {
                    btnEditClose.IsEnabled = false;
                    btnEditNext.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                }
                else
                    cmbCustomer.SelectedIndex = 1;
                LoadReferFactor();
                txtNunber.TabIndex = 0;
                // Puts focus back on the number box two seconds after loading. T_Tick stops the
                // timer, so it fires once per start.
                t.Interval = new TimeSpan(0, 0, 2);
                t.Tick += T_Tick;
                t.Start();

                // With this user option equal to 1, the serial column is read-only and
                // BeginningEdit no longer opens the serial window.
                if (new ClassUserOptions().CheckOption_intValue(513) == 1)//غیرفعال سازی سریال
                {
                    colSerial.IsReadOnly = true;
                    canOpenSerialWin = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void T_Tick(object sender, EventArgs e)
        {
            t.Stop();
            txtNunber.Focus();
        }

        /// <summary>
        /// تغییر زبان عبارت فاکتور در حواله بر اساس حواله ورود و خروج
        /// </summary>
        void LoadReferFactor()
        {
            try
            {
                // Clears the content and writes only the prefix. LoadHavale then appends the
                // factor number, so calling this again resets the text instead of adding the
                // number twice.
                if (ReferID == 34)//حواله ورود
                {
                    btnFactor.Content = "";
                    btnFactor.Content = Lang.ChangLanguage("Message.PurchaseInvoiceNumber", "فاکتور خرید شماره") + " ";
                }
                else if (ReferID == 35)//حواله خروج
                {
                    btnFactor.Content = "";
                    btnFactor.Content = Lang.ChangLanguage("Message.SalesInvoiceNo", "فاکتور فروش شماره") + " ";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        void LoadHavale(int idhavale, decimal FishID)
        {
            try
            {
                string CustomerName = "";
                decimal? FactorNumber = 0, Customer_Code = 0;
                SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel ucCustomerSelect = new SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel();
                // Looks the havale up by idhavale or by FishID within ReferID and fills the ref
                // outputs: customer name and code, factor number, and the flags factorfinish,
                // Havalefactor and FactorHavale. Callers pass either an ID with FishID 0 (search
                // window) or ID 0 with a FishID (number box).
                Havale Havale = LoadOperation.Load_Havale_Edit(idhavale, ReferID, FishID, ref CustomerName, ref FactorNumber, ref Customer_Code, ref factorfinish, ref Havalefactor, ref FactorHavale);

                if (!IsReport)
                {
                    UserCanEdit_op464 = true;
                    // Edit-date lock. For example, if GetLastEditOperation returns a date one day
                    // after Havale_Date, the flag is cleared and EditHavale stops with a message.
                    // A null date leaves editing allowed.
                    DateTime? OperationDatetime = new DataBase.GetFromDatabase.GetFactorForLoad().GetLastEditOperation();
                    if (OperationDatetime != null)
                        if (Havale != null && Havale.Havale_Date < OperationDatetime)
                        {
                            UserCanEdit_op464 = false;
                        }
                }

                if (Havale != null)
                {
                    // A found havale re-enables and shows edit, delete and save-and-print. The
                    // produce and factor checks below may then hide or lock them again.
                    chkIsReturn.IsChecked = Havale.Havale_isReturn ?? false;
                    havalePrev = Havale;
                    abilityForEditHavale = true;

                    btnDelete.IsEnabled = true;
                    btnEditClose.IsEnabled = true;
                    btnEditNext.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    btnDelete.Visibility = System.Windows.Visibility.Visible;
                    btnEditClose.Visibility = System.Windows.Visibility.Visible;
                    btnEditNext.Visibility = System.Windows.Visibility.Visible;
                    splbtnPrint.Visibility = System.Windows.Visibility.Visible;
                    dtpDate.SelectedDateTime = Havale.Havale_Date;
                    // The custom format "#.##" prints at most two decimals and prints nothing for
                    // zero. So 120 shows as 120, 12.50 as 12.5, and a null FishID leaves the box
                    // empty.
                    txtNunber.Text = (Havale.Havale_FishID ?? 0).ToString("#.##");
                    // The customer is matched by code against ucCustomer's preloaded list. The
                    // displayed name comes separately from the name returned by the load.
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => (decimal?)w.Code == Customer_Code).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = CustomerName;
                    txbName.Text = CustomerName;

                    Customer_Id = ucCustomer.CustomerCode.Customer_ID;
                    cmbCustomer.SelectedIndex = 1;
                    havaleID = Havale.Havale_ID;
                    txtDesc.Text = Havale.Havale_Description;
                    FishID1 = Havale.Havale_FishID ?? 0;

                    lstHavale = LoadOperation.Load_Havale_List_Havale_Edit(Havale.Havale_ID);
                    // Sum of DisplayCount over all rows. CellEditEnding recomputes it after every
                    // count edit.
                    txtTotalCount.Text = lstHavale.Sum(w => w.DisplayCount).ToString("#.##");
                    if (lstHavale.Count > 0)
                    {
                        // Only the last row gets visible set to Visible. AddNewRow and
                        // grdHavale_UnloadingRow keep that rule as rows are added or unloaded.
                        lstHavale[lstHavale.Count - 1].visible = Visibility.Visible;
                    }
                    IsFromFactor = LoadOperation.GetCheckFactor(Havale.Havale_FactorID);
                    // Setting ItemsSource to null and back makes the grid read the List again,
                    // because a List raises no change notifications of its own. The same pair
                    // recurs wherever rows are added, removed or replaced.
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = lstHavale;
                    // Shows who registered the havale and when. An unknown user or a null DateSet
                    // leaves the matching text empty.
                    User user = reposit.GetUser().Where(w => w.Users_ID == Havale.Havale_USID).FirstOrDefault();

                    txbUserName.Text = user != null ? user.Users_Name + " " + user.Users_Family + " (" + user.Users_UserName + ") " : "";
                    txbDateSet.Text = Havale.Havale_DateSet == null ? "" : Havale.Havale_DateSet.Value.ToString("yyyy/MM/dd - HH:mm");

                    // This keeps a separate copy of each row's product and loaded count, so row
                    // edits in lstHavale do not change lstHavaleOld.
                    lstHavaleOld = lstHavale.Select(s => new ClassFactorDetail { FactorDetail_ProductID = s.FactorDetail_ProductID, FactorDetail_Count = s.FactorDetail_Count }).ToList();

                    //loadFileAttach
                    lstFile = new ClassAttachmentFile().LoadFileAttach(havaleID, ReferID);
                    // Attachments are loaded for havaleID and ReferID, and their count goes into
                    // the tooltip. EditHavale later stores this list against the ID that the save
                    // returns.
                    btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

                    // A havale made from a produce document can only be printed. Every edit,
                    // delete, factor and manual control is hidden, and the produce and
                    // print-after-load buttons are shown.
                    if (Havale.Havale_ProduceID > 0)
                    {
                        btnEditClose.Visibility = btnEditNext.Visibility = btnDelete.Visibility = splbtnPrint.Visibility = btnFactor.Visibility = btnManual.Visibility = System.Windows.Visibility.Collapsed;

                        btnProduce.Visibility = System.Windows.Visibility.Visible;
                        splbtnPrint1.Visibility = System.Windows.Visibility.Visible;
                    }

                    if (Havalefactor)//اگر حواله از روی فاکتور ثبت شده درنتیجه نمیتوان ویرایشش نمود
                    {
                        if (!IsReport)
                            AsanMessageBox.csAsanMessageBox.Show(string.Format(
                                Lang.ChangLanguage("Message.AccordingFactor", "از روی این حواله , فاکتور ثبت شده و قابل ویرایش یا حذف نمی باشد")),
                                Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        btnDelete.IsEnabled = false;
                        btnEditClose.IsEnabled = false;
                        btnEditNext.IsEnabled = false;
                        splbtnPrint.IsEnabled = false;
                        splbtnPrint1.Visibility = System.Windows.Visibility.Visible;
                        splbtnPrintFactor.Content = "چاپ فاکتور";
                        abilityForEditHavale = false;
                    }
                    // Unlike the Havalefactor case above, delete stays enabled here.
                    if (FactorHavale)//اگر حواله براساس فاکتور ثبت شده
                    {
                        if (!IsReport)
                            AsanMessageBox.csAsanMessageBox.Show(string.Format(
                                Lang.ChangLanguage("Message.AccordingFactor", "این حواله از روی فاکتور ثبت شده و امکان ویرایش وجود ندارد")),
                                Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        btnEditClose.IsEnabled = false;
                        btnEditNext.IsEnabled = false;
                        splbtnPrint.IsEnabled = false;
                        splbtnPrint1.Visibility = System.Windows.Visibility.Visible;
                        splbtnPrintFactor.Content = "چاپ فاکتور";
                        abilityForEditHavale = false;
                    }
                    // FactorBase: the havale has a factor ID. The customer is fixed, the add
                    // column is hidden, product changes are not offered, and CellEditEnding caps
                    // each count at the row's RemainCount.
                    if (Havale.Havale_FactorID != null)//Factor Base
                    {
                        btnFactor.Visibility = System.Windows.Visibility.Visible;
                        btnManual.Visibility = System.Windows.Visibility.Collapsed;
                        txbName.Visibility = System.Windows.Visibility.Visible;
                        cmbCustomer.Visibility = System.Windows.Visibility.Collapsed;
                        txbName.Text = CustomerName;
                        LoadReferFactor();

                        btnFactor.Content += (FactorNumber ?? 0).ToString("#.##");
                        colAdd.Visibility = System.Windows.Visibility.Collapsed;
                        status = StatusHavale.FactorBase;

                        List<ClassFactorDetail> lstHavaleDetail = new List<ClassFactorDetail>();

                        lstHavaleDetail = LoadOperation.Load_Havale_Factor_Detail_Edit(lstHavale);

                    }
                    else if (LoadOperation.Check_Factor_bool_Edit(Havale.Havale_ID))//havale base factor
                    {
                        // ManualBaseFactor: the havale has no factor ID, but
                        // Check_Factor_bool_Edit reports factors tied to it. Product changes on
                        // factor-linked rows are cancelled, counts may not fall below RemainCount,
                        // whole-havale delete is refused and row delete checks each linked row.
                        status = StatusHavale.ManualBaseFactor;
                        btnFactor.Visibility = System.Windows.Visibility.Collapsed;
                        btnManual.Visibility = System.Windows.Visibility.Visible;
                        txbName.Visibility = System.Windows.Visibility.Visible;
                        cmbCustomer.Visibility = System.Windows.Visibility.Collapsed;
                        txbName.Text = CustomerName;

                        List<ClassFactorDetail> lstHavaleDetail = new List<ClassFactorDetail>();

                        lstHavaleDetail = LoadOperation.Load_Factor_Detail_Edit(lstHavale);
                    }
                    else if (Havale.Havale_ProduceID == null || Havale.Havale_ProduceID == 0)//free havale
                    {
                        // ManualFree brings back the customer combo and the add column. A produce
                        // havale matches none of these branches, so status keeps the value it
                        // already had.
                        btnFactor.Visibility = System.Windows.Visibility.Collapsed;
                        btnManual.Visibility = System.Windows.Visibility.Visible;
                        txbName.Visibility = System.Windows.Visibility.Collapsed;
                        cmbCustomer.Visibility = System.Windows.Visibility.Visible;
                        colAdd.Visibility = System.Windows.Visibility.Visible;
                        status = StatusHavale.ManualFree;
                    }

                }
                else
                {
                    // No havale matched. The rows are cleared and the actions that need havalePrev
                    // are disabled, but the header fields and havalePrev from any earlier load
                    // stay as they were.
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = null;
                    btnDelete.IsEnabled = false;
                    btnEditClose.IsEnabled = false;
                    btnEditNext.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        #region Customer

        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }
        /// <summary>
        /// Clears the selection each time the list opens, so the closing handler decides again
        /// between index 0 and index 1.
        /// </summary>
        private void cmbCustomer_DropDownOpened_1(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
        }
        private void cmbCustomer_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Index 0 means no customer, 1 the customer held in ucCustomer, and 2 a new
                // person. Choosing 1 when no customer is set falls back to 0; choosing 2 opens the
                // define-person window.
                if (cmbCustomer.SelectedIndex == 1 && (ucCustomer.CustomerCode == null || ucCustomer.CustomerCode.Customer_ID == 0))
                {
                    cmbCustomer.SelectedIndex = 0;

                }
                else if (cmbCustomer.SelectedIndex == 2)//جدید
                {
                    newCustomerAdd();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            // When the list closes, the combo ends on index 1 if a customer with a positive ID is
            // set and an index other than 0 was chosen; otherwise it ends on 0.
            if (ucCustomer.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
            else
            {
                cmbCustomer.SelectedIndex = 0;
            }
        }
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Tab on the open list moves into the customer search box instead of leaving the
            // combo. Tab on the closed combo is left to normal navigation.
            if (e.Key == Key.Tab)
            {
                if (!cmbCustomer.IsDropDownOpen)
                    return;
                ucCustomer.txtSearchCuName.Focus();
                e.Handled = true;
            }
            else if (e.Key == Key.Space)
            {
                // Space toggles the list, except when the list is open and search text has been
                // typed, so a space can still go into the search box.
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
            else if (e.Key == Key.Return)
            {
                // Enter and Down on the closed combo move focus to the next control instead of
                // changing the selection.
                if (!cmbCustomer.IsDropDownOpen)
                {
                    e.Handled = true;
                    changeFocuse();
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
        /// <summary>
        /// ارجاع به صفحه تعریف آشخاص برای تعریف نام شخص جدید
        /// </summary>
        void newCustomerAdd()
        {

            try
            {
                int idSaveCus = 0;
                // The general setting picks the form. When its bool value is true the short
                // ucFastDefinePeople form is used, otherwise the full ucPeople form. Both open
                // modally with this control's font and with their own save-new button hidden.
                SettingsGeneral settingGnrl = LoadOperation.Load_Settings_General();
                if (settingGnrl != null && settingGnrl.SettingsGeneral_boolValue == true)//DynemicWindows
                {
                    ucFastDefinePeople FastDefinePeopel = new ucFastDefinePeople(false, "");
                    FastDefinePeopel.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window winDefinePeopel = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = FastDefinePeopel };

                    winDefinePeopel.FontFamily = this.FontFamily;
                    winDefinePeopel.FontSize = this.FontSize;
                    winDefinePeopel.ShowDialog();

                    idSaveCus = FastDefinePeopel.idCustomerSave;
                }
                else
                {
                    fld_Definitions.fld_People.ucPeople ucPeopleDefine = new fld_Definitions.fld_People.ucPeople(0);
                    ucPeopleDefine.btnSaveNewCustomer.Visibility = Visibility.Collapsed;

                    Window winDefinePeopel = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucPeopleDefine };

                    winDefinePeopel.FontFamily = this.FontFamily;
                    winDefinePeopel.FontSize = this.FontSize;
                    winDefinePeopel.ShowDialog();
                    idSaveCus = ucPeopleDefine.idSaveCustomer;
                }


                // A nonzero ID means a person was saved, and that person is selected as the
                // customer. Otherwise the combo falls back to index 0.
                if (idSaveCus != 0)
                {
                    Customer CUSTOMER = LoadOperation.Load_Customer(idSaveCus);
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = CUSTOMER.Customer_Name + " " + CUSTOMER.Customer_family + " " + CUSTOMER.Customer_CustomerCode;
                    cmbCustomer.SelectedIndex = 1;
                    cmbCustomer.IsDropDownOpen = true;
                    cmbCustomer.IsDropDownOpen = false;
                }
                else
                    cmbCustomer.SelectedIndex = 0;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        private void btnFactor_Click_1(object sender, RoutedEventArgs e)
        {
            // Resets the static IsCancel flag of ucHavale, then opens the factor window for this
            // ReferID modally.
            Design.DefinitionsWindows.fld_Storage.fld_Havale.ucHavale.IsCancel = false;
            Design.DefinitionsWindows.fld_Storage.fld_Havale.winShowFactor winShowFactor = new fld_Havale.winShowFactor(ReferID, true, 0);
            winShowFactor.ShowDialog();
        }

        private void btnShowAllFactor_Click(object sender, RoutedEventArgs e)
        {

        }


        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = false;
        }

        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = true;
        }

        private void txtNunber_KeyUp_1(object sender, KeyEventArgs e)
        {
            decimal Number;
            // Enter with a number in the box loads the havale that has that FishID. Text that does
            // not parse is ignored.
            if (e.Key == System.Windows.Input.Key.Return
                 && decimal.TryParse(txtNunber.Text, out Number))
                LoadHavale(0, Number);

        }

        private void grdHavale_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    // Enter on the add column adds a row. Enter in any other cell moves to the
                    // next visible column and starts editing, and goes back to column 0 at the end
                    // of the row.
                    if (grdHavale.CurrentCell.Column.Header.ToString() == "+")
                    {
                        AddNewRow();
                        return;
                    }
                    else if (grdHavale.CurrentCell.Column.DisplayIndex == 11)
                    {
                        // The move is posted to the dispatcher so it runs after the grid has
                        // handled the same key itself, because e.Handled is left false here.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[0]);
                            grdHavale.Focus();
                        }));
                        return;
                    }


                    // Finds the next visible column. Starting from display index 3 with positions
                    // 4 and 5 collapsed, count goes 4, 5, 6 and stops at 6. It never goes past the
                    // last column position, even when that column is collapsed.
                    int count = grdHavale.CurrentCell.Column.DisplayIndex + 1;
                    while (count < grdHavale.Columns.Count - 1 && grdHavale.Columns[count].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        count++;
                    }

                    // If the search ends on a collapsed column at position 11, focus goes back to
                    // column 0 instead of an invisible cell.
                    if (count == 11 && grdHavale.Columns[count].Visibility == System.Windows.Visibility.Collapsed)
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
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns.Where(w => w.DisplayIndex == count).FirstOrDefault());
                        grdHavale.Focus();
                        grdHavale.BeginEdit();

                    }));
                }
                else if (e.Key == System.Windows.Input.Key.Right)
                {
                    // Right arrow moves one display position down; Left moves one position up
                    // while the index is below 8. Both start an edit in the new cell.
                    if (grdHavale.CurrentCell.Column.DisplayIndex >= 1)
                    {
                        var i = grdHavale.CurrentCell.Column.DisplayIndex - 1;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.Focus();
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.CurrentItem, grdHavale.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                            grdHavale.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Left)
                {
                    if (grdHavale.CurrentCell.Column.DisplayIndex < 8)
                    {
                        var i = grdHavale.CurrentCell.Column.DisplayIndex + 1;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdHavale.Focus();
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.CurrentItem, grdHavale.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                            grdHavale.BeginEdit();

                        }));
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Add)
                {
                    // The Add key adds a row from any cell.
                    AddNewRow();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void grdHavale_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            // Marks the last row visible again and rebinds whenever a row unloads.
            lstHavale[lstHavale.Count - 1].visible = System.Windows.Visibility.Visible;
            grdHavale.ItemsSource = null;
            grdHavale.ItemsSource = lstHavale;
        }
        private void grdHavale_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Product columns open the product search unless the havale is FactorBase. In
            // ManualBaseFactor, a saved row (HavaleDetailID > 0) that Check_FactorDetail_bool_Edit
            // reports as factored may not change its product, so the edit is cancelled.
            if ((e.Column == colPrCode || e.Column == colPrName) && status != StatusHavale.FactorBase)
            {
                if (status == StatusHavale.ManualBaseFactor && (grdHavale.SelectedItem as ClassFactorDetail).HavaleDetailID != null && (grdHavale.SelectedItem as ClassFactorDetail).HavaleDetailID > 0 && LoadOperation.Check_FactorDetail_bool_Edit((grdHavale.SelectedItem as ClassFactorDetail).HavaleDetailID))
                {
                    e.Cancel = true;
                }
                else
                {

                    // Product_Closing runs as the search window closes and writes the chosen
                    // product into the selected row. The window's final size is then saved as a
                    // grid setting.
                    winSearchProduct _search = new winSearchProduct(41, false, 0, true, true, false,false);
                    _search.Closing += Product_Closing;
                    _search.ShowDialog();
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(_search.Width), Convert.ToInt32(_search.Height), 89);
                }
            }
            else if (e.Column == colPrCount)
            {
                // The unit window opens only when at least two of the row's three unit IDs are
                // nonzero. Units 5, 0, 9 qualify and open the window; units 5, 0, 0 do not, and
                // the count is edited directly.
                if (grdHavale.SelectedItem != null && (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0) || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) || ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0)))
                {
                    WinUnitProductxaml _unit = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                    _unit.Closing += unit_Closing;
                    _unit.ShowDialog();
                }
            }
            else if (e.Column == colSerial && canOpenSerialWin)
            {
                // Serials can be entered only after the row has a store, meaning
                // FactorDetail_StoreID must be positive.
                if ((grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_StoreID > 0)
                {
                    winInsertSerials InsertSerials = new winInsertSerials(grdHavale.SelectedItem as ClassFactorDetail, ReferID, out IsSerialSuccssed, 1);

                    InsertSerials.ShowDialog();

                }

            }
        }
        private void grdHavale_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    if (e.Column == colPrCount)
                    {
                        txtTotalCount.Text = lstHavale.Sum(w => w.DisplayCount).ToString("#.##");

                        // DisplayCount is the value the user typed. Copying it into
                        // FactorDetail_Count makes the checks below, and the later save, use the
                        // new value.
                        lstHavale[grdHavale.SelectedIndex].FactorDetail_Count = lstHavale[grdHavale.SelectedIndex].DisplayCount;
                        // FactorBase cap: a factor-linked row may not exceed RemainCount. With
                        // RemainCount 10 and 12 typed, the message shows 10, the count is set back
                        // to 10 and the cell opens for editing again.
                        if (status == StatusHavale.FactorBase && (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_ID != null && (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_ID > 0 && (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_Count > (grdHavale.SelectedItem as ClassFactorDetail).RemainCount)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(string.Format(
                                  Lang.ChangLanguage("Message.AccordingFactor", "براساس فاکتور شماره") + " {0} " + Lang.ChangLanguage("Message.TheMaximumAmountForThisProduct", "حداکثر مقدار برای این کالا") + " ({1}) " + Lang.ChangLanguage("Message.Is", "می باشد")
                                    , (havalePrev.Factor.Factor_FactorNum ?? 0).ToString("#.##"), ((grdHavale.SelectedItem as ClassFactorDetail).RemainCount ?? 0).ToString("#.####")),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                            (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_Count = (grdHavale.SelectedItem as ClassFactorDetail).RemainCount ?? 0;
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, colPrCount);
                            grdHavale.Focus();
                            grdHavale.BeginEdit();
                        }
                        else if (status == StatusHavale.ManualBaseFactor && (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_Count < (grdHavale.SelectedItem as ClassFactorDetail).RemainCount)
                        {
                            // ManualBaseFactor floor: the count may not fall below RemainCount.
                            // With RemainCount 4 and 3 typed, the count is raised to 4 and the
                            // cell opens again.
                            AsanMessageBox.csAsanMessageBox.Show(string.Format(
                                  Lang.ChangLanguage("General.Value", "مقدار") + " {0} " + Lang.ChangLanguage("Message.FactorThereforeTheValueImportedShallLessTheAmount", "از این کالا فاکتور شده است بنابراین مقدار وارد شده نباید کمتر این مقدار باشد")
                                    , ((grdHavale.SelectedItem as ClassFactorDetail).RemainCount ?? 0).ToString("#.####")),
                                Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Error);
                            (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_Count = (grdHavale.SelectedItem as ClassFactorDetail).RemainCount ?? 0;
                            grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, colPrCount);
                            grdHavale.Focus();
                            grdHavale.BeginEdit();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (grdHavale.CurrentCell.Column.DisplayIndex == 8)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[0]);
                        grdHavale.Focus();

                    }));
                    return;
                }

                int _count = grdHavale.CurrentCell.Column.DisplayIndex + 1;
                while (_count < grdHavale.Columns.Count - 1 && grdHavale.Columns[_count].Visibility == System.Windows.Visibility.Collapsed)
                {
                    _count++;
                }

                if (_count == 10 && grdHavale.Columns[_count].Visibility == System.Windows.Visibility.Collapsed)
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
                    grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns.Where(w => w.DisplayIndex == _count).FirstOrDefault());
                    grdHavale.Focus();
                    grdHavale.BeginEdit();

                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The unit window leaves its quantity in the static Factor.MegdarKala. Only a value
            // above 1 replaces the count: 3 sets the count to 3, while 0 or 1 keeps it. The value
            // is then reset to 0, and the row takes the unit title stored by Product_Closing.
            var _selectIndex = grdHavale.SelectedIndex;
            for (int i = 0; i < lstHavale.Count; i++)
            {
                if (grdHavale.SelectedIndex == i)
                {
                    lstHavale[i].FactorDetail_Count = Factor.MegdarKala > 1 ? Factor.MegdarKala : lstHavale[i].FactorDetail_Count;
                    lstHavale[i].FactorDetail_Unit = unit;
                    Factor.MegdarKala = 0;
                }
            }

            // Rebinding loses the selection, so the saved index is put back before focus moves on.
            grdHavale.ItemsSource = null;
            grdHavale.ItemsSource = lstHavale;
            grdHavale.SelectedIndex = _selectIndex;
            // From display position 8, focus goes back to column 0. From any other position it
            // moves to the next visible column and starts editing, or goes back to column 0 if the
            // search ends on a collapsed position 8.
            if (grdHavale.CurrentCell.Column.DisplayIndex == 8)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns[0]);
                    grdHavale.Focus();

                }));
            }
            else
            {
                var _count = grdHavale.CurrentCell.Column.DisplayIndex + 1;
                while (_count < grdHavale.Columns.Count - 1 && grdHavale.Columns[_count].Visibility == System.Windows.Visibility.Collapsed)
                {
                    _count++;
                }

                if (_count == 8 && grdHavale.Columns[_count].Visibility == System.Windows.Visibility.Collapsed)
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
                    grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns.Where(w => w.DisplayIndex == _count).FirstOrDefault());
                    grdHavale.Focus();
                    grdHavale.BeginEdit();

                }));
                grdHavale.SelectedIndex = _selectIndex;
            }
        }
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                // The product chosen in the search window. Null means the window closed without a
                // choice, and nothing changes.
                csProduct _product = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                if (_product != null)
                {
                    List<Unit> allUnit = new List<Unit>();
                    allUnit = reposit.GetUnit();

                    // Products with these three codes are refused with a warning before the row is
                    // touched.
                    if ((_product.Product_Code ?? 0) == 999123 || (_product.Product_Code ?? 0) == 999140 || (_product.Product_Code ?? 0) == 999141)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابجایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    var grdHavale_Index = grdHavale.SelectedIndex;
                    // Product_Havale_Close_Edit returns the list with the product applied to the
                    // row at the selected index. The lines below then set serial use, unit IDs,
                    // product ID and short name on that row.
                    lstHavale = LoadOperation.Product_Havale_Close_Edit(lstHavale, grdHavale_Index, _product);

                    lstHavale[grdHavale_Index].FactorDetail_UseSerialAll = _product.Product_UseSerialAll ?? false;
                    lstHavale[grdHavale_Index].unit1 = _product.Product_UnitFirst_ID ?? 0;
                    lstHavale[grdHavale_Index].unit2 = _product.Product_UnitSecond ?? 0;
                    lstHavale[grdHavale_Index].unit3 = _product.Product_UnitThird ?? 0;
                    lstHavale[grdHavale_Index].FactorDetail_ProductID = _product.Product_ID;
                    lstHavale[grdHavale_Index].FactorDetail_ProductShortName = _product.Product_ShortName;
                    // lstUnit holds only the nonzero unit IDs, in first, second, third order, each
                    // with its title from the unit table. Units 5, 0, 9 give two entries, 5 and
                    // then 9.
                    lstHavale[grdHavale_Index].lstUnit = new List<ClassFactorDetail.csSelectUnit>();

                    if (lstHavale[grdHavale_Index].unit1 != 0)
                    {
                        lstHavale[grdHavale_Index].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                        {
                            idUnit = lstHavale[grdHavale_Index].unit1,
                            unitTitle = allUnit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                        });

                    }
                    if (lstHavale[grdHavale_Index].unit2 != 0)
                    {
                        lstHavale[grdHavale_Index].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                        {
                            idUnit = lstHavale[grdHavale_Index].unit2,
                            unitTitle = allUnit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                    }
                    if (lstHavale[grdHavale_Index].unit3 != 0)
                    {
                        lstHavale[grdHavale_Index].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                        {
                            idUnit = lstHavale[grdHavale_Index].unit3,
                            unitTitle = allUnit.Where(w => w.Unit_ID == lstHavale[grdHavale_Index].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                        });
                    }
                    // The product's default unit index is used when it is set, is not -1 and lies
                    // inside lstUnit. With entries 5 and 9, a default of 1 selects 9, while a
                    // default of 2 is out of range and falls through to the else branch.
                    if (_product.Product_DefaultUnitShow != null && _product.Product_DefaultUnitShow != -1 && lstHavale[grdHavale_Index].lstUnit.Count > (_product.Product_DefaultUnitShow ?? -1))
                    {
                        lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[_product.Product_DefaultUnitShow ?? -1];
                    }
                    else
                    {
                        // With no usable default, the last unit added is chosen.
                        if (lstHavale[grdHavale_Index].unit3 != 0)
                            lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[lstHavale[grdHavale_Index].lstUnit.Count - 1];
                        else if (lstHavale[grdHavale_Index].unit2 != 0)
                            lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[lstHavale[grdHavale_Index].lstUnit.Count - 1];
                        else if (lstHavale[grdHavale_Index].unit1 != 0)
                            lstHavale[grdHavale_Index].selectUnit = lstHavale[grdHavale_Index].lstUnit[0];
                    }

                    // Keeps the chosen title for unit_Closing. A row with no selected unit stores
                    // an empty string.
                    unit = lstHavale[grdHavale_Index].selectUnit != null ? lstHavale[grdHavale_Index].selectUnit.unitTitle : "";
                    grdHavale.ItemsSource = null;
                    grdHavale.ItemsSource = lstHavale;
                    grdHavale.SelectedIndex = grdHavale_Index;


                    // Posted to the dispatcher to run after this handler. The cell in the column
                    // whose HeaderStringFormat is General._Value becomes current and enters edit
                    // mode, ready for the count.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {

                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns.Where(w => w.HeaderStringFormat == "General._Value").FirstOrDefault());
                        grdHavale.Focus();
                        grdHavale.BeginEdit();

                    }));

                    grdHavale.SelectedIndex = grdHavale_Index;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// اضافه نمودن سطر جدید به جدول
        /// </summary>
        void AddNewRow()
        {

            try
            {

                // FactorBase havales take no new rows.
                if (status != StatusHavale.FactorBase)
                {
                    ClassFactorDetail FactorDetail = new ClassFactorDetail();

                    lstHavale.Add(FactorDetail);
                    // Commits any open edit and unbinds the grid before the list, now holding the
                    // new row, is bound again.
                    UpdateLayoutDataGrid();
                    grdHavale.ItemsSource = lstHavale;

                    // Sets the shared quantity to 1 for the new row. unit_Closing ignores values
                    // of 1 or less, so the row keeps its own count until a larger quantity comes
                    // back.
                    Factor.MegdarKala = 1;
                    // Collapses the flag on the previous last row, so only the new last row keeps
                    // visible set to Visible.
                    lstHavale[lstHavale.Count - 2].visible = Visibility.Collapsed;

                    grdHavale.Focus();
                    grdHavale.SelectedIndex = grdHavale.Items.Count - 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Starts editing the new row at display position 2.
                        grdHavale.CurrentCell = new DataGridCellInfo(grdHavale.SelectedItem, grdHavale.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdHavale.Focus();
                        grdHavale.BeginEdit();
                    }));

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// پیاده سازی بروز در آوردن داده های گرید ویو
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            // CommitEdit first pushes any open cell value into its row. CancelEdit then ends any
            // edit still open, so ItemsSource can be cleared while no edit is in progress.
            grdHavale.CommitEdit();
            grdHavale.CancelEdit();
            grdHavale.ItemsSource = null;
        }


        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddNewRow();
        }

        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Writes the chosen store's ID and name into the selected row. EditHavale rejects any
            // row whose store ID is null or 0.
            if ((sender as ListView).SelectedIndex > -1 && grdHavale.SelectedIndex > -1 && lstHavale.Count > 0)
            {
                lstHavale[grdHavale.SelectedIndex].FactorDetail_StoreID = (((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID);

                lstHavale[grdHavale.SelectedIndex].FactorDetail_StoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
            }

        }

        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            // Gives the list focus and selects its first store when it has one.
            if ((sender as ListView).Items.Count > 0)
                (sender as ListView).SelectedIndex = 0;

        }


        #region Edit

        /// <summary>
        /// type decides what follows a successful save: 1 reopens an empty editor, 2 closes, 3
        /// prints the havale with the template in _Sender, and 4 prints the havale's factor. Report
        /// mode always uses 2. Checks run in order, and the first failure returns with a message
        /// before anything is saved.
        /// </summary>
        void EditHavale(int type, object _Sender)
        {
            try
            {
                if (grdHavale.ItemsSource != null && grdHavale.Items.Count > 0)
                {

                    // Rows that carry serials only produce a notice that serials are not checked
                    // on edit; the save still continues.
                    if (lstHavale.Any(w => w.lstSerial != null && w.lstSerial.Count > 0))
                        AsanMessageBox.csAsanMessageBox.Show("دقت داشته باشید که در ویرایش کنترل سریال ها انجام نمی شود", "توجه",
                            MessageBoxButton.OK, MessageBoxImage.Warning);

                    if (!UserCanEdit_op464)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ ثبت حواله کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    //اخطار برای انتخاب شخص 
                    if (lstHavale[0].FactorDetail_FactorID == 0 && !(ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID != 0 && cmbCustomer.SelectedIndex == 1))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص / شرکت را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    //بررسی تاریخ
                    if (dtpDate.SelectedDateTime == null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // A havale registered from a produce document cannot be edited at all.
                    bool ProduceHavale = LoadOperation.GetProduceHavale(havaleID);

                    if (ProduceHavale)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "این حواله از روی سند تولید زده شده است. امکان ویرایش وجود ندارد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }


                    //بررسی وجود محصول
                    foreach (ClassFactorDetail item in grdHavale.Items)
                    {
                        // Every row needs a product, a store and a nonzero count.
                        if (item.FactorDetail_ProductID == 0)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        if (item.FactorDetail_StoreID == 0 || item.FactorDetail_StoreID == null)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectStorage", "در تمامی ردیفها باید انبار انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        if (item.DisplayCount == 0)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", " امکان ثبت حواله با مقدار صفر برای کالا وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }

                    // Rows that use serials for every unit must carry exactly one serial per
                    // counted item, so a count of 5 with 4 serials stops the save. A null serial
                    // list is first replaced with an empty one, which then fails the check for any
                    // nonzero count.
                    foreach (var _item in lstHavale)
                    {
                        if (_item.lstSerial == null)
                            _item.lstSerial = new List<csProductSerial>();

                        if (_item.DisplayCount != _item.lstSerial.Count && _item.FactorDetail_UseSerialAll == true)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "کالای " + _item.FactorDetail_ProductName + " تعداد سریال و تعداد اقلامش یکسان نیست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }

                    bool checkFactor = false; ;
                    // CheckFactor runs only when Load_Havale_Edit set factorfinish, and its result
                    // goes to the save as checkFactor.
                    if (factorfinish)
                    { checkFactor = CheckFactor(); }

                    string name = ReferID == 34 ? Lang.ChangLanguage("General.HavaleVorud", "حواله ورود") : Lang.ChangLanguage("General.HavaleKhoroj", "حواله خروج");

                    //بررسی تکراری بودن شماره حواله - گزینه 512
                    using (AccountingDataContextDataContext _db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        // With option 512 on, the typed number is compared with the FishID of
                        // every non-recycled havale of the same ReferID. A match only asks for
                        // confirmation. Text that does not parse is compared as 0.
                        if (new ClassUserOptions().CheckOption_BooleanValue(512, _db))
                        {
                            decimal FactorNumber = 0;
                            bool CheckFactorNumber = false;
                            decimal.TryParse(txtNunber.Text, out FactorNumber);
                            var lstFactorsInRef = _db.Havales.Where(a => (a.Havale_Recycle == false || a.Havale_Recycle == null) && a.Havale_ReferID == ReferID).ToList();

                            foreach (Havale item in lstFactorsInRef)
                            {
                                if (item.Havale_FishID == FactorNumber)//شماره فاکتور چک میشود که وجود دارد یا خیر
                                {
                                    CheckFactorNumber = true;
                                    break;
                                }
                            }

                            if (CheckFactorNumber)
                            {
                                if (AsanMessageBox.csAsanMessageBox.Show(
                                "شماره حواله تکراری  می باشد آیا میخواهید ادامه دهید؟",
                                "", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.No)
                                {
                                    return;
                                }
                            }
                        }

                    }

                    // The reference date is the operation date, or today when no operation date is
                    // set. Option 491 forbids a later date. Option 489 asks for confirmation when
                    // the date is after or before it.
                    if (new ClassUserOptions().CheckOption_BooleanValue(491))
                    {
                        if (dtpDate.SelectedDateTime!=null&&dtpDate.SelectedDateTime.Value.Date > (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }

                    if (new ClassUserOptions().CheckOption_BooleanValue(489))
                    {
                        //بزرگتر از روز تاریخ
                        if (dtpDate.SelectedDateTime != null && dtpDate.SelectedDateTime.Value.Date > (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            if (AsanMessageBox.csAsanMessageBox.Show(
                           Lang.ChangLanguage("Message.DateOfOrderIsBiggerThanToday", " تاریخ انتخابی از تاریخ امروز بزرگتر است. آیا ادامه می دهید؟"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                                return;

                        }
                        //کوچکتر از روز تاریخ
                        else if (dtpDate.SelectedDateTime != null && dtpDate.SelectedDateTime.Value.Date < (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            if (AsanMessageBox.csAsanMessageBox.Show(
                           Lang.ChangLanguage("Message.DateOfOrderIsLessThanToday", "تاریخ انتخابی از تاریخ امروز کوچکتر است. آیا ادامه می دهید؟ "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                            {
                                return;
                            }
                        }
                    }

                    // The final confirmation names the havale by the FishID it was loaded with and
                    // by the chosen customer.
                    if (AsanMessageBox.csAsanMessageBox.Show(
                       Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " " + name + " " + Lang.ChangLanguage("FixedText.BeNumber", "به شماره") + " " + FishID1.ToString("#.#") + " " + Lang.ChangLanguage("Message.For", "برای") + " " + ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        int? FactorID = null;

                        // The first row's factor ID becomes the havale's Havale_FactorID; a value
                        // of 0 means the havale has none.
                        if (lstHavale[0].FactorDetail_FactorID != 0)
                        {
                            FactorID = lstHavale[0].FactorDetail_FactorID;
                        }

                        // A new Havale record is built from the form, with Havale_EditID pointing
                        // at the havale being edited. EditHavale then receives it together with
                        // the rows and the previous record. Convert.ToDecimal throws on text that
                        // is not a number, which lands in the catch below before anything is
                        // saved.
                        Havale _havale = new Havale()
                        {
                            Havale_CompanyID = ClassDataBaseAsan7.CompanyID,
                            Havale_CustomerID = ucCustomer.CustomerCode.Customer_ID,
                            Havale_Date = dtpDate.SelectedDateTime.Value.Date,
                            Havale_DateSet = System.DateTime.Now,
                            Havale_Description = txtDesc.Text,
                            Havale_EditID = havaleID,
                            Havale_FactorID = FactorID,
                            Havale_FishID = Convert.ToDecimal(txtNunber.Text),
                            Havale_Recycle = false,
                            Havale_ReferID = ReferID,
                            Havale_isTransfer = false,
                            Havale_isReturn = chkIsReturn.IsChecked,
                            Havale_USID = DataBase.ClassDataBaseAsan7.USID,
                        };



                        var ins = new InsertEditHavaleAndStore();
                        int Result = 0;
                        Result = ins.EditHavale(_havale, lstHavale, havalePrev.Havale_ID, havalePrev, checkFactor);

                        // A positive Result is used as the saved havale's ID: the attachments are
                        // stored against it and case 3 prints it.
                        if (Result > 0)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(name + " " + FishID1.ToString("#.#") + " " + Lang.ChangLanguage("Message.Edited", "ویرایش شد"),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            //attachFile

                            new ClassAttachmentFile().EditFileAttach(lstFile, Result, ReferID);


                            // Replaces the list so this control no longer holds the rows that were
                            // just saved.
                            lstHavale = new List<ClassFactorDetail>();

                            if (IsReport)
                                type = 2;

                            switch (type)
                            {
                                case 1:
                                    ucEditHavale _ucEditHavale = new ucEditHavale(ReferID);
                                    Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    Classes.StaticVariable.mainWindows.openWindowModel(_ucEditHavale);

                                    break;
                                case 2:
                                    Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    break;
                                case 3:
                                    Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    // Unless option 1532 is set, an empty editor for the same
                                    // ReferID replaces this one before the print runs.
                                    if (!new ClassUserOptions().CheckOption_BooleanValue(1532))
                                    {
                                        ucEditHavale _ucEditHavale1 = new ucEditHavale(ReferID);
                                        Classes.StaticVariable.mainWindows.openWindowModel(_ucEditHavale1);
                                    }
                                    PrintHavale(Result, _Sender);
                                    break;
                                case 4://save and print factor of havale
                                    // FactorID is null when there is no invoice. Such a slip
                                    // is only closed, since it has no invoice to print.
                                    Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    if (FactorID != null)
                                    {
                                        if (!new ClassUserOptions().CheckOption_BooleanValue(1532))
                                        {
                                            ucEditHavale _ucEditHavale1 = new ucEditHavale(ReferID);
                                            Classes.StaticVariable.mainWindows.openWindowModel(_ucEditHavale1);
                                        }
                                        PrintFactorInHavale((FactorID ?? 0), _Sender);
                                    }
                                    break;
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


        /// <summary>
        /// بررسی اینکه مقدار حواله کمتر از فاکتور یا خیر
        /// </summary>
        /// <returns>true=> کمتر
        /// false=> بیشتر </returns>
        private bool CheckFactor()
        {
            // Returns true as soon as one product's count in lstHavaleOld is greater than its
            // current count, e.g. loaded 10, now 8. A product missing from the old list does not
            // count as reduced when its count is zero or more. A repeated product is compared with
            // its first old row. Errors are logged and give false.
            bool resalt = false;
            try
            {
                foreach (var item in (grdHavale.ItemsSource as List<ClassFactorDetail>))
                {
                    if (lstHavaleOld.Where(w => w.FactorDetail_ProductID == item.FactorDetail_ProductID).Select(w => w.FactorDetail_Count).FirstOrDefault() > item.FactorDetail_Count)
                    {
                        resalt = true; break;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return resalt;
        }
        private void btnEditNext_Click_1(object sender, RoutedEventArgs e)
        {
            EditHavale(1, sender);
        }


        private void btnEditClose_Click_1(object sender, RoutedEventArgs e)
        {
            EditHavale(2, sender);
        }



        /// <summary>
        /// Handles every save-and-print template button. The clicked button reaches EditHavale as
        /// _Sender, and case 3 prints with it.
        /// </summary>
        private void ucEditHavale_Click(object sender, RoutedEventArgs e)
        {
            EditHavale(3, sender);

        }

        private void btnEditPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }

        #region print

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilds the save-and-print menu from the print templates for atf and ReferID.
                // Each template button first saves through EditHavale with type 3, then prints
                // with itself as the sender.
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> lstFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", ReferID);
                foreach (Report.fld_Report.csReportFilePrint item in lstFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var _item in stpPrint.Children)
                {
                    (_item as Button).Click += new RoutedEventHandler(ucEditHavale_Click);

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the split button itself uses its first template and passes that template
            // button as the sender.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var _sp = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucEditHavale_Click(_sp, null);
            }
        }

        #endregion

        #endregion

        #region Delete

        private void Delete()
        {
            try
            {
                // Whole-havale delete is refused for ManualBaseFactor, whose factors must be
                // deleted first. For the other statuses the user confirms, and havalePrev and
                // factorfinish go to DeleteHavale.
                if (status != StatusHavale.ManualBaseFactor)
                {
                    string name = ReferID == 34 ? Lang.ChangLanguage("General.HavaleVorud", "حواله ورود") : Lang.ChangLanguage("General.HavaleKhoroj", "حواله خروج");

                    if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " " + name + " " + Lang.ChangLanguage("FixedText.BeNumber", "به شماره") + " " + FishID1.ToString("#.##") + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        var ins = new InsertEditHavaleAndStore();
                        var Result = ins.DeleteHavale(havalePrev, factorfinish);

                        if (Result > 0)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(name + " " + FishID1.ToString("#.##") + " " + Lang.ChangLanguage("Message.Deleted", "حذف شد"),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            // After a delete, report mode simply closes; otherwise a fresh empty
                            // editor for the same ReferID replaces this one.
                            if (IsReport)
                            {
                                Classes.StaticVariable.mainWindows.closeWin(this, false);
                            }
                            else
                            {
                                ucEditHavale _ucEditHavale = new ucEditHavale(ReferID);
                                Classes.StaticVariable.mainWindows.closeWin(this, false);
                                Classes.StaticVariable.mainWindows.openWindowModel(_ucEditHavale);
                            }

                        }
                    }
                }
                else
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TransfersCanNotRemovedEliminateGactorsMustRemovedBasis", "این حواله قابل حذف نمی باشد برای حذف آن ابتدا باید فاکتورهایی که براساس این حواله صادر شده اند حذف گردند"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            Delete();
        }


        private void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            Classes.StaticVariable.mainWindows.closeWin(this);

        }

        /// <summary>
        /// focuseKeydown 
        /// </summary>
        private void changeFocuse()
        {
            // Moves keyboard focus to the next element in tab order, as the Tab key would.
            TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
            {
                keyboardFocus.MoveFocus(tRequest);
            }

        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The search window sets idHavaleSelect. A positive value loads that havale by ID,
                // with FishID 0.
                ucReportEnterExitProduct _SearchHavale = new ucReportEnterExitProduct(2, ReferID, 1);
                Window win = new Window { FontSize = Classes.StaticVariable.mainWindows.FontSize, FontFamily = Classes.StaticVariable.mainWindows.FontFamily, Content = _SearchHavale };
                win.ShowDialog();
                if (_SearchHavale.idHavaleSelect > 0)
                {
                    LoadHavale(_SearchHavale.idHavaleSelect, 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A row is deleted only while the grid has at least two rows, so this menu never
                // empties it. The grid is bound to lstHavale, so removing an item from ItemsSource
                // removes it from that list.
                if (grdHavale.SelectedItem != null && grdHavale.Items.Count > 1)
                {
                    if (status != StatusHavale.ManualBaseFactor)
                    {
                        var _DetailHavale = grdHavale.ItemsSource as List<ClassFactorDetail>;
                        _DetailHavale.Remove(grdHavale.SelectedItem as ClassFactorDetail);
                        grdHavale.ItemsSource = null;
                        grdHavale.ItemsSource = _DetailHavale;
                    }
                    else
                    {
                        // In ManualBaseFactor, a saved row is kept when a factor number is found
                        // for it or a produce record was made from it. Unsaved rows are removed
                        // without these checks.
                        if ((grdHavale.SelectedItem as ClassFactorDetail).HavaleDetailID != null && (grdHavale.SelectedItem as ClassFactorDetail).HavaleDetailID > 0)
                        {
                            decimal? number = LoadOperation.Load_FactorDetail_Number_Edit((grdHavale.SelectedItem as ClassFactorDetail).HavaleDetailID);
                            var havaleProduce = LoadOperation.Load_Produce_Number_Edit((grdHavale.SelectedItem as ClassFactorDetail).HavaleDetailID);
                            if (number != null)
                            {
                                AsanMessageBox.csAsanMessageBox.Show(string.Format(
                        Lang.ChangLanguage("Message.TheRowCanNotDeletedToDeleteMustFactor", "این ردیف قابل حذف نیست و برای حذف آن ابتدا باید فاکتور شماره") + " {0} " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد"), number.Value.ToString("#.##")),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            if (havaleProduce)
                            {
                                AsanMessageBox.csAsanMessageBox.Show(string.Format(
                        Lang.ChangLanguage("Message.TheRowCanNotDeletedToDeleteMustFactor", "از روی این کالا ، تولید کالا ثبت شده و قابل حذف نیست")),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                            var _DetailHavale = grdHavale.ItemsSource as List<ClassFactorDetail>;
                            _DetailHavale.Remove(grdHavale.SelectedItem as ClassFactorDetail);
                            grdHavale.ItemsSource = null;
                            grdHavale.ItemsSource = _DetailHavale;
                        }

                        else
                        {
                            var _DetailHavale = grdHavale.ItemsSource as List<ClassFactorDetail>;
                            _DetailHavale.Remove(grdHavale.SelectedItem as ClassFactorDetail);
                            grdHavale.ItemsSource = null;
                            grdHavale.ItemsSource = _DetailHavale;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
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
        ClassFactorDetail fdClass = new ClassFactorDetail();
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdHavale.SelectedIndex > -1)
                {
                    int slctIndex = grdHavale.SelectedIndex;
                    // After a unit is chosen, CalcForFactor recalculates the selected row in
                    // havale mode, with option 401 passed as a flag.
                    fdClass.CalcForFactor(lstHavale[slctIndex], new ClassUserOptions().CheckOption_BooleanValue(401), Percent_Amount_Factor.havale);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down move the selection by one item and stop at the ends: with three
                // items and index 2, Down does nothing.
                if (e.Key == System.Windows.Input.Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == System.Windows.Input.Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Of these values, only havale is used here, as the mode passed to CalcForFactor.
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1, DisAmount1 = 2, DisPer2 = 3, DisAmount2 = 4, AvarezPer = 5, AvarezAmount = 6, TaxPer = 7, TaxAmount = 8, havale = 9,

        }

        /// <summary>
        /// Set by LoadHavale. It controls new rows, product edits, count limits, whole-havale
        /// delete and row delete.
        /// </summary>
        private enum StatusHavale
        {
            ManualFree = 0, FactorBase = 1, ManualBaseFactor = 2,
        }

        #region attachFile

        /// <summary>
        /// Attachments of the loaded havale. The attachment window may replace the list, and
        /// EditHavale stores it against the ID returned by the save.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();
        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window is told whether the control is in report mode. When it closes, its
                // list replaces lstFile and the tooltip count is refreshed.
                winFileAttachment _win = new winFileAttachment(lstFile, havaleID, ReferID, IsReport);
                _win.ShowDialog();
                lstFile = _win.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        #endregion

        #region print after load
        private void splbtnPrint1_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Print-after-load menu. It uses the same templates as save-and-print, but each
                // button prints the loaded havaleID without saving.
                stpPrint1.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> lstFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", ReferID);
                foreach (Report.fld_Report.csReportFilePrint item in lstFile)
                {
                    stpPrint1.Children.Add(item.pButton);
                }

                foreach (var _item in stpPrint1.Children)
                {
                    (_item as Button).Click += new RoutedEventHandler(ucPrintHavale_Click);

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        private void splbtnPrint1_Click_1(object sender, RoutedEventArgs e)
        {
            // Uses the first template, as splbtnPrint_Click_1 does for save-and-print.
            if ((splbtnPrint1.DropDownContent as StackPanel).Children.Count > 0)
            {
                var _sp = (splbtnPrint1.DropDownContent as StackPanel).Children[0] as Button;
                ucPrintHavale_Click(_sp, null);
            }

        }
        /// <summary>
        /// Prints the loaded havale by havaleID with the clicked template, without saving.
        /// </summary>
        private void ucPrintHavale_Click(object sender, RoutedEventArgs e)
        {
            PrintHavale(havaleID, sender);
        }

        #endregion

        private void menuShowSerials_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {

                    // View-only serial list: the insert and search buttons are hidden, and only
                    // rows that have a store open it.
                    if ((grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_StoreID > 0)
                    {

                        winInsertSerials InsertSerials = new winInsertSerials(grdHavale.SelectedItem as ClassFactorDetail, ReferID, out IsSerialSuccssed, 1);
                        InsertSerials.btninsertserials.Visibility = Visibility.Collapsed;
                        InsertSerials.btnSearchSerial.Visibility = Visibility.Collapsed;
                        InsertSerials.ShowDialog();

                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void menuPayeshProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var productID =
                (grdHavale.SelectedItem as ClassFactorDetail).FactorDetail_ProductID;
                // Opens the product monitoring window, 920 wide and 670 high, for the selected
                // row's product when one is set.
                if (productID != 0)
                {
                    var Payesh = new UcMonitoringProduct(productID ?? 0);
                    System.Windows.Window w = new System.Windows.Window();
                    w.Content = Payesh;
                    w.FontFamily = this.FontFamily;
                    w.FontSize = this.FontSize;
                    w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    w.Height = 670;
                    w.Width = 900 + 20;
                    w.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        void Can_PrintFactorInHavale()
        {
            try
            {

                // When user option 24 is false, the print-factor button is shown. Its label offers
                // printing only in report mode and editing plus printing otherwise.
                if (new ClassUserOptions().UserOption_boolValue(24) == false)
                {
                    splbtnPrintFactor.Visibility = System.Windows.Visibility.Visible;
                    if (IsReport)
                    {
                        splbtnPrintFactor.Content = "چاپ فاکتور";
                    }
                    else
                    {
                        splbtnPrintFactor.Content = "ویرایش حواله و چاپ فاکتور";
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        private void splbtnPrintFactor_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrintFactor.DropDownContent as StackPanel).Children.Count > 0)
            {
                // A template button prints with itself; the split button with the first template.
                var _sp = (stpPrintFactor.Children.Contains(sender as UIElement) ? sender : (splbtnPrintFactor.DropDownContent as StackPanel).Children[0]) as Button;
                // In report mode, or when the slip cannot be edited, this branch prints straight
                // from the first row's invoice ID.
                if (IsReport || !abilityForEditHavale)
                {
                    PrintFactorInHavale(lstHavale[0].FactorDetail_FactorID ?? 0, _sp);
                }
                else
                {

                    // The havale is saved first, and case 4 of EditHavale then prints its factor
                    // with this template.
                    EditHavale(4, _sp);
                }
            }
        }

        private void splbtnPrintFactor_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Factor templates are listed with a local atf of 1 and ReferID 0, independent of
                // this control's atf field. Each template button leads back to
                // splbtnPrintFactor_Click with itself as the sender.
                int atf = 1;
                int referID = (ReferID == 34) ? 1 : 2;// s = 1; f = 2;
                stpPrintFactor.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> lstFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint item in lstFile)
                {
                    stpPrintFactor.Children.Add(item.pButton);
                }

                foreach (var _item in stpPrintFactor.Children)
                {
                    (_item as Button).Click += new RoutedEventHandler(splbtnPrintFactor_Click);

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        void PrintFactorInHavale(int _factorId, object sender, RoutedEventArgs e = null)
        {
            try
            {
                // ReferID 34 prints with referID 1 and the first factor-type text; any other value
                // uses referID 2 and the second. The template ID comes from the sender button's
                // Tag, so sender must be a template Button. The print is logged against the factor
                // ID.
                int referID = (ReferID == 34) ? 1 : 2;// s = 1; f = 2;
                string factorType = (ReferID == 34) ? "فاکتور خرید" : "فاکتور فروش";
                string printID = (sender as Button).Tag.ToString();

                new Report.fld_Report.csPrintPrepare().factorPrint(_factorId, referID, printID, SharedClassStatic.USID, factorType, 0);
                new ClassSettings().SaveLog(LogUserOperation.حواله_کالا__چاپ_فاکتور_بعد_از_ثبت_حواله, _factorId);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

    }
}
