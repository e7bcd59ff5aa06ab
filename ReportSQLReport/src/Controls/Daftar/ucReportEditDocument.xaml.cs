/*
 * Lists accounting documents in a paged grid, filtered by document number range, date range and
 * customer, and lets the user open, print or export them. Every search goes through
 * SearchDocument, which reads the filter controls and the paging control, fills the grid with one
 * page and returns the total row count for ucPaging. ucPaging raises the changedIndex routed
 * command on page changes, and this control's command binding runs the search again. Opening a row
 * either calls a method on the host object frmPass by reflection or builds a UcReportDocument,
 * then shows the result in a new tab of tbcMain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Reflection;

using FarsiLibrary.WPF;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_Control.fld_OnDemandControl;

using Report.SQLReport.Classess;
using SharedDLL.DocumentEngine.OperationLoad;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;



namespace Report.SQLReport.Controls.Daftar
{
    public partial class UcReportEditDocument : UserControl
    {
        #region properties&Variable...


        /// <summary>
        /// Routed command handed to ucPaging so that the paging control can ask this control for a
        /// new page; it is bound to OnChangeIndexCommandHandler in PagingInitial.
        /// </summary>
        readonly RoutedUICommand changedIndex;

        private List<long> lstNoAccessCustomerCoding = null;
        /// <summary>
        /// Host object set by the caller. ShowEditDocument looks up and invokes a method on it by
        /// name, and grdDocument_MouseDoubleClick passes it on to UcReportDocument; when it is
        /// null, ShowEditDocument opens nothing.
        /// </summary>
        public object frmPass;
        private bool ShowNoAccessOption = false;
        private int ReferID = -1;
        /// <summary>
        /// Translation lookups; each ChangLanguage call takes a key and the text to use as the
        /// fallback.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile in splbtnPrint_Loaded_1 to choose which print layouts are
        /// offered.
        /// </summary>
        int atf = 36;



        #endregion

        #region Constructor...

        public UcReportEditDocument()
        {

            try
            {
                // The command must be created after InitializeComponent, because PagingInitial
                // assigns it to ucPaging, which comes from the XAML.
                InitializeComponent();
                this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportEditDocument));
                PagingInitial();

            }
                        catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <param name="_ReferID"></param>
        public UcReportEditDocument(int _ReferID)
        {

            try
            {
                // ReferID is stored before InitializeComponent, so it is already set when the
                // first search runs in PagingInitial.
                ReferID = _ReferID;
                InitializeComponent();
                this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportEditDocument));
                PagingInitial();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void PagingInitial()
        {
            try
            {
                // The binding is added before the first search, so later page changes in ucPaging
                // reach OnChangeIndexCommandHandler. The initial search runs here, at
                // construction, with all filters empty.
                this.ucPaging.ChangedIndexCommand = this.changedIndex;

                CommandBinding cbBindCommand = new CommandBinding() { Command = this.changedIndex };
                cbBindCommand.Executed
                    += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);

                this.CommandBindings.Add(cbBindCommand);
                ucPaging.TotalCount = SearchDocument(1, 20);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Runs on every page change; the returned total keeps ucPaging's page count in step
            // with the current filters.
            int i = ucPaging.PageIndex;
            int j = ucPaging.PageSize;
            ucPaging.TotalCount = SearchDocument(i, j);


        }



        #endregion

        #region Events...

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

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
                if (grdDocument.SelectedItem != null)
                {

             
                // Right 287 is checked only after a row is selected, so pressing Enter on an empty
                // grid shows no message.
                if (!onDemandClass.csForSetting.CheckAccessUser(287, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                var w = frmPass as Window;
             
                    if (grdDocument.SelectedItem != null && frmPass != null)
                    {
                        // The host must expose a public method with this exact name taking the
                        // document ID; if it has none, GetMethod returns null and nothing opens.
                        MethodInfo theMethod = frmPass.GetType().GetMethod("loadShowEditReportConfirmDocument");
                        // call with params
                        if (theMethod != null)
                        {
                            var result = theMethod.Invoke(frmPass, new object[] { (grdDocument.SelectedItem as csDocument).DocumentID });

                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = result;
                            TI.Tag = (grdDocument.SelectedItem as csDocument).DocumentID;
                            // The tab title is the document type, a translated "number" word and
                            // the code formatted with "#.##". For example, a code of 125 gives
                            // "125" and 12.5 gives "12.5"; a code of 0 formats as an empty string.
                            TI.Title = (grdDocument.SelectedItem as csDocument).DocumentType + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + Convert.ToDecimal((grdDocument.SelectedItem as csDocument).DocumentCode).ToString("#.##");
                            tbcMain.Items.Add(TI);

                            // Focus is queued on the dispatcher, so it runs after the current
                            // input handling ends and the new tab has been added.
                            this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }






        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {

            // The page index is reset before searching, so a new filter always starts on the first
            // page.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchDocument(1, 20);
        }

        private void txtDocumentNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchDocument(1, 20);
        }

        /// <param name="StartIndex"></param>
        /// <param name="RowCount"></param>
        /// <returns></returns>
        private int SearchDocument(int StartIndex, int RowCount)
        {
            int cou = 0;
            try
            {
                int? stNum = null;
                int? endNum = null;
                int? DocID = null;
                // Empty text means no bound. Non-numeric text makes int.Parse throw; the catch
                // reports it, the grid keeps its old rows and the method returns 0.
                if (txtStartNum.Text != "")
                    stNum = int.Parse(txtStartNum.Text);
                if (txtEndNum.Text != "")
                    endNum = int.Parse(txtEndNum.Text);




                DateTime stDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime stDate1 = new DateTime(stDate.Year, stDate.Month, stDate.Day, 0, 0, 0);
                DateTime endDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime endDate1 = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);

                // Comparisons on nullable ints are false when either side is null, so the check
                // applies only when both bounds are given. For example, start 50 and end 10 shows
                // the error and returns 0 without querying.
                if (stNum > endNum && stNum != null && endNum != null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // Only the calendar dates are compared, so a start and an end on the same day
                // always pass.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // The page requested comes from ucPaging.PageIndex and PageSize. The customer
                // filter is null when the customer ID is 0 or the combo is on its first entry or
                // has no selection. cou receives the total number of matching rows, not just the
                // count on this page.
                List<csDocument> lstDocument = new ClassFillMyForm().GetReportEditDocument(
                                                                          SharedClassStatic.USID
                                                                        , DocID
                                                                        , CustomerFrm.CustomerCode.ID == 0 || cmbCustomer.SelectedIndex <= 0 ? (int?)null : CustomerFrm.CustomerCode.ID
                                                                        , dtpStart.SelectedDateTime
                                                                        , dtpEnd.SelectedDateTime
                                                                        , null
                                                                        , null
                                                                        , stNum
                                                                        , endNum
                                                                        , ucPaging.PageIndex
                                                                        , ucPaging.PageSize
                                                                        
                                                                        , out cou);
                
                 
                // The old binding is cleared before the new page's list is attached.
                grdDocument.ItemsSource = null;
                grdDocument.ItemsSource = lstDocument;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return cou;
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again when the control re-enters the visual tree, so the panel
                // is cleared first to avoid duplicate buttons and duplicate Click handlers.
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> lst = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (Report.fld_Report.csReportFilePrint frm in lst)
                {
                    stpPrint.Children.Add(frm.pButton);
                }

                // Every child is cast to Button. A child of another type would throw, and the
                // catch would report it.
                foreach (Button Btn in stpPrint.Children)
                {
                    Btn.Click += new RoutedEventHandler(ucSearchEditDocument_Click);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSearchEditDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Report.fld_Report.csSearchHeader Header = new Report.fld_Report.csSearchHeader();
          
                    // Only set when a real customer entry is chosen; otherwise the printed header
                    // gets no customer name.
                    Header.CustomerName = cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.NameFamily.ToString() : null;

                if (!onDemandClass.csForSetting.CheckAccessUser(513, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }


                // Each print button carries the report name in Tag and its caption in Content,
                // both set by GetPrintFile.
                string NameRpt = (sender as Button).Tag.ToString();
                string NameButton = (sender as Button).Content.ToString();
                // Prints the rows as the grid currently shows them, after its filtering and
                // sorting, not a fresh query.
                List<csDocument> lst = GridManager<csDocument>.GetFilteredSortData(grdDocument);
                new Report.fld_Report.csPrintPrepare().EslahatDocument(NameRpt, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), lst, NameButton, Header);

                // Logged under the same right code 513 that was checked above, only after the
                // print call returns without throwing.
                new SharedDLL.csSaveLog().SaveLog(513 , 0 , null , null , dtpStart.SelectedDateTime , dtpEnd.SelectedDateTime , null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the split button's main part acts like clicking the first layout in its
            // drop-down, and passes null event arguments.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditDocument_Click(btn, null);
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // While the drop-down is open, Space closes it only if the customer search box is
                // empty. Otherwise the key is not marked handled, so a space can be typed into the
                // search text.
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
                // Enter moves the focus forward instead of opening or closing the drop-down.
                GoToNextTab();
            }

        }

        void GoToNextTab()
        {
            try
            {
                // Moves the focus to the next element in tab order, starting from the element that
                // has keyboard focus; nothing happens if that element is not a UIElement.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                    keyboardFocus.MoveFocus(tRequest);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void grdDocument_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void grdDocument_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdDocument != null)
                {
                    csDocument rowSelect = (grdDocument.SelectedItem as csDocument);

                    if (rowSelect != null)
                    {
                        // A null DocumentReferID is passed on as null; otherwise its value is
                        // passed.
                        UcReportDocument ucDocumentReport = new UcReportDocument(rowSelect, frmPass, rowSelect.DocumentReferID == null ? (int?)null : rowSelect.DocumentReferID.Value);

                        TabItem tbcitem = new TabItem() { Content = ucDocumentReport };

                        UcClosableTab tab = new UcClosableTab(tbcMain, tbcitem);

                        // DocumentCode.Value throws when the code is null, and the catch reports
                        // it. With "#.#", 7 shows as "7" and 3.5 shows as "3.5".
                        tab.lblName.Content = rowSelect.DocumentType + " شماره " + rowSelect.DocumentCode.Value.ToString("#.#");
                        tbcitem.Header = tab;

                        tbcMain.Items.Add(tbcitem);
                        // Closing the tab returns focus to the tab control, so keyboard input is
                        // not lost.
                        tab.btnClose.Click += (send1, e1) =>
                        {
                            tbcMain.Focus();
                        };

                        this.Dispatcher.BeginInvoke(new Action(() => { tbcitem.Focus(); }));
                    }
                    else
                    {
                        // Reached when no row is selected or the selected item is not a
                        // csDocument.
                        MessageBox.Show("سند مورد نظر یافت نشد");
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation csSetting = new csGeneralSettingControlOperation();
                csSetting.PrintDev(grdDocument, viewdev, 1040);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation csSetting = new csGeneralSettingControlOperation();
                csSetting.ExcelExport(grdDocument, "اسناد حسابداری" , 1040);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the raw key to an operation held in KeyboardShortcut.KeyOperation,
                // which is read on the next line.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM Mode = KeyboardShortcut.KeyOperation;
                // The search shortcut honours btnSearch.IsEnabled, so it cannot run a search the
                // button itself would not allow.
                if (Mode == KeyOperationM.Search)
                    if (btnSearch.IsEnabled)
                        btnSearch_Click_1(sender, e);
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
                    // An empty end number is filled with the start number. For example, start
                    // "120" with an empty end searches the single document 120. The end box is
                    // then selected and focused so that it can be overwritten at once.
                    txtEndNum.Text = txtEndNum.Text == "" ? txtStartNum.Text : txtEndNum.Text;
                    txtEndNum.SelectAll();
                    txtEndNum.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtEndNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    ucPaging.ResetPageIndex();
                    // Unlike the search button, this passes the page size currently set on
                    // ucPaging.
                    ucPaging.TotalCount = SearchDocument(1, ucPaging.PageSize);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }










        #endregion

    }
}
