/*
 * Runs the receipt form's save-and-print flow, its keyboard navigation and its reactions to
 * combo-box choices. A save click checks access, saves through SaveReceivePayment, closes the
 * form, may open a fresh blank one, and then prints with the report tag carried by the clicked
 * button. The print split button and the print shortcut go through that same save path, using the
 * first button in the drop-down. Key handlers move focus between the visitor, person, bank and
 * cash combos and their amount fields. A "new" entry at the end of the visitor, bank and cash
 * lists opens a creation dialog. Shared fields such as flagLoad, portnumber, lstClearFactor and
 * IsPrintInRecieve carry state between these handlers.
 */
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.Classes;
using DevExpress.Xpf.Core;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.Windows.Controls;
using Newtonsoft.Json;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucReceive.xaml
    /// </summary>
    public partial class ucReceive : UserControl
    {


        #region Button

        #region Click Button
        /// <summary>
        /// Save handler for the form's save-and-print buttons. The user needs at least one of
        /// access codes 19 or 17. A save result of zero or less stops here, so nothing closes or
        /// prints. The sender is passed on to PrintRecive, so it must be a Button whose Tag holds
        /// the report tag.
        /// </summary>
        private void ucReceive_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region AccessCheck Button

                if (!(ClassSettings.CheckAccessUser(19)) && !(ClassSettings.CheckAccessUser(17)))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
                #endregion
                int? UIDVisitor = null;
                if (cmbVisitorName.SelectedIndex != -1 && cmbVisitorName.SelectedIndex != 0)
                {
                    UIDVisitor = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                }
                List<ShowMessageAccounting> lstMessage = new List<ShowMessageAccounting>();
                // The returned id is the saved receipt's key. It is used both to gate the rest of
                // the flow and as the record to print.
                int RecId = SaveReceivePayment();
                if (RecId > 0)
                {
                    // The current form is closed before printing. The printed values below still
                    // come from this instance's controls, which keep their state after closing.
                    StaticVariable.mainWindows.closeWin(this, false);
                    // A fresh blank receipt form is opened only when the CheckShowNewReceive
                    // option is off.
                    if (!(new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DocumentOption.CheckShowNewReceive)))
                    {
                        ucReceive uReceives = new ucReceive();
                        StaticVariable.mainWindows.openWindowModel(uReceives);
                    }
                    // Printing happens after the window switch, so a print failure is caught by
                    // PrintRecive and does not undo the save.
                    PrintRecive(sender, RecId);
                    IsPrintInRecieve = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Prints a saved receipt and logs the print. This needs access code 19 on its own, so a
        /// user who passed the save check with only code 17 gets the denial message here, after the
        /// receipt is already saved.
        /// </summary>
        public void PrintRecive(object sender, int ReciceID)
        {
            try
            {
                #region AccessCheck Button
                if (!(ClassSettings.CheckAccessUser(19)))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                #endregion
                // The clicked button's Tag chooses the report layout. A null sender or Tag throws,
                // and the exception is caught below.
                string Reporttag = (sender as Button).Tag.ToString();
                // Each floating-code combo passes its selected title only when a real entry is
                // chosen (index above 0); otherwise it passes an empty string. PayPrint returns a
                // nullable value, and null becomes 0 before logging.
                decimal RecId = new Report.fld_Report.csPrintPrepare().PayPrint(ReciceID, 3, Reporttag, SharedClassStatic.USID, RasCheck, printras, "دریافت", cmbfloatCustomer.SelectedIndex > 0 ? (cmbfloatCustomer.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : "", cmbfloatVisitor.SelectedIndex > 0 ? (cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : "", cmbfloatBank.SelectedIndex > 0 ? (cmbfloatBank.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : "", cmbfloatCash.SelectedIndex > 0 ? (cmbfloatCash.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle : "", "", "", "") ?? 0;
                // Logs the print under the Receive page, with the receipt id and the value
                // returned by PayPrint.
                new ClassSettings { }.SaveLog((int)PageReport.Receive, ReciceID, RecId, null, null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// The main part of the split button saves and prints with the first button in its
        /// drop-down, so that button acts as the default layout. If the drop-down is empty, nothing
        /// happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button firstButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    // The routed event args are null here; ucReceive_Click does not read them.
                    ucReceive_Click(firstButton, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #endregion

        #region Combo
        /// <summary>
        /// Key handling for the visitor combo. Tab and Return go to the customer picker when it is
        /// visible, and to the customer search button when that is visible. Return reaches the last
        /// branch only when neither is visible, and then moves to the bank combo.
        /// </summary>
        private void cmbVisitorName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Key == Key.Tab || e.Key == Key.Return) && ((cmbPersonName.Visibility == System.Windows.Visibility.Visible)))
                {
                    // The last item in the visitor list is the entry for creating a new visitor.
                    if (cmbVisitorName.SelectedIndex == cmbVisitorName.Items.Count - 1)
                    {
                        #region New visitor
                        btnNewVisito();
                        #endregion
                    }
                    else
                    {
                        if (!cmbVisitorName.IsDropDownOpen)
                        {
                            if (cmbPersonName.Visibility == System.Windows.Visibility.Visible)
                            {
                                // Opens the customer drop-down with no selection and puts the
                                // cursor in its search box, so the user can type a name straight
                                // away.
                                cmbPersonName.IsDropDownOpen = true;
                                cmbPersonName.SelectedIndex = -1;
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                            else
                                cmbBankPayment.Focus();
                            // Marking the key as handled keeps WPF's own Tab or Return processing
                            // from moving focus a second time.
                            e.Handled = true;
                        }
                    }
                }
                else if ((e.Key == Key.Tab || e.Key == Key.Return) && ((btnSearchCustomer.Visibility == System.Windows.Visibility.Visible)))
                {
                    btnSearchCustomer_Click(null, null);
                }
                else if (e.Key == Key.Space)
                {
                    cmbVisitorName.IsDropDownOpen = !cmbVisitorName.IsDropDownOpen;
                    e.Handled = true;
                }
                else if (e.Key == Key.Up && !cmbVisitorName.IsDropDownOpen)
                {
                    dtpDate.Focus();
                    e.Handled = true;
                }
                else if(e.Key== Key.Return)
                {
                    cmbBankPayment.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region ShortCut Key
        /// <summary>
        /// Form-wide shortcut handler. KeyboardShortcut.getKey maps the pressed key to an operation
        /// held in KeyboardShortcut.KeyOperation, and the switch then reads that operation. Each
        /// action runs only if its button is visible, so hidden buttons also disable their
        /// shortcuts.
        /// </summary>
        private void ucReceives_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    //Print
                    case KeyOperationM.PrintOperation:
                        if (splbtnPrint.Visibility == System.Windows.Visibility.Visible)
                            splbtnPrint_Click_1(null, null);
                        break;
                    //Save To Next
                    case KeyOperationM.SaveToNext:
                        // Save-and-next applies only to a plain receipt (PrePaymentType -1 and no
                        // owning window). Otherwise the same key falls back to save-and-close.
                        if (PrePaymentType == -1 && win == null)
                        {
                            if (btnSaveToNext.Visibility == System.Windows.Visibility.Visible)
                            {
                                SaveToNext();
                            }
                        }
                        else
                        {
                            if (btnSaveToClose.Visibility == System.Windows.Visibility.Visible)
                                SaveToClose();
                        }
                        break;
                    //Save To Close
                    case KeyOperationM.SaveToClose:
                        // Only one save runs per key press. The instalment save runs when
                        // save-and-close is hidden, this is a plain receipt and the instalment
                        // button is visible.
                        if (btnSaveToClose.Visibility == System.Windows.Visibility.Visible)
                            SaveToClose();
                        else if (PrePaymentType == -1 && win == null)
                        {
                            if (btnSaveReciveInstalment.Visibility == System.Windows.Visibility.Visible)
                            {
                                btnSaveReciveInstalment_Click_1(null, null);
                            }
                        }
                        break;
                    //Cancel
                    case KeyOperationM.Cancel:
                        // Cancel is not gated on visibility, so this shortcut always runs the
                        // cancel handler.
                        btnCancel_Click_1(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Setup that runs only on the first Loaded event. WPF raises Loaded again whenever the
        /// control is re-attached to a visual tree, and flagLoad stops the date, focus and option
        /// setup from resetting the user's entries.
        /// </summary>
        private void ucReceives_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!flagLoad)
                {
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DocumentOption.CheckShowRequestNumber))
                    {
                        txbRequestNum.Visibility = Visibility.Visible;
                        txtRequestNumber.Visibility = Visibility.Visible;
                    }
                    shortcutKey();
                    flagLoad = true;
                    // Picks the receipt date in order of precedence: the factor date when the form
                    // was opened from a factor question, then the shared operation date if one is
                    // set, and otherwise the current time.
                    if (IsQuestionRecieve)
                        dtpDate.SelectedDateTime = dtpfactordate;
                    else if(SharedClassStatic.OperationDatetime.HasValue)
                        dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                    else dtpDate.SelectedDateTime = DateTime.Now;
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DocumentOption.AccessAccountingBackDate))
                    {
                        // The back-date limit is read as a decimal number of days and negated. For
                        // example, an option value of 7.9 gives -7.9, which truncates to -7, so
                        // MinDate becomes seven days before now.
                        decimal Day = new DataBase.Class.ClassUserOptions().CheckOption_DecimalValue((int)DocumentOption.AccessAccountingBackDate) * decimal.MinusOne;

                        dtpDate.MinDate = DateTime.Now.AddDays((int)Math.Truncate(Day));
                        dtpDate.ToolTip = Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت دریافت تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد");
                    }
                    // Starts the person combo at its first entry. The Return handler treats that
                    // entry as "no customer chosen yet".
                    cmbPersonName.SelectedIndex = 0;
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DocumentOption.AccessEditingBankFactorNumber))
                    {
                        // Lets the bank combo take typed text only when the user option allows
                        // editing bank factor numbers.
                        cmbBankPayment.IsEditable = true;
                    }
                    dtpDate.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. Nothing happens when no element
        /// has focus, so the handlers can call this freely.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                // Creating object using Next member
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                // Getting keyboard focused element
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                // Changes keyboard focus
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Mirror of GoToNextTab that moves focus to the previous element in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                // Creating object using Previous member
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);

                // Getting keyboard focused element
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                // Changes keyboard focus
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        #endregion


        #region cmbPersonName
        /// <summary>
        /// Key handling for the customer combo, whose drop-down holds the CustomerFrm search
        /// control. While the drop-down is open, most keys are left to the search box so the user
        /// can type.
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
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }

                }
                else if (e.Key == Key.Space)
                {
                    // When the drop-down is open, Space closes it only if the search box is empty.
                    // Otherwise the Space passes through and can be typed into the search text.
                    if ((sender as System.Windows.Controls.ComboBox).IsDropDownOpen)
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    // Index 0 means no customer is chosen, so Return opens the picker. If the
                    // picker is already open and the search box is empty, Return closes it again.
                    if (cmbPersonName.SelectedIndex == 0)
                    {
                        if (!cmbPersonName.IsDropDownOpen)
                        {
                            cmbPersonName.IsDropDownOpen = true;
                            // Re-checks the property after setting it, because the combo may
                            // refuse to open; the cursor is moved to the search box only when the
                            // drop-down really opened.
                            if (cmbPersonName.IsDropDownOpen)
                            {
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (CustomerFrm.txtSearchCuName.Text == "")
                            {
                                cmbPersonName.IsDropDownOpen = !cmbPersonName.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        // A customer counts as chosen only when CustomerCode exists and has an id
                        // above zero. Otherwise Return reopens the search.
                        if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
                        {
                            if (!cmbPersonName.IsDropDownOpen)
                            {
                                cmbPersonName.IsDropDownOpen = true;
                                CustomerFrm.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // With a valid customer picked in the search control, the selection is
                            // forced to item 1, the drop-down is closed and focus moves on.
                            cmbPersonName.SelectedIndex = 1;
                            cmbPersonName.IsDropDownOpen = false;
                            GoToNextTab();
                            e.Handled = true;
                        }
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
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region cmbBankPayment
        /// <summary>
        /// Key handling for the bank combo. Index 0 is the empty choice and the last item is the
        /// new-bank entry; any item in between is a real bank.
        /// </summary>
        private void cmbBankPayment_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //On New Bank
                if (cmbBankPayment.SelectedIndex > 0 && e.Key == Key.Return)
                {
                    if (cmbBankPayment.SelectedIndex == cmbBankPayment.Items.Count - 1)
                    {
                        #region New bank
                        btnNewBank();
                        #endregion
                    }
                    else
                    {
                        if (!cmbBankPayment.IsDropDownOpen)
                        {
                            // With a real bank chosen, Return jumps to its amount field.
                            txtBankPayment.Focus();
                            e.Handled = true;
                        }
                    }
                }
                //Move next object
                else if (e.Key == Key.Return)
                {
                    if (!cmbBankPayment.IsDropDownOpen)
                    {
                        // With no bank chosen, Return skips the bank amount and goes to the cash
                        // combo.
                        cmbCash.Focus();
                        e.Handled = true;
                    }
                }
                //Toggle drop down
                else if (e.Key == Key.Space)
                {
                    cmbBankPayment.IsDropDownOpen = !cmbBankPayment.IsDropDownOpen;
                    e.Handled = true;
                }
                //Move prev object
                else if (e.Key == Key.Up && !cmbBankPayment.IsDropDownOpen)
                {
                    // Up goes back to the customer combo by opening its picker, since that combo
                    // is navigated through its search box.
                    cmbPersonName.IsDropDownOpen = true;

                    CustomerFrm.txtSearchCuName.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region cmbCash
        /// <summary>
        /// Blocks typing into the cash amount while the cash combo is at index 0, so an amount
        /// cannot be entered without a cash box.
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
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region Discount

        /// <summary>
        /// Return adds the discount and then moves focus on. Handling the key stops the button from
        /// also running its click action.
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
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region Cash
        /// <summary>
        /// When no cash box is chosen, Return or Tab on the add-cash button just moves focus on.
        /// With a cash box chosen, the keys keep their default behaviour.
        /// </summary>
        private void btnAddCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (cmbCash.SelectedIndex == 0)
            {
                //Move next object
                if (e.Key == Key.Return || e.Key == Key.Tab)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region Bank Payment
        /// <summary>
        /// Same rule as the add-cash button, applied to the bank payment: with no bank chosen, the
        /// add button is skipped.
        /// </summary>
        private void btnAddBankPayment_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (cmbBankPayment.SelectedIndex == 0)
            {
                //Move next object
                if (e.Key == Key.Return || e.Key == Key.Tab)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Selects the whole amount on click, so a new value replaces the old one instead of being
        /// inserted into it.
        /// </summary>
        private void txtBankPayment_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (sender as AsanControls.AsanNumericTextBox).SelectAll();
        }
        #endregion

        #region Document
        /// <summary>
        /// Arrow keys jump straight to the cash combo and the discount amount, instead of following
        /// tab order.
        /// </summary>
        private void btnAddDocument_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Pre
            if (e.Key == Key.Up)
            {
                cmbCash.Focus();
                e.Handled = true;
            }
            //Next
            else if (e.Key == Key.Down)
            {
                txtDiscount.Focus();
                e.Handled = true;
            }
        }
        #endregion
        /// <summary>
        /// Key handling for the document description. Return stores non-empty text in the temporary
        /// dictionary before moving on. PageDown and PageUp open the two dictionary pickers for
        /// this text box.
        /// </summary>
        private void txtDescriptionDocumnet_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Move to next
                if (e.Key == Key.Return)
                {
                    if (txtDescriptionDocumnet.Text != "")
                        new csTempDictionary().InsertTempDictionary(txtDescriptionDocumnet.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                //Pre
                else if (e.Key == Key.Up)
                {
                    txtDescriptionCash.Focus();
                    e.Handled = true;
                }
                //Next
                else if (e.Key == Key.Down)
                {
                    txtDescriptionDiscount.Focus();
                    e.Handled = true;
                }
                //Dictionary
                else if (e.Key == Key.PageDown)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.PageUp)
                {
                    // Opens the static dictionary with category 5 for this text box.
                    new csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// After a visitor is picked, the visitor's floating codes are loaded into cmbfloatVisitor.
        /// The selection then tries to match the user's DefauletFloatingVisitor setting. When that
        /// setting exists but is not in the list, the selection is left as it is; with no setting,
        /// the first entry is chosen.
        /// </summary>
        private void cmbVisitorName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Picking the last entry, the new-visitor item, opens the creation dialog.
                if (cmbVisitorName.SelectedIndex == cmbVisitorName.Items.Count - 1)
                {
                    #region New visitor
                    btnNewVisito();
                    #endregion
                }
                // Any selection, including index 0, shows the factor-clear button here.
                // cmbVisitorName_SelectionChanged shows it only for entries between the first and
                // the last.
                if (cmbVisitorName.SelectedIndex > -1)
                {
                    btnchoosfactorClear.Visibility = Visibility.Visible;
                    int id = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                    // Only a positive tag stands for a stored visitor, so floating codes are
                    // loaded only in that case.
                    if (id > 0)
                    {
                        AccountingDataContext.Customer Visitor = new GetTableFromDataBase().GetVisitorCoding(id);
                        var  CodingID = Visitor.Customer_Coding;
                        stpFloatCodingVisitor.Visibility = Visibility.Visible;
                        List<csCodingfloatRefer> listfloat = SetFloatReferlist(CodingID);
                        cmbfloatVisitor.ItemsSource = listfloat;
                        var codeCostCenter = reposit.GetSettingsGeneral((int)DocumentOption.DefauletFloatingVisitor, SharedClassStatic.USID);
                        if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID >0)
                        {
                            var IsExit = listfloat.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                            if (IsExit != null)
                            {
                                cmbfloatVisitor.SelectedItem = cmbfloatVisitor.Items.Cast<csCodingfloatRefer>().ToList().Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                            }
                        }
                        else
                        {
                            cmbfloatVisitor.SelectedIndex = 0;
                        }
                        // A list with exactly one entry leaves nothing to choose, so the
                        // floating-code panel is hidden again.
                        if (listfloat.Count == 1)
                        {
                            stpFloatCodingVisitor.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                else
                {
                    btnchoosfactorClear.Visibility = Visibility.Collapsed;
                    // With no visitor selected, the chosen factors to clear are reset to an empty
                    // list.
                    lstClearFactor=new List<csFactorClear>();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }


        }

        /// <summary>
        /// When a real bank is picked, looks it up in LstBank by comparing its Bank_ID, as a
        /// string, with the item's Tag. A non-negative port number shows the POS button and stores
        /// the port in portnumber. Otherwise the POS button is hidden and portnumber is set to -1.
        /// Index 0 leaves portnumber unchanged.
        /// </summary>
        private void cmbBankPayment_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbBankPayment.SelectedIndex == cmbBankPayment.Items.Count - 1)
                {
                    #region New bank
                    btnNewBank();
                    #endregion
                }
                else if (cmbBankPayment.SelectedIndex > 0)
                {
                    AccountingDataContext.Bank BID = LstBank.Where(p => p.Bank_ID.ToString() == (cmbBankPayment.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (BID != null)
                    {
                        if (BID.Bank_PortNumber != null && BID.Bank_PortNumber > -1)
                        {
                            btnAddPOSPayBank.Visibility = Visibility.Visible;
                            portnumber = (int)BID.Bank_PortNumber;
                        }
                        else
                        {
                            btnAddPOSPayBank.Visibility=Visibility.Collapsed;
                            portnumber = -1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Picking the last cash entry, the new-cash item, opens the cash creation dialog.
        /// </summary>
        private void cmbCash_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCash.SelectedIndex == cmbCash.Items.Count - 1)
            {
                #region New cash
                btnNewCash();
                #endregion
            }
        }

        /// <summary>
        /// Opening the customer picker resets the search control and clears the selection, but only
        /// when no customer id was passed in. A passed customer therefore stays selected.
        /// </summary>
        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {
            if (!customerIdPass.HasValue)
            {
                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                CustomerFrm.lblSEarchPersonDef.Text = "";
                CustomerFrm.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                cmbPersonName.SelectedItem = null;
                // Forces a layout pass so the cleared selection shows right away.
                cmbPersonName.UpdateLayout();
            }
        }

        /// <summary>
        /// Up and Down move focus along tab order, and handling them keeps the button from acting
        /// on arrow keys.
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

        private void cmbVisitorName_DropDownOpened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reacts only when the list holds more than one item. The factor-clear button shows only
        /// for entries strictly between the first item and the trailing new-visitor item.
        /// </summary>
        private void cmbVisitorName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (cmbVisitorName.Items.Count > 1)
            {
                if (cmbVisitorName.SelectedIndex == cmbVisitorName.Items.Count - 1)
                {
                    #region New visitor
                    btnNewVisito();
                    #endregion
                }

                if (cmbVisitorName.SelectedIndex > 0 && cmbVisitorName.SelectedIndex < cmbVisitorName.Items.Count - 1)
                {
                    btnchoosfactorClear.Visibility = Visibility.Visible;
                }
                else
                {
                    btnchoosfactorClear.Visibility = Visibility.Collapsed;
                }
            }
        }

        #region Functions
        /// <summary>
        /// Returns the chosen customer's open balance minus what is already entered in the grid.
        /// This runs only for a customer with an id above zero when no customer id was passed in
        /// (null or 0). Otherwise, or on an exception, it returns 0.
        /// </summary>
        decimal CalcuteRemain()
        {
            decimal Remain = 0;
            try
            {
                if (CustomerFrm.CustomerCode != null)
                    if (CustomerFrm.CustomerCode?.Customer_ID > 0 && (customerIdPass == 0 || !customerIdPass.HasValue))
                    {
                        Remain = CustomerFrm.CustomerCode.Remain;
                        // A zero balance on the customer object falls back to the matching
                        // non-recycled coding row's Coding_Remained, or 0 when that is missing.
                        if(Remain==decimal.Zero)
                            Remain = LstCoding.Where(w => w.Coding_Coding == CustomerFrm.CustomerCode.Customer_Coding && !w.Coding_Recycle).Select(s => s.Coding_Remained).FirstOrDefault() ?? 0;
                        // Subtracts every grid row's price. For example, a balance of 1,000,000
                        // with rows of 300,000 and 200,000 gives 500,000.
                        if (grdShow.Items.Count > 0)
                            Remain -= (grdShow.ItemsSource as List<cslstShowReceive>).Sum(s => s.Price);
                    }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return Remain;
        }
        #endregion

        /// <summary>
        /// When the bank amount is left blank and the grid has rows, the field is refilled with the
        /// total of the bank rows. With the "#,##" format, a total of 0 gives an empty string. The
        /// text turns gray whether or not it was refilled.
        /// </summary>
        private void txtBankPayment_LostFocus(object sender, RoutedEventArgs e)
        {
            if (grdShow.Items.Count > 0 && txtBankPayment.Text.Trim() == "")
                txtBankPayment.Text = (grdShow.ItemsSource as List<cslstShowReceive>).Where(w => w.Refer == (int)TypeShowResipt.Bank).Sum(s => s.Price).ToString("#,##");
            txtBankPayment.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Gray);
        }

        /// <summary>
        /// Cash counterpart of txtBankPayment_LostFocus: a blank field is refilled with the total
        /// of the cash-type grid rows, and the text turns gray.
        /// </summary>
        private void txtCash_LostFocus(object sender, RoutedEventArgs e)
        {
            if (grdShow.Items.Count > 0 && txtCash.Text.Trim() == "")
                txtCash.Text = (grdShow.ItemsSource as List<cslstShowReceive>).Where(w => w.Refer == (int)TypeShowResipt.Cash).Sum(s => s.Price).ToString("#,##");
            txtCash.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Gray);
        }
    }

}
