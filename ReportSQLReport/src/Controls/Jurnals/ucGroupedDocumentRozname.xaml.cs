/*
 * A WPF control that loads per-account debit and credit totals from the usp_GroupedRoznameReport
 * stored procedure and shows them in a grid. The query is filtered by coding level, an optional
 * account code, the current user and a date range. The constructor restores the grid's column
 * layout and runs the first search, and the view button runs it again. When the print split button
 * loads, it is filled with layout buttons, and each of them prints the grid's current rows and
 * writes a log entry. Table printing and Excel export also work from the grid, and errors from
 * every handler go to ClassExceptions.exeption.
 */
using AccountingDataContext;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Windows.Controls;
using System.Data.Linq;

namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Interaction logic for ucGroupedDocumentRozname.xaml
    /// </summary>
    public partial class ucGroupedDocumentRozname : UserControl
    {
        /// <summary>
        /// Passed as the first argument of GetPrintFile when the print layout buttons are built.
        /// </summary>
        int atf = 132;

        public ucGroupedDocumentRozname()
        {
            InitializeComponent();

            // Uses the same key as SaveGridSetting in Expander_Collapsed_1, so the two must stay
            // matched; Search then fills the grid as soon as the control is created.
            new csSettDevGrid().LoadGridSetting(grdGrouped.Columns.ToList(), 158);
            Search();
        }

        void Search()
        {
            try
            {
                DateTime? dtpStartD = this.dtpStartDate.SelectedDateTime;
                // The start date is moved to midnight and the end date to 23:59:59, so the whole
                // end day falls inside the range; an empty picker passes null.
                DateTime? dtpStartDate = dtpStartD == null ? (DateTime?)null : new DateTime(dtpStartD.Value.Date.Year, dtpStartD.Value.Month, dtpStartD.Value.Day, 00, 00, 00);
                DateTime? dtpEndDate = null;
                if (this.dtpEndDate.SelectedDateTime != null)
                {
                    DateTime dtpEndD = this.dtpEndDate.SelectedDateTime.Value;
                    dtpEndDate = new DateTime(dtpEndD.Year, dtpEndD.Month, dtpEndD.Day, 23, 59, 59);

                }

                // cmbCodingLevel must have a selected item whose Tag converts to an int, or the
                // exception goes to the catch. The account code is sent only when a coding is
                // chosen with a nonzero Coding and the combo is past its first item; otherwise
                // null is sent.
                var _List = SharedClassStatic.asan_dbAsan7_Shared.usp_GroupedRoznameReport
                        (Convert.ToInt32((cmbCodingLevel.SelectedItem as ComboBoxItem).Tag), ucAccount.SelectCoding?.Coding != 0 && cmbAccountingCode.SelectedIndex > 0 ? ucAccount.SelectCoding?.Coding.ToString() : null, SharedClassStatic.USID, dtpStartDate, dtpEndDate).ToList();
                // Null sums and a null radif become 0, so no grid cell is left empty; this
                // projection runs only when ToList is called below.
                var result = _List.Select(l => new ClassGroupedDocumentRozname
                {
                    Title = l.Coding_Title,
                    Bedehkar = (decimal)(l.sumbedtor == null ? 0 : l.sumbedtor),
                    Bestankar = (decimal)(l.sumcreditor == null ? 0 : l.sumcreditor),
                    Coding = l.coding,
                    Row = l.radif == null ? 0 : Convert.ToInt64(l.radif)
                });

                // Setting null first detaches the old list before the new one is bound.
                grdGrouped.ItemsSource = null;
                grdGrouped.ItemsSource = result.ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbAccountingCode_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void cmbAccountingCode_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops repeated Loaded events from adding duplicate layout
                // buttons.
                stpPrint.Children.Clear();

                csReportFilePrint objReportFilePrint = new csReportFilePrint();
                List<csReportFilePrint> lstReportFilePrint = objReportFilePrint.GetPrintFile(this.atf, "", 0);

                foreach (csReportFilePrint button in lstReportFilePrint)
                {
                    stpPrint.Children.Add(button.pButton);
                }

                // Every layout button goes through the split button's click handler, which prints
                // with the clicked layout.
                foreach (dynamic item in stpPrint.Children)
                {
                    (item as Button).Click += splbtnPrint_Click_1;
                }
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
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    // When a layout button is clicked, it is the sender and is used. A click on
                    // the split button's own face sends the split button, which is not in the
                    // panel, so the first layout is used instead.
                    Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    ucGroupedDocumentRozname_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Column layout is saved only when the expander collapses.
            new csSettDevGrid().SaveGridSetting(grdGrouped.Columns.ToList(), 158);
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation objPub = new csGeneralSettingControlOperation();
                objPub.PrintDev(grdGrouped, viewdev, 1031);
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
                csGeneralSettingControlOperation objPub = new csGeneralSettingControlOperation();
                objPub.ExcelExport(grdGrouped, "دفتر کل تجمیعی", 1031);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucGroupedDocumentRozname_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string Tag = (sender as Button).Tag.ToString();
                string Content = (sender as Button).Content.ToString();

                // Prints the rows as they are currently filtered and sorted in the grid, not the
                // full query result.
                List<ClassGroupedDocumentRozname> lstData = GridManager<ClassGroupedDocumentRozname>.GetFilteredSortData(grdGrouped);//گرفتن لیست اطلاعات موجود در گرید ویو

                csPrintPrepare printPrepare = new csPrintPrepare();
                // The clicked button's Tag selects the layout. The dates are passed as picked,
                // without the midnight and 23:59:59 adjustment that Search applies.
                printPrepare.GroupedDocumentPrint(Tag, SharedClassStatic.USID, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, this.ToolTip?.ToString(), lstData.ToList(), Content);

                csSaveLog objSLog = new csSaveLog();
                // The log is written only after the print call returns; if printing throws, the
                // catch skips it.
                objSLog.SaveLog(852, 0, null, null, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
