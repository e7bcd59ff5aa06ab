/*
 * Hosts a WPF panel for recording, editing or deleting a cost entry against one line of a currency
 * order. The constructor stores the order id, document number and optional edit id, then loads the
 * currency units. It then calls LoadOrderDetail, which fills the order-line grid and, when an edit
 * id is set, refills the form from the stored cost. Choosing a customer in cmbCustomer decides
 * which currency the rate applies to and may set OrderCurrencyUnitID, which btnAdd_Click later
 * reads to build a rate row saved with the cost. Saving or deleting closes the panel through the
 * main window, and a successful save also leaves a summary in CostCurrencyOrder for the caller.
 */
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucCostOrderDetail.xaml
    /// </summary>
    public partial class ucCostOrderDetail : UserControl
    {
        /// <summary>
        /// Loader used for the reads in this panel: order lines, the edited cost, the order header,
        /// rates, settings and the next document number.
        /// </summary>
        private GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        private RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Currency units, loaded once in the constructor; titles for the customer's currency and
        /// the order customer's currency are looked up here by CurrencyUnit_ID.
        /// </summary>
        List<CurrencyUnit> _CurrencyUnit = new List<CurrencyUnit>();
        /// <summary>
        /// Stays null unless a save succeeds, so a caller reading it after the panel closes gets
        /// null after cancel, delete or a failed save.
        /// </summary>
        public csListCostCurrencyOrder CostCurrencyOrder { get; set; }
        /// <summary>
        /// Cost row being edited; loaded in LoadOrderDetail only when costCurrency_EditID is above
        /// zero, and read again by btnAdd_Click and btnDelete_Click.
        /// </summary>
        private CostCurrency CostCurrencyEdit;

        /// <summary>
        /// Currency unit of the order's customer, set when a national-currency customer is picked
        /// or from the stored rate row in edit mode; any value of 1 or less means no rate row is
        /// filled on save.
        /// </summary>
        private int OrderCurrencyUnitID = 0;

        /// <summary>
        /// 0 means a new cost; a positive value switches loading, saving and deleting to work on
        /// that stored cost.
        /// </summary>
        int costCurrency_EditID = 0;
        int OrderID;
        decimal FishID;

        /// <summary>
        /// A null edit id becomes 0, meaning a new cost. The fields are assigned and _CurrencyUnit
        /// is filled before LoadOrderDetail runs, because LoadOrderDetail reads them. Passing true
        /// for _IsShow opens the panel read-only by hiding the add and delete buttons.
        /// </summary>
        public ucCostOrderDetail(int _OrderID, decimal _FishID, int? _costCurrency_EditID, bool _IsShow = false)
        {

            OrderID = _OrderID;
            costCurrency_EditID = _costCurrency_EditID ?? 0;
            FishID = _FishID;
            IsShow = _IsShow;


            InitializeComponent();
            // Default date is now; in edit mode LoadOrderDetail overwrites it with the stored cost
            // date.
            dtpDate.SelectedDateTime = DateTime.Now;
            _CurrencyUnit = reposit.GetCurrencyUnit();

            LoadOrderDetail();
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
        }

        /// <summary>
        /// Filled by Load_winDeliverOrderFill; a currency customer is accepted in
        /// cmbCustomer_DropDownClosed only when their unit equals this one.
        /// </summary>
        int BaseCurrencyUnitID = 0;
        bool IsShow = false;

        bool TahvilFinish = true;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Fills the order-line grid. For an existing cost it also rebuilds the form: the customer
        /// is found in the picker's list, cmbCustomer is set to its second entry, and the amount,
        /// date, description and rate are copied in. Any exception goes to
        /// ClassExceptions.exeption, and the form stays as far as it got.
        /// </summary>
        private void LoadOrderDetail()
        {
            try
            {
                long? IsFind = 0;
                // Reads the order lines as of now and, through the out parameters, the order's
                // base currency unit.
                List<ClassFactorDetail> lstDetail = LoadOperation.Load_winDeliverOrderFill(DateTime.Now, OrderID, out BaseCurrencyUnitID, out TahvilFinish);
                
                if (costCurrency_EditID > 0)
                {
                    btnDelete.Visibility = Visibility.Visible;
                    CostCurrencyEdit = LoadOperation.Load_CostOrder_Edit(costCurrency_EditID, out IsFind);
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == CostCurrencyEdit.CostCurrency_CustomerID).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family +
                        " " + ucCustomer.CustomerCode.Code;

                    cmbCustomer.SelectedIndex = 1;
                    cmbCustomer.IsDropDownOpen = true; cmbCustomer.IsDropDownOpen = false;

                    // The format "#,##" shows thousands separators and no decimals, e.g. 1250000
                    // becomes "1,250,000"; a zero amount shows as an empty box.
                    txtPrice.Text = (CostCurrencyEdit.CostCurrency_Price ?? 0).ToString("#,##");
                    dtpDate.SelectedDateTime = CostCurrencyEdit.CostCurrency_Date;
                    txtDescription.Text = CostCurrencyEdit.CostCurrency_Description;
                    txtCurrencyPrice.Text = (CostCurrencyEdit.CostCurrency_CurrencyPrice).Value.ToString("#,##");

                    // Passes the IsFind value returned by Load_CostOrder_Edit along with the
                    // stored customer id.
                    SetPrimeryFloatcodinglist(CostCurrencyEdit.CostCurrency_CustomerID, IsFind);

                    // Currency_ID above 1 marks a currency customer, and only their own currency
                    // is shown. Otherwise the order customer's currency title is shown too, and
                    // OrderCurrencyUnitID is recovered from the rate row stored for this cost so
                    // that a re-save fills that row again.
                    if (ucCustomer.CustomerCode.Currency_ID > 1)
                    {
                        txbCurrency.Visibility = Visibility.Hidden;
                        txbCustomerCurrecyName.Visibility = Visibility.Hidden;
                        txbCurrencyCustomer.Text = ucCustomer.CustomerCode.Currency;
                    }
                    else
                    {
                        //شخص پول ملی است
                        var Order = LoadOperation.Load_CurrencyOrder(OrderID);

                        txbCurrency.Visibility = Visibility.Visible;
                        txbCustomerCurrecyName.Visibility = Visibility.Visible;
                        txbCurrencyCustomer.Text = ucCustomer.CustomerCode.Currency;


                        csCustomer _cus = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == Order.CurrencyOrder_CustomerID).FirstOrDefault();

                        txbCustomerCurrecyName.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == _cus.Currency_ID).FirstOrDefault().CurrencyUnit_Title;

                        // If no rate row is stored for this cost, OrderCurrencyUnitID stays 0 and
                        // no rate row is filled on save.
                        var FluctuationsCommodityPrice = LoadOperation.GetCurencyUnitCost(CostCurrencyEdit.CostCurrency_ID);
                        if (FluctuationsCommodityPrice != null)
                            OrderCurrencyUnitID = FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 ?? 0;
                    }
                    // Shown without a grid selection, because in edit mode the stored cost already
                    // names its order line.
                    grpRegisterCostProduct.Visibility = Visibility.Visible;

                    // Shows the product of the order line the stored cost belongs to.
                    txbProductName.Text = (lstDetail.Where(w => w.FactorDetail_ID == CostCurrencyEdit.CostCurrency_OrderDetailID).FirstOrDefault().FactorDetail_ProductName);
                    // When GetDeliveryAfterCost returns true for the cost's date and order, save
                    // and delete are both disabled, so the stored cost can't be changed from here.
                    if (LoadOperation.GetDeliveryAfterCost(CostCurrencyEdit.CostCurrency_Date,CostCurrencyEdit.CostCurrency_OrderID??0))
                    {
                        btnDelete.IsEnabled = false;
                        btnAdd.IsEnabled = false;
                    }
                }

                // Runs after the edit branch, so read-only mode also hides the delete button made
                // visible there.
                if (IsShow)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnDelete.Visibility = Visibility.Hidden;
                }

                // Resetting to null before assigning makes the grid rebind from scratch.
                grdOrderDetail.ItemsSource = null;
                grdOrderDetail.ItemsSource = lstDetail;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The cost entry group is shown only while a grid row is selected, and it takes that row's
        /// product name. In edit mode, picking another row moves the cost to that order line on
        /// save.
        /// </summary>
        private void grdOrderDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (grdOrderDetail.SelectedIndex > -1)
                {
                    grpRegisterCostProduct.Visibility = Visibility.Visible;
                    txbProductName.Text = (grdOrderDetail.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;
                }
                else
                    grpRegisterCostProduct.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 1 means a customer has been chosen in the embedded search, and index 2 opens the
        /// new-customer dialog. A currency customer must use the order's base unit. For a
        /// national-currency customer, the order customer's currency supplies the title, the day's
        /// rate and OrderCurrencyUnitID.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                // Example: with BaseCurrencyUnitID 3, a customer with Currency_ID 3 passes. A
                // customer with Currency_ID 4 is refused with a message, and the choice resets to
                // index 0.
                if (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode.Customer_ID > 0 && ucCustomer.CustomerCode.Currency_ID > 1)
                {

                    //شخص ارزی است
                    if (ucCustomer.CustomerCode.Currency_ID != BaseCurrencyUnitID)
                    {
                        csAsanMessageBox.Show("واحدارزی شخص ،با واحد ارزی سفارش ،باید برابر و یا واحد پیش فرض انتخاب شود", Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Information);
                        cmbCustomer.SelectedIndex = 0;
                        return;
                    }

                    txbCurrency.Visibility = Visibility.Hidden;
                    txbCustomerCurrecyName.Visibility = Visibility.Hidden;
                    //اگر برای این روز ارز ثبت شده بود ان را استفاده میکند در غیر این صورت پول واحد انتخاب میشود
                    decimal? result = LoadOperation.Check_FluctuationsCommodityPrices(ucCustomer.CustomerCode.Currency_ID, dtpDate.SelectedDateTime);
                    if (result != null)
                    {
                        txbCurrencyCustomer.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).FirstOrDefault().CurrencyUnit_Title;
                        txtCurrencyPrice.Text = result.Value.ToString("#,##");
                    }
                }
                else if (cmbCustomer.SelectedIndex == 1)
                {
                    //شخص پول ملی است


                    var Order = LoadOperation.Load_CurrencyOrder(OrderID);

                    txbCurrencyCustomer.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).FirstOrDefault().CurrencyUnit_Title;
                    txbCurrency.Visibility = Visibility.Visible;
                    txbCustomerCurrecyName.Visibility = Visibility.Visible;

                    csCustomer _cus = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == Order.CurrencyOrder_CustomerID).FirstOrDefault();

                    txbCustomerCurrecyName.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == _cus.Currency_ID).FirstOrDefault().CurrencyUnit_Title;

                    // A missing or zero rate leaves the rate box unchanged, so the user must type
                    // the rate.
                    decimal? _CurrencyPrice = LoadOperation.Check_FluctuationsCommodityPrices(_cus.Currency_ID, dtpDate.SelectedDateTime);
                    if (_CurrencyPrice != null && _CurrencyPrice > 0)
                        txtCurrencyPrice.Text = _CurrencyPrice.Value.ToString("#,##");

                    // Read by btnAdd_Click to fill a rate row from unit 1 to this unit; a null
                    // unit gives 0 and no row.
                    OrderCurrencyUnitID = _cus.Currency_ID ?? 0;

                }

                if (cmbCustomer.SelectedIndex == 2)
                {
                    newCustomerAdd();
                }

                // Reached for indexes 0, 1 and 2, but not after a refused currency customer, and
                // uses whatever customer the picker now holds.
                SetPrimeryFloatcodinglist(ucCustomer.CustomerCode.Customer_ID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Opens a modal window to define a new person, with that form's own save button hidden. It
        /// uses the quick form when CheckOptionFastNewCustomer returns true, otherwise the full
        /// form. A non-zero saved id reloads the picker's list, selects the new customer and sets
        /// cmbCustomer to index 1; an id of 0 resets it to index 0.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {

                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer() == true)
                {
                    var _win = new ucFastDefinePeople(false);
                    _win.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window _win2 = new Window()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = _win
                    };
                    _win2.FontFamily = FontFamily;
                    _win2.FontSize = FontSize;
                    // ShowDialog blocks until the window closes, so the saved id is read only
                    // after the user has finished.
                    _win2.ShowDialog();
                    idSaveCustomer = _win.idCustomerSave;
                }
                else
                {
                    var _win = new ucPeople(0);
                    _win.btnSaveNewCustomer.Visibility = Visibility.Hidden;
                    Window _win2 = new Window()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = _win
                    };
                    _win2.FontFamily = FontFamily;
                    _win2.FontSize = FontSize;
                    _win2.ShowDialog();
                    idSaveCustomer = _win.idSaveCustomer;
                }

                if (idSaveCustomer != 0)
                {
                    ucCustomer.SearchCustomer();
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family +
                        " " + ucCustomer.CustomerCode.Code;
                    cmbCustomer.SelectedIndex = 1;
                }
                else
                    cmbCustomer.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        //اگر تعریف اشخاص سریع روشن بود باید در فاکتورفورشی هم روشن شود
        bool CheckOptionFastNewCustomer()
        {
            // Defaults to false, so a missing settings row or a load error selects the full people
            // form.
            bool Result = false;
            try
            {
                SettingsGeneral _SettingsGeneral = LoadOperation.Load_SettingsGenerals();
                Result = _SettingsGeneral?.SettingsGeneral_boolValue ?? false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Result;
        }

        //ادامه هزینه
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // The inputs are checked in order: amount present, customer chosen, order line
                // chosen, amount parses, date set, rate parses. The first failure shows a message
                // and stops. After that, the user must confirm before anything is saved.
                decimal price = 0, _currencyPrice = 0;
                // Only "" and "0" are caught here; other text that won't parse as a decimal is
                // caught by the TryParse below.
                if (txtPrice.Text == "" || txtPrice.Text == "0")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "مقدار هزینه را مشخص کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                if (cmbCustomer.SelectedIndex != 1 || ucCustomer.CustomerCode.Customer_ID <= 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                // In edit mode no grid row is needed, because the stored cost's order line is used
                // instead.
                if (grdOrderDetail.SelectedIndex < 0 && costCurrency_EditID == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", " کالا را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                if (!decimal.TryParse(txtPrice.Text, out price))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterFee", "مبلغ هزینه را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;

                }

                if (dtpDate.SelectedDateTime == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterDate", "تاریخ را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                // An empty rate box fails this parse, so some rate, possibly 0, must be typed.
                if (!decimal.TryParse(txtCurrencyPrice.Text, out _currencyPrice))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterCurrencyPrice", "قیمت ارز را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DocumentFeeForOrderNumber", "سند هزینه برای سفارش شماره") + " " + FishID.ToString("#.##") + Lang.ChangLanguage("Message.BeRecorded", "ثبت گردد؟"), "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // A rate of 0 is saved as 1, e.g. a cost entered with rate 0 is recorded, and
                    // reported to the caller, at rate 1.
                    if (_currencyPrice == 0)
                        _currencyPrice = 1;

                    decimal DocumentID = LoadOperation.Max_FishID();
                    decimal DocumentCodeID = 0;

                    // A new cost takes the selected grid row as its order line. An edit takes the
                    // selected row if there is one, and otherwise keeps the stored order line. A
                    // customer with no currency is saved with unit 1.
                    CostCurrency _CostCurrency = new CostCurrency()
                    {
                        CostCurrency_CurrencyPrice = _currencyPrice,
                        CostCurrency_Dateset = DateTime.Now,
                        CostCurrency_CurrencyID = ucCustomer.CustomerCode.Currency_ID ?? 1,
                        CostCurrency_OrderID = OrderID,
                        CostCurrency_OrderDetailID = (costCurrency_EditID == 0 ? (grdOrderDetail.SelectedItem as ClassFactorDetail).FactorDetail_ID : (grdOrderDetail.SelectedItem == null ? CostCurrencyEdit.CostCurrency_OrderDetailID : (grdOrderDetail.SelectedItem as ClassFactorDetail).FactorDetail_ID)),
                        CostCurrency_Price = price,
                        CostCurrency_Recycle = false,
                        CostCurrency_FishID = FishID,
                        CostCurrency_CustomerID = ucCustomer.CustomerCode.Customer_ID,
                        CostCurrency_Date = dtpDate.SelectedDateTime.Value,
                        CostCurrency_Description = txtDescription.Text,
                        CostCurrency_USID = SharedClassStatic.USID
                    };


                    long _primeryFloatCoding = 0;
                    FluctuationsCommodityPrice FluctuationsCommodityPrice = new FluctuationsCommodityPrice();
                    // The rate row is filled only when OrderCurrencyUnitID is above 1, as from
                    // unit 1 to that unit, priced at the entered rate. Its date is the chosen date
                    // cut to the hour, e.g. 14:37 becomes 14:00. Otherwise the empty row object is
                    // passed on as it is.
                    if (OrderCurrencyUnitID > 1)
                    {
                        DateTime priceDate = new DateTime(dtpDate.SelectedDateTime.Value.Date.Year, dtpDate.SelectedDateTime.Value.Date.Month, dtpDate.SelectedDateTime.Value.Date.Day, dtpDate.SelectedDateTime.Value.TimeOfDay.Hours, 0, 0);

                        int k = 1;
                        int j = OrderCurrencyUnitID;
                        FluctuationsCommodityPrice.FluctuationsCommodityPrices_CuurencyUnitID1 = k;
                        FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 = j;
                        FluctuationsCommodityPrice.FluctuationsCommodityPrices_Date = priceDate;
                        // The entered currency rate is stored as the unit price of this rate row.
                        decimal _CuurencyUnitPrice = _currencyPrice;
                        FluctuationsCommodityPrice.FluctuationsCommodityPrices_CuurencyUnitPrice = _CuurencyUnitPrice;
                        
                    }

                    int _result = 0;
                    if (costCurrency_EditID == 0)
                    {

                        InsertEditDeleteCurrency Edit = new InsertEditDeleteCurrency();
                        // For the coding argument, a combo with at most one item uses the
                        // customer's own coding, or 0 if that is null. Otherwise it uses the
                        // selected item's parent coding, or 0 when index 0 or nothing is selected.
                        _result = Edit.SaveCostCurrecy(_CostCurrency, _primeryFloatCoding
                            , cmbPrimeryfloatCoding.Items.Count <= 1 ? ucCustomer.CustomerCode.Customer_Coding ?? 0 : (cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : 0)
                            , FluctuationsCommodityPrice
                            ,ucCustomer.CustomerCode.Currency_ID ?? 1
                            , out DocumentCodeID);

                    }
                    else if (costCurrency_EditID > 0)
                    {
                        InsertEditDeleteCurrency Edit = new InsertEditDeleteCurrency();
                        // Same arguments as the save path, plus the id of the cost being edited.
                        _result = Edit.EditCostCurrecy(_CostCurrency, _primeryFloatCoding
                            , cmbPrimeryfloatCoding.Items.Count <= 1 ? ucCustomer.CustomerCode.Customer_Coding ?? 0 : (cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : 0)
                            , FluctuationsCommodityPrice
                            , ucCustomer.CustomerCode.Currency_ID ?? 1
                            , costCurrency_EditID, out DocumentCodeID);
                    }
                    // A positive result is taken as the saved cost id. It is logged with code 554,
                    // shown together with the accounting document number, and stored as ID in
                    // CostCurrencyOrder before the panel closes. A result of 0 leaves the panel
                    // open with no message.
                    if (_result > 0)
                    {
                        ClassSettings _settings = new DataBase.ClassSettings();
                        _settings.SaveLog(554, _result, null, null, null, null, null);
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DocumentFeesFor", "سند هزینه برای") + " " + ucCustomer.CustomerCode.Name
                            + " " + ucCustomer.CustomerCode.Family + " " + Lang.ChangLanguage("Message.RecordedAccountingDocumentNumber", "ثبت شد شماره سند حسابداری") + " = " + DocumentCodeID.ToString("#.##"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                        // Summary for the caller; CostType puts the localized word for costs in
                        // front of the product name.
                        CostCurrencyOrder = new csListCostCurrencyOrder()
                        {
                            CurrencyName = txbCurrencyCustomer.Text,
                            CurrencyPrice = _currencyPrice,
                            CustomerCode = ucCustomer.CustomerCode.Code ?? 0,
                            CustomerName = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family,
                            Date = dtpDate.SelectedDateTime ?? DateTime.Now,
                            DocumentNumber = DocumentCodeID,
                            ID = _result,
                            Price = price,
                            CostType = Lang.ChangLanguage("General.Costs", "هزینه") + " " + txbProductName.Text
                        };
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without saving, so CostCurrencyOrder keeps whatever value it had.
            StaticVariable.mainWindows.closeWin(this, true);
        }

        private void cmbCustomer_KeyUp(object sender, KeyEventArgs e)
        {
            // Down arrow on the third entry opens the new-customer dialog directly. Space clears
            // the choice, focuses the customer search box and toggles the drop-down.
            if (e.Key == Key.Down && cmbCustomer.SelectedIndex == 2)
            {
                newCustomerAdd();
            }
            else if (e.Key == Key.Space)
            {
                cmbCustomer.SelectedItem = null;
                ucCustomer.txtSearchCuName.Focus();
                cmbCustomer.IsDropDownOpen = !cmbCustomer.IsDropDownOpen;
            }

        }

        /// <summary>
        /// Deletes the cost held in CostCurrencyEdit after confirmation, so it needs the cost
        /// loaded in edit mode.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The confirmation shows the cost's accounting document number, and a null number
                // shows as 0.
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DocumentID", "سند هزینه شماره") + " " + (CostCurrencyEdit.CostCurrency_DocumentIDCode ?? 0).ToString("#.##") + " "
                    + Lang.ChangLanguage("Message.For", "برای") + " " + ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), "", 
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    InsertEditDeleteCurrency insertEditDelete = new InsertEditDeleteCurrency();
                    int Result = insertEditDelete.DeleteCostCurrency(CostCurrencyEdit.CostCurrency_ID, null);
                    // The panel closes only on a positive result; otherwise it stays open with no
                    // message.
                    if (Result > 0)
                    {
                        StaticVariable.mainWindows.closeWin(this, true);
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
