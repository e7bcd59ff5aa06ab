/*
 * A WPF user control that reports installments for an optional date range and an optional
 * customer. SearchInstallmentDetail builds the filters from the date and time pickers and the
 * customer combo, passes them to csRemainInstallmentManager.GetInstallMentsReport, and binds the
 * result to grdInstallment. The constructor loads the saved column layout and runs one search;
 * collapsing the expander saves the layout under the same key, 167. Print buttons are built from
 * print files when the split button loads, and all printing and exporting read the grid's current
 * rows. The selected row can be opened in a modal installment window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass;
using Report.fld_Report;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_Edits;
using Design.DefinitionsWindows.fld_Edits.fld_Installment;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.GartevelMessageBox;

namespace Design.DefinitionsWindows.fld_Reports.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucSearchRemainInstallment.xaml
    /// </summary>
    public partial class ucSearchRemainInstallment : UserControl
    {
        readonly System.Windows.Input.RoutedUICommand changedIndex;
        List<csInstalmentDetail> lstInstallmentResult = new List<csInstalmentDetail>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built in
        /// splbtnPrint_Loaded_1.
        /// </summary>
        int atf=140;


        public ucSearchRemainInstallment()
        {
            InitializeComponent();
            // When user option 452 is true, stpTime is made visible; otherwise its visibility is
            // left as the markup sets it.
            if (new ClassUserOptions().CheckOption_BooleanValue(452, null))
            {
                this.stpTime.Visibility = Visibility.Visible;
            }
            cmbCustomer.TabIndex = 1;
            cmbCustomer.Focus();

          
            try
            {
                csSettDevGrid csset = new csSettDevGrid();
                // Key 167 is the same key Expander_Collapsed_1 saves under, so column changes the
                // user made last time are restored here.
                csset.LoadGridSetting(grdInstallment.Columns.ToList(), 167);
                // Only the hour and minute of these pickers are read by SearchInstallmentDetail,
                // so the day used here does not matter; the defaults give a range from 00:00 on
                // the start day to 23:59 on the end day.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);

                changedIndex = new System.Windows.Input.RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchRemainInstallment));
                // Runs the query once so the grid is filled when the control opens, using whatever
                // filter values the controls hold at this point.
                SearchInstallmentDetail();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public object frmPass = null;
        private void SearchInstallmentDetail()
        {
            try
            {


                int? CustomerCode = null, PreiodNumberFrom = null, PreiodNumberTo = null;
                decimal? Price = null, PriceAdget = null;
                var reportManager = new csRemainInstallmentManager();
                // starttime and endtime fold the time pickers into the picked day, with 00:00 and
                // 23:59:59 as defaults when a picker is empty; the query below is passed these
                // values, or null when the matching date picker is empty.
                DateTime startdate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1, 0, 0, 0);
                // Seconds are forced to 0 here and to 59 for the end time, so a start picker of
                // 08:30 gives the picked day at 08:30:00, and an end picker of 17:15 gives
                // 17:15:59.
                DateTime starttime = new DateTime(startdate.Year, startdate.Month, startdate.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 0);

                DateTime enddate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime endtime = new DateTime(enddate.Year, enddate.Month, enddate.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour, tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);

                if (PreiodNumberFrom > PreiodNumberTo || Price > PriceAdget)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Only the date parts are compared, so a range on one day whose start time is
                // later than its end time, such as 18:00 to 09:00, passes this check.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The customer id is sent only when ucCustomer holds a nonzero Customer_ID and the
                // combo's selected index is above 0; otherwise the CustomerCode local, still null
                // here, is sent.
                grdInstallment.ItemsSource = reportManager.GetInstallMentsReport(dtpStart?.SelectedDateTime == null ? (DateTime?)null : starttime, dtpEnd?.SelectedDateTime == null ? (DateTime?)null : endtime,
                    (ucCustomer.CustomerCode.Customer_ID != 0 && cmbCustomer.SelectedIndex > 0) ? (int?)ucCustomer.CustomerCode.Customer_ID : CustomerCode);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchInstallmentDetail();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clearing the selection on open means the combo only shows a customer again if
        /// DropDownClosed sets an index, and focus moves to the customer name search box.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }
        /// <summary>
        /// Index 0 is kept as it is; otherwise index 1 is chosen when ucCustomer has a customer
        /// with ID above 0. If neither holds, the selection stays cleared from DropDownOpened, so
        /// the index is not above 0 and SearchInstallmentDetail sends no customer.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (ucCustomer.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// رویداد کلیدی فشرده شدن که لیست سربرگهای جستجو را باز و بسته می کند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens a closed dropdown, but closes an open one only when the customer
                // search text is empty, so a space can still be typed into a name being searched.
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucCustomer.txtSearchCuName.Text == "")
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
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// لود ساب منو برای پرینت آماده شده
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps buttons from being added twice if Loaded is raised again.
                stpPrint.Children.Clear();

                csReportFilePrint reportManager = new csReportFilePrint();
                List<csReportFilePrint> buttonReportPrint = reportManager.GetPrintFile(atf, "", 0);
                foreach (var item in buttonReportPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child is cast to Button, and each one is wired to the same print handler,
                // which tells them apart by their Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReportSaleBuy1_Click);
                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// پرینت گزارش اقساط پرداخت نشده
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucReportSaleBuy1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag selects which print file is used.
                string print = (sender as Button).Tag.ToString();
                csPrintPrepare pInstallmentRemain = new csPrintPrepare();
                // The raw date picker values are passed, not the combined start and end times used
                // by the search, and the rows are taken from the grid only if its ItemsSource is a
                // List of csInstalmentDetail.
                pInstallmentRemain.InstallmentRemainPrint(print, SharedDLL.SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), grdInstallment.ItemsSource as List<csInstalmentDetail>);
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
                // Clicking the main part of the split button prints with the first dropdown
                // button; nothing happens if no print files were loaded. The event args passed on
                // are null, which the print handler does not read.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var itm = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuy1_Click(itm, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// پرینت داده های گزارش اقساط پرداخت نشده
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation g = new csGeneralSettingControlOperation();
                // 1065 is the same code passed to ExcelExport below.
                g.PrintDev(grdInstallment, viewdev, 1065);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// خروجی اکسل گرفتن از داده های گزارش 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation g = new csGeneralSettingControlOperation();
                g.ExcelExport(grdInstallment, "اقساط پرداخت نشده", 1065);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ShowInstalment();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// نمایش پنجره ی مشاهده قسط
        /// </summary>
        private void ShowInstalment()
        {
            try
            {
                // With no row selected, nothing opens.
                if (grdInstallment.SelectedItem != null)
                {
                    // The window is opened for the selected row's IdInstalment. Save, detail,
                    // invoice edit and prepayment buttons, the receive column and the customer
                    // combo are hidden, print stays visible, and the customer name and code are
                    // shown as text instead.
                    ucEditInstallment ucEditInstallment = new ucEditInstallment((grdInstallment.SelectedItem as csInstalmentDetail).IdInstalment, true, new ucReceive(), true);
                    System.Windows.Window frm = new Window();

                    ucEditInstallment.btnSave.Visibility = Visibility.Collapsed;
                    ucEditInstallment.btnShowDetail.Visibility = Visibility.Collapsed;
                    ucEditInstallment.splbtnPrint.Visibility = Visibility.Visible;
                    ucEditInstallment.btnEditFactir.Visibility = Visibility.Collapsed;
                    ucEditInstallment.btnPrePayment.Visibility = Visibility.Collapsed;
                    ucEditInstallment.colEditRecive.Visibility = Visibility.Collapsed;
                    ucEditInstallment.cmbCustomer.Visibility = Visibility.Collapsed;
                    ucEditInstallment.txbCustomerName.Text = (grdInstallment.SelectedItem as csInstalmentDetail).CustomerName + " " + (grdInstallment.SelectedItem as csInstalmentDetail).CustomerCode;
                    ucEditInstallment.txbHeader.Text = Lang.ChangLanguage("Message.FindInstallment", "مشاهده قسط");
                    // The window copies this control's font, and ShowDialog blocks until it is
                    // closed.
                    frm.Content = ucEditInstallment; frm.FontFamily = this.FontFamily; frm.FontSize = this.FontSize;
                    frm.ShowDialog();


                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdInstallment_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter opens the selected installment only when the grid's CurrentCellValue is
                // null.
                if (grdInstallment.CurrentCellValue == null)
                {
                    btnShow_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// ذخیره کردن
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csSettDevGrid ss = new csSettDevGrid();
                // Saved under key 167, the key the constructor loads, so the column layout carries
                // over to the next time the control is opened.
                ss.SaveGridSetting(grdInstallment.Columns.ToList(), 167);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        
         private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // getKey sets the static KeyboardShortcut.KeyOperation from the pressed key. Only
                // the search operation is handled, and only while btnSearch is enabled; any other
                // operation falls through without effect.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
