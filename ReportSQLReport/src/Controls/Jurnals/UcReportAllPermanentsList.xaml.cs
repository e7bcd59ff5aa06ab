/*
 * A WPF user control that lists journal records in a grid, fetched one page at a time with the
 * filters from its text boxes, combo box and date pickers. The constructor loads saved column
 * settings, creates a routed command and gives it to the paging control; running that command
 * calls Search again and refreshes the pager's total. Search is the one data path: the search
 * button, the search shortcut key and page changes all go through it. The print split button fills
 * its drop-down with report buttons, and each one prints the grid's filtered and sorted rows after
 * an access check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using System.Data;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.classes;

namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Interaction logic for UcReportAllPermanentsList.xaml
    /// </summary>
    public partial class UcReportAllPermanentsList : UserControl
    {
        int TotalCount = 0;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Holds only the current page's rows. Search replaces it on each call and binds it to the
        /// grid.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1> lstFactorResult = new List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1>();
        /// <summary>
        /// Passed to GetPrintFile to choose which print entries fill the print drop-down.
        /// </summary>
        int atf = 55;
        /// <summary>
        /// Created once in the constructor. The same instance is handed to ucPaging and bound on
        /// this control, so the handler only fires for this exact command object.
        /// </summary>
        readonly RoutedUICommand changedIndex;

        public UcReportAllPermanentsList()
        {
            InitializeComponent();
            // Column layout is read under key 124, the same key that Expander_Collapsed_1 saves
            // under.
            new csSettDevGrid().LoadGridSetting(grdAllPermanent.Columns.ToList(), 124);
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportAllPermanentsList));
            // Must run after changedIndex is assigned, because PagingInitial hands that field to
            // ucPaging.
            PagingInitial();
            Search();
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int currentRowIndex = ucPaging.PageIndex;
            int PageSizeRowCount = ucPaging.PageSize;
            // Search reads the page index and size from ucPaging itself. Its return value becomes
            // the pager's total.
            ucPaging.TotalCount = Search();
        }
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding myCommandBinding = new CommandBinding();
                myCommandBinding.Command = changedIndex;
                myCommandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                // Registering the binding on this control lets the command, raised from the child
                // paging control, bubble up to OnChangeIndexCommandHandler.
                this.CommandBindings.Add(myCommandBinding);
                ucPaging.TotalCount = Search();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private int Search()
        {
            // Stays 0 if the fetch throws, so a failed search sets the pager total to 0.
            int pageCount = 0;

            decimal? docnumber = null;
            try
            {
                // The number parse runs inside the try block, so non-numeric text in the document
                // number box is reported by ClassExceptions; an empty box means no number filter.
                if (txtDocNo.Text != "")
                    docnumber = decimal.Parse(txtDocNo.Text);
                // The combo index is zero-based and sent plus one, so the first entry sends 1. The
                // call also passes the user id, description, date range, optional number and
                // paging values, and it returns the count through pageCount.
                lstFactorResult = new ClassFillMyForm().FillPermanentDocumentShow(SharedClassStatic.USID
                    , cmbOrderType.SelectedIndex + 1, txtDesc.Text,
                dtpStart.SelectedDateTime,
                dtpEnd.SelectedDateTime,
                docnumber
                , null, null, this.ucPaging.PageIndex, this.ucPaging.PageSize, out pageCount);

                // Sorting only reorders the rows of the returned page. Index 0 sorts by Date and
                // any other index sorts by Number.
                if (cmbOrderType.SelectedIndex == 0)
                    lstFactorResult = lstFactorResult.OrderBy(c => c.Date).ToList();
                else
                    lstFactorResult = lstFactorResult.OrderBy(c => c.Number).ToList();

                // Clearing the source first makes the grid drop the old rows before it binds the
                // new list.
                grdAllPermanent.ItemsSource = null;
                grdAllPermanent.ItemsSource = lstFactorResult;
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

            return pageCount;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Going back to the first page keeps a new filter from asking for a page index past
            // its own results.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search();
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button runs the first drop-down entry. If the
            // drop-down is empty, nothing happens.
            if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btnPrint = (this.splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // The event args are passed as null; AllPermanentsList_Click never reads them.
                AllPermanentsList_Click(btnPrint, null);
            }
        }

        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {

            try
            {
                // Clearing first keeps buttons from being added twice when Loaded fires again.
                stpPrint.Children.Clear();
                List<csReportFilePrint> menus = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in menus)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every print button gets the same handler, and each button's Tag carries its
                // report path.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(AllPermanentsList_Click);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void AllPermanentsList_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access code 404 is checked before anything else. A denied user gets a localized
                // message and nothing is printed.
                if (!csForSetting.CheckAccessUser(404, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // A selected row is required, but the print receives every filtered and sorted
                // grid row, not just the selected one.
                if (grdAllPermanent.SelectedItem != null)
                {
                    string ReportPath = (sender as Button).Tag.ToString();
                    List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1> lstSearchResult = GridManager<SharedDLL.fld_ControlClass.fld_JournalClass.journal1>.GetFilteredSortData(grdAllPermanent);
                    new csPrintPrepare().AllPermanentsPrint(ReportPath, SharedClassStatic.USID, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), lstSearchResult);
                    // Logs event 602 with the date range, only after the print call returns
                    // without throwing.
                    new csSaveLog().SaveLog(602, 0, null, null, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void grdAllPermanent_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With no selected row the cast yields null, the property access throws, and the
                // error is reported through ClassExceptions.
                int ASID = (grdAllPermanent.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.journal1).Accountid;
                var uc = new Report.SQLReport.Controls.ShowOperation.UcReportSearchAccountDoc(ASID, true);
                var win = new Window();
                win.Content = uc;
                // The log is written before the dialog opens. The selected account id fills two of
                // its arguments.
                new csForSetting().SaveLog(588, ASID, (grdAllPermanent.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.journal1).Accountid, null, null, null, null);
                // ShowDialog blocks here until the account window is closed.
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the same code 1032 as the Excel export.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(this.grdAllPermanent, this.viewdev, 1032);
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
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(this.grdAllPermanent, "نمایش اسناد قطعی شده", 1032);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Collapsing the expander saves the current column layout under key 124, which the
                // constructor reloads.
                new csSettDevGrid().SaveGridSetting(this.grdAllPermanent.Columns.ToList(), 124);

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets the static KeyOperation that the next line reads, so the two calls
                // must stay in this order.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM operation = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation;
                switch (operation)
                {
                    case KeyOperationM.Search:
                        // Honours the search button's enabled state and then takes the same path
                        // as a click, which resets the page.
                        if (btnSearch.IsEnabled)
                            this.Button_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
