/*
 * Lists store receipts and other stock documents with filters and pages, opens a selected document
 * for editing or returns its id, and prints the rows shown in the grid. Both constructors set up
 * the form and then call PagingInitial. PagingInitial binds the changedIndex command that ucPaging
 * raises, so paging, the search button and Enter in the number fields all go through SearchHavale.
 * SearchHavale turns the filter controls into arguments for ClassFillMyForm.GetListHavale and
 * returns the total row count for the pager. The print buttons are built when the split button
 * loads, and each one prints the grid's filtered and sorted rows.
 */
using Design.Classes;
using FarsiLibrary.Utils;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using WPFTaskbarNotifier;
using DataBase;
using System.Threading;
using SharedDLL.fld_ControlClass.classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for UcReportEnterExitProductStore.xaml
    /// </summary>
    public partial class UcReportEnterExitProductStore : UserControl
    {
        /// <summary>
        /// Supplies the translated labels and messages; each ChangLanguage call also carries the
        /// Persian text it falls back to.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Routed command handed to ucPaging; PagingInitial binds it on this control so a page
        /// change in the pager calls OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private bool ShowNoAccessOption = false;

        private List<int> lstNoAccessCustomerID;

        DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperation = new DataBase.GetFromDatabase.HavaleAndStoreLoad();

        /// <summary>
        /// 0 is the default browse mode, where double-clicking a row opens an edit tab. 1 and 2
        /// switch to selection mode, where the chosen id is stored in idHavaleSelect and the window
        /// is closed.
        /// </summary>
        private int SearchType = 0;
        /// <summary>
        /// Only the values 34 and 35 change anything: each clears the opposite type checkbox in the
        /// second constructor.
        /// </summary>
        private int Referid = 0;
        private int ProductID = 0;
        /// <summary>
        /// Passed to csReportFilePrint.GetPrintFile to choose which print layouts become buttons.
        /// </summary>
        private int atf = 20;
        public UcReportEnterExitProductStore()
        {
            try
            {
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                lstNoAccessCustomerID = this.LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                new csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 140);
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportEnterExitProduct));
                  
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The fields are set before InitializeComponent, but the control changes must come after
        /// it, because the named XAML elements do not exist until then. PagingInitial runs last so
        /// the first search already uses the adjusted filters.
        /// </summary>
        public UcReportEnterExitProductStore(int _SearchType, int _Referid)
        {
            try
            {
                Referid = _Referid;

                SearchType = _SearchType;

                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                lstNoAccessCustomerID = this.LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();

                txbHavaleType.Visibility = stpHavaleType.Visibility = Visibility.Collapsed;

                new csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 140);

                // In mode 1, the issue-source filter is hidden and the Manual option is forced, so
                // SearchHavale sends AllHavale = 2.
                if (SearchType == 1)
                {
                    txbSodur.Visibility = stpSodur.Visibility = Visibility.Collapsed;
                    rdbManual.IsChecked = true;
                }


                // Referid 34 leaves only the checkbox that adds "34" to the type filter, and 35
                // leaves only the one that adds "35"; any other value keeps the XAML defaults.
                if (Referid == 34)
                {

                    chkExitHavale.IsChecked = false;

                }
                else if (Referid == 35)
                {
                    chkEnterHavale.IsChecked = false;
                   

                }

                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportEnterExitProduct));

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
                // The pager and the binding must use the same command instance, or the pager's
                // page changes never reach OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding OrderBinding5 = new CommandBinding(changedIndex);
                OrderBinding5.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(OrderBinding5);

                // Loads the first page at once and gives the pager its total row count, so it can
                // work out the number of pages.
                ucPaging.TotalCount = SearchHavale(1, 20);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Called after the pager has changed its index; the new TotalCount replaces the old
            // one, in case the result set changed since the last query.
            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchHavale(StartIndex, RowCount);
        }

        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // A new search resets the pager to its first page before querying, so an old page
                // index is not applied to a different result set.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchHavale(1, 20);
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, 20);
        }

        private void grdHavale_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The double-click handler reads only the grid selection, so passing null for the
                // sender and event arguments is enough here.
                grdHavale_MouseDoubleClick(null, null);
            }
        }

        /// <summary>
        /// Set just before the window closes in selection mode, so the code that opened this
        /// control can read the chosen document id afterwards.
        /// </summary>
        public int idHavaleSelect { get; set; }
        private void grdHavale_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    csAllHavale item = grdHavale.SelectedItem as csAllHavale;

                    TabItem tbcItem = new TabItem();

                    // Selection mode: a null HavaleID is returned as 0, and closeWin removes this
                    // control from the main window.
                    if (SearchType == 1 || SearchType == 2)
                    {
                        idHavaleSelect = item.HavaleID ?? 0;
                        StaticVariable.mainWindows.closeWin(this, true);

                    }
                    else
                    {
                        // ReferID 38 opens the relocation editor. Other rows open either the
                        // normal editor, with ReferID defaulting to 34, or the transfer screen
                        // when isTransfer is not false. Each editor gets its own closable tab.
                        if (item.ReferID == 38)
                        {
                            var Edit = new fld_Storage.fld_EditHavale.ucEditRelocationHavale(item.HavaleID ?? 0, item.FactorNum ?? 0, true);

                            var tabclose = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbcItem);
                            // The label joins the row's Desc, a translated "Number" and HavaleNum
                            // formatted with "#.##"; 120 shows as "120", and a null HavaleNum
                            // throws, which the catch block handles.
                            tabclose.lblName.Content = item.Desc + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + item.HavaleNum.Value.ToString("#.##");
                            Edit.txtDesc.Text = item.Description;

                            tbcItem.Header = tabclose;
                            tbcItem.Content = Edit;

                            tbcItem.IsSelected = true;
                            tbcMain.Items.Add(tbcItem);
                            // Focus is deferred through the Dispatcher so it runs after the new
                            // tab has been added and rendered; calling Focus at once can fail on
                            // an element that is not yet loaded.
                            Dispatcher.BeginInvoke(new Action(() => { tbcItem.Focus(); }));
                        }
                        else
                        {
                            if (item.isTransfer == false)
                            {
                                var Edit = new fld_Storage.fld_EditHavale.ucEditHavale(item.ReferID ?? 34, item.HavaleID ?? 0, item.FactorNum ?? 0, true);

                                var tabclose = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbcItem);
                                tabclose.lblName.Content = item.Desc + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + item.HavaleNum.Value.ToString("#.##");
                                Edit.txtDesc.Text = item.Description;

                                tbcItem.Header = tabclose;
                                tbcItem.Content = Edit;

                                tbcItem.IsSelected = true;
                                tbcMain.Items.Add(tbcItem);
                                Dispatcher.BeginInvoke(new Action(() => { tbcItem.Focus(); }));
                            }

                            else
                            {
                                var Edit = new fld_Storage.fld_Havale.ucTransferProduct(item.HavaleID ?? 0);

                                var tabclose = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbcItem);
                                tabclose.lblName.Content = Lang.ChangLanguage("Message.GoodsNumber", "انتقال کالا شماره") + " " + item.HavaleNum.Value.ToString("#.##");

                                tbcItem.Header = tabclose;
                                tbcItem.Content = Edit;

                                tbcItem.IsSelected = true;
                                tbcMain.Items.Add(tbcItem);
                                Dispatcher.BeginInvoke(new Action(() => { tbcItem.Focus(); }));

                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Does the selection-mode part of the double-click handler whatever SearchType is, and
        /// does nothing when no row is selected.
        /// </summary>
        public void GotoEdit()
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    idHavaleSelect = (grdHavale.SelectedItem as csAllHavale).HavaleID ?? 0;
                    StaticVariable.mainWindows.closeWin(this, true);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the total row count from GetListHavale. It returns 0 when validation fails or an
        /// exception is caught, for example int.Parse on non-numeric text in a number field. The
        /// page requested is read from ucPaging.PageIndex and PageSize.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int RowCountResult = 0;
            try
            {
                int? StartNumber = null;
                int? EndNumber = null;
                decimal? Chequenumber1 = null;
                decimal? Chequenumber2 = null;
                int? EdareType = null;

                int AllHavale = 1;
                string QuerySearchReferID = null;

                if (txtStartNum.Text != "")
                {
                    StartNumber = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    EndNumber = int.Parse(txtEndNum.Text);
                }


                // AllHavale is 1 when none of the three radio buttons is checked, otherwise 2 for
                // Manual, 3 for Factor and 4 for Transfer.
                if (rdbManual.IsChecked == true)
                {
                    AllHavale = 2;
                }
                else if (rdbFactorHavale.IsChecked == true)
                {
                    AllHavale = 3;
                }
                else if (rdbTransfer.IsChecked == true)
                {
                    AllHavale = 4;
                }

                // Builds a comma-separated ReferID list. Enter and Exit together give "34,35",
                // Exit alone gives "35" (null becomes "" before the append), all three give
                // "34,35,38", and none leaves it null.
                if (chkEnterHavale.IsChecked == true)
                {
                    QuerySearchReferID = "34";

                }
                if (chkExitHavale.IsChecked == true)
                {
                    QuerySearchReferID = QuerySearchReferID != null ? QuerySearchReferID + "," : "";
                    QuerySearchReferID = QuerySearchReferID + "35";

                }

                if (chkRelocationHavale.IsChecked == true)
                {
                    QuerySearchReferID = QuerySearchReferID != null ? QuerySearchReferID + "," : "";
                    QuerySearchReferID = QuerySearchReferID + "38";

                }

                // Three-state filter: null for All, false for the "not registered" radio, true for
                // the remaining option.
                bool? sabt = null;
                if (rdbSabtAll.IsChecked == true)
                    sabt = null;
                else if (rdbSabtNashode.IsChecked == true)
                    sabt = false;
                else
                    sabt = true;

                bool? sabtpakidan = null;


                DateTime fromperiodDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                var fromDate = new DateTime(fromperiodDate.Year, fromperiodDate.Month, fromperiodDate.Day, 0, 0, 0);
                DateTime Periodename = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                var Todate = new DateTime(Periodename.Year, Periodename.Month, Periodename.Day, 23, 59, 59);

                // A lifted comparison with a null operand is false, so the range check only runs
                // when both ends are filled; start 50 with end 10 shows the error and returns 0,
                // which empties the pager's count.
                if ((StartNumber > EndNumber && StartNumber != null && EndNumber != null) || (Chequenumber1 > Chequenumber2 && Chequenumber1 != null && Chequenumber2 != null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // Compares dates only, so the same day with different times passes.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }


                ClassFillMyForm MYFORM = new ClassFillMyForm();
                // The customer argument is the selected customer's ID only when that ID is
                // non-zero and the combo index is above 0; otherwise it is EdareType, which is
                // null here.
                var GetAllHavales = MYFORM.GetListHavale(SharedClassStatic.USID, EdareType,
                         ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? ucCustomer.CustomerCode.ID : EdareType,
                                        EdareType,
                                        dtpStart.SelectedDateTime,
                                        dtpEnd.SelectedDateTime,
                                        null,
                                        null,
                                        StartNumber,
                                        EndNumber,
                                        QuerySearchReferID,
                                        AllHavale,
                                        sabt,
                                        sabtpakidan,
                                        ucPaging.PageIndex,
                                        ucPaging.PageSize, out RowCountResult);
                // Clearing ItemsSource first makes the grid rebind even if GetListHavale hands
                // back the same list instance.
                grdHavale.ItemsSource = null;
                grdHavale.ItemsSource = GetAllHavales;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return RowCountResult;
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, for example when the control is shown again, so
                // the panel is cleared first to stop duplicate buttons and duplicate Click
                // handlers.
                stpPrint.Children.Clear();
                var GetReportFile = new csReportFilePrint();
                List<csReportFilePrint> report = GetReportFile.GetPrintFile(atf, "", 0);
                foreach (var item in report)
                {
                    stpPrint.Children.Add(item.pButton);

                }
                // Each child was added as a report's pButton above, and each one gets the same
                // print handler; it tells them apart by the report path in the button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReportEnterExitProduct_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void ucReportEnterExitProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sets a Persian culture on the UI thread before printing; the setting stays on
                // the thread after this handler returns.
                Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();

                // The same code, 419, is used for the access check here and for SaveLog after
                // printing, so a print is only logged when access was granted.
                if (!ClassSettings.CheckAccessUser(419))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                string path = (sender as Button).Tag.ToString();

                // Takes the grid's rows after its filtering and sorting, so the printout matches
                // what the user sees rather than the raw ItemsSource.
                var Items = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale>.GetFilteredSortData(grdHavale);

                var PrintClass = new csPrintPrepare();
                PrintClass.PrintEnterExitProduct(path, "انبارداری - مشاهده حواله", dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, SharedDLL.SharedClassStatic.USID, Items);

                new ClassSettings().SaveLog(419);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first layout in the
            // drop-down; if the list is empty, nothing happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var ButtonClick = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucReportEnterExitProduct_Click(ButtonClick, null);
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Space toggles the drop-down, but while it is open, Space only closes it when the
                // customer search box is empty, so a space can still be typed into a search.
                if ((sender as System.Windows.Controls.ComboBox).IsDropDownOpen)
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
                // Enter moves focus to the next control instead of selecting, so the filter fields
                // can be filled in from the keyboard.
                GoToNextTab();

            }
        }
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                // Gets the element with keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;

                // Change keyboard focus.
                if (elementWithFocus != null)
                {
                    // MoveFocus uses the normal tab order from whatever control has keyboard
                    // focus; if nothing has focus, the request is dropped.
                    elementWithFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            // SearchHavale treats SelectedIndex > 0 as "filter by customer", so index 1 is kept
            // only when a customer with a positive id is picked; anything else falls back to index
            // 0.
            if (ucCustomer.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
            else
            {
                cmbCustomer.SelectedIndex = 0;
            }
        }
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection while the list is open means DropDownClosed decides the final
            // index from the current customer choice.
            cmbCustomer.SelectedItem = null;
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout with the same 140 that both constructors pass to
                // LoadGridSetting, so the layout saved here is the one loaded next time.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdHavale.Columns.ToList(), 140);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtStartNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Enter copies the start number into an empty end field; start 120 with an
                    // empty end gives the range 120–120. The end field is then selected, so typing
                    // replaces it.
                    txtEndNum.Text = txtEndNum.Text == "" ? txtStartNum.Text : txtEndNum.Text;
                    txtEndNum.SelectAll();
                    txtEndNum.Focus();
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
                // Enter in the end-number field runs a search straight away, just as the search
                // button does.
                if (e.Key == Key.Return)
                {
                    // Like the search button, this resets ucPaging's index and refreshes its
                    // total count.
                    ucPaging.ResetPageIndex();
                    ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
