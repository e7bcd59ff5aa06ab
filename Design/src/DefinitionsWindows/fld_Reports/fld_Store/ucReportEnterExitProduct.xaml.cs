/*
 * Lists warehouse documents in a paged WPF grid and opens the chosen one. The documents are
 * filtered by number range, dates, customer, document type, registration state and search mode.
 * Each constructor loads settings, creates the routed command, and calls PagingInitial, which
 * binds the paging control to OnChangeIndexCommandHandler and runs the first search. Every search
 * goes through SearchHavale, which reads the filter controls and the paging control's page index
 * and size, binds the results to lsvHavale, and returns the total row count for ucPaging. When
 * SearchType is 1 or 2, double-click, Enter and GotoEdit store the selected ID in idHavaleSelect
 * and close the window. Otherwise a double-click opens the document in a new closable tab of
 * tbcMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using DataBase;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucReportEnterExitProduct.xaml
    /// </summary>
    public partial class ucReportEnterExitProduct : UserControl
    {
        /// <summary>
        /// Routed command raised by ucPaging when the page changes. Each constructor creates it
        /// before calling PagingInitial, which hands it to the paging control and binds it.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private bool ShowNoAccessOption = false;
        private List<int> lstNoAccessCustomerID;
        private DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperation = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
        /// <summary>
        /// Set by the second constructor. A value of 1 or 2 makes double-click and Enter on the
        /// list store the selected ID in idHavaleSelect and close the window. A value of 1 also
        /// presets the filter radio buttons.
        /// </summary>
        private int SearchType = 0;
        /// <summary>
        /// Set by the second constructor. The values 34, 35 and 38 each clear the two document-type
        /// checkboxes that do not match, leaving only one type preselected.
        /// </summary>
        private int Referid = 0;
        /// <summary>
        /// Passed unchanged to GetListHavale on every search; it stays null when the default
        /// constructor is used.
        /// </summary>
        private bool? IsReturn = null;
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Written just before closeWin in selection mode. It is 0 when the selected item has no
        /// HavaleID.
        /// </summary>
        public int idHavaleSelect { get; set; }

        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print drop-down is filled.
        /// </summary>
        private int atf = 20;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ucReportEnterExitProduct()
        {
            // Any exception here is reported through exeption rather than rethrown, so the control
            // can still appear with only part of its setup done.
            try
            {
                this.InitializeComponent();

                SharedDLL.TranslateLanguage.Classes.csLanguageManage clLanguage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                // Runs after InitializeComponent, so the named child controls exist when their
                // texts are translated.
                clLanguage.ConvertLanguage(this, 2);

                // بر اساس ضوابط شرکت افراد مجاز و منع دسترسی
                lstNoAccessCustomerID = LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();

                // Must be created before PagingInitial, which assigns this command to ucPaging and
                // registers the binding for it.
                this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportEnterExitProduct));

                PagingInitial();
               
             }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Opens the report with preset filters. When _IsHavale is 1, rdbSabtNashode is checked.
        /// _SearchType, _Referid and _IsReturn are kept in fields for later searches and selection.
        /// </summary>
        public ucReportEnterExitProduct(int _SearchType, int _Referid, int _IsHavale = 0, bool? _IsReturn = null)
        {
            try
            {
                Referid = _Referid;
                SearchType = _SearchType;
                IsReturn = _IsReturn;

                this.InitializeComponent();

                if (_IsHavale == 1)
                {
                    rdbSabtNashode.IsChecked = true;
                }

                SharedDLL.TranslateLanguage.Classes.csLanguageManage clLanguage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                clLanguage.ConvertLanguage(this, 2);

                // بر اساس ضوابط شرکت افراد مجاز و منع دسترسی
                lstNoAccessCustomerID = LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport();

                // Only this constructor hides the document-type section, so the type checkboxes
                // keep whatever preset Referid gives them.
                txbHavaleType.Visibility = stpHavaleType.Visibility = System.Windows.Visibility.Collapsed;
                if (SearchType == 1)
                {
                    // In search mode 1, the issue section is hidden and the search is forced to
                    // the manual type and to documents that are not registered.
                    txbSodur.Visibility = stpSodur.Visibility = System.Windows.Visibility.Collapsed;
                    rdbManual.IsChecked = true;
                    rdbSabtNashode.IsChecked = true;
                }
                // Example: Referid 35 unchecks the enter and relocation boxes, so the first search
                // sends Types as "35" if the exit box is checked in the markup.
                if (Referid == 34)//ورود
                {
                    chkExitHavale.IsChecked = false;
                    chkRelocationHavale.IsChecked = false;
                }
                else if (Referid == 35)//خروج
                {
                    chkEnterHavale.IsChecked = false;
                    chkRelocationHavale.IsChecked = false;
                }
                else if (Referid == 38)//انتقال
                {
                    chkEnterHavale.IsChecked = false;
                    chkExitHavale.IsChecked = false;
                }

                this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportEnterExitProduct));

                PagingInitial();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Connects paging to searching and runs the first search. The returned total row count
        /// lets ucPaging work out the number of pages.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = changedIndex as ICommand;

                CommandBinding clsCommandBinding = new CommandBinding
                {
                    Command = changedIndex
                };
                clsCommandBinding.Executed += OnChangeIndexCommandHandler;
                // The binding is added to this control's CommandBindings, so the command raised
                // from ucPaging reaches OnChangeIndexCommandHandler.
                CommandBindings.Add(clsCommandBinding);

                // SearchHavale takes the page index and size from ucPaging itself, not from these
                // arguments.
                ucPaging.TotalCount = SearchHavale(1, 20);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Reruns the search for the page ucPaging has moved to, and refreshes TotalCount in case
        /// the number of matching rows has changed.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                int startIndex = ucPaging.PageIndex;
                int rowcount = ucPaging.PageSize;

                ucPaging.TotalCount = SearchHavale(startIndex, rowcount);
             }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    // The page index is reset before searching so that a new filter starts from
                    // the first page instead of the old page number.
                    ucPaging.ResetPageIndex();
                    ucPaging.TotalCount = SearchHavale(1, 20);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same as pressing Enter in the number box: return to the first page, then search
                // with the current filters.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchHavale(1, 20);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void lsvHavale_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Enter on the list does the same as a double-click. The null arguments are not
                // read by the handler.
                lsvHavale_MouseDoubleClick_1(null, null);
            }
        }

        private void lsvHavale_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvHavale.SelectedIndex > -1)
                {
                    SharedDLL.fld_ControlClass.fld_Havale.csAllHavale item = (lsvHavale.SelectedItem as SharedDLL.fld_ControlClass.fld_Havale.csAllHavale);
                    // The same TabItem is given to the closable header and to ucHavaleShow
                    // together with tbcMain.
                    TabItem tbItem = new TabItem();
                    if (SearchType == 1 || SearchType == 2)
                    {
                        this.idHavaleSelect = item.HavaleID ?? 0;
                        Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                    // Ordinary documents open in ucHavaleShow with their description; transfers
                    // open in ucTransferProduct.
                    if (item.isTransfer == false)
                    {
                        Design.DefinitionsWindows.fld_Storage.fld_Havale.ucHavaleShow ctrl =
                             new fld_Storage.fld_Havale.ucHavaleShow(item.HavaleID ?? 0, tbcMain, tbItem);
                        fld_Definitions.fld_StoreProduct.ucClosableTab ucId = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbItem);
                        // "#.##" drops trailing zeros: 125 shows as "125" and 12.5 as "12.5",
                        // while 0 produces an empty string.
                        ucId.lblName.Content = item.Desc + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + item.HavaleNum.Value.ToString("#.##");

                        ctrl.txtDesc.Text = item.Description;

                        tbItem.Header = ucId;
                        tbItem.Content = ctrl;
                        tbItem.IsSelected = true;
                        tbcMain.Items.Add(tbItem);
                    }
                    else
                    {
                        Design.DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct ctrl =
                            new fld_Storage.fld_Havale.ucTransferProduct(item.HavaleID ?? 0);
                        fld_Definitions.fld_StoreProduct.ucClosableTab ucId = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbItem);
                        ucId.lblName.Content = Lang.ChangLanguage("Message.GoodsNumber", "انتقال کالا شماره") + " " + item.HavaleNum.Value.ToString("#.##");

                        tbItem.Header = ucId;
                        tbItem.Content = ctrl;
                        tbItem.IsSelected = true;
                        tbcMain.Items.Add(tbItem);
                    }
                }

            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Public form of the selection path: stores the selected ID and closes the window. It does
        /// nothing when no row is selected.
        /// </summary>
        public void GotoEdit()
        {
            try
            {
                if (lsvHavale.SelectedItem != null)
                {
                    this.idHavaleSelect = (lsvHavale.SelectedItem as SharedDLL.fld_ControlClass.fld_Havale.csAllHavale).HavaleID ?? 0;
                    Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Builds the filter from the controls, rejects reversed ranges with a message, and queries
        /// one page through GetListHavale. It returns the total row count given by the out
        /// parameter. It returns 0 when validation fails or when an exception is caught.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int rowCount = 0;
            try
            {
                int? txtStartNumInt = null;
                // int.Parse throws on non-numeric text; the catch below reports the error and the
                // method returns 0.
                if (txtStartNum.Text != "")
                    txtStartNumInt = int.Parse(txtStartNum.Text);

                int? txtEndNumInt = null;
                if (txtEndNum.Text != "")
                    txtEndNumInt = int.Parse(txtEndNum.Text);

                // This value and txtPriceDec stay null, so their comparison further down is always
                // false.
                decimal? txtproductIDInt = null;

                decimal? txtPriceDec = null;

                // This local shadows the SearchType field. The default is 1, rdbManual gives 2,
                // rdbFactorHavale gives 3 and rdbTransfer gives 4.
                int SearchType = 1;

                string Types = null;

                if ((bool)rdbManual.IsChecked)
                    SearchType = 2;
                else if ((bool)rdbFactorHavale.IsChecked)
                    SearchType = 3;
                else if ((bool)rdbTransfer.IsChecked)
                    SearchType = 4;

                // Builds a comma-separated list of type codes. With enter and relocation checked
                // it becomes "34,38". With only exit checked, null concatenates as empty, giving
                // "35". With no box checked it stays null.
                if ((bool)chkEnterHavale.IsChecked)
                    Types = "34";
                if ((bool)chkExitHavale.IsChecked)
                    Types += (Types == null ? "" : ",") + "35";
                if ((bool)chkRelocationHavale.IsChecked)
                    Types += (Types == null ? "" : ",") + "38";

                // rdbSabtAll sends null, rdbSabtNashode sends false, and any other selection sends
                // true.
                bool? SabtHavale = null;
                if ((bool)this.rdbSabtAll.IsChecked)
                    SabtHavale = null;
                else if ((bool)this.rdbSabtNashode.IsChecked)
                    SabtHavale = false;
                else
                    SabtHavale = true;

                DateTime StartDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime endDAte = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, 0, 0, 0);
                DateTime StartTime = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime timeEnd = new DateTime(StartTime.Year, StartTime.Month, StartTime.Day, 23, 59, 59);
                // Comparisons on nullable ints are false when either side is null, so an empty box
                // skips this check. Start 10 and end 5 shows the error and returns 0.
                if (txtStartNumInt > txtEndNumInt || txtproductIDInt > txtPriceDec)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(this.Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), this.Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                // Only the calendar dates are compared, so a start later on the same day as the
                // end passes.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(this.Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), this.Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }

                // The customer filter is sent only when a customer ID is set and the combo is past
                // index 0; otherwise null is passed. The dates go straight from the pickers, and
                // paging comes from ucPaging.
                List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> results = new Report.SQLReport.Classess.ClassFillMyForm().GetListHavale(
                     SharedDLL.SharedClassStatic.USID
                    , null
                    , (ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? ucCustomer.CustomerCode.ID : (int?)null)
                    , null
                    , dtpStart.SelectedDateTime
                    , dtpEnd.SelectedDateTime
                    , null
                    , null
                    , txtStartNumInt
                    , txtEndNumInt
                    , Types
                    , SearchType
                    , SabtHavale
                    , IsReturn
                    , ucPaging.PageIndex
                    , ucPaging.PageSize
                    , out rowCount);

                // Clearing first detaches the previous list before the new page is bound.
                lsvHavale.ItemsSource = null;
                lsvHavale.ItemsSource = results;
             }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
            // Stays 0 if an exception happens before GetListHavale sets the out value.
            return rowCount;
        }

        /// <summary>
        /// Rebuilds the print drop-down on each Loaded event; clearing first keeps buttons from
        /// being duplicated. Each report from GetPrintFile adds its button, and every child is then
        /// wired to ucReportEnterExitProduct_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> results = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint item in results)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReportEnterExitProduct_Click);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Prints the rows currently bound to lsvHavale, which is the displayed page, along with
        /// the window title and both dates. It first checks access 419 and logs under the same
        /// number after printing.
        /// </summary>
        private void ucReportEnterExitProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(419) == false)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // The button's Tag selects the report layout passed to HavalePrint, so every print
                // button needs a Tag.
                string TypeFile = (sender as Button).Tag.ToString();

                Report.fld_Report.csPrintPrepare pr = new Report.fld_Report.csPrintPrepare();
                pr.HavalePrint(TypeFile, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text,
                    dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, (lsvHavale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale>));

                new SharedDLL.classes.ClassSettings().SaveLog(419, 0, null, null, null, null, null, "");
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// The main part of the split button runs the first button in the drop-down, if there is
        /// one.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    // The null event arguments are not read; only the sender's Tag is used.
                    ucReportEnterExitProduct_Click(btn, null);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Space opens or closes the customer drop-down. When the drop-down is open and the
        /// customer search text is not empty, the key is left unhandled so it can be typed into the
        /// search. Enter moves focus to the next control.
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
                GoToNextTab();
        }

        private void GoToNextTab()
        {
            try
            {
                // Moves keyboard focus to the next element in tab order from the one that
                // currently has it; nothing happens if no UIElement has focus.
                TraversalRequest tReq = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tReq);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Keeps index 1 only when a customer ID is set and an entry past 0 is selected.
                // Otherwise index 0 is set, which SearchHavale treats as no customer filter.
                if (this.ucCustomer.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
                else
                {
                    cmbCustomer.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection sets SelectedIndex to -1. If the drop-down then closes
                // without a choice, DropDownClosed sees -1 and falls back to index 0.
                this.cmbCustomer.SelectedItem = null;
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
    }

}
