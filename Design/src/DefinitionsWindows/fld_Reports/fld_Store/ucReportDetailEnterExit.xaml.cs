/*
 * Builds a paged, filtered list of records from the Havale table out of the search controls, and
 * prints the current page through report templates. The constructor loads the restricted customer
 * ID list and the show-restricted option once. PagingInitial then wires the paging control's
 * command to OnChangeIndexCommandHandler and runs the first search. The search button and every
 * page change call SearchHavale, which builds a filter string, queries LoadOperation and stores
 * the total in TotalRowCount; callers then copy that total into ucPaging.TotalCount. Print buttons
 * are generated from active report files, and clicking one passes the current page, a header
 * object and a company object to a compiled StiReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucReportDetailEnterExit.xaml
    /// </summary>
    public partial class ucReportDetailEnterExit : UserControl
    {
        #region Fileds
        /// <summary>
        /// Created in the constructor and shared by ucPaging and this control's command binding, so
        /// page changes in the pager reach OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperation = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
        /// <summary>
        /// Loaded once in the constructor and passed unchanged to every search together with
        /// ShowNoAccessOption.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        bool ShowNoAccessOption = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Total from the last search that reached the query. It keeps its old value when a search
        /// fails or returns early, so the pager total is not reset in those cases.
        /// </summary>
        int TotalRowCount = 0;
        /// <summary>
        /// Report reference ID that splbtnPrint_Loaded_1 uses to pick which active report files
        /// become print buttons.
        /// </summary>
        private int atf = 37;
        #endregion
        public ucReportDetailEnterExit()
        {
            try
            {
                InitializeComponent();
                lstNoAccessCustomerID = LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();                
                ShowNoAccessOption = DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport();
                System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportDetailEnterExit));
                // Must run after changedIndex is created, because it hands the command to ucPaging
                // and binds it here; it also runs the first search.
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        private void PagingInitial()
        {
            try
            {
                //Initial UCPaging
                ucPaging.ChangedIndexCommand = changedIndex;
                //Command Bingings
                var cbChangeIndex = new CommandBinding { Command = changedIndex };
                cbChangeIndex.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cbChangeIndex);

                // The first load starts at page 1 and reads the page size from the text of the
                // selected combo item. If no item is selected or its text is not a number, the
                // call throws and the catch below logs it.
                SearchHavale(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
                // SearchHavale stores the count in the TotalRowCount field, so the pager total is
                // read from the field after the call.
                ucPaging.TotalCount = TotalRowCount;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {

            // PageIndex is passed as a 1-based page number; SearchHavale turns it into a row
            // offset.
            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            SearchHavale(StartIndex, RowCount);
            ucPaging.TotalCount = TotalRowCount;
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // A new search resets the pager so the results start from page 1 instead of the
            // previous page index.
            ucPaging.ResetPageIndex();
            SearchHavale(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            ucPaging.TotalCount = TotalRowCount;

        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }

        private int SearchHavale(int StartIndex, int RowCount)
        {
            int TotalCount = 0;
            try
            {
                // Turns the 1-based page into a skip count. For example, page 3 with 20 rows per
                // page gives (3 - 1) * 20 = 40 rows skipped.
                int sortCount = (StartIndex - 1) * RowCount;

                // Each clause is joined with " and " only when fString already holds a clause, so
                // an empty string means no extra filter.
                string fString = "";
                // Restored to 150 on every search and set to 0 below only when the search is
                // limited to one customer.
                colCustomerName.Width = 150;
                decimal o = 0;
                // A numeric number adds an exact FishID match; empty or non-numeric text adds
                // nothing.
                if (decimal.TryParse(txtHavaleNum.Text, out o))
                    fString = "(Havale.Havale_FishID = " + o + ")";
                    
                // Applies only when the second combo entry is selected and the chosen customer has
                // a positive ID.
                if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex == 1)
                {
                    if (fString != "")
                        fString += " and ";
                    fString += " (Havale.Havale_CustomerID = " + ucCustomer.CustomerCode.Customer_ID + ")";
                    colCustomerName.Width = 0;
                }

                decimal o1 = 0;
                decimal o2 = 0;

                // Both bounds must parse, or no range clause is added. Equal bounds such as 5 and
                // 5 pass the check and match only 5.
                if (decimal.TryParse(txtStartNum.Text, out o1) && decimal.TryParse(txtEndNum.Text, out o2))
                {
                    if (o1 > o2)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        // Returns before lsvHavale is touched, so the previous results stay on
                        // screen.
                        return 0;

                    }
                    else
                    {
                        if (fString != "")
                            fString += " and ";
                        fString += " (Havale.Havale_FishID >= " + o1 + " and  Havale.Havale_FishID <= " + o2 + ")";
                    }
                }

                // Each unchecked type box excludes its ReferID value; with both boxes unchecked,
                // both values are excluded.
                if (chkEnterHavale.IsChecked == false)
                {
                    if (fString != "")
                        fString += " and ";
                    fString += " (Havale.Havale_ReferID <> 34) ";
                }
                if (chkExitHavale.IsChecked == false)
                {
                    if (fString != "")
                        fString += " and ";
                    fString += " (Havale.Havale_ReferID <> 35) ";
                }

                // An unchecked factor box keeps only rows with a null FactorID, and an unchecked
                // manual box keeps only rows with a non-null FactorID.
                if (chkFactorHavale.IsChecked == false)
                {
                    if (fString != "")
                        fString += " and ";
                    fString += " (Havale.Havale_FactorID = null) ";
                }

                if (chkManualHavale.IsChecked == false)
                {
                    if (fString != "")
                        fString += " and ";
                    fString += " (Havale.Havale_FactorID <> null) ";
                }
                

                // Added when at least one date is picked. @0 and @1 are placeholders, and
                // startDate and endDate are passed alongside the filter string.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Only the date parts are compared, so a start and end on the same day with
                    // different times are accepted.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (fString != "")
                        fString += " and ";
                    fString += "(Havale.Havale_Date >= @0 and Havale.Havale_Date <= @1)";
                }
                // A missing bound is replaced by a fixed far-past date for the start and by the
                // current time plus 100 years for the end, so the range is open on the unpicked
                // side.
                DateTime? startDate = dtpStart.SelectedDateTime == null ? new DateTime(1800, 01, 01) : dtpStart.SelectedDateTime;
                DateTime? endDate = dtpEnd.SelectedDateTime == null ? DateTime.Now.AddYears(100) : dtpEnd.SelectedDateTime;
                lsvHavale.ItemsSource = null;
                // Receives the skip count and the page size, and returns the full match count
                // through TotalCount.
                lsvHavale.ItemsSource = LoadOperation.Search_Report_Detail_Enter_Exit(lstNoAccessCustomerID, ShowNoAccessOption, fString, sortCount, RowCount, startDate, endDate, out TotalCount);;

                TotalRowCount = TotalCount;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // On an exception, the last stored total is returned instead of zero.
                return TotalRowCount;
            }
            return TotalRowCount;

        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                // Only active files for reference ID atf become buttons, ordered by Report_Pri;
                // the first one is the one splbtnPrint_Click_1 prints with.
                List<ReportFile> rf = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
                foreach (ReportFile item in rf)
                {
                    // Tag holds the template name: the stored name up to its first dot, then the
                    // report ID and ".mrt". For example, "Detail.mrt" with ID 12 gives
                    // "Detail12.mrt".
                    stpPrint.Children.Add(new Button()
                    {
                        Content = item.Report_Title,
                        Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = (165),
                        BorderBrush = null,
                    });
                    DataBase.fld_Report.csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
                }
                // Handlers are attached in a second pass. Each Loaded event clears and rebuilds
                // the panel first, so buttons are not duplicated.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucReportDetailEnterExit_Click;
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucReportDetailEnterExit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing does nothing when the current page has no rows.
                if (lsvHavale.Items.Count > 0)
                {
                    // The same access ID, 359, is checked before printing and written to the log
                    // after the report is shown.
                    if (!ClassSettings.CheckAccessUser(359, null))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    DateTime? fromdate = null;
                    DateTime? todate = null;
                    if (dtpStart.SelectedDateTime != null)
                        fromdate = dtpStart.SelectedDateTime.Value;

                    if (dtpEnd.SelectedDateTime != null)
                        todate = dtpEnd.SelectedDateTime.Value;
                   
                  
                    //Create Object Company report
                    DataBase.fld_Report.csCompanyReport c = new DataBase.fld_Report.csCompanyReport();
                    // Carries the open form's title, the picked date bounds and the user name,
                    // with an empty string when the name is null. The date bounds stay null when
                    // not picked, unlike the search, which fills in defaults.
                    DataBase.fld_Report.csHeaderReport h = new DataBase.fld_Report.csHeaderReport("", "", default(decimal?), Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text, fromdate,
                         todate, default(DateTime?), "", DataBase.ClassDataBaseAsan7.UserName == null ? "" : DataBase.ClassDataBaseAsan7.UserName, 0);
                    //get Name file
                    string File = ((sender as Button).Tag).ToString();

                    List<csHavaleDetail> list = new List<csHavaleDetail>();
                    // Only the current page is printed, because lsvHavale holds the single page
                    // returned by SearchHavale.
                    list = lsvHavale.ItemsSource as List<csHavaleDetail>;
                    
                    StiReport s = new StiReport();
                    // The template is read from the RepFile folder under the process's current
                    // directory, using the button's Tag as the file name.
                    s.Load(Environment.CurrentDirectory + "\\RepFile\\" + File);
                    // The Header, Company and Detail names are the data sources the template binds
                    // to. They are registered before Compile and Show.
                    s.RegBusinessObject("Header", "Header", "Header", h);
                    s.RegBusinessObject("Company", "Company", "Company", c);
                    s.RegBusinessObject("Detail", "Detail", "Detail", list);
                    s.Compile();
                    s.Show();
                    ClassSettings cs = new ClassSettings();
                    cs.SaveLog(359, 0, default(decimal?), default(int?), default(DateTime?), default(DateTime?), null);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The split button's main part prints with the first generated report button and does
            // nothing when no active report exists. The null event args are never read by the
            // handler.
            if (((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0))
            {
                Button Btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucReportDetailEnterExit_Click(Btn, null);
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the dropdown. While the dropdown is open, Space closes it only when
            // the customer search text is empty, so a space can still be typed into the search
            // box.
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
            else if (e.Key == Key.Enter)
            {
                // Enter moves focus to the next control in tab order.
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                // Nothing happens when no element has focus or the focused element is not a
                // UIElement.
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
