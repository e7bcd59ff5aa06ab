/*
 * Lists print files for export to a folder or for import into the database, with the mode chosen
 * by the refer ID given to the constructor (1 = export, 2 = import). When the list loads, its
 * handler sets up the controls for the mode; in export mode it also fills the list from the
 * database into AllReport, which the search box filters. In import mode, picking a folder reads
 * every .mrt file in it and turns each into a list row. In both modes, clicking a row or the
 * invert button flips its Select flag, and the action button works only on the rows whose flag is
 * set.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using DataBase.GetFromDatabase;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using Control = System.Windows.Controls.Control;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    /// <summary>
    /// Interaction logic for ucExportImportReport.xaml
    /// </summary>
    public partial class ucExportImportReport : UserControl
    {
        /// <summary>
        /// Provides the data loads: the full report list for export mode, read when the list loads.
        /// </summary>
        GetLoadPrint LoadOperation = new GetLoadPrint();
        /// <summary>
        /// Full, unfiltered export list; search results are taken from it, so it must stay as
        /// loaded even while ItemsSource shows a filtered copy.
        /// </summary>
        List<csAllReport> AllReport = new List<csAllReport>();

        private readonly csLanguageManage Lang = new csLanguageManage();

        private string fileaddress = "";
        private string filename = "";
        /// <summary>
        /// Mode switch read by the load and action handlers; the parameterless constructor leaves
        /// it 0, so neither branch in those handlers runs.
        /// </summary>
        private int referID = 0;
        /// <summary>
        /// Report IDs sent to export, rebuilt on every export click.
        /// </summary>
        private readonly List<int> lstprintID = new List<int>();

        public ucExportImportReport()
        {
            InitializeComponent();
        }

        public ucExportImportReport(int _ReferID)
        {
            InitializeComponent();
            referID = _ReferID;
        }

        private void btnAddReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export mode: the files go into a "Print File" path under the chosen folder; if
                // the dialog is cancelled, pathFile stays "".
                if (referID == 1)
                {
                    if (lstAllReport.ItemsSource != null)
                    {
                        var pathFile = "";
                        var fbd = new FolderBrowserDialog();
                        var result = fbd.ShowDialog();
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            const string fileName = "Print File";
                            pathFile = fbd.SelectedPath + "\\" + fileName;
                        }

                        // Cleared first so IDs from an earlier export are not sent again.
                        lstprintID.Clear();
                        foreach (var item in (lstAllReport.ItemsSource as List<csAllReport>).Where(w => w.Select).ToList())
                        {
                            lstprintID.Add(item.ReportId);
                        }

                        var r = new csReportFilePrint().GetExportFile(lstprintID, pathFile);
                        // The success message appears only when a folder was chosen, although
                        // GetExportFile is called either way.
                        if (pathFile != "")
                            csGartevelMessageBox.Show(
                                Lang.ChangLanguage("Message.AccessUser", "اکسپورت فایل چاپ با موفقیت انجام شد"),
                                Lang.ChangLanguage("Header.Message", "پيام"),
                                MessageBoxButton.OK,
                                MessageBoxImage.Asterisk);
                    }
                }
                else if (referID == 2)
                {
                    if (lstAllReport.ItemsSource != null)
                    {
                        var ret = 0;
                        // The prompt counts the selected rows, e.g. 3 checked rows gives a
                        // question about replacing 3 reports.
                        if (csGartevelMessageBox.Show(
                            Lang.ChangLanguage("Message.AccessUser",
                                "تعداد " +
                                (lstAllReport.ItemsSource as List<csAllReport>).Count(w => w.Select) +
                                " گزارش موجود است آیا می خواهید آنها را جایگزین کنید؟"),
                            Lang.ChangLanguage("Header.Message", "پيام"),
                            MessageBoxButton.YesNo,
                            MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // Each selected row is saved by its own call; Description holds the
                            // file's full path, set by ReadAlklFileFromDirectory.
                            foreach (var item in
                                (lstAllReport.ItemsSource as List<csAllReport>).Where(w => w.Select).ToList())
                            {
                                ret = new ClassAttachmentFile().SaveFileReportImport(true, "", item.Description,
                                    item.FileName.ToString(), true, item.Pri.ToString(), item.ReferId.ToString(),
                                    item.Title);
                            }
                        }

                        // ret keeps only the result of the last save, so the message depends on
                        // that call alone; it stays 0 if the user answers No.
                        if (ret > 0)
                        {
                            csGartevelMessageBox.Show(
                                Lang.ChangLanguage("Message.AccessUser", "افزودن فایل چاپ با موفقیت انجام شد"),
                                Lang.ChangLanguage("Header.Message", "پيام"),
                                MessageBoxButton.OK,
                                MessageBoxImage.Asterisk);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Shows the controls for the current mode; only export mode loads data here, since import
        /// mode waits for a folder.
        /// </summary>
        private void lstAllReport_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (referID == 1)
                {
                    txtSearch.Visibility = Visibility.Visible;
                    btnSearch.Visibility = Visibility.Visible;
                    txtFileAddress.Visibility = Visibility.Collapsed;
                    btnSelect.Visibility = Visibility.Collapsed;
                    btnAddReport.Content = "Export";
                    AllReport = LoadOperation.LoadAttackment();
                    // Cleared before reassigning so the list rebinds even if the same list
                    // instance is set again.
                    lstAllReport.ItemsSource = null;
                    lstAllReport.ItemsSource = AllReport;
                }
                else if (referID == 2)
                {
                    txtSearch.Visibility = Visibility.Collapsed;
                    btnSearch.Visibility = Visibility.Collapsed;
                    txtFileAddress.Visibility = Visibility.Visible;
                    btnSelect.Visibility = Visibility.Visible;
                    btnAddReport.Content = "افزودن گروهی فایل چاپ";
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void lstAllReport_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Flips the Select flag of the clicked row. With no selected item, the cast yields
                // null and the NullReferenceException goes to ClassExceptions.
                var allReport = lstAllReport.SelectedItem as csAllReport;
                allReport.Select = (lstAllReport.SelectedItem as csAllReport).Select ? (lstAllReport.SelectedItem as csAllReport).Select = false : (lstAllReport.SelectedItem as csAllReport).Select = true;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void txtSearch_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Search works only on AllReport, which only export mode fills, so in import mode
                // typing has no effect.
                if (AllReport.Count > 0)
                {
                    if (txtSearch.Text != "")
                    {
                        lstAllReport.ItemsSource =
                    AllReport
                    .Where(p =>
                    {
                        // Case-sensitive substring match on Description, Title or AtfName; e.g.
                        // "Inv" matches a title "Invoice" but not "invoice". Matches are sorted by
                        // ReferId, while empty text restores the full list in its original order.
                        if (p.Description.Contains(txtSearch.Text) || p.Title.Contains(txtSearch.Text))
                            return true;
                        return p.AtfName.Contains(txtSearch.Text);
                    })
                    .OrderBy(x => x.ReferId)
                    .ToList();
                    }
                    else
                    {
                        lstAllReport.ItemsSource = AllReport;
                    }

                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// If the dialog is cancelled, fileaddress keeps its earlier value, so the previous folder
        /// is read again, or nothing when none was ever chosen.
        /// </summary>
        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var strarray = new List<string>();
                var fbd = new FolderBrowserDialog();
                var result = fbd.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    fileaddress = fbd.SelectedPath;
                    txtFileAddress.Text = fbd.SelectedPath.ToString();
                    filename = result.ToString();
                }
                ReadAlklFileFromDirectory(fileaddress);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Builds the import list from the *.mrt files directly in _path, without subfolders.
        /// </summary>
        private void ReadAlklFileFromDirectory(string _path)
        {
            try
            {
                if (_path != "")
                {
                    var lstReportFile = new List<ReportFile>();
                    var filesArr = new List<string>();
                    foreach (var s in Directory.GetFiles(_path, "*.mrt"))
                    {
                        var csrReportFile = new ReportFile();
                        var stiReport = new Stimulsoft.Report.StiReport();
                        stiReport.Load(s);
                        var fileName = Path.GetFileName(s);
                        // The file's ReportAuthor must be an integer refer ID; a non-numeric value
                        // throws, and the catch below ends the scan with no list shown.
                        // GetPrintFileCheck returns null for files that are left out.
                        csrReportFile = new csReportFilePrint().GetPrintFileCheck(int.Parse(stiReport.ReportAuthor), fileName, _path + "\\" + fileName);
                        if (csrReportFile != null)
                        {
                            // The full path is stored in Description so that the import later gets
                            // the file's location.
                            csrReportFile.Report_Description = _path + "\\" + fileName;
                            lstReportFile.Add(csrReportFile);
                        }
                        filesArr.Add(s);
                    }

                    // Row numbers run from 1 in file order, since ToList runs the projection once
                    // in sequence; e.g. three accepted files get rows 1, 2, 3.
                    var Row = 1;
                    var query = lstReportFile
                        .Select(r => new csAllReport()
                        {
                            row = Row++,
                            Active = true,
                            DateSet = DateTime.Now,
                            ReportFile = r.Report_File,
                            FileName = r.Report_FileName,
                            IsDefault = true,
                            ReferId = r.Report_Referid ?? default(int),
                            Title = r.Report_Title,
                            UserId = r.Report_USID ?? 1,
                            Pri = r.Report_Pri ?? 1,
                            Description = r.Report_Description
                        })
                        .ToList();
                    lstAllReport.ItemsSource = query;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Inverts every row's flag rather than selecting all: checked rows become unchecked and
        /// the rest become checked.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstAllReport.ItemsSource != null)
                {
                    for (int i = 0; i < (lstAllReport.ItemsSource as List<csAllReport>).Count; i++)
                    {
                        (lstAllReport.ItemsSource as List<csAllReport>)[i].Select =
                             !(lstAllReport.ItemsSource as List<csAllReport>)[i].Select;
                    }

                    // Redraws the rows so the check marks show the flipped flags.
                    lstAllReport.Items.Refresh();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
    }
}
