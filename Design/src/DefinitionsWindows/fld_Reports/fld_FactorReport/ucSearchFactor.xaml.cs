/*
 * Searches either Factor records or, when ReferID is 51, CurrencyOrder records, and shows one page
 * of results at a time. Users can then open a result, return it to the calling window, or print
 * the list. Both constructors run LoadPage to fill lookups and the customer restriction list, then
 * PagingInitial binds the pager's command and runs the first search. Later searches start from
 * Enter in the number box, the search button or a pager change, and all go through SearchByRefer.
 * Each search builds a string predicate from the filled filters, counts the matches, projects one
 * page into csFactor rows and keeps that page in lstFactorsearch, which the header clicks re-sort.
 * Printing first checks a per-ReferID access right, then renders the rows currently bound to the
 * list and writes a log entry.
 */
namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    using DataBase;
    using DataBase.Class;
    using FarsiLibrary.WPF.Controls;
    using Microsoft.Windows.Controls;
    using Report.fld_Report;
    using SharedDLL;
    using SharedDLL.AsanMessageBox;
    using SharedDLL.fld_ControlClass;
    using csCustomer = SharedDLL.fld_ControlClass.csCustomer;
    using SharedDLL.TranslateLanguage.Classes;
    using Stimulsoft.Report;
    using System;
    using System.Collections.Generic;
    using System.Data.Linq.SqlClient;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    public partial class ucSearchFactor : UserControl
    {
        #region -- Filed --
        /// <summary>
        /// Every visible text goes through ChangLanguage with a key and a Persian default string,
        /// so new messages should follow the same pattern.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Read from the options in LoadPage. When false, rows of restricted customers are removed
        /// from the results. When true, those rows stay but their customer name is replaced by an
        /// access-restriction label.
        /// </summary>
        private bool ShowNoAccessOption = false;
        /// <summary>
        /// Created in each constructor after LoadPage and before PagingInitial, which gives it to
        /// the pager and binds it to OnChangeIndexCommandHandler. Page and size changes in the
        /// pager reach the search only through this command.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Loaded once in LoadPage and used in SearchFactor to turn the first detail line's
        /// currency ID into a title.
        /// </summary>
        private List<CurrencyUnit> lstCurrencyUnit = new List<CurrencyUnit>();
        /// <summary>
        /// Stays null when no limit row carries a customer code. Both searches test for null, so in
        /// that case no restriction or masking is applied at all.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        /// <summary>
        /// Only the first constructor sets this. When true, activating a row hands its ID back
        /// through idEditFactor instead of opening it in a tab.
        /// </summary>
        private bool isEditFactor = false;
        /// <summary>
        /// Holds the page exactly as projected, in date-descending order. The header sort reorders
        /// copies of this list, so sorting never reaches rows on other pages.
        /// </summary>
        private List<csFactor> lstFactorsearch = new List<csFactor>();
        /// <summary>
        /// True means ascending order. It is switched to false when the same header is clicked
        /// again while it is true.
        /// </summary>
        private bool flagSort = true;
        /// <summary>
        /// ReferID picks the record kind: 51 searches CurrencyOrders, anything else searches
        /// Factors with that ReferID. It also selects the access rights used when opening and
        /// printing. atf is passed unchanged to GetPrintFile to get the print buttons.
        /// </summary>
        private int ReferID, atf = 24;
        /// <summary>
        /// Tag of the header clicked last, compared on the next click to decide whether the sort
        /// direction flips.
        /// </summary>
        private string lastHeader = "";

        DockPanel dkp;
        /// <summary>
        /// Set by GoToEditFactor just before the parent window closes, so it holds the chosen row's
        /// ID after the window is gone.
        /// </summary>
        public int idEditFactor { get; set; }
        #endregion

        #region -- Constructor --
        /// <summary>
        /// Constructor for the mode chosen by _isEditFactor. ReferID must be set before
        /// PagingInitial, because the first search reads it.
        /// </summary>
        public ucSearchFactor(int _Refer, bool _isEditFactor)
        {
            this.ReferID = _Refer;
            this.isEditFactor = _isEditFactor;

            InitializeComponent();

            // Must follow InitializeComponent, because LoadPage fills named controls such as
            // cmbUsers and the time pickers.
            this.LoadPage();

            // Must exist before PagingInitial, which hands it to the pager and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchFactor));
            // Runs the first search, for page 1, before the ReferID 51 adjustments below are
            // applied.
            this.PagingInitial();

            // For ReferID 51 this sets CurrencyPerson on the customer picker. It also collapses
            // the visitor and remain columns and hides the visitor filter, which
            // SearchCurrencyOrder never reads.
            if (_Refer == 51)
            {
                CustomerFrm.CurrencyPerson = true;
                colVisitor.Width = 0;
                colRemain.Width = 0;
                txbVisitor.Visibility = cmbVisitor.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Second constructor. It leaves isEditFactor false, so activating a row always opens a
        /// tab. It makes no ReferID 51 layout changes.
        /// </summary>
        public ucSearchFactor(int _Refer, DockPanel _dkp)
        {
            this.ReferID = _Refer;
            this.dkp = _dkp;
            InitializeComponent();
            LoadPage();
           
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchFactor));
            this.PagingInitial();
        }
        #endregion

        #region -- Method --
        private void ucSearch_Loaded_1(object sender, RoutedEventArgs e)
        {


        }
        /// <summary>
        /// Loads the currency units, resets the customer picker, builds lstNoAccessCustomerID,
        /// reads the masking option, fills the users combo and sets default times. Any exception is
        /// logged and swallowed, so the control still appears with whatever was filled so far.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                lstCurrencyUnit = ClassDataBaseAsan7.asan_dbAsan7.CurrencyUnits.ToList();

                CustomerFrm.CustomerCode = new csCustomer();
                // Only the first limit row's Access flag picks the branch. With true, the codes
                // are allowed prefixes: a customer whose code starts with none of them is
                // restricted. With false, the codes are forbidden prefixes: a customer matching
                // any of them is restricted. Example: with limit code 12, Access true leaves
                // customer 1203 visible and restricts 450, while Access false restricts 1203.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {

                    // All customers are loaded into memory first, so the StartsWith comparison on
                    // the ToString values runs in LINQ to Objects.
                    lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList()
                            .Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null
                                   && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }

                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {

                    // Same prefix test as above with the condition inverted, so the matching
                    // customers themselves are the restricted ones.
                    lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList()
                          .Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null
                           && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }

                // Read once here, so an option change takes effect only when the control is
                // created again.
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();

                // Lists users whose recycle flag is false or null.
                var lstUsers = ClassDataBaseAsan7.asan_dbAsan7.Users.Where(w => w.Users_Recycle == false || w.Users_Recycle == null).ToList();

                var lstItem = lstUsers.Select(u => new ComboBoxItem
                {
                    Content = u.Users_UserName,
                    Tag = u.Users_ID,

                }).ToList();

                // Placeholder at index 0 with Tag 0. Both searches skip the user filter whenever
                // SelectedIndex is 0.
                lstItem.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });

                // Each item's Tag holds the user ID, which the searches parse back when building
                // the user clause.
                cmbUsers.ItemsSource = lstItem;
                // Only the hour and minute of these pickers are read later when the search bounds
                // are built, so the date part set here does not affect results. The defaults give
                // 00:00 for the start and 23:59 for the end.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
        /// <summary>
        /// Wires the pager to this control and sets its TotalCount from a first search of page 1.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding cb = new CommandBinding();
                cb.Command = this.changedIndex;
                cb.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cb);
                // Page size comes from the text of the pager's selected page-size item. If that
                // text is not a number, the exception goes to the catch and TotalCount stays
                // unset.
                this.ucPaging.TotalCount = SearchByRefer(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
        /// <summary>
        /// Called by the pager for page or size changes.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Reads the page and size the pager now holds and writes the new total back, so the
            // pager can recompute its page count.
            int pageIndex = this.ucPaging.PageIndex;
            int pageSize = this.ucPaging.PageSize;
            this.ucPaging.TotalCount = SearchByRefer(pageIndex, pageSize);
        }
        /// <summary>
        /// Runs SearchCurrencyOrder for ReferID 51 and SearchFactor otherwise.
        /// </summary>
        private int SearchByRefer(int StartIndex, int RowCount)
        {
            // The returned value is the total number of matches across all pages, or 0 after a
            // validation message or an exception.
            return ReferID == 51 ? SearchCurrencyOrder(StartIndex, RowCount) : SearchFactor(StartIndex, RowCount);
        }
        /// <summary>
        /// متد جستجوی فاکتور
        /// </summary>
        /// <param name="StartIndex"></param>
        /// <param name="RowCount"></param>
        /// <returns></returns>
        private int SearchFactor(int StartIndex, int RowCount)
        {
            // Fills lsvFactor and lstFactorsearch as a side effect and returns the full match
            // count. A validation failure returns 0 early and leaves the current rows on screen.
            int TotalRowCount = 0;
            try
            {
                // StartIndex is a 1-based page number: page 3 with 20 rows per page skips 40 rows.
                var startindex = (StartIndex - 1) * RowCount;
                List<csFactor> lstFactor = new List<csFactor>();
                List<Factor> lstPageFactor;
                IEnumerable<Factor> lstQueryFactor;

                // Predicate text for the string-based Where overload used below. Clauses are
                // joined with "and", and @0 and @1 stand for the two date bounds.
                string sqlQuery = "";

                decimal reSult;
                // The exact-number filter is added only when the text parses as a decimal. Text
                // that does not parse is ignored without a message.
                if (txtFactorNum.Text.Trim() != "" && decimal.TryParse(txtFactorNum.Text.Trim(), out reSult))
                    sqlQuery = "(Factor_FactorNum = " + reSult + ")";

                // Both a picked customer ID and a combo index above 0 are required. The ID itself
                // comes from CustomerFrm, not from the combo.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                {
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    sqlQuery += " (Factor_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";
                }

                decimal n1, n2;
                // The range is used only when both ends parse. If only one box is filled, the
                // range is ignored.
                if (decimal.TryParse(txtStartNum.Text, out n1) && decimal.TryParse(txtEndNum.Text, out n2))
                {

                    // A reversed range shows an error and returns 0 before any query runs.
                    if (n1 > n2)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    sqlQuery += " (Factor_FactorNum >= " + n1 + " and Factor_FactorNum <= " + n2 + ")";

                }
                // Index 0 of the visitor combo counts as no filter, and the visitor ID is read
                // from the selected item's Tag.
                if (cmbVisitor.SelectedIndex > 0)
                {
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    sqlQuery += " (Factor_VisitorID = " + Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag) + ")";
                }
                if (cmbUsers.SelectedIndex > 0)
                {
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    // Converts the user ID stored in the item's Tag back to an integer for the
                    // clause.
                    sqlQuery += string.Format("(Factor_USID = {0})", Int32.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()));
                }
              
                // The date clause is added when either date is set. A missing side gets a wide
                // default bound further down. Validation compares dates only, so equal days with
                // reversed times pass this check.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    // @0 and @1 are bound to sStart and sEnd in the Where calls below.
                    sqlQuery += "(Factor_FactorDate >= @0 and Factor_FactorDate <= @1)";
                }

                // With show-deleted on, a recycled record is included only when no other record's
                // Factor_EditID points to it. With it off, only records whose recycle flag is
                // false or null are included.
                if (this.chkShowDeleted.IsChecked == true)

                    lstQueryFactor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ReferID == ReferID
                    && ((w.Factor_Recycle == false || (bool?)null == w.Factor_Recycle) || (w.Factor_Recycle == true && !ClassDataBaseAsan7.asan_dbAsan7.Factors.Any(a => a.Factor_EditID == w.Factor_ID))));

                else

                    lstQueryFactor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ReferID == ReferID && (w.Factor_Recycle == false || (bool?)null == w.Factor_Recycle));



                // The restriction materializes the whole query into a list, so the clauses, count
                // and paging after this point run in memory. When masking is on, the rows are kept
                // and only their names change in the projection.
                if (this.lstNoAccessCustomerID != null && !this.ShowNoAccessOption)
                {
                    lstQueryFactor = lstQueryFactor.ToList().Where(w => !this.lstNoAccessCustomerID.Contains(w.Factor_CustomerID ?? 0)).ToList();
                }

                // These bounds are computed whenever any clause exists, even without a date
                // clause. In that case the string simply has no @0 or @1 to use them.
                if (sqlQuery != "")
                {
                    // Example: a start date of the 10th with the start picker at 08:30 gives the
                    // 10th 08:30:00. An end date of the 15th with the picker at its 23:59 default
                    // gives the 15th 23:59:59. Without a start date the bound is 1800-01-01, and
                    // without an end date it is 100 years from now.
                    DateTime SDt = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                    DateTime sStart = new DateTime(SDt.Year, SDt.Month, SDt.Day, tpkStart.Value != null ? tpkStart.Value.Value.Hour : 0, tpkStart.Value != null ? tpkStart.Value.Value.Minute : 0, 0);
                    DateTime ED = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                    DateTime sEnd = new DateTime(ED.Year, ED.Month, ED.Day, tpkEnd.Value != null ? tpkEnd.Value.Value.Hour : 23, tpkEnd.Value != null ? tpkEnd.Value.Value.Minute : 59, 59);
                    
                    // The count covers every match, and the page is taken after ordering by date,
                    // newest first.
                    TotalRowCount = lstQueryFactor.AsQueryable().Where(sqlQuery, sStart, sEnd).Count();
                              lstPageFactor = lstQueryFactor.AsQueryable().Where(sqlQuery,sStart,sEnd).OrderByDescending(y => y.Factor_FactorDate).Skip(startindex).Take(RowCount).ToList();
                }
                else
                {
                    // Without any clause there is no ordering before Skip and Take, so the page
                    // holds rows in the query's own order. They are sorted by date only within the
                    // page at the next step.
                    TotalRowCount = lstQueryFactor.Count();
                    lstPageFactor = lstQueryFactor.Skip(startindex).Take(RowCount).ToList();
                }
              

                 // Projects the page into csFactor rows, newest date first. A restricted
                 // customer's name becomes the access-restriction label when masking is on, and a
                 // missing customer gives an empty name.
                 lstFactor = lstPageFactor.OrderByDescending(y => y.Factor_FactorDate).Select(f => new csFactor
                {
                    CustomerName = this.lstNoAccessCustomerID != null && this.ShowNoAccessOption && this.lstNoAccessCustomerID.Contains(f.Factor_CustomerID ?? 0) ?
                    Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : f.Customer != null ? f.Customer.Customer_Name + " " + f.Customer.Customer_family : "",
                    factorDate = f.Factor_FactorDate.Value.Date,
                    factorID = f.Factor_ID,
                    factorNumber = f.Factor_FactorNum,
                    DateSabt = f.Factor_DateSet,
                    VisitorName = (f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : ""),
                    TotalAmount = f.Factor_TotalAmount,
                    Vaziyat = f.Factor_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : "",
                    ReferID = f.Factor_ReferID ?? 0,

                    CurrencyName = f.FactorDetails[0].FactorDetail_CurrencyID > 1 ? lstCurrencyUnit.Where(w => w.CurrencyUnit_ID ==
                    f.FactorDetails[0].FactorDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",

                    Remain = f.Customer != null ? ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Coding == f.Customer.Customer_Coding).
                                Select(s => s.Coding_Remained).FirstOrDefault() : null,

                }).ToList();

                lsvFactor.ItemsSource = null;
                lsvFactor.ItemsSource = lstFactor;
                // Keeps the unsorted page for the header sort handler.
                lstFactorsearch = lstFactor;


                // The status column is shown at width 80 only when at least one row carries the
                // deleted label. The currency column is shown at width 100 only when some row has
                // a currency other than "...".
                if (lstFactor.Any(a => a.Vaziyat != ""))
                {
                    colVaziyat.Width = 80;
                }
                else colVaziyat.Width = 0;

                if (lstFactor.Any(a => a.CurrencyName != "..."))
                    colCurrency.Width = 100;
                else
                    colCurrency.Width = 0;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
            // Also returns 0 when an exception was caught, since TotalRowCount is set only after
            // the query runs.
            return TotalRowCount;
        }
        /// <summary>
        /// متد جستجوی فاکتور واریز و برداشت نقدی
        /// </summary>
        /// <param name="StartIndex"></param>
        /// <param name="RowCount"></param>
        /// <returns></returns>
        private int SearchCurrencyOrder(int StartIndex, int RowCount)
        {
            // Same flow as SearchFactor, run against CurrencyOrders. The number filters use
            // CurrencyOrder_FishID, there is no visitor clause, and no currency name is projected.
            int TotalRowCount = 0;
            try
            {
                // Same page arithmetic: page 2 with 50 rows per page skips 50.
                var startindex = (StartIndex - 1) * RowCount;
                List<csFactor> lstFactor = new List<csFactor>();
                List<CurrencyOrder> lstPageOrder;
                IEnumerable<CurrencyOrder> lstQueryOrder;

                string sqlQuery = "";

                decimal reSult;
                // The exact-number filter matches CurrencyOrder_FishID, only when the text parses
                // as a decimal.
                if (txtFactorNum.Text.Trim() != "" && decimal.TryParse(txtFactorNum.Text.Trim(), out reSult))
                    sqlQuery = "(CurrencyOrder_FishID = " + reSult + ")";

                // Needs both a picked customer ID and a combo index above 0, as in SearchFactor.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                {
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    sqlQuery += " (CurrencyOrder_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";
                }

                decimal n1, n2;
                // The range is applied only when both ends parse, and a reversed range returns 0
                // after a message.
                if (decimal.TryParse(txtStartNum.Text, out n1) && decimal.TryParse(txtEndNum.Text, out n2))
                {

                    if (n1 > n2)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    sqlQuery += " (CurrencyOrder_FishID >= " + n1 + " and CurrencyOrder_FishID <= " + n2 + ")";

                }
             
                // Only the user filter applies here; the visitor combo is hidden for this ReferID
                // and is not read.
                if (cmbUsers.SelectedIndex > 0)
                {
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    sqlQuery += string.Format("(CurrencyOrder_USID = {0})", Int32.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()));
                }
              
                // Same date rule as in SearchFactor: either date adds the clause, and validation
                // compares dates only.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (sqlQuery != "")
                        sqlQuery += " and ";
                    sqlQuery += "(CurrencyOrder_Date >= @0 and CurrencyOrder_Date <= @1)";
                }

                // Same deleted-record rule: a recycled order appears only if no other order has it
                // as its CurrencyOrder_EditID.
                if (this.chkShowDeleted.IsChecked == true)

                    lstQueryOrder = ClassDataBaseAsan7.asan_dbAsan7.CurrencyOrders.Where(w => w.CurrencyOrder_ReferID == ReferID
                    && ((w.CurrencyOrder_Recycle == false || (bool?)null == w.CurrencyOrder_Recycle) || (w.CurrencyOrder_Recycle == true && !ClassDataBaseAsan7.asan_dbAsan7.CurrencyOrders.Any(a => a.CurrencyOrder_EditID == w.CurrencyOrder_ID))));

                else

                    lstQueryOrder = ClassDataBaseAsan7.asan_dbAsan7.CurrencyOrders.Where(w => w.CurrencyOrder_ReferID == ReferID && (w.CurrencyOrder_Recycle == false || (bool?)null == w.CurrencyOrder_Recycle));



                // The restriction materializes the query, so the filtering and paging after this
                // point run in memory.
                if (this.lstNoAccessCustomerID != null && !this.ShowNoAccessOption)
                {
                    lstQueryOrder = lstQueryOrder.ToList().Where(w => !this.lstNoAccessCustomerID.Contains(w.CurrencyOrder_CustomerID ?? 0)).ToList();
                }

                if (sqlQuery != "")
                {
                    // Same bound construction as in SearchFactor, with defaults of 1800-01-01 and
                    // 100 years from now.
                    DateTime SDt = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                    DateTime sStart = new DateTime(SDt.Year, SDt.Month, SDt.Day, tpkStart.Value != null ? tpkStart.Value.Value.Hour : 0, tpkStart.Value != null ? tpkStart.Value.Value.Minute : 0, 0);
                    DateTime ED = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                    DateTime sEnd = new DateTime(ED.Year, ED.Month, ED.Day, tpkEnd.Value != null ? tpkEnd.Value.Value.Hour : 23, tpkEnd.Value != null ? tpkEnd.Value.Value.Minute : 59, 59);
                    
                    // Counts every match before taking the date-ordered page.
                    TotalRowCount = lstQueryOrder.AsQueryable().Where(sqlQuery, sStart, sEnd).Count();
                              lstPageOrder = lstQueryOrder.AsQueryable().Where(sqlQuery,sStart,sEnd).OrderByDescending(y => y.CurrencyOrder_Date).Skip(startindex).Take(RowCount).ToList();
                }
                else
                {
                    // With no clauses, the page is taken in the query's own order and then sorted
                    // by date within the page.
                    TotalRowCount = lstQueryOrder.Count();
                    lstPageOrder = lstQueryOrder.Skip(startindex).Take(RowCount).ToList();
                }
              

                 // Same projection as in SearchFactor, but the customer name is built without a
                 // null check on Customer. CurrencyName and VisitorName are not set here.
                 lstFactor = lstPageOrder.OrderByDescending(y => y.CurrencyOrder_Date).Select(f => new csFactor
                {
                    CustomerName = this.lstNoAccessCustomerID != null && this.ShowNoAccessOption && this.lstNoAccessCustomerID.Contains(f.CurrencyOrder_CustomerID ?? 0) ?
                    Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : f.Customer.Customer_Name + " " + f.Customer.Customer_family,
                    factorDate = f.CurrencyOrder_Date.Value.Date,
                    factorID = f.CurrencyOrder_ID,
                    factorNumber = f.CurrencyOrder_FishID,
                    DateSabt = f.CurrencyOrder_DateSet,
                    TotalAmount = f.CurrencyOrder_TotalAmount,
                    Vaziyat = f.CurrencyOrder_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : "",
                    ReferID = f.CurrencyOrder_ReferID ?? 0,

                    Remain = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Coding == f.Customer.Customer_Coding).
                                Select(s => s.Coding_Remained).FirstOrDefault(),

                }).ToList();

                  lsvFactor.ItemsSource = null;
                lsvFactor.ItemsSource = lstFactor;
                // Keeps this page for the header sort handler.
                lstFactorsearch = lstFactor;


                if (lstFactor.Any(a => a.Vaziyat != ""))
                {
                    colVaziyat.Width = 80;
                }
                else colVaziyat.Width = 0;

                // CurrencyName is never assigned for these rows, so this width depends on
                // csFactor's default value for that property.
                if (lstFactor.Any(a => a.CurrencyName != "..."))
                    colCurrency.Width = 100;
                else
                    colCurrency.Width = 0;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
            // Returns the total number of matching orders, which the caller writes into the pager.
            return TotalRowCount;
        }
        #endregion

        #region -- Event --
        /// <summary>
        /// رویداد تایپ در تکست جستجو
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves the pager back to page 1 before searching, so the new results start
                // from the first page.
                if (e.Key == Key.Return)
                {
                    ucPaging.ResetPageIndex();
                    // Page size is read from the pager's combo text here, while btnSearch_Click
                    // uses ucPaging.PageSize.
                    int pageSize = int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString());
                    ucPaging.TotalCount = SearchByRefer(1, pageSize);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
        /// <summary>
        /// رویداد پر شدن لیست ویزیتورها
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbVisitor_Loaded(object sender, RoutedEventArgs e)
        {
            // Appends the items returned by LoadVisitor each time the combo raises Loaded.
            foreach (var item in new SharedDLL.LoadComboBoxes().LoadVisitor())
            {
                cmbVisitor.Items.Add(item);
            }
        }
        /// <summary>
        /// رویداد جستجو
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Resets to page 1 and searches with the pager's current page size.
            ucPaging.ResetPageIndex();
            this.ucPaging.TotalCount = SearchByRefer(1, this.ucPaging.PageSize);
        }
        /// <summary>
        /// متد نمایش فاکتور
        /// </summary>
        private void ShowFactor()
        {
            try
            {
                if (lsvFactor.SelectedItem != null)
                {
                    // Maps the selected row's ReferID to an access right (1→93, 2→94, 31→95,
                    // 32→96, 51→569). Any other ReferID gives 0.
                    int accessId =
                        (lsvFactor.SelectedItem as csFactor).ReferID == 1 ? 93 :
                        (lsvFactor.SelectedItem as csFactor).ReferID == 2 ? 94 :
                        (lsvFactor.SelectedItem as csFactor).ReferID == 31 ? 95 :
                        (lsvFactor.SelectedItem as csFactor).ReferID == 32 ? 96 :
                        (lsvFactor.SelectedItem as csFactor).ReferID == 51 ? 569 : 0;

                    // Without the right, a message is shown and no tab is opened.
                    if (!ClassSettings.CheckAccessUser(accessId))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // Used only for the tab title: 12345 formatted with "#,##" gives "12,345".
                    decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as csFactor).factorNumber);
                    // The editor gets the row's ID together with this control's ReferID, not the
                    // row's own ReferID.
                    fld_Edits.fld_SellBuy.ucEditFactor uc = new fld_Edits.fld_SellBuy.ucEditFactor((lsvFactor.SelectedItem as csFactor).factorID, ReferID, true);
                    var item = new TabItem();
                    // Every activation adds a new closable tab to tbcMain, even for a record that
                    // is already open.
                    fld_Definitions.fld_StoreProduct.ucClosableTab tabClosed = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, item);
                    tabClosed.lblName.Content = Lang.ChangLanguage("General.Factor", "فاکتور") + " " + FactorNum.ToString("#,##");
                    item.Header = tabClosed;
                    item.Content = uc;
                    item.IsSelected = true;
                    tbcMain.Items.Add(item);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }

        /// <summary>
        /// رویداد رفتن به صفحه ویرایش فاکتور هنگام ویرایش
        /// </summary>
        private void GoToEditFactor()
        {
            try
            {
                // Requires a selected row. The cast assumes this control is the direct content of
                // a Window.
                if (lsvFactor.SelectedIndex > -1)
                {
                    this.idEditFactor = (lsvFactor.SelectedItem as csFactor).factorID;
                    (this.Parent as System.Windows.Window).Close();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
        /// <summary>
        /// رویداد کلیک کن
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFactor_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter either opens the selected record or returns it, depending on isEditFactor.
            if (e.Key == Key.Return && !isEditFactor)
                ShowFactor();
            else if (e.Key == Key.Return && isEditFactor)
                GoToEditFactor();
        }
        /// <summary>
        /// رویداد دابل کلیک
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFactor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            // Double-click follows the same rule as Enter.
            if (!isEditFactor) ShowFactor(); else GoToEditFactor();
        }
        /// <summary>
        /// رویداد سورت کردن ستونی لیست فاکتورها
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewColumnHeader_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sorting is skipped when the list has fewer than two rows.
                if (lsvFactor.Items.Count > 1)
                {
                    
                    
                    GridViewColumnHeader column = (sender as GridViewColumnHeader);
                    // The header's Tag holds a translation key, and the case labels below must
                    // match those keys exactly.
                    string header = column.Tag.ToString();
                    // A second click on the same header while ascending switches to descending.
                    if (lastHeader == header && flagSort)
                        flagSort = !flagSort;
                    switch (header)
                    {
                        case "General.Number":
                            // Each case clears ItemsSource and then binds a new sorted copy, so
                            // lstFactorsearch keeps its date order and every sort starts from it.
                            lsvFactor.ItemsSource = null;
                            if (flagSort)
                                lsvFactor.ItemsSource = lstFactorsearch.OrderBy(o => o.factorNumber).ToList();
                            else
                                lsvFactor.ItemsSource = lstFactorsearch.OrderByDescending(o => o.factorNumber).ToList();
                            break;
                        case "General.CustomerCompanyName":
                            lsvFactor.ItemsSource = null;
                            if (flagSort)
                                lsvFactor.ItemsSource = lstFactorsearch.OrderBy(o => o.CustomerName).ToList();
                            else
                                lsvFactor.ItemsSource = lstFactorsearch.OrderByDescending(o => o.CustomerName).ToList();
                            break;
                        case "General.VisitorName":
                            lsvFactor.ItemsSource = null;
                            if (flagSort)
                                lsvFactor.ItemsSource = lstFactorsearch.OrderBy(o => o.VisitorName).ToList();
                            else
                                lsvFactor.ItemsSource = lstFactorsearch.OrderByDescending(o => o.VisitorName).ToList();
                            break;
                        case "General.AmountAllInvoice":
                            lsvFactor.ItemsSource = null;
                            if (flagSort)
                                lsvFactor.ItemsSource = lstFactorsearch.OrderBy(o => o.TotalAmount).ToList();
                            else
                                lsvFactor.ItemsSource = lstFactorsearch.OrderByDescending(o => o.TotalAmount).ToList();
                            break;
                        case "General.RemainAccount":
                            lsvFactor.ItemsSource = null;
                            if (flagSort)
                                lsvFactor.ItemsSource = lstFactorsearch.OrderBy(o => o.Remain).ToList();
                            else
                                lsvFactor.ItemsSource = lstFactorsearch.OrderByDescending(o => o.Remain).ToList();
                            break;
                        case "General.Date":
                            lsvFactor.ItemsSource = null;
                            if (flagSort)
                                lsvFactor.ItemsSource = lstFactorsearch.OrderBy(o => o.factorDate).ToList();
                            else
                                lsvFactor.ItemsSource = lstFactorsearch.OrderByDescending(o => o.factorDate).ToList();
                            break;
                        case "General.DateSet":
                            lsvFactor.ItemsSource = null;
                            if (flagSort)
                                lsvFactor.ItemsSource = lstFactorsearch.OrderBy(o => o.DateSabt).ToList();
                            else
                                lsvFactor.ItemsSource = lstFactorsearch.OrderByDescending(o => o.DateSabt).ToList();
                            break;


                    }
                    // Stored so the next click can tell whether the same column was clicked again.
                    lastHeader = header;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
        /// <summary>
        /// رویداد کلیک دکمه پرینت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // ReferIDs 1, 2, 31 and 32 need rights 502 to 505 respectively. Any other ReferID,
                // including 51, is always refused.
                if (this.ReferID == 1 ? !ClassSettings.CheckAccessUser(502) : this.ReferID == 2 ? !ClassSettings.CheckAccessUser(503) : this.ReferID == 31 ? !ClassSettings.CheckAccessUser(504) : this.ReferID == 32 ? !ClassSettings.CheckAccessUser(505) : true)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }


                // Sets PersianCulture on the current thread, and it stays set after the report
                // closes.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                
                // Printing also needs right 267 on top of the per-ReferID right checked above.
                if (ClassSettings.CheckAccessUser(267))
                {
                    if (lsvFactor.Items.Count > 0)
                    {
                        List<csFactor> data = new List<csFactor>();
                        // Takes whatever list is bound, so the report follows the current column
                        // sort.
                        data = lsvFactor.ItemsSource as List<csFactor>;
                        StiReport stiReport = new StiReport();
                        // The button's Tag names the report file, which is loaded from the RepFile
                        // folder under the current directory.
                        string repName = (sender as Button).Tag.ToString();
                        DateTime? dtsDate = null, dtpDate = null;

                        if (dtpStart.SelectedDateTime != null) dtsDate = dtpStart.SelectedDateTime.Value;
                        if (dtpEnd.SelectedDateTime != null) dtpDate = dtpEnd.SelectedDateTime.Value;

                        var Company = new DataBase.fld_Report.csCompanyReport();

                        // The report header carries the open form's title, the chosen dates (or
                        // null) and the current user name, or an empty string when there is none.
                        var header = new DataBase.fld_Report.csHeaderReport("", "", null, Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text, dtsDate, dtpDate, null, "", ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName);

                        #region -- گزارش --
                        stiReport.Load(Environment.CurrentDirectory + "\\RepFile\\" + repName);
                        // The names "Factor", "Header" and "Company" must match the business
                        // object names defined in the report file.
                        stiReport.RegBusinessObject("Factor", data);
                        stiReport.RegBusinessObject("Header", header);
                        stiReport.RegBusinessObject("Company", Company);
                        stiReport.Render();
                        stiReport.Show();
                        #endregion

                        ClassSettings cls = new ClassSettings();

                        // Only ReferIDs 1, 2, 31 and 32 get past the check above, so 32 reaches
                        // 505 through the final branch.
                        int referId = this.ReferID == 1 ? 502 :
                        this.ReferID == 2 ? 503 :
                        this.ReferID == 31 ? 504 : 505;

                        // The log entry records the access right ID together with the selected
                        // start and end dates.
                        cls.SaveLog(referId, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
        /// <summary>
        /// رویداد لود دکمه پرینت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so repeated Loaded events do not stack duplicate buttons.
                stpPrint.Children.Clear();

                // Gets the print entries for atf; each entry supplies a ready-made button.
                var lst = new csReportFilePrint().GetPrintFile(this.atf);

                foreach (var item in lst)
                {
                    this.stpPrint.Children.Add(item.pButton);
                }


                // Every dropdown button routes to ucSearchFactor_Click, which reads the report
                // name from the button's Tag.
                foreach (var item in this.stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucSearchFactor_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// رویداد پرینت فاکتور
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same rights mapping as btnPrint_Click_1: ReferIDs other than 1, 2, 31 and 32 are
                // refused.
                if (ReferID == 1 ? ClassSettings.CheckAccessUser(502) : ReferID == 2 ? ClassSettings.CheckAccessUser(503) : ReferID == 31 ? ClassSettings.CheckAccessUser(504) : ReferID == 32 ? ClassSettings.CheckAccessUser(505) : false)
                {
                    
                    
                    if (lsvFactor.Items.Count > 0)
                    {
                        
                        DateTime? dtsDate = null, dtpDate = null;
                        // Unset dates are passed on as null.
                        if (dtpStart.SelectedDateTime.HasValue)
                        {
                            dtsDate = dtpStart.SelectedDateTime.Value;
                        }
                        if (dtpEnd.SelectedDateTime.HasValue)
                        {
                            dtpDate = dtpEnd.SelectedDateTime.Value;
                        }
                        
                        string repName = (sender as Button).Tag.ToString();
                        // Passes the bound rows cast to ClassFactor. The as-cast yields null if
                        // the bound list is of another type.
                        new csPrintPrepare().SearchFactorPrintArzi(repName, Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), dtsDate, dtpDate, lsvFactor.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor>);
                        // The log ID follows the same ReferID mapping, with 0 for any other
                        // ReferID.
                        new ClassSettings().SaveLog(ReferID == 1 ? 502 : ReferID == 2 ? 503 : ReferID == 31 ? 504 : ReferID == 32 ? 505 : 0, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
        /// <summary>
        /// رویداد تافکیه ی پرینت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first dropdown entry and does
            // nothing when there are no entries. The event args are passed as null.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var item = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchFactor_Click(item, null);
            }
        }
        /// <summary>
        /// رویداد انتخاب منوی فاکتوها
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFactor_Click(object sender, RoutedEventArgs e)
        {

        }

        #endregion

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the dropdown. While it is open, Space closes it only when the customer
            // search box is empty, so Space can still be typed into a search term.
            if (e.Key== Key.Space)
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
            else if (e.Key == Key.Return)
            {
                // Enter moves focus to the next control instead of confirming the choice.
                this.GoToNextTab();
            }

        }
        private void GoToNextTab()
        {
            try
            {
                // Moves focus from the element that currently has keyboard focus. If nothing
                // focused is a UIElement, nothing happens.
                var tRraq = new TraversalRequest(FocusNavigationDirection.Next);

                var focusedElement = Keyboard.FocusedElement as UIElement;
                if (focusedElement != null)
                {
                    focusedElement.MoveFocus(tRraq);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex,""); }
        }
    }


}
