/*
 * Shows one stored goods entry, goods exit or return document in a WPF user control so it can be
 * found, viewed, edited, printed or deleted. A constructor sets ReferID, and LoadEnterExit fetches
 * the document through GetEnterExitProductLoad, checks user and customer access, fills the header
 * controls and binds the detail rows in lstFactor to grdFactor. Grid edits open product, unit,
 * serial and attribute dialogs, and their closing handlers write back into lstFactor and move the
 * current cell. Every change to lstFactor is followed by UpdateLayoutDataGrid and a fresh
 * ItemsSource assignment. Printing needs StorageID, and deleting replaces this control with a new
 * empty one.
 */
using AccountingDataContext;
using DataBase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.DefinitionsWindows.fld_Edits;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.classes;
using ClassSettings = DataBase.ClassSettings;
using SharedDLL.TranslateLanguage.Classes;
using Report.fld_Report;
using Report.SQLReport.Controls.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.Linq;
using AsanControls;
using FarsiLibrary.WPF;
using System.Windows.Media.Effects;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditEnterExitProduct.xaml
    /// </summary>
    public partial class ucEditEnterExitProduct : UserControl
    {
        public ucEditEnterExitProduct()
        {
            // Builds the XAML tree only. ReferID stays 0, no host panel is set and
            // lstNoAccessCustomerID stays empty, so LoadEnterExit refuses no customer.
            InitializeComponent();
        }

        #region Def Variable

        /// <summary>
        /// Document kind the control works on. The code maps 34, 35, 36 and 37 to separate access
        /// codes, log codes and message texts, and passes this value to every loader and dialog.
        /// </summary>
        int ReferID = 0;
        /// <summary>
        /// Host panel given by the two-argument constructor. After a delete, btnDelete_Click_1
        /// passes it to the fresh control it opens.
        /// </summary>
        DockPanel dkp = null;


        /// <summary>
        /// Detail rows of the loaded document and the list bound to grdFactor. Indexes into it come
        /// from grdFactor.SelectedIndex, so it must stay in the same order as the grid items.
        /// </summary>
        List<ClassFactorDetail> lstFactor = new List<ClassFactorDetail>();
        /// <summary>
        /// Last document returned by LoadEnterExit and the one a delete removes. It starts as an
        /// empty Factor with ID 0, which makes UserControl_Loaded_1 skip its still-exists check.
        /// </summary>
        AccountingDataContext.Factor FactorPrev = new AccountingDataContext.Factor();
        List<csStoreProduct> lstStore = new List<csStoreProduct>();
        /// <summary>
        /// One loader instance serves every document, customer, setting and access lookup in this
        /// control.
        /// </summary>
        GetEnterExitProductLoad LoadOperationProduct = new GetEnterExitProductLoad();
        /// <summary>
        /// Supplies the unit list that the edit constructor reads.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        List<AccountingDataContext.Unit> lstUnit = new List<AccountingDataContext.Unit>();
        int idfactor = 0;
        /// <summary>
        /// Customer IDs this user may not open. LoadEnterExit refuses a document whose customer is
        /// in the list, and tests a null customer as 0.
        /// </summary>
        List<int> lstNoAccessCustomerID = new List<int>();
        /// <summary>
        /// Set only by the edit constructor. It hides the customer picker, shows the plain customer
        /// name instead, and passes read-only mode to the attachment dialog.
        /// </summary>
        bool IsReport = false;
        /// <summary>
        /// Looks up texts by key. Its results are also compared with column headers in
        /// grdFactor_BeginningEdit_1, so header texts depend on it.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        DateTime? StorageDate = null;
        int StorageID = 0;
        bool IsSerialSuccssed = true;
        string unit = "";
        int select = 0;
        bool IsPageUpOrDown = false;
        decimal fishid;
        int FactorID = 0;
        /// <summary>
        /// Passed as the first argument to both GetPrintFile calls, so the print menu and the
        /// save-and-print menu list the same files.
        /// </summary>
        int atf = 21;
        /// <summary>
        /// Attachments of the loaded document. LoadEnterExit fills it, and the attachment dialog
        /// replaces it with its own list when closed.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();
        bool flagfirstload = true;
        #endregion

        /// <summary>
        /// جدید
        /// </summary>
        /// <param name="refer">عدد مدرک</param>
        public ucEditEnterExitProduct(int refer)
            : this(null, refer)
        {
        }
        //--**--::

        /// <summary>
        /// جدید
        /// </summary>
        /// <param name="_dkp">جدول قبلی</param>
        /// <param name="_Refer">عدد مدرک</param>
        public ucEditEnterExitProduct(DockPanel _dkp, int _Refer)
        {
            try
            {
                // The refer ID and host panel are stored before InitializeComponent. If the
                // access-list call throws, the catch logs it and lstNoAccessCustomerID stays
                // empty, so no customer is refused.
                this.ReferID = _Refer;
                this.dkp = _dkp;
                InitializeComponent();
                // New-document mode starts with the customer picker disabled. Enter in the number
                // box or a search result enables it before a document is loaded.
                cmbCustomer.IsEnabled = false;
                lstNoAccessCustomerID = LoadOperationProduct.Check_LimitAccess();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// ویرایش
        /// </summary>
        /// <param name="_idfactor"> شماره سند</param>
        /// <param name="_Refer">عدد مدرک</param>
        public ucEditEnterExitProduct(int _idfactor, int _Refer, decimal FishID, bool _IsReport = false)
        {
            try
            {
                // Edit mode sets its fields before InitializeComponent and runs the whole load
                // inside the constructor. FactorPrev is therefore already filled when
                // UserControl_Loaded_1 checks that the document still exists.
                this.ReferID = _Refer;
                idfactor = _idfactor;
                IsReport = _IsReport;
                fishid = FishID;
                InitializeComponent();
                if (IsReport)
                {
                    // In report mode the customer search control is flagged and the picker is
                    // hidden. LoadEnterExit then writes the customer's name into txbCustomerName
                    // instead.
                    CustomerFrm.flagLoad = true;
                    cmbCustomer.Visibility = Visibility.Collapsed;
                    txbCheckedNull.Visibility = Visibility.Collapsed;
                }
                lstUnit = reposit.GetUnit();
                lstNoAccessCustomerID = LoadOperationProduct.Check_LimitAccess();
                // The number is written before loading because LoadEnterExit also passes the
                // number text to the loader. With "#.##", a FishID of 15 shows as 15 and 12.5 as
                // 12.5. LoadEnterExit later rewrites the text from the document with "0.##".
                txtNunber.Text = FishID.ToString("#.##");
                LoadEnterExit(idfactor);
                // After loading, the grid, customer picker and number become read-only, and the
                // save, delete, close and save-and-print controls are hidden. This mode only views
                // and prints.
                grdFactor.IsReadOnly = true;
                cmbCustomer.IsEnabled = false;
                txtNunber.IsReadOnly = true;
                btnClose.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;
                btnEditClose.Visibility = Visibility.Collapsed;
                btnEditNext.Visibility = Visibility.Collapsed;
                splbtnEditPrint.Visibility = Visibility.Collapsed;
                stpEditPrint.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        //--**--::

        /// <summary>
        /// اضافه کردن یک سطر جدید در گریدکالا ها
        /// </summary>
        void AddNewRow()
        {
            try
            {
                // Appends an empty detail row and rebinds the grid. It also resets the shared
                // Factor.MegdarKala to 1, the value unit_Closing later compares against.
                ClassFactorDetail c = new ClassFactorDetail()
                {
                };
                lstFactor.Add(c);
                UpdateLayoutDataGrid(); grdFactor.ItemsSource = lstFactor;
                Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala = 1;
                // Only the last row keeps its visible flag shown, so the row that was last before
                // the append is collapsed. When lstFactor was empty before, index -1 throws here.
                // The catch logs it, and the focus step below is skipped.
                lstFactor[lstFactor.Count - 2].visible = Visibility.Collapsed;
                grdFactor.Focus(); grdFactor.SelectedIndex = grdFactor.Items.Count - 1;
                // Focus is queued on the dispatcher so it runs after the grid has rebuilt its rows
                // from the new ItemsSource. The new row's cell at display index 2 then starts
                // editing.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 2)
                        .FirstOrDefault());
                    grdFactor.Focus();
                    grdFactor.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::
        #region Person

        private void cmbCustomer_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Index 2 of the picker is the new-person entry. Index 1 shows the chosen customer
                // and index 0 means none, as cmbCustomer_DropDownClosed sets them.
                if (cmbCustomer.SelectedIndex == 2) { NewPersonDefination(); }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// واحدهای حقیقی و حقوقی جدید
        /// </summary>
        void NewPersonDefination()
        {
            try
            {
                int _CustomerID = 0;
                // The general setting picks the quick definition form or the full person form.
                // Both are shown modally with this control's font, and each hides its own
                // save-and-new button.
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople win = new ucFastDefinePeople(false, "");
                    win.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window w = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = win,
                        FontFamily = FontFamily,
                        FontSize = FontSize
                    }; w.ShowDialog();
                    _CustomerID = win.idCustomerSave;
                }
                else
                {
                    ucPeople win = new ucPeople(0);
                    win.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window w = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = win,
                        FontFamily = FontFamily,
                        FontSize = FontSize
                    }; w.ShowDialog();
                    _CustomerID = win.idSaveCustomer;
                }
                // After the dialog closes, a saved person ID of 0 means nothing was saved, and the
                // picker stays as it was.
                if (_CustomerID != 0)
                {
                    AccountingDataContext.Customer CUSTOMER = LoadOperationProduct.GetCustomer(_CustomerID);
                    // The new person is looked up by ID in the search control's cached list. If
                    // that list does not hold the ID, CustomerCode becomes null.
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                    CustomerFrm.lblSEarchPersonDef.Text = CUSTOMER.Customer_Name + " " + CUSTOMER.Customer_family + " " + CUSTOMER.Customer_CustomerCode;
                    cmbCustomer.Text = CUSTOMER.Customer_Name + " " + CUSTOMER.Customer_family;
                    // Index 1 is the entry that shows the selected customer. The drop-down is
                    // opened and closed at once before the layout update.
                    cmbCustomer.SelectedIndex = 1;
                    cmbCustomer.IsDropDownOpen = true;
                    cmbCustomer.IsDropDownOpen = false;
                    cmbCustomer.UpdateLayout();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// بررسی گزینه تعریف سریع تعریف اشخاص جدید
        /// </summary>
        /// <returns>خروجی</returns>
        bool CheckOptionFastNewCustomer()
        {
            bool result = false;
            try
            {
                var optionNewPerson = LoadOperationProduct.GetSettingsGeneral();
                // A missing settings row or a null flag gives false. Any exception is logged and
                // also gives false, so the full person form is the fallback.
                result = optionNewPerson == null ? false : optionNewPerson.SettingsGeneral_boolValue ?? false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        //--**--::

        private void cmbCustomer_DropDownOpened_1(object sender, EventArgs e)
        {
            try
            {
                // Opening the picker clears the previous choice. cmbCustomer_DropDownClosed then
                // keeps index 1 only when a customer with an ID above 0 is picked while the
                // drop-down is open.
                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                CustomerFrm.lblSEarchPersonDef.Text = "";
                CustomerFrm.CustomerCode = new csCustomer();
                cmbCustomer.SelectedItem = null;
                cmbCustomer.UpdateLayout();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        //--**--::

        /// <summary>
        /// بارگزاری ورود و خروجی مورد نظر
        /// </summary>
        /// <param name="id"> شماره سند</param>
        void LoadEnterExit(int? id = 0)
        {
            try
            {
                // Loads by ID when id is nonzero. With 0, the loader also gets the trimmed number
                // text, and Nonumber is always passed as 0. The customer ID and name come back
                // through out parameters.
                decimal Nonumber = 0;
                AccountingDataContext.Factor _Factor = null;
                int _CustomerID = 0;
                string _Name = "";
                _Factor = LoadOperationProduct.Load_FactorEnterExit(id, txtNunber.Text.Trim(), Nonumber, ReferID,
                                                                         out _CustomerID, out _Name);
                if (_Factor != null)
                {
                    // Buttons are enabled before the access checks. A refused document therefore
                    // leaves them enabled, while the header, rows, FactorPrev and StorageID keep
                    // their previous values.
                    grdFactor.IsEnabled = true;
                    btnEditNext.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    btnEditClose.IsEnabled = true;
                    splbtnEditPrint.IsEnabled = true;
                    btnDelete.IsEnabled = true;
                    // Operation code for viewing. 239 and 241 come from the loaded document's own
                    // refer ID (34 or 35), and 380 and 381 from the control's ReferID (36 or 37);
                    // any other case gives 0. Example: a document with Factor_ReferID 35 gives 241
                    // whatever ReferID is.
                    int OpCode = _Factor.Factor_ReferID == 34 ? 239 : _Factor.Factor_ReferID == 35 ? 241 :
                            ReferID == 36 ? 380 : ReferID == 37 ? 381 : 0;
                    if (!ClassSettings.CheckAccessUser(OpCode))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"),
                                                             Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                                             MessageBoxImage.Asterisk);
                        return;
                    }
                    // Second check: the document's customer must not be in the limited list. A
                    // document with no customer is tested as ID 0.
                    if (lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(_Factor.Factor_CustomerID ?? 0))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "محدودیت دسترسی به کد"),
                                                             Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                                             MessageBoxImage.Error);
                        return;
                    }
                    // StorageID holds the ID of the loaded document and is the only ID the print
                    // paths use. It is set only once the checks above pass; while it is 0,
                    // printing does nothing.
                    StorageID = _Factor.Factor_ID;
                    // Both the date picker and StorageDate take the document date.
                    dtpDate.SelectedDateTime = _Factor.Factor_FactorDate;
                    StorageDate = _Factor.Factor_FactorDate;
                    txtDesc.Text = _Factor.Factor_Description;
                    if (IsReport)
                    {
                        // Report mode shows the loader's name only when the document has a linked
                        // Customer; otherwise the text is empty.
                        txbCustomerName.Text = _Factor.Customer != null ? _Name : ""; ;
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Text = "";
                        // Selects the document's party in the search control by ID. A document
                        // without a party, or whose party is not in lstAllCustomer, gets an empty
                        // customer, and saving then keeps the stored party.
                        CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == _CustomerID).FirstOrDefault() ?? new csCustomer();
                        CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " "
                                                                + CustomerFrm.CustomerCode.Code;
                        cmbCustomer.SelectedIndex = 1;
                    }
                    // FactorPrev becomes the document that delete removes and that
                    // UserControl_Loaded_1 checks.
                    FactorPrev = _Factor;
                    // Factor_FactorNum is read with .Value. With "0.##", 7 shows as 7, 7.25 as
                    // 7.25 and 0 as 0.
                    txtNunber.Text = _Factor.Factor_FactorNum.Value.ToString("0.##");
                    // Rows are built from the document for this ReferID. They are bound only after
                    // UpdateLayoutDataGrid has detached the old list.
                    lstFactor = LoadOperationProduct.Load_ListFactor(null, _Factor, ReferID);
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lstFactor;
                    lstFile = new ClassAttachmentFile().LoadFileAttach(_Factor.Factor_ID, ReferID);
                    // A view is logged only when an operation code was found.
                    if (OpCode != 0)
                        new ClassSettings().SaveLog(OpCode, _Factor.Factor_ID, _Factor.Factor_FactorNum);
                }
                else
                {
                    // When no document is found, the grid is detached and the number box is
                    // cleared so a new number can be typed.
                    UpdateLayoutDataGrid();
                    UpdateLayoutDataGrid();
                    txtNunber.Text = "";
                    txtNunber.Focus();
                }
                txtNunber.Focus();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        //--**--::

        #region Load Control

        private void grdFactor_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Product columns are recognised by their translated header text, so both headers
                // must match the Lang entries used here. Editing either one opens the product
                // search modally. Product_Closing fills the row, and the search window's size is
                // stored afterwards under key 89.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("General.CodeProduct", "کد کالا") ||
                    e.Column.Header.ToString() == Lang.ChangLanguage("General.ProductName", "نام کالا"))
                {
                    winSearchProduct win = new winSearchProduct(0, false, 0, true, true, false, false);
                    win.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                    win.ShowDialog();
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width),
                                                              Convert.ToInt32(win.Height),
                                                              89);
                }
                else if (e.Column == colPrCount)
                {
                    if (grdFactor.SelectedItem != null)
                    {
                        // The unit dialog opens only when at least two of the row's three unit IDs
                        // are nonzero. For example, units 5, 0, 9 open it, but 5, 0, 0 do not.
                        // unit_Closing writes its result back.
                        if ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0
                            || (e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0
                            || (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0
                            || (e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0)
                        {
                            WinUnitProductxaml win = new WinUnitProductxaml(((e.Row.Item as ClassFactorDetail)));
                            win.Closing += new System.ComponentModel.CancelEventHandler(unit_Closing);
                            win.ShowDialog();
                        }
                    }
                }
                else if (e.Column == colUnit)
                {
                    if (grdFactor.SelectedItem != null)
                    {
                        // This condition is false only when unit1 and unit2 are nonzero and unit3
                        // is 0. In every other case the stored count is set from the shown count
                        // before the unit is edited. Example: units 4, 6, 0 skip the copy; units
                        // 4, 0, 0 do it.
                        if ((e.Row.Item as ClassFactorDetail).unit1 == 0 || (e.Row.Item as ClassFactorDetail).unit2 == 0
                            || (e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0
                            || (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0
                            || (e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0)
                        {
                            int index = grdFactor.SelectedIndex;
                            lstFactor[index].FactorDetail_Count = lstFactor[index].DisplayCount;
                        }
                    }
                }
                else if (e.Column == colSerial)
                {
                    // The serial dialog gets the selected row and reports success through
                    // IsSerialSuccssed. serial_Closing moves the cell on when the dialog closes.
                    winInsertSerials win = new winInsertSerials((grdFactor.SelectedItem as ClassFactorDetail), ReferID, out IsSerialSuccssed, 1);
                    win.Closing += new System.ComponentModel.CancelEventHandler(serial_Closing);
                    win.ShowDialog();
                }
                else if (e.Column == colAttribute)
                {
                    // The attribute dialog works on the selected row directly and has no closing
                    // handler here.
                    winSelectAttribute win = new winSelectAttribute(grdFactor.SelectedItem as ClassFactorDetail, ReferID, true);
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Cell navigation after the serial dialog uses the same rule as Enter in
                // grdFactor_KeyUp_1. Display index 8 wraps to the first column; otherwise the next
                // visible column gets focus and starts editing.
                if (grdFactor.CurrentCell.Column.DisplayIndex == 8)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));
                }
                else
                {
                    int nextIndex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (nextIndex < grdFactor.Columns.Count - 1 && grdFactor.Columns[nextIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        nextIndex++;
                    }
                    if (nextIndex == 8 && grdFactor.Columns[nextIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                      grdFactor.Columns.Where(w => w.DisplayIndex == nextIndex).FirstOrDefault());

                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Writes the unit dialog's result into the selected row. A Factor.MegdarKala above
                // 1 replaces the count, while 0 or 1 keeps it; for example, 12 stores 12, and 1
                // keeps the old count. The shared value is then reset to 0.
                int row = grdFactor.SelectedIndex;
                for (int i = 0; i < lstFactor.Count; i++)
                {
                    if (grdFactor.SelectedIndex == i)
                    {
                        lstFactor[i].FactorDetail_Count = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala > 1 ? Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala : lstFactor[i].FactorDetail_Count;
                        // unit is never assigned after initialisation; while it is empty the row
                        // keeps the unit it already holds.
                        lstFactor[i].FactorDetail_Unit = string.IsNullOrEmpty(unit) ? lstFactor[i].FactorDetail_Unit : unit;
                        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala = 0;
                    }
                }
                // The grid is rebound so the changed row shows. The selection is restored, and
                // focus moves to the next visible column or wraps, as after Enter.
                UpdateLayoutDataGrid();
                grdFactor.ItemsSource = lstFactor;
                grdFactor.SelectedIndex = row;
                if (grdFactor.CurrentCell.Column.DisplayIndex == 8)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));
                }
                else
                {
                    int nextIndex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (nextIndex < grdFactor.Columns.Count - 1 && grdFactor.Columns[nextIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        nextIndex++;
                    }
                    if (nextIndex == 8 && grdFactor.Columns[nextIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                      grdFactor.Columns.Where(w => w.DisplayIndex == nextIndex).FirstOrDefault());

                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                    }
                    grdFactor.SelectedIndex = row;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The chosen product is read from the closing search window. Closing with no
                // selection changes nothing.
                csProduct product = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                if (product != null)
                {
                    long pCode = product.Product_Code ?? 0;
                    // Three fixed product codes are refused with a warning and never placed on the
                    // row. A null code is tested as 0.
                    if (pCode == 999123 || pCode == 999140 || pCode == 999141)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate",
                                                                      "کالای مورد نظر قابل جابجایی نمی باشد"),
                                                 Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                                                 MessageBoxImage.Warning);
                        return;
                    }
                    int row = grdFactor.SelectedIndex;
                    UpdateLayoutDataGrid();
                    // The loader puts the product on the row at this index and returns the list
                    // the grid then shows. Focus moves to display index 4 of that row for editing,
                    // and the selection is set again after the dispatcher call is queued.
                    grdFactor.ItemsSource = LoadOperationProduct.Load_Edit_ProductClosing(product, lstFactor, row);
                    grdFactor.SelectedIndex = row;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                 grdFactor.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }));
                    grdFactor.SelectedIndex = row;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        //--**--::

        #region Datagrid KeyEvent
        private void grdFactor_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on the "+" column adds a row. On any other column, display index 8 wraps
                // focus to the first column of the same row without starting an edit; otherwise
                // the next visible column gets focus and starts editing.
                if (e.Key == Key.Return)
                {
                    if (grdFactor.CurrentCell.Column.Header.ToString() == "+")
                    {
                        AddNewRow();
                    }
                    else
                    {
                        if (grdFactor.CurrentCell.Column.DisplayIndex == 8)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                                grdFactor.Focus();
                            }));
                        }
                        else
                        {
                            // The loop skips collapsed columns by testing Columns[index], while
                            // the target is looked up by DisplayIndex, so display order is taken
                            // to match column order. Example: at index 3 with columns 4 and 5
                            // collapsed, nextIndex becomes 6. The loop never passes the last
                            // column.
                            int nextIndex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                            while (nextIndex < grdFactor.Columns.Count - 1 && grdFactor.Columns[nextIndex].Visibility == System.Windows.Visibility.Collapsed)
                            {
                                nextIndex++;
                            }

                            // When the skip ends on a collapsed column 8, focus wraps to the first
                            // column as well.
                            if (nextIndex == 8 && grdFactor.Columns[nextIndex].Visibility == System.Windows.Visibility.Collapsed)
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                                    grdFactor.Focus();
                                }));
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                              grdFactor.Columns.Where(w => w.DisplayIndex == nextIndex).FirstOrDefault());

                                    grdFactor.Focus();
                                    grdFactor.BeginEdit();
                                }));
                            }
                        }
                    }
                }
                else if (e.Key == Key.Right && grdFactor.CurrentCell.Column.DisplayIndex > 0)
                {
                    // Right arrow moves to the column one display index lower, and Left to one
                    // index higher. Right works only above index 0 and Left only below index 8,
                    // and neither skips collapsed columns.
                    int previousIndex = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                   {
                       grdFactor.Focus();
                       grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.CurrentItem, grdFactor.Columns.Where(w => w.DisplayIndex == previousIndex).FirstOrDefault());
                       grdFactor.BeginEdit();
                   }));
                }
                else if (e.Key == Key.Left && grdFactor.CurrentCell.Column.DisplayIndex < 8)
                {
                    int nextIndex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.Focus();
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.CurrentItem, grdFactor.Columns.Where(w => w.DisplayIndex == nextIndex).FirstOrDefault());
                        grdFactor.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Insert) AddNewRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        private void grdFactor_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                // Runs as the grid unloads a row, such as when a rebind removes rows. When more
                // than one item remains, the last row's visible flag is shown again, undoing the
                // collapse AddNewRow applied, and the list is rebound.
                if (grdFactor.Items.Count > 1)
                {
                    lstFactor[lstFactor.Count - 1].visible = Visibility.Visible;
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lstFactor;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        private void grdFactor_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter is marked handled before the grid sees it. The grid's own Enter step to
                // the next row therefore does not run, and grdFactor_KeyUp_1 alone decides where
                // focus goes.
                if (e.Key == Key.Return)
                {
                    e.Handled = true;
                }
                else if (e.Key == Key.Next && grdFactor.CurrentCell.Column == colDesc)
                {
                    // Page Down in the description cell opens the dictionary for the cell's text
                    // box. Page Up opens the fixed dictionary with argument 7.
                    if ((grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox).Text == "") IsPageUpOrDown = true;
                    new Design.Classes.csShowDictionary().dictionary((grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox));
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior && grdFactor.CurrentCell.Column == colDesc)
                {

                    new Design.Classes.csShowDictionary().dictionarystatic(7, (grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same row append as Insert or Enter on the "+" column.
                AddNewRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        //--**--::

        //--**--::

        /// <summary>
        /// باز شدن فهرست کشویی انبار
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The storage drop-down opens as soon as it is loaded, and the store list takes focus
            // when loaded, so a store can be picked from the keyboard.
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// فوکوس به انبار اولیه
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// تغییر انبار به نسبت کالای فاکتور
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Writes the chosen store's ID and name into the grid's selected row. The loop
                // only locates that index, and nothing changes when no grid row is selected.
                if ((sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lstFactor[i].FactorDetail_StoreID = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                            lstFactor[i].FactorDetail_StoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region Visible Change Active
        //--**--::

        /// <summary>
        /// تیک فعال سازی شماره دهنده برای کالاها
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The serial column can be edited only while the check box is ticked.
                colSerial.IsReadOnly = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// تیک فعال سازی شماره دهنده برای کالاها
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                colSerial.IsReadOnly = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        //--**--::

        //--**--::

        /// <summary>
        /// ویرایش ورود وخروج کالا به مرحله بعدی
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void btnEditNext_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes mode 1 with the sender. btnEditClose passes 2, and the save-and-print
                // paths pass 3 with a print button as sender.
                EditEnterExit(1, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// ویرایش ورود وخروج کالا وبستن ویندوز جاری
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void btnEditClose_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                EditEnterExit(2, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// حذف سند جاری
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete permission code by kind: ReferID 34 gives 83, 35 gives 84, 36 gives 85,
                // 37 gives 86, and anything else gives 0. The same code is written to the log
                // after a delete.
                int _Code = ReferID == 34 ? 83 : ReferID == 35 ? 84 : ReferID == 36 ? 85 : ReferID == 37 ? 86 : 0;
                if (!ClassSettings.CheckAccessUser(_Code))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                                         Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                                         MessageBoxImage.Asterisk);
                    return;
                }
                // Number for the messages. With "#.##", 12 shows as 12, but a missing or 0 number
                // shows as empty text.
                decimal Nofacture = FactorPrev.Factor_FactorNum ?? 0;
                string Type = ReferID == 34 ? Lang.ChangLanguage("Message.EnterProductNumber", "ورود کالای شماره") :
                              ReferID == 35 ? Lang.ChangLanguage("Message.ExitProductNumber", "خروج کالای شماره") :
                              ReferID == 36 ? Lang.ChangLanguage("Message.ReturnEnterProductNumber", "برگشت از ورود شماره") :
                              ReferID == 37 ? Lang.ChangLanguage("Message.ReturnExitProductNumber", "برگشت از خروج شماره") : "";
                // Nothing is asked or deleted while the grid is empty.
                if (grdFactor.Items.Count > 0)
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " " + Type + " "
                                                 + Nofacture.ToString("#.##") + " " + Lang.ChangLanguage("Message.Remove", "حذف شود؟"),
                                                 Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question)
                        == MessageBoxResult.Yes)
                    {
                        // DeleteFactor gets the document from the last load. On success the
                        // deletion is logged, this control is closed through the main window, and
                        // a new empty control of the same kind and host panel opens in its place.
                        bool result = new InsertEditFactor().DeleteFactor(FactorPrev, lstStore, false, false);
                        if (result)
                        {
                            new ClassSettings().SaveLog(_Code, FactorPrev.Factor_ID, FactorPrev.Factor_FactorNum);
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Type + " " + Nofacture.ToString("#.##") + " " + Lang.ChangLanguage("Message.WasRemovedSuccessfully", "با موفقیت حذف شد"),
                                                 Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            ucEditEnterExitProduct win = new ucEditEnterExitProduct(dkp, ReferID);
                            StaticVariable.mainWindows.closeWin(this, true);
                            StaticVariable.mainWindows.openWindowModel(win);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// بستن ویندونز جاری
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Close removes the control from the dock panel it was given. The constructors
                // that pass no panel close it through the main window.
                if (this.dkp != null)
                    this.dkp.Children.Remove(this);
                else
                    StaticVariable.mainWindows.closeWin(this);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removes the list item at the grid's selected index, which relies on lstFactor
                // and the grid items being in the same order, then rebinds.
                if (grdFactor.SelectedIndex > -1)
                {
                    lstFactor.Remove(lstFactor[grdFactor.SelectedIndex]);
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lstFactor;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog gets the current attachments and report mode, and its list replaces
                // lstFile after it closes. The tooltip then shows the attachment count.
                winFileAttachment win = new winFileAttachment(lstFile, FactorID, ReferID, IsReport);
                win.ShowDialog();
                lstFile = win.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " +
                                              lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        //--**--::

        /// <summary>
        /// آپدیت جدول جزئیات کالاها
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            try
            {
                // Commits and then cancels any open cell edit, then detaches the list. Callers
                // assign ItemsSource again afterwards. List<T> raises no change events, so this
                // detach and reassign is how the grid shows added, removed or changed rows.
                grdFactor.CommitEdit();
                grdFactor.CancelEdit();
                grdFactor.ItemsSource = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        //--**--::

        /// <summary>
        /// جستجو درسند های ورود و خروج
        /// </summary>
        void SearchEntetrExit()
        {
            try
            {
                // Opens the storage report in selection mode for this ReferID. If idEditStorage is
                // nonzero after it closes, the customer picker is enabled and that document is
                // loaded by ID.
                UcReportStorage win = new UcReportStorage(ReferID, true);
                Window w = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontFamily = FontFamily,
                    FontSize = FontSize,
                    Content = win
                }; w.ShowDialog();

                if (win.idEditStorage != 0)
                {
                    cmbCustomer.IsDropDownOpen = true;
                    cmbCustomer.IsDropDownOpen = false;
                    cmbCustomer.IsEnabled = true;
                    LoadEnterExit(win.idEditStorage);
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
                SearchEntetrExit();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region PrintButton
        private void btnEditPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }
        //--**--::

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both menus are cleared first so a repeated Loaded event does not add buttons
                // twice. Each menu gets buttons from its own GetPrintFile call, because a WPF
                // element can have only one parent. The plain menu's buttons print, and the other
                // menu's buttons save and print.
                stpPrint.Children.Clear(); stpEditPrint.Children.Clear();

                List<csReportFilePrint> lstPrintFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstPrintFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(Print_Click);
                }


                List<csReportFilePrint> lstEditPrintFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstEditPrintFile)
                {
                    stpEditPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpEditPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(savePrint_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// ویرایش و چاپ سند کالا
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void savePrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes the clicked print button on, so EditEnterExit receives the button whose
                // Tag names the report file.
                EditEnterExit(3, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// چاپ سند کالا
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag holds the report file name. Nothing prints until a load has set
                // StorageID.
                if (StorageID > 0)
                    PrintEnterExit((sender as Button).Tag.ToString(), StorageID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// ویرایش و چاپ ورود و خروج کالا و برگشت آن
        /// </summary>
        /// <param name="sender">شی رخداد</param>
        /// <param name="e">اطلاعات رخداد</param>
        private void splbtnEditPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The split button's main part uses the first entry of its menu; with an empty
                // menu nothing happens.
                if ((splbtnEditPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button but = (splbtnEditPrint.DropDownContent as StackPanel).Children[0] as Button;
                    EditEnterExit(3, but);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        /// <summary>
        /// چاپ سند ورود و خروج کالا
        /// </summary>
        /// <param name="FileName">نام فایل</param>
        void PrintEnterExit(string FileName, int idStorage)
        {
            try
            {
                // The document header is read again from storage by ID, but the printed rows are
                // the grid's current items, so the printout follows what is on screen. This
                // control's tooltip text, or null, is also passed, and each print is logged with
                // code 20.
                AccountingDataContext.Factor MyFactor = LoadOperationProduct.GetFactor(idStorage);
                if (MyFactor != null)
                {
                    new csPrintPrepare().PrintStorageEnterExit(FileName, ToolTip?.ToString(), MyFactor, grdFactor.ItemsSource as List<ClassFactorDetail>);
                    new csForSetting().SaveLog(20, MyFactor.Factor_ID, MyFactor.Factor_FactorNum);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        //--**--::
        #region Valid

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // A customer with an ID above 0 and a picker index above 0 keeps index 1.
                // Otherwise the picker returns to index 0, the customer is cleared and focus moves
                // to the date picker.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                    cmbCustomer.SelectedIndex = 1;
                else
                {
                    cmbCustomer.SelectedIndex = 0;
                    CustomerFrm.CustomerCode = new csCustomer();
                    if (flagfirstload)
                    {
                        dtpDate.Focus();
                        flagfirstload = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter with the drop-down closed and at least one row moves into the first row at
                // display index 2 and starts editing.
                if (e.Key == Key.Return)
                {
                    if (grdFactor.Items.Count > 0)
                        if (!cmbCustomer.IsDropDownOpen)
                        {
                            grdFactor.SelectedIndex = 0;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0], grdFactor.Columns.Where(s => s.DisplayIndex == 2)
                                                                                                              .FirstOrDefault());
                                    grdFactor.Focus();
                                    grdFactor.BeginEdit();
                                }));
                            e.Handled = true;
                        }
                }
                else if (e.Key == Key.Tab)
                {
                    // Tab does the same, but while the drop-down is open it sends focus to the
                    // customer search box. With no rows, Tab gets normal handling.
                    if (grdFactor.Items.Count > 0)
                    {
                        if (!cmbCustomer.IsDropDownOpen)
                        {
                            grdFactor.SelectedIndex = 0;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0], grdFactor.Columns.Where(s => s.DisplayIndex == 2)
                                                                                                          .FirstOrDefault());
                                grdFactor.Focus();
                                grdFactor.BeginEdit();
                            }));
                            e.Handled = true;
                        }
                        else
                        {
                            CustomerFrm.txtSearchCuName.Focus();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // Space toggles the drop-down. While it is open, Space closes it only when the
                    // search box is empty, so spaces can still be typed into a search text.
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
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        private void txtNextPrev_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down move focus to the previous or next control. Page Down and Page Up
                // open the dictionaries for this box, as in the grid's description cell.
                if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    if ((sender as TextBox).Text == "") IsPageUpOrDown = true;
                    new Design.Classes.csShowDictionary().dictionary((sender as TextBox));
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new Design.Classes.csShowDictionary().dictionarystatic(7, (sender as TextBox));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //--**--::

        void GoToNextTab()
        {
            try
            {
                // Moves keyboard focus one step on from whichever element holds it; nothing
                // happens when no UI element has focus.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void GoToPreviousTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void changeFocuse()
        {
            try
            {
                // Same focus move as GoToNextTab. The shortcut handler calls it before saving or
                // printing, so an element whose bindings update on lost focus writes its value
                // first.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void txtNunber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter enables the customer picker and loads by the typed number, since id 0
                // makes LoadEnterExit use the text. Page Up runs the search and then refocuses the
                // box. Any other key except the arrows and Home first moves the caret to the end
                // of the text.
                if (e.Key == Key.Return)
                {
                    cmbCustomer.IsDropDownOpen = true;
                    cmbCustomer.IsDropDownOpen = false;
                    cmbCustomer.IsEnabled = true;
                    LoadEnterExit(0);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    SearchEntetrExit();
                    txtNunber.Focus();
                    e.Handled = true;
                }
                else if (e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Up && e.Key != Key.Down && e.Key != Key.Home)
                {
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The main print button uses the first menu entry's file and needs a loaded
                // document.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0 && StorageID > 0)
                {
                    string FileName = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                    PrintEnterExit(FileName, this.StorageID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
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
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                // After a unit is chosen, the shown count of the selected row is recalculated from
                // its stored count.
                if (grdFactor.SelectedIndex > -1)
                {
                    var row = grdFactor.SelectedIndex;
                    CalcuteCount(lstFactor[row]);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void CalcuteCount(ClassFactorDetail factorRow)
        {
            try
            {
                // Converts the stored count, treated as being in the third unit, to the chosen
                // unit, and counts a zero ratio as 1. Example: with ratios 12 and 10 and a count
                // of 240, unit1 shows 2, unit2 shows 24 and unit3 shows 240.
                if (factorRow.FactorDetail_ProductID != 0 && factorRow.FactorDetail_Count > 0 && factorRow.selectUnit != null)
                {
                    if (factorRow.selectUnit.idUnit == factorRow.unit1)
                    {
                        factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)((factorRow.RatioSecondTofirst != 0 ? factorRow.RatioSecondTofirst : 1) * (factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                    {
                        factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)((factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit3)
                    {
                        factorRow.DisplayCount = factorRow.FactorDetail_Count;
                    }
                }
                else
                {
                    // Rows with no product, a count of 0 or below, or no chosen unit show the
                    // stored count as it is. A chosen unit that matches none of the three leaves
                    // DisplayCount unchanged.
                    factorRow.DisplayCount = factorRow.FactorDetail_Count;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down step the selection, stopping at the first and last items.
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void grdFactor_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // When a count cell finishes editing, the shown count is copied to the stored
                // count of the row at index select.
                if (e.Column == colPrCount)
                {
                    lstFactor[select].FactorDetail_Count = lstFactor[select].DisplayCount;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region Shortcut
        /// <summary>
        /// عنوان کلید های ترکیبی
        /// </summary>
        void shortcutKey()
        {
            try
            {
                // Labels show the key texts from KeyboardShortcut, the same source
                // UserControl_PreviewKeyDown_1 uses to choose an operation.
                txbEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditNext;
                txbEditAndClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
                txbPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKPrint;
                txbEditPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
                txbDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
                txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Column layout is loaded under key 106, the same key Expander_Collapsed_1 saves
                // under.
                new ClassSettings().LoadSettingsDataGrid(grdFactor.Columns.ToList(), 106, false);
                shortcutKey();
                txtNunber.Focus();
                // FactorPrev is already loaded here only in edit mode. If the document can no
                // longer be found, a message is shown and the grid and every save, print and
                // delete control are disabled.
                if (FactorPrev != null && FactorPrev.Factor_ID > 0)
                {
                    var result = LoadOperationProduct.GetCheckExitID(FactorPrev.Factor_ID);
                    if (result == null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"),
                                                 Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                                 MessageBoxImage.Asterisk);
                        grdFactor.IsEnabled = false;
                        btnEditNext.IsEnabled = false;
                        splbtnPrint.IsEnabled = false;
                        btnEditClose.IsEnabled = false;
                        splbtnEditPrint.IsEnabled = false;
                        btnDelete.IsEnabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Every key is passed to KeyboardShortcut.getKey, and the handler acts on the
                // KeyOperation that getKey leaves. Save and print shortcuts move focus on first.
                // Delete calls the delete handler directly, and close shuts this control through
                // the main window.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.edit:
                        changeFocuse();
                        EditEnterExit(2, sender);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.editNext:
                        changeFocuse();
                        EditEnterExit(1, sender);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.printAndEdit:
                        changeFocuse();
                        // The print shortcuts call the button handlers with a null event argument,
                        // which those handlers never read.
                        splbtnEditPrint_Click(sender, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.print:
                        changeFocuse();
                        splbtnPrint_Click(sender, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.delete:
                        btnDelete_Click_1(sender, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.close:
                        StaticVariable.mainWindows.closeWin(this, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Collapsing the expander stores the current column layout under key 106.
                new ClassSettings().SaveSettingsDataGrid(grdFactor.Columns.ToList(), 106);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
