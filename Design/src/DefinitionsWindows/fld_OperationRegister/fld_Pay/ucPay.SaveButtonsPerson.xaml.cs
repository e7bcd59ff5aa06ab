/*
 * Handles the save, close, keyboard and person-selection side of the ucPay payment entry control.
 * The save buttons and shortcut keys call SaveReceivePayment. On success they either close the
 * control or replace it with a fresh ucPay through StaticVariable.mainWindows. Closing the person
 * combo's drop-down reads CustomerFrm.CustomerCode and rebuilds the customer-dependent state:
 * float codings, bank and cash combos, currency rate and the check sub-control. The grid's context
 * menu removes rows from lstPay and recomputes the bank, cash and discount totals from the rows
 * left. The Loaded handler runs its setup once, guarded by flagLoad, and the key handlers move
 * focus with WPF traversal requests.
 */
#region Using Region
    using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using WPFTaskbarNotifier;
using AccountingDataContext;
using FarsiLibrary.WPF.Controls;
using AccountingDataContext;
using Microsoft.AspNet.SignalR.Client;
using ReportPayroll;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPay.xaml
    /// </summary>
    public partial class ucPay : UserControl, IComponentConnector
    {
        #region save&close,save&next and methods
        /// <summary>
        /// Button entry point for save-and-close; any exception is reported through
        /// ClassExceptions.exeption instead of escaping to the dispatcher.
        /// </summary>
        private void btnSaveToClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveToClose();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void SaveToClose()
        {
            try
            {
                // The control closes only when SaveReceivePayment returns exactly 1; any other
                // value, including larger positive ones, leaves it open with its data intact,
                // whereas SaveToNext accepts any positive result.
                int addflag = 0;
                addflag = SaveReceivePayment();
                if (addflag == 1)
                {
        
                    Classes.StaticVariable.mainWindows.closeWin(this);

                   
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnSaveToNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveToNext();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void SaveToNext()
        {
            try
            {
                // The three button groups are disabled while the synchronous save runs and are
                // re-enabled right after it returns; an exception from the save jumps to the catch
                // and skips the re-enable lines.
                stpButtons.IsEnabled = false;
                btnSaveToClose.IsEnabled = false;
                splbtnPrint.IsEnabled = false;
                int resbool = SaveReceivePayment();
                stpButtons.IsEnabled = true;
                btnSaveToClose.IsEnabled = true;
                splbtnPrint.IsEnabled = true;

                if (resbool > 0)
                {
                    // The replacement control is created before this one is closed, then opened
                    // through the main window, so the user lands on a blank payment form for the
                    // next entry.
                    ucPay uc = new ucPay(new DockPanel());
                    Classes.StaticVariable.mainWindows.closeWin(this);
                    Classes.StaticVariable.mainWindows.openWindowModel(uc);
                   
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region Close Form
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

            try
            {
               

                // Confirmation is asked only when the grid already holds payment rows; an empty
                // grid closes at once, and answering No returns with nothing changed.
                if (grdShow.Items.Count > 0)
                {
                    string msg = Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟");
                    if (csGartevelMessageBox.Show(msg, Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        // A non-null dkpMain selects closing through the main window's closeWin;
                        // otherwise the control's own Window win is closed.
                        if (dkpMain != null)
                            Classes.StaticVariable.mainWindows.closeWin(this, true);
                        else
                            win.Close();
                    }
                    else
                        return;

                }
                else
                {
                  
                    if (dkpMain != null)
                        Classes.StaticVariable.mainWindows.closeWin(this, true);

                    else
                        win.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region key
        private void dtpDate_KeyUp(object sender, KeyEventArgs e)
        {
        }
        

        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // On Enter, a non-empty trimmed description is stored in the temporary
                    // dictionary before focus moves on, so blank text is never saved there.
                    if (txtDescription.Text.Trim() != "")
                        new csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    txtDiscount.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.PageDown)
                {
                    // PageDown and PageUp open the two dictionary pickers against the same text
                    // box; each key is marked handled so the box does not also scroll.
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.PageUp)
                {
                    new csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion
        #region DataGridForm
        private void grdShow_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {


                // The shared menu m is cleared and rebuilt on every right-click, so it always
                // holds exactly one Delete item and repeated clicks never add duplicates or stack
                // handlers.
                m.Items.Clear();
                MenuItem it_delete = new MenuItem();
                it_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                it_delete.Click += M_item_delete_Click;
                m.Items.Add(it_delete);
                grdShow.ContextMenu = m;
                // Prices are recalculated on each right-click, before the user picks anything from
                // the menu.
                CalcutePrice();



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int index = -1;
                if (grdShow.SelectedIndex != -1)
                {
                    // The row position comes from lstPay.IndexOf on the selected item, so the grid
                    // row and the list entry must be the same object.
                    index = lstPay.IndexOf(grdShow.SelectedItem as cslstShowReceive);

                    // Refer 21 and 22 rows carry the customer and owner check documents; removing
                    // one clears its matching check list and text box so no orphaned check data is
                    // left for the save.
                    if (lstPay[index].Refer == 21)
                    {
                        lstSaveCheckCustomer.Clear();
                        txtCustomerDocument.Text = "";
                    }
                    else if (lstPay[index].Refer == 22)
                    {
                        txtOwnerDocument.Text = "";
                        lstSaveCheckOwner.Clear();
                    }

                    lstPay.RemoveAt(index);
                    // Totals are rebuilt from the remaining rows rather than by subtracting the
                    // deleted one. For example, two Refer 9 rows of 1500 and 2500 give "4,000" in
                    // txtCash. The "#,##" format turns a zero sum into an empty string, so the box
                    // clears when no rows of that kind remain.
                    txtBankPay.Text = lstPay.Where(c => c.Refer == 8).Sum(c => c.Price).ToString("#,##");
                    txtCash.Text = lstPay.Where(c => c.Refer == 9).Sum(c => c.Price).ToString("#,##");
                    txtDiscount.Text = lstPay.Where(c => c.Refer == 10).Sum(c => c.Price).ToString("#,##");
                    // ItemsSource is nulled and then set back to the same list so the grid rebinds
                    // and shows the removal before the remaining amount is recalculated.
                    UpdateLayoutDataGrid();
                    grdShow.ItemsSource = lstPay;
                    CalcuteRemain();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region cmbPersonName
        private void cmbPersonName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Customer falls back to 0 when no customer is chosen, so it is reset even on the
                // branch that clears the form.
                Customer = CustomerFrm.CustomerCode?.Customer_Coding ?? 0;
                // Only a chosen customer with a positive Customer_ID loads customer data;
                // otherwise the else branch resets the check panel, combo and float-coding panels.
                if (CustomerFrm.CustomerCode?.Customer_ID > 0)
                {

                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode?.Customer_ID);
                    CalcuteRemain();
                    // Index 1 is the chosen-person entry; index 0 means nobody is chosen and index
                    // 2 starts a new person definition, as the selection-changed handler shows.
                    cmbPersonName.SelectedIndex = 1;

                    // A customer without Currency_ID is treated as currency 1, and only a
                    // Currency_ID above 1 shows the currency grid and looks up a rate.
                    LoadComboboxBank(CustomerFrm.CustomerCode?.Currency_ID ?? 1);
                    LoadComboCash(CustomerFrm.CustomerCode?.Currency_ID ?? 1);

                    if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode?.Currency_ID > 1)
                    {
                        grdCurrency.Visibility = Visibility.Visible;
                        txbCurrency.Text = CustomerFrm.CustomerCode?.Currency;
                        // The rate is read for the date currently in dtpDate, so changing the date
                        // afterwards does not refresh it here; with no rate the price box keeps
                        // its previous text.
                        var price = new GetTableFromDataBase().GetFluctuations(CustomerFrm.CustomerCode?.Currency_ID, dtpDate.SelectedDateTime);
                        if (price != null)
                        {
                            txtCurrencyPrice.Text = price.Value.ToString("#,##");
                        }
                    }
                    else
                    {
                        grdCurrency.Visibility = Visibility.Collapsed;
                        txtCurrencyPrice.Text = "";
                    }
                    dkpPay_ReciveCheck.Children.Clear();
                    // The check sub-control is recreated with the new customer's ID rather than
                    // updated, so every previous selection inside it is discarded.
                    ucPayReciveCheck uc2 = new ucPayReciveCheck(CustomerFrm.CustomerCode?.Customer_ID ?? 0);
                    dkpPay_ReciveCheck.Children.Add(uc2);

                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                   // With no primary float coding selected (index 0 or less), the customer's own
                   // coding is used; otherwise the selected detail's ParentCoding_Coding decides
                   // which float referrals are offered, with 0 when both are null.
                   var lstFloatRefer = SetFloatReferlist((cmbPrimeryfloatCoding.SelectedIndex <= 0 ? CustomerFrm.CustomerCode?.Customer_Coding : (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding) ?? 0);
                    cmbfloatCustomer.ItemsSource = lstFloatRefer;
                    // General setting 488 for the current user gives a default float code to
                    // preselect; the item is looked up again in the combo's Items so the selected
                    // object is one the combo actually holds.
                    var codeCostCenter = reposit.GetSettingsGeneral(488, SharedClassStatic.USID);
                    if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID > 0)
                    {
                        var IsExit = lstFloatRefer.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                        if (IsExit != null)
                        {
                            cmbfloatCustomer.SelectedItem =
                                cmbfloatCustomer.Items.Cast<csCodingfloatRefer>().ToList().Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                        }
                    }
                    else
                        cmbfloatCustomer.SelectedIndex = 0;
                    // A count of 1 means only the placeholder entry exists, so there is nothing to
                    // choose and the panel is hidden.
                    if (lstFloatRefer.Count == 1)
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    }

                    Check_otherCustomer(CustomerFrm.CustomerCode);
                }
                else
                {
                    dkpPay_ReciveCheck.Children.Clear();
                    ucPayReciveCheck uc2 = new ucPayReciveCheck();
                    dkpPay_ReciveCheck.Children.Add(uc2);
                    cmbPersonName.SelectedIndex = 0;
                    stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    stpPrimeryFloatCoding.Visibility = Visibility.Collapsed;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Builds the float-referral list for a coding: a placeholder entry with float code 0
        /// always comes first, followed by the referrals loaded for _coding. On an exception the
        /// error is reported and null is returned, not an empty list.
        /// </summary>
        public List<csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                var lstFloat = new List<csCodingfloatRefer>();

                lstFloat.Add(new csCodingfloatRefer()
                {
                    CodingfloatRefer_floatCodeID = 0,
                    CodingfloatRefer_floatCodeTitle = "انتخاب کنید..."
                });
                lstFloat.AddRange(new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());
                return lstFloat;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
        private void cmbPersonName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Choosing the third combo entry (index 2) opens the new person definition flow,
                // which then resets the index to 1 or 0.
                if (cmbPersonName.SelectedIndex == 2)
                {
                    NewPersonDefination();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region ShowDataForm
        #region  if choos person other
        private void txtCustomerDocument_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // This runs on every key press, so any key other than Enter while the box is empty
                // sends focus to the add button, and any key once it has text moves on to the
                // owner document box.
                if (e.Key == Key.Return || (txtCustomerDocument.Text.Trim() != ""))
                {
                    txtOwnerDocument.Focus();
                }
                else
                {
                    btnAddCustomerDocument.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtOwnerDocument_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Same rule as the customer document box: Enter or existing text moves on to the
                // discount box, otherwise focus goes to the owner add button.
                if (e.Key == Key.Return || (txtOwnerDocument.Text.Trim() != ""))
                {
                    txtDiscount.Focus();
                }
                else
                {
                    btnAddOwnerDocument.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

      
        #endregion
        #region DataGridForm

        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
              // The current attachment list is passed to the dialog, and after the modal dialog
              // closes its lstFileAttach replaces lstFile. The tooltip is then rebuilt to show how
              // many files are attached.
              winFileAttachment win = new winFileAttachment(lstFile, 0, 0, false);
                win.txbTitle.Focus();
				win.ShowDialog();
                GoToNextTab();
                
                lstFile = win.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") 
                    + " " + lstFile.Count + " " 
                    + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region Methods
        private void UpdateLayoutDataGrid()
        {

            // CommitEdit followed by CancelEdit ends any pending cell edit, which lets the grid
            // accept the ItemsSource change without an edit-in-progress error; callers set
            // ItemsSource again afterwards.
            grdShow.CommitEdit();
            grdShow.CancelEdit();

            grdShow.ItemsSource = null;
        }
        private void NewPersonDefination()
        {
            try
            {
                int idSaveCustomer = 0;
                // Access right 290 is checked before any form is shown; without it a message is
                // shown and the combo selection is left unchanged.
                if (!ClassSettings.CheckAccessUser(290))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                       Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Setting 405 chooses between the quick person form and the full ucPeople form.
                // Each is hosted modally in a new Window with this control's font, and its own
                // save-new button is hidden.
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople uc = new ucFastDefinePeople(false, "");
                    uc.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window win = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = uc,
                        FontFamily = this.FontFamily,
                        FontSize = this.FontSize
                    };
                    win.ShowDialog();
                    idSaveCustomer = uc.idCustomerSave;
                }
                else if (!CheckOptionFastNewCustomer())
                {
                    //اگر تعریف سریع خریدار معرفی نشده بود
                    ucPeople uc = new ucPeople(0);
                    uc.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window win = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = uc,
                        FontFamily = this.FontFamily,
                        FontSize = this.FontSize
                    };
                    win.ShowDialog();
                    idSaveCustomer = uc.idSaveCustomer;
                }


                // A non-zero ID means a person was saved. The customer search list is reloaded so
                // the new person can be found, then selected and shown in the label as name,
                // family and code.
                if (idSaveCustomer != 0)
                {
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode?.Name + " " + CustomerFrm.CustomerCode?.Family + " " + CustomerFrm.CustomerCode?.Code;
                    cmbPersonName.SelectedIndex = 1;
                    cmbPersonName.UpdateLayout();
                }
                else
                {
                    // Cancelling or saving nothing returns the combo to index 0 so index 2 does
                    // not stay selected.
                    cmbPersonName.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Reads general setting 405 for the current USID straight from the data context. A missing
        /// row, a null bool value or any exception gives false, which selects the full person form.
        /// </summary>
        bool CheckOptionFastNewCustomer()
        {
            bool _result = false;
            try
            {
               var _tblSettingsGeneral =
              ClassDataBaseGartevel7.gartevel_dbGartevel7.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 405 && w.SettingsGeneral_USID == ClassDataBaseGartevel7.USID).FirstOrDefault();

                _result = _tblSettingsGeneral?.SettingsGeneral_boolValue ?? false;
            

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return _result;
        }
        #endregion

        private void ucPays_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shortcuts are ignored entirely while IsDriver is set.
                if (IsDriver) return;

                // getKey maps the pressed key into KeyboardShortcut.KeyOperation, which the switch
                // then reads; keys without a mapped operation fall through with no action.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Print:
                        {
                            splbtnPrint_Click_1(null, null);
                            break;
                        }
                    case KeyOperationM.NewSave:
                        {
                            // NewSave reopens a blank form only when the control has no standalone
                            // Window; inside a Window it behaves like Save and closes.
                            if (win == null)
                                SaveToNext();
                            else
                                SaveToClose();
                            break;
                        }
                    case KeyOperationM.Save:
                        {
                            SaveToClose();
                            break;
                        }
                    case KeyOperationM.Close:
                        {
                            // Close goes through the cancel handler, so the same unsaved-rows
                            // confirmation applies.
                            btnCancel_Click(null, null);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void cmbVisitorName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Tab or Enter on the visitor combo while the person combo is visible either starts a
            // new visitor, when the last item is selected and the list is closed, or opens the
            // person list with no selection and focuses its search box.
            if ((e.Key == Key.Tab || e.Key == Key.Enter) && cmbPersonName.Visibility == Visibility.Visible)
            {
                if (!cmbVisitorName.IsDropDownOpen)
                {
                    if (cmbVisitorName.SelectedIndex == cmbVisitorName.Items.Count - 1)
                    {
                        btnNewVisitor();
                    }
                    else
                    {
                        if (cmbPersonName.Visibility == Visibility.Visible)
                        {
                            cmbPersonName.IsDropDownOpen = true;
                            cmbPersonName.SelectedIndex = -1;
                            CustomerFrm.txtSearchCuName.Focus();
                        }
                        else
                            cmbBankPay.Focus();
                        e.Handled = true;
                    }
                }
            }
            else if ((e.Key == Key.Tab || e.Key == Key.Enter) && btnSearchCustomer.Visibility == Visibility.Visible)
            {
                // When the person combo is hidden but the customer search button is shown, Tab or
                // Enter runs the search button's handler instead; the key is not marked handled
                // here.
                btnSearchCustomer_Click(null, null);
            }
            else if (e.Key == Key.Space)
            {
                // Space toggles the visitor drop-down instead of typing into the combo.
                cmbVisitorName.IsDropDownOpen = !cmbVisitorName.IsDropDownOpen;
                e.Handled = true;
            }
            else if (e.Key == Key.Up && !cmbVisitorName.IsDropDownOpen)
            {
                dtpDate.Focus();
                e.Handled = true;
            }

        }

        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
            // Tab on a closed person combo moves to the next control; with the list open it moves
            // into the customer search box so the user can type a name.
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
            if (e.Key == Key.Space)
            {
                // While the list is open, Space closes it only when the search box is empty, so a
                // space typed as part of a search is left alone; on a closed list Space opens it.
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
                    (sender as ComboBox).IsDropDownOpen =
                        !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter with nobody chosen opens the list and focuses the search box, or, when the
                // list is already open and the search is empty, closes it again.
                if (cmbPersonName.SelectedIndex == 0)
                {
                    if (!cmbPersonName.IsDropDownOpen)
                    {
                        cmbPersonName.IsDropDownOpen = true;
                        if (cmbPersonName.IsDropDownOpen)
                        {CustomerFrm.txtSearchCuName.Focus();
                            
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            cmbPersonName.IsDropDownOpen =
                                !cmbPersonName.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
                else if ( CustomerFrm.CustomerCode == null
                        || CustomerFrm.CustomerCode.Customer_ID <= 0)
                {
                    if (!cmbPersonName.IsDropDownOpen)
                    {
                        cmbPersonName.IsDropDownOpen = true;
                        {
                            CustomerFrm.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                }
                else
                {
                    // With a valid customer, Enter confirms index 1, closes the list and moves
                    // focus forward.
                    cmbPersonName.SelectedIndex = 1;
                    cmbPersonName.IsDropDownOpen = false;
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


        private void GoToNextTab()
        {
            try
            {
                // Focus moves from whatever element currently has keyboard focus; when no
                // UIElement is focused nothing happens.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void GoToPreviousTab()
        {
            try
            {
                // Mirror of GoToNextTab using the previous direction, with the same no-focus case.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void txtNext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                // Right arrow jumps straight to the bank combo instead of moving the caret.
                cmbBankPay.Focus();
                e.Handled = true;
            }
        }

        private void ucPays_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // flagLoad makes this setup run only once, because WPF raises Loaded again
                // whenever the control is re-attached to the visual tree, and a second run would
                // overwrite the date the user chose.
                if (!flagLoad)
                {
                    // User option 412 shows the request number label and box.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(412))
                    {
                        txbRequestNum.Visibility =Visibility.Visible;
                        txtRequestNumber.Visibility = Visibility.Visible;
                    }
                    shortcutKey();
                    flagLoad = true;
                    // The date comes from dtpfactordate when IsQuestionRecieve is set, else from
                    // the shared operation date, else from the current time.
                    if (IsQuestionRecieve)
                        dtpDate.SelectedDateTime = dtpfactordate;
                    else if (SharedClassStatic.OperationDatetime.HasValue)
                        dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                    else  dtpDate.SelectedDateTime = DateTime.Now;
                     
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(409))
                    {
                        // Option 409's decimal value is negated and truncated to whole days back
                        // from now. For example, 3.7 becomes -3.7, which truncates to -3, so
                        // MinDate is three days before the current time.
                        decimal timeCanselAccess = new DataBase.Class.ClassUserOptions().CheckOption_DecimalValue(409) * -1;
                        dtpDate.MinDate = (DateTime.Now).AddDays((int)Math.Truncate(timeCanselAccess));
                        dtpDate.ToolTip = Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت پرداخت تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد");
                    }
                    cmbPersonName.SelectedIndex = 0;

                    // Option 1533 makes the bank combo editable so a bank can be typed instead of
                    // only picked.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1533))
                    {
                        cmbBankPay.IsEditable = true;
                    }

                    dtpDate.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
       
    }
    #endregion


}
