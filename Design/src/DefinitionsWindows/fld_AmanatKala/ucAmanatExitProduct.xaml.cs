/*
 * Records an item taken into trust (AmanatKala) for a customer, collecting bill number, customer,
 * product, start date and time and warranty text, and saving it through InsertEditAmanat. Passing
 * a non-null id to the constructor switches the control into edit mode: it loads the record, fills
 * the fields and shows only the edit buttons. In new mode the Loaded handler fills default values
 * instead. The customer combo uses index 0 for nothing chosen, 1 for a chosen customer and 2 for
 * adding a new one. SaveInDb builds the record and then, by its type argument, resets for the next
 * entry, closes, or prints and reopens; buttons and keyboard shortcuts all end in SaveInDb or
 * EditInDb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using DataBase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;


namespace Design.DefinitionsWindows.fld_AmanatKala
{
    /// <summary>
    /// Interaction logic for ucAmanatExitProduct.xaml
    /// </summary>
    public partial class ucAmanatExitProduct : UserControl
    {
        /// <summary>
        /// Set only by the constructor when an id is given; it makes the Loaded handler skip the
        /// defaults and routes the save-and-print shortcut to the edit print button.
        /// </summary>
        private bool IsEdit = false;
        private int? amanatId=null;
        /// <summary>
        /// The record loaded in edit mode; LoadEdit copies its values into the controls.
        /// </summary>
        private AmanatKala editAmanat;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// InitializeComponent must run before LoadEdit because LoadEdit writes into the named
        /// controls. IsEdit is set before loading, so a load that throws still leaves the control
        /// in edit mode with whatever fields were filled by then. The `?? 0` is never reached with
        /// null here, because this branch only runs for a non-null id.
        /// </summary>
        public ucAmanatExitProduct(int? _amanatId)
        {
            InitializeComponent();
            amanatId = _amanatId;
            if (_amanatId != null)
            {
                try
                {
                    IsEdit = true;
                 
                    editAmanat = new RepositoryService().GetAmanat(amanatId ?? 0);
                    LoadEdit(editAmanat);
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }
        }

        #region telerik
        /// <summary>
        /// Passed as the first argument to GetPrintFile by both print loaders, so it decides which
        /// report buttons fill both the save-print and edit-print drop-downs.
        /// </summary>
        int atf = 73;
        #endregion

        /// <summary>
        /// In edit mode the values set by LoadEdit are kept and only the shortcut captions are
        /// filled.
        /// </summary>
        private void UcAmanatExitProduct_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (IsEdit == false)
            {
                // A positive result is the id of a configured default customer; zero or less means
                // there is none and the combo stays unselected.
                int defaultCustomer = new DataBase.Class.ClassUserOptions().CheckOption_DefaultCustomer(436);
                cmbSearchPeopel.IsDropDownOpen = true;//برای آپدیت کردن اجزا
                if (defaultCustomer > 0)
                {
                    // Called for its effect on CustomerFrm; the returned customer is not used
                    // here, unlike in LoadEdit, which builds the label from it.
                    csCustomer cuCustomer = CustomerFrm.TreeDevSelectCustomer(defaultCustomer);
                    cmbSearchPeopel.SelectedIndex = 1;
                }
                cmbSearchPeopel.IsDropDownOpen = false;
                dtpDate.SelectedDateTime = DateTime.Now;
                tpkStart.Value = DateTime.Now;
                // The next bill number is the stored last number plus one, e.g. a last number of
                // 41 gives 42. It is read again from the database after each save-and-next, not
                // counted up locally.
                txtBillNumber.Text = (new InsertEditAmanat().GetLastBillNumber() + 1).ToString();
                
            }

            shortcutKey();
        }

        /// <summary>
        /// Both print captions show PKSavePrint because the same shortcut triggers the new or the
        /// edit print, depending on IsEdit.
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                txbSaveAndClose.Text = KeyboardShortcut.PKSaveClose;
                txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
                txbCancel.Text = KeyboardShortcut.PKClose;
                txbEdit.Text = KeyboardShortcut.PKEditClose;
                txbSavePrint.Text = KeyboardShortcut.PKSavePrint;
                txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The date picker and the time picker both take AmanatKala_DatetimeStart. SaveInDb later
        /// joins the day from dtpDate with the hour and minute from tpkStart. A null product or
        /// customer id becomes 0. Index 1 on cmbProductName marks the product as chosen, which the
        /// edit guard requires.
        /// </summary>
        private void LoadEdit(AmanatKala editAmanat)
        {
            txtBillNumber.Text = editAmanat.AmanatKala_BillNumber.ToString();
            dtpDate.SelectedDateTime = editAmanat.AmanatKala_DatetimeStart;
            ProductFrm.SelectedProduct = ProductFrm.SelectProduct(editAmanat.AmanatKala_ProductId??0);
            txtWarranty.Text = editAmanat.AmanatKala_GuarantyCertificate;
            tpkStart.Value = editAmanat.AmanatKala_DatetimeStart;
            btnSaveNext.Visibility = Visibility.Collapsed;
            btnSaveClose.Visibility = Visibility.Collapsed;
            btnEdit.Visibility = Visibility.Visible;
            splbtnPrint.Visibility = Visibility.Collapsed;
            splbtnEditPrint.Visibility = Visibility.Visible;
            cmbProductName.SelectedIndex = 1;
            // The drop-down is opened before the customer is selected and the label is set,
            // because cmbSearchPeopel_DropDownOpened clears the label and CustomerCode. On close,
            // cmbSearchPeopel_DropDownClosed keeps index 1 only if CustomerCode holds a positive
            // id.
            cmbSearchPeopel.IsDropDownOpen = true;
            csCustomer cuCustomer =
                CustomerFrm.TreeDevSelectCustomer(editAmanat.AmanatKala_CustomerId ?? 0);
            CustomerFrm.lblSEarchPersonDef.Text = cuCustomer.Name + " " + cuCustomer.Family + " " + cuCustomer.Code;
            cmbSearchPeopel.SelectedIndex = 1;
            cmbSearchPeopel.IsDropDownOpen = false;
        }

        /// <summary>
        /// Index 2 is the add-new entry. After the dialog the index goes back to 1 whether or not a
        /// customer was saved.
        /// </summary>
        private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSearchPeopel.SelectedIndex == 2)
                {
                    newCustomerAdd();
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A user option chooses between the quick form and the full people form. Both are shown
        /// modally, and the saved customer id is read only after the window closes; 0 means nothing
        /// was saved. SearchCustomer reloads the list so that a newly saved customer is already in
        /// lstAllCustomer when it is looked up by id.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople _ucFastDefinePeople = new ucFastDefinePeople(false, "");
                    _ucFastDefinePeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    // ShowDialog blocks until the window closes, so idCustomerSave is read in its
                    // final state. The font is copied from this control so the dialog matches it.
                    var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = _ucFastDefinePeople };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog(); idSaveCustomer = _ucFastDefinePeople.idCustomerSave;
                    CustomerFrm.SearchCustomer();
                }
                else
                {
                    ucPeople ucpeople1 = new ucPeople(0);
                    ucpeople1.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucpeople1 };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog(); idSaveCustomer = ucpeople1.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                }
                if (idSaveCustomer != 0)
                {
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// If reading the option fails, the exception is logged and false is returned, so the full
        /// people form is used.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            try
            {
                return new ClassUserOptions().CheckOption_BooleanValue(405);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }

        /// <summary>
        /// Keeps index 1 only when a customer with a positive id is held and something was
        /// selected. Otherwise it resets to 0 and puts an empty csCustomer in CustomerCode, so the
        /// later save checks see no customer.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    cmbSearchPeopel.SelectedIndex = 1;
                }
                else
                {
                    cmbSearchPeopel.SelectedIndex = 0;
                    CustomerFrm.CustomerCode = new csCustomer();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each opening discards the previous choice and clears the label and selected item, so
        /// every search starts fresh and index 1 returns only when a new customer is picked.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                CustomerFrm.lblSEarchPersonDef.Text = "";
                CustomerFrm.CustomerCode = new csCustomer();
                cmbSearchPeopel.SelectedItem = null;
                cmbSearchPeopel.UpdateLayout();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When nothing is chosen, Tab, Enter or Space opens the drop-down and focuses the search
        /// box. While it is open with empty search text, the same key closes it; with typed text
        /// the key is not handled, so the search box still gets it. When a customer is held, Tab or
        /// Enter confirms index 1 and is consumed, so focus stays put. Up and Down only move focus
        /// while the drop-down is closed.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    if (cmbSearchPeopel.SelectedIndex == 0)
                    {
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            cmbSearchPeopel.IsDropDownOpen = true;
                            // Focus moves into the search box only if the drop-down reports that
                            // it really opened.
                            if (cmbSearchPeopel.IsDropDownOpen)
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
                            e.Handled = true;
                        }
                        else
                        {
                            if (!cmbSearchPeopel.IsDropDownOpen)
                            {
                                cmbSearchPeopel.IsDropDownOpen = true;
                                CustomerFrm.txtSearchCuName.Focus();
                                e.Handled = true;
                            }

                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        cmbSearchPeopel.IsDropDownOpen = true;
                        if (cmbSearchPeopel.IsDropDownOpen)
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
                else if (e.Key == Key.Down)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        changeFocuse();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        cmbProductName.Focus();
                        e.Handled = true;
                    }

                }

                // This is a separate if, not part of the chain above, so PageUp (Key.Prior) with
                // the drop-down open starts the add-customer dialog whatever the earlier branches
                // did.
                if (e.Key == Key.Prior && cmbSearchPeopel.IsDropDownOpen)
                {
                    newCustomerAdd();
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order; it does nothing when the focused
        /// element is not a UIElement.
        /// </summary>
        private void changeFocuse()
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
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Space toggles the product drop-down the same way as in the customer combo, except that
        /// typed search text lets Space through. Enter moves focus on without marking the key
        /// handled. The sender is assumed to be a ComboBox.
        /// </summary>
        private void cmbProductName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ProductFrm.txtSearchAll.Text == "")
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
            else if (e.Key == Key.Enter)
            {
                GoToNextTab();
            }
        }

        /// <summary>
        /// Same focus move as changeFocuse: it asks the currently focused element to pass focus to
        /// the next one.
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
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The event is not marked handled, so the date picker still gets the Up key after focus is
        /// sent to the customer combo.
        /// </summary>
        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    cmbSearchPeopel.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The control closes only on a Yes answer; No leaves the entry untouched.
        /// </summary>
        private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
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
        /// The type argument selects what happens after a successful save: 1 clears the form for
        /// the next entry, 2 closes, and 3 prints with the clicked report button, closes and opens
        /// a blank instance. Each validation failure shows a warning and returns before anything is
        /// written. Any exception, including from parsing, is logged and nothing is saved.
        /// </summary>
        public void SaveInDb(int type, object sender)
        {
            try
            {
                int customerId = 0;
                int productId = 0;
                var cucode = CustomerFrm.CustomerCode;
                var proSelected = ProductFrm.SelectedProduct;
                // Reads CustomerFrm.CustomerCode rather than the combo index, so a customer
                // cleared by the drop-down handlers fails here even if the caller's index check
                // passed.
                if (cucode != null && cucode.Customer_ID != 0 && cmbProductName.SelectedIndex == 1)
                {
                    customerId = CustomerFrm.CustomerCode.Customer_ID;
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,MessageBoxImage.Warning);
                    return;
                }

                if (proSelected != null && proSelected.Product_ID != 0 && cmbProductName.SelectedIndex == 1)
                {
                    productId = ProductFrm.SelectedProduct.Product_ID;
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectProductName", "لطفاً ابتدا کالا را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                if (dtpDate.SelectedDateTime != null && tpkStart.Value != null)
                {
                    // Seconds are forced to 0. For example, a day picked on the calendar with a
                    // time of 14:37:52 is stored as 14:37:00 on that day; any time part held by
                    // dtpDate is ignored.
                    DateTime datetimeStart = new DateTime(dtpDate.SelectedDateTime.Value.Year, dtpDate.SelectedDateTime.Value.Month, dtpDate.SelectedDateTime.Value.Day, tpkStart.Value.Value.Hour, tpkStart.Value.Value.Minute, 0);
                    // A new record starts with status false, an empty card number and a null
                    // Recycled value. int.Parse throws on a non-numeric bill number, which lands
                    // in the outer catch.
                    AmanatKala amanat = new AmanatKala()
                    {
                        AmanatKala_BillNumber = int.Parse(txtBillNumber.Text),
                        AmanatKala_Recycled = null,
                        AmanatKala_CardNumber = "",
                        AmanatKala_CustomerId = customerId,
                        AmanatKala_ProductId = productId,
                        AmanatKala_DatetimeStart = datetimeStart,
                        AmanatKala_GuarantyCertificate = txtWarranty.Text,
                        AmanatKala_Status = false,
                        USID = SharedClassStatic.USID,
                        DateSet = DateTime.Now
                    };
                    // SaveAmanat returns the new record id; only a positive id counts as success,
                    // and 0 or a negative value shows the failure message.
                    int returnAmanatId = new InsertEditAmanat().SaveAmanat(amanat, SharedClassStatic.USID);
                    if (returnAmanatId > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.Your Item Was Successfully Registered", "کالای شما با موفقیت ثبت گردید."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        // The log entry is written only after a successful save and carries the
                        // new id.
                        new ClassSettings().SaveLog(647, returnAmanatId);
                        switch (type)
                        {
                            // Index 0 on both combos clears the customer and product choices. The
                            // bill number is read again from the database rather than incremented.
                            case 1:
                                txtBillNumber.Text = (new InsertEditAmanat().GetLastBillNumber() + 1).ToString();
                                dtpDate.SelectedDateTime = DateTime.Now;
                                tpkStart.Value = DateTime.Now;
                                cmbProductName.SelectedIndex = 0;
                                cmbSearchPeopel.SelectedIndex = 0;
                                txtWarranty.Text = "";
                                break;

                            case 2:
                                try
                                {
                                    StaticVariable.mainWindows.closeWin(this, true);
                                }
                                catch (Exception ex)
                                {
                                    ClassExceptions.exeption(ex, "");
                                }

                                break;
                            // The sender here is a report button from the print drop-down, and its
                            // Tag picks the report. After printing, this instance closes and a new
                            // one with a null id opens, so data entry goes on in an empty form.
                            case 3:
                                PrintAmanat(sender, returnAmanatId);
                                StaticVariable.mainWindows.closeWin(this, true);
                                ucAmanatExitProduct _ucAmanatExitProduct = new ucAmanatExitProduct(null);
                                StaticVariable.mainWindows.openWindowModel(_ucAmanatExitProduct);
                                break;
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.Registration Failed", "عملیات ثبت با شکست مواجه شد."), Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectProductName", "لطفاً تاریخ و ساعت را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The sender must be a Button with a Tag; the Tag text selects the report file passed to
        /// AmanatPrintExitProduct. The log entry uses 0 instead of the record id.
        /// </summary>
        private void PrintAmanat(object sender, int amanatID, bool IsShowPreview = false)
        {
            try
            {
                string tagReport = (sender as Button).Tag.ToString();
                new csPrintPrepare().AmanatPrintExitProduct(tagReport, "امانت کالا", dtpDate.SelectedDateTime, amanatID, IsShowPreview);
                new ClassSettings().SaveLog(655, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This checks the combo indexes first; SaveInDb then checks the actual selected customer
        /// and product objects again.
        /// </summary>
        private void BtnSaveNext_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmbSearchPeopel.SelectedIndex == 1 && cmbProductName.SelectedIndex == 1)
                {
                    SaveInDb(1, sender);
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.Please Select the Name of the Person and Product", "لطفا ابتدا نام شخص و کالا را انتخاب کنید."),
                        Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// There is no try block here, but SaveInDb catches and logs its own exceptions.
        /// </summary>
        private void BtnSaveClose_OnClick(object sender, RoutedEventArgs e)
        {
            if (cmbSearchPeopel.SelectedIndex == 1 && cmbProductName.SelectedIndex == 1)
            {
                SaveInDb(2, sender);
            }
            else
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.Registration Failed", "Please Select the Name of the Person and Product."),
                    Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        /// <summary>
        /// Uses the same guard as saving, then calls EditInDb with 1; EditAndPrint passes 2 with
        /// the report button instead.
        /// </summary>
        private void BtnEdit_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmbSearchPeopel.SelectedIndex == 1 && cmbProductName.SelectedIndex == 1)
                {
                    EditInDb(1, sender);
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.Please Select the Name of the Person and Product", "لطفا ابتدا نام شخص و کالا را انتخاب کنید."),
                        Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// getKey stores the matching operation in the static KeyboardShortcut.KeyOperation, so it
        /// must run before the switch reads it. Because this is a preview event on the whole
        /// control, it runs before the child controls' own key handlers. The handlers are called
        /// with null event args, which they do not read, and keys with no matching operation are
        /// ignored.
        /// </summary>
        private void UcAmanatExitProduct_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.SaveAndNext3:
                        BtnSaveNext_OnClick(sender, null);
                        break;
                    case KeyOperationM.SaveAndClose3:
                        BtnSaveClose_OnClick(sender, null);
                        break;
                    case KeyOperationM.CancelWindow3:
                        BtnCancel_OnClick(sender, null);
                        break;
                    case KeyOperationM.SaveAndPrint:
                        if (IsEdit)
                        {
                            SplbtnEditPrint_OnClick(sender, null);
                        }else
                        {
                            SplbtnPrint_OnClick(sender, null);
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
        /// The panel is cleared first so that a repeated Loaded event does not add a second set of
        /// report buttons. Each button gets saveAndPrint, so its click saves with type 3 and prints
        /// with that button's Tag.
        /// </summary>
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint row in lstPrint)
                {
                    stpPrint.Children.Add(row.pButton);
                }
                foreach (var child in stpPrint.Children)
                {
                    (child as Button).Click += saveAndPrint;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void saveAndPrint(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveInDb(3, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The main part of the split button acts like a click on the first report button in its
        /// drop-down, passing that button on so its Tag picks the report. If the drop-down is
        /// empty, nothing is saved.
        /// </summary>
        private void SplbtnPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel)).Children.Count > 0)
                {
                    Button btn = (((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel)).Children[0] as Button;
                    saveAndPrint(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region btnPrintEdit

        /// <summary>
        /// Mirrors the save-print loader, but each report button is wired to EditAndPrint instead
        /// of saveAndPrint.
        /// </summary>
        private void SplbtnEditPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpEditPrint.Children.Clear();
                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint row in lstPrint)
                {
                    stpEditPrint.Children.Add(row.pButton);
                }
                foreach (var child in stpEditPrint.Children)
                {
                    (child as Button).Click += EditAndPrint;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The report button is passed on as the sender, with 2 as the type argument to EditInDb.
        /// </summary>
        private void EditAndPrint(object sender, RoutedEventArgs e)
        {
            try
            {
                EditInDb(2, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Uses the first report button of the edit drop-down, as the save-print button does; an
        /// empty list does nothing.
        /// </summary>
        private void SplbtnEditPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {

                if ((((splbtnEditPrint.DropDownContent as ScrollViewer).Content as StackPanel)).Children.Count > 0)
                {
                    Button btn = (((splbtnEditPrint.DropDownContent as ScrollViewer).Content as StackPanel)).Children[0] as Button;
                    EditAndPrint(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
