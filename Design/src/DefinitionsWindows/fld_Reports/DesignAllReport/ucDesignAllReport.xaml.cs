/*
 * Shows the print reports loaded through GetLoadPrint in a grid, filters them by search text, and
 * opens dialogs to add, edit, export or import them. The AllReport field holds the last loaded
 * list and is what searching and the export/import refer numbers are computed from. After most
 * actions the list is reloaded, often by calling the Loaded handler directly with null arguments.
 * Restore and update actions rewrite report files through csReportFilePrint and then pass a refer
 * number to CreateDataBase. Unloading the control empties the RepFile folder under the current
 * directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.GartevelMessageBox;
using Design.Classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    public partial class ucDesignAllReport
    {
        csLanguageManage Lang = new csLanguageManage();
        GetLoadPrint LoadOperation = new GetLoadPrint();
        /// <summary>
        /// Last loaded report list; searching filters this list, so it has to be reassigned
        /// whenever the reports change.
        /// </summary>
        List<csAllReport> AllReport = new List<csAllReport>();

        public ucDesignAllReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also used as the reload routine by other handlers, which pass null for both arguments;
        /// neither argument is read.
        /// </summary>
        private void lstReportReciveMessage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                AllReport = LoadOperation.LoadAttackment();
                // Clearing the source first makes the grid drop its current rows before binding
                // the newly loaded list.
                lstAllReport.ItemsSource = null;
                lstAllReport.ItemsSource = AllReport;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnAddReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var WinAdd = new winAddPrintFile();
                WinAdd.ShowDialog();
                // Reloads after the dialog closes so that an added report shows up whether or not
                // anything was saved.
                lstReportReciveMessage_Loaded_1(null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearch_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            try
            {
                // With an empty list nothing happens and the grid keeps whatever it is bound to.
                if (AllReport.Count > 0)
                {
                    if (this.txtSearch.Text != "")
                    {
                        // Case-sensitive substring match on Description, Title or AtfName, so
                        // "Inv" matches "Invoice" but not "invoice"; a null in any of these fields
                        // throws, and the catch below logs it. Matches are sorted by ReferId,
                        // while the empty-text branch shows AllReport in its loaded order.
                        this.lstAllReport.ItemsSource = AllReport.Where(p => p.Description.Contains(this.txtSearch.Text) ||
                                                                             p.Title.Contains(this.txtSearch.Text) || p.AtfName.Contains(this.txtSearch.Text))
                            .OrderBy(x => x.ReferId).ToList();
                    }
                    else
                    {
                        this.lstAllReport.ItemsSource = AllReport;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lstAllReport_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, for example on a double-click over
                // empty space.
                if (this.lstAllReport.SelectedIndex > -1)
                {
                    var winedit = new winSaveAsReport(this.lstAllReport.SelectedItem as csAllReport);
                    winedit.ShowDialog();
                    this.lstReportReciveMessage_Loaded_1(null, null);
                    // Clearing the search text raises TextChanged, which rebinds the grid to the
                    // freshly reloaded AllReport.
                    this.txtSearch.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lstAllReport_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the same edit dialog as a double-click, but keeps the search text and has no
        /// exception handling.
        /// </summary>
        private void mniOpen_Click_1(object sender, RoutedEventArgs e)
        {
            if (lstAllReport.SelectedItem == null) return;
            var winedit = new winSaveAsReport(this.lstAllReport.SelectedItem as csAllReport);
            winedit.ShowDialog();
            this.lstReportReciveMessage_Loaded_1(null, null);
        }

        /// <summary>
        /// Deletes each file directly inside RepFile under the working directory and leaves
        /// subfolders alone; a missing folder throws, and the exception is logged.
        /// </summary>
        static void DeleteRepFile()
        {
            try
            {
                string[] Files = Directory.GetFiles(Environment.CurrentDirectory + @"\RepFile");
                foreach (var file in Files)
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void mniDelete_Click_1(object sender, RoutedEventArgs e)
        {
            if (lstAllReport.SelectedItem == null) return;
            // Default reports are never deleted here; only non-default ones are removed by
            // ReportId before the list is reloaded.
            if ((lstAllReport.SelectedItem as csAllReport).IsDefault == false)
            {
                new ClassAttachmentFile().DeleteFileReport(((csAllReport)lstAllReport.SelectedItem).ReportId);
                lstReportReciveMessage_Loaded_1(null, null);
            }
        }

        private void ContextMenu_Loaded_1(object sender, RoutedEventArgs e)
        {
            // With no selection the Delete item keeps whatever visibility it had last time.
            if (lstAllReport.SelectedItem == null) return;
            if ((lstAllReport.SelectedItem as csAllReport).IsDefault == true)
            { mniDelete.Visibility = Visibility.Collapsed; }
            else
            { mniDelete.Visibility = Visibility.Visible; }
        }

        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {
            DeleteRepFile();
        }

        /// <summary>
        /// Stores a 1-based row number on the item, so the row at index 0 shows 1; the row's item
        /// is assumed to be a csAllReport.
        /// </summary>
        private void lstAllReport_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csAllReport).row = e.Row.GetIndex() + 1;
        }

        private void btnAddExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Max throws on an empty list, which lands in the catch, so no dialog opens when
                // no reports are loaded.
                int Refer = AllReport.Max(w => w.ReferId);
                new CreateDataBase().UpdateAddReferPrint(Refer, SharedDLL.SharedClassStatic.BaseConnectionAttach, true);
                // Mode 1 here; the import handler passes 2 and false instead of true.
                var uc = new ucExportImportReport(1);
                // The dialog window copies the main window's font so that it matches the rest of
                // the application.
                var win = new Window()
                {
                    FontSize = StaticVariable.mainWindows.FontSize,
                    FontFamily = StaticVariable.mainWindows.FontFamily,
                    Content = uc,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAddImport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same refer number step as the export handler, but with false; the grid is not
                // reloaded after the dialog closes.
                int Refer = AllReport.Max(w => w.ReferId);
                new CreateDataBase().UpdateAddReferPrint(Refer, SharedDLL.SharedClassStatic.BaseConnectionAttach, false);
                var uc = new ucExportImportReport(2);
                var win = new Window()
                {
                    FontSize = StaticVariable.mainWindows.FontSize,
                    FontFamily = StaticVariable.mainWindows.FontFamily,
                    Content = uc,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = csGartevelMessageBox.Show(
               Lang.ChangLanguage("Message.If Confirmed, The Default Print Will Come", "در صورت تایید چاپ ها به حالت پیش فرض بر خواهند گشت"),
               Lang.ChangLanguage("Header.Warning", "اخطار"),
               MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    // Delete runs before reset, so the reset writes its files into a cleared set.
                    new Report.fld_Report.csReportFilePrint().DeleteReportFiles();
                    new Report.fld_Report.csReportFilePrint().ResetReportFiles();
                    // Max over all refer rows, with no split at 1000 as in
                    // btnUpdateNewPrint_Click; no rows makes Max throw, and the catch logs it.
                    int Refer = LoadOperation.LoadReferReport().Max(w => w.Refer_ID);
                    new CreateDataBase().UpdateAddReferPrint(Refer, SharedDLL.SharedClassStatic.BaseConnectionAttach, false);

                    csGartevelMessageBox.Show(
                    Lang.ChangLanguage("Message.SuccessfulSave", "تمامی چاپ ها به حالت پیش فرض برگشتند"),
                    Lang.ChangLanguage("Message.Information", "پیام"),
                    MessageBoxButton.OK, MessageBoxImage.Information);
                    // Clearing the search first means the rebinding below is not replaced by a
                    // filtered view.
                    this.txtSearch.Text = "";
                    // Sorted by ReferId, unlike the plain reload in
                    // lstReportReciveMessage_Loaded_1.
                    AllReport = LoadOperation.LoadAttackment().OrderBy(y => y.ReferId).ToList();
                    lstAllReport.ItemsSource = null;
                    lstAllReport.ItemsSource = AllReport;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MniRestore_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = csGartevelMessageBox.Show(
               Lang.ChangLanguage("Message.If Confirmed, The Default Print Will Come", "در صورت تایید چاپ  به حالت پیش فرض بر خواهد گشت"),
               Lang.ChangLanguage("Header.Warning", "اخطار"),
               MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    // The confirmation is shown before this check, so with no selection the user
                    // can confirm and nothing happens.
                    if (lstAllReport.SelectedItem == null) { return; }
                    var rep = lstAllReport.SelectedItem as csAllReport;
                    new Report.fld_Report.csReportFilePrint().DeleteReportFile(rep.FileName);
                    new Report.fld_Report.csReportFilePrint().ResetReportFile(rep.FileName);
                    // The grid is bound to a new list, but AllReport keeps the earlier one, so the
                    // next search filters that earlier list.
                    lstAllReport.ItemsSource = null;
                    lstAllReport.ItemsSource = LoadOperation.LoadAttackment().OrderBy(y => y.ReferId).ToList();

                    csGartevelMessageBox.Show(
                    Lang.ChangLanguage("Message.SuccessRestore", " چاپ  به حالت پیش فرض برگشت"),
                    Lang.ChangLanguage("Message.Information", "پیام"),
                    MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnUpdateNewPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = csGartevelMessageBox.Show(
              Lang.ChangLanguage("Message.If Confirmed, The Default Print Will Come", "در صورت تایید چاپ هایی که جدید طراحی شده اند به برنامه اضافه می شوند"),
              Lang.ChangLanguage("Header.Warning", "اخطار"),
              MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    new Report.fld_Report.csReportFilePrint().UpdateReportFiles();
                    // Refer numbers are split at 1000: the highest one below 1000 goes with false,
                    // and the highest one at or above 1000 goes with true. For refers {3, 7, 1002}
                    // the calls get 7 and 1002; for {3, 7} they get 7 and 1000. With none below
                    // 1000, Max throws and the rest is skipped.
                    int Refer = LoadOperation.LoadReferReport().Where(p => p.Refer_ID < 1000).Max(w => w.Refer_ID);
                    new CreateDataBase().UpdateAddReferPrintNew(Refer, SharedDLL.SharedClassStatic.BaseConnectionAttach, false);
                    // Falls back to 1000 when no refer number is at or above it, because Max on an
                    // empty sequence would throw.
                    if (LoadOperation.LoadReferReport().Where(p => p.Refer_ID >= 1000).Any())
                        Refer = LoadOperation.LoadReferReport().Where(p => p.Refer_ID >= 1000).Max(w => w.Refer_ID);
                    else Refer = 1000;
                    new CreateDataBase().UpdateAddReferPrintNew(Refer, SharedDLL.SharedClassStatic.BaseConnectionAttach, true);
                    csGartevelMessageBox.Show(
                    Lang.ChangLanguage("Message.SuccessfulSave", "چاپ ها به روز رسانی شدند"),
                    Lang.ChangLanguage("Message.Information", "پیام"),
                    MessageBoxButton.OK, MessageBoxImage.Information);
                    this.txtSearch.Text = "";
                    // Reloads after both refer updates so that the grid and AllReport show the
                    // updated reports.
                    AllReport = LoadOperation.LoadAttackment().OrderBy(y => y.ReferId).ToList();
                    lstAllReport.ItemsSource = null;
                    lstAllReport.ItemsSource = AllReport;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
