/*
 * Lists returned cheque documents in a paged grid, filtered by customer, serial, back number and
 * date range, and prints or exports the rows. Search reads the filter controls and the pager's
 * page index and size, calls GetReturnChequeDocument, fills grdCheque and returns the total row
 * count. Each of its callers writes that count into ucPaging.TotalCount. Three paths run Search:
 * the first load in PagingInitial, the search button or its keyboard shortcut, which resets the
 * page first, and the pager's ChangedIndex command, which keeps the current page. Printing uses
 * the grid's filtered and sorted rows and the report files listed for atf.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_FinancialRatio;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.SQLReport.Controls.fld_AverageChequ
{
    /// <summary>
    /// Interaction logic for UcReportReturnCheque.xaml
    /// </summary>
    public partial class UcReportReturnCheque
    {
        #region Declare
        
        /// <summary>
        /// Supplies the localized error text in Search, with the Persian text given beside each key
        /// as fallback.
        /// </summary>
        readonly csLanguageManage Lang = new csLanguageManage();
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Passed to GetPrintFile to choose the report files shown in the print drop-down.
        /// </summary>
        private int atf = 123;
        #endregion

        #region Initial
        public UcReportReturnCheque()
        {
            InitializeComponent();
           

            // The command is owned by this control; the pager raises it when the page index or
            // size changes.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportReturnCheque));

            // Must follow InitializeComponent because it uses ucPaging and the grid; it also runs
            // the first search with the filter controls' initial values.
            PagingInitial();

        }
      

        /// <summary>
        /// Search reads the page index and size from ucPaging itself, so the requested page is
        /// loaded and TotalCount refreshed without resetting the page.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = Search();
        }

        private void PagingInitial()
        {
            try
            {
                // The pager raises this command instance, and the binding below handles it at this
                // control, so both must be in place before any page change.
                ucPaging.ChangedIndexCommand = changedIndex;

                CommandBinding commandBinding = new CommandBinding { Command = changedIndex };
                commandBinding.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(commandBinding);

                // The first search runs only after the binding is added.
                ucPaging.TotalCount = Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Printer
        /// <summary>
        /// Prints with the first report file listed in the drop-down; when the list is empty
        /// nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button tb = (object)(splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                Print_Click(tb, null);
            }
        }
        /// <summary>
        /// Rebuilt each time Loaded fires; clearing first avoids duplicate buttons.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstReportFilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lstReportFilePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var child in stpPrint.Children)
                {
                    (child as Button).Click += Print_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string urlFile = (sender as Button).Tag.ToString();
                // Uses the grid's filtered and sorted rows, so the printout matches what is shown
                // rather than the raw list from Search.
                var lst = SharedDLL.fld_ControlClass.classes.GridManager<csCustomerDocumnet>.GetFilteredSortData(grdCheque);

                // The title is the control's ToolTip followed by the current date and time.
                new csPrintPrepare().ReturnChequePrint(urlFile, SharedClassStatic.USID, string.Concat(ToolTip, " ", DateTime.Now), lst);
                // Logged with code 850 only after ReturnChequePrint returns without throwing.
                new csSaveLog().SaveLog(850, 0, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion
        #region Search

        /// <summary>
        /// Returns 0 when the dates are reversed or the data call throws, and the caller then sets
        /// the pager's TotalCount to 0.
        /// </summary>
        private int Search()
        {
            int totalCount = 0;
            try
            {
                int? nullval = new int?();
                // Only the date parts are compared; if either date is missing the check is
                // skipped. Example: start on the 10th and end on the 9th shows the error, returns
                // 0 and leaves the grid's previous rows in place.
                if (dtpStart.SelectedDateTime.HasValue && dtpEnd.SelectedDateTime.HasValue &&
                    dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {

                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;

                }
                // The customer filter applies only when a customer code is set and the combo's
                // selected index is above 0; otherwise null is sent. Empty serial and back number
                // texts are sent as null rather than empty strings.
                var lstybFaktorFrosh = new ClassFillMyForm()
                   .GetReturnChequeDocument((ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0) ? ucCustomer.CustomerCode.ID : nullval,
                    txtSerial.Text != "" ? txtSerial.Text : null, txtBackNumber.Text != "" ? txtBackNumber.Text : null,
                      dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ucPaging.PageIndex,
                      ucPaging.PageSize, out totalCount);
                // Clearing ItemsSource first makes the grid rebind even if the same list instance
                // comes back.
                grdCheque.ItemsSource = null;
                grdCheque.ItemsSource = lstybFaktorFrosh;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return totalCount;
        }

        #endregion
        #region Envent Click
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A button search returns the pager to its first page and refreshes its TotalCount.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region Event Code
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void cmbCustomer_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
        #endregion

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The 1030 argument is passed as given, as it is to the Excel export below.
                new csGeneralSettingControlOperation().PrintDev(grdCheque, viewdev, 1030);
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
                new csGeneralSettingControlOperation().ExcelExport(grdCheque, "دفتر اسناد برگشتنی", 1030);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // getKey stores its mapping, which is then read from
                // KeyboardShortcut.KeyOperation, so these two calls must stay in this order.
                KeyboardShortcut.getKey((int)e.Key);

                KeyOperationM keyOperation = KeyboardShortcut.KeyOperation;


                //Search
                if (keyOperation == KeyOperationM.Search)
                    if (btnSearch.IsEnabled) btnSearch_Click_1(sender, e);
                    else return;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
