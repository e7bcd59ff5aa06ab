/*
 * A WPF user control for entering several people at once in an editable grid of AccontCoding rows.
 * In mode 1, each row also carries a debit or credit amount, and saving posts an opening document
 * for those rows. Mode 2 hides the two amount columns and only creates customers. On save, each
 * filled row without a CustomerID becomes a new customer record, coded under the parent account
 * picked in ucSimpleParentAccount and, optionally, under a parent customer. Keyboard handlers move
 * the edit cursor across cells and rows with Enter and arrows and append a new row at the end of
 * the last row, while shortcut keys trigger save and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using SharedDLL.fld_ControlClass;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.classes;
using Design.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using DataBase;
using Validation;
using SharedDLL.TranslateLanguage.Classes;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcAddListCustomer.xaml
    /// </summary>
    public partial class UcAddListCustomer : UserControl
    {

        #region Definition

        //for change language
        List<AccontCoding> lstAccount = new List<AccontCoding>();
        /// <summary>
        /// Gives translated message texts; each ChangLanguage call passes a key plus a Persian
        /// fallback text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// At save time this holds a new list with the same row objects as the grid. Writing
        /// CustomerID on a row here therefore also updates the grid's row.
        /// </summary>
        List<AccontCoding> lstCustomer = new List<AccontCoding>();
        /// <summary>
        /// Public list that gets the ID of every customer created by this control, in the order
        /// they were saved. It is not cleared between save attempts.
        /// </summary>
        public List<int> lstCustomerID = new List<int>();

        /// <summary>
        /// 1 means opening balances for persons' accounts (debit and credit columns visible,
        /// document posted on save). 2 means only creating several customers.
        /// </summary>
        int Type = 1;
        #endregion

        #region Constructor
        /// <summary>
        /// LoadPage runs before Type is assigned. That order is harmless only because LoadPage
        /// never reads Type.
        /// </summary>
        public UcAddListCustomer(int _Type = 1)
        {
            InitializeComponent();
            
            LoadPage();
            Type = _Type;
            if (Type == 2)
            {
                // In mode 2 the debit and credit columns are collapsed. The Enter navigation for
                // mode 2 skips over their display positions.
                colBed.Visibility = System.Windows.Visibility.Collapsed;
                colBes.Visibility = System.Windows.Visibility.Collapsed;
            }
            
        }


       

        #endregion

        #region METHODS
        //function to goto via keyboard shortcuts
        private void shortcutKey()
        {

            // Puts the shortcut key labels from KeyboardShortcut into the captions of the
            // save-and-close and close buttons.
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;

            txbClose.Text = KeyboardShortcut.PKClose;

        }
        #endregion

        #region EVENT HANDLER


        #region buttons
        /// <summary>
        /// Saves the grid rows one by one as customers, then finishes according to Type. Rows are
        /// skipped when they already have a CustomerID, so a second click after a partial failure
        /// only saves the rows not yet saved.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Index 0 of this combo means an accounting parent from the coding picker must be
                // chosen. Without a coding, no customer can be linked to an account, so the save
                // stops here.
                if (cmbSimpleAccountingParent.SelectedIndex == 0)
                {
                    if (ucSimpleParentAccount == null || ucSimpleParentAccount.SelectCodingSimple.Coding == null)
                    {
                        csAsanMessageBox.Show("حتما از قسمت کدینگ حسابداری سرگروه حسابداری را انتخاب کنید", Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
                // Copies the grid's list into lstCustomer. The row objects stay shared, so IDs
                // written below appear on the grid rows.
                lstCustomer = (grdListCustomer.ItemsSource as List<AccontCoding>).ToList();
                // Keeps the ID of the last customer saved in this click. Mode 2 uses it below to
                // decide whether anything was created.
                int ID = 0;
                foreach (var d in lstCustomer)
                {
                    // A row with a positive CustomerID was saved by an earlier click and must not
                    // be inserted twice.
                    if (d.CustomerID > 0)
                        continue;
                    // A family name is the only field that marks a row as filled. A row with a
                    // name and mobile number but no family name is not saved.
                    if (d.CustomerFamily != null && d.CustomerFamily != "")
                    {
                        //خواندن نوع پدر قسمت سرگروه مشتری
                        string ParrentNum = "0";
                        // The parent customer code is used only when cmbParentNum is past its
                        // first entry; otherwise the parent stays "0".
                        if (cmbParentNum.SelectedIndex > 0)
                            ParrentNum = ucParentCustomer.CustomerCode.Code.ToString();
                        string Code = new SharedDLL.GetFromSharedDLL.csCustomerAutocode().Get_Auto_Code(ParrentNum);
                        // Under a parent, the new code is the parent's digits followed by the auto
                        // code. For example, parent "12" with auto code "05" gives "1205", which
                        // becomes 1205 below. Without a parent, the auto code is used alone.
                        Code = ParrentNum == "0" ? Code.ToString() : ParrentNum.ToString() + Code.ToString();

                        // Already checked above for mode index 0. If another index is selected and
                        // the picker holds no coding, this value can be null.
                        long? Customer_AccountCoding = ucSimpleParentAccount.SelectCodingSimple.Coding;

                        // Returns 0 when no coding with a positive ID is selected, or when the
                        // lookup throws.
                        long Customer_Coding = CustomerCoding();

                        // Only name, family, mobile, address and description come from the grid
                        // row. Every other field is filled with fixed defaults or empty values.
                        AccountingDataContext.Customer _Customer =new AccountingDataContext.Customer
                   {

                            Customer_CustomerCode = Convert.ToInt64(Code),
                            Customer_ParentNum = Convert.ToInt64(ParrentNum),
                            Customer_Group_AccountNum = default(int?),
                            Customer_Group_ID = default(int?),
                       //-----------------
                       //نوع مشتری (حقیقی یا حقوقی)
                       //-----------------
                            Customer_CustomerType_ID = 1,
                       //-------------------
                       //مشتری بدهکار و بستانکار
                       //-------------------
                            Customer_Acccount_Type = default(int?),
                       //-------------------
                       //واحد پول
                       //-------------------
                            Customer_CurrencyUnit_ID = 1,
                            Customer_Address = d.CustomerAddress,
                       //-----------------
                       //سقف اعتبار بلند مدت
                       //-----------------
                            Customer_Credit_ByDocument = 0,
                       //-----------------
                       //سقف اعتبار کوتاه مدت
                       //-----------------
                            Customer_Credit_NoDocument = 0,
                       //------------------
                       //مدت زمان تسویه
                       //------------------
                            Customer_Clearing_Duration = default(double?),
                       //--------------
                       //نمایش مانده قبلی در فاکتور
                       //--------------
                            Customer_ShowRemAcc_FacPrint = false,
                       //-------------------
                       //فعال یا غیر فعال
                       //-------------------
                            Customer_AccountStatus_ID = default(int?),
                            Customer_Description = d.Description,
                            Customer_Delivery_Place = "",
                            Customer_Access_Password = "",
                            Customer_Visitor_Id = default(int?),
                       //-----------
                       //منطقه پستی
                       //------------
                            Customer_PostalRegion_ID = default(int?),
                       //------------
                       //شرکت
                       //------------
                            Customer_Company_ID = default(int?),
                            Customer_National_Code = "",
                            Customer_Name = d.CustomerName,
                            Customer_family = d.CustomerFamily,
                            Customer_Nickname = "",
                            Customer_Email = "",
                            Customer_Marital = default(bool?),
                            Customer_WebSite = "",
                            Customer_Postal_Code = "",
                            Customer_Duration = default(DateTime?),
                            Customer_Duration_Title = "",
                            Customer_BirthDate = default(DateTime?),
                            Customer_Clearing_Mounth = "",
                            Customer_Clearing_Week = "",
                            Customer_Remained = 0,
                            Customer_Gurantee_Document = "",
                            Customer_Tell = "",
                            Customer_Mobile = d.CustomerMobile,
                            Customer_Fax = "",
                            Customer_USID = DataBase.ClassDataBaseAsan7.USID,
                            Customer_DateSet = DateTime.Now,
                            Customer_Coding = Customer_Coding,
                            Customer_EconomicCode = "",
                            Customer_NationalNumber = "",
                            Customer_RegisterNumber = "",
                            Customer_Recycle = false
                        };

                        // A return value greater than zero is treated as the new customer's ID.
                        // Any other value counts as a failed save in the branch below.
                        ID = new InsertEditDeleteCustomer().SaveCustomerProfile
                            (
                                _Customer,//تعریف مشتری
                                null,//کدینگ حسابداری مشتری
                                null,//شماره تماس مشتری
                                null,//ادرس های مختلف مشتری
                                null,//پرسنل مشتری
                                null,//بازاریاب
                                null,//بازارسان
                                null,//بانک مشتری
                                null,//کاربران دسترسی به مشتری
                                null,//تصویر مشتری
                                Customer_Coding,//کدینگ حسابداری مشتری
                                Customer_AccountCoding,//کدینگ مشتری
                                DateTime.Now,//تاریخ ثبت
                                1,//واحد پول
                                0,//کورس تبدیل
                                true,//فعال یا غیر فعال به شماره ماشینی
                                SharedClassStatic.USID,//کد کاربری
                                3,//نوع سند
                                null,//مشخصات ماشینی حسابداری
                                null

                            );
                        //اگر مشتری جدید بوجود اید
                        if (ID > 0)
                        {
                             // The ID is recorded both in the public list and on the row. The
                             // row's copy is what makes later clicks skip this row.
                             lstCustomerID.Add(ID);
                             // The posting call for mode 1 below receives the rows with these
                             // CustomerIDs filled in.
                             d.CustomerID = ID;
                        }
                        else
                        {
                             // When a save returns an ID of zero or less, the whole method stops
                             // here with an error. Rows already saved stay saved and remain in
                             // lstCustomerID, and no opening document is posted.
                             csAsanMessageBox.Show(Lang.ChangLanguage("Message.SaveCustomerFailed", "ذخیره شخص با کد " + Code + " انجام نشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                                 MessageBoxButton.OK, MessageBoxImage.Error);
                             // Leaves without posting an opening document.
                             return;
                        }

                    }
                    else
                    {
                        // An unfilled row stops the save only when it is the grid's single row.
                        // With more rows, unfilled rows are passed over, so a trailing empty row
                        // does not block saving.
                        if (lstCustomer.Count == 1)
                        {
                            csAsanMessageBox.Show("برای ذخیره باید حداقل یک ردیف پر شده باشد", Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }

                    }
                }


                //اگر تراز افتتاحیه حسابهای اشخاص باشد
                if (Type == 1)
                {
                    // Receives every row of the grid, including unfilled ones, together with the
                    // customer IDs set above. When it returns false, this method shows nothing and
                    // leaves the control open.
                    bool succ = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument()
                        .SaveBeginingDocumentCustomer(lstCustomer);


                    if (succ)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Closes this control only after the document was posted.
                        StaticVariable.mainWindows.closeWin(this, true);

                        #region after
                    }
                }
                //اگر ایجاد چند مشتری باشد
                else
                    if (Type == 2)
                    {
                        // True only if at least one customer was created in this click. If every
                        // row was already saved, nothing happens and the control stays open.
                        if (ID > 0)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                           MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            StaticVariable.mainWindows.closeWin(this, true);


                            // After closing, a fresh empty mode-2 control is opened, so the user
                            // can go on entering another batch.
                            UcAddListCustomer wind = new UcAddListCustomer(2);
                            StaticVariable.mainWindows.openWindowModel(wind);
                        }
                    }
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closes the control without saving. Customers already created by an earlier save stay in
        /// the database.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the selected row from the grid's backing list. When the removed row was the only
        /// one, a new empty row is added, so the grid never becomes empty and editing can continue.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                    // The grid is bound to a plain List, which sends no change notices. Each
                    // change below is made on the list, and then ItemsSource is set to null and
                    // back so the grid redraws.
                    var vv = grdListCustomer.ItemsSource as List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding>;

                    if (grdListCustomer.SelectedIndex > -1 && grdListCustomer.Items.Count == 1)
                    {
                        // Edits are cancelled before removing, so the grid does not try to commit
                        // the pending edit into a row that is no longer in the list.
                        grdListCustomer.CancelEdit();

                        // Works only while a row is selected. With no selection, neither branch
                        // runs and nothing is removed.
                        vv.Remove(vv[grdListCustomer.SelectedIndex]);

                        AccontCoding Account = new AccontCoding();

                        grdListCustomer.CancelEdit();

                        grdListCustomer.ItemsSource = null;
                        vv.Add(Account);
                        grdListCustomer.ItemsSource = vv;
                    }

                    else if (grdListCustomer.SelectedIndex > -1 && grdListCustomer.Items.Count > 1)
                    {
                        grdListCustomer.CancelEdit();

                        vv.Remove(vv[grdListCustomer.SelectedIndex]);
                        grdListCustomer.CancelEdit();
                        grdListCustomer.ItemsSource = null;
                        grdListCustomer.ItemsSource = vv;


                    }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion
        #region grids

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        
        /// <summary>
        /// Lets a row hold only one side of a balance. A debit cell cannot be edited once the row
        /// has a credit amount above zero, and a credit cell cannot be edited once there is a debit
        /// amount above zero.
        /// </summary>
        private void grdListCustomer_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column == colBed)
                {
                    // Uses the selected row, not the row being edited. This assumes the edit
                    // begins on the selected row.
                    if ((grdListCustomer.SelectedItem as AccontCoding).CreditorAmount > 0)
                    {
                        e.Cancel = true;
                    }
                }

                else if (e.Column == colBes)
                {
                    if ((grdListCustomer.SelectedItem as AccontCoding).DeptorAmount > 0)
                    {
                        e.Cancel = true;
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Starts the grid with one empty row, selected and focused.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                AccontCoding Account = new AccontCoding();

                lstAccount.Add(Account);
                grdListCustomer.ItemsSource = lstAccount;
                grdListCustomer.SelectedIndex = 0;
                grdListCustomer.Focus();

                // Deferred through the dispatcher so the grid has built its rows before the
                // current cell is placed in the second column and editing starts.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListCustomer.CurrentCell = new DataGridCellInfo(grdListCustomer.SelectedItem, grdListCustomer.Columns[1]);
                    grdListCustomer.Focus();
                    grdListCustomer.BeginEdit();

                }), null);

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdListCustomer_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }




        }
        #endregion
        #region New section
        /// <summary>
        /// Appends a new empty row after the current one and starts editing it, but only if the
        /// current row passes the checks below. It is called when Enter is pressed at the end of
        /// the last row.
        /// </summary>
        private void AddNewRow()
        {
            try
            {

                    // Takes the list that is currently bound, so rows added or removed by other
                    // methods are kept.
                    lstAccount = grdListCustomer.ItemsSource as List<AccontCoding>;
                if (Type == 1)
                {
                    // In mode 1, a row with zero debit and zero credit, or with no family name, is
                    // not finished. Enter on it then adds nothing.
                    if ((grdListCustomer.SelectedItem as AccontCoding).DeptorAmount == 0 && (grdListCustomer.SelectedItem as AccontCoding).CreditorAmount == 0)
                    {
                        return;
                    }
                    if ((grdListCustomer.SelectedItem as AccontCoding).CustomerFamily == null)
                    {
                        return;
                    }

                }
                // In both modes the current row's mobile number must pass ValidationMobail before
                // a new row is added. On failure, the error text is shown in lblError instead.
                ValidationMobail _Validation = new ValidationMobail();
                ValidationResult _vResult = _Validation.Validate((grdListCustomer.SelectedItem as AccontCoding).CustomerMobile, null);
                if (_vResult.IsValid == true)
                {
                    AccontCoding Account = new AccontCoding();
                        lstAccount.Add(Account);
                        // The next index is captured before rebinding, because setting ItemsSource
                        // to null clears the selection.
                        int j = grdListCustomer.SelectedIndex + 1;
                        grdListCustomer.ItemsSource = null;
                        grdListCustomer.ItemsSource = lstAccount;
                        grdListCustomer.Focus();
                        grdListCustomer.SelectedIndex = j;

                        // Places the cursor in the second column of the new row, the same cell
                        // LoadPage starts in.
                        grdListCustomer.CurrentCell = new DataGridCellInfo(grdListCustomer.SelectedItem, grdListCustomer.Columns[1]);
                        grdListCustomer.Focus();
                        grdListCustomer.BeginEdit();
                        lblError.Content = "";
                }
                else
                {
                    lblError.Content =_vResult.ErrorContent;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// Turns Enter into moving to the next cell, row by row, and adds two more keys. Right
        /// moves back one column, and numpad plus multiplies an amount by 1000.
        /// </summary>
        private void grdListCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && grdListCustomer.SelectedIndex > -1 && Type == 1)
                {
                    // Works with display positions: the next cell is the column whose DisplayIndex
                    // is one more than the current one. That position is compared with the number
                    // of visible columns to find the end of the row.
                    int inr = grdListCustomer.CurrentCell.Column.DisplayIndex + 1;
                    if (inr < grdListCustomer.Columns.Where(w => w.Visibility == Visibility.Visible).Count())
                    {
                        // Deferred so the move to the next cell happens after the key press has
                        // been processed. Otherwise the grid's own handling of the key could undo
                        // it.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListCustomer.CurrentCell = new DataGridCellInfo(grdListCustomer.SelectedItem, grdListCustomer.Columns.Where(w => w.DisplayIndex == inr).FirstOrDefault());
                            grdListCustomer.Focus();
                            grdListCustomer.BeginEdit();
                        }), null);

                        e.Handled = true;
                    }
                    else if (grdListCustomer.SelectedIndex == grdListCustomer.Items.Count - 1)
                    {
                        // Enter past the last column of the last row tries to add a new row. The
                        // row's checks in AddNewRow can refuse it.
                        AddNewRow();
                    }
                    else
                    {
                        // Enter past the last column of an earlier row moves down one row and
                        // restarts at the second column.
                        grdListCustomer.SelectedIndex++;

                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListCustomer.CurrentCell = new DataGridCellInfo(grdListCustomer.SelectedItem, grdListCustomer.Columns[1]);
                            grdListCustomer.Focus();
                            grdListCustomer.BeginEdit();
                        }), null);
                    }
                }

                else if (e.Key == Key.Return && grdListCustomer.SelectedIndex > -1 && Type == 2)
                {
                    int inr = grdListCustomer.CurrentCell.Column.DisplayIndex + 1;
                    // In mode 2, Enter is always marked handled, so the grid's own Enter behaviour
                    // never runs in this mode.
                    e.Handled = true;
                    if (inr < grdListCustomer.Columns.Where(w => w.Visibility == Visibility.Visible).Count())
                    {
                        // Display positions 5 and 6 are skipped by jumping straight from 5 to 7.
                        // The end-of-row test above uses the smaller count of visible columns,
                        // after the two collapsed columns are left out.
                        if (inr == 5) inr = 7;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListCustomer.CurrentCell = new DataGridCellInfo(grdListCustomer.SelectedItem, grdListCustomer.Columns.Where(w => w.DisplayIndex == inr).FirstOrDefault());
                            grdListCustomer.Focus();
                            grdListCustomer.BeginEdit();
                        }), null);

                        e.Handled = true;
                    }
                    else if (grdListCustomer.SelectedIndex == grdListCustomer.Items.Count - 1)
                    {
                        AddNewRow();
                    }
                    else
                    {
                        grdListCustomer.SelectedIndex++;

                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListCustomer.CurrentCell = new DataGridCellInfo(grdListCustomer.SelectedItem, grdListCustomer.Columns[1]);
                            grdListCustomer.Focus();
                            grdListCustomer.BeginEdit();
                        }), null);
                    }
                }
                else if (e.Key == Key.Right)
                {
                    // Right moves to the column one display position lower. It stops at position
                    // 1, so the cursor never enters the first column.
                    int inr = grdListCustomer.CurrentCell.Column.DisplayIndex - 1;
                    if (inr >= 1)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListCustomer.CurrentCell = new DataGridCellInfo(grdListCustomer.SelectedItem, grdListCustomer.Columns.Where(w => w.DisplayIndex == inr).FirstOrDefault());
                            grdListCustomer.Focus();
                            grdListCustomer.BeginEdit();
                        }), null);
                    }
                }
                else if (e.Key == Key.Add)
                {
                    // Numpad plus in a debit or credit cell multiplies the amount by 1000, for
                    // example 25 becomes 25000. The new value is written straight into the cell's
                    // edit TextBox.
                    if (grdListCustomer.CurrentCell.Column == colBed)
                    {
                        (grdListCustomer.CurrentCell.Item as AccontCoding).DeptorAmount = (grdListCustomer.CurrentCell.Item as AccontCoding).DeptorAmount * 1000;
                        (grdListCustomer.CurrentCell.Column.GetCellContent(grdListCustomer.CurrentCell.Item) as TextBox).Text = (grdListCustomer.CurrentCell.Item as AccontCoding).DeptorAmount.ToString();
                        (grdListCustomer.CurrentCell.Column.GetCellContent(grdListCustomer.CurrentCell.Item) as TextBox).SelectionStart = (grdListCustomer.CurrentCell.Column.GetCellContent(grdListCustomer.CurrentCell.Item) as TextBox).ToString().Length;
                        // Marked handled, so the plus sign is not typed into the amount.
                        e.Handled = true;
                    }
                    else if (grdListCustomer.CurrentCell.Column == colBes)
                    {
                        (grdListCustomer.CurrentCell.Item as AccontCoding).CreditorAmount = (grdListCustomer.CurrentCell.Item as AccontCoding).CreditorAmount * 1000;
                        (grdListCustomer.CurrentCell.Column.GetCellContent(grdListCustomer.CurrentCell.Item) as TextBox).Text = (grdListCustomer.CurrentCell.Item as AccontCoding).CreditorAmount.ToString();
                        (grdListCustomer.CurrentCell.Column.GetCellContent(grdListCustomer.CurrentCell.Item) as TextBox).SelectionStart = (grdListCustomer.CurrentCell.Column.GetCellContent(grdListCustomer.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void cmbParentNum_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #region KeyDown
        /// <summary>
        /// Space toggles the drop-down. While the drop-down is open, Space closes it only when the
        /// parent-customer search box is empty, so spaces can still be typed into a search text.
        /// Enter moves focus to the next control.
        /// </summary>
        private void cmbopenClose_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucParentCustomer.txtSearchCuName.Text == "")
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
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Lets Enter and Down move focus forward and Up move it back, for controls that share this
        /// handler.
        /// </summary>
        private void NextPrv_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
        }

        private void cmbSimpleAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Same Space and Enter behaviour as cmbopenClose_PreviewKeyDown, but it checks the account
        /// picker's search box.
        /// </summary>
        private void cmbSimpleAccountingParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucSimpleParentAccount.txtSearchCoding.Text == "")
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
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Index 1 works like a command, not a choice: it opens the new-account dialog. The combo
        /// is then set back to 0, and that second SelectionChanged does nothing because the index
        /// is no longer 1.
        /// </summary>
        private void cmbSimpleAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSimpleAccountingParent.SelectedIndex == 1)//یک نمونه سند جدید باز شود
                {
                    newAccountAdd();
                    cmbSimpleAccountingParent.SelectedIndex = 0;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //بازکردن پنجره جدید حساب سطح یک برای ایجاد حساب ستد جدید
        private void newAccountAdd()
        {
            try
            {
                // The dialog gets this control's font, so both look the same.
                Design.DefinitionsWindows.fld_Definitions.fld_People.winAddSimpleAccount wAddNew=new Design.DefinitionsWindows.fld_Definitions.fld_People.winAddSimpleAccount();
                wAddNew.FontFamily = this.FontFamily;
                wAddNew.FontSize = this.FontSize;
                wAddNew.ShowDialog();
                // Runs after ShowDialog returns, so the picker searches again once the new-account
                // dialog is closed.
                ucSimpleParentAccount.SearchCoding();
               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbSimpleAccountingParent_DropDownOpened(object sender, EventArgs e)
        {
            // Opening the drop-down puts focus in its search box, so typing filters the codings at
            // once.
            ucSimpleParentAccount.txtSearchCoding.Focus();
        }

        //fow fo next cellr
        private void GoToNextTab()
        {
            try
            {
                // Moves keyboard focus the way Tab would, starting from whichever element has
                // focus now. If no UIElement has focus, nothing moves.
                TraversalRequest tNext = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement element = Keyboard.FocusedElement as UIElement;
                if (element != null)
                {
                    element.MoveFocus(tNext);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void GoToPreviousTab()
        {
            try
            {
                // The same as GoToNextTab, but moves focus the way Shift+Tab would.
                TraversalRequest tPre = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement element = Keyboard.FocusedElement as UIElement;
                if (element != null)
                {
                    element.MoveFocus(tPre);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Gets the customer coding for the selected accounting parent through csCustomerAutocode.
        /// It returns 0 when nothing with a positive ID is selected or the lookup throws, and that
        /// 0 is then passed to the save as is.
        /// </summary>
        private long CustomerCoding()
        {
            long Customer_Coding = 0;
            try
            {
                if (ucSimpleParentAccount.SelectCodingSimple != null && ucSimpleParentAccount.SelectCodingSimple.ID > 0)
                {
                    Customer_Coding = new SharedDLL.GetFromSharedDLL.csCustomerAutocode().Customer_Coding(ucSimpleParentAccount.SelectCodingSimple.Coding);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Customer_Coding;
        }


        #endregion
        //for shortcut
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fills the button captions with their shortcut labels once the control is loaded.
                shortcutKey();

                // The drop-down is opened and closed in one step, so its content has been shown
                // once before the user reaches it. The user sees no lasting change.
                cmbSimpleAccountingParent.IsDropDownOpen = true;
                cmbSimpleAccountingParent.IsDropDownOpen = false;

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
                // getKey maps the pressed key to a KeyOperation. The View operation saves and
                // Cancel closes, through the same handlers as the buttons, and other keys pass
                // through unchanged.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.View:
                        btnSave_Click(sender, e);
                        break;

                    case KeyOperationM.Cancel:
                        btnCancel_Click(sender, e);
                        break;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
