/*
 * Shows a grid of the goods that can be produced for the current user up to the date chosen in
 * dtpEnd, and prints them through report buttons. loadOp fetches the list on construction and
 * again on each search click, and the grid's ItemsSource is replaced each time. Print buttons are
 * built from print-file entries when the split button loads, and they all share one handler that
 * reads each button's Tag as the report type. Printing sends the grid's filtered and sorted rows
 * and the end date, then writes a log entry.
 */
using Design.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Windows;
using System.Windows.Controls;

// ReSharper disable once CheckNamespace
namespace Design.DefinitionsWindows.fld_Produce.fld_ReportProduce
{
    /// <summary>
    /// کالاهای قابل تولید
    /// </summary>
    public partial class UcCanProduce 
    {
        #region Constructor 

        public UcCanProduce()
        {
            InitializeComponent();
            ToolTip = Lang.ChangLanguage("General.CanProduce", "کالاهای قابل تولید");
            // Runs after InitializeComponent because the search reads dtpEnd and fills
            // dtgProducedlist, so the grid opens already loaded for the picker's initial date.
            SEarchSumProduct();
        }
        #endregion

        #region Declaration
        SharedDLL.DocumentEngine.OperationLoad.csProduceOperationReport loadOp =
            new SharedDLL.DocumentEngine.OperationLoad.csProduceOperationReport();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Key passed to GetPrintFile to choose which print files become buttons in stpPrint.
        /// </summary>
        int atf = 87;

        #endregion

        #region Function
        private int SEarchSumProduct()
        {
            try
            {
                var len = 0;
                var lstProduct = loadOp.GetListCanProduce(SharedDLL.SharedClassStatic.USID, dtpEnd.SelectedDateTime);
                dtgProducedlist.ItemsSource = lstProduct;
                return len;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }
        #endregion

        #region Event
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first because Loaded can fire again when the control re-enters the
                // visual tree; without it, buttons and Click handlers would be added twice.
                stpPrint.Children.Clear();
                var lstPrintvar = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);

                foreach (Report.fld_Report.csReportFilePrint item in lstPrintvar)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(PrintProducedProducts);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The main part of the split button prints with the first dropdown button; with no
                // print files it does nothing.
                if (((splbtnPrint.DropDownContent) as StackPanel).Children.Count > 0)
                {
                    Button btn = (((splbtnPrint.DropDownContent) as StackPanel).Children[0] as Button);
                    PrintProducedProducts(btn, null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void PrintProducedProducts(object sender, RoutedEventArgs e)
        {
            try
            {
                DateTime? toDate = new DateTime?();
                // toDate stays null when no date is picked, and null is then passed on to the
                // report.
                if (dtpEnd.SelectedDateTime != null) toDate = dtpEnd.SelectedDateTime.Value;

                string rType = (sender as Button).Tag.ToString();
                // Takes the rows as the grid currently filters and sorts them, so the printout
                // matches what is on screen.
                var lstcanproduce = SharedDLL.fld_ControlClass.classes.GridManager<csProduceDetail>.GetFilteredSortData(dtgProducedlist);
                new Report.fld_Report.csPrintPrepare().PrintProducedProducts(rType, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(),SharedClassStatic.USID, lstcanproduce, null, toDate);


                // Logged only after the print call returns; an exception skips it.
                new DataBase.ClassSettings().SaveLog(895);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SEarchSumProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

      
    }
}
