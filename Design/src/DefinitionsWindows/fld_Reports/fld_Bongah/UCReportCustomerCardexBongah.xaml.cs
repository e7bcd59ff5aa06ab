/*
 * Shows one customer's cardex in a DevExpress grid one page at a time, with a header of name,
 * code, remaining balance, print date and date range. The constructor stores the customer and date
 * filters, restores the saved column layout and wires a routed command to the paging control. Each
 * page change runs SearchCustomer again, which reloads the header and the current page and gives
 * the pager the total row count. Print buttons are built when the split button loads, and printing
 * sends the grid's filtered and sorted rows. Row buttons open the matching edit form or accounting
 * document in a modal window.
 */
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_Bongah;
using Microsoft.Windows.Controls;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Report.fld_Report;
using DevExpress.Xpf.Grid;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for UCReportCustomerCardexBongah.xaml
    /// </summary>
    public partial class UcReportCustomerCardexBongah : UserControl
    {
          #region Constructor

        /// <summary>
        /// Command raised by the paging control on page change; it must exist before PagingInitial
        /// hands it to the pager and binds it to this control.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private bool  ShowDetail = false;
        private bool isDefaultUnit = true;
        private bool ShowChildOp=false;

        /// <summary>
        /// Holds only the rows of the current page; each search replaces it.
        /// </summary>
        List<csPersonDetailbongah> lstCustomerCardex = new List<csPersonDetailbongah>();
        /// <summary>
        /// These filters are fixed in the constructor and reused by every page load.
        /// </summary>
        private long? customercoding;
        private int customerid;
        private DateTime? startdate;
        private DateTime? enddate;
        csLanguageManage Lang = new csLanguageManage();
        GetReportLoad LoadOperation = new GetReportLoad();

        int CardexType = 0;
        /// <summary>
        /// Passed as the first argument to GetPrintFile to choose which print buttons appear.
        /// </summary>
        private Int32 atf = 63;
        public UcReportCustomerCardexBongah(int _customerid,long? _customercoding,DateTime? _startDate, DateTime? _endDate)
		{
			this.InitializeComponent();
            customercoding = _customercoding;
            customerid = _customerid;
            startdate = _startDate;
            enddate = _endDate;
            csSettDevGrid GridSetting = new csSettDevGrid();
            // Restores the column layout stored under key 177; Expander_Collapsed_1 saves under
            // the same key, so the two keys must stay equal.
            GridSetting.LoadGridSetting(grdCardex.Columns.ToList(), 177);

            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportCustomerCardexBongah));
            
            // Runs after the command exists and performs the first search, so the grid is filled
            // as soon as the control is built.
            PagingInitial();
        }
        private void PagingInitial()
        {
            try
            {
                // The pager raises this command and it routes up to this control, where the
                // binding below calls OnChangeIndexCommandHandler.
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding cb = new CommandBinding(this.changedIndex);
                cb.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cb);

                // The pager needs the total count to work out how many pages there are, so it is
                // set from the first search's result.
                ucPaging.TotalCount = SearchCustomer();

            }
            catch (Exception)
            {}
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = this.ucPaging.PageIndex;
            int pageSize = this.ucPaging.PageSize;
            // SearchCustomer reads PageIndex and PageSize from the pager itself, so a page change
            // only needs to rerun it and refresh the total.
            ucPaging.TotalCount = SearchCustomer();
           
        }
        #endregion

        /// <summary>
        /// Loads the customer header first, because Load_Customer_Coding also outputs the document
        /// remain that LoadCustomerCardex needs. The remain is passed on even when no customer is
        /// found. If loading the customer throws, the error is reported, 0 is returned and the grid
        /// keeps its previous rows.
        /// </summary>
        private int SearchCustomer()
        {
            int total = 0;
            try
            {
                decimal? documentRemain;
                var cus = LoadOperation.Load_Customer_Coding(customercoding, customerid,out documentRemain);
                if(cus!=null)
                {
                    // The "#,##" format groups thousands, so 1234567 shows as "1,234,567". A
                    // remain of exactly 0 formats as an empty string, the same text as a null
                    // remain.
                    txbRemain.Text = documentRemain != null ? documentRemain.Value.ToString("#,##") : "";
                    txbName.Text =cus.Customer_Name + "  " + cus.Customer_family;
                    txbCode.Text = cus.Customer_CustomerCode.ToString();
                    txbDate.Text = DateTime.Now.ToShortDateString();
                    // A null start or end date leaves its box empty.
                    txbStartDate.Text = startdate != null ? startdate.Value.ToShortDateString():null;
                    txbEndDate.Text =enddate != null? enddate.Value.ToShortDateString():null ;
                }
                lstCustomerCardex = new GetHavaleBongah().LoadCustomerCardex(customerid, documentRemain, startdate, enddate,ucPaging.PageIndex, ucPaging.PageSize, out total);
                // Unbinding first makes the grid drop the old page before the new list is bound.
                grdCardex.ItemsSource=null;
                grdCardex.ItemsSource = lstCustomerCardex;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return total;
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {

            // Loaded can fire more than once, so the panel is cleared before buttons are built
            // again. Click handlers are attached only to the new buttons, so none are doubled.
            stpPrint.Children.Clear();
            List<csReportFilePrint> lstBtnPrintFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
            foreach (csReportFilePrint item in lstBtnPrintFile)
            {
                stpPrint.Children.Add(item.pButton);
            }

            // Every print button routes to the same handler, which tells them apart by their Tag.
            foreach (var item in stpPrint.Children)
            {
                (item as Button).Click += new RoutedEventHandler(ucReportPersonDetailBongah_Click);
            }
            
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first print file. It does nothing
            // when no print buttons were loaded.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button button = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);
                ucReportPersonDetailBongah_Click(button, null);
            }
        }

        private void ucReportPersonDetailBongah_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each button's Tag holds the name of the report page to print.
                string pageName = ((sender as Button).Tag).ToString();
                // Uses the grid's current filter and sort, so the printout follows what is on
                // screen. Rows with an AccountingDocID of 0 or less are left out of it.
                var records = GridManager<csPersonDetailbongah>.GetFilteredSortData(grdCardex);
                new csPrintPrepare().PersonDetailBongahPrint(pageName, SharedClassStatic.USID,startdate,enddate,ToolTip?.ToString(),records.Where(w=>w.AccountingDocID>0).ToList());
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        
       

        private void updateTotal1()
        {
            try{
               
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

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
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
      
      

        private void btnShowAction_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // The selected row's Refer picks which editor opens, and its bongahId is passed as
                // the record to show. A Refer value that matches no case opens nothing.
                switch ((grdCardex.SelectedItem as csPersonDetailbongah).Refer)
                {
                    case (int)SharedClass.Referrer.ReceiveBongah:
                    // Receive and pay rows of this kind share one editor, which gets the row's
                    // Refer, or 0 when Refer is null.
                    case (int)SharedClass.Referrer.PayBongah:

                        Window window = new Window();
                        window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        ucHavaleBongah havaleBongah = new ucHavaleBongah((grdCardex.SelectedItem as csPersonDetailbongah).Refer ?? 0, false, 57, (grdCardex.SelectedItem as csPersonDetailbongah).bongahId);
                        window.Content = havaleBongah;
                        window.ShowDialog();
                        break;
                    case (int)SharedClass.Referrer.TransferBongah:
                    // Both transfer kinds open the transfer editor in the same way.
                    case (int)SharedClass.Referrer.TransferBongah1:
                        Window winTransfer = new Window();
                        winTransfer.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        ucTransferBongah transferBongah = new ucTransferBongah((grdCardex.SelectedItem as csPersonDetailbongah).Refer ?? 0, false, true, (grdCardex.SelectedItem as csPersonDetailbongah).bongahId);
                        winTransfer.Content = transferBongah;
                        winTransfer.ShowDialog();
                        break;
                    // Plain receive and pay rows open their edit forms with an amount of 0m.
                    case (int)SharedClass.Referrer.Receive:
                        {
                            Window window1 = new Window();
                            window1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            ucEditRecive rec = new ucEditRecive((grdCardex.SelectedItem as csPersonDetailbongah).bongahId, 0m, new ucReceive(), true, false);
                            window1.Content = rec;
                            window1.ShowDialog();
                            break;
                        }
                    case (int)SharedClass.Referrer.Pay:
                        {
                            Window window1 = new Window();
                            window1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            ucEditPay p = new ucEditPay((grdCardex.SelectedItem as csPersonDetailbongah).bongahId, 0m, true, false, false);
                            window1.Content = p;
                            window1.ShowDialog();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShowDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected, no window opens.
                if (grdCardex.SelectedItem != null)
                {
                    Window window = new Window();
                    window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // Opens the accounting document linked to the row at the row's page number, as
                    // a modal dialog.
                    ucEditAccountingDocument doc = new ucEditAccountingDocument((grdCardex.SelectedItem as csPersonDetailbongah).AccountingDocID, (grdCardex.SelectedItem as csPersonDetailbongah).PageNumber, false, false, false);
                    doc.btnCancel.IsEnabled = true;
                    window.Content = doc;
                    window.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            csSettDevGrid GridSetting = new csSettDevGrid();
            // Saves the layout under key 177, the key the constructor loads from.
            GridSetting.SaveGridSetting(grdCardex.Columns.ToList(), 177);
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through its table view tbView. The value 1090 is passed to this
                // call and to the Excel export alike.
                new csGeneralSettingControlOperation().PrintDev(grdCardex, tbView, 1090);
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
                // Exports the grid to Excel under a fixed title string.
                new csGeneralSettingControlOperation().ExcelExport(grdCardex, "کاردکس تعدادی-بنگاه", 1090);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
