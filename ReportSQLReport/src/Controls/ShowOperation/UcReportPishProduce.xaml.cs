/*
 * Implements a search screen for production order records. The user can filter by user, customer,
 * priority, date, time of day, number range, status and a deleted flag, and results load one page
 * at a time into grdFactor. The constructor's type argument sets which status check boxes start
 * checked and which context menu actions appear. The checkbox, combo and picker values are read by
 * SearchPishFactor, and its rows are bound to the grid, which is then read by the totals, sorting,
 * printing, confirmation and forecast handlers. Selected rows are opened as new tabs in tbcMain
 * through methods looked up by name on the host object frmPass. LoadPage must run before
 * PagingInitial, because PagingInitial performs the first search and that search reads the check
 * boxes LoadPage sets.
 */
using AccountingDataContext;
using AsanControls;
using FarsiLibrary.WPF;
using Microsoft.Win32;
using Microsoft.Windows.Controls;
using Report;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Numerator;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;

namespace Report.SQLReport.Controls.ShowOperation
{
    public partial class UcReportPishProduce : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Routed command handed to the pager. PagingInitial binds it to
        /// OnChangeIndexCommandHandler, so every page change from ucPaging reruns SearchPishFactor.
        /// The constructor must create it before PagingInitial runs.
        /// </summary>
        private RoutedUICommand changedIndex;

        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Mode chosen by the caller. LoadPage maps it to the starting status check boxes and
        /// visible menus. The double-click handler treats 1 specially, and it is passed on to the
        /// host's load methods.
        /// </summary>
        int type = 0;
        /// <summary>
        /// Compared with 33 and 46. It selects the access right checked before printing and the id
        /// (506 or 507) used for print, export and logging.
        /// </summary>
        int ReferID;
        /// <summary>
        /// Host object whose public methods loadPishProduceConfirm, loadPishFactorConfirm and
        /// loadForeCastProduce are found by name through reflection. While it is null, the
        /// tab-opening methods do nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Result of EditPishFactor: the ID of the double-clicked row, set just before the parent
        /// window closes. It is 0 when the row's ID is null.
        /// </summary>
        public int idEditPishProduce { get; set; }

        bool IsReport = false;
        /// <summary>
        /// Rows of the current page as returned by the last successful search. The grid is bound to
        /// this list.
        /// </summary>
        List<ClassFactor> lstSearch = new List<ClassFactor>();
        /// <summary>
        /// Comma-separated status codes that SearchPishFactor rebuilds from the check boxes on
        /// every search. For example, "0,2" means not-confirmed plus second-level confirmed.
        /// </summary>
        string referStatus = string.Empty;
        /// <summary>
        /// When true, LoadPage and SearchPishFactor disable the status check boxes so the filter
        /// chosen by type cannot be changed. Double-click then edits the record instead of showing
        /// it.
        /// </summary>
        bool isEditProduce = false;
        /// <summary>
        /// Passed to GetPrintFile to fetch the print templates listed under the print split button.
        /// </summary>
        int atf = 28;
        /// <summary>
        /// Order matters here. The column layout is loaded under key 116, the same key
        /// Expander_Collapsed_1 saves to. Option 452 reveals the time-of-day row before any search
        /// reads its visibility. LoadPage sets the filters, and changedIndex is created before
        /// PagingInitial wires it and runs the first search.
        /// </summary>
        public UcReportPishProduce(bool _isEditProduce,int _type = 0)
        {
            InitializeComponent();
            isEditProduce = _isEditProduce;
            type = _type;
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 116);
            if(new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = System.Windows.Visibility.Visible;
            }
            LoadPage();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchPishFactor));
            PagingInitial();
            cmbPriority.SelectedIndex = 0;
            cmbUsers.SelectedIndex = 0;




        }




        #region LoadPage


        /// <summary>
        /// All three main status boxes start checked, then the type branch unchecks some of them.
        /// The remaining checked boxes become the status list of the first search. For example,
        /// type 2 leaves only chkNoConfirm checked, so the first search asks for status "0".
        /// </summary>
        void LoadPage()
        {
            try
            {
                expSearch.Focus();
                chkNoConfirm.IsChecked = true;
                chkConfirm.IsChecked = true;
                chkDefinite.IsChecked = true;

                // Types 1 and 2 keep only chkNoConfirm checked, so their list holds records with
                // status 0.
                if (type == 1)//تاییدسطح1
                {
                    chkConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;

                }
                else if (type == 2)//تایید سطح2
                {
                    chkConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    // MenuConfirmFirst moves the selected record to status 1, which is outside
                    // this mode's "0" filter. After its refresh, the row leaves the list.
                    MenuConfirmFirst.Visibility = Visibility.Visible;
                }
                else if (type == 3)//قطعی
                {
                    // Type 3 keeps only chkConfirm checked, so it lists status 1.
                    // MenuConfirmSecond sets status 2, which drops the row after the refresh.
                    chkNoConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    MenuConfirmSecond.Visibility = Visibility.Visible;

                }
                else if (type == 4)//تولید
                {
                    // Type 4 unchecks the three main boxes and leaves chkConfirmSecond in its
                    // markup state.
                    chkNoConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                    chkConfirm.IsChecked = false;

                }
                else if (type == 5)//انبار
                {
                    // Types 5 and 6 keep only chkDefinite checked, so they list status 3.
                    chkNoConfirm.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    chkConfirm.IsChecked = false;
                }
                else if (type == 6)//پیش بینی تولید
                {
                    chkNoConfirm.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    chkConfirm.IsChecked = false;
                    // Type 6 hides the status row so the filter cannot be changed. It also shows
                    // the forecast and label print menus, which act on the selected grid row.
                    lblStatus.Visibility = System.Windows.Visibility.Hidden;
                    stpStatus.Visibility = System.Windows.Visibility.Hidden;
                    MenuForecast.Visibility = System.Windows.Visibility.Visible;
                    MenuNumeratorPrint.Visibility = System.Windows.Visibility.Visible;
                    MenuAttributePrint.Visibility = System.Windows.Visibility.Visible;
                }
                else if(type == 10)
                {
                    // Type 10 hides the deleted and definite panels and filters on chkConfirm.
                    // chkConfirmSecond keeps its markup state.
                    stpFactorDeleted.Visibility = System.Windows.Visibility.Hidden;
                    chkDefinite.IsChecked = false;
                    stpDefinite.Visibility = System.Windows.Visibility.Hidden;
                    chkConfirm.IsChecked = true;
                    chkNoConfirm.IsChecked = false;
                }

                // Disabling the boxes freezes the status filter set by the type branch above.
                // SearchPishFactor repeats this lock and also disables chkShowDeleted.
                if (isEditProduce)
                {
                    chkNoConfirm.IsEnabled = false;
                    chkConfirm.IsEnabled = false;
                    chkConfirmSecond.IsEnabled = false;
                    chkDefinite.IsEnabled = false;
                }
                // Fills cmbUsers before the first search, which is run by PagingInitial in the
                // constructor.
                LoadUser();

                // SearchPishFactor reads only the hour and minute of these pickers, so the day
                // chosen here has no effect. The defaults give a range of 00:00 to 23:59:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year,DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
                cmbCustomer.IsDropDownOpen = true;
                cmbCustomer.IsDropDownOpen = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion


        #region LoadUser

        /// <summary>
        /// Index 0 is a placeholder whose Tag is 0. SearchPishFactor treats index 0 as "any user"
        /// and otherwise parses the selected item's Tag as the user ID.
        /// </summary>
        void LoadUser()
        {
            try
            {
                List<System.Windows.Controls.ComboBoxItem> lstuser = new LoadComboBoxes().LoadUsers();
                lstuser.Insert(0, new System.Windows.Controls.ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Clearing ItemsSource first makes the combo drop any previous list before the new
                // one is bound.
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstuser;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region PagingInitial
        /// <summary>
        /// Registers the page-change command on this control so the pager's command reaches
        /// OnChangeIndexCommandHandler. It then runs the first search and gives the pager its total
        /// row count.
        /// </summary>
        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding commandBinding = new CommandBinding { Command = changedIndex };
                commandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(commandBinding);
                ucPaging.TotalCount = SearchPishFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reruns the search for the page the pager now shows. SearchPishFactor reads PageIndex and
        /// PageSize from ucPaging itself.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageindex = ucPaging.PageIndex;
            int pagesize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchPishFactor();
        }
        #endregion
        /// <summary>
        /// Collects every filter, loads one page into lstSearch and the grid, and returns the total
        /// number of matching rows from the query's out parameter. The pager uses that total for
        /// its page count. It returns 0 when a range check fails (leaving the grid untouched) or
        /// when any step throws.
        /// </summary>
        public int SearchPishFactor()
        {
            int totalcount = 0;
            try
            {
                bool? factordeleted = null;
                referStatus = "";
                if(IsReport)
                {
                    referStatus = "";
                }

                if (isEditProduce)
                {
                    referStatus = "";
                    chkNoConfirm.IsEnabled = false;
                    chkConfirm.IsEnabled = false;
                    chkDefinite.IsEnabled = false;
                    chkShowDeleted.IsEnabled = false;
                }

                // Each checked box appends its code: chkNoConfirm 0, chkConfirm 1,
                // chkConfirmSecond 2, chkDefinite 3. With the first and third checked, the result
                // is "0,2".
                if (chkNoConfirm.IsChecked == true)
                {
                    referStatus = "0";
                }

                if (chkConfirm.IsChecked == true)
                {
                    referStatus = (referStatus != "" ? referStatus + "," : "") + "1";
                }

                if (chkConfirmSecond.IsChecked == true)
                {
                    referStatus = (referStatus != "" ? referStatus + "," : "") + "2";
                }

                if (chkDefinite.IsChecked == true)
                {
                    referStatus = (referStatus != "" ? referStatus + "," : "") + "3";
                }

                // factordeleted ends up either null (box unchecked or indeterminate) or true. It
                // is never false.
                factordeleted = chkShowDeleted.IsChecked == false ? null : chkShowDeleted.IsChecked;

                // With no status box checked, a checked "show deleted" box asks for deleted rows
                // with no status filter. Otherwise the single code "100" is sent.
                if (referStatus == "")
                {
                    if(chkShowDeleted.IsChecked == true)
                    {
                        factordeleted = true;
                        referStatus = null;
                    }
                    else
                    {
                        referStatus = "100";
                    }
                }

                // An empty box means no bound on that side. Non-numeric text makes int.Parse
                // throw; the catch logs it and the method returns 0.
                int? txtStartInt = null;
                int? txtEndInt = null;
                if (txtStartNum.Text != "")
                {
                    txtStartInt = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    txtEndInt = int.Parse(txtEndNum.Text);
                }

                int? codeCustomer = null;

                // The fallback dates only give the DateTime constructor valid values. The query
                // receives the raw picker dates, and from StartDate and EndDate only the time of
                // day is used.
                DateTime dtStart = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // A start picker at 14:05 gives 14:05:00. With no time picker value, the start
                // time is 00:00.
                DateTime StartDate = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);

                DateTime dtEnd = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                // An end picker at 18:30 gives 18:30:59, so the whole end minute is included. With
                // no value, the end is 23:59:59.
                DateTime EndDate = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Lifted comparison on nullable ints is false when either side is null, so a range
                // open on one side passes this check.
                if (txtStartInt > txtEndInt && txtStartInt != null && txtEndInt != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // Only the date parts are compared. A start and end on the same day pass whatever
                // their times.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                 // The query receives the raw picker dates; while the time row is shown, the times
                 // of StartDate/EndDate built above go in as the time-of-day filter.
                 lstSearch = new ClassFillMyForm().GetShowPishProduceAll(null, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString()) : (int?)null,
                    (CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0) ? CustomerFrm.CustomerCode.ID : (int?)null,
                    cmbPriority.SelectedIndex > 0 ? int.Parse((cmbPriority.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString()) : (int?)null,
                    dtpStart.SelectedDateTime,dtpEnd.SelectedDateTime,
                    stpTime.Visibility != System.Windows.Visibility.Visible || tpkStart.Value == null ? (TimeSpan?)null : StartDate.TimeOfDay,
                    stpTime.Visibility != System.Windows.Visibility.Visible || tpkEnd.Value == null ? (TimeSpan?)null : EndDate.TimeOfDay,
                    txtStartInt, txtEndInt,
                    factordeleted,referStatus,ucPaging.PageIndex,ucPaging.PageSize, out totalcount);

                // Unbinding first forces the grid to drop the previous page before the new rows
                // are bound.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstSearch.Where(w => w.StatusID == 0 || w.StatusID == 1);
                grdFactor.ItemsSource = lstSearch;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Total match count, not the number of rows on this page. It is 0 when an exception
            // was caught before the query returned.
            return totalcount;
        }
        #region Event

        #region btnSerch
        /// <summary>
        /// Going back to the first page means new filters never land on a page index beyond the new
        /// result count. F10 reaches this through ucSearch_PreviewKeyDown.
        /// </summary>
        private void btnSearch_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchPishFactor();
        }

        #endregion

        #region cmbPriority_Loaded

        /// <summary>
        /// Clearing before adding keeps the list from growing each time Loaded fires. The
        /// placeholder at index 0 has Tag 0, and SearchPishFactor sends no priority filter while
        /// index 0 is selected.
        /// </summary>
        private void cmbPriority_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            cmbPriority.Items.Clear();
            cmbPriority.Items.Add(new System.Windows.Controls.ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
            foreach (ComboBoxItem item in new LoadComboBoxes().LoadPriorities())
            {
                cmbPriority.Items.Add(item);
            }
        }

        #endregion

        #region cmbCustomer

        /// <summary>
        /// Space opens a closed drop-down. While open, it closes it only when the customer search
        /// text is empty, so a space typed inside a customer name reaches the text box.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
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
        }

        #endregion

        #region GoToNextTab
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from the element that
        /// holds focus. It does nothing when the focused object is not a UIElement.
        /// </summary>
        void GoToNextTab()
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

        #endregion

        #region cmbItemCustomer

        /// <summary>
        /// Clearing the selection and focusing the embedded customer form's search box sends typing
        /// straight into the customer search.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, System.EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        #endregion

        #region cmbCustomer_DropDownClosed
        /// <summary>
        /// When a customer was picked (ID above 0), selecting index 1 satisfies the SelectedIndex
        /// &gt; 0 test. That test is used by SearchPishFactor for the customer filter and by the
        /// print handler for the customer name. Index 0 keeps "no customer".
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, System.EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else
            {
                if (CustomerFrm.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
        }
        #endregion

        #region splbtnPrint_Loaded
        /// <summary>
        /// Rebuilds the print template buttons on every Loaded event and routes each one's Click to
        /// ucSearchPishFactor_Click. That handler reads the button's Tag as the print type.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var m in lstPrint)
                {
                    stpPrint.Children.Add(m.pButton);
                }
                foreach (var m in stpPrint.Children)
                {
                    (m as System.Windows.Controls.Button).Click += ucSearchPishFactor_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region ucSearchPishFactor_Click
        /// <summary>
        /// Prints the rows currently bound to the grid, which is the current page as filtered or
        /// sorted. The sender's Tag names the print template, and a log entry is saved after
        /// printing.
        /// </summary>
        void ucSearchPishFactor_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                csSearchHeader cs = new csSearchHeader();
                cs.CustomerName = (cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.NameFamily.ToString() : null);
                cs.UserName = (cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString() : null);
                // Printing is allowed only when ReferID is 33 and the user has right 506, or
                // ReferID is 46 and the user has right 507. Any other ReferID shows the access
                // message and stops.
                if (((ReferID == 33 && !csForSetting.CheckAccessUser(506)) || (ReferID == 46 && !csForSetting.CheckAccessUser(507)) || (ReferID != 33 && ReferID != 46)))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (grdFactor.ItemsSource != null)
                {
                    string PrintType = (sender as System.Windows.Controls.Button).Tag.ToString();
                    // The grid's ItemsSource is a List<ClassFactor> after both a search and a
                    // sort, so the cast hands the print code the rows as displayed.
                    new csPrintPrepare().ShowOperation_PishFactorPrint(PrintType, SharedClassStatic.USID, ToolTip?.ToString(),
                                    dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                                    grdFactor.ItemsSource as List<ClassFactor>);
                    // Logs under 506 when ReferID is 33 and under 507 otherwise, matching the
                    // access right checked above.
                    new csForSetting().SaveLog((ReferID == 33 ? 506 : 507), 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region splbtnPrint_Click_1
        /// <summary>
        /// Clicking the main part of the split button prints with the first template in the
        /// drop-down, taking the same path as choosing it from the list.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            if((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
            {
                System.Windows.Controls.Button btn = (splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children[0] as System.Windows.Controls.Button;
                ucSearchPishFactor_Click(btn, null);
            }
        }
        #endregion

        #region updateTotal1
        /// <summary>
        /// Marks the selected row, shows the sum row and totals Factor_TotalAmount and Remain over
        /// all marked rows in the bound list. This list is only the current page.
        /// </summary>
        void updateTotal1()
        {
            try
            {
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = true;
                grdFactor.UpdateLayout();
                grdSumRow1.Visibility = System.Windows.Visibility.Visible;

                decimal total = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Factor_TotalAmount) ?? 0;
                decimal remain = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Remain) ?? 0;

                // The "0,##" format groups thousands and drops decimals. For example, 1234567.4 is
                // shown as "1,234,567" and 0 as "0".
                txbtotalSum.Text = total.ToString("0,##");
                txbtotalRemain1.Text = remain.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region chkSelect_Checked
        private void chkSelect1_Checked_1(object sender, System.Windows.RoutedEventArgs e)
        {
            updateTotal1();
        }

        #endregion

        #region chkSelect1_Unchecked_1
        /// <summary>
        /// Unmarks the selected row and recomputes both totals over the rows still marked. When no
        /// marked row remains, the sum row is hidden.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = false;

                if (!(grdFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Hidden;
                }

                decimal total = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Factor_TotalAmount) ?? 0;
                decimal remain = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Remain) ?? 0;
                txbtotalSum.Text = total.ToString("0,##");
                txbtotalRemain1.Text = remain.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region grdFactor_MouseDoubleClick
        /// <summary>
        /// Routing order matters: edit mode with type 1 returns the ID to the caller, other edit
        /// modes open an edit tab, and report mode opens a view tab.
        /// </summary>
        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
               if(isEditProduce && type == 1)
                {
                    EditPishFactor();
                } else
                if (isEditProduce)
                {
                    GoToEditPishFactor();
                }
                else if (IsReport)
                {
                    ShowPishFactor();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region GoToEditPishFactor
        /// <summary>
        /// Asks the host's loadPishProduceConfirm for the content of the selected record, passing
        /// its ID, the mode and this control. The result is wrapped in a closable tab added to
        /// tbcMain.
        /// </summary>
        void GoToEditPishFactor()
        {
            try
            {
                Window win = frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    MethodInfo metod = frmPass.GetType().GetMethod("loadPishProduceConfirm");
                    if (metod != null)
                    {
                        object TabI = metod.Invoke(frmPass, new object[] { (grdFactor.SelectedItem as ClassFactor).Factor_ID, type,this });
                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = TabI;
                        TI.Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                        // "#.##" prints no digits for zero. 125 gives "125", but 0 gives an empty
                        // number after the title text.
                        TI.Title = Lang.ChangLanguage("Message.Orders", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##");

                        tbcMain.Items.Add(TI);
                        // Focus is deferred through the dispatcher so the tab is set up in tbcMain
                        // before it is asked to take focus.
                        Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region EditPishFactor
        /// <summary>
        /// Used when this control serves as a picker. It stores the selected row's ID in
        /// idEditPishProduce and closes the window that directly contains this control.
        /// </summary>
        void EditPishFactor()
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    idEditPishProduce = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region ShowPishFactor

        /// <summary>
        /// Like GoToEditPishFactor, but calls the host's loadPishFactorConfirm with ReferID, the
        /// record number and the mode instead of the ID.
        /// </summary>
        void ShowPishFactor()
        {
            try
            {
                Window win = frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    MethodInfo metod = frmPass.GetType().GetMethod("loadPishFactorConfirm");
                    if (metod != null)
                    {
                        object TabI = metod.Invoke(frmPass, new object[] { ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type });
                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = TabI;
                        TI.Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                        TI.Title = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##");

                        tbcMain.Items.Add(TI);
                        Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #endregion

        #region ucSearch_Loaded
        /// <summary>
        /// Puts keyboard focus on the grid once the control is shown.
        /// </summary>
        private void ucSearch_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            grdFactor.Focus();
            grdFactor.SelectedItem = 0;
        }
        #endregion

        #region MenuPrintTable_Click_1
        /// <summary>
        /// Prints the grid through the general print helper. It uses report id 506 when ReferID is
        /// 33 and 507 otherwise.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation cs = new csGeneralSettingControlOperation();
                cs.PrintDev(grdFactor, viewdev, (ReferID == 33 ? 506 : 507));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region MenuExcelExport_Click
        /// <summary>
        /// Exports the grid to Excel. The sheet title and the id 506 or 507 are both chosen by
        /// whether ReferID is 33.
        /// </summary>
        private void MenuExcelExport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation cs = new csGeneralSettingControlOperation();
                cs.ExcelExport(grdFactor, (ReferID == 33 ? "لیست پیش فاکتورها" : "لیست سفارشات"), (ReferID == 33 ? 506 : 507));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Expander_Collapsed_1
        /// <summary>
        /// Saves the column layout under key 116, the key the constructor loads, so column changes
        /// made by the user are restored next time.
        /// </summary>
        private void Expander_Collapsed_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdFactor.Columns.ToList(), 116);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region ucSearch_PreviewKeyDown
        /// <summary>
        /// KeyboardShortcut maps the pressed key to an operation. Only Search is handled, and it
        /// runs like the button, including the page reset, only while the button is enabled.
        /// </summary>
        private void ucSearch_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search://F10
                        {
                            if (btnSearch.IsEnabled)
                                btnSearch_Click(sender, e);
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

		#region cmbSortGrid_DropDownClosed
		/// <summary>
		/// Sorts a copy of the rows already bound, which is the current page only, by
		/// Factor_FactorDate. Index 1 sorts ascending and index 2 descending; any other index
		/// leaves the order unchanged.
		/// </summary>
		private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
		{
			try
			{
				if (cmbSortGrid.SelectedIndex == 1)
				{
					List<ClassFactor> SortList = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
					grdFactor.ItemsSource = null;
					grdFactor.ItemsSource = SortList.OrderBy(s => s.Factor_FactorDate).ToList();
				}
				if (cmbSortGrid.SelectedIndex == 2)
				{
					List<ClassFactor> SortList = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
					grdFactor.ItemsSource = null;
					grdFactor.ItemsSource = SortList.OrderByDescending(s => s.Factor_FactorDate).ToList();
				}
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex, "");
			}
		}
		#endregion

        #region MenuForecast_Click_1
        /// <summary>
        /// Builds a raw material forecast for the selected record. It finds the production plan
        /// linked to each of its products, expands each plan through its consumption formula and
        /// merges the lines per product code. The result is shown in a host tab.
        /// </summary>
        private void MenuForecast_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            
            csProduceList csProduce = new csProduceList();
            List<csProduceList> lstProduce = new List<csProduceList>();
            List<csConsumeProduceProduct> lstRawMaterial = new List<csConsumeProduceProduct>();
            try
            {
                AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext;

                // Product IDs of the selected record's detail lines, skipping lines whose parent
                // record is recycled (Recycle false or null counts as active).
                foreach (var item in db.PishProduceDetails.Where(w => w.PishProduceDetail_PishProduceID == (grdFactor.SelectedItem as ClassFactor).Factor_ID && (w.PishProduce.PishProduce_Recycle == false || w.PishProduce.PishProduce_Recycle == null)).Select(w => w.PishProduceDetail_ProductID).ToList())
                {
                    
                    // For each product, takes the first type 3 production detail for it whose
                    // header is not recycled, projected with the header's date, title and ID.
                    // There is one entry per product line, in detail order.
                    var s1 = db.ProduceDetails.Where(w => w.ProduceDetail_ProductOrCustomerID == item && w.ProduceDetail_Type == 3)
                                    .Join(db.ProduceHeaders.Where(w => w.ProduceHeader_Recycle == false || w.ProduceHeader_Recycle == null), pd => pd.ProduceDetail_HeaderID, p => p.ID, (pd, p) => new csProduceList()
                                    {
                                        DateCreate = p.ProduceHeader_DateSet.Value.Date,
                                        Title = p.ProduceHeader_Title,
                                        id = p.ID,
                                        Amount = 0
                                    }).FirstOrDefault();
                    lstProduce.Add(s1);


                    
                }

                if(lstProduce != null && lstProduce.Count > 0)
                {

                    foreach (var item in lstProduce)
                    {
                        var r = new ClassFillMyForm().GetFormualConsumeProduceCount(SharedClassStatic.USID,item.id).ToList();
                        foreach (var w in r)
                        {
                            // QTY is BaseQTY times the plan entry's Count. For example, BaseQTY 2
                            // and Count 5 give QTY 10. Type 1 lines subtract it from QTYRemain and
                            // other types add it; the grouping below replaces these per-line
                            // differences.
                            w.QTY = (w.BaseQTY * item.Count);
                            if(w.Type == 1)
                            {
                                w.QTYDiffrence = w.QTYRemain - (w.BaseQTY * item.Count);
                            }
                            else
                            {
                                w.QTYDiffrence = w.QTYRemain + (w.BaseQTY * item.Count);
                            }
                        }
                        lstRawMaterial.AddRange(r);
                    }
                    // Captured by the projection below, so ++row numbers the groups 1, 2, 3 in the
                    // order ToList enumerates them.
                    int row = 0;

                    // Groups by product code and keeps only groups with a type 1 line. Net use is
                    // the type 1 QTY sum minus the type 2 QTY sum. Example: remain 100, type 1 QTY
                    // 30 and 20, type 2 QTY 10 gives difference 100 − 40 = 60; with a minimum
                    // order point of 15, the order point difference is 100 − 55 = 45.
                    var lstResult = lstRawMaterial.GroupBy(p => p.Product_Code)
                                           .Where(w => w.FirstOrDefault(p => p.Type == 1) != null)
                                           .Select(p => new csConsumeProduceProduct
                                           {
                                               row = ++row,
                                               BaseQTY = p.Sum(w => w.BaseQTY ?? 0),
                                               Product_Code = p.FirstOrDefault().Product_Code,
                                               Product_Name = p.FirstOrDefault().Product_Name,
                                               Product_ID = p.FirstOrDefault().Product_ID,
                                               QTY = p.Sum(w => w.QTY ?? 0),
                                               QTYDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - (p.Where(w => w.Type == 1).Sum(w => w.QTY ?? 0) - p.Where(w => w.Type == 2).Sum(w => w.QTY ?? 0)),
                                               QTYRemain = p.FirstOrDefault().QTYRemain ?? 0,
                                               QTYMinOrderPoint = (p.FirstOrDefault().QTYMinOrderPoint ?? 0),
                                               QTYMinOrderPointDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - ((p.FirstOrDefault().QTYMinOrderPoint ?? 0)  + (p.Where(w => w.Type == 1).Sum(w => w.QTY ?? 0) - p.Where(w => w.Type == 2).Sum(w => w.QTY ?? 0)))


                                           }).ToList();

                    // From here on, the merged per-product rows replace the raw formula lines
                    // passed to the host.
                    lstRawMaterial = lstResult;
                }
                
                Window win = frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {

                    // The host's loadForeCastProduce receives the merged material list and the
                    // first plan entry. That entry's title also becomes the tab title.
                    MethodInfo metod = frmPass.GetType().GetMethod("loadForeCastProduce");
                    if (metod != null)
                    {
                        var lstProducett = lstProduce.FirstOrDefault();
                        object TabI = metod.Invoke(frmPass, new object[] { lstRawMaterial, lstProducett });

                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = TabI;
                        TI.Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                        TI.Title = lstProducett.Title;

                        tbcMain.Items.Add(TI);
                        Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region MenuNumeratorPrint_Click_1
        /// <summary>
        /// Prints numbered labels for each active detail line of the selected record. Each line is
        /// handled as its own label batch.
        /// </summary>
        private void MenuNumeratorPrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Template list for group 119. The Tag of its first entry is the label layout
                    // used for every line below.
                    var s = new csReportFilePrint().GetPrintFile(119, "" ,  0);

                    var lstProductSelect = db.PishProduceDetails.Where(w => w.PishProduceDetail_PishProduceID == (grdFactor.SelectedItem as ClassFactor).Factor_ID && (w.PishProduce.PishProduce_Recycle == false || w.PishProduce.PishProduce_Recycle == null)).ToList();
                    foreach (var item in lstProductSelect)
                    {
                       

                        var NumPro = db.Numerators.Where(w => w.Numerator_ProductID == item.PishProduceDetail_ProductID).ToList();
                        long num = NumPro.Count > 0 ? NumPro.Max(w => w.Numerator_Numerator) + 1 : 1;

                        var pr = db.Products.Where(w => w.Product_ID == item.PishProduceDetail_ProductID).FirstOrDefault();

                        string ps = s[0].Tag.ToString();
                        List<ProductLabelPrint> lstLabel = new List<ProductLabelPrint>();
                        // Only lines with a positive product ID print. A null count prints one
                        // label set (Count defaults to 1).
                        if (item.PishProduceDetail_ProductID > 0)
                        {

                            List<ClassFactorDetail> lstDet = new List<ClassFactorDetail>();
                            lstDet.Add(new ClassFactorDetail()
                            {
                                FactorDetail_ProductID = pr.Product_ID,
                                FactorDetail_Count = item.PishProduceDetail_Count ?? 1,
                                FactorDetail_ProductName = pr.Product_Name,
                                FactorDetail_ProductCode = pr.Product_Code,
                                FactorDetail_ProductLatin = pr.Product_LatinName,
                                FactorDetail_ProductDescription = pr.Product_Description,
                                SerialPrimery = pr.Product_PrimerySerial,
                            });


                            // csNumerator builds the label rows from the single detail, and they
                            // are sent to the printer with the chosen layout.
                            lstLabel = new csNumerator().Generate(lstDet);

                            new csPrintPrepare().PrintLabel(ps, SharedClassStatic.USID, lstLabel);
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        
        private void MenuAttributePrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Flips the marked flag of the selected row each time one of its cells changes value.
        /// Nothing happens while no row is selected.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            if (grdFactor.SelectedItem == null) return;
            if (!(grdFactor.SelectedItem as ClassFactor).selectrow1)
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = true;
            else
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = false;
        }

        /// <summary>
        /// First-level confirmation of the selected record. It records the current user as
        /// confirmer, writes log entry 800 through this context, sets status 1 and reloads the
        /// current page with the same filters.
        /// </summary>
        private void MenuConfirmFirst_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Only a non-recycled record whose ID matches the selected row is taken.
                    var dbPish = db.PishProduces.Where(w => w.PishProduce_ID == (grdFactor.SelectedItem as ClassFactor).Factor_ID && (w.PishProduce_Recycle == false || w.PishProduce_Recycle == null)).FirstOrDefault();
                    dbPish.PishProduce_UserConfirmID = SharedClassStatic.USID;
                    new ClassSettings().SaveLog(800, dbPish.PishProduce_ID, dbPish.PishProduce_FactorNum, null, DateTime.Now,null, db);
                    new InsertEditDeleteProduce().SetPishProduce_Status(dbPish.PishProduce_ID, 1, SharedClassStatic.USID);
                    SearchPishFactor();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Second-level confirmation. It works like MenuConfirmFirst_Click_1 but logs under 801 and
        /// sets status 2, so under type 3's "1" filter the row leaves the list after the reload.
        /// </summary>
        private void MenuConfirmSecond_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var dbPish = db.PishProduces.Where(w => w.PishProduce_ID == (grdFactor.SelectedItem as ClassFactor).Factor_ID && (w.PishProduce_Recycle == false || w.PishProduce_Recycle == null)).FirstOrDefault();
                    dbPish.PishProduce_UserConfirmID = SharedClassStatic.USID;
                    new ClassSettings().SaveLog(801, dbPish.PishProduce_ID, dbPish.PishProduce_FactorNum, null, DateTime.Now,null, db);
                    new InsertEditDeleteProduce().SetPishProduce_Status(dbPish.PishProduce_ID, 2, SharedClassStatic.USID);
                    SearchPishFactor();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
