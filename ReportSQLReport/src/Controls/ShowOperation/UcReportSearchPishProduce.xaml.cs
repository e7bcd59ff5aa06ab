/*
 * Filters a paged list of ClassFactor records by status flags, user, customer, priority, date and
 * time window and number range, then shows the current page in grdFactor. The constructor sets
 * default filters from the type argument, loads the user list, and only then wires the pager
 * command and runs the first search. The search button and every page change call SearchPishFactor
 * again, which reads all filter controls, rebuilds lstSearch and returns the total count the pager
 * needs. Print buttons are built when the split button loads, and checking a row adds it to the
 * running totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.fld_Control;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.onDemandClass;
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportSearchPishProduce.xaml
    /// </summary>
    public partial class UcReportSearchPishProduce : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Public property; nothing in this control reads or writes it.
        /// </summary>
        public int idEditPishProduce
        {
            get;
            set;
        }
        int type = 0;
        bool IsReport = false;
        /// <summary>
        /// Rows of the current page as returned by the last search; the grid is bound to this list,
        /// and printing and totals read it back through grdFactor.ItemsSource.
        /// </summary>
        List<ClassFactor> lstSearch = new List<ClassFactor>();

        RoutedUICommand changedIndex;

        /// <summary>
        /// Passed to every search as the refer filter and decides which access right and log code
        /// printing uses; it starts at 0 and no shown code changes it.
        /// </summary>
        int ReferID = 0;

        /// <summary>
        /// Rebuilt on every search as a comma-separated list of status codes, one code per checked
        /// status box.
        /// </summary>
        string referStatus = string.Empty;
        public object frmPass = null;

        /// <summary>
        /// When true, the status boxes are locked so the preset status selection cannot be changed.
        /// </summary>
        bool isEditProduce = false;

        public UcReportSearchPishProduce(bool _isEditProduce, int _type = 0)
        {
            InitializeComponent();
            isEditProduce = _isEditProduce;
            type = _type;
            // Restores saved column settings for the grid before any data is bound.
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 116);
            // User option 452 shows the time row; the search sends time-of-day filters only while
            // that row is visible.
            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = System.Windows.Visibility.Visible;
            }
            LoadPage();
            // Created after LoadPage but before PagingInitial, which hands this command to the
            // pager and binds its handler.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchPishFactor));
            PagingInitial();
        }
        /// <summary>
        /// Report group number passed to GetPrintFile to list the print layouts offered in the
        /// print dropdown.
        /// </summary>
        int atf = 28;
        bool? attributeAfterNumerator = new RepositoryService().GetSettingsGeneral(1520, SharedDLL.SharedClassStatic.USID)?.SettingsGeneral_boolValue;
        private void LoadPage()
        {
            try
            {
                expSearch.Focus();
                chkNoConfirm.IsChecked = true;
                chkConfirm.IsChecked = true;
                chkDefinite.IsChecked = true;
                // Each type narrows the default of three checked boxes, so the status list differs
                // by type: type 2 leaves only chkNoConfirm checked and the search sends "0"; type
                // 3 keeps only chkConfirm; types 5 and 6 keep only chkDefinite. The boxes are
                // preset before the first search, so that search already uses them.
                if (type == 2)
                {
                    chkConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    txbStatus.Visibility = System.Windows.Visibility.Collapsed;
                    stpStatusProduce.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (type == 3)
                {
                    chkNoConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    txbStatus.Visibility = System.Windows.Visibility.Collapsed;
                    stpStatusProduce.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (type == 4)
                {
                    chkNoConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                    chkConfirm.IsChecked = false;
                    txbStatus.Visibility = System.Windows.Visibility.Collapsed;
                    stpStatusProduce.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (type == 5)
                {
                    chkNoConfirm.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    chkConfirm.IsChecked = false;
                    txbStatus.Visibility = System.Windows.Visibility.Collapsed;
                    stpStatusProduce.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (type == 6)
                {
                    chkNoConfirm.IsChecked = false;
                    chkConfirmSecond.IsChecked = false;
                    chkConfirm.IsChecked = false;
                    lblStatus.Visibility = System.Windows.Visibility.Collapsed;
                    stpStatus.Visibility = System.Windows.Visibility.Collapsed;
                    MenuForecast.Visibility = System.Windows.Visibility.Visible;
                    MenuNumeratorPrint.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == 10)
                {
                    stpFactorDeleted.Visibility = Visibility.Collapsed;
                    chkDefinite.IsChecked = false;
                    stpDefinite.Visibility = Visibility.Collapsed;
                    chkConfirm.IsChecked = true;
                    chkNoConfirm.IsChecked = false;
                }
                if (isEditProduce)
                {
                    chkNoConfirm.IsEnabled = false;
                    chkConfirm.IsEnabled = false;
                    chkConfirmSecond.IsEnabled = false;
                    chkDefinite.IsEnabled = false;
                }
                LoadUser();
                // The date part here is never used; SearchPishFactor reads only Hour and Minute
                // from these pickers, so the defaults mean 00:00 to 23:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void LoadUser()
        {
            try
            {
                List<ComboBoxItem> lst = new LoadComboBoxes().LoadUsers();
                // The "select" entry sits at index 0 with Tag 0; the search treats index 0 as no
                // user filter.
                lst.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void PagingInitial()
        {
            try
            {
                // Connects the pager to the command before the first search, so that later page
                // changes reach OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmdb = new CommandBinding { Command = changedIndex };
                cmdb.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cmdb);
                // The first search fills the grid and gives the pager its total count.
                ucPaging.TotalCount = SearchPishFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int skipItem = ucPaging.PageIndex;
            int takeItem = ucPaging.PageSize;
            // A page change reruns the search with the pager's current PageIndex and PageSize, and
            // the count is refreshed as well.
            ucPaging.TotalCount = SearchPishFactor();
        }

        /// <summary>
        /// Reads every filter control, checks the ranges, queries one page and returns the total
        /// number of matching rows; on a validation failure or any exception it returns 0.
        /// </summary>
        public int SearchPishFactor()
        {
            int Count = 0;
            try
            {
                bool? _isDelete = null;
                int fStatusid = 1;

                referStatus = "";

                // Locks the status boxes again on each search, this time including chkShowDeleted.
                if (isEditProduce)
                {
                    referStatus = "";
                    chkNoConfirm.IsEnabled = false;
                    chkConfirm.IsEnabled = false;
                    chkDefinite.IsEnabled = false;
                    chkShowDeleted.IsEnabled = false;
                }

                // Builds the status list in fixed order 0,1,2,3; for example, chkNoConfirm and
                // chkDefinite checked give "0,3".
                if (chkNoConfirm.IsChecked == true)
                {
                    referStatus = "0";
                }
                if (chkConfirm.IsChecked == true)
                {
                    referStatus += (referStatus != "" ? "," : "") + "1";
                }
                if (chkConfirmSecond.IsChecked == true)
                {
                    referStatus += (referStatus != "" ? "," : "") + "2";
                }
                if (chkDefinite.IsChecked == true)
                {
                    referStatus += (referStatus != "" ? "," : "") + "3";
                }
                // Selects status 3 instead of the default 1 when this radio button is checked.
                if (rdbDarJaryanSakht.IsChecked == true)
                {
                    fStatusid = 3;
                }

                // An unchecked delete box sends false; a checked or indeterminate box sends null.
                _isDelete = chkShowDeleted.IsChecked == false ? chkShowDeleted.IsChecked : null;
                // With no status box checked, a checked delete box sends deleted rows only, with a
                // null status list; otherwise the list becomes "100".
                if (referStatus == "")
                {
                    if (chkShowDeleted.IsChecked == true)
                    {
                        _isDelete = true;
                        referStatus = null;
                    }
                    else
                    {
                        referStatus = "100";
                    }
                }

                int? _Number_Range_Start = null, _Number_Range_end = null;

                // int.Parse throws on non-numeric text; the catch below reports it and the search
                // returns 0.
                if (txtStartNum.Text != "")
                {
                    _Number_Range_Start = int.Parse(txtStartNum.Text);
                }

                if (txtEndNum.Text != "")
                {
                    _Number_Range_end = int.Parse(txtEndNum.Text);
                }

                // An empty start or end date falls back to 1800-01-01 or to now plus 100 years;
                // these built values supply only the time of day sent below.
                DateTime startDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime _DtStart = new DateTime(startDate.Year, startDate.Month, startDate.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 0);

                DateTime endDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                // End seconds are fixed at 59, so an end time of 17:45 becomes 17:45:59 and
                // includes that whole minute; with no time picked, the fallback is 23:59:59.
                DateTime _DtEnd = new DateTime(endDate.Year, endDate.Month, endDate.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour, tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);
                // Applies only when both numbers are entered; for example, 50 to 10 shows the
                // error and no query runs.
                if (_Number_Range_Start > _Number_Range_end && _Number_Range_Start != null && _Number_Range_end != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                else if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }


                // The selected dates are passed as they stand; while the time row is shown, the
                // times of _DtStart and _DtEnd go in as the time-of-day filter. Customer, user and
                // priority are sent as null when the "select" entry at index 0 is chosen.
                lstSearch = new ClassFillMyForm().GetShowPishProduce(null,
                cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.ID : (int?)null,
                cmbPriority.SelectedIndex > 0 ? int.Parse((cmbPriority.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                null,
                dtpStart.SelectedDateTime,
                dtpEnd.SelectedDateTime,
                stpTime.Visibility != System.Windows.Visibility.Visible || tpkStart.Value == null ? (TimeSpan?)null : _DtStart.TimeOfDay,
                stpTime.Visibility != System.Windows.Visibility.Visible || tpkEnd.Value == null ? (TimeSpan?)null : _DtEnd.TimeOfDay,
                _Number_Range_Start,
                _Number_Range_end,
                ReferID,
                _isDelete,
                referStatus,
                fStatusid, ucPaging.PageIndex, ucPaging.PageSize, out Count);

                grdFactor.ItemsSource = null;

                grdFactor.ItemsSource = lstSearch.Where(w => w.StatusID == 0 || w.StatusID == 1);

                grdFactor.ItemsSource = lstSearch;

                return Count;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        /// <summary>
        /// Sends the pager back to its first page before searching, so a changed filter does not
        /// open on a page beyond the new results.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchPishFactor();
        }

        private void cmbPriority_Loaded(object sender, RoutedEventArgs e)
        {
            // Clears the items first, so firing Loaded again does not add the priorities a second
            // time; index 0 is the "select" entry with Tag 0.
            cmbPriority.Items.Clear();
            cmbPriority.Items.Add(new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
            foreach (ComboBoxItem item in new LoadComboBoxes().LoadPriorities())
            {
                cmbPriority.Items.Add(item);
            }
        }

        /// <summary>
        /// Space toggles the customer dropdown; while it is open, Space closes it only when the
        /// customer search box is empty, so it can still be typed into a search term.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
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
        }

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

        /// <summary>
        /// Clears the selection on opening and moves focus to the customer search box inside the
        /// dropdown.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        /// <summary>
        /// After closing, a positive customer ID selects index 1, which passes the SelectedIndex
        /// &gt; 0 check the search uses before it sends a customer filter.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (CustomerFrm.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Rebuilds the dropdown from the print layouts on each load and routes every button to the
        /// same handler, which reads the layout from the button's Tag.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> allReports = new csReportFilePrint()
                .GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in allReports)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new RoutedEventHandler(ucSearchPishFactor_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSearchPishFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only ReferID 33 with right 506 or ReferID 46 with right 507 can print; any other
                // ReferID always gets the access message.
                if (ReferID == 33 ?
                        !csForSetting.CheckAccessUser(506)
                        : ReferID == 46 ?
                            !csForSetting.CheckAccessUser(507)
                            : true)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                if (grdFactor.ItemsSource != null)
                {
                    string TypePrint = (sender as Button).Tag.ToString();
                    // Prints the rows of the current page with the selected date range and this
                    // control's tooltip text.
                    new csPrintPrepare().ShowOperation_PishFactorPrint(TypePrint, SharedDLL.SharedClassStatic.USID, this.ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, grdFactor.ItemsSource as List<ClassFactor>);
                    // The log uses code 506 for ReferID 33 and code 507 for every other value.
                    new csForSetting().SaveLog(ReferID == 33 ? 506 : 507,0,null,null,dtpStart.SelectedDateTime,dtpEnd.SelectedDateTime);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// A click on the main part of the split button prints with the first layout in the
        /// dropdown, and does nothing if the dropdown is empty.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button item = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchPishFactor_Click(item, null);
            }
        }

        #region Select 1
        /// <summary>
        /// Marks the selected row and sums Factor_TotalAmount and Remain over all marked rows of
        /// the current page; the nullable sums fall back to 0. Marks are never cleared here, so the
        /// totals keep growing until the list is reloaded.
        /// </summary>
        void updateTotal1()
        {
            try
            {
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = true;
                grdFactor.UpdateLayout();
                grdSumRow1.Visibility = Visibility.Visible;
                decimal sumAmount = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Factor_TotalAmount) ?? 0;
                decimal sumRemain = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Remain) ?? 0;

                // The custom format uses group separators and no decimal places.
                txbtotalSum.Text = sumAmount.ToString("0,##");
                txbtotalRemain1.Text = sumRemain.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }
        #endregion 
    }
}
