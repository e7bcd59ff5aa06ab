/*
 * Asks, for an existing factor, whether to settle it now with a payment or a receipt, or to close
 * without settling. The constructor stores the refer code, customer, amount, date, coding and an
 * optional other customer. grdMain_Loaded relabels and restyles the two buttons by refer group.
 * btnRecive_Click opens ucPay or ucReceive in a modal host window preloaded with these values.
 * Callers must set factorID before that click and read idRecivePay and IsPreint after the window
 * closes.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winQuestion : Window
    {
        /// <summary>
        /// Must be set by the caller before the receive button is clicked: it is passed to
        /// ucPay/ucReceive and used to find the factor row whose accounting document supplies the
        /// float coding.
        /// </summary>
        public int factorID { get; set; }
        /// <summary>
        /// Read by the caller after the window closes: the ID saved by the pay or receive control,
        /// or 0 if neither dialog ran.
        /// </summary>
        public int idRecivePay { get; set; }
        private decimal TotalAmount = 0;
        private DateTime dptFactorDate = DateTime.Now;
        private long CustomerCoding = 0;
        private int Refer;
        private csCustomer customer;
        int othercustomerID = 0;
        /// <summary>
        /// Copied from the hosted control's print flag once its dialog closes; stays false when the
        /// window is closed by Escape or btnBed.
        /// </summary>
        public bool IsPreint = false;
        /// <summary>
        /// Only the refer values 1, 32, 2 and 31 change anything below; with any other value the
        /// buttons keep their XAML labels and the receive button opens no dialog.
        /// </summary>
        public winQuestion(int _Refer, csCustomer _customer, decimal _TotalAmount, DateTime _dptFactorDate, long _CustomerCoding, int _otherCustomerId = 0)
        {
            Refer = _Refer;
            customer = _customer;
            TotalAmount = _TotalAmount;
            dptFactorDate = _dptFactorDate;
            CustomerCoding = _CustomerCoding;
            othercustomerID = _otherCustomerId;
            InitializeComponent();
            csLanguageManage manage = new csLanguageManage();
            manage.ConvertLanguage(this);
        }



        private void Window_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The pairs 1/32 (pay) and 2/31 (receive) are tested again in btnRecive_Click, so
                // both methods must change together.
                if (Refer == 1 || Refer == 32)
                {
                    btnRecive.Content = "پرداخت وجه";
                    btnBed.Content = "بستانکار";
                    // FindResource throws if a key is missing; the catch below reports it and the
                    // buttons may be left partly restyled.
                    Style styPardakht = FindResource("PardakhtMoney") as Style;
                    btnRecive.Style = styPardakht;
                    Style styTalab = FindResource("TalabKarUser") as Style;
                    btnBed.Style = styTalab;
                }
                else if (Refer == 2 || Refer == 31)
                {
                    btnRecive.Content = "دریافت وجه";
                    btnBed.Content = "بدهکار";
                    Style styDaryaft = FindResource("DaryaftMoney") as Style;
                    btnRecive.Style = styDaryaft;
                    Style styBed = FindResource("BedehKarUser") as Style;
                    btnBed.Style = styBed;
                }
                btnRecive.Focus();
            }
            catch (Exception Ex)
            {
                SharedDLL.ClassExceptions.exeption(Ex);
            }
        }

        /// <summary>
        /// Closing here leaves idRecivePay at 0 and IsPreint false for the caller.
        /// </summary>
        private void btnBed_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnRecive_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The host window takes the main window's font so the hosted control matches it;
                // the control receives it as its parent.
                Window wndParent = new Window()
                {
                    FontSize = Classes.StaticVariable.mainWindows.FontSize,
                    FontFamily = Classes.StaticVariable.mainWindows.FontFamily,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                wndParent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                if (Refer == 1 || Refer == 32)
                {
                    ucPay ucPay = new ucPay(wndParent, TotalAmount, factorID, customer.ID, dptFactorDate, true, CustomerCoding, othercustomerID);
                    ucPay.CustomerFrm.CustomerCode = customer;
                    ucPay.txbCustomer.Text = customer.Name + " " + customer.Family + " " + customer.Code;
                    ucPay.txbValidate.Visibility = Visibility.Collapsed;
                    ucPay.cmbPersonName.Visibility = Visibility.Collapsed;
                    ucPay.btnSearchCustomer.Visibility = Visibility.Collapsed;
                    ucPay.btnSaveToNext.Visibility = Visibility.Collapsed;
                    // The person combo is hidden, but it is still set to index 1 so the control
                    // works with that selection.
                    ucPay.cmbPersonName.SelectedIndex = 1;
                    // "#,##" groups thousands, e.g. 1234567 shows as 1,234,567; a zero total
                    // renders as an empty string.
                    ucPay.txbCalcutePrice.Text = TotalAmount.ToString("#,##");
                    ucPay.txbCalcutePrice.Visibility = Visibility.Visible;
                    // The context is disposed at the end of this block; only the float list and
                    // selection taken from it are used afterwards.
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        AccountingDataContext.Factor factors = db.Factors.FirstOrDefault(p => p.Factor_ID == factorID);
                        // The factor's accounting document is found through Factor_AccountDocID.
                        // Within it, the first detail line for the factor's customer is taken.
                        AccountingDocument accountingDocument = db.AccountingDocuments.Where(p => p.AccountingDocument_ID == factors.Factor_AccountDocID).FirstOrDefault();
                        var docdetail = accountingDocument.AccountingDocDetails.Where(p => p.AccountingDocDetail_Customer_ID == factors.Factor_CustomerID).FirstOrDefault();
                        // The null-conditional makes a missing detail line compare as false, so
                        // the float panel is shown only for a positive float code ID.
                        if (docdetail?.AccountingDocDetail_floatCodeID > 0)
                        {
                            ucPay.stpFloatCodingCustomer.Visibility = Visibility.Visible;
                            ucPay.cmbfloatCustomer.Visibility = Visibility.Visible;
                            List<csCodingfloatRefer> lstfloats = ucPay.SetFloatReferlist(docdetail.AccountingDocDetail_Coding);
                            ucPay.cmbfloatCustomer.ItemsSource = lstfloats;
                            // Preselects the entry whose float code matches the document line; if
                            // none matches, SelectedItem becomes null.
                            ucPay.cmbfloatCustomer.SelectedItem = lstfloats.Where(pq => pq.CodingfloatRefer_floatCodeID == docdetail.AccountingDocDetail_floatCodeID).FirstOrDefault();
                        }
                    }
                    wndParent.Content = ucPay;
                    // ShowDialog blocks until the host window closes, so the saved ID and print
                    // flag are read only after the user finishes.
                    wndParent.ShowDialog();
                    this.idRecivePay = ucPay.idSaveRecivePay;
                    this.IsPreint = ucPay.IsPrintInPay;
                    // This window closes after the pay dialog whether or not a record was saved.
                    this.Close();
                }
                else if (Refer == 2 || Refer == 31)
                {
                    // Unlike the pay path, btnSearchCustomer stays visible here.
                    ucReceive ucReceive = new ucReceive(wndParent, TotalAmount, factorID, customer.ID, false, dptFactorDate, true, CustomerCoding, false, othercustomerID);
                    ucReceive.CustomerFrm.CustomerCode = customer;
                    ucReceive.txbValidate.Visibility = Visibility.Collapsed;
                    ucReceive.txbCustomer.Text = customer.Name + " " + customer.Family + " " + customer.Code;
                    ucReceive.btnSaveToNext.Visibility = Visibility.Collapsed;
                    ucReceive.cmbPersonName.Visibility = Visibility.Collapsed;
                    ucReceive.cmbPersonName.SelectedIndex = 1;
                    ucReceive.txbCalcutePrice.Text = TotalAmount.ToString("#,##");
                    ucReceive.txbCalcutePrice.Visibility = Visibility.Visible;


                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        AccountingDataContext.Factor factors = db.Factors.FirstOrDefault(p => p.Factor_ID == factorID);
                        AccountingDocument accountingDocument = db.AccountingDocuments.Where(p => p.AccountingDocument_ID == factors.Factor_AccountDocID).FirstOrDefault();
                        var docdetail = accountingDocument.AccountingDocDetails.Where(p => p.AccountingDocDetail_Customer_ID == factors.Factor_CustomerID).FirstOrDefault();
                        if (docdetail?.AccountingDocDetail_floatCodeID > 0)
                        {
                            ucReceive.stpFloatCodingCustomer.Visibility = Visibility.Visible;
                            ucReceive.cmbfloatCustomer.Visibility = Visibility.Visible;
                            List<csCodingfloatRefer> lstfloats = ucReceive.SetFloatReferlist(docdetail.AccountingDocDetail_Coding);
                            ucReceive.cmbfloatCustomer.ItemsSource = lstfloats;
                            ucReceive.cmbfloatCustomer.SelectedItem = lstfloats.Where(pq => pq.CodingfloatRefer_floatCodeID == docdetail.AccountingDocDetail_floatCodeID).FirstOrDefault();
                        }
                    }


                    wndParent.Content = ucReceive;
                    wndParent.ShowDialog();
                    // The receive control exposes its results under different member names from
                    // ucPay.
                    this.idRecivePay = ucReceive.idSaveRecivePayment;
                    this.IsPreint = ucReceive.IsPrintInRecieve;
                    this.Close();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
