/*
 * A WPF control that searches factors by date, clearing date, number, request number, user,
 * customer, visitor, type and clearing state, and shows one page of results in a DevExpress grid.
 * Filter values flow through SearchBuyFactor into ClassFillMyForm.GetShowClearingDateFactor. The
 * returned list becomes grdFactor.ItemsSource, and LoadMark then re-applies saved marks to it. The
 * paging control raises the routed changedIndex command, whose handler repeats the search and
 * stores the new total count. Marked rows (selectrow1) drive the sum row, the batch factor
 * printing and the saved marks. ReferID is set by each search and later read when opening or
 * printing factors, so those actions follow the last search rather than the current combo
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using System.Reflection;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.classes;
using Report.fld_Report;
using Microsoft.Windows.Controls;
using DevExpress.Xpf.Grid;
using DevExpress.Data;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.GetFromSharedDLL;


namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportClearingDateFactor.xaml
    /// </summary>
    public partial class UcReportClearingDateFactor : UserControl
    {
        /// <summary>
        /// Routed command that the paging control raises on a page change; it is created only in
        /// the parameterless constructor and bound in PagingInitial.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Set by GoToEditFactor to the chosen row's Factor_ID (0 when that is null) just before
        /// the host window closes, so the caller can read it afterwards.
        /// </summary>
        public int idEditFactor { get; set; }        
        public object objMainPass = null;
        #region Fields (8) 
        /// <summary>
        /// LoadMark sets this to the number of saved marks plus one, or to 1 when no mark list came
        /// back.
        /// </summary>
        int IsSelect = 0;
        /// <summary>
        /// Factor type from the last search, or null when cmbTypeOperation is on index 0;
        /// ShowFactor and PrintFactor read it.
        /// </summary>
        private int? ReferID;
        /// <summary>
        /// Passed to GetPrintFile to choose which print files appear in the print drop-down.
        /// </summary>
        private int atf = 24;
        /// <summary>
        /// When true, double-click and Enter return the selected factor's ID and close the host
        /// window; when false, they open the factor in a new tab.
        /// </summary>
        private bool isEditFactor = false;
        /// <summary>
        /// Clearing-state filter: null for rdbAll or no choice, 1 for rdbTaviehNashode, 2 for
        /// rdbTaviehShode.
        /// </summary>
        private int? TypeTasviehFactor = null;
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds only the current page of results, not every match.
        /// </summary>
        private List<ClassFactor> lstAllFactor = new List<ClassFactor>();
        private csReportDetail lstHeader = new csReportDetail();
        /// <summary>
        /// Saves and loads row marks; both calls use the same 0 and 37 arguments, so marks saved
        /// here are the ones LoadMark restores.
        /// </summary>
        private GetReportLoad LoadOperationSelect = new GetReportLoad();

        /// <summary>
        /// Keeps cmbVisitor from being filled twice when its Loaded event fires again.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Host object whose public loadFactorConfirm method is called through reflection to build
        /// a factor view.
        /// </summary>
        public Object frmPass;
        #endregion Fields 
        #region Constructors (2) 
        /// <summary>
        /// Default search screen; cmbTypeOperation starts on index 2, so the first search already
        /// filters by that item's type.
        /// </summary>
        public UcReportClearingDateFactor()
        {
            InitializeComponent();
            cmbSortGrid.SelectedIndex = 0;
            cmbTypeOperation.SelectedIndex = 2;
            // The command has to exist before LoadForm, because PagingInitial hands it to ucPaging
            // and runs the first search.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchFactor));
            LoadForm();
        }
        /// <summary>
        /// Compact view with no search panel: lists factors whose date and clearing date both fall
        /// between now and now plus _date days.
        /// </summary>
        public UcReportClearingDateFactor(int _date)
        {
            try
            {
                InitializeComponent();
                int _count = 0;
                // With _date = 7, both ranges run from the current moment to seven days later. The
                // positional arguments fix the type at 2, exclude deleted rows and set the
                // clearing state to 1. The ReferID field is not set here and stays null.
                lstAllFactor = new ClassFillMyForm().GetShowClearingDateFactor(SharedClassStatic.USID, null, null, null, null, DateTime.Now, DateTime.Now.AddDays(_date), DateTime.Now, DateTime.Now.AddDays(_date), null, null, null, null, 2, false, null, null, 1, ucPaging.PageIndex, ucPaging.PageSize, out _count);

                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstAllFactor;
                // The search panel is hidden because this view offers no filters.
                expSearch.Visibility = System.Windows.Visibility.Collapsed;
                LoadMark();
                grdFactor.Focus();
                ucPaging.TotalCount = _count;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #endregion Constructors 
        #region Methods (41)

        /// <summary>
        /// Restores the column layout saved under 114, the key Expander_Collapsed_1 saves it under.
        /// It then sets the defaults, binds paging and runs the first search, and only then removes
        /// the amount columns.
        /// </summary>
        private void LoadForm()
        {
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 114);
            // tarikh position and time 
            if (new ClassUserOptions().CheckOption_BooleanValue(452, null))
            {
                stpTime.Visibility = Visibility.Visible;
            }
            LoadPage();
            PagingInitial();

            ColumnVisibility();
        }

        /// <summary>
        /// The two amount columns are removed from the collection rather than hidden, so they stay
        /// gone for the life of this control.
        /// </summary>
        private void ColumnVisibility()
        {
            try
            {
                if (new ClassUserOptions().UserOption_boolValue(22) == false)
                {
                    grdFactor.Columns.Remove(colAmountAllInvoice);
                    grdFactor.Columns.Remove(colRemain);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Load Data in Before load the Form
        /// </summary>
        private void LoadPage()
        {
            try
            {
                // The time pickers are given day 2 of the current month only to hold a value.
                // SearchBuyFactor reads just their hour and minute, so the defaults mean 00:00 to
                // 23:59.
                LoadUser();  //load user which fake in factors  
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 00, 00, 00);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تابع فراخوانی کاربران جهت نمایش نام کاربران در فاکتورها
        /// </summary>
        private void LoadUser()
        {
            try
            {
                var lvi = new LoadComboBoxes().LoadUsers();
                // The placeholder sits at index 0 with Tag 0, and SearchBuyFactor treats index 0
                // as no user filter.
                lvi.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lvi;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void PagingInitial()
        {
            try
            {
                // The command is bound on this control, so the paging control's request bubbles up
                // here and reaches OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cb = new CommandBinding(changedIndex);
                cb.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cb);

                // The first search runs here, and the total count it returns sets up the page
                // count.
                ucPaging.TotalCount = SearchBuyFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Re-runs the search with the page index and size ucPaging now holds, then updates the
        /// total count in case the data changed.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int _index = ucPaging.PageIndex;
            int _size = ucPaging.PageSize;
            ucPaging.TotalCount = SearchBuyFactor();
        }

        /// <summary>
        /// Search Factors For Clearing Date
        /// </summary>
        private int SearchBuyFactor()
        {
            // Returns the total match count from the query's out parameter. It returns 0 when
            // validation fails or an exception is caught, and in those cases the grid keeps its
            // old rows.
            int count = 0;
            try
            {
                int? startNum = null;
                int? endNum = null;
                decimal? startRequestNum = null;
                decimal? endRequestNum = null;
                int? factorTypeId = null;
                // The type id is parsed from the selected item's ContentStringFormat, not from its
                // Tag as the user and visitor filters do.
                ReferID = cmbTypeOperation.SelectedIndex > 0
                    ? int.Parse(((ComboBoxItem)cmbTypeOperation.SelectedItem).ContentStringFormat)
                    : (int?)null;

                #region Set NumberFactor
                // Empty boxes leave a bound open. Text that is not a whole number throws here, the
                // catch block reports it, and the method returns 0.
                if (txtStartNum.Text != "")
                {
                    startNum = int.Parse(txtStartNum.Text);
                }

                if (txtEndNum.Text != "")
                {
                    endNum = int.Parse(txtEndNum.Text);
                }

                // Request numbers are parsed as int and then widened to decimal, so fractional
                // text fails to parse.
                if (txtRequestStartNumber.Text != "")
                {
                    startRequestNum = int.Parse(txtRequestStartNumber.Text);
                }
                if (txtRequestEndNumber.Text != "")
                {
                    endRequestNum = int.Parse(txtRequestEndNumber.Text);
                }

                #endregion // Set NumberFacto

                if (rdbAll.IsChecked == true) TypeTasviehFactor = null;
                else if (rdbTaviehNashode.IsChecked == true) TypeTasviehFactor = 1;
                else if (rdbTaviehShode.IsChecked == true) TypeTasviehFactor = 2;
                else TypeTasviehFactor = null;




                // A missing start date becomes a far-past day. Only the hour and minute come from
                // tpkStart, with seconds 0, so a picked day with 08:30 starts at 08:30:00.
                DateTime sDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 01, 01);
                sDate = new DateTime(sDate.Year, sDate.Month, sDate.Day, tpkStart.Value == null ? 00 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 00 : tpkStart.Value.Value.Minute, 00);

                // A missing end date becomes a hundred years ahead. Seconds are always 59, and a
                // null picker gives 23:59:59, so the whole end day is included.
                DateTime eDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                eDate = new DateTime(eDate.Year, eDate.Month, eDate.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour, tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);

                // Lifted comparisons on nullable numbers are false when either side is null, so a
                // range is checked only when both ends are filled, for example start 10 and end 5.
                if ((startNum > endNum) || (startRequestNum > endRequestNum))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"),
                                                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                else if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                    dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                                                      Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // Each combo with index 0 sends null. The customer filter also needs a non-zero ID
                // in CustomerFrm. Time-of-day values go to the query only when the time panel is
                // visible. An unchecked chkShowDeleted sends false, and a checked one sends null,
                // meaning no filter on deleted rows.
                lstAllFactor = new ClassFillMyForm().GetShowClearingDateFactor(SharedClassStatic.USID,
                          cmbUsers.SelectedIndex > 0 ? int.Parse(((ComboBoxItem)cmbUsers.SelectedItem).Tag.ToString()) : (int?)null,
                          this.CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? this.CustomerFrm.CustomerCode.ID : (int?)null,
                          cmbVisitor.SelectedIndex > 0 ? int.Parse(((ComboBoxItem)cmbVisitor.SelectedItem).Tag.ToString()) : (int?)null,
                          null, sDate, eDate, dtpStartClearing.SelectedDateTime,
                          dtpEndClearing.SelectedDateTime,
                          stpTime.Visibility != Visibility.Visible || tpkStart.Value == null ? (TimeSpan?)null : sDate.TimeOfDay,
                          stpTime.Visibility != Visibility.Visible || tpkEnd.Value == null ? (TimeSpan?)null : eDate.TimeOfDay,
                          startNum, endNum, ReferID,
                          chkShowDeleted.IsChecked == false ? chkShowDeleted.IsChecked : (bool?)null
                        , startRequestNum, endRequestNum, TypeTasviehFactor, ucPaging.PageIndex, ucPaging.PageSize, out count);

                // LoadMark reads the rows back from ItemsSource, so it must run after this
                // assignment.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstAllFactor;
                LoadMark();
                grdFactor.Focus();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return count;

        }

        /// <summary>
        /// Search Factors
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // The page index is reset first so a new filter starts on the first page; the new
            // total then resizes the pager.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchBuyFactor();
        }

        #region Print Controls
        /// <summary>
        /// The print buttons are rebuilt from GetPrintFile on every load; clearing the panel first
        /// keeps them from stacking up.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var item in lstPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += ucSearchFactor_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first drop-down entry and passes
            // null event arguments.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (Button)(splbtnPrint.DropDownContent as StackPanel).Children[0];
                ucSearchFactor_Click(btn, null);
            }
        }

        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked print button's Tag names the print file; the rows are printed as the
                // grid currently filters and sorts them.
                if (grdFactor.ItemsSource != null)
                {
                    string repName = (sender as Button).Tag.ToString();
                    var records = GridManager<ClassFactor>.GetFilteredSortData(grdFactor);
                    // The date range passed to the report comes from dtpStart and dtpEnd alone and
                    // is null where no date is picked.
                    new csPrintPrepare().SearchFactorPrintArzi(repName, ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, records);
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
                // Prints the grid as currently shown through viewdev; 704 is the same key the
                // Excel export uses.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdFactor, viewdev, 704);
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
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdFactor, "تاریخ تسویه فاکتور", 704);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion // Print Controls 
        #region Search Controls

        #region Visitor
        /// <summary>
        /// Items are added directly to Items rather than through ItemsSource. The flag is set
        /// inside the loop, so an empty visitor list leaves it false.
        /// </summary>
        private void cmbVisitor_Loaded(object sender, RoutedEventArgs e)
        {
            if (!isLoaded)
            {
                List<ComboBoxItem> lstVisitors = new LoadComboBoxes().LoadVisitor();

                foreach (ComboBoxItem item in lstVisitors)
                {
                    cmbVisitor.Items.Add(item);
                    isLoaded = true;
                }

            }
        }
        #endregion // Visitor 
        #region Customer
        /// <summary>
        /// Space toggles the drop-down. While the drop-down is open it closes only when the name
        /// search box is empty, so a space can still be typed into a search. Enter moves focus to
        /// the next control.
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
            else if (e.Key == Key.Enter)
            {
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {
                // Moves keyboard focus to the next element in tab order from whichever element has
                // it now.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Opening the drop-down clears the selection. If a customer was then picked in
        /// CustomerFrm, index 1 is selected so that SearchBuyFactor's index &gt; 0 check passes and
        /// the customer ID is used.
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
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection here is what lets the closing handler tell a fresh pick apart
            // from index 0.
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }
        #endregion // Customer
        #region Delegats
        /// <summary>
        /// محاسبه مجموع ستونهاي مختلف هنگام ماركدن رديف
        /// </summary>
        private void updateTotal1()
        {
            // Marks the grid's current row and recomputes the totals over every marked row on this
            // page. The "0,##" format rounds to whole units with group separators, so 1234567.4
            // shows as 1,234,567 and an empty sum shows 0.
            try
            {
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = true;

                grdFactor.UpdateLayout();

                grdSumRow1.Visibility = Visibility.Visible;

                // Sum over decimal? skips null amounts and gives 0 when no row is marked.
                decimal TotalPrice = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Factor_TotalAmount) ?? 0;

                decimal TotalRemain = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Remain) ?? 0;

                txbtotalSum.Text = TotalPrice.ToString("0,##");

                txbtotalRemain1.Text = TotalRemain.ToString("0,##");


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion // Delegats
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        /// <summary>
        /// Mirror of updateTotal1 for unmarking; the sum row is hidden once no marked row remains,
        /// yet its figures are still refreshed.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = false;

                if (!(grdFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }

                decimal TotalPrice = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Factor_TotalAmount) ?? 0;

                decimal TotalRemain = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Sum(s => s.Remain) ?? 0;

                txbtotalSum.Text = TotalPrice.ToString("0,##");

                txbtotalRemain1.Text = TotalRemain.ToString("0,##");


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion // Search Controls 
        #region Grid Controls
        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Double-click either opens the factor in a tab or returns its ID for editing,
                // depending on isEditFactor.
                if (!isEditFactor)
                    ShowFactor();
                else if (isEditFactor)
                    GoToEditFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Go to edit Factor
        /// </summary>
        private void GoToEditFactor()
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    // The control must sit directly inside a Window; any other parent makes the
                    // cast null, and the catch block reports the failure.
                    idEditFactor = ((grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0);
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Go to show Factor Detail
        /// </summary>
        private void ShowFactor()
        {
            // Calls loadFactorConfirm on frmPass through reflection with six arguments (type, ID,
            // confirm flag, true, true, false). The returned content goes into a new closable tab
            // in tbcMain, tagged with the factor ID. Nothing happens if no row is selected,
            // frmPass is null or the method is missing.
            try
            {
                Window windowUser = frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    MethodInfo methodInfoType = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (methodInfoType != null)
                    {
                        // Both branches of the conditional give false, so isConfirm is false for
                        // every ReferID.
                        bool isConfirm = (ReferID == 51) ? false : false;

                        var Cnt = methodInfoType.Invoke(frmPass, new object[] { (grdFactor.SelectedItem as ClassFactor).Factor_ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_ID, isConfirm,true,true, false });

                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = Cnt;
                        TI.Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                        // "#.##" drops trailing zeros, so factor number 1234 gives the title
                        // suffix 1234 and 12.5 gives 12.5; a null number throws and is reported.
                        TI.Title = Lang.ChangLanguage("General.Factor", "فاکتور") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##");
                        tbcMain.Items.Add(TI);
                        // Focus is deferred through the dispatcher so it runs after the new tab
                        // has been added and laid out.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                       {
                           TI.Focus();
                       }));
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdFactor_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on key release does the same as a double-click.
                if (e.Key == Key.Enter && !isEditFactor)
                    ShowFactor();
                else if (e.Key == Key.Enter && isEditFactor)
                    GoToEditFactor();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under 114, so LoadForm restores it the next time the
                // control opens.
                new csSettDevGrid().SaveGridSetting(grdFactor.Columns.ToList(), 114);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion // Grid Controls 

        private void MenuPrintFactor_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Adds one menu item per print file from GetPrintFile(1, ...); each item's Tag names the
        /// print file that PrintFactor passes on.
        /// </summary>
        private void ContextMenu_Loaded(object sender, RoutedEventArgs e)
        {
            List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(1, "", 0);

            foreach (var item in lstPrint)
            {
                MenuItem men = new MenuItem()
                {
                    Header = item.FileTitle,
                    Tag = item.Tag
                };
                men.Click += PrintFactor;
                MenuPrintFactor.Items.Add(men);

            }
        }

        private void ucSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //اجرای میانبر ها
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM operationKey = KeyboardShortcut.KeyOperation;
                switch (operationKey)
                {
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled == true)
                            btnSearch_Click(sender, e);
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

        /// <summary>
        /// Prints every marked row on the current page with the clicked menu item's print file. The
        /// label passed along comes from the last search's ReferID: types 1, 2, 31 and 32 each have
        /// one, and any other value passes an empty label.
        /// </summary>
        private void PrintFactor(object sender, RoutedEventArgs e)
        {
            var lstSelect = (grdFactor.ItemsSource as List<ClassFactor>).Where(p => p.selectrow1 == true);
            if (lstSelect.Count() > 0)
            {
                csPrintPrepare PrintPrepare = new csPrintPrepare();
                string _tag = "";
                switch (ReferID)
                {
                    case 1:
                        _tag = "فاکتور خرید";
                        break;
                    case 2:
                        _tag = "فاکتور فروش";
                        break;

                    case 31:
                        _tag = "برگشت از خرید";
                        break;
                    case 32:
                        _tag = "برگشت از فروش";
                        break;
                    default:
                        break;
                }
                bool printReady = false;
                // Answering Yes sets printReady, which factorPrint receives for every factor in
                // this batch.
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantSeePreviewFactor", "آیا فاکتور ها مستقیم چاپ شوند؟")
                                              , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    printReady = true;
                foreach (ClassFactor item in lstSelect)
                {
                    // A null Factor_ID or Factor_ReferID throws here, and this method has no catch
                    // block.
                    PrintPrepare.factorPrint(item.Factor_ID.Value, item.Factor_ReferID.Value, (e.Source as MenuItem).Tag.ToString()
                       , SharedClassStatic.USID, _tag, null, printReady
                        , 0, false, false);
                }
            }
        }

        /// <summary>
        /// Index 1 and 2 sort by total amount ascending and descending, 3 and 4 by factor date
        /// ascending and descending, and index 0 leaves the order unchanged. Only the rows of the
        /// current page are reordered. Marks survive because the same row objects are kept.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var lst = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = (lst.OrderBy(s => s.Factor_TotalAmount)).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var lst = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = (lst.OrderByDescending(s => s.Factor_TotalAmount)).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    var lst = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = (lst.OrderBy(s => s.Factor_FactorDate)).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 4)
                {
                    var lst = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = (lst.OrderByDescending(s => s.Factor_FactorDate)).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Marked rows and all rows on the page are both sent as account document IDs;
                // Convert.ToInt64 turns a null ID into 0.
                List<long> lstMarkFactor = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.Factor_AccountDocID)).ToList();
                List<long> lstMarkAllVD = (grdFactor.ItemsSource as List<ClassFactor>).Select(w => Convert.ToInt64(w.Factor_AccountDocID)).ToList();

                bool bit = LoadOperationSelect.SaveMarks(lstMarkFactor, 0, 37, SharedClassStatic.USID, lstMarkAllVD, null, null);
                // A success message is shown only when SaveMarks returns true; a false result
                // shows nothing.
                if (bit)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"),
                                                      Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Restores saved marks by matching Factor_AccountDocID against MarkDetail_DocumentCodeID.
        /// It only sets flags and never clears them. The sum row is not recalculated here; only the
        /// checkbox handlers update it.
        /// </summary>
        private void LoadMark()
        {
            var lst = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
            var lstMark = LoadOperationSelect.LoadMarks(0, 37, SharedClassStatic.USID);
            foreach (var item in lst)
            {
                if (lstMark.Any(w => w.MarkDetail_DocumentCodeID == item.Factor_AccountDocID))
                    item.selectrow1 = true;
            }
            grdFactor.ItemsSource = null;
            grdFactor.ItemsSource = lst;

            if (lstMark != null)
                IsSelect = lstMark.Count + 1;
            else
                IsSelect = 1;
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 repeats the search on the current page but leaves ucPaging.TotalCount as it
                // was.
                if (e.Key == Key.F2)
                {
                    SearchBuyFactor();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        #endregion Methods 


    }
}
