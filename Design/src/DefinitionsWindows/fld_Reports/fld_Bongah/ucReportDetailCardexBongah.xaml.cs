/*
 * Shows one customer's detail ledger in a paged grid, with header text for the customer's name,
 * code, remaining balance and date range, and offers report printing, table printing and Excel
 * export. The constructor stores the customer and date filters, restores the grid's saved column
 * layout, and wires a routed command that the paging control raises when its page changes. Each
 * run of SearchCustomer refills the header and the current page and hands the total row count back
 * to the pager. Report buttons are built when the print split button loads, and the layout is
 * saved when the expander collapses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;
using Control = System.Windows.Controls.Control;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    public partial class UcReportDetailCardexBongah : System.Windows.Controls.UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        GetReportLoad LoadOperation = new GetReportLoad();
        List<csPersonDetailbongah> lstCustomerCardex = new List<csPersonDetailbongah>();
        private long? customercoding;
        private int customerid;
        private DateTime? startdate;
        private DateTime? enddate;
        private string FirstName;
        private string LastName;
        /// <summary>
        /// Handed to the paging control and bound on this control in PagingInitial, so the pager's
        /// page changes reach OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        public UcReportDetailCardexBongah(int _customerid, long? _customercoding, string _FirstName, string _LastName, DateTime? _startDate, DateTime? _endDate)
        {
            InitializeComponent();
            customercoding = _customercoding;
            customerid = _customerid;
            FirstName = _FirstName;
            LastName = _LastName;
            startdate = _startDate;
            enddate = _endDate;
            // Restores the column layout saved under key 178; Expander_Collapsed_1 saves under the
            // same key, so the two must stay equal.
            new csSettDevGrid().LoadGridSetting(grdCardex.Columns.ToList(), 178);
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportCustomerCardexBongah));
            // Runs after the fields are set because the first search reads the customer and date
            // fields.
            PagingInitial();

        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                // The binding sits on this UserControl, so it catches the command as it routes up
                // from the pager.
                var commandBindingIndexers = new CommandBinding { Command = changedIndex };
                commandBindingIndexers.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(commandBindingIndexers);
                // The first page load; the returned total lets the pager work out its page count.
                ucPaging.TotalCount = SearchCustomer();
            }
            catch (Exception ex)
            {

            }
        }



        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Queries again with the pager's current PageIndex and PageSize, and resets TotalCount
            // in case the number of rows changed.
            ucPaging.TotalCount = SearchCustomer();
        }

        /// <summary>
        /// Returns the total number of matching rows, or 0 if an exception is raised before count
        /// is assigned.
        /// </summary>
        private int SearchCustomer()
        {
            int count = 0;
            try
            {
                decimal? remain;
                // remain receives the customer's remaining balance and is also passed into the
                // detail query below.
                var cust = LoadOperation.Load_Customer_Coding(customercoding, customerid, out remain);
                if (cust != null)
                {
                    // The "#,##" format groups thousands, so 1234567 shows as 1,234,567, while a
                    // balance of 0 shows as empty text.
                    txbRemain.Text = remain != null ? ((decimal)remain).ToString("#,##") : "";
                    txbName.Text = cust.Customer_Name + " " + cust.Customer_family;
                    txbCode.Text = cust.Customer_CustomerCode.ToString();
                    txbDate.Text = DateTime.Now.ToShortDateString();
                    txbStartDate.Text = startdate != null ? ((DateTime)startdate).ToShortDateString() : null;
                    txbEndDate.Text = enddate != null ? ((DateTime)enddate).ToShortDateString() : null;
                }
                // The detail query runs whether or not a customer record was found.
                lstCustomerCardex = new GetHavaleBongah().LoadCustomerCardexDetail(customerid, remain, FirstName, LastName, startdate, enddate, ucPaging.PageIndex, ucPaging.PageSize, out count);
                // Clearing ItemsSource first makes the grid drop the previous page's rows before
                // it binds to the new list.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lstCustomerCardex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return count;
        }
        private int atf = 67;
        /// <summary>
        /// Clearing the panel first keeps a repeated Loaded event from adding the report buttons
        /// twice; one button is added for each print file returned for key atf, then each gets the
        /// shared click handler.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            stpPrint.Children.Clear();

            var lstprint = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
            foreach (var item in lstprint)
            {
                stpPrint.Children.Add(item.pButton);
            }
            foreach (Button item in stpPrint.Children)
            {
                item.Click += ucReportPersonDetailBongah_Click;
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first report button, if
            // there is one; the handler ignores its event arguments, so null is passed.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var button = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucReportPersonDetailBongah_Click(button, null);
            }

        }

        private void ucReportPersonDetailBongah_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each report button's Tag holds the report file name.
                string reportFileName = (sender as Button).Tag.ToString();
                SharedDLL.SharedClassStatic.ReportInstance = reportFileName;
                // Prints the rows as currently filtered and sorted in the grid, not the whole
                // loaded page list.
                List<csPersonDetailbongah> unlst = GridManager<csPersonDetailbongah>.GetFilteredSortData(grdCardex);
                new csPrintPrepare().PersonDetailBongahPrint(reportFileName, SharedDLL.SharedClassStatic.USID, startdate, enddate, ToolTip?.ToString(), unlst);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void updateTotal1()
        {
            try
            {
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);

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
                System.Windows.MessageBox.Show(ex.Message);

            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Saves the column layout under the key that the constructor loads from.
            new csSettDevGrid().SaveGridSetting(grdCardex.Columns.ToList(), 178);
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as shown through its view tbView, under setting key 1091.
                new csGeneralSettingControlOperation().PrintDev(grdCardex, tbView, 1091);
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
                // Exports the grid to Excel under this title, with the same key 1091 that the
                // table print uses.
                new csGeneralSettingControlOperation().ExcelExport(grdCardex, "ریزعملکرد اشخاص در بنگاه", 1091);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
