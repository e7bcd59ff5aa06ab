/*
 * Saves the proforma invoice details typed into this control into a SummaryImport row keyed by the
 * currency order ID passed to the constructor. When Save is clicked, the handler opens a data
 * context and looks up the first row with that ID. If it finds one, it overwrites the row's
 * fields; otherwise it fills a new row and inserts it. In both cases it then submits, shows a
 * localized confirmation and closes the hosting window. If anything throws along the way, the raw
 * exception message is shown instead.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucProforma.xaml
    /// </summary>
    public partial class ucProforma : UserControl
    {
        /// <summary>
        /// Set once by the constructor and never changed. It serves both to find an existing row
        /// and as the key written into a new one, and it may be null.
        /// </summary>
        private int? CurrencyOrderID;

        public ucProforma(int? currencyID)
        {
            InitializeComponent();
            CurrencyOrderID = currencyID;

        }
        /// <summary>
        /// Each call to it passes a resource key and a literal text, and the returned string
        /// becomes the confirmation message or header.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Gets the context from the shared factory with arguments 1 and an empty string
                // and casts it with as. The using block disposes it when the save ends or throws.
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.SummaryImport summaryImport = new AccountingDataContext.SummaryImport();

                    // Only one row is ever edited. If several rows share this ID, the first one
                    // returned is updated and the others are left alone.
                    var Query = db.SummaryImports.FirstOrDefault(m => m.CurrencyOrderID == CurrencyOrderID);
                    // This branch decides between an update and an insert. Both paths copy the
                    // same set of form fields.
                    if (Query != null)
                    {
                        Query.Buyer = txtBuyerName.Text;
                        Query.ProformaInvoiceNumber = txtProformaInvoiceNumber.Text;
                        Query.ValidityDateOfPI = txtValidateDateofPI.Text;
                        // This is the only value that does not come from a text box. It is taken
                        // from the date picker's selected date and time.
                        Query.ProformaInvoiceDate = dtpProformaInvoiceDate.SelectedDateTime;
                        Query.BuyersCommercialCard = txtBuyersCommercialCardNo.Text;
                        Query.SellersReference = txtSellerReference.Text;
                        Query.Consignee = txtConsignee.Text;
                        Query.FreightForwarder = txtFreightForwarder.Text;
                        Query.CountryOfOrigin = txtCountryOrigin.Text;
                        Query.CountryOfBeneficiary = txtCountryOfBeneficiary.Text;
                        Query.CountryOfDestination = txtCountryOfDestination.Text;
                        Query.PartialShipment = txtPartialShipment.Text;
                        Query.TermsOfDelivery = txtTermOfDelivery.Text;
                        Query.RelevantLocation = txtRelevantLocation.Text;
                        Query.TransportMode = txtTransportMode.Text;
                        Query.PortOfLoading = txtPortOfLoading.Text;
                        Query.TermOfPayment = txtTermsOfPayment.Text;
                        Query.TransactionCurrency = txtTransactionCurrency.Text;
                        Query.FinalPlaceDelivery = txtFinalPlaceDelivery.Text;
                        Query.PortAirportDischarge = txtPortAirportOfDischarge.Text;
                        Query.ShippingDescription = txtKindOfPackage.Text;
                        Query.Commodity = txtComodity.Text;
                        Query.TotalGross = txtTotalGross.Text;
                        // Writes the modified fields that the context tracked on the loaded row.
                        // The confirmation only follows once this call returns without throwing.
                        db.SubmitChanges();
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Proforma", "فرم پروفورما با موفقیت ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        (this.Parent as Window).Close();
                    }
                    else
                    {
                        // Storing the key on the new row lets a later save for the same currency
                        // order find it and update it, so it does not insert a second row.
                        summaryImport.CurrencyOrderID = CurrencyOrderID;
                        summaryImport.Buyer = txtBuyerName.Text;
                        summaryImport.ProformaInvoiceNumber = txtProformaInvoiceNumber.Text;
                        summaryImport.ValidityDateOfPI = txtValidateDateofPI.Text;
                        summaryImport.ProformaInvoiceDate = dtpProformaInvoiceDate.SelectedDateTime;
                        summaryImport.BuyersCommercialCard = txtBuyersCommercialCardNo.Text;
                        summaryImport.SellersReference = txtSellerReference.Text;
                        summaryImport.Consignee = txtConsignee.Text;
                        summaryImport.FreightForwarder = txtFreightForwarder.Text;
                        summaryImport.CountryOfOrigin = txtCountryOrigin.Text;
                        summaryImport.CountryOfBeneficiary = txtCountryOfBeneficiary.Text;
                        summaryImport.CountryOfDestination = txtCountryOfDestination.Text;
                        summaryImport.PartialShipment = txtPartialShipment.Text;
                        summaryImport.TermsOfDelivery = txtTermOfDelivery.Text;
                        summaryImport.RelevantLocation = txtRelevantLocation.Text;
                        summaryImport.TransportMode = txtTransportMode.Text;
                        summaryImport.PortOfLoading = txtPortOfLoading.Text;
                        summaryImport.TermOfPayment = txtTermsOfPayment.Text;
                        summaryImport.TransactionCurrency = txtTransactionCurrency.Text;
                        summaryImport.FinalPlaceDelivery = txtFinalPlaceDelivery.Text;
                        summaryImport.PortAirportDischarge = txtPortAirportOfDischarge.Text;
                        summaryImport.ShippingDescription = txtKindOfPackage.Text;
                        summaryImport.Commodity = txtComodity.Text;
                        summaryImport.TotalGross = txtTotalGross.Text;
                        
                        // InsertOnSubmit only queues the row. Nothing reaches the database until
                        // the SubmitChanges call that follows.
                        db.SummaryImports.InsertOnSubmit(summaryImport);
                        db.SubmitChanges();
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Proforma", "فرم پروفورما با موفقیت ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        (this.Parent as Window).Close();

                    }
                   
                }
            }
            catch (Exception ex)
            {
                // Failures from the lookup, the submit or the message calls land here. Because
                // Close comes after the confirmation, the window stays open when the failure
                // happens before that point.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
