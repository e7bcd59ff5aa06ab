/*
 * Edits, deletes and hands off receipts from an edit screen, for both ordinary receipts and
 * receipts recorded against a returned cheque of our own. The save and delete buttons call
 * EditRecive/DeleteRecive or EditReturnOwnerChek/DeleteReturnOwnerChek, depending on
 * isReturnOwnerChek. Each path reads the grid rows, the saved cheque list and the customer
 * selector, then calls InsertRecivePayment. After a successful save or delete, the window is reset
 * or closed. The prepayment buttons do not write to the database: they copy the screen's values
 * into shared fields, set isChanged_for_Installment, and close the window.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Edits.fld_Installment;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

#endregion

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    ///     Interaction logic for ucEditRecive.xaml
    /// </summary>
    public partial class ucEditRecive
    {
        /// <summary>
        /// Saves an edited receipt for a returned own cheque as a new record whose EditID points at
        /// ReciveID. type chooses what happens after success: 1 opens a fresh edit screen, 2 only
        /// closes, and 3 prints with PrintFileName and then opens a fresh screen.
        /// </summary>
        private void EditReturnOwnerChek(int type, string PrintFileName = "")
        {
            try
            {
                // Access code 57 gates the edit; the same number is used below as the log code for
                // this operation.
                if (!ClassSettings.CheckAccessUser(57))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // && binds tighter than ||, so the save runs when a date is picked that differs
                // from the stored receipt date, or when any attachment is present. If neither
                // holds, the method returns without any message.
                if (dtpDate.SelectedDateTime.HasValue && ReciveDate.Value.Date != dtpDate.SelectedDateTime.Value.Date ||
                    lstFile.Count > 0)
                {
                    // Every grid row must share the customer's currency, with a null customer
                    // currency counted as 1; a single mismatching row stops the save.
                    if ((grdShow.ItemsSource as List<cslstShowReceive>).Any(a => a.CurrencyID != CustomerFrm.CustomerCode.Currency_ID.GetValueOrDefault(1)))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ErorUnitMonyCustomer", "واحد پولی شخص انتخاب شده با عملکردهای ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouWantGetNumber", "آیا می‌خواهید دریافت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.ChequeForOurReturn", "بابت چک برگشتی خودمان") + " " +
                                              Lang.ChangLanguage("Message.ToBeEdited", "ویرایش شود؟"),
                              Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                              MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        decimal Currency_Price = 0;

                        // An exchange rate is read only for a currency id above 1. If TryParse
                        // fails, Currency_Price stays 0.
                        if (CustomerFrm.CustomerCode.Currency_ID > 1 && CustomerFrm.CustomerCode.Currency_ID != null)
                        {
                            decimal.TryParse(txtCurrencyPrice.Text, out Currency_Price);
                        }

                        List<ShowMessageAccounting> ErrorMessage = new List<ShowMessageAccounting>();

                        var r = new RecivePayment();
                        r.RecivePayment_CustomerID = CustomerFrm.CustomerCode.Customer_ID;
                        r.RecivePayment_VisitorID = null;
                        r.RecivePayment_USID = SharedClassStatic.USID;
                        // Convert.ToInt32 throws on an empty or non-numeric document number, and
                        // the catch at the end reports it. The value is replaced by FishID a few
                        // lines below.
                        r.RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text);
                        r.RecivePayment_Date = dtpDate.SelectedDateTime;
                        r.RecivePayment_ReferID = 3;
                        r.RecivePayment_FishID = FishID;
                        r.RecivePayment_EditID = ReciveID;
                        r.RecivePayment_RecycleDateSet = DateTime.Now;
                        r.RecivePayment_RecycleUSID = SharedClassStatic.USID;
                        r.RecivePayment_DateSet = DateTime.Now;
                        r.RecivePayment_Description = txtDesc.Text;

                        var lstShow = (grdShow.ItemsSource as List<cslstShowReceive>).Where(w => w.Refer == 5 || w.Refer == 6 || w.Refer == 7 || w.Refer == 11).ToList();

                        decimal PrepaymentAmount = 0;
                        string Message = "";

                        long coding;
                        // Picks the account coding. With at most one item in the combo, the
                        // customer's own coding is used (null becomes 0). With no selection or the
                        // first item, it is 0. Otherwise it is the selected detail's
                        // ParentCoding_Coding; for example, SelectedIndex 2 uses that item's
                        // parent coding.
                        if (cmbPrimeryfloatCoding.Items.Count <= 1)
                            coding = CustomerFrm.CustomerCode.Customer_Coding ?? 0;
                        else if (cmbPrimeryfloatCoding.SelectedIndex <= 0)
                            coding = 0;
                        else
                            coding = (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0;

                        // ReferID 3 and ReciveID are passed, so the stored receipt is edited
                        // rather than added. A positive return value is the new receipt id.
                        // Message carries the reason when the call fails.
                        ReciveNewID = new InsertRecivePayment().EditReciveAndPay(out PrepaymentAmount, out ErrorMessage,
                            coding, r, null,
                            grdShow.ItemsSource as List<cslstShowReceive>, null, null, Receive.lstSaveCheck,
                            CustomerFrm.CustomerCode.Currency_ID ?? 1, Currency_Price, 3, ReciveID,
                            out Message, 1, null, false);

                        if (ReciveNewID > 0)
                        {
                            // Attachments are re-linked to the new receipt id under the same type
                            // 3 that the attachment window uses.
                            new ClassAttachmentFile().EditFileAttach(lstFile, ReciveNewID, 3,  false);

                            // The log ties the old id, the document number and the new id
                            // together.
                            new ClassSettings().SaveLog(57, ReciveID, FishID, ReciveNewID, null, null, null);
                            csAsanMessageBox.Show("Message.Edited", "ویرایش انجام شد", MessageBoxButton.OK);

                            // When the screen was opened from a report, any requested follow-up
                            // becomes a plain close.
                            if (isReport) type = 2;

                            switch (type)
                            {
                                case 1:
                                    // The replacement screen is built before this one closes and
                                    // is opened afterwards.
                                    var win1 = new ucEditRecive(new DockPanel(), new fld_OperationRegister.fld_Pay.ucReceive());
                                    StaticVariable.mainWindows.closeWin(this, true);
                                    StaticVariable.mainWindows.openWindowModel(win1);

                                    break;
                                case 2:

                                    StaticVariable.mainWindows.closeWin(this, true);

                                    break;
                                case 3:
                                    // Printing uses the new id, because the old receipt was
                                    // superseded by the edit.
                                    PrintRecive(PrintFileName, ReciveNewID);
                                    var win3 = new ucEditRecive(new DockPanel(), new fld_OperationRegister.fld_Pay.ucReceive());
                                    StaticVariable.mainWindows.closeWin(this, true);
                                    StaticVariable.mainWindows.openWindowModel(win3);

                                    break;
                            }
                        }
                        else if (Message != "")
                        {
                            // The failure text from EditReciveAndPay is used as the fallback
                            // wording. A failure with an empty Message shows nothing.
                            csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", Message),
                                Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed number conversion or a null grid source, ends
                // here, and nothing after the throwing step runs.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            // The window closes only after the user confirms; otherwise nothing changes.
            if (csAsanMessageBox.Show(
                   Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                   Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) ==
               MessageBoxResult.Yes)
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
        }


        private void btnSaveToClose_Click_1(object sender, RoutedEventArgs e)
        {
            // btnSaveToClose passes type 2, so after saving, the window just closes.
            if (isReturnOwnerChek == false)
                EditRecive(2);
            else
                EditReturnOwnerChek(2);
        }


        private void txtDescriptionPayBank_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtDescriptionCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtDescriptionDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnDiscount_Click_1(object sender, RoutedEventArgs e)
        {
            // The dialog edits grdShow directly. ShowDialog blocks, so the totals are recalculated
            // only after it closes.
            var win = new winEditRecive(6, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, null);
            win.ShowDialog();
            CalcuteSumAmount();
        }

        private void dtpDate_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void cmbCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmbBankPayment_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnSaveToNext_Click_1(object sender, RoutedEventArgs e)
        {
            // btnSaveToNext passes type 1, so after saving, a fresh edit screen opens.
            if (isReturnOwnerChek == false)
                EditRecive(1);
            else
                EditReturnOwnerChek(1);
        }

        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }


        private void CalculateRemained(object sender, RoutedEventArgs e)
        {
        }

        private void txtCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtBankPayment_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (isReturnOwnerChek == false)
                DeleteRecive();
            else
                DeleteReturnOwnerChek();
        }

        private void DeleteRecive()
        {
            try
            {
                // A saved cheque whose ReferID is anything other than 20 blocks the delete. An
                // empty cheque list passes this check.
                if (Receive.lstSaveCheck.Any(a => a.ReferID != 20))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisReciveChequeNotDelete", "این دریافت شامل چکی است که روی آن عملیات انجام شده است لذا قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouWantGetNumber", "آیا می‌خواهید دریافت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {

                    // The bank operation, cheque ids, account and receipt are handed over
                    // together. A true result means the receipt was removed.
                    var deleteRecive = new InsertRecivePayment().DeleteReciveAndPay(BankOPID, CheckID, null, null, AccountID, ReciveID);

                    if (deleteRecive)
                    {
                        // Log code 103 records the delete with the receipt id and document number.
                        new ClassSettings().SaveLog(103, ReciveID, FishID);
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ReciveNumber", "دریافت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.WasRemoved", "حذف گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        UpdateLayoutDataGrid();
                        cmbPersonName.SelectedIndex = 0;
                        cmbVisitorName.SelectedIndex = 0;

                        // Every button and text box found in the visual tree is disabled or
                        // cleared, so the deleted receipt cannot be acted on again. Only btnSearch
                        // is re-enabled, so another document can be looked up.
                        foreach (var button in FindVisualChildren<Button>(this))
                        {
                            button.IsEnabled = false;
                        }

                        foreach (var t in FindVisualChildren<TextBox>(this))
                        {
                            t.Text = "";
                        }
                        btnSearch.IsEnabled = true;
                        txtDocumentNumber.Focus();

                        // A screen opened from a report closes after the delete instead of staying
                        // empty.
                        if (isReport)
                        {
                            StaticVariable.mainWindows.closeWin(this, true);
                        }

                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisReciveChequeNotDelete", "عملیات حذف انجام نشده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Deletes a receipt recorded against a returned own cheque and moves that cheque back one
        /// step. Unlike DeleteRecive, it does not check the cheques' ReferID first.
        /// </summary>
        private void DeleteReturnOwnerChek()
        {
            try
            {
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.ErrDeleteReciveReturnOunerDoc", "در صورت حذف دریافت ، چک برگشتی به یک عملیات قبل برمیگردد آیا ادامه می دهید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The cheque is read in a context of its own, so that its change is saved
                    // once the receipt is deleted. Only the first id in CheckID is looked up. A
                    // null id is turned into 0 by GetValueOrDefault.
                    AccountingDataContextDataContext chequeContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext;
                    // An empty CheckID makes First throw, and the catch below reports it before
                    // anything is deleted.
                    int chequeID = CheckID.First().GetValueOrDefault();
                    // Cheques flagged as recycled are skipped, so a recycled cheque leaves
                    // update_Check null and nothing is changed on it.
                    Check update_Check = chequeContext.Checks.Where(w => w.Check_ID == chequeID && (w.Check_Recycle == null || w.Check_Recycle == false)).FirstOrDefault();
                    
                    if (update_Check != null)
                    {
                        // This marks the cheque with ReferID 22 and clears its return date; the
                        // delete below still reads the cheque's stored state.
                        update_Check.Check_ReferID = 22;
                        update_Check.Check_ReturnsDate = null;
                    }
                    
                    
                    // The delete uses its own database access, independent of chequeContext.
                    var deleteRecive = new InsertRecivePayment().DeleteReciveAndPay(BankOPID, CheckID, null, null, AccountID, ReciveID);

                    if (deleteRecive)
                    {
                        // The cheque change is saved only after the delete succeeds; if the delete
                        // fails, chequeContext is never submitted and the cheque keeps its stored
                        // state.
                        chequeContext.SubmitChanges();
                        new ClassSettings().SaveLog(103, ReciveID, FishID);
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ReciveNumber", "دریافت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.WasRemoved", "حذف گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        UpdateLayoutDataGrid();
                        cmbPersonName.SelectedIndex = 0;
                        cmbVisitorName.SelectedIndex = 0;

                        foreach (var button in FindVisualChildren<Button>(this))
                        {
                            button.IsEnabled = false;
                        }

                        // All buttons stay disabled after this delete, and the text boxes are
                        // cleared as in DeleteRecive.
                        foreach (var t in FindVisualChildren<TextBox>(this))
                        {
                            t.Text = "";
                        }

                        txtDocumentNumber.Focus();

                        if (isReport)
                        {
                            StaticVariable.mainWindows.closeWin(this, true);
                        }

                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisReciveChequeNotDelete", "عملیات حذف انجام نشده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Captures the edited receipt for the instalment or prepayment editor instead of saving
        /// it, then closes the window. A missing date stops it with a message.
        /// </summary>
        private void btnEditPrepayment_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dtpDate.SelectedDateTime != null)
                {

                    // These values go into the shared recivepayInstall record, which is filled in
                    // place. The document number conversion throws on non-numeric text, and the
                    // catch reports it.
                    recivepayInstall.RecivePayment_CustomerID = CustomerFrm.CustomerCode.Customer_ID;
                    recivepayInstall.RecivePayment_VisitorID = null;
                    recivepayInstall.RecivePayment_USID = SharedClassStatic.USID;
                    recivepayInstall.RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text);
                    // An empty request number becomes null; any other text must parse as a decimal
                    // or the method stops in the catch.
                    recivepayInstall.RecivePayment_RequestNumber = (txtRequestNumber.Text != "") ? decimal.Parse(txtRequestNumber.Text) : default(decimal?);
                    recivepayInstall.RecivePayment_Date = dtpDate.SelectedDateTime;
                    recivepayInstall.RecivePayment_ReferID = 3;
                    recivepayInstall.RecivePayment_FishID = FishID;
                    recivepayInstall.RecivePayment_EditID = ReciveID;
                    recivepayInstall.RecivePayment_RecycleDateSet = DateTime.Now;
                    recivepayInstall.RecivePayment_RecycleUSID = SharedClassStatic.USID;
                    recivepayInstall.RecivePayment_DateSet = DateTime.Now;
                    recivepayInstall.RecivePayment_Description = txtDesc.Text;

                    int? visitorid = null;
                    // Index 0 means no visitor. Otherwise the visitor id comes from the selected
                    // item's Tag.
                    if (cmbVisitorName.SelectedIndex > 0)
                        visitorid = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);

                    
                    // Paymenttype 0 fills the underscore fields; any other value builds a
                    // ReciveClass instead.
                    if (Paymenttype == 0) // اگر پیش پرداخت باشد
                    {
                        _lstReceive = grdShow.ItemsSource as List<cslstShowReceive>;
                        // The prepayment amount here counts every row. The instalment branch below
                        // leaves out Refer 7 rows: rows of 100 (Refer 5) and 40 (Refer 7) give 140
                        // here but 100 there.
                        _PrePayAmount = (grdShow.ItemsSource as List<cslstShowReceive>).Sum(s => s.Price);
                        _lstSaveCheck = Receive.lstSaveCheck;
                        _VisitorID = visitorid;
                        _Daterecive = dtpDate.SelectedDateTime.Value.Date;
                        _DescRecive = txtDesc.Text;
                    }

                    else // اگر پیش قسط باشد
                    {
                        // idRe, not ReciveID, is stored as the receipt id for the instalment path.
                        classrecieve = new ReciveClass()
                        {
                            Daterecive = dtpDate.SelectedDateTime.Value.Date,
                            DescRecive = txtDesc.Text,
                            lstReceive = grdShow.ItemsSource as List<cslstShowReceive>,
                            lstSaveCheck = Receive.lstSaveCheck,
                            TotlalAmount = (grdShow.ItemsSource as List<cslstShowReceive>).Where(w => w.Refer != 7).Sum(s => s.Price),
                            VisitorID = visitorid,
                            ReciveID = idRe,
                        };
                    }
                    // The flag is set before closing, so whatever reads these fields after the
                    // window closes sees the captured values.
                    isChanged_for_Installment = true;

                    StaticVariable.mainWindows.closeWin(this, true);

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterDate", "تاریخ را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Captures the same values as the edit handler but marks them for deletion through
        /// ucEditInstallment.flagDelete. Nothing is removed from the database here.
        /// </summary>
        private void btnDeletePrepayment_Click_1(object sender, RoutedEventArgs e)
        {
            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouWantGetEliminated", "آیا می‌خواهید دریافت حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {

                int? visitorid = null;
                if (cmbVisitorName.SelectedIndex > 0)
                    visitorid = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);

                
                if (Paymenttype == 0) // اگر پیش پرداخت باشد
                {
                    _lstReceive = grdShow.ItemsSource as List<cslstShowReceive>;
                    // Unlike the edit handler's prepayment branch, this total leaves out Refer 7
                    // rows.
                    _PrePayAmount = (grdShow.ItemsSource as List<cslstShowReceive>).Where(w => w.Refer != 7).Sum(s => s.Price);
                    _lstSaveCheck = Receive.lstSaveCheck;
                    _VisitorID = visitorid;
                    // A cleared date picker falls back to today, as the instalment editor does.
                    _Daterecive = (dtpDate.SelectedDateTime ?? DateTime.Now).Date;
                    _DescRecive = txtDesc.Text;
                }

                else // اگر پیش قسط باشد
                {
                    classrecieve = new ReciveClass()
                    {
                        Daterecive = (dtpDate.SelectedDateTime ?? DateTime.Now).Date,
                        DescRecive = txtDesc.Text,
                        lstReceive = grdShow.ItemsSource as List<cslstShowReceive>,
                        lstSaveCheck = Receive.lstSaveCheck,
                        TotlalAmount = (grdShow.ItemsSource as List<cslstShowReceive>).Where(w => w.Refer != 7).Sum(s => s.Price),
                        VisitorID = visitorid,
                        ReciveID = idRe,
                    };
                }

                // flagDelete is static, so it is shared by every ucEditInstallment rather than
                // tied to one screen.
                ucEditInstallment.flagDelete = true;
                isChanged_for_Installment = true;
                StaticVariable.mainWindows.closeWin(this, true);

            }

        }

        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The attachment window starts from the current list, the receipt id and type 3.
                // Its resulting list replaces lstFile, and that list is the one the edit saves
                // with the new receipt.
                var win = new winFileAttachment(lstFile, ReciveID, 3, isReport);
                win.ShowDialog();
                lstFile = win.lstFileAttach;
                // The tooltip shows the attachment count from the list that was just returned, for
                // example "3" after three files are attached.
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
