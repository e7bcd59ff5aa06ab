/*
 * Shows an aggregated factor report in a WPF grid, filtered by a start and end date picker and by
 * referId, where 1 picks one set of access, log, print and export codes and any other value picks
 * the other. The constructor that takes referId restores the saved column layout and runs the
 * search at once. The search button and the Enter key run it again. The print drop-down is filled
 * with buttons built from the report files for atf, and each button checks access, prints the
 * grid's visible rows and writes a log entry. Every handler passes exceptions to
 * ClassExceptions.exeption instead of throwing them.
 */
using AccountingDataContext;
using AsanControls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls
{
    public partial class UcReportSaleAggregation : UserControl
    {
        /// <summary>
        /// Last search result bound to the grid; each search replaces it with a new list.
        /// </summary>
        List<csFactorAggregate> lstFactorResult = new List<csFactorAggregate>();
        csLanguageManage Lang = new csLanguageManage();

        int referId = 0;
        /// <summary>
        /// Passed to GetPrintFile to choose which print files fill the drop-down.
        /// </summary>
        int atf = 88;
        /// <summary>
        /// `new UcReportSaleAggregation()` binds to this overload, not the optional-parameter one,
        /// so referId stays 0 and no grid settings are loaded or search run.
        /// </summary>
        public UcReportSaleAggregation()
        {
            InitializeComponent();
        }
        public UcReportSaleAggregation(int _referId = 0)
        {
            referId = _referId;
            InitializeComponent();
            try
            {
                // Layout key 132 matches the one SaveGridSetting uses on collapse, so the columns
                // are restored before the first rows arrive.
                new csSettDevGrid().LoadGridSetting(grdSaleBuy1.Columns.ToList(), 132);
                SearchFactorDetail();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// The return value is 0 on every path, and callers ignore it.
        /// </summary>
        int SearchFactorDetail()
        {
            int result = 0;
            try
            {

                int? stateId = null;
                DateTime startDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1), startDate1 = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                DateTime endDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100), endDate1 = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);

                // Only dates are compared, and only when both pickers are set. Start 2nd and end
                // 1st shows the error and returns, leaving the grid unchanged; the same day with a
                // later start time passes.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return 0;
                }

                // The raw nullable picker values are passed, not the defaulted start and end
                // values above; stateId is always null here.
                lstFactorResult = new ClassFillMyForm().GetFactorsAggregation(stateId, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, referId);
                // Clearing the source first makes the grid drop its old rows before it binds the
                // new list.
                grdSaleBuy1.ItemsSource = null;
                grdSaleBuy1.ItemsSource = lstFactorResult;

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return result;
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchFactorDetail();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, and clearing first stops the buttons from being
                // added twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Each child is cast to Button; a child of another type would throw, and the catch
                // below would stop the wiring.
                foreach (var child in stpPrint.Children)
                {
                    (child as Button).Click += new RoutedEventHandler(ucReportSaleBuyAggregate_Click);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void ucReportSaleBuyAggregate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // referId 1 checks access code 491 and any other value checks 492; the same choice
                // picks the log code below.
                if (referId == 1 ? csForSetting.CheckAccessUser(491) == false : csForSetting.CheckAccessUser(492) == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The clicked button's Tag carries the print file name; a null Tag throws and is
                // caught.
                string fileName = (sender as Button).Tag.ToString();
                // Prints the rows as the grid now shows them, after the user's filter and sort,
                // rather than lstFactorResult.
                var factorAggregate = SharedDLL.fld_ControlClass.classes.GridManager<csFactorAggregate>.GetFilteredSortData(grdSaleBuy1);
                new csPrintPrepare().SaleBuyAggrigatePrint(fileName, SharedDLL.SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), factorAggregate);
                new csSaveLog().SaveLog(referId == 1 ? 491 : 492, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The main part of the split button prints with the first drop-down entry and does
                // nothing while the list is empty. The handler does not read e, so null is passed
                // for it.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuyAggregate_Click(btn, null);
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The code 1028 or 1029 follows the same referId rule as the Excel export.
                new csGeneralSettingControlOperation().PrintDev(grdSaleBuy1, viewdev, referId == 1 ? 1028 : 1029);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdSaleBuy1, referId == 1 ? "دفتر خرید تجمیعی" : "دفتر فروش تجمیعی", referId == 1 ? 1028 : 1029);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under 132, which the constructor reloads next time.
                new csSettDevGrid().SaveGridSetting(grdSaleBuy1.Columns.ToList(), 132);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets the static KeyOperation read on the next line, so it must be called
                // first.
                KeyboardShortcut.getKey((int)e.Key);
                var keyOp = KeyboardShortcut.KeyOperation;
                switch (keyOp)
                {
                    case KeyOperationM.Enter:
                        // Enter runs the search only while the search button is enabled.
                        if (btnSearch.IsEnabled == true)
                            btnSearch_Click_1(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
