/*
 * Holds WPF helpers for data-entry grids: an amount converter, row-level ValidationRule classes
 * for invoice, pre-invoice, cheque and account-line rows, and a sender that pushes invoices to a
 * remote server. Each rule gets a BindingGroup and reads the bound object from Items[0]. It
 * appends one Persian message per failed check to a StringBuilder and fails the row if anything
 * was written. The sender tests the server over TCP and fetches the last invoice id the server
 * holds. It builds the list of newer invoices on the calling thread, then sends them on a
 * background thread that uses the application Dispatcher for UI work.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Data;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.BellCenter;
using System.Threading;
using BellCenterClient;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.GartevelMessageBox;
using System.Net.Sockets;
using Report;
using DataBase;

namespace Design.Classes
{
    /// <summary>
    /// Formats numeric text for display with thousands separators and no fraction digits; edits go
    /// back unchanged.
    /// </summary>
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // Null and blank values pass through as they are. Any other text must parse as a
            // decimal in the current culture, otherwise decimal.Parse throws.
            if (value != null && value.ToString().Trim() != "")
            {
                decimal Amount = decimal.Parse(value.ToString());
                // "#,0" rounds to a whole number and groups thousands, so 1234567.6 is shown as
                // 1,234,568.
                return Amount.ToString("#,0");
            }
            else
                return value;
        }
        /// <summary>
        /// Returns the edited value untouched; no separators are stripped here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
    /// <summary>
    /// Row rule for invoice detail lines. The bound item must be a ClassFactorDetail, since any
    /// other type makes the as-cast null and the first property read throws.
    /// </summary>
    public class csValidationFactor : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {


            // Used as a row-level rule, so value is the BindingGroup of the edited row, not a
            // single cell value; a plain value would fail this cast.
            BindingGroup group = (BindingGroup)value;

            StringBuilder ErrorMessage = new StringBuilder();
            // A null product id is treated like 0 and reported as not selected.
            int FactorDetail_ProductID = (group.Items[0] as ClassFactorDetail).FactorDetail_ProductID ?? 0;
            long? FactorDetail_ProductCode = (group.Items[0] as ClassFactorDetail).FactorDetail_ProductCode;
            decimal FactorDetail_Count = (group.Items[0] as ClassFactorDetail).FactorDetail_Count;
            int? FactorDetail_StoreID = (group.Items[0] as ClassFactorDetail).FactorDetail_StoreID;
            decimal FactorDetail_Fee = (group.Items[0] as ClassFactorDetail).FactorDetail_Fee;
            decimal FactorDetail_TotalAmount = (group.Items[0] as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
            int? FactorDetail_DealerCustomerID = (group.Items[0] as ClassFactorDetail).FactorDetail_DealerCustomerID;
            double FactorDetail_DealerPercent = (group.Items[0] as ClassFactorDetail).FactorDetail_DealerPercent;
            decimal FactorDetail_DealerAmount = (group.Items[0] as ClassFactorDetail).FactorDetail_DealerAmount;
            int? FactorDetail_ReferFactoDetailID = (group.Items[0] as ClassFactorDetail).FactorDetail_ReferFactoDetailID;

            if (FactorDetail_ProductID == 0)
                ErrorMessage.AppendLine("کالا حتماً باید انتخاب شود");

            double Convert;

            if (!double.TryParse(FactorDetail_Count.ToString(), out Convert))
                ErrorMessage.AppendLine("مقدار کالا را صحیح وارد نمایید");

            decimal Convert1;
            // The store is required only when FactorDetail_ReferFactoDetailID is 41 or 56. For any
            // other value, including null, a missing store (null or 0) is accepted.
            if (((FactorDetail_StoreID == 0 || FactorDetail_StoreID == null) && (FactorDetail_ReferFactoDetailID == 41 || FactorDetail_ReferFactoDetailID == 56)))
                ErrorMessage.AppendLine("انبار کالا را انتخاب نمایید");

            if (!decimal.TryParse(FactorDetail_Fee.ToString(), out Convert1))
                ErrorMessage.AppendLine("مبلغ فی را صحیح وارد نمایید");

            if (!decimal.TryParse(FactorDetail_TotalAmount.ToString(), out Convert1))
                ErrorMessage.AppendLine("مبلغ کل را صحیح وارد نمایید");

            // A dealer percent or amount other than zero needs a dealer customer; with both at
            // zero the dealer may be left empty.
            if ((!FactorDetail_DealerCustomerID.HasValue) && (FactorDetail_DealerAmount != 0.0M || FactorDetail_DealerPercent != 0.0))
                ErrorMessage.AppendLine("هنگام ورود درصد یا مبلغ واسطه باید نام واسطه نیز وارد شود");

            // All failed checks are reported together, one line each, and the StringBuilder
            // itself, not a string, becomes the error content.
            if (ErrorMessage.Length > 0)
                return new ValidationResult(false, ErrorMessage);

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// Same checks as csValidationFactor except the store, which is never required here, so
    /// FactorDetail_ReferFactoDetailID is not read.
    /// </summary>
    public class csValidationPishFactor : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {


            BindingGroup group = (BindingGroup)value;

            StringBuilder ErrorMessage = new StringBuilder();
            int FactorDetail_ProductID = (group.Items[0] as ClassFactorDetail).FactorDetail_ProductID ?? 0;
            long? FactorDetail_ProductCode = (group.Items[0] as ClassFactorDetail).FactorDetail_ProductCode;
            decimal FactorDetail_Count = (group.Items[0] as ClassFactorDetail).FactorDetail_Count;
            int? FactorDetail_StoreID = (group.Items[0] as ClassFactorDetail).FactorDetail_StoreID;
            decimal FactorDetail_Fee = (group.Items[0] as ClassFactorDetail).FactorDetail_Fee;
            decimal FactorDetail_TotalAmount = (group.Items[0] as ClassFactorDetail).FactorDetail_TotalAmount ?? 0;
            int? FactorDetail_DealerCustomerID = (group.Items[0] as ClassFactorDetail).FactorDetail_DealerCustomerID;
            double FactorDetail_DealerPercent = (group.Items[0] as ClassFactorDetail).FactorDetail_DealerPercent;
            decimal FactorDetail_DealerAmount = (group.Items[0] as ClassFactorDetail).FactorDetail_DealerAmount;

            if (FactorDetail_ProductID == 0)
                ErrorMessage.AppendLine("کالا حتماً باید انتخاب شود");

            double Convert;

            if (!double.TryParse(FactorDetail_Count.ToString(), out Convert))
                ErrorMessage.AppendLine("مقدار کالا را صحیح وارد نمایید");

            decimal Convert1;
            if (!decimal.TryParse(FactorDetail_Fee.ToString(), out Convert1))
                ErrorMessage.AppendLine("مبلغ فی را صحیح وارد نمایید");

            if (!decimal.TryParse(FactorDetail_TotalAmount.ToString(), out Convert1))
                ErrorMessage.AppendLine("مبلغ کل را صحیح وارد نمایید");

            if ((!FactorDetail_DealerCustomerID.HasValue) && (FactorDetail_DealerAmount != 0.0M || FactorDetail_DealerPercent != 0.0))
                ErrorMessage.AppendLine("هنگام ورود درصد یا مبلغ واسطه باید نام واسطه نیز وارد شود");

            if (ErrorMessage.Length > 0)
                return new ValidationResult(false, ErrorMessage);

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// Row rule for csOwnerDocument cheque entries: serial number, amount and bank are checked,
    /// while the date is read but not checked.
    /// </summary>
    class csValidationRuleForOwnerDocumnet : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {


            BindingGroup group = (BindingGroup)value;

            StringBuilder ErrorMessage = new StringBuilder();
            string SerialID = (group.Items[0] as csOwnerDocument).SerialID;
            decimal Amount = (group.Items[0] as csOwnerDocument).Amount;
            DateTime DateClandar = (group.Items[0] as csOwnerDocument).DateClandar;
            string BankName = (group.Items[0] as csOwnerDocument).BankName;

            long Convert;
            // Null and "0" both count as a missing cheque number. Any other value must parse as a
            // long, so letters, separators or values beyond the long range give the digits-only
            // message.
            if (SerialID == null)
                ErrorMessage.AppendLine("شماره چک را وارد نمایید");
            else if (SerialID == "0")
                ErrorMessage.AppendLine("شماره چک را وارد نمایید");
            else if (!long.TryParse(SerialID.ToString(), out Convert))
                ErrorMessage.AppendLine("در شماره چک فقط عدد وارد نمایید");

            // A nonzero amount is formatted with "#.##" (at most two decimals) and must then parse
            // as a long. So 1500 gives "1500" and passes, while 12.5 gives "12.5" and fails with
            // the digits-only message.
            if (Amount.ToString() == "0")
                ErrorMessage.AppendLine(" مبلغ را وارد نمایید");
            else if (!long.TryParse((Amount.ToString("#.##")), out Convert))
                ErrorMessage.AppendLine("در مبلغ فقط عدد وارد نمایید");

            // Only a null bank name is rejected.
            if (BankName == null)
                ErrorMessage.AppendLine("بانک را انتخاب نمایید");


            if (ErrorMessage.Length > 0)
                return new ValidationResult(false, ErrorMessage);

            return new ValidationResult(true, null);
        }
    }
    /// <summary>
    /// Sends locally stored invoices to the server named in the ConfigMosharekati settings.
    /// ServerFactorUpdate is the entry point, and WorkThreadFunction runs on the thread it starts.
    /// </summary>
    public class SendFactorToBellCenterServer
    {
        #region [0] Variables

        /// <summary>
        /// Translation helper for message box texts; each ChangLanguage call passes a key together
        /// with the Persian text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();


        #endregion

        #region [1] Methods

        /// <summary>
        /// Runs on the background thread and sends invoices one at a time in list order. The
        /// address comes from MyConfig, not from the one passed to ServerFactorUpdate.
        /// </summary>
        public void WorkThreadFunction(List<FactorObject> Factor, ConfigMosharekati MyConfig)
        {
            // The first exception ends the loop, so invoices after the failing one are not sent in
            // this run.
            try
            {
                foreach (FactorObject item in Factor)
                {
                    new csQueueSend().SendFactorToServer(MyConfig.ConfigMosharekati_ServerAddress, item);
                    // Invoke is synchronous, so each send waits for the UI thread before the next
                    // one starts; the box appears only in debug mode.
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                      {
                          if (SharedDLL.SharedClassStatic.isDebugMode)
                              System.Windows.MessageBox.Show("2.1");
                      }));
                }
            }
            catch (Exception ex)
            {
                // Error reporting shows UI, so it is marshalled to the UI thread instead of
                // running on this worker thread.
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    SharedDLL.ClassExceptions.exeption(ex, "");
                }));
            }
        }

        /// <summary>
        /// Sends the sale and return invoices the partner server does not have yet: the server is
        /// asked for the last invoice id it holds for this visitor, and every later invoice is
        /// sent on a background thread through WorkThreadFunction.
        /// </summary>
        public void ServerFactorUpdate(string ServerAddress)
        {
            try
            {
                serverAddress = ServerAddress;
                // The reachability test runs synchronously on the calling thread, before any
                // settings are read or the server is queried.
                if (!TestConnection(ServerAddress))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.Server Is Not Available", "ارتباط با سرور برقرار نشد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                ConfigMosharekati MyConfig = new RepositoryService().GetMosharekati();
                // A missing visitor id or product id in the settings is used as 0.
                int visitorID = MyConfig.ConfigMosharekati_VisitorID ?? 0;
                // The server query and the building of the invoice list both run on the calling
                // thread; only the sending moves to the new thread.
                int lastFactorID = new FactorRequest().GetLastFactorID(MyConfig.ConfigMosharekati_ServerAddress, visitorID);
                List<FactorObject> Factors = new InsertBellCenterFactor().BellCenterServerFactor(lastFactorID, visitorID, MyConfig.ConfigMosharekati_IdProduct ?? 0);
                // The lambda captures Factors and MyConfig, so the thread works on the list built
                // here. A second call replaces the thread reference without waiting for the first
                // thread.
                thread = new Thread(() => WorkThreadFunction(Factors, MyConfig));
                // A background thread does not keep the process alive, so closing the application
                // can stop sending midway.
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region [2] Functions
        /// <summary>
        /// Reports whether a TCP connection to port 80 of the server host can be opened; any
        /// failure yields false rather than an exception.
        /// </summary>
        private bool TestConnection(string ServerAddress)
        {
            bool Answer = false;
            using (TcpClient TestCliant = new TcpClient())
            {
                try
                {
                    string Adree = "";
                    ConfigMosharekati I = new RepositoryService().GetMosharekati();
                    // The saved settings address takes precedence, and the parameter is used only
                    // when the saved one is empty. With both empty, the user is asked for an
                    // address and false is returned.
                    if (!string.IsNullOrEmpty(I.ConfigMosharekati_ServerAddress))
                    {
                        Adree = I.ConfigMosharekati_ServerAddress;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ServerAddress))
                        {
                            Adree = ServerAddress;
                        }
                        else
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.Please Input Server Address", "لطفا آدرس سرور را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                            return false;
                        }
                    }

                    string Host = Adree.Substring(7);
                    // Connect blocks until the connection opens or fails. The using block disposes
                    // the client, so the test connection is closed right away.
                    TestCliant.Connect(Host, 80);

                    if (TestCliant.Connected)
                    {
                        Answer = true;
                    }
                }
                catch (Exception)
                {
                    Answer = false;
                }
            }
            return Answer;
        }
        #endregion

        #region [3] Thread 1
        private readonly System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Holds the last sender thread started by ServerFactorUpdate.
        /// </summary>
        Thread thread;
        #endregion


        string serverAddress = "";
    }
    /// <summary>
    /// Despite its name, this validates cheque rows bound to csListCheckDocument: serial number,
    /// amount and bank. The calendar date is read but not checked.
    /// </summary>
    class TemperatureValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {


            BindingGroup group = (BindingGroup)value;

            StringBuilder ErrorMessage = new StringBuilder();
            string SerialID = (group.Items[0] as csListCheckDocument).SerialID;
            decimal Amount = (group.Items[0] as csListCheckDocument).Amount;
            DateTime CalendarDate = (group.Items[0] as csListCheckDocument).CalendarDate;
            string BankName = (group.Items[0] as csListCheckDocument).BankName;

            long Convert;
            // Same serial rule as csValidationRuleForOwnerDocumnet: null or "0" counts as missing,
            // otherwise the text must parse as a long.
            if (SerialID == null)
                ErrorMessage.AppendLine("شماره چک را وارد نمایید");
            else if (SerialID == "0")
                ErrorMessage.AppendLine("شماره چک را وارد نمایید");
            else if (!long.TryParse(SerialID.ToString(), out Convert))
                ErrorMessage.AppendLine("در شماره چک فقط عدد وارد نمایید");

            // A negative amount gets only this message, since the zero check below is false for
            // it. Unlike the owner document rule, fractional amounts such as 12.5 are accepted.
            if (Amount < 0)
            {
                ErrorMessage.AppendLine("مبلغ منفی مورد قبول نیست");
            }

            Decimal Convert1;

            if (Amount == 0)
                ErrorMessage.AppendLine(" مبلغ را وارد نمایید");
            else if (!decimal.TryParse((Amount.ToString()), out Convert1))
                ErrorMessage.AppendLine("در مبلغ فقط عدد وارد نمایید");

            if (BankName == null)
                ErrorMessage.AppendLine("بانک را انتخاب نمایید");


            if (ErrorMessage.Length > 0)
                return new ValidationResult(false, ErrorMessage);

            return new ValidationResult(true, null);
        }
    }
    /// <summary>
    /// Row rule for account lines bound to AccontCoding; the item must be of that type or the
    /// property reads throw.
    /// </summary>
    public class ValidateDataGridAcc : ValidationRule
    {

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {

            BindingGroup group = (BindingGroup)value;
            StringBuilder ErrorMessage = new StringBuilder();

            string AccountCodeName = (group.Items[0] as AccontCoding).CodingAccont;
            int AccountCode = (group.Items[0] as AccontCoding).CodingID;
            decimal DeptorAmount = (group.Items[0] as AccontCoding).DeptorAmount;
            decimal CreditorAmount = (group.Items[0] as AccontCoding).CreditorAmount;

            // The id check runs only when a name is present, so a row gets at most one account
            // message: either no name, or a name with CodingID 0.
            if (AccountCodeName == null)
                ErrorMessage.AppendLine("نام حساب / شرح حساب را وارد نمایید");
            else if (AccountCode == 0)
                ErrorMessage.AppendLine("نام حساب / شرح حساب را صحیح وارد نمایید");

            // At least one side must be nonzero; a row with both debit and credit filled passes
            // this rule.
            if (DeptorAmount == 0.0M && CreditorAmount == 0.0M)
            {
                ErrorMessage.AppendLine("مبلغ بدهکار یا بستانکار را وارد نمایید");
            }

            if (ErrorMessage.Length > 0)
                return new ValidationResult(false, ErrorMessage);

            return new ValidationResult(true, null);
        }
    }
}
