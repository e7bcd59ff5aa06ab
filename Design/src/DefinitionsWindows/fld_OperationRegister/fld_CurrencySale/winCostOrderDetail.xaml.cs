/*
 * A WPF window for recording, editing, viewing or deleting a currency cost document tied to one
 * line of a currency order. The constructor stores the order, fish and edit ids and loads the
 * currency units. It then calls LoadOrderDetail, which fills the order-line grid and, in edit
 * mode, copies the stored cost record into the controls. Selecting a grid row shows the cost entry
 * group, and closing the customer combo decides which currency titles and rate appear and sets
 * OrderCurrencyUnitID. btnAdd_Click validates the inputs, builds a CostCurrency and an optional
 * rate record, and calls SaveCostCurrecy or EditCostCurrecy. On success it fills CostCurrencyOrder
 * for the caller and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Design.Classes;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for winCostOrderDetail.xaml
    /// </summary>
    public partial class winCostOrderDetail : Window
    {
        /// <summary>
        /// Assigned only after a successful save in btnAdd_Click, so a caller reading it after the
        /// window closes gets null when the user cancelled, deleted, or the save returned zero or
        /// less.
        /// </summary>
        public csListCostCurrencyOrder CostCurrencyOrder { get; set; }
        /// <summary>
        /// The single loader behind every read here: order lines, the edited record, rates, general
        /// settings and the max fish id.
        /// </summary>
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        /// <summary>
        /// Loaded only when costCurrency_EditID is positive and TahvilFinish is true, and null
        /// otherwise. The constructor uses null to pick the first grid row, and btnDelete_Click
        /// reads it for the id to delete.
        /// </summary>
        private CostCurrency CostCurrencyEdit;
        private int OrderID;
        private decimal FishID;

        RepositoryService reposit = new RepositoryService();
        List<CurrencyUnit> _CurrencyUnit = new List<CurrencyUnit>();
        /// <summary>
        /// Currency unit the order is priced in. It is set by the edit load or by the second branch
        /// of cmbCustomer_DropDownClosed. When it is above 1, btnAdd_Click fills the rate record
        /// sent with the save; otherwise it stays 0 and the rate record stays empty.
        /// </summary>
        int OrderCurrencyUnitID = 0;
        /// <summary>
        /// Zero means a new cost record; a positive value is the id of the record being edited, and
        /// it selects EditCostCurrecy over SaveCostCurrecy.
        /// </summary>
        int costCurrency_EditID = 0;
        /// <summary>
        /// Filled through the out parameter of Load_winDeliverOrderFill. A chosen customer whose
        /// Currency_ID is above 1 must match it.
        /// </summary>
        int BaseCurrencyUnitID = 0;
        /// <summary>
        /// View-only flag. It hides the add and delete buttons at the end of LoadOrderDetail,
        /// whatever TahvilFinish or the edit state decided.
        /// </summary>
        bool IsShow = false;
        /// <summary>
        /// Starts true but is always overwritten by Load_winDeliverOrderFill. False hides add and
        /// delete and skips loading the edited record.
        /// </summary>
        bool TahvilFinish = true;
        csLanguageManage Lang = new csLanguageManage();

        public winCostOrderDetail(int _OrderID, decimal _FishID, int? _costCurrency_EditID, bool _IsShow = false)
        {
            OrderID = _OrderID;
            // A null edit id becomes 0, which every later check reads as creating a new record.
            costCurrency_EditID = _costCurrency_EditID ?? 0;
            FishID = _FishID;
            IsShow = _IsShow;
            // Must run before any control is touched; every line below uses dtpDate, the grid or
            // the combo boxes.
            InitializeComponent();
            // The date falls back in steps: now, then the shared operation date if set, then in
            // edit mode the stored record date written inside LoadOrderDetail, which runs later
            // and so wins.
            dtpDate.SelectedDateTime = DateTime.Now;

            if (SharedClassStatic.OperationDatetime != null)
                dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;

            // Currency units must be loaded before LoadOrderDetail, because the edit path and the
            // customer handler look up unit titles in this list.
            _CurrencyUnit = reposit.GetCurrencyUnit();
            LoadOrderDetail();
            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
            // For a new record, index 0 raises SelectionChanged, which shows the cost group for
            // the first line. In edit mode the row whose FactorDetail_ID equals the stored
            // CostCurrency_OrderDetailID is selected, or nothing if no row matches.
            if (CostCurrencyEdit == null)
                grdOrderDetail.SelectedIndex = 0;
            else
                grdOrderDetail.SelectedItem = grdOrderDetail.Items.OfType<ClassFactorDetail>().FirstOrDefault(w => w.FactorDetail_ID == CostCurrencyEdit.CostCurrency_OrderDetailID);
        }

        #region Method

        /// <summary>
        /// متد لود جزئیات سفارش
        /// </summary>
        private void LoadOrderDetail()
        {
            try
            {
                // Filled by Load_CostOrder_Edit and handed to SetPrimeryFloatcodinglist so the
                // stored coding can be restored for the loaded customer.
                long? customerPrimeryFloadCode = 0;
                // Returns the grid rows for the order as of now and sets BaseCurrencyUnitID and
                // TahvilFinish in the same call.
                var lstDetail = LoadOperation.Load_winDeliverOrderFill(DateTime.Now, OrderID, out BaseCurrencyUnitID, out TahvilFinish);

                // When TahvilFinish is false the edit record is never loaded, but the grid is
                // still filled below.
                if (TahvilFinish == false)
                {
                    btnAdd.Visibility = System.Windows.Visibility.Collapsed;
                    btnDelete.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    if (costCurrency_EditID > 0)
                    {
                        btnDelete.Visibility = System.Windows.Visibility.Visible;
                        CostCurrencyEdit = LoadOperation.Load_CostOrder_Edit(costCurrency_EditID, out customerPrimeryFloadCode);
                        // The customer is looked up only in the list the customer control already
                        // holds. A miss shows a message and returns early, before the grid source
                        // is set and before the IsShow check.
                        ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == CostCurrencyEdit.CostCurrency_CustomerID).FirstOrDefault();
                        //------فقط اشخاصی که دسترسی دارند
                        if (ucCustomer.CustomerCode == null)
                        {
                            AsanMessageBox.csAsanMessageBox.Show("محدودیت دسترسی", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        //------
                        ucCustomer.lblSEarchPersonDef.Text = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + ucCustomer.CustomerCode.Code;
                        // Opening and then closing the drop-down raises DropDownClosed, so the
                        // customer handler runs its currency, rate and coding setup for the loaded
                        // customer. The fields written after this then overwrite the price, date
                        // and rate it produced.
                        cmbCustomer.SelectedIndex = 1;
                        cmbCustomer.IsDropDownOpen = true;
                        cmbCustomer.IsDropDownOpen = false;

                        // The "#,###" format groups thousands: 1234567 shows as "1,234,567", while
                        // 0 becomes an empty string, which btnAdd_Click later rejects as a missing
                        // price.
                        txtPrice.Text = (CostCurrencyEdit.CostCurrency_Price ?? 0).ToString("#,###");
                        dtpDate.SelectedDateTime = CostCurrencyEdit.CostCurrency_Date;
                        txtDescription.Text = CostCurrencyEdit.CostCurrency_Description;
                        txtCurrencyPrice.Text = CostCurrencyEdit.CostCurrency_CurrencyPrice.Value.ToString("#,###");
                        // Called after the drop-down toggle so the stored coding replaces the list
                        // the handler built with a null code.
                        SetPrimeryFloatcodinglist(CostCurrencyEdit.CostCurrency_CustomerID, customerPrimeryFloadCode);

                        // For a customer in a unit above 1, only that customer's currency is
                        // shown. Otherwise both the customer's currency and the order owner's
                        // currency are shown, and OrderCurrencyUnitID is recovered from the second
                        // unit of the stored rate record.
                        if (ucCustomer.CustomerCode.Currency_ID > 1)
                        {
                            txbCurrency.Visibility = System.Windows.Visibility.Collapsed;
                            txbCustomerCurrecyName.Visibility = System.Windows.Visibility.Collapsed;
                            txbCurrencyCustomer.Text = ucCustomer.CustomerCode.Currency;
                        }
                        else
                        {
                            var order = LoadOperation.Load_CurrencyOrder(OrderID);
                            //------نمایش دادن ارز  origi و نهایی بر اساس هزینه
                            txbCurrency.Visibility = System.Windows.Visibility.Visible;
                            txbCustomerCurrecyName.Visibility = System.Windows.Visibility.Visible;
                            txbCurrencyCustomer.Text = ucCustomer.CustomerCode.Currency;

                            var customer = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == order.CurrencyOrder_CustomerID).FirstOrDefault();
                            txbCustomerCurrecyName.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == customer.Currency_ID).FirstOrDefault().CurrencyUnit_Title;

                            //------واحد ارزی نوع سند هزینه ارزی

                            var IDUnit = LoadOperation.GetCurencyUnitCost(CostCurrencyEdit.CostCurrency_ID);
                            if (IDUnit != null)
                            {
                                // With no stored second unit this falls to 0, so a re-save sends
                                // an empty rate record.
                                OrderCurrencyUnitID = IDUnit.FluctuationsCommodityPrices_CurrencyUnitIID2 ?? 0;
                            }

                            //------
                        }

                        grpRegisterCostProduct.Visibility = System.Windows.Visibility.Visible;
                        // Product name comes from the line whose FactorDetail_ID matches the
                        // stored detail id, and is empty when none matches.
                        txbProductName.Text = lstDetail.Where(w => w.FactorDetail_ID == CostCurrencyEdit.CostCurrency_OrderDetailID).FirstOrDefault()?.FactorDetail_ProductName ?? "";

                        // When GetDeliveryAfterCost is true for this date and order, both buttons
                        // stay visible but disabled, so the record can be viewed but neither
                        // re-saved nor deleted.
                        if (LoadOperation.GetDeliveryAfterCost(CostCurrencyEdit.CostCurrency_Date, CostCurrencyEdit.CostCurrency_OrderID ?? 0))
                        {
                            btnDelete.IsEnabled = false;
                            btnAdd.IsEnabled = false;
                        }
                    }
                    
                }

                if (IsShow == true)
                {
                    btnAdd.Visibility = System.Windows.Visibility.Collapsed;
                    btnDelete.Visibility = System.Windows.Visibility.Collapsed;
                }

                // Clearing the source before assigning forces the grid to rebind even if the same
                // list object were passed again.
                grdOrderDetail.ItemsSource = null;
                grdOrderDetail.ItemsSource = lstDetail;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// متد بررسی نمایش گزینه فراخوانی سریع مشتری جدید
        /// </summary>
        /// <returns>بولی خروجی</returns>
        private bool CheckOptionFastNewCustomer()
        {
            // Returns false when the setting is missing, its value is null, or loading throws;
            // otherwise it returns the stored boolean.
            bool _FastNewCustomer = false;

            try
            {
                var setting = LoadOperation.Load_SettingsGenerals();
                if (setting != null)
                    _FastNewCustomer = setting.SettingsGeneral_boolValue ?? false;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return _FastNewCustomer;
        }

        #endregion

        #region Event


        /// <summary>
        /// انتخاب کالای سفارش برای دادن هزینه
        /// </summary>
        private void grdOrderDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // With no selection the entry group is hidden, so a cost can only be typed against
                // a chosen order line.
                if (grdOrderDetail.SelectedIndex > -1)
                {
                    grpRegisterCostProduct.Visibility = System.Windows.Visibility.Visible;
                    txbProductName.Text = (grdOrderDetail.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;
                }
                else
                    grpRegisterCostProduct.Visibility = System.Windows.Visibility.Collapsed;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// در زمان تغییر شخص و واحد ارز آن نمایش ارز و قیمت ارز
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // First branch: a real customer whose own unit is above 1. Such a customer must
                // use the order's base unit. Otherwise the combo resets to index 0 and the method
                // returns before the coding list is refreshed.
                if (cmbCustomer?.SelectedIndex == 1 && ucCustomer?.CustomerCode?.Customer_ID > 0 && ucCustomer?.CustomerCode?.Currency_ID > 1)
                {
                    if (ucCustomer.CustomerCode.Currency_ID != BaseCurrencyUnitID)
                    {
                        AsanMessageBox.csAsanMessageBox.Show("واحدارزی شخص ،با واحد ارزی سفارش ،باید برابر و یا واحد پیش فرض انتخاب شود", Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        cmbCustomer.SelectedIndex = 0;
                        return;
                    }

                    txbCurrency.Visibility = System.Windows.Visibility.Collapsed;
                    txbCustomerCurrecyName.Visibility = System.Windows.Visibility.Collapsed;

                    // Looks up the rate for the customer's unit at the chosen date; with no rate
                    // found, the title and rate boxes keep their previous text. This branch leaves
                    // OrderCurrencyUnitID unchanged.
                    var Price = LoadOperation.Check_FluctuationsCommodityPrices(ucCustomer.CustomerCode.Currency_ID, dtpDate.SelectedDateTime);

                    if (Price != null)
                    {
                        txbCurrencyCustomer.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).FirstOrDefault().CurrencyUnit_Title;
                        txtCurrencyPrice.Text = Price.Value.ToString("#,###");
                    }
                }
                //------ پر کردن ارز و واحد ارز نوع سند هزینه ارزی و ارز پیش فرض
                else if (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode.Customer_ID != 0)
                {
                    var order = LoadOperation.Load_CurrencyOrder(OrderID);
                    var customer = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == order.CurrencyOrder_CustomerID).FirstOrDefault();

                    txbCurrencyCustomer.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).FirstOrDefault().CurrencyUnit_Title;
                    txbCurrency.Visibility = System.Windows.Visibility.Visible;
                    txbCustomerCurrecyName.Visibility = System.Windows.Visibility.Visible;
                    txbCustomerCurrecyName.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == customer.Currency_ID).FirstOrDefault().CurrencyUnit_Title;

                    var Price = LoadOperation.Check_FluctuationsCommodityPrices(customer.Currency_ID, dtpDate.SelectedDateTime);

                    // Only a positive rate replaces the text; a null or zero rate keeps what was
                    // typed.
                    if (Price != null && Price > 0)
                        txtCurrencyPrice.Text = Price.Value.ToString("#,###");

                    OrderCurrencyUnitID = customer.Currency_ID ?? 0;


                }

                //------اگر شخص جدید انخاب شود
                /// رکورد جدید تعریف کنید
                if (cmbCustomer.SelectedIndex == 2)
                {
                    newCustomerAdd();
                }

                // Runs on every path that did not return early, including index 0, and rebuilds
                // the coding list for whichever customer the control now holds.
                SetPrimeryFloatcodinglist(ucCustomer.CustomerCode.Customer_ID, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تعریف رکورد جدید برای مشتری و اضافه کردن به لیست
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;
                // The general setting chooses between the short define-person dialog and the full
                // one. Each has its own save button hidden and is shown modally, so the saved id
                // is read only after the user closes it.
                if (CheckOptionFastNewCustomer())
                {
                    fld_Definitions.fld_People.ucFastDefinePeople UC = new fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                    UC.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    Window Win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = UC };
                    Win.FontFamily = FontFamily;
                    Win.FontSize = FontSize;
                    Win.ShowDialog();
                    idSaveCustomer = UC.idCustomerSave;
                }
                else
                {
                    fld_Definitions.fld_People.ucPeople UC = new fld_Definitions.fld_People.ucPeople(0);
                    UC.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    Window Win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = UC };
                    Win.FontFamily = FontFamily;
                    Win.FontSize = FontSize;
                    Win.ShowDialog();
                    idSaveCustomer = UC.idSaveCustomer;
                }

                // A nonzero id means a person was saved. The customer search is refreshed so the
                // new person is in lstAllCustomer, then selected and shown. Otherwise the combo
                // goes back to index 0.
                if (idSaveCustomer != 0)
                {
                    ucCustomer.SearchCustomer();
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + ucCustomer.CustomerCode.Code;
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

        /// <summary>
        /// ذخیره سند هزینه ارزی
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal price, CurrencyPrice = 0;

                #region Validate

                // Only an empty box or a literal "0" is caught here; other text is checked by the
                // TryParse below.
                if (txtPrice.Text == "" || txtPrice.Text == "0")
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "مقدار هزینه را مشخص کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                if (cmbCustomer.SelectedIndex != 1 || ucCustomer.CustomerCode.Customer_ID <= 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // In edit mode no grid row is needed, because the stored detail id is used when
                // nothing is selected.
                if (grdOrderDetail.SelectedIndex < 0 && costCurrency_EditID == 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", " کالا را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // decimal.TryParse uses number style with thousands separators, so the "#,###"
                // text written at load, such as "1,234,567", parses back to 1234567.
                if (decimal.TryParse(txtPrice.Text, out price) == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterFee", "مبلغ هزینه را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                if (dtpDate.SelectedDateTime == null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterDate", "تاریخ را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // An empty rate box fails here, while "0" passes and is turned into 1 before
                // saving.
                if (decimal.TryParse(txtCurrencyPrice.Text, out CurrencyPrice) == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterCurrencyPrice", "قیمت ارز را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                //------Check تحویل کالا
                /// اگر کالا تمام تحویل گرفته شده باشد دیگر امکان ثبت هزینه وجود ندارد
                var resualts = SharedClassStatic.asan_dbAsan7_Shared.sp_CurrencyOrderBuycalc(dtpDate.SelectedDateTime, OrderID).ToList();
                var RemainCount = resualts.Where(a => a.Product_ID == (grdOrderDetail.SelectedItem as ClassFactorDetail)?.FactorDetail_ProductID
                && a.remainCount == 0).FirstOrDefault();

                if (RemainCount != null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductWasDelivered,YouCan'tSaveCostCurrencyForthisProduct", "این کالا قبلا به طور کامل تحویل گرفته شده و امکان ثبت هزینه برای این کالا وجود ندارد."), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                #endregion


                #region Save

                // "#.##" prints the fish id without trailing zeros: 125 shows as "125" and 12.5 as
                // "12.5".
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DocumentFeeForOrderNumber", " سند هزینه برای سفارش شماره ") + " " + FishID.ToString("#.##") + Lang.ChangLanguage("Message.BeRecorded", "ثبت گردد؟"), "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // A zero rate is stored as 1, so the price is taken at face value.
                    if (CurrencyPrice == 0)
                        CurrencyPrice = 1;

                    decimal maxId = LoadOperation.Max_FishID();
                    decimal resultCode = 0;

                    // For a new record the detail id is the selected row's OrderDetail_ID. In edit
                    // mode it is the selected row's FactorDetail_ID, or the stored detail id when
                    // no row is selected. A customer with no currency unit is saved with unit 1.
                    CostCurrency db = new CostCurrency()
                    {
                        CostCurrency_CurrencyPrice = CurrencyPrice,
                        CostCurrency_Dateset = DateTime.Now,
                        CostCurrency_CurrencyID = ucCustomer.CustomerCode.Currency_ID ?? 1,
                        CostCurrency_OrderID = OrderID,
                        CostCurrency_OrderDetailID = (costCurrency_EditID == 0) ? (grdOrderDetail.SelectedItem as ClassFactorDetail).OrderDetail_ID : (grdOrderDetail.SelectedItem != null ? (grdOrderDetail.SelectedItem as ClassFactorDetail).FactorDetail_ID : CostCurrencyEdit.CostCurrency_OrderDetailID),
                        CostCurrency_Price = price,
                        CostCurrency_Recycle = false,
                        CostCurrency_FishID = FishID,
                        CostCurrency_CustomerID = ucCustomer.CustomerCode.Customer_ID,
                        CostCurrency_Date = dtpDate.SelectedDateTime.Value,
                        CostCurrency_Description = txtDescription.Text,
                        CostCurrency_USID = SharedClassStatic.USID,
                    };

                    // Stays 0 and is passed as the second argument of both the save and the edit
                    // call.
                    long Customer_Coding = 0;
                    // Always created and always passed; its fields are set only when
                    // OrderCurrencyUnitID is above 1.
                    var p = new FluctuationsCommodityPrice();

                    if (OrderCurrencyUnitID > 1)
                    {
                        int Currency = -1;
                        int Origin = -1;
                        DateTime Date;
                        decimal Fee;

                        Date = dtpDate.SelectedDateTime.Value.Date;

                        // Keeps the hour of the chosen time and drops minutes and seconds, so
                        // 14:37:52 is stored as 14:00:00 of the same day.
                        Date = new DateTime(Date.Year, Date.Month, Date.Day, dtpDate.SelectedDateTime.Value.TimeOfDay.Hours, 0, 0);

                        Currency = 1;
                        Origin = OrderCurrencyUnitID;

                        // The record prices unit 1 against the order unit, and the entered currency
                        // price is used as the rate value.
                        p.FluctuationsCommodityPrices_CuurencyUnitID1 = Currency;
                        p.FluctuationsCommodityPrices_CurrencyUnitIID2 = Origin;
                        p.FluctuationsCommodityPrices_Date = Date;

                        // The rate value is the entered currency price after a 0 has been replaced
                        // by 1.
                        Fee = CurrencyPrice;
                        p.FluctuationsCommodityPrices_CuurencyUnitPrice = Fee;


                    }

                    int result = 0;

                    if (costCurrency_EditID == 0)
                    {
                        InsertEditDeleteCurrency insert = new InsertEditDeleteCurrency();

                        // Coding argument: with at most one item in the coding combo, the
                        // customer's own Customer_Coding is used (0 if null). With more items, no
                        // selection or index 0 gives 0, and any other index gives that item's
                        // ParentCoding_Coding. resultCode receives the accounting document number
                        // shown below.
                        result = insert.SaveCostCurrecy(db, Customer_Coding, cmbPrimeryfloatCoding.Items.Count <= 1 ? (ucCustomer.CustomerCode.Customer_Coding ?? 0) : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? 0 : ((cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0)), p, ucCustomer.CustomerCode.Currency_ID ?? 1, out resultCode, null);

                    }
                    else if (costCurrency_EditID > 0)
                    {
                        InsertEditDeleteCurrency insert = new InsertEditDeleteCurrency();

                        // Same arguments as the save path, plus the id of the record being
                        // replaced.
                        result = insert.EditCostCurrecy(db, Customer_Coding, cmbPrimeryfloatCoding.Items.Count <= 1 ? (ucCustomer.CustomerCode.Customer_Coding ?? 0) : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? 0 : ((cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0)), p, ucCustomer.CustomerCode.Currency_ID ?? 1, costCurrency_EditID, out resultCode);

                    }

                    // A positive result counts as success and is used both as the logged record id
                    // and as the ID of the returned row. With zero or less the window stays open
                    // and no message is shown.
                    if (result > 0)
                    {
                        ClassSettings clasSetting = new ClassSettings();
                        clasSetting.SaveLog(554, result);
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DocumentFeesFor","سند هزینه برای") + " " + ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + Lang.ChangLanguage("Message.RecordedAccountingDocumentNumber","ثبت شد شماره سند حسابداری") + " = " + resultCode.ToString("#.##"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // The returned row gives the caller what it needs to list the new cost
                        // without reloading: currency title, rate, customer, date, document number
                        // and price.
                        CostCurrencyOrder = new csListCostCurrencyOrder() { CurrencyName = txbCurrencyCustomer.Text, CurrencyPrice = CurrencyPrice, CustomerCode = ucCustomer.CustomerCode.Code ?? 0, CustomerName = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family, Date = dtpDate.SelectedDateTime ?? DateTime.Now, DocumentNumber = resultCode, ID = result, Price = price, CostType = Lang.ChangLanguage("General.Costs", "هزینه") + " " + txbProductName.Text ?? "" };
                        this.Close();
                    }


                #endregion
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بستن پنجره
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closing after confirmation leaves CostCurrencyOrder null, so the caller sees
                // nothing saved.
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                   Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation)
                   == MessageBoxResult.Yes)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تعریف سریع ، تعریف رکورد جدید شخص
        /// </summary>
        private void cmbCustomer_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The Down arrow on the new-person entry opens the define dialog. Space clears the
            // selection, moves focus to the customer search box and toggles the drop-down. Closing
            // it that way raises DropDownClosed like a mouse close.
            if (e.Key == System.Windows.Input.Key.Down && cmbCustomer.SelectedIndex == 2)
            {
                newCustomerAdd();
            }
            else if (e.Key == System.Windows.Input.Key.Space)
            {
                cmbCustomer.SelectedItem = null;
                ucCustomer.txtSearchCuName.Focus();
                cmbCustomer.IsDropDownOpen = !cmbCustomer.IsDropDownOpen;
            }
        }

        /// <summary>
        /// Deletes the record being edited. It relies on CostCurrencyEdit, which is loaded only in
        /// the edit path where this button is made visible.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The prompt names the stored accounting document number, with a null number
                // formatted from 0, and the customer's name.
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DocumentID", "سند هزینه شماره") + " " + (CostCurrencyEdit.CostCurrency_DocumentIDCode ?? 0).ToString("#.##") + " " + Lang.ChangLanguage("Message.For", "برای") + " " + ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    int resualt = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCurrency().DeleteCostCurrency(CostCurrencyEdit.CostCurrency_ID, null);

                    // The window closes only when the delete returns a positive count.
                    // CostCurrencyOrder stays null, so the caller cannot tell a delete from a
                    // cancel by it.
                    if (resualt > 0)
                    {
                        this.Close();
                    }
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
