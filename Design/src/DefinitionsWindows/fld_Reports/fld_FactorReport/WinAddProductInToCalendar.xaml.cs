/*
 * Lets the user record product prices for one calendar date and lists the prices already saved for
 * that date. The constructor keeps the date and fills the currency list and the grid from it. The
 * product search dialog sets the chosen product id. The people combo box, working with the
 * embedded customer search form `CustomerFrm`, sets an optional customer. The add button reads the
 * fields, saves a `csProductCalendar`, reloads the grid and clears the inputs. The combo box
 * handlers give Enter, Tab, Space and the arrow keys their own navigation, and open the quick or
 * full new-customer form from inside the drop-down.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public partial class WinAddProductInToCalendar : Window
    {
        /// <summary>
        /// Looks up display text by key, falling back to the default text given with each call.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// The date every new entry is stamped with, and the date whose entries fill the grid.
        /// </summary>
        DateTime Date;
        int ReferFactor;
        /// <summary>
        /// Set only by the product search dialog and cleared after a successful save. While it is
        /// null the add button refuses to save.
        /// </summary>
        int? productId;
        List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();

        /// <summary>
        /// The date must be stored before the grid is loaded, because the load queries entries by
        /// that date.
        /// </summary>
        public WinAddProductInToCalendar(DateTime _date)
        {
            InitializeComponent();
            this.Date = _date;
            GetAllProductClander();
        }

        /// <summary>
        /// Rebuilds both the currency combo box and the grid. It runs at start-up and again after
        /// each successful save, so the grid shows the new row and the currency choice returns to
        /// the first item.
        /// </summary>
        private void GetAllProductClander()
        {
            try
            {
                var _cmbCurrncy = new DataBase.LoadComboBoxes().LoadCurrancy();
                // Clearing ItemsSource first makes the combo box take the new list as a fresh
                // source rather than keep its old item state.
                cmbCurrncy.ItemsSource = null;
                cmbCurrncy.ItemsSource = _cmbCurrncy;
                cmbCurrncy.SelectedIndex = 0;
                // Fetches only the entries whose calendar date matches the stored `Date`.
                List<csProductCalendar> list = new csCurrencyOrdersManagement().GetProductCalendars(Date);
				// Projects each entry to a flat row and adds a 1-based row number for display. For
				// example, the third entry in the list gets RowIndex 3.
				var lit = list.AsEnumerable().Select((item, index) => new
				{
					creatDate = item.CreatDate,
					ProductCalendarId = item.ProductCalendarId,
					ProductFee = item.ProductFee,
					ProductId = item.ProductId,
					ProductName = item.ProductName,
					Description = item.Description,
					customerName = item.customername,
					currncyname = item.currncyName,
					customernamecombobox = item.customernamecombobox,
					RowIndex = index + 1,
				});
                // Nulling the source first forces the grid to rebind, even when the new projection
                // holds the same entries.
                grdProducts.ItemsSource = null;
                grdProducts.ItemsSource = lit;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Saves one entry, but only when both a product and a non-blank price are present.
        /// Otherwise it only shows a warning and keeps every input as it is.
        /// </summary>
        private void btnaddProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (productId != null && !string.IsNullOrEmpty(txtPrice.Text.Trim()))
                {
                    decimal _price;
                    Decimal.TryParse(txtPrice.Text.Trim(), out _price);
                    csProductCalendar _csProductCalendar = new csProductCalendar()
                    {
                        CreatDate = Date,
                        ProductFee = _price,
                        Description = txtDescription.Text.Trim(),
                        ProductId = productId,
                        CurrncyId = cmbCurrncy.SelectedIndex < 0 ? null : (int?)int.Parse((cmbCurrncy.SelectedItem as ComboBoxItem).Tag.ToString()),
                        customername = txtSelerName2.Text.Trim(),
                        customerId = cmbSearchPeopel.SelectedIndex < 1 || !(CustomerFrm.CustomerCode?.Customer_ID > 0) ? null : (int?)CustomerFrm.CustomerCode.Customer_ID,
                    };
                    // On a false result nothing is reset, so the user can correct the inputs and
                    // try again.
                    if (new csCurrencyOrdersManagement().AddProductCalendar(_csProductCalendar))
                    {
                        // The grid is reloaded before the confirmation so the new row is already
                        // visible behind the message.
                        GetAllProductClander();
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK);
                        // Clears the product, the texts, the currency and the customer so the next
                        // entry starts empty. Setting the people combo box to -1 leaves it with no
                        // selection at all.
                        productId = null;
                        txtDescription.Text = string.Empty;
                        txtPrice.Text = string.Empty;
                        txbProductname.Text = string.Empty;
                        txtSelerName2.Text = string.Empty;
                        cmbCurrncy.SelectedIndex = 0;
                        cmbSearchPeopel.SelectedIndex = -1;
                    }
                    else
                    { csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "خطا در ثبت اطلاعات"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning); }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", " ابتدا محصول و قیمت محصول را مشخص کنید  "), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Opens the product search modally. If the user closes it without choosing, the current
        /// product is kept.
        /// </summary>
        private void SearchProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The constructor arguments are passed as they stand and decide how the search
                // dialog behaves.
                winSearchProduct win = new winSearchProduct(1, false, 0, true, true, false, false);
                win.ShowDialog();
                if (win.selectProduct != null)
                {
                    productId = win.selectProduct.Product_ID;
                    txbProductname.Text = win.selectProduct.Product_Name;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        #region SetFloatReferlist

        private bool IsCreditDocument = true;
        /// <summary>
        /// Builds the choice list for the given coding. A placeholder entry with id 0 always comes
        /// first, so index 0 means nothing has been chosen. The matching entries follow it.
        /// </summary>
        public List<csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                var _flotRefers = new List<csCodingfloatRefer>();
                _flotRefers.Add(new csCodingfloatRefer { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                _flotRefers.AddRange(new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());
                return _flotRefers;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            // Reached only after an exception has been reported, so callers get null instead of a
            // list.
            return null;
        }

        #endregion

        #region New Customer

        /// <summary>
        /// Reads boolean user option 405. If reading it fails, it returns false, which sends the
        /// caller to the full customer form.
        /// </summary>
        bool CheckOptionFastNewCustomer()
        {
            try { return new ClassUserOptions().CheckOption_BooleanValue(405); }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return false;
        }

        /// <summary>
        /// Opens a form to create a customer, but only if the user has access right 290. Option 405
        /// picks between the quick form and the full form. Each form runs in a plain modal window
        /// that uses this window's font, with the form's own save button hidden. After the window
        /// closes, the search form reloads its customers and selects the saved id in its tree.
        /// </summary>
        void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;
                // Without the right, a message is shown and nothing opens.
                if (!DataBase.ClassSettings.CheckAccessUser(290))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (CheckOptionFastNewCustomer())
                {
                    // Text already typed in the search box is handed to the quick form as a
                    // starting value, then cleared from the search box.
                    ucFastDefinePeople uc = new ucFastDefinePeople(false, CustomerFrm.txtSearchCuName.Text);
                    CustomerFrm.txtSearchCuName.Text = "";
                    uc.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = uc };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = FontSize;
                    win.ShowDialog();
                    // The saved id is read only after the modal window has closed, so it reflects
                    // what the form stored.
                    idSaveCustomer = uc.idCustomerSave;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(uc.idCustomerSave);
                }
                else if (CheckOptionFastNewCustomer() == false)
                {
                    // Zero is passed to the full form as it stands.
                    ucPeople uc = new ucPeople(0);
                    uc.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = uc };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = FontSize;
                    win.ShowDialog();
                    uc.cmbSimpleAccountingParent.IsDropDownOpen = true;
                    uc.cmbSimpleAccountingParent.IsDropDownOpen = false;
                    idSaveCustomer = uc.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(uc.idSaveCustomer);
                }
                else
                {
                    if (!DataBase.ClassSettings.CheckAccessUser(290))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    if (idSaveCustomer != 0)
                    {
                        CustomerFrm.SearchCustomer();
                        CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                        CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                        cmbSearchPeopel.SelectedIndex = 1;
                        if (CustomerFrm.CustomerCode.Currency_ID > 1)
                        {

                        }
                    }
                    else
                    {
                        cmbSearchPeopel.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        #endregion

        private bool firstEnter_to_searchPeople = true;

        /// <summary>
        /// Moves keyboard focus to the next element in tab order. Nothing happens when the focused
        /// element is not a UIElement.
        /// </summary>
        void changeFocuse()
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
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        

        /// <summary>
        /// Picking the third item starts new-customer entry. The selection is then forced back to
        /// index 1, which fires this handler again with index 1 and does nothing more.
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
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        double IsDiscountCustomer = 0;

        /// <summary>
        /// Replaces the default key handling of the people combo box. Setting e.Handled stops WPF
        /// from also moving focus or changing the selection for that key.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                #region Set Enter to navigate ComboBox
                if (e.Key == System.Windows.Input.Key.Tab || e.Key == System.Windows.Input.Key.Return)
                {
                    // With nothing selected, the first Enter or Tab opens the drop-down and puts
                    // focus in the search box. A later one closes it and selects index 1, but only
                    // if the search box is empty and a customer is already held.
                    if (cmbSearchPeopel.SelectedIndex == 0)
                    {
                        if (cmbSearchPeopel.IsDropDownOpen == false)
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
                                if (CustomerFrm.CustomerCode != null)
                                { cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen; cmbSearchPeopel.SelectedIndex = 1; }
                            }
                        }
                    }
                    else
                    {
                        // With a later item selected, the key reopens the search while no valid
                        // customer is held. Otherwise it confirms index 1 and swallows the key.
                        if (CustomerFrm.CustomerCode == null || !(CustomerFrm.CustomerCode.Customer_ID > 0))
                        {
                            if (!cmbSearchPeopel.IsDropDownOpen)
                            {
                                cmbSearchPeopel.IsDropDownOpen = true;
                                CustomerFrm.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                        else { cmbSearchPeopel.SelectedIndex = 1; e.Handled = true; }
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Space)
                {
                    // Space toggles the drop-down. It closes the drop-down only when the search
                    // box is empty, so a Space typed into the search text still reaches the box.
                    if (cmbSearchPeopel.IsDropDownOpen == false)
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
                else if (e.Key == System.Windows.Input.Key.Down)
                {
                    // When the drop-down is closed, Down acts like Tab and moves to the next
                    // control.
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        changeFocuse();
                        e.Handled = true;
                    }
                    else
                    {
                        if (!CustomerFrm.txtSearchCuName.IsFocused)
                        {
                            // The flag is set to true again each time the drop-down opens, so Down
                            // moves focus into the search box only once per opening.
                            if (firstEnter_to_searchPeople)
                            {
                                firstEnter_to_searchPeople = false;
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                        }
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Up)
                {
                    // Up is swallowed while the drop-down is closed, so it cannot change the
                    // selection.
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        e.Handled = true;
                    }
                }
                #endregion
                #region Fast Insert New Customer
                // PageUp (Key.Prior) inside the open drop-down starts new-customer entry, the same
                // path as picking the third item.
                if (e.Key == System.Windows.Input.Key.Prior)
                {
                    if (cmbSearchPeopel.IsDropDownOpen)
                    {
                        newCustomerAdd();
                        cmbSearchPeopel.SelectedIndex = 1;
                    }
                }
                #endregion

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void FastNewCustomer()
        {
        }
        bool flagfirstload = true;

        /// <summary>
        /// Accepts or rejects the customer left in the search form when the drop-down closes.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The null-conditional comparison is false when no customer is held, so that case
                // goes to the reset branch.
                if (CustomerFrm.CustomerCode?.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    if (CustomerFrm.CustomerCode.VisitorID > 0)
                    {
                    }
                    // A missing discount percent is treated as 0.
                    IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;
                    // A customer whose IsActive is true is refused: a warning is shown, the
                    // selection drops to 0, and the method returns before the later checks.
                    if (CustomerFrm.CustomerCode.IsActive == true)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "امکان ثبت و اصلاح عملیات برای این شخص وجود ندارد "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        cmbSearchPeopel.SelectedIndex = 0;
                        return;
                    }
                    if (CustomerFrm.CustomerCode.ClearingDuration > 0)
                    {
                    }
                    else
                    {
                    }
                    cmbSearchPeopel.SelectedIndex = 1;
                    if (CustomerFrm.CustomerCode.Currency_ID > 1)
                    {
                    }
                    else
                    { }
                    Check_otherCustomer(CustomerFrm.CustomerCode);
                }
                else
                {
                    // Clears the held customer by replacing it with a new empty record instead of
                    // null, so later reads of `CustomerFrm.CustomerCode` do not hit null.
                    cmbSearchPeopel.SelectedIndex = 0;
                    CustomerFrm.CustomerCode = new csCustomer();
                    if (flagfirstload)
                    {
                        if (new ClassUserOptions().CheckOption_BooleanValue(404))
                        {
                        }
                        else
                        {
                        }
                        flagfirstload = true;
                    }
                }
                // This check runs after either branch, so it also sees the empty customer from the
                // reset.
                if (ReferFactor == 2)
                {
                    using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // Without a customer id there is nothing to look up, and the method
                        // returns before any query.
                        if (CustomerFrm.CustomerCode.Customer_ID == 0)
                        {
                            return;
                        }
                        Customer selectCustomer = Context.Customers.Where(w => w.Customer_ID == CustomerFrm.CustomerCode.Customer_ID).FirstOrDefault();
                        // The result of the call is overridden to false below when neither credit
                        // limit is set.
                        IsCreditDocument = new GetMonitorCustomer().isGurrantiCustomer(selectCustomer.Customer_ID, 0);
                        if (selectCustomer.Customer_Credit_NoDocument == null && selectCustomer.Customer_Credit_ByDocument == null)
                        {
                            IsCreditDocument = false;
                            return;
                        }
                        if (IsCreditDocument == true)
                        {
                            Window win = new Window();
                            win.Height = 400; win.Width = 600;
                            win.Title = "میزان اعتبار   " + selectCustomer.Customer_Name + "  " + selectCustomer.Customer_family;
                            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            // Credit and balance values that are null are passed as 0.
                            ucCustomerCredit ucCredit = new ucCustomerCredit(selectCustomer.Customer_Remained ?? 0, 0, selectCustomer.Customer_Credit_ByDocument ?? 0, selectCustomer.Customer_Credit_NoDocument ?? 0, 0, 0);
                            win.Content = ucCredit;
                            win.ShowInTaskbar = true;
                            win.ShowDialog();
                        }
                    }
                }
                // For refer factors 33 and 46, once a customer is selected, it builds the choice
                // list from that customer's coding.
                if ((ReferFactor == 33 || ReferFactor == 46) && cmbSearchPeopel.SelectedIndex > 0)
                {
                    List<csCodingfloatRefer> flotReferListFloate = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// This instance keeps the contact details last entered, so they can be copied into the
        /// next window.
        /// </summary>
        win_OtherCustomer winOtherCustomer = new win_OtherCustomer();

        /// <summary>
        /// Opens the contact-details window only for customers flagged with OtherCustomer.
        /// </summary>
        private void Check_otherCustomer(csCustomer customerCode)
        {
            if (customerCode.OtherCustomer == true)
            {
                // A WPF window cannot be shown again after it has closed. So a new window is
                // created each time, and it is seeded with the name, address and phone numbers
                // from the previous one.
                winOtherCustomer = new win_OtherCustomer { CustomerName = winOtherCustomer.CustomerName, CustomerAddress = winOtherCustomer.CustomerAddress, CustomerTell = winOtherCustomer.CustomerTell, CustomerMobile = winOtherCustomer.CustomerMobile };
                winOtherCustomer.ShowDialog();
            }
        }

        /// <summary>
        /// Each opening clears the held customer and sets up a fresh search with focus in the
        /// search box.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Lets the Down key move focus into the search box once more during this opening.
                firstEnter_to_searchPeople = true;
                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                CustomerFrm.CustomerCode = new csCustomer();
                cmbSearchPeopel.UpdateLayout();
                // Focus is set again through the search form's dispatcher after the layout update,
                // so the search box ends up with focus once the drop-down content is in place.
                CustomerFrm.Dispatcher.Invoke(new Action(() =>
                {
                    CustomerFrm.txtSearchCuName.Focus();
                }));
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        bool test1 = false;
    }
}
