/*
 * Edits the import-summary record tied to one currency order. The constructor looks up the
 * SummaryImports row for the given order ID and, if one exists, fills the form: thirty-three
 * date/description pairs plus the part, shipping, bank code, bill of lading, commercial card and
 * transfer type fields. Saving goes through btnSave_Click, which uses flag to choose between
 * InsertoDB, which adds a new row, and Update, which rewrites the existing one. Each database
 * operation opens its own data context and submits at once. The proforma button opens a modal
 * ucProforma window for the same order, prefilled from the summary row when one exists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Markup;
using System.Data.OleDb;
using System.Linq.Expressions;
using AccountingDataContext;
using System.Windows.Interop;
using System.Management;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucSummaryImport.xaml
    /// </summary>
    public partial class ucSummaryImport : UserControl
    {

        /// <summary>
        /// Supplies the localized text for the success messages; ChangLanguage is called with a
        /// resource key and a default text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Order whose summary row this control reads and writes. It is set once in the constructor
        /// and used as the lookup key by Update and btnProfoma_Click, and as the new row's key by
        /// InsertoDB.
        /// </summary>
        private int? CurrencyOrderID;
        /// <summary>
        /// 0 means no SummaryImport row existed for the order when the control was built, and 1
        /// means one did. It is set in the constructor and after a successful insert, so later
        /// saves update that row.
        /// </summary>
        private int flag = 0;
        /// <summary>
        /// Customer name passed to the constructor. Only btnProfoma_Click reads it, where it
        /// becomes the proforma's consignee instead of a value from the database.
        /// </summary>
        private string CustomerName;
           
        /// <summary>
        /// ID is the currency order key and name is the customer shown as consignee on the
        /// proforma. Any exception while loading is caught and its message shown, so the control is
        /// still created, but its fields may be empty or only partly filled.
        /// </summary>
        public ucSummaryImport(int? ID, string name)
        {
            try
            {
                // The context comes from a shared factory and is disposed when this block ends, so
                // all reads below must finish inside the block.
                using (AccountingDataContextDataContext DB = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    

                    // InitializeComponent runs only after the context call succeeds. If obtaining
                    // the context throws, the named controls are never created and only the error
                    // message appears.
                    InitializeComponent();

                    var CartList = (from Card in DB.CommercialCards
                                    join sum in DB.SummaryImports
                                        on Card.CardID equals sum.CommercialCardID
                                    select new { cartname = Card.CardName, cartID = Card.CardID });

                    // DefaultIfEmpty makes an empty CommercialCards table yield one null item
                    // rather than an empty list. Display and selected value come from the CardName
                    // and CardID columns of each card.
                    cmbCommerceCartName.ItemsSource = DB.CommercialCards.DefaultIfEmpty();
                    cmbCommerceCartName.DisplayMemberPath = "CardName";
                    cmbCommerceCartName.SelectedValuePath = "CardID";

                    CurrencyOrderID = ID;
                    CustomerName = name;

                    // flag records whether a row already exists, so that btnSave_Click updates
                    // that row instead of inserting a second one for the same order.
                    if (DB.SummaryImports.Any(m => m.CurrencyOrderID == ID))
                    { flag = 1;
                        // If several rows share this order ID, only the one First returns is shown
                        // here, and Update later loads the same way.
                        var Summary = DB.SummaryImports.First(m => m.CurrencyOrderID == ID);
                        // Each numbered pair dtpN/txtN is one step of the import process: a date
                        // and a note. InsertoDB and Update use the same numbering, so the three
                        // mappings must be changed together or values will land in the wrong
                        // columns.
                        txt1.Text = Summary.DateReceiveDescription;
                        dtp1.SelectedDateTime = Summary.DateReceiveDate;
                        dtp2.SelectedDateTime = Summary.RegisterByInternetDate;
                        txt2.Text = Summary.RegisterByInternetDescription;
                        dtp3.SelectedDateTime = Summary.ApprovalMinistryCommerceDate;
                        txt3.Text = Summary.ApprovalMinistryCommerceDescription;
                        dtp4.SelectedDateTime = Summary.RequestForDollarDate;
                        txt4.Text = Summary.RequestForDollarDescription;
                        dtp5.SelectedDateTime = Summary.ApprovalForDollarDate;
                        txt5.Text = Summary.ApprovalForDollarDescription;
                        dtp6.SelectedDateTime = Summary.InsuranceDate;
                        txt6.Text = Summary.InsuranceDescription;
                        dtp7.SelectedDateTime = Summary.PrePaidAmountProformaDate;
                        txt7.Text = Summary.PrePaidAmountProformaDescription;
                        dtp8.SelectedDateTime = Summary.PresentPrePaidCurrencyFormsToBankDate;
                        txt8.Text = Summary.PresentPrePaidCurrencyFormsToBankDesc;
                        dtp9.SelectedDateTime = Summary.ReceivePrePaidSwiftDate;
                        txt9.Text = Summary.ReceivePrePaidSwiftDesc;
                        dtp10.SelectedDateTime = Summary.ClearingCurrencyProformaDate;
                        txt10.Text = Summary.ClearingCurrencyProformaDesc;
                        dtp11.SelectedDateTime = Summary.PresentClearCurrencyFormToBankDate;
                        txt11.Text = Summary.PresentClearCurrencyFormToBankDesc;
                        dtp12.SelectedDateTime = Summary.ReceiveClearSwiftDate;
                        txt12.Text = Summary.ReceiveClearSwiftDesc;
                        dtp13.SelectedDateTime = Summary.BankingCommitmentDate;
                        txt13.Text = Summary.BankingCommitmentDesc;
                        dtp14.SelectedDateTime = Summary.GetOriginalDocumentDate;
                        txt14.Text = Summary.GetOriginalDocumentDesc;
                        dtp15.SelectedDateTime = Summary.GetInspectionCertificateDate;
                        txt15.Text = Summary.GetInspectionCertificateDesc;
                        dtp16.SelectedDateTime = Summary.PresentInspectionCertificateToBankDate;
                        txt16.Text = Summary.PresentInspectionCertificateToBankDesc;
                        dtp17.SelectedDateTime = Summary.SendDocumentToBankDate;
                        txt17.Text = Summary.SendDocumentToBankDesc;
                        dtp18.SelectedDateTime = Summary.DateCheckInShippingDate;
                        txt18.Text = Summary.DateCheckInShippingDesc;
                        dtp19.SelectedDateTime = Summary.ClearanceShippingDate;
                        txt19.Text = Summary.ClearanceShippingDesc;
                        dtp20.SelectedDateTime = Summary.GiveDocumentToClearJobDate;
                        txt20.Text = Summary.GiveDocumentToClearJobDesc;
                        dtp21.SelectedDateTime = Summary.LoadingTimeDate  ;
                        txt21.Text = Summary.LoadingTimeDesc;
                        dtp22.SelectedDateTime = Summary.DischargeLoadDate;
                        txt22.Text = Summary.DischargeLoadDesc;
                        dtp23.SelectedDateTime = Summary.ContainerReturnDate;
                        txt23.Text = Summary.ContainerReturnDesc;
                        dtp24.SelectedDateTime = Summary.ReturnCheckShippingGuaranteeDate;
                        txt24.Text = Summary.ReturnCheckShippingGuaranteeDesc;
                        dtp25.SelectedDateTime = Summary.ReturnCashShippingGuaranteeDate;
                        txt25.Text = Summary.ReturnCashShippingGuaranteeDesc;
                        dtp26.SelectedDateTime = Summary.DeliveryGreenPageDate;
                        txt26.Text = Summary.DeliveryGreenPageDesc;
                        dtp27.SelectedDateTime = Summary.PresentGreemPageToBankDate;
                        txt27.Text = Summary.PresentGreemPageToBankDesc;
                        dtp28.SelectedDateTime = Summary.ReleaseBankCommitmentDate;
                        txt28.Text = Summary.ReleaseBankCommitmentDesc;
                        txt29.Text = Summary.TariffsDescription;
                        dtp29.SelectedDateTime = Summary.TariffsDate;
                        txt30.Text = Summary.InputRightsDescription;
                        dtp30.SelectedDateTime = Summary.InputRightsDate;
                        txt31.Text = Summary.KutahNumberDescription;
                        dtp31.SelectedDateTime = Summary.KutahNumberDate;
                        txt32.Text = Summary.ContinerNumberDescription;
                        dtp32.SelectedDateTime = Summary.ContinerNumberDate;
                        txt33.Text = Summary.ExtraDescription;
                        dtp33.SelectedDateTime = Summary.ExtraDescriptionDate;
                        // TransferType is stored one higher than the combo index. A stored 3
                        // selects index 2, and a null TransferType makes the subtraction null, so
                        // ?? picks index 0. A stored 0 gives index -1, which leaves nothing
                        // selected.
                        cmbTransferType.SelectedIndex = (Summary.TransferType - 1) ?? 0;
                        txtPart.Text = Summary.Part;
                        txtShippingName.Text = Summary.Shipping;
                        txtCodeBank.Text = Summary.CodeRahgiriBank;
                        // The card is restored by matching the stored name text against the list
                        // items, not by its CardID.
                        cmbCommerceCartName.Text = Summary.BusinessCartName;
                        txtBarnameNumber.Text = Summary.BarnameNumber;



                    }
                }
               
            }
            catch (Exception ex)
            {
                // Shows only the exception text; the control stays in whatever state it reached
                // before the failure.
                MessageBox.Show(ex.Message);

            }
        }
        /// <summary>
        /// Builds a new SummaryImport row from every field on the form and submits it at once.
        /// btnSave_Click calls it with CurrencyOrderID while flag is 0. Any exception propagates to
        /// that caller, which shows the message and leaves flag at 0.
        /// </summary>
        void InsertoDB(int? ID)
        {
            using (AccountingDataContextDataContext DB = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                SummaryImport Sum = new SummaryImport();
                // ID.Value throws InvalidOperationException when the order ID is null, so a row is
                // never inserted without an order.
                Sum.CurrencyOrderID = ID.Value;
                Sum.Part = txtPart.Text;
                Sum.Shipping = txtShippingName.Text;
                Sum.CodeRahgiriBank = txtCodeBank.Text;
                // A commercial card must be selected. If none is, the cast yields null, the
                // dereference throws, and nothing is inserted.
                Sum.CommercialCardID = (cmbCommerceCartName.SelectedItem as CommercialCard).CardID;
                Sum.BusinessCartName = (cmbCommerceCartName.SelectedItem as CommercialCard).CardName;
                Sum.BarnameNumber = txtBarnameNumber.Text;
                // Inverse of the constructor's mapping: combo index 2 is saved as 3. With no
                // selection the index is -1, so 0 is saved.
                Sum.TransferType = cmbTransferType.SelectedIndex + 1;
                Sum.DateReceiveDate = dtp1.SelectedDateTime;
                Sum.DateReceiveDescription = txt1.Text;
                Sum.RegisterByInternetDate = dtp2.SelectedDateTime;
                Sum.RegisterByInternetDescription = txt2.Text;
                Sum.ApprovalMinistryCommerceDate = dtp3.SelectedDateTime;
                Sum.ApprovalMinistryCommerceDescription = txt3.Text;
                Sum.RequestForDollarDate = dtp4.SelectedDateTime;
                Sum.RequestForDollarDescription = txt4.Text;
                Sum.ApprovalForDollarDate = dtp5.SelectedDateTime;
                Sum.ApprovalForDollarDescription = txt5.Text;
                Sum.InsuranceDate = dtp6.SelectedDateTime;
                Sum.InsuranceDescription = txt6.Text;
                Sum.PrePaidAmountProformaDate = dtp7.SelectedDateTime;
                Sum.PrePaidAmountProformaDescription = txt7.Text;
                Sum.PresentPrePaidCurrencyFormsToBankDate = dtp8.SelectedDateTime;
                Sum.PresentPrePaidCurrencyFormsToBankDesc = txt8.Text;
                Sum.ReceivePrePaidSwiftDate = dtp9.SelectedDateTime;
                Sum.ReceivePrePaidSwiftDesc = txt9.Text;
                Sum.ClearingCurrencyProformaDate = dtp10.SelectedDateTime;
                Sum.ClearingCurrencyProformaDesc = txt10.Text;
                Sum.PresentClearCurrencyFormToBankDate = dtp11.SelectedDateTime;
                Sum.PresentClearCurrencyFormToBankDesc = txt11.Text;
                Sum.ReceiveClearSwiftDate = dtp12.SelectedDateTime;
                Sum.ReceiveClearSwiftDesc = txt12.Text;
                Sum.BankingCommitmentDate = dtp13.SelectedDateTime;
                Sum.BankingCommitmentDesc = txt13.Text;
                Sum.GetOriginalDocumentDate = dtp14.SelectedDateTime;
                Sum.GetOriginalDocumentDesc = txt14.Text;
                Sum.GetInspectionCertificateDate = dtp15.SelectedDateTime;
                Sum.GetInspectionCertificateDesc = txt15.Text;
                Sum.PresentInspectionCertificateToBankDate = dtp16.SelectedDateTime;
                Sum.PresentInspectionCertificateToBankDesc = txt16.Text;
                Sum.SendDocumentToBankDate = dtp17.SelectedDateTime;
                Sum.SendDocumentToBankDesc = txt17.Text;
                Sum.DateCheckInShippingDate = dtp18.SelectedDateTime;
                Sum.DateCheckInShippingDesc = txt18.Text;
                Sum.ClearanceShippingDate = dtp19.SelectedDateTime;
                Sum.ClearanceShippingDesc = txt19.Text;
                Sum.GiveDocumentToClearJobDate = dtp20.SelectedDateTime;
                Sum.GiveDocumentToClearJobDesc = txt20.Text;
                Sum.LoadingTimeDate = dtp21.SelectedDateTime;
                Sum.LoadingTimeDesc = txt21.Text;
                Sum.DischargeLoadDate = dtp22.SelectedDateTime;
                Sum.DischargeLoadDesc = txt22.Text;
                Sum.ContainerReturnDate = dtp23.SelectedDateTime;
                Sum.ContainerReturnDesc = txt23.Text;
                Sum.ReturnCheckShippingGuaranteeDate = dtp24.SelectedDateTime;
                Sum.ReturnCheckShippingGuaranteeDesc = txt24.Text;
                Sum.ReturnCashShippingGuaranteeDate = dtp25.SelectedDateTime;
                Sum.ReturnCashShippingGuaranteeDesc = txt25.Text;
                Sum.DeliveryGreenPageDate = dtp26.SelectedDateTime;
                Sum.DeliveryGreenPageDesc = txt26.Text;
                Sum.PresentGreemPageToBankDate = dtp27.SelectedDateTime;
                Sum.PresentGreemPageToBankDesc = txt27.Text;
                Sum.ReleaseBankCommitmentDate = dtp28.SelectedDateTime;
                Sum.ReleaseBankCommitmentDesc = txt28.Text;

                Sum.TariffsDate = dtp29.SelectedDateTime;
                Sum.TariffsDescription = txt29.Text;
                Sum.InputRightsDate = dtp30.SelectedDateTime;
                Sum.InputRightsDescription = txt30.Text;
                Sum.KutahNumberDate = dtp31.SelectedDateTime;
                Sum.KutahNumberDescription = txt31.Text;
                Sum.ContinerNumberDate = dtp32.SelectedDateTime;
                Sum.ContinerNumberDescription = txt32.Text;
                Sum.ExtraDescriptionDate = dtp33.SelectedDateTime;
                Sum.ExtraDescription = txt33.Text;
                
                
                // InsertOnSubmit only queues the row; SubmitChanges writes it. The success message
                // below is reached only if the submit does not throw.
                DB.SummaryImports.InsertOnSubmit(Sum);
                DB.SubmitChanges();
                // Both the message and its caption are resolved through Lang, with the given
                // Persian text as the default.
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.SummaryImport", "فرم خلاصه واردات با موفقیت ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        /// <summary>
        /// Loads the existing row for CurrencyOrderID in a fresh context, overwrites every
        /// form-backed column and submits. It is reached only when flag is 1. First throws if the
        /// row has since been removed, and btnSave_Click shows that error.
        /// </summary>
        void Update()
        {
            using (AccountingDataContextDataContext DB = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                var Sum = DB.SummaryImports.First(m => m.CurrencyOrderID == CurrencyOrderID);
                Sum.Part = txtPart.Text;
                Sum.Shipping = txtShippingName.Text;
                Sum.CodeRahgiriBank = txtCodeBank.Text;
                // As in InsertoDB, a selected commercial card is required; otherwise this line
                // throws before anything is submitted.
                Sum.CommercialCardID = (cmbCommerceCartName.SelectedItem as CommercialCard).CardID;
                Sum.BusinessCartName = (cmbCommerceCartName.SelectedItem as CommercialCard).CardName;
                Sum.BarnameNumber = txtBarnameNumber.Text;
                // Same index-plus-one encoding as InsertoDB and the constructor.
                Sum.TransferType = cmbTransferType.SelectedIndex + 1;
                Sum.DateReceiveDate = dtp1.SelectedDateTime;
                Sum.DateReceiveDescription = txt1.Text;
                Sum.RegisterByInternetDate = dtp2.SelectedDateTime;
                Sum.RegisterByInternetDescription = txt2.Text;
                Sum.ApprovalMinistryCommerceDate = dtp3.SelectedDateTime;
                Sum.ApprovalMinistryCommerceDescription = txt3.Text;
                Sum.RequestForDollarDate = dtp4.SelectedDateTime;
                Sum.RequestForDollarDescription = txt4.Text;
                Sum.ApprovalForDollarDate = dtp5.SelectedDateTime;
                Sum.ApprovalForDollarDescription = txt5.Text;
                Sum.InsuranceDate = dtp6.SelectedDateTime;
                Sum.InsuranceDescription = txt6.Text;
                Sum.PrePaidAmountProformaDate = dtp7.SelectedDateTime;
                Sum.PrePaidAmountProformaDescription = txt7.Text;
                Sum.PresentPrePaidCurrencyFormsToBankDate = dtp8.SelectedDateTime;
                Sum.PresentPrePaidCurrencyFormsToBankDesc = txt8.Text;
                Sum.ReceivePrePaidSwiftDate = dtp9.SelectedDateTime;
                Sum.ReceivePrePaidSwiftDesc = txt9.Text;
                Sum.ClearingCurrencyProformaDate = dtp10.SelectedDateTime;
                Sum.ClearingCurrencyProformaDesc = txt10.Text;
                Sum.PresentClearCurrencyFormToBankDate = dtp11.SelectedDateTime;
                Sum.PresentClearCurrencyFormToBankDesc = txt11.Text;
                Sum.ReceiveClearSwiftDate = dtp12.SelectedDateTime;
                Sum.ReceiveClearSwiftDesc = txt12.Text;
                Sum.BankingCommitmentDate = dtp13.SelectedDateTime;
                Sum.BankingCommitmentDesc = txt13.Text;
                Sum.GetOriginalDocumentDate = dtp14.SelectedDateTime;
                Sum.GetOriginalDocumentDesc = txt14.Text;
                Sum.GetInspectionCertificateDate = dtp15.SelectedDateTime;
                Sum.GetInspectionCertificateDesc = txt15.Text;
                Sum.PresentInspectionCertificateToBankDate = dtp16.SelectedDateTime;
                Sum.PresentInspectionCertificateToBankDesc = txt16.Text;
                Sum.SendDocumentToBankDate = dtp17.SelectedDateTime;
                Sum.SendDocumentToBankDesc = txt17.Text;
                Sum.DateCheckInShippingDate = dtp18.SelectedDateTime;
                Sum.DateCheckInShippingDesc = txt18.Text;
                Sum.ClearanceShippingDate = dtp19.SelectedDateTime;
                Sum.ClearanceShippingDesc = txt19.Text;
                Sum.GiveDocumentToClearJobDate = dtp20.SelectedDateTime;
                Sum.GiveDocumentToClearJobDesc = txt20.Text;
                Sum.LoadingTimeDate = dtp21.SelectedDateTime;
                Sum.LoadingTimeDesc = txt21.Text;
                Sum.DischargeLoadDate = dtp22.SelectedDateTime;
                Sum.DischargeLoadDesc = txt22.Text;
                Sum.ContainerReturnDate = dtp23.SelectedDateTime;
                Sum.ContainerReturnDesc = txt23.Text;
                Sum.ReturnCheckShippingGuaranteeDate = dtp24.SelectedDateTime;
                Sum.ReturnCheckShippingGuaranteeDesc = txt24.Text;
                Sum.ReturnCashShippingGuaranteeDate = dtp25.SelectedDateTime;
                Sum.ReturnCashShippingGuaranteeDesc = txt25.Text;
                Sum.DeliveryGreenPageDate = dtp26.SelectedDateTime;
                Sum.DeliveryGreenPageDesc = txt26.Text;
                Sum.PresentGreemPageToBankDate = dtp27.SelectedDateTime;
                Sum.PresentGreemPageToBankDesc = txt27.Text;
                Sum.ReleaseBankCommitmentDate = dtp28.SelectedDateTime;
                Sum.ReleaseBankCommitmentDesc = txt28.Text;

                Sum.TariffsDate = dtp29.SelectedDateTime;
                Sum.TariffsDescription = txt29.Text;
                Sum.InputRightsDate = dtp30.SelectedDateTime;
                Sum.InputRightsDescription = txt30.Text;
                Sum.KutahNumberDate = dtp31.SelectedDateTime;
                Sum.KutahNumberDescription = txt31.Text;
                Sum.ContinerNumberDate = dtp32.SelectedDateTime;
                Sum.ContinerNumberDescription = txt32.Text;
                Sum.ExtraDescriptionDate = dtp33.SelectedDateTime;
                Sum.ExtraDescription = txt33.Text;

                // The row was loaded through this context, so its change tracking picks up the
                // assignments above; no explicit attach is needed.
                DB.SubmitChanges();
                // Same localization key as the insert message, but with a different default text
                // reporting an edit rather than a save.
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.SummaryImport", "فرم خلاصه واردات با موفقیت ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        /// <summary>
        /// Every failure from insert or update, including a missing card selection or a null order
        /// ID, ends in the catch below as a plain message box.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exactly one of insert or update runs per click. A successful insert sets flag to
                // 1, so later clicks update the new row.
                if (flag==0)
                {
                    InsertoDB(CurrencyOrderID);
                    flag = 1;
                }
                 else if (flag == 1)
                {
                    Update();
                }
               
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        public void UpdateProforma(int? currencyId)
        {
          
        }

        public void InsertProforma()
        {
            using (AccountingDataContextDataContext DB = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                SummaryImport Sum = new SummaryImport();
             
            }
            
        }

        private void btnProfoma_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The proforma control is created with the order ID before the lookup, so it is
                // shown whether or not a summary row exists.
                ucProforma ucProformaInvoice = new ucProforma(CurrencyOrderID);
                using (AccountingDataContextDataContext DB = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // FirstOrDefault returns null instead of throwing when the order has no
                    // summary row, which selects the else branch below.
                    var Sum = DB.SummaryImports.Where(m => m.CurrencyOrderID == CurrencyOrderID).FirstOrDefault();

                   if (Sum !=null)
                   {
                       // Proforma fields are read from columns of the same SummaryImports row that
                       // holds the import steps, and this form never writes them itself.
                       ucProformaInvoice.txtBuyerName.Text = Sum.Buyer;
                       ucProformaInvoice.txtBuyersCommercialCardNo.Text = Sum.BuyersCommercialCard;
                       ucProformaInvoice.txtComodity.Text = Sum.Commodity;
                       // The consignee comes from the customer name passed to this control's
                       // constructor, not from the stored row.
                       ucProformaInvoice.txtConsignee.Text = CustomerName;
                       ucProformaInvoice.txtCountryOfBeneficiary.Text = Sum.CountryOfBeneficiary;
                       ucProformaInvoice.txtCountryOfDestination.Text = Sum.CountryOfDestination;
                       ucProformaInvoice.txtCountryOrigin.Text = Sum.CountryOfOrigin;
                       ucProformaInvoice.txtFinalPlaceDelivery.Text = Sum.FinalPlaceDelivery;
                       ucProformaInvoice.txtFreightForwarder.Text = Sum.FreightForwarder;
                       ucProformaInvoice.txtKindOfPackage.Text = Sum.ShippingDescription;
                       ucProformaInvoice.txtPartialShipment.Text = Sum.PartialShipment;
                       ucProformaInvoice.txtPortAirportOfDischarge.Text = Sum.PortAirportDischarge;
                       ucProformaInvoice.txtPortOfLoading.Text = Sum.PortOfLoading;
                       ucProformaInvoice.dtpProformaInvoiceDate.SelectedDateTime = Sum.ProformaInvoiceDate;
                       ucProformaInvoice.txtProformaInvoiceNumber.Text = Sum.ProformaInvoiceNumber;
                       ucProformaInvoice.txtRelevantLocation.Text = Sum.RelevantLocation;
                       ucProformaInvoice.txtSellerReference.Text = Sum.SellersReference;
                       ucProformaInvoice.txtTermOfDelivery.Text = Sum.TermsOfDelivery;
                       ucProformaInvoice.txtTermsOfPayment.Text = Sum.TermOfPayment;
                       ucProformaInvoice.txtTotalGross.Text = Sum.TotalGross;
                       ucProformaInvoice.txtTransactionCurrency.Text = Sum.TransactionCurrency;
                       ucProformaInvoice.txtTransportMode.Text = Sum.TransportMode;
                       ucProformaInvoice.txtValidateDateofPI.Text = Sum.ValidityDateOfPI;


                       // ShowDialog blocks until the window closes, and it runs inside the using
                       // block, so the data context stays open for that time.
                       Window Wn = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucProformaInvoice, FontFamily = this.FontFamily, FontSize = this.FontSize, Height = 450, Width = 1500 };
                       Wn.ShowDialog();
                   }
                    else
                   {
                       // With no summary row, the same 1500 by 450 window opens with the proforma
                       // control's own initial values.
                       Window Wn = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucProformaInvoice, FontFamily = this.FontFamily, FontSize = this.FontSize, Height = 450, Width = 1500 };
                       Wn.ShowDialog();
                   }
                }
               
           }
            catch (Exception ex)
            {
                // Errors from building the proforma control, the lookup or the dialog are shown as
                // their message text only.
                System.Windows.MessageBox.Show(ex.Message);
            }
       
        }
    }
}
