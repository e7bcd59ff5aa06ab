/*
 * Searches accounting documents and lets the user open, pick or print them. SearchDocument builds
 * a text filter from the search controls and passes it, together with a date-time range, paging
 * values and preloaded lookup lists, to Load_List_Document. It then binds the returned page to
 * lsvDocument and returns the total count for the paging control, whose routed command reruns the
 * search whenever the page changes. Double-click or Enter either opens the selected document in a
 * new tab or, in edit mode, records its ID and closes the host window. Print buttons are built
 * from report records and fill Stimulsoft templates with the listed rows, and header clicks sort
 * the loaded page in memory.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using Stimulsoft.Report;

namespace Design.DefinitionsWindows.fld_Reports.fld_Document
{
    public partial class ucSearchAccountDoc
    {
        /// <summary>
        /// Loaded once by most constructors and handed unchanged to every Load_List_Document call,
        /// so it must be filled before PagingInitial runs the first search.
        /// </summary>
        List<AccountingDataContext.Refer> lstAllRefer = new List<AccountingDataContext.Refer>();
        /// <summary>
        /// Currency units loaded once per constructor and passed with each search; like
        /// lstAllRefer, it must be ready before PagingInitial.
        /// </summary>
        List<AccountingDataContext.CurrencyUnit> lstCurrency = new List<AccountingDataContext.CurrencyUnit>();
        /// <summary>
        /// Routed command given to the paging control. It is created in each constructor that calls
        /// PagingInitial, because PagingInitial both assigns and binds it.
        /// </summary>
        readonly RoutedUICommand changedIndex;

        csLanguageManage Lang = new csLanguageManage();
        DataBase.GetFromDatabase.GetDocumentAccountSaveAndLoad LoadOperation = new DataBase.GetFromDatabase.GetDocumentAccountSaveAndLoad();
        RepositoryService reposit = new RepositoryService();

        /// <summary>
        /// Passed with ShowNoAccessOption to every search. The constructors taking no argument or
        /// an int load both; the bool constructor leaves this null and the option false.
        /// </summary>
        List<long> lstNoAccessCustomerCoding;
        bool ShowNoAccessOption = false;
        /// <summary>
        /// Display-only mode: shows a list the caller already has, collapses exp1 and sets up no
        /// paging or search, so SearchDocument is never called from here.
        /// </summary>
        public ucSearchAccountDoc(List<csDocument> inputToDoc)
        {
            try
            {
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this);
                exp1.Visibility = Visibility.Collapsed;
                lsvDocument.ItemsSource = inputToDoc;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Browse mode: isEditDocument stays false, so choosing a row opens the document in a tab.
        /// Lookups are loaded before PagingInitial, which immediately runs the first search for
        /// page 1.
        /// </summary>
        public ucSearchAccountDoc()
        {
            try
            {
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this);

                lstCurrency = reposit.GetCurrencyUnit();
                lstNoAccessCustomerCoding = LoadOperation.LoadlistLimitUser();
                ShowNoAccessOption = DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport();
                this.lstAllRefer = LoadOperation.Load_All_List_Refer();

                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchAccountDoc));
                PagingInitial();

                // Every user returned by the repository is listed here, with no recycle filter.
                List<AccountingDataContext.User> lstUsers = reposit.GetUser().ToList();

                List<ComboBoxItem> icmbUsers = lstUsers.Select(u => new ComboBoxItem() { Content = u.Users_UserName, Tag = u.Users_ID }).ToList();
                // Index 0 is a placeholder with Tag 0. SearchDocument filters by user only when
                // SelectedIndex > 0, so the placeholder means all users.
                icmbUsers.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = icmbUsers;
                // Only the hour and minute of the two time pickers are read later, so the date
                // part of these values has no effect. The defaults give a 00:00 to 23:59 window.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Edit mode for one document type. documentType and isEditDocument are set before
        /// InitializeComponent and PagingInitial because the first SearchDocument call reads
        /// documentType.
        /// </summary>
        public ucSearchAccountDoc(int typeDocument)
        {
            try
            {
                this.documentType = typeDocument;
                this.isEditDocument = true;

                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this);

                lstCurrency = reposit.GetCurrencyUnit();
                lstNoAccessCustomerCoding = LoadOperation.LoadlistLimitUser();
                ShowNoAccessOption = DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport();
                this.lstAllRefer = LoadOperation.Load_All_List_Refer();

                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchAccountDoc));
                PagingInitial();

                // Unlike the parameterless constructor, this one leaves out users whose
                // Users_Recycle flag is true; false or null keeps the user.
                var lstUsers = reposit.GetUser().Where(w => w.Users_Recycle == false || w.Users_Recycle == null).ToList();
                List<ComboBoxItem> icmbUsers = lstUsers.Select(u => new ComboBoxItem() { Content = u.Users_UserName, Tag = u.Users_ID }).ToList();
                icmbUsers.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = icmbUsers;
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #region paging
        /// <summary>
        /// Wires the paging control to changedIndex and loads page 1. The page size is parsed from
        /// the text of the selected page-size item, so that combo must have a numeric ComboBoxItem
        /// selected at this point.
        /// </summary>
        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;

                var myCommandBind = new CommandBinding { Command = changedIndex };
                myCommandBind.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(myCommandBind);
                // The return value of SearchDocument is the total matching count, not the page
                // size; the paging control uses it to work out the page count.
                ucPaging.TotalCount = SearchDocument(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Runs when the paging control executes changedIndex. It takes the control's current page
        /// index and size and stores the refreshed total.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchDocument(pageIndex, pageSize);
        }

        #endregion

        int documentType = 0;
        bool isEditDocument = false;

        public int idEditDocument { get; set; }
        /// <summary>
        /// Edit-or-browse mode chosen by the caller. This path loads currency and refer lists but
        /// not the no-access list, the no-access option or the users combo, and those values are
        /// what later searches pass on.
        /// </summary>
        public ucSearchAccountDoc(bool _isEditDoc)
        {
            try
            {
                isEditDocument = _isEditDoc;
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this);

                lstCurrency = reposit.GetCurrencyUnit();

                this.lstAllRefer = LoadOperation.Load_All_List_Refer();

                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchAccountDoc));
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #region define variable
        /// <summary>
        /// Used in splbtnPrint_Loaded_1 as the Report_Referid value that selects which report files
        /// appear in the print menu.
        /// </summary>
        int atf = 12;
        #endregion
        #region Methods


        /// <summary>
        /// Returns the total count of matching documents and binds one page of them. StartIndex is
        /// 1-based. Example: page 3 with RowCount 20 gives startRowIndex (3-1)*20 = 40 rows to
        /// skip. Each filter clause is joined with " and " only when whereCause already has text.
        /// On a start-after-end error it shows a message and returns 0.
        /// </summary>
        private int SearchDocument(int StartIndex, int RowCount)
        {
            int RowCountResult = 0;
            try
            {
                int startRowIndex = (StartIndex - 1) * RowCount;
                string whereCause = "";
                int count = 0;
                decimal docNum;
                // Non-numeric text is ignored rather than reported, so typing letters leaves the
                // document-number filter out.
                if (txtDocumentNum.Text.Trim() != "" && decimal.TryParse(txtDocumentNum.Text.Trim(), out docNum))
                {
                    whereCause = "(AccountingDocument_IDCode = " + docNum + ")";
                }
                if (documentType > 0)
                {
                    if (whereCause != "") whereCause += " and ";
                    // Case 8 limits the results to a fixed set of refer IDs, and case 23 to refer
                    // ID 23.
                    switch (documentType)
                    {
                        case 8:
                            whereCause += "(AccountingDocument_ReferID = 12 or AccountingDocument_ReferID = 13 or AccountingDocument_ReferID = 14 or AccountingDocument_ReferID = 15 or AccountingDocument_ReferID = 18 or AccountingDocument_ReferID = 19 or AccountingDocument_ReferID = 24 or AccountingDocument_ReferID = 25 or AccountingDocument_ReferID = 30)";
                            break;
                        case 23:
                            whereCause += "(AccountingDocument_ReferID = 23)";
                            break;
                    }
                }

                // The three checkboxes each drop one status. Unchecking chkTemporary keeps status
                // 1 or 2, chkPermenent keeps 0, null or 2, and chkDefinit keeps 0, null or 1.
                // Unchecking all three combines clauses that no row can meet.
                if (chkTemporary.IsChecked == false)
                {
                    if (whereCause != "") whereCause += " and ";
                    whereCause += " (AccountingDocument_DefinateStatus = 1 or AccountingDocument_DefinateStatus = 2 ) ";
                }
                if (chkPermenent.IsChecked == false)
                {
                    if (whereCause != "") whereCause += " and ";
                    whereCause += " (AccountingDocument_DefinateStatus = 0 or AccountingDocument_DefinateStatus = null or AccountingDocument_DefinateStatus = 2) ";
                }
                if (chkDefinit.IsChecked == false)
                {
                    if (whereCause != "") whereCause += " and ";
                    whereCause += " (AccountingDocument_DefinateStatus = 0 or AccountingDocument_DefinateStatus = null or AccountingDocument_DefinateStatus = 1) ";
                }
                decimal st, en;
                // The non-short-circuit | runs both TryParse calls, so st and en are always
                // assigned. A box that fails to parse leaves 0. Example: start "5" with empty end
                // gives en 0, which is replaced by Load_End_Number(). End "10" with empty start
                // gives the range 0 to 10.
                if (decimal.TryParse(txtStartNum.Text, out st) | decimal.TryParse(txtEndNum.Text, out en))
                {
                    if (en == 0)
                        en = LoadOperation.Load_End_Number();
                    if (st > en)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }

                    if (whereCause != "") whereCause += " and ";
                    // The "0.####" format prints whole numbers without a decimal part, e.g. 15.00m
                    // becomes 15, which keeps the clause comparable to the numeric IDCode.
                    whereCause += string.Format(" (AccountingDocument_IDCode >= {0} and AccountingDocument_IDCode <= {1})", st.ToString("0.####"), en.ToString("0.####"));
                }
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Only the date parts are compared here; times from tpkStart and tpkEnd do not
                    // trigger this error even when they make the range empty.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && this.dtpStart.SelectedDateTime.Value.Date > this.dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (whereCause != "") whereCause += " and ";
                    // The @0 and @1 placeholders are not filled here. The two DateTime values
                    // passed to Load_List_Document are built below from these pickers and the time
                    // pickers.
                    whereCause += "(AccountingDocument_DateDoc.value >= @0 and AccountingDocument_DateDoc.value <= @1)";
                }

                // Customer takes precedence. The account coding filter is used only when the
                // customer branch does not apply, and each requires its combo at index 1 plus its
                // radio button checked. A document matches if any detail line uses the chosen
                // coding.
                if (cmbCustomer.SelectedIndex == 1 && CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && rdbCustomer.IsChecked == true)
                {
                    if (whereCause != "") whereCause += " and ";
                    whereCause += string.Format("(AccountingDocDetails.Any(AccountingDocDetail_Coding = {0}))", CustomerFrm.CustomerCode.Customer_Coding);
                }
                else if (cmbAccountingCode.SelectedIndex == 1 && this.ucAccount.SelectCoding != null && ucAccount.SelectCoding.ID > 0 && rdbCoding.IsChecked == true)
                {
                    if (whereCause != "") whereCause += " and ";
                    whereCause += string.Format("(AccountingDocDetails.Any(AccountingDocDetail_Coding = {0}))", ucAccount.SelectCoding.Coding);
                }
                if (cmbUsers.SelectedIndex > 0)
                {
                    if (whereCause != "") whereCause += " and ";
                    // The user ID comes from the Tag set when the combo was filled in the
                    // constructor.
                    whereCause += string.Format("(AccountingDocument_USID = {0})", int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()));
                }

                // With no start date, 1800-01-01 is used as an open lower bound. The time of day
                // comes from tpkStart, with seconds fixed at 0 (00:00 if the picker is empty).
                DateTime DateDocStart = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime st_DateDocEnd = new DateTime(DateDocStart.Year, DateDocStart.Month, DateDocStart.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 0);

                // With no end date, a date 100 years ahead acts as an open upper bound. The time
                // comes from tpkEnd with seconds set to 59, or 23:59:59 when the picker is empty.
                DateTime DateDocEnd = dtpEnd.SelectedDateTime ?? System.DateTime.Now.AddYears(100);
                DateTime en_DateDocEnd = new DateTime(DateDocEnd.Year, DateDocEnd.Month, DateDocEnd.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour, tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);

                List<csDocument> documnents = new List<csDocument>();

                // count receives the total across all pages, while documnents holds only RowCount
                // rows starting at startRowIndex.
                documnents = LoadOperation.Load_List_Document(chkShowDeleted.IsChecked, lstNoAccessCustomerCoding, ShowNoAccessOption, whereCause, st_DateDocEnd, en_DateDocEnd, startRowIndex, RowCount, lstCurrency, lstAllRefer, out count);

                // Setting null first makes the view drop the old items before the new page is
                // bound.
                lsvDocument.ItemsSource = null;
                lsvDocument.ItemsSource = documnents;

                RowCountResult = count;
                // The status column gets width only when some row has a non-empty Vaziyat.
                // Otherwise width 0 hides it.
                if (documnents.Any(a => a.Vaziyat != ""))
                    colVaziyat.Width = 100;
                else
                    colVaziyat.Width = 0;

                // "..." is treated as the no-currency value. The currency column is shown only if
                // some row has a different name.
                if (documnents.Any(a => a.CurrencyName != "..."))
                    colCurrency.Width = 90;
                else
                    colCurrency.Width = 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            // Also returned after an exception, in which case it is still 0 unless count had
            // already been copied.
            return RowCountResult;
        }

        /// <summary>
        /// Browse-mode action. It checks access code 99, opens the selected document in an editing
        /// control on a new closable tab of tbcMain, and then logs the view under the same code.
        /// </summary>
        private void ShowDocument()
        {
            try
            {
                if (lsvDocument.SelectedItem != null)
                {
                    int _idorder = 99;
                    if (!DataBase.ClassSettings.CheckAccessUser(_idorder))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    decimal DocCode = Convert.ToDecimal((lsvDocument.SelectedItem as csDocument).DocumentCode);
                    var docId = (lsvDocument.SelectedItem as csDocument).DocumentID;
                    // A null DocumentID is passed as 0.
                    var ucEditDocumen = new fld_Edits.fld_Register.ucEditAccountingDocument(docId ?? 0, DocCode, false, false,false);
                    var tabi = new System.Windows.Controls.TabItem();

                    var ucClosableTab = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tabi);
                    // "#.##" drops trailing zeros, so code 120.00 shows as "120" in the tab title.
                    ucClosableTab.lblName.Content = Lang.ChangLanguage("General.Doc", "سند") + " " + DocCode.ToString("#.##");
                    tabi.Header = ucClosableTab;

                    tabi.Content = ucEditDocumen;
                    tabi.IsSelected = true;
                    tbcMain.Items.Add(tabi);

                    DataBase.ClassSettings s1 = new DataBase.ClassSettings();
                    var idDoc = (lsvDocument.SelectedItem as csDocument).DocumentID;
                    // The log gets the document ID, or 0 when null, and the document code.
                    s1.SaveLog(_idorder, idDoc.HasValue ? idDoc.Value : 0, (lsvDocument.SelectedItem as csDocument).DocumentCode, null, null, null, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Edit-mode action. It stores the selected document's ID in idEditDocument (0 if null) and
        /// closes the host window, so the opener reads idEditDocument once the window has closed.
        /// This expects the control's direct parent to be a Window.
        /// </summary>
        private void GotoEdit()
        {
            try
            {
                if (lsvDocument.SelectedItem != null)
                {
                    var idDoc = (lsvDocument.SelectedItem as csDocument).DocumentID;
                    this.idEditDocument = idDoc.HasValue ? idDoc.Value : 0;
                    (this.Parent as System.Windows.Window).Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion

        /// <summary>
        /// isEditDocument chooses between opening the document in a tab and returning its ID to the
        /// caller.
        /// </summary>
        private void lsvFactor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            if (!isEditDocument)
                ShowDocument();
            else
                GotoEdit();
        }

        /// <summary>
        /// Same routing as the double-click, triggered by Enter.
        /// </summary>
        private void lsvFactor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && !isEditDocument)
                ShowDocument();
            else if (e.Key == Key.Return && isEditDocument)
                GotoEdit();
        }

        /// <summary>
        /// Resets to the first page before searching, since new filters can make the old page index
        /// point past the results.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchDocument(1, ucPaging.PageSize);
        }

        /// <summary>
        /// Enter in the number box does the same as the search button, but reads the page size from
        /// the size combo's text.
        /// </summary>
        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchDocument(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Clearing first keeps reloads from adding duplicate buttons. One button is added per
        /// active report whose Report_Referid equals atf, ordered by Report_Pri. The Tag is the
        /// file name up to its first dot plus the report ID and ".mrt"; e.g. "List.mrt" with ID 7
        /// gives "List7.mrt", which the click handler loads from RepFile.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            stpPrint.Children.Clear();
            var item = DataBase.ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
            foreach (AccountingDataContext.ReportFile ri in item)
            {
                stpPrint.Children.Add(new Button()
                {
                    Content = ri.Report_Title,
                    Tag = ri.Report_FileName.Substring(0, ri.Report_FileName.IndexOf('.')) + ri.Report_ID + ".mrt",

                    Background = null,
                    MinWidth = 165,
                    BorderBrush = null
                }
                    );
                // Each report's name, ID and stored file are handed to CreateStimul on every load
                // of the button.
                DataBase.fld_Report.csHeaderReport.CreateStimul(ri.Report_FileName.ToString(), ri.Report_ID.ToString(), ri.Report_File);
            }
            // Click handlers are attached after all buttons are added, one per button.
            foreach (var tb1 in stpPrint.Children)
            {
                (tb1 as Button).Click += new RoutedEventHandler(ucSearchAccountDoc_Click);
            }

        }

        /// <summary>
        /// Shared print handler. After the check for access code 508, it loads the template named
        /// by the button's Tag from RepFile under the current directory. It registers the currently
        /// bound list, a header built from the date filters and user name, and company data under
        /// the names the template uses, then compiles, shows and logs the print.
        /// </summary>
        private void ucSearchAccountDoc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DataBase.ClassSettings.CheckAccessUser(508))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }

                DateTime? StartDate = null;
                DateTime? EndDate = null;

                if (dtpStart.SelectedDateTime != null) StartDate = dtpStart.SelectedDateTime.Value;
                if (dtpEnd.SelectedDateTime != null) EndDate = dtpEnd.SelectedDateTime.Value;

                DataBase.fld_Report.csHeaderReport rp = new DataBase.fld_Report.csHeaderReport("", "", null, "لیست اسناد حسابداری", StartDate, EndDate, null, "", DataBase.ClassDataBaseAsan7.UserName == null ? "" : DataBase.ClassDataBaseAsan7.UserName, 0);
                DataBase.fld_Report.csCompanyReport rc = new DataBase.fld_Report.csCompanyReport();

                // The printed rows are exactly what lsvDocument shows: the current page in its
                // current sort order.
                List<csDocument> lst = (lsvDocument.ItemsSource) as List<csDocument>;
                StiReport srep = new StiReport();
                var st = (sender as Button).Tag.ToString();

                srep.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + st);
                srep.RegBusinessObject("ListeAsnad", lst);
                srep.RegBusinessObject("EtelaateKoli", rp);
                srep.RegBusinessObject("Sherkat", rc);
                srep.Compile();
                srep.Show();

                DataBase.ClassSettings s1 = new DataBase.ClassSettings();
                s1.SaveLog(508, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first report in the
        /// drop-down. Null event args are passed because the handler reads only the sender.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var item = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchAccountDoc_Click(item, null);
            }
        }
        #region show List And sort  Account
        /// <summary>
        /// Sort state shared across header clicks: the tag of the last sorted column and the
        /// direction used.
        /// </summary>
        string lastHeader = "";
        Boolean AscendingSort = true;

        private void lsvDocument_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = e.OriginalSource as GridViewColumnHeader;
            if (column != null && column.Tag != null)
            {
                // Clicking the same header while ascending switches to descending. Any other click
                // gives ascending. Example: DocNumber, DocNumber, DocNumber gives ascending,
                // descending, ascending.
                if (column.Tag.ToString() == lastHeader && AscendingSort == true) AscendingSort = false; else AscendingSort = true;

                if (column != null)
                {
                    // Clicks on the padding header after the last column are ignored.
                    if (column.Role != GridViewColumnHeaderRole.Padding)
                    {
                        // Sorting reorders only the page already loaded; it does not run a new
                        // database search.
                        List<csDocument> lstDocument = (lsvDocument.ItemsSource) as List<csDocument>;
                        switch (column.Tag.ToString())
                        {
                            case "Row":
                                if (AscendingSort)
                                    lstDocument = lstDocument.OrderBy(x => x.DocumentID).ToList();
                                else
                                    lstDocument = lstDocument.OrderByDescending(x => x.DocumentID).ToList();
                                break;
                            case "DocNumber":
                                if (AscendingSort)
                                    lstDocument = lstDocument.OrderBy(x => x.DocumentCode).ToList();
                                else
                                    lstDocument = lstDocument.OrderByDescending(x => x.DocumentCode).ToList();
                                break;

                            case "DateDoc":
                                if (AscendingSort)
                                    lstDocument = lstDocument.OrderBy(x => x.DocumentDate).ToList();
                                else
                                    lstDocument = lstDocument.OrderByDescending(x => x.DocumentDate).ToList();
                                break;

                            case "TypeDoc":
                                if (AscendingSort)
                                    lstDocument = lstDocument.OrderBy(x => x.DocumentType).ToList();
                                else
                                    lstDocument = lstDocument.OrderByDescending(x => x.DocumentType).ToList();
                                break;

                            case "DateAndTimeDocument":
                                if (AscendingSort)
                                    lstDocument = lstDocument.OrderBy(x => x.DateSabt).ToList();
                                else
                                    lstDocument = lstDocument.OrderByDescending(x => x.DateSabt).ToList();
                                break;
                            case "Status":
                                if (AscendingSort)
                                    lstDocument = lstDocument.OrderBy(x => x.Status).ToList();
                                else
                                    lstDocument = lstDocument.OrderByDescending(x => x.Status).ToList();
                                break;
                            case "Description":
                                if (AscendingSort)
                                    lstDocument = lstDocument.OrderBy(x => x.DocumentDesc).ToList();
                                else
                                    lstDocument = lstDocument.OrderByDescending(x => x.DocumentDesc).ToList();
                                break;

                        }

                        // A tag with no matching case rebinds the list unchanged but still becomes
                        // lastHeader.
                        lsvDocument.ItemsSource = lstDocument;
                        lastHeader = column.Tag.ToString();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Space opens a closed drop-down. When the drop-down is open, Space closes it only if the
        /// customer search box is empty, so spaces can still be typed into a search. Enter moves
        /// focus to the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (this.CustomerFrm.txtSearchCuName.Text == "")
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
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whatever element
        /// currently has focus. It does nothing if nothing focusable has focus.
        /// </summary>
        void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Only the combo for the chosen mode is shown. SearchDocument also checks the radio
        /// buttons, so a selection left in the hidden combo is ignored.
        /// </summary>
        private void rdbCoding_Click(object sender, RoutedEventArgs e)
        {
            cmbAccountingCode.Visibility = Visibility.Visible;
            cmbCustomer.Visibility = Visibility.Collapsed;
        }

        private void rdbCustomer_Click(object sender, RoutedEventArgs e)
        {
            cmbAccountingCode.Visibility = Visibility.Collapsed;
            cmbCustomer.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Selecting index 1 once a coding is picked is what turns on the account filter, since
        /// SearchDocument applies it only when SelectedIndex is 1.
        /// </summary>
        private void cmbAccountingCode_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucAccount.SelectCoding != null && ucAccount.SelectCoding.ID > 0)
                {
                    this.cmbAccountingCode.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same Space and Enter handling as the customer combo, using the account search box to
        /// decide whether Space closes an open drop-down.
        /// </summary>
        private void cmbAccountingCode_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (this.ucAccount.txtSearchCoding.Text == "")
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
                GoToNextTab();
            }
        }
    }
}
