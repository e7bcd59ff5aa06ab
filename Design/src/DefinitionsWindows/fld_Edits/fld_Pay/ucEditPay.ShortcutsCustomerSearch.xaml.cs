/*
 * Handles keyboard shortcuts, one-time load setup and customer selection for the payment edit
 * control, as part of the partial class ucEditPay. A released key is mapped through
 * KeyboardShortcut to an operation, which calls the matching save, print, delete or close handler;
 * each of these except Close runs only when its button is visible. The Loaded handler runs its
 * setup once, guarded by flagLoad, and disables editing when the payment being opened no longer
 * exists. A general setting decides whether the customer is picked from the combo box or from a
 * separate search window. The chosen customer is stored in CustomerFrm.CustomerCode, which the
 * small predicate helpers and the other-customer save read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AccountingDataContext;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_OperationRegister;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditPay.xaml
    /// </summary>
    public partial class ucEditPay
    {
        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey updates KeyboardShortcut.KeyOperation, which the switch reads right
                // after, so this call must come first.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.PayPrintNext:
                        // Besides the visibility check, the loaded flag isLoadSucsess must be
                        // true, so a payment that failed to load is never printed by shortcut.
                        if (splEditbtnPrint.Visibility == Visibility.Visible && isLoadSucsess == true)
                            this.splEditbtnPrint_Click(null, null);
                        break;
                    case KeyOperationM.PaySavePrint:
                        // splbtnPrint_Click receives null sender and arguments here, so that
                        // handler must not depend on them.
                        if (splEditbtnPrint.Visibility == Visibility.Visible)
                            this.splbtnPrint_Click(null, null);
                        break;
                    case KeyOperationM.SavePay:
                        // EditPay's first argument differs per caller: 1 for this save-and-next
                        // key, 2 for save-and-close, 0 from EditPaymentWithID_for_Tarmim.
                        if (btnSaveToNext.Visibility == Visibility.Visible && isLoadSucsess == true)
                            this.EditPay(1, "");
                        break;
                    case KeyOperationM.SaveEdit:
                        if (btnSaveToClose.Visibility == Visibility.Visible && isLoadSucsess == true)
                            this.EditPay(2, "");
                        break;
                    case KeyOperationM.Close:
                        // Close has no visibility or load check, so it works even when the rest of
                        // the panel is disabled.
                        this.btnCancel_Click_1(null, null);
                        break;
                    case KeyOperationM.DeletePay:
                        if (btnDelete.Visibility == Visibility.Visible && isLoadSucsess == true)
                            this.btnDelete_Click_1(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is passed to ClassExceptions.exeption instead of leaving the key
                // event handler.
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// شترکات کنترل پنل
        /// </summary>
        private void shortcutKey()
        {
            // Copies the configured shortcut labels into the panel's text blocks, so the hints
            // shown match the keys UserControl_KeyUp responds to.
            txbEditNext.Text = KeyboardShortcut.PKSaveNext;
            txbEditClose.Text = KeyboardShortcut.PKEditClose;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbClose.Text = KeyboardShortcut.PKClose;
            txbPrint.Text = KeyboardShortcut.PKPrint;
        }

        /// <summary>
        /// بارگذاری مشخصات که متمرکز بر روی فیلد مشخص شده
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // WPF can raise Loaded more than once for the same control, so flagLoad limits
                // this setup to the first time; it is set before the later steps, so a failure
                // after that point is not retried.
                if (!flagLoad)
                {
                    //------------------ RequestNumber ---  
                    if (new ClassUserOptions().CheckOption_BooleanValue(412))
                    {
                        txbRequestNum.Visibility = Visibility.Visible;
                        txtRequestNumber.Visibility = Visibility.Visible;
                    }
                    //-------------------shorcutkey------
                    shortcutKey();

                    flagLoad = true;
                    if (PayDate != null)
                    {
                        dtpDate.SelectedDateTime = PayDate;
                    }
                    // A zero idPayss puts focus on the document number box.
                    if (idPayss == 0)
                    {
                        txtDocumentNumber.Focus();
                    }
                    if (isReport == false)
                    {
                        // Opens and then closes the drop-down, leaving it closed; skipped in
                        // report mode.
                        cmbPersonName.IsDropDownOpen = true;
                        cmbPersonName.IsDropDownOpen = false;
                    }
                    if (idPayss > 0 && !isReport)
                    {
                        // A null result is taken to mean the payment is gone. The message then
                        // says it was deleted or edited, and the grid and every action button are
                        // disabled.
                        RecivePayment Pay = new GetTableFromDataBase().GetCheckExitID(idPayss);
                        if (Pay == null)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"),
                                 Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            grdShow.IsEnabled = false;
                                btnSaveToNext.IsEnabled = false;
                                splbtnPrint.IsEnabled = false;
                                btnSaveToClose.IsEnabled = false;
                                splEditbtnPrint.IsEnabled = false;
                                btnDelete.IsEnabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// بازکردن پنل سرچ
        /// </summary>
        private void CheckOpenWindowSearch()
        {
            try
            {
                // A missing setting row or a null boolean value counts as false, which shows the
                // combo box and hides the search button.
                SettingsGeneral setting = reposit.GetSettingsGeneral(445, SharedClassStatic.USID);
                bool openInWindow = setting != null && (setting.SettingsGeneral_boolValue ?? false);
                if (openInWindow)
                {
                    cmbPersonName.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Visible;
                }
                else
                {
                    cmbPersonName.Visibility = Visibility.Visible;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// بازکردن پنل سرچ
        /// </summary>
        private void OpenCustomerInWin()
        {
            try
            {
                // ShowDialog blocks until the search window closes, so everything after it sees
                // the final selection.
                winSearchCustomer winsearchcustomer = new winSearchCustomer(false, false);
                winsearchcustomer.ShowInTaskbar = true;
                winsearchcustomer.ShowDialog();
                // The window's size is stored under 88 whether or not a customer was chosen.
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(winsearchcustomer.Width), Convert.ToInt32(winsearchcustomer.Height), 88);
                // Only a Customer_ID above zero counts as a selection. The button then shows
                // "NameFamily Code", flagSearchCustomer is set and focus moves to the visitor box.
                if (winsearchcustomer.searchcustomer.Customer_ID > 0)
                {
                    CustomerFrm.CustomerCode = winsearchcustomer.searchcustomer;
                    btnSearchCustomer.Content = winsearchcustomer.searchcustomer.NameFamily + " " + winsearchcustomer.searchcustomer.Code;
                    flagSearchCustomer = true;

                    cmbVisitorName.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenCustomerInWin();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// باز کردن سند پرداخت خارج از پنجره بازرسی اسناد
        /// </summary>
        /// <param name="id"></param>
        public void EditPaymentWithID_for_Tarmim(int id)
        {
            // EditPay runs only if LoadPay succeeded. UpdateFromCode is true just for that call
            // and is reset afterwards.
            this.LoadPay(0, id);
            if (isLoadSucsess == true)
            {
                UpdateFromCode = true;
                this.EditPay(0, "");
                UpdateFromCode = false;
            }
        }

        private void Check_otherCustomer(csCustomer customerCode)
        {
            if (customerCode.OtherCustomer)
            {
                // Requires winOtherCustomer to exist already, because the new window is prefilled
                // with the previous window's name, address, phone and mobile before the field is
                // replaced.
                winOtherCustomer = new win_OtherCustomer() { CustomerName = winOtherCustomer.CustomerName, CustomerAddress = winOtherCustomer.CustomerAddress, CustomerTell = winOtherCustomer.CustomerTell, CustomerMobile = winOtherCustomer.CustomerMobile };
                winOtherCustomer.ShowDialog();
            }
        }

        private void Save_otherCustomer_Data(int PayID)
        {
            // A row is written only for an other-customer flag, a positive PayID, and a name that
            // is not blank after trimming or a non-empty mobile. For example, name "  " and mobile
            // "" save nothing. The mobile is not trimmed, so " " still counts.
            if (CustomerFrm.CustomerCode.OtherCustomer && ((winOtherCustomer.CustomerName.Trim() != "") || (winOtherCustomer.CustomerMobile != "")) && PayID > 0)
            {
                // One OtherCustomer row is inserted and linked to the payment through
                // RecievePaymentId; the context is disposed by the using block.
                using (var db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    OtherCustomer newOtherCustomer = new OtherCustomer();
                    newOtherCustomer.OtherCustomer_CustomerName = winOtherCustomer.CustomerName;
                    newOtherCustomer.OtherCustomer_CustomerMobile = winOtherCustomer.CustomerMobile;
                    newOtherCustomer.OtherCustomer_CustomerTell = winOtherCustomer.CustomerTell;
                    newOtherCustomer.OtherCustomer_CustomerAddress = winOtherCustomer.CustomerAddress;
                    newOtherCustomer.OtherCustomer_RecievePaymentId = PayID;

                    db.OtherCustomers.InsertOnSubmit(newOtherCustomer);
                    db.SubmitChanges();
                }
            }
        }
        /// <summary>
        /// لیست اسناد قبلی مشتری
        /// </summary>
        public static List<SharedDLL.DocumentEngine.csCustomerDocumnet> lstPrevCustomerDoc = new List<SharedDLL.DocumentEngine.csCustomerDocumnet>();

        private void menuDelete_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// The delete menu item is shown only when the selected row is a cslstShowReceive whose
        /// Refer is 8, 9 or 10; with no selection it is collapsed.
        /// </summary>
        private void ContextMenu_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            cslstShowReceive Code = grdShow.SelectedItem as cslstShowReceive;
            if (Code != null && (Code.Refer == 8 || Code.Refer == 9 || Code.Refer == 10))
            {
                menuDelete.Visibility = Visibility.Visible;
            }
            else
            {
                menuDelete.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// True when the item's coding equals the current customer's Customer_Coding.
        /// </summary>
        private bool dit(csCodingfloatRefer w)
        {
            return w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding;
        }

        /// <summary>
        /// Same test as dit.
        /// </summary>
        private bool diu(csCodingfloatRefer w)
        {

            return w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding;
        }

        /// <summary>
        /// Builds a csOwnerDocument from a payment detail and its check. A null amount or bank ID
        /// becomes 0, and a null calendar date becomes DateTime.Now. If no entry in BankMem matches
        /// Check_AllBankID, Branch and BankName are null. ListComboBankName always lists every bank
        /// in BankMem.
        /// </summary>
        private csOwnerDocument div(RecivePaymentDetail c, Check ch)
        {
            return new csOwnerDocument
            {
                Amount = c.RecivePaymentDetail_Amount ?? 0
                ,
                CheckID = ch.Check_ID
                ,
                BankID = ch.Check_AllBankID ?? 0
                ,
                Checking = ch.Check_checking,
                Branch = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                DateClandar = ch.Check_CalendarDate ?? DateTime.Now,
                BankName = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault(),
                ReferID = ch.Check_ReferID ?? 0,
                Description = ch.Check_Description,
                SerialID = ch.Check_SerialID,
                IsNewCheque = false,
                ListComboBankName = BankMem.Select(b => new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList()
            };
        }

        /// <summary>
        /// A null customer currency counts as 1. So with Currency_ID null, a row with CurrencyID 1
        /// gives false and a row with CurrencyID 2 gives true.
        /// </summary>
        private bool dja(cslstShowReceive a)
        {
            return a.CurrencyID != (CustomerFrm.CustomerCode.Currency_ID ?? 1);
        }
    }
}
