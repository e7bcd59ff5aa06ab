/*
 * Shows per-person payroll totals in a grid, lets the user narrow them by name or personnel
 * number, and prints or exports them. Searching fetches rows from SumBill into the result field,
 * which always holds the full unfiltered set. The text filter rebinds the grid to a subset of
 * result, while report printing, table printing and Excel export read whatever the grid currently
 * shows. Column layout is loaded in the constructor and saved when the expander collapses, both
 * under the same key.
 */
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using ReportPayroll.Class;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
using sharedControl = SharedDLL.fld_Control.fld_OnDemandControl;
using Stimulsoft.Report;

namespace ReportPayroll
{
    /// <summary>
    /// Interaction logic for ReportSummaryBillList.xaml
    /// </summary>
    public partial class ReportSummaryBillList : UserControl
    {
        /// <summary>
        /// Full rows from the last search. The name filter always starts from this list, so
        /// emptying the filter text brings back every row with non-null name and number.
        /// </summary>
        private List<SummaryPayroll> result;
        public ReportSummaryBillList()
        {
            InitializeComponent();

            sharedControl.csSettDevGrid grdSetting = new sharedControl.csSettDevGrid();
            // Must run after InitializeComponent so that grdMain and its columns exist.
            // Expander_Collapsed_1 saves under the same key, so layout saved there is what this
            // call restores.
            grdSetting.LoadGridSetting(grdMain.Columns.ToList(), 189);

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The first load searches with neither a start nor an end date, so the grid is filled
            // before the user picks a range.
            Searching(null,null);
        }

        #region -> btnSearch_Click

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {

            // Only the date part of each picker is passed, and an empty picker gives null for that
            // bound.
            Searching(dtpStart.SelectedDateTime?.Date, dtpEnd.SelectedDateTime?.Date);

        }

        private void Searching(DateTime? startSate, DateTime? endDate)
        {
            // Replacing result and rebinding drops any filter applied by txtFullName, so the grid
            // shows all rows even if the filter box still holds text.
            result = new Class.ClassFillMyFormSp.ClassSp().SumBill(startSate, endDate).ToList();
            // Clearing ItemsSource first makes the grid drop its old binding before the new list
            // is attached.
            grdMain.ItemsSource = null;
            grdMain.ItemsSource = result;
        }

        #endregion

        #region -> btnPrint_Click

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies the rows the grid currently shows, so a filtered view prints only the
                // filtered rows. If ItemsSource is not a List<SummaryPayroll>, the cast gives
                // null, ToList throws, and the catch reports it.
                var list = (grdMain.ItemsSource as List<SummaryPayroll>).ToList();
                StiReport report = new StiReport();

                // When the PrintPayRoll folder under the working directory is missing, nothing is
                // shown and no log entry is written.
                if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                {

                    report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\SummaryBillList.mrt");
                    // The list is registered as SummaryBill before Compile so the template can
                    // bind to it. The log entry is saved only after the report has been shown.
                    report.RegBusinessObject("SummaryBill", list);
                    report.Compile();
                    report.Show();

                    ClassSettings settings = new ClassSettings();
                    settings.SaveLog(1707);
                }

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        #endregion

        #region -> txtFullName_TextChanged_1

        private void txtFullName_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            try
            {
                string Pname = this.txtFullName.Text??"";
                // Matching uses string.Contains, which is case-sensitive, and empty text matches
                // every row. A row whose name or personnel number is null throws here, and the
                // catch reports it instead of filtering.
                grdMain.ItemsSource = result.Where(b =>
                 b.P_FullName.Contains(Pname) ||b.P_PesonalNumber.Contains(Pname)
                ).ToList();

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        #endregion

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                sharedControl.csSettDevGrid grdSetting = new sharedControl.csSettDevGrid();
                // Saves the current column layout under the key the constructor loads from, so the
                // next construction of this control can restore it.
                grdSetting.SaveGridSetting(grdMain.Columns.ToList(), 189);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        #region -> MenuPrintTable_Click
        private void MenuPrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation ope = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Delegates printing to the shared grid operation, using the same number this
                // control passes to SaveLog and ExcelExport.
                ope.PrintDev(grdMain, tbGridControl, 1707);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        #endregion

        #region -> MenuExcelExport_Click
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation ope = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Exports the grid as currently shown, filtered or not, with the Persian title
                // text given here.
                ope.ExcelExport(grdMain, "مجموع لیست فیش حقوقی", 1707);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        #endregion
    }

    /// <summary>
    /// Row model for one person's summed payroll figures. The grid, the name filter and the
    /// report's SummaryBill business object all read these properties.
    /// </summary>
    public class SummaryPayroll
    {
        public int Row { get; set; }
        public int? P_PesonalID { get; set; }
        public string P_PesonalNumber { get; set; }
        public string P_FullName { get; set; }
        public double P_SumInsurance { get; set; }
        public double P_SumKasri { get; set; }
        public double P_SumAbsence { get; set; }
        public double P_SumDaysOfWorking { get; set; }
        public double P_SumIncomes { get; set; }
        public double P_sumPadash { get; set; }
        public double P_sumSanavat { get; set; }
        public double P_sumMaskan { get; set; }
        public double P_sumGrocery { get; set; }
        public double P_sumBon { get; set; }
        public double P_sumtranportation { get; set; }
        public double P_sumGravityRight { get; set; }
        public double P_sumPorsant { get; set; }
        public double P_sumShift { get; set; }
        public double P_sumRefahi { get; set; }
        public double P_sumChildren { get; set; }
        public double P_sumLunch { get; set; }
        public double P_sumTimeOver { get; set; }
        public double P_sumHolidayOver { get; set; }
        public double P_sumNightOver { get; set; }
        public double P_sumMission { get; set; }
        public double P_sumFamilyRight { get; set; }
        public double P_sumEncourage { get; set; }
        public double P_sumOtherMazaya { get; set; }
        public double P_sumBossRight { get; set; }
        public double P_sumDorkari { get; set; }
        public double P_sumSanavatDays { get; set; }
        public double P_sumDayOffNopay { get; set; }
        public double P_sumTobikhi { get; set; }
        public double P_sumLoan { get; set; }
        public double P_sumSick { get; set; }
        public double P_sumTax { get; set; }
        public double P_sumKasrBimeTakmily { get; set; }
        public double P_SumBaseIncomes { get; set; }
        public double? P_SumKasrShodeha { get; set; }
        public double P_SumEzafeShodeha { get; set; }
        public double? P_SumEidi { get; set; }
        public double? P_sumEidiTasvieShode { get; set; }
    }
}
