/*
 * A WPF user control that shows one import record of a currency order and lets the user edit and
 * save it. The constructor stores the order report row and the import id, then fills the form from
 * several data-layer queries. The save button, or F2, reads every field and every product detail
 * row back into models and hands them to one update call. The other buttons open related windows
 * or closable tabs that share the same order id and import id. The layout rearranges itself when
 * the control's width crosses 850.
 */
using AccountingDataContext;
using DataBase;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucCurrencyProduct.xaml
    /// </summary>
    public partial class ucCurrencyProduct : UserControl
    {
        #region Global
        /// <summary>
        /// Order row this control was opened for; its CurrencyOrderID, OrderNumber, CustomerName,
        /// CustomerID and ProductID feed the loads, the save and the tab titles.
        /// </summary>
        csReportCurrencyOrder csReportCurrencyOrder;
        /// <summary>
        /// Key of the import record; the import load, the save, the status lookup and the
        /// drainage-fraction windows are all addressed by it.
        /// </summary>
        int ImportId;
        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run before getImportProduct, because loading writes straight
        /// into the named controls that it creates.
        /// </summary>
        public ucCurrencyProduct(csReportCurrencyOrder _csReportCurrencyOrder, int _importproduct)
        {
            InitializeComponent();
            csReportCurrencyOrder = _csReportCurrencyOrder;
            ImportId = _importproduct;
            getImportProduct();
        }
        #endregion

        #region Definitions
        /// <summary>
        /// Holds only the most recently created detail control; all the rows themselves live in
        /// stkProduct.Children, which is what the save reads.
        /// </summary>
        UserControl CUrrencyProductDetail = null;
        /// <summary>
        /// Supplies the message and title text for the save result, with the given Persian text as
        /// the fallback for each key.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Fills the whole form in one pass: one product detail control per product row, then the
        /// order summary, the import record, seller data and the lookup lists for every combo box.
        /// Any exception goes to the shared exception handler, and whatever was filled before the
        /// failure stays on screen. stkProduct is not cleared first, so a second call appends
        /// another full set of detail rows.
        /// </summary>
        public void getImportProduct()
        {
            try
            {

                // Each csProductCurrency gets its own ucCurrencyProductDetail in stkProduct, in
                // list order. The save later walks those children to rebuild the product list, so
                // this panel is the only place the edited rows are kept.
                List<csProductCurrency> LstProductDetail = new csCurrencyOrdersManagement().GetProducts(csReportCurrencyOrder.CurrencyOrderID);
                foreach(csProductCurrency product in LstProductDetail)
                {
                   
                CUrrencyProductDetail = new ucCurrencyProductDetail(product);
                    CUrrencyProductDetail.Margin = new Thickness(10);
                    stkProduct.Children.Add(CUrrencyProductDetail);
                }

                // Summary, import record, lookup entries and seller info are fetched by separate
                // calls, each on a new csCurrencyOrdersManagement instance.
                csSummaryImportProductCurrency Summary = new csCurrencyOrdersManagement().GetCsSummaryImportProductCurrency(csReportCurrencyOrder.CurrencyOrderID);
                var result = new csCurrencyOrdersManagement().
                    ImportProduct(ImportId);
                // One list of lookup entries; the combo boxes below each take the subset whose
                // Commerce_Type matches their own code.
                var access = new csCurrencyOrdersManagement().GetAccessType();
                var Seler = new csCurrencyOrdersManagement().GetInformationSeler(csReportCurrencyOrder.CurrencyOrderID);

                // Must be set before txbTotalPrice below, which appends this currency unit text to
                // the total.
                txbcurrncy.Text = Seler.customerCurrncyunit;
                txbKeyCustomer.Text = Seler.CustomerCode;

                // Nullable numbers show as empty text when null, otherwise with the "#,##0.##"
                // pattern: 1234.5 becomes "1,234.5", 1234 becomes "1,234" and 0 becomes "0".
                txtDarsadPishPardakht.Text = result.PersentPishPardakht == null ? string.Empty : result.PersentPishPardakht.Value.ToString("#,##0.##");
                txtDarsadPardakht.Text = result.PersentPardakht == null ? string.Empty : result.PersentPardakht.Value.ToString("#,##0.##");
                txtResultRial.Text = result.ResultRial == null ? string.Empty : result.ResultRial.Value.ToString("#,##0.##");
                txtKolMablaghPardakhti.Text = result.TotalPrace == null ? string.Empty : result.TotalPrace.Value.ToString("#,##0.##");
                // Stored 1 selects index 0; any other non-null value selects index 1; null leaves
                // nothing selected. The save maps index 0 to 1, index 1 to 2 and no selection to
                // null.
                cmbtypeTarkhis.SelectedIndex = result.TypeTarkhis == null ? -1 : result.TypeTarkhis == 1 ? 0 : 1;

                txbOrderNumber.Text = csReportCurrencyOrder.OrderNumber;

                // Example: a total of 2500 with currency unit text "USD" shows "2,500 USD"; a null
                // total shows empty text with no unit.
                txbTotalPrice.Text = Summary.TotalAmountCurrncy == null ? string.Empty : Summary.TotalAmountCurrncy.Value.ToString("#,##0.##") + " " + txbcurrncy.Text;
                txbCurrncyFee.Text = Summary.CurrencyFee == null ? string.Empty : Summary.CurrencyFee.Value.ToString("#,##0.##");
               
                txbSellerName.Text = csReportCurrencyOrder.CustomerName;
               
                txbFeeRial.Text = Summary.AmountRial == null ? string.Empty : Summary.AmountRial.Value.ToString("#,##0.##");
                txtBarNumber.Text =result.BarNumber;
                // Unlike the other numeric fields, a null here sets the text to null rather than
                // string.Empty.
                txtClearing.Text = result.ClearingNew == null ? null : result.ClearingNew.Value.ToString("#,##0.##");
                txtCustomsvalue.Text = result.Customsvalue;
                txtDescription.Text = result.Description;
                txtFileNumber.Text = result.FileNumber;
                txtInspectionNUmber.Text = result.InspectionNUmber;
                txtKutazh.Text = result.Kutazh;
                txtPishPardakht.Text = result.PishPardakht;
                txtPartProduct.Text = result.PartProduct;
                txtPoroufourmNumber.Text = result.PoroufourmNumber;
                txtPriceExchange.Text = result.PriceExchange == null ? string.Empty : result.PriceExchange.Value.ToString("#,##0.##");
                txtRemittanceNamber.Text = result.RemittanceNamber;
                txtSataCode.Text = result.SataCode;
                txtYummyNUmber.Text = result.YummyNUmber;

                // Each combo box gets its list first and is then matched by comparing the item Tag
                // and the stored id as strings. If no item matches, FirstOrDefault yields null and
                // the box stays empty.
                List<ComboBoxItem> statuspromes = new LoadComboBoxes().LoadAllBank();
                cmbBank.ItemsSource = statuspromes;
                if (result.BankID != null)
                {
                    // Example: BankID 7 selects the item whose Tag prints as "7".
                    cmbBank.SelectedItem = statuspromes.FirstOrDefault(y => y.Tag.ToString() == result.BankID.ToString());
                   }
                #region CmbCurrncy
                var lstCurrncyy = new LoadComboBoxes().LoadCurrancy();
                cmbTypeCurrencyBuy.ItemsSource = lstCurrncyy;
                if (result.TypeCurrencyBuyID != null)
                    cmbTypeCurrencyBuy.SelectedItem = lstCurrncyy.FirstOrDefault(k => k.Tag.ToString() == result.TypeCurrencyBuyID.ToString());
                #endregion



                List<CommercialCard> statusCustomers = new csCurrencyOrdersManagement().GetCommerCialCards();
                cmbCommercialCards.ItemsSource = statusCustomers.Select(y => new ComboBoxItem { Content = y.CardName, Tag = y.CardID }).ToList();
                if (result.CommercialCardsID != null)
                {
                    cmbCommercialCards.SelectedItem = (cmbCommercialCards.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.CommercialCardsID.ToString());
                  }
                var CurrncyX = new LoadComboBoxes().LoadCurrancy();
                var CurrncyV = new LoadComboBoxes().LoadCurrancy();
                cmbCurrncyUnitSouift.ItemsSource = CurrncyV;
                if (result.CurrncyUnitSouift != null)
                    cmbCurrncyUnitSouift.SelectedItem = CurrncyV.FirstOrDefault(k => k.Tag.ToString() == result.CurrncyUnitSouift.Value.ToString());
                var lstStorage = new LoadComboBoxes().LoadStorageCombo();
                cmbStorProducts.ItemsSource = lstStorage;
                if (result.StorProductsID != null)
                    cmbStorProducts.SelectedItem = lstStorage.FirstOrDefault(k => k.Tag.ToString() == result.StorProductsID.Value.ToString());
               
                #region CmbExchnge
               
                // The ItemsSource is built as a List<ComboBoxItem>, so the cast in the following
                // line gets the same list back for the id lookup.
                var LISTExchnge = access.Where(k => k.Commerce_Type == 10).ToList();
                cmbExchange.ItemsSource = LISTExchnge.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.ExchangeID != null)
                    cmbExchange.SelectedItem = (cmbExchange.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.ExchangeID.ToString());
                #endregion

                #region CmbInspection
                
                var LISTInspection = access.Where(k => k.Commerce_Type == 9).ToList();
                cmbInspectionCompany.ItemsSource = LISTInspection.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.InspectionCompanyID != null)
                    cmbInspectionCompany.SelectedItem = (cmbInspectionCompany.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.InspectionCompanyID.ToString());
                #endregion

                #region CmbJobClearance
              
                var LISTJobClearance = access.Where(k => k.Commerce_Type == 5).ToList();
                cmbJobClearance.ItemsSource = LISTJobClearance.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.JobClearanceID != null)
                    cmbJobClearance.SelectedItem = (cmbJobClearance.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.JobClearanceID.ToString());
                #endregion


                #region CmbRepresentationShipyard
              
                var LIST = access.Where(k => k.Commerce_Type == 3).ToList();
                cmbRepresentationShipyard.ItemsSource = LIST.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.RepresentationShipyardID != null)
                    cmbRepresentationShipyard.SelectedItem = (cmbRepresentationShipyard.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.RepresentationShipyardID.ToString());
                #endregion
                #region CmbShipLineName
                
                var LIST2 = access.Where(k => k.Commerce_Type == 2).ToList();
                cmbShipLineName.ItemsSource = LIST2.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.ShipLineNameid != null)
                    cmbShipLineName.SelectedItem = (cmbShipLineName.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.ShipLineNameid.ToString());
                #endregion
                #region CmbStatusAmount
                
                var LIST3 = access.Where(k => k.Commerce_Type == 13).ToList();
                cmbStatusAmount.ItemsSource = LIST3.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.StatusAmountID != null)
                    cmbStatusAmount.SelectedItem = (cmbStatusAmount.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.StatusAmountID.ToString());
                #endregion
                #region CmbStatusClearing
                
                var LIST4 = access.Where(k => k.Commerce_Type == 4).ToList();
                cmbStatusClearing.ItemsSource = LIST4.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                // This box is preselected from StatusTasviehKeshtiRany, while the save writes its
                // selection into StatusClearingID.
                if (result.StatusTasviehKeshtiRany != null)
                    cmbStatusClearing.SelectedItem = (cmbStatusClearing.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.StatusTasviehKeshtiRany.ToString());
                #endregion

                #region CmbTypeCurrency
                
                var LIST5 = access.Where(k => k.Commerce_Type == 12).ToList();
                cmbTypeCurrency.ItemsSource = LIST5.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.TypeCurrencyID != null)
                {
                    cmbTypeCurrency.SelectedItem = (cmbTypeCurrency.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.TypeCurrencyID.ToString());
                }
                #endregion

                #region CmbTypedRequestCurrency
               
                var LIST6 = access.Where(k => k.Commerce_Type == 11).ToList();
                cmbTypedRequestCurrency.ItemsSource = LIST6.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.TypedRequestCurrencyID != null)
                    cmbTypedRequestCurrency.SelectedItem = (cmbTypedRequestCurrency.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.TypedRequestCurrencyID.ToString());
                #endregion
                #region CmbYummyCompany
                
                var LIST7 = access.Where(k => k.Commerce_Type == 8).ToList();
                cmbYummyCompany.ItemsSource = LIST7.Select(k => (new ComboBoxItem { Content = k.Commerce_Title, Tag = k.Commerce_Id })).ToList();
                if (result.YummyCompanyID != null)
                    cmbYummyCompany.SelectedItem = (cmbYummyCompany.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == result.YummyCompanyID.ToString());
                #endregion

            }
            catch (Exception e)
            { SharedDLL.ClassExceptions.exeption(e, ""); }
        }

        #endregion

        #region Events
        /// <summary>
        /// Builds a csImportProductModel from the form and one csProductCurrency per detail row. It
        /// then passes both, with ImportId, to UpdateImportProduct and shows a success or failure
        /// message based on the returned bool. F2 reaches this method too, through
        /// GameScreen_PreviewKeyDown.
        /// </summary>
        private void btnAddImportProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal PriceExchange;

                // TryParse leaves the out value at 0 when it fails, so an empty or unparsable box
                // is saved as 0, never as null.
                decimal.TryParse(txtPriceExchange.Text.Trim(), out PriceExchange);
                decimal ResultRial;
                decimal.TryParse(txtResultRial.Text.Trim(), out ResultRial);
                decimal TotalPrace;
                decimal.TryParse(txtKolMablaghPardakhti.Text.Trim(), out TotalPrace);
                double DarsadPardakht = default(double);
                decimal Clearing = default(decimal);

                // The character swap is written back into the text box itself, so the user sees
                // the changed text. Parsing then follows the current culture, and a failure gives
                // 0.
                txtDarsadPardakht.Text = txtDarsadPardakht.Text.Trim().Replace('.', '/');
                double.TryParse(txtDarsadPardakht.Text.Trim(), out DarsadPardakht);
                decimal.TryParse(txtClearing.Text, out Clearing);
                txtDarsadPishPardakht.Text = txtDarsadPishPardakht.Text.Trim().Replace('.', '/');
                double DarsadPisPardakht = default(double);
                double.TryParse(txtDarsadPishPardakht.Text.Trim(), out DarsadPisPardakht);

                csImportProductModel aa = new csImportProductModel();
                // The inverse of the index mapping used when loading: index 0 saves 1, index 1
                // saves 2, and -1 saves null.
                aa.TypeTarkhis = cmbtypeTarkhis.SelectedIndex == 0 ? (byte)1 : cmbtypeTarkhis.SelectedIndex == 1 ? (byte)2 : (byte?)null;
                aa.ResultRial = ResultRial;
                aa.TotalPrace = TotalPrace;
                aa.PersentPardakht = DarsadPardakht;
                aa.PersentPishPardakht = DarsadPisPardakht;

               
                // Each selected item's Tag is turned back into an int id with int.Parse; an empty
                // selection saves null.
                aa.BankID = cmbBank.SelectedItem == null ? (int?)null : int.Parse((cmbBank.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.BarNumber = txtBarNumber.Text.Trim();
                aa.PartProduct = txtPartProduct.Text.Trim();
                aa.ClearingNew = Clearing;
                aa.Customsvalue = txtCustomsvalue.Text.Trim();
                aa.Description = txtDescription.Text.Trim();
                aa.FileNumber = txtFileNumber.Text.Trim();
                aa.InspectionNUmber = txtInspectionNUmber.Text.Trim();
                aa.Kutazh = txtKutazh.Text.Trim();
                aa.PishPardakht = txtPishPardakht.Text.Trim();
                aa.RemittanceNamber = txtRemittanceNamber.Text.Trim();
                aa.PoroufourmNumber = txtPoroufourmNumber.Text.Trim();
                aa.SataCode = txtSataCode.Text.Trim();
                aa.YummyNUmber = txtYummyNUmber.Text.Trim();
                aa.CommercialCardsID = cmbCommercialCards.SelectedItem == null ? (int?)null : int.Parse((cmbCommercialCards.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.CurrencyOrderId =csReportCurrencyOrder.CurrencyOrderID;
                aa.CurrncyUnitSouift = cmbCurrncyUnitSouift.SelectedItem == null ? (int?)null : int.Parse((cmbCurrncyUnitSouift.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.ExchangeID = cmbExchange.SelectedItem == null ? (int?)null : int.Parse((cmbExchange.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.InspectionCompanyID = cmbInspectionCompany.SelectedItem == null ? (int?)null : int.Parse((cmbInspectionCompany.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.JobClearanceID = cmbJobClearance.SelectedItem == null ? (int?)null : int.Parse((cmbJobClearance.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.PriceExchange = PriceExchange;
                aa.RepresentationShipyardID = cmbRepresentationShipyard.SelectedItem == null ? (int?)null : int.Parse((cmbRepresentationShipyard.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.ShipLineNameid = cmbShipLineName.SelectedItem == null ? (int?)null : int.Parse((cmbShipLineName.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.StatusAmountID = cmbStatusAmount.SelectedItem == null ? (int?)null : int.Parse((cmbStatusAmount.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.StatusClearingID = cmbStatusClearing.SelectedItem == null ? (int?)null : int.Parse((cmbStatusClearing.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.YummyCompanyID = cmbYummyCompany.SelectedItem == null ? (int?)null : int.Parse((cmbYummyCompany.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.TypedRequestCurrencyID = cmbTypedRequestCurrency.SelectedItem == null ? (int?)null : int.Parse((cmbTypedRequestCurrency.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.TypeCurrencyID = cmbTypeCurrency.SelectedItem == null ? (int?)null : int.Parse((cmbTypeCurrency.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.TypeCurrencyBuyID = cmbTypeCurrencyBuy.SelectedItem == null ? (int?)null : int.Parse((cmbTypeCurrencyBuy.SelectedItem as ComboBoxItem).Tag.ToString());
                aa.StorProductsID = cmbStorProducts.SelectedItem == null ? (int?)null : int.Parse((cmbStorProducts.SelectedItem as ComboBoxItem).Tag.ToString());

                // Customer and product come from the order row the control was opened with, not
                // from any field on the form.
                aa.customerid = csReportCurrencyOrder.CustomerID;
                aa.productId = csReportCurrencyOrder.ProductID;

                List<csProductCurrency> perodductlist = new List<csProductCurrency>();

                // Every child of stkProduct was added by getImportProduct as a
                // ucCurrencyProductDetail. The cast expects that, and the list is rebuilt from the
                // rows as they now stand on screen.
                foreach(var item in stkProduct.Children)
                {
                    csProductCurrency productupdate = new csProductCurrency();

                    ucCurrencyProductDetail UserContrlDetail = item as ucCurrencyProductDetail;
                    int TariffCOde;
                    // As with the header fields, a tariff code, rate, USD price or weight that
                    // fails to parse is stored as 0. The rate and weight boxes get the same
                    // in-place character swap first.
                    bool parstariffcode = int.TryParse(UserContrlDetail.txtTariffsCode.Text.Trim(), out TariffCOde);

                    UserContrlDetail.txtConversionRate.Text = UserContrlDetail.txtConversionRate.Text.Replace('.', '/');
                    float ConversionRate;
                    bool pars = float.TryParse(UserContrlDetail.txtConversionRate.Text.Trim(), out ConversionRate);
                    decimal PriseUSD;
                    bool parsprise = decimal.TryParse(UserContrlDetail.txtPriceUSD.Text.Trim(), out PriseUSD);

                    UserContrlDetail.txtWeight.Text = UserContrlDetail.txtWeight.Text.Replace('.', '/');
                    float Weight;
                    bool netwetpars = float.TryParse(UserContrlDetail.txtWeight.Text.Trim(), out Weight);
                    productupdate.ExchangeRate = ConversionRate;
                    productupdate.GroupProduct = UserContrlDetail.txtGroupProudact.Text.Trim();
                    productupdate.Part = UserContrlDetail.txtPartProduct.Text.Trim();
                    productupdate.PriseCNY = UserContrlDetail.txtPriceTon.Text.Trim();
                    productupdate.PriseUSD = PriseUSD;
                    productupdate.ProductGraid = UserContrlDetail.txtGridProduct.Text.Trim();
                    productupdate.TariffCode = TariffCOde;
                    productupdate.TypeAccessId = UserContrlDetail.cmbTypeAccess.SelectedItem == null ? (int?)null : int.Parse((UserContrlDetail.cmbTypeAccess.SelectedItem as ComboBoxItem).Tag.ToString());
                    // The detail id comes from the csProductCurrency the row was built from, which
                    // ties each rebuilt row to its stored record.
                    productupdate.ImportProductDetail_ID = UserContrlDetail.ProductCurrency.ImportProductDetail_ID;
                    productupdate.Description = UserContrlDetail.txtDescription.Text.Trim();
                    productupdate.txbFeeTonArz = UserContrlDetail.txbFeeTonArz.Text;
                    productupdate.NetWtKg = Weight;
                    productupdate.HoghoghVorodi = UserContrlDetail.txtRightsInput.Text.Trim();
                    perodductlist.Add(productupdate);
                }
                // Header model, import id and product rows go in one call; the return value alone
                // decides which message is shown.
                if (new csCurrencyOrdersManagement().UpdateImportProduct(aa, ImportId, perodductlist) == true)
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK);
                else
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "خطا در ثبت اطلاعات"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }



        }

        /// <summary>
        /// Opens the container window without blocking, passing the same order row and import id.
        /// </summary>
        private void btnaddContiner_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Wincontainer win = new Wincontainer(csReportCurrencyOrder, ImportId);
                win.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Opens the drainage-fraction window for kind 1 without blocking, then waits for it to
        /// close.
        /// </summary>
        private void btnaddDischarge_Click(object sender, RoutedEventArgs e)
        {


            try
            {
                WinDrainageFraction win = new WinDrainageFraction(1, ImportId);
                win.Title = "کسر تخلیه";
                win.Show();
                // Show returns at once, so this handler is attached while the window is still
                // open. On close, both kinds are counted again, because either button label can
                // depend on data the window changed.
                win.Closed += (object ss, EventArgs ee) =>
                {
                    if (new csCurrencyOrdersManagement().GetAllDrainageFraction(1, ImportId).Count() >= 1)
                        btnaddDischarge.Content = "دارد";
                    else
                        btnaddDischarge.Content = "ندارد";
                    if (new csCurrencyOrdersManagement().GetAllDrainageFraction(2, ImportId).Count() >= 1)
                        btnaddBishBoard.Content = "دارد";
                    else
                        btnaddBishBoard.Content = "ندارد";
                };
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow as the kind 1 handler, but for kind 2; on close it also refreshes both button
        /// labels.
        /// </summary>
        private void btnaddBishBoard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinDrainageFraction win = new WinDrainageFraction(2, ImportId);
                win.Title = "بیش بود";
                win.Show();
                win.Closed += (object ss, EventArgs ee) =>
                {
                    if (new csCurrencyOrdersManagement().GetAllDrainageFraction(1, ImportId).Count() >= 1)
                        btnaddDischarge.Content = "دارد";
                    else
                        btnaddDischarge.Content = "ندارد";
                    if (new csCurrencyOrdersManagement().GetAllDrainageFraction(2, ImportId).Count() >= 1)
                        btnaddBishBoard.Content = "دارد";
                    else
                        btnaddBishBoard.Content = "ندارد";
                };
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }

        }

        /// <summary>
        /// Runs each time the control is loaded. It sets the status text, hooks F2 to the save,
        /// takes keyboard focus and labels the two drainage buttons by whether any records of kind
        /// 1 or kind 2 exist. The status lookup runs before the try block.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {


            csImportProductStatus model = new csCurrencyOrdersManagement().GetImportProductStatus(ImportId);
            // statuslevel 1 through 36 gives the first label, 37 the second, 38 the third, and
            // anything else, for example 0 or 39, the last.
            txbStatuse.Text = (model.statuslevel >= 1 && model.statuslevel <= 36) ? "در حال انجام" : model.statuslevel == 37 ? "کنسل شده" : model.statuslevel == 38 ? "به اتمام رسیده" : "در دست اقدام";

            // Focusable plus Focus put keyboard focus on the control, so PreviewKeyDown, which
            // tunnels through it to any focused child, sees F2 presses.
            this.PreviewKeyDown += new KeyEventHandler(GameScreen_PreviewKeyDown);
            this.Focusable = true;
            this.Focus();
            try
            {
                // The button shows one label when GetAllDrainageFraction returns at least one
                // record for its kind, and the other label when it returns none.
                if (new csCurrencyOrdersManagement().GetAllDrainageFraction(1, ImportId).Count() >= 1)
                    btnaddDischarge.Content = "دارد";
                else
                    btnaddDischarge.Content = "ندارد";
                if (new csCurrencyOrdersManagement().GetAllDrainageFraction(2, ImportId).Count() >= 1)
                    btnaddBishBoard.Content = "دارد";
                else
                    btnaddBishBoard.Content = "ندارد";

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// F2 runs the same save as the save button, including its messages.
        /// </summary>
        private void GameScreen_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.F2)
                    btnAddImportProduct_Click(sender, e);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        #endregion

        /// <summary>
        /// Switches between a wide layout and a narrow one. Below 850 the fields move to row 1,
        /// column 0 and span two columns, and their labels span two columns. Above 850 they return
        /// to row 0, column 1 with single spans.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A width of exactly 850 matches neither branch, so the layout stays as it was.
            if (this.RenderSize.Width < 850)
            {
                Grid.SetRow(txtPoroufourmNumber, 1);
                Grid.SetColumnSpan(txbnp, 2);
                Grid.SetColumn(txtPoroufourmNumber, 0);
                Grid.SetColumnSpan(txtPoroufourmNumber, 2);
                Grid.SetColumnSpan(txbtp, 2);

                Grid.SetRow(txbcurrncy, 1);
                Grid.SetColumn(txbcurrncy, 0);
                Grid.SetColumnSpan(txbcurrncy, 2);
                Grid.SetColumnSpan(txbts, 2);
                Grid.SetRow(cmbCurrncyUnitSouift, 1);
                Grid.SetColumn(cmbCurrncyUnitSouift, 0);
                Grid.SetColumnSpan(cmbCurrncyUnitSouift, 2);
                Grid.SetColumnSpan(txbkp, 2);

                Grid.SetRow(txbKeyCustomer, 1);
                Grid.SetColumn(txbKeyCustomer, 0);
                Grid.SetColumnSpan(txbKeyCustomer, 2);
                Grid.SetColumnSpan(txbsa, 2);
                Grid.SetRow(cmbStatusAmount, 1);
                Grid.SetColumn(cmbStatusAmount, 0);
                Grid.SetColumnSpan(cmbStatusAmount, 2);
            }
            // Every property changed in the narrow branch is set back here, so the two layouts can
            // alternate without leftover spans.
            if (this.RenderSize.Width > 850)
            {
                Grid.SetRow(txtPoroufourmNumber, 0);
                Grid.SetColumnSpan(txbnp, 1);
                Grid.SetColumn(txtPoroufourmNumber, 1);
                Grid.SetColumnSpan(txtPoroufourmNumber, 1);
                Grid.SetColumnSpan(txbtp, 1);

                Grid.SetRow(txbcurrncy, 0);
                Grid.SetColumn(txbcurrncy, 1);
                Grid.SetColumnSpan(txbcurrncy, 1);
                Grid.SetColumnSpan(txbts, 1);
                Grid.SetRow(cmbCurrncyUnitSouift, 0);
                Grid.SetColumn(cmbCurrncyUnitSouift, 1);
                Grid.SetColumnSpan(cmbCurrncyUnitSouift, 1);
                Grid.SetColumnSpan(txbkp, 1);

                Grid.SetRow(txbKeyCustomer, 0);
                Grid.SetColumn(txbKeyCustomer, 1);
                Grid.SetColumnSpan(txbKeyCustomer, 1);
                Grid.SetColumnSpan(txbsa, 1);
                Grid.SetRow(cmbStatusAmount, 0);
                Grid.SetColumn(cmbStatusAmount, 1);
                Grid.SetColumnSpan(cmbStatusAmount, 1);
            }
        }

        /// <summary>
        /// Creates an import record through InsertImportProduct for this order and opens a
        /// status-steps tab for the value it returns. This handler runs outside any try block.
        /// </summary>
        private void btnImportProductStatusLevel_Click(object sender, RoutedEventArgs e)
        {
            // The value returned by InsertImportProduct is the only input the status-steps control
            // gets.
            var iii = new csCurrencyOrdersManagement().InsertImportProduct(csReportCurrencyOrder.CurrencyOrderID);
            UcImportProductStatus uciimportproductstatus = new UcImportProductStatus(iii);
            TabItem tbcitem = new TabItem() { Content = uciimportproductstatus, Height = 40 };
            SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab UcClosableTab2 = new SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab(tbcMain, tbcitem);
            UcClosableTab2.lblName.Content = "مراحل انجام کار" +" "+"("+" "+csReportCurrencyOrder.OrderNumber.ToString()+" "+")";
            tbcitem.Header = UcClosableTab2;
            tbcMain.Items.Add(tbcitem);

            // After the closable tab's close button is clicked, focus goes back to tbcMain.
            UcClosableTab2.btnClose.Click += (send11, e11) =>
            {
                tbcMain.Focus();
            };

            // Focusing is queued on the dispatcher, so it runs after this handler returns and the
            // new tab item has been added.
            this.Dispatcher.BeginInvoke(new System.Action(() => { tbcitem.Focus(); }));
        }

        /// <summary>
        /// Opens the customer information window modally for this order, so this control waits
        /// until it closes.
        /// </summary>
        private void btnInformationCustomer_Click(object sender, RoutedEventArgs e)
        {
            try {
                WinInformationCustomer mm = new WinInformationCustomer(csReportCurrencyOrder.CurrencyOrderID);
                mm.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");


            }
           
        }

        /// <summary>
        /// Opens a proforma invoice tab for this import, passing the order total already formatted
        /// as text. This handler runs outside any try block.
        /// </summary>
        private void PROFORMAINVOCE_Click(object sender, RoutedEventArgs e)
        {
            csSummaryImportProductCurrency Summary = new csCurrencyOrdersManagement().GetCsSummaryImportProductCurrency(csReportCurrencyOrder.CurrencyOrderID);
            // "#,#" keeps no decimals and shows nothing for zero: 1234.5 becomes "1,235", 1234
            // becomes "1,234" and 0 becomes an empty string.
            string TotalAmount = Summary.TotalAmountCurrncy == null ? string.Empty : Summary.TotalAmountCurrncy.Value.ToString("#,#");

            ucImportProductProformaInvoice userProformaInvoice = new ucImportProductProformaInvoice(ImportId, csReportCurrencyOrder.CurrencyOrderID, TotalAmount);
            TabItem tbcitem = new TabItem() { Content = userProformaInvoice, Height = 40 };
            SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab UcClosableTab2 = new SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab(tbcMain, tbcitem);
            UcClosableTab2.lblName.Content = "اطلاعات پروفورم" + " " + "(" + " " + csReportCurrencyOrder.OrderNumber.ToString() + " " + ")";
            tbcitem.Header = UcClosableTab2;
            tbcMain.Items.Add(tbcitem);

            UcClosableTab2.btnClose.Click += (send11, e11) =>
            {
                tbcMain.Focus();
            };

            this.Dispatcher.BeginInvoke(new System.Action(() => { tbcitem.Focus(); }));
        }

        /// <summary>
        /// Opens the attachment control for this order in a new tab of tbcMain. Its header is built
        /// from a different closable tab class than the other two tab buttons use.
        /// </summary>
        private void btnImportProducAtachment_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale.ucAttachCurrency uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale.ucAttachCurrency(csReportCurrencyOrder.CurrencyOrderID);

                TabItem tbcItem = new TabItem();

                Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab TabHeader = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbcItem);
                TabHeader.lblName.Content = " فایل ضمیمه"+" ("+" "+csReportCurrencyOrder.OrderNumber.ToString()+" "+")" ;
                tbcItem.Header = TabHeader;

                tbcItem.Content = uc;

                // The tab is marked selected before it is added, so it is the active tab as soon
                // as it joins tbcMain; focus is still deferred through the dispatcher.
                tbcItem.IsSelected = true;
                tbcMain.Items.Add(tbcItem);


                this.Dispatcher.BeginInvoke(new System.Action(() => { tbcItem.Focus(); }));

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
