/*
 * Lists storage slips of five kinds (reference IDs 34 to 38) one page at a time, filtered by
 * number, number range, customer, kind and date. The user can sort the page, open a slip in a new
 * tab or print the page. The constructor works out which customers the user may not see, then
 * wires the paging control to a routed command and runs the first search. Every search goes
 * through SearchHavale: the search button, Enter in the number box and page changes each call it
 * and store its return value as the pager's total count. Sorting and printing both use the list
 * currently bound to the list view, so they act on the visible page only.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.Class;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.TranslateLanguage.Classes;

#endregion

namespace Design.DefinitionsWindows.fld_Reports.fld_Store.fld_StorageAccounting
{
    public partial class ucSearchEditStorage : UserControl
    {
        /// <summary>
        /// Routed command handed to the paging control; executing it re-runs the search for the
        /// pager's current page and page size.
        /// </summary>
        private readonly RoutedUICommand _changedIndex;

        /// <summary>
        /// IDs of customers the user is barred from, or null when no customer limits apply. When it
        /// is null, no slip is hidden or masked.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        public ucSearchEditStorage()
        {
            try
            {
                InitializeComponent();
                // Two modes keyed on the first limit entry's access flag. When it is true, the
                // limit codes act as an allow list: a customer is barred unless its code starts
                // with one of them. For example, with limit code 12, customer 1234 is allowed and
                // 3456 is barred. When it is false, they act as a deny list and exactly the
                // matching customers are barred.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) &&
    SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    // The prefix match is done on strings in memory, so every customer row is
                    // loaded first.
                    this.lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(
                        w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) &&
                                     SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    this.lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(
    w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }
                // When this option is on, barred customers' slips stay in the list with a masked
                // name. When it is off, those slips are dropped from the results.
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                // Must be created before PagingInitial, which hands it to the pager and binds it
                // here.
                _changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditStorage));
                // Runs the first search during construction, using page 1 and the page size
                // currently selected in the pager's combo box.
                PagingInitial();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Set in the constructor before the first search reads it.
        /// </summary>
        private bool ShowNoAccessOption = false;

        #region Language

        csLanguageManage Lang = new csLanguageManage();

        #endregion

        #region Commands

        /// <summary>
        /// Binding the command on this control lets the pager's command reach
        /// OnChangeIndexCommandHandler as it routes up the visual tree.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = _changedIndex;
                var myCommandBinding = new CommandBinding {Command = _changedIndex};
                myCommandBinding.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(myCommandBinding);
                // The page size is parsed from the selected combo item's text, so an item that is
                // not an integer lands in the catch block.
                ucPaging.TotalCount = SearchHavale(1,
                    int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Reads the page index and size the pager already holds, so the pager must update them
        /// before it raises the command.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var index = ucPaging.PageIndex;
            var pagesize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchHavale(index, pagesize);
        }

        #endregion

        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts are offered for this list.
        /// </summary>
        private int atf = 19;

        /// <summary>
        /// Tag of the column header sorted last, used to decide whether a repeated click flips the
        /// sort direction.
        /// </summary>
        private string lastHeader = "";

        private bool AscendingSort = true;

        /// <summary>
        /// Builds a string predicate, applies it to the base slip query, binds one page of results
        /// to the list view and returns the total match count. StartIndex is 1-based: page 3 with
        /// 20 rows skips 40. On a validation error it shows a message and returns 0 without
        /// touching the list. If an exception is thrown before the count is taken, it also returns
        /// 0.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            var Count = 0;
            try
            {
                var skip = (StartIndex - 1) * RowCount;
                var MainQuery = "";
                decimal tryHavaleNum;
                // The number box is an exact match. Text that does not parse adds no clause, so
                // the filter is ignored.
                if (decimal.TryParse(txtHavaleNum.Text, out tryHavaleNum))
                    MainQuery = "(Factor_FactorNum = " + tryHavaleNum + ")";

                // The inner if is the body of this one. The customer clause is added only when a
                // combo entry after the first is selected and a customer with a positive ID is
                // picked.
                if (cmbCustomer.SelectedIndex > 0)

                    if (ucCustomer.CustomerCode != null &&
                        ucCustomer.CustomerCode.Customer_ID > 0)
                    {
                        if (MainQuery != "")
                            MainQuery += " and ";

                        MainQuery += " (Factor_CustomerID = " + ucCustomer.CustomerCode.Customer_ID + ")";
                    }

                decimal tryStartNumber;
                decimal tryEndNumber;
                // The range applies only when both ends parse; if either box is empty or invalid,
                // the whole range is ignored. For example, start 10 and end 5 shows an error and
                // returns 0.
                if (decimal.TryParse(txtStartNum.Text, out tryStartNumber) &&
                    decimal.TryParse(txtEndNum.Text, out tryEndNumber))
                {
                    if (tryStartNumber > tryEndNumber)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }

                    if (MainQuery != "")
                        MainQuery += " and ";

                    MainQuery += " (Factor_FactorNum >= " + tryStartNumber + " and  Factor_FactorNum <= " + tryEndNumber +
                                 ")";
                }

                // Each unchecked kind box removes that kind by its reference ID. The five IDs
                // match the five labels given to Desc below.
                if (chkEnterHavale.IsChecked == false)
                {
                    if (MainQuery != "")
                        MainQuery += " and ";
                    MainQuery += " (Factor_ReferID <> 34) ";
                }

                if (chkExitHavale.IsChecked == false)
                {
                    if (MainQuery != "")
                        MainQuery += " and ";
                    MainQuery += " (Factor_ReferID <> 35) ";
                }

                if (chkReturnEnter.IsChecked == false)
                {
                    if (MainQuery != "")
                        MainQuery += " and ";

                    MainQuery += " (Factor_ReferID <> 36) ";
                }

                if (chkReturnExit.IsChecked == false)
                {
                    if (MainQuery != "")
                        MainQuery += " and ";
                    MainQuery += " (Factor_ReferID <> 37) ";
                }

                if (chkRelocation.IsChecked == false)
                {
                    if (MainQuery != "")
                        MainQuery += " and ";
                    MainQuery += " (Factor_ReferID <> 38) ";
                }

                // A date clause is added when either date is set. The missing end is filled in by
                // the fallback arguments passed with the predicate.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Validation compares dates only, but the query compares full date-time
                    // values.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                        dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.ErrorS", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (MainQuery != "")
                        MainQuery += " and ";

                    MainQuery += "(Factor_FactorDate >= @0 and Factor_FactorDate <= @1)";
                }
                IEnumerable<Factor> transQuery = null;
                // Hidden customers are excluded, in memory, only when masking is off. Slips with
                // no customer compare as ID 0.
                if (lstNoAccessCustomerID != null && !ShowNoAccessOption)
                {
                    // AsEnumerable switches to in-memory evaluation, so in this branch the string
                    // predicate, count, ordering and paging all run over loaded rows.
                    transQuery =
                        ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(
                            w => w.Factor_Recycle == true && (w.Factor_ReferID == 34 || w.Factor_ReferID == 35 || w.Factor_ReferID == 36 || w.Factor_ReferID == 37 || w.Factor_ReferID == 38) && (w.Factor_EditID == 0 || w.Factor_EditID == null)).AsEnumerable().Where(w => !lstNoAccessCustomerID.Contains(w.Factor_CustomerID ?? 0));
                }
                else
                {
                    // The base set is not recycled, of kinds 34 to 38, and has an edit ID of 0 or
                    // null.
                    transQuery =
                        ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(
                            w => w.Factor_Recycle == true && (w.Factor_ReferID == 34 || w.Factor_ReferID == 35 || w.Factor_ReferID == 36 || w.Factor_ReferID == 37 || w.Factor_ReferID == 38) && (w.Factor_EditID == 0 || w.Factor_EditID == null));
                }
                if (MainQuery != "")
                {
                    // The @0 and @1 placeholders take these values. A missing start becomes
                    // 1800-01-01 and a missing end becomes 100 years from now, so a single date
                    // bounds only one side. The values are passed even when the predicate has no
                    // date clause.
                    transQuery = transQuery.AsQueryable().Where(MainQuery,
                        (dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1)),
                        (dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100)));
                }

                // Counts every match before paging, which is what the pager needs as its total.
                Count = transQuery.Count();
                // Clearing the source first makes the list view rebind even if the new list is
                // equal.
                lsvHavale.ItemsSource = null;

                // Newest slips come first; the column header sort later reorders only this page.
                lsvHavale.ItemsSource =
                    transQuery
                        .OrderByDescending(o => o.Factor_FactorDate).Skip(skip).Take(RowCount)
                        .Select(h => new csAllHavale
                        {
                            HavaleID = h.Factor_ID,
                            ReferID = h.Factor_ReferID ?? 0,
                            CustomerName = h.Customer == null
                                ? ""
                                : (lstNoAccessCustomerID != null && ShowNoAccessOption && lstNoAccessCustomerID.Contains(h.Factor_CustomerID ?? 0))
                                    ? "محدودیت دسترسی"
                                    : h.Customer.Customer_Name + " " + h.Customer.Customer_family,
                            Desc =
                                h.Factor_ReferID == 34
                                    ? Lang.ChangLanguage("Message.LoginForm", "برگه ورود")
                                    : h.Factor_ReferID == 35
                                        ? Lang.ChangLanguage("Message.ExitTab", "برگه خروج")
                                        : h.Factor_ReferID == 36
                                            ? Lang.ChangLanguage("Message.BackToLogin", "برگشت از ورود")
                                            : h.Factor_ReferID == 37
                                                ? Lang.ChangLanguage("Message.BackToDeparture", "برگشت از خروج")
                                                : h.Factor_ReferID == 38
                                                    ? Lang.ChangLanguage("General.Transfer", "جابجایی کالا")
                                                    : Lang.ChangLanguage("Message.Error", "خطا"),
                            HavaleDate = h.Factor_FactorDate ?? DateTime.MinValue,
                            HavaleNum = h.Factor_FactorNum ?? 0,
                            SumCount = h.FactorDetails.Sum(s => s.FactorDetail_Count) ?? 0,
                            Description = h.Factor_Description,
                            CustomerID = h.Factor_CustomerID ?? 0,
                            DateSabt = h.Factor_DateSet,
                            DateRecycle = h.Factor_RecycleDateSet
                        })
                        .ToList();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

            return Count;
        }

        #region Search Header

        /// <summary>
        /// Enter starts a fresh search from page 1, matching the search button.
        /// </summary>
        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The pager is reset before the search so its index agrees with the page 1 that is
                // loaded.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchHavale(1,
                    int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1,
                int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        #endregion

        #region Open Tabitem

        private void lsvHavale_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowEditHavale();
        }

        /// <summary>
        /// Opens the selected slip in a new closable tab and selects it. It needs a selected row
        /// and access right 288, and does nothing when no row is selected. Opening the same slip
        /// again adds another tab.
        /// </summary>
        private void ShowEditHavale()
        {
            try
            {
                const int accessNum = 288;
                if (lsvHavale.SelectedItem != null)
                {
                    if (DataBase.ClassSettings.CheckAccessUser(accessNum, null))
                    {
                        // A null slip ID is passed as 0.
                        var ucShow = new ucShowReportEditStorage((lsvHavale.SelectedItem as csAllHavale).HavaleID ?? 0);
                        var ucTabItem = new TabItem();
                        var ucClosableTab = new ucClosableTab(tbcMain, ucTabItem);
                        // The tab title is the kind label, a localised word for number, and the
                        // slip number formatted with "#.##".
                        ucClosableTab.lblName.Content = (lsvHavale.SelectedItem as csAllHavale).Desc + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + (lsvHavale.SelectedItem as csAllHavale).HavaleNum.Value.ToString("#.##");
                        ucTabItem.Header = ucClosableTab;
                        ucTabItem.Content = ucShow;
                        ucTabItem.IsSelected = true;
                        tbcMain.Items.Add(ucTabItem);
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        #region ServiceExit

        private void lsvHavale_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ShowEditHavale();
            }
        }

        #endregion

        #endregion

        #region Print

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the drop-down from the print layouts each time the split button loads. Clearing
        /// first stops buttons from piling up, and every button gets the same click handler.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrintFiles = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint cs in lstPrintFiles)
                {
                    stpPrint.Children.Add(cs.pButton);
                }

                foreach (Button btn in stpPrint.Children)
                {
                    btn.Click += ucSearchEditStorage_Click;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Prints the rows currently bound to the list view, meaning the current page in its
        /// current sort order, using the layout named in the clicked button's Tag. It then writes a
        /// log entry under right 514. The user needs access right 514 first.
        /// </summary>
        private void ucSearchEditStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader cs = new csSearchHeader();
                // The csSearchHeader above is created before this check and passed to the print
                // call unchanged.
                if (!ClassSettings.CheckAccessUser(514))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                string printFileName = (sender as Button).Tag.ToString();
                DateTime? dtp1 = null;
                DateTime? dtp2 = null;
                if (dtpStart.SelectedDateTime != null)
                {
                    dtp1 = dtpStart.SelectedDateTime.Value;
                }
                if (dtpEnd.SelectedDateTime != null)
                {
                    dtp2 = dtpEnd.SelectedDateTime.Value;
                }

                // The control's tooltip text, if any, goes to the print as a title, together with
                // the raw start and end dates.
                new csPrintPrepare().SearchEditStoragePrint(printFileName, this.ToolTip?.ToString(), dtp1, dtp2,
                    lsvHavale.ItemsSource as List<csAllHavale>, cs);

                new ClassSettings().SaveLog(514, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        #endregion
        #region Sort Operations

        /// <summary>
        /// Clicking the main part of the split button prints with the first layout in the
        /// drop-down. If the drop-down is empty, it does nothing.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // Null event args are passed because the print handler reads only the sender.
                ucSearchEditStorage_Click(btn, null);
            }

        }

        /// <summary>
        /// Sorts the rows of the current page by the clicked column header's Tag. A second click on
        /// the same header flips the direction, and a click on a new header starts ascending.
        /// Padding headers and clicks that do not come from a header are ignored.
        /// </summary>
        private void lsvHavale_Click(object sender, RoutedEventArgs e)
        {
            var column = e.OriginalSource as GridViewColumnHeader;
            if (column == null || column.Role == GridViewColumnHeaderRole.Padding)
                return;
            var lstToSave = lsvHavale.ItemsSource as List<csAllHavale>;
            // Compares with the header sorted last to decide between toggling the direction and
            // resetting it to ascending.
            if (column.Tag.ToString() == lastHeader)
                if (AscendingSort)
                    AscendingSort = false;
                else
                    AscendingSort = true;
            else
                AscendingSort = true;
            if (column != null)
                if (column.Role != GridViewColumnHeaderRole.Padding)
                {
                    var lstShow = lsvHavale.ItemsSource as List<csAllHavale>;
                    // A Tag not listed here leaves lstShow as the current list, so the rows stay
                    // as they are but lastHeader still moves to it.
                    switch (column.Tag.ToString())
                    {
                        case "Des":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.Desc).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.Desc).ToList();
                            break;
                        case "Number":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.HavaleNum).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.HavaleNum).ToList();
                            break;
                        case "Date":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.HavaleDate).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.HavaleDate).ToList();
                            break;
                        case "CustomerCompanyName":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.CustomerName).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.CustomerName).ToList();
                            break;
                        case "SumAghlam":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.SumCount).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.SumCount).ToList();
                            break;
                        case "Description":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.Description).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.Description).ToList();
                            break;
                        case "DateSet":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.DateSabt).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.DateSabt).ToList();
                            break;
                        case "LastEdit":
                            if (AscendingSort)
                                lstShow = lstToSave.OrderBy(x => x.DateRecycle).ToList();
                            else
                                lstShow = lstToSave.OrderByDescending(x => x.DateRecycle).ToList();
                            break;
                    }

                    // Replaces the bound list, so later sorts and prints start from this order.
                    lsvHavale.ItemsSource = lstShow;
                    lastHeader = column.Tag.ToString();
                }
        }
        #endregion

        #region Write

        /// <summary>
        /// Space opens the customer drop-down when it is closed. When it is open, Space closes it
        /// only if the customer search box is empty, so a space can still be typed into a search in
        /// progress. Enter moves focus to the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Space:
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucCustomer.txtSearchCuName.Text == "")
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
                    break;
                case Key.Return:
                    GoToNextTab();
                    break;
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. If nothing has focus, it does
        /// nothing.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                var tr = new TraversalRequest(FocusNavigationDirection.Next);
                // Gets the element with keyboard focus.
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                // Change keyboard focus.
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tr);
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        #endregion
    }
}
