/*
 * Validates a receipt entered in the grid, builds an unsaved RecivePayment record from the form
 * and hands it over through the control's fields before closing the window. It also handles the
 * temporary-customer dialog and its database row, customer lookup, a cheque-print log entry and
 * picking a bank from a selector dialog. SaveOtherCustomer expects Check_otherCustomer to have
 * filled winOtherCustomer first, and it needs a RecivePayment id greater than zero. Errors in the
 * handlers are passed to SharedDLL.ClassExceptions.exeption rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AsanControls;
using System.IO.Packaging;
using System.Xaml;
using System.Windows.Markup;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using Microsoft.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPay.xaml
    /// </summary>
    public partial class ucPay : UserControl
    {

        /// <summary>
        /// Returns 0 when access is denied, validation fails or an exception is caught, and 1
        /// otherwise. No row is written here: the built record, the grid total and the document
        /// number are left in recivepayBongah, SumPrice and bongahNamber for the code that reads
        /// them after the window closes. A non-null but empty grid skips the whole block and still
        /// returns 1.
        /// </summary>
        private int SaveDriver()
        {
            try
            {
                // Access is checked against permission 18 with no record id.
                int Accsessid = 18;
                int? id = null;
                if (DataBase.ClassSettings.CheckAccessUser(Accsessid, id))
                {

                
                // Each validation exit turns btnSaveDriver back on, so the user can correct the
                // input and try again.
                if (grdShow.ItemsSource == null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThereIsNoFee", "هیچ مبلغی وارد نشده است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    btnSaveDriver.IsEnabled = true;
                    return 0;
                }

                if (grdShow.Items.Count > 0)
                {
                    int? VisitorId = null;

                    if (dtpDate.SelectedDateTime == null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterDate", "تاریخ را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        btnSaveDriver.IsEnabled = true;
                        return 0;
                    }


                    // Throws if txbCustomer.Tag is null or not numeric; the catch below then makes
                    // the method return 0.
                    CustomerFrm.CustomerCode.Customer_ID = int.Parse(txbCustomer.Tag.ToString());

                    DateTime date = DateTime.Now;
                    DateTime time = DateTime.Now;


                    if (dtpDate.SelectedDateTime.HasValue)
                        date = dtpDate.SelectedDateTime.Value;



                    // Both index -1 (no selection) and index 0 leave VisitorId null, so the first
                    // combo item never counts as a visitor.
                    if (cmbVisitorName.SelectedIndex != -1 && cmbVisitorName.SelectedIndex != 0)
                    {
                        VisitorId = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                    }



                    List<SharedDLL.DocumentEngine.cslstShowReceive> lst = new List<SharedDLL.DocumentEngine.cslstShowReceive>();
                    lst = grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>;

                    // Every grid row must match the customer's currency, with 1 used when no
                    // customer is set. For example, a customer with Currency_ID 2 and one row with
                    // CurrencyID 1 is rejected.
                    if (lst.Any(a => a.CurrencyID != (CustomerFrm.CustomerCode?.Currency_ID ?? 1)))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ErorUnitMonyCustomer", "واحد پولی شخص انتخاب شده با عملکردهای ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        btnSaveDriver.IsEnabled = true;
                        return 0;
                    }


                    List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> msgAccounting = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();



                    decimal currncy = 0;
                    // The rate is parsed only for currencies above 1; a failed TryParse leaves it
                    // at 0.
                    if (CustomerFrm.CustomerCode?.Currency_ID > 1)
                        decimal.TryParse(txtCurrencyPrice.Text, out currncy);



                    int documentTypeId = 1;
                    SharedDLL.fld_ControlClass.classes.ClassUserOptions UserOption = new SharedDLL.fld_ControlClass.classes.ClassUserOptions();
                    // When this user option is on, the user picks a document type before saving.
                    if (UserOption.CheckOption_BooleanValue((int)OptionsName.Reciving_Docs_DocumentNumbering_SelectBeforSave))
                    {
                        SharedDLL.AsanMessageBox.winDocumentType win = new SharedDLL.AsanMessageBox.winDocumentType((int)SharedDLL.Documents.Enums.DocumentType.Sanad_Daryaft);
                        win.ShowDialog();
                        // If the dialog is closed without a choice (DocumentTypeID of 0 or less),
                        // the default type 1 stays.
                        if (win.DocumentTypeID > 0)
                        {
                            documentTypeId = win.DocumentTypeID;
                        }
                    }
                    // Convert.ToInt32 on txtDocumentNumber throws on non-numeric text, so a bad
                    // number ends in the catch and a return of 0.
                    AccountingDataContext.RecivePayment recivepayBongah = new AccountingDataContext.RecivePayment()

                    {
                        RecivePayment_CustomerID = CustomerFrm.CustomerCode?.Customer_ID,
                        RecivePayment_VisitorID = VisitorId,
                        RecivePayment_USID = SharedDLL.SharedClassStatic.USID,
                        RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text),
                        RecivePayment_Date = dtpDate.SelectedDateTime,
                        RecivePayment_ReferID = (int)SharedDLL.Documents.Enums.ReferTo.OpenReceive,
                        RecivePayment_DateSet = DateTime.Now,
                        RecivePayment_Description = txtDescription.Text,

                    };
                    // The total is the sum of Price over all grid rows, taken from the same list
                    // that passed the currency check.
                    SumPrice = ((List<SharedDLL.DocumentEngine.cslstShowReceive>)grdShow.ItemsSource).Sum(s => s.Price);

                    this.recivepayBongah = recivepayBongah;
                    bongahNamber = Convert.ToInt32(txtDocumentNumber.Text);
                    // The fields are set before the window closes so that they are filled when the
                    // caller reads them.
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return 0;
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged and reported as failure.
                SharedDLL.ClassExceptions.exeption(exception, "");
                return 0;
            }
            return 1;

        }
        private void btnSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception from the customer search is logged instead of propagating to the
                // click event.
                OpenCustomerInWin();
            }
            catch (Exception c)
            {

                SharedDLL.ClassExceptions.exeption(c, "");
            }
        }
        private void ucPrintChequ_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                DataBase.ClassSettings UserOption = new DataBase.ClassSettings();
                // Records a cheque-print log entry under the PrintChecque option id with 0 as its
                // second argument.
                UserOption.SaveLog((int)OptionsName.Reciving_Bank_PrintChecque, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// سوال فعال شدن طرف حساب موقت در شناسه طرف حساب
        /// </summary>
        void Check_otherCustomer(SharedDLL.fld_ControlClass.csCustomer customerCode)
        {
            //اگر گزینه طرف حساب موقت چک شده باشد
            if (customerCode.OtherCustomer)
            {
                // The object initializer reads the old winOtherCustomer before the new window is
                // assigned, so earlier entries carry over into the new dialog. winOtherCustomer
                // must therefore already be non-null.
                winOtherCustomer = new fld_SellBuy.win_OtherCustomer()
                {
                    CustomerName = winOtherCustomer.CustomerName,
                    CustomerAddress = winOtherCustomer.CustomerAddress,
                    CustomerTell = winOtherCustomer.CustomerTell,
                    CustomerMobile = winOtherCustomer.CustomerMobile
                }; 
                // Modal, so the entered values are in place when the caller continues.
                winOtherCustomer.ShowDialog();
            }
        }
        void SaveOtherCustomer(int PayId)
        {
            // The row is written only when the customer is marked as temporary, a name was entered
            // and PayId is a real id. A null CustomerName would throw at Trim.
            if (CustomerFrm.CustomerCode.OtherCustomer && winOtherCustomer.CustomerName.Trim() != "" && PayId > 0)
            {
                // The context comes from the shared factory by tag and is disposed when the using
                // block ends.
                using (var tbm_OtherCustomer = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.fld_ControlClass.ControlEnum.GetTag.Reciveing_Document, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.OtherCustomer otherCus = new AccountingDataContext.OtherCustomer();
                    otherCus.OtherCustomer_CustomerName = winOtherCustomer.CustomerName;
                    otherCus.OtherCustomer_CustomerMobile = winOtherCustomer.CustomerMobile;
                    otherCus.OtherCustomer_CustomerTell = winOtherCustomer.CustomerTell;
                    otherCus.OtherCustomer_CustomerAddress = winOtherCustomer.CustomerAddress;
                    otherCus.OtherCustomer_RecievePaymentId = PayId;
                    tbm_OtherCustomer.OtherCustomers.InsertOnSubmit(otherCus);
                    // Commits the single insert; the row is linked to the receipt through PayId.
                    tbm_OtherCustomer.SubmitChanges();
                }
            }
        }

        private void lblBankPay_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            try
            {
                SharedDLL.fld_Control.Common.winBankSelector winBank = new SharedDLL.fld_Control.Common.winBankSelector();
                winBank.ShowDialog();
                if (winBank.Selected != null)
                {
                    // Matches the combo item whose Tag string equals the chosen Bank_ID. If no
                    // item matches, FirstOrDefault returns null and the selection is cleared.
                    cmbBankPay.SelectedItem = (cmbBankPay.ItemsSource as List<ComboBoxItem>).FirstOrDefault(p => p.Tag.ToString() == winBank.Selected.Bank_ID.ToString());
                    // Focus moves to the amount box, and marking the event handled stops it from
                    // routing further.
                    txtBankPay.Focus(); e.Handled = true;
                }
                else
                {
                    // Cancelling the selector resets the combo to its first item.
                    cmbBankPay.SelectedIndex = 0;
                }

            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }
    }
}
