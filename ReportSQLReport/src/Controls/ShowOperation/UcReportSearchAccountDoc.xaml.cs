/*
 * Searches accounting documents by status, number range, amount range, date and time, user,
 * customer, float coding, operation type and description text, and shows one page of results in a
 * grid. Each search constructor loads saved column layouts and fills the user combo, then binds
 * the pager's command so that the first search, every page change and every search click all run
 * SearchDocument. SearchDocument rebuilds lstSearch, binds it to the grid and then calls LoadMark
 * to flag saved marks and refresh the total row. Opening a row either hands its ID back to a host
 * window or opens a tab, using a loader that reflection finds by name on frmPass. Print, export,
 * sort and mark handlers all work on the rows the grid currently holds, which is at most the
 * current page.
 */
using AccountingDataContext;
using Microsoft.Win32;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcSearchAccountDoc.xaml
    /// </summary>
    public partial class UcReportSearchAccountDoc : UserControl
    {
        /// <summary>
        /// Routed command that the pager raises when its page changes. Each constructor creates it,
        /// and only PagingInitial binds it to OnChangeIndexCommandHandler. Because the field is
        /// readonly, it can be assigned only in a constructor.
        /// </summary>
        readonly RoutedUICommand changedIndex;

        /// <summary>
        /// Every message and placeholder in this control is fetched through this object with a key
        /// and a Persian fallback text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        #region global variable
        /// <summary>
        /// Decides what opening a row does when bulk edit is off. When true, ShowReceive opens the
        /// voucher in a new tab. When false, GoToEditReceive hands the ID back to the host window
        /// and closes it.
        /// </summary>
        bool IsReport = false;
        public int idEditDocument { get; set; }//document id for edit from report document show
        /// <summary>
        /// Not assigned in this file, so the host must set it before a row is opened. Every loader
        /// is found by name on its runtime type, and ShowReceive and most branches of
        /// EditSelectTypeDocument do nothing while it is null.
        /// </summary>
        public object frmPass;//pass frame document entry for open document from reports :  داکیومنت انتخاب شده برای باز کردن از قسمت گزارش  

        /// <summary>
        /// When true, loadForm hides the deleted-documents panel. Nothing else in the search reads
        /// it.
        /// </summary>
        bool IsEdit = false;

        /// <summary>
        /// Set only by the three-argument constructor. When true, double-click goes to
        /// EditSelectTypeDocument instead of using IsReport, and the deleted-documents panel is
        /// hidden.
        /// </summary>
        bool IsEditAll = false;// مشخص می شود صفحه از نوع ویرایش همگانی است یا خیر

        /// <summary>
        /// Passed to GetPrintFile to fetch the layouts for the print split button. The grid's
        /// context menu asks for code 3 instead.
        /// </summary>
        int atf = 12;
        #endregion

        /// <summary>
        /// SetEvent fills these two codes, and only the bank-operation branch of
        /// EditSelectTypeDocument passes them on. They start at 0 and keep their last values
        /// between calls.
        /// </summary>
        int EventEdit = 0;
        int EventDelete = 0;

        /// <summary>
        /// Holds the current page of results. SearchDocument and the journal constructor replace
        /// it, and LoadMark then binds the grid to a new list built from it that holds the same row
        /// objects.
        /// </summary>
        List<csDocument> lstSearch = new List<csDocument>();
        /// <summary>
        /// Loads and saves row marks. Both calls use 0 and 27 with the current user, so the marks
        /// MenuSaveMark_Click_1 writes are the ones LoadMark reads back.
        /// </summary>
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        private int IsSelect = 0;

        /// <summary>
        /// Report or edit use without bulk edit. IsEdit is forced to false, so loadForm does not
        /// hide the deleted-documents panel.
        /// </summary>
        public UcReportSearchAccountDoc(bool _IsReport)
        {
            try
            {
                // Has to run before any named element is touched, because the rest of the
                // constructor reads cmbSortGrid, grdDocument and the controls that loadForm uses.
                InitializeComponent();

                IsReport = _IsReport;
                IsEdit = false;
                // Index 0 means no sort, so cmbSortGrid_DropDownClosed leaves rows in the order
                // the query returned them until another index is chosen.
                cmbSortGrid.SelectedIndex = 0;
                // Created before loadForm, because PagingInitial gives this exact instance to the
                // pager and binds it. Without it the pager would raise a null command.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchAccountDoc));

                csSettDevGrid _csSettDevGrid = new csSettDevGrid();
                // Grid id 115 must match the id used by SaveGridSetting when the column expander
                // collapses, or saved column layouts will not load.
                _csSettDevGrid.LoadGridSetting(grdDocument.Columns.ToList(), 115);

                // Besides setting up the filters, this runs the first search through
                // PagingInitial, so the grid is filled before the control is shown.
                loadForm(_IsReport, IsEdit);
            }

            catch (Exception ex)
            {
                // Any failure during construction is logged, and the control is still returned,
                // possibly with an empty grid or an unbound pager.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Full constructor. _IsEdit reaches loadForm and hides the deleted-documents panel, and
        /// _IsEditAll changes what a double-click opens.
        /// </summary>
        public UcReportSearchAccountDoc(bool _IsReport, bool _IsEdit, bool _IsEditAll = false)
        {
            try
            {
                InitializeComponent();
                IsReport = _IsReport;
                IsEdit = _IsEdit;
                // Set before loadForm so the flag is already in place when the first search runs.
                IsEditAll = _IsEditAll;

                cmbSortGrid.SelectedIndex = 0;
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchAccountDoc));

                csSettDevGrid _csSettDevGrid = new csSettDevGrid();
                _csSettDevGrid.LoadGridSetting(grdDocument.Columns.ToList(), 115);

                loadForm(_IsReport, _IsEdit);

                // Bulk edit hides the deleted-documents panel as well, even when _IsEdit is false
                // and loadForm left the panel alone.
                if (IsEditAll)
                {
                    stpFactorDeleted.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shared setup for both search constructors. It runs the first search from inside
        /// PagingInitial, so any filter that must affect that search has to be set before
        /// PagingInitial is called.
        /// </summary>
        private void loadForm(bool _IsReport, bool _IsEdit)
        {
            try
            {
                IsReport = _IsReport;
                IsEdit = _IsEdit;
                // Option 452 decides whether the time-of-day filter row is shown. SearchDocument
                // sends the picker times only while stpTime is visible, so with the option off the
                // times are never sent.
                if (new ClassUserOptions().CheckOption_BooleanValue(452, null))
                    stpTime.Visibility = Visibility.Visible;
                LoadUser();
                // The time pickers are given their values after this call, so the first search
                // runs with whatever values they held before. Only later searches use the 00:00 to
                // 23:59 range set below.
                PagingInitial();
                // Only the time of day matters for these pickers. The day is fixed at 2 of the
                // current month so the value is valid in every month.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                // SearchDocument keeps only the hour and minute of this value and adds 59 seconds
                // itself, so the end bound it sends is 23:59:59.
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);

                // IsEdit was just set from the argument, so this check sees the caller's value,
                // not a default.
                if (IsEdit)
                {
                    stpFactorDeleted.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Journal mode shows one journal's permanent documents. The search panel is hidden and
        /// paging is never initialised, so the pager stays unused here.
        /// </summary>
        public UcReportSearchAccountDoc(int JournalID, bool _IsReport)
        {
            try
            {
                // Runs first because the grid columns and the expander are read right after.
                InitializeComponent();
                csSettDevGrid _csSettDevGrid = new csSettDevGrid();
                _csSettDevGrid.LoadGridSetting(grdDocument.Columns.ToList(), 115);
                // With the expander collapsed no filter can be entered, so lstSearch only ever
                // holds the journal's documents in this mode.
                exp1.Visibility = Visibility.Collapsed;
                // IsEdit and IsEditAll stay false here, so double-click and Enter depend on
                // IsReport alone.
                IsReport = _IsReport;
                // The command is created but never bound, because PagingInitial is not called in
                // this mode.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchAccountDoc));
                // Fills the grid from the same list field that the marking and sort handlers read
                // through ItemsSource.
                lstSearch = new Report.SQLReport.Classess.ClassFillMyForm().FillPermenantJournalDocument(SharedClassStatic.USID, JournalID);
                // Setting ItemsSource to null first makes the grid rebind even if the same list
                // object is passed again. Marks are not loaded in this mode, so rows keep whatever
                // selectrow1 the loader gave them.
                grdDocument.ItemsSource = null;
                grdDocument.ItemsSource = lstSearch;
            }

            catch (Exception ex)
            {
                // If the journal load throws, the exception is logged and the grid gets no rows
                // from this call.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadUser()
        {
            try
            {
                // Each user item's Tag is read back as text and parsed as an integer by
                // SearchDocument, so the Tag has to hold a whole-number ID.
                List<ComboBoxItem> _Lst = new LoadComboBoxes().LoadUsers();
                // A placeholder with Tag 0 is put at index 0. Searches and print headers treat
                // SelectedIndex 0 as "no user".
                _Lst.Insert(0, (new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 }));
                // The new list replaces any earlier one. Because the placeholder sits at index 0,
                // any selected index above 0 is a real user.
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = _Lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region Events

        #region Fill ComboBox And Setting the pagin control
        private void PagingInitial()
        {
            try
            {
                // The pager raises this command on page changes. The binding routes it back here
                // to search again at the new index.
                ucPaging.ChangedIndexCommand = changedIndex;
                // The binding is added to this control's own CommandBindings, so the command is
                // handled here when the pager, an element inside this control, raises it and it
                // routes up.
                CommandBinding _binding = new CommandBinding { Command = changedIndex };
                _binding.Executed += OnChangeIndexCommandHandler;
                // loadForm calls PagingInitial once per constructor, so exactly one binding is
                // added and each page change runs a single search.
                CommandBindings.Add(_binding);
                // The first search runs during construction, with empty filters. It fills the grid
                // and the pager total before the control is shown.
                ucPaging.TotalCount = SearchDocument();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Re-queries with the same filter fields at the pager's new page index and refreshes
            // the total.
            ucPaging.TotalCount = SearchDocument();
        }
        #endregion

        #region Search
        string referStatus = null;
        int? StartNum = null;
        int? EndNum = null;
        decimal? FromAmount = null;
        decimal? ToAmount = null;
        /// <summary>
        /// Reads every filter control, checks the number, amount and date ranges, asks
        /// ClassFillMyForm for the current page and returns the total row count the query reports
        /// through its out parameter. Every caller puts the result in ucPaging.TotalCount. The
        /// result is 0 after a validation message or an exception.
        /// </summary>
        private int SearchDocument()
        {
            int totalrow = 0;
            try
            {
                // Reset on each call so statuses from an earlier search do not carry over.
                referStatus = null;
                if (chkTemporary.IsChecked == true)
                {
                    // Temporary is checked first, so it never needs a leading comma.
                    referStatus = "0";
                }
                if (chkPermenent.IsChecked == true)
                {
                    // Builds a comma-separated list of the checked statuses: temporary is "0",
                    // permanent "1", definite "2". Ticking temporary and definite gives "0,2".
                    // With no box ticked it stays null, and the status filter is not applied.
                    referStatus = referStatus + ((referStatus != null) ? "," : "") + "1";
                }
                // Example: permanent and definite ticked give "1,2", and all three ticked give
                // "0,1,2".
                if (chkDefinit.IsChecked == true)
                {
                    referStatus = referStatus + ((referStatus != null) ? "," : "") + "2";
                }


                // An empty box means no lower bound. Text that is not a whole number makes
                // int.Parse throw, the catch logs it, and the method returns 0 without touching
                // the grid. Spaces before or after the digits are accepted.
                if (txtStartNum.Text != "")
                {
                    StartNum = int.Parse(txtStartNum.Text);
                }
                else
                {
                    StartNum = null;
                }
                // Same rule for the end number. An empty box clears any value left over from the
                // last search.
                if (txtEndNum.Text != "")
                {
                    EndNum = int.Parse(txtEndNum.Text);
                }
                else
                {
                    EndNum = null;
                }

                // decimal.Parse reads the text with the current culture's number format, so the
                // decimal and group separators follow the user's settings.
                if (txtFromAmount.Text != "")
                {
                    FromAmount = decimal.Parse(txtFromAmount.Text);
                }
                else
                {
                    FromAmount = null;
                }
                // An empty box means no upper amount bound. Text that does not parse throws, and
                // the search ends in the catch with a result of 0.
                if (txtToAmount.Text != "")
                {
                    ToAmount = decimal.Parse(txtToAmount.Text);
                }
                else
                {
                    ToAmount = null;
                }

                // A lifted comparison on int? is false when either side is null, so this check
                // only fires when both bounds are filled. The null tests after it add nothing to
                // the result.
                if (StartNum > EndNum && StartNum != null && EndNum != null)
                {
                    // Example: start 50 and end 10 stop the search here. Start 50 with an empty
                    // end box passes, because the comparison with null is false.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    // Returning 0 on a validation error sets the pager's total to 0 and leaves the
                    // grid showing the previous results.
                    return 0;
                }
                // Example: from 500 and to 200 is refused. The message key is the same as for the
                // number check, but the Persian fallback text names amounts.
                if (FromAmount > ToAmount && FromAmount != null && ToAmount != null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "مبلغ شروع بزرگتر از مبلغ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // Only the date part is compared, so a start and end on the same day with
                // different times pass this check.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }


                // The customer filter applies only when a customer is actually chosen (index 1)
                // and has a non-zero ID. Leaving the combo on the placeholder ignores whatever the
                // search control still holds.
                lstSearch = new Report.SQLReport.Classess.ClassFillMyForm().GetShowDocumentList(
                    null,
                    cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                    null,
                    CustomerFrm.CustomerCode.Customer_ID != 0 && cmbCustomer.SelectedIndex > 0 ? (int?)CustomerFrm.CustomerCode.Customer_ID : (int?)null,
                     cmbPrimeryfloatCoding.Items.Count <= 1 ? (CustomerFrm.CustomerCode.Customer_Coding > 0 ? (CustomerFrm.CustomerCode.Customer_Coding == 0 ? (long?)null : CustomerFrm.CustomerCode.Customer_Coding) : (long?)null) : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? (long?)null : ((cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding == null ? (long?)null : (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding)),
                    null,
                    dtpStart.SelectedDateTime,
                    dtpEnd.SelectedDateTime,
                    stpTime.Visibility == Visibility.Visible && tpkStart.Value != null ? new TimeSpan(tpkStart.Value.Value.Hour, tpkStart.Value.Value.Minute, 0) : (TimeSpan?)null,
                    stpTime.Visibility == Visibility.Visible && tpkEnd.Value != null ? new TimeSpan(tpkEnd.Value.Value.Hour, tpkEnd.Value.Value.Minute, 59) : (TimeSpan?)null,
                    StartNum != null ? (decimal?)StartNum.Value : null,
                    EndNum != null ? (decimal?)EndNum.Value : null,

                    cmbTypeOperation.SelectedIndex > 0 ? int.Parse((cmbTypeOperation.SelectedItem as ComboBoxItem).ContentStringFormat.ToString()) : (int?)null,

                    referStatus,
                    chkShowDeleted.IsChecked, FromAmount, ToAmount,
                    null,
                    txtDescriptionAll.Text != "" ? txtDescriptionAll.Text : null,
                    txtDescriptionRow.Text != "" ? txtDescriptionRow.Text : null,
                    ucPaging.PageIndex,
                    ucPaging.PageSize,
                    out totalrow

                    );

                // lstSearch now holds the page for ucPaging.PageIndex and PageSize. In the query
                // the coding filter came from the customer's own coding, when positive, if the
                // float-coding combo held only its placeholder, and otherwise from the chosen
                // entry's parent coding. The operation type was parsed from the selected item's
                // ContentStringFormat, and the number bounds were sent as decimals.
                grdDocument.ItemsSource = null;
                grdDocument.ItemsSource = lstSearch;
                // Must run after the new list is bound, because LoadMark reads marks back from
                // ItemsSource and rebinds it.
                LoadMark();
                // Focus moves to the grid so that Enter opens the highlighted row through
                // grdDocument_PreviewKeyDown without a mouse click.
                grdDocument.Focus();
            }
            catch (Exception ex)
            {
                // Errors from the query or from LoadMark are logged here. totalrow is still 0 if
                // the query threw before setting it.
                ClassExceptions.exeption(ex, "");
            }

            // The count is for all matching documents across every page, not the number of rows
            // now in the grid.
            return totalrow;
        }

        #endregion

        #region Search And export
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Resets to the first page first, so a new filter is not applied at a page index from
            // the old result set.
            ucPaging.ResetPageIndex();
            // With the page index back at the start, TotalCount gets the new count, or 0 when
            // validation stops the search.
            ucPaging.TotalCount = SearchDocument();
        }
        //دریافت فایل های پرینت آماده
        #region Print files
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, so the old buttons are cleared before they are
                // added again.
                stpPrint.Children.Clear();
                // Each returned entry brings its own ready-made button in pButton, which is put
                // straight into the drop-down panel.
                List<csReportFilePrint> _LstPrint = new csReportFilePrint().GetPrintFile(atf, "",0);


                foreach (csReportFilePrint _ReportPront in _LstPrint)
                {
                    stpPrint.Children.Add(_ReportPront.pButton);
                }


                // Click handlers are wired in a second pass over the panel once all buttons are
                // in. Every child of stpPrint is cast to Button in this loop.
                foreach (Button _but in stpPrint.Children)
                {
                    _but.Click += ucSearchAccountDoc_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the listed documents with the layout whose file name the clicked menu item
        /// carries in Tag, under the same right (508) and log entry (821) as the print button.
        /// </summary>
        private void MenuPrintTableDocument_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(508, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                        Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Each header field is filled only when its combo is past the placeholder at index
                // 0. Otherwise it is null and does not appear as a filter on the printout.
                csSearchHeader SearchHeader = new csSearchHeader();
                // cmbCustomer_DropDownClosed selects index 1 only when a customer record was
                // found, so NameFamily is read only when a customer is set.
                SearchHeader.CustomerName = cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.NameFamily.ToString() : null;
                SearchHeader.NoeAmaliat = cmbTypeOperation.SelectedIndex > 0 ? (cmbTypeOperation.SelectedItem as ComboBoxItem).Content.ToString() : null;
                SearchHeader.UserName = cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;

                // sender is one of the menu items built in UserControl_Loaded, whose Tag is the
                // print layout's Tag from GetPrintFile.
                string ReportName = (sender as MenuItem).Tag.ToString();
                // Takes the rows in the grid's own filter and sort order rather than lstSearch, so
                // a sort chosen in cmbSortGrid or in a column header shows on the printout.
                List<csDocument> _lstDocument = GridManager<csDocument>.GetFilteredSortData(grdDocument);
                // The dates printed are the pickers' current values, which can differ from the
                // range the rows were found with if the user changed them without searching again.
                new csPrintPrepare().AccountDocumentStatusPrint(ReportName, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, _lstDocument, SearchHeader, false, false);
                // The log is written only after the print call returns without throwing, so a
                // failed print leaves no log entry.
                new csSaveLog().SaveLog(821, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the primary float-coding combo with the customer's primary float codings (the
        /// codings saved for the customer in PrimeryFloatCodingDetail), after a "select" item.
        /// </summary>
        private void SetPrimeryFloatcodinglist(int? customerID)
        {
            try
            {
                // Items are added one by one rather than through ItemsSource, so the old ones are
                // cleared first. SearchDocument checks Items.Count to tell whether any coding was
                // added after the placeholder.
                cmbPrimeryfloatCoding.Items.Clear();
                cmbPrimeryfloatCoding.DisplayMemberPath = "ParentCoding_Title";
                cmbPrimeryfloatCoding.Items.Add(new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید") });
                // The data context is disposed when the block ends, so both queries are
                // materialized with ToList inside it.
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta((int)SharedStructures.ContexTybe.Acc) as AccountingDataContextDataContext)
                {
                    var details = db.PrimeryFloatCodingDetails.Where(p => p.PrimeryFloatCodingDetail_Customer_ID == customerID).ToList();
                    // The parent coding codes are gathered first so that one query with Contains
                    // fetches every title. The database is queried twice in all instead of once
                    // per detail.
                    List<long?> codes = details.Select(p => p.PrimeryFloatCodingDetail_ParentCoding).ToList();
                    var codings = db.Codings.Where(c => codes.Contains(c.Coding_Coding)).ToList();
                    // Entries are numbered from 1 in the order the details were returned. The
                    // title is taken from the first coding with the matching code, or null if
                    // there is none.
                    int row = 1;
                    foreach (var item in details)
                    {
                        cmbPrimeryfloatCoding.Items.Add(new csPrimeryFloatCodingDetail
                        {
                            row = row++,
                            PrimeryFloadCodingDetail_ID = item.PrimeryFloatCodingDetail_ID,
                            Customer_ID = item.PrimeryFloatCodingDetail_Customer_ID,
                            ParentCoding_Coding = item.PrimeryFloatCodingDetail_ParentCoding,
                            ParentCoding_Title = codings.Where(c => c.Coding_Coding == item.PrimeryFloatCodingDetail_ParentCoding).Select(c => c.Coding_Title).FirstOrDefault()
                        });
                    }
                }
                // With the placeholder selected, SearchDocument sends no float coding whenever at
                // least one coding was added. When none was added it falls back to the customer's
                // own coding.
                cmbPrimeryfloatCoding.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles every print-layout button in stpPrint. splbtnPrint_Click_1 also calls it
        /// directly with the first button and null event arguments, which is fine because only
        /// sender is read.
        /// </summary>
        private void ucSearchAccountDoc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The header is built before the permission check, but it is used only when the
                // check passes.
                csSearchHeader SearchHeader = new csSearchHeader();
                SearchHeader.CustomerName = cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.NameFamily.ToString() : null;
                SearchHeader.NoeAmaliat = cmbTypeOperation.SelectedIndex > 0 ? (cmbTypeOperation.SelectedItem as ComboBoxItem).Content.ToString() : null;
                SearchHeader.UserName = cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;



                // Permission 508 is checked before any print. Without it the method returns before
                // printing or logging.
                if (!csForSetting.CheckAccessUser(508, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                        Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    return;
                }

                // The button Tag holds the report name set up by GetPrintFile.
                string ReportName = (sender as Button).Tag.ToString();

                // Prints what the grid currently shows, after its own filtering and sorting, which
                // is at most the current page.
                List<csDocument> _lstDocument = GridManager<csDocument>.GetFilteredSortData(grdDocument);

                // Takes the same arguments as the context-menu print, so both paths print the
                // grid's visible rows under the current picker dates.
                new csPrintPrepare().AccountDocumentStatusPrint(ReportName,
                                                                                              SharedClassStatic.USID,
                                                                                              dtpStart.SelectedDateTime,
                                                                                              dtpEnd.SelectedDateTime,
                                                                                              _lstDocument,SearchHeader,false,false);

                // Written after a print that did not throw, with the same log code and dates as
                // MenuPrintTableDocument_Click_1.
                new csSaveLog().SaveLog(821, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion Print files

        /// <summary>
        /// DropDownContent is cast to StackPanel, so the split button's drop-down has to be the
        /// panel that holds the print buttons. Otherwise the cast gives null and the check throws.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // A click on the main part of the split button uses the first print layout in the
            // drop-down, if any were loaded.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var abc = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // No button is clicked when no layout was loaded, so the main part of the split
                // button then does nothing.
                ucSearchAccountDoc_Click(abc, null);
            }
        }
        #endregion
        #region others

        #region Text Box search in combobox

        /// <summary>
        /// Preview runs before the combo handles the key itself. Setting Handled stops the combo
        /// from also acting on Space when it is used to toggle the drop-down.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    // Space opens or closes the drop-down only while the search box is empty.
                    // Otherwise it is left to type a space into the customer name.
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
            else if (e.Key == Key.Return)
            {
                // Enter moves focus to the next control, so the form can be filled in from the
                // keyboard.
                GoToNextTab();
            }

        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order from whichever element has focus
        /// now. Any error while moving focus is ignored.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);

                // Gets the element with keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;

                // Change keyboard focus.
                if (elementWithFocus != null)
                {
                    // MoveFocus works only on a UIElement. When focus is on something else, such
                    // as a content element, the cast gives null and nothing moves.
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion Text Box search in combobox

        /// <summary>
        /// DropDownOpened cleared the selection, so this picks between the placeholder at index 0
        /// and the customer item at index 1. When neither applies the combo keeps no selection, and
        /// SearchDocument ignores the customer because its index is not above 0.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (CustomerFrm.CustomerCode.ID > 0)
            {
                // Index 1 is the item that hosts the customer search control. It is selected only
                // when a customer record was found.
                cmbCustomer.SelectedIndex = 1;
            }
            // The float-coding list is rebuilt for the customer ID, which may be 0 when none is
            // chosen.
            SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);

        }
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection on open makes closing the drop-down always re-evaluate which
            // item to select.
            cmbCustomer.SelectedItem = null;
            // Focus goes to the search box inside the drop-down so that typing searches customer
            // names at once, and the Space check in cmbCustomer_PreviewKeyDown reads this same
            // box.
            CustomerFrm.txtSearchCuName.Focus();
        }

        #region Double click of dataGrid
        //Transfer to Event Mouse double click
        private void grdDocument_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The handler does not check where the click landed, so a double-click anywhere on the
            // grid acts on whichever row is selected.
            try
            {
                // Bulk-edit mode opens the source document by its type. Otherwise, edit mode
                // returns the ID to the host window and report mode opens the voucher.
                if (IsEditAll)
                {
                    EditSelectTypeDocument();
                }
                else if (!IsReport)
                {
                    GoToEditReceive();
                }
                else if (IsReport)
                {
                    // IsReport was already checked above, so this branch is reached whenever it is
                    // true.
                    ShowReceive();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Calls loadAccountingDocumentConfirm on the host with the document ID, true and false.
        /// The returned content goes into a new closable tab titled with the document code.
        /// </summary>
        private void ShowReceive()
        {
            try
            {
                // Without a selected row or a host in frmPass, nothing happens and no message is
                // shown.
                if (grdDocument.SelectedItem != null && frmPass != null)
                {
                    // frmPass is called by reflection. If it has no method with this name, nothing
                    // happens.
                    MethodInfo method = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                    if (method != null)
                    {
                        // The argument list has to match the host method's signature.
                        // MethodInfo.Invoke throws when the count or types differ, and the catch
                        // below logs it.
                        object Temp = method.Invoke(frmPass, new object[] { (grdDocument.SelectedItem as csDocument).DocumentID, true, false });

                        // Unlike EditSelectTypeDocument, this does not look for an open tab with
                        // the same Tag, so opening the same voucher twice adds a second tab.
                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = Temp;
                        // The tab's Tag is the DocumentID. EditSelectTypeDocument compares it as
                        // text, so a voucher tab opened here and a source document opened there
                        // count as the same tab.
                        TI.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                        // "#.##" drops trailing zeros, so a code of 125 shows as "125".
                        TI.Title = Lang.ChangLanguage("General.Doc", "سند") + " " + (grdDocument.SelectedItem as csDocument).DocumentCode.Value.ToString("#.##");
                        // The new tab is added to tbcMain but not selected here. In WPF a TabItem
                        // that gets focus selects itself, which the deferred Focus call relies on.
                        tbcMain.Items.Add(TI);


                        // Focus is deferred to the dispatcher so the new tab's container exists
                        // before it is focused.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                                  {
                                      TI.Focus();
                                  }), null);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        // انتقال فاکتور به ویرایش
        private void EditSelectTypeDocument()
        {
            try
            {
                // Holds the receive/payment ID found for receipts and stays null for every other
                // type. For a receipt, a missing or zero ID means no branch opens anything and no
                // message is shown.
                decimal? Total = null;

                // DocumentReferID is the document's origin type and decides which loader opens the
                // source document.
                int? DocRefer = (grdDocument.SelectedItem as csDocument).DocumentReferID;
                // The receipt lookup runs before the branch chain because the receipt branch's
                // condition needs Total.
                if (DocRefer == (int)SharedStructures.Dar_Status.Receves)
                {
                    using (AccountingDataContextDataContext entity = new GetContaxt().GetContaxta((int)SharedStructures.ContexTybe.Acc) as AccountingDataContextDataContext)
                    {
                        // For receipts the grid's Number is a BankOperation ID. Its
                        // receive/payment ID is looked up, and only a positive result lets the
                        // receipt branch open.
                        int? BankOperation_Type = entity.BankOperations.Where(w => w.BankOperation_ID == Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number)).Select(w => w.BankOperation_RecivePaymentID).FirstOrDefault();
                        // The int? is widened to decimal? without changing its value, so null
                        // stays null and fails the later Total > 0 test.
                        Total = BankOperation_Type;
                    }
                }

                // Sell_Factor, Buy_Factor, Free and OrderNumber documents open through
                // loadFactorConfirm with the grid Number as the invoice number. A DocRefer that
                // matches no branch, including null, leaves the method with no action and no
                // message.
                if (DocRefer == (int)SharedStructures.Dar_Status.Sell_Factor ||
                    DocRefer == (int)SharedStructures.Dar_Status.Buy_Factor ||
                    DocRefer == (int)SharedStructures.Dar_Status.Free ||
                    DocRefer == (int)SharedStructures.Dar_Status.OrderNumber)
                {
                    // As in ShowReceive, a missing row or host skips the branch silently.
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        // GetMethod given only a name finds a public method of that name. It
                        // throws if several public overloads share the name, and the catch logs
                        // it.
                        MethodInfo method = frmPass.GetType().GetMethod("loadFactorConfirm");
                        if (method != null)
                        {
                            // Only order-number documents are opened with the float selection flag
                            // set.
                            bool isSelectFloat = DocRefer == (int)SharedStructures.Dar_Status.OrderNumber ? true : false;

                            // Convert.ToInt32 turns a null Number into 0 and rounds a fractional
                            // one to the nearest even integer. For example, 12.5 becomes 12 and
                            // 13.5 becomes 14.
                            object Temp = method.Invoke(frmPass, new object[] { DocRefer, Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number), isSelectFloat, false, false, true });

                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            // Tag and Title come from the grid row, not from the loaded form.
                            // DocumentDesc becomes the tab header text.
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            bool isTabItemExist = false;
                            int index = -1;
                            // Tabs are matched by DocumentID through their Tag text, so a voucher
                            // already open is focused instead of added twice. The search tab's Tag
                            // is 0. When several tabs match, index ends on the last one.
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }

                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            // The loader has already run and built Ti before this check. When a
                            // matching tab exists, that new content is dropped and only focus
                            // moves.
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              Ti.Focus();
                                          }), null);
                            }
                            else
                            {
                                // index is the last matching tab found by the first loop, and it
                                // is never -1 on this path because a match set isTabItemExist.
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              (tbcMain.Items[index] as TabItem).Focus();
                                          }), null);

                            }
                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.Receves && Total > 0)
                {
                    // Reached only when the lookup at the top gave a positive receive/payment ID
                    // for this receipt.
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        MethodInfo method = frmPass.GetType().GetMethod("loadReceiveConfirm");
                        if (method != null)
                        {
                            decimal? factorNum = (grdDocument.SelectedItem as csDocument).Number;

                            if (DocRefer == (int)SharedStructures.Dar_Status.Receves)
                            {
                                using (AccountingDataContextDataContext entity = new GetContaxt().GetContaxta((int)SharedStructures.ContexTybe.Acc) as AccountingDataContextDataContext)
                                {
                                    // The receipt form is opened with the bank operation's
                                    // receive/payment ID, not with the grid Number itself.
                                    int? BankOperation_Number = entity.BankOperations.Where(w => w.BankOperation_ID == Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number)).Select(w => w.BankOperation_RecivePaymentID).FirstOrDefault();
                                    factorNum = BankOperation_Number;
                                }
                            }

                            // With a positive Total this ID is the same positive value, so the
                            // receipt form never receives 0 on this path.
                            object Temp = method.Invoke(frmPass, new object[] { DocRefer, Convert.ToInt32(factorNum), false });
                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            bool isTabItemExist = false;
                            int index = -1;
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }

                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    Ti.Focus();
                                }), null);
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    (tbcMain.Items[index] as TabItem).Focus();
                                }), null);

                            }
                        }
                    }

                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.PayCheck)
                {
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        // Issued cheques open through loadPayConfirm with the linked ID. No edit
                        // or delete codes are passed, unlike the bank-operation branch below.
                        MethodInfo method = frmPass.GetType().GetMethod("loadPayConfirm");
                        if (method != null)
                        {
                            decimal? factorNum = (grdDocument.SelectedItem as csDocument).Number;

                            if (DocRefer == (int)SharedStructures.Dar_Status.PayCheck)
                            {
                                using (AccountingDataContextDataContext entity = new GetContaxt().GetContaxta((int)SharedStructures.ContexTybe.Acc) as AccountingDataContextDataContext)
                                {
                                    // Same lookup for issued cheques: the pay form takes the
                                    // linked receive/payment ID.
                                    int? BankOperation_Number = entity.BankOperations.Where(w => w.BankOperation_ID == Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number)).Select(w => w.BankOperation_RecivePaymentID).FirstOrDefault();
                                    factorNum = BankOperation_Number;
                                }
                            }

                            // Unlike the receipt branch, nothing checks the lookup result. A
                            // missing BankOperation row leaves factorNum null, which
                            // Convert.ToInt32 turns into 0.
                            object Temp = method.Invoke(frmPass, new object[] { DocRefer, Convert.ToInt32(factorNum), false });
                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            bool isTabItemExist = false;
                            int index = -1;
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }
                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              Ti.Focus();
                                          }), null);
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    (tbcMain.Items[index] as TabItem).Focus();
                                }), null);
                            }
                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.PayReceivedCheck ||
                         DocRefer == (int)SharedStructures.Dar_Status.BackReceivedCheck ||
                         DocRefer == (int)SharedStructures.Dar_Status.CostumeCheck ||
                         DocRefer == (int)SharedStructures.Dar_Status.BuyCheck ||
                         DocRefer == (int)SharedStructures.Dar_Status.BackPayCheck ||
                         DocRefer == (int)SharedStructures.Dar_Status.ReceiveBankCost ||
                         DocRefer == (int)SharedStructures.Dar_Status.PayBankCost ||
                         DocRefer == (int)SharedStructures.Dar_Status.BankFacility||
                         DocRefer == (int)SharedStructures.Dar_Status.Transport
                         )
                {
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        // Nine operation types share loadBankOperationConfirm and open by the grid
                        // Number, with the codes from SetEvent as the last two arguments.
                        MethodInfo method = frmPass.GetType().GetMethod("loadBankOperationConfirm");
                        if (method != null)
                        {
                            // Sets the edit and delete event codes passed to the bank operation
                            // form. For types SetEvent does not list, the codes from the previous
                            // call are kept.
                            SetEvent(DocRefer ?? 0);
                            // Example: for BackReceivedCheck the form gets edit code 222 and
                            // delete code 230. For Transport it gets 227 and 235.
                            object Temp = method.Invoke(frmPass, new object[] { DocRefer, Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number), false, true, EventEdit, EventDelete });
                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            // Tab matching and focusing below work the same way as in the invoice
                            // branch, keyed on the DocumentID text.
                            bool isTabItemExist = false;
                            int index = -1;
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }

                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              Ti.Focus();
                                          }), null);
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    (tbcMain.Items[index] as TabItem).Focus();
                                }), null);

                            }
                        }
                    }

                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.CheckPayment || DocRefer == (int)SharedStructures.Dar_Status.CheckReceiving)
                {
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        // CheckPayment and CheckReceiving open through loadChequeOperationConfirm
                        // with only the number, so the cheque form is not told which of the two
                        // types it is.
                        MethodInfo method = frmPass.GetType().GetMethod("loadChequeOperationConfirm");
                        if (method != null)
                        {
                            object Temp = method.Invoke(frmPass, new object[] { Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number) });
                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            bool isTabItemExist = false;
                            int index = -1;
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }

                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              Ti.Focus();
                                          }), null);
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              (tbcMain.Items[index] as TabItem).Focus();
                                          }), null);

                            }
                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.Bongah || DocRefer == (int)SharedStructures.Dar_Status.OtherParties)
                {
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        // Bongah and OtherParties share one loader. The type is passed first, so
                        // the host method can tell them apart.
                        MethodInfo method = frmPass.GetType().GetMethod("loadBongahConfirm");
                        if (method != null)
                        {
                            // Bongah and other-party documents pass a third argument of 0, as PayNPay
                            // documents do below.
                            object Temp = method.Invoke(frmPass, new object[] { DocRefer, Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number), 0 });
                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            bool isTabItemExist = false;
                            int index = -1;
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }

                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              Ti.Focus();
                                          }), null);
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              (tbcMain.Items[index] as TabItem).Focus();
                                          }), null);

                            }
                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.PayNPay)
                {
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        // PayNPay uses the same loader and the same argument pattern as the branch
                        // above.
                        MethodInfo method = frmPass.GetType().GetMethod("loadBongahConfirm");
                        if (method != null)
                        {
                            object Temp = method.Invoke(frmPass, new object[] { DocRefer, Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number), 0 });
                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            bool isTabItemExist = false;
                            int index = -1;
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }

                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              Ti.Focus();
                                          }), null);
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              (tbcMain.Items[index] as TabItem).Focus();
                                          }), null);

                            }
                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.FormulationOption)
                {
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        MethodInfo method = frmPass.GetType().GetMethod("loadProduceConfirm");
                        if (method != null)
                        {
                            // loadProduceConfirm takes the type, the number, a false flag and two
                            // zeros. As elsewhere, a null Number becomes 0.
                            object Temp = method.Invoke(frmPass, new object[] { DocRefer, Convert.ToInt32((grdDocument.SelectedItem as csDocument).Number), false, 0, 0 });
                            CloseableTabItem Ti = new CloseableTabItem();
                            Ti.Content = Temp;
                            Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                            bool isTabItemExist = false;
                            int index = -1;
                            for (int i = 0; i < tbcMain.Items.Count; i++)
                            {
                                if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                {
                                    index = i;
                                    isTabItemExist = true;
                                }
                            }

                            foreach (var item in tbcMain.Items)
                            {
                                if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                    isTabItemExist = true;
                            }
                            if (isTabItemExist == false)
                            {
                                tbcMain.Items.Add(Ti);


                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              Ti.Focus();
                                          }), null);
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                          {
                                              (tbcMain.Items[index] as TabItem).Focus();
                                          }), null);

                            }
                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.Factore_HazineArz)
                {
                    int? docID = (grdDocument.SelectedItem as csDocument).DocumentID;
                    // A new loader is created here rather than reusing LoadOperationSelect, which
                    // serves only the mark calls.
                    GetReportLoad _obj = new GetReportLoad();

                    // The currency-cost record is loaded by document ID. Its order, receipt and
                    // record IDs open the form.
                    CostCurrency _currencyCost = _obj.LoadCostCurrency(docID != null ? (long?)docID.Value : null);

                    MethodInfo method = frmPass.GetType().GetMethod("loadCostCurrencyConfirm");
                    // The form is opened from the CostCurrency record's IDs rather than the grid
                    // Number. Tab handling below matches the other branches.
                    if (method != null)
                    {
                        object Temp = method.Invoke(frmPass, new object[] { _currencyCost.CostCurrency_OrderID, _currencyCost.CostCurrency_FishID , _currencyCost.CostCurrency_ID , false});
                        CloseableTabItem Ti = new CloseableTabItem();
                        Ti.Content = Temp;
                        Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                        Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                        bool isTabItemExist = false;
                        int index = -1;
                        for (int i = 0; i < tbcMain.Items.Count; i++)
                        {
                            if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                            {
                                index = i;
                                isTabItemExist = true;
                            }
                        }

                        foreach (var item in tbcMain.Items)
                        {
                            if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                isTabItemExist = true;
                        }
                        if (isTabItemExist == false)
                        {
                            tbcMain.Items.Add(Ti);


                            this.Dispatcher.BeginInvoke(new Action(() =>
                                      {
                                          Ti.Focus();
                                      }), null);
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                                      {
                                          (tbcMain.Items[index] as TabItem).Focus();
                                      }), null);

                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.TasviyeBank || DocRefer == (int)SharedStructures.Dar_Status.TasviyeCheque)
                {
                    // docID keeps its nullable type and is boxed as it is, so a null DocumentID
                    // reaches loadTasiveConfirm as null, not as 0.
                    int? docID = (grdDocument.SelectedItem as csDocument).DocumentID;

                    MethodInfo method = frmPass.GetType().GetMethod("loadTasiveConfirm");
                    if (method != null)
                    {
                        // Settlement documents are opened by document ID, not by the grid Number.
                        object Temp = method.Invoke(frmPass, new object[] { DocRefer, docID, false});
                        CloseableTabItem Ti = new CloseableTabItem();
                        Ti.Content = Temp;
                        Ti.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                        Ti.Title = (grdDocument.SelectedItem as csDocument).DocumentDesc;

                        bool isTabItemExist = false;
                        int index = -1;
                        for (int i = 0; i < tbcMain.Items.Count; i++)
                        {
                            if ((tbcMain.Items[i] as TabItem).Tag.ToString() == Ti.Tag.ToString())
                            {
                                index = i;
                                isTabItemExist = true;
                            }
                        }

                        foreach (var item in tbcMain.Items)
                        {
                            if ((item as TabItem).Tag.ToString() == Ti.Tag.ToString())
                                isTabItemExist = true;
                        }
                        if (isTabItemExist == false)
                        {
                            tbcMain.Items.Add(Ti);


                            this.Dispatcher.BeginInvoke(new Action(() =>
                                      {
                                          Ti.Focus();
                                      }), null);
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                                      {
                                          (tbcMain.Items[index] as TabItem).Focus();
                                      }), null);

                        }
                    }
                }
                else if (DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_AdjustmentAdd ||                         
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_Official_Import || 
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_Official_Dedauction ||
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_Official_HardWork ||
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_ChildAllownce || 
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_ShopAllow || 
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_Official_Mission ||
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_Official_SalaryPayment ||
                         DocRefer == (int)SharedStructures.Dar_Status.PayrollDocument_Dorms )
                {
                   
                        // Payroll documents only show a message here. They are edited from the
                        // payroll module.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Description", "این سند مربوط به ماژول حقوق و دستمزد می باشد\nجهت ویرایش به منوی مربوطه رجوع فرمایید"),
                Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    
                }
            }
            catch (Exception ex)
            {
                // An exception in any branch, such as a failed database lookup or reflection call,
                // is logged here and no new tab is added.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps a bank or cheque operation type to the event codes the opened form uses for edit
        /// and delete. Each listed type has its own pair, and bank cost receive and pay share one
        /// pair.
        /// </summary>
        private void SetEvent(int Refer)
        {
            // Edit codes run from 220 to 227 and delete codes from 228 to 235, and each delete
            // code is its edit code plus 8. PayCheck's pair is never used from this control,
            // because EditSelectTypeDocument sends PayCheck to loadPayConfirm before this method
            // is reached.
            if (Refer == (int)SharedStructures.Dar_Status.PayReceivedCheck)
            {
                EventEdit = 220;
                EventDelete = 228;
            }
            else if (Refer == (int)SharedStructures.Dar_Status.PayCheck)
            {
                EventEdit = 221;
                EventDelete = 229;
            }
            else if (Refer == (int)SharedStructures.Dar_Status.BackReceivedCheck)
            {
                EventEdit = 222;
                EventDelete = 230;
            }
            else if (Refer == (int)SharedStructures.Dar_Status.BackPayCheck)
            {
                EventEdit = 223;
                EventDelete = 231;
            }
            else if (Refer == (int)SharedStructures.Dar_Status.BuyCheck)
            {
                EventEdit = 224;
                EventDelete = 232;
            }
            else if (Refer == (int)SharedStructures.Dar_Status.CostumeCheck)
            {
                EventEdit = 225;
                EventDelete = 233;
            }
            else if (Refer == (int)SharedStructures.Dar_Status.ReceiveBankCost || Refer == (int)SharedStructures.Dar_Status.PayBankCost)
            {
                EventEdit = 226;
                EventDelete = 234;
            }
            else if (Refer == (int)SharedStructures.Dar_Status.Transport)
            {
                EventEdit = 227;
                EventDelete = 235;
            }
        }

        //انتقال فاکتور برای ویرایش
        private void GoToEditReceive()
        {
            try
            {
                // Without a selected row nothing happens and the host window stays open.
                if (grdDocument.SelectedItem != null)
                {
                    // A null DocumentID is returned as 0. The caller reads idEditDocument after
                    // the host window closes, and this cast requires the control's parent to be a
                    // Window.
                    idEditDocument = ((csDocument)grdDocument.SelectedItem).DocumentID ?? 0;
                    ((Window)Parent).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        /// <summary>
        /// Prints the grid as it is shown, through the shared grid printer with view viewdev and
        /// code 1037, the same code the Excel export passes.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation _csGeneralSettingControlOperation = new csGeneralSettingControlOperation();
                _csGeneralSettingControlOperation.PrintDev(grdDocument, viewdev, 1037);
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
                csGeneralSettingControlOperation _csGeneralSettingControlOperation = new csGeneralSettingControlOperation();
                // The sheet title is fixed Persian text and does not go through Lang, so it does
                // not follow the interface language.
                _csGeneralSettingControlOperation.ExcelExport(grdDocument, "لیست اسناد حسابداری", 1037);
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Layouts are saved only when the expander collapses. A column change made while it stays
        /// open is not kept until it next collapses.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csSettDevGrid _csSettDevGrid = new csSettDevGrid();
                // Saves column layout under grid id 115 whenever the column chooser collapses.
                _csSettDevGrid.SaveGridSetting(grdDocument.Columns.ToList(), 115);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sets the flag on the grid's selected row, not on the row whose check box raised the
        /// event. Neither this handler nor the checked one refreshes the total row.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            (grdDocument.SelectedItem as csDocument).selectrow1 = false;
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            (grdDocument.SelectedItem as csDocument).selectrow1 = true;
            // Forces a layout pass at once so the changed flag shows without waiting. The
            // unchecked handler does not do this.
            grdDocument.UpdateLayout();
        }

        private void MenuPrintTableDocument_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #region Print table
        /// <summary>
        /// For each print layout returned for code 3, adds an entry whose Tag is the layout's Tag
        /// and whose header is its file title. Clicking an entry runs
        /// MenuPrintTableDocument_Click_1.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                // These layouts differ from the split button's, which use code atf, so the context
                // menu and the split button can offer different print files.
                List<csReportFilePrint> _LstPrint = new csReportFilePrint().GetPrintFile(3, "",0);
                foreach (csReportFilePrint _ReportPront in _LstPrint)
                {
                    // Index 2 of the context menu is the "print" item (MenuPrintTableDocument).
                    // Reordering the menu items changes where these entries go.
                    MenuItem _TmpMenuItem = new MenuItem() { Tag = _ReportPront.Tag, Header = _ReportPront.FileTitle };
                    _TmpMenuItem.Click += MenuPrintTableDocument_Click_1;
                    (mnuGrid.Items[2] as MenuItem).Items.Add(_TmpMenuItem);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion Print table

        private void MenuPrintTable_Click(object sender, RoutedEventArgs e)
        {
            // This toggles each row on the current page rather than setting it. Rows that were
            // marked become unmarked.
            foreach (var row in (grdDocument.ItemsSource as List<csDocument>))
            {
                row.selectrow1 = row.selectrow1 == false ? true : false;
            }
            // The total row is not recomputed after this toggle. It updates on the next LoadMark
            // or on a change in the select column.
            grdDocument.UpdateLayout();
        }

        private void grdDocument_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter is not marked handled, so the grid still processes the key after the row
                // has been opened.
                if (e.Key == Key.Enter)
                {
                    // Enter does not use the bulk-edit path, unlike double-click.
                    if (!IsReport)//!IsReport ||  (تابع این است که فاکتور های موقت برای ویرایش نمایش داده شود)
                    {
                        GoToEditReceive();
                    }
                    else if (IsReport)//(تابع این است که فاکتور های دائم *برای نمایش دادن بازگشت داده شود*)
                    {
                        ShowReceive();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion Double click of dataGrid
        #region Keyboard parameter
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey translates the pressed key into KeyboardShortcut.KeyOperation, which is
                // read right after. Only the search shortcut is acted on here, and all other
                // operations pass through.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search://جستجو
                        // The shortcut follows btnSearch.IsEnabled, so it cannot start a search
                        // while the button is disabled. Like the button, it resets to the first
                        // page.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Sorts in memory only and lasts until the next search or page change, which rebinds the
        /// query's order while the combo still shows the old choice. Example: totals 300, 100 and
        /// 200 show as 100, 200, 300 with index 1 and as 300, 200, 100 with index 2. Indexes 3 and
        /// 4 do the same by DocumentDate.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                
                // Sorts only the rows of the current page in memory. Index 0 keeps the order the
                // query returned.
                if (cmbSortGrid.SelectedIndex == 1)
                {
                  // The rebound list holds the same row objects, so marks and the total row are
                  // not affected by sorting.
                  List<csDocument>  List_DocumentConfirm = (grdDocument.ItemsSource as List<csDocument>).ToList();
                    grdDocument.ItemsSource = null;
                    grdDocument.ItemsSource = List_DocumentConfirm.OrderBy(s => s.TotalAmount).ToList();
                    return;
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    List<csDocument> List_DocumentConfirm = (grdDocument.ItemsSource as List<csDocument>).ToList();
                    grdDocument.ItemsSource = null;
                    grdDocument.ItemsSource = List_DocumentConfirm.OrderByDescending(s => s.TotalAmount).ToList();
                    return;
                }
                
              else  if (cmbSortGrid.SelectedIndex == 3)
                {
                    List<csDocument> List_DocumentConfirm = (grdDocument.ItemsSource as List<csDocument>).ToList();
                    grdDocument.ItemsSource = null;
                    grdDocument.ItemsSource = List_DocumentConfirm.OrderBy(s => s.DocumentDate).ToList();
                    return;
                }
                if (cmbSortGrid.SelectedIndex == 4)
                {
                    List<csDocument> List_DocumentConfirm = (grdDocument.ItemsSource as List<csDocument>).ToList();
                    grdDocument.ItemsSource = null;
                    grdDocument.ItemsSource = List_DocumentConfirm.OrderByDescending(s => s.DocumentDate).ToList();
                    return;
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Example: a page holding documents 5, 6 and 7 with 6 marked sends [6] as the marks and
        /// [5, 6, 7] as the page's IDs. A null DocumentID is sent as 0.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Marks are saved for the rows on the current page. All row IDs are passed with
                // them so marks on this page can be replaced.
                List<long> SelectMarks = (grdDocument.ItemsSource as List<csDocument>).Where(w => w.selectrow1 == true).Select(w => Convert.ToInt64(w.DocumentID)).ToList();
                List<long> ColumnMarks = (grdDocument.ItemsSource as List<csDocument>).Select(w => Convert.ToInt64(w.DocumentID)).ToList();

                // Saved under the same 0, 27 and current user that LoadMark reads. When the save
                // returns false, no message is shown.
                bool IsComplet = LoadOperationSelect.SaveMarks(SelectMarks, 0, 27, SharedClassStatic.USID, ColumnMarks, null, null);

                if (IsComplet)
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"),
                        Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Called by SearchDocument right after each new page is bound. It reads ItemsSource, so it
        /// must not run before the grid has a list.
        /// </summary>
        private void LoadMark()
        {
            // Copies the list, flags the rows whose DocumentID has a saved mark, and rebinds.
            // Marks saved for documents not on this page are ignored.
            List<csDocument> _LstDocument = (grdDocument.ItemsSource as List<csDocument>).ToList();
            // Loads every mark saved for the current user under 0 and 27, not just those on this
            // page. The loop below keeps only the matches.
            List<MarkDetail> _LstMarks = LoadOperationSelect.LoadMarks(0, 27, SharedClassStatic.USID);

            foreach (var item in _LstDocument)
            {
                // Rows are compared by MarkDetail_DocumentCodeID against DocumentID. A row without
                // a saved mark keeps the selectrow1 the query gave it, because nothing here sets
                // the flag back to false.
                if (_LstMarks.Any(w => w.MarkDetail_DocumentCodeID == item.DocumentID))
                    item.selectrow1 = true;
            }
            grdDocument.ItemsSource = null;
            grdDocument.ItemsSource = _LstDocument;
            // IsSelect is the saved mark count plus one, and 1 when there are no marks.
            IsSelect = _LstMarks != null ? _LstMarks.Count + 1 : 1;

            if (grdDocument.ItemsSource != null)
            {
                // The total row is shown only while at least one row is marked.
                if (!(grdDocument.ItemsSource as List<csDocument>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;

                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    // CalculateRas reads the list bound just above, so it sees the marks set in
                    // the loop.
                    CalculateRas();
                }

            }
        }

        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            if (grdDocument.SelectedItem == null)
                return;
            
            // The selected row's mark is flipped on any cell change. The total row is refreshed
            // only for the select column.
            if (!(grdDocument.SelectedItem as csDocument).selectrow1)
                (grdDocument.SelectedItem as csDocument).selectrow1 = true;
            else
                (grdDocument.SelectedItem as csDocument).selectrow1 = false;

            // colSelect is the check-box column. A change in any other column flips the mark above
            // but leaves the total row as it was until the next refresh.
            if (e.Column == colSelect && grdDocument.ItemsSource != null)
            {
                if (!(grdDocument.ItemsSource as List<csDocument>).Any(a => a.selectrow1))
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
        /// Computes a due date and total from the marked rows, using each document's date and
        /// amount. Both are written as text to the total row.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string Ras_Date = "";
                string Ras_Price = "";

                List<csRasCheque> _lstChek = new List<csRasCheque>();
                // Each marked row gives its DocumentDate as both the nominal and the effective
                // date, with TotalAmount as its price. Unmarked rows take no part in the result.
                _lstChek = (grdDocument.ItemsSource as List<csDocument>).Where(w => w.selectrow1).ToList().Select(c => new csRasCheque
                     {
                         Ras_Date = c.DocumentDate,
                         Ras_Price = c.TotalAmount,
                         Ras_Date_Effected = c.DocumentDate
                     }).ToList();
                   
                  
                // The calculation returns both results as strings through out parameters, and they
                // go to the two text blocks unchanged.
                new GetAverageChequ().CalculateRasReport2(_lstChek, out Ras_Date, out Ras_Price);

                txbRasPrice.Text = Ras_Price;
                txbRasDate.Text = Ras_Date;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
      
        private void txtStartNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    // Enter copies the start number into an empty end box and moves there, so a
                    // single number searches just that one.
                    txtEndNum.Text = txtEndNum.Text == "" ? txtStartNum.Text : txtEndNum.Text;
                    txtEndNum.Focus();
                    // Selecting all the text lets the next digits typed replace the copied number
                    // instead of being added to it.
                    txtEndNum.SelectAll();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        private void txtEndNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    // Like the search button, resets the page and updates the pager total.
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void txtFromAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    // Enter copies the start amount into an empty end box, so a single amount
                    // searches that exact amount.
                    txtToAmount.Text = txtToAmount.Text == "" ? txtFromAmount.Text : txtToAmount.Text;
                    txtToAmount.Focus();
                    // Selecting all the text lets a different upper amount be typed over the
                    // copied one, and Enter in that box then searches.
                    txtToAmount.SelectAll();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void txtToAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    // Enter here starts a search at once. SearchDocument parses both amount boxes
                    // again and checks their order.
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

    }
}
