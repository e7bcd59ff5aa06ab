/*
 * Edits one stored gift card from inside a tab: the constructor keeps the card id, and the Loaded
 * handler fills the serial, amount, security code, expiry date and customer from
 * GiftCardManagement.GetGiftCard. Customer choice runs through the cmbSearchPeopel combo and the
 * CustomerFrm picker it hosts, where selected index 1 is the state saving requires and index 2 (or
 * PageUp while open) starts adding a new customer. The edit, delete and receive buttons each call
 * GiftCardManagement with the same stored id, and on success the control removes its own TabItem
 * from the parent TabControl. Print buttons are built from report files keyed by the
 * gift-card-delete control id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Sql;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using AccountingDataContext;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.classes;
using Report.fld_Report;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard
{
    public partial class UcEditGiftCard
    {

        /// <summary>
        /// Shared translator; every message below passes a resource key plus a default text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new
        SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Set once by the constructor and used as the key for load, update, delete and the receive
        /// link, so all operations act on the same card.
        /// </summary>
        private int GiftCardID;

        public UcEditGiftCard(int _giftcardid)
        {
            InitializeComponent();
            GiftCardID = _giftcardid;
            // The data context is a fresh GiftCardAmount, not the loaded card; LoadGiftCard writes
            // the card's values straight into the controls instead.
            DataContext = new SharedDLL.DocumentEngine.fld_GiftCard.GiftCardAmount();

        }

        /// <summary>
        /// Reads the card by id and copies its fields into the form; if no card is found, the form
        /// keeps its empty defaults.
        /// </summary>
        private void LoadGiftCard(int GiftCardID)
        {
            try
            {
                GiftCard pgc = new SharedDLL.DocumentEngine.fld_GiftCard.GiftCardManagement().GetGiftCard(GiftCardID);
                if (pgc != null)
                {
                    // Opens and at once closes the drop-down before the customer picker is driven,
                    // which raises the combo's open and close handlers; the same toggle is used on
                    // ucPeople's parent combo in newCustomerAdd.
                    cmbSearchPeopel.IsDropDownOpen = true;
                    cmbSearchPeopel.IsDropDownOpen = false;
                    // The "#.#" pattern drops trailing zeros and keeps one decimal: 1500 shows as
                    // "1500", 12.34 as "12.3", and zero shows as an empty box.
                    txtAmount.Text = pgc.Amount.HasValue ? pgc.Amount.Value.ToString("#.#") : "";
                    txtSecurityCode.Text = pgc.SecurityCode;
                    txtSerialCard.Text = pgc.Serial;
                    dtpExpireDate.SelectedDateTime = pgc.ExpireDate.HasValue ? pgc.ExpireDate.Value : DateTime.Now;
                    // A card with no customer passes 0, so the picker is asked to select id 0.
                    CustomerFrm.TreeDevSelectCustomer(pgc.CustomerID.HasValue ? pgc.CustomerID.Value : 0);
                    // Reads CustomerCode as TreeDevSelectCustomer left it; if that is null, the
                    // dereference throws into the catch, leaving the other fields filled but the
                    // combo index unchanged.
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    // Index 1 marks the combo as holding a chosen customer, which
                    // btnEditGiftCard_Click checks before saving.
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Cleared the first time Down moves focus into the search box and never set back, so that
        /// focus jump happens once per control instance.
        /// </summary>
        bool firstEnter_to_searchPeople = true;
        bool flagfirstload = true;
        /// <summary>
        /// Choosing the third combo entry (index 2) runs the add-customer flow, then returns the
        /// combo to index 1 whatever the outcome.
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
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Reads user option 405 as a boolean; any failure is reported and treated as false, so the
        /// full customer form is used.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            try
            {
                return new ClassUserOptions().CheckOption_BooleanValue(405);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return false;
        }

        /// <summary>
        /// Adds a customer in a modal window after checking the CustomerAdd permission; without it
        /// a message is shown and nothing else happens. Option 405 picks the short
        /// ucFastDefinePeople form or the full ucPeople form.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;
                if (!DataBase.ClassSettings.CheckAccessUser((int)SharedDLL.Enums.EnumControlTypes.CustomerAdd))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                                                    Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (CheckOptionFastNewCustomer())
                {
                    // The current search text is handed to the fast form and cleared from the
                    // picker, so what the user typed seeds the new customer.
                    string s = CustomerFrm.txtSearchCuName.Text;
                    CustomerFrm.txtSearchCuName.Text = "";
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople ucc =
                        new fld_Definitions.fld_People.ucFastDefinePeople(false, s);
                    // The dialog's own save button is hidden, so saving happens through whatever
                    // the form offers otherwise before the window closes.
                    ucc.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window w = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucc };
                    w.FontFamily = this.FontFamily;
                    w.FontSize = this.FontSize;
                    // ShowDialog blocks until the window closes, so the saved id read next is
                    // whatever the form recorded.
                    w.ShowDialog();
                    idSaveCustomer = ucc.idCustomerSave;
                    // Refreshes the picker's customer list before selecting, so a just-created id
                    // can be found; an id of 0 means the form saved nothing.
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(ucc.idCustomerSave);
                }
                else if (!CheckOptionFastNewCustomer())
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople ucc = new fld_Definitions.fld_People.ucPeople(0);
                    ucc.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window w = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucc };
                    w.FontFamily = this.FontFamily;
                    w.FontSize = this.FontSize;
                    w.ShowDialog();
                    // Opens and closes ucPeople's parent-account combo after its dialog has
                    // closed, before its saved id is read.
                    ucc.cmbSimpleAccountingParent.IsDropDownOpen = true;
                    ucc.cmbSimpleAccountingParent.IsDropDownOpen = false;
                    idSaveCustomer = ucc.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(ucc.idSaveCustomer);
                }
                else
                {
                    if (!DataBase.ClassSettings.CheckAccessUser((int)SharedDLL.Enums.EnumControlTypes.CustomerAdd))
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                                                        Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    if (idSaveCustomer != 0)
                    {
                        CustomerFrm.SearchCustomer();
                        CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                        CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                        cmbSearchPeopel.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbSearchPeopel.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Keyboard handling for the customer combo. Tab or Enter on index 0 opens the drop-down
        /// and focuses the search box; with the drop-down open, an empty search and a chosen
        /// customer close it and set index 1, letting the key pass on.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Enter)
                {
                    if (cmbSearchPeopel.SelectedIndex == 0)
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
                                if (CustomerFrm.CustomerCode != null)
                                {
                                    cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                                    cmbSearchPeopel.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    else if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
                    {
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            cmbSearchPeopel.IsDropDownOpen = true;
                            CustomerFrm.txtSearchCuName.Focus();
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        cmbSearchPeopel.SelectedIndex = 1;
                        e.Handled = true;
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
                    else
                    {
                        if (!CustomerFrm.txtSearchCuName.IsFocused && firstEnter_to_searchPeople)
                        {
                            firstEnter_to_searchPeople = false;
                            CustomerFrm.txtSearchCuName.Focus();
                        }
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        e.Handled = true;
                    }
                }

                // PageUp (Key.Prior) while the list is open adds a new customer, then forces index
                // 1; this check runs after the branches above.
                if (e.Key == Key.Prior && cmbSearchPeopel.IsDropDownOpen)
                {
                    newCustomerAdd();
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order from whatever element has focus;
        /// if no UIElement has focus, nothing moves.
        /// </summary>
        private void changeFocuse()
        {
            try
            {
                TraversalRequest tAbleRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tAbleRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// On close, a customer with id above 0 decides the index: one whose IsActive is true gets
        /// a warning and the combo goes back to 0, any other goes to 1. A null CustomerCode makes
        /// the null-conditional comparison false.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (CustomerFrm.CustomerCode?.Customer_ID > 0)
                {
                    if (CustomerFrm.CustomerCode.IsActive == true)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast",
              "امکان ثبت و اصلاح عمليات براي اين شخص وجود ندارد ")
              , Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        cmbSearchPeopel.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbSearchPeopel.SelectedIndex = 1;
                    }
                }
                else
                {
                    // With no customer chosen, the DefaultPeopleShow option decides whether focus
                    // jumps to the serial box.
                    if (flagfirstload)
                    {
                        if (new ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.Enums.enumOptions.DefaultPeopleShow))
                        {
                            this.txtSerialCard.Focus();

                        }
                        flagfirstload = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Focuses the search box, forces a layout pass so the drop-down content is measured and
        /// placed, then focuses again through the dispatcher; called on the UI thread, Invoke runs
        /// the delegate right away.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                CustomerFrm.txtSearchCuName.Focus();
                cmbSearchPeopel.UpdateLayout();
                CustomerFrm.Dispatcher.Invoke(new Action(() =>
                {
                    CustomerFrm.txtSearchCuName.Focus();
                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Focus goes to the serial box first; LoadGiftCard then fills the fields and drives the
        /// customer combo.
        /// </summary>
        private void UcEditGiftCard_OnLoaded(object sender, RoutedEventArgs e)
        {
            txtSerialCard.Focus();
            LoadGiftCard(GiftCardID);

        }

        /// <summary>
        /// Checking the box replaces the security code with a new generated one; unchecking clears
        /// it. A loaded card shows its stored code whatever the box state.
        /// </summary>
        private void ChkSecurityCode_OnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtSecurityCode.Text = SharedDLL.DocumentEngine.fld_GiftCard.CodeGenerator.GenerateCode();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void ChkSecurityCode_OnUnchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtSecurityCode.Text = "";
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Saves the edit only when serial and amount are non-empty, a date is selected and the
        /// combo sits at index 1; otherwise a fill-required-fields message is shown.
        /// </summary>
        private void btnEditGiftCard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSerialCard.Text) && !string.IsNullOrEmpty(txtAmount.Text)
                    && dtpExpireDate.SelectedDateTime != null && CustomerFrm != null && CustomerFrm.CustomerCode?.Customer_ID != 0 && cmbSearchPeopel.SelectedIndex == 1)
                {
                    // Compares the full date and time, so an expiry earlier than the current
                    // moment today is rejected as well.
                    if (dtpExpireDate.SelectedDateTime < DateTime.Now)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.The Expire Date Should not be less than from now",
                     "تاریخ انتخاب شده باید بزرگتر از تاریخ روز باشد ")
              , Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    decimal _amount;
                    // Parses with the current culture and trimmed text; under a culture whose
                    // group separator is a comma, "1,500" reads as 1500, while letters fail and
                    // show the required-fields message.
                    bool ParsedSuccsessfully = decimal.TryParse(txtAmount.Text.Trim(), out _amount);
                    if (!ParsedSuccsessfully)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.please fil required fields",
              "لطفا مشخصات را وارد نمایید"), Lang.ChangLanguage("Message.Warning", "خطا"));
                        return;
                    }

                    // UpdateGiftCard returns a boolean result; the customer is passed both as its
                    // id and as the whole CustomerCode object.
                    var AddGiftCard = new SharedDLL.DocumentEngine.fld_GiftCard.GiftCardManagement()
                        .UpdateGiftCard(GiftCardID, _amount, dtpExpireDate.SelectedDateTime, txtSecurityCode.Text.Trim(), txtSerialCard.Text.Trim(),
                   CustomerFrm.CustomerCode.Customer_ID, CustomerFrm.CustomerCode);
                    if (AddGiftCard)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.update Information Gift Card Success  ",
                                           "اطلاعات کارت هدیه با موفقیت ویرایش گردید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // On success the tab is closed through the cancel handler, so the form is
                        // not left showing saved data.
                        btnCancel_Click(sender, e);
                    }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.,Update  Gift Card Failed  ",
                                       " ویرایش با شکست مواجه شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.please fil required fields",
              "لطفا مشخصات را وارد نمایید"), Lang.ChangLanguage("Message.Warning", "خطا"));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens ucReceive in a modal window preset for this card's customer and amount. When a
        /// receipt is saved (id above 0), that receipt is linked to the card through
        /// GiftCardManagement.Update and this tab is removed.
        /// </summary>
        private void OpenReceiveWindow(int GiftcardID, decimal Amount)
        {
            try
            {
                if (CustomerFrm.CustomerCode != null)
                {
                    var Receive = new fld_OperationRegister.fld_Pay.ucReceive();
                    Window w = new Window();
                    w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    w.FontSize = this.FontSize;
                    w.FontFamily = this.FontFamily;
                    // The presets run in Receive's Loaded handler, after ShowDialog has put the
                    // control in the window, because its customer picker is driven then rather
                    // than at construction.
                    Receive.Loaded += (sender11, e11) =>
                    {
                        Receive.cmbPersonName.Visibility = Visibility.Hidden;
                        Receive.CustomerFrm.TreeDevSelectCustomer(CustomerFrm.CustomerCode.Customer_ID);
                        Receive.cmbPersonName.SelectedIndex = 1;
                        Receive.txbCustomer.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + "  " + CustomerFrm.CustomerCode.Code;
                        Receive.btnSaveToNext.Visibility = Visibility.Hidden;
                        Receive.txbCalcutePrice.Visibility = Visibility.Visible;
                        Receive.btnchoosfactorClear.Visibility = Visibility.Hidden;
                        // The "#,##" pattern adds group separators: 1500 shows as "1,500", and
                        // zero gives an empty text.
                        Receive.txbCalcutePrice.Text = Amount.ToString("#,##");
                        Receive.btnSearchCustomer.Visibility = Visibility.Hidden;
                    };
                    w.Content = Receive;
                    w.ShowDialog();
                    if (Receive.idSaveRecivePayment > 0)
                    {
                        new SharedDLL.DocumentEngine.fld_GiftCard.GiftCardManagement().Update(GiftcardID, Receive.idSaveRecivePayment);
                        ((this.Parent as TabItem).Parent as TabControl).Items.Remove((this.Parent as TabItem));

                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.please select customer  first",
                                   "لطفا ابتدا شخص را انتخاب کنید "), Lang.ChangLanguage("Message.Warning", "خطا"));

                }

            }
            catch (Exception wx)
            {
                SharedDLL.ClassExceptions.exeption(wx);

            }
        }

        /// <summary>
        /// Deletes the card by its stored id without asking; on success the tab is closed, on
        /// failure a warning is shown and the form stays open.
        /// </summary>
        private void btnDeleteGiftCard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var Remove = new SharedDLL.DocumentEngine.fld_GiftCard.GiftCardManagement().RemoveGiftCard(GiftCardID);
                if (Remove)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Remove  Gift Card Success  ",
                                         " کارت هدیه با موفقیت حذف گردید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    btnCancel_Click(sender, e);
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Remove  Gift Card Not Removed  ",
                                    " حذف کارت هدیه با شکست مواجه شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);

                }
            }
            catch (Exception wx)
            {
                SharedDLL.ClassExceptions.exeption(wx);

            }
        }

        /// <summary>
        /// Closes the editor by removing its hosting TabItem from that tab's TabControl; if the
        /// control is not hosted in a TabItem, nothing happens.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _TabItem = (this.Parent as TabItem);
                if (_TabItem != null)
                {
                    (_TabItem.Parent as TabControl).Items.Remove(_TabItem);
                }
            }
            catch (Exception z)
            {
                SharedDLL.ClassExceptions.exeption(z);

            }
        }
        /// <summary>
        /// Control id for gift-card deletion, used as the key when loading print report files.
        /// </summary>
        int atf = (int)SharedDLL.Enums.enumControls.GiftCardDelete;
        private void CmbSearchPeopel_OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Strips commas and parses the amount as a whole number: "1,500" gives 1500, while "12.3"
        /// fails and the handler returns without any message.
        /// </summary>
        private void btnReceive_Click(object sender, RoutedEventArgs e)
        {
            long Am;
            if (!long.TryParse(txtAmount.Text.Replace(",", ""), out Am))
                return;
            OpenReceiveWindow(GiftCardID, Am);
        }

        /// <summary>
        /// Rebuilds the print list: clears stpPrint, adds one button per report file found for atf,
        /// then wires every child to the shared print click handler.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.stpPrint.Children.Clear();
                List<csReportFilePrint> ReportFil = new csReportFilePrint().GetPrintFile(atf, "");
                foreach (var item in ReportFil)
                {
                    this.stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in this.stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(splbtnPrint_Click_1);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// A click on one of the listed buttons prints with that button; any other sender, such as
        /// the split button itself, prints with the first listed button. An empty list prints
        /// nothing.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = ((((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0])) as Button);
                    Printing(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }




    }

}
