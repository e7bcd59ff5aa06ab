/*
 * Shows a paged grid of journal rows for one of two report modes, filtered by date, an optional
 * time range, user and float code. The constructor taking referId sets up the mode-dependent state
 * (grid layout key, mark type, visible amount column), fills the filter combos and wires the
 * paging control's command, which runs the first search. SearchPayAll is the single query path:
 * the view button, the Search shortcut and each page change call it, and it returns the total
 * count for the pager. After each search LoadMark re-applies the user's saved marks, and the
 * marked rows drive the summary row built by CalculateRas. Printing, Excel export and mark saving
 * work on the rows currently bound to grdAllPay.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Microsoft.Windows.Controls;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using FarsiLibrary.WPF.Controls;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.fld_AccountDocument;


#endregion

namespace Report.SQLReport.Controls
{
    /// <summary>
    ///     Interaction logic for ucReportAllPay.xaml
    /// </summary>
    public partial class UcReportAllPay
    {
        /// <summary>
        /// Routed command shared by the paging control and the command binding added in
        /// PagingInitial; only the constructor taking referId creates it.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Rows returned by the latest search, which is one page only.
        /// </summary>
        private List<ClassCash> lstFactorResult = new List<ClassCash>();
        private readonly csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Mark category used when saving and loading marks: 20 when referId is 3 and 21 for any
        /// other referId; the parameterless constructor leaves it at 1.
        /// </summary>
        private int TypeMark = 1;
        /// <summary>
        /// Report mode: 3 and 4 pick different access codes, grid layout keys and queries in
        /// SearchPayAll.
        /// </summary>
        private readonly int referId ;
        /// <summary>
        /// Key passed to GetPrintFile to fetch the print buttons for this report.
        /// </summary>
        private readonly int atf = 35;
        /// <summary>
        /// Count of saved marks plus one, set by LoadMark and MenuSelectMark.
        /// </summary>
        private int IsSelect = 0;
        /// <summary>
        /// Shared instance used by MenuSaveMark and LoadMark for saving and loading marks.
        /// </summary>
        private readonly GetReportLoad LoadOperationSelect = new GetReportLoad();

        /// <summary>
        /// Only fills the user combo; grid settings, float codes, time pickers and paging are set
        /// up by the other constructor alone.
        /// </summary>
        public UcReportAllPay()
        {
            InitializeComponent();
            LoadUser();
            cmbUsers.SelectedIndex = 0;
        }

        private void LoadUser()
        {
            try {
                // Index 0 becomes a placeholder with Tag 0, so SearchPayAll and the print header
                // treat SelectedIndex 0 as no user filter and parse Tag as an int only for real
                // users.
                List<ComboBoxItem> item = new LoadComboBoxes().LoadUsers();
                item.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Clearing ItemsSource first forces the combo to rebind when this runs again.
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = item;
                cmbUsers.SelectedIndex = 0;
            } catch (Exception ex) {
                ClassExceptions.exeption(ex, "");
            }
        }
        public UcReportAllPay(int _referId = 0)
        {
            referId = _referId;
            InitializeComponent();
            // User option 452 decides whether the time pickers are shown; when they stay hidden
            // SearchPayAll sends no time range.
            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }

            try
            {

                // Mode 3 uses layout key 57, mark type 20 and shows ColBedehkar; any other mode
                // uses key 58, type 21 and shows ColBestankar. Expander_Collapsed_1 saves back
                // under the same keys.
                if (referId == 3)
                {
                    new csSettDevGrid().LoadGridSetting(grdAllPay.Columns.ToList(), 57);
                    TypeMark = 20;
                    ColBestankar.Visible = false;
                    ColBedehkar.Visible = true;
                }
                else
                {
                    new csSettDevGrid().LoadGridSetting(grdAllPay.Columns.ToList(), 58);
                    TypeMark = 21;
                    ColBestankar.Visible = true;
                    ColBedehkar.Visible = false;
                }
                LoadUser();
                cmbUsers.SelectedIndex = 0;
                SetFloatlist();
                // SearchPayAll reads only the hour and minute of these pickers, so the day does
                // not matter; the defaults give a full-day range from 00:00 to 23:59:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
                // The command must exist before PagingInitial, which hands it to the paging
                // control and binds it.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportAllPay));
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Row 0 is a placeholder with floatCodeID 0; SearchPayAll sends null for the id while it
        /// is selected.
        /// </summary>
        public void SetFloatlist()
        {
            try
            {
                List<csFloatCode> item = new List<csFloatCode>();
                item.Add(new csFloatCode { floatCodeID = 0, floatCodeTitle = "انتخاب کنید..." });
                item.AddRange(new LoadfloatCodeAndReferfloat().GetListOffloatCode().ToList());
                cmbFloatCode.ItemsSource = item;
                cmbFloatCode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the paging control changes page: it reruns the search with the control's
        /// current PageIndex and PageSize and gives the new total back to the pager.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var k = ucPaging.PageIndex;
            var x = ucPaging.PageSize;
            ucPaging.TotalCount = SearchPayAll();
        }

        private void PagingInitial()
        {
            try
            {
                // The binding on this control lets the pager's command reach
                // OnChangeIndexCommandHandler; the last step then runs the first search.
                ucPaging.ChangedIndexCommand = changedIndex;
                var changingCommand = new CommandBinding() { Command = changedIndex };
                changingCommand.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(changingCommand);
                ucPaging.TotalCount = SearchPayAll();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs the paged query for the current filters, binds the result, reapplies marks and
        /// shows the page sum. Returns the total row count the query reports, or 0 when the date
        /// range is rejected or an exception is caught.
        /// </summary>
        private int SearchPayAll()
        {

            var TotalCount = 0;

            try
            {
                decimal? SumDebtor = 0m;
                // Always null here; it stands for no filter wherever a combo is on its
                // placeholder.
                int? marketId = null;
                // Missing dates fall back to 1800-01-01 and to 100 years from now, but these
                // values only feed the time parts; the query itself gets the raw nullable dates.
                var startDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // Example: tpkStart at 08:30 gives from.TimeOfDay 08:30:00, and a cleared tpkEnd
                // gives 23:59:59 for to.
                var from = new DateTime(startDate.Year, startDate.Month, startDate.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                var endDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                var to = new DateTime(endDate.Year, endDate.Month, endDate.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Only dates are compared, so a start time after the end time on the same day
                // passes this check. Returning 0 leaves the pager with no rows.
                if (((dtpStart.SelectedDateTime != null) && (dtpEnd.SelectedDateTime != null)) &&
                    (dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate",
                            "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return 0;
                }

                // Mode 4 reads through GetAllPayJournal and any other mode through
                // GetAllReciveJournal, with identical arguments. Time bounds are sent only while
                // stpTime is visible, the float code title is sent even for the placeholder row,
                // and TotalCount and SumDebtor come back as out values.
                if (referId == 4)
                {
                    lstFactorResult = new ClassFillMyForm().GetAllPayJournal(null, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : marketId,
                        marketId, dtpStart.SelectedDateTime,
                        dtpEnd.SelectedDateTime, null, null, referId, stpTime.Visibility == Visibility.Visible ? from.TimeOfDay : (TimeSpan?)null, stpTime.Visibility == Visibility.Visible ? to.TimeOfDay : (TimeSpan?)null,cmbFloatCode.SelectedIndex > 0 ? ((cmbFloatCode.SelectedItem as csFloatCode).floatCodeID) : marketId,
                        (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle, ucPaging.PageIndex, ucPaging.PageSize, out TotalCount, out SumDebtor);

                }
                else
                    lstFactorResult = new ClassFillMyForm().GetAllReciveJournal(null,
                        cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : marketId,
                        marketId,
                        dtpStart.SelectedDateTime,
                        dtpEnd.SelectedDateTime, null, null, referId, stpTime.Visibility == Visibility.Visible ? from.TimeOfDay : (TimeSpan?)null, stpTime.Visibility == Visibility.Visible ? to.TimeOfDay : (TimeSpan?)null,cmbFloatCode.SelectedIndex > 0 ? ((cmbFloatCode.SelectedItem as csFloatCode).floatCodeID) : marketId,
                        (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle, ucPaging.PageIndex, ucPaging.PageSize, out TotalCount, out SumDebtor);


                // Nulling ItemsSource first makes the grid rebind even when the same list is
                // assigned.
                grdAllPay.ItemsSource = null;
                grdAllPay.ItemsSource = lstFactorResult;
                // LoadMark reads grdAllPay.ItemsSource, so it must run after the binding above.
                LoadMark();
                // The "#,##" format groups thousands, so 1234567 shows as 1,234,567, while a sum
                // of 0 shows as an empty string.
                txtSumTotal.Text = SumDebtor.Value.ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return TotalCount;
        }

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Resetting to page 1 first makes every new filter start from the first page
                // rather than the page last viewed.
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount = SearchPayAll();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button acts as the first print option in its drop-down;
            // with no options it does nothing.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                UcReportAllPay_Click(btn, null);
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first because Loaded can fire more than once, which would otherwise
                // duplicate the buttons and their handlers.
                stpPrint.Children.Clear();
                List<csReportFilePrint> printShableLoad = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var item in printShableLoad)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every button gets the same handler, which tells them apart by Tag.
                foreach (var x in stpPrint.Children)
                {
                    (x as Button).Click += UcReportAllPay_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UcReportAllPay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var header = new csSearchHeader();
                // Header fields stay null while a combo is on its placeholder row.
                header.UserName = cmbUsers.SelectedIndex > 0  ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;
                header.MarkazHazineh = cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle : null;
                // Mode 3 checks access code 271 and any other mode 272; the same codes go to the
                // log, the table print and the Excel export.
                if (!(referId == 3 ? csForSetting.CheckAccessUser(271) : csForSetting.CheckAccessUser(272)))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Nothing is printed unless a grid row is selected, although the print uses all
                // rows rather than just the selected one.
                if (grdAllPay.SelectedItem != null)
                {
                    // The clicked button's Tag selects the print template; GetFilteredSortData
                    // supplies the rows in the grid's current filter and sort order.
                    var btn = (sender as Button).Tag.ToString();
                    var lst = GridManager<ClassCash>.GetFilteredSortData(grdAllPay);
                    new csPrintPrepare().AllPayPrint(btn, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ToolTip?.ToString(), lst, header);

                    new csSaveLog().SaveLog(referId == 3 ? 271 : 272, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Raises UnloadedEvent on the parent DockPanel with a ClassCallForm as its source,
                // carrying formType 1000 and the selected row's Accountid.
                var id = (grdAllPay.SelectedItem as ClassCash).Accountid;
                (Parent as DockPanel).RaiseEvent(
                    new RoutedEventArgs(UnloadedEvent, new ClassCallForm() { formType = 1000, idforCall = id, NumForcall = 0, fishId = 0 }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Saves the column layout under the key the constructor loaded; referIds other than 3
            // and 4 save nothing.
            switch (referId)
            {
                case 3:
                    new csSettDevGrid().SaveGridSetting(grdAllPay.Columns.ToList(), 57);
                    break;
                case 4:
                    new csSettDevGrid().SaveGridSetting(grdAllPay.Columns.ToList(), 58);
                    break;
            }
        }

        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: with rows 5, 8 and 9 shown and only 8 ticked, lstMarkSelect is [8] and
                // lstMarkAll is [5, 8, 9]. Both go to SaveMarks with TypeMark and the current
                // user, and they cover only the current page.
                var lstMarkSelect = (grdAllPay.ItemsSource as List<ClassCash>).Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.Accountid)).ToList();
                var lstMarkAll = (grdAllPay.ItemsSource as List<ClassCash>).Select(w => Convert.ToInt64(w.Accountid)).ToList();
                var result = LoadOperationSelect.SaveMarks(lstMarkSelect, 0, TypeMark, SharedClassStatic.USID, lstMarkAll);

                // A message appears only on success; a false result is silent.
                if (result)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Ticks selectrow1 on each row whose Accountid matches a saved mark for this TypeMark and
        /// user, then rebinds the grid. The sum row is shown and recalculated only when at least
        /// one row is ticked.
        /// </summary>
        private void LoadMark()
        {
            var lstFactor = (grdAllPay.ItemsSource as List<ClassCash>).ToList();
            var lstMark = LoadOperationSelect.LoadMarks(0, TypeMark, SharedClassStatic.USID);


            foreach (var item in lstFactor)
            {
                if (lstMark.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                    item.selectrow1 =
                        true;
            }
            grdAllPay.ItemsSource = null;
            grdAllPay.ItemsSource = lstFactor;
            IsSelect = lstMark != null ? lstMark.Count + 1 : 1;

            if (grdAllPay.ItemsSource != null)
            {
                if (!(grdAllPay.ItemsSource as List<ClassCash>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                    return;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }
        }

        /// <summary>
        /// Applies saved marks the same way as LoadMark but leaves the summary row and CalculateRas
        /// untouched.
        /// </summary>
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var lstFactor = (grdAllPay.ItemsSource as List<ClassCash>).ToList();
                var lstMark = new GetReportLoad().LoadMarks(0, TypeMark, SharedClassStatic.USID);

                foreach (var item in lstFactor)
                {
                    if (lstMark.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                        item.selectrow1 =
                            true;
                }
                grdAllPay.ItemsSource = null;
                grdAllPay.ItemsSource = lstFactor;
                IsSelect = lstMark != null ? lstMark.Count + 1 : 1;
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
                new csGeneralSettingControlOperation().PrintDev(grdAllPay, viewdev, referId == 3 ? 271 : 272);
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
                // The export title and access code depend on whether the mode is 3 or any other
                // value.
                new csGeneralSettingControlOperation().ExcelExport(grdAllPay, referId == 3 ? "دفتر کل دریافتی" : "دفتر کل پرداختی", referId == 3 ? 271 : 272);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucAllPayReports_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key into KeyboardShortcut.KeyOperation, which is read
                // right after. Search runs a view only while btnView is enabled, so the shortcut
                // follows the button's state.
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnView.IsEnabled)
                            btnView_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Any cell edit flips selectrow1 on the selected row, whichever column changed, but the
        /// sum row is refreshed only when the edited column is colSelect. Example: unticking the
        /// last ticked row hides grdSumRow1.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (grdAllPay.SelectedItem == null)
                return;
            if (!(grdAllPay.SelectedItem as ClassCash).selectrow1)
                (grdAllPay.SelectedItem as ClassCash).selectrow1 = true;
            else
                (grdAllPay.SelectedItem as ClassCash).selectrow1 = false;
            if (e.Column == colSelect)
                if (grdAllPay.ItemsSource != null)
                {
                    if (!(grdAllPay.ItemsSource as List<ClassCash>).Any(a => a.selectrow1))
                    {
                        grdSumRow1.Visibility = Visibility.Collapsed;
                        return;
                    }
                    else
                    {
                        grdSumRow1.Visibility = Visibility.Visible;
                        CalculateRas();
                    }
                }
        }

        /// <summary>
        /// Feeds the ticked rows to CalculateRasReport and shows its date and price outputs; the
        /// Height output is not displayed.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string BedDate = "";
                string BedPrice = "";
                string BesDate = "";
                string BesPrice = "";
                string BedBesRemain = "";
                string Height = "";
                List<csRasCheque> ListRas = new List<csRasCheque>();
                List<csRasCheque> ListRasBed = new List<csRasCheque>();
                List<csRasCheque> ListRasBes = new List<csRasCheque>();

                // All ticked rows go in with TotalAmount, and the next two lists split them by
                // positive Debtor and positive Creditor. A row with both positive lands in both
                // lists, and a row with neither appears only in ListRas.
                ListRas = (from c in (grdAllPay.ItemsSource as List<ClassCash>).Where(w => w.selectrow1).ToList()
                           select new csRasCheque()
                           {
                               Ras_Date = c.Date,
                               Ras_Date_Effected = c.Date,
                               Ras_Price = c.TotalAmount,
                           }).ToList();


                ListRasBed = (from c in (grdAllPay.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 == true && w.Debtor > 0).ToList()
                              select new csRasCheque()
                              {
                                  Ras_Date = c.Date,
                                  Ras_Date_Effected = c.Date,
                                  Ras_Bedehkar = c.Debtor,
                              }).ToList();
                ListRasBes = (from c in (grdAllPay.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 == true && w.Creditor > 0).ToList()
                              select new csRasCheque()
                              {
                                  Ras_Date = c.Date,
                                  Ras_Date_Effected = c.Date,
                                  Ras_Bestankar = c.Creditor,
                              }).ToList();

                new GetAverageChequ().CalculateRasReport(ListRas, ListRasBed, ListRasBes, out BedDate, out BedPrice, out BesDate, out BesPrice, out BedBesRemain, out Height);

                txbBedDate.Text = BedDate;
                txbBedPrice.Text = BedPrice;
                txbBesDate.Text = BesDate;
                txbBesPrice.Text = BesPrice;
                txbBedBesRemain.Text = BedBesRemain;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


    }
}
