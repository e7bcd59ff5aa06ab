/*
 * Shows a paged production journal in a DevExpress grid, filtered by user, customer, product,
 * number range and date/time range. The constructor fills the user combo and then binds a routed
 * command to the pager, so executing it reruns SearchProduceDetail. That method fetches one page
 * from ClassFillMyForm.GetProduceJournal, rebinds the grid, reapplies the user's saved marks
 * through LoadMark and returns the total row count to the pager. Row check boxes set each row's
 * selectrow1 flag, and a sum row totals ProduceDetail_TotalAmountBed over the flagged rows. Marks
 * can be saved and reloaded, and the print, preview, Excel and layout handlers all work on the
 * current grid.
 */
using FarsiLibrary.Utils;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using AccountingDataContext;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Grid;

namespace Design.DefinitionsWindows.fld_Produce.fld_ReportProduce
{
    /// <summary>
    /// Interaction logic for UcReportProduceJournal.xaml
    /// </summary>
    public partial class UcReportProduceJournal : UserControl
    {
        #region Definition

        /// <summary>
        /// Supplies the localized text for the message boxes and for the placeholder item in the
        /// user combo.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Mark category passed together with the current user id to both SaveMarks and LoadMarks,
        /// so marks saved here are the ones LoadMark reads back.
        /// </summary>
        int TypeMark = 1;
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts become buttons in the print
        /// drop-down.
        /// </summary>
        int atf = 149;
        /// <summary>
        /// Countdown set by LoadMark and decremented by updateTotal1; while it is above zero, a
        /// Checked event only decrements it instead of flagging a row.
        /// </summary>
        int IsSelect = 0;
        /// <summary>
        /// Saves and loads the row marks for this report.
        /// </summary>
        GetReportLoad LoadOperationSelect = new GetReportLoad();        
        #endregion
        /// <summary>
        /// Created in the constructor, handed to the pager and bound to OnChangeIndexCommandHandler
        /// in PagingInitial.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        public UcReportProduceJournal()
        {
            InitializeComponent();
            // The user list is filled first because the initial search in PagingInitial reads
            // cmbUsers; index 0 means no user filter.
            LoadUser();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportProduceJournal));
            // changedIndex must already exist here, because this call assigns it to the pager and
            // also runs the first search.
            PagingInitial();

        }

        #region Method

        /// <summary>
        /// Runs when the pager executes changedIndex; SearchProduceDetail reads the pager's current
        /// PageIndex and PageSize itself, and the returned count becomes the pager's total.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int i = ucPaging.PageIndex;
            int j = ucPaging.PageSize;
            ucPaging.TotalCount = SearchProduceDetail();
        }
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmBinding = new CommandBinding() { Command = changedIndex };
                cmBinding.Executed += OnChangeIndexCommandHandler;
                // The binding sits on this control, so the command the pager raises inside it is
                // caught here.
                this.CommandBindings.Add(cmBinding);
                // First load of page data, using the default filters.
                ucPaging.TotalCount = SearchProduceDetail();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Adds a placeholder item with Tag 0 at index 0 and selects it; SearchProduceDetail only
        /// sends a user id when SelectedIndex is above 0.
        /// </summary>
        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> q = new LoadComboBoxes().LoadUsers();
                q.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = q;
                cmbUsers.SelectedIndex = 0;
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
        /// <summary>
        /// Returns the total row count reported through GetProduceJournal's out parameter. The
        /// result is 0 when validation fails, in which case the grid is left unchanged, or when any
        /// step throws, since rowcount keeps its initial value.
        /// </summary>
        private int SearchProduceDetail()
        {
            int rowcount = 0;
            try
            {
                decimal summ = 0;
                int? start = null;
                int? end = null;
                // An empty box leaves that end of the number range open; non-numeric text makes
                // int.Parse throw, which the catch below turns into a result of 0.
                if (txtStartNum.Text != "")
                {
                    start = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    end = int.Parse(txtEndNum.Text);
                }
                // An empty start date falls back to 1 Jan 1800 and an empty start time to 00:00,
                // so the lower bound covers every earlier record. The query below receives the raw
                // picker dates, and the times of these combined values when a time is picked.
                DateTime start1 = ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime ?? new DateTime(1800, 1, 1);
                // The picked time replaces the time part of the date, seconds set to 0: picking
                // 08:30 gives 08:30:00, and no time gives 00:00:00.
                DateTime dats = new DateTime(start1.Year, start1.Month, start1.Day, tpkStart.Value?.Hour ?? 0
                    , tpkStart.Value?.Minute ?? 0, 0);
                // With no end date, the fallback lies 100 years after the current time.
                DateTime end1 = ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime ?? DateTime.Now.AddYears(100);
                // Seconds are fixed at 59 so the whole end minute is included: no time gives
                // 23:59:59, and picking 17:45 gives 17:45:59.
                DateTime date = new DateTime(end1.Year, end1.Month, end1.Day,
                   tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Comparing nullable ints is false when either side is null, so a one-sided range
                // such as start 10 with an empty end passes.
                if (start > end)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // Only the date parts are compared, so start and end on the same day pass even
                // when the start time is later than the end time.
                if (((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime != null &&
                    ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime != null &&
                    (((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime.Value.Date >
                    ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime.Value.Date))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // Customer and product filters are sent only when the search control holds a
                // non-zero id and its combo is past the placeholder index. The user filter is the
                // Tag of the chosen item, and paging comes from the pager.
                var result = new ClassFillMyForm().GetProduceJournal(cmbUsers.SelectedIndex > 0 ? 
                        int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : 
                        (int?)null, ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? 
                        ucCustomer.CustomerCode.ID : (int?)null, ucProduct.SelectedProduct != null && 
                        ucProduct.SelectedProduct.Product_ID != 0 && cmbProduct.SelectedIndex > 0 ? 
                        ucProduct.SelectedProduct.Product_ID : (int?)null,
                        ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime
                    , ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime, start, end
                    ,tpkStart.Value == null ? (TimeSpan?)null : dats.TimeOfDay, tpkEnd.Value == null ? (TimeSpan?)null : date.TimeOfDay, ucPaging.PageIndex, ucPaging.PageSize, out rowcount
                    );
                grdSaleBuy1.ItemsSource = null;
                grdSaleBuy1.ItemsSource = result;
                // Must follow the rebind, because LoadMark reads the grid's ItemsSource to flag
                // the marked rows.
                LoadMark();
                txtSumPrice.Text = summ.ToString("#,##");

            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
            return rowcount;
        }
        #endregion

        #region Event

        /// <summary>
        /// Resets to page 1 so a changed filter starts from the first page, then stores the new
        /// total count in the pager.
        /// </summary>
        private void btnSearch_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount =  SearchProduceDetail();

            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
        /// <summary>
        /// Called from the Checked handler. It flags the grid's selected row, shows the sum row,
        /// and writes the total of ProduceDetail_TotalAmountBed over all flagged rows with group
        /// separators and no decimals.
        /// </summary>
        private void updateTotal1()
        {
            try
            {
                if (IsSelect != 0)
                {
                    IsSelect--;
                }
                // Example: after LoadMark with 3 marks, IsSelect is 4; the first three calls bring
                // it to 1 without flagging, and the fourth reaches 0 and flags the row. After
                // that, every call flags.
                if (IsSelect == 0)
                    (grdSaleBuy1.SelectedItem as csProduceDetail).selectrow1 = true;
                grdSaleBuy1.UpdateLayout();
                grdSumRow1.Visibility = System.Windows.Visibility.Visible;
                decimal rowsum1 = (grdSaleBuy1.ItemsSource as List<csProduceDetail>)
                                .Where(w => w.selectrow1 == true)
                                .Sum(s => s.ProduceDetail_TotalAmountBed);
                txbtotal1.Text = rowsum1.ToString("0,##");
            }
            catch (Exception u)
            {
                ClassExceptions.exeption(u, "");
            }
        }

        /// <summary>
        /// Clears the flag on the selected row, hides the sum row once no row is flagged, and
        /// recomputes the total, which is 0 when none remain.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdSaleBuy1.SelectedItem as csProduceDetail).selectrow1 = false;
                if (!(grdSaleBuy1.ItemsSource as List<csProduceDetail>)
                               .Any(w => w.selectrow1 == true))
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Collapsed;
                }
                decimal rowsum = (grdSaleBuy1.ItemsSource as List<csProduceDetail>)
                                .Where(w => w.selectrow1 == true)
                                .Sum(s => s.ProduceDetail_TotalAmountBed);
                txbtotal1.Text = rowsum.ToString("0,##");
            }
            catch (Exception u)
            {
                ClassExceptions.exeption(u, "");
            }
        }

        /// <summary>
        /// Goes through updateTotal1 so the IsSelect countdown is respected.
        /// </summary>
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        /// <summary>
        /// Clears the selection and moves focus to the customer search text box.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        /// <summary>
        /// Shows index 1 once a customer with ID above 0 has been chosen; the search sends the
        /// customer only when SelectedIndex is above 0.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (ucCustomer.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        /// <summary>
        /// Space toggles the drop-down. While it is open, Space closes it only when the search text
        /// is empty, so a space typed into a non-empty search reaches the text box.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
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
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
        #region Print
        /// <summary>
        /// Builds one button per layout returned by GetPrintFile and attaches the shared print
        /// handler to each.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops the buttons from being duplicated if Loaded fires again,
                // which WPF can do when the control is reloaded.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucReportSaleBuy1_Click;
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
        /// <summary>
        /// The button's Tag supplies the layout file name passed to PrintJournalStorage.
        /// </summary>
        private void ucReportSaleBuy1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string namefile = (sender as Button).Tag.ToString();
                string name = (sender as Button).Content.ToString();
                // Prints the rows as the grid currently filters and sorts them, not the raw page
                // list.
                List<csProduceDetail> list = GridManager<csProduceDetail>.GetFilteredSortData(grdSaleBuy1);
                new csPrintPrepare().PrintJournalStorage(namefile, SharedClassStatic.USID, 
                    ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart)?.SelectedDateTime,
                    ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd)?.SelectedDateTime, list);
                // Records a log entry carrying the same start and end dates that were printed.
                new csSaveLog().SaveLog(900, 0, null, null, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime);
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        /// <summary>
        /// The main part of the split button prints with the first layout button; with no layouts,
        /// nothing happens. Null event args are accepted because the print handler does not read
        /// them.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var firstButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuy1_Click(firstButton, null);
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
        #endregion
        /// <summary>
        /// Sends the ids of the flagged rows and the ids of every row on the current page to
        /// SaveMarks, using TypeMark and the current user. The message shows only when it returns
        /// true; on false nothing is shown.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<long> lst = (grdSaleBuy1.ItemsSource as List<csProduceDetail>).Where(w => w.selectrow1 == true)
                    .Select(w => Convert.ToInt64(w.ProduceDetail_ProduceID)).ToList();
                List<long> lstDoc = (grdSaleBuy1.ItemsSource as List<csProduceDetail>)
                    .Select(w => Convert.ToInt64(w.ProduceDetail_ProduceID)).ToList();
                bool saved = LoadOperationSelect.SaveMarks(lst, 0, TypeMark, SharedClassStatic.USID, lstDoc);
                if (saved == true)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        /// <summary>
        /// Reapplies the saved marks to the rows already in the grid.
        /// </summary>
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadMark();
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
        /// <summary>
        /// Flags each row whose ProduceDetail_ProduceID matches a saved mark. Rows without a mark
        /// keep their current flag, because flags are only set here, never cleared. The flagged
        /// list is then rebound.
        /// </summary>
        void LoadMark()
        {
            // ToList makes a new list holding the same row objects, so the flags set below are
            // visible through the rebound list.
            List<csProduceDetail> lst = (grdSaleBuy1.ItemsSource as List<csProduceDetail>).ToList();
            List<MarkDetail> lstMark = LoadOperationSelect.LoadMarks(0, TypeMark, SharedClassStatic.USID);
            foreach (var item in lst)
            {
                if (lstMark.Any(w => w.MarkDetail_DocumentCodeID == item.ProduceDetail_ProduceID))
                    item.selectrow1 = true;
            }
            grdSaleBuy1.ItemsSource = null;
            grdSaleBuy1.ItemsSource = lst;
            // Example: 3 saved marks set IsSelect to 4, which delays flagging in updateTotal1 as
            // traced there.
            IsSelect = lstMark != null ? lstMark.Count + 1 : 1;
        }

        private void brnPrintDevGeid_Click(object sender, RoutedEventArgs e)
        {
            // Opens a DevExpress print preview of the grid's TableView.
            PrintableControlLink link = new PrintableControlLink((TableView)grdSaleBuy1.View);
                       DevExpress.Xpf.Printing.PrintHelper.ShowPrintPreview(grdSaleBuy1, link);
        }

        private void grdSaleBuy1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && grdSaleBuy1.CurrentCellValue == null)
            {
                btnShow_Click(sender, e);
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through the shared settings helper, passing viewdev and a fixed
                // report code.
                new csGeneralSettingControlOperation().PrintDev(grdSaleBuy1, viewdev, 900);                 
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid to Excel under a fixed title string and the same report code
                // used for printing.
                new csGeneralSettingControlOperation().ExcelExport(grdSaleBuy1, "گزارشات تولید - دفتر روزنامه", 900);
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        /// <summary>
        /// Saves the grid's column layout under a fixed settings key whenever the expander
        /// collapses.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdSaleBuy1.Columns.ToList(), 152);
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to an operation that is then read from
                // KeyboardShortcut.KeyOperation; only Show is handled here.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM KeyOperation = KeyboardShortcut.KeyOperation;
                switch (KeyOperation)
                {
                    case KeyOperationM.Show:
                        // The shortcut runs a search only while the search button is enabled.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception exceptions)
            {
                ClassExceptions.exeption(exceptions, "");
            }
        }

        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }


        #endregion

        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Any state other than index 0 becomes index 1, including -1, which is what opening the
        /// drop-down leaves if no item is picked. The search still separately requires a non-null
        /// product with a non-zero Product_ID.
        /// </summary>
        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedIndex == 0)
            {
                cmbProduct.SelectedIndex = 0;
            }
            else
            {
                cmbProduct.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Clears the selection and moves focus to the product search text box.
        /// </summary>
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }
    }
}
