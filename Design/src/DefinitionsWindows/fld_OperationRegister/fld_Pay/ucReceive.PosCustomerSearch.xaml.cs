/*
 * Handles the customer, invoice-settlement, card-terminal, instalment-print and walk-in customer
 * parts of the receive screen. Choosing a customer, through the search window or through the
 * invoice-clearing window, sets `CustomerFrm.CustomerCode`. The remaining balance is then
 * recomputed, and the bank, cash, cheque and float-coding controls are reloaded for that customer.
 * A card payment sends the amount to the terminal. The terminal's status event stores the
 * reference in the shared `refrence` field and then runs `NewMethod` on the UI thread, which
 * records the bank payment. Each instalment print button runs a flag-setting handler and then the
 * save handler, in that order. Walk-in customer details are collected in a dialog and saved only
 * after a receive ID exists.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Microsoft.Win32;
using Report;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.CereditCardBank;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    public partial class ucReceive : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// هنگامی که کاربر یک مقداری را برای تخفیف تعیین می کند و سپس مقداری را برای کالاها  تخفیف تعیین می کند در نهایت خالی می نماید مشکلی پیش
        /// می آید
        /// </summary>
        private void txtDiscount_LostFocus(object sender, RoutedEventArgs e)
        {

            // With an empty grid, a blanked discount box stays blank.
            if (grdShow.Items.Count > 0)
            {
                if (txtDiscount.Text.Trim() == "")
                {

                    // A blank discount is rebuilt from the grid as the sum of `Price` over rows
                    // whose `Refer` is 7. For example, rows of 1000 and 2500 give "3,500". With
                    // the "#,##" format a zero sum prints as an empty string.
                    txtDiscount.Text =
                        (grdShow.ItemsSource as List<cslstShowReceive>).Where(w => w.Refer == 7).Sum(s => s.Price)
                            .ToString("#,##");
                }
            }
            // The box turns gray whether or not its value was rebuilt.
            txtDiscount.Foreground = new SolidColorBrush(Colors.Gray);




        }
        #region superPrinter
        private void btnFactor_Click(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// تسویه فاکتورهای باز مشتری
        /// </summary>
        private void btnchoosfactorClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Index 0 counts as a selection here; only "nothing selected" (-1) is rejected.
                if (cmbVisitorName.SelectedIndex > -1)
                {
                    // Index 0 means no particular visitor and becomes 0; any other item's `Tag` is
                    // parsed as the visitor id.
                    int visitorId = cmbVisitorName.SelectedIndex > 0 ? int.Parse((cmbVisitorName.SelectedItem as ComboBoxItem).Tag.ToString()) : 0;
                    // A customer id is passed only when the person combo is in its index-1 mode; a
                    // null customer also gives 0.
                    int customerId = cmbPersonName.SelectedIndex == 1 ? CustomerFrm.CustomerCode?.Customer_ID ?? 0 : 0;
                    winClearingFactor winclar = new winClearingFactor(customerId, visitorId, CustomerFrm.lstAllCustomer, lstClearFactor);

                    // Modal; the selection is read back from `winclar.lstClearingFactor` after the
                    // window closes.
                    winclar.ShowDialog();
                    // اگر فاکتوری برای تسویه وچود داشت
                    if (winclar.lstClearingFactor.Any(a => a.isSelect))
                    {
                        // فاکتورها را در لیست قرار می دهم
                        lstClearFactor = winclar.lstClearingFactor.Where(w => w.isSelect).ToList();
                        // مبلغ کل فاکتورهای مورد نظر برای تسویه را برای مبلغ کل محاسبه می کنم
                        TotalAmount = winclar.lstClearingFactor.Where(w => w.isSelect).Sum(s => s.RemainAmount);
                        txbCalcutePrice.Visibility = Visibility.Visible;
                        cmbPersonName.Visibility = Visibility.Hidden;
                        // Selects the customer of the first selected invoice; a null `CustomerID`
                        // becomes 0.
                        CustomerFrm.TreeDevSelectCustomer(winclar.lstClearingFactor.Where(w => w.isSelect).FirstOrDefault().CustomerID ?? 0);
                        // Index 1 is the same specific-customer mode tested when building
                        // `customerId` above.
                        cmbPersonName.SelectedIndex = 1;
                        txbCustomer.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + "  " + CustomerFrm.CustomerCode.Code;
                        if (btnSearchCustomer.Visibility == Visibility.Visible)
                            btnSearchCustomer.Visibility = Visibility.Hidden;
                        txbCalcutePrice.Text = TotalAmount.ToString("#,##");
                        // `CalcutePrice` runs before `CalcuteRemain`, so the remaining amount is
                        // computed from the updated price. Only its absolute value is displayed.
                        CalcutePrice();
                        decimal remain = CalcuteRemain();
                        txtRemained.Text = Math.Abs(remain).ToString("#,##");
                        if (visitorId > 0)
                        {
                            // The visitor stays locked until a later run selects no invoices and
                            // re-enables it.
                            cmbVisitorName.IsEnabled = false;
                        }
                        cmbBankPayment.Focus();
                    }
                    // اگر فاکتوری برای تسویه وچود نداشت
                    else
                    {
                        // Reset to an empty list rather than null, so later `Any`/`Where` calls on
                        // it still work.
                        lstClearFactor = new List<csFactorClear>();

                        txbCalcutePrice.Visibility = Visibility.Hidden;
                        txbCustomer.Text = "";
                        cmbVisitorName.IsEnabled = true;
                        cmbPersonName.Focus();
                    }
                }
                else
                {
                    csGartevelMessageBox.Show("برای تسویه فاکتور ابتدا باید ویزیتور را انتخاب کنید", "پیام", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }



        }
        /// <summary>
        /// شماره دستوری که توسط بانک در پایانه شناخت که در این مثال به دست نیامد
        /// </summary>
        private void btnAddPOSPayBank_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Both an amount and a bank are required; bank index 0 is treated as "no bank".
                if (txtBankPayment.Text != "" && cmbBankPayment.SelectedIndex > 0)
                {
                    BankSaderat bank = new BankSaderat();
                    bank.OnUpdateStatus += bankSaderat_OnUpdateStatus;
                    // Thousands separators are stripped so the terminal receives a bare number;
                    // the port is fixed at COM4.
                    bank.sendDataPos(txtBankPayment.Text.Replace(",", "").Trim(), "COM4", "<POS_ACCOUNT_ID>", "<POS_MERCHANT_ID>", "<POS_TERMINAL_ID>");

                }

            }

            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Matches the handler below, but for the other terminal class's event arguments.
        /// </summary>
        private void bankSolrirex_OnUpdateStatus(object sender, SharedDLL.CereditCardBank.BankSolrirex.ProgressEventArgs e)
        {
            try
            {
                // `refrence` is written before `Invoke`, so `NewMethod` reads this status.
                refrence = e.Status;
                // `Dispatcher.Invoke` runs `NewMethod` on the control's thread, which owns the
                // text boxes. It blocks the caller until `NewMethod` returns.
                this.Dispatcher.Invoke(new Action(NewMethod));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void bankSaderat_OnUpdateStatus(object sender, SharedDLL.CereditCardBank.BankSaderat.ProgressEventArgs e)
        {
            try
            {
                refrence = e.Status;
                this.Dispatcher.Invoke(new Action(NewMethod));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Puts the terminal reference into the payment description, then records the bank payment
        /// with `AddBankPayment`.
        /// </summary>
        private void NewMethod()
        {
            txtDescriptionPayBank.Text = "شماره مرجع : " + refrence;
            AddBankPayment();

        }
        #region ShowSearchCustomerInWin

        private void OpenCustomerInWin()
        {
            try
            {
                winSearchCustomer win = new winSearchCustomer(false, false);
                win.ShowInTaskbar = true;
                win.ShowDialog();

                // Saves the search window's final width and height under the fixed setting id
                // passed as 88.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 88);
                // A `Customer_ID` of 0 or less means the window closed without a choice; the else
                // branch then resets the customer-related controls.
                if (win.searchcustomer.Customer_ID > 0)
                {
                    CustomerFrm.CustomerCode = win.searchcustomer;
                    btnSearchCustomer.Content = win.searchcustomer.NameFamily + " " + win.searchcustomer.Code.Value.ToString();
                    flagSearchCustomer = true;

                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode?.Customer_ID);

                    decimal remain = CalcuteRemain();
                    txtRemained.Text = Math.Abs(remain).ToString("#,##");

                    // A positive remain shows the liability label and a negative one the credit
                    // label. For example, -200 displays "200" with the credit label; zero clears
                    // the label.
                    if (remain == 0)
                        lblStatus.Content = "";
                    else
                        lblStatus.Content = remain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");




                    // بانک برای مشتری واحد پولی مشخص می گردد
                    LoadComboboxBank(CustomerFrm.CustomerCode.Currency_ID ?? 1);
                    // مشتری برای مشتری واحد پولی مشخص می گردد
                    LoadComboCash(CustomerFrm.CustomerCode.Currency_ID ?? 1);
                    txbValidate.Visibility = Visibility.Hidden;

                    // A null currency was treated as id 1 above, and only ids above 1 show the
                    // currency panel.
                    if (CustomerFrm.CustomerCode.Currency_ID > 1)
                    {
                        grdCurrency.Visibility = Visibility.Visible;
                        txbCurrency.Text = CustomerFrm.CustomerCode.Currency;
                        var fluctuation = new DataBase.GetFromDatabase.GetTableFromDataBase().GetFluctuations(
                            (CustomerFrm.CustomerCode.Currency_ID), dtpDate.SelectedDateTime);
                        // When no rate exists for that currency and date, the price box keeps its
                        // previous text.
                        if (fluctuation != null)
                        {
                            txtCurrencyPrice.Text = fluctuation.Value.ToString("#,##");
                        }

                    }
                    else
                    {
                        grdCurrency.Visibility = Visibility.Hidden;
                        txtCurrencyPrice.Text = "";
                    }

                    // چک ها پاک می گردد و چک های حال خاضر مشتری نمایش داده می گردد
                    dkpPay_ReciveCheck.Children.Clear();
                    // The cheque panel is rebuilt for this customer; the else branch rebuilds it
                    // without a customer.
                    ucPayReciveCheck w = new ucPayReciveCheck(CustomerFrm.CustomerCode?.Customer_ID ?? 0);
                    dkpPay_ReciveCheck.Children.Add(w);


                    // در صورتی که کد تفصیلی برای مشتری در نظر گرفته شده باشد نمایش داده شود
                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                    var lstfloatCoding = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                    cmbfloatCustomer.ItemsSource = lstfloatCoding;

                    // اگر در تنظیمات مربوط به مرکز هزینه تعیین شده باشد آن را انتخاب می کند
                    var codeCostCenter = reposit.GetSettingsGeneral(488, SharedClassStatic.USID);
                    // When the setting exists, its `SettingsGeneral_intValue` is matched against
                    // each entry's float code id. If nothing matches, the current selection is
                    // left unchanged.
                    if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID > 0)
                    {
                        var IsExit =
                            lstfloatCoding.Where(
                                w =>
                                    w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue)
                                .FirstOrDefault();
                        if (IsExit != null)
                        {
                            cmbfloatCustomer.SelectedItem =
                                cmbfloatCustomer.Items.Cast<csCodingfloatRefer>().ToList().Where(
                                    w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID)
                                    .FirstOrDefault();
                        }
                    }
                    else
                    {
                        // Index 0 is chosen only when the setting is absent.
                        cmbfloatCustomer.SelectedIndex = 0;
                    }

                    if (lstfloatCoding.Count == 1)
                    {
                        // With a single entry there is nothing to pick, so the panel is hidden but
                        // its selection stays.
                        stpFloatCodingCustomer.Visibility = Visibility.Hidden;

                    }

                    // For customers flagged `OtherCustomer`, asks for the walk-in details before
                    // returning.
                    Check_otherCustomer(win.searchcustomer);


                }
                else
                {
                    dkpPay_ReciveCheck.Children.Clear();
                    ucPayReciveCheck w = new ucPayReciveCheck();
                    dkpPay_ReciveCheck.Children.Add(w);
                    // Index 0 is the no-specific-customer mode.
                    cmbPersonName.SelectedIndex = 0;
                    stpFloatCodingCustomer.Visibility = Visibility.Hidden;
                    stpPrimeryFloatCoding.Visibility = Visibility.Hidden;
                }
                cmbBankPayment.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #endregion
        #region EventHandle
        /// <summary>
        /// نماشش صفحه جستجوی مشتری
        /// صدا زدن پنجره ای که برای جستجوی مشتری طراحی شده است
        /// </summary>
        private void btnSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                OpenCustomerInWin();

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrintInstallment_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so a repeated `Loaded` event does not add duplicate buttons.
                stpPrintInstallment.Children.Clear();
                var lstListPrint = new csReportFilePrint().GetPrintFile(atf);
                foreach (var iButton in lstListPrint)
                {
                    stpPrintInstallment.Children.Add(iButton.pButton);
                }
                // WPF calls handlers in subscription order. `UcReceiveInstallMent_Click` therefore
                // sets the print flag and remembers its button before
                // `btnSaveReciveInstalment_Click_1` saves.
                foreach (var item in stpPrintInstallment.Children)
                {
                    (item as Button).Click += UcReceiveInstallMent_Click;
                    (item as Button).Click += btnSaveReciveInstalment_Click_1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void UcReceiveInstallMent_Click(object sender, RoutedEventArgs e)
        {
           // The flag and the clicked button are kept for the save step that follows.
           IsPrintInRecieve = true;
            sender_forInstallMentPrint = sender;
           
        }
        private void splbtnPrintInstallment_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The main part of the split button acts like its first drop-down button: the same
                // two steps, in the same order. The save step receives a null sender and null
                // args.
                if ((splbtnPrintInstallment.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var item = (splbtnPrintInstallment.DropDownContent as StackPanel).Children[0] as Button;
                    UcReceiveInstallMent_Click(item, null);
                    btnSaveReciveInstalment_Click_1(null, null);
                }
              
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region protected
        /// <summary>
        /// برای ذخیره کردن پرداخت
        /// </summary>
        private void VisibilityForbtnSave()
        {

            // Enables both save buttons and the print split button together.
            btnSaveToNext.IsEnabled = true;
            btnSaveToClose.IsEnabled = true;
            splbtnPrint.IsEnabled = true;

        }

        private void Check_otherCustomer(SharedDLL.fld_ControlClass.csCustomer customerCode)
        {
            if (customerCode.OtherCustomer)
            {
                // A new window is created for each customer. It is seeded from the previous
                // window's values so earlier entries are kept; on the first call the
                // null-conditionals give nulls.
                winOtherCustomer = new win_OtherCustomer()
                {
                    CustomerName = winOtherCustomer?.CustomerName,
                    CustomerAddress = winOtherCustomer?.CustomerAddress,
                    CustomerTell = winOtherCustomer?.CustomerTell,
                    CustomerMobile = winOtherCustomer?.CustomerMobile,
                };
                winOtherCustomer.ShowDialog();
            }
        }

        private void SaveOtherCustomer(int receiveID)
        {
            // Saves only for a flagged customer, with a non-blank name and a positive receive ID.
            if (CustomerFrm.CustomerCode.OtherCustomer && winOtherCustomer.CustomerName.Trim() != "" && receiveID > 0)
            {
                // The `using` block disposes the context. `SubmitChanges` inserts one row linked
                // to the receive through `OtherCustomer_RecievePaymentId`.
                using (var db = (new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext))
                {
                    var otherCustomer = new OtherCustomer();
                    otherCustomer.OtherCustomer_CustomerName = winOtherCustomer.CustomerName;
                    otherCustomer.OtherCustomer_CustomerMobile = winOtherCustomer.CustomerMobile;
                    otherCustomer.OtherCustomer_CustomerTell = winOtherCustomer.CustomerTell;
                    otherCustomer.OtherCustomer_CustomerAddress = winOtherCustomer.CustomerAddress;
                    otherCustomer.OtherCustomer_RecievePaymentId = receiveID;
                    db.OtherCustomers.InsertOnSubmit(otherCustomer);
                    db.SubmitChanges();

                }
            }
        }


        #endregion

        #region open window function

        private void lblBankPayment_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                SharedDLL.fld_Control.Common.winBankSelector winBank = new SharedDLL.fld_Control.Common.winBankSelector();
                winBank.ShowDialog();
                if (winBank.Selected != null)
                {

                    // Banks are matched by comparing each item's `Tag` string with `Bank_ID`; when
                    // nothing matches, the combo ends up with no selection.
                    cmbBankPayment.SelectedItem =
                    (cmbBankPayment.ItemsSource as List<ComboBoxItem>).Where(
                    p => p.Tag.ToString() ==
                    winBank.Selected.Bank_ID.ToString()).FirstOrDefault();
                    txtBankPayment.Focus();


                    // Marks the double-click handled so it is not routed to parent elements.
                    e.Handled = true;
                }
                else
                {
                    // Closing the selector without a choice resets to the "no bank" entry.
                    cmbBankPayment.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }




        #endregion
    }
}
