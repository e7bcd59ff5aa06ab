/*
 * Builds a per-customer report of sales invoices (Factors with Factor_ReferID 2, not recycled,
 * with a visitor amount on the header or on any detail row). The report can be filtered by
 * customer, visitor, date range and invoice-number range, and each customer row holds its invoices
 * and their detail rows. The constructor fills the visitor list, wires the paging control's
 * command and runs a first search. Page changes and the search button then rerun Search, which
 * returns the customer-group count that the pager stores as TotalCount. Printing flattens whatever
 * page the grid currently shows into a Stimulsoft report, picked from buttons built out of
 * ReportFiles rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL;
using DataBase;
using DataBase.Class;
using System.Data;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using Design.DefinitionsWindows.fld_Reports.fld_Journal;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using DataBase.fld_Report;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_VisitorPerformance
{
    /// <summary>
    /// Interaction logic for ucSellVisitorCustomerByCustomer.xaml
    /// </summary>
    public partial class ucSellVisitorCustomerByCustomer : UserControl
    {
        /// <summary>
        /// Routed command handed to ucPaging; the CommandBinding added in PagingInitial sends its
        /// executions to OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        List<CurrencyUnit> lstCurrencyUnit = new List<CurrencyUnit>();

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Matched against Report_Referid to choose which ReportFiles rows become print buttons in
        /// splbtnPrint_Loaded_1.
        /// </summary>
        int atf = 30;
        public ucSellVisitorCustomerByCustomer()
        {
            try
            {
                // Must run first, because every later line reads named controls created by the
                // XAML.
                InitializeComponent();

                cmbItemCustomer.Content = new SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel();

                // Index 0 is treated by Search as "no visitor filter" (it checks SelectedIndex >
                // 0), and each item's Tag is written into the query as the visitor id.
                foreach (ComboBoxItem item in new LoadComboBoxes().LoadVisitor())
                {
                    cmbVisitor.Items.Add(item);
                }

                lstCurrencyUnit = (from l in ClassDataBaseAsan7.asan_dbAsan7.CurrencyUnits
                                   select l).ToList();
                // The command must exist before PagingInitial, which assigns it to the pager and
                // binds it; otherwise the pager would get null.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSellVisitorCustomerByCustomer));
                PagingInitial();

                // Only hour and minute of these pickers are read by Search, so the day part does
                // not matter. They are set after PagingInitial, so the first search sees the
                // pickers' earlier values.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                // Any failure is passed to ClassExceptions.exeption and construction ends there,
                // so steps after the throwing one are skipped.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Links the pager to this control and loads page 1 with the page size shown in cbPageSize.
        /// </summary>
        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding bindChangedIndexCommand = new CommandBinding(changedIndex);
                bindChangedIndexCommand.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(bindChangedIndexCommand);


                // The selected page-size item's text is parsed, so "20" gives Search(1, 20).
                // Non-numeric text throws and is caught below, leaving TotalCount unchanged.
                ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Filters are read live from the controls inside Search, so a page change also applies any
        /// filter edits made since the last search.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var PageIndex = ucPaging.PageIndex;
            var PageSize = ucPaging.PageSize;

            ucPaging.TotalCount = Search(PageIndex, PageSize);
        }
        /// <summary>
        /// StartIndex is the 1-based page number and RowCount the page size. Returns the number of
        /// customer groups matching all filters. It returns 0 when the date range is rejected or an
        /// exception is caught.
        /// </summary>
        int Search(int StartIndex, int RowCount)
        {
            int _Count = 0;
            try
            {
                // Groups to skip; page 3 with 20 rows skips 40.
                int skip = (StartIndex - 1) * RowCount;
                // Dynamic LINQ predicate text; each filter part is joined with " and ", and an
                // empty string sends the query down the unfiltered branch.
                string Query = "";
                List<csFactor_Customer> lstCustomerGroup = new List<csFactor_Customer>();
                #region Customer
                // Filters by customer only when the second cmbCustomer entry is chosen and
                // ucParentCustomer holds a positive customer id.
                if (cmbCustomer.SelectedIndex == 1)
                {
                    if (ucParentCustomer.CustomerCode.Customer_ID > 0)
                    {
                        Query += "(Factor_CustomerID = " + ucParentCustomer.CustomerCode.Customer_ID + ")";
                    }
                }
                #endregion
                #region Visitor
                if (cmbVisitor.SelectedIndex > 0)
                {
                    if (Query != "") Query += " and ";
                    // Matches an invoice whose header visitor or any detail row's visitor equals
                    // the selected Tag.
                    Query += "(Factor_VisitorID = " + (cmbVisitor.SelectedItem as ComboBoxItem).Tag + " or FactorDetails.Any(FactorDetail_VisitorID = " + (cmbVisitor.SelectedItem as ComboBoxItem).Tag + "))";

                }
                #endregion
                #region Dates
                // Added when either date is set. @0 and @1 are bound later to DateTimeStart and
                // DateTimeEnd, where a missing side gets a far past or far future default.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Compares dates only; an end day before the start day shows an error and
                    // returns 0 without touching the grid.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime.Value.Date < dtpStart.SelectedDateTime.Value.Date)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع از تاریخ پایان بزرگتر است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (Query != "") Query += " and ";
                    Query += "(Factor_FactorDate >= @0 and Factor_FactorDate <= @1)";
                }
                #endregion
                #region factorNumber

                // Unparsable, empty or zero input becomes 0. Start then falls back to 1, and end
                // to the largest Factor_FactorNum plus 100 (100 when no number exists). For
                // example, start "" and end "50" give 1 to 50.
                decimal start = 0;
                decimal end = 0;
                decimal.TryParse(txtStartNum.Text, out start);
                decimal.TryParse(txtEndNum.Text, out end);

                if (start == 0)
                {
                    start = 1;
                }
                if (end == 0)
                {
                    end = (ClassDataBaseAsan7.asan_dbAsan7.Factors.Max(m => m.Factor_FactorNum) ?? 0) + 100;
                }

                // The range is applied only when either box has non-blank text, so a start box
                // holding "0" still adds a filter beginning at 1.
                if (txtStartNum.Text.Trim() != "" || txtEndNum.Text.Trim() != "")
                {
                    if (Query != "") Query += " and ";
                    // "0.####" writes up to four decimals with no grouping, so 12.5 becomes
                    // "12.5".
                    Query += "(Factor_FactorNum >= " + start.ToString("0.####") + " and Factor_FactorNum <= " + end.ToString("0.####") + ")";

                }

                #endregion
                // Incremented in the in-memory projection, so row numbers restart at 1 on every
                // page rather than continuing from skip.
                int rows = 0;
                if (Query != "")
                {
                    // A missing start date becomes 1800-01-01 and takes its hour and minute from
                    // tpkStart (00:00 when unset) with seconds 0. The end works the same way: a
                    // missing date becomes now plus 100 years, with tpkEnd's time (23:59 when
                    // unset) and seconds 59. For example, end date 10 March with tpkEnd 18:30
                    // gives 10 March 18:30:59.
                    DateTime DateStart = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                    var DateTimeStart = new DateTime(DateStart.Year, DateStart.Month, DateStart.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 0);
                    DateTime DateEnd = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                    var DateTimeEnd = new DateTime(DateEnd.Year, DateEnd.Month, DateEnd.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour, tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);
                    var CustomerGroups = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == 2) && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0))).Where(Query, DateTimeStart, DateTimeEnd)
                        .GroupBy(g => g.Factor_CustomerID);
                    // Counts every customer group, not just one page; invoices with a null
                    // customer id form a group too.
                    _Count = CustomerGroups.Count();
                    // Same base filter and grouping run again for one page. After ToList the
                    // projection runs in memory. An invoice amount is multiplied by its first
                    // detail row's currency price, or 1 when there are no details or the price is
                    // null. The visit total is the header visitor amount times that rate plus each
                    // detail's visitor amount times its own rate. For example, header 100 at first
                    // rate 2, with details of 10 at rate 2 and 5 at rate 3, gives 200 + 20 + 15 =
                    // 235.
                    lstCustomerGroup = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == 2) && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0))).Where(Query, DateTimeStart, DateTimeEnd)
                        .GroupBy(g => g.Factor_CustomerID).Skip(skip).Take(RowCount).ToList().Select(f => new csFactor_Customer
                        {
                            row = ++rows,
                            CustomerName = f.First().Customer.Customer_Name + " " + f.First().Customer.Customer_family,
                            factorCount = f.Count(),
                            TotalAmount = f.Sum(s => (s.Factor_TotalAmount ?? 0) * (s.FactorDetails.Count > 0 ? s.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1)),
                            TotalAmountVisit = f.Sum(s => (s.Factor_VisitorAmount ?? 0) * (s.FactorDetails.Count > 0 ? s.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1)) + f.Sum(s => s.FactorDetails.Sum(sd => (sd.Factor_VisitorAmount ?? 0) * (sd.FactorDetail_CurrencyPrice ?? 1))),
                            CustomerId = f.Key ?? 0,
                            lstChildren = f.Select(fd => new csFactor
                            {
                                AccountDocID = fd.Factor_AccountDocID ?? 0,
                                VisitorName = fd.Visitor == null || !fd.FactorDetails.Any(a => a.FactorDetail_VisitorID != 0 && a.FactorDetail_VisitorID != null) ? (fd.Visitor != null ? fd.Visitor.Visitor_Name + " " + fd.Visitor.Visitor_Family : ".....") : fd.Visitor.Visitor_Name + " " + fd.Visitor.Visitor_Family + " و .... ",
                                factorDate = fd.Factor_FactorDate ?? new DateTime(),
                                factorNumber = fd.Factor_FactorNum ?? 0,
                                TotalAmount = (fd.Factor_TotalAmount ?? 0) * (fd.FactorDetails.Count > 0 ? fd.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1),
                                TotalCount = ((fd.Factor_VisitorAmount ?? 0) + fd.FactorDetails.Sum(s => s.Factor_VisitorAmount ?? 0)) * (fd.FactorDetails.Count > 0 ? fd.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1),
                                Remain = (decimal)((fd.Factor_VisitorPercent + fd.FactorDetails.Sum(s => s.Factor_VisitorPercent)) ?? 0),
                                ReferID = 2,
                                lstChildren = fd.FactorDetails.Select(detail => new ClassFactorDetail
                                {
                                    FactorDetail_TotalAmount = (detail.FactorDetail_TotalAmount ?? 0) * (detail.FactorDetail_CurrencyPrice ?? 1),
                                    FactorDetail_Fee = (detail.FactorDetail_FeeAmount ?? 0) * (detail.FactorDetail_CurrencyPrice ?? 1),
                                    DeliverCount = detail.FactorDetail_Count ?? 0,
                                    FactorDetail_Description = detail.FactorDetail_Description,
                                    FactorDetail_DiscountAmount = ((detail.FactorDetail_DiscountAmount1 + detail.FactorDetail_DiscountAmount12) ?? 0) * (detail.FactorDetail_CurrencyPrice ?? 1),
                                    FactorDetail_DiscountPercent = (detail.FactorDetail_DiscountPercent1 + detail.FactorDetail_DiscountPercent12) ?? 0,
                                    ExpireDate = detail.FactorDetail_ExpireDate,
                                    FactorDetail_ProductName = detail.Product.Product_Name,
                                    FactorDetail_ReferFactoDetailID = fd.Factor_ReferID,
                                    FactorNumber = fd.Factor_FactorNum??0,
                                    DisplayCount = fd.FactorDetails.Where(w => !w.Product.Product_Code.ToString().StartsWith("999123") && !w.Product.Product_Code.ToString().StartsWith("999140") && !w.Product.Product_Code.ToString().StartsWith("999141")).Sum(s => s.FactorDetail_Count) ?? 0,
                                }
                                    ).ToList()

                            }).ToList()
                        }).ToList();
                }
                else
                {
                    // Same projection without the dynamic predicate or date parameters; any change
                    // to one branch must be repeated in the other to keep both results consistent.
                    var CustomerGroups = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == 2) && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0))).GroupBy(g => g.Factor_CustomerID);
                    _Count = CustomerGroups.Count();
                    // VisitorName adds " و .... " when the header has a visitor and a detail row
                    // has a non-zero visitor id, and shows "....." when the header has none.
                    // TotalCount holds the combined visitor amount times the first detail's rate.
                    // Remain sums the header and detail visitor percents, giving 0 if the sum is
                    // null. DisplayCount is the invoice-wide count excluding three product-code
                    // prefixes, repeated on every detail row.
                    lstCustomerGroup = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == 2) && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0)))
                        .GroupBy(g => g.Factor_CustomerID).Skip(skip).Take(RowCount).ToList().Select(f => new csFactor_Customer
                        {
                            row = ++rows,
                            CustomerName = f.First().Customer.Customer_Name + " " + f.First().Customer.Customer_family,
                            factorCount = f.Count(),
                            TotalAmount = f.Sum(s => (s.Factor_TotalAmount ?? 0) * (s.FactorDetails.Count > 0 ? s.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1)),
                            TotalAmountVisit = f.Sum(s => (s.Factor_VisitorAmount ?? 0) * (s.FactorDetails.Count > 0 ? s.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1)) + f.Sum(s => s.FactorDetails.Sum(sd => (sd.Factor_VisitorAmount ?? 0) * (sd.FactorDetail_CurrencyPrice ?? 1))),

                            CustomerId = f.Key ?? 0,
                            lstChildren = f.Select(fd => new csFactor
                            {
                                AccountDocID = fd.Factor_AccountDocID ?? 0,
                                VisitorName = fd.Visitor == null || !fd.FactorDetails.Any(a => a.FactorDetail_VisitorID != 0 && a.FactorDetail_VisitorID != null) ? (fd.Visitor != null ? fd.Visitor.Visitor_Name + " " + fd.Visitor.Visitor_Family : ".....") : fd.Visitor.Visitor_Name + " " + fd.Visitor.Visitor_Family + " و .... ",
                                factorDate = fd.Factor_FactorDate ?? new DateTime(),
                                factorNumber = fd.Factor_FactorNum ?? 0,
                                TotalAmount = (fd.Factor_TotalAmount ?? 0) * (fd.FactorDetails.Count > 0 ? fd.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1),
                                TotalCount = ((fd.Factor_VisitorAmount ?? 0) + fd.FactorDetails.Sum(s => s.Factor_VisitorAmount ?? 0)) * (fd.FactorDetails.Count > 0 ? fd.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1),
                                Remain = (decimal)((fd.Factor_VisitorPercent + fd.FactorDetails.Sum(s => s.Factor_VisitorPercent)) ?? 0),
                                ReferID = 2,
                                lstChildren = fd.FactorDetails.Select(detail => new ClassFactorDetail
                                {
                                    FactorDetail_TotalAmount = (detail.FactorDetail_TotalAmount ?? 0) * (detail.FactorDetail_CurrencyPrice ?? 1),
                                    FactorDetail_Fee = (detail.FactorDetail_FeeAmount ?? 0) * (detail.FactorDetail_CurrencyPrice ?? 1),
                                    DeliverCount = detail.FactorDetail_Count ?? 0,
                                    FactorDetail_Description = detail.FactorDetail_Description,
                                    FactorDetail_DiscountAmount = ((detail.FactorDetail_DiscountAmount1 + detail.FactorDetail_DiscountAmount12) ?? 0) * (detail.FactorDetail_CurrencyPrice ?? 1),
                                    FactorDetail_DiscountPercent = (detail.FactorDetail_DiscountPercent1 + detail.FactorDetail_DiscountPercent12) ?? 0,
                                    ExpireDate = detail.FactorDetail_ExpireDate,
                                    FactorDetail_ProductName = detail.Product.Product_Name,
                                    FactorDetail_ReferFactoDetailID = fd.Factor_ReferID,
                                    FactorNumber = fd.Factor_FactorNum??0,
                                    DisplayCount = fd.FactorDetails.Where(w => !w.Product.Product_Code.ToString().StartsWith("999123") && !w.Product.Product_Code.ToString().StartsWith("999140") && !w.Product.Product_Code.ToString().StartsWith("999141")).Sum(s => s.FactorDetail_Count) ?? 0,
                                }
                                   ).ToList()

                            }).ToList()
                        }).ToList();
                }

                // Cleared first so the grid drops the previous page before the new list is bound.
                grdSellVisitor.ItemsSource = null;
                grdSellVisitor.ItemsSource = lstCustomerGroup;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // The print handler later reads grdSellVisitor.ItemsSource back as this
            // List<csFactor_Customer>, so the two must keep the same type.
            return _Count;
        }
        /// <summary>
        /// Resets the pager to its first page, then searches page 1 with the size shown in
        /// cbPageSize and stores the returned group count.
        /// </summary>
        private void btnSearch_Click_2(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        /// <summary>
        /// Opens the double-clicked invoice modally, passing its ReferID (always 2 from Search) and
        /// its detail rows, with this control's font copied over.
        /// </summary>
        private void grdChild_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if ((sender as DataGrid).SelectedIndex > -1)
                {
                    winShowDetailJournal win = new winShowDetailJournal((((sender as DataGrid).SelectedItem) as csFactor).ReferID, null, ((((sender as DataGrid).SelectedItem) as csFactor).lstChildren), true);
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }




        /// <summary>
        /// Rebuilds the print drop-down on each load; the Clear keeps repeated loads from adding
        /// duplicate buttons. Active reports with Report_Referid equal to atf are listed in
        /// Report_Pri order.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var Reports = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active==true && p.Report_Referid == atf).OrderBy(p=>p.Report_Pri).ToList();
                foreach (var item in Reports)
               {
                   // The Tag is the file name up to its first '.', then Report_ID and ".mrt", so
                   // "Visit.mrt" with id 7 gives "Visit7.mrt". A name with no '.' makes Substring
                   // throw, which ends the loop and skips the click wiring below.
                   stpPrint.Children.Add(new Button() { Content = item.Report_Title, Tag = item.Report_FileName.Substring(0,item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",  Background = null,MinWidth=165, BorderBrush = null });
                    // Given each report's file name, id and stored file content.
                    csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
               }
                // Handlers are attached only after all buttons are built, so every button in the
                // panel prints through ucSellVisitorCustomerByCustomer_Click.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSellVisitorCustomerByCustomer_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSellVisitorCustomerByCustomer_Click(object sender, RoutedEventArgs e)
        {   
            // Passed both to the access check and to SaveLog below.
            int ReferId = 498;
            if (!DataBase.ClassSettings.CheckAccessUser(ReferId))
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // Prints only the page currently bound to the grid, not every matching customer.
                var lst = (grdSellVisitor.ItemsSource as List<csFactor_Customer>);
                // One print row per invoice, with the customer's count and totals repeated on each
                // of that customer's rows.
                var lstPrint = lst.SelectMany(c => c.lstChildren, (c, d) => new csPrintVisitorCustomerDetail()
                {
                    FactorCount = c.factorCount,
                    CustomerName = c.CustomerName,
                    AmountFactor = c.TotalAmount,
                    VisitAmount = c.TotalAmountVisit,
                    CustomerId = c.CustomerId,
                    FactorDate = d.factorDate,
                    FactorNumber = Convert.ToDecimal(d.factorNumber),
                    VisitorName = d.VisitorName,
                    FactorAmount = Convert.ToDecimal(d.TotalAmount),
                    DarsadVisit = d.VisitPercent,
                    VisitAmountDetail = d.VisitAmount,

                }).ToList();

                // Stay null when no date is chosen, so the report header shows no bound on that
                // side.
                DateTime? DateStart = null;
                DateTime? DateEnd = null;

                if (dtpStart.SelectedDateTime != null)
                    DateStart = dtpStart.SelectedDateTime.Value;

                if (dtpEnd.SelectedDateTime != null)
                    DateEnd = dtpEnd.SelectedDateTime.Value;

                // The control's ToolTip text, if any, and the current user name, or "" when null,
                // go into the report header.
                csHeaderReport head = new csHeaderReport("", "", null, ToolTip?.ToString(), DateStart, DateEnd, null,
                    "", ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName, 0);

                csCompanyReport Company = new csCompanyReport();
                Stimulsoft.Report.StiReport _report = new Stimulsoft.Report.StiReport();
                // Tag holds the .mrt name built in splbtnPrint_Loaded_1; the file is loaded from
                // RepFile under the current directory.
                string reportPath = (sender as Button).Tag.ToString();
               _report.Load(Environment.CurrentDirectory + "\\RepFile\\" + reportPath);
               // These names must match the business-object data sources used inside the .mrt
               // report.
               _report.RegBusinessObject("VisitorFactor", lstPrint);
               _report.RegBusinessObject("Header", head);
               _report.RegBusinessObject("Company", Company);
               _report.Render();
               _report.Show();
                // The log is written after the report is shown, using the same ReferId and the raw
                // picker dates.
                DataBase.ClassSettings DataClass = new DataBase.ClassSettings();
                DataClass.SaveLog(ReferId, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
        }

        /// <summary>
        /// Pressing the main part of the split button prints with the first report in the
        /// drop-down, and does nothing when no report is listed.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var Item = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSellVisitorCustomerByCustomer_Click(Item, null);
            }
        }

        /// <summary>
        /// Space opens a closed drop-down. When it is open, Space closes it only while the customer
        /// search box is empty, so spaces can still be typed into a name. Return moves focus
        /// onward.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucParentCustomer.txtSearchCuName.Text == "")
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
        /// Moves focus to the next element in tab order from whatever element has keyboard focus.
        /// Nothing happens when that element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tr = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tr);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
