/*
 * Shows a leave summary in a grid and prints it as a report. SearchSummary turns the two date
 * pickers and two combo boxes into optional filters, asks Getleavesummary for the rows and binds
 * them to grdSummaryLeave. It runs once on construction and again on each search click. PrintSet
 * reads the grid's current ItemsSource back and passes it, with a header object, to a Stimulsoft
 * template, so printing shows whatever the last search produced.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL;
using SharedDLL.Payroll;
using Stimulsoft.Report;
using SharedDLL.TranslateLanguage.Classes;

namespace  ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for uc_leave_in_summary.xaml
    /// </summary>
    public partial class uc_leave_in_summary : UserControl
    {
        private readonly csLanguageManage Lang = new csLanguageManage();

        public uc_leave_in_summary()
        {
            InitializeComponent();
            // Runs with the pickers' initial values, so the grid is filled before the user presses
            // search.
            SearchSummary();
        }

        private void SearchSummary()
        {
            try
            {
                // The check applies only when both dates are set; if either is empty the search
                // goes on with that bound passed as null.
                if (dtpStart.SelectedDateTime.HasValue && dtpEnd.SelectedDateTime.HasValue &&
            dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Cleared first so that, if the query throws, the grid is left empty rather than
                // showing rows for earlier filters.
                grdSummaryLeave.ItemsSource = null;
                bool? personStatus = null;
                // Index 1 maps to false and 2 to true; any other index, including no selection,
                // leaves null so no person-status filter is sent.
                if (cmbPersonalState.SelectedIndex == 1)
                    personStatus = false;
                else if (cmbPersonalState.SelectedIndex == 2)
                    personStatus = true;

                bool? Daily_Hourly = null;
                // Here index 0 maps to true and 1 to false, the reverse of the status combo above;
                // any other index sends null.
                if (cmbTypeLeave.SelectedIndex == 0)
                    Daily_Hourly = true;
                else if (cmbTypeLeave.SelectedIndex == 1)
                    Daily_Hourly = false;

                grdSummaryLeave.ItemsSource = new Class.ClassFillMyFormSp.ClassSp()
           .Getleavesummary(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, personStatus, Daily_Hourly);

            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchSummary();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void ButtonPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintSet();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        public void PrintSet()
        {
            StiReport report = new StiReport();
            // When the PrintPayRoll folder is missing, nothing is printed and no message is shown.
            if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
            {
                HeaderReport Headers = new HeaderReport(
                    "خلاصه مرخصی های استفاده شده",
                    (cmbPersonalState.SelectedItem as ComboBoxItem).Content.ToString(),
                    dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

                report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\Leave_in_Summery.mrt");
                report.RegBusinessObject("HeaderRep", "HeaderRep", "HeaderRep", Headers);
                // If ItemsSource is not a List of LeaveSummary, the as-cast registers null and the
                // template gets no rows.
                report
                    .RegBusinessObject("Summery", grdSummaryLeave.ItemsSource
                    as List<Class.ClassParoll.LeaveSummary>);
                // The template is compiled only after both objects are registered under
                // "HeaderRep" and "Summery", the names it must reference.
                report.Compile();
                report.Show();
            }
        }
    }
}
