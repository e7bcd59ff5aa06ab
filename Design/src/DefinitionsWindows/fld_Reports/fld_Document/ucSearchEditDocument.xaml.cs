/*
 * Searches accounting documents whose Recycle flag is true and whose RecycleID is 0 or null, shows
 * them page by page in a grid, opens a chosen one in a closable edit tab, and prints the grid
 * through report templates. The constructors read the restricted codings and an option, then
 * PagingInitial binds the pager's command and runs the first search. Every later search goes
 * through SearchDocument, whose return value becomes the pager's TotalCount. SearchDocument builds
 * a string predicate from the number, range, date, customer and refer filters, with @0 and @1
 * bound to the date pickers. The print menu is filled from report file rows when it loads, and
 * each entry renders the grid's filtered and sorted rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using DataBase.fld_Report;
using DataBase.GetFromDatabase;
using DevExpress.Data;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using static SharedDLL.ClassExceptions;

namespace Design.DefinitionsWindows.fld_Reports.fld_Document
{
    /// <summary>
    /// Interaction logic for ucSearchEditDocument.xaml
    /// </summary>
    public partial class ucSearchEditDocument : UserControl
    {
        /// <summary>
        /// Command that the pager raises when the page changes; PagingInitial binds it to
        /// OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// When true, documents that touch restricted codings stay in the results even if a
        /// restriction list exists.
        /// </summary>
        bool ShowNoAccessOption = false;
        /// <summary>
        /// A value of -1 means no refer filter; any other value limits the search to documents with
        /// that AccountingDocument_ReferID.
        /// </summary>
        int ReferID = -1;
        /// <summary>
        /// Codings that the no-access branch of SearchDocument uses to drop whole documents from
        /// the results.
        /// </summary>
        List<long> lstNoAccessCustomerCoding;
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        csLanguageManage Lang = new csLanguageManage();
        string lastHeader = "";
        bool AscendingSort = true;
        public ucSearchEditDocument()
        {
            try
            {
                new csSettDevGrid().LoadGridSetting(this.lsvDocument.Columns.ToList(), 155);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            try
            {


                InitializeComponent();
                // Both values are loaded before PagingInitial because the first search reads them.
                lstNoAccessCustomerCoding = LoadOperation.Check_LimitAccessCoding();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();


                // The command must exist before PagingInitial hands it to the pager and binds it.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditDocument));
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public ucSearchEditDocument(int _ReferID)
        {
            try
            {


                // ReferID is set before PagingInitial so that the first search is already limited
                // to this refer.
                ReferID = _ReferID;
                InitializeComponent();
                lstNoAccessCustomerCoding = LoadOperation.Check_LimitAccessCoding();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();


                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditDocument));
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Report_Referid value that selects which report files appear in the print menu.
        /// </summary>
        int atf = 36;
        #region Paging

        private void PagingInitial()
        {
            try
            {


                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmdBinding = new CommandBinding(changedIndex);
                cmdBinding.Executed += OnChangeIndexCommandHandler;

                CommandBindings.Add(cmdBinding);
                // The first load always asks for page 1 with 20 rows, whatever the pager's page
                // size is.
                ucPaging.TotalCount = SearchDocument(1, 20);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            // The pager's current index and size are passed through, and the returned match count
            // resets the pager total.
            ucPaging.TotalCount = SearchDocument(pageIndex, pageSize);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Restores the saved column layout stored under key 155, the same key that
        /// Expander_Collapsed_1 saves to.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().LoadGridSetting(this.lsvDocument.Columns.ToList(), 155);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvDocument_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ShowEditDocument();
            }
        }

        private void lsvDocument_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowEditDocument();
        }

        private void ShowEditDocument()
        {
            try
            {


                if (lsvDocument.SelectedItem != null)
                {

                    // Opening a document requires access right 287; otherwise only a message is
                    // shown.
                    if (ClassSettings.CheckAccessUser(287))
                    {
                        // A null DocumentID is passed as 0.
                        Design.DefinitionsWindows.fld_Reports.fld_Document.ucReportEditDocument control = new fld_Document.ucReportEditDocument(((csDocument)lsvDocument.SelectedItem).DocumentID ?? 0);
                        TabItem item = new TabItem();
                        Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab tab = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, item);
                        // The tab title is the document type, the localized word for number, and
                        // the code formatted with "#.##", so 125 shows as "125" and 12.5 as
                        // "12.5".
                        tab.lblName.Content = ((csDocument)lsvDocument.SelectedItem).DocumentType + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + Convert.ToDecimal(((csDocument)lsvDocument.SelectedItem).DocumentCode).ToString("#.##");
                        item.Content = control;
                        item.Header = tab;
                        item.IsSelected = true;
                        tbcMain.Items.Add(item);
                    }
                    else
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // A new search goes back to page 1 so the pager index matches the first page of the
            // new results.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchDocument(1, 20);
        }
        /// <summary>
        /// Each key release in the number box runs a full search from page 1.
        /// </summary>
        private void txtDocumentNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchDocument(1, 20);
        }
        #endregion

        #region Method

        private int SearchDocument(int StartIndex, int RowCount)
        {
            int tedad = 0;
            try
            {
                // Converts the 1-based page into rows to skip, so page 3 with 20 rows skips 40.
                int skip = (StartIndex - 1) * RowCount;
                List<AccountingDocument> lst = new List<AccountingDocument>();
                string where = "";
                decimal DocumentNum = 0;
                // An exact document number is used only when the text parses as a decimal; other
                // text adds no number filter.
                if (txtDocumentNum.Text.Trim() != "" && decimal.TryParse(txtDocumentNum.Text, out DocumentNum))
                    where += string.Format("(AccountingDocument_IDCode = {0})", DocumentNum);


                // The non-short-circuit | runs both TryParse calls, so start and end are always
                // assigned. A failed parse leaves a value of 0. If either box parses, the range
                // filter applies: start "5" with an empty end gives 5 up to the largest IDCode.
                if (decimal.TryParse(txtStartNum.Text, out decimal start) | decimal.TryParse(txtEndNum.Text, out decimal end))
                {
                    // An end of 0, whether empty or typed, means no upper limit and is replaced by
                    // the largest IDCode.
                    if (end == 0)
                        end = LoadOperation.Check_MaxIDCode();
                    if (start > end)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        // Returning 0 after the message sets the pager total to 0 and leaves the
                        // grid unchanged.
                        return 0;
                    }

                    if (where != "")
                        where += " and ";
                    where += string.Format(" (AccountingDocument_IDCode >= {0} and AccountingDocument_IDCode <= {1})", start.ToString("0.####"), end.ToString("0.####"));
                }

                // Either picker alone enables the date filter; the missing bound is filled at the
                // query with new DateTime() or one hundred years from now.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // The order check compares dates only, while the filter itself compares the
                    // full DateTime values.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return 0;
                    }

                    // The @0 and @1 placeholders are bound to the picker values in the Where calls
                    // further down.
                    if (where != "")
                        where += " and ";
                    where += "(AccountingDocument_DateDoc >= @0 and AccountingDocument_DateDoc <= @1)";


                }
                // The customer filter applies only when a customer is chosen and the combo box is
                // on its second entry. It keeps documents that have any detail line with that
                // customer's coding.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex == 1)
                {
                    if (where != "")
                        where += " and ";

                    where += string.Format("(AccountingDocDetails.Any(AccountingDocDetail_Coding = {0}))", CustomerFrm.CustomerCode.Customer_Coding);
                }
                if (ReferID != -1)
                {
                    if (where != "")
                        where += " and ";

                    where += string.Format("(AccountingDocument_ReferID = {0})", ReferID);
                }
                IEnumerable<AccountingDocument> q;
                // With a restriction list present and the option off, both tables are loaded into
                // memory. Every document that has a detail whose coding is in the list is removed
                // with Except; a null coding counts as 0.
                if (lstNoAccessCustomerCoding != null && !ShowNoAccessOption)
                {
                    var cc = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.ToList().Where(w => lstNoAccessCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0));
                    var wer = from g in cc
                              group g by g.AccountingDocument into s
                              select s.Key;

                    // Only documents whose Recycle flag is true and whose RecycleID is 0 or null
                    // are searched, in both branches.
                    q = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.ToList().
                              Where(w => w.AccountingDocument_Recycle == true && (w.AccountingDocument_RecycleID == 0 || w.AccountingDocument_RecycleID == null)).Except(wer);
                }
                else
                    q = from w in ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments
                        where w.AccountingDocument_Recycle == true && (w.AccountingDocument_RecycleID == 0 || w.AccountingDocument_RecycleID == null)
                        select w;
                if (where != "")
                {

                    // The count is taken over the whole filtered set before paging, so the pager
                    // knows the total number of pages.
                    tedad = q.AsQueryable().Where(where, dtpStart.SelectedDateTime ?? new DateTime(), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100)).Count();
                    // AsQueryable lets the string predicate run over either the in-memory list or
                    // the database query, with the same two date parameters used for the count.
                    lst = q.AsQueryable().Where(where, dtpStart.SelectedDateTime ?? new DateTime(), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100)).Skip(skip).Take(RowCount).ToList();

                }
                else
                {
                    tedad = q.Count();
                    lst = q.Skip(skip).Take(RowCount).ToList();
                }
                // Row numbers start at 1 again on each page.
                int row = 1;

                var l = (from d in lst
                         select new csDocument
                         {
                             DocumentCode = d.AccountingDocument_IDCode,
                             DocumentDate = d.AccountingDocument_DateDoc,
                             DocumentDesc = d.AccountingDocument_Description,
                             DateSabt = d.AccountingDocument_DateSet,
                             DateRecycle = d.AccountingDocument_RecycleDateSet,
                             DocumentID = d.AccountingDocument_ID,
                             DocumentType = d.AccountingDocument_ReferID != null && d.AccountingDocument_ReferID != 0 ? Lang.ChangLanguage("General.Doc", "سند") + " " + ClassDataBaseAsan7.asan_dbAsan7.Refers.Where(w => w.Refer_ID == d.AccountingDocument_ReferID).Select(a => a.Refer_Name).FirstOrDefault() : Lang.ChangLanguage("Message.ManualDocument", "سند دستی"),
                             Row = row++
                         }).ToList();
                // The grid is cleared before the new page's list is bound.
                lsvDocument.ItemsSource = null;
                lsvDocument.ItemsSource = l;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // After an exception the count found so far is returned, which is 0 if the failure
            // came before counting.
            return tedad;
        }
        #endregion

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {

            try
            {
                // The menu is rebuilt on each load, so old buttons do not pile up.
                stpPrint.Children.Clear();
                // Only active report files for refer atf are listed, in Report_Pri order.
                var QReportFile = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
                foreach (var reportRow in QReportFile)
                {
                    stpPrint.Children.Add(new Button()
                    {
                        Content = reportRow.Report_Title,
                        Tag = reportRow.Report_FileName.Substring(0, reportRow.Report_FileName.IndexOf('.')) + reportRow.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null
                    });
                    // Receives the same file name and ID that were used to build the button's tag,
                    // together with the stored report file.
                    csHeaderReport.CreateStimul(reportRow.Report_FileName.ToString(), reportRow.Report_ID.ToString(), reportRow.Report_File);
                }
                // Handlers are attached after every button is added; the cast assumes that each
                // child is a Button.
                foreach (var child in stpPrint.Children)
                {
                    (child as Button).Click += ucSearchEditDocument_Click;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSearchEditDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing requires access right 513, the same code written to the log after a
                // successful print.
                if (!ClassSettings.CheckAccessUser(513))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                // Sets the current thread's culture and UI culture, and leaves them set after the
                // report is shown.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                DateTime? StartDate = null;
                DateTime? EndDate = null;

                if (dtpStart.SelectedDateTime != null)
                {
                    StartDate = dtpStart.SelectedDateTime.Value;
                }

                if (dtpEnd.SelectedDateTime != null)
                {
                    EndDate = dtpEnd.SelectedDateTime.Value;
                }

                string CustomerCategory = "";

                string CategoryProduct = "";
                decimal? CustomerCode = null;

                csHeaderReport csHeaderReport = new csHeaderReport(CustomerCategory, CategoryProduct, CustomerCode, Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text, StartDate, EndDate, null, "", ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName);

                csCompanyReport Acompany = new csCompanyReport();
                List<csDocument> SelectedItems = new List<csDocument>();
                // The report gets the rows as the grid currently filters and sorts them, not the
                // raw query result.
                SelectedItems = GridManager<csDocument>.GetFilteredSortData(lsvDocument);

                Stimulsoft.Report.StiReport stiReport = new Stimulsoft.Report.StiReport();

                // The sender must be one of the menu buttons, because the tag names the template
                // file to load.
                string Tag = (sender as Button).Tag.ToString();

                // Templates are read from the RepFile folder under the process's current
                // directory.
                stiReport.Load(Environment.CurrentDirectory + "\\RepFile\\" + Tag);

                // The registered names EditDocReport, Header and Company are the names the
                // template uses to find its data.
                stiReport.RegBusinessObject("EditDocReport", SelectedItems);

                stiReport.RegBusinessObject("Header", csHeaderReport);
                stiReport.RegBusinessObject("Company", Acompany);
                stiReport.Render();
                stiReport.Show();

                // The print is logged only after the report has been rendered and shown.
                new ClassSettings().SaveLog(513, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first report in the menu and does
            // nothing when the menu is empty.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var child = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // Null event arguments are passed because the print handler reads only the sender.
                ucSearchEditDocument_Click(child, null);
            }
        }

        private void lsvDocument_Click(object sender, RoutedEventArgs e)
        {

        }

        private void lsvDocument_CustomColumnSort(object sender, DevExpress.Xpf.Grid.CustomColumnSortEventArgs e)
        {
            // A column set to custom sorting is ordered by its two cell values with the default
            // comparer.
            e.Result = System.Collections.Comparer.Default.Compare(e.Value1, e.Value2);
            // Marking the event handled makes the grid use this comparison result.
            e.Handled = true;
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // When the list is open, Space closes it only if the customer search text is
                // empty, so Space can still be typed into a search.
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
            else if (e.Key == Key.Return)
                GoToNextTab();
        }

        private void GoToNextTab()
        {
            try
            {
                // Moves focus from the element that currently has keyboard focus to the next one
                // in tab order; nothing happens if that element is not a UIElement.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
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
                // Saves the column layout under key 155, the key that the load handler reads back.
                new csSettDevGrid().SaveGridSetting(this.lsvDocument.Columns.ToList(), 155);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
