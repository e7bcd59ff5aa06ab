/*
 * Shows a paged, filtered list of journal document rows in a grid, with debit and credit totals
 * and print buttons. The constructor creates a routed command, binds it to this control and hands
 * it to ucPaging, then loads the first page. A page change, the show button and the Search
 * shortcut all run ShowJournalDocument, which queries with the filter fields and the pager's index
 * and size and returns the total count to the pager. That method also numbers document groups, and
 * LoadingRow reads those numbers to colour the rows.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.SQLReport.Controls
{
    /// <summary>
    /// Interaction logic for UcReportShowJournalDocument.xaml
    /// </summary>
    public partial class UcReportShowJournalDocument
    {
        /// <summary>
        /// Key passed to GetPrintFile when the print buttons are listed.
        /// </summary>
        int atf = 26;
        private csLanguageManage Lang = new csLanguageManage();
        private readonly RoutedUICommand changedIndex;
        #region Constructors
        public UcReportShowJournalDocument()
        {
            InitializeComponent();

            try
            {
                // Created before PagingInitial runs, because PagingInitial hands this command to
                // ucPaging and binds it.
                changedIndex =  new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportShowJournalDocument));
                PagingInitial();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        #endregion Constructors

        #region Methods

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                // The binding on this control routes the command's Executed to the handler, so a
                // page change re-runs the query.
                var commandBindingC = new CommandBinding { Command = changedIndex };
                commandBindingC.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(commandBindingC);
                ucPaging.TotalCount = ShowJournalDocument();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var page = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            // ShowJournalDocument reads PageIndex and PageSize itself.
            ucPaging.TotalCount = ShowJournalDocument();
        }

        int ShowJournalDocument()
        {
            int totalCount = 0;
            // A null decimal? makes the ternary below decimal?, so an empty journal number filter
            // is sent as null.
            decimal? number = null;
            decimal Totalbedehkar;
            decimal TotalBestankar;
            try
            {
                Report.SQLReport.Classess.ClassFillMyForm FillMyForm = new Report.SQLReport.Classess.ClassFillMyForm();
                // The order type is sent one-based. The account filter is null when the coding is
                // 0 or no accounting code option above index 0 is selected. The total count and
                // the debit and credit sums come back through out parameters.
                var grdShowJournalSource =
                    FillMyForm.FillJournalDocumentShow(SharedClassStatic.USID, cmbOrderType.SelectedIndex + 1, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, txtJournalNumber.Text != "" ? decimal.Parse(txtJournalNumber.Text) : number, null, null, (ucAccount.SelectCoding.Coding == 0) || cmbAccountingCode.SelectedIndex <= 0 ? null : ucAccount.SelectCoding.Coding, ucPaging.PageIndex,ucPaging.PageSize, out totalCount, out Totalbedehkar, out TotalBestankar);
                // Index 0 sorts by Date; any other index sorts by Number.
                if (cmbOrderType.SelectedIndex == 0)
                    grdShowJournalSource = grdShowJournalSource.OrderBy(c => c.Date).ToList();
                else
                    grdShowJournalSource = grdShowJournalSource.OrderBy(c => c.Number).ToList();

                // Walks from the last row up, starting at 1 and adding one each time Number
                // changes. For Numbers [5, 5, 7], row 2 (7) gets 1, and rows 1 and 0 (5) get 2.
                var row = 1;
                decimal? sNumber = 0;
                for (int i = (grdShowJournalSource.Count-1); i >-1; i--)
                {
                    if (sNumber == 0)
                        sNumber = grdShowJournalSource[i].Number;
                    if (sNumber != grdShowJournalSource[i].Number)
                    {
                        row++;
                        sNumber = grdShowJournalSource[i].Number;
                    }
                    grdShowJournalSource[i].Row = row;
                    if (i != 0)
                    {
                        // When a row matches the one above in Number and Date, its Date, Number
                        // and DescriptionEx are cleared, so only the first row of a document shows
                        // them. Row i-1 is not yet changed here, so the comparison uses its real
                        // values.
                        if (grdShowJournalSource[i].Number == grdShowJournalSource[i - 1].Number && grdShowJournalSource[i].Date == grdShowJournalSource[i - 1].Date)
                        {
                            grdShowJournalSource[i].Date = null;
                            grdShowJournalSource[i].Number = null;
                            grdShowJournalSource[i].DescriptionEx = null;
                        }
                    }
                }
                // Clearing the source first makes the grid drop the old rows before the new list
                // is bound.
                grdShowJournal.ItemsSource = null;
                grdShowJournal.ItemsSource = grdShowJournalSource;

                // Uses the custom group format, so 1234567 shows as 1,234,567, and a zero total
                // shows as an empty string.
                txbBedehkar.Text = Totalbedehkar.ToString("#,##");
                txbBestankar.Text = TotalBestankar.ToString("#,##");
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
            // Stays 0 if the query throws before the out values are set.
            return totalCount;
        }


        #endregion Methods

        #region Events


        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        #region Commandes

        private void btnShowJournal_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new search starts again from the first page.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = ShowJournalDocument();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        #endregion Commandes

        private void grdShowJournal_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                // Row rises by one per document, so even and odd Row values alternate green and
                // white between documents, not between grid lines.
                if (((SharedDLL.fld_ControlClass.fld_JournalClass.journal1)e.Row.Item).Row % 2 == 0)
                {
                    e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#cfddb0");
                }
                else
                {
                    e.Row.Background = new SolidColorBrush(Colors.White);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so a repeated Loaded event does not add the buttons twice.
                stpPrint.Children.Clear();

                Report.fld_Report.csReportFilePrint crfpNew = new Report.fld_Report.csReportFilePrint();
                var lstReportFilePrint = crfpNew.GetPrintFile(atf);
                foreach (var item in lstReportFilePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child here was added above as a print button, so each one gets the click
                // handler.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += ucShowJournalDocument_Click;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private void ucShowJournalDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access is checked with the same id that SaveLog records after printing.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(404))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Nothing prints when the grid is empty. The clicked button's Tag holds the report
                // name.
                if (grdShowJournal.Items.Count > 0)
                {
                    string reportname = (sender as Button).Tag.ToString();
                    Report.fld_Report.csPrintPrepare pp = new Report.fld_Report.csPrintPrepare();
                    // Sends the list currently bound to the grid, which is the shown page with its
                    // blanked repeat cells.
                    pp.ShowJournalDocumentPrint(reportname, SharedClassStatic.USID, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime,
                        ToolTip?.ToString(), grdShowJournal.ItemsSource as System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1>);
                    new SharedDLL.csSaveLog().SaveLog(404, 0, null, null, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // A click on the main split button prints with the first drop-down button's report.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // Null args are passed because the handler uses only the sender.
                ucShowJournalDocument_Click(btn, null);
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyOperation. Only Search is handled, and only while the show button
                // is enabled.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnShowJournal.IsEnabled) btnShowJournal_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        #endregion Events

    }

}
