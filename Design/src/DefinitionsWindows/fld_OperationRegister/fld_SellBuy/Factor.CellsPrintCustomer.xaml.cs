/*
 * Handles keyboard movement across the sale grid, choosing a customer, printing invoices and
 * labels, and opening report, edit and attribute windows for one invoice control. GoToNextCell and
 * GoToPreviousCell call themselves to pass over hidden or read-only columns, and GoToNextCell also
 * fills a row's store on the way. OpenCustomerInWin copies the chosen customer into
 * CustomerFrm.CustomerCode, which the customer report and later steps read. Rows come from
 * lstFactor, indexed by the grid's SelectedIndex, and ReferFactor picks which invoice mode rules
 * apply. Every handler catches its own exceptions and passes them to ClassExceptions.exeption
 * instead of letting them rise.
 */
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.Class;
using DataBase.fld_Report;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Edits;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Grid;
using FarsiLibrary.WPF;
using Report.fld_Report;
using Report.SQLReport.Controls.Kardex;
using Report.SQLReport.Controls.Product;
using Report.SQLReport.Controls.Visitor;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class Factor : UserControl, IComponentConnector, IStyleConnector
    {
        #region Method
        #region GotoNext/GoToPrevius Cell
        /// <summary>
        /// Moves the current cell one visible, editable column right by DisplayIndex, wraps to the
        /// next row, or adds a row from the add column. It calls itself to step over columns it
        /// must skip, so one key press can cross several columns.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                // With no selected row or no current cell the method does nothing.
                if (grdFactorSale.SelectedItem != null && grdFactorSale.CurrentCell != null)
                {
                    var lastcolIndex = colStore.DisplayIndex;
                    var maxcol = grdFactorSale.Columns.Count;

                    //این شرط برای این موقع است که ردیف به صورت پشت سر هم تکرار کالا زده شود و باعث میشود که انتخاب خودکار انبار منتفی شود
                    if (grdFactorSale.CurrentCell.Column.DisplayIndex < grdFactorSale.Columns.Count - 1
                        && grdFactorSale.CurrentColumn.DisplayIndex + 1 == colStore.DisplayIndex && lstFactor[grdFactorSale.SelectedIndex].SelectedStore == null)
                    {
                        //چک می شود که در تنظیمات انبار پیش فرض مشخص شده باشد و در صدور با کالای دارای یک انبار نیз ادغام شده که در ادامه انبار خودکار انتخاب شود
                        int idStore = new ClassUserOptions().CheckOption_intValue(415);
                        // The option value is used as a store ID and must match one of the row's
                        // own stores. When the option is zero or below, or the row has no store
                        // list, the else branch tries to copy the previous row's store.
                        if (idStore > 0 && lstFactor[grdFactorSale.SelectedIndex].StroePr != null)
                        {
                            // If the product has no store with this ID, SelectedStore becomes null
                            // and the row keeps no store.
                            lstFactor[grdFactorSale.SelectedIndex].SelectedStore = lstFactor[grdFactorSale.SelectedIndex].StroePr.Where(w => w.StoreID == idStore).FirstOrDefault();

                            if (lstFactor[grdFactorSale.SelectedIndex].SelectedStore != null)
                            {
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_StoreID = lstFactor[grdFactorSale.SelectedIndex].SelectedStore.StoreID;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_StoreName = lstFactor[grdFactorSale.SelectedIndex].SelectedStore.StoreName;
                                // The recursive call moves past the store column that was just
                                // filled. In Hesab mode it is skipped here because the fee check
                                // below advances the cell instead.
                                if (ReferFactor != (int)ReferType.Hesab)
                                    GoToNextCell();
                            }
                        }
                        else
                        {
                            //اگه کالا دارای یک انبار باشد و انبار پیش فرضی تنظیم شده در تنظیمات بود همواره همون انبار باشد
                            bool OnlyOnStroe_ProductFlag = new ClassUserOptions().CheckOption_BooleanValue(463);

                            // SelectedIndex > 0 is required because the store is taken from the
                            // row above; the first row can never copy a store.
                            if (OnlyOnStroe_ProductFlag && lstFactor[grdFactorSale.SelectedIndex].StroePr != null && grdFactorSale.SelectedIndex > 0)
                            {
                                // For example, with option 463 on, row 3 receives row 2's
                                // SelectedStore; if row 2 has none, row 3 is left without one.
                                lstFactor[grdFactorSale.SelectedIndex].SelectedStore = lstFactor[grdFactorSale.SelectedIndex - 1].SelectedStore;

                                if (lstFactor[grdFactorSale.SelectedIndex].SelectedStore != null)
                                {
                                    lstFactor[grdFactorSale.SelectedIndex].FactorDetail_StoreID = lstFactor[grdFactorSale.SelectedIndex - 1].SelectedStore.StoreID;
                                    lstFactor[grdFactorSale.SelectedIndex].FactorDetail_StoreName = lstFactor[grdFactorSale.SelectedIndex - 1].SelectedStore.StoreName;
                                    // After the recursive call returns, this call goes on to the
                                    // checks below using whatever cell the recursion left as
                                    // current.
                                    GoToNextCell();
                                }
                            }
                        }
                        //if grid is in hesab mode also check colfee column
                        if (ReferFactor == (int)ReferType.Hesab)
                        {
                            // Only in Hesab mode: when the fee column is hidden or read-only, it
                            // becomes the current cell and the recursion moves past it.
                            if (colFee.Visibility == Visibility.Collapsed || colFee.IsReadOnly == true)
                            {
                                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, colFee);
                                GoToNextCell();
                            }
                        }
                    }
                    // Reaching the add column starts a new row instead of moving further right.
                    if (grdFactorSale.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdFactorSale.CurrentCell.Column.DisplayIndex < maxcol - 1)
                    {
                        // DisplayIndex values in a WPF DataGrid run from 0 to Columns.Count - 1,
                        // so the lookup below finds a column for any index under maxcol.
                        var Nextindex = grdFactorSale.CurrentCell.Column.DisplayIndex + 1;

                        DataGridColumn column = grdFactorSale.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // Example: current DisplayIndex 4 and column 5 hidden; column 5 becomes
                        // current, and the recursive call checks column 6 in the same way.
                        if (column.Visibility == Visibility.Collapsed || column.IsReadOnly == true)
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            GoToNextCell();
                        }
                        else
                        {
                            // Editing starts only on a column that is visible and not read-only.
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }
                    }
                    else if ((grdFactorSale.SelectedIndex == grdFactorSale.Items.Count - 1))
                    {
                        // On the last column of the last row, the cell goes back to column 0 of
                        // the same row without starting an edit.
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                        grdFactorSale.Focus();
                    }
                    else
                    {
                        // Otherwise the selection moves to the next row and editing starts at
                        // DisplayIndex 2, the first column the row-to-row move lands on.
                        grdFactorSale.SelectedIndex++;
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());

                        grdFactorSale.Focus();
                        grdFactorSale.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are handed to the shared handler with an empty message and are not
                // rethrown, so the grid keeps whatever cell it had reached.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves the current cell one visible, editable column left, calling itself to step over
        /// columns it must skip. It never goes below DisplayIndex 2 and never moves to another row.
        /// </summary>
        private void GoToPreviousCell()          //شماره سل قبلی
        {
            try
            {
                if (grdFactorSale.SelectedItem != null && grdFactorSale.CurrentCell != null)
                {
                    var lastcolIndex = colTotalAmount.DisplayIndex;
                    var maxcol = grdFactorSale.Columns.Count;
                    // At DisplayIndex 2 or lower nothing happens.
                    if (grdFactorSale.CurrentCell.Column.DisplayIndex > 2)
                    {
                        var PreviousInex = grdFactorSale.CurrentCell.Column.DisplayIndex - 1;
                        DataGridColumn column = grdFactorSale.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        // When the skipped column is at DisplayIndex 2, the recursive call stops
                        // there and that column stays current without an edit starting.
                        if (column.Visibility == Visibility.Collapsed || column.IsReadOnly == true)
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whatever element
        /// has focus now.
        /// </summary>
        private void changeFocuse()            //تعویض فوکوس
        {
            try
            {
                TraversalRequest requst = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement focusedControl = Keyboard.FocusedElement as UIElement;
                // If the focused element is not a UIElement, or nothing has focus, focus stays
                // where it is.
                if (focusedControl != null)
                {
                    focusedControl.MoveFocus(requst);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #endregion
        #region Event

        /// <summary>
        /// Gives keyboard focus to the date picker as soon as it is loaded.
        /// </summary>
        private void dtpExpire_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender != null)
                    (sender as AsanDatePicker).Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region Print
        /// <summary>
        /// Prints labels for the invoice rows using the print file code stored in the clicked
        /// button's Tag.
        /// </summary>
        private void PrintLable(object sender, RoutedEventArgs e)
        {
            try
            {
                string code = ((sender as Button).Tag.ToString());
                // Labels are printed only when the first row has a product; the first row is the
                // only one checked here.
                if (((grdFactorSale.ItemsSource as List<ClassFactorDetail>).FirstOrDefault()).FactorDetail_ProductID > 0)
                {
                    winSelectProductLablePrint winSelectProduct = new winSelectProductLablePrint();
                    winSelectProduct.FontFamily = this.FontFamily;
                    winSelectProduct.FontSize = this.FontSize;
                    winSelectProduct.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // The dialog is modal, so PrintLabelStatus is read only after the user closes
                    // it.
                    winSelectProduct.ShowDialog();
                    var IsPrint = winSelectProduct.PrintLabelStatus;
                    // The print count is worked out from every row of the grid's list together
                    // with the status chosen in the dialog.
                    var SumProductPrint = (new csLablePrint()).GetlabalePrintCount((grdFactorSale.ItemsSource as List<ClassFactorDetail>), IsPrint);
                    new csPrintPrepare().PrintLabel(code, SharedClassStatic.USID, SumProductPrint);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds the label print buttons from the print files registered for the label print
        /// form type.
        /// </summary>
        private void splbtnlableprint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The panel is cleared first, so loading the control again does not leave the
                // earlier buttons in place.
                stpPrintlable.Children.Clear();
                var printfiles = (new Report.fld_Report.csReportFilePrint()).GetPrintFile((int)SharedDLL.fld_Enum.Enum.FormType.labelPrint);
                foreach (var item in printfiles)
                {
                    stpPrintlable.Children.Add(item.pButton);
                }
                // Each button gets PrintLable as its Click handler; PrintLable reads the print
                // code from the button's Tag.
                foreach (var item in stpPrintlable.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(PrintLable);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        /// <summary>
        /// The main part of the split button uses the first print button in stpPrint.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                saveAndPrint(stpPrint.Children[0]);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrintReceiveCash_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // DirectRecive is set before saveAndPrint runs, so it is already true during that
                // call.
                DirectRecive = true;
                saveAndPrint(stpPrintReceiveCash.Children[0]);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnlableprint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes the first label button as the sender, so its Tag supplies the print code
                // just as a direct click on it would.
                PrintLable(stpPrintlable.Children[0], e);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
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
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Shows the customer search dialog and, when a customer is chosen, fills the invoice
        /// header from that customer's settings.
        /// </summary>
        private void OpenCustomerInWin()
        {
            try
            {
                winSearchCustomer winSearch = new winSearchCustomer();
                winSearch.FontFamily = this.FontFamily;
                winSearch.FontSize = this.FontSize;
                winSearch.ShowDialog();
                // ShowDialog blocks, so this line and the size save below run only after the
                // dialog has closed.
                winSearch.ShowInTaskbar = true;
                (new csSettDevGrid()).SaveGridSettingWindow(Convert.ToInt32(winSearch.Width), Convert.ToInt32(winSearch.Height), (int)winSearchCustomer.Tables.SearchCustome_Width);
                // A Customer_ID of zero or below means no customer was chosen, and the invoice is
                // left as it was.
                if (winSearch.searchcustomer.Customer_ID > 0)
                {
                    CustomerFrm.CustomerCode = winSearch.searchcustomer;
                    // Code is nullable and is read through .Value here.
                    btnSearchCustomer.Content = winSearch.searchcustomer.NameFamily + " " + winSearch.searchcustomer.Code.Value.ToString();
                    lblShowError.Visibility = Visibility.Hidden;
                    grdFactorSale.SelectedIndex = 0;
                    // Editing starts at the first row, in the column at DisplayIndex 2.
                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[0], grdFactorSale.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                    grdFactorSale.Focus();
                    grdFactorSale.BeginEdit();
                    if (CustomerFrm.CustomerCode.VisitorID > 0)
                    {
                        // Picks the visitor item whose Tag text equals the customer's VisitorID,
                        // or no item if none matches.
                        cmbVisitor.SelectedItem = cmbVisitor.Items.Cast<ComboBoxItem>().ToList().Where(w => w.Tag != null && w.Tag.ToString() == CustomerFrm.CustomerCode.VisitorID.ToString()).FirstOrDefault();
                        txtVisitorPer.Text = CustomerFrm.CustomerCode.VisitorPercent.ToString();
                    }
                    // A null discount counts as 0, and then no discount is calculated.
                    IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;
                    // Discount is worked out again only when the first row already holds a
                    // product.
                    if ((IsDiscountCustomer > 0) && (lstFactor[0].FactorDetail_ProductID > 0))
                    {
                        CalculateDiscount();
                    }


                    // An active-flagged customer stops the method after the warning. The customer,
                    // button text, visitor and discount set above stay in place, and only the
                    // steps below are skipped.
                    if (CustomerFrm.CustomerCode.IsActive == true)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "امکان ثبت و اصلاح عملیات برای این شخص وجود ندارد "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        cmbSearchPeopel.SelectedIndex = 0;
                        return;
                    }
                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);
                    // With no clearing duration, or one of zero or less, the text is emptied but
                    // the controls keep their current visibility.
                    if (CustomerFrm.CustomerCode.ClearingDuration.HasValue && CustomerFrm.CustomerCode.ClearingDuration > 0)
                    {
                        txtClearingDay.Visibility = Visibility.Visible;
                        txbClearing.Visibility = Visibility.Visible;
                        txtClearingDay.Text = CustomerFrm.CustomerCode.ClearingDuration.ToString();
                    }
                    else
                    {
                        txtClearingDay.Text = "";
                    }
                    cmbSearchPeopel.SelectedIndex = 1;
                    // Currency IDs above 1 show the currency panels and load the unit price for
                    // the invoice date.
                    if (CustomerFrm.CustomerCode.Currency_ID > 1)
                    {
                        stpCurrency.Visibility = Visibility.Visible;
                        stpCurrencyPrice.Visibility = Visibility.Visible;
                        txbCurrencyTitle.Text = CustomerFrm.CustomerCode.Currency;
                        decimal? floatvalue = 0;
                        LoadFactorItem.GetCuurencyUnitPrice(CustomerFrm.CustomerCode.Currency_ID.Value, dtpDate.SelectedDateTime, out floatvalue);
                        // The "#,###" format prints 1234567 as "1,234,567" and a value of 0 as an
                        // empty string.
                        if (floatvalue != null)
                            txtCurrencyPrice.Text = floatvalue.Value.ToString("#,###");
                    }
                    else
                    {
                        stpCurrency.Visibility = Visibility.Hidden;
                        stpCurrencyPrice.Visibility = Visibility.Hidden;
                        txtCurrencyPrice.Text = "";
                    }
                    // Detail coding is not offered for the ConsumerReceiveProducte and Consumed
                    // modes.
                    if (ReferFactor != (int)ReferType.ConsumerReceiveProducte && ReferFactor != (int)ReferType.Consumed)
                    {
                        stpFloatCoding.Visibility = Visibility.Visible;
                        var codingFloat = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                        cmbfloat.ItemsSource = codingFloat;

                        // General setting 488 for the current user supplies an int value that is
                        // matched against the coding IDs in the list.
                        AccountingDataContext.SettingsGeneral codeCostCenter = reposit.GetSettingsGeneral(488, SharedClassStatic.USID);
                        if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID > 0)
                        {
                            csCodingfloatRefer IsExit = codingFloat.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                            // If that coding is not in the customer's list, the combo's selection
                            // is left unchanged.
                            if (IsExit != null)
                            {
                                // The item is looked up in cmbfloat.Items, which was just filled
                                // from codingFloat, so the match comes from the bound list.
                                cmbfloat.SelectedItem = cmbfloat.Items.Cast<csCodingfloatRefer>().ToList().Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                            }
                        }
                        else cmbfloat.SelectedIndex = 0;
                        //اگر فقط یک کدینگ تفصیلی در لیست بود جستجوی تفصیلی ظاهر نشود
                        if (codingFloat.Count == 1) stpFloatCoding.Visibility = Visibility.Hidden;
                    }

                    // Runs last, after the header fields have been filled from this customer.
                    Check_otherCustomer(winSearch.searchcustomer);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void lstPreFactor_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //دلیل این شرط اینه که در اولین ورود کاربر هنگام موجود بودن لیست سه فاکتور اخیر متن 
                //نوشته شده در اینیت فاکتور فوج میشود بنابرین با استفاده از فلگ ابتدا لود میشوند فاکتور را
                //قرار مید هیم و در مرحله بعدی گوییم که پس از لود فاکتور فلگ لود شده قرار بگیرد
                //چون ابتدای کار با فلگ لود شده وارد میشویم با ورود مجدد لود میشود
                if (flagLoadRemain == true)
                {
                    // The recent invoices are loaded only when the invoice date has a value.
                    if (dtpDate.SelectedDateTime.HasValue)
                    {
                        var ss = (new CreateCardex()).ShowLastFactor(SharedClassStatic.USID);
                        if (ss != null)
                        {
                            // Setting ItemsSource to null first makes the list redraw even if
                            // ShowLastFactor returns the same collection.
                            lstPreFactor.ItemsSource = null;
                            lstPreFactor.ItemsSource = ss;
                        }
                    }

                }
                else
                    flagLoadRemain = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Opens the clicked recent invoice row in an edit control shown in a modal window.
        /// </summary>
        private void lstPreFactor_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A null refer detail ID is passed as 0.
                ucEditFactor UCedit = new ucEditFactor((lstPreFactor.SelectedItem as ClassFactorDetail).FactorDetail_ID, (lstPreFactor.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID ?? 0, true, false, false, false, null);
                Window Wine = new Window();
                Wine.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                Wine.FontSize = Classes.StaticVariable.mainWindows.FontSize;
                Wine.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                Wine.Content = UCedit;
                // The window sizes itself to the edit control and uses the main window's fonts.
                Wine.SizeToContent = SizeToContent.WidthAndHeight;
                Wine.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region Attribute

        /// <summary>
        /// Opens the attribute dialog for the selected grid row in the current invoice mode.
        /// </summary>
        private void cc_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                winSelectAttribute attribute = new winSelectAttribute(grdFactorSale.SelectedItem as ClassFactorDetail, ReferFactor, false);
                attribute.ShowDialog();
                // Runs after the modal dialog closes so the grid redraws any attribute changes
                // made to the row.
                grdFactorSale.UpdateLayout();
                // Cleared after the dialog closes, so the attribute window can be opened again.
                IsOpenAttribute = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Events FromWpf_DataGrid_KeyDown/Previwkey
        /// <summary>
        /// Marking every key as handled in the preview stage keeps key presses from reaching the
        /// control's own key handling.
        /// </summary>
        private void txtss_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region Events

        private void MenuCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The context is disposed when the using block ends, before the report window
                // opens.
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A matching AccessUsers row denies access, so finding any row blocks the
                    // overview. The OR also blocks a non-recycled row of the current user carrying
                    // the CustomerReport event id.
                    var access = db.AccessUsers.Where(a =>
                        (a.AccessUsers_KeyName == MainWindow.enumKeyNamePath.RadMenuItemReportMonitorCustomer.ToString() &&
                        a.AccessUsers_TabName == MainWindow.enumTabPath.RadRibbonTabReports2.ToString() &&
                        a.AccessUsers_USID == SharedClassStatic.USID &&
                        (a.AccessUsers_NoAccesstype == 1 || a.AccessUsers_NoAccesstype == 2)) ||
                        (a.AccessUsers_EventID == (int)MainWindow.enumKeyIndex.CustomerReport && a.AccessUsers_USID == SharedClassStatic.USID
                        && (a.AccessUsers_Recycle == false || a.AccessUsers_Recycle == null))
                        ).FirstOrDefault();
                    // Any returned row blocks the report and ends the handler after the message.
                    if (access != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
                // The report opens only for a chosen customer, and only when the people combo is
                // past its first entry or is collapsed.
                if (CustomerFrm.CustomerCode.ID > 0 && (cmbSearchPeopel.SelectedIndex > 0 || cmbSearchPeopel.Visibility == Visibility.Collapsed))
                {
                    // A null customer coding is passed as 0.
                    Report.SQLReport.Controls.Customer.UcMonitoringCustomer uc = new Report.SQLReport.Controls.Customer.UcMonitoringCustomer(CustomerFrm.CustomerCode.ID, CustomerFrm.CustomerCode.Customer_Coding ?? 0, frmPass);
                    Window win = new Window();
                    win.Content = uc;
                    win.FontFamily = FontFamily;
                    win.FontSize = FontSize;
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // The report window has a fixed size of 920 by 670.
                    win.Height = 670;
                    win.Width = 920;
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the stock card report for the product in the selected row.
        /// </summary>
        private void menuShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rows without a product, ID 0 or below, open nothing.
                if ((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ProductID > 0)
                {
                    Report.SQLReport.Controls.Kardex.UcReportProductCardex uc = new Report.SQLReport.Controls.Kardex.UcReportProductCardex((int)(grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ProductID);
                    Window win = new Window();
                    win.Content = uc;
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win.FontSize = this.FontSize;
                    win.FontFamily = this.FontFamily;
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #endregion
        #region EditProduct
        private void EditProduct_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A matching row denies access. Because && binds tighter than ||, the second
                    // half is its own group: a non-recycled row for the current user with the
                    // EditProduct event ID is enough to block.
                    var access = db.AccessUsers.Where(a =>
                        (a.AccessUsers_KeyName == MainWindow.enumKeyNamePath.RadMenuItemEditProduct.ToString() &&
                        a.AccessUsers_TabName == MainWindow.enumTabPath.RadRibbonTabDefinitions.ToString() &&
                        a.AccessUsers_USID == SharedClassStatic.USID &&
                        (a.AccessUsers_NoAccesstype == 1 || a.AccessUsers_NoAccesstype == 2) &&
                        (a.AccessUsers_Recycle == false || a.AccessUsers_Recycle == null)) ||
                        a.AccessUsers_EventID == (int)MainWindow.enumKeyIndex.EditProduct
                        && a.AccessUsers_USID == SharedClassStatic.USID
                        && (a.AccessUsers_Recycle == false || a.AccessUsers_Recycle == null)
                        ).FirstOrDefault();
                    if (access != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
                // Opens the product editor for the selected row's product.
                Commodity com = new Commodity((int)(grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ProductID, null, null);
                Window wine = new Window();
                wine.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                wine.FontSize = Classes.StaticVariable.mainWindows.FontSize;
                wine.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                wine.Content = com;
                wine.Width = 900;
                wine.Height = 600;
                // The delete button is hidden, so the product cannot be deleted from here.
                com.btnDeleteCommodity.Visibility = Visibility.Collapsed;
                wine.ShowDialog();
                // A saved product ID above 0, read after the modal window closes, makes the row
                // reload that product.
                if (com.idSaveProduct > 0)
                {
                    var product = new SharedDLL.fld_ControlClass.csProduct(com.idSaveProduct);
                    if (product.Product_ID > 0)
                    {
                        // The reloaded product becomes the search result, and productFillInlist
                        // writes it back into the invoice list.
                        ProductSearch = product;
                        productFillInlist();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

    }
}
