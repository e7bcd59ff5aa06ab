/*
 * Shows one page at a time of a store's product cardex rows, for the product, store, date range
 * and attribute filter given to the constructor. The constructor stores these filters and fills
 * the header text. It then wires a routed command to the paging control and loads the first page.
 * Whenever the paging control raises that command, the query runs again with the new page index
 * and the total row count is refreshed. Print buttons are loaded into a dropdown, and they print
 * the rows as currently filtered and sorted in the grid. Table print, Excel export and the F2 key
 * reuse the same grid or query.
 */
namespace Report.SQLReport.Controls.Kardex
{
    using DevExpress.Xpf.Grid;
    using Report.fld_Report;
    using Report.SQLReport.Classess;
    using SharedDLL.DocumentEngine.OperationLoad;
    using SharedDLL.GetFromSharedDLL;
    using SharedDLL.TranslateLanguage.Classes;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class ucReportStorageProductCardex : UserControl
    {
        private csLanguageManage Lang = new csLanguageManage();
        private GetReportLoad LoadOperation = new GetReportLoad();
        /// <summary>
        /// Holds the rows of the current page only, and it is replaced on each search.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.Product.csProductCardex> lsvCardex = new List<SharedDLL.fld_ControlClass.Product.csProductCardex>();
        /// <summary>
        /// Created in the constructor and handed to ucPaging. Its binding on this control routes
        /// every page change to OnChangeIndexCommandHandler.
        /// </summary>
        private RoutedUICommand changedIndex;
        private int? ProductID = 0;
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print dropdown is filled.
        /// </summary>
        private int atf = 100;
        private DateTime? startdate;
        private DateTime? enddate;
        private int? Storeid = null;
        private string lstSearchAttribute = "";
        /// <summary>
        /// SearchProductCardex queries only when this is 0 or 1. A null or any other value leaves
        /// the grid bound to the existing list, and the total count is 0.
        /// </summary>
        private int? TypeForm = 0;

        public ucReportStorageProductCardex(int? _TypeForm, int? _StoreID, string _StoreName, int? _ProductID, DateTime? _startdate, DateTime? _enddate, string _lstSearchAttribute)
        {
            try
            {
                this.TypeForm = _TypeForm;
                this.startdate = _startdate;
                this.enddate = _enddate;
                this.ProductID = _ProductID;
                this.Storeid = _StoreID;
                this.lstSearchAttribute = _lstSearchAttribute;
                this.InitializeComponent();
                this.txbStorageName.Text = _StoreName;
                this.txbDate.Text = DateTime.Now.ToShortDateString();
                // A missing start or end date is shown as fixed text. A present date is shown as a
                // short date string in the current culture.
                this.txbStartDate.Text = ((this.startdate == null) ? "ابتدا" : this.startdate.Value.Date.ToShortDateString());
                this.txbEndDate.Text = ((this.enddate == null) ? "انتها" : this.enddate.Value.Date.ToShortDateString());
                this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportProductCardex));
                // Runs last, after the filter fields and header text are set, because it performs
                // the first query.
                this.PagingInitial();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again when the control is re-added to the visual tree. Clearing
                // first stops buttons and click handlers from being added twice.
                this.stpPrint.Children.Clear();
                List<csReportFilePrint> reportFilePrintList = new csReportFilePrint().GetPrintFile(new int?(this.atf), "", 0);
                foreach (csReportFilePrint _print in reportFilePrintList)
                {
                    this.stpPrint.Children.Add(_print.pButton);
                }
                // Every child is cast to Button. Any other element type would throw, and the error
                // is handled by the catch.
                foreach (Button button in this.stpPrint.Children)
                {
                    button.Click += new RoutedEventHandler(this.ucProductCardex_Click);
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void ucProductCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tag of the clicked print button identifies the print file that is passed to
                // StorageProductCardexPrint.
                string tag = (sender as Button).Tag.ToString();
                // Takes the rows as the grid currently filters and sorts them, so the printout
                // matches the screen. It covers only the loaded page.
                List<SharedDLL.fld_ControlClass.Product.csProductCardex> ls = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.Product.csProductCardex>.GetFilteredSortData(this.grdCardex);
                new csPrintPrepare().StorageProductCardexPrint(tag, "کاردکس انبار کالا", this.txbStorageName.Text, this.startdate, this.enddate, new int?(SharedDLL.SharedClassStatic.USID), ls);
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the button prints with the first dropdown button. If the
            // dropdown is still empty, nothing happens.
            if ((((Microsoft.Windows.Controls.DropDownButton)this.splbtnPrint).DropDownContent as StackPanel).Children.Count > 0)
            {
                Button button = (((Microsoft.Windows.Controls.DropDownButton)this.splbtnPrint).DropDownContent as StackPanel).Children[0] as Button;
                // The event argument is null, which works because ucProductCardex_Click reads only
                // the sender.
                this.ucProductCardex_Click(button, null);
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Reruns the query with the paging control's new PageIndex and refreshes its
            // TotalCount from the count the query returns.
            this.ucPaging.TotalCount = this.SearchProductCardex();
        }

        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding command = new CommandBinding
                {
                    Command = this.changedIndex
                };
                command.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
                // The binding must be in place before the first page change so that the command
                // reaches the handler.
                base.CommandBindings.Add(command);
                this.ucPaging.TotalCount = this.SearchProductCardex();
            }
            catch (Exception exception)
            {
                // Errors here are shown in a plain MessageBox rather than through ClassExceptions.
                MessageBox.Show(exception.Message);
            }
        }

        private int SearchProductCardex()
        {
            // Stays 0 when TypeForm is null or not 0 or 1, or when the query throws.
            int totalCount = 0;
            try
            {
                if (this.TypeForm == 0)
                {
                    // The arguments include the current user id, product, store, date range and
                    // attribute filter, followed by the paging control's index and size.
                    // totalCount receives the full row count used for paging.
                    this.lsvCardex = new ClassFillMyForm().GetStorageProductCardex(new int?(SharedDLL.SharedClassStatic.USID), null, this.ProductID, this.Storeid, this.startdate, this.enddate, null, null, null, this.lstSearchAttribute, this.TypeForm ?? 0, new int?(this.ucPaging.PageIndex), new int?(this.ucPaging.PageSize), out totalCount);
                }
                else if (this.TypeForm == 1)
                {
                    this.lsvCardex = new ClassFillMyForm().GetStorageProductCardex(new int?(SharedDLL.SharedClassStatic.USID), null, this.ProductID, this.Storeid, this.startdate, this.enddate, null, null, null, this.lstSearchAttribute, this.TypeForm ?? 0, new int?(this.ucPaging.PageIndex), new int?(this.ucPaging.PageSize), out totalCount);
                }
                this.grdCardex.ItemsSource = null;
                this.grdCardex.ItemsSource = this.lsvCardex;
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
            return totalCount;
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same 0x3fd value is passed to both PrintDev and ExcelExport.
                new csGeneralSettingControlOperation().PrintDev(this.grdCardex, this.viewdev, 0x3fd);
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(this.grdCardex, "کاردکس انبار کالا", 0x3fd);
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.F2)
                {
                    // Reloads the current page, but the returned count is discarded, so
                    // ucPaging.TotalCount is not updated.
                    this.SearchProductCardex();
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }


    }
}
