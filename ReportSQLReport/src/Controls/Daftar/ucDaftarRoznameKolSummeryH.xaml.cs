/*
 * A WPF user control that lists journal cardex rows for a date range and an optional document
 * number range in a DevExpress grid. It also offers print, table print and Excel export. The
 * constructor stores the print key and builds the UI, then loads the grid right away using the
 * controls' initial filter values. The search button, F2 in the grid and the search keyboard
 * shortcut reload it. When the print dropdown loads, it fills with buttons from csReportFilePrint
 * for that key. Each button prints the grid's currently filtered and sorted rows and writes a log
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using DevExpress.Xpf.Grid;
using System.Windows.Controls.Primitives;
using System.Windows.Automation;
using Report.fld_Report;
using DevExpress.Xpf.Printing;


namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// Interaction logic for ucDaftarInSummeryHeader.xaml
    /// </summary>
    public partial class ucDaftarInSummeryHeader : UserControl
    {
        /// <summary>
        /// Replaced with a new list on every successful FillList.
        /// </summary>
        List<csJornalCardex> lstJornal = new List<csJornalCardex>();
        /// <summary>
        /// Print file key passed to GetPrintFile; the constructor overwrites it with its argument.
        /// </summary>
        int atf = 83;
        public ucDaftarInSummeryHeader(int _atf)
        {
            atf = _atf;
            InitializeComponent();
            // Runs after InitializeComponent because it reads the date pickers and number boxes
            // that the call creates.
            FillList();
        }


        void FillList()
        {
            // A typed null, so each conditional below yields decimal? whether or not the box has
            // text.
            decimal? am = null;
            try
            {
                // An empty number box means no bound. Text that is not a number makes
                // decimal.Parse throw before the grid is touched, so the grid keeps its previous
                // rows.
                lstJornal = new Report.SQLReport.Classess.ClassFillMyForm().GetDocumentTajmieeInHeader(SharedClassStatic.USID,3
                                                        , dtpStartDate.SelectedDateTime,
                                                         dtpEndDate.SelectedDateTime,
                                                        txtStartNum.Text != "" ? decimal.Parse(txtStartNum.Text) : am,
                                                        txtEndNum.Text != "" ? decimal.Parse(txtEndNum.Text) : am);
                grdAllDocumentReport.ItemsSource = null;
                grdAllDocumentReport.ItemsSource = lstJornal;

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
                // Clearing first stops buttons and their click handlers from being added twice
                // when Loaded fires again.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                for (int i = 0; i < lst.Count; i++)
                {
                    stpPrint.Children.Add(lst[i].pButton);
                }
                // The click handler is attached only to the buttons just added above.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(btnprint_Click);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The split button's main click runs the first print option in the dropdown, if there is
        /// one.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                // btnprint_Click reads only the sender's Tag, so passing null event args is fine.
                btnprint_Click(btn, null);
            }
        }

        private void btnprint_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                decimal? am = null;
                // Nothing is printed while the grid has no source, for example after the first
                // load failed.
                if (grdAllDocumentReport.ItemsSource != null)
                {
                    // The button's Tag carries the print file choice handed to
                    // DaftarRoznamehKolPrint.
                    string val = (sender as Button).Tag.ToString();

                    // Takes the rows as the grid shows them, with the user's filter and sort
                    // applied, not the raw lstJornal.
                    var lst = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex>.GetFilteredSortData(grdAllDocumentReport);
                    // The control's ToolTip text goes along with the date range. The
                    // null-conditional passes null when there is no tooltip.
                    new csPrintPrepare().DaftarRoznamehKolPrint(val, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, ToolTip?.ToString(), lst);
                    // The log entry is written only after the print call returns without throwing.
                    new csSaveLog().SaveLog(279, 0, null, null, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime);
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {

        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }
        private void btnsearch_Click_1(object sender, RoutedEventArgs e)
        {
            // Reloads with whatever filter values the controls hold at that moment.
            FillList();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through the shared helper, using the same log code as the print
                // path.
                new csGeneralSettingControlOperation().PrintDev(grdAllDocumentReport, viewdev, 279);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Exports the grid to Excel with the report title shown in the code.
                new csGeneralSettingControlOperation().ExcelExport(grdAllDocumentReport, "دفتر روزنامه کل", 279);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {


                // getKey sets the static KeyboardShortcut.KeyOperation, which is read on the next
                // line. That is why the call must come first.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Save:
                        break;
                    // Search runs only while the search button is enabled, and Save does nothing
                    // here.
                    case KeyOperationM.Search:
                        if (btnsearch.IsEnabled)
                            btnsearch_Click_1(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void grdAllDocumentReport_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                
                // F2 inside the grid reloads without checking whether the search button is
                // enabled.
                if (e.Key == Key.F2)
                {
                    btnsearch_Click_1(sender, e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
