/*
 * Shows a paged detail report for one product, limited to an optional start and end date. The
 * constructor loads the product header and stores the date range. PagingInitial then binds a
 * routed command to the paging control and runs the first query. Each time the pager raises that
 * command, SearchProductCardex fetches only the current page from GetHavaleBongah and hands the
 * total row count back to the pager. When the grid loads, the stock counts across stores are
 * summed into the remaining-quantity box. Print buttons are built from the layouts listed for atf
 * and print the grid's filtered and sorted rows, while table printing and Excel export are given
 * the grid itself.
 */
using AccountingDataContext;
using Microsoft.Win32;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for ucReportProductDetailBongah.xaml
    /// </summary>
    public partial class UcReportProductDetailBongah : UserControl
    {
        /// <summary>
        /// Shared loader, used for the product header in the constructor and for the per-store
        /// stock rows when the grid loads.
        /// </summary>
        GetReportLoad LoadOperation = new GetReportLoad();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Being readonly, it can only be created in the constructor, which must happen before
        /// PagingInitial hands it to the pager and binds it.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Holds only the rows of the current page and is replaced on every search.
        /// </summary>
        List<csPersonDetailbongah> lsvCardex = new List<csPersonDetailbongah>();
        int ProductID = 0;
        string productname = "";
        long? productcode = 0;
        /// <summary>
        /// Key passed to GetPrintFile to list the print layouts offered for this report.
        /// </summary>
        int atf = 62;
        /// <summary>
        /// A null date leaves the range open at that end, and the header then shows fixed
        /// placeholder text instead of a date.
        /// </summary>
        DateTime? startdate;
        DateTime? enddate;

        AccountingDataContext.Product productSelect;
        public UcReportProductDetailBongah(int _ProductID, string _productname, long? _productcode, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {


                InitializeComponent();
                ProductID = _ProductID;
                productname = _productname;
                productcode = _productcode;
                // The header name and code come from the loaded product record, while the
                // _productname and _productcode arguments are used only as search parameters.
                productSelect = LoadOperation.Load_Product_ID(ProductID);
                txbName.Text = productSelect.Product_Name;
                txbCode.Text = productSelect.Product_Code.ToString();
                txbDate.Text = DateTime.Now.ToShortDateString();
                startdate = StartDate;
                enddate = EndDate;
                txbStartDate.Text = startdate == null ? "ابتدا" : startdate.Value.Date.ToShortDateString();
                txbEndDate.Text = enddate == null ? "انتها" : enddate.Value.Date.ToShortDateString();
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportProductDetailBongah));
                // Runs the first page query, so the grid is filled as soon as the control is
                // built.
                PagingInitial();

            }
            catch (Exception ex)
            {
                // If any step throws, the remaining steps are skipped, so the header may be partly
                // filled and paging may not be bound.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs when the pager executes the bound command; it re-queries with the pager's current
        /// PageIndex and PageSize and writes the new total back, so the pager's count stays
        /// current.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int from = this.ucPaging.PageIndex;
            int pageSize = this.ucPaging.PageSize;
            ucPaging.TotalCount = SearchProductCardex();
        }
        private void PagingInitial()
        {
            try
            {
                // The pager raises this command, and the CommandBinding added to this control
                // routes it to OnChangeIndexCommandHandler.
                this.ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding _changedIndex = new CommandBinding();
                _changedIndex.Command = changedIndex;
                _changedIndex.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
                this.CommandBindings.Add(_changedIndex);
                this.ucPaging.TotalCount = SearchProductCardex();
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box rather than sent to the shared exception
                // handler.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns the total row count that the loader reports through its out parameter. If the
        /// call throws, the grid keeps its previous rows.
        /// </summary>
        int SearchProductCardex()
        {
            int total = 0;
            try
            {
                lsvCardex = new GetHavaleBongah().LoadProductDetail(ProductID, productname, productcode, startdate, enddate, ucPaging.PageIndex, ucPaging.PageSize, out total);
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lsvCardex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return total;
        }
        private void updateTotal1()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void grdCardex_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The remaining stock is summed over all store rows for this product, regardless
                // of the date range or the current page.
                var lstStoreProduct = LoadOperation.Load_Store_Product_ID(ProductID);
                if (lstStoreProduct.Count > 0)
                {
                    // If the sum comes out null it is treated as 0. With the "#.##" format, 12.5
                    // shows as "12.5", 3.456 as "3.46" and 0 as an empty string. When there are no
                    // store rows, the box is left as it was.
                    decimal sumRemain = lstStoreProduct.Sum(s => s.StoreProduct_Count) == null ? 0 : Convert.ToDecimal(lstStoreProduct.Sum(s => s.StoreProduct_Count));
                    txbRemain.Text = sumRemain.ToString("#.##");
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The panel is cleared first, so a repeated Loaded event does not add the buttons twice.
        /// Every button gets the same handler, which tells the layouts apart by their Tag.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            stpPrint.Children.Clear();

            List<csReportFilePrint> lstprint = new csReportFilePrint().GetPrintFile(atf, "");

            foreach (csReportFilePrint item in lstprint)
            {
                stpPrint.Children.Add(item.pButton);

            }
            foreach (var B_click in stpPrint.Children)
            {
                ((Button)B_click).Click += new RoutedEventHandler(ucReportPersonDetailBongah_Click);

            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first layout in the
        /// drop-down, and does nothing when there are none. The null event args are not read by the
        /// handler.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button);
                ucReportPersonDetailBongah_Click(btn, null);
            }
        }

        private void ucReportPersonDetailBongah_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button Tag holds the title of the layout to print.
                string title = (sender as Button).Tag.ToString();
                var filtersort = GridManager<csPersonDetailbongah>.GetFilteredSortData(grdCardex);

                // Sends the grid's filtered and sorted rows, the current user id, the date range
                // and this control's tooltip text.
                new csPrintPrepare().PersonDetailBongahPrint(title, SharedClassStatic.USID, startdate, enddate, ToolTip?.ToString(), filtersort);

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
                // Prints the grid under the user-task id of this report.
                new csGeneralSettingControlOperation().PrintDev(grdCardex, tbViwe, (int)SharedClass.UsersTasks.BongahProductExpiermentCardex);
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
                // Exports the grid with a fixed sheet title under the same user-task id.
                new csGeneralSettingControlOperation().ExcelExport(grdCardex, "لیست کالا در بنگاه", (int)SharedClass.UsersTasks.BongahProductExpiermentCardex);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
