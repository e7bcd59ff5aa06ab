/*
 * Shows one customer's detail report for a date range as a paged grid, with print, table-print,
 * Excel-export and per-row product-cardex actions. The constructor stores the filter values and
 * wires a routed command to the paging control. Each page change re-runs SearchDetail, which
 * reloads the customer header and the current page of rows and hands the total row count back to
 * the pager. Print buttons are rebuilt whenever the split button loads. Printing first checks the
 * end date against the system access date, then sends the grid's filtered and sorted rows to print
 * preparation.
 */
using AccountingDataContext;
using DevExpress.Xpf.Printing;
using Microsoft.Windows.Controls;
using Microsoft.Win32;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for UcReportPersonDetailBongah.xaml
    /// </summary>
    public partial class UcReportPersonDetailBongah : UserControl
    {
        #region Globals
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds only the rows of the current page; SearchDetail replaces it on every load.
        /// </summary>
        List<csPersonDetailbongah> lstCardex = new List<csPersonDetailbongah>();
        GetReportLoad LoadOperation = new GetReportLoad();
        /// <summary>
        /// Created in the constructor and given to ucPaging, so the pager's page changes reach this
        /// control's command binding.
        /// </summary>
        RoutedUICommand changedIndex;
        #endregion

        #region Variables
        /// <summary>
        /// Filter values are fixed at construction; SearchDetail reads them again on every page
        /// load.
        /// </summary>
        int Customerid;
        DateTime? StartDate;
        DateTime? EndDate;
        long? customercoding;
        string Mobile;
        string Address;
        bool isDefaultUnit = true;
        bool ShowChildOp = false;
        #endregion

        public UcReportPersonDetailBongah(long? _CustomerCoding, int _Customerid,string _Mobile,string _Address,
            DateTime? _StartDate, DateTime? _EndDate)
        {
            InitializeComponent();

            Customerid = _Customerid;
            customercoding = _CustomerCoding;
            StartDate = _StartDate;
            EndDate = _EndDate;
            Mobile = _Mobile;
            Address = _Address;

            // A null start or end shows a localized label instead of a date, while the null itself
            // stays in StartDate/EndDate and is passed on to the loader unchanged.
            txbStartDate.Text = _StartDate.HasValue ? _StartDate.Value.ToShortDateString() : Lang.ChangLanguage("Message.Beginning", "ابتدا");
            txbEndDate.Text = _EndDate.HasValue ? _EndDate.Value.ToShortDateString() : Lang.ChangLanguage("Message.End", "انتها");

            // Must exist before PagingInitial runs, because PagingInitial assigns it to the pager
            // and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportPersonDetailBongah));
            PagingInitial();
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cbChangedIndex = new CommandBinding()
                {
                    Command = changedIndex
                };
                // The binding on this control routes the pager's command to
                // OnChangeIndexCommandHandler.
                cbChangedIndex.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cbChangedIndex);
                // The first data load happens here, so the grid is filled during construction and
                // the pager learns the total count.
                ucPaging.TotalCount = SearchDetail();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int PageIndex = ucPaging.PageIndex;
            int PageSize = ucPaging.PageSize;
            // SearchDetail reads PageIndex and PageSize straight from the pager, then the returned
            // count resets the pager's total.
            ucPaging.TotalCount = SearchDetail();
        }

        public int SearchDetail()
        {
            // Stays 0 if loading throws, so the pager total drops to 0 on an error.
            int Rcount = 0;
            try
            {
                decimal? outRemain;
                // The loader also returns the customer's remaining amount, which fills the header
                // and is passed on to LoadPersonDetail.
                Customer selectedCustomer = LoadOperation.Load_Customer_Coding(customercoding, Customerid, out outRemain);
                if (selectedCustomer != null)
                {
                    // The "#,##" pattern groups thousands, so 1234567 shows as "1,234,567"; a
                    // value of 0 formats as an empty string under this pattern.
                    txbRemain.Text = outRemain.HasValue ? outRemain.Value.ToString("#,##") : "";
                    txbName.Text = selectedCustomer.Customer_Name + " " + selectedCustomer.Customer_family;
                    txbCode.Text = selectedCustomer.Customer_CustomerCode.ToString();
                    txbDate.Text = DateTime.Now.ToShortDateString();
                }

                // Requests only the pager's current page; Rcount receives the total across all
                // pages.
                lstCardex = new GetHavaleBongah().LoadPersonDetail(selectedCustomer.Customer_ID, outRemain,Mobile,Address, StartDate, EndDate,ucPaging.PageIndex, ucPaging.PageSize, out Rcount);

                // Clearing the source first makes the grid drop the old rows before it binds the
                // new list.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lstCardex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return Rcount; ;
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

        int atf = 61;

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so clearing first stops buttons and click handlers
            // from being added twice.
            stpPrint.Children.Clear();

            // Each returned entry supplies a ready-made button, and its Tag later tells the click
            // handler which print file to use.
            List<csReportFilePrint> lstPr = new csReportFilePrint().GetPrintFile(atf, "", 0);
            foreach (csReportFilePrint pr in lstPr)
            {
                stpPrint.Children.Add(pr.pButton);
            }
            foreach (var item in stpPrint.Children)
            {
                (item as Button).Click += ucReportPersonDetailBongah_Click;
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button runs the first print entry and does nothing when
            // there are none; the handler ignores its event args, so null is passed.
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
                // The clicked button's Tag identifies the print file that is passed to print
                // preparation.
                var myData = (sender as Button).Tag.ToString();
                // An open-ended range is treated as ending now.
                DateTime Endno = EndDate.HasValue ? (DateTime)EndDate : DateTime.Now;
                DateTime Acc = ListData.GetAccessSystem();
                // The check applies only when the end date lies past the access date; printing
                // stops with a message when DateComparer returns true.
                if (Endno > Acc)
                {
                    DateTime newDate1 = new SelectedDate().SelectDatetime(Acc);
                    bool bo1 = new DateComparer().Compare(Endno, Acc);
                    if (bo1)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.YouCannotAccessThe", "برای شما امکان دسترسی به تاریخ : "), SharedClassStatic.M_E);
                        return;
                    }

                }
                // Prints the rows as they are currently filtered and sorted in the grid, not the
                // raw page list.
                List<csPersonDetailbongah> SelectedData = GridManager<csPersonDetailbongah>.GetFilteredSortData(grdCardex);
                new csPrintPrepare().PersonDetailBongahPrint(myData, SharedClassStatic.USID, StartDate, EndDate, ToolTip?.ToString(), SelectedData);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void menuCardexProduct_Click(object sender, RoutedEventArgs e)
        {
            csPersonDetailbongah selectedRow = grdCardex.SelectedItem as csPersonDetailbongah;
            // Does nothing when no row is selected.
            if (selectedRow == null)
                return;
            // Opens a modal product cardex for the row's product and customer over the same date
            // range; ShowDialog blocks until the window closes.
            UcReportProductCardexBongah ucCardex = new UcReportProductCardexBongah(selectedRow.ProductID, selectedRow.ProductName,
                selectedRow.ProductCode, selectedRow.UnitName, StartDate, EndDate, selectedRow.CustomerID);
            Window window = new Window
            {
                Content = ucCardex,
                FontFamily = this.FontFamily,
                FontSize = this.FontSize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Width = 900,
                Height = 600,
                ShowInTaskbar = true
            };
            window.ShowDialog();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through the shared settings operation, passing this view and the
                // report number.
                new csGeneralSettingControlOperation().PrintDev(grdCardex, tbView, 1087);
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
                new csGeneralSettingControlOperation().ExcelExport(grdCardex, "کاردکس تعدادی در بنگاه", 1087);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
