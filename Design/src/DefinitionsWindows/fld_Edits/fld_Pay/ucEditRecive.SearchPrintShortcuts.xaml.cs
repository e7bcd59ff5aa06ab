/*
 * Code-behind for a WPF control that edits a receipt document. It removes rows from the receipt
 * grid after checking each row's bank or document status, and it finds receipts through a search
 * dialog or by document number. It moves keyboard focus between the visitor and customer combo
 * boxes, and rebuilds the float-coding lists and the check panel when a customer is chosen. It
 * fills the print and save-and-print split buttons with report files and maps shortcut keys onto
 * the same actions. Its handlers share several fields: grdShow and lstReceive,
 * CustomerFrm.CustomerCode, ReciveID, isReturnOwnerChek, isFirstLoad and winOtherCustomer.
 * Check_otherCustomer fills winOtherCustomer, and Save_otherCustomer_Data reads its values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using System.Windows;
using SharedDLL.fld_ControlClass.classes;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DatabaseContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL.fld_ControlClass;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.Classes;
using SharedDLL.DocumentEngine;
using SharedDLL;
using static DataBase.ClassSettings;
using System.Windows.Documents;
using System.Data.Linq;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class ucEditRecive : UserControl
    {
        #region Menu

        /// <summary>
        /// Deletes the selected grid row. Bank rows (Refer 11) are judged by their own bank
        /// operation, looked up in lstBankOpStatus by BankOpID, while other rows are judged by the
        /// status of the whole document.
        /// </summary>
        private void menuDelete_Click_1(object sender, RoutedEventArgs e)//حذف آیتم گرید
        {
            try
            {
                // The grid must hold more than one item, so its last remaining row can never be
                // deleted this way.
                if (grdShow.SelectedItem != null && grdShow.Items.Count > 1)
                {
                    if (((SharedDLL.DocumentEngine.cslstShowReceive)grdShow.SelectedItem).Refer == 11)
                    {
                        var bo = lstBankOpStatus.Where(w => w.BankOpID == ((SharedDLL.DocumentEngine.cslstShowReceive)grdShow.SelectedItem).BankOpID).FirstOrDefault();
                        // A Daemi document must first be returned to Movaghat before a row can go.
                        // A Definite (Ghati) one is reported as finalised and also blocks the delete.
                        // Deletion only proceeds when no matching bank operation is found or its
                        // status is neither of these two.
                        if (bo != null && bo.DocStatus == DocumentStatus.Daemi)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + bo.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ErrorDaeimTabToMovaghat", "به حالت دائم تبدیل شده و برای حذف ابتدا باید به حالت موقت باز گردانده شود"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        else if (bo != null && bo.DocStatus == DocumentStatus.Definite)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + bo.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotBeRemovedGhati", "قطعی شده و قابل حذف نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                    else
                    {
                        // Rows that are not bank rows are checked against DocumentPay, and the
                        // message shows idCodeDefiniteDoc instead of a bank document code.
                        if (DocumentPay == DocumentStatus.Definite)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotBeRemovedGhati", "قطعی شده و قابل حذف نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (DocumentPay == DocumentStatus.Daemi)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ErrorDaeimTabToMovaghat", "به حالت دائم تبدیل شده و برای حذف ابتدا باید به حالت موقت باز گردانده شود") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                    }

                    // A check row (Refer 20) is refused when any entry in Receive.lstSaveCheck has
                    // a ReferID other than 20, which marks a check that has had further
                    // operations.
                    if (((SharedDLL.DocumentEngine.cslstShowReceive)grdShow.SelectedItem).Refer == 20 &&
                        Receive.lstSaveCheck.Any(a => a.ReferID != 20))
                    {
                        MessageBox.Show("عملیات روی این چک انجام شده است و قابل حذف نمی باشد", "توجه", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    // The grid's ItemsSource is taken as the working list. If it is not a
                    // List<cslstShowReceive>, the cast gives null, Remove throws, and the catch
                    // below reports the error.
                    lstReceive = grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>;
                    lstReceive.Remove(grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive);
                    // The grid is detached and rebound to the same list so it redraws without the
                    // removed row. CalcuteSumAmount then recomputes the totals from the shortened
                    // list.
                    UpdateLayoutDataGrid();
                    grdShow.ItemsSource = lstReceive;
                    CalcuteSumAmount();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Commits and then cancels any edit in progress, so no edit transaction is open when
        /// ItemsSource is cleared and reassigned.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdShow.CommitEdit();
            grdShow.CancelEdit();
            grdShow.ItemsSource = null;
        }

        #endregion

        /// <summary>
        /// Shows the receipt search control (arguments 3 and false) in a modal window that is
        /// centred and uses this control's font.
        /// </summary>
        private void SearchRecive()
        {
            try
            {
                Report.SQLReport.Controls.ShowOperation.UcReportSearchRecivePayment2 rp = new Report.SQLReport.Controls.ShowOperation.UcReportSearchRecivePayment2(3, false);
                Window win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen,FontFamily=this.FontFamily,FontSize=this.FontSize };
                win.Content = rp;
                win.ShowDialog();
                // The customer and visitor controls are re-enabled whether or not a receipt was
                // picked.
                cmbPersonName.IsEnabled = true;
                btnSearchCustomer.IsEnabled = true;
                cmbVisitorName.IsEnabled = true;
                // A nonzero idEditRecivePay means a receipt was chosen. It is loaded by id, with
                // decimal.MinusOne in the number slot, whereas txtDocumentNumber loads by number
                // with id 0.
                if (rp.idEditRecivePay != 0)
                {
                    LoadRecive(decimal.MinusOne, rp.idEditRecivePay,false,false);
                 
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Wraps SearchRecive so that errors raised while it opens are reported through the shared
        /// exception handler.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchRecive();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Tab or Return first closes this drop-down if it is open. Otherwise it opens the customer
        /// drop-down and focuses its search box.
        /// </summary>
        private void cmbVisitorName_PreviewKeyDown(object sender, KeyEventArgs e)
        {


            if ((e.Key == Key.Tab || e.Key == Key.Return) && cmbPersonName.Visibility == Visibility.Visible)
            {
                if (cmbVisitorName.IsDropDownOpen)
                {
                    cmbVisitorName.IsDropDownOpen = false;
                    e.Handled = true;
                }
                else
                {
                    cmbPersonName.IsDropDownOpen = true;
                    CustomerFrm.txtSearchCuName.Focus();

                    e.Handled = true;
                }
            }
            else if ((e.Key == Key.Tab || e.Key == Key.Return) && btnSearchCustomer.Visibility == Visibility.Visible)
            {
                btnSearchCustomer_Click(null, null);



            }
            else if (e.Key == Key.Space)
            {
                cmbVisitorName.IsDropDownOpen = !cmbVisitorName.IsDropDownOpen;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps keys inside the customer drop-down while it is open. While it is closed, Tab,
        /// Return and Down move focus forward, and Up jumps back to the visitor combo.
        /// </summary>
        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {


            if (e.Key == Key.Tab)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else
                {
                    CustomerFrm.txtSearchCuName.Focus();
                    e.Handled = true;
                }

            }
            else if (e.Key == Key.Space)
            {
                // With the drop-down open, Space closes it only when the search box is empty. If
                // the box has text, the key is not handled here.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }

            }
            else if (e.Key == Key.Return)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Up)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    cmbVisitorName.Focus();
                    e.Handled = true;

                }
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from the focused
        /// element. It does nothing when that element is not a UIElement, for example when nothing
        /// is focused.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same as GoToNextTab, but moves focus backwards in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Puts the caret in the customer search box as soon as the list opens, so the user can
        /// type a filter straight away.
        /// </summary>
        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {

            CustomerFrm.txtSearchCuName.Focus();
            cmbPersonName.UpdateLayout();
        }
        /// <summary>
        /// Applies the customer choice when the list closes. A valid choice needs a CustomerCode
        /// with Customer_ID above 0 and a SelectedIndex above 0.
        /// </summary>
        private void cmbPersonName_DropDownClosed(object sender, EventArgs e)
        {

            if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && cmbPersonName.SelectedIndex > 0)
            {
                // The float-coding lists are rebuilt only when the chosen customer differs from
                // LoadedCustomer. This keeps the codings of a loaded receipt intact when the same
                // customer is picked again.
                if (CustomerFrm.CustomerCode?.Customer_ID != LoadedCustomer?.Customer_ID)
                {
                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);
                    cmbfloatCustomer.ItemsSource = null;
                    cmbfloatCustomer.ItemsSource = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                    cmbPersonName.SelectedIndex = 1;
                    cmbfloatCustomer.SelectedIndex = 0;

                }
                // A Currency_ID above 1 shows the currency panel with the customer's currency
                // name. Otherwise the panel is hidden and any entered currency price is cleared.
                if (CustomerFrm.CustomerCode.Currency_ID > 1)
                {
                    grdCurrency.Visibility = Visibility.Visible;
                    txbCurrency.Text = CustomerFrm.CustomerCode.Currency;
                }
                else
                {
                    grdCurrency.Visibility = Visibility.Collapsed;
                    txtCurrencyPrice.Text = "";
                }
                // The check panel is replaced on every close, built for the chosen customer or, in
                // the else branch, with no customer.
                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck CustomerReciveCheck = new ucPayReciveCheck(CustomerFrm.CustomerCode.Customer_ID);
                dkpPay_ReciveCheck.Children.Add(CustomerReciveCheck);

                // isFirstLoad is cleared at the end of every close. The open/close pair in
                // UserControl_Loaded_1 therefore passes here once without asking for
                // other-customer details.
                if(cmbPersonName.SelectedIndex==1 && !isFirstLoad)
                    Check_otherCustomer(CustomerFrm.CustomerCode);
            }
            else
            {

                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck CustomerReciveCheck = new ucPayReciveCheck();
                dkpPay_ReciveCheck.Children.Add(CustomerReciveCheck);
                cmbPersonName.SelectedIndex = 0;
                stpFloatCodingCustomer.Visibility = System.Windows.Visibility.Collapsed;
                stpPrimeryFloatCoding.Visibility = System.Windows.Visibility.Collapsed;
            }
            isFirstLoad = false;
        }

        /// <summary>
        /// Right and Up move focus backwards, and Down and Left move it forwards. The key is then
        /// marked handled so the button does not act on it.
        /// </summary>
        private void btnnextprev_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Right || e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down || e.Key == Key.Left)
            {
                GoToNextTab();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Index 0 counts as no visitor, and in that case nothing is changed. For any other entry,
        /// the ComboBoxItem Tag is read as the visitor id, and that visitor's coding drives the
        /// float-coding list.
        /// </summary>
        private void cmbVisitorName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbVisitorName.SelectedIndex > 0)
                {

                    int visitorid = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                    Customer Visitor = new GetTableFromDataBase().GetVisitorCoding(visitorid);
                    long? fcoding = Visitor.Customer_Coding;
                    stpFloatCodingVisitor.Visibility = Visibility.Visible;

                    List<csCodingfloatRefer> lstfloatCoding = SetFloatReferlist(fcoding);
                    cmbfloatVisitor.ItemsSource = lstfloatCoding;
                    cmbfloatVisitor.SelectedIndex = 0;
                    // A list with one entry leaves nothing else to pick, so the float panel is
                    // hidden again with that single entry still selected.
                    if (lstfloatCoding.Count == 1)
                    {
                        stpFloatCodingVisitor.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Return loads the receipt whose number was typed, passing id 0, but only if the text
        /// parses as a decimal. Page Up opens the search dialog instead.
        /// </summary>
        private void txtDocumentNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                decimal txtDocumentNumberDecimal = 0;
                if (decimal.TryParse(txtDocumentNumber.Text, out txtDocumentNumberDecimal))
                {
                    LoadRecive(Convert.ToDecimal(txtDocumentNumber.Text),0,false,false);
                }
            }
            else if (e.Key == Key.Prior)
            {
                SearchRecive();
            }

        }

        /// <summary>
        /// Prints a saved receipt with the given report file. Access right 19 is checked first, and
        /// the same code 19 is used when the print is logged with the result of PayPrint.
        /// </summary>
        private void PrintRecive(string FileName, int ReciveID)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(19))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                string CDocNumber = "دریافت";
                // The customer and visitor float titles are sent only when an entry above index 0
                // is selected. Otherwise empty strings are passed.
                decimal? result = new Report.fld_Report.csPrintPrepare().PayPrint(ReciveID, 3, FileName, SharedDLL.SharedClassStatic.USID,
                     RasCheck, printras, CDocNumber
                    , cmbfloatCustomer.SelectedIndex > 0 ? ((cmbfloatCustomer.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle) : "",
                    cmbfloatVisitor.SelectedIndex > 0 ? ((cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle) : "",
                    "", "", "", "", "");
                new ClassSettings().SaveLog(19, ReciveID, result);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills both split-button panels with one button per report file. Each button's Tag holds
        /// the file name that the click handlers pass on.
        /// </summary>
        private void splbtnEditPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.stpPrint.Children.Clear();
                this.stpEditPrint.Children.Clear();


                // The list is fetched twice instead of being reused, because each button is placed
                // in a panel and a WPF element can belong to only one parent.
                List<Report.fld_Report.csReportFilePrint> lstPrintReport = new Report.fld_Report.csReportFilePrint().GetPrintFile(2);
                List<Report.fld_Report.csReportFilePrint> lstPrintReportforEdit = new Report.fld_Report.csReportFilePrint().GetPrintFile(2);
                foreach (Report.fld_Report.csReportFilePrint item in lstPrintReport)
                {
                    this.stpEditPrint.Children.Add(item.pButton);

                }
                foreach (Report.fld_Report.csReportFilePrint item in lstPrintReportforEdit)
                {
                    this.stpPrint.Children.Add(item.pButton);

                }
                // Buttons in stpPrint only print. Buttons in stpEditPrint save first and then
                // print.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += Print_Click;
                }
                foreach (var item in stpEditPrint.Children)
                {
                    (item as Button).Click += EditPrint_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves in mode 3 (save and print) with the clicked report file. isReturnOwnerChek chooses
        /// between saving a returned-to-owner check and saving a normal receipt.
        /// </summary>
        private void EditPrint_Click(object sender, RoutedEventArgs e)
        {
            if (!isReturnOwnerChek)
                EditRecive(3, (sender as Button).Tag.ToString());
            else
                EditReturnOwnerChek(3, (sender as Button).Tag.ToString());
        }

        /// <summary>
        /// Printing needs a saved receipt: ReciveID must be above 0.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            if (ReciveID > 0)
                PrintRecive((sender as Button).Tag.ToString(), ReciveID);
        }

        /// <summary>
        /// Clicking the main part of the split button uses the first report file in its drop-down
        /// as the default. Nothing happens when no report files were added.
        /// </summary>
        private void splbtnEditPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnEditPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                string FileName = ((splbtnEditPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                if (!isReturnOwnerChek)
                    EditRecive(3, FileName);
                else
                    EditReturnOwnerChek(3, FileName);
            }
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0 && ReciveID > 0)
            {
                string FileName = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                PrintRecive(FileName, ReciveID);
            }
        }

        #region --------------------[Shortcut Key]---------------------

        /// <summary>
        /// KeyboardShortcut.getKey maps the pressed key to KeyboardShortcut.KeyOperation. Each
        /// action runs only when its button is visible and enabled, so a shortcut cannot bypass a
        /// button the form has disabled.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Print:
                        if (splbtnEditPrint.Visibility == System.Windows.Visibility.Visible && splbtnEditPrint.IsEnabled == true)
                            splbtnPrint_Click(null, null);
                        break;
                    case KeyOperationM.SaveAndPrint:
                        if (splbtnEditPrint.Visibility == System.Windows.Visibility.Visible && splbtnEditPrint.IsEnabled == true)
                            splbtnEditPrint_Click(null, null);
                        break;
                    // Save modes as used in this file: 1 saves and starts a new receipt, 2 saves
                    // and closes, 3 saves and prints.
                    case KeyOperationM.SaveAndNew:
                        if (btnSaveToNext.Visibility == System.Windows.Visibility.Visible && btnSaveToNext.IsEnabled == true)
                        {
                            if (!isReturnOwnerChek)
                                EditRecive(1, "");
                            else
                                EditReturnOwnerChek(1, "");
                        }
                        break;
                    case KeyOperationM.SaveAndClose:
                        if (btnSaveToClose.Visibility == System.Windows.Visibility.Visible && btnSaveToClose.IsEnabled == true)
                        {
                            if (!isReturnOwnerChek)
                                EditRecive(2, "");
                            else
                                EditReturnOwnerChek(2, "");
                        }
                        break;
                    // Closing by shortcut is ignored when the control is shown as a report.
                    case KeyOperationM.CloseWin:
                        if (!isReport)
                            btnCancel_Click_1(sender, e);
                        break;
                    case KeyOperationM.Delete:
                        if (btnDelete.Visibility == System.Windows.Visibility.Visible && btnDelete.IsEnabled == true)
                            btnDelete_Click(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Shows the configured shortcut key next to each button's caption.
        /// </summary>
        private void shortcutKey()
        {
            txbEditNext.Text = KeyboardShortcut.PKSaveNext;
            txbEditClose.Text = KeyboardShortcut.PKEditClose;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbClose.Text = KeyboardShortcut.PKClose;
            txbPrint.Text = KeyboardShortcut.PKPrint;
        }
        #endregion

        /// <summary>
        /// Runs its setup only while flagLoad is false. User option 412 reveals the request-number
        /// fields.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!flagLoad)
                {

                    if (new ClassUserOptions().CheckOption_BooleanValue(412))
                    {
                        txbRequestNum.Visibility = Visibility.Visible;
                        txtRequestNumber.Visibility = Visibility.Visible;
                    }
                    shortcutKey();
                    if (ReciveDate != null)
                    {
                        dtpDate.SelectedDateTime = ReciveDate;
                    }

                    if (idRe == 0)
                    {
                        txtDocumentNumber.Focus();
                    }
                    // Opening and immediately closing the customer list raises DropDownClosed
                    // once, which uses up isFirstLoad before the user picks anything.
                    if (!isReport)
                    {
                        cmbPersonName.IsDropDownOpen = true;
                        cmbPersonName.IsDropDownOpen = false;
                    }
                    // When an existing receipt id can no longer be found, it was deleted or
                    // changed elsewhere. The grid and every save, print and delete button are then
                    // disabled so the stale copy cannot be written back.
                    if (idRe > 0 && !isReport)
                    {
                        RecivePayment re = new GetTableFromDataBase().GetCheckExitID(idRe);
                        if (re == null)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);


                            grdShow.IsEnabled = false;
                            btnSaveToNext.IsEnabled = false;
                            splbtnPrint.IsEnabled = false;
                            btnSaveToClose.IsEnabled = false;
                            splbtnEditPrint.IsEnabled = false;
                            btnDelete.IsEnabled = false;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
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
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Return stores the trimmed description in the temporary dictionary when the text is not
        /// empty, then moves on. Page Down opens the dictionary, and Page Up opens static
        /// dictionary 5.
        /// </summary>
        private void txtDesc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    if (txtDesc.Text != "")
                        new csTempDictionary().InsertTempDictionary(txtDesc.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new csShowDictionary().dictionary((sender as TextBox));

                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(5, (sender as TextBox));


                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads a receipt by id, passing 0 as the number, and saves it straight away in mode 0
        /// with no print file. No user input is taken in between.
        /// </summary>
        public void EditReceiveWithID_for_Tarmim(int id)
        {
            LoadRecive(0, id,false,false);
            EditRecive(0, "");
        }

        /// <summary>
        /// For customers flagged OtherCustomer, opens a modal window for a walk-in payer's details.
        /// The window is seeded from the previous window's values, so winOtherCustomer must already
        /// exist and earlier entries carry over.
        /// </summary>
        private void Check_otherCustomer(csCustomer customerCode)
        {
            if (customerCode.OtherCustomer)
            {
                winOtherCustomer = new win_OtherCustomer() { CustomerName = winOtherCustomer.CustomerName, CustomerAddress = winOtherCustomer.CustomerAddress, CustomerTell = winOtherCustomer.CustomerTell, CustomerMobile = winOtherCustomer.CustomerMobile };
                winOtherCustomer.ShowDialog();

            }
        }

        /// <summary>
        /// Stores the walk-in payer's details linked to the receipt through
        /// OtherCustomer_RecievePaymentId. It saves only for flagged customers, only when a
        /// non-blank name or a non-empty mobile was given, and only for a receipt id above 0.
        /// </summary>
        private void Save_otherCustomer_Data(int RecieveID)
        {

            if (CustomerFrm.CustomerCode.OtherCustomer && (winOtherCustomer.CustomerName.Trim() != "" || winOtherCustomer.CustomerMobile != "")
             && RecieveID > 0)
            {
                // The context is created just for this insert. SubmitChanges writes the row, and
                // the using block disposes the context afterwards.
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    OtherCustomer otherCustomer = new OtherCustomer();
                    otherCustomer.OtherCustomer_CustomerName = winOtherCustomer.CustomerName;
                    otherCustomer.OtherCustomer_CustomerMobile = winOtherCustomer.CustomerMobile;
                    otherCustomer.OtherCustomer_CustomerTell = winOtherCustomer.CustomerTell;
                    otherCustomer.OtherCustomer_CustomerAddress = winOtherCustomer.CustomerAddress;
                    otherCustomer.OtherCustomer_RecievePaymentId = RecieveID;
                    context.OtherCustomers.InsertOnSubmit(otherCustomer);
                    context.SubmitChanges();
                }

            }
        }

        /// <summary>
        /// Shows the delete menu item only for a selected row whose Refer is 6, 7, 10 or 11. For
        /// any other Refer, or with no selection, the item is collapsed.
        /// </summary>
        private void grdShow_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var curItem = grdShow.SelectedItem as cslstShowReceive;
            if (curItem == null)
            {
                menuDelete.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            if (!(curItem.Refer != 11 && curItem.Refer != 6 && curItem.Refer != 10)
                || curItem.Refer == 7)
            {
                menuDelete.Visibility = System.Windows.Visibility.Visible;

            }
            else
            {
                menuDelete.Visibility = System.Windows.Visibility.Collapsed;

            }

        }

    }
}
