/*
 * Edits a stored production order. It loads an order by number or id, fills the header controls
 * and a grid of ClassFactorDetail rows, lets the user change rows through product and unit pick
 * dialogs and keyboard moves, and then saves, confirms, deletes or prints it. The loaded order is
 * kept in pishproduceEdit and the grid rows in _lstproduce, and later saves, deletes and prints
 * read them. Because _lstproduce is a plain List, changes reach the grid by calling
 * UpdateLayoutDataGrid, which detaches the grid, and then assigning _lstproduce back to
 * ItemsSource. The constructor's type argument decides which action buttons show, and
 * LoadPishProduce can hide or lock them further from the order's links, the user's rights and the
 * edit-date limit.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using System.Data.Linq;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;
using Design.Classes;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using DataBase.GetFromDatabase;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    public partial class ucEditOrderProduce
    {
        #region Declare
        /// <summary>
        /// Id Of pish Produce Edit
        /// </summary>
        readonly int _eventIDEdit = 0;

        /// <summary>
        /// نوع فاکتور
        /// </summary>
        readonly int _referProduce = 66;

        /// <summary>
        /// Rows bound to grdProduceSale. LoadPishProduce sets the last row's visible flag to
        /// Visible, and AddNewRow collapses the row before the new one, so the flag follows the end
        /// of the list. Counts are kept in the third unit and shown through DisplayCount.
        /// </summary>
        List<ClassFactorDetail> _lstproduce = new List<ClassFactorDetail>();
        /// <summary>
        /// Unit master list read in LoadPishProduce; GetLoadPishProduce receives it to build loaded
        /// rows, and productFillInlist looks up unit titles in it by id.
        /// </summary>
        List<Unit> _lstUnit = new List<Unit>();
        /// <summary>
        /// The order as loaded. A save uses its ID as the EditID of the new copy and carries over
        /// its number, print flags, priority and first user; delete, print and confirm act on it.
        /// After a successful save it is replaced by the newly built order object.
        /// </summary>
        PishProduce pishproduceEdit = new PishProduce();
        DataBase.Class.ClassUserOptions _userOprionDb = new DataBase.Class.ClassUserOptions();
        /// <summary>
        /// Set once a customer comes from the search dialog or from a loaded order; EditPishProduce
        /// accepts the customer when this is true even if the combo is not on index 1.
        /// </summary>
        bool flagSearchCustomer = false;
        /// <summary>
        /// Mode passed to the second constructor, 0 with the default one. A nonzero value makes
        /// EditPishProduce refresh SearchPish, and LoadPage and Expander_Collapsed_1 use it to pick
        /// the grid-settings key.
        /// </summary>
        int typeOrder = 0;
        /// <summary>
        /// Customer ids the current user may not open, built by SetPermission; while it is null
        /// LoadPishProduce applies no customer restriction.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        RepositoryService reposit = new RepositoryService();
        GetFactorForLoad LoadFactorItem = new GetFactorForLoad();
        /// <summary>
        /// Report control that opened this editor; only the second constructor sets it, and saves
        /// and confirmations call its SearchPishFactor to refresh its list.
        /// </summary>
        Report.SQLReport.Controls.ShowOperation.UcReportPishProduce SearchPish;
        /// <summary>
        /// canDeleteRow is cleared in the confirm, definite and report modes and blocks
        /// btnDeleteRow_Click. UserCanEdit_op464 is cleared by LoadPishProduce when the order date
        /// is before the edit cut-off date, and btnEdit_Click refuses to save while it is false.
        /// </summary>
        bool canDeleteRow = true, UserCanEdit_op464 = true;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Loader for the order header, its rows and the existence check made when the control is
        /// shown again.
        /// </summary>
        csGetProduceOperation LoadOperation = new csGetProduceOperation();

        /// <summary>
        /// Customer discount percent shown by SetCustomeVisitorText; a null DiscountPercent is read
        /// as 0.
        /// </summary>
        double IsDiscountCustomer = 0;
        /// <summary>
        /// True until the first Loaded event has run LoadPage; WPF can raise Loaded again when the
        /// control is shown again, and this keeps the first load to one run.
        /// </summary>
        bool flagLoad = true;
        /// <summary>
        /// Number LoadPage asks LoadPishProduce for; it starts at 0.
        /// </summary>
        decimal produceNumber = 0;
        /// <summary>
        /// Set when a PageUp or PageDown dictionary fills the description cell, so the next
        /// description CellEditEnding skips adding that text to the temporary dictionary and then
        /// clears the flag. PageDown sets it only when the cell was empty.
        /// </summary>
        bool IsPageUpOrDown = false;
        /// <summary>
        /// Unit title of the last product picked in productFillInlist; unit_Closing writes it into
        /// the selected row's FactorDetail_Unit.
        /// </summary>
        string unit = "";
        /// <summary>
        /// Grid row index remembered by productFillInlist so the selection can be restored after
        /// the grid is rebound.
        /// </summary>
        int select = 0;
        /// <summary>
        /// Product returned by the product search dialog; Product_Closing sets it, and
        /// productFillInlist uses it and then sets it to null.
        /// </summary>
        csProduct ProductSearch = new csProduct();
        /// <summary>
        /// آی دی سفارش تولید
        /// </summary>
        int PishProduceID = 0;

        /// <summary>
        /// لیست فایل های ضمیمه فاکتور
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();

        /// <summary>
        /// Document type passed to GetPrintFile so both print drop-downs list the report files for
        /// production orders.
        /// </summary>
        int atf = (int)tb_DocumentNameType.PishProduce;
        #endregion

        #region Constructor

        /// <summary>
        /// سازنده کلاس جهت ایجاد سند تولید جدید
        /// </summary>
        public ucEditOrderProduce()
        {
            // The default constructor leaves typeOrder at 0 and SearchPish unset, so saves made
            // from it skip the report refresh; the order is loaded by LoadPage when the control
            // first loads.
            InitializeComponent();
            LoadPriority();
        }

        /// <summary>
        /// Opens a known order from the report list. Definite shows only btnConfirm, 3 only the
        /// stkConfirmTwo panel, 4 only btnDefinite and ShowReport none; each of these hides edit,
        /// print and delete, locks the delete column and clears canDeleteRow. Any other type keeps
        /// edit, print and delete visible.
        /// </summary>
        public ucEditOrderProduce(int? id, int type, Report.SQLReport.Controls.ShowOperation.UcReportPishProduce _SearchPish)
        {
            InitializeComponent();
            LoadPriority();
            typeOrder = type;
            SearchPish = _SearchPish;

            // Edit, print and delete start visible; the mode checks below hide them again for the
            // confirm, definite and report modes.
            btnEdit.Visibility = Visibility.Visible;
            splbtnPrint.Visibility = Visibility.Visible;
            btnDelete.Visibility = Visibility.Visible;

            #region DefineAction

            // Definite mode offers only the first confirmation, and rows cannot be deleted in it.
            if (type == (int)EnumeratioActionOnJournal.Definite)
            {

                btnConfirm.Visibility = Visibility.Visible;
                btnDefinite.Visibility = Visibility.Collapsed;
                stkConfirmTwo.Visibility = Visibility.Collapsed;

                btnEdit.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;

                colDelete.IsReadOnly = true;

                canDeleteRow = false;
            }

            // Mode 3 offers the second-stage confirm and its return button held in stkConfirmTwo.
            if (type == 3)
            {
                stkConfirmTwo.Visibility = Visibility.Visible;
                btnDefinite.Visibility = Visibility.Collapsed;
                btnConfirm.Visibility = Visibility.Collapsed;

                btnEdit.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;

                colDelete.IsReadOnly = true;

                canDeleteRow = false;
            }

            // Mode 4 offers only btnDefinite, which btnDefinite_Click refuses when the order
            // status is already 3.
            if (type == 4)
            {
                btnDefinite.Visibility = Visibility.Visible;
                btnConfirm.Visibility = Visibility.Collapsed;
                stkConfirmTwo.Visibility = Visibility.Collapsed;

                btnEdit.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;

                colDelete.IsReadOnly = true;

                canDeleteRow = false;
            }

            // Report mode is view-only: no action buttons, and the order number cannot be retyped
            // to load another order.
            if (type == (int)EnumeratioActionOnJournal.ShowReport)
            {
                btnDefinite.Visibility = Visibility.Collapsed;
                btnConfirm.Visibility = Visibility.Collapsed;
                stkConfirmTwo.Visibility = Visibility.Collapsed;

                btnEdit.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;

                txtProduceNumber.IsReadOnly = true;
                colDelete.IsReadOnly = true;

                canDeleteRow = false;
            }

            #endregion

            // A null id is not equal to 0 under lifted comparison, so null still calls
            // LoadPishProduce, with idproduce 0; only an explicit 0 skips the load here.
            if (id != 0)
                LoadPishProduce(0, id ?? 0);
        }
        /// <summary>
        /// لود کردن اولویت سند تولید
        /// </summary>
        private void LoadPriority()
        {
            try
            {
                List<ComboBoxItem> lst = new LoadComboBoxes().LoadPriorities();
                // The placeholder at index 0 carries Tag 0, so when it stays selected
                // EditPishProduce parses the priority as 0.
                lst.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbPriority.ItemsSource = null;
                cmbPriority.ItemsSource = lst;

                cmbPriority.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Function

        /// <summary>
        /// برسی محدودیت دسترسی کاربر به مشتری ها
        /// </summary>
        private void SetPermission()
        {
            // The first limit entry's Access flag decides how the code prefixes are used. When
            // true they allow: every customer whose code starts with none of the prefixes is
            // blocked. When false they deny: customers whose code starts with any prefix are
            // blocked. For example, with prefix 12 and Access false, code 1234 is blocked and 3412
            // is not. With no prefixes the list keeps its previous value.
            if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null
                && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
            else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null
                && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
        }

        /// <summary>
        /// Check Open Window Search Customer
        /// </summary>
        private void CheckOpenWindowSearch()
        {
            try
            {
                // A missing setting or a null value counts as false, which shows the inline combo
                // instead of the dialog button.
                SettingsGeneral settings = reposit.GetSettingsGeneral((int)EnumGeneralSettings.OpenCustomerWindowForSellBuy, SharedClassStatic.USID);
                bool chEnable = settings != null ? settings.SettingsGeneral_boolValue ?? false : false;
                if (chEnable)
                {
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Visible;
                }
                else
                {
                    cmbSearchPeopel.Visibility = Visibility.Visible;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// باز کردن پنجره جستجوی کاربر
        /// </summary>
        private void OpenCustomerInWin()
        {
            try
            {
                // The dialog is modal, so the code below runs only after it closes; its final size
                // is then saved under the Customer table key.
                winSearchCustomer Win = new winSearchCustomer(false, false);
                Win.ShowInTaskbar = true;                
                Win.ShowDialog();

                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(Win.Width), Convert.ToInt32(Win.Height), (int)EnumTableName.Customer);

                // Customer_ID 0 means the dialog closed without a pick, and the current customer
                // is left unchanged.
                if (Win.searchcustomer.Customer_ID > 0)
                {
                    CustomerFrm.CustomerCode = Win.searchcustomer;
                    // Requires the picked customer's Code to have a value.
                    btnSearchCustomer.Content = Win.searchcustomer.NameFamily + " " + Win.searchcustomer.Code.Value.ToString();
                    flagSearchCustomer = true;

                    // After a pick the cursor moves to the product code cell of the first row so
                    // rows can be entered at once; the grid needs at least one row here.
                    grdProduceSale.SelectedIndex = 0;
                    grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.Items[0],
                                             grdProduceSale.Columns.Where(s => s.DisplayIndex == (int)GridPishProduce.Product_Code).FirstOrDefault());
                    grdProduceSale.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تابع مشخص کردن کلید های میانبر
        /// </summary>
        private void shortcutKey()
        {
            // Fills the labels beside the buttons with key names from KeyboardShortcut;
            // txbConfirm, txbConfirmTwo and txbCorroborate all show the save-next key.
            txbEditNext.Text = KeyboardShortcut.PKEditClose;
            txbPrint.Text = KeyboardShortcut.PKPrint;
            txbEditAndPrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbClose.Text = KeyboardShortcut.PKClose;
            txbConfirm.Text = KeyboardShortcut.PKSaveNext;
            txbConfirmTwo.Text = KeyboardShortcut.PKSaveNext;
            txbCorroborate.Text = KeyboardShortcut.PKSaveNext;
            txbConfirmTwoReturn.Text = KeyboardShortcut.PKSaveClose;
        }

        /// <summary>
        /// لود کردن مشخصات سند تولید جهت ویرایش
        /// </summary>
        /// <param name="ProduceNum">شماره سند تولید</param>
        /// <param name="idproduce">ای دی موجودیت سند تولید در بانک</param>
        public void LoadPishProduce(decimal ProduceNum, int idproduce = 0)
        {
            // Loads by number when idproduce is 0 and by id otherwise, then checks dependent
            // documents, view rights, customer limits and the edit date before filling the
            // controls. The view-right and customer checks return early and leave the controls as
            // they were; the dependent-document and date checks only warn and lock actions.
            try
            {
                // The customer controls are enabled here and stay enabled whatever the later
                // checks decide.
                btnSearchCustomer.IsEnabled = true;
                cmbSearchPeopel.IsEnabled = true;
                _lstUnit = reposit.GetUnit().ToList();
                long? PrunCode = 0;
                PishProduce produce = new PishProduce();
                List<PishProduce> lstPN = new List<PishProduce>();
                List<PishProduceDetail> lstPND = new List<PishProduceDetail>();
                string First_US;
                // The first user's name is read in its own context; the query matches orders whose
                // ID equals ProduceNum or idproduce.
                using (AccountingDataContextDataContext Db = (new GetContaxt()).GetContaxta(EnumContxt.AccessDb, "") as AccountingDataContextDataContext)
                {
                    First_US = (from u in Db.Users
                                join p in Db.PishProduces on u.Users_ID equals p.PishProduce_FirstUsId
                                where p.PishProduce_ID == ProduceNum || p.PishProduce_ID == idproduce
                                select u.Users_UserName).FirstOrDefault();
                }
                // With idproduce 0 the loader gets a null id and searches by number and type
                // _referProduce; otherwise the id is passed with the number. Only the first
                // returned order is used, and none means nothing on the form changes.
                if (idproduce == 0)
                {
                    LoadOperation.GetPishProduce(ProduceNum, _referProduce, null, ref lstPN, ref lstPND);
                    produce = lstPN.FirstOrDefault();
                }
                else
                {
                    LoadOperation.GetPishProduce(ProduceNum, _referProduce, idproduce, ref lstPN, ref lstPND);
                    produce = lstPN.FirstOrDefault();
                }
                if (produce != null)
                {
                    // Any detail linked to a relocation or production sheet makes the order
                    // read-only: the warning shows and edit, print and delete are hidden, but
                    // loading goes on so the order can still be viewed.
                    bool pishproduce_RelocationProduce = produce.PishProduceDetails.Any(p => p.PishProduceDetail_RelocationID > 0);
                    bool pishproduce_ProduceFirst = produce.PishProduceDetails.Any(p => p.PishProduceDetail_ProduceID > 0);

                    if (pishproduce_ProduceFirst || pishproduce_RelocationProduce)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سند تولید ویا جابجایی مرتبط با این سفارش ثبت شده است وقابل ویرایش نمی باشد"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        btnEdit.Visibility = Visibility.Collapsed;
                        splbtnPrint.Visibility = Visibility.Collapsed;
                        btnDelete.Visibility = Visibility.Collapsed;
                    }

                    // Returning here leaves the controls and pishproduceEdit holding whatever was
                    // loaded before.
                    if (!ClassSettings.CheckAccessUser((int)EnumSettingActives.PishProduceShow))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // A null PishProduce_CustomerID is checked as customer 0.
                    if (lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(produce.PishProduce_CustomerID ?? 0))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    UserCanEdit_op464 = true;
                    // GetLastEditOperation gives the edit cut-off date; an order dated before it
                    // still loads, but UserCanEdit_op464 becomes false, which btnEdit_Click
                    // checks. A null date means no limit.
                    DateTime? LastChangeOp = new GetFactorForLoad().GetLastEditOperation();
                    if (LastChangeOp != null)
                    {
                        if (produce.PishProduce_FactorDate < LastChangeOp)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ ثبت حواله کوچکتر از تاریخ مجاز برای ویرایش است"),
                                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            UserCanEdit_op464 = false;
                        }
                    }

                    // Re-enables what UserControl_Loaded_1 disables when a saved order can no
                    // longer be found.
                    grdProduceSale.IsEnabled = true;
                    btnEdit.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    btnDelete.IsEnabled = true;
                    colDelete.Visibility = Visibility.Visible;

                    // The stored customer coding is kept to pass to SetPrimeryFloatcodinglist
                    // below.
                    PrunCode = produce.PishProduce_CustomerCoding;
                    // FactorNum must have a value; the "0.##" format drops trailing zeros, so
                    // 15.50 shows as 15.5 and 15.00 as 15.
                    txtProduceNumber.Text = produce.PishProduce_FactorNum.Value.ToString("0.##");
                    // From here on edits, deletes and prints use this order.
                    pishproduceEdit = produce;
                    dtpDate.SelectedDateTime = produce.PishProduce_FactorDate;
                    txtProduceDescription.Text = produce.PishProduce_Description;

                    // Any status other than these three leaves lblAccount unchanged.
                    if (produce.PishProduce_Status == (int)EnumeratioActionOnJournal.NotConfim)
                        lblAccount.Content = Lang.ChangLanguage("General.Status", "وضعیت") + " : " + Lang.ChangLanguage("General.NotConfim", "تایید نشده");
                    else if (produce.PishProduce_Status == (int)EnumeratioActionOnJournal.SetConfim)
                        lblAccount.Content = Lang.ChangLanguage("General.Status", "وضعیت") + " : " + Lang.ChangLanguage("General.SetConfim", "تایید شده");
                    else if (produce.PishProduce_Status == 3)
                        lblAccount.Content = Lang.ChangLanguage("General.Status", "وضعیت") + " : " + Lang.ChangLanguage("General.Definite", "قطعی شده");


                    // The customer must be in CustomerFrm.lstAllCustomer; it becomes the current
                    // customer of the customer search control, and flagSearchCustomer lets
                    // EditPishProduce accept it.
                    SharedDLL.fld_ControlClass.csCustomer Customer = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == produce.PishProduce_CustomerID).FirstOrDefault();
                    CustomerFrm.CustomerCode = Customer;
                    CustomerFrm.lblSEarchPersonDef.Text = Customer.Name + " " + Customer.Family + " " + Customer.Code;
                    flagSearchCustomer = true;
                    btnSearchCustomer.Content = Customer.Name + " " + Customer.Family + " " + Customer.Code;

                    txtAddress.Text = produce.PishProduceDetail_AddressTahvil;

                    txbFirstUSId.Text = First_US;

                    // The user who saved this version, looked up by PishProduce_USID; txbFirstUSId
                    // shows the first user instead.
                    User us = reposit.GetUser().Where(a => a.Users_ID == produce.PishProduce_USID).FirstOrDefault();
                    txtUserName.Text = us.Users_Name + " " + us.Users_Family;

                    // The priority item is found by comparing each item's Tag text with the stored
                    // priority; no match leaves nothing selected, and EditPishProduce then keeps
                    // the old priority.
                    cmbPriority.SelectedItem = cmbPriority.Items.Cast<ComboBoxItem>().ToList()
                                .Where(w => w.Tag != null && w.Tag.ToString() == produce.PishProduce_Priority.ToString()).FirstOrDefault();

                    btnDelete.IsEnabled = true;
                    btnEdit.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    txbErrorMessage.Visibility = Visibility.Collapsed;
                    cmbSearchPeopel.IsDropDownOpen = true;
                    cmbSearchPeopel.IsDropDownOpen = false;
                    // Index 1 is the value EditPishProduce and SetCustomeVisitorText read as a
                    // chosen customer.
                    cmbSearchPeopel.SelectedIndex = 1;

                    // Rows come back with units resolved against _lstUnit; the last one gets the
                    // visible flag, and each gets its DisplayCount from its stored count and
                    // selected unit.
                    _lstproduce = LoadOperation.GetLoadPishProduce(produce.PishProduce_ID, _lstUnit);
                    _lstproduce[_lstproduce.Count - 1].visible = Visibility.Visible;
                    foreach (ClassFactorDetail item in _lstproduce)
                    {
                        CalcuteCount(item);
                    }

                    // Detach first, then bind, because the List itself sends no change notices.
                    UpdateLayoutDataGrid();
                    grdProduceSale.ItemsSource = _lstproduce;
                    grdProduceSale.SelectedIndex = 0;
                    grdProduceSale.Focus();

                    SetPrimeryFloatcodinglist(produce.PishProduce_CustomerID, PrunCode);

                    // Attachments are held in lstFile until a save passes them to EditFileAttach
                    // under the new id.
                    lstFile = new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().LoadFileAttach(produce.PishProduce_ID, _referProduce);

                    new ClassSettings()
                        .SaveLog((int)EnumTableName.PishProduce, produce.PishProduce_ID, produce.PishProduce_FactorNum, null, null, null);

                    SetCustomeVisitorText();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// شماره تلفن و درصد تخفیف مشتری در منوی بالا سمت چپ از طریق این تابع تغییر داده می شود
        /// </summary>
        private void SetCustomeVisitorText()
        {
            // The discount line is set only when a customer is chosen through the combo (index
            // above 0); otherwise txbDiscount keeps its previous text. The visitor line is
            // rewritten each time, and cleared when the customer has no visitor.
            if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
            {

                IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;
                txbDiscount.Text = "    تخفیف :" + IsDiscountCustomer.ToString() + " % ";
            }

            if (CustomerFrm.CustomerCode.VisitorID > 0)
                txbVisitor.Text = "ویزیتور :" + CustomerFrm.CustomerCode.VisitorName + " درصد:" + CustomerFrm.CustomerCode.VisitorPercent;
            else
                txbVisitor.Text = "";
        }

        /// <summary>
        /// متدی که از فرم جستجو بخاطر قفل نشدن صدا زده می شود
        /// </summary>
        /// <param name="_ProduceID"></param>
        /// <returns></returns>
        public bool Opentab(int _ProduceID)
        {
            // Returns false whether or not the order was loaded, so the caller gets no success
            // signal from it.
            ShowCardexSearch(_ProduceID);
            return false;
        }

        /// <summary>
        /// باز کردن پیش تولید جهت ویرایش با استفاده از فرم جستجو
        /// </summary>
        /// <param name="_ProduceID">شماره پیش تولید</param>
        private void ShowCardexSearch(int _ProduceID)
        {
            try
            {
                // If the report already has a tab for this id, nothing is loaded, so the same
                // order is not open twice.
                bool IsTabItemAlreadyOpen = isTabForFactorOpen(_ProduceID);

                if (IsTabItemAlreadyOpen)
                {
                    return;
                }

                LoadPishProduce(0, _ProduceID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Check if cadex detail is alredy open in Tabitem 
        /// </summary>
        /// <param name="_ProduceID">پیش تولید شماره</param>
        /// <returns>باز</returns>
        private bool isTabForFactorOpen(int? _ProduceID)
        {

            // The local SearchPish found in the main window hides the field of the same name, so
            // this looks at the first report found there rather than the one that opened the
            // editor. A tab matches when its Tag text equals the id's text, for example Tag 25 and
            // id 25.
            bool IsTabItemAlreadyOpen = false;
            // The open produce-order report holds the order tabs; with none open, none is open.
            var SearchPish = Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity.FindVisualChildren<Report.SQLReport.Controls.ShowOperation.UcReportPishProduce>(StaticVariable.mainWindows).FirstOrDefault();
            if (SearchPish == null)
                return false;

            // Check if that tab item is already open
            foreach (var tabItem in SearchPish.tbcMain.Items)
            {
                if (tabItem is CloseableTabItem)
                    if ((tabItem as CloseableTabItem).Tag.ToString() == _ProduceID.ToString())
                    {
                        IsTabItemAlreadyOpen = true;
                    }
            }

            return IsTabItemAlreadyOpen;
        }

        /// <summary>
        /// لود کردن صفحه
        /// </summary>
        private void LoadPage()
        {
            // Runs once from the first Loaded event: loads by produceNumber, sets the main window
            // title and saves the grid column settings, under 174 as well as 172 in the Definite
            // and 3 modes, the same pair Expander_Collapsed_1 writes.
            LoadPishProduce(produceNumber, 0);

            Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("General.PishProduce", "سفارش تولید");

            if (typeOrder == (int)EnumeratioActionOnJournal.Definite || typeOrder == 3)
            {
                new ClassSettings().SaveSettingsDataGrid(grdProduceSale.Columns.ToList(), 174);
            }

            new ClassSettings().SaveSettingsDataGrid(grdProduceSale.Columns.ToList(), 172);

        }

        /// <summary>
        /// اضافه کردن سطر جدید به جدول کالاها
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                // The new row starts empty; Escape removes it while it still has no product code.
                ClassFactorDetail Fact = new ClassFactorDetail();
                _lstproduce.Add(Fact);

                UpdateLayoutDataGrid();

                grdProduceSale.ItemsSource = _lstproduce;

                // Factor.MegdarKala is a static quantity; unit_Closing copies it into the row
                // count when it is above 0 and then resets it to 0.
                Factor.MegdarKala = 1;
                // The previous last row loses its visible flag so only the new last row shows it;
                // with one row before the add this index is 0.
                _lstproduce[_lstproduce.Count - 2].visible = Visibility.Collapsed;
                grdProduceSale.Focus();
                grdProduceSale.SelectedIndex = grdProduceSale.Items.Count - 1;
                // Queued on the dispatcher so it runs after the rebinding above has been processed
                // and the new row exists; it then opens the product code cell for editing, which
                // starts the product search through BeginningEdit.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem,
                                                                 grdProduceSale.Columns.Where(w => w.DisplayIndex == (int)GridPishProduce.Product_Code).FirstOrDefault());
                    grdProduceSale.Focus();
                    grdProduceSale.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// یک سطر جدول جدید به کالاها اضافه می کند
        /// </summary>
        private void grdProduceSale_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Left both move forward; Right moves back.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Insert)
                {
                    // Insert adds a row but is not marked handled, so the grid still receives the
                    // key.
                    AddNewRow();
                }//حالت حذف
                else if (e.Key == Key.Delete && grdProduceSale.BeginEdit() == false)
                {
                    DeleteRow();
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape && (!_lstproduce[grdProduceSale.Items.Count - 1].FactorDetail_ProductCode.HasValue) && grdProduceSale.Items.Count > 1)
                {
                    try
                    {
                        _lstproduce.Remove(_lstproduce[grdProduceSale.Items.Count - 1]);
                        _lstproduce[grdProduceSale.Items.Count - 1].visible = Visibility.Visible;

                        grdProduceSale.CancelEdit();
                        grdProduceSale.CommitEdit();
                        grdProduceSale.ItemsSource = null;
                        grdProduceSale.ItemsSource = _lstproduce;
                        e.Handled = true;
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }
                }
                else if (e.Key == Key.Next && grdProduceSale.CurrentCell.Column == colDesc)
                {
                    if ((grdProduceSale.CurrentCell.Column.GetCellContent(grdProduceSale.CurrentCell.Item) as TextBox).Text == "")
                        IsPageUpOrDown = true;

                    new Design.Classes.csShowDictionary().dictionary(grdProduceSale.CurrentCell.Column.GetCellContent(grdProduceSale.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior && grdProduceSale.CurrentCell.Column == colDesc)
                {
                    // Key.Prior is PageUp: it opens the fixed list of order descriptions and
                    // always sets IsPageUpOrDown.
                    IsPageUpOrDown = true;

                    new Design.Classes.csShowDictionary().dictionarystatic((int)EnumComboBoxesInDictionary.DescriptionOrderProduce,
                        grdProduceSale.CurrentCell.Column.GetCellContent(grdProduceSale.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// حذف یک سطر از جدول محصولات
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                // At least one row always remains; with one row or no selection nothing happens.
                if (grdProduceSale.SelectedIndex > -1 && grdProduceSale.Items.Count > 1)
                {
                    grdProduceSale.CancelEdit();
                    _lstproduce.Remove(_lstproduce[grdProduceSale.SelectedIndex]);
                    // The last remaining row regains the visible flag, which matters when the
                    // removed row was the last one.
                    _lstproduce[_lstproduce.Count - 1].visible = Visibility.Visible;
                    grdProduceSale.CancelEdit();
                    grdProduceSale.ItemsSource = null;
                    grdProduceSale.ItemsSource = _lstproduce;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// حرکت موس در جدول دایره ای به سمت چپ
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                // Moves one column forward by DisplayIndex and passes hidden or read-only columns
                // by calling itself. On the add column it adds a row. After the last column it
                // goes to the product code cell of the next row, or to column 0 of the last row
                // without editing. For example, from DisplayIndex 2 with column 3 read-only, the
                // cursor is put on 3 and the recursive call moves on to 4.
                if (grdProduceSale.SelectedItem != null && grdProduceSale.CurrentCell != null && grdProduceSale.CurrentCell.Column != null)
                {
                    int ColumnsCount = grdProduceSale.Columns.Count;

                    if (grdProduceSale.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdProduceSale.CurrentCell.Column.DisplayIndex < ColumnsCount - 1)
                    {
                        int Nextindex = grdProduceSale.CurrentCell.Column.DisplayIndex + 1;

                        DataGridColumn col = grdProduceSale.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();

                        if (col.Visibility == Visibility.Collapsed || col.IsReadOnly)
                        {
                            // Putting the cursor on the skipped column first gives the recursive
                            // call its new starting point; the recursion ends at an editable
                            // column or at the end of the row.
                            grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem, col);
                            GoToNextCell();
                        }
                        else
                        {
                            grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem, col);
                            grdProduceSale.Focus();
                            grdProduceSale.BeginEdit();
                        }
                    }
                    else
                    {
                        // On the last row there is no next row, so the cursor returns to the first
                        // column and no edit begins; Insert or the add column add rows.
                        if (grdProduceSale.SelectedIndex == grdProduceSale.Items.Count - 1)
                        {
                            grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem, grdProduceSale.Columns[0]);
                            grdProduceSale.Focus();
                        }
                        else
                        {
                            grdProduceSale.SelectedIndex = grdProduceSale.SelectedIndex + 1;
                            grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem,
                                                                   grdProduceSale.Columns.Where(w => w.DisplayIndex == (int)GridPishProduce.Product_Code).FirstOrDefault());
                            grdProduceSale.Focus();
                            grdProduceSale.BeginEdit();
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
        /// حرکت کرسر به سمت راست جدول
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdProduceSale.SelectedItem != null && grdProduceSale.CurrentCell != null)
                {
                    int ColumnsCount = grdProduceSale.Columns.Count;
                    // Moving back stops at the product code column and never wraps to the previous
                    // row; hidden or read-only columns are passed by recursion as in GoToNextCell.
                    if (grdProduceSale.CurrentCell.Column.DisplayIndex > (int)GridPishProduce.Product_Code)
                    {
                        int PreviousInex = grdProduceSale.CurrentCell.Column.DisplayIndex - 1;

                        DataGridColumn col = grdProduceSale.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();

                        if (col.Visibility == Visibility.Collapsed || col.IsReadOnly)
                        {
                            grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem, col);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem, col);
                            grdProduceSale.Focus();
                            grdProduceSale.BeginEdit();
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
        /// محیا کردن سطرها برای باز شدن محصول و واحد
        /// </summary>
        private void grdProduceSale_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // The unit column can be edited only for rows whose refer id is 41 or 56; for
                // others the edit is cancelled and the cursor moves on.
                if (((ClassFactorDetail)e.Row.Item).FactorDetail_ReferFactoDetailID != 41 &&
                    ((ClassFactorDetail)e.Row.Item).FactorDetail_ReferFactoDetailID != 56 &&
                                    e.Column == colPrUnit)
                {
                    e.Cancel = true;
                    GoToNextCell();
                    return;
                }

                else if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // Editing the code or name cell opens the product search modally;
                    // Product_Closing fills the selected row while the dialog closes, before
                    // ShowDialog returns.
                    winSearchProduct pro = new winSearchProduct(_referProduce, false, 0, true, true, false, false);
                    pro.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                    pro.ShowInTaskbar = true;
                    pro.ShowDialog();

                    // The dialog's final size is saved under the Product table key.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(pro.Width), Convert.ToInt32(pro.Height), (int)EnumTableName.Product);
                }
                else if (e.Column == colPrCount)
                {
                    if (grdProduceSale.SelectedItem != null)
                    {
                        ClassFactorDetail row = (ClassFactorDetail)e.Row.Item;
                        // The unit dialog opens on the count cell only when at least two of the
                        // three units are set, for example unit1 and unit3; a product with one
                        // unit is edited in the cell.
                        if ((row.unit1 != 0 && row.unit2 != 0) || (row.unit1 != 0 && row.unit3 != 0) || (row.unit2 != 0 && row.unit3 != 0))
                        {
                            WinUnitProductxaml WinU = new WinUnitProductxaml(row);
                            WinU.Closing += new System.ComponentModel.CancelEventHandler(unit_Closing);
                            WinU.ShowDialog();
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
        /// بعد از انتخاب واحد محصول در جدید تغییر می شود
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Applies the unit dialog's result to the selected row: Factor.MegdarKala, when above
            // 0, becomes the stored count, DisplayCount is recomputed and the title in the field
            // unit is written. MegdarKala is reset to 0 so a later dialog closed without a value
            // keeps the row's count.
            int GrdSelectIndex = grdProduceSale.SelectedIndex;
            if (!(GrdSelectIndex == -1))
            {
                _lstproduce[GrdSelectIndex].FactorDetail_Count = Factor.MegdarKala > 0 ? Factor.MegdarKala : _lstproduce[GrdSelectIndex].FactorDetail_Count;
                CalcuteCount(_lstproduce[GrdSelectIndex]);
                _lstproduce[GrdSelectIndex].FactorDetail_Unit = unit;
                Factor.MegdarKala = 0;
            }
            // The grid is rebound and the selection restored even when no row was selected.
            UpdateLayoutDataGrid();
            grdProduceSale.ItemsSource = _lstproduce;

            grdProduceSale.SelectedIndex = GrdSelectIndex;
            grdProduceSale.Focus();


        }

        /// <summary>
        /// بعد از بسته شدن فرم محصولات در محصدول لیست تغییر می شود و همچنین بخاطر یکسان نبودن محصولات واحد ها تغییر کنند درنظر گرفته شده  
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.csProduct product = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                // Only a pick with Product_ID above 0 changes the row; closing without a pick
                // leaves it alone.
                if (product.Product_ID > 0)
                {
                    ProductSearch = product;
                    productFillInlist();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// جایگزین کردن مشخصات محصولات
        /// </summary>
        private void productFillInlist()
        {
            try
            {
                // Copies ProductSearch into the selected row only: product id, name, code, the
                // product type into FactorDetail_ReferFactoDetailID and a count of 1, then unit
                // ratios, unit ids, the unit choice list and the default unit. Afterwards the grid
                // is rebound and the count cell of that row is opened for editing once the
                // dispatcher reaches it.
                if (ProductSearch.Product_ID > 0)
                {
                    for (int i = 0; i < _lstproduce.Count; i++)
                    {
                        if (grdProduceSale.SelectedIndex == i)
                        {
                            _lstproduce[i].FactorDetail_ProductID = ProductSearch.Product_ID;
                            _lstproduce[i].FactorDetail_ProductName = ProductSearch.Product_Name;
                            _lstproduce[i].FactorDetail_ProductCode = ProductSearch.Product_Code;
                            _lstproduce[i].FactorDetail_ReferFactoDetailID = ProductSearch.Product_Type;
                            _lstproduce[i].FactorDetail_Count = 1;


                            // For the Freeze, Shekaste, Asli_NonFloat and Asli_Float types the
                            // count starts at 0 instead of 1.
                            if (_lstproduce[i].FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Freeze
                                || _lstproduce[i].FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Shekaste
                                || _lstproduce[i].FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Asli_NonFloat
                                || _lstproduce[i].FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Asli_Float)
                            {
                                _lstproduce[i].FactorDetail_Count = 0;

                                foreach (DataGridColumn item in grdProduceSale.Columns)
                                {
                                    if (!(item == colDesc && item == colAdd && item == colRow && item == colPrName && item == colPrCode)
                                        || !(item == colPrCount))
                                    {
                                        item.IsReadOnly = true;
                                    }

                                    if (item == colPrCount)
                                    {
                                        int index = item.DisplayIndex;

                                        this.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem,
                                                             grdProduceSale.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                                            grdProduceSale.Focus();
                                            grdProduceSale.BeginEdit();
                                        }));
                                    }
                                    break;
                                }
                            }

                            int laststatus = ProductSearch.Product_DefaultUnitShow ?? 0;

                            double PriceOne = ProductSearch.Product_RatioSecondTofirst == null || ProductSearch.Product_RatioSecondTofirst == 0 ? 1 : ProductSearch.Product_RatioSecondTofirst.Value;
                            double PriceTwo = ProductSearch.Product_RatioThirdToSecond == null || ProductSearch.Product_RatioThirdToSecond == 0 ? 1 : ProductSearch.Product_RatioThirdToSecond.Value;

                            // unit takes the row's old unit title here and is overwritten with the
                            // new unit's title further down.
                            unit = _lstproduce[i].FactorDetail_Unit;

                            // Fractions are kept, so a ratio of 2.5 stays 2.5. A null ratio is
                            // stored as 1.
                            _lstproduce[i].RatioSecondTofirst = ProductSearch.Product_RatioSecondTofirst != null ? Convert.ToDouble(ProductSearch.Product_RatioSecondTofirst) : 1;
                            _lstproduce[i].RatioThirdToSecond = ProductSearch.Product_RatioThirdToSecond != null ? Convert.ToDouble(ProductSearch.Product_RatioThirdToSecond) : 1;
                            // A missing unit id is stored as 0, which the rest of the code reads
                            // as no such unit.
                            _lstproduce[i].unit1 = ProductSearch.Product_UnitFirst_ID != null ? Convert.ToInt32(ProductSearch.Product_UnitFirst_ID) : 0;
                            _lstproduce[i].unit2 = ProductSearch.Product_UnitSecond != null ? Convert.ToInt32(ProductSearch.Product_UnitSecond) : 0;
                            _lstproduce[i].unit3 = ProductSearch.Product_UnitThird != null ? Convert.ToInt32(ProductSearch.Product_UnitThird) : 0;

                            _lstproduce[i].FactorDetail_ProductID = ProductSearch.Product_ID;
                            // The choice list is rebuilt from the set units in first, second,
                            // third order, skipping zeros; an id not found in _lstUnit gets a null
                            // title. For example, units 5, 0 and 9 give a two-item list holding 5
                            // then 9.
                            _lstproduce[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();

                            if (_lstproduce[i].unit1 != 0)
                                _lstproduce[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                                {
                                    idUnit = _lstproduce[i].unit1,
                                    unitTitle = _lstUnit.Where(w => w.Unit_ID == _lstproduce[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault(),
                                });

                            if (_lstproduce[i].unit2 != 0)
                                _lstproduce[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                                {
                                    idUnit = _lstproduce[i].unit2,
                                    unitTitle = _lstUnit.Where(w => w.Unit_ID == _lstproduce[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault(),

                                });

                            if (_lstproduce[i].unit3 != 0)
                                _lstproduce[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit
                                {
                                    idUnit = _lstproduce[i].unit3,
                                    unitTitle = _lstUnit.Where(w => w.Unit_ID == _lstproduce[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault(),

                                });

                            // Product_DefaultUnitShow is an index into that compact list, used
                            // when it is set, not -1 and within range; with units 5, 0 and 9 a
                            // default of 1 selects 9. Otherwise the last list item is taken when a
                            // second or third unit exists, or the first unit when only it is set.
                            if (ProductSearch.Product_DefaultUnitShow != null && ProductSearch.Product_DefaultUnitShow != -1 &&
                                _lstproduce[i].lstUnit.Count > (ProductSearch.Product_DefaultUnitShow ?? -1))

                                _lstproduce[i].selectUnit = _lstproduce[i].lstUnit[ProductSearch.Product_DefaultUnitShow ?? -1];

                            else
                                if (_lstproduce[i].unit3 != 0)
                                _lstproduce[i].selectUnit = _lstproduce[i].lstUnit[_lstproduce[i].lstUnit.Count - 1];
                            else if (_lstproduce[i].unit2 != 0)
                                _lstproduce[i].selectUnit = _lstproduce[i].lstUnit[_lstproduce[i].lstUnit.Count - 1];
                            else if (_lstproduce[i].unit1 != 0)
                                _lstproduce[i].selectUnit = _lstproduce[i].lstUnit[0];



                            // The new unit's title goes to the field unit, where unit_Closing
                            // picks it up.
                            unit = _lstproduce[i].selectUnit.unitTitle;

                            select = grdProduceSale.SelectedIndex;


                        }
                    }

                    UpdateLayoutDataGrid();
                    grdProduceSale.ItemsSource = _lstproduce;
                    grdProduceSale.SelectedIndex = select;

                    // The move to the count cell is queued so it happens after the grid has
                    // rebuilt its rows from the new binding; the selection is set again right
                    // after queuing.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdProduceSale.CurrentCell = new DataGridCellInfo(grdProduceSale.SelectedItem,
                                                         grdProduceSale.Columns.Where(w => w.DisplayIndex == (int)GridPishProduce.Count).FirstOrDefault());
                        grdProduceSale.Focus();
                        grdProduceSale.BeginEdit();
                    }));
                    grdProduceSale.SelectedIndex = select;
                }
                // Clearing ProductSearch means the next call needs a fresh pick from
                // Product_Closing.
                ProductSearch = null;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// مشخص کردن تمام فیلدهای فرم قابل  تغییر هستند یا خیر
        /// </summary>
        private void grdProduceSale_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // For the Asli_Float, Asli_NonFloat, Freeze and Shekaste types every column except
                // description, add, row, name, code and count becomes read-only; for any other row
                // every read-only column is made editable again, whatever set it read-only. Since
                // GoToNextCell and GoToPreviousCell skip read-only columns, this also decides
                // where the cursor can go on that row.
                if (grdProduceSale.SelectedItem != null)
                {
                    if ((grdProduceSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Asli_Float
                                || (grdProduceSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Asli_NonFloat
                                || (grdProduceSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Freeze
                                || (grdProduceSale.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == (int)EnumFactorDetailReferID.Shekaste
                                )
                    {
                        foreach (DataGridColumn item in grdProduceSale.Columns)
                        {
                            if (item != colDesc && item != colAdd && item != colRow && item != colPrName && item != colPrCode && item != colPrCount)
                            {
                                item.IsReadOnly = true;
                            }
                        }
                    }
                    else
                    {
                        foreach (DataGridColumn item in grdProduceSale.Columns)
                        {
                            if (item.IsReadOnly == true)
                            {
                                item.IsReadOnly = false;
                            }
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
        /// ست کردن قابلیت تغییر واحد در گرید محصولات
        /// </summary>
        private void grdProduceSale_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdProduceSale.SelectedIndex > -1)
                {
                    // The edited row is taken from SelectedIndex, not from e.Row.
                    int RowIndex = grdProduceSale.SelectedIndex;

                    if (e.Column == colPrUnit)
                    {
                        // The unit combo changes selectUnit; this copies its id into the field
                        // that is saved.
                        _lstproduce[RowIndex].FactorDetail_ProductUnit = _lstproduce[RowIndex].selectUnit.idUnit;
                    }
                    else if (e.Column == colPrCount)
                    {
                        // The count typed in the grid is in the shown unit and is turned into the
                        // third unit before it is stored in FactorDetail_Count.
                        FactorScreenShared.SetCountFromDisplayCount(_lstproduce[RowIndex]);
                    }
                    else if (e.Column == colDesc)
                    {
                        // A typed description is added to the temporary dictionary; text that came
                        // from a dictionary (IsPageUpOrDown true) is skipped once and the flag is
                        // cleared.
                        if (_lstproduce[RowIndex].FactorDetail_Description != "")
                        {
                            if (IsPageUpOrDown == false)
                            {
                                new csTempDictionary().InsertTempDictionary(_lstproduce[RowIndex].FactorDetail_Description);
                            }
                            else
                            {
                                IsPageUpOrDown = false;
                            }
                        }
                    }
                    grdProduceSale.UpdateLayout();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Edit Operation

        /// <summary>
        /// ویرایش سند تولید
        /// </summary>
        /// <param name="typeAfterEdit">نوع درخواست بعد از اتمام عملیات</param>
        /// <param name="status">وضعیت وقطعیت سفارش</param>
        /// <param name="_Sender">آبجکت دکمه ها</param>
        /// <returns>وضعیت ذخیره شدن سند تولید</returns>
        private bool EditPishProduce(int typeAfterEdit, int status, object _Sender)
        {
            // Validates and saves the form as a new version of the loaded order. Checks run in
            // order: edit right, chosen customer, date, a product on every row, the customer price
            // list when that setting is on, and the future-date limit; the first failure shows a
            // message and returns false. On success attachments, grid settings and the log are
            // updated, and typeAfterEdit decides whether to open a blank editor, print, or just
            // close.
            bool value = false;
            try
            {
                if (!ClassSettings.CheckAccessUser((int)EnumSettingActives.EditPishProduce))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه ویرایش در این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                //check customer and customerCoding choosed
                int Customerid = 0, Customercodid = 0;
                // A customer counts as chosen when the combo is on index 1 or one was taken from
                // the dialog or a loaded order, and its id is not 0.
                if ((cmbSearchPeopel.SelectedIndex == 1 || flagSearchCustomer) && CustomerFrm.CustomerCode.Customer_ID != 0)
                    Customerid = CustomerFrm.CustomerCode.Customer_ID;
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص / شرکت را انتخاب کنید"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
                if (dtpDate.SelectedDateTime == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ سفارش تولید را مشخص کنید"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
                //check er=xistProduct and production status
                List<ClassFactorDetail> My_Products = new List<ClassFactorDetail>();
                // Rows are read back from ItemsSource, which every rebind in this class sets to
                // _lstproduce; a row with product id 0 blocks the save.
                My_Products = grdProduceSale.ItemsSource as List<ClassFactorDetail>;
                if (My_Products.Where(w => w.FactorDetail_ProductID == 0).FirstOrDefault() != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود")
                        , Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                List<SubSaleFiProduct> PriceListProducts = new List<SubSaleFiProduct>();
                // With the customer-price setting on, each row's product must be in the customer's
                // price list with a SaleFi that is neither null nor 0; the first product that is
                // not is named in the message and the save stops.
                var SettingCustomerPrice = reposit.GetSettingsGeneral((int)EnumGeneralSettings.AllowCustomerPrice, SharedClassStatic.USID)?.SettingsGeneral_boolValue;
                if (SettingCustomerPrice == true)
                {
                    PriceListProducts = reposit.GetPriceListOFCustomer(Customerid);
                    foreach (ClassFactorDetail myProduct in grdProduceSale.Items)
                    {
                        if (PriceListProducts.Where(p => p.SubSaleFiProduct_Product_ID == myProduct.FactorDetail_ProductID && p.SubSaleFiProduct_SaleFi != null && p.SubSaleFiProduct_SaleFi != 0).Any() == false)
                        {
                            csAsanMessageBox.Show($"کالای {myProduct.FactorDetail_ProductName} در لیست قیمت مشتری وجود ندارد و اجازه ثبت سفارش به شما داده نشده است", "", MessageBoxButton.OK);
                            return false;
                        }
                    }
                }

                if (new ClassUserOptions().CheckOption_BooleanValue((int)EnumUserOptionActives.AllowDatesLargeFromToday))
                {
                    // The option value is truncated before it is added to today.
                    // For example, an option of 3 gives day = 3, so any order date later than
                    // three days from now is rejected.
                    decimal day = Decimal.Truncate(new DataBase.Class.ClassUserOptions().CheckOption_DecimalValue((int)EnumUserOptionActives.TimeToForward));
                    if (dtpDate.SelectedDateTime != null && dtpDate.SelectedDateTime.Value.Date > DateTime.Now.AddDays((int)day))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                     MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                }
                //Date
                int ClearingDay;
                // A whole number typed in txtClearingDay adds that many days to the order date;
                // any other text, an empty box included, uses the order date. For example, 5 sets
                // the clearing date five days after the order date and -2 two days before it.
                DateTime ClearingDate = int.TryParse(txtClearingDay.Text, out ClearingDay)
                                      ? (dtpDate.SelectedDateTime.Value.AddDays(ClearingDay))
                                      : dtpDate.SelectedDateTime.Value;
                // The new order keeps the loaded order's number, print flags and first user,
                // points back to it through PishProduce_EditID, and takes status, customer, date,
                // description, address and priority from the form.
                PishProduce produce2 = new PishProduce
                {
                    PishProduce_Status = status,
                    PishProduce_ReferID = _referProduce,
                    PishProduce_CustomerID = Customerid,
                    PishProduce_USID = SharedClassStatic.USID,
                    PishProduce_FactorDate = dtpDate.SelectedDateTime.Value,
                    PishProduce_Description = txtProduceDescription.Text,
                    PishProduce_DateSet = DateTime.Now,
                    PishProduce_FactorNum = pishproduceEdit.PishProduce_FactorNum ?? 0,
                    PishProduce_Recycle = false,
                    PishProduce_EditID = pishproduceEdit.PishProduce_ID,
                    PishProduce_RecycleDateSet = DateTime.Now,
                    PishProduce_RecycleUSID = SharedClassStatic.USID,
                    PishProduce_CompanyID = SharedClassStatic.CompanyID,
                    PishProduce_ClearingDate = ClearingDate,
                    PishProduceDetail_AddressTahvil = txtAddress.Text,
                    PishProduce_Priority = cmbPriority.SelectedItem is ComboBoxItem ? Int32.Parse((cmbPriority.SelectedItem as ComboBoxItem).Tag.ToString()) : pishproduceEdit.PishProduce_Priority,
                    PishProduce_isPrintNumerator = pishproduceEdit.PishProduce_isPrintNumerator,
                    PishProduce_isPrintAttribute = pishproduceEdit.PishProduce_isPrintAttribute
                   ,
                    PishProduce_isPrintPishBiniTolid = pishproduceEdit.PishProduce_isPrintPishBiniTolid,
                    PishProduce_FirstUsId = pishproduceEdit.PishProduce_FirstUsId

                };
                // Index 0 of the float coding combo means no choice, and the coding fields are
                // then left unset.
                if (cmbPrimeryfloatCoding.SelectedIndex > 0)
                {
                    produce2.PishProduce_CustomerCoding = (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding;
                    produce2.PishProduce_CustomerFloatID = (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).PrimeryFloadCodingDetail_ID;
                }
                // The edit call gets both the new order and the loaded one; a result above 0
                // counts as success and is the id used for attachments, logging and printing.
                PishProduceID = new InsertEditDeleteProduce().EditPishProduce(produce2, My_Products, ClearingDate, pishproduceEdit);

                if (PishProduceID > 0)
                {
                    pishproduceEdit = produce2;
                    value = true;
                    // typeOrder is 0 with the default constructor, which leaves SearchPish unset.
                    if (typeOrder != 0) SearchPish.SearchPishFactor();
                    new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().EditFileAttach(lstFile, PishProduceID, _referProduce, false);

                    // The column layout is saved under the order editor's grid key after each
                    // successful save.
                    new ClassSettings().SaveSettingsDataGrid(grdProduceSale.Columns.ToList(), (int)EnumDataGridNumber.uc_OrderProduce);

                    new ClassSettings().SaveLog((int)EnumSettingName.PishProduceEdit, pishproduceEdit.PishProduce_ID, pishproduceEdit.PishProduce_FactorNum, PishProduceID, null, null);


                    // GoNext replaces this editor with a blank one; GoPrint closes it, opens a
                    // blank one unless SavePrintRepeatSearhTab is on, prints the saved order by
                    // its new id and reloads this control; GoClose closes it.
                    switch (typeAfterEdit)
                    {
                        case (int)EnumWinSettingDocument.GoNext:
                            ucEditOrderProduce winNext = new ucEditOrderProduce();
                            StaticVariable.mainWindows.closeWin(this);
                            StaticVariable.mainWindows.openWindowModel(winNext);
                            break;
                        case (int)EnumWinSettingDocument.GoPrint:
                            StaticVariable.mainWindows.closeWin(this);
                            if (new ClassUserOptions().CheckOption_BooleanValue((int)EnumUserOptionActives.SavePrintRepeatSearhTab) == false)
                            {
                                ucEditOrderProduce winPrint = new ucEditOrderProduce();
                                StaticVariable.mainWindows.openWindowModel(winPrint);
                            }
                            PrintFactor(_Sender, PishProduceID, pishproduceEdit.PishProduce_FactorNum ?? 0);
                            LoadPage();
                            break;
                        case (int)EnumWinSettingDocument.GoClose:
                            StaticVariable.mainWindows.closeWin(this, true);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return value;
        }
         #endregion
        
        #region Button_Click

        #region تایید یا تایید اولیه سند
        /// <summary>
        /// تایید سفارش تولید
        /// </summary>
        /// <param name="status">وضعیت سفارش تولید(قطعی هارد یا نده)</param>
        private void Confirm1(int status)
        {
            // Records the confirming user on the loaded order object, logs, saves the grid
            // settings, writes the new status to the stored order, closes the editor and then
            // refreshes the report list, so SearchPish must be set.
            pishproduceEdit.PishProduce_UserConfirmID = ClassDataBaseAsan7.USID;
            new ClassSettings()
                .SaveLog(800, pishproduceEdit.PishProduce_ID, pishproduceEdit.PishProduce_FactorNum);

            new ClassSettings().SaveSettingsDataGrid(grdProduceSale.Columns.ToList(), 68);

            new InsertEditDeleteProduce().SetPishProduce_Status(pishproduceEdit.PishProduce_ID, status, ClassDataBaseAsan7.USID);

            StaticVariable.mainWindows.closeWin(this, true);
            SearchPish.SearchPishFactor();
        }

        #endregion

        /// <summary>
        /// چاپ سند تولید
        /// </summary>
        /// <param name="_sender">آبجکت دکمه ها</param>
        /// <param name="FactorID">ای دی سند تولید</param>
        /// <param name="FishID">شماره سند تولید</param>
        public void PrintFactor(object _sender, int FactorID, decimal FishID)
        {
            try
            {
                // Keyboard paths pass a sender that is not a button; then the first button in
                // stpPrint supplies the print action, so the print drop-down must have loaded at
                // least one button.
                object sPrintButton = _sender is Button ? _sender : stpPrint.Children[0];

                if (!ClassSettings.CheckAccessUser((int)EnumSettingActives.PrintPishProduce))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Each print button carries its print action in Tag.
                string PrintAction = (sPrintButton as Button).Tag.ToString();
                string titlePrint = Lang.ChangLanguage("General.PishProduce", "سفارش تولید");
                Report.SQLReport.Classess.ClassFillMyForm Cfork = new Report.SQLReport.Classess.ClassFillMyForm();
                SharedDLL.fld_ControlClass.fld_Produce.csPishproduceClass csPish = Cfork.getListPishProduce(FactorID);

                // The print uses the grid's current rows, which may include unsaved edits,
                // together with the header read from the database for FactorID.
                new csPrintPrepare().PrintPishProduce(FactorID, _referProduce, grdProduceSale.ItemsSource as List<ClassFactorDetail>, csPish,
                    PrintAction, SharedClassStatic.USID, titlePrint, null);
                new ClassSettings().SaveLog(887, PishProduceID, pishproduceEdit.PishProduce_FactorNum);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Windows Event
        /// <summary>
        /// بارگذاری تصویر ذخیره شده در پست الکترونیکی
        /// </summary>
        /// <param name="image">تصویر</param>
        /// <returns>عکس</returns>
        private System.Drawing.Image LoadImage(System.Data.Linq.Binary image)
        {
            try
            {
                // A null binary gives null. The stream is left open because Image.FromStream needs
                // its stream for as long as the image is in use.
                if (image != null)
                {
                    byte[] img = image.ToArray();
                    MemoryStream ms = new MemoryStream();
                    ms.Write(img, 0, img.Length);
                    ms.Position = 0;
                    System.Drawing.Image newImage = System.Drawing.Image.FromStream(ms);
                    return newImage;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        /// <summary>
        /// اضافه کردن سطر جدید با دکمه
        /// </summary>
        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            AddNewRow();
        }

        /// <summary>
        /// ویرایش سند
        /// </summary>
        private void Edit(object sender)
        {
            try
            {
                // _eventIDEdit is 0, so this is the access check for action 0.
                if (!ClassSettings.CheckAccessUser(_eventIDEdit))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " " + Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " + Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟") + " ",
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The save keeps the order's current status, with null read as 0, and then
                    // opens a blank editor in place of this one.
                    bool value = EditPishProduce((int)EnumWinSettingDocument.GoNext, pishproduceEdit.PishProduce_Status ?? 0, sender);

                    if (value)
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSuccess", "ویرایش انجام شد"), "", MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// دکمه ویرایش برای ثبت ویرایش انجام شده
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // UserCanEdit_op464 comes from the edit-date check in LoadPishProduce and is
                // tested before the access check in Edit.
                if (!UserCanEdit_op464)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ ثبت حواله کوچکتر از تاریخ مجاز برای ویرایش است"),
                                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                Edit(sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// حذف سند توسط دکمه حذف
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Deletion is refused while any detail is linked to a relocation or production
                // sheet; the message lists which kinds exist.
                bool CheckRelocationOrder = pishproduceEdit.PishProduceDetails.Where(p => p.PishProduceDetail_RelocationID > 0).Any();
                bool CheckProduce = pishproduceEdit.PishProduceDetails.Where(p => p.PishProduceDetail_ProduceID > 0).Any();
                StringBuilder sb = new StringBuilder();
                if (CheckProduce || CheckRelocationOrder)
                {
                    sb.Append("برای این سفارش  ");
                    if (CheckRelocationOrder)
                        sb.Append(" برگه جابجایی ");
                    if (CheckProduce)
                        sb.Append(" برگه تولید ");
                    sb.Append("صادر شده است .");
                    sb.Append("ابتدا وابستگی ها را حذف کنید ");
                    csAsanMessageBox.Show(sb.ToString(), "هشدار", MessageBoxButton.OK);
                    return;
                }
                if (csAsanMessageBox.Show("آیا سفارش تولید حذف گردد ؟ "
                    , "پیام", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // On success this editor is replaced by a blank one; on failure it stays open.
                    bool value = new InsertEditDeleteProduce().DeletePishProduce(pishproduceEdit);
                    if (value)
                    {
                        ucEditOrderProduce win = new ucEditOrderProduce();
                        StaticVariable.mainWindows.closeWin(this, true);
                        StaticVariable.mainWindows.openWindowModel(win);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// دکمه چاپ فاکتور
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints with the first button of the just-print list as if it had been clicked;
                // an empty list does nothing.
                if ((((splbtnJustPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children.Count > 0))
                {
                    Button _sPrint = (((splbtnJustPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children[0]) as Button;
                    ucJustPrintPishProduce_Click(_sPrint, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بستن فرم سند تولید
        /// </summary>
        private void btnCansel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تایید اولیه سند تولید
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ConfirmPishProduce gets -1 and SetConfim here; btnConfirmTwo_Click passes -1
                // with Definite and btnConfirmTwoReturn_Click -2 with NotConfim.
                ConfirmPishProduce(-1, (int)EnumeratioActionOnJournal.SetConfim);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// دکمه قطعی کردن سند تولید
        /// </summary>
        private void btnDefinite_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Status 3 is the status LoadPishProduce shows as definite, so a definite order
                // cannot be made definite twice.
                if (pishproduceEdit.PishProduce_Status == 3)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.FactorsHaveAlreadyBeenConfirmed", "این سفارش تولید قبلاً قطعی گردیده است"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                DefiniteFactor(-1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #endregion

        #region Context Menu

        /// <summary>
        /// تغییر اندازه گرید بعد از پاک کردن یک سطر
        /// </summary>
        private void grdProduceSale_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                // When rows remain, the last one regains the visible flag and the grid is rebound;
                // with one row nothing is done.
                if (grdProduceSale.Items.Count > 1)
                {
                    _lstproduce[_lstproduce.Count - 1].visible = Visibility.Visible;
                    UpdateLayoutDataGrid();
                    grdProduceSale.ItemsSource = _lstproduce;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// حذف سطر مورد نظر در جدول کالاهای صادره
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same rule as DeleteRow, keeping at least one row, but without cancelling a
                // pending edit first.
                if (grdProduceSale.SelectedIndex > -1 && grdProduceSale.Items.Count > 1)
                {
                    _lstproduce.Remove(_lstproduce[grdProduceSale.SelectedIndex]);
                    _lstproduce[grdProduceSale.Items.Count - 1].visible = Visibility.Visible;
                    UpdateLayoutDataGrid();
                    grdProduceSale.ItemsSource = _lstproduce;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        #region ComboBox

        /// <summary>
        /// تنظیمات پایه ای ویزیتور در پنجره
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Up and Down step the selection by one and stop at the first and last item.
            if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
            {
                (sender as ComboBox).SelectedIndex--;
            }
            else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
            {
                (sender as ComboBox).SelectedIndex++;
            }
        }

        #endregion

        /// <summary>
        ///تغییر فایل های ضمیمه
        /// </summary>
        private void MenuFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog's list replaces lstFile; the change is stored only when the order is
                // saved.
                winFileAttachment f = new winFileAttachment(lstFile, 0, 0, false);
                f.ShowDialog();
                lstFile = f.lstFileAttach;

                MenuFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بروز رسانی مجدد گرید سطر محصولات
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            // Commits then cancels any pending edit and detaches the grid. Every caller then sets
            // ItemsSource again, and a call without that leaves the grid empty; this detach and
            // rebind is how changes to the plain List reach the grid.
            grdProduceSale.CommitEdit();
            grdProduceSale.CancelEdit();
            grdProduceSale.ItemsSource = null;
        }

        /// <summary>
        /// بازکردن فرم جستجوی پیش تولید
        /// </summary>
        private void SearchPishProduce()
        {
            try
            {
                // The search report opens in its own modal window; a nonzero idEditPishProduce
                // after it closes means an order was picked, and it is loaded into this editor.
                Report.SQLReport.Controls.ShowOperation.UcReportPishProduce search = new Report.SQLReport.Controls.ShowOperation.UcReportPishProduce(true, 2);
                Window secondWindow = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                secondWindow.FontFamily = this.FontFamily;
                secondWindow.FontSize = this.FontSize;
                secondWindow.Content = search;
                secondWindow.ShowDialog();
                if (search.idEditPishProduce != 0)
                {
                    LoadPishProduce(0, search.idEditPishProduce);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchPishProduce();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بارگذاری دکمه های چاپ در قسمت منوی راست و پایان فاکتور
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is cleared first so a repeated Loaded does not add the buttons twice;
                // each button both saves and prints through ucEditPishProduce_Click.
                stpPrint.Children.Clear();
                csReportFilePrint pb = new csReportFilePrint();
                List<csReportFilePrint> lstButton = pb.GetPrintFile(atf, "", _referProduce);
                foreach (var item in lstButton)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucEditPishProduce_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnJustPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same files as the save-and-print menu, but these buttons only print the stored
                // order.
                stpJustPrint.Children.Clear();
                csReportFilePrint pb = new csReportFilePrint();
                List<csReportFilePrint> lstButton = pb.GetPrintFile(atf, "", _referProduce);
                foreach (var item in lstButton)
                {
                    stpJustPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpJustPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucJustPrintPishProduce_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// ریست کردن قسمت گرید محصولات
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Collapsing the expander saves the column layout under the same keys LoadPage uses.
            if (typeOrder == (int)EnumeratioActionOnJournal.Definite || typeOrder == 3)
            {
                new ClassSettings().SaveSettingsDataGrid(grdProduceSale.Columns.ToList(), 174);
            }
            new ClassSettings().SaveSettingsDataGrid(grdProduceSale.Columns.ToList(), 172);
        }

        /// <summary>
        /// ویرایش سند توسط دکمه های سمت راست
        /// </summary>
        private void ucEditPishProduce_Click(object sender, RoutedEventArgs e)
        {
            // Saving with GoPrint passes the clicked button on to PrintFactor, whose Tag picks the
            // print action. The edit-print log entry is written whenever the user answers Yes,
            // whether or not the save worked.
            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " " + Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " + Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟") + " ",
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                bool value = EditPishProduce((int)EnumWinSettingDocument.GoPrint, pishproduceEdit.PishProduce_Status ?? 0, sender);

                if (value)
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSuccess", "ویرایش انجام شد"), "", MessageBoxButton.OK);

                new ClassSettings().SaveLog((int)EnumSettingName.PishProduceEditPrint);
            }
        }

        /// <summary>
        /// چاپ سند با دکمه های سمت راست
        /// </summary>
        private void ucJustPrintPishProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the order as last loaded or saved, without saving the form.
                PrintFactor(sender, pishproduceEdit.PishProduce_ID, pishproduceEdit.PishProduce_FactorNum ?? 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// ویرایش و چاپ سند با اولین دکمه چاپ
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the first save-and-print button; an empty drop-down does nothing.
                if ((((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children.Count > 0))
                {
                    Button _sPrint = (((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children[0]) as Button;
                    ucEditPishProduce_Click(_sPrint, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Keyup

        /// <summary>
        /// حرکت بین کمبوباکس ها با پایین و بالا
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Tab leaves the combo when it is closed; when it is open it moves into the
                // customer search box inside it.
                if (e.Key == Key.Tab)
                {
                    if (cmbSearchPeopel.IsDropDownOpen == false)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // Space toggles the drop-down, except when it is open and the search box
                    // already has text, so spaces can be typed in a name.
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        if ((CustomerFrm.txtSearchCuName.Text == ""))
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
                    if (cmbSearchPeopel.IsDropDownOpen == false)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (cmbSearchPeopel.IsDropDownOpen == false)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (cmbSearchPeopel.IsDropDownOpen == false)
                    {
                        GoToPreviousTab();
                        e.Handled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// حرکت بین کنترل ها به جلو
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                // Moves keyboard focus forward from whatever element has it; with no focused
                // element nothing moves.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// حرکت بین کنترل ها به عقب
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
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// باز کردن دیکشنری  در قسمت توضیحات کلی
        /// </summary>
        private void txtProduceDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter stores the trimmed description in the temporary dictionary but is not
                // marked handled.
                if (e.Key == Key.Return)
                {
                    if (txtProduceDescription.Text != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtProduceDescription.Text.Trim());
                }
                else if (e.Key == Key.Next)
                {
                    new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior && grdProduceSale.CurrentCell.Column == colDesc)
                {
                    // PageUp opens the fixed description list only while the grid's current cell
                    // is in the description column.
                    new Design.Classes.csShowDictionary().dictionarystatic((int)EnumComboBoxesInDictionary.DescriptionOrderProduce,
                        sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تغییر فوکس سطرها هنگام تغییر دادن سطرها
        /// </summary>
        private void changeFocuse()
        {
            // Moves focus on before a shortcut action, so a TextBox being typed in loses focus,
            // which by default pushes its text to its binding before the action reads it.
            TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
            { keyboardFocus.MoveFocus(tRequest); }
        }

        /// <summary>
        /// کلیدهای خاص حتی اگر سند فعال نباشد برای ویرایش آن
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores the operation for the key in KeyboardShortcut.KeyOperation, read
                // just below. Actions run only when their button is visible in the current mode;
                // here New runs btnDefinite and Tasvieh runs btnConfirm, unlike in
                // UserControl_PreviewKeyDown.
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Edit:
                        if (btnEdit.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            Edit(sender);
                        }
                        break;
                    case KeyOperationM.Print:
                        changeFocuse();
                        btnPrint_Click(sender, e);
                        break;
                    case KeyOperationM.EditAndSeting:
                        if (splbtnPrint.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            splbtnPrint_Click_1(sender, e);
                        }
                        break;
                    case KeyOperationM.Delete:
                        if (btnDelete.Visibility == Visibility.Visible)
                        {

                            changeFocuse();
                            btnDelete_Click(sender, e);

                        }
                        break;
                    case KeyOperationM.Close:
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            changeFocuse();
                            StaticVariable.mainWindows.closeWin(this, true);
                        }
                        break;
                    case KeyOperationM.Tasvieh:
                        if (btnConfirm.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            btnConfirm_Click(sender, e);
                        }
                        break;
                    case KeyOperationM.New:
                        if (btnDefinite.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            btnDefinite_Click(sender, e);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// پاک کردن انتخاب کمبو باکس هنگام باز شدن آن
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection on open lets the close handler set the index from whether a
            // customer was chosen.
            cmbSearchPeopel.SelectedItem = null;
        }

        /// <summary>
        /// بازکردن گرید کمبو باکس هنگام بستن گرید کمبو باکس
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // With a customer chosen the combo goes to index 1, the value saves read as a
                // chosen customer, and the float codings and visitor line follow it; otherwise it
                // returns to index 0.
                if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);
                    cmbSearchPeopel.SelectedIndex = 1;
                    SetCustomeVisitorText();
                }
                else
                {
                    cmbSearchPeopel.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Load

        /// <summary>
        /// لود شدن منو اصلی
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shortcut labels and the first load run only once, on the first Loaded event.
                if (flagLoad)
                {
                    shortcutKey();
                    LoadPage();
                    flagLoad = false;
                    txtProduceNumber.Focus();
                }
                // After a save PishProduceID holds the new id; if that order no longer exists when
                // the control is shown again, the grid and the edit, print and delete buttons are
                // disabled until LoadPishProduce enables them.
                if (PishProduceID > 0)
                {
                    PishProduce LstPishProduceEditID = LoadOperation.GetCheckExitID(PishProduceID);
                    if (LstPishProduceEditID == null)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سفارش تولید قبلا حذف یا ویرایش شده است"),
                      Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        grdProduceSale.IsEnabled = false;
                        btnEdit.IsEnabled = false;
                        splbtnPrint.IsEnabled = false;
                        btnDelete.IsEnabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        #region Txt

        /// <summary>
        /// بارگذاری صفحه ادیت هنگام کلیک انتر
        /// </summary>
        /// <param name="sender"></param>
        private void txtProduceNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    decimal a;
                    // Enter loads by number only when the text parses as a decimal; other text is
                    // ignored.
                    if (decimal.TryParse(txtProduceNumber.Text, out a))
                    {
                        LoadPishProduce(Convert.ToDecimal(txtProduceNumber.Text), 0);
                    }
                }
                //جستجوی سریع اگر کاربر کلید پری در نظر گرفته است
                else if (e.Key == Key.Prior)
                {
                    // PageUp opens the order search instead.
                    SearchPishProduce();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Combobox

        /// <summary>
        /// بازکردن گرید کمبو باکس هنگامان لود کمبو باکس
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// حساب کردن مقدار درگرید هنگام بسته شدن کمبو باکس
        /// و در صورت عدد اعشاری، گرفتن اولویت سیستم در لحاظ کردن اعشار
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            // Closing the unit combo refreshes DisplayCount for the selected row; the stored count
            // is not changed.
            try
            {
                if (grdProduceSale.SelectedIndex > -1)
                {
                    int RowIndex = grdProduceSale.SelectedIndex;
                    CalcuteCount(_lstproduce[RowIndex]);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// نمایش مقدار در سطرها بر اساس واحد  
        /// زمانی که واحد عوض می شود
        /// </summary>
        private void CalcuteCount(ClassFactorDetail produceRow)
        {
            try
            {
                // FactorDetail_Count is held in the third unit, and DisplayCount shows it in the
                // selected unit, with a zero ratio read as 1. With ratios 10 (second to first) and
                // 12 (third to second) and a count of 240, the first unit shows 240 / (10 × 12) =
                // 2, the second 240 / 12 = 20 and the third 240. Rows without a product, with a
                // count of 0 or less, or without a selected unit show the count as is; a unit
                // matching none of the three leaves DisplayCount untouched.
                if (produceRow.FactorDetail_ProductID != 0 && produceRow.FactorDetail_Count > 0 && produceRow.selectUnit != null)
                {
                    if (produceRow.selectUnit.idUnit == produceRow.unit1)
                    {
                        produceRow.DisplayCount = produceRow.FactorDetail_Count / Convert.ToDecimal(
                                                            (produceRow.RatioSecondTofirst != 0 ? produceRow.RatioSecondTofirst : 1) *
                                                           (produceRow.RatioThirdToSecond != 0 ? produceRow.RatioThirdToSecond : 1));
                    }
                    else if (produceRow.selectUnit.idUnit == produceRow.unit2)
                    {
                        produceRow.DisplayCount = produceRow.FactorDetail_Count / Convert.ToDecimal(
                                                            (produceRow.RatioThirdToSecond != 0 ? produceRow.RatioThirdToSecond : 1));
                    }
                    else if (produceRow.selectUnit.idUnit == produceRow.unit3)
                    {
                        produceRow.DisplayCount = produceRow.FactorDetail_Count;
                    }
                }
                else
                {
                    produceRow.DisplayCount = produceRow.FactorDetail_Count;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region منو 

        private void menuClearing_Click(object sender, RoutedEventArgs e)
        {
            // Shows the clearing-day box; EditPishProduce reads it whether or not it is visible.
            txbClearing.Visibility = Visibility.Visible; txtClearingDay.Visibility = Visibility.Visible;
        }

        #endregion

        #region Customer

        private void btnSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The visitor and discount lines are refreshed after the dialog, even when no
                // customer was picked.
                OpenCustomerInWin();
                SetCustomeVisitorText();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        private void btnConfirmTwo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Second-stage confirm: ConfirmPishProduce with -1 and the Definite status.
                ConfirmPishProduce(-1, (int)EnumeratioActionOnJournal.Definite);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Differs from UserControl_PreviewKeyDown_1: New tries btnConfirm, then
                // btnConfirmTwo, then btnDefinite, the first visible one winning; Edit goes
                // through btnEdit_Click so the edit-date check applies; Close always asks through
                // btnCansel_Click.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Edit:
                        if (btnEdit.Visibility == Visibility.Visible)
                        {
                            btnEdit_Click(null, null);
                        }
                        break;
                    case KeyOperationM.New:
                        if (btnConfirm.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            btnConfirm_Click(sender, e);
                        }
                        else if (btnConfirmTwo.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            btnConfirmTwo_Click(sender, e);
                        }
                        else if (btnDefinite.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            btnDefinite_Click(sender, e);
                        }
                        break;
                    case KeyOperationM.EditAndSeting:
                        if (splbtnPrint.Visibility == Visibility.Visible)
                        {
                            // Called with the control as sender, so PrintFactor takes the print
                            // action from the first button in stpPrint.
                            ucEditPishProduce_Click(sender, null);
                        }
                        break;
                    case KeyOperationM.Delete:
                        if (btnDelete.Visibility == Visibility.Visible)
                        {
                            btnDelete_Click(sender, e);
                        }
                        break;
                    case KeyOperationM.Close:
                        btnCansel_Click(sender, e);
                        break;
                    case KeyOperationM.Print:
                        btnPrint_Click(sender, e);
                        break;
                    case KeyOperationM.Tasvieh:
                        // Tasvieh runs the return button, which passes -2 and NotConfim to
                        // ConfirmPishProduce.
                        if (btnConfirmTwoReturn.Visibility == Visibility.Visible)
                        {
                            btnConfirmTwoReturn_Click(null, null);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnConfirmTwoReturn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ConfirmPishProduce(-2, (int)EnumeratioActionOnJournal.NotConfim);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnDeleteRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassFactorDetail detail = grdProduceSale.SelectedItem as ClassFactorDetail;
                // A row with a null FactorDetail_ID only gets a message pointing to the
                // context-menu delete. A saved row is deleted only when the order has more than
                // one row, the editor is not in a confirm or report mode, the row has no
                // relocation or production link, the current user id is 1 and the row id is not 0.
                if (detail.FactorDetail_ID != null)
                {
                    if (_lstproduce.Count == 1)
                    {
                        return;
                    }
                    else
                    {
                        if (!canDeleteRow)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("You can't delete rows in report", "امکان ویرایش در حالت گزارش وجود ندارد."), Lang.ChangLanguage("Header.warning", "پیام"), MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (detail.RealocationID == 0 && detail.ProduceID ==0 && SharedClassStatic.USID == 1 &&
                            detail.FactorDetail_ID!=0)
                        {

                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", $"آیا میخواهید  { detail.FactorDetail_ProductName}  حذف شود؟ "), Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                            {
                                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(EnumContxt.AccessDb, "") as AccountingDataContextDataContext)
                                {
                                    // The row is removed only in the database; _lstproduce and the
                                    // grid are not changed here.
                                    var detailRow = db.PishProduceDetails.Where(a => a.PishProduceDetail_ID == detail.FactorDetail_ID).FirstOrDefault();
                                    db.PishProduceDetails.DeleteOnSubmit(detailRow);
                                    db.SubmitChanges();
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.Successfully Deleted", "حذف با موفقیت انجام شد."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                    MessageBoxImage.Asterisk);
                                }
                            }


                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.You don't have permission to delete product that relocation order and produced order hasn't saved. ", "فقط امکان حذف ردیف هایی وجود دارد که برگه جابه جایی و تولید آن ها ثبت نشده باشد."), Lang.ChangLanguage("Header.warning", "پیام"), MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.You can't delete this row. ", "برای حذف این ردیف  ، از کلیک راست-حذف استفاده نمایید."), Lang.ChangLanguage("Header.warning", "پیام"), MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
