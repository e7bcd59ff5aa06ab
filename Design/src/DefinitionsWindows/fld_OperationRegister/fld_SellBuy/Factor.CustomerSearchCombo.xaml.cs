/*
 * Handles the customer combo box and the factor-group menu of a sell/buy invoice editor, and adds
 * new rows to its line-item grid. Picking a factor-group menu item makes that group current, loads
 * its tax and dues rates and refreshes the number box, and it rolls everything back when the
 * group's range is used up. Key presses and drop-down events on cmbSearchPeopel move focus between
 * the embedded search form (CustomerFrm), the visitor combo and the item grid. Closing the
 * drop-down applies the chosen customer's visitor, discount, clearing days, currency, float codes
 * and credit window. These handlers share fields such as ReferFactor, lstFactor,
 * CustomerFrm.CustomerCode and several first-load flags, so the order in which WPF raises the
 * events matters.
 */
using AccountingDataContext;
using AsanControls;
using DataBase;
using Design;
using DevExpress.Xpf.Core;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Clock;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using SharedDLL.AsanMessageBox;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL.fld_ControlClass.classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for Factor.xaml
    /// </summary>
    public partial class Factor : UserControl
    {
        /// <summary>
        /// Reads the FactorGroup stored in the clicked menu item's Tag, makes it current and
        /// refreshes tax, dues and the number box; the previous group, tax and dues are kept so
        /// they can be restored when the new group's number passes FactorGroup_EndNumber.
        /// </summary>
        void menuF_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var prevFactorGroupID = factorGroupID;
                var prevTaxPercent = taxPercent;
                var prevDuesPercent = duesPercent;
                factorGroupID = (((MenuItem)sender).Tag as AccountingDataContext.FactorGroup).FactorGroup_ID;
                // taxPercent and duesPercent are overwritten through out parameters before any
                // range check, which is why the snapshot above is taken.
                LoadFactorItem.GetTax_Dues(factorGroupID, out taxPercent, out duesPercent);
                // For ReferFactor 33 the handler stops after switching the group and rates; the
                // number box and the group label keep their old text.
                if(ReferFactor==33)
                    return;
                // Number computed for the chosen group and compared with its upper bound. Example:
                // with EndNumber 1000, a returned 1001 restores the previous group, tax and dues
                // and shows the full-group message.
                decimal number = LoadFactorItem.GetFactorNumber(ReferFactor, factorGroupID);
                if (number > (((MenuItem)sender).Tag as AccountingDataContext.FactorGroup).FactorGroup_EndNumber)
                {
                    factorGroupID = prevFactorGroupID;
                    taxPercent = prevTaxPercent;
                    duesPercent = prevDuesPercent;
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.FactorGroup", "دسته فاکتور") + " " + (((MenuItem)sender).Tag as AccountingDataContext.FactorGroup).FactorGroup_Title + " " + Lang.ChangLanguage("Message.isFullFactorGroup", "پر شده است"), ""); return;
                }
                // When CheckFactorNum returns true, the repeated-number message is shown, the
                // group ID becomes 0 and the number is taken for group 0, while the label still
                // shows the clicked item's header.
                if (LoadFactorItem.CheckFactorNum(ReferFactor, number))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.FactorGroup", "دسته فاکتور") + " " + (((MenuItem)sender).Tag as AccountingDataContext.FactorGroup).FactorGroup_Title + " " + Lang.ChangLanguage("Message.FactorNoIsRepeat", "حاوی شماره فاکتور تکرابی است "), "");
                    factorGroupID = 0;
                    
                    // Format "#.##" drops trailing zeros and prints nothing for zero, e.g. 125
                    // gives "125" and 0 gives an empty string.
                    txtFactorNumber.Text = (LoadFactorItem.GetFactorNumber(ReferFactor, 0)).ToString("#.##");
                    txbDasteFactorName.Text = ((MenuItem)sender).Header.ToString();
                }

                else
                {
                    txtFactorNumber.Text = (LoadFactorItem.GetFactorNumber(ReferFactor, factorGroupID)).ToString("#.##"); 
                    txbDasteFactorName.Text = ((MenuItem)sender).Header.ToString();
                }
            }
            catch (Exception exc)
            {
                // Any exception raised in the handler goes to ClassExceptions.exeption and is not
                // rethrown.
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Selecting the entry at index 2 runs newCustomerAdd and then moves the selection back to
        /// index 1, so index 2 acts as a command rather than a lasting choice.
        /// </summary>
        private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSearchPeopel.SelectedIndex == 2)
                {
                    newCustomerAdd();
                    // Resetting SelectedIndex raises SelectionChanged again, but with index 1, so
                    // this branch is not entered a second time.
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }


        /// <summary>
        /// Routes keys on the customer combo. Tab or Return opens the list, closes it, or jumps
        /// into the grid, depending on the selected index and whether a valid customer exists.
        /// Space toggles the list, Down and Up move focus while the list is closed, and Page Up
        /// (Key.Prior) with the list open adds a new customer.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    if (cmbSearchPeopel.SelectedIndex == 0)
                    {
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            cmbSearchPeopel.IsDropDownOpen = true;
                            // IsDropDownOpen is read back after being set, so the search box only
                            // gets focus when the combo actually opened.
                            if (cmbSearchPeopel.IsDropDownOpen)
                            {
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                            // Marking the key handled keeps Tab or Return from moving focus away
                            // before the user has searched.
                            e.Handled = true;
                        }
                        else
                        {
                            // Closes the list only when the search box is empty and CustomerCode
                            // is not null; DropDownOpened sets CustomerCode to a new csCustomer,
                            // so it is normally non-null here.
                            if (CustomerFrm.txtSearchCuName.Text == "" && CustomerFrm.CustomerCode != null)
                            {
                                cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                                cmbSearchPeopel.SelectedIndex = 1;
                            }
                        }
                    }
                    else if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
                    {
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            cmbSearchPeopel.IsDropDownOpen = true;
                            CustomerFrm.txtSearchCuName.Focus();
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        cmbSearchPeopel.SelectedIndex = 1;
                        grdFactorSale.SelectedIndex = 0;
                        // Targets the first row's cell in the column whose DisplayIndex is 2,
                        // which is its on-screen position; if no column has that index,
                        // FirstOrDefault yields a null column.
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[0], grdFactorSale.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                        grdFactorSale.Focus();
                        // BeginEdit comes after Focus so the edit opens on the cell just made
                        // current.
                        grdFactorSale.BeginEdit();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        cmbSearchPeopel.IsDropDownOpen = true;
                        if (cmbSearchPeopel.IsDropDownOpen)
                        {
                            CustomerFrm.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        // With the list open, Space only closes it when nothing has been typed, so
                        // a space can still be typed into a non-empty search.
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }

                else if (e.Key == Key.Down)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        // Down with the list closed leaves the combo through changeFocuse.
                        changeFocuse();
                        e.Handled = true;
                    }
                    else
                    {
                        // firstEnter_to_searchPeople is set on DropDownOpened and cleared here, so
                        // only the first Down after opening pulls focus into the search box; later
                        // Down presses reach the list.
                        if (!CustomerFrm.txtSearchCuName.IsFocused && firstEnter_to_searchPeople)
                        {
                            firstEnter_to_searchPeople = false;
                            CustomerFrm.txtSearchCuName.Focus();
                        }
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        // Up with the list closed moves focus back to the visitor combo.
                        cmbVisitor.Focus();
                        e.Handled = true;
                    }
                }
                // A separate if rather than else-if, but only Key.Prior reaches it; e.Handled is
                // not set, so the key keeps routing.
                if (e.Key == Key.Prior && cmbSearchPeopel.IsDropDownOpen)
                {
                    newCustomerAdd();
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void FastNewCustomer()
        {
        }


        /// <summary>
        /// Applies the customer picked in the drop-down to the invoice when the list closes. With a
        /// valid customer and an index above 0 it sets the visitor, recalculates the discount,
        /// fills primary float codes, clearing days, the currency panel and the float list, then
        /// calls Check_otherCustomer. Otherwise it clears the selection and the customer and hides
        /// the float panels. Barcode focus, a credit window for ReferFactor 2, float codes for 33
        /// and 46, and a delayed grid focus can follow in either case.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // With the null-conditional, a null CustomerCode does not compare as greater than
                // 0, so it goes to the else branch.
                if (CustomerFrm.CustomerCode?.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    if (CustomerFrm.CustomerCode.VisitorID > 0)
                    {
                        // Visitor items are matched by the string form of their Tag against
                        // VisitorID; no match leaves SelectedItem null.
                        cmbVisitor.SelectedItem = cmbVisitor.Items.Cast<ComboBoxItem>().ToList().Where(w => w.Tag != null && w.Tag.ToString() == CustomerFrm.CustomerCode.VisitorID.ToString()).FirstOrDefault();
                        txtVisitorPer.Text = CustomerFrm.CustomerCode.VisitorPercent.ToString();
                    }
                    IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;
                    // The discount is recalculated only when the first row already holds a
                    // product; lstFactor must contain at least one row here.
                    if (IsDiscountCustomer > 0 && lstFactor[0].FactorDetail_ProductID > 0)
                    {
                        CalculateDiscount();
                    }
                    // When IsActive is true, a warning is shown, the selection returns to 0, and
                    // the method returns before the clearing, currency, float, barcode, credit and
                    // timer steps.
                    if (CustomerFrm.CustomerCode.IsActive == true)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "امکان ثبت و اصلاح عملیات برای این شخص وجود ندارد "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        cmbSearchPeopel.SelectedIndex = 0;
                        return;
                    }

                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);
                    // A null or zero ClearingDuration empties the box.
                    if (CustomerFrm.CustomerCode.ClearingDuration != null && CustomerFrm.CustomerCode.ClearingDuration > 0)
                    {
                        txtClearingDay.Visibility = Visibility.Visible;
                        txbClearing.Visibility = Visibility.Visible;
                        txtClearingDay.Text = CustomerFrm.CustomerCode.ClearingDuration.ToString();
                    }
                    else
                        txtClearingDay.Text = "";

                    cmbSearchPeopel.SelectedIndex = 1;
                    // Currency_ID above 1 shows the currency panels; 1 or null hides them, because
                    // a lifted comparison with null is false.
                    if (CustomerFrm.CustomerCode.Currency_ID > 1)
                    {
                        stpCurrency.Visibility = System.Windows.Visibility.Visible;
                        stpCurrencyPrice.Visibility = System.Windows.Visibility.Visible;
                        txbCurrencyTitle.Text = CustomerFrm.CustomerCode.Currency;
                        decimal? price = 0;
                        // The unit price is looked up for the date in dtpDate; a null result
                        // leaves the earlier price text in place. "#,###" groups thousands, e.g.
                        // 1234567 becomes "1,234,567".
                        LoadFactorItem.GetCuurencyUnitPrice(CustomerFrm.CustomerCode.Currency_ID.Value, dtpDate.SelectedDateTime, out price);
                        if (price != null)
                            txtCurrencyPrice.Text = ((decimal)price).ToString("#,###");
                    }
                    else
                    {
                        stpCurrency.Visibility = System.Windows.Visibility.Collapsed;
                        stpCurrencyPrice.Visibility = System.Windows.Visibility.Collapsed;
                        txtCurrencyPrice.Text = "";
                    }

                    if (ReferFactor != 33 && ReferFactor != 46)
                    {

                        stpFloatCoding.Visibility = Visibility.Visible;
                        var lst = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                        cmbfloat.ItemsSource = lst;
                        // If general setting 488 exists for the current user, its intValue picks
                        // the default float entry by CodingfloatRefer_floatCodeID; with no
                        // setting, the first entry is selected.
                        var codeCostCenter = reposit.GetSettingsGeneral(488, SharedClassStatic.USID);
                        if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID > 0)
                        {
                            var IsExit = lst.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                            if (IsExit != null)
                                cmbfloat.SelectedItem = lst.ToList().Cast<csCodingfloatRefer>().Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                        }
                        else
                            cmbfloat.SelectedIndex = 0;

                        // A list with exactly one entry hides the float panel.
                        if (lst.Count == 1)
                            stpFloatCoding.Visibility = Visibility.Collapsed;
                    }

                    Check_otherCustomer(CustomerFrm.CustomerCode);
                }
                else
                {

                    // No valid customer: the selection goes back to index 0 and CustomerCode
                    // becomes an empty csCustomer, so later checks read an ID of 0.
                    cmbSearchPeopel.SelectedIndex = 0;
                    CustomerFrm.CustomerCode = new csCustomer();
                    if (flagfirstload)
                    {
                        // User option 404 decides whether focus goes to the number box or the date
                        // picker.
                        if (new ClassUserOptions().CheckOption_BooleanValue(404))
                        {
                            txtFactorNumber.Focus();
                        }
                        else
                        {
                            dtpDate.Focus();
                        }
                        flagfirstload = true;
                    }
                    cmbfloat.ItemsSource = null;
                    stpFloatCoding.Visibility = Visibility.Collapsed;
                    stpPrimeryFloatCoding.Visibility = Visibility.Collapsed;
                }

                // In barcode-reader mode, focus goes to the last grid row, in the column whose
                // header equals the given text.
                if (isBarcodeRederSet)
                {

                    grdFactorSale.Focus();
                    grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[grdFactorSale.Items.Count - 1], grdFactorSale.Columns.Where(w => w.Header.ToString() == "بارکد").FirstOrDefault());
                    grdFactorSale.BeginEdit();
                }
                // For ReferFactor 2 the customer row is reloaded from the database to decide
                // whether to show a credit summary window.
                if (ReferFactor == 2)
                {
                    using (AccountingDataContextDataContext ad = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        if (CustomerFrm.CustomerCode.Customer_ID == 0)
                            return;
                        // FirstOrDefault gives null when no row has this ID.
                        var cus = ad.Customers.Where(w => w.Customer_ID == CustomerFrm.CustomerCode.Customer_ID).FirstOrDefault();
                        IsCreditDocument = new GetMonitorCustomer().isGurrantiCustomer(cus.Customer_ID, 0);
                        // If either credit field is null, IsCreditDocument becomes false whatever
                        // isGurrantiCustomer returned.
                        if (cus.Customer_Credit_NoDocument == null || cus.Customer_Credit_ByDocument == null)
                            IsCreditDocument = false;
                        if (IsCreditDocument)
                        {
                            Window win = new Window();
                            win.Height = 400;
                            win.Width = 600;
                            win.Title = "میزان اعتبار   " + cus.Customer_Name + "  " + cus.Customer_family;
                            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            // Null amounts become 0 before being passed to ucCustomerCredit; the
                            // second and the last two arguments are fixed at 0.
                            decimal opp = cus.Customer_Remained ?? 0;
                            decimal tok = 0;
                            decimal bedon = cus.Customer_Credit_ByDocument ?? 0;
                            decimal mosbat = cus.Customer_Credit_NoDocument ?? 0;
                            ucCustomerCredit ucc = new ucCustomerCredit(opp, tok, bedon, mosbat, 0, 0);
                            // Escape closes this modal window through OnButtonKeyDown; ShowDialog
                            // blocks the handler until the window is closed.
                            win.PreviewKeyDown += OnButtonKeyDown;
                            win.Content = ucc;
                            win.ShowInTaskbar = true;
                            win.ShowDialog();
                        }
                    }
                }

                if ((ReferFactor == 33 || ReferFactor == 46) && cmbSearchPeopel.SelectedIndex > 0)
                {
                    stpFloatCoding.Visibility = Visibility.Visible;
                    var lst = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                    cmbfloat.ItemsSource = lst;
                    var codeCostCenter = reposit.GetSettingsGeneral(488, SharedClassStatic.USID);
                    if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID > 0)
                    {
                        var IsExit = lst.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                        if (IsExit != null)
                            cmbfloat.SelectedItem = lst.ToList().Cast<csCodingfloatRefer>().Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                    }
                    else
                        cmbfloat.SelectedIndex = 0;

                    if (lst.Count == 1)
                        stpFloatCoding.Visibility = Visibility.Collapsed;
                }
                // User option 517, together with FlagFirstLoad2 and a DefaultCustomerID above 0,
                // schedules a single delayed move into the product-name column.
                bool quicklyFactor = new ClassUserOptions().CheckOption_BooleanValue(517);
                if (FlagFirstLoad2 && DefaultCustomerID > 0 && quicklyFactor)
                {
                    // The DispatcherTimer ticks on the UI thread after 500 ms; attaching Tick
                    // after Start still works because the first tick only comes after the
                    // interval, and stopping the timer first makes the cell move run once.
                    DispatcherTimer timer = new DispatcherTimer();
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 500);
                    timer.Start();
                    timer.Tick += (ss, ee) =>
                    {
                        timer.Stop();
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[0], grdFactorSale.Columns.Where(s => ReferenceEquals(s, colPrName)).FirstOrDefault());
                        grdFactorSale.Focus();
                        grdFactorSale.BeginEdit();
                    };
                    // Cleared right away, before the tick, so a later close of the drop-down does
                    // not schedule another timer.
                    FlagFirstLoad2 = false;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Closes the window that raised the key event when Escape is pressed; attached to the
        /// credit window.
        /// </summary>
        private void OnButtonKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
                (sender as System.Windows.Window).Close();
        }

        /// <summary>
        /// For customers flagged OtherCustomer, opens win_OtherCustomer as a modal dialog
        /// pre-filled from the previous instance, so values entered earlier carry over; a non-blank
        /// name is appended to the search button's content after " - ".
        /// </summary>
        void Check_otherCustomer(csCustomer customerCode)
        {
            if (customerCode.OtherCustomer)
            {
                // The object initializer reads winOtherCustomer before the assignment replaces it,
                // so an earlier instance must already exist.
                winOtherCustomer = new win_OtherCustomer() { CustomerName = winOtherCustomer.CustomerName, CustomerAddress = winOtherCustomer.CustomerAddress, CustomerTell = winOtherCustomer.CustomerTell, CustomerMobile = winOtherCustomer.CustomerMobile };
                winOtherCustomer.ShowDialog();
                if (winOtherCustomer.CustomerName.Trim() != "")
                {
                    btnSearchCustomer.Content = btnSearchCustomer.Content + " - " + winOtherCustomer.CustomerName.Trim();
                }
            }
        }

        /// <summary>
        /// Resets the search state when the list opens. It sets the first-Down flag, focuses the
        /// search box, calls TreeDevSelect, replaces CustomerCode with an empty csCustomer and
        /// hides the float panel.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                firstEnter_to_searchPeople = true;

                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                // Because CustomerCode is cleared here, closing the list without a new pick falls
                // into the cleared branch of DropDownClosed.
                CustomerFrm.CustomerCode = new csCustomer();
                stpFloatCoding.Visibility = Visibility.Collapsed;
                // UpdateLayout makes the opened popup lay out before the focus call that follows
                // through the form's Dispatcher.
                cmbSearchPeopel.UpdateLayout();
                CustomerFrm.Dispatcher.Invoke(() =>
                {
                    CustomerFrm.txtSearchCuName.Focus();
                });
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }



    
        /// <summary>
        /// Adds a blank line item to lstFactor once the last row is complete, then rebinds the grid
        /// and puts focus in the new row. A list that already holds 501 or more rows shows the
        /// limit message instead.
        /// </summary>
        void AddNewRow()
        {
            try
            {
                if (lstFactor.Count < 501)
                {

                    // Nothing is added when PermissionContinueEnterInfo is false.
                    if (PermissionContinueEnterInfo)
                    {
                        // No row is added when the last row has no product; when it has no store,
                        // a detail refer type of 41 or 56, and ReferFactor is not 51, 46 or 33;
                        // when DisplayCount is zero or below; or when Havale_ID is above 0.
                        // Example: a last row with product 12, no store, refer 41 and ReferFactor
                        // 2 adds nothing.
                        if (lstFactor[lstFactor.Count - 1].FactorDetail_ProductID == 0
                            || (lstFactor[lstFactor.Count - 1].FactorDetail_StoreID == null
                                && (lstFactor[lstFactor.Count - 1].FactorDetail_ReferFactoDetailID == 41
                                    || lstFactor[lstFactor.Count - 1].FactorDetail_ReferFactoDetailID == 56)
                                && (ReferFactor != 51 && ReferFactor != 46 && ReferFactor != 33))
                            || lstFactor[lstFactor.Count - 1].DisplayCount <= 0
                            || HavaleFactor.Havale_ID > 0)
                        {

                            // Even when no row is added, barcode mode returns focus to the last
                            // row's barcode column.
                            if (isBarcodeRederSet)
                            {
                                grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[grdFactorSale.Items.Count - 1], grdFactorSale.Columns.Where(w => w.Header.ToString() == "بارکد").FirstOrDefault());
                                grdFactorSale.Focus();
                                grdFactorSale.BeginEdit();
                            }

                            return;
                        }
                        // Ashantune runs only when no user option detail with code 10 is enabled.
                        List<UserOptionDetail> lstManual = SharedClassStatic.lstUserOptionDetail.Where(w => w.UserOptionDetail_Code == 10 && w.UserOptionDetail_State == true).ToList();
                        if (lstManual.Count == 0)
                            Ashantune();

                        // Each new row gets its own visitor list built from lstVisitor, with a
                        // placeholder entry at the top whose VisitorID keeps its default.
                        List<ClassFactorDetail.csVisitor> visitorList = lstVisitor.Select(v => new ClassFactorDetail.csVisitor()
                        {
                            VisitorID = v.Visitor_Id
                                ,
                            VisitorName = v.Visitor_Name + " " + v.Visitor_Family,
                            VisitorCoding = 0

                        }).ToList();
                        visitorList.Insert(0, new ClassFactorDetail.csVisitor() { VisitorName = Lang.ChangLanguage("General.Select", "انتخاب کنید") });
                        var item = new ClassFactorDetail()
                        {
                            visible = Visibility.Visible,
                            VisitorList = visitorList
                        };
                        lstFactor.Add(item);
                        lstFactor[lstFactor.Count - 2].visible = Visibility.Collapsed;

                        // CancelEdit closes any open cell edit before the items source is set to
                        // null and back, which makes the grid rebuild its rows from lstFactor.
                        grdFactorSale.CancelEdit();
                        grdFactorSale.ItemsSource = null;
                        grdFactorSale.ItemsSource = lstFactor;
                        // MegdarKala is set to 1 for each newly added row.
                        MegdarKala = 1;
                        grdFactorSale.Focus();
                        grdFactorSale.SelectedIndex = grdFactorSale.Items.Count - 1;
                        // Barcode mode makes the barcode column current without starting an edit;
                        // otherwise the product-code column is made current and opened for
                        // editing.
                        if(isBarcodeRederSet)
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.Header.ToString() == "بارکد").FirstOrDefault());
                            grdFactorSale.Focus();
                        }
                        else
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.Header.ToString() == "کد کالا").FirstOrDefault());
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }
                        
                    }

                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "حداکـثر ردیف های مجاز در یک فاکتور 500 عدد می باشد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
    }
}
