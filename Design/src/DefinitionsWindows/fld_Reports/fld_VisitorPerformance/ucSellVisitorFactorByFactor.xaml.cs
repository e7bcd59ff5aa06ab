/*
 * Lists sales records from the Factors table with paging, filters them by customer, visitor, date
 * and time range and number range, and prints the current page through Stimulsoft report
 * templates. Only records whose Factor_Recycle is false or null, whose Factor_ReferID is 2 and
 * that carry a visitor amount on the header or on a detail line are ever shown. The constructor
 * fills the visitor combo, hands a routed command to the paging control and runs the first search.
 * Search builds a Dynamic LINQ string predicate, counts the matches, loads one page into csFactor
 * rows with child detail rows, binds the grid and returns the total to the paging control. The
 * print dropdown is built from ReportFile rows, and each print button flattens the grid's current
 * page into one row per detail line.
 */
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Input;
using System.Data.SqlClient;
using System.Windows.Controls.Primitives;
using System.Data.Linq;
using AsanControls;
using DataBase;
using DataBase.Class;
using Microsoft.Win32;
using SharedDLL;
using System.Reflection.Emit;
using System.Linq.Expressions;
using DataBase.fld_Report;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.fld_JournalClass;
namespace Design.DefinitionsWindows.fld_Reports.fld_VisitorPerformance
{
    /// <summary>
    /// Interaction logic for ucSellVisitorFactorByFactor.xaml
    /// </summary>
    public partial class ucSellVisitorFactorByFactor : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Created in the constructor and given to ucPaging; executing it from the paging control
        /// reruns Search for the page it reports.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        SharedDLL.fld_ControlClass.fla_CardIndex.csReportDetail detail = new SharedDLL.fld_ControlClass.fla_CardIndex.csReportDetail();
        /// <summary>
        /// Used only as the Report_Referid value that selects which report files appear in the
        /// print dropdown.
        /// </summary>
        int atf = 31;
        public ucSellVisitorFactorByFactor()
        {
            try
            {
                InitializeComponent();

                // Hosts a customer search control in cmbItemCustomer; Search reads the customer ID
                // from ucParentCustomer, not from this instance.
                cmbItemCustomer.Content = new UCSearchPeopel();
                foreach (ComboBoxItem item in new LoadComboBoxes().LoadVisitor())
                {
                    cmbVisitor.Items.Add(item);
                }
                // Must exist before PagingInitial runs, because PagingInitial assigns this command
                // to the paging control and binds it to OnChangeIndexCommandHandler.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSellVisitorFactorByFactor));
                // The first search runs here, before tpkStart and tpkEnd get their defaults below,
                // so any date filter in that search uses the pickers' values at that moment.
                PagingInitial();

                // Only the hour and minute of these values are read by Search (seconds are forced
                // to 0 and 59), so the day and month do not matter; the defaults mean 00:00 to
                // 23:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding cb = new CommandBinding() { Command = changedIndex };
                cb.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cb);
                // The page size is parsed from the text of the selected size item; a non-numeric
                // value makes int.Parse throw, which is logged and leaves TotalCount unset.
                ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The paging control's PageIndex is treated as 1-based, matching the skip calculation in
        /// Search.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            ucPaging.TotalCount = Search(StartIndex, RowCount);
        }

        /// <summary>
        /// Returns the total number of matching records for the paging control and binds only the
        /// requested page to the grid; returns 0 when the date range is invalid or the count query
        /// fails.
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int Count = 0;

            try
            {
                // Page numbers start at 1, so page 3 with 20 rows per page skips 40 records.
                int skip = (StartIndex - 1) * RowCount;
                // Holds the Dynamic LINQ predicate; each filter appends a parenthesised fragment,
                // joined with " and " once something is already present.
                string temp = "";
                List<csFactor> _lst = new List<csFactor>();
                // The customer filter applies only when the second combo item is selected and a
                // customer has been chosen. The ID is read from the customer search control.
                if (cmbCustomer.SelectedIndex == 1 && ucParentCustomer.CustomerCode.Customer_ID > 0)
                {
                    temp += "(Factor_CustomerID = " + ucParentCustomer.CustomerCode.Customer_ID + ")";
                }
                // Index 0 of the visitor combo means no visitor filter; otherwise a record matches
                // when the visitor is on its header or on any of its detail lines.
                if (cmbVisitor.SelectedIndex > 0)
                {
                    if (temp != "")
                        temp += " and ";
                    temp += string.Format("(Factor_VisitorID = {0} or FactorDetails.Any(FactorDetail_VisitorID = {0}))", (cmbVisitor.SelectedItem as ComboBoxItem).Tag);
                }
                // A date filter is added when either date is chosen; the missing side is filled
                // later with 1800-01-01 or one hundred years from now.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Only the date parts are compared, so a start and end on the same day pass
                    // even when the end time is earlier.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime.Value.Date < dtpStart.SelectedDateTime.Value.Date)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع از تاریخ پایان بزرگتر است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (temp != "")
                        temp += " and ";
                    // @0 and @1 are positional parameters that the Where call below binds to dt
                    // and df.
                    temp += "(Factor_FactorDate >= @0 and Factor_FactorDate <= @1)";
                }

                // TryParse leaves 0 on empty or invalid text; a start of 0 becomes 1 and an end of
                // 0 becomes the highest number plus 100, so with a maximum of 250 the range ends
                // at 350, or at 100 when the table has no numbers.
                decimal start = 0, end = 0;
                decimal.TryParse(txtStartNum.Text, out start);
                decimal.TryParse(txtEndNum.Text, out end);
                if (start == 0)
                    start = 1;
                if (end == 0)
                {
                    var t = ClassDataBaseAsan7.asan_dbAsan7.Factors.Max(m => m.Factor_FactorNum);
                    end = (t ?? 0) + 100;
                }
                // The range is applied only if a box has non-blank text, so typing "abc" into the
                // start box alone gives the range 1 to maximum plus 100.
                if (txtStartNum.Text.Trim() != "" || txtEndNum.Text.Trim() != "")
                {
                    if (temp != "")
                        temp += " and ";
                    // "0.####" writes up to four decimals and no group separators, so 12.5 is
                    // written as 12.5 and 40 as 40.
                    temp += string.Format("(Factor_FactorNum >= {0} and Factor_FactorNum <= {1})", start.ToString("0.####"), end.ToString("0.####"));
                }


                // Without any filter text the else branch runs the same base query with no dynamic
                // predicate and no date parameters.
                if (temp != "")
                {
                    // dt combines the start date with tpkStart's hour and minute and zero seconds;
                    // df combines the end date with tpkEnd's hour and minute and 59 seconds, so an
                    // end time of 18:45 includes records up to 18:45:59.
                    DateTime startD = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                    DateTime dt = new DateTime(startD.Year, startD.Month, startD.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 0);

                    DateTime endD = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                    DateTime df = new DateTime(endD.Year, endD.Month, endD.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour, tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);
                    // The count uses the same base conditions and predicate as the page query
                    // below, so the paging total and the displayed rows come from one filter.
                    Count = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_Recycle == false || w.Factor_Recycle == null).Where(w => w.Factor_ReferID == 2 && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0))).AsQueryable()
                          .Where(temp, dt, df).Count();


                    // All matches are loaded by ToList before Skip and Take, so paging happens in
                    // memory. TotalAmount is the header total times the first detail's currency
                    // price (1 if there is none): 1000 with a price of 3 gives 3000. TotalCount
                    // adds the header and detail visitor amounts and scales them the same way.
                    // VisitorName is "....." without a header visitor and gets the " و .... "
                    // suffix when a header visitor exists and some detail has a nonzero visitor
                    // ID. Each child's DisplayCount is the summed count of all lines in the record
                    // whose product type is not Soft, Article or Pack.
                    _lst = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_Recycle == false || w.Factor_Recycle == null).Where(w => w.Factor_ReferID == 2 && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0))).AsQueryable()
                        .Where(temp, dt, df)
                           .ToList().Skip(skip).Take(RowCount).Select(f => new csFactor()
                           {
                               AccountDocID = f.Factor_AccountDocID ?? 0,
                               CustomerName = f.Customer.Customer_Name + " " + f.Customer.Customer_family,
                               factorDate = f.Factor_FactorDate ?? new DateTime(1800, 1, 1),
                               factorID = f.Factor_ID,
                               factorNumber = f.Factor_FactorNum ?? 0,
                               TotalAmount = (f.Factor_TotalAmount ?? 0) * (f.FactorDetails.Count > 0 ? f.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1),
                               TotalCount = ((f.Factor_VisitorAmount ?? 0) + f.FactorDetails.Sum(s => s.Factor_VisitorAmount ?? 0)) * (f.FactorDetails.Count > 0 ? f.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1 : 1),
                               VisitorName = f.Visitor == null || !f.FactorDetails.Any(a => a.FactorDetail_VisitorID != 0 && a.FactorDetail_VisitorID != null) ? (f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : ".....") : f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family + " و .... ",
                               Remain = Convert.ToDecimal(f.Factor_VisitorPercent + f.FactorDetails.Sum(s => s.Factor_VisitorPercent)),
                               ReferID = 2,
                               lstChildren = f.FactorDetails.Select(fd => new ClassFactorDetail()
                               {
                                   FactorDetail_TotalAmount = (fd.FactorDetail_TotalAmount ?? 0) * (fd.FactorDetail_CurrencyPrice ?? 1),
                                   FactorDetail_Fee = (fd.FactorDetail_FeeAmount ?? 0) * (fd.FactorDetail_CurrencyPrice ?? 1),
                                   DeliverCount = fd.FactorDetail_Count ?? 0,
                                   FactorDetail_Description = fd.FactorDetail_Description,
                                   FactorDetail_DiscountAmount = ((fd.FactorDetail_DiscountAmount1 + fd.FactorDetail_DiscountAmount12) ?? 0) * (fd.FactorDetail_CurrencyPrice ?? 1),
                                   FactorDetail_DiscountPercent = (fd.FactorDetail_DiscountPercent1 + fd.FactorDetail_DiscountPercent12) ?? 0,
                                    ExpireDate = fd.FactorDetail_ExpireDate,
                                   FactorDetail_ProductName = fd.Product.Product_Name,
                                   FactorDetail_ReferFactoDetailID = f.Factor_ReferID,
                                   FactorNumber = f.Factor_FactorNum??0,
                                   DisplayCount = f.FactorDetails.Where(w => w.Product.Product_Type != (int)Class.Enums.csEProduct.Soft && w.Product.Product_Type != (int)Class.Enums.csEProduct.Article && w.Product.Product_Type != (int)Class.Enums.csEProduct.Pack).Sum(s => s.FactorDetail_Count??0)

                               })
                               .ToList()
                           }).ToList();
                }
                else
                {
                    Count = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_Recycle == false || w.Factor_Recycle == null).Where(w => w.Factor_ReferID == 2 && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0))).Count();

                    // Unlike the filtered branch, TotalAmount and TotalCount here become 0 when a
                    // record has no detail lines, rather than using a rate of 1.
                    _lst = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_Recycle == false || w.Factor_Recycle == null).Where(w => w.Factor_ReferID == 2 && (w.Factor_VisitorAmount > 0 || w.FactorDetails.Any(a => a.Factor_VisitorAmount > 0)))
                        .ToList().Skip(skip).Take(RowCount).Select(f => new csFactor()
                        {
                            AccountDocID = f.Factor_AccountDocID ?? 0,
                            CustomerName = f.Customer.Customer_Name + " " + f.Customer.Customer_family,
                            factorDate = f.Factor_FactorDate ?? new DateTime(1800, 1, 1),
                            factorID = f.Factor_ID,
                            factorNumber = f.Factor_FactorNum ?? 0,
                            TotalAmount = f.FactorDetails.Any() ? (f.Factor_TotalAmount ?? 0) * (f.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1) : 0,
                            TotalCount = f.FactorDetails.Any() ? ((f.Factor_VisitorAmount ?? 0) + f.FactorDetails.Sum(s => s.Factor_VisitorAmount ?? 0)) * (f.FactorDetails[0].FactorDetail_CurrencyPrice ?? 1) : 0,
                            VisitorName = f.Visitor == null || !f.FactorDetails.Any(a => a.FactorDetail_VisitorID != 0 && a.FactorDetail_VisitorID != null) ? (f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : ".....") : f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family + " و .... ",
                            Remain = Convert.ToDecimal(f.Factor_VisitorPercent + f.FactorDetails.Sum(s => s.Factor_VisitorPercent)),
                            ReferID = 2,
                            lstChildren = f.FactorDetails.Select(fd => new ClassFactorDetail()
                            {
                                FactorDetail_TotalAmount = (fd.FactorDetail_TotalAmount ?? 0) * (fd.FactorDetail_CurrencyPrice ?? 1),
                                FactorDetail_Fee = (fd.FactorDetail_FeeAmount ?? 0) * (fd.FactorDetail_CurrencyPrice ?? 1),
                                DeliverCount = fd.FactorDetail_Count ?? 0,
                                FactorDetail_Description = fd.FactorDetail_Description,
                                FactorDetail_DiscountAmount = ((fd.FactorDetail_DiscountAmount1 + fd.FactorDetail_DiscountAmount12) ?? 0) * (fd.FactorDetail_CurrencyPrice ?? 1),
                                FactorDetail_DiscountPercent = (fd.FactorDetail_DiscountPercent1 + fd.FactorDetail_DiscountPercent12) ?? 0,
                                ExpireDate = fd.FactorDetail_ExpireDate,
                                FactorDetail_ProductName = fd.Product.Product_Name,
                                FactorDetail_ReferFactoDetailID = f.Factor_ReferID,
                                FactorNumber = f.Factor_FactorNum ?? 0,
                                DisplayCount = f.FactorDetails.Where(w => w.Product.Product_Type != (int)Class.Enums.csEProduct.Soft && w.Product.Product_Type != (int)Class.Enums.csEProduct.Article && w.Product.Product_Type != (int)Class.Enums.csEProduct.Pack).Sum(s => s.FactorDetail_Count ?? 0)


                            })
                            .ToList()
                        }).ToList();
                }
                // Clearing first makes the grid drop its old rows before the new page list is
                // assigned; the print handler expects ItemsSource to be a List<csFactor>.
                grdSellVisitor.ItemsSource = null;
                grdSellVisitor.ItemsSource = _lst;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            // Reached after a caught exception as well, returning whatever Count held at that
            // point.
            return Count;
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // Resets the paging control before searching page 1, so a new filter never starts on a
            // page left over from an earlier search.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));

        }

        private void btnShowDocument_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdSellVisitor.SelectedIndex > -1)
                {
                    // Opens the accounting document for the selected row; AccountDocID is 0 when
                    // the record has none.
                    DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument uc = new DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument(
                       (grdSellVisitor.SelectedItem as csFactor).AccountDocID, 0, false, false, false);
                    Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = uc };
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void grdSellVisitor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdSellVisitor.SelectedIndex > -1)
                {
                    // Shows the selected record's detail lines from lstChildren, passing its
                    // ReferID, in a modal window that uses this control's font settings.
                    DefinitionsWindows.fld_Reports.fld_Journal.winShowDetailJournal sw = new DefinitionsWindows.fld_Reports.fld_Journal.winShowDetailJournal((grdSellVisitor.SelectedItem as csFactor).ReferID, null, (grdSellVisitor.SelectedItem as csFactor).lstChildren, true);
                    sw.FontFamily = this.FontFamily;
                    sw.FontSize = this.FontSize;
                    sw.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilt on every Loaded event, so the panel is cleared first to avoid duplicate
                // buttons.
                stpPrint.Children.Clear();
                List<ReportFile> lstReport = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
                foreach (ReportFile r in lstReport)
                {
                    // The Tag is the file name up to its first dot, plus the report ID and ".mrt":
                    // "Sale.rep" with ID 7 gives "Sale7.mrt". A name without a dot makes Substring
                    // throw, which stops the loop and is logged.
                    stpPrint.Children.Add(new Button()
                    {
                        Content = r.Report_Title,
                        Tag = r.Report_FileName.Substring(0, r.Report_FileName.IndexOf('.')) + r.Report_ID.ToString() + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null

                    });
                    // Called once per report with its file name, ID and stored file contents,
                    // right after its button is added.
                    DataBase.fld_Report.csHeaderReport.CreateStimul(r.Report_FileName.ToString(), r.Report_ID.ToString(), r.Report_File);

                }



                // Handlers are attached in a second pass, once every button is in the panel.
                foreach (Button btn in stpPrint.Children)
                {
                    btn.Click += ucSellVisitorFactorByFactor_Click;
                }


            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Prints the grid's current page with the report named by the clicked button's Tag, after
        /// checking the user's access to AppID 497.
        /// </summary>
        private void ucSellVisitorFactorByFactor_Click(object sender, RoutedEventArgs e)
        {
            const int AppID = 497;
            if (!ClassSettings.CheckAccessUser(AppID))
            {

                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The Persian culture is set on the calling thread before any report data or header
            // text is built.
            System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
            System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();

            DateTime? start = null;
            DateTime? end = null;
            // The report header uses whole-day bounds from the date pickers and ignores the time
            // pickers, unlike Search.
            if (dtpStart.SelectedDateTime != null)
            {
                start = new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 0, 0, 0);
            }
            if (dtpEnd.SelectedDateTime != null)
            {
                end = new DateTime(dtpEnd.SelectedDateTime.Value.Year, dtpEnd.SelectedDateTime.Value.Month, dtpEnd.SelectedDateTime.Value.Day, 23, 59, 59);
            }
            string fromDate = "";
            string toDate = "";
            decimal? sprice = null;

            csHeaderReport hRep = new csHeaderReport(fromDate, toDate, sprice, this.ToolTip?.ToString(), start, end, null, "",
                                                                                                           ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName);
            csCompanyReport cRep = new csCompanyReport();

             // Only the page currently shown is printed; each detail line becomes one row carrying
             // its record's date, number, names and totals, and records without detail lines
             // produce no rows.
             List<csFactor> lstSale = (grdSellVisitor.ItemsSource as List<csFactor>);
                        List<csPrintVisitorFactorDetail> lstdet = lstSale.SelectMany(c => c.lstChildren, (c, d) => new csPrintVisitorFactorDetail()
                        {
                            Date = c.factorDate,
                            FactorNumber = c.factorNumber,
                            VisitorName = c.VisitorName,
                            CustomerName = c.CustomerName,
                            AmountFactor = Convert.ToDecimal(c.TotalAmount),
                            VisitAmount = Convert.ToDecimal(c.TotalCount),
                            CountDarsadVisit = Convert.ToDecimal(c.Remain),

                            ProductName = d.FactorDetail_ProductName,
                            CountDetail = Convert.ToDecimal(d.DeliverCount),
                            FiDetail = Convert.ToDecimal(d.FactorDetail_Fee),
                            DarsadTakhDetail = Convert.ToDecimal(d.FactorDetail_DiscountPercent),
                            AmountTakhfifDetail = Convert.ToDecimal(d.FactorDetail_DiscountAmount),
                            AmountDetail = Convert.ToDecimal(d.FactorDetail_TotalAmount),
                            DescriptionDetail = d.FactorDetail_Description
                        }).ToList();
                        DataBase.fld_Report.csReportLocaleSetting rl = new DataBase.fld_Report.csReportLocaleSetting();
                        Stimulsoft.Report.StiReport rep = new Stimulsoft.Report.StiReport();
                        // The Tag set in splbtnPrint_Loaded_1 names the template, which is loaded
                        // from the RepFile folder under the current working directory.
                        string port = (sender as Button).Tag.ToString();

                        rep.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + port);

                // These registered names must match the business object names used inside the
                // report template.
                rep.RegBusinessObject("VisitorFactor", lstdet);
                rep.RegBusinessObject("Header", hRep);
                rep.RegBusinessObject("Company", cRep);
                rep.Render();
                rep.Show();
            ClassSettings cls = new ClassSettings();
            // The log entry is written after the report is shown and records the raw selected
            // dates, not the whole-day bounds.
            cls.SaveLog(AppID, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

        }
        /// <summary>
        /// Clicking the main part of the split button prints with the first report in the dropdown,
        /// and does nothing when no report is listed.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if (((splbtnPrint.DropDownContent as StackPanel)).Children.Count > 0)
            {
                Button btn = (((splbtnPrint.DropDownContent as StackPanel)).Children[0] as Button);
                // Passes null event args, which ucSellVisitorFactorByFactor_Click does not read.
                ucSellVisitorFactorByFactor_Click(btn, null);
            }
        }

        #region Factor Search


        /// <summary>
        /// Space toggles the customer dropdown, but while it is open it only closes when the search
        /// text is empty, so spaces can be typed into the search box; Return moves focus on.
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
        /// Moves keyboard focus to the next element in tab order; nothing happens if the focused
        /// element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tNext = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tNext);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

    }
}
