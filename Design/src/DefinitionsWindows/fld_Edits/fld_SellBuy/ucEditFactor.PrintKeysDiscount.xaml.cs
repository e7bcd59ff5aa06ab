/*
 * Handles printing, grid column-layout saving, keyboard navigation and the customer and visitor
 * selections of the factor editing control. The print buttons fill the print drop-down, pick a
 * button from it and pass that button to the edit or print handlers. In instalment mode the edit
 * path instead saves the grid layout, prints factorEdit and closes the control. Key handlers use
 * WPF focus traversal to move from description and visitor to the customer search and on into
 * grdFactorSale. Closing the customer drop-down applies that customer's discount to every row of
 * lstfactor and sets up float coding and currency panels, and closing the visitor drop-down loads
 * the visitor's percent and float coding; both check the shared isFirstLoad flag, which the
 * customer handler clears on each close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass;
using DataBase.GetFromDatabase;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.Classes;
using DataBase;
using Report;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditFactor : UserControl
    {
        /// <summary>
        /// Outside instalment mode, calls EditCurrencyOrder for ReferFactor 51 and EditFactor for
        /// any other value, each with 2 and the clicked button. In instalment mode it saves the
        /// grid's column layout, prints the loaded factorEdit and closes this control.
        /// </summary>
        private void ucEditFactor_Click(object sender, RoutedEventArgs e)
        {
            if (isEditInstalment==false)
            {
                if (ReferFactor == 51)
                    EditCurrencyOrder(2, sender);
                else
                EditFactor(2, sender);
            }
            else
            {
                ClassSettings ObjSetting = new ClassSettings();
                // The layout is stored under key 5 when ReferFactor is 1 and under 6 for any other
                // value, so ReferFactor 2 and 31 share key 6. These keys differ from the ones
                // Expander_Collapsed_1 uses for the same ReferFactor.
                ObjSetting.SaveSettingsDataGrid(grdFactorSale.Columns.ToList(), ReferFactor == 1 ? 5 : 6);
                List<ClassFactorDetail> lstFactorDetailClass = (from d in factorEdit.FactorDetails
                                                                      join v in lstVisitor
                                                                      on d.FactorDetail_VisitorID equals v.Visitor_Id into newv
                                                                      from vis in newv.DefaultIfEmpty()
                                                                      select new ClassFactorDetail()
                                                                      {
                                                                          FactorDetail_FactorID = d.Factor.Factor_ID,
                                                                          FactorDetail_ID = d.FactorDetail_ID,
                                                                          FactorDetail_ProductCode = d.Product.Product_Code,
                                                                          FactorDetail_ProductID = d.Product.Product_ID,
                                                                          FactorDetail_ProductName = d.Product.Product_Name,
                                                                          FactorDetail_ReferFactoDetailID = d.FactorDetail_ReferFactoDetailID,
                                                                          FactorDetail_Fee = d.FactorDetail_FeeAmount != null ? Convert.ToDecimal(d.FactorDetail_FeeAmount) : 0,
                                                                          FactorDetail_StoreID =d.Storage != null? d.Storage.Storage_ID:0,
                                                                          FactorDetail_StoreName =d.Storage != null? d.Storage.Storage_Name:"",
                                                                          FactorDetail_VisitorAmount = d.Factor_VisitorAmount != null ? Convert.ToDecimal(d.Factor_VisitorAmount) : 0,
                                                                          FactorDetail_VisitorPercent = d.Factor_VisitorPercent != null ? Convert.ToDouble(d.Factor_VisitorPercent) : 0,
                                                                          FactorDetail_Count = d.FactorDetail_Count != null ? Convert.ToDecimal(d.FactorDetail_Count) : 0,
                                                                          FactorDetail_TotalCurrencyAmount = d.FactorDetail_TotalCurrencyAmount != null ? Convert.ToDecimal(d.FactorDetail_TotalCurrencyAmount) : 0,
                                                                          FactorDetail_DiscountPercent = d.FactorDetail_DiscountPercent1 != null ? Convert.ToDouble(d.FactorDetail_DiscountPercent1) : 0,
                                                                          FactorDetail_DiscountAmount = d.FactorDetail_DiscountAmount1 != null ? Convert.ToDecimal(d.FactorDetail_DiscountAmount1) : 0,
                                                                          FactorDetail_DiscountAmount2 = d.FactorDetail_DiscountAmount12 != null ? Convert.ToDecimal(d.FactorDetail_DiscountAmount12) : 0,
                                                                          FactorDetail_DiscountPercent2 = d.FactorDetail_DiscountPercent12 != null ? Convert.ToDouble(d.FactorDetail_DiscountPercent12) : 0,
                                                                          FactorDetail_ClearingDuration = d.FactorDetail_ClearingDuration != null ? Convert.ToDouble(d.FactorDetail_ClearingDuration) : 0,
                                                                          FactorDetail_TotalAmount = d.FactorDetail_TotalAmount != null ? Convert.ToDecimal(d.FactorDetail_TotalAmount) : 0,
                                                                          FactorDetail_Description = d.FactorDetail_Description,
                                                                          FactorDetail_RowStore = d.FactorDetail_RowStore,
                                                                          FactorDetail_HavaleStore = d.FactorDetail_HavaleStore,
                                                                          FactorDetail_TaxAmount = d.FactorDetail_TaxAmount != null ? Convert.ToDecimal(d.FactorDetail_TaxAmount) : 0,
                                                                          FactorDetail_TaxPercent = d.FactorDetail_TaxPercent != null ? Convert.ToDouble(d.FactorDetail_TaxPercent) : 0,

                                                                          FactorDetail_Unit =
                                                                                d.Product.Product_UnitThird != null ?
                                                                                (from s in unitMem where s.Unit_ID == d.Product.Product_UnitThird select s.Unit_Unit).FirstOrDefault() :
                                                                                (d.Product.Product_UnitSecond != null ?
                                                                                (from s in unitMem where s.Unit_ID == d.Product.Product_UnitSecond select s.Unit_Unit).FirstOrDefault() :
                                                                                (d.Product.Product_UnitFirst_ID != null ?
                                                                                (from s in unitMem where s.Unit_ID == d.Product.Product_UnitFirst_ID select s.Unit_Unit).FirstOrDefault() : "ندارد")),

                                                                          ExpireDate = d.FactorDetail_ExpireDate,
                                                                          SelectVisitor = vis == null ? null : new ClassFactorDetail.csVisitor()
                                                                          {
                                                                              VisitorName = vis.Visitor_Name + " " + vis.Visitor_Family,
                                                                              VisitorID = vis.Visitor_Id,
                                                                              VisitorCoding = vis.Visitor_CustomerID != null ? (from s in CustomerFrm.lstAllCustomer where s.Customer_ID == vis.Visitor_CustomerID select s.Customer_Coding).FirstOrDefault() ?? 0 : 0
                                                                          },
                                                                      }).ToList();
                // A null factor number or USID becomes 0 before the call. The remaining arguments
                // are fixed zeros, an empty string and false.
                PrintFactor(sender, factorEdit.Factor_ID, factorEdit.Factor_FactorNum ?? 0, 0, factorEdit.Factor_USID ?? 0, 0, "", 0, false);
                // Closing happens only after PrintFactor returns, so printing reads factorEdit
                // while the control is still loaded.
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
        }

        /// <summary>
        /// Saves the grid's current column layout under a key derived from ReferFactor whenever the
        /// expander collapses. Any exception goes to ClassExceptions rather than being thrown.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The default key is ReferFactor plus 2, so 1 gives 3 and 31 gives 33.
                int Factor = ReferFactor + 2;
                if (ReferFactor == 51)
                {
                    Factor = 80;
                }
                // In report mode ReferFactor 1, 2, 31 and 32 map to 159, 160, 161 and 162. Any
                // other value keeps the key chosen above, so 51 stays at 80.
                if (isReport == true)
                {
                    if (ReferFactor == 1)
                    {
                        Factor = 159;
                    }
                    else if (ReferFactor == 2)
                    {
                        Factor = 160;
                    }
                    else if (ReferFactor == 31)
                    {
                        Factor = 161;
                    }
                    else if (ReferFactor == 32)
                    {
                        Factor = 162;
                    }
                }
                ClassSettings ObjSetting = new ClassSettings();
                ObjSetting.SaveSettingsDataGrid(grdFactorSale.Columns.ToList(), Factor);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// With a null sender (a call from code), the first entry in the drop-down is used as the
        /// print choice. With a real sender, that sender is passed on and log entry 817 is written.
        /// </summary>
        private void splbtnEditPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // This must run before the count check, because the check reads the drop-down
                // panel's children.
                Fill_PrintFile();

                // The drop-down content is expected to be a ScrollViewer holding a StackPanel.
                // With no child buttons, nothing is printed or logged.
                if ((((splbtnEditPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children.Count > 0))
                {
                    if (sender == null)
                    {
                        Button btn = (((splbtnEditPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children[0] as Button);
                        // Passing null RoutedEventArgs works because ucEditFactor_Click reads only
                        // its sender.
                        ucEditFactor_Click(btn, null);
                    }
                    else
                    {
                        ucEditFactor_Click(sender, null);
                        // Only this sender path writes the log; the null-sender path above prints
                        // without a log entry.
                        new ClassSettings().SaveLog(817);//چاپ فاکتور فروش
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Ignores its sender and always prints with the first drop-down entry through
        /// ucPrintFactor_Click, then writes log entry 817. An empty drop-down means nothing
        /// happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Fill_PrintFile();

                if ((((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children.Count > 0))
                {
                    Button btn = (((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children[0] as Button);
                    ucPrintFactor_Click(btn, null);
                    new ClassSettings().SaveLog(817);//چاپ فاکتور فروش
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Tab or Enter moves on to customer selection, either by opening the customer search combo
        /// or by invoking the customer search button, whichever is visible. Space toggles the
        /// visitor drop-down. Any exception is swallowed.
        /// </summary>
        private void cmbVisitor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Key == Key.Tab || e.Key == Key.Enter) && (cmbSearchPeopel.Visibility) == Visibility.Visible)
                {
                    // The last item is treated as the add-visitor entry, so confirming it starts
                    // btnNewVisitor before focus moves on.
                    if(cmbVisitor.SelectedIndex== cmbVisitor.Items.Count - 1)
                    {
                        btnNewVisitor();
                    }
                    // The key jumps to the customer search only when the visitor list is closed.
                    // With the list open, the key is left unhandled for the combo itself.
                    if (!cmbVisitor.IsDropDownOpen)
                    {
                        cmbSearchPeopel.IsDropDownOpen = true;
                        // Focus goes to the search text box inside CustomerFrm, so the user can
                        // type a customer name right away.
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
                else if ((e.Key == Key.Tab || e.Key == Key.Enter) && (btnSearchCustomer.Visibility) == Visibility.Visible)
                {
                    // This branch is reached only when the customer combo is hidden. e.Handled is
                    // not set here.
                    btnSearchCustomer_Click(null, null);
                }
                else if (e.Key == Key.Space)
                {
                    // Marking the key handled keeps Space from also reaching the combo's own key
                    // handling after the toggle.
                    cmbVisitor.IsDropDownOpen = !cmbVisitor.IsDropDownOpen;
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// With the list closed, Tab, Down and Up move focus and Enter jumps into the item grid.
        /// Space opens or closes the list.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    // With the list open, Tab returns focus to the search text box instead of
                    // leaving the combo.
                    if (cmbSearchPeopel.IsDropDownOpen == false)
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
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        // While the list is open, Space closes it only if the search box is empty.
                        // Otherwise the key is left unhandled so it can reach the search text.
                        if ((CustomerFrm.txtSearchCuName.Text) == "")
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
                else if (e.Key == Key.Enter && cmbSearchPeopel.IsDropDownOpen == false)
                {
                    // Enter starts editing the product-code cell of the first grid row, which
                    // needs at least one item in grdFactorSale. On an empty grid, Items[0] throws
                    // and the empty catch absorbs it.
                    grdFactorSale.SelectedIndex = 0;
                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[0], colPrCode);
                    grdFactorSale.Focus();
                    grdFactorSale.BeginEdit();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down && cmbSearchPeopel.IsDropDownOpen == false)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up && cmbSearchPeopel.IsDropDownOpen == false)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves keyboard focus from the currently focused element to the next one in tab order.
        /// With no focused UIElement, nothing happens.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                System.Windows.Input.TraversalRequest request = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);

                // حرکت دادن فوکوس به اشیایی که همردیف شی فعال هستند
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Works like GoToNextTab but moves focus to the previous element in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                System.Windows.Input.TraversalRequest request = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous);

                // حرکت دادن فوکوس به اشیایی که همردیف شی فعال هستند
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDate_PreviewDrop(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Enter stores a non-empty trimmed description in the temporary dictionary and moves focus
        /// on. PageUp and PageDown (Key.Prior and Key.Next) open dictionary pickers for this text
        /// box.
        /// </summary>
        private void txtFactorDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    if (txtFactorDescription.Text.Trim() != "")
                        new csTempDictionary().InsertTempDictionary(txtFactorDescription.Text.Trim());
                    // With no visitor chosen (index 0 or none), the visitor percent and amount
                    // boxes are taken out of tab order so focus skips them. This method does not
                    // put them back when a visitor is chosen later.
                    if (cmbVisitor.SelectedIndex > 0)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                    else
                    {
                        txtVisitorPer.IsTabStop = false; txtVisitorAmount.IsTabStop = false;
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Prior && grdFactorSale.CurrentCell.Column == colDesc)
                {
                    // PageUp acts only when the grid's current column is colDesc. IsPageUpOrDown
                    // is set before dictionarystatic is called with 4.
                    IsPageUpOrDown = true;
                    new csShowDictionary().dictionarystatic(4, sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    // PageDown has no column condition and calls the general dictionary without
                    // setting IsPageUpOrDown.
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter loads the record whose number was typed, a currency order for ReferFactor 51 and a
        /// factor otherwise. PageUp opens the matching search instead.
        /// </summary>
        private void txtFactorNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    Decimal PayCheckNum;
                    // Text that is not a valid decimal is ignored with no message.
                    if (Decimal.TryParse(txtFactorNumber.Text, out PayCheckNum))
                    {
                        if (ReferFactor == 51)
                        {
                            LoadCurrencyOrder(0, PayCheckNum);
                        }
                        else
                            LoadFactor(Convert.ToDecimal(txtFactorNumber.Text), 0);
                    }
                }
                else if (e.Key == Key.Prior)
                {
                    if (ReferFactor == 51)
                    {
                        SearchCurrencyOrder();
                    }
                    else
                        SearchFactor();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes the same focus move as GoToNextTab but has no exception handling, so an error
        /// reaches the caller.
        /// </summary>
        void changeFocuse()
        {
            System.Windows.Input.TraversalRequest request = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
                keyboardFocus.MoveFocus(request);

        }

        /// <summary>
        /// Sets each row of lstfactor to the customer's discount percent and recalculates it
        /// through fdClass.CalcForFactor, passing user option 401's boolean value and DisPer1.
        /// CalcuteAmount runs after every row, so totals are recomputed once per row.
        /// </summary>
        void CalculateDiscount()
        {
            try
            {
                int i = 0;
                foreach (ClassFactorDetail item in lstfactor)
                {
                    int index = i;
                    // This overwrites any percent already entered on the row: a row at 5 becomes
                    // 10 when the customer's discount is 10.
                    item.FactorDetail_DiscountPercent = Convert.ToDouble(IsDiscountCustomer);
                    fdClass.CalcForFactor(lstfactor[index], new ClassUserOptions().CheckOption_BooleanValue(401), Percent_Amount_Factor.DisPer1);
                    CalcuteAmount();
                    i++;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Discount
        /// <summary>
        /// The first close after isFirstLoad is set only fills the currency text and clears the
        /// flag. Later closes with a real customer apply its discount, float coding, currency
        /// panels and other-customer prompt; closes without one reset the combo and hide both float
        /// panels.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            // Runs before the main check below and is skipped when no customer is set.
            if (CustomerFrm.CustomerCode != null)
                txtCurrency.Text = CustomerFrm.CustomerCode.Currency;
            if (isFirstLoad == false)
            {
                // A customer counts as chosen only if CustomerCode exists, its ID is positive and
                // the combo is past index 0.
                if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;
                    // Rows are recalculated only for a positive discount when the first row has a
                    // product. A customer with 0 percent leaves existing row discounts untouched.
                    if (IsDiscountCustomer > 0 && lstfactor.Count > 0 && lstfactor[0].FactorDetail_ProductID > 0)
                    {
                        CalculateDiscount();
                    }
                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);
                    // The combo is set to index 1 whatever index was picked.
                    cmbSearchPeopel.SelectedIndex = 1;
                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                    // The float list is rebuilt only when the chosen customer differs from the one
                    // saved on factorEdit, so choosing the saved customer again keeps cmbfloat's
                    // current list and selection. A list with a single entry hides its panel.
                    if (!(factorEdit.Factor_CustomerID == CustomerFrm.CustomerCode.Customer_ID))
                    {
                        var lst = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                        cmbfloat.ItemsSource = lst;
                        cmbfloat.SelectedIndex = 0;
                        if (lst.Count == 1) stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    }

                    // A currency ID above 1 shows both currency panels. An ID of 1 or lower hides
                    // them and clears any entered currency price.
                    if (CustomerFrm.CustomerCode.Currency_ID > 1)
                    {
                        stpCurrency.Visibility = Visibility.Visible;
                        stpCurrencyPrice.Visibility = Visibility.Visible;
                        txtCurrency.Text = CustomerFrm.CustomerCode.Currency;
                    }
                    else
                    {
                        stpCurrency.Visibility = Visibility.Collapsed;
                        stpCurrencyPrice.Visibility = Visibility.Collapsed;
                        txtCurrencyPrice.Text = "";
                    }

                    Check_otherCustomer(CustomerFrm.CustomerCode);
                }
                else
                {
                    cmbSearchPeopel.SelectedIndex = 0;
                    stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    stpPrimeryFloatCoding.Visibility = Visibility.Collapsed;
                }
            }
            // The flag is cleared on every close, so only the first close after loading is
            // skipped. SetVisitorAmountAndPercent checks the same flag.
            isFirstLoad = false;
        }
        /// <summary>
        /// For customers marked OtherCustomer, opens a modal dialog prefilled with the previous
        /// dialog's name, address and phone values. A non-blank entered name is then stored on
        /// CustomerFrm.CustomerCode. Customers without the flag are left unchanged.
        /// </summary>
        private void Check_otherCustomer(csCustomer customerCode)
        {
            if (customerCode.OtherCustomer == true)
            {
                // A new window is built on each call because a WPF window that has been closed
                // cannot be shown again. Copying the old values keeps what the user entered last
                // time.
                winOtherCustomer = new win_OtherCustomer() { CustomerName = winOtherCustomer.CustomerName, CustomerAddress = winOtherCustomer.CustomerAddress, CustomerTell = winOtherCustomer.CustomerTell, CustomerMobile = winOtherCustomer.CustomerMobile };

                winOtherCustomer.ShowDialog();

                // Only a non-blank name is copied to the customer. Address and phone values stay
                // on winOtherCustomer for the next call.
                if (winOtherCustomer.CustomerName.Trim() != "")
                {
                    CustomerFrm.CustomerCode.OtherCustomerName = winOtherCustomer.CustomerName;
                }
            }
        }
        #endregion

        #region Visitor

        private void cmbVisitor_DropDownClosed(object sender, EventArgs e)
        {
            SetVisitorAmountAndPercent();
        }
        /// <summary>
        /// Once isFirstLoad is false, the last list entry starts btnNewVisitor and any other entry
        /// past index 0 loads that visitor's percent and customer record. Index 0 does nothing.
        /// </summary>
        private void SetVisitorAmountAndPercent()
        {
            try
            {
                if (isFirstLoad == false)
                {
                    if (cmbVisitor.SelectedIndex == (cmbVisitor.Items.Count - 1))
                    {
                        btnNewVisitor();
                    }
                    else if (cmbVisitor.SelectedIndex > 0)
                    {
                        double? VisitorPercent = 0;
                        // The visitor ID is read from the ComboBoxItem's Tag, so every visitor
                        // item must carry its ID there.
                        int VisitorID = Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag);
                        // GetVisitorCodingPercent returns the visitor's customer record and writes
                        // the percent through the ref argument. A null percent becomes empty text
                        // on the next line.
                        var Customer = new GetTableFromDataBase().GetVisitorCodingPercent(VisitorID, ref VisitorPercent);
                        txtVisitorPer.Text = VisitorPercent.ToString();
                        // The percent text is set before CalcVisitorAmount runs, so the amount is
                        // computed from the newly loaded percent.
                        CalcVisitorAmount();
                        visitorCoding = Customer.Customer_Coding;
                        stpFloatCodingVisitor.Visibility = Visibility.Visible;
                        // Float references are looked up by the visitor's customer coding. As with
                        // the customer list, a single entry hides the panel.
                        var lst = SetFloatReferlist(visitorCoding);
                        SetPrimeryFloatcodinglistVisitor(Customer.Customer_ID, visitorCoding);
                        cmbfloatVisitor.ItemsSource = lst;
                        cmbfloatVisitor.SelectedIndex = 0;
                        if (lst.Count == 1) stpFloatCodingVisitor.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Forces a layout pass on the customer combo as its list opens.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            cmbSearchPeopel.UpdateLayout();
        }
    }
}
