/*
 * Handles the delete, search, attachment, print and keyboard-navigation actions of the payment
 * editing control. Deleting a whole payment first checks its saved cheques for later operations,
 * asks for confirmation, deletes through InsertRecivePayment, writes a log entry, and then either
 * closes the control or reopens a blank editor. Removing a single grid row is checked against
 * document status and cheque history, and only edits the bound list before the totals are
 * recomputed. Search and the document-number box both lead into LoadPay, passing either a number
 * or an ID. When their drop-downs close, the visitor and person combo boxes rebuild the float
 * coding lists and the cheque panel; print buttons are built at load, and each button's Tag
 * carries the file name passed to PrintPay or EditPay.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Report.fld_Report;
using Report.SQLReport.Controls.ShowOperation;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Management;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class ucEditPay : System.Windows.Controls.UserControl
    {


        /// <summary>
        /// Deletes the whole loaded payment. The cheque check runs before the confirmation prompt,
        /// so the user is not asked to confirm a delete that would be refused anyway.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only saved cheques that already carry a performance record (non-null and
                // non-zero) are checked. The first cheque for which GetChecqPerformance returns
                // true stops the delete with a message, and nothing has been removed at that
                // point.
                foreach (var item in ucpay.lstSaveCheckCustomer.Where(w => w.CheckPerformanceID != null && w.CheckPerformanceID != 0))
                {
                    if (new GetTableFromDataBase().GetChecqPerformance(item.CheckID, item.OrderID.Value))
                    {
                        MessageBox.Show("این پرداخت شامل چکی است که روی آن عملیات انجام گرفته لذا قابل حذف نمی باشد", "توجه",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }
                // FishID is formatted with "#.##", so 1234 prints as "1234" and 12.5 as "12.5". A
                // zero FishID prints as an empty string, because the # placeholder drops a zero
                // integer part.
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید پرداخت شماره") + " " +
                      FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {

                    // One call receives every related identifier held by the control: bank
                    // operation, customer cheque performance, owner cheque performance, account
                    // and payment. Its boolean result decides between the success path and the
                    // failure path.
                    bool i = new InsertRecivePayment().DeleteReciveAndPay(BankOPID, null, CheckCustomerPerformanceID, OwnerCheckPerformanceID, AccountID, PayID);

                    if (i)
                    {
                        // The log entry is written only after a successful delete, so a failed
                        // delete leaves no log record.
                        new ClassSettings().SaveLog(104, PayID, FishID, null, null,
                                            null);

                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.WasRemoved", "حذف گردید"),
                                              Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // When the control was opened from a report, it is simply closed.
                        // Otherwise the current control is closed and a fresh editor with a new
                        // DockPanel is opened, so the user lands on an empty form instead of the
                        // deleted payment.
                        if (isReport)
                        {
                            StaticVariable.mainWindows.closeWin(this, true);

                        }
                        else
                        {
                            ucEditPay ucE = new ucEditPay(new DockPanel());
                            StaticVariable.mainWindows.closeWin(this, true);
                            StaticVariable.mainWindows.openWindowModel(ucE);
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisReciveChequeNotDelete", "عملیات حذف انجام نشده است"),
                                              Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog receives the current attachment list, the payment ID, the constant 4
                // and the report flag. After the modal dialog closes, its list replaces lstFile
                // and the tooltip shows the new file count.
                winFileAttachment w = new winFileAttachment(lstFile, PayID, 4, isReport);
                w.ShowDialog();
                lstFile = w.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the selected row from the payment grid, but only if the row passes the status
        /// and cheque checks below.
        /// </summary>
        private void menuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A grid whose item count is 1 or less is never reduced, and nothing happens while
                // the delete menu item is hidden.
                if (grdShow.SelectedItem != null && grdShow.Items.Count > 1 && menuDelete.Visibility == Visibility.Visible)
                {
                    // A bank-operation row (Refer 8) is judged by its own bank document's status
                    // in lstBankOpStatus; every other row is judged by the status of the payment
                    // document as a whole. Either way, a Permanent or Definite status blocks
                    // removal of the row.
                    if ((grdShow.SelectedItem as cslstShowReceive).Refer == 8)
                    {
                        BankOperationStatus bos = lstBankOpStatus.Where(w => w.BankOpID == (grdShow.SelectedItem as cslstShowReceive).BankOpID).FirstOrDefault();
                        // Permanent is reported with a message asking the user to first return the
                        // document to the temporary state; Definite is reported as finalized and
                        // not removable. The two checks return before any row is touched.
                        if (bos != null && bos.DocStatus == ClassSettings.DocumentStatus.Permanent)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + bos.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ErrorDaeimTabToMovaghat", "به حالت دائم تبدیل شده و برای حذف ابتدا باید به حالت موقت باز گردانده شود") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        if (bos != null && bos.DocStatus == ClassSettings.DocumentStatus.Definite)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + bos.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotBeRemovedGhati", "قطعی شده و قابل حذف نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                    else
                    {
                        if (DocumentPay == ClassSettings.DocumentStatus.Definite)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotBeRemovedGhati", "قطعی شده و قابل حذف نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        if (DocumentPay == ClassSettings.DocumentStatus.Permanent)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ErrorDaeimTabToMovaghat", "به حالت دائم تبدیل شده و برای حذف ابتدا باید به حالت موقت باز گردانده شود") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                    }
                    // A row with Refer 21 is blocked as soon as any saved customer cheque has a
                    // ReferID other than 21. The check for Refer 22 below follows the same pattern
                    // with 22.
                    if ((grdShow.SelectedItem as cslstShowReceive).Refer == 21 && ucpay.lstSaveCheckCustomer.Any(a => a.ReferID != 21))
                    {
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotDelete", "عملیات روی این چک انجام شده است و قابل حذف نمی باشد"),
                                                  Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);

                            return;
                        }
                    }
                    if ((grdShow.SelectedItem as cslstShowReceive).Refer == 22 && ucpay.lstSaveCheckCustomer.Any(a => a.ReferID != 22))
                    {
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotDelete", "عملیات روی این چک انجام شده است و قابل حذف نمی باشد"),
                                                  Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);

                            return;
                        }
                    }


                    // For Refer 21 rows, every saved cheque that has a performance ID is checked
                    // against the database. The row is blocked if the same cheque has a
                    // performance record with a higher ID that is not recycled (the recycle flag
                    // is false or null). For example, a cheque recorded at performance 50 is
                    // blocked by a live record numbered 51 or higher.
                    if ((grdShow.SelectedItem as cslstShowReceive).Refer == 21)
                    {

                        foreach (var item in ucpay.lstSaveCheckCustomer.Where(w => w.CheckPerformanceID != null && w.CheckPerformanceID != 0))
                        {
                            if (DataBase.ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.Any(a => a.CheckPerformance_CheckID == item.CheckID && a.CheckPerformance_ID > item.CheckPerformanceID
                                        && (a.CheckPerformance_Recycle == false || a.CheckPerformance_Recycle == null)))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PaymentIncludesCheckDoneTheOperationCanNotBeRemoved", "این پرداخت شامل چکی است که روی آن عملیات انجام گرفته لذا قابل حذف نمی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                        }
                    }

                    // The removal only changes the in-memory list bound to the grid; nothing is
                    // written to the database here. The list is detached and then rebound so that
                    // the grid shows the shortened list, and CalcuteSumAmount then recomputes the
                    // totals.
                    lstReceive = grdShow.ItemsSource as List<cslstShowReceive>;
                    lstReceive.Remove(grdShow.SelectedItem as cslstShowReceive);
                    UpdateLayoutDataGrid();
                    grdShow.ItemsSource = lstReceive;
                    CalcuteSumAmount();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Called before the ItemsSource is replaced. Committing and then cancelling ends any
        /// pending cell or row edit, which WPF requires before the items source can change. Setting
        /// ItemsSource to null makes a later assignment of the same list instance rebind the grid
        /// instead of being ignored as an unchanged value.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdShow.CommitEdit();
            grdShow.CancelEdit();
            grdShow.ItemsSource = null;

        }



        /// <summary>
        /// Shows the payment search control modally, in a centred window that uses this control's
        /// font. After the window closes, the customer and visitor inputs are re-enabled whatever
        /// the outcome.
        /// </summary>
        private void SearchPay()
        {
            try
            {

                UcReportSearchRecivePayment2 search = new UcReportSearchRecivePayment2(4, false);
                Window w = new Window()
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                w.FontFamily = this.FontFamily;
                w.FontSize = this.FontSize;
                w.Content = search;
                w.ShowDialog();
                cmbPersonName.IsEnabled = true;
                cmbVisitorName.IsEnabled = true;
                btnSearchCustomer.IsEnabled = true;
                // An idEditRecivePay of zero means no payment was picked. Otherwise LoadPay is
                // called with -1 in the number argument and the picked ID in the second argument.
                if (search.idEditRecivePay != 0)
                {
                    LoadPay(-1, search.idEditRecivePay);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchPay();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter loads by document number, passing 0 as the ID; this is the reverse of the call
        /// pattern SearchPay uses. Text that does not parse as a decimal is ignored. Page Up
        /// (Key.Prior) opens the search window.
        /// </summary>
        private void txtDocumentNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Decimal val;
                if (Decimal.TryParse(txtDocumentNumber.Text, out val))
                {
                    LoadPay(Convert.ToDecimal(txtDocumentNumber.Text), 0);

                }
            }
            else if (e.Key == Key.Prior)
            {
                SearchPay();
            }
        }


        /// <summary>
        /// Opens the visitor definition form modally. A non-zero idVisitorSave means a visitor was
        /// saved: the combo is reloaded and the item whose Tag equals that ID is selected.
        /// Otherwise the selection falls back to index 0.
        /// </summary>
        private void btnNewVisitor()
        {
            try
            {
                var visitor = new ucVisitorDefinition(true);
                Window w = new Window()
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Content = visitor
                };
                w.FontFamily = this.FontFamily;
                w.FontSize = this.FontSize;
                w.ShowDialog();
                if (visitor.idVisitorSave != 0)
                {
                    LoadComboVisitor();
                    cmbVisitorName.SelectedItem = cmbVisitorName.Items.Cast<ComboBoxItem>().Where(item => item.Tag != null && Convert.ToInt32(item.Tag) == visitor.idVisitorSave).FirstOrDefault();
                    cmbVisitorName.UpdateLayout();
                }
                else
                {
                    cmbVisitorName.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The last entry of the visitor combo acts as an add-new trigger, both here and in
        /// cmbVisitorName_DropDownClosed. Exceptions in this handler are swallowed silently.
        /// </summary>
        private void cmbVisitorName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // When the person combo is visible, Tab or Enter on any other entry opens the
                // person drop-down and moves focus into the customer search box, but only if the
                // visitor drop-down is closed.
                if ((e.Key == Key.Tab || e.Key == Key.Enter) && cmbPersonName.Visibility == Visibility.Visible)
                {

                    if (cmbVisitorName.SelectedIndex == cmbVisitorName.Items.Count - 1)
                    {
                        btnNewVisitor();
                    }
                    else
                    {
                        if (!cmbVisitorName.IsDropDownOpen)
                        {
                            cmbPersonName.IsDropDownOpen = true;
                            CustomerFrm.txtSearchCuName.Focus();
                            e.Handled = true;
                        }

                    }
                }
                else if ((e.Key == Key.Tab || e.Key == Key.Enter) && btnSearchCustomer.Visibility == Visibility.Visible)
                {

                    btnSearchCustomer_Click(null, null);
                }
                else if (e.Key == Key.Space)
                {
                    cmbVisitorName.IsDropDownOpen = !cmbVisitorName.IsDropDownOpen;
                    e.Handled = true;
                }
            }
            catch { }
        }

        private void cmbVisitorName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Keys are consumed only while the drop-down is closed, except for Tab and the Space case
        /// below. With the list open, Enter and the arrow keys reach the drop-down itself.
        /// </summary>
        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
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
                    // While the drop-down is open and the search box already holds text, Space is
                    // left unhandled so that it can be typed as part of the search. With an empty
                    // search box, Space closes the list.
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

                else if (e.Key == Key.Enter)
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
                        GoToPreviousTab();
                        e.Handled = true;
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from the currently
        /// focused element. If no UIElement has focus, nothing happens. GoToPreviousTab below does
        /// the same in the opposite direction.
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
                ClassExceptions.exeption(ex, "");
            }
        }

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
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 0 needs no work, the last index opens the new-visitor form, and any other index
        /// loads that visitor's coding through the ComboBoxItem Tag.
        /// </summary>
        private void cmbVisitorName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbVisitorName.SelectedIndex == cmbVisitorName.Items.Count - 1)
                {
                    btnNewVisitor();
                }
                else if (cmbVisitorName.SelectedIndex > 0)
                {
                    int visitorID = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                    AccountingDataContext.Customer cu = new GetTableFromDataBase().GetVisitorCoding(visitorID);
                    long? codingVis = cu.Customer_Coding;
                    stpFloatCodingVisitor.Visibility = Visibility.Visible;
                    // The float refer list is bound with its first entry selected. When the list
                    // holds exactly one entry, the panel is hidden again, because there is nothing
                    // for the user to choose.
                    List<csCodingfloatRefer> lref = SetFloatReferlist(codingVis);
                    cmbfloatVisitor.ItemsSource = lref;
                    cmbfloatVisitor.SelectedIndex = 0;
                    if (lref.Count == 1)
                    {
                        stpFloatCodingVisitor.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbVisitorName_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                CustomerFrm.txtSearchCuName.Focus();
                cmbPersonName.UpdateLayout();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the person drop-down closes, and applies the customer picked in CustomerFrm to
        /// the form.
        /// </summary>
        private void cmbPersonName_DropDownClosed(object sender, EventArgs e)
        {
            // A customer counts as chosen only when CustomerFrm holds a customer with a positive
            // ID and the combo is past index 0. In every other case the form is reset to the
            // no-customer state in the else branch.
            if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && cmbPersonName.SelectedIndex > 0)
            {

                // The coding lists are rebuilt only when the chosen customer differs from
                // LoadedCustomer. A null LoadedCustomer compares as a different customer, so the
                // lists are built. Setting the ItemsSource to null first forces a rebind.
                if (CustomerFrm.CustomerCode?.Customer_ID != LoadedCustomer?.Customer_ID)
                {
                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID, null);
                    cmbfloatCustomer.ItemsSource = null;
                    cmbfloatCustomer.ItemsSource = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                    cmbPersonName.SelectedIndex = 1;
                    cmbfloatCustomer.SelectedIndex = 0;
                }




                // A Currency_ID above 1 shows the currency grid with the customer's currency name.
                // Otherwise the grid is hidden and the currency price text is cleared.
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
                // The cheque panel is replaced each time with a new control built for the chosen
                // customer, so no cheque control from an earlier customer remains.
                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck t = new ucPayReciveCheck(CustomerFrm.CustomerCode.Customer_ID);
                dkpPay_ReciveCheck.Children.Add(t);




                // isFirstLoad is cleared at the end of every close, so Check_otherCustomer is
                // skipped only for the first drop-down close after the flag was set.
                if (cmbPersonName.SelectedIndex == 1 && !isFirstLoad) Check_otherCustomer(CustomerFrm.CustomerCode);

            }
            else
            {
                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck t = new ucPayReciveCheck();
                dkpPay_ReciveCheck.Children.Add(t);
                cmbPersonName.SelectedIndex = 0;
                stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                stpPrimeryFloatCoding.Visibility = Visibility.Collapsed;

            }

            isFirstLoad = false;

        }

        /// <summary>
        /// Up and Down arrows move focus backward and forward, letting the save buttons take part
        /// in arrow-key navigation. btnSaveToClose_PreviewKeyDown below behaves the same way.
        /// </summary>
        private void btnSaveToNext_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
        }

        private void btnSaveToClose_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter stores the description in the temporary dictionary when the text is not empty,
        /// then moves to the next field. Page Down opens the dictionary for this text box, and Page
        /// Up opens the static dictionary with the constant 5.
        /// </summary>
        private void txtDesc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    if (txtDesc.Text != "") new csTempDictionary().InsertTempDictionary(txtDesc.Text.Trim());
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
                    new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new Design.Classes.csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// On these buttons, Right moves focus backward and Left moves it forward. Up and Down keep
        /// their usual meaning.
        /// </summary>
        private void btnNextPrev_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Right)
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
        /// Both panels are cleared first, so reloading does not duplicate buttons. Two separate
        /// lists are fetched with the same arguments so that each panel gets its own button
        /// objects, since a WPF element can sit in only one parent panel. Each button's Tag holds
        /// the file name that its click handler reads.
        /// </summary>
        private void splEditbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                stpEditPrint.Children.Clear();
                List<csReportFilePrint> lstReport1 = new csReportFilePrint().GetPrintFile(2, "", 4);
                List<csReportFilePrint> lstReport2 = new csReportFilePrint().GetPrintFile(2, "", 4);
                foreach (csReportFilePrint item in lstReport2)
                {
                    stpEditPrint.Children.Add(item.pButton);
                }
                foreach (csReportFilePrint item in lstReport1)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(Print_Click_1);
                }
                foreach (var item in stpEditPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(EditPrint_Click_1);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Refuses to print unless the user passes access check 20. The customer and visitor float
        /// code titles are passed only when an entry past index 0 is selected; otherwise an empty
        /// string is sent.
        /// </summary>
        private void PrintPay(string FileName, int PayID)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(20, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"),
                                              MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                string PrintName = "پرداخت";
                decimal? sanad_code = new csPrintPrepare().PayPrint(PayID, 4, FileName, SharedClassStatic.USID, RasCheck, printras, PrintName, cmbfloatCustomer.SelectedIndex > 0 ? (cmbfloatCustomer.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : "", cmbfloatVisitor.SelectedIndex > 0 ? (cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : "", "", "", "", "","");

                // The log records the value returned by PayPrint together with the payment ID, and
                // that value may be null.
                new ClassSettings().SaveLog(20, PayID, sanad_code, null, null,
                                            null);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Printing is skipped while no payment is loaded (PayID is 0 or less). Editing a print
        /// layout has no such check and calls EditPay with mode 3 and the button's file name.
        /// </summary>
        private void Print_Click_1(object sender, RoutedEventArgs e)
        {
            if (PayID > 0) PrintPay((sender as Button).Tag.ToString(), PayID);
        }
        private void EditPrint_Click_1(object sender, RoutedEventArgs e)
        {
            EditPay(3, (sender as Button).Tag.ToString());
        }

        /// <summary>
        /// Clicking the main part of a split button uses the first button in its drop-down list as
        /// the default layout. Nothing happens when the list is empty, and the print split button
        /// also requires a loaded payment.
        /// </summary>
        private void splEditbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splEditbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                string PrintName = ((splEditbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                EditPay(3, PrintName);
            }
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0 && PayID > 0)
            {
                string PrintName = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                PrintPay(PrintName, PayID);
            }
        }
    }
}
