/*
 * Runs a paged search over stored documents and shows the matching rows in lsvHavale. SearchHavale
 * turns the number boxes, the customer picker, the four check boxes and the two date pickers into
 * a filter string plus two date parameters, and passes them with a row offset to
 * HavaleAndStoreLoad. The loader fills the list and returns the total match count, which the pager
 * uses. The constructor loads the customer ID list and the option flag before the first search,
 * because every search passes them on. A chosen row opens in a closable tab after an access check,
 * and the print drop-down renders the loaded rows into a report.
 */
using AsanControls;
using DataBase;
using DataBase.fld_Report;
using DataBase.GetFromDatabase;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucSearchEditstorage.xaml
    /// </summary>
    public partial class ucSearchEditstorage : UserControl
    {
        /// <summary>
        /// The order matters here: InitializeComponent creates the pager and filter controls, the
        /// two fields feed every search, and changedIndex must exist before PagingInitial hands it
        /// to the pager. Any exception goes to the shared handler and leaves the control only
        /// partly set up.
        /// </summary>
        public ucSearchEditstorage()
        {
            try
            {
                InitializeComponent();
                lstNoAccessCustomerID = LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditstorage));
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region GridPaging

        /// <summary>
        /// Gives the pager the shared command and binds it on this control, so running it in the
        /// pager reaches OnChangeIndexCommandHandler. It then loads page 1 with the size shown in
        /// the page-size combo. A non-numeric size throws and is passed to the shared handler.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var PageIndexBinding = new CommandBinding(changedIndex);
                PageIndexBinding.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(PageIndexBinding);

                ucPaging.TotalCount = SearchHavale(1,
                        int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads the page the pager moved to and writes the new total back, so the page count
        /// follows any change in the data.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var PageIndex = ucPaging.PageIndex;
            var PageSize = ucPaging.PageSize;

            ucPaging.TotalCount = SearchHavale(PageIndex, PageSize);

        }
        #endregion

        #region Field
        /// <summary>
        /// A single command instance is shared by the pager and the CommandBinding; they only
        /// connect if both use this same object.
        /// </summary>
        readonly RoutedUICommand changedIndex;

        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        /// <summary>
        /// Passed unchanged to each search together with ShowNoAccessOption; how they limit rows is
        /// decided inside the loader.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        bool ShowNoAccessOption = false;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();


        #endregion Field

        /// <summary>
        /// StartIndex is a 1-based page number and RowCount is the page size. Returns the loader's
        /// total match count, or 0 when an input check fails or an exception is caught.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int Result = 0;
            try
            {
                // Turns the page number into a zero-based row offset, e.g. page 3 with 20 rows
                // gives (3-1)*20 = 40.
                int StartRow = (StartIndex - 1) * RowCount;
                #region تشکیل کوئری
                // An empty string means no condition. Each block below adds " and " only when
                // something is already present, so the filter never starts with a connector.
                string Query = "";

                decimal HavaleNum;
                // Text that does not parse as a number adds no condition, so it is skipped without
                // a message.
                if (decimal.TryParse(txtHavaleNum.Text, out HavaleNum))
                    Query = "(Havale_FishID = " + HavaleNum + ")";

                // Filters by customer only when the combo is on its second entry and a customer
                // with a positive ID is chosen.
                if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex == 1)
                {
                    if (Query != "")
                        Query += " and ";
                    Query += " (Havale_CustomerID = " + ucCustomer.CustomerCode.Customer_ID + ")";
                }
                decimal StartNum;
                decimal EndNum;

                // The range applies only when both boxes parse; if just one is filled, the range
                // is ignored. With a start of 50 and an end of 10, the error is shown and the
                // search stops.
                if (decimal.TryParse(txtStartNum.Text, out StartNum) && decimal.TryParse(txtEndNum.Text, out EndNum))
                {
                    if (StartNum > EndNum)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (Query != "")
                        Query += " and ";
                    Query += " (Havale_FishID >= " + StartNum + " and  Havale_FishID <= " + EndNum + ")";
                }


                // Each unchecked box adds an exclusion. Unchecking both the enter and exit boxes
                // adds both ReferID conditions at once.
                if (chkEnterHavale.IsChecked == false)
                {
                    if (Query != "")
                        Query += " and ";
                    Query += " (Havale_ReferID <> 34) ";
                }
                if (chkExitHavale.IsChecked == false)
                {
                    if (Query != "")
                        Query += " and ";
                    Query += " (Havale_ReferID <> 35) ";
                }

                if (chkFactorHavale.IsChecked == false)
                {
                    if (Query != "")
                        Query += " and ";
                    Query += " (Havale_FactorID = null) ";
                }

                if (chkManualHavale.IsChecked == false)
                {
                    if (Query != "")
                        Query += " and ";
                    Query += " (Havale_FactorID <> null) ";
                }

                // Adds a condition when either date is set. @0 and @1 are filled from StartDate
                // and EndDate, which are passed to the loader separately. The order check compares
                // calendar dates only, so two times on the same day pass.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }

                    if (Query != "")
                        Query += " and ";
                    Query += "(Havale_Date >= @0 and Havale_Date <= @1)";
                }

                // Fills a missing end so both parameters always have a value. If only the end date
                // is set, the start becomes 1 Jan 1800; if only the start is set, the end becomes
                // 100 years from now.
                DateTime? StartDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime? EndDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                #endregion

                int RowCountResult = 0;
                // Clears the source before assigning the new result so the list rebinds.
                // RowCountResult is the total number of matches, not the number of rows on this
                // page.
                lsvHavale.ItemsSource = null;
                lsvHavale.ItemsSource = LoadOperation.Search_Search_Edit_storage(lstNoAccessCustomerID, ShowNoAccessOption,
                    Query, StartRow, RowCount, StartDate, EndDate, out RowCountResult);
                Result = RowCountResult;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Result;
        }

        /// <summary>
        /// Goes back to the first page so a new filter is not applied at an old page offset.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();

            ucPaging.TotalCount = SearchHavale(1,
                    int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));

            ucPaging.TotalCount = SearchHavale(1,
                    int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        private void lsvHavale_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ShowReport();
            }
        }
        private void lsvHavale_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Does nothing without a selection. Checks access before opening the row in a new tab of
        /// tbcMain, and logs the view afterwards.
        /// </summary>
        private void ShowReport()
        {
            try
            {
                if (lsvHavale.SelectedIndex > -1)
                {
                    csAllHavale havale = lsvHavale.SelectedItem as csAllHavale;
                    // Picks an access code from ReferID and whether FactorNum is zero. For
                    // example, ReferID 35 with FactorNum 0 gives 364, and any ReferID other than
                    // 34 or 35 gives 0.
                    int referid = havale.ReferID == 34 && havale.FactorNum == 0 ? 362 : havale.ReferID == 34 && havale.FactorNum != 0 ? 363 : havale.ReferID == 35 && havale.FactorNum == 0 ? 364 : (havale.ReferID == 35 && havale.FactorNum != 0) ? 365 : 0;
                    if (ClassSettings.CheckAccessUser(referid, null) == false)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    TabItem tablocs = new TabItem();
                    // isTransfer chooses which view to open. A null HavaleID is passed as 0.
                    if (havale.isTransfer == false)
                    {
                        ucShowEditReport nw = new ucShowEditReport(havale.HavaleID ?? 0);
                        tablocs.Content = nw;
                    }
                    else
                    {
                        ucShowEditTransfer nw = new ucShowEditTransfer(havale.HavaleID ?? 0);
                        tablocs.Content = nw;
                    }
                    fld_Definitions.fld_StoreProduct.ucClosableTab closes = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tablocs);
                    // The "#.##" format drops trailing zeros, e.g. 1250 becomes "1250" and 12.5
                    // becomes "12.5". A null HavaleNum throws here, and the shared handler catches
                    // it.
                    closes.lblName.Content = havale.Desc + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + havale.HavaleNum.Value.ToString("#.##");
                    tablocs.Header = closes;
                    tablocs.IsSelected = true;
                    tbcMain.Items.Add(tablocs);

                    #region SaveLog
                    // Writes a log entry only when the row mapped to one of the four access codes.
                    if (referid != 0)
                    {
                        new ClassSettings().SaveLog(referid, havale.HavaleID ?? 0, havale.HavaleNum, null, null, null, null);
                    }
                    #endregion SaveLog
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Enter in the number box runs the same search as the search button, starting again from
        /// page 1.
        /// </summary>
        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ucPaging.ResetPageIndex();

                ucPaging.TotalCount = SearchHavale(1,
                        int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));

                ucPaging.TotalCount = SearchHavale(1,
                        int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
        }


        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Selects which report definitions fill the print drop-down, by matching Report_Referid.
        /// </summary>
        int atf = 19;
        /// <summary>
        /// Rebuilds the drop-down on each Loaded; the Clear stops buttons from piling up. Active
        /// reports are listed in Report_Pri order. Each button's Tag is the file name up to its
        /// first dot, then the report ID, then ".mrt", e.g. "Store.mrt" with ID 7 becomes
        /// "Store7.mrt". A file name without a dot makes Substring throw.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<ReportFile> repfile = (from p in ClassDataBaseGartevel7.Attachment_DataBase.ReportFiles
                                            where p.Report_Active == true && p.Report_Referid == atf
                                            orderby p.Report_Pri
                                            select p).ToList();

                foreach (ReportFile item in repfile)
                {
                    stpPrint.Children.Add(
                          new Button() { Content = item.Report_Title, Tag = (item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt"), Background = null, MinWidth = 165, BorderBrush = null }
                        );
                    csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
                }
                // Click handlers are attached after the panel is filled. The panel was cleared
                // first, so each child here is one of the buttons added above.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += ucSearchEditstorage_Click;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Requires access code 522. Loads the .mrt file named by the clicked button's Tag from
        /// RepFile under the current directory. It then registers the list's current ItemsSource,
        /// which holds the rows SearchHavale last assigned, together with header and company data,
        /// and renders the report.
        /// </summary>
        private void ucSearchEditstorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(522, null) == false)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"),
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // Both cultures are set on the calling thread and stay set after this handler
                // returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();

                DateTime? StartDat = null;
                DateTime? EndDat = null;
                if (dtpStart.SelectedDateTime != null)
                {
                    StartDat = dtpStart.SelectedDateTime.Value;
                }
                if (dtpEnd.SelectedDateTime != null)
                {
                    EndDat = dtpEnd.SelectedDateTime.Value;
                }
                #region CreateReport

                csCompanyReport com = new csCompanyReport();
                csHeaderReport hea = new csHeaderReport();
                hea.NameGozaresh = Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text;
                hea.TarikheShoro = StartDat;
                hea.TarikhePayan = EndDat;
                hea.NameKarbari = ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName;


                List<csAllHavale> pr = new List<csAllHavale>();
                // If the list was never filled, or holds a different type, pr is null when it is
                // registered.
                pr = lsvHavale.ItemsSource as List<csAllHavale>;

                Stimulsoft.Report.StiReport rp = new Stimulsoft.Report.StiReport();
                string repname = (sender as Button).Tag.ToString();
                rp.Load(Environment.CurrentDirectory + @"\RepFile\" + repname);
                rp.RegBusinessObject("EditStorage", pr);
                rp.RegBusinessObject("Header", hea);
                rp.RegBusinessObject("Company", com);
                rp.Render();
                rp.Show();
                #endregion CreateReport

                #region SaveLog
                new ClassSettings().SaveLog(522, 0, null, null, null, null, null);
                #endregion SaveLog
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Clicking the main part of the split button prints with the first report in the
        /// drop-down, and does nothing if the list is empty. The event args are passed as null
        /// because the handler does not read them.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button bt = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditstorage_Click(bt, null);
            }
        }
        /// <summary>
        /// Space opens a closed drop-down. On an open one it closes it only while the customer
        /// search text is empty, so a space can still be typed into a search. Enter moves focus on
        /// to the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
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
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves focus to the next element after the focused one. Nothing happens if the focused
        /// element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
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
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
