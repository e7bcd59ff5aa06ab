/*
 * Shows one person's detailed ledger in a paged grid and offers printing and export. The
 * constructor keeps the person, coding, period and cost centre in readonly fields and wires a
 * routed command into the pager. Loading and each page change call SearchCustomerDetail, which
 * fetches one page and gives the total back to the pager. The print drop-down is filled with the
 * report files of group atf; every button there shares one click handler, and the main button uses
 * the first file. Printing the table and exporting to Excel use grid id 254.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fla_CardIndex;

namespace Report.SQLReport.Controls.CardIndex
{
    /// <summary>
    /// Detailed ledger of one person (report group 10, "ریز عملکرد اشخاص"): every line of the
    /// person's documents in the period, goods rows included, one page at a time, with the running
    /// remain. Opened from the cardex search, the person account list, the product cardex and the
    /// remain list with sub groups.
    /// </summary>
    public partial class UcReportCustomerDetailCardex : UserControl
    {
        /// <summary>
        /// Created per instance and handed to the pager, which executes it whenever its page
        /// changes.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private readonly int customerid;
        private readonly long? customercoding;
        private readonly DateTime? startdate;
        private readonly DateTime? enddate;
        private readonly int? FloatCodingID;
        private readonly string FloatCodingTitle;
        /// <summary>
        /// Read only as the report group of GetPrintFile.
        /// </summary>
        private int atf = 10;

        /// <summary>
        /// A FloatCodingID of 0 (the default) or less means no cost centre filter.
        /// </summary>
        public UcReportCustomerDetailCardex(int _customerid, long? _customercoding, DateTime? _startDate = null, DateTime? _endDate = null, bool _isDefaultUnit = true, bool _ShowChildOp = false, int? _FloatCodingID = 0, string _FloatCodingTitle = "", object _frmPass = null, int _TypeMark = 1)
        {
            InitializeComponent();
            customerid = _customerid;
            customercoding = _customercoding;
            startdate = _startDate;
            enddate = _endDate;
            FloatCodingID = _FloatCodingID;
            FloatCodingTitle = _FloatCodingTitle;
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportCustomerDetailCardex));
            ucPaging.ChangedIndexCommand = changedIndex;
            CommandBinding changeIndexCommand = new CommandBinding(changedIndex);
            changeIndexCommand.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
            // Without this binding, the pager's command would reach no handler and page changes
            // would not reload the grid.
            CommandBindings.Add(changeIndexCommand);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The pager needs the total to work out how many pages there are.
            ucPaging.TotalCount = SearchCustomerDetail();
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ucPaging.TotalCount = SearchCustomerDetail();
        }

        /// <summary>
        /// Loads the pager's current page into the grid and returns the total row count. A float
        /// coding above 0 limits the lines to that cost centre; otherwise every cost centre shows.
        /// </summary>
        private int SearchCustomerDetail()
        {
            int TotalCount = 0;
            try
            {
                decimal? sedehkr = 0;
                decimal? sbestankar = 0;
                List<csCardex> lstCardex = new ClassFillMyForm().GetCustomerCardexDetail(SharedClassStatic.USID, customerid, customercoding, startdate, enddate, null, null, null,
                                                                                         FloatCodingID > 0 ? FloatCodingID : null, FloatCodingTitle, ucPaging.PageIndex, ucPaging.PageSize,
                                                                                         out TotalCount, out sedehkr, out sbestankar, null);
                // The grid is cleared before the new page is assigned.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lstCardex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // After an error this stays 0, so the pager shows no pages.
            return TotalCount;
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again, so clearing first keeps the buttons from being added
                // twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Handlers are attached after all buttons are in place, each to the same print
                // method.
                foreach (object item in stpPrint.Children)
                    (item as Button).Click += new RoutedEventHandler(ucCustomerDetailCardex_Click);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no report file exists. Otherwise the first file is used, as if
            // its button were clicked.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button MyButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // The event args are passed as null. The handler reads only the sender.
                ucCustomerDetailCardex_Click(MyButton, null);
            }
        }

        /// <summary>
        /// Prints the lines as the grid currently filters and sorts them on the report file named
        /// by the clicked button's Tag.
        /// </summary>
        private void ucCustomerDetailCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Before the first search has filled the grid, printing does nothing.
                if (grdCardex.ItemsSource != null)
                {
                    // The Tag holds the report file name that GetPrintFile gave the button.
                    string FileName = (sender as Button).Tag.ToString();
                    csSearchHeader searchHeader = new csSearchHeader();
                    searchHeader.StartDate = startdate;
                    searchHeader.EndDate = enddate;
                    // The cost centre title goes to the header even when no filter is set, in
                    // which case it is the default empty title.
                    searchHeader.MarkazHazineh = FloatCodingTitle;
                    // The print receives the grid's filtered and sorted view, not the fetched page
                    // list.
                    new csPrintPrepare().CustomerDetailCardexPrint(FileName, customerid, SharedClassStatic.USID, txbHeader.Text, startdate, enddate,
                                                                   GridManager<csCardex>.GetFilteredSortData(grdCardex), searchHeader);
                }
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
                new csGeneralSettingControlOperation().PrintDev(grdCardex, viewdev, 254);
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
                new csGeneralSettingControlOperation().ExcelExport(grdCardex, "ریز عملکرد اشخاص", 254);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
