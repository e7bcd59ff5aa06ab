/*
 * Shows a combined sale and return report in a DevExpress grid, filtered by a date and time range
 * and optionally by customer, product and visitor. SearchBuyFactor reads the filter controls,
 * queries through ClassFillMyForm and rebinds the grid; it runs once from the constructor and
 * again from the search button. Print buttons are built from report files when the split button
 * loads, and each prints the grid's currently filtered and sorted rows under a header describing
 * the chosen filters. The customer and product combos host search controls, and their key and
 * drop-down handlers keep selection and focus in step with them.
 */
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportTotalSaleBuy.xaml
    /// </summary>
    public partial class UcReportTotalSaleBuy : System.Windows.Controls.UserControl
    {
        #region Variables

        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private bool isLoaded = false;
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts are offered.
        /// </summary>
        private int atf = 134;
        /// <summary>
        /// Holds the last query result; printing reads rows from the grid instead, through a local
        /// of the same name.
        /// </summary>
        List<csSaleAndReturn> lstAllFactor = new List<csSaleAndReturn>();
        csReportDetail lstHeader = new csReportDetail();

        #endregion Variables

        public UcReportTotalSaleBuy()
        {
            InitializeComponent();
            SearchBuyFactor();
        }

        #region Method
        /// <summary>
        /// Always returns 0, both after an invalid range and after a query. Open-ended ranges are
        /// widened: with no start date the range begins in the year 1800, and with no end date it
        /// runs to 100 years from now.
        /// </summary>
        private int SearchBuyFactor()
        {
            int ID = 0;
            try
            {
                int? visitorCode = null;
                DateTime StartDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // Seconds are fixed at 00 for the start and 59 for the end, and missing times
                // default to 00:00 and 23:59, so one picked day with no times covers that whole
                // day up to 23:59:59.
                DateTime start = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 00);
                DateTime EndDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime end = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Checked only when both dates are set, and only on their date parts, so a
                // same-day range whose start time is after its end time is not rejected here.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
               dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // Index 0 in each combo means no filter: customer and product codes are then
                // passed as empty strings and the visitor as null. Otherwise the visitor id is
                // parsed from the selected item's Tag.
                lstAllFactor = new ClassFillMyForm().GetReportFActorSaleReturn(

                   CustomerFrm.CustomerCode?.ID != 0 && cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.Code.ToString() : "",
                   ProductFrm.SelectedProduct?.Product_ID != 0 && cmbProduct.SelectedIndex > 0 ? ProductFrm.SelectedProduct.Product_Code.ToString() : "",
                   cmbVisitor.SelectedIndex > 0 ? (int?)int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : visitorCode,
                   start,
                   end);

                // Clearing the source first makes the grid drop the old rows before it binds the
                // new list.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstAllFactor;
                grdFactor.Focus();

            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return ID;
        }

        #endregion Method

        #region Events Button

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation()
                        .PrintDev(grdFactor, viewdev, 849);
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdFactor, "دفتر فروش تجمیعی 2", 849);
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {

            try
            {
                // Saves the grid's current column layout through SaveGridSetting each time the
                // expander collapses.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(this.grdFactor.Columns.ToList(), 163);

            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }


        #region PrintButton

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so that each Loaded event rebuilds the list instead of appending
                // duplicates. Every child is then cast to Button and wired to
                // ucSearchFactor_Click; a child that is not a Button would throw, and the
                // exception would be reported.
                stpPrint.Children.Clear();
                List<csReportFilePrint> ReportFile;
                ReportFile = new csReportFilePrint().GetPrintFile(this.atf, "", 0);
                foreach (csReportFilePrint item in ReportFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new RoutedEventHandler(this.ucSearchFactor_Click);
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string defaultReportPath = "چاپ فاکتورهای تجمیعی";

                // Nothing prints unless a grid row is selected. Even then, the rows printed are
                // all rows left after the grid's filter and sort, not only the selected one. The
                // clicked button's Tag holds the report path.
                if (grdFactor.SelectedItem != null)
                {
                    string Path = (sender as System.Windows.Controls.Button).Tag.ToString();
                    csSearchHeader lstsh = new csSearchHeader
                    {
                        CustomerName = cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.Name + CustomerFrm.CustomerCode.Family : null,
                        VisitorName = cmbVisitor.SelectedIndex > 0 ? (cmbVisitor.SelectedItem as ComboBoxItem).Content.ToString() : null,
                        ProductName = cmbProduct.SelectedIndex > 0 ? ProductFrm.SelectedProduct?.Product_Name?.ToString() : null,
                        StartDate = dtpStart.SelectedDateTime?.Date,
                        EndDate = dtpEnd.SelectedDateTime?.Date,

                    };
                    List<csSaleAndReturn> lstAllFactor = GridManager<csSaleAndReturn>.GetFilteredSortData(grdFactor);

                    new csPrintPrepare().ShowSellRetunPrint(Path, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, defaultReportPath, lstAllFactor, lstsh);


                    // A log entry with the date range is written after each print request.
                    new SharedDLL.csSaveLog().SaveLog(849, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the split button itself uses the first generated print button as the
            // default layout; the event args are passed as null, which ucSearchFactor_Click does
            // not read.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                this.ucSearchFactor_Click(btn, null);
            }
        }
        #endregion PrintButton

        private void cmbVisitor_Loaded(object sender, RoutedEventArgs e)
        {
            // isLoaded is set inside the loop, so an empty visitor list leaves it false and the
            // combo is filled again on the next Loaded event.
            if (isLoaded == false)
            {
                List<ComboBoxItem> Items = new LoadComboBoxes().LoadVisitor();
                foreach (ComboBoxItem Item in Items)
                {
                    cmbVisitor.Items.Add(Item);
                    this.isLoaded = true;
                }
            }

        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed drop-down. On an open one, Space closes it only while the
            // customer search box is empty, so a space typed within a search term reaches the box.
            // Return moves focus onward.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // Does nothing when no UIElement has keyboard focus.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            // Index 0 is kept. Otherwise, once a customer with a positive ID is chosen, index 1 is
            // selected so the combo shows a selection again after DropDownOpened cleared it.
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (CustomerFrm.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection lets the closing handler choose index 0 or 1 afresh, and
            // focus goes to the search text box so typing can start at once.
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Same Space and Return handling as the customer combo, checked against the product
            // search box.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ProductFrm.txtSearchAll.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedIndex == 0)
            {
                cmbProduct.SelectedIndex = 0;
            }
            else if (ProductFrm.SelectedProduct?.Product_ID > 0)
            {
                cmbProduct.SelectedIndex = 1;
            }
        }

        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Same pattern as the customer combo: clear the selection and focus the product search
            // box.
            cmbProduct.SelectedItem = null;
            ProductFrm.txtSearchAll.Focus();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchBuyFactor();
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }
        #endregion Events Button
    }
}
