/*
 * Shows a paged report of produce-detail rows, either one row per document or rows summed by
 * product, filtered by two date ranges, a store and a product. The constructor restores the grid's
 * column layout, fills the store list, binds the pager's page-change command and loads the first
 * page. Each refresh path (the pager command, the search button, F2 and the two radio buttons)
 * ends in fillList or SEarchSumProduct. Both read the same filter controls, replace ListDocument
 * as the grid source and return the total row count, which goes into gridPaging1.TotalCount.
 * Printing uses the rows the grid currently shows instead of querying again.
 */
using DataBase;
using Design.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using Report.fld_Report;

namespace Design.DefinitionsWindows.fld_Produce.fld_ReportProduce
{
    /// <summary>
    /// Interaction logic for UcRepProducedProduct.xaml
    /// </summary>
    public partial class UcRepProducedProduct : UserControl
    {
      /// <summary>
      /// The command handed to gridPaging1, so the pager's page changes reach
      /// OnChangeIndexCommandHandler through this control's CommandBindings.
      /// </summary>
      private readonly RoutedUICommand changedIndex;
      /// <summary>
      /// The one query object that both report methods use for their data.
      /// </summary>
      csProduceOperationReport loadOp = new csProduceOperationReport();
      /// <summary>
      /// Set only after InitializeComponent, so rdoSubProduce_Checked ignores a Checked event
      /// raised while the XAML sets up its initial state.
      /// </summary>
      private bool flagLoaded = false;
      /// <summary>
      /// Passed unchanged to both queries. The value 3 selects the first set of labels and log id,
      /// and any other value selects the second.
      /// </summary>
      private int TypeContent = 0;
      private SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                /// <summary>
                /// The rows of the current page. Each query replaces this list and sets it as the
                /// grid's ItemsSource.
                /// </summary>
                List<csProduceDetail> ListDocument = new List<csProduceDetail>();
                /// <summary>
                /// Passed to GetPrintFile to choose which print buttons are built.
                /// </summary>
                private int atf = 81;

        public UcRepProducedProduct(int _TypeContent)
        {
            InitializeComponent();
            TypeContent = _TypeContent;

            // Restores the column layout saved under key 193, the same key Expander_Collapsed_1
            // writes to.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(dtgProducedlist.Columns.ToList(), 193);
            flagLoaded = true;
            // Runs before the first query so that cmbStore already holds its placeholder at index
            // 0.
            LoadStorage();


            if (TypeContent == 3)
            {
                this.ToolTip = "کالاهای تولید شده";
                colPrCountp.Header = "مقدار تولید شده";
                rdoSubProduce.Content = "ریز تولید";
                rdoSumProduce.Content = "مجموع تولید";
            }
            else
            {
                this.ToolTip = "کالاهای مصرف شده";
                colPrCountp.Header = "مقدار مصرف شده";
                rdoSubProduce.Content = "ریز مصرف";
                rdoSumProduce.Content = "مجموع مصرف";
            }

            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportProduceDoc));
            gridPaging1.ChangedIndexCommand = changedIndex;
            CommandBinding changeIndexCommand = new CommandBinding() { Command = changedIndex };
            changeIndexCommand.Executed += OnChangeIndexCommandHandler;
            CommandBindings.Add(changeIndexCommand);
            // The first load is always the per-document view, starting at page 1.
            gridPaging1.TotalCount = fillList(1, gridPaging1.PageSize);
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // A page change reruns whichever query matches the checked radio button, so paging
            // stays within the current view.
            if (rdoSumProduce.IsChecked == true)
                gridPaging1.TotalCount = SEarchSumProduct(gridPaging1.PageIndex, gridPaging1.PageSize);
            else
                gridPaging1.TotalCount = fillList(gridPaging1.PageIndex, gridPaging1.PageSize);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        { 
            try
            {
                // The second argument to closeWin is passed as true.
                StaticVariable.mainWindows.closeWin(this,true);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //-----------------------
        private int fillList(int _StartRow, int _CountRow)
        {
            try
            {
                int? _RowsCount = 0;

                // Converts a 1-based page number to a row offset, for example page 3 with 20 rows
                // gives 40.
                int StartRow = (_StartRow - 1) * _CountRow;
                // Index 0 is the placeholder that LoadStorage inserts, so only a real store is
                // parsed from its Tag. Otherwise the store filter is null.
                int? _StorageID = cmbStore.SelectedIndex > 0 ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                // The product filter applies only when cmbProduct has been moved off index 0 and
                // ucProduct holds a non-zero Product_ID. In every other case the value is null.
                int? _Product_ID = (ucProduct.SelectedProduct?.Product_ID != 0 && cmbProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_ID : (int?)null;
                // The page index and page size sent to the query are read from gridPaging1 itself.
                ListDocument = loadOp.GetListProduceAndConsume(SharedDLL.SharedClassStatic.USID, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                    _StorageID, _Product_ID, TypeContent, gridPaging1.PageIndex, gridPaging1.PageSize, out _RowsCount, dtpStartSet.SelectedDateTime, dtpEndSet.SelectedDateTime);
                dtgProducedlist.ItemsSource = ListDocument;
                // Shown again here because rdoSumProduce_Checked collapses the edit button for
                // summed rows.
                btnEdit.Visibility = Visibility.Visible;
                // A null count becomes 0, so the pager then shows no pages.
                return _RowsCount ?? 0;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // On failure the error is reported and the pager is given 0 rows.
                return 0;
            }

        }

        private void txtTitleSearch_KeyUp(object sender, KeyEventArgs e)
        { 
            try
            { 
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            { 
      
             }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //--------   جستجو کالای تجمیعی تولید و مصرف -------
        private int SEarchSumProduct(int _StartRow, int _CountRow)
        {
            try
            {
                // Builds the store and product filters with the same rules as fillList, so both
                // views filter alike.
                int? _StorageID = cmbStore.SelectedIndex > 0 ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                int? _Product_ID = (ucProduct.SelectedProduct?.Product_ID != 0 && cmbProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_ID : (int?)null;
                int? _RowsCount = 0;
                // The summed query takes no entry-date range, unlike fillList, which also passes
                // dtpStartSet and dtpEndSet.
                ListDocument = loadOp.GetListProduceAndConsumeTajmie(SharedDLL.SharedClassStatic.USID, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                     _StorageID, _Product_ID, TypeContent, gridPaging1.PageIndex, gridPaging1.PageSize,
                  out _RowsCount);
                dtgProducedlist.ItemsSource = ListDocument;
                return _RowsCount ?? 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        private void rdoSumProduce_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hides the per-document columns, which summed rows do not fill.
                colDateProduce.Visible = false;
                colDocId.Visible = false;
                colStore.Visible = false;
                colDateSetProduce.Visible = false;

                colPrFee.Visible = false;
                colPrTotalAmount.Visible = false;
                colUserName.Visible = false;

                // A summed row does not stand for a single document, so editing is not offered.
                btnEdit.Visibility = Visibility.Collapsed;
                // The pager goes back to its first page before the new total arrives, so a page
                // index from the other view is not kept.
                gridPaging1.ResetPageIndex();
                gridPaging1.TotalCount = SEarchSumProduct(1, 20);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void SubProductsearch()
        {
            try
            {
                if (rdoSumProduce.IsChecked == true)
                    gridPaging1.TotalCount = SEarchSumProduct(gridPaging1.PageIndex, gridPaging1.PageSize);
                else
                    gridPaging1.TotalCount =
                        fillList(gridPaging1.PageIndex, gridPaging1.PageSize);
            }


            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void rdoSubProduce_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagLoaded)
                {
                    // The fee, total amount, user and entry date columns hidden by the summed view
                    // are shown again here.
                    colDateProduce.Visible = true;
                    colDocId.Visible = true;
                    colStore.Visible = true;
                    colDateSetProduce.Visible = true;
                    colPrFee.Visible = true;
                    colPrTotalAmount.Visible = true;
                    colUserName.Visible = true;

                    gridPaging1.ResetPageIndex();
                    // Returns to the per-document view at page 1.
                    gridPaging1.TotalCount = fillList(1, 20);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpStart_DropDownClosed(object sender, System.EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SubProductsearch();
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so that a repeated Loaded event does not add the print buttons
                // twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> ppb = new csReportFilePrint().GetPrintFile(atf);
                foreach (var b in ppb)
                    stpPrint.Children.Add(b.pButton);
                // Every button in the panel sends its click to PrintProducedProducts, and each
                // button's Tag names the report.
                foreach (Button python in stpPrint.Children)
                    python.Click += PrintProducedProducts;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first report in the
                // drop-down. If the list is empty, nothing happens.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button csClick = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintProducedProducts(csClick, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void PrintProducedProducts(object sender, RoutedEventArgs e)
        {
            try
            {
                DateTime? _FromDateF = null;
                DateTime? _toDateF = null;
                if (dtpStart.SelectedDateTime != null) _FromDateF = dtpStart.SelectedDateTime;
                if (dtpEnd.SelectedDateTime != null) _toDateF = dtpEnd.SelectedDateTime;

                string rptname = (sender as Button).Tag.ToString();
                // Takes the grid's rows after its own filter and sort, so the printout matches
                // what is on screen for the loaded page.
                List<csProduceDetail> ListDetailSearch = SharedDLL.fld_ControlClass.classes.GridManager<csProduceDetail>.GetFilteredSortData(dtgProducedlist);
                new csPrintPrepare().PrintProducedProducts(rptname, StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), SharedDLL.SharedClassStatic.USID, ListDetailSearch, _FromDateF, _toDateF);
                // The log id depends on TypeContent, the same switch that chose the labels.
                int _opid = TypeContent == 3 ? 898 : 899;
                new ClassSettings().SaveLog(_opid);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            // Any index other than 0 becomes 1. Opening the drop-down clears the selection to -1,
            // so closing it without choosing item 0 sets index 1, and the queries then apply
            // ucProduct's product.
            if (cmbProduct.SelectedIndex == 0)
                cmbProduct.SelectedIndex = 0;
            else
                cmbProduct.SelectedIndex = 1;
        }

        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clears the selection and moves focus to ucProduct's search box, where the product is
            // picked.
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }
        private void LoadStorage()
        {
            try
            {
                List<ComboBoxItem> lst = new LoadComboBoxes().LoadStorageCombo();
                // The placeholder at index 0 with Tag 0 is the "no store" choice that the queries
                // test for with SelectedIndex > 0.
                lst.Insert(0, new ComboBoxItem() { Content = lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // ItemsSource is set to null before the new list is assigned.
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Saves the current column layout under key 193, which the constructor loads.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(dtgProducedlist.Columns.ToList(), 193);
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            var dr = dtgProducedlist.SelectedItem as csProduceDetail;
            if (dr != null)
            {
                // Opens the registration control for the selected row's produce document as a
                // modal window. A null ProduceID is passed as 0, and the report is not reloaded
                // after the dialog closes.
                var ucAdd = new DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister((int)(dr.ProduceDetail_ProduceID ?? 0), "", true, (int)(dr.ProduceDetail_ProduceID ?? 0));
                Window winAdd = new Window() { Content = ucAdd };
                winAdd.ShowDialog();
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                // Reruns the query that matches the selected view and updates the paging count.
                SubProductsearch();
            }

        }
    }
}
