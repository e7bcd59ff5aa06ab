/*
 * Shows a paged list of stock entries and exits for one product between two dates, optionally
 * limited to one customer. The constructor stores the parameters and fills the header from a fresh
 * product load. It then restores the grid column layout under key 176 and calls PagingInitial.
 * PagingInitial links a routed command to ucPaging and loads the first page. Each page change runs
 * SearchProductCardex again; it fetches one page through GetHavaleBongah.LoadProductCardex, shows
 * that page's remaining quantity, rebinds the grid and returns the total row count to the pager.
 * Print buttons come from csReportFilePrint for key atf, and printing sends the grid's currently
 * filtered and sorted rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.classes;


namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for UcReportProductCardexBongah.xaml
    /// </summary>
    public partial class UcReportProductCardexBongah : UserControl
    {
        /// <summary>
        /// Created in the constructor and given both to ucPaging and to this control's
        /// CommandBinding, so the pager's page changes reach OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        csLanguageManage Lang = new csLanguageManage();
        GetReportLoad LoadOperation = new GetReportLoad();
        List<csPersonDetailbongah> lsvCardex = new List<csPersonDetailbongah>();
        DateTime? startdate;
        DateTime? enddate;

        int ProductID = 0;
        /// <summary>
        /// Passed to LoadProductCardex unchanged as the customer filter; the product list control
        /// passes 0 when no customer is chosen.
        /// </summary>
        int? customerID = null;
        string productname = "", unitDefault = "";
        long? productcode = 0;
        /// <summary>
        /// Key passed to GetPrintFile to get the list of print layouts offered in stpPrint.
        /// </summary>
        int atf = 64;
        Product productSelect = new Product();
        public UcReportProductCardexBongah(int _ProductID, string _productname, long? _productcode, string _unitDefault,
                                           DateTime? _startdate, DateTime? _enddate, int? _CustomerID = null)
        {

            startdate = _startdate;
            enddate = _enddate;
            ProductID = _ProductID;
            productname = _productname;
            productcode = _productcode;
            unitDefault = _unitDefault;
            customerID = _CustomerID;

            InitializeComponent();
            // The header shows the name and code of the freshly loaded product, while the name and
            // code passed in are the ones sent to LoadProductCardex.
            productSelect = LoadOperation.Load_Product_ID(ProductID);
            txbName.Text = productSelect.Product_Name;
            txbCode.Text = productSelect.Product_Code.ToString();
            txbDate.Text = DateTime.Now.ToShortDateString();
            // A null bound shows a fixed label instead of a date; the product list control always
            // passes both dates.
            txbStartDate.Text = (startdate == null) ? "ابتدا" : startdate.Value.Date.ToShortDateString();
            txbEndDate.Text = (enddate == null) ? "انتها" : enddate.Value.Date.ToShortDateString();

            // Column layout is read under key 176, the same key Expander_Collapsed_1 saves under.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdCardex.Columns.ToList(), 176);

            // The command must exist before PagingInitial runs, because PagingInitial assigns it
            // to ucPaging.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportProductCardexBongah));
            PagingInitial();
        }
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int ind = ucPaging.PageIndex;
            int sz = ucPaging.PageSize;

            // Reloads the grid for the pager's current PageIndex and PageSize and gives the new
            // total back to the pager.
            ucPaging.TotalCount = SearchProductCardex();
        }

        private void PagingInitial()
        {
            try
            {
                // The command is assigned and the binding registered before the first search, so
                // page changes work from the first page.
                ucPaging.ChangedIndexCommand = changedIndex;

                CommandBinding ChangedIndexBinding = new CommandBinding()
                {
                    Command = changedIndex
                };
                ChangedIndexBinding.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(ChangedIndexBinding);

                ucPaging.TotalCount = SearchProductCardex();


            }
            catch (Exception ex)
            {

                // A failure here is shown in a plain MessageBox rather than passed to
                // ClassExceptions.
                MessageBox.Show(ex.Message);
            }
        }

        private int SearchProductCardex()
        {
            // Stays 0 if the load throws, so the pager is then told there are no rows.
            int itotalcount = 0;
            try
            {
                GetHavaleBongah getHavaleBongah = new GetHavaleBongah();
                lsvCardex = getHavaleBongah.LoadProductCardex(ProductID, productname,productcode, unitDefault, startdate, enddate,ucPaging.PageIndex,ucPaging.PageSize,out itotalcount,customerID);
                // Remaining is the total of EnterProduct minus the total of ExitProduct over the
                // loaded page only; entries 10 and 4 with an exit of 3 give 11. The "#.##" format
                // shows up to two decimals and prints an empty string for zero.
                txbRemain.Text = (lsvCardex.Sum(c => c.EnterProduct) - lsvCardex.Sum(c => c.ExitProduct))?.ToString("#.##");
                // ItemsSource is cleared and then set to the new list, so the grid shows only the
                // newly loaded page.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lsvCardex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return itotalcount;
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

        private void chkSelect1_Checked_1(object sender, System.Windows.RoutedEventArgs e)
        {
            updateTotal1();
        }
        private void chkSelect1_Unchecked_1(object sender, System.Windows.RoutedEventArgs e)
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
                if (lsvCardex.Count > 0)
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The buttons are rebuilt each time Loaded fires, and clearing first keeps them from
            // piling up when the control is loaded again.
            stpPrint.Children.Clear();
            csReportFilePrint prnt = new csReportFilePrint();
            var dt = prnt.GetPrintFile(atf, "", 0);
            foreach (var l in dt)
            {
                stpPrint.Children.Add(l.pButton);
            }
            // Every child gets the print handler, and the cast expects each child to be a Button.
            foreach (var ctrl in stpPrint.Children)
            {
                (ctrl as Button).Click += ucReportPersonDetailBongah_Click;
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first layout in the drop-down, if
            // there is one, passing null event args.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucReportPersonDetailBongah_Click(btn, null);
            }
        }

        private void ucReportPersonDetailBongah_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The layout type is read from the clicked Button's Tag.
                string _type = (sender as Button).Tag.ToString();

                // Only the rows the grid shows after its filter and sort are printed, which is one
                // page because the grid holds one page.
                List<csPersonDetailbongah> _List = GridManager<csPersonDetailbongah>.GetFilteredSortData(grdCardex);

                csPrintPrepare csPrint = new csPrintPrepare();
                // The stored dates and this control's ToolTip text, if any, are sent along with
                // the rows.
                csPrint.PersonDetailBongahPrint(_type, SharedClassStatic.USID, startdate, enddate, ToolTip?.ToString(), _List);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region GridConvertor

        /// <summary>
        /// ذخیره فینال کردن تنظیمات گرید
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Saves the column layout under key 176 when the expander collapses, so the
            // constructor restores it next time.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdCardex.Columns.ToList(), 176);
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation _clssettgrd = new csGeneralSettingControlOperation();
                // Grid printing and Excel export both use key 1092.
                _clssettgrd.PrintDev(grdCardex, tbView, 1092);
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
                csGeneralSettingControlOperation _clssettgrd = new csGeneralSettingControlOperation();
                _clssettgrd.ExcelExport(grdCardex, "بنگاه", 1092);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion GridConvertor

    }
}
