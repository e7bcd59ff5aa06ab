/*
 * Handles keyboard focus movement across the form's bank, cash, discount and document-description
 * fields, and shows and prints the balance and totals for the selected party. The Enter, Up, Down
 * and Space handlers pass focus between controls in a fixed order, and GoToNextTab or
 * GoToPreviousTab moves between tab stops. In several combo boxes the last item acts as a command
 * that opens a "new" flow instead of choosing a value. Balance, total and amount boxes are all
 * worked out from the same grid list, grdShow.ItemsSource as List<cslstShowReceive>, together with
 * the customer chosen in CustomerFrm or passed in through customerIdPass. Printing always saves
 * first and prints only when idSaveRecivePay comes back positive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Design.Classes;
using SharedDLL.fld_ControlClass;
using AccountingDataContext;
using DevExpress.Xpf.Core;
using SharedDLL.GartevelMessageBox;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_AccountDocument;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPay.xaml
    /// </summary>
    public partial class ucPay : UserControl
    {

        #region شروع

        /// <summary>
        /// Index 0 is treated as "no bank chosen". With a bank chosen, Enter moves to the bank
        /// amount box. Without one, Enter skips straight to cmbCash. While the drop-down is open,
        /// Enter is left unhandled so the combo box still gets the key.
        /// </summary>
        private void cmbBankPay_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (cmbBankPay.SelectedIndex > 0 && e.Key == Key.Return)
                {
                    // The last item works as a command: Enter on it calls btnNewBank and does no
                    // focus handling of its own.
                    if (cmbBankPay.SelectedIndex == cmbBankPay.Items.Count - 1)
                    {
                        // Returns without setting Handled, so the combo box still sees the Enter
                        // key.
                        btnNewBank();
                        return;
                    }
                    if (!cmbBankPay.IsDropDownOpen)
                    {
                        txtBankPay.Focus();
                        e.Handled = true;
                    }
                    return;
                }
                if (e.Key == Key.Return)
                {
                    // This branch runs only when SelectedIndex is 0 or -1, so it matches only in
                    // small lists. With one item, 0 == 1 - 1. With no items, -1 == 0 - 1. In both
                    // cases Enter opens the new-bank flow.
                    if (cmbBankPay.SelectedIndex == cmbBankPay.Items.Count - 1)
                    {
                        btnNewBank();
                        return;
                    }
                    if (!cmbBankPay.IsDropDownOpen)
                    {
                        cmbCash.Focus();
                        e.Handled = true;
                    }
                    return;
                }
                // Space opens or closes the list and is marked handled, so it is never typed into
                // the combo box.
                if (e.Key == Key.Space)
                {
                    cmbBankPay.IsDropDownOpen = !cmbBankPay.IsDropDownOpen;
                    e.Handled = true;
                }
                else if (e.Key == Key.Up && !cmbBankPay.IsDropDownOpen)
                {
                    // Opening cmbPersonName runs cmbPersonName_DropDownOpened. When no
                    // customerIdPass is set, that handler resets the chosen customer, so Up here
                    // starts a fresh customer search.
                    cmbPersonName.IsDropDownOpen = true;
                    CustomerFrm.txtSearchCuName.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Errors go to ClassExceptions.exeption with an empty message. The key event then
                // keeps whatever Handled value it had reached.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Blocks every typed character while cmbCash is at index 0, so a cash amount can only be
        /// typed after a cash box is chosen.
        /// </summary>
        private void txtCash_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                if (cmbCash.SelectedIndex == 0)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When no bank is chosen, Enter or Tab on the add button skips ahead a tab stop instead of
        /// acting on the button.
        /// </summary>
        private void btnAddBankPay_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (cmbBankPay.SelectedIndex == 0)
                {
                    if (e.Key == Key.Return || e.Key == Key.Tab)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same rule as the bank add button, keyed on cmbCash being at index 0.
        /// </summary>
        private void btnAddCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (cmbCash.SelectedIndex == 0)
                {
                    if (e.Key == Key.Return || e.Key == Key.Tab)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Up and Down step through the description boxes in the order txtDescriptionCash, customer
        /// document, owner document, discount. Key.Next (PageDown) opens the dictionary picker.
        /// Key.Prior (PageUp) opens the static dictionary with argument 5.
        /// </summary>
        private void txtDescriptionCustomerDocumnet_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Only non-blank trimmed text is stored in the temporary dictionary before
                    // moving on. A blank box just advances.
                    if (txtDescriptionCustomerDocumnet.Text.Trim() != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtDescriptionCustomerDocumnet.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    txtDescriptionCash.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescriptionOwnerDocumnet.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Mirrors the customer-document handler one step further down the chain: Up returns to the
        /// customer description and Down goes to the discount description.
        /// </summary>
        private void txtDescriptionOwnerDocumnet_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtDescriptionOwnerDocumnet.Text.Trim() != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtDescriptionOwnerDocumnet.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    txtDescriptionCustomerDocumnet.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescriptionDiscount.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Unlike the bank and cash add buttons, this one does not check any selection. Enter
        /// always calls AddDiscount and then advances.
        /// </summary>
        private void btnAddDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    AddDiscount();
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Part of the vertical chain cmbCash ↔ btnAddCustomerDocument ↔ btnAddOwnerDocument ↔
        /// txtDiscount. Other keys pass through unhandled.
        /// </summary>
        private void btnAddOwnerDocument_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    btnAddCustomerDocument.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDiscount.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Up goes back to cmbCash and Down goes on to the owner-document button.
        /// </summary>
        private void btnAddCustomerDocument_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    cmbCash.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    btnAddOwnerDocument.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        /// <summary>
        /// Selecting everything on mouse-up makes a click followed by typing replace the whole
        /// amount.
        /// </summary>
        private void txtBankPay_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (sender as AsanControls.AsanNumericTextBox).SelectAll();
        }
        /// <summary>
        /// The last item calls btnNewVisitor. Any other real visitor (index &gt; 0) has its id read
        /// from the item Tag. The visitor's Customer_Coding is fetched, and that coding fills
        /// cmbfloatVisitor through SetFloatReferlist.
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
                    int ind = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                    Customer cust = new DataBase.GetFromDatabase.GetTableFromDataBase().GetVisitorCoding(ind);
                    long? Custcoding = cust.Customer_Coding;

                    stpFloatCodingVisitor.Visibility = Visibility.Visible;

                    var lstfloatcodingVisitor = SetFloatReferlist(Custcoding);
                    cmbfloatVisitor.ItemsSource = lstfloatcodingVisitor;

                    // Reads general setting 488 for the current user. When it exists with a
                    // positive id, its intValue picks the default float entry. Otherwise the first
                    // entry is selected.
                    var codeCostCenter = reposit.GetSettingsGeneral(488, SharedClassStatic.USID);

                    if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID > 0)
                    {

                        var IsExit = lstfloatcodingVisitor.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                        // When the setting exists but no entry's floatCodeID equals its value, the
                        // selection is not touched here.
                        if (IsExit != null)
                            cmbfloatVisitor.SelectedItem = cmbfloatVisitor.Items.Cast<csCodingfloatRefer>().ToList().Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                    }
                    else
                        cmbfloatVisitor.SelectedIndex = 0;


                    // With exactly one float entry there is nothing to choose, so the panel shown
                    // a few lines above is hidden again.
                    if (lstfloatcodingVisitor.Count == 1)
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
        /// <summary>
        /// Closing the bank list on its last item opens the new-bank flow, the same as pressing
        /// Enter on it.
        /// </summary>
        private void cmbBankPay_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbBankPay.SelectedIndex == cmbBankPay.Items.Count - 1)
                {
                    btnNewBank();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same last-item rule for cash boxes. This handler has no try/catch, so errors from
        /// btnNewCash are not routed to ClassExceptions here.
        /// </summary>
        private void cmbCash_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCash.SelectedIndex == cmbCash.Items.Count - 1)
            {
                btnNewCash();
            }
        }





        /// <summary>
        /// Only when no customer id was passed in, opening the list starts a fresh pick. It focuses
        /// the search box, refreshes the tree, clears the search label and replaces CustomerCode
        /// with an empty csCustomer. UpdateLayout forces the cleared selection to be laid out at
        /// once.
        /// </summary>
        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {

            if (!customerIdPass.HasValue)
            {
                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                CustomerFrm.lblSEarchPersonDef.Text = "";
                CustomerFrm.CustomerCode = new csCustomer();
                cmbPersonName.SelectedItem = null;
                cmbPersonName.UpdateLayout();

            }
        }

        /// <summary>
        /// Up and Down on the save button step back or forward one tab stop instead of moving focus
        /// inside a list.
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





        /// <summary>
        /// The Count &gt; 1 guard matters: with a single item, index 0 would equal Count - 1 and
        /// would otherwise call btnNewVisitor on every selection.
        /// </summary>
        private void cmbVisitorName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbVisitorName.Items.Count > 1)
            {
                if (cmbVisitorName.SelectedIndex == cmbVisitorName.Items.Count - 1)
                {
                    btnNewVisitor();
                }
            }
        }


        /// <summary>
        /// Works out the signed balance, where positive means Bed and negative means Bes. It then
        /// adds the grid total and writes the sign label and absolute value. If neither branch
        /// matches, nothing on screen changes. For example, a stored remain of -500000 plus grid
        /// rows summing 200000 gives -300000, which shows as "300,000" with the Bes text.
        /// </summary>
        private void CalcuteRemain()
        {
            decimal Remain = 0;
            try
            {

                // First branch: a customer is chosen in CustomerFrm and customerIdPass is null or
                // 0. It starts from the customer's stored Remain.
                if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode?.Customer_ID > 0 &&
                    (customerIdPass == 0 || !customerIdPass.HasValue))
                {

                    Remain = CustomerFrm.CustomerCode?.Remain ?? 0;
                    // A zero Remain falls back to LstCoding. The lookup uses the parent coding of
                    // the selected primary float coding when one is chosen, and otherwise the
                    // customer's own coding. Non-recycled rows always match, and recycled rows
                    // match only when ShowCustomerCodingRecycle is true.
                    if (Remain == 0)
                        Remain = LstCoding.Where(w => w.Coding_Coding ==
                        ((cmbPrimeryfloatCoding.SelectedIndex > 0) ? (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : CustomerFrm.CustomerCode?.Customer_Coding
                        ?? 0) &&
                                 (w.Coding_Recycle == true ? SharedClassStatic.ShowCustomerCodingRecycle == true ? true : false : true)
                             ).Select(s => s.Coding_Remained).FirstOrDefault() ?? 0;
                    // CalcutePrice runs only when the grid has rows. An empty grid just clears
                    // txbSum.
                    if (grdShow.Items.Count > 0)
                    {
                        Remain = Remain + ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Sum(s => s.Price));
                        txbSum.Text = ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Sum(s => s.Price)).ToString("#,##") + "  " + CustomerFrm.CustomerCode?.Currency;
                        CalcutePrice();
                    }
                    else
                        txbSum.Text = "";
                    // Uses the debtor text for a positive balance, the creditor text for a
                    // negative one and no text for zero. The "#,##" format turns 0 into an empty
                    // string, so a zero balance also leaves txtRemained blank.
                    lblStatus.Content = CustomerFrm.CustomerCode?.Currency + "  " + (Remain == 0 ? "" : (Remain > 0 ? Lang.ChangLanguage("General.Bed", "بدهکار") : Lang.ChangLanguage("General.Bes", "بستانکار")));
                    txtRemained.Text = Math.Abs(Remain).ToString("#,##");

                }
                else if (customerIdPass > 0)
                {
                    // Second branch: a customer id was passed in. The coding comes from
                    // lstAllCustomer, and the stored Remain and primary float coding are not used.
                    var codingcu = CustomerFrm.lstAllCustomer.Where(w => w.ID == customerIdPass).FirstOrDefault().Customer_Coding;
                    Remain = LstCoding.Where(w => w.Coding_Coding == codingcu &&
                                 (w.Coding_Recycle == true ? SharedClassStatic.ShowCustomerCodingRecycle == true ? true : false : true)
                                 ).Select(s => s.Coding_Remained).FirstOrDefault() ?? 0;


                    if (grdShow.Items.Count > 0)
                    {
                        Remain = Remain + ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Sum(s => s.Price));
                        txbSum.Text = ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Sum(s => s.Price)).ToString("#,##") + "  " + CustomerFrm.lstAllCustomer.Where(w => w.ID == customerIdPass).FirstOrDefault().Currency;
                        CalcutePrice();
                    }
                    else
                        txbSum.Text = "";
                    lblStatus.Content = CustomerFrm.lstAllCustomer.Where(w => w.ID == customerIdPass).FirstOrDefault().Currency + "  " + (Remain == 0 ? "" : (Remain > 0 ? Lang.ChangLanguage("General.Bed", "بدهکار") : Lang.ChangLanguage("General.Bes", "بستانکار")));
                    txtRemained.Text = Math.Abs(Remain).ToString("#,##");

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Focus always empties the box and shows black text, so each visit starts a new entry.
        /// </summary>
        private void txtBankPay_GotFocus(object sender, RoutedEventArgs e)
        {
            txtBankPay.Text = "";
            txtBankPay.Foreground = new SolidColorBrush(Colors.Black);

        }

        private void txtBankPay_LostFocus(object sender, RoutedEventArgs e)
        {
            if (grdShow.Items.Count > 0)
            {
                // When the box is left blank, it is refilled with the sum of grid rows whose Refer
                // is 8. Gray text marks that value as a summary rather than typed input.
                if (txtBankPay.Text.Trim() == "")
                    txtBankPay.Text = (grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Where(w => w.Refer == 8).Sum(s => s.Price).ToString("#,##");
            }
            txtBankPay.Foreground = new SolidColorBrush(Colors.Gray);
        }
        private void txtCash_GotFocus(object sender, RoutedEventArgs e)
        {
            txtCash.Text = "";
            txtCash.Foreground = new SolidColorBrush(Colors.Black);

        }
        private void txtCash_LostFocus(object sender, RoutedEventArgs e)
        {
            // Same refill as the bank box, summing grid rows with Refer 9. With an empty grid the
            // box stays blank.
            if (grdShow.Items.Count > 0)
            {
                if (txtCash.Text.Trim() == "")
                    txtCash.Text = (grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Where(w => w.Refer == 9).Sum(s => s.Price).ToString("#,##");
            }
            txtCash.Foreground = new SolidColorBrush(Colors.Gray);
        }
        private void txtDiscount_GotFocus(object sender, RoutedEventArgs e)
        {
            txtDiscount.Text = "";
            txtDiscount.Foreground = new SolidColorBrush(Colors.Black);

        }
        private void txtDiscount_LostFocus(object sender, RoutedEventArgs e)
        {
            // Same refill rule, using grid rows with Refer 10.
            if (grdShow.Items.Count > 0)
            {
                if (txtDiscount.Text.Trim() == "")
                    txtDiscount.Text = (grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Where(w => w.Refer == 10).Sum(s => s.Price).ToString("#,##");
            }
            txtDiscount.Foreground = new SolidColorBrush(Colors.Gray);
        }

        /// <summary>
        /// Enter advances a tab stop. Right arrow goes back to cmbCash.
        /// </summary>
        private void txtCash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                cmbCash.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the print list each time the control loads. Clearing first stops repeated
        /// Loaded events from stacking duplicate buttons. Every added button is wired to
        /// splbtnPrint_Click_1.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var lstPrintFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 4);
                foreach (var item in lstPrintFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += splbtnPrint_Click_1;
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
        }
        /// <summary>
        /// Checks access right 20 first. If it is denied, a message is shown and nothing is printed
        /// or logged. Each float combo passes its title, or "" when at index 0. A null print result
        /// is logged as 0 through SaveLog(20, PayID, score).
        /// </summary>
        private void PrintPay(string FileName, int PayID)
        {
            try
            {
                if (!DataBase.ClassSettings.CheckAccessUser(20))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }
                decimal score = new Report.fld_Report.csPrintPrepare().PayPrint(PayID, 4,
                                                    FileName, SharedDLL.SharedClassStatic.USID,
                                                    RasCheck, printras, "پرداخت",
                                                    (cmbfloatCustomer.SelectedIndex > 0 ? (cmbfloatCustomer.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : ""),
                                                    (cmbfloatVisitor.SelectedIndex > 0 ? (cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : ""),
                                                    (cmbfloatBank.SelectedIndex > 0 ? (cmbfloatBank.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : ""),
                                                    (cmbfloatCash.SelectedIndex > 0 ? (cmbfloatCash.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : ""),
                                                    (cmbfloatDiscount.SelectedIndex > 0 ? (cmbfloatDiscount.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : ""),
                                                    (cmbfloatCustomerAsnad.SelectedIndex > 0 ? (cmbfloatCustomerAsnad.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : ""),
                                                    (cmbfloatOwnerAsnad.SelectedIndex > 0 ? (cmbfloatOwnerAsnad.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : "")) ?? 0;

                new DataBase.ClassSettings().SaveLog(20, PayID, score);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves before printing. A save that leaves idSaveRecivePay at 0 or below produces no
        /// print. The button Tag carries the print file name.
        /// </summary>
        private void Print_Click_1(Object sender, RoutedEventArgs e)
        {
            try
            {
                SaveReceivePayment();
                if (idSaveRecivePay > 0)
                {
                    PrintPay((sender as Button).Tag.ToString(), idSaveRecivePay);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    // A click on one of the list buttons uses that button's Tag. A click on the
                    // split button itself uses the first list button's Tag. The file name is read
                    // before saving.
                    string temp = ((((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button).Tag.ToString());
                    SaveReceivePayment();
                    if (idSaveRecivePay > 0)
                    {
                        // After a successful save, this control is closed and a fresh ucPay is
                        // opened unless user option 1532 is true. PrintPay then runs, still
                        // reading the float combo selections of this closed instance.
                        ucPay winrece = new ucPay(new DockPanel());
                        StaticVariable.mainWindows.closeWin(this, false);
                        if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1532))
                            StaticVariable.mainWindows.openWindowModel(winrece);
                        PrintPay(temp, idSaveRecivePay);
                        IsPrintInPay = true;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Disables the button before SaveDriver runs, so repeated clicks cannot start another
        /// save. This handler does not enable it again.
        /// </summary>
        private void btnSaveDriver_Click(object sender, RoutedEventArgs e)
        {
            btnSaveDriver.IsEnabled = false;
            SaveDriver();
        }
    }
}
