/*
 * A WPF user control that shows the result of ClassFillMyForm.GetAllDocumentTaraz for one coding,
 * filtered by an optional date and number, in a DevExpress grid. The constructor restores saved
 * column settings, then PagingInitial wires a routed command from the paging control so the query
 * reruns on each page change. The print buttons and the table menu print whatever list the grid
 * currently holds. Double-clicking a row, or choosing the show-document menu item, opens a new
 * closeable tab in the host tab control passed in by the caller, carrying the same date and number
 * filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.onDemandClass;
using Report.SQLReport.Classess;
using Report.SQLReport.Controls.Taraz;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.AsanMessageBox;
using Microsoft.Windows.Controls;
namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for UcAllDocumentTaraz.xaml
    /// </summary>
    public partial class UcAllDocumentTaraz : System.Windows.Controls.UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Command the paging control raises on a page change; it must exist before PagingInitial
        /// hands it to ucPaging and binds it.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Coding whose rows are listed; child tabs opened from this control get the selected row's
        /// coding instead.
        /// </summary>
        long coding = 0;
        /// <summary>
        /// Optional date and number filters, passed unchanged to the query and to every tab opened
        /// from here.
        /// </summary>
        DateTime? ToDate = null;
        decimal? ToNumber = null;
        /// <summary>
        /// Host tab control supplied by the caller; drill-down tabs are added to it, so nested
        /// views all share one tab strip.
        /// </summary>
        TabControl tbmain;
        public object frmpass;
        List<ClassDocumentTaraz> lstResult = new List<ClassDocumentTaraz>();
        /// <summary>
        /// Passed as the first argument to GetPrintFile to pick which print files fill the print
        /// drop-down.
        /// </summary>
        private int atf = 96;

        public UcAllDocumentTaraz(long _coding, DateTime? _ToDate, decimal? _ToNumber, TabControl _tbmain, object _frmpass)
        {
            try
            {
                this.InitializeComponent();
                coding = _coding;
                ToDate = _ToDate;
                ToNumber = _ToNumber;
                tbmain = _tbmain;
                frmpass = _frmpass;
                // Uses the same PublicFrm key that Expander_Collapsed_1 saves under, so the column
                // layout persists between sessions.
                new csSettDevGrid().LoadGridSetting(grdAllDocumentReport.Columns.ToList(), (int)PublicFrm.UCAllDocumentTaraz);
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportAllDocument));
                PagingInitial();
            }
            catch (Exception ex)
            {
                // Any failure in setup is only reported here, so the control can still appear with
                // an empty or unbound grid.
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Runs when ucPaging raises changedIndex; it reruns the whole query and gives the paging
        /// control the returned count.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                int pageIndex = ucPaging.PageIndex;
                int pageSize = ucPaging.PageSize;
                ucPaging.TotalCount = SearchAllDocument();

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
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding bindingChangeIndex = new CommandBinding { Command = changedIndex };
                bindingChangeIndex.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(bindingChangeIndex);
                // Runs the first load here, so the grid is filled as soon as the control is built.
                ucPaging.TotalCount = SearchAllDocument();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        private int SearchAllDocument()
        {
            int total=0;
            try
            {
                Classess.ClassFillMyForm CHRM = new Classess.ClassFillMyForm();
                lstResult = CHRM.GetAllDocumentTaraz(coding, ToDate, ToNumber);
                // Clearing the source first makes the grid drop its old binding before taking the
                // new list.
                grdAllDocumentReport.ItemsSource = null;
                grdAllDocumentReport.ItemsSource = lstResult;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return total;
        }

        #region Buttons

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button acts like clicking the first print
                // option in the drop-down; with no options it does nothing.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    System.Windows.Controls.Button pbutton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    UcReportcAllDocument_Click(pbutton, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps buttons from being added twice if Loaded fires again.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstReport =
                    new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var item in lstReport)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every child is cast to Button, so each entry added above must be a Button, or
                // the handler hookup throws and the exception handler catches it.
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button)
                        .Click += UcReportcAllDocument_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void UcReportcAllDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The access check runs before anything is printed; a denied user gets a message
                // and no log entry is saved.
                if (!csForSetting.CheckAccessUser((int)PublicFormAdd.UCAllDocumentTaraz, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                    Lang.ChangLanguage("Header.Message", "پیام"),
                      MessageBoxButton.OK,
                      MessageBoxImage.Information);
                    return;
                }
                // ItemsSource stays null until a query has succeeded, so printing before then does
                // nothing.
                if (grdAllDocumentReport.ItemsSource != null)
                {
                    // The clicked button's Tag holds the report file name; a null Tag throws here
                    // and the exception handler reports it.
                    string Filename = (sender as Button).Tag.ToString();
                    new csPrintPrepare().AllDocumentTarazPrint(Filename, SharedClassStatic.USID, null, null, null, grdAllDocumentReport.ItemsSource as List<ClassDocumentTaraz>);
                    new csForSetting().SaveLog((int)PublicFormAdd.UCAllDocumentTaraz, 0, null, null, null, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region menu
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                viewdev.ShowPrintPreview(grdAllDocumentReport);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdAllDocumentReport.Columns.ToList(), (int)PublicFrm.UCAllDocumentTaraz);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Drill-down only opens when the row reports child rows; it opens another instance of this
        /// same control for the child coding, so nesting can go to any depth.
        /// </summary>
        private void grdAllDocumentReport_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var Item = (grdAllDocumentReport.SelectedItem as ClassDocumentTaraz);
                if (Item == null)
                    return;
                long _coding = Item.Coding;
                if (Item.CountChild != null && Item.CountChild > 0)
                {
                    UcAllDocumentTaraz baseUc = new UcAllDocumentTaraz(_coding, ToDate, ToNumber, tbmain, frmpass);
                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = baseUc;
                    TI.Tag = _coding;
                    // With the "#.##" format a whole coding prints as plain digits, for example
                    // 1101 gives "1101".
                    TI.Title = Lang.ChangLanguage("General.TAraz", "دفتر کل کدینگ") + " " + _coding.ToString("#.##");
                    tbmain.Items.Add(TI);
                    // Queued on the dispatcher so Focus runs after this handler returns and the
                    // new tab is already in the tab control.
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        TI.Focus();
                    }), null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Unlike the double-click, this opens the document report for any row with a positive
        /// coding, whether or not it has children.
        /// </summary>
        private void MenuShowDocument_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var Item = (grdAllDocumentReport.SelectedItem as ClassDocumentTaraz);
                if (Item == null)
                    return;
                long _coding = Item.Coding;
                if (_coding > 0)
                {
                    // The two true arguments go to UcReportAllDocument's constructor; their
                    // meaning is defined in that class.
                    UcReportAllDocument baseUc = new UcReportAllDocument(_coding, ToDate, ToNumber, tbmain, frmpass, true, true);
                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = baseUc;
                    TI.Tag = _coding;
                    TI.Title = Lang.ChangLanguage("General.TAraz", "دفتر کل کدینگ") + " " + _coding.ToString("#.##");
                    tbmain.Items.Add(TI);
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        TI.Focus();
                    }), null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

    }
}
