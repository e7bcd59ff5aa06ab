/*
 * Shows a paged, filtered report grid of csProductCardex rows and lets the user print, export or
 * open a row. Filter controls (status radio buttons, a number range, date and time pickers, and
 * customer, visitor and product pickers) feed SearchPishFactor. SearchPishFactor asks
 * ClassFillMyForm for one page and returns the total item count that the paging control needs. The
 * paging command, the search button and the search shortcut all rerun that query, and the button
 * first resets the page index. Print buttons print the grid's filtered, sorted rows, and a
 * double-click on a row either returns its ID and closes the window or asks the host object in
 * frmPass, by reflection, for content to show in a new tab.
 */
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;
using DevExpress.Xpf.Core;

namespace Report.SQLReport.Controls.Kardex
{
    /// <summary>
    /// Interaction logic for UcReportCardexPishFactor.xaml
    /// </summary>
    public partial class UcReportCardexPishFactor : UserControl
    {
        /// <summary>
        /// Routed command handed to the paging control. The binding added in PagingInitial makes
        /// each execution rerun the search.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        #region "Variable"
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed unchanged both to the query and to the host's loadPishFactorConfirm method.
        /// </summary>
        private int? ReferID = null;
        /// <summary>
        /// Passed as the third argument to the host's loadPishFactorConfirm method.
        /// </summary>
        int type = 0;
        /// <summary>
        /// Chooses between GoToEditPishFactor and ShowPishFactor on double-click when isEditFactor
        /// is false.
        /// </summary>
        bool IsReport = false;
        /// <summary>
        /// Set to the double-clicked row's Factor_ID, or 0 when that is null, just before the
        /// parent window closes in edit mode.
        /// </summary>
        public int idEditPishFactor { get; set; }
        /// <summary>
        /// Host object searched by reflection for a public loadPishFactorConfirm method. When it is
        /// null or lacks that method, a double-click opens nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// When true, a double-click stores the row ID and closes the parent window instead of
        /// opening a tab.
        /// </summary>
        private bool isEditFactor = false;
        /// <summary>
        /// Key given to GetPrintFile to choose which print files become buttons in the print
        /// drop-down.
        /// </summary>
        int atf = 84;
        #endregion
        /// <summary>
        /// Order matters: the visitor list and the command must exist before PagingInitial, because
        /// it binds the command and runs the first search, which reads the visitor selection.
        /// </summary>
        public UcReportCardexPishFactor()
        {
            InitializeComponent();
            this.LoadVisitor();
            // Restores the saved column layout under key 128, the same key Expander_Collapsed_1
            // saves under.
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(),128);
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportCardexPishFactor));
            // When user option 22 is false, the total-amount column is taken out of the grid.
            if (new ClassUserOptions().UserOption_boolValue(22) == false)
            {
                grdFactor.Columns.Remove(colAmountAllInvoice);
            }
            PagingInitial();
            ColumnVisibility();
        }

        /// <summary>
        /// Under the same user-option test as the constructor, also collapses the two total text
        /// blocks.
        /// </summary>
        private void ColumnVisibility()
        {
            try
            {
                if (new ClassUserOptions().UserOption_boolValue(22) == false)
                {
                    grdFactor.Columns.Remove(colAmountAllInvoice);
                    txbtotalRemain1.Visibility = Visibility.Collapsed;
                    txbtotalSum.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #region paging
        private void PagingInitial()
        {
            try
            {
                // The paging control executes this command and it routes up to this control, where
                // the binding sends it to OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding commandBinding = new CommandBinding
                {
                    Command = changedIndex
                };
                commandBinding.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
                this.CommandBindings.Add(commandBinding);
                // First search, using whatever page index and size the paging control starts with;
                // the returned total is written back to it.
                ucPaging.TotalCount = SearchPishFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// SearchPishFactor reads the page index and size from the paging control itself; only the
        /// refreshed total is written back.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int objctCount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchPishFactor();
        }
        #endregion
        #region "Function"

        #region "Load Data"
        /// <summary>
        /// Reads every filter control, checks the number and date ranges, fetches one page, binds
        /// it to the grid and returns the total count that FillCardexPishFactor gives through its
        /// out parameter. A reversed range shows an error, leaves the grid unchanged and returns 0.
        /// A caught exception returns whatever count was obtained, which is 0 if the query never
        /// returned.
        /// </summary>
        public int SearchPishFactor()
        {
            int TotaItemsCount = 0;
            try
            {
                // With none of the three radio buttons checked, Status stays null.
                int? Status = null;
                if (rdbNoConfirm.IsChecked == true)
                {
                    Status = 0;
                }
                if (rdbConfirm.IsChecked == true)
                {
                    Status = 1;
                }
                if (rdbDefinite.IsChecked == true)
                {
                    Status = 2;
                }

                int? startNum = null;
                int? endNum = null;
                // Empty text leaves the bound null. Other non-numeric text makes int.Parse throw;
                // the catch reports it and the method returns 0.
                if (txtStartNum.Text != "")
                {
                    startNum = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    endNum = int.Parse(txtEndNum.Text);
                }


                // Only hours and minutes come from the time picker, and seconds are zeroed, so the
                // start is inclusive from the first second of that minute. With no start date the
                // range opens at 1 January 1800. The query below gets the raw picker dates, and the
                // times of these bounds go in as its time-of-day filter.
                DateTime timeStart = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1); DateTime startDate = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                // Without an end date the range runs 100 years past now. Without an end time the
                // end falls at 23:59:59. With a picked time the seconds are 59, so an end of 14:30
                // becomes 14:30:59.
                DateTime timeEnd = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100); DateTime endDate = new DateTime(timeEnd.Year, timeEnd.Month, timeEnd.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Only rejects when both numbers are given: 50 to 20 stops here, while 50 with no
                // end goes through.
                if (startNum > endNum && startNum != null && endNum != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // Compares the date parts only, so a start time later than the end time on the
                // same day is not rejected here.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                List<csProductCardex> AllList = new List<csProductCardex>();
                // Customer and product filters apply only when their combo is past index 0 and the
                // picker's ID is non-zero. The visitor ID is parsed from the selected item's Tag.
                // Each time filter is sent only when its picker has a value. Page index and size
                // come from ucPaging.
                AllList = new ClassFillMyForm().FillCardexPishFactor(SharedDLL.SharedClassStatic.USID, CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.ID : (int?)null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                    startNum,endNum, tpkStart.Value == null ? (TimeSpan?)null : startDate.TimeOfDay, tpkEnd.Value == null ? (TimeSpan?)null : endDate.TimeOfDay, cmbVisitor.SelectedIndex > 0 ? int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null, ReferID,
                ProductFrm.SelectedProduct?.Product_ID != 0 && cmbProduct.SelectedIndex > 0 ? ProductFrm.SelectedProduct?.Product_ID : (int?)null, null, Status, ucPaging.PageIndex, ucPaging.PageSize, out TotaItemsCount);
                // Cleared first so the grid drops the previous page before the new list is bound.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = AllList;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return TotaItemsCount;

        }


        #endregion

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Resets the page index before searching so that a new filter is not queried at
                // the old page position.
                ucPaging.ResetPageIndex();
             ucPaging.TotalCount  = SearchPishFactor();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Puts a placeholder with Tag 0 at index 0 and selects it. The search treats index 0 as no
        /// visitor filter, and every other item's Tag must parse as an int.
        /// </summary>
        private void LoadVisitor()
        {
            try
            {
                List<ComboBoxItem> users = new LoadComboBoxes().LoadVisitor();
                users.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbVisitor.ItemsSource = null;
                cmbVisitor.ItemsSource = users;
                cmbVisitor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Space opens a closed drop-down. On an open one it closes it only while the customer
        /// search box is empty, so a space typed into a search term still reaches the box.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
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
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. It does nothing when the focused
        /// element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clears the selection and focuses the customer search box inside the drop-down so that
        /// typing goes into the search.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        /// <summary>
        /// When the customer picker holds a positive ID, index 1 is selected so the combo shows a
        /// choice. Search and print treat an index above 0 together with a non-zero ID as an active
        /// customer filter.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (CustomerFrm.CustomerCode?.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the print drop-down on each load. Clearing first keeps buttons and their click
        /// handlers from piling up, then each print file for key atf adds one button wired to the
        /// print handler.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<csReportFilePrint> Report = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in Report)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchPishFactor_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first print file. Nothing
        /// happens when no print files were loaded.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;

                ucSearchPishFactor_Click(btn, null);
            }
        }

        private void ucSearchPishFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked print button's Tag names the print file; the rows are printed as the
                // grid currently filters and sorts them, with the chosen filters in the header.
                if (grdFactor.ItemsSource != null)
                {
                    string repName = (sender as Button).Tag.ToString();
                    List<csProductCardex> records = GridManager<csProductCardex>.GetFilteredSortData(grdFactor);
                    csSearchHeader searchheader = new csSearchHeader();
                    // Each header name is filled only when its filter is active, under the same
                    // conditions the search uses; the others stay null.
                    searchheader.CustomerName = cmbCustomer.SelectedIndex > 0 && CustomerFrm.CustomerCode.ID != 0 ? CustomerFrm.CustomerCode.NameFamily : null;
                    searchheader.ProductName = cmbProduct.SelectedIndex > 0 ? ProductFrm.SelectedProduct?.Product_Name : null;
                    searchheader.VisitorName = cmbVisitor.SelectedIndex > 0 ? (cmbVisitor.SelectedItem as ComboBoxItem).Content?.ToString() : null;
                    searchheader.StartDate = dtpStart.SelectedDateTime;
                    searchheader.EndDate = dtpEnd.SelectedDateTime;
                    // Along with the rows, header and dates, this control's ToolTip text is
                    // passed, or null when there is none.
                    new csPrintPrepare().ShowOperation_CardexPishFactorPrint(repName, SharedClassStatic.USID, ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, records, searchheader);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through the shared helper, using the same key 727 as the Excel
                // export.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdFactor, viewdev, 727);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid with a fixed title string and the same key as the table print.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdFactor, "کاردکس پیش فاکتور", 727);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void updateTotal1()
        {

        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// isEditFactor is checked first. Otherwise IsReport picks ShowPishFactor when true and
        /// GoToEditPishFactor when false.
        /// </summary>
        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (isEditFactor)
                    EditPishFactor();
                else
                 if (!IsReport)
                    GoToEditPishFactor();
                else
                if (IsReport)
                    ShowPishFactor();

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Invokes the host's loadPishFactorConfirm with ReferID, the row's number and type, and
        /// wraps the result in a closeable tab tagged with Factor_ID. A refer ID of 33 picks one
        /// title text and any other value the other. The number is formatted with group separators,
        /// so 12345 gives "12,345" and 0 gives an empty string. A null number throws, and the catch
        /// reports it.
        /// </summary>
        private void GoToEditPishFactor()
        {
            try
            {
                Window w = frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    MethodInfo method = frmPass.GetType().GetMethod("loadPishFactorConfirm");
                    if (method != null)
                    {
                        var tab = method.Invoke(frmPass, new object[] { ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type });
                        CloseableTabItem TI = new CloseableTabItem()
                        {
                            Content = tab,
                            Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID,
                            Title = ((grdFactor.SelectedItem as ClassFactor).Factor_ReferID == 33 ? Lang.ChangLanguage("General.PishFactor", "پیش فاکتور") : Lang.ChangLanguage("Message.Orders", "سفارش")) + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#,##"),
                        };
                        tbcMain.Items.Add(TI);
                        // Focus is posted through the dispatcher so it runs after the new tab has
                        // been added and laid out.
                        this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The cast of Parent to Window gives null when the parent is not a Window, and the
        /// resulting exception is caught and reported.
        /// </summary>
        private void EditPishFactor()
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    idEditPishFactor = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Opens the selected row in a tab through the host's loader with the same steps as
        /// GoToEditPishFactor. It is reached when IsReport is true.
        /// </summary>
        private void ShowPishFactor()
        {
            try
            {
                Window w = frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    MethodInfo method = frmPass.GetType().GetMethod("loadPishFactorConfirm");
                    if (method != null)
                    {
                        var tab = method.Invoke(frmPass, new object[] { ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type });
                        CloseableTabItem TI = new CloseableTabItem()
                        {
                            Content = tab,
                            Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID,
                            Title = ((grdFactor.SelectedItem as ClassFactor).Factor_ReferID == 33 ? Lang.ChangLanguage("General.PishFactor", "پیش فاکتور") : Lang.ChangLanguage("Message.Orders", "سفارش")) + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#,##"),
                        };
                        tbcMain.Items.Add(TI);
                        this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        #endregion



        #region print
        #endregion


     
        /// <summary>
        /// Saves the column layout under key 128 when the expander collapses; the constructor loads
        /// it from the same key.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdFactor.Columns.ToList(),128);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same Space handling as the customer combo, but it checks the product search box.
        /// </summary>
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        if (ProductFrm.txtSearchAll.Text == "")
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
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clears the selection and moves focus to the product search box inside the drop-down.
        /// </summary>
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                cmbProduct.SelectedItem = null;
                ProductFrm.txtSearchAll.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// When the product picker holds a positive ID, index 1 is selected so the combo shows a
        /// choice that search and print accept.
        /// </summary>
        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbProduct.SelectedIndex == 0)
                {
                    cmbProduct.SelectedIndex = 0;
                }
                else if (ProductFrm.SelectedProduct?.Product_ID > 0)
                {
                    cmbProduct.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// getKey sets the static KeyOperation that is read right after it. Only the Search
        /// operation acts, and it runs the search-button path only while that button is enabled.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Search:
                        if (btnSearch.IsEnabled==true)
                            btnSearch_Click(sender,e);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
