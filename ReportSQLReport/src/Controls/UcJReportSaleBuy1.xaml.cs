/*
 * Provides a filterable, paged report of buy or sale invoice headers, where referId 1 selects the
 * buy variant and 2 the sale variant. The constructor fills the combo boxes, sets default times,
 * wires the pager command and runs the first search. SearchFactorDetail is the single query path:
 * it reads every filter control, calls GetFactorsHeader for one page, binds the rows and then
 * applies saved marks through LoadMark. Marked rows feed a sum row computed by CalculateRas. Other
 * handlers print, export, open a document or its detail lines in a modal window, and sort or mark
 * the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.AsanMessageBox;

using Report.fld_Report;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Printing;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.GetFromSharedDLL;
using static SharedDLL.ClassExceptions;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using AccountingDataContext;
using System.Reflection;

namespace Report.SQLReport.Controls
{
    /// <summary>
    /// Interaction logic for UcJReportSaleBuy1.xaml
    /// </summary>
    public partial class UcJReportSaleBuy1 : UserControl
    {
        /// <summary>
        /// Host object reached by reflection in btnShow_Click; when null, the show command does
        /// nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Rows returned by the last successful search; the grid is bound to this list.
        /// </summary>
        List<ClassFactor> lstFactorResult = new List<ClassFactor>();
        csLanguageManage Lang = new csLanguageManage();
        GetAttribute LoadOperation = new GetAttribute();
        /// <summary>
        /// 1 selects the buy report and 2 the sale report; this choice drives grid-layout keys,
        /// access checks, log codes and mark type.
        /// </summary>
        int referId = 0;
        /// <summary>
        /// Never assigned in the shown code, so the search always passes it as a null filter.
        /// </summary>
        int? AvarezMAliatId = null;
        bool IsFirst = false;
        /// <summary>
        /// Mark category used by SaveMarks and LoadMarks; replaced by a RequestDocument value when
        /// referId is 1 or 2, otherwise stays 1.
        /// </summary>
        int TypeMark = 1;
        /// <summary>
        /// Key passed to GetPrintFile when the print drop-down is built.
        /// </summary>
        int atf = 7;
        int IsSelect = 0;
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        /// <summary>
        /// Parameterless constructor only builds the XAML and hides money columns; it wires no
        /// pager command and runs no search.
        /// </summary>
        public UcJReportSaleBuy1()
        {
            InitializeComponent();
            ColumnVisibility();
        }
        public UcJReportSaleBuy1(int _referId = 0)
        {
            // Stored before InitializeComponent because the switch below and every later handler
            // read it.
            referId = _referId;
            IsFirst = true;
            InitializeComponent();
            // Index 0 is the one entry that cmbSortGrid_DropDownClosed leaves unsorted.
            cmbSortGrid.SelectedIndex = 0;
            // User option 452 controls whether the time pickers are shown. While they are hidden
            // the search sends no time range.
            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }
            #region aDefaultProp
            cmbCustomer.TabIndex = 1;
            cmbCustomer.Focus();
            #endregion
            try
            {
                switch (referId)
                {
                    case 1:
                        // Loads saved column layout under key 118 for buy and 119 for sale;
                        // Expander_Collapsed_1 saves under the same keys.
                        new csSettDevGrid().LoadGridSetting(grdSaleBuy1.Columns.ToList(), 118);
                        TypeMark = (int)RequestDocument.Buy_Factor_General;
                        break;
                    case 2:
                        new csSettDevGrid().LoadGridSetting(grdSaleBuy1.Columns.ToList(), 119);
                        TypeMark = (int)RequestDocument.Sell_Factor_General;
                        break;
                }
                // Visitor and user combos must be filled before PagingInitial, because the first
                // search reads their SelectedIndex.
                LoadVisitor();
                LoadUser();
                // Only Hour and Minute of these pickers are read by the search, so the date part
                // here has no effect; the defaults give a 00:00 to 23:59 day range.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
                // Created before PagingInitial, which hands it to the pager and binds it to
                // OnChangeIndexCommandHandler.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcJReportSaleBuy1));
                PagingInitial();
                // Runs after the first search, so columns are removed from a grid that is already
                // bound.
                ColumnVisibility();

            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void ColumnVisibility()
        {
            try
            {
                // When user option 22 is false, the amount, tax, dues and remain columns and the
                // sum text are removed for the life of the control.
                if (new ClassUserOptions().UserOption_boolValue(22) == false)
                {
                    grdSaleBuy1.Columns.Remove(colTotalamout);
                    grdSaleBuy1.Columns.Remove(colRemain);
                    grdSaleBuy1.Columns.Remove(colTax);
                    grdSaleBuy1.Columns.Remove(colDues);
                    grdSaleBuy1.Columns.Remove(colTaxDues);
                    grdSaleBuy1.Columns.Remove(colRemainCustomer);
                    txtSumPrice.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        #region Paging

        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Runs when the pager changes page; reruns the search with the pager's current index and
        /// size and refreshes the total count.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int PageIndex = ucPaging.PageIndex;
            int PageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchFactorDetail();
        }
        /// <summary>
        /// Binds the pager command to this control, then runs the first search so the pager starts
        /// with a real total count.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmdbind = new CommandBinding(changedIndex);
                cmdbind.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cmdbind);
                ucPaging.TotalCount = SearchFactorDetail();
            }
            catch (Exception ex)
            {
                exeption(ex);
            }

        }
        #endregion Paging
        /// <summary>
        /// Fills the visitor combo and puts a select-all entry with Tag 0 at index 0; the search
        /// treats index 0 as no visitor filter.
        /// </summary>
        private void LoadVisitor()
        {
            try
            {
                List<ComboBoxItem> items1 = new LoadComboBoxes().LoadVisitor();
                items1.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // ItemsSource is cleared before reassigning so the combo rebinds to the new list.
                cmbVisitor.ItemsSource = null; cmbVisitor.ItemsSource = items1; cmbVisitor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Same pattern as LoadVisitor for the user combo; index 0 means no user filter.
        /// </summary>
        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> items1 = new LoadComboBoxes().LoadUsers();
                items1.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null; cmbUsers.ItemsSource = items1; cmbUsers.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Returns the total record count for the pager, or 0 when validation fails or any
        /// exception is caught; the grid and sum text change only on success.
        /// </summary>
        private int SearchFactorDetail()
        {
            int cnt = 0;
            try
            {
                decimal totalprice = 0;
                int? startNum = null;
                int? endNUm = null;
                decimal? startRequest = null;
                decimal? endRequest = null;
                // Empty boxes stay null and add no filter; non-numeric text makes int.Parse throw,
                // the catch reports it and 0 is returned.
                if (txtStartNum.Text != "")
                {
                    startNum = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    endNUm = int.Parse(txtEndNum.Text);
                }
                if (txtRequestStartNumber.Text != "")
                {
                    // Request numbers are parsed as int and widened to decimal?, so fractional
                    // input is rejected.
                    startRequest = (int.Parse(txtRequestStartNumber.Text));
                }
                if (txtRequestEndNumber.Text != "")
                {
                    endRequest = (int.Parse(txtRequestEndNumber.Text));
                }
                // The pager's today switch overwrites the start date picker before the range is
                // built.
                if (ucPaging.IsToday) { dtpStart.SelectedDateTime = DateTime.Today; }
                // The date comes from dtpStart and the hour and minute from tpkStart, with seconds
                // zero. For example, a start day D with tpkStart at 08:30 gives D 08:30:00. The
                // 1800 fallback is only used to build the value; a null picker still sends no
                // start filter below.
                DateTime StartDate = new DateTime((dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1, 0, 0, 0)).Year, (dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1, 0, 0, 0)).Month, (dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1, 0, 0, 0)).Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                // Same combination for the end, with seconds fixed at 59, and hour and minute
                // defaulting to 23:59 when tpkEnd is empty. For example, an end day D with tpkEnd
                // at 17:45 gives D 17:45:59.
                DateTime EndDate = new DateTime((dtpEnd.SelectedDateTime ?? new DateTime(DateTime.Now.AddYears(100).Year, DateTime.Now.AddYears(100).Month, DateTime.Now.AddYears(100).Day, 0, 0, 0)).Year, (dtpEnd.SelectedDateTime ?? new DateTime(DateTime.Now.AddYears(100).Year, DateTime.Now.AddYears(100).Month, DateTime.Now.AddYears(100).Day, 0, 0, 0)).Month, (dtpEnd.SelectedDateTime ?? new DateTime(DateTime.Now.AddYears(100).Year, DateTime.Now.AddYears(100).Month, DateTime.Now.AddYears(100).Day, 0, 0, 0)).Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);
                // Lifted comparisons on nullables are false when either side is null, so a range
                // is checked only when both ends are filled. For example, start 50 with end 40
                // shows the error and returns 0.
                if (startNum > endNUm || startRequest > endRequest)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                // Only the date parts are compared, so the same day with a later start time passes
                // this check.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                    dtpStart.SelectedDateTime?.Date > dtpEnd.SelectedDateTime?.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                // Filters are positional: user, customer, dates, invoice numbers, referId, times,
                // visitor, two unused nulls, AvarezMAliatId and request numbers, then the page
                // index and size. It returns one page of rows plus the total count and total price
                // through the out parameters.
                lstFactorResult = new Report.SQLReport.Classess.ClassFillMyForm().GetFactorsHeader
                    (
                    cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                    (ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0) ? ucCustomer.CustomerCode.ID : (int?)null,
                    dtpStart.SelectedDateTime != null ? StartDate : (DateTime?)null,
                    dtpEnd.SelectedDateTime != null ? EndDate : (DateTime?)null,
                    startNum,
                    endNUm,
                    referId,
                    stpTime.Visibility == Visibility.Visible ? StartDate.TimeOfDay : (TimeSpan?)null,
                    stpTime.Visibility == Visibility.Visible ? EndDate.TimeOfDay : (TimeSpan?)null,
                    cmbVisitor.SelectedIndex > 0 ? int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                    null,
                    null,
                    AvarezMAliatId,
                    startRequest,
                    endRequest,
                    ucPaging.PageIndex, ucPaging.PageSize,
                    out cnt,
                    out totalprice
                    );
                grdSaleBuy1.ItemsSource = null;
                grdSaleBuy1.ItemsSource = lstFactorResult;
                // Marks are reapplied on each search, because each page arrives as new rows with
                // selectrow1 unset.
                LoadMark();
                // The "#,##" format prints 1234567 as "1,234,567" and prints an empty string for a
                // total of 0.
                txtSumPrice.Text = totalprice.ToString("#,##");
                IsFirst = false;
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
            return cnt;
        }
        #region EventHandler

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new search always returns to page 1, so a filter change cannot land on a page
                // past the new total.
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount = SearchFactorDetail();
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Opening the drop-down clears the selection and moves focus into the customer search box
        /// inside it.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 (no customer) is kept; otherwise index 1 is selected once a customer ID
                // exists, and the search checks this index together with the ID.
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (ucCustomer.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens a closed drop-down. On an open one it closes the drop-down only
                // while the search box is empty, so spaces can still be typed into a name.
                if (e.Key == Key.Space)
                {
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
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Rebuilds the print menu from the print-file list each time it loads, clearing old
        /// entries first so they are not duplicated, and hooks each button to
        /// ucReportSaleBuy1_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> l = new csReportFilePrint().GetPrintFile(atf, "");
                foreach (csReportFilePrint item in l)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReportSaleBuy1_Click);
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Shared print path. It checks buy or sale access by referId, then prints the grid's
        /// filtered and sorted rows using the button's Tag as print name and its Content as
        /// description, then writes a log entry with the date range.
        /// </summary>
        private void ucReportSaleBuy1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (referId == 1 ? !csForSetting.CheckAccessUser((int)ConstMenu.Buy_Fctr_Gen) : !csForSetting.CheckAccessUser((int)ConstMenu.Sale_Fctr_Gn))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                string NamePrint = (sender as Button).Tag.ToString();
                string description = (sender as Button).Content.ToString();
                // Takes rows as the grid currently shows them, so grid filters and sorting carry
                // into the printout, limited to the loaded page.
                List<ClassFactor> lst = GridManager<ClassFactor>.GetFilteredSortData(grdSaleBuy1);
                new csPrintPrepare().SaleBuyPrint(NamePrint, SharedClassStatic.USID, dtpStart?.SelectedDateTime, dtpEnd?.SelectedDateTime, this.ToolTip?.ToString(), lst, description);
                new csSaveLog().SaveLog(referId == 1 ? (int)ConstMenu.Buy_Fctr_Gen : (int)ConstMenu.Sale_Fctr_Gn, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The split button's main part runs the first print entry; the null event args are
                // not read by the print handler.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button pButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuy1_Click(pButton, null);
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void brnPrintDevGeid_Click(object sender, RoutedEventArgs e)
        {
            // Prints the grid's table view as displayed, through the DevExpress print preview.
            PrintableControlLink plover = new PrintableControlLink((DevExpress.Xpf.Grid.TableView)grdSaleBuy1.View);
            PrintHelper.ShowPrintPreview(grdSaleBuy1, plover);
        }
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the buy menu code for referId 1 and the sale code for any other value, as
                // the export and print paths do.
                new csGeneralSettingControlOperation().PrintDev(grdSaleBuy1, viewdev, referId == 1 ? (int)ConstMenu.Buy_Fctr_Gen : (int)ConstMenu.Sale_Fctr_Gn);
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The export title and menu code are both chosen by referId in the same way.
                new csGeneralSettingControlOperation().ExcelExport(grdSaleBuy1, referId == 1 ? "دفتر خرید1" : "دفتر فروش 1 ", referId == 1 ? (int)ConstMenu.Buy_Fctr_Gen : (int)ConstMenu.Sale_Fctr_Gn);
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }

        /// <summary>
        /// Opens the selected row's accounting document by calling loadAccountingDocumentConfirm on
        /// the host through reflection. Nothing happens when there is no host, no selection or no
        /// such method.
        /// </summary>
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdSaleBuy1.SelectedItem == null)
                    return;
                Window wn = frmPass as Window;
                int? cod = (grdSaleBuy1.SelectedItem as ClassFactor).Factor_AccountDocID;
                if (frmPass != null)
                {
                    MethodInfo method = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                    if (method != null)
                    {
                        // Convert.ToInt32 on a null document ID gives 0. The result returned by
                        // the host is shown as the content of a modal window.
                        object result = method.Invoke(frmPass, new object[] { Convert.ToInt32(cod), true, false });
                        Window pWindow = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = result
                        };
                        pWindow.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }

        /// <summary>
        /// Double-click opens the selected invoice's detail lines in UcReportSaleBuy2, in a modal
        /// window that uses this control's font.
        /// </summary>
        private void grdSaleBuy1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (grdSaleBuy1.SelectedItem != null)
            {
                List<ClassFactorDetail> lst = (grdSaleBuy1.SelectedItem as ClassFactor).FactorDetailList.ToList();
                UcReportSaleBuy2 m = new UcReportSaleBuy2(lst, referId);
                Window w = new Window();
                w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                w.Content = m;
                w.FontFamily = this.FontFamily;
                w.FontSize = this.FontSize;
                w.ShowDialog();
            }
        }

        #endregion
        /// <summary>
        /// Saves marks for the current page: the IDs of checked rows plus the IDs of all shown
        /// rows, under TypeMark and the current user. A confirmation appears only when SaveMarks
        /// returns true.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Converting Factor_AccountDocID to long turns a null ID into 0.
                List<long> selectedItems = (grdSaleBuy1.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1 == true).Select(w => Convert.ToInt64(w.Factor_AccountDocID)).ToList();
                List<long> allItems = (grdSaleBuy1.ItemsSource as List<ClassFactor>).Select(w => Convert.ToInt64(w.Factor_AccountDocID)).ToList();
                bool result = LoadOperationSelect.SaveMarks(selectedItems, 0, TypeMark, SharedClassStatic.USID, allItems);
                if (result == true)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Reapplies saved marks to the current page without running a new search.
        /// </summary>
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadMark();
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Sets selectrow1 on rows whose document ID matches a saved mark. It never clears a check,
        /// so existing checks are kept. It throws if the grid has no list bound.
        /// </summary>
        private void LoadMark()
        {
            List<ClassFactor> lst = (grdSaleBuy1.ItemsSource as List<ClassFactor>).ToList();
            List<MarkDetail> mks = LoadOperationSelect.LoadMarks(0, TypeMark, SharedClassStatic.USID);
            foreach (var item in lst)
            {
                if (mks.Any(w => w.MarkDetail_DocumentCodeID == item.Factor_AccountDocID)) item.selectrow1 = true;
            }
            // Rebinding makes the grid show the changed checkbox values.
            grdSaleBuy1.ItemsSource = null;
            grdSaleBuy1.ItemsSource = lst;
            IsSelect = (mks != null ? mks.Count : 0) + 1;
            // The sum row is shown, and CalculateRas run, only while at least one row is checked.
            if (grdSaleBuy1.ItemsSource != null)
            {
                if (!(grdSaleBuy1.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }
        }
        private void grdSaleBuy1_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            // Enter on an empty cell opens the document, as btnShow does.
            if (e.Key == Key.Return && grdSaleBuy1.CurrentCellValue == null)
            {
                btnShow_Click(sender, e);
            }
        }
        /// <summary>
        /// Collapsing the expander saves the column layout under the same 118 or 119 key the
        /// constructor loaded; other referId values save nothing.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                switch (referId)
                {
                    case 1:
                        new csSettDevGrid().SaveGridSetting(grdSaleBuy1.Columns.ToList(), 118);
                        break;
                    case 2:
                        new csSettDevGrid().SaveGridSetting(grdSaleBuy1.Columns.ToList(), 119);
                        break;
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation as shared state, which is read on the
                // next line.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        // The search shortcut runs only while the search button is enabled.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }

        /// <summary>
        /// Reorders only the rows already loaded, not the whole result set. Indexes 1-6 sort total
        /// amount, invoice date and TaxDues, each ascending then descending; index 0 leaves the
        /// order unchanged.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var listFactor = ((List<ClassFactor>)grdSaleBuy1.ItemsSource);
                    grdSaleBuy1.ItemsSource = null;
                    grdSaleBuy1.ItemsSource = listFactor.OrderBy(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var listFactor = ((List<ClassFactor>)grdSaleBuy1.ItemsSource);
                    grdSaleBuy1.ItemsSource = null;
                    grdSaleBuy1.ItemsSource = listFactor.OrderByDescending(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    var listFactor = ((List<ClassFactor>)grdSaleBuy1.ItemsSource);
                    grdSaleBuy1.ItemsSource = null;
                    grdSaleBuy1.ItemsSource = listFactor.OrderBy(s => s.Factor_FactorDate).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 4)
                {
                    var listFactor = ((List<ClassFactor>)grdSaleBuy1.ItemsSource);
                    grdSaleBuy1.ItemsSource = null;
                    grdSaleBuy1.ItemsSource = listFactor.OrderByDescending(s => s.Factor_FactorDate).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 5)
                {
                    var listFactor = ((List<ClassFactor>)grdSaleBuy1.ItemsSource);
                    grdSaleBuy1.ItemsSource = null;
                    grdSaleBuy1.ItemsSource = listFactor.OrderBy(s => s.TaxDues).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 6)
                {
                    var listFactor = ((List<ClassFactor>)grdSaleBuy1.ItemsSource);
                    grdSaleBuy1.ItemsSource = null;
                    grdSaleBuy1.ItemsSource = listFactor.OrderByDescending(s => s.TaxDues).ToList();
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Any cell edit flips the selected row's selectrow1 flag; only an edit in colSelect also
        /// refreshes the sum row's visibility and totals.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            if (grdSaleBuy1.SelectedItem == null) return;
            if ((grdSaleBuy1.SelectedItem as ClassFactor).selectrow1 == false)
                (grdSaleBuy1.SelectedItem as ClassFactor).selectrow1 = true;
            else
                (grdSaleBuy1.SelectedItem as ClassFactor).selectrow1 = false;
            if (e.Column == colSelect && grdSaleBuy1.ItemsSource != null)
            {

                if (!(grdSaleBuy1.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }
        }
        /// <summary>
        /// Builds one entry per checked row from its count, invoice date, total amount and clearing
        /// date. CalculateRasReport2 then returns the average date and price as display strings for
        /// the sum row.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                String RasDate = "", RasPrice = "";
                List<SharedDLL.fld_ControlClass.ChequAvrage.csRasCheque> csRasCheques = new List<SharedDLL.fld_ControlClass.ChequAvrage.csRasCheque>();
                csRasCheques = ((grdSaleBuy1.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).ToList()).Select(c => new SharedDLL.fld_ControlClass.ChequAvrage.csRasCheque
                {

                    Ras_Count = c.TotalCount,
                    Ras_Date = c.Factor_FactorDate,
                    Ras_Price = c.Factor_TotalAmount,
                    Ras_Date_Effected = c.Factor_ClearingDate,
                }).ToList();

                new GetAverageChequ().CalculateRasReport2(csRasCheques, out RasDate, out RasPrice);
                txbRasPrice.Text = RasPrice;
                txbRasDate.Text = RasDate;
            }
            catch (Exception e)
            {
                exeption(e);
            }
        }
        private void txtStartNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Enter copies the start number into an empty end box, so a single number
                    // becomes a one-value range. For example, start 120 with an empty end searches
                    // 120 to 120; an end already filled is kept.
                    txtEndNum.Text = txtEndNum.Text == "" ? txtStartNum.Text : txtEndNum.Text;
                    txtEndNum.Focus(); txtEndNum.SelectAll();
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void txtEndNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Like the search button, Enter here starts again from page 1 and updates the
                    // pager's total count.
                    btnSearch_Click_1(sender, e);
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void txtRequestStartNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Same rule as the invoice-number pair: an empty end box takes the start
                    // request number before focus moves to it.
                    txtRequestEndNumber.Text = txtRequestEndNumber.Text == "" ? txtRequestStartNumber.Text : txtRequestEndNumber.Text;
                    txtRequestEndNumber.Focus(); txtRequestEndNumber.SelectAll();
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void txtRequestEndNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Enter in the end box runs a full search from page 1.
                    btnSearch_Click_1(sender, e);
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
    }
}
