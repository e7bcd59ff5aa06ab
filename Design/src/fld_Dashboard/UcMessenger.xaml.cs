/*
 * Builds and submits a courier request from a dashboard tab. The user picks a source party and a
 * destination party, each either a customer chosen in a drop-down search combo or the company
 * itself through a checkbox. The user then fills in addresses, phones, recipient, rent and a send
 * day, and lists items to send and to receive in two grids. The checkbox handlers and the combo
 * handlers write to the same address and phone boxes, and choosing one side clears what the other
 * wrote. Saving reads the chosen customers, the company detail and both grid lists, inserts the
 * request through DashboardCourierManagement, resets the form, notifies the SignalR hub passed in
 * at construction and closes the hosting tab. Both grids are bound to plain List instances, so
 * every change is followed by a rebind or a view refresh.
 */
namespace Design.fld_Dashboard
{
    using AccountingDataContext;
    using DataBase;
    using Design.DefinitionsWindows.fld_Definitions.fld_People;
    using DevExpress.Xpf.Grid;
    using Microsoft.AspNet.SignalR.Client;
    using Microsoft.Windows.Controls;
    using SharedDLL;
    using SharedDLL.GartevelMessageBox;
    using SharedDLL.fld_Control.fld_SearchControl;
    using SharedDLL.fld_ControlClass;
    using SharedDLL.fld_ControlClass.classes;
    using SharedDLL.TranslateLanguage.Classes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    public partial class UcMessenger : UserControl
    {
        /// <summary>
        /// The gartevel main window
        /// </summary>
        private MainWindowsDev GartevelMainWindow = null;
        /// <summary>
        /// Hub proxy and connection are only stored here and passed on to the hub client after a
        /// successful save.
        /// </summary>
        private IHubProxy DashBoardHub = null;
        private HubConnection DashBoardConnection = null;
        /// <summary>
        /// Dashboard window that hosts this control; after a save, its request-messenger tab is
        /// given focus.
        /// </summary>
        private WinDashboard WinDashboard = null;
        /// <summary>
        /// Set to true each time the source drop-down opens and cleared by the first Down key, so
        /// Down moves focus into the search box only once per opening.
        /// </summary>
        private bool firstEnter_to_searchPeople = true;
        /// <summary>
        /// Read when the source drop-down closes with no customer chosen; while true, the
        /// factor-number box may take focus, depending on a user option.
        /// </summary>
        private bool flagfirstload = true;
        /// <summary>
        /// Destination counterpart of flagfirstload, read in cmbDestinationCustomer_DropDownClosed.
        /// </summary>
        private bool flagDestinationCustomerfirstload = true;
        /// <summary>
        /// Destination counterpart of firstEnter_to_searchPeople, re-armed in
        /// cmbDestinationCustomer_DropDownOpened.
        /// </summary>
        private bool firstEnter_to_searchCustomer = true;

        /// <summary>
        /// Supplies message and header text by key for every message box shown by this control.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        private int CounterCompanySource = 1;
        /// <summary>
        /// Row number for the next receive-grid item. It starts at 1 and only grows for the life of
        /// the control: removals and saves do not reset it, so adding three items, removing one and
        /// adding another gives row 4.
        /// </summary>
        private int CounterCompanyDestination = 1;

        /// <summary>
        /// Keeps the main window, dashboard window and hub references for the save handler, which
        /// hands them to the hub client.
        /// </summary>
        public UcMessenger(MainWindowsDev _gartevelMainWindow,
         WinDashboard _winDashboard,
         IHubProxy _dashBoardHub,
         HubConnection _dashBoardConnection)
        {
            this.GartevelMainWindow = _gartevelMainWindow;
            this.DashBoardHub = _dashBoardHub;
            this.DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            this.InitializeComponent();
        }
        #region [CheckBox]
        /// <summary>
        /// Choosing the company as source drops any chosen source customer by giving the search
        /// control an empty csCustomer and returning the combo to index 0. It then fills the source
        /// address and phone from the company detail (Company_Central_Ofiice_Address and
        /// Company_Tell1).
        /// </summary>
        private void chbCompanySource_Checked(object sender, RoutedEventArgs e)
        {
            CustomerFrm.CustomerCode = new csCustomer();
            cmbSearchPeopel.SelectedIndex = 0;
            var _companydetail = new DashboardCourierManagement();
            var result = _companydetail.CompanyDetail();
            txtAddressCompanySource.Text = result.Company_Central_Ofiice_Address;
            txtTellCompanySource.Text = result.Company_Tell1;
        }
        /// <summary>
        /// Only clears the two source boxes; the customer selection and combo index are left as
        /// they are.
        /// </summary>
        private void chbCompanySource_Unchecked(object sender, RoutedEventArgs e)
        {
            txtAddressCompanySource.Text = string.Empty;
            txtTellCompanySource.Text = string.Empty;
        }
        /// <summary>
        /// Destination counterpart of chbCompanySource_Checked: clears the destination customer and
        /// fills the destination boxes from the company detail.
        /// </summary>
        private void chbCompanyDestination_Checked(object sender, RoutedEventArgs e)
        {
            DestinationCustomer.CustomerCode = new csCustomer();
            cmbDestinationCustomer.SelectedIndex = 0;
            var _companydetail = new DashboardCourierManagement();
            var result = _companydetail.CompanyDetail();
            txtAddressCompanyDestination.Text = result.Company_Central_Ofiice_Address;
            txtTellCompanyDestination.Text = result.Company_Tell1;
        }
        /// <summary>
        /// Clears only the destination address and phone boxes.
        /// </summary>
        private void chbCompanyDestination_Unchecked(object sender, RoutedEventArgs e)
        {
            txtAddressCompanyDestination.Text = string.Empty;
            txtTellCompanyDestination.Text = string.Empty;
        }
        #endregion

        #region [Button]
        /// <summary>
        /// Saves a courier request only when CheckRquerdFild passes; otherwise a warning asks the
        /// user to choose parties with an address and a phone.
        /// </summary>
        private void btnSaveMessenger_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CheckRquerdFild())
                {
                    // One DashboardCourierManagement instance supplies the company detail, the new
                    // request code and the insert.
                    var _executemessenger = new DashboardCourierManagement();
                    var resultCompanyDetail = _executemessenger.CompanyDetail();
                    // TryParse leaves RentAmount at 0 when the rent box is empty or not an
                    // integer, so the request is saved with zero rent instead of failing.
                    int RentAmount;
                    bool resultRentAmount = int.TryParse(txtAmountRent.Text.Trim(), out RentAmount);
                    // A party with a positive Customer_ID is saved as that customer; otherwise the
                    // company's own ID is used, which is how a checked company checkbox is
                    // recorded. For example, source customer 57 and no destination customer give
                    // SourceID 57 and DestinationID equal to Company_ID. SendDate comes from the
                    // today/tomorrow radio buttons and is null when neither is checked.
                    DashBoardCourier _modelMessenger = new DashBoardCourier()
                    {
                        SourceID = CustomerFrm.CustomerCode.Customer_ID > 0
                               ? CustomerFrm.CustomerCode.Customer_ID
                               : resultCompanyDetail.Company_ID,
                        CreateDate = DateTime.Now,
                        SourceAddress = txtAddressCompanySource.Text.Trim(),
                        SourcePhone = txtTellCompanySource.Text.Trim(),
                        DestinationID = DestinationCustomer.CustomerCode.Customer_ID > 0
                                      ? DestinationCustomer.CustomerCode.Customer_ID
                                      : resultCompanyDetail.Company_ID,
                        DestinationAddress = txtAddressCompanyDestination.Text.Trim(),
                        DestinationPhone = txtTellCompanyDestination.Text.Trim(),
                        RecipientName = txtDeliveryNameReceiver.Text.Trim(),
                        RecipientPhone = txtTellDeliveryNameReceiver.Text.Trim(),
                        RentAmount = RentAmount,
                        SendDate = Checkdatetime(),
                        FactorCustomerName = resultCompanyDetail.Company_Name,
                        FactorCustomerID = resultCompanyDetail.Company_ID,
                        SendTime = tpkStart?.Value,
                        RequestCode = _executemessenger.CreateRequestCourierCode()
                    };
                    // Each grid source is passed as a list; the as cast yields null for a grid
                    // that was never filled or was cleared, and that null is passed on as it is.
                    _executemessenger.InsertMessenger(_modelMessenger,
                    grdReceive.ItemsSource as List<CourierDetailsModel>,
                     grdSend.ItemsSource as List<CourierDetailsModel>);

                    // Resets the form for the next request: empty customers, both combos at index
                    // 0, cleared text boxes and grids, and both checkboxes unchecked.
                    CustomerFrm.CustomerCode = new csCustomer();
                    DestinationCustomer.CustomerCode = new csCustomer();
                    cmbSearchPeopel.SelectedIndex = 0;
                    cmbDestinationCustomer.SelectedIndex = 0;
                    EmptyAllTextbox();
                    grdReceive.ItemsSource = null;
                    grdSend.ItemsSource = null;
                    chbCompanySource.IsChecked = false;
                    chbCompanyDestination.IsChecked = false;
                    // The Unchecked handlers are called directly because setting IsChecked to
                    // false on a box that is already unchecked raises no event, and the address
                    // and phone boxes must still be emptied.
                    chbCompanySource_Unchecked(sender, e);
                    chbCompanyDestination_Unchecked(sender, e);
                    rdbToday.IsChecked = false;
                    rdbTomorrow.IsChecked = false;
                    // Confirms the save before the hub is notified and the tab is closed.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "درخواست پیک با موفقعیت ثبت گردید  ."),
                                                                 Lang.ChangLanguage("Header.Message", "پیام"),
                                                                 MessageBoxButton.OK);
                    // The hub is notified only after the insert and the reset, using the request
                    // code kept in the saved model, together with both windows and the connection.
                    var _dashBoard = new DashboardCourierManagementHubClient();
                    _dashBoard.SendToCourier(_modelMessenger.RequestCode, DateTime.Now, DashBoardHub, DashBoardConnection, GartevelMainWindow, WinDashboard);
                    // When hosted in a TabItem, the tab removes itself from its TabControl and
                    // focus moves to the dashboard's request-messenger tab; otherwise the control
                    // stays open with an empty form.
                    if (this.Parent is TabItem)
                    {
                        ((this.Parent as TabItem).Parent as TabControl).Items.Remove(this.Parent as TabItem);
                        WinDashboard.tabItemRequestMessenger.Focus();
                    }

                }
                else
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "ليست مشتريان همراه با آدرس و تلفن  انتخاب کنيد ."),
                                                                           Lang.ChangLanguage("Header.Message", "پیام"),
                                                                           MessageBoxButton.OK,
                                                                           MessageBoxImage.Warning);
            }
            catch (Exception ex)
            {
                // Any exception from the insert, the reset or the hub call goes to the shared
                // exception handler, and the steps that had already run are not undone.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps the radio buttons to a send date. Today gives the current time; Tomorrow gives the
        /// current time plus 23:59:59, so 10:00 becomes 09:59:59 on the next day. With neither
        /// button checked the result is null.
        /// </summary>
        private DateTime? Checkdatetime()
        {
            if (rdbToday.IsChecked == true)
                return DateTime.Now;
            else if (rdbTomorrow.IsChecked == true)
                return DateTime.Now.AddHours(23).AddMinutes(59).AddSeconds(59);
            else
                return null;
        }

        /// <summary>
        /// Adds one item to the send grid when the count box or the description box has text; a
        /// count that does not parse as an integer becomes 0.
        /// </summary>
        private void btnAddMessengerCompanySource_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCountSource.Text.Trim()) || !string.IsNullOrEmpty(txtDescriptionSource.Text.Trim()))
                {
                    // Row is one more than the number of items already listed, so with three items
                    // the new one gets Row 4, and the first item in an empty grid gets Row 1.
                    var counter = 0;
                    int count;
                    var resultamount = int.TryParse(txtCountSource.Text.Trim(), out count);
                    var _list = grdSend.ItemsSource as List<CourierDetailsModel>;
                    if (_list == null)
                    {
                        _list = new List<CourierDetailsModel>();
                    }
                    else
                    {
                        counter = _list.Count;
                    }
                    // Send-grid items carry TypeId 2 and receive-grid items TypeId 1.
                    // DetailModelID is a fresh Guid that the remove handlers use to find the row.
                    var model = new CourierDetailsModel()
                    {
                        Count = count,
                        Description = txtDescriptionSource.Text.Trim(),
                        Row = ++counter,
                        TypeId = 2,
                        DetailModelID = Guid.NewGuid()
                    };
                    // When the list already exists, the same instance is assigned back, which
                    // changes nothing by itself; refreshing the default view is what makes the
                    // grid show the new row.
                    _list.Add(model);
                    grdSend.ItemsSource = _list;
                    grdSend.UpdateLayout();
                    CollectionViewSource.GetDefaultView(grdSend.ItemsSource).Refresh();
                    txtCountSource.Text = string.Empty;
                    txtDescriptionSource.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Receive-grid counterpart of the send add handler. Here the row number comes from
        /// CounterCompanyDestination, so the first item gets 1 and numbers are not reused after
        /// removals.
        /// </summary>
        private void btnaddMessengerCompanyDestination_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCountDestination.Text.Trim())
                    || !string.IsNullOrEmpty(txtDescriptionDestination.Text.Trim()))
                {
                    int count;
                    var resultamount = int.TryParse(txtCountDestination.Text.Trim(), out count);
                    List<CourierDetailsModel> _list = grdReceive.ItemsSource as List<CourierDetailsModel>;
                    var model = new CourierDetailsModel()
                    {
                        Count = count,
                        Description = txtDescriptionDestination.Text.Trim(),
                        Row = CounterCompanyDestination++,
                        TypeId = 1,
                        DetailModelID = Guid.NewGuid()
                    };
                    // A grid with no source yet, or one cleared by a save, starts a new list.
                    if (_list == null)
                    {
                        _list = new List<CourierDetailsModel>();
                    }
                    _list.Add(model);
                    // Setting ItemsSource to null first forces the grid to rebind even though the
                    // same list instance is assigned again.
                    grdReceive.ItemsSource = null;
                    grdReceive.ItemsSource = _list;
                    grdSend.UpdateLayout();
                    CollectionViewSource.GetDefaultView(grdReceive.ItemsSource).Refresh();
                    // Clears both input boxes so the next item starts empty.
                    txtDescriptionDestination.Text = string.Empty;
                    txtCountDestination.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        /// <summary>
        /// Returns false only when all four source and destination address and phone boxes are
        /// empty; any one filled box is enough to pass. For example, a form with only the
        /// destination phone filled still returns true. If an exception occurs, it is logged and
        /// the result stays true.
        /// </summary>
        private bool CheckRquerdFild()
        {
            bool result = true;
            try
            {
                if (string.IsNullOrEmpty(txtAddressCompanySource.Text.Trim())
                    && string.IsNullOrEmpty(txtTellCompanySource.Text.Trim())
                    && string.IsNullOrEmpty(txtTellCompanyDestination.Text.Trim())
                    && string.IsNullOrEmpty(txtAddressCompanyDestination.Text.Trim()))
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Clears every TextBox that is a direct child of grdMain. Children holds only direct
        /// children, so the named input boxes are also cleared one by one.
        /// </summary>
        private void EmptyAllTextbox()
        {
            try
            {
                var textboxControls = grdMain.Children.OfType<TextBox>();
                foreach (var control in textboxControls)
                    control.Text = string.Empty;
                txtAmountRent.Text = string.Empty;
                txtCountSource.Text = string.Empty;
                txtDeliveryNameReceiver.Text = string.Empty;
                txtDescriptionSource.Text = string.Empty;
                txtFactorNumber.Text = string.Empty;
                txtCountDestination.Text = string.Empty;
                txtDescriptionDestination.Text = string.Empty;
                txtTellDeliveryNameReceiver.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This overload receives text input, not key presses. It blocks any typed text that does
        /// not parse as an integer, so a minus sign or a letter never reaches the factor-number
        /// box.
        /// </summary>
        private void txtFactorNumber_PreviewKeyDown(object sender, TextCompositionEventArgs e)
        {
            int x;
            if (!int.TryParse(e.Text.Trim(), out x))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks each typed chunk that does not parse as a decimal; each keystroke is checked on
        /// its own, so a lone minus sign cannot be typed.
        /// </summary>
        private void txtGetAmountDestination_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            decimal x;
            if (!decimal.TryParse(e.Text.Trim(), out x))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same decimal-only input filter as txtGetAmountDestination_PreviewTextInput.
        /// </summary>
        private void txtAmountTakeSource_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            decimal x;
            if (!decimal.TryParse(e.Text.Trim(), out x))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts both combos at index 0, the no-customer state that the drop-down handlers also
        /// return to.
        /// </summary>
        private void ucCourier_Loaded(object sender, RoutedEventArgs e)
        {
            cmbDestinationCustomer.SelectedIndex = 0;
            cmbSearchPeopel.SelectedIndex = 0;
        }

        /// <summary>
        /// Finds the selected item in the bound list by DetailModelID instead of by reference,
        /// removes it, and rebinds by clearing and resetting ItemsSource. The remaining rows keep
        /// their Row numbers.
        /// </summary>
        private void RemoveRowFactorDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdSend.SelectedItem != null)
                {
                    var SelectedFactordetail = grdSend.SelectedItem as CourierDetailsModel;
                    var detaillist = grdSend.ItemsSource as List<CourierDetailsModel>;
                    var existRow = detaillist.FirstOrDefault(y => y.DetailModelID == SelectedFactordetail.DetailModelID);
                    if (existRow != null)
                    {
                        detaillist.Remove(existRow);
                        grdSend.ItemsSource = null;
                        grdSend.ItemsSource = detaillist;
                        grdSend.UpdateLayout();
                        CollectionViewSource.GetDefaultView(grdSend.ItemsSource).Refresh();


                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// On Enter, a factor number that parses as a decimal loads that factor's detail rows into
        /// the send grid. Text that does not parse is left in the box and nothing else happens.
        /// </summary>
        private void txtFactorNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                try
                {
                    if (!string.IsNullOrEmpty(txtFactorNumber.Text.Trim()))
                    {
                        decimal factorNumberToInt;
                        bool resultint = decimal.TryParse(txtFactorNumber.Text.Trim(), out factorNumberToInt);
                        if (resultint)
                        {
                            // The existing list is cleared and refilled in place, so items added
                            // by hand to the send grid are replaced by the factor's rows.
                            var _list = grdSend.ItemsSource as List<CourierDetailsModel>;
                            var _newlist = new DashboardCourierManagement().GetFactorDetail(factorNumberToInt);
                            if (_list != null)
                            {
                                _list.Clear();
                            }
                            else
                            {
                                _list = new List<CourierDetailsModel>();
                            }
                            _list.AddRange(_newlist);
                            grdSend.ItemsSource = _list;
                            CollectionViewSource.GetDefaultView(grdSend.ItemsSource).Refresh();
                            // The box is cleared only after a successful load, ready for the next
                            // factor number.
                            txtFactorNumber.Text = string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }
        }

        #region [cmbSearchPeopel]
        /// <summary>
        /// Index 2 opens the new-customer editor and then selects index 1, which runs this handler
        /// again with index 1. With any other index and a chosen customer, the company checkbox is
        /// unchecked and the source address and mobile are filled from the customer record.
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
                else
                {
                    if (CustomerFrm.CustomerCode.Customer_ID != 0)
                    {
                        // Unchecking before the customer's data is written keeps the company
                        // address from being left in the source boxes.
                        chbCompanySource.IsChecked = false;
                        chbCompanySource_Unchecked(sender, e);
                        Customer Customer = new DashboardCourierManagement().GetInfoCustomer(CustomerFrm.CustomerCode.Customer_ID);
                        txtAddressCompanySource.Text = Customer.Customer_Address;
                        txtTellCompanySource.Text = Customer.Customer_Mobile;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Reads the fast-new-customer user option; if reading it throws, the error is logged and
        /// the option counts as false.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            bool x;
            try
            {
                x = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(CostumClass.CostumUserOption.Option_CustomerFast);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                x = false;
            }
            return x;
        }
        /// <summary>
        /// Requires the new-people access right, then opens either the fast editor or the full
        /// person editor in a modal window. Afterwards it refreshes the customer search list and
        /// selects the saved ID in the source search control.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;

                if (!ClassSettings.CheckAccessUser(Costumsetting_CostumUser.CensusSetting_NewPeopele))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Both editors have their own save button hidden; the ID saved by the editor is
                // read from it after the window closes.
                if (CheckOptionFastNewCustomer())
                {
                    // Text already typed in the customer search box is handed to the fast editor
                    // as its starting value, and the search box is then emptied.
                    string text = CustomerFrm.txtSearchCuName.Text;
                    CustomerFrm.txtSearchCuName.Text = "";
                    var window = new DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, text);
                    window.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    var win = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = window };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    // ShowDialog blocks until the editor window closes, so idCustomerSave is read
                    // only after the user has finished.
                    win.ShowDialog();
                    idSaveCustomer = window.idCustomerSave;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(window.idCustomerSave);
                }
                else if (!CheckOptionFastNewCustomer())
                {
                    // The full editor is built with 0 and shown in a centered window that uses
                    // this control's font.
                    var definepeople = new DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    definepeople.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;

                    var win = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = definepeople };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    definepeople.cmbSimpleAccountingParent.IsDropDownOpen = true;
                    definepeople.cmbSimpleAccountingParent.IsDropDownOpen = false;

                    // The saved ID is read after the dialog closes and passed to
                    // TreeDevSelectCustomer to select it in the search tree.
                    idSaveCustomer = definepeople.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(definepeople.idSaveCustomer);
                }
                else
                {
                    if (!ClassSettings.CheckAccessUser(Costumsetting_CostumUser.CensusSetting_NewPeopele))
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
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
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Keyboard handling for the source combo. Tab or Enter with no customer chosen opens the
        /// drop-down and focuses the search box; with a customer chosen, it settles on index 1.
        /// Space toggles the drop-down while the search box is empty. Down outside the drop-down
        /// moves focus to the next control, Up outside it is swallowed, and PageUp inside it starts
        /// adding a new customer.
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
                            if (cmbSearchPeopel.IsDropDownOpen)
                            {
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            // With the drop-down open and an empty search, a non-null CustomerCode
                            // closes the drop-down and selects index 1; the key is not marked
                            // handled, so it still reaches the control.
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
                    else
                    {
                        // At index 1 with no real customer (null or ID not above 0), the drop-down
                        // is reopened so the user must pick again.
                        if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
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
                        this.changeFocuse();
                        e.Handled = true;
                    }
                    else
                    {
                        // Only the first Down after each opening moves focus into the search box;
                        // later Down presses go to the drop-down content.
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

                // PageUp is tested outside the chain above; it matches none of those keys, so it
                // is handled only here.
                if (e.Key == Key.PageUp)
                {
                    if (cmbSearchPeopel.IsDropDownOpen)
                    {
                        newCustomerAdd();
                        cmbSearchPeopel.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order from the element that has focus;
        /// nothing happens when no UIElement has focus.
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
        /// Closing with a chosen customer and an index above 0 keeps index 1, unless that
        /// customer's IsActive is true; then a warning is shown and the combo goes back to index 0.
        /// Closing without a customer resets the combo to index 0 with an empty csCustomer, and
        /// moves focus to the factor-number box if the user option for that is on.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (CustomerFrm.CustomerCode?.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    if (CustomerFrm.CustomerCode.IsActive == true)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "امکان ثبت و اصلاح عمليات براي اين شخص وجود ندارد "),
                        Lang.ChangLanguage("Message.Error", "هشدار"),
                         MessageBoxButton.OK,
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
                    {
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(CostumClass.CostumUserOption.Option_FocuseFactorNumber))
                        {
                            txtFactorNumber.Focus();
                        }
                        flagfirstload = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Each opening clears CustomerCode and re-arms the Down-key flag, so a customer has to be
        /// picked again. The search box is focused once before and once after UpdateLayout, the
        /// second time through the control's dispatcher.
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
                CustomerFrm.Dispatcher.Invoke(new Action(() => { CustomerFrm.txtSearchCuName.Focus(); }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region [cmbcmbDestinationCustomer]
        /// <summary>
        /// Destination counterpart of cmbSearchPeopel_SelectionChanged_1: index 2 adds a customer,
        /// and a chosen customer unchecks the company destination box and fills the destination
        /// address and mobile.
        /// </summary>
        private void cmbDestinationCustomer_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbDestinationCustomer.SelectedIndex == 2)
                {
                    newCustomerAddForDestination();
                    cmbDestinationCustomer.SelectedIndex = 1;
                }
                else
                {
                    if (DestinationCustomer.CustomerCode.Customer_ID != 0)
                    {
                        chbCompanyDestination.IsChecked = false;
                        chbCompanyDestination_Unchecked(sender, e);
                        Customer Customer = new DashboardCourierManagement().GetInfoCustomer(DestinationCustomer.CustomerCode.Customer_ID);
                        txtAddressCompanyDestination.Text = Customer.Customer_Address;
                        txtTellCompanyDestination.Text = Customer.Customer_Mobile;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same access check and editor flow as newCustomerAdd, but it reads and refreshes the
        /// DestinationCustomer search control.
        /// </summary>
        private void newCustomerAddForDestination()
        {
            try
            {
                int idSaveCustomer = 0;

                if (!ClassSettings.CheckAccessUser(Costumsetting_CostumUser.CensusSetting_NewPeopele))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (CheckOptionFastNewCustomer())
                {
                    // Search text typed for the destination is handed to the fast editor and
                    // cleared from the box.
                    string text = DestinationCustomer.txtSearchCuName.Text;
                    DestinationCustomer.txtSearchCuName.Text = "";
                    var window = new DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, text);
                    window.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    var win = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = window };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    // The saved ID is read after the modal editor closes and selected in the
                    // destination search tree.
                    win.ShowDialog();
                    idSaveCustomer = window.idCustomerSave;
                    DestinationCustomer.SearchCustomer();
                    DestinationCustomer.TreeDevSelectCustomer(window.idCustomerSave);
                }
                else if (!CheckOptionFastNewCustomer())
                {
                    // Full editor path, taken when the fast-new-customer option is off.
                    var definepeople = new DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    definepeople.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;

                    var win = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = definepeople };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    definepeople.cmbSimpleAccountingParent.IsDropDownOpen = true;
                    definepeople.cmbSimpleAccountingParent.IsDropDownOpen = false;

                    idSaveCustomer = definepeople.idSaveCustomer;
                    DestinationCustomer.SearchCustomer();
                    DestinationCustomer.TreeDevSelectCustomer(definepeople.idSaveCustomer);
                }
                else
                {
                    if (!ClassSettings.CheckAccessUser(Costumsetting_CostumUser.CensusSetting_NewPeopele))
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    if (idSaveCustomer != 0)
                    {
                        DestinationCustomer.SearchCustomer();
                        DestinationCustomer.CustomerCode = DestinationCustomer.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                        DestinationCustomer.lblSEarchPersonDef.Text = DestinationCustomer.CustomerCode.Name + " " + DestinationCustomer.CustomerCode.Family + " " + DestinationCustomer.CustomerCode.Code;
                        cmbDestinationCustomer.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbDestinationCustomer.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same key rules as cmbSearchPeopel_PreviewKeyDown, applied to the destination combo,
        /// DestinationCustomer and firstEnter_to_searchCustomer.
        /// </summary>
        private void cmbDestinationCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    if (cmbDestinationCustomer.SelectedIndex == 0)
                    {
                        if (!cmbDestinationCustomer.IsDropDownOpen)
                        {
                            cmbDestinationCustomer.IsDropDownOpen = true;
                            if (cmbDestinationCustomer.IsDropDownOpen)
                            {
                                DestinationCustomer.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            // With the drop-down open and an empty search, a non-null destination
                            // customer closes it and selects index 1 without marking the key
                            // handled.
                            if (DestinationCustomer.txtSearchCuName.Text == "")
                            {
                                if (DestinationCustomer.CustomerCode != null)
                                {
                                    cmbDestinationCustomer.IsDropDownOpen = !cmbDestinationCustomer.IsDropDownOpen;
                                    cmbDestinationCustomer.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // At index 1 with no real destination customer, the drop-down opens again
                        // and the search box takes focus.
                        if (DestinationCustomer.CustomerCode == null || DestinationCustomer.CustomerCode.Customer_ID <= 0)
                        {
                            if (!cmbDestinationCustomer.IsDropDownOpen)
                            {
                                cmbDestinationCustomer.IsDropDownOpen = true;
                                DestinationCustomer.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            cmbDestinationCustomer.SelectedIndex = 1;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    if (!cmbDestinationCustomer.IsDropDownOpen)
                    {
                        cmbDestinationCustomer.IsDropDownOpen = true;
                        if (cmbDestinationCustomer.IsDropDownOpen)
                        {
                            DestinationCustomer.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (DestinationCustomer.txtSearchCuName.Text == "")
                        {
                            cmbDestinationCustomer.IsDropDownOpen = !cmbDestinationCustomer.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (!cmbDestinationCustomer.IsDropDownOpen)
                    {
                        this.changeDestinationCustomerFocuse();
                        e.Handled = true;
                    }
                    else
                    {
                        // Only the first Down after each opening moves focus into the destination
                        // search box.
                        if (!DestinationCustomer.txtSearchCuName.IsFocused && firstEnter_to_searchCustomer)
                        {
                            firstEnter_to_searchCustomer = false;
                            DestinationCustomer.txtSearchCuName.Focus();
                        }
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (!cmbDestinationCustomer.IsDropDownOpen)
                    {
                        e.Handled = true;
                    }
                }

                // PageUp inside the open destination drop-down starts adding a new customer and
                // then selects index 1.
                if (e.Key == Key.PageUp)
                {
                    if (cmbDestinationCustomer.IsDropDownOpen)
                    {
                        newCustomerAddForDestination();
                        cmbDestinationCustomer.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, the same way changeFocuse does
        /// for the source combo.
        /// </summary>
        private void changeDestinationCustomerFocuse()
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
        /// Destination counterpart of cmbSearchPeopel_DropDownClosed: a customer whose IsActive is
        /// true is refused with a warning, a chosen customer keeps index 1, and no customer resets
        /// the combo and may focus the factor-number box.
        /// </summary>
        private void cmbDestinationCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (DestinationCustomer.CustomerCode?.Customer_ID > 0 && cmbDestinationCustomer.SelectedIndex > 0)
                {
                    if (DestinationCustomer.CustomerCode.IsActive == true)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "امکان ثبت و اصلاح عمليات براي اين شخص وجود ندارد "),
                        Lang.ChangLanguage("Message.Error", "هشدار"),
                         MessageBoxButton.OK,
                         MessageBoxImage.Warning);
                        cmbDestinationCustomer.SelectedIndex = 0;
                        return;
                    }
                    cmbDestinationCustomer.SelectedIndex = 1;
                }
                else
                {
                    cmbDestinationCustomer.SelectedIndex = 0;
                    DestinationCustomer.CustomerCode = new csCustomer();
                    if (flagDestinationCustomerfirstload)
                    {
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(CostumClass.CostumUserOption.Option_FocuseFactorNumber))
                        {
                            txtFactorNumber.Focus();
                        }
                        flagDestinationCustomerfirstload = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Each opening clears the destination customer and re-arms firstEnter_to_searchCustomer,
        /// then focuses the destination search box before and after the layout update.
        /// </summary>
        private void cmbDestinationCustomer_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                firstEnter_to_searchCustomer = true;
                DestinationCustomer.txtSearchCuName.Focus();
                DestinationCustomer.TreeDevSelect();
                DestinationCustomer.CustomerCode = new csCustomer();
                cmbDestinationCustomer.UpdateLayout();
                DestinationCustomer.Dispatcher.Invoke(new Action(() => { DestinationCustomer.txtSearchCuName.Focus(); }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Same remove-by-DetailModelID and rebind as the send grid. CounterCompanyDestination is
        /// not decreased, so the next receive item still gets the next higher row number.
        /// </summary>
        private void RemoveRowReceive_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdReceive.SelectedItem != null)
                {
                    CourierDetailsModel SelectedFactordetail = grdReceive.SelectedItem as CourierDetailsModel;
                    List<CourierDetailsModel> DataSource = grdReceive.ItemsSource as List<CourierDetailsModel>;
                    CourierDetailsModel exist_Row = DataSource.FirstOrDefault(y => y.DetailModelID == SelectedFactordetail.DetailModelID);
                    if (exist_Row != null)
                    {
                        DataSource.Remove(exist_Row);
                        grdReceive.ItemsSource = null;
                        grdReceive.ItemsSource = DataSource;
                        grdReceive.UpdateLayout();
                        CollectionViewSource.GetDefaultView(grdReceive.ItemsSource).Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
