/*
 * Shows one gift card for one customer: its usage history, the card and customer details, the
 * remaining credit and the linked receipt. Search loads these in a fixed order, because remaining
 * credit needs the history list and the receipt lookup needs the gift card's RecivePaymentID.
 * Document and receipt windows are built by calling loadAccountingDocumentConfirm and
 * loadReceiveConfirm through reflection on the frmPass object the caller supplies. The security
 * code is revealed only for one user id, and a timer masks it again.
 */
using System.Linq;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for ucShowGiftCardDetail.xaml
    /// </summary>
    public partial class ucShowGiftCardDetail : System.Windows.Controls.UserControl
    {
        int giftCardId = 0;
        int customerID = 0;
        /// <summary>
        /// History rows from the last search; ShowGiftCardInformation sums their GiftCard_AmountUse
        /// to get the remaining credit.
        /// </summary>
        System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_GiftCards.cs_ReportGiftCard> result = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_GiftCards.cs_ReportGiftCard>();
        /// <summary>
        /// Object supplied by the caller whose public methods are found by name and invoked to
        /// build the document and receipt views; with the parameterless constructor it stays null.
        /// </summary>
        object frmPass;
        /// <summary>
        /// Timer that hides the security code again after it has been revealed.
        /// </summary>
        System.Windows.Threading.DispatcherTimer DispatcherTimer = new System.Windows.Threading.DispatcherTimer();
        AccountingDataContext.Customer customerDetails = new AccountingDataContext.Customer();
        /// <summary>
        /// These start as empty entities so reads before the first lookup find an object; the
        /// lookups in Search replace them.
        /// </summary>
        AccountingDataContext.GiftCard giftCard = new AccountingDataContext.GiftCard();
        AccountingDataContext.RecivePayment recievePayment = new AccountingDataContext.RecivePayment();
        /// <summary>
        /// Leaves both ids at zero and runs no search, so the form shows only its designer state.
        /// </summary>
        public ucShowGiftCardDetail()
        {
            this.InitializeComponent();
        }
        public ucShowGiftCardDetail(int _giftCardId, int _customerID, object _frmPass)
        {
            giftCardId = _giftCardId;
            customerID = _customerID;
            frmPass = _frmPass;
            // The ids are stored before InitializeComponent and Search, which read them to fill
            // the XAML elements.
            this.InitializeComponent();
            Search();
        }
        void Search()
        {
            // History must load first, since ShowGiftCardInformation subtracts its total; the
            // receipt lookup must come after ShowGiftCardInformation because it reads
            // giftCard.RecivePaymentID.
            ShowGiftCardHistory();
            ShowGiftCardInformation();
            ShowGiftCardRecievePayment();
            // The receipt button is enabled only when the lookup returned a record.
            btnShowRecieve.IsEnabled = recievePayment != null;
        }
        void ShowGiftCardHistory()
        {
            try
            {
                result = new Classess.ClassFillMyForm().GetListGiftCardHistory(giftCardId);
                grdHistory.ItemsSource = null;
                grdHistory.ItemsSource = result;
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void ShowGiftCardRecievePayment()
        {
            try
            {
                // A card with no RecivePaymentID asks for id 0.
                recievePayment = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetRecivePayment(giftCard.RecivePaymentID ?? 0);
                // The custom format #.## prints an empty string for 0, so a missing receipt leaves
                // this field blank.
                txbRecievePN.Text = (recievePayment?.RecivePayment_FishID ?? 0).ToString("#.##");
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        void ShowGiftCardInformation()
        {
            try
            {
                giftCard = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetGiftCard(giftCardId);
                customerDetails = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetCustomer(customerID);
                txbCustomerName.Text = customerDetails.Customer_Name + " " + customerDetails.Customer_family;
                txbCustomerCode.Text = customerDetails.Customer_CustomerCode.ToString();
                // The #,## format groups thousands and, like #.##, prints nothing for zero, so a
                // card with no amount shows an empty credit field.
                txbCredit.Text = (giftCard.Amount ?? 0).ToString("#,##");
                txbSaleDate.Text = giftCard.CreateDate.ToString("yyyy/MM/dd");
                // Remaining is the card amount less the summed uses in result; for example, an
                // amount of 500,000 with uses of 120,000 and 80,000 shows 300,000. Sum over
                // nullable values skips nulls and gives 0 for an empty history.
                txbRemain.Text = (((giftCard.Amount ?? 0)-result.Sum(a=>a.GiftCard_AmountUse)) ?? 0).ToString("#,##");
                // A card with no expiry date shows the current date.
                txbExpireDate.Text = (giftCard.ExpireDate ?? System.DateTime.Now).ToString("yyyy/MM/dd");
                txbSerialCard.Text = giftCard.Serial;
                // The code starts masked and is revealed only through btnShowSecurity_Click.
                txbSecurityCode.Text = "******";
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnShow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // With no selected row the cast gives null and reading GiftCard_DocumentId throws,
                // which the catch reports.
                int docId = (grdHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_GiftCards.cs_ReportGiftCard).GiftCard_DocumentId;
                if (frmPass != null)
                {
                    // The method is found by name on the runtime type of frmPass; if it is absent,
                    // nothing opens.
                    var methodInfo = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");

                    if (methodInfo != null)
                    {
                        // Passes the document id and two flags, and the returned object becomes
                        // the content of the dialog.
                        object ret = methodInfo.Invoke(frmPass, new object[] { System.Convert.ToInt32(docId), true, false });
                        System.Windows.Window win2 = new System.Windows.Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ret,
                        };
                        // ShowDialog blocks this control until the document window closes.
                        win2.ShowDialog();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuPrintTable_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdHistory, tbView, 1072);
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuExcelExport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdHistory, "کارت هدیه", 1072);
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnShowSecurity_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Only when SharedClassStatic.USID is 1 is the code revealed; for any other value
                // the click does nothing.
                if (SharedDLL.SharedClassStatic.USID == 1)
                {
                    // The timer fires after one second, and Time_Tik then masks the code again.
                    DispatcherTimer.Interval = new System.TimeSpan(0, 0, 1);
                    DispatcherTimer.Tick += new System.EventHandler(Time_Tik);
                    DispatcherTimer.Start();
                    txbSecurityCode.Text = giftCard.SecurityCode;
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void Time_Tik(object sender, System.EventArgs e)
        {
            // Stopping first makes each reveal end with a single tick.
            DispatcherTimer.Stop();
            txbSecurityCode.Text = "******";
        }
        private void btnShowCardex_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Opens the card index for the customer loaded by ShowGiftCardInformation, using
                // Customer_Coding and customerID, as a non-modal window without frmPass.
                Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex ucDes = new Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex(Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex.enumHeadType.CustomerKhadamat, customerDetails.Customer_Coding, customerID, null, null, false, false, true, null, 0, "",1);
                System.Windows.Window win = new System.Windows.Window();
                win.Content = ucDes;
                win.Show();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnShowRecieve_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Looks up loadReceiveConfirm on frmPass by name and opens nothing if it is
                // absent.
                var methodInfo = frmPass.GetType().GetMethod("loadReceiveConfirm");

                if (methodInfo != null)
                {
                    // The refer id and receipt id are nullable values taken from recievePayment,
                    // so a missing receipt passes nulls.
                    object ret = methodInfo.Invoke(frmPass, new object[] { recievePayment?.RecivePayment_ReferID, recievePayment?.RecivePayment_ID, true});
                    System.Windows.Window win2 = new System.Windows.Window()
                    {
                        WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                        FontSize = this.FontSize,
                        FontFamily = this.FontFamily,
                        Content = ret,
                        Title = "دریافت",
                    };
                    win2.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // F2 reruns Search, which reloads history, card details and receipt from the stored
            // ids.
            if(e.Key== System.Windows.Input.Key.F2)
            {
                Search();
            }
        }
        #region Cardex
        private void MenuShowCardex_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex.enumHeadType headId = Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex.enumHeadType.CustomerKhadamat;
                // Customer coding and id come from the selected history row rather than from the
                // form's customer, and a missing id becomes 0.
                long? customerCode = (grdHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_GiftCards.cs_ReportGiftCard).GiftCard_CustomerCoding;
                Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex ucDes = new Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex(headId, customerCode, (grdHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_GiftCards.cs_ReportGiftCard).GiftCard_CustomerID ?? 0, null, null, false, false, true, frmPass, 0, "", 1);
                System.Windows.Window win = new System.Windows.Window()
                {
                    Title = "کاردکس  " + (grdHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_GiftCards.cs_ReportGiftCard).GiftCard_CustomerName,
                    Content = ucDes,
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                    FontSize = this.FontSize,
                    FontFamily = this.FontFamily,
                };
                // Shown modally, with frmPass passed on so the card index can open documents in
                // the same way.
                win.ShowDialog();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion Cardex
    }
}
