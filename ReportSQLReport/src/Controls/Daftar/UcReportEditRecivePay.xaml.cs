/*
 * A WPF user control lists receive/pay records, filtered by number range, date range, customer and
 * visitor, and pages through them with ucPaging. Search reads and checks the filters, asks
 * ClassFillMyForm for one page of rows, binds them to grdRecivePay and returns the total row
 * count, which every caller stores in ucPaging.TotalCount. The pager's routed command, the search
 * button, key-up in the number box and the Search shortcut all run Search again. Enter on a row
 * opens it through a method found by reflection on frmPass, and a double click opens it in a
 * UcReportPayMent tab. Print buttons are built when the split button loads and send the grid's
 * filtered, sorted rows to csPrintPrepare.
 */
using AsanControls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;


namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// Interaction logic for UcReportEditRecivePay.xaml
    /// </summary>
    public partial class UcReportEditRecivePay : UserControl
    {
        
       /// <summary>
       /// Routed command created in the constructor and handed to ucPaging, so the pager can ask
       /// this control to reload when its page changes.
       /// </summary>
       private readonly RoutedUICommand changedIndex;
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Host object set from outside; ShowRecivePay looks up a method on it by reflection, and
        /// nothing opens on Enter while it is null.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Report type number passed to GetPrintFile to choose which print layouts appear under the
        /// print button.
        /// </summary>
        int atf = 18;

        string lastHeader = "";
        bool AscendingSort = true;
        #region New
        public UcReportEditRecivePay()
        {
            try
            {
                InitializeComponent();
                //Load Visitor
                var _LoadComboBoxy = new LoadComboBoxes();
                // Visitor entries are appended to cmbVisitor; Search reads the Tag of the selected
                // entry as the visitor id.
                foreach (ComboBoxItem cmbitem in _LoadComboBoxy.LoadVisitor())
                {
                    cmbVisitor.Items.Add(cmbitem);
                }
                // The command must exist before PagingInitial runs, because PagingInitial assigns
                // it to the pager and binds it.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportEditRecivePay));
                PagingInitial();
               
            }
            catch (Exception ex)
            {
                // Any failure during construction is handed to ClassExceptions instead of
                // escaping, so the control may still appear with an empty grid.
                ClassExceptions.exeption(ex, "");
            }

        }
        #region Paging
        private void PagingInitial()
        {
            try
            {
                // The pager gets the command and this control gets a binding for it, so executing
                // the command from ucPaging reaches OnChangeIndexCommandHandler. The first search
                // then loads the first page of 20 rows.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding CmdBinding = new CommandBinding(changedIndex);
                CmdBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(CmdBinding);
                ucPaging.TotalCount = Search(1, 20);
               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs when the pager executes changedIndex and reloads the grid for the pager's current
        /// page, refreshing its total count.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {

            int startIndex = ucPaging.PageIndex;
            int rowCount = ucPaging.PageSize;

            ucPaging.TotalCount = Search(startIndex, rowCount);
        }
        #endregion

        #region Search
        /// <summary>
        /// Returns the total number of matching rows, or 0 when a check fails or an exception is
        /// caught. In those cases the grid keeps whatever rows it showed before.
        /// </summary>
        int Search(int StartIndex, int RowCount)
        {
            var TotalRow=0;
            try
            {
                int? ReciverPayNumStart=null;
                int? RecivePayNumEnd=null;
                int? customerId = null;
                int? visitorId = null;
                // Empty number boxes leave the bound null, so that end of the range is open. Text
                // that is not an integer makes int.Parse throw, and the catch below turns that
                // into a result of 0.
                if (txtStartNum.Text != "")
                {
                    ReciverPayNumStart = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    RecivePayNumEnd = int.Parse(txtEndNum.Text);
                }

                // With the pager's today option set, the start date picker is forced to today
                // before the dates are read.
                if (ucPaging.IsToday)
                {
                    dtpStart.SelectedDateTime = DateTime.Today;
                }
                // An empty picker falls back to 1800-01-01 for the start and to now plus 100 years
                // for the end.
                DateTime dtStart = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                var clStart = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);

                DateTime dtEnd = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                var clEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);

                //نمایش پیغام چک  کردن شماره شروع بزرگتر از انتها
                if (ReciverPayNumStart > RecivePayNumEnd && ReciverPayNumStart != null && RecivePayNumEnd != null)
                {
                    // For example, start 50 and end 10 shows this error and returns 0 without
                    // querying.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"),
                        Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                //نمایش پیغام چک  کردن تاریخ شروع بزرگتر از انتها
                if (dtpStart.SelectedDateTime != null &&
                    dtpEnd.SelectedDateTime != null &&
                    dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    // Only the date parts are compared, so a start and end on the same day pass
                    // even if the start time is later.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                          Lang.ChangLanguage("Message.Error", "خطا"),
                          MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                var _ClassFillFormAccessUser = new ClassFillMyForm();
                // The customer filter applies only when a customer code is chosen and cmbCustomer
                // is past its first entry. Otherwise customerId stays null.
                if (ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0)
                    customerId = ucCustomer.CustomerCode.ID;


                if (cmbVisitor.SelectedIndex > 0)
                {
                    // The visitor id comes from the Tag of the selected ComboBoxItem, so each
                    // visitor item's Tag must hold an integer.
                    visitorId = int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString());
                }
                // The page position and size sent to the query come from ucPaging, and the total
                // count is returned through TotalRow.
                var recivepays = _ClassFillFormAccessUser.GetReportEditRecievePay(SharedClassStatic.USID, null,customerId, visitorId, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null, null, ReciverPayNumStart, RecivePayNumEnd, ucPaging.PageIndex, ucPaging.PageSize,out TotalRow);
               
                // Clearing ItemsSource before assigning the new list makes the grid drop its old
                // rows before the new page is shown.
                grdRecivePay.ItemsSource = null;
                grdRecivePay.ItemsSource = recivepays;
                
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return TotalRow;
        }

        #endregion
      
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
          
        }
        #region" Event "
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // The pager goes back to its first page before searching, so a new filter never opens
            // on a later page.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1,20);
        }


        /// <summary>
        /// Each key release in the number box restarts the search from the first page.
        /// </summary>
        private void txtRecivePayNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, 20);
        }
        #endregion
        #region grdRecivePay

        /// <summary>
        /// Opens the selected row in a new closeable tab through the host's
        /// loadShowEditReportConfirmRecivePay method. It needs access right 285 and a non-null
        /// frmPass, and it does nothing if the host has no such method.
        /// </summary>
        void ShowRecivePay()
        {
            try
            {
                if (grdRecivePay.SelectedItem != null)
                {
                    if (!csForSetting.CheckAccessUser(285, null))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                       Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    Window fm = frmPass as Window;

                    if (grdRecivePay.SelectedItem != null && frmPass!=null)
                    {
                        var metode = frmPass.GetType().GetMethod("loadShowEditReportConfirmRecivePay");
                        if (metode != null)
                        {                            
                            // The method is called with the row's RecivePayID, and its return
                            // value becomes the tab's content. The same id is kept in the tab's
                            // Tag.
                            var obj = metode.Invoke(frmPass, new object[] { (grdRecivePay.SelectedItem as csRecivePay).RecivePayID });
                            var TI = new CloseableTabItem
                            {
                                Content = obj,
                                Tag = (grdRecivePay.SelectedItem as csRecivePay).RecivePayID,
                            };
                            // The number is formatted with "#.##". For example, 125 gives "125"
                            // and 12.5 gives "12.5", while 0 gives an empty string.
                            TI.Title = ((grdRecivePay.SelectedItem as csRecivePay).Desc) +
                                " " + Lang.ChangLanguage("General.Number", "شماره") +
                                " " + Convert.ToDecimal((grdRecivePay.SelectedItem as csRecivePay).RecivePayNumber).ToString("#.##");
                            tbcMain.Items.Add(TI);
                            // Focus is queued on the dispatcher, so it runs after the new tab has
                            // been added and can take focus.
                            this.Dispatcher.BeginInvoke(
                                    new Action(() => TI.Focus()));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, so the panel is cleared first to keep print
                // buttons from piling up.
                stpPrint.Children.Clear();
                var _csReportFilePrint = new csReportFilePrint();
                List<csReportFilePrint> FilePrintlst = _csReportFilePrint.GetPrintFile(atf: atf, AddressFile: "", referID: 0);
                foreach (var item in FilePrintlst)
                {

                    stpPrint.Children.Add(item.pButton);
                }

                // Every button in the panel gets the same print handler, which tells the layouts
                // apart by each button's Tag and Content.
                foreach (var button in stpPrint.Children)
                {

                    (button as Button).Click += new RoutedEventHandler(ucSearchEditRecivePay_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the rows the grid currently shows, after its filtering and sorting, using the
        /// layout file named in the clicked button's Tag. It needs access right 511 and logs the
        /// print under that same number with the date range.
        /// </summary>
        void ucSearchEditRecivePay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var srh = new csSearchHeader();
                // The header shows a customer or visitor name only when that filter's combo is
                // past its first entry. Otherwise the name is null.
                srh.CustomerName = (cmbCustomer.SelectedIndex > 0) ? ucCustomer.CustomerCode.NameFamily.ToString() : null;
                srh.VisitorName = (cmbVisitor.SelectedIndex > 0) ? ((cmbVisitor.SelectedItem as ComboBoxItem).Content.ToString()) : null;

                if (!csForSetting.CheckAccessUser(511, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                      Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                var Tagprint = (sender as Button).Tag.ToString();
                var Reporttile = (sender as Button).Content.ToString();
                // The rows are taken from the grid's filtered, sorted view, so the printout
                // matches what the user sees.
                List<csRecivePay> filterlist = GridManager<csRecivePay>.GetFilteredSortData(grdRecivePay);
                var _csPrintPrepare = new csPrintPrepare();
                _csPrintPrepare.EslahatRecievePay(FileName: Tagprint, USID: SharedClassStatic.USID, StartDate: dtpStart.SelectedDateTime, EndDate: dtpEnd.SelectedDateTime, _HeaderName: this.ToolTip?.ToString(),
                                           lstEslahat: filterlist, nameprint: Reporttile, searchheader: srh
                                      );
                csSaveLog sl = new csSaveLog();
                sl.SaveLog(511, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");

            }
        }

        /// <summary>
        /// A click on the main part of the split button runs the first print layout, if there is
        /// one. The event args are passed as null because the print handler does not use them.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditRecivePay_Click(btn, null);
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed drop-down. On an open one, it closes the drop-down only while
            // the customer search text is empty, so spaces can still be typed into a search.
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
            // Enter moves focus to the next control, so the user can go through the filters from
            // the keyboard.
            if (e.Key == Key.Enter)
            {
                GoToNextTab();

            }
        }
        private void GoToNextTab()
        {
            try
            {
                // Moves keyboard focus to the next element in tab order. Nothing happens when the
                // focused element is not a UIElement.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Enter on a grid row opens the host's edit view for that row.
        /// </summary>
        private void grdRecivePay_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)

                ShowRecivePay();
        }

        /// <summary>
        /// A double click opens the selected row in a UcReportPayMent tab with a closeable header.
        /// Unlike Enter, it needs no access check or host.
        /// </summary>
        private void grdRecivePay_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (grdRecivePay != null)
            {
                var selectRecieve = grdRecivePay.SelectedItem as csRecivePay;

                if (selectRecieve != null)
                {
                    var frmReportRecive = new UcReportPayMent(selectRecieve);
                    var tbcitem = new TabItem
                    {
                        Content = frmReportRecive,
                    };
                    var ucCloseableTabItemtbcitem = new UcClosableTab(tbcMain, tbcitem);
                    // The label joins the row's Description with its number formatted as "#.#".
                    // For example, 12.25 shows as "12.3".
                    ucCloseableTabItemtbcitem.lblName.Content = selectRecieve.Description + " شماره " + selectRecieve.RecivePayNumber.Value.ToString("#.#");
                    tbcitem.Header = ucCloseableTabItemtbcitem;
                    tbcMain.Items.Add(tbcitem);

                    // When the tab's close button is clicked, focus goes back to the tab control
                    // so the keyboard keeps working.
                    ucCloseableTabItemtbcitem.btnClose.Click += (send11, e11) =>
                    {
                        tbcMain.Focus();
                    };


                    this.Dispatcher.BeginInvoke(
                        new Action(() => tbcitem.Focus()));

                }
            }
        }
        #endregion

        #region Print GridConrol

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var _csGeneralSettingControlOperation = new csGeneralSettingControlOperation();
                // The grid is printed through viewdev, with 1041 passed to the shared print
                // routine.
                _csGeneralSettingControlOperation.PrintDev(grdRecivePay, viewdev, 1041);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _csGeneralSettingControlOperation = new csGeneralSettingControlOperation();
                // The grid is exported to Excel under a fixed title, with the same 1041 value used
                // for printing.
                _csGeneralSettingControlOperation.ExcelExport(grdRecivePay, "مانده صندوق", 1041);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores the matching operation in the static
                // KeyboardShortcut.KeyOperation, which the switch then reads.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    // The Search shortcut behaves like clicking the search button, but only while
                    // that button is enabled.
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                        {
                            btnSearch_Click_1(sender,e);
                        }
                        break;

                 }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
    }
}
