/*
 * Shows and edits a proforma invoice for one import. The constructor stores the import id, the
 * order id and a preformatted total, then loads the form once. Loading adds one product row
 * control per product of the order and fills the header fields from three
 * csCurrencyOrdersManagement lookups, turning numbers and dates into text. Saving reads the header
 * fields and every row back, turns unparsable numbers into zero, and passes both to
 * InsertProformaInvoice, with a message box for the outcome. Errors on either path go to
 * SharedDLL.ClassExceptions.exeption instead of propagating.
 */
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucImportProductProformaInvoice.xaml
    /// </summary>
    public partial class ucImportProductProformaInvoice : UserControl
    {
        /// <summary>
        /// Keys the three invoice lookups on load and is written back as importPorductId on save.
        /// </summary>
        public int ImportProductId { get; set; }

        /// <summary>
        /// Supplies the message box texts, with the given literal used as the fallback for each
        /// key.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Selects which products become rows; the invoice header itself is looked up by the import
        /// id instead.
        /// </summary>
        int OrderId;
        /// <summary>
        /// Shown as received in txbTotallAmount; it is never parsed, recalculated or saved.
        /// </summary>
        string Amount;
        /// <summary>
        /// Holds the converted validity date; it stays null when the invoice has no validity date.
        /// </summary>
        DateTime? dt;
        /// <summary>
        /// The fields are assigned before loading because GetProformaInvice reads OrderId and
        /// Amount from them rather than from parameters.
        /// </summary>
        public ucImportProductProformaInvoice(int _importproductid, int _orderid, string _TotalAmount)
        {
            InitializeComponent();
            ImportProductId = _importproductid;
            OrderId = _orderid;
            Amount = _TotalAmount;
            GetProformaInvice(ImportProductId);
        }

        private void GetProformaInvice(int importid)
        {
            try
            {
                decimal total = 0;
                // Products are fetched by OrderId, so the rows follow the order even though the
                // header below follows the import id.
                List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency> _productCurrency = new csCurrencyOrdersManagement().GetProducts(OrderId);
                foreach (SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency item in _productCurrency)
                {
                    // Each row keeps its ImportProductDetail_ID so the save handler can match
                    // edited prices back to the detail record.
                    ProfromaInvoiceProducts _product = new ProfromaInvoiceProducts(item.ImportProductDetail_ID);
                    _product.txbProductName.Text = item.Product_Name;
                    // Net weight shows ProductCount itself and quantity shows it divided by 1000.
                    // For example, 2500 shows as 2500 and 2.5. A null count leaves both blank and
                    // adds nothing to the total.
                    _product.txbNetW.Text = item.ProductCount.HasValue ? item.ProductCount.Value.ToString("0.##") : "";
                    _product.txbQuantity.Text = item.ProductCount.HasValue ? (item.ProductCount.Value / 1000).ToString("0.#####") : "";
                    _product.txbProductHsCode.Text = item.TariffCode.HasValue ? item.TariffCode.Value.ToString() : "";
                    _product.txbProductOrigin.Text = item.ProductOrgin;
                    // The "0,#" format prints zero as 0 and groups larger values, so 1234567 shows
                    // as 1,234,567 under a culture that groups with commas.
                    _product.txttotallamountFOB.Text = item.TotalPricFOB.HasValue ? item.TotalPricFOB.Value.ToString("0,#") : "";
                    _product.txtUnitPrice.Text = item.UnitPricFOB.HasValue ? item.UnitPricFOB.Value.ToString("0,#") : "";
                    stkContent.Children.Add(_product);
                    total += item.ProductCount.HasValue ? item.ProductCount.Value : 0;
                }
                // The sum of every non-null ProductCount, in the same unit as the net weight
                // column, not divided by 1000.
                txbwhight.Text = total.ToString("0.####");

                SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProformaInvoce _sourceinfo = new csCurrencyOrdersManagement().GetInfoCompanySourse();
                SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProformaInvoce _invoce = new csCurrencyOrdersManagement().GetInformationProformaInvoce(importid);
                SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProformaInvoceModel _mymodel = new csCurrencyOrdersManagement().GetInfoProformInvice(importid);
                // The "#,#" format prints zero as an empty string. A zero FOB total therefore
                // shows blank, fails to parse on save and is stored as 0 again.
                txttotallamountFOB.Text = _mymodel.TotalAmountFOB.HasValue ? _mymodel.TotalAmountFOB.Value.ToString("#,#") : "";
                txbSellername.Text = _invoce.SellerFullName;
                txbSellerAddress.Text = _invoce.SellerAddressInvoce;
                txbSeletTel.Text = _invoce.SellerTell;
                txbSelerFax.Text = _invoce.SellerFax;
                txbProformaNumber.Text = _invoce.ProformNumber;
                // Year, month and day are taken as the current culture formats them, then read
                // back as a Persian calendar date. The resulting DateTime is displayed below in
                // Gregorian yyyy/MM/dd through the invariant culture.
                if (_invoce.VlidateProform != null)
                {
                    System.Globalization.PersianCalendar mypersiancalender = new System.Globalization.PersianCalendar();
                    var year = int.Parse(_invoce.VlidateProform.Value.ToString("yyyy"));
                    var month = int.Parse(_invoce.VlidateProform.Value.ToString("MM"));
                    var day = int.Parse(_invoce.VlidateProform.Value.ToString("dd"));
                    dt = new DateTime(year, month, day, mypersiancalender);
                }

                txbValidetyDate.Text = dt.HasValue ? dt.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) : "";
                txbBuyersCommercial.Text = _invoce.CommerceCrdeNumber.HasValue ? _invoce.CommerceCrdeNumber.Value.ToString("#.#") : "";

                TxbConsigneeAddress.Text = _sourceinfo.ConsigneeAddress;
                txbConsigneeTelBazrgani.Text = _sourceinfo.ConsigneeTell + "  " + _sourceinfo.ConsigneeFax;


                txtTelBuyer.Text = _sourceinfo.ConsigneeTell;
                // The buyer address falls back to the consignee address from the company source
                // info when the saved value is null or empty.
                TxtAddressBuyer.Text = string.IsNullOrEmpty(_mymodel.AddressBuer) ? _sourceinfo.ConsigneeAddress : _mymodel.AddressBuer;
                txtHamlNaghlAddress.Text = _mymodel.AddressHamlNaghl;
                txtSuorseAddress.Text = _mymodel.BeneficiaryAddress;
                txtbankDetails.Text = _mymodel.BankDetails;
                txtbuyer.Text = _mymodel.ByerPo;
                txbCommerceNumber.Text = _invoce.CoOperate;

                txtCommerceNumber.Text = _mymodel.BenesBank;
                txtCommodity.Text = _mymodel.Commodity;
                txtCuntryDestination.Text = _mymodel.CountryDestination;
                TxtCountryZinaf.Text = _mymodel.CountryZinaf;
                txtCuntryOrigin.Text = _mymodel.CountryOrigin;
                txtNameSignatury.Text = _mymodel.NameOfSignatur;
                txtCklbnbcredit.Text = _mymodel.Cklbnbcredit;
                txbTotallAmount.Text = Amount;
                txtFreightCharge.Text = _mymodel.FreightCharge.HasValue ? _mymodel.FreightCharge.Value.ToString("#,#") : "";
                txtKindOfPackings.Text = _mymodel.KindOfPackings;
                txtPortAirPort.Text = _mymodel.PortAirPort;
                txtFinalDelivery.Text = _mymodel.FinalDelivery;
                txtTermsPyment.Text = _mymodel.TermsPyment;
                txtTelBuyer.Text = _mymodel.TelBuyer;
                // Only an explicit true selects "allowed"; false and null both select the other
                // button.
                if (_mymodel.Allowed == true)
                {
                    rdbALLOWE.IsChecked = true;
                    rdbNotALLOWE.IsChecked = false;
                }
                else
                {
                    rdbNotALLOWE.IsChecked = true;
                    rdbALLOWE.IsChecked = false;
                }
                txtLoctionDistantion.Text = _mymodel.Location;
                txtKindOfStandard.Text = _mymodel.KindOfStandard;
                txtSwift.Text = _mymodel.Swift;
                txttSellerRefrnece.Text = _mymodel.SellerRefrnece;
                txtPlaceDelivery.Text = _mymodel.PlaceDelivery;
                txtPortAirPortHamlNaghl.Text = _mymodel.PortAirPortHamlNaghl;
                txtTypeCurrncy.Text = _mymodel.TypeCurrncy;
                txtWeight.Text = _mymodel.Weight.HasValue ? _mymodel.Weight.Value.ToString("#.##") : "";
                txtAddress.Text = _mymodel.Address;
                txtfaxBuyer.Text = _mymodel.FaxBuyerd;
                txtProductHamlNaghl.Text = _mymodel.PorductHamlNaghl;
                txtPartHamlNAghl.Text = _mymodel.PartHamlNaghl;

                // Null dates clear the pickers instead of leaving an earlier selection in place.
                dtpTarikhSodour.SelectedDate = _mymodel.TarikhSodur == null ? (DateTime?)null : _mymodel.TarikhSodur.Value;
                dtpProformDate.SelectedDate = _mymodel.ProformaInvoiceDate == null ? (DateTime?)null : _mymodel.ProformaInvoiceDate.Value;


            }
            catch (Exception ex)
            {
                // Any failure stops the loading at that point, so the fields already set stay
                // filled and the rest stay at their defaults.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSaveImportProductInvoice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each TryParse uses the current culture and accepts group separators. A failed or
                // empty parse leaves the out value at 0, and that zero is saved.
                decimal outresult1;
                var issuccess1 = decimal.TryParse(txtCommerceNumber.Text.Trim(), out outresult1);
                decimal outresult2;
                var issuccess2 = decimal.TryParse(txtFreightCharge.Text.Trim(), out outresult2);
                decimal outresult3;
                var issuccess3 = decimal.TryParse(txtWeight.Text.Trim(), out outresult3);
                decimal outresult4;
                var issuccess4 = decimal.TryParse(txttotallamountFOB.Text.Trim(), out outresult4);
                // The text of txtCommerceNumber is stored twice, as the BenesBank text and as the
                // parsed CommerceNumber. On load, that box is filled from BenesBank.
                SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProformaInvoceModel _model = new csProformaInvoceModel
                {
                    ProformaInvoiceDate=dtpProformDate.SelectedDate,
                    Address = txtAddress.Text.Trim(),
                    AddressBuer = TxtAddressBuyer.Text.Trim(),
                    AddressHamlNaghl = txtHamlNaghlAddress.Text.Trim(),
                    Allowed = rdbALLOWE.IsChecked == true,
                    BankDetails = txtbankDetails.Text.Trim(),
                    BeneficiaryAddress = txtSuorseAddress.Text.Trim(),
                    BenesBank = txtCommerceNumber.Text.Trim(),
                    ByerPo = txtbuyer.Text.Trim(),
                    Cklbnbcredit = txtCklbnbcredit.Text.Trim(),
                    CommerceNumber = outresult1,
                    Commodity = txtCommodity.Text.Trim(),
                    CountryDestination = txtCuntryDestination.Text.Trim(),
                    CountryOrigin = txtCuntryOrigin.Text.Trim(),
                    CountryZinaf = TxtCountryZinaf.Text.Trim(),
                    FaxBuyerd = txtfaxBuyer.Text.Trim(),
                    FinalDelivery = txtFinalDelivery.Text.Trim(),
                    FreightCharge = outresult2,
                    KindOfPackings = txtKindOfPackings.Text.Trim(),
                    KindOfStandard = txtKindOfStandard.Text.Trim(),
                    Location = txtLoctionDistantion.Text.Trim(),
                    NameOfSignatur = txtNameSignatury.Text.Trim(),
                    PartHamlNaghl = txtPartHamlNAghl.Text.Trim(),
                    PlaceDelivery = txtPlaceDelivery.Text.Trim(),
                    PorductHamlNaghl = txtProductHamlNaghl.Text.Trim(),
                    PortAirPort = txtPortAirPort.Text.Trim(),
                    PortAirPortHamlNaghl = txtPortAirPortHamlNaghl.Text.Trim(),
                    SellerRefrnece = txttSellerRefrnece.Text.Trim(),
                    Swift = txtSwift.Text.Trim(),
                    TelBuyer = txtTelBuyer.Text.Trim(),
                    TermsPyment = txtTermsPyment.Text.Trim(),
                    TypeCurrncy = txtTypeCurrncy.Text.Trim(),
                    Weight = outresult3,
                    TotalAmountFOB = outresult4,

                    TarikhSodur = dtpTarikhSodour.SelectedDate == null ? (DateTime?)null : dtpTarikhSodour.SelectedDate.Value,
                    importPorductId = ImportProductId
                };
                List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency> _listproducts = new System.Collections.Generic.List<csProductCurrency>();
                // Every child of stkContent is taken as a row added during loading. Only the unit
                // price, total FOB price and detail id are sent back, and name, count, HS code and
                // origin are not saved here.
                foreach (var item in stkContent.Children)
                {
                    ProfromaInvoiceProducts itemIn = item as ProfromaInvoiceProducts;
                    decimal outresult5;
                    var issuccess5 = decimal.TryParse(itemIn.txtUnitPrice.Text.Trim(), out outresult5);
                    decimal outresult6;
                    var issuccess6 = decimal.TryParse(itemIn.txttotallamountFOB.Text.Trim(), out outresult6);
                    SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency _currency = new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency
                    {
                        UnitPricFOB = outresult5,
                        TotalPricFOB = outresult6,
                        ImportProductDetail_ID = itemIn.ProductDetailId

                    };
                    _listproducts.Add(_currency);
                }
               

                // InsertProformaInvoice reports success as a bool. Both outcomes use the same
                // language key and differ only in the fallback text and the warning icon.
                if (new csCurrencyOrdersManagement().InsertProformaInvoice(_model, _listproducts))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK);
                }
                else
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "خطا در ثبت اطلاعات"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);

            }
            catch (Exception ex)
            {
                // An exception here means neither message box appears; the error is only passed to
                // the shared exception handler.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
