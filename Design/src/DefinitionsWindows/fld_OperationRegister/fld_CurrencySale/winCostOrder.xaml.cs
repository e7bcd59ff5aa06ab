/*
 * Spreads one cost amount over the remaining rows of a currency order and saves the result as cost
 * records. The constructor loads the currency units and the order's detail rows. It then opens and
 * closes the customer combo so that its DropDownClosed handler fills the currency labels, the rate
 * box and OrderCurrencyUnitID. btnAdd_Click checks the inputs and calls calcUlateDetailCost, which
 * writes a share into each row's CostCurrencyForEveryRow and sets IsCalcOk. btnSaveTodb_Click runs
 * InsertCostInDataBase only once that flag is set, and the window closes itself when the save
 * returns a positive ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Design.Classes;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Windows.Interop;
using AsanControls;
using FarsiLibrary.WPF.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for winCostOrder.xaml
    /// </summary>
    public partial class winCostOrder : Window
    {
        #region [-V R I A B L E S-]
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        int CostCurr;
        /// <summary>
        /// Loader used for the order rows, the order header, the stored currency rates and the
        /// general settings.
        /// </summary>
        DataBase.GetFromDatabase.GetCurrencyorderLoad LoadOperation = new DataBase.GetFromDatabase.GetCurrencyorderLoad();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Currency units read once in the constructor; the combo handler and the save look up
        /// titles and cost codings here by CurrencyUnit_ID.
        /// </summary>
        List<CurrencyUnit> _CurrencyUnit = new List<CurrencyUnit>();
        /// <summary>
        /// Detail rows of the order shown in grdOrderDetail; the calculation writes each row's
        /// share into them, and the save turns each row into one CostCurrency.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstOrderDetail = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
        decimal FishID = 0;
        int OrderID = 0;
        /// <summary>
        /// Currency of the order's own customer, set only when the combo falls back to that
        /// customer, and reset to 0 when a person with a non-default currency is picked; a value
        /// above 1 makes the save fill a rate record.
        /// </summary>
        int OrderCurrencyUnitID = 0;
        /// <summary>
        /// Filled by the order load through an out parameter; a picked person's currency must equal
        /// it.
        /// </summary>
        int BaseCurrencyUnitID = 0;
        /// <summary>
        /// Set after a successful calculation; the save button does nothing until it is true.
        /// </summary>
        bool IsCalcOk = false;
        /// <summary>
        /// ID returned by SaveCostCurrecyList; a positive value closes the window.
        /// </summary>
        public int Cost_lastID = 0;
        /// <summary>
        /// Filled by the order load through an out parameter.
        /// </summary>
        bool TahvilFinish = true;

        public SharedDLL.fld_ControlClass.fld_CurrencyOrder.csListCostCurrencyOrder CostCurrencyOrder
        {
            get;
            set;
        }

        int? OrderDetailID;
        #endregion

        /// <summary>
        /// Fields are stored before InitializeComponent, and the currency units are loaded before
        /// LoadCostCurrency, because loading fires the combo handler, which reads OrderID and
        /// _CurrencyUnit.
        /// </summary>
        public winCostOrder(int _Orderid, decimal _FishID, int _CostCurrID, int? _OrderDetailID = null)
        {
            FishID = _FishID;
            OrderID = _Orderid;
            CostCurr = _CostCurrID;
            OrderDetailID = _OrderDetailID;
            InitializeComponent();
            // Defaults to the current time; a shared operation date, when one is set, replaces it
            // just below.
            dtpDate.SelectedDateTime = DateTime.Now;
            _CurrencyUnit = reposit.GetCurrencyUnit();
            LoadCostCurrency();

            if (SharedDLL.SharedClassStatic.OperationDatetime != null)
                dtpDate.SelectedDateTime = SharedDLL.SharedClassStatic.OperationDatetime;

            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
        }

        /// <summary>
        /// Does nothing when OrderID is 0 or negative; any exception goes to the shared exception
        /// handler.
        /// </summary>
        public void LoadCostCurrency()
        {
            try
            {
                if (OrderID > 0)
                {
                    lstOrderDetail = LoadOperation.Load_winDeliverOrderFill(DateTime.Now, OrderID, out BaseCurrencyUnitID, out TahvilFinish);
                    // Opening and then closing the drop-down raises DropDownClosed, so
                    // cmbCustomer_DropDownClosed runs once with the initial selection and fills
                    // the currency fields.
                    cmbCustomer.IsDropDownOpen = true;
                    cmbCustomer.IsDropDownOpen = false;
                    // The source is cleared first so that the grid rebinds to the list even when
                    // it is the same object.
                    grdOrderDetail.ItemsSource = null;
                    grdOrderDetail.ItemsSource = lstOrderDetail; 
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Type 1 splits _costAmount by each row's value (fee times remaining count), and type 2
        /// splits it by remaining count; any other type changes no row but still rebinds the grid
        /// and sets IsCalcOk.
        /// </summary>
        public void calcUlateDetailCost(int _TypeAmountOrTedad, decimal _costAmount)
        {
            try
            {
                if (_TypeAmountOrTedad == 1)
                {
                    // A zero fee stops the split by value and leaves IsCalcOk unchanged.
                    if (lstOrderDetail.Any(a => a.FactorDetail_Fee == 0))
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DeliveredProductsMustHavePrice", "مبلغ فی نمی تواند صفر باشند")
                             , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error); 
                        return;
                    }

                    // The multiplication binds tighter than ??, so a row whose fee or remaining
                    // count is null counts as 0.
                    var _total = lstOrderDetail.Sum(p => p.FactorDetail_Fee * p.RemainCount ?? 0);
                    foreach (var p in lstOrderDetail)
                    {
                        // Example: rows worth 10×2=20 and 5×6=30 give a total of 50, so a cost of
                        // 100 becomes 40 and 60; a row worth 0, or a cost of 0, gets 0 without
                        // dividing.
                        p.CostCurrencyForEveryRow = (((p.FactorDetail_Fee * p.RemainCount ?? 0) * _costAmount) == 0) ? 0
                            : (((p.FactorDetail_Fee * p.RemainCount ?? 0) * _costAmount) / _total);
                    }
                }
                else if (_TypeAmountOrTedad == 2)
                {
                    // Holds the cost per remaining unit, not a total: counts 2 and 6 with a cost
                    // of 100 give 12.5, so the rows get 25 and 75. A zero sum gives a rate of 0,
                    // and every row gets 0.
                    var _total = lstOrderDetail.Sum(p => p.RemainCount ?? 0) == 0 ? 0 : _costAmount / lstOrderDetail.Sum(p => p.RemainCount ?? 0);
                    foreach (var p in lstOrderDetail)
                    {
                        p.CostCurrencyForEveryRow = (p.RemainCount ?? 0) * _total;
                    }

                }
                grdOrderDetail.ItemsSource = null;
                grdOrderDetail.ItemsSource = lstOrderDetail;
                IsCalcOk = true;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads the rate box, the floating-coding combo, the chosen customer and the date, and
        /// sends one cost record per detail row, with an optional rate record, to
        /// SaveCostCurrecyList. Any check that fails shows a message and returns before anything is
        /// saved.
        /// </summary>
        public void InsertCostInDataBase()
        {
            try
            {
                decimal currityPrice = 0;
                // The rate box is always parsed here, even when btnAdd_Click skipped that check
                // because the customer uses the default currency.
                if (!decimal.TryParse(txtCurrencyPrice.Text, out currityPrice))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterCurrencyPrice", "قیمت ارز را وارد نمایید")
                        , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Only when the combo offers more than one item does a choice above index 0 become
                // required.
                if (cmbPrimeryfloatCoding.Items.Count > 1)
                    if (cmbPrimeryfloatCoding.SelectedIndex < 1)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است")
                            , Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                // Repeats the zero-fee check, because a split by count runs without it.
                if (lstOrderDetail.Any(a => a.FactorDetail_Fee == 0))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DeliveredProductsMustHavePrice", "مبلغ فی  نمی تواند صفر باشند")
                        , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // An entered rate of 0 is saved as 1.
                if (currityPrice == 0) currityPrice = 1;

                List<CostCurrency> lstCostCurrency = new List<CostCurrency>();

                // Cost coding of the currency unit that matches the customer's currency; when no
                // unit matches it stays null, and 0 is passed to the save.
                var BaseCostCodingID =
                _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).Select(w => w.CurrencyUnit_CostCoding).FirstOrDefault();

                foreach (var cost in lstOrderDetail)
                {
                    // Each record takes its price from the share the calculation wrote into the
                    // row; a customer with no currency is saved with currency 1.
                    CostCurrency currcost = new CostCurrency()
                    {
                        CostCurrency_CurrencyPrice = currityPrice,
                        CostCurrency_Dateset = DateTime.Now,
                        CostCurrency_CurrencyID = ucCustomer.CustomerCode.Currency_ID ?? 1,
                        CostCurrency_OrderID = OrderID,
                        CostCurrency_OrderDetailID = cost.OrderDetail_ID,
                        CostCurrency_Price = cost.CostCurrencyForEveryRow,
                        CostCurrency_Recycle = false,
                        CostCurrency_FishID = 0,
                        CostCurrency_CustomerID = ucCustomer.CustomerCode.Customer_ID,
                        CostCurrency_Date = dtpDate.SelectedDateTime.Value,
                        CostCurrency_Description = txtDescription.Text,
                        CostCurrency_USID = SharedDLL.SharedClassStatic.USID
                    };
                    lstCostCurrency.Add(currcost);
                }


                // Passed to the save in every case, but its fields are filled only when the
                // order's own currency is not the default one.
                FluctuationsCommodityPrice fluctuation = new FluctuationsCommodityPrice();
                if (OrderCurrencyUnitID > 1)
                {
                    int _CuurencyUnitID1 = -1;
                    int _CurrencyUnitIID2 = -1;
                    // The selected date, cut down to the whole hour: 14:37 becomes 14:00.
                    DateTime _fluctuationDate = new DateTime(dtpDate.SelectedDateTime.Value.Date.Year, dtpDate.SelectedDateTime.Value.Date.Month, dtpDate.SelectedDateTime.Value.Date.Day, dtpDate.SelectedDateTime.Value.TimeOfDay.Hours, 0, 0);
                    _CuurencyUnitID1 = 1;
                    _CurrencyUnitIID2 = OrderCurrencyUnitID;

                    fluctuation.FluctuationsCommodityPrices_CuurencyUnitID1 = _CuurencyUnitID1;
                    fluctuation.FluctuationsCommodityPrices_CurrencyUnitIID2 = _CurrencyUnitIID2;
                    fluctuation.FluctuationsCommodityPrices_Date = _fluctuationDate;

                    // Convert.ToDecimal parses with the current culture, so the thousands
                    // separators written by the combo handler are accepted.
                    var _currency_Price = Convert.ToDecimal(txtCurrencyPrice.Text.Trim());
                    fluctuation.FluctuationsCommodityPrices_CuurencyUnitPrice = _currency_Price;

                }

                SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCurrency InsertOperation = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCurrency();
                // The coding argument is the customer's own coding when the floating combo has one
                // item or none; otherwise it is the selected item's parent coding. Index 0 with
                // more items never gets here, because of the check above.
                Cost_lastID = InsertOperation.SaveCostCurrecyList(lstCostCurrency,
                    BaseCostCodingID ?? 0,
                    cmbPrimeryfloatCoding.Items.Count <= 1 ? ucCustomer.CustomerCode.Customer_Coding ?? 0 : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? 0 : (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0),
                    fluctuation,
                    ucCustomer.CustomerCode.Currency_ID ?? 1,
                    ucCustomer.CustomerCode.Customer_ID,
                    FishID);

                //ثبت لاگ
                DataBase.ClassSettings setting = new DataBase.ClassSettings();
                setting.SaveLog(554, 0, default(decimal?), default(int?), default(DateTime?), default(DateTime?), null);
                // A save that returns 0 or less leaves the window open, so the user can try again.
                if (Cost_lastID > 0)
                {
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region [-E V E N T S-]
        /// <summary>
        /// Checks run in order: cost text, picked person, cost number, date, then the rate for a
        /// non-default currency. The first one that fails shows its message and stops.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal CostAmount = 0;
                decimal CurrencyPrice = 0;
                // An empty box or a literal "0" is rejected before parsing; text such as "0.0"
                // passes this check.
                if (txtPrice.Text == "" || txtPrice.Text == "0")
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "مقدار هزینه را مشخص کنید")
                        , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Only index 1 with a real customer counts as a chosen person; the order's own
                // customer at index 0 is not accepted here.
                if (!(cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode.Customer_ID > 0))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "نام شخص را انتخاب نمایید")
                            , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                if (!decimal.TryParse(txtPrice.Text, out CostAmount))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterFee", "مبلغ هزینه را وارد نمایید")
                        , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                if (!dtpDate.SelectedDateTime.HasValue)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterDate", "تاریخ را وارد نمایید")
                        , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }


                // The rate is required only when the customer's currency is above 1; the parsed
                // value is not used further here.
                if ((ucCustomer.CustomerCode.Currency_ID ?? 1) > 1)
                    if (!decimal.TryParse(txtCurrencyPrice.Text, out CurrencyPrice))
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterCurrencyPrice", "قیمت ارز را وارد نمایید")
                            , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                // The Amount radio button selects the split by value (1); anything else selects
                // the split by count (2).
                calcUlateDetailCost(rdoAmount.IsChecked == true ? 1 : 2, CostAmount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Closes only after the user answers Yes; the calculated data is simply dropped.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?",
                       "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                       MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// At index 1, with a customer whose currency is not the default one, the currency must
        /// match the order's base currency. Every other selection falls back to the order's own
        /// customer and its currency. Index 2 then also opens the new-person dialog, and the
        /// floating codings are reloaded in every case.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode.Customer_ID > 0
                 && ((ucCustomer.CustomerCode.Currency_ID ?? 1) > 1))
                {

                    // A mismatch resets the combo to 0 and returns, so no labels, rate or codings
                    // are refreshed.
                    if ((ucCustomer.CustomerCode.Currency_ID ?? 1) != BaseCurrencyUnitID)
                    {

                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("واحدارزی شخص ،با واحد ارزی سفارش ،باید برابر و یا واحد پیش فرض انتخاب شود"
                            , Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Information);
                        cmbCustomer.SelectedIndex = 0;
                        return;
                    }

                    txbCustomerCurrecyName.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).FirstOrDefault().CurrencyUnit_Title;

                    TypeCurrency.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).FirstOrDefault().CurrencyUnit_Title;

                    var _rate = LoadOperation.Check_FluctuationsCommodityPrices(ucCustomer.CustomerCode.Currency_ID, dtpDate.SelectedDateTime);
                    // Only a positive stored rate replaces the box text, so an existing entry
                    // survives when no rate is found.
                    if (_rate != null && _rate > 0)
                        if (_rate.HasValue)
                        {
                            // The "#,###" format rounds away fractions and adds group separators:
                            // 1234.56 is shown as 1,235.
                            txtCurrencyPrice.Text = _rate.Value.ToString("#,###");
                        }

                    // Cleared so that InsertCostInDataBase builds no rate record for this path.
                    OrderCurrencyUnitID = 0;
                }
                else
                {
                    // The order's customer is searched in the full customer list by the ID stored
                    // on the order header.
                    var order = LoadOperation.Load_CurrencyOrder(OrderID);
                    var customer = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == order.CurrencyOrder_CustomerID).FirstOrDefault();

                    txbCustomerCurrecyName.Text = _CurrencyUnit.Where(w => w.CurrencyUnit_ID == customer.Currency_ID).FirstOrDefault().CurrencyUnit_Title;

                    // Shows the selected customer's currency title, or an empty string when that
                    // customer has no currency.
                    TypeCurrency.Text = ucCustomer.CustomerCode.Currency_ID != null ? _CurrencyUnit.Where(w => w.CurrencyUnit_ID == ucCustomer.CustomerCode.Currency_ID).FirstOrDefault().CurrencyUnit_Title : "";

                    var _rate = LoadOperation.Check_FluctuationsCommodityPrices(customer.Currency_ID, dtpDate.SelectedDateTime);
                    if (_rate != null && _rate > 0)
                        if (_rate.HasValue)
                        {
                            txtCurrencyPrice.Text = _rate.Value.ToString("#,###");
                        }
                    // A customer with no currency gives 0, which keeps the save from filling the
                    // rate record.
                    this.OrderCurrencyUnitID = customer.Currency_ID ?? 0;

                }

                if (cmbCustomer.SelectedIndex == 2)
                {
                    newCustomerAdd();
                }

                SetPrimeryFloatcodinglist(ucCustomer.CustomerCode.Customer_ID, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The general setting chooses the short or the full person form. Either one is shown
        /// modally with its own save button hidden, and the ID it stores is read after the dialog
        /// closes.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer())
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople fastDefindPcPeople = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                    fastDefindPcPeople.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    Window window2 = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = fastDefindPcPeople };
                    window2.FontFamily = this.FontFamily;
                    window2.FontSize = this.FontSize;
                    window2.ShowDialog();
                    idSaveCustomer = fastDefindPcPeople.idCustomerSave;
                }
                else
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople Peopel = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    Peopel.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    Window window = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = Peopel };
                    window.FontFamily = this.FontFamily;
                    window.FontSize = this.FontSize;
                    window.ShowDialog();
                    idSaveCustomer = Peopel.idSaveCustomer;
                }


                // A nonzero ID reloads the customer search, selects the new person and moves the
                // combo to index 1; otherwise the combo goes back to index 0.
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
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns false when the setting is missing, when its value is null, or when loading
        /// throws.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            bool _FastFineCustomer = false;
            try
            {
                var bol = LoadOperation.Load_SettingsGenerals();
                if (bol == null)
                    _FastFineCustomer = false;
                else
                    _FastFineCustomer = bol.SettingsGeneral_boolValue.HasValue ? bol.SettingsGeneral_boolValue.GetValueOrDefault() : false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return _FastFineCustomer;
        }


        /// <summary>
        /// The keyboard route to the new-person dialog: pressing Down while index 2 is selected
        /// opens it without closing the drop-down.
        /// </summary>
        private void cmbCustomer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down && cmbCustomer.SelectedIndex == 2)
            {
                newCustomerAdd();
            }
        }

        /// <summary>
        /// Saving is ignored until btnAdd_Click has produced a split.
        /// </summary>
        private void btnSaveTodb_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsCalcOk)
                    InsertCostInDataBase();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        #endregion
    }
}
