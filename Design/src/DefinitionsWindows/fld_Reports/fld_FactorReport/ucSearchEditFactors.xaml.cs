/*
 * Shows a paged, filterable list of buy, sell, buy-return and sell-return invoices (Factor rows
 * with Factor_Recycle true and no Factor_EditID). From the list the user can open one invoice in a
 * new closable tab or print the current page through Stimulsoft templates. The constructor works
 * out which customers the user may not see, reads the option for showing them, and wires the
 * paging command. PagingInitial then loads page 1. SearchFactor turns the filter controls into a
 * string condition, counts and slices the matching rows, projects them to csFactor and binds
 * lsvFactor. The total it returns goes to ucPaging.TotalCount, and header clicks re-sort the bound
 * page in memory.
 */
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.Class;
using DataBase.fld_Report;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_Control.fld_SearchControl;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucSearchEditFactors.xaml
    /// </summary>
    public partial class ucSearchEditFactors : UserControl
    {
        #region PagingVariable
        /// <summary>
        /// Raised by the paging control when the page index or size changes. It is readonly, so it
        /// can only be created in the constructor, and that must happen before PagingInitial binds
        /// it.
        /// </summary>
        readonly System.Windows.Input.RoutedUICommand changedIndex;
        #endregion

        /// <summary>
        /// IDs of customers this user is restricted from. It stays null when no limit entry has a
        /// customer code, and SearchFactor treats null as no restriction at all.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        /// <summary>
        /// When true, invoices of restricted customers are still listed but their customer name is
        /// masked. When false, those invoices are filtered out of the query.
        /// </summary>
        bool ShowNoAccessOption = false;
        csLanguageManage Lang = new csLanguageManage();
        public ucSearchEditFactors()
        {
            try
            {
                InitializeComponent();
                // SearchFactor filters by visitor only when SelectedIndex > 0, so the item at
                // index 0 never acts as a filter.
                foreach (ComboBoxItem c in new LoadComboBoxes().LoadVisitor())
                {
                    cmbVisitor.Items.Add(c);
                }
                // Only the first limit entry's Access flag decides the mode. When it is true, the
                // limit codes are allowed prefixes, and every customer whose code starts with none
                // of them is restricted. Example: with a limit code 101, customer 10105 stays
                // visible and 20001 is restricted. All customers are loaded into memory before the
                // prefix match.
                if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstNoAccessCustomerID = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.ToList().Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();

                }
                else if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    // The inverse mode. Here the limit codes are forbidden prefixes, so customers
                    // whose code starts with any of them are restricted.
                    lstNoAccessCustomerID = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.ToList().Where(w => SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();

                }
                // The restriction list and this option must both be set before PagingInitial,
                // because PagingInitial runs the first search, which reads them.
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditFactors));
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }

        }

        #region Parameter
        
        csReportDetail lstHeader = new csReportDetail();

        /// <summary>
        /// Referral id used by splbtnPrint_Loaded_1 to choose which report templates appear in the
        /// print menu.
        /// </summary>
        int atf = 23;
        /// <summary>
        /// Tag of the last clicked column header. Together with AscendingSort it decides the sort
        /// direction in lsvFactor_Click.
        /// </summary>
        string lastHeader = "";
        bool AscendingSort = true;

        #endregion

        #region Method
        /// <summary>
        /// دستورات پیجینگ
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                // The paging control raises changedIndex, and this control handles it through its
                // own CommandBindings. The first page size is parsed as an int from the text of
                // the selected page-size item.
                ucPaging.ChangedIndexCommand = changedIndex;
                var changedCommand = new System.Windows.Input.CommandBinding() { Command = changedIndex };
                changedCommand.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(changedCommand);
                ucPaging.TotalCount = SearchFactor(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }

        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // PageIndex is 1-based, because SearchFactor subtracts one from it to get the skip
            // count.
            int start = ucPaging.PageIndex;
            int rowcount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchFactor(start, rowcount);
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }



        /// <summary>
        /// Returns the number of rows matching the filters, and binds only one page of them to
        /// lsvFactor. On a validation message it returns 0 before rebinding, so the previous rows
        /// stay on screen.
        /// </summary>
        private int SearchFactor(int StartIndex, int RowCount)
        {
            int TotalNumber = 0;
            try
            {
                // Rows to skip. Example: page 3 with 20 rows per page gives (3 - 1) * 20 = 40.
                int from = (StartIndex - 1) * RowCount;

                List<csFactor> f = new List<csFactor>();
                string search = "";
                decimal FactorNumber;
                // An exact factor number is added only when the trimmed text parses as a decimal;
                // text that does not parse is ignored.
                if (txtFactorNum.Text.Trim() != "" && decimal.TryParse(txtFactorNum.Text.Trim(), out FactorNumber))
                    search = "(Factor_FactorNum = " + FactorNumber + ")";

                // Both a selected customer ID above zero and a combo selection past index 0 are
                // needed for the customer filter.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                {
                    if (search != "")
                        search += " and ";
                    search += " (Factor_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";

                }

                decimal startnum, endnum;
                // The number range applies only when both boxes parse, so a single filled box adds
                // no range. If the start is larger than the end, a message is shown and nothing is
                // searched.
                if (decimal.TryParse(txtStartNum.Text, out startnum) && decimal.TryParse(txtEndNum.Text, out endnum))
                {
                    if (startnum > endnum)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;

                    }
                    else
                    {
                        if (search != "")
                            search += " and ";
                        search += " (Factor_FactorNum >= " + startnum + " and Factor_FactorNum <= " + endnum + ")";
                    }
                }
                if (cmbVisitor.SelectedIndex > 0)
                {
                    if (search != "")
                        search += " and ";
                    search += " (Factor_VisitorID = " + Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag) + ")";
                }
                // Either picker being set enables the date filter. The @0 and @1 placeholders are
                // bound later to the picker values, and a missing start becomes 1800-01-01 while a
                // missing end becomes now plus 100 years.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Only compares the two dates when both pickers are set, and then by calendar
                    // date without the time.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }

                    else
                    {
                        if (search != "")
                            search += " and ";
                        search += "(Factor_FactorDate >= @0 and Factor_FactorDate <= @1)";
                    }
                }
                IEnumerable<Factor> lst;
                // When restricted customers must be hidden, all invoices are loaded into memory
                // first so that the Contains check on the local ID list runs client side. An
                // invoice with no customer is checked as ID 0. Otherwise the filter stays a query
                // on the data context.
                if (lstNoAccessCustomerID != null && !ShowNoAccessOption)
                {
                     lst = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.ToList()
                        .Where(w => w.Factor_Recycle == true && ((w.Factor_ReferID == (int)enumFactorType.FactorBuy ||
                        w.Factor_ReferID == (int)enumFactorType.FactorSell || w.Factor_ReferID == (int)enumFactorType.RetSell || w.Factor_ReferID == (int)enumFactorType.RetBuy)) && (w.Factor_EditID == 0 || w.Factor_EditID == null) && !lstNoAccessCustomerID.Contains(w.Factor_CustomerID.HasValue ? w.Factor_CustomerID.GetValueOrDefault() : 0));
                }
                else
                {
                     lst = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_Recycle == true && ((w.Factor_ReferID == (int)enumFactorType.FactorBuy ||
                    w.Factor_ReferID == (int)enumFactorType.FactorSell || w.Factor_ReferID == (int)enumFactorType.RetSell || w.Factor_ReferID == (int)enumFactorType.RetBuy)) && (w.Factor_EditID == 0 || w.Factor_EditID == null));
                }

                if (search != "")
                {
                    // The same condition and date arguments are applied twice: once to count all
                    // matches and once to fetch the current page with Skip and Take.
                    TotalNumber = lst.AsQueryable().Where(search, dtpStart.SelectedDateTime.GetValueOrDefault(new DateTime(1800, 1, 1)), dtpEnd.SelectedDateTime.GetValueOrDefault(DateTime.Now.AddYears(100))).Count();
                    List<Factor> facts = lst.AsQueryable().Where(search, dtpStart.SelectedDateTime.GetValueOrDefault(new DateTime(1800, 1, 1)), dtpEnd.SelectedDateTime.GetValueOrDefault(DateTime.Now.AddYears(100))).Skip(from).Take(RowCount).ToList();
                    // Each row's Remain value is read by a separate Codings lookup on the
                    // customer's coding, so one lookup runs per listed row. factorDate reads
                    // Factor_FactorDate.Value, which needs a date on every listed invoice. The
                    // final order by factorID sorts only the rows of this page, after Skip and
                    // Take.
                    f = facts.Select(factor => new csFactor
                    {
                        CustomerName = (ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(factor.Factor_CustomerID.HasValue ? factor.Factor_CustomerID.GetValueOrDefault() : 0)) ? "محدودیت دسترسی" : factor.Customer != null ? factor.Customer.Customer_Name + " " + factor.Customer.Customer_family : "",
                        Desc = factor.Factor_ReferID == (int)enumFactorType.FactorBuy ? Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید") : factor.Factor_ReferID == (int)enumFactorType.FactorSell ? Lang.ChangLanguage("General.SellFactor", "فاکتور فروش") : factor.Factor_ReferID == (int)enumFactorType.RetBuy ? Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید") : factor.Factor_ReferID == (int)enumFactorType.RetSell ? Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش") : "",
                        factorDate = factor.Factor_FactorDate.Value.Date,
                        factorID = factor.Factor_ID,
                        factorNumber = factor.Factor_FactorNum,
                        DateSabt = factor.Factor_DateSet,
                        DateEdit = factor.Factor_RecycleDateSet,
                        VisitorName = factor.Visitor != null ? factor.Visitor.Visitor_Name + " " + factor.Visitor.Visitor_Family : "",
                        TotalAmount = factor.Factor_TotalAmount,
                        Remain = factor.Customer != null ? ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(w => w.Coding_Coding == factor.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault() : null

                    }).OrderBy(o => o.factorID).ToList();
                }
                else
                {
                    // With no filter text, the same count-then-page steps run on the unfiltered
                    // set.
                    TotalNumber = lst.Count();
                    List<Factor> facts = lst.Skip(from).Take(RowCount).ToList();
                    f = facts.Select(factor => new csFactor
                    {
                        CustomerName = (ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(factor.Factor_CustomerID.HasValue ? factor.Factor_CustomerID.GetValueOrDefault() : 0)) ? "محدودیت دسترسی" : factor.Customer != null ? factor.Customer.Customer_Name + " " + factor.Customer.Customer_family : "",
                        Desc = factor.Factor_ReferID == (int)enumFactorType.FactorBuy ? Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید") : factor.Factor_ReferID == (int)enumFactorType.FactorSell ? Lang.ChangLanguage("General.SellFactor", "فاکتور فروش") : factor.Factor_ReferID == (int)enumFactorType.RetBuy ? Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید") : factor.Factor_ReferID == (int)enumFactorType.RetSell ? Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش") : "",
                        factorDate = factor.Factor_FactorDate.Value.Date,
                        factorID = factor.Factor_ID,
                        factorNumber = factor.Factor_FactorNum,
                        DateSabt = factor.Factor_DateSet,
                        DateEdit = factor.Factor_RecycleDateSet,
                        VisitorName = factor.Visitor != null ? factor.Visitor.Visitor_Name + " " + factor.Visitor.Visitor_Family : "",
                        TotalAmount = factor.Factor_TotalAmount,
                        Remain = factor.Customer != null ? ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(w => w.Coding_Coding == factor.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault() : null

                    }).OrderBy(o => o.factorID).ToList();
                }

                // Clears the old binding before the new page list is bound.
                lsvFactor.ItemsSource = null;
                lsvFactor.ItemsSource = f;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            return TotalNumber;
        }

        #endregion

        #region Events
        private void lsvFactor_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Pressing Enter on the list opens the selected invoice, the same as a double-click.
            if (e.Key == Key.Return)
            {
                ShowReport();
            }
        }

        private void lsvFactor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowReport();
        }
        /// <summary>
        /// Nothing happens without a selection. Each call adds a new tab, even for an invoice that
        /// is already open. The title ends with the number formatted as "#.##", so 1205.50 shows as
        /// 1205.5 and a zero number shows as an empty string.
        /// </summary>
        private void ShowReport()
        {
            try
            {
                if (lsvFactor.SelectedIndex > -1)
                {
                    if (!ClassSettings.CheckAccessUser(284))// گزارشات/گزارشات فروش به مشتری// سنجش سود فروش به مشتری
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    TabItem afterItem1 = new TabItem();
                    ucClosableTab tabclosable = new ucClosableTab(tbcMain, afterItem1);
                    tabclosable.lblName.Content = (lsvFactor.SelectedItem as csFactor).Desc + ' ' + Lang.ChangLanguage("General.Number", "شماره") + ' ' + Convert.ToDecimal((lsvFactor.SelectedItem as csFactor).factorNumber).ToString("#.##");

                    // The editor view takes the invoice ID and becomes the tab's content, with the
                    // closable header attached to the same tab.
                    ucReportEditFactor show = new ucReportEditFactor((lsvFactor.SelectedItem as csFactor).factorID);
                    afterItem1.Content = show;
                    afterItem1.Header = tabclosable;
                    afterItem1.IsSelected = true;
                    tbcMain.Items.Add(afterItem1);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // A new search always starts again at page 1 so that the paging control matches the
            // new total.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchFactor(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }


        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Runs the full search on every key release in the factor number box.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchFactor(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }


        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs each time the split button loads, so the menu is cleared first to avoid
                // duplicate buttons. Templates come from active report files with referral atf,
                // ordered by Report_Pri.
                stpPrint.Children.Clear();
                List<ReportFile> lReportFile = ClassDataBaseGartevel7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();

                foreach (ReportFile r in lReportFile)
                {
                    // The Tag is the file name up to its first dot, followed by the report ID and
                    // ".mrt"; for example, List.mrt with ID 7 gives List7.mrt.
                    // ucSearchEditFactors_Click loads that name from the RepFile folder.
                    stpPrint.Children.Add(new Button()
                    {
                        Content = r.Report_Title,
                        Tag = r.Report_FileName.Substring(0, r.Report_FileName.IndexOf('.')) + r.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null
                    });
                    csHeaderReport.CreateStimul(r.Report_FileName.ToString(), r.Report_ID.ToString(), r.Report_File);
                }
                // Click handlers are attached only after all buttons exist, in a second pass over
                // the panel.
                foreach (Button b in stpPrint.Children)
                {
                    b.Click += ucSearchEditFactors_Click;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// The sender must be a Button whose Tag holds a template file name, and the event args are
        /// not used. The report receives lsvFactor.ItemsSource, so it prints only the current page
        /// in its current sort order.
        /// </summary>
        private void ucSearchEditFactors_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //چاپ گزارشات فروش هر فاکتور به مشتری خاص
                if (!ClassSettings.CheckAccessUser(510))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                //تعریف فرهنگ چاپ
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                //تعریف تاریخ ها
                DateTime? from = null;
                DateTime? to = null;
                // A picker with no date leaves its bound null, which is what the header object
                // receives.
                if (dtpStart.SelectedDateTime != null)
                { from = dtpStart.SelectedDateTime.Value; }
                if (dtpEnd.SelectedDateTime != null)
                { to = dtpEnd.SelectedDateTime.Value; }

                //پر کردن شرکت
                csCompanyReport pCompanyReport = new csCompanyReport();
                //پر کردن هدر
                csHeaderReport Hparameter = new csHeaderReport("", "", null, this.ToolTip?.ToString(), from, to, null, "",ClassDataBaseGartevel7.UserName==null?"":ClassDataBaseGartevel7.UserName, 0);
                List<csFactor> f = new List<csFactor>();
                f = lsvFactor.ItemsSource as List<csFactor>;

                StiReport report = new StiReport();
                string fileName = (sender as Button).Tag.ToString();
                csCompanyReport pp = new csCompanyReport();
                // The template path is resolved from the process's current directory, not from the
                // executable's folder.
                report.Load(Environment.CurrentDirectory + @"\RepFile\" + fileName);

                // These three business-object names are the ones the templates refer to.
                // Registering them and then compiling makes the template's data sources bind to
                // the list, the header and the company objects.
                report.RegBusinessObject("RecivePayReport", f);
                report.RegBusinessObject("Header1", Hparameter);
                report.RegBusinessObject("Company", pCompanyReport);
                report.Compile();
                report.Show();
                // The log entry is written only after the report is shown, together with the
                // picker dates; a failure earlier skips it.
                new ClassSettings().SaveLog(510, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);


            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex,"");

            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first template in the
            // menu, and does nothing while the menu is empty.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditFactors_Click(b, null);
            }
        }

        /// <summary>
        /// Clicking a header again while the list is ascending makes it descending; any other click
        /// sorts ascending. Example: Date, then Date, then Date gives ascending, descending,
        /// ascending. Only the rows of the current page are re-sorted. An unknown tag keeps the
        /// current order but still becomes lastHeader.
        /// </summary>
        private void lsvFactor_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = (e.OriginalSource as GridViewColumnHeader);
            if (column == null || column.Tag == null)
                return;
            List<csFactor> list1 = (lsvFactor.ItemsSource as List<csFactor>);
            if (column.Tag.ToString() == lastHeader && AscendingSort == true)
                AscendingSort = false;
            else
                AscendingSort = true;
            if (column != null)
            {
                // The direction flag has already been updated by this point, even when the click
                // came from the padding header.
                if (column.Role != GridViewColumnHeaderRole.Padding)
                {
                    List<csFactor> newlist = lsvFactor.ItemsSource as List<csFactor>;

                    switch (column.Tag.ToString())
                    {
                        case "Des":
                            if (AscendingSort)
                                newlist = list1.OrderBy(x => x.Desc).ToList();
                            else
                                newlist = list1.OrderByDescending(x => x.Desc).ToList();
                            break;
                        case "Number":
                            if (AscendingSort)
                                newlist = list1.OrderBy(x => x.factorNumber).ToList();
                            else
                                newlist = list1.OrderByDescending(x => x.factorNumber).ToList();
                            break;
                        case "Date":
                            if (AscendingSort)
                                newlist = list1.OrderBy(x => x.factorDate).ToList();
                            else
                                newlist = list1.OrderByDescending(x => x.factorDate).ToList();
                            break;
                        case "CustomerCompanyName":
                            if (AscendingSort)
                                newlist = list1.OrderBy(x => x.CustomerName).ToList();
                            else
                                newlist = list1.OrderByDescending(x => x.CustomerName).ToList();
                            break;
                        case "LastEdit":
                            if (AscendingSort)
                                newlist = list1.OrderBy(x => x.DateEdit).ToList();
                            else
                                newlist = list1.OrderByDescending(x => x.DateEdit).ToList();
                            break;
                        case "DateSet":
                            if (AscendingSort)
                                newlist = list1.OrderBy(x => x.DateSabt).ToList();
                            else
                                newlist = list1.OrderByDescending(x => x.DateSabt).ToList();
                            break;
                    }
                    lsvFactor.ItemsSource = newlist;
                    lastHeader = column.Tag.ToString();
                }
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            // Space toggles the dropdown, except when the dropdown is open and the customer search
            // box has text, so a space can still be typed into the search.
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
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, and does nothing when no element
        /// has focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);

                // Change keyboard focus.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }

        }

        #endregion



    }
}
