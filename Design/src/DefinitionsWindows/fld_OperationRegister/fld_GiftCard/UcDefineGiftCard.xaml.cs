/*
 * Records a gift card for one customer, then lets the user take its payment and print it.
 * SaveGiftCard checks the serial, the amount, the expiry date and the customer picker, then
 * inserts the card through GiftCardManagement. On success it keeps the customer and the card in
 * fields, enables the receive and print buttons, and clears and locks the entry controls.
 * SaveReceive reads those fields to open a receive form preset for that customer and amount, then
 * links the saved receipt back to the card. The cmbSearchPeopel handlers run the customer picker:
 * index 0 is no customer, 1 a chosen customer, and 2 a request to add one.
 */
#region

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DocumentEngine.fld_GiftCard;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.TranslateLanguage.Classes;
using FarsiLibrary.WPF.Controls;

#endregion

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard
{
    public partial class UcDefineGiftCard : UserControl
    {
        /// <summary>
        /// Every message shown here passes through ChangLanguage with a key and a Persian text.
        /// </summary>
        private readonly csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile to choose which print files the print split button lists.
        /// </summary>
        private readonly int atf = 158;
        /// <summary>
        /// Set back to true each time the drop-down opens, so the Down key moves focus into the
        /// search box only once per opening.
        /// </summary>
        private bool firstEnter_to_searchPeople = true;
        /// <summary>
        /// Read when the drop-down closes with no customer; while it is true and option 404 is on,
        /// focus goes back to the serial box.
        /// </summary>
        private bool flagfirstload = true;
        /// <summary>
        /// Filled by Insert through its out parameter.
        /// </summary>
        private int giftCardId;
        /// <summary>
        /// Set only after a successful insert; SaveReceive reads its Amount and GiftCardID.
        /// </summary>
        private AccountingDataContext.GiftCard NewGiftCard = null;
        /// <summary>
        /// Stays null until a card is saved; SaveReceive refuses to open the receive form while it
        /// is null.
        /// </summary>
        private csCustomer SelectedCustomer = null;

        /// <summary>
        /// Receive and print start disabled because both need a saved card; the GiftCardAmount
        /// instance serves the XAML bindings.
        /// </summary>
        public UcDefineGiftCard()
        {
            InitializeComponent();
            btnReceive.IsEnabled = false;
            splbtnPrint.IsEnabled = false;
            DataContext = new GiftCardAmount();
        }

        private void BtnSaveGiftCard_OnClick(object sender, RoutedEventArgs e)
        {
            SaveGiftCard();
        }

        /// <summary>
        /// The card is saved only if serial and amount are filled, an expiry date is chosen, the
        /// customer control exists, its customer id is not 0 and the picker is at index 1; any
        /// other state shows the required-fields message instead.
        /// </summary>
        private void SaveGiftCard()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSerialCard.Text) && !string.IsNullOrEmpty(txtAmount.Text) &&
                    dtpExpireDate.SelectedDateTime != null && CustomerFrm != null &&
                    (CustomerFrm.CustomerCode?.Customer_ID != 0 && cmbSearchPeopel.SelectedIndex == 1))
                {
                    // The check is against DateTime.Now, time included, so any expiry before this
                    // moment is refused.
                    if (dtpExpireDate.SelectedDateTime < DateTime.Now)
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.The Expire Date Should not be less than from now",
                                "تاریخ انتخاب شده باید بزرگتر از تاریخ روز باشد "),
                            Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // If the text does not parse, nothing is saved and the user is asked for the
                    // details again.
                    var amount = new decimal();
                    if (!decimal.TryParse(txtAmount.Text, out amount))
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.please fil required fields", "لطفا مشخصات را وارد نمایید"),
                            Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // The customer id is read from the same CustomerCode that passed the checks
                    // above; SecurityCode is empty when the security-code box was left unchecked.
                    var giftCard = new AccountingDataContext.GiftCard
                    {
                        CreateDate = DateTime.Now,
                        UserID = SharedClassStatic.USID,
                        Amount = amount,
                        ExpireDate = dtpExpireDate.SelectedDateTime.Value,
                        Serial = txtSerialCard.Text,
                        SecurityCode = txtSecurityCode.Text,
                        CustomerID = CustomerFrm?.CustomerCode?.Customer_ID
                    };

                    // Insert returns whether it succeeded and hands back the new id through
                    // giftCardId.
                    if (
                        new GiftCardManagement().Insert(giftCard, CustomerFrm.CustomerCode,
                            out giftCardId))
                    {
                        // These two fields are what make SaveReceive usable; they are set only on
                        // this success path.
                        SelectedCustomer = CustomerFrm.CustomerCode;
                        NewGiftCard = giftCard;
                        btnReceive.IsEnabled = true;
                        splbtnPrint.IsEnabled = true;
                        // Writes a log entry under code 992 whose text ends with the customer's
                        // full name.
                        new ClassSettings().SaveLog(992, 0,
                            null, null, null, null,
                            null,
                            "ثبت کارت هدیه برای " +
                            CustomerFrm.CustomerCode.NameFamily);
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.Your gift card has been successfully registered",
                                "کارت هدیه شما با موفقیت ثبت گردید"),
                            Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        // Matches by exact type, so only plain TextBoxes that are direct children
                        // of grdMain are cleared and disabled; txtAmount, the date, the check box
                        // and the picker are reset one by one below. With btnSaveGiftCard
                        // disabled, the same entries cannot be saved again from the button.
                        foreach (var child in grdMain.Children)
                            if (child.GetType() == typeof(TextBox))
                            {
                                ((TextBox)child).Text = "";
                                ((TextBox)child).IsEnabled = false;
                            }
                        txtAmount.Text = "";
                        txtAmount.IsEnabled = false;
                        dtpExpireDate.SelectedDateTime = null;
                        // Unchecking also fires ChkSecurityCode_OnUnchecked, which empties
                        // txtSecurityCode.
                        chkSecurityCode.IsChecked = false;
                        // Index 0 marks the picker as having no customer.
                        cmbSearchPeopel.SelectedIndex = 0;
                        cmbSearchPeopel.IsEnabled = false;
                        btnSaveGiftCard.IsEnabled = false;
                    }
                    else
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.Your gift card registration failed", "ثبت با شکست مواجه شد"),
                            Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.please fil required fields", "لطفا مشخصات را وارد نمایید"),
                        Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception in validation, insert or reset goes to ClassExceptions.exeption,
                // and the form keeps whatever state it reached.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UcDefineGiftCard_OnLoaded(object sender, RoutedEventArgs e)
        {
            txtSerialCard.Focus();
        }

        /// <summary>
        /// Each check puts a new code from CodeGenerator into the box, so checking, unchecking and
        /// checking again gives a different code.
        /// </summary>
        private void ChkSecurityCode_OnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtSecurityCode.Text = CodeGenerator.GenerateCode();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// An empty box means the card is saved with an empty SecurityCode.
        /// </summary>
        private void ChkSecurityCode_OnUnchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtSecurityCode.Text = "";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnReceive_OnClick(object sender, RoutedEventArgs e)
        {
            SaveReceive();
        }

        /// <summary>
        /// Opens ucReceive in a modal window that takes this control's font. After the dialog
        /// closes, a positive idSaveRecivePayment means a receipt was saved. The card is then
        /// updated to point at that receipt, and the receive button is disabled so the card is paid
        /// only once.
        /// </summary>
        private void SaveReceive()
        {
            try
            {
                if (SelectedCustomer != null)
                {
                    var Receive = new ucReceive();

                    var window = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        FontSize = FontSize,
                        FontFamily = FontFamily
                    };

                    // The presets run in Loaded, after the receive form's controls exist. They
                    // select the saved customer, hide the customer search and the save-to-next
                    // button, and show the card amount.
                    Receive.Loaded += (sender1, e1) =>
                    {
                        Receive.cmbPersonName.Visibility = Visibility.Collapsed;
                        Receive.CustomerFrm.TreeDevSelectCustomer(SelectedCustomer.Customer_ID);
                        Receive.cmbPersonName.SelectedIndex = 1;
                        Receive.txbCustomer.Text = SelectedCustomer.Name + " " + SelectedCustomer.Family + "  " +
                                                   SelectedCustomer.Code;
                        Receive.btnSaveToNext.Visibility = Visibility.Collapsed;
                        Receive.txbCalcutePrice.Visibility = Visibility.Visible;
                        Receive.btnchoosfactorClear.Visibility = Visibility.Collapsed;
                        // Formats the amount with thousands separators, for example 1500000
                        // becomes "1,500,000"; with "#,##" an amount of 0 shows as an empty
                        // string.
                        Receive.txbCalcutePrice.Text = NewGiftCard.Amount.Value.ToString("#,##");
                        Receive.btnSearchCustomer.Visibility = Visibility.Collapsed;
                    };
                    window.Content = Receive;
                    // ShowDialog blocks, so the id check below runs only after the receive window
                    // is closed.
                    window.ShowDialog();
                    if (Receive.idSaveRecivePayment > 0)
                    {
                        new GiftCardManagement().Update(NewGiftCard.GiftCardID, Receive.idSaveRecivePayment);
                        btnReceive.IsEnabled = false;
                    }
                }
                else
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.please select customer and save gift card first",
                            "لطفا ابتدا شخص را انتخاب و کارت را ثبت نمایید "),
                        Lang.ChangLanguage("Message.Warning", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 2 is the add-new entry; after the add, the picker is set to 1. That change fires
        /// this handler again, but index 1 does nothing here.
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
        /// Reads user option 405; if reading it throws, false is returned and the full people form
        /// is used.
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
        /// Refused without access right 290. With option 405 on, the short ucFastDefinePeople form
        /// opens; otherwise the full ucPeople form does. Either way, once the dialog closes the
        /// customer list is searched again and the returned id is selected in it.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                var idSaveCustomer = 0;
                if (!DataBase.ClassSettings.CheckAccessUser(290))
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                        Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (CheckOptionFastNewCustomer())
                {
                    // The name typed into the search box is passed to the short form as its
                    // starting text, and the search box is emptied.
                    var name = CustomerFrm.txtSearchCuName.Text;
                    CustomerFrm.txtSearchCuName.Text = "";
                    var uc = new ucFastDefinePeople(false, name);
                    uc.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var wnd = new Window {WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = uc};
                    wnd.FontFamily = FontFamily;
                    wnd.FontSize = FontSize;
                    wnd.ShowDialog();
                    idSaveCustomer = uc.idCustomerSave;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(uc.idCustomerSave);
                }

                else if (!CheckOptionFastNewCustomer())
                {
                    var Uc = new ucPeople(0);
                    Uc.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var window = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = Uc
                    };
                    window.FontFamily = FontFamily;
                    window.FontSize = FontSize;
                    window.ShowDialog();
                    Uc.cmbSimpleAccountingParent.IsDropDownOpen = true;
                    Uc.cmbSimpleAccountingParent.IsDropDownOpen = false;
                    idSaveCustomer = Uc.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(Uc.idSaveCustomer);
                }
                else
                {
                    if (!DataBase.ClassSettings.CheckAccessUser(290))
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                            Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    if (idSaveCustomer != 0)
                    {
                        CustomerFrm.SearchCustomer();
                        CustomerFrm.CustomerCode =
                            CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                        CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " +
                                                              CustomerFrm.CustomerCode.Family + " " +
                                                              CustomerFrm.CustomerCode.Code;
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
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Tab or Return with no customer opens the drop-down and focuses the search box on the
        /// first press. Once a customer is set, the same key closes it and sets index 1. Setting
        /// e.Handled keeps the key from also moving focus or typing.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Return)
                    if (cmbSearchPeopel.SelectedIndex == 0)
                    {
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            cmbSearchPeopel.IsDropDownOpen = true;
                            if (cmbSearchPeopel.IsDropDownOpen) CustomerFrm.txtSearchCuName.Focus();
                            e.Handled = true;
                        }

                        else
                        {
                            if (CustomerFrm.CustomerCode != null)
                            {
                                cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                                cmbSearchPeopel.SelectedIndex = 1;
                            }
                        }
                    }
                    else
                    {
                        // At index 1 with no customer or an id of 0, the drop-down opens again;
                        // with a valid customer, the key closes it and confirms index 1.
                        if (CustomerFrm.CustomerCode == null || !(CustomerFrm.CustomerCode.Customer_ID > 0))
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
                            cmbSearchPeopel.IsDropDownOpen = false;
                            cmbSearchPeopel.SelectedIndex = 1;
                            e.Handled = true;
                        }
                    }
                else if (e.Key == Key.Space)
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        cmbSearchPeopel.IsDropDownOpen = true;
                        if (cmbSearchPeopel.IsDropDownOpen) CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }

                    else
                    {
                        // Space closes an open drop-down only while the search text is empty;
                        // otherwise it is not handled and reaches the search box, so names with
                        // spaces can be typed.
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }

                else if (e.Key == Key.Down)
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        // Down on the closed picker moves focus to the next control instead of
                        // changing the selection.
                        changeFocuse();
                        e.Handled = true;
                    }

                    else
                    {
                        // Down on the open picker moves focus into the search box once per
                        // opening, using the flag that DropDownOpened resets.
                        if (!CustomerFrm.txtSearchCuName.IsFocused && firstEnter_to_searchPeople)
                        {
                            firstEnter_to_searchPeople = false;
                            CustomerFrm.txtSearchCuName.Focus();
                        }
                    }

                else if (e.Key == Key.Up)
                    if (!cmbSearchPeopel.IsDropDownOpen)
                        e.Handled = true;

                // PageUp while the drop-down is open adds a new customer, as choosing index 2
                // does.
                if (e.Key == Key.PageUp && cmbSearchPeopel.IsDropDownOpen)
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
        /// Moves keyboard focus to the next element in tab order; if nothing focused is a
        /// UIElement, nothing happens.
        /// </summary>
        private void changeFocuse()
        {
            try
            {
                var request = new TraversalRequest(FocusNavigationDirection.Next);
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                    elementWithFocus.MoveFocus(request);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A customer with an id above 0 at an index above 0 is kept at index 1, unless its
        /// IsActive is true: then a warning is shown and the picker goes back to 0. Any other close
        /// resets the picker to 0 with an empty csCustomer.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (CustomerFrm.CustomerCode?.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    if (CustomerFrm.CustomerCode.IsActive == true)
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.NoAccessToBuyMoreLast",
                                "امکان ثبت و اصلاح عمليات براي اين شخص وجود ندارد "),
                            Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        cmbSearchPeopel.SelectedIndex = 0;
                        return;
                    }

                    cmbSearchPeopel.SelectedIndex = 1;
                }
                else
                {
                    cmbSearchPeopel.SelectedIndex = 0;
                    CustomerFrm.CustomerCode = new csCustomer();
                    if (flagfirstload)
                        if (new ClassUserOptions().CheckOption_BooleanValue(404))
                            txtSerialCard.Focus();
                        else
                            flagfirstload = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clearing CustomerCode on opening means a drop-down closed without a choice counts as no
        /// customer. After UpdateLayout, focus is set on the search box again through its
        /// Dispatcher.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                firstEnter_to_searchPeople = true;
                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                CustomerFrm.CustomerCode = new csCustomer();
                cmbSearchPeopel.UpdateLayout();
                CustomerFrm.Dispatcher.Invoke(() => { CustomerFrm.txtSearchCuName.Focus(); });
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Return moves focus to the next element as Tab would, and is marked handled so the
        /// focused control does not also act on it.
        /// </summary>
        private void NextFocus_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var elementWithFocus = e.OriginalSource as UIElement;
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                elementWithFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        /// <summary>
        /// F2 saves and F3 receives; F3 runs only while the receive button is enabled and visible,
        /// the same state that allows a mouse click.
        /// </summary>
        private void GroupBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
                SaveGiftCard();
            else if (e.Key == Key.F3 && btnReceive.IsEnabled && btnReceive.IsVisible)
                SaveReceive();
        }

        /// <summary>
        /// The panel is cleared first, so a repeated Loaded does not add the print buttons twice;
        /// each print file's button is then added and wired to splbtnPrint_Click_1.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                var _listOfPrintFile = new csReportFilePrint().GetPrintFile(atf);

                foreach (var _ReportFilePrint in _listOfPrintFile)
                {
                    stpPrint.Children.Add(_ReportFilePrint.pButton);
                }

                foreach (var item in stpPrint.Children)
                    (item as Button).Click += splbtnPrint_Click_1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A print file's button prints with itself; the split button with the first one.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    // The sender is used when it is one of the drop-down's buttons; a click on the
                    // split button itself uses the first button. The chosen button is passed to
                    // Printing.
                    var btn = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    Printing(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
