/*
 * Adds one .mrt print file to the database. The user picks the file, picks a report type from the
 * combo box, and enters a title, description and priority. The save needs access right 518 and a
 * file whose ReportAuthor equals the selected type's ID. After a save the result is logged under
 * the same right and the form is cleared for the next file. The preview button renders the chosen
 * file for the selected type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Microsoft.Win32;
using System.IO;
using System.Data.SqlClient;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using DataBase.GetFromDatabase;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using ContextMenu = System.Windows.Forms.ContextMenu;
using Control = System.Windows.Controls.Control;
using DataGrid = System.Windows.Controls.DataGrid;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.Forms.MessageBox;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    public partial class winAddPrintFile : Window
    {
        csLanguageManage lang = new csLanguageManage();
        public winAddPrintFile()
        {
            InitializeComponent();
            var sh = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            // Translates this window's text through its own language manager instance.
            sh.ConvertLanguage(this,2);
        }
        /// <summary>
        /// fileaddress is the full path used to load and save; filename is the bare name. Both are
        /// set by the browse button and cleared after a save.
        /// </summary>
        string fileaddress = "";
        string filename = "";
        private void btnAddPath_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var dlg = new OpenFileDialog();
                dlg.DefaultExt = ".rar";
                dlg.Filter = "Text mrt File (.mrt)|*.mrt";
                Nullable<bool> result = dlg.ShowDialog();
                // A cancelled dialog leaves FileName empty, so the previous choice stays in place.
                if (dlg.FileName != "")
                {
                    fileaddress = dlg.FileName;
                    txtFileAddress.Text = dlg.SafeFileName.ToString();
                    filename = dlg.SafeFileName.ToString();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Type options: Tag holds Refer_ID, which is compared with the file's ReportAuthor and
        /// passed to the save and preview calls.
        /// </summary>
        List<ComboBoxItem> cmbitRefer = new List<ComboBoxItem>();
        private void cmbReferName_Loaded_1(object sender, RoutedEventArgs e)
        {
            var lstRefer = new GetLoadPrint().LoadReferReport();
            foreach (var item in lstRefer)
            {
                cmbitRefer.Add(new ComboBoxItem()
                {
                    Tag = item.Refer_ID,
                    Content = item.Refer_Title
                });
            }
            // Cleared first so the combo box rebinds when the same list instance is assigned
            // again.
            cmbReferName.ItemsSource = null;
            cmbReferName.ItemsSource = cmbitRefer;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            // Right 518 guards the save and is also the code its log entry is written under.
            if (DataBase.ClassSettings.CheckAccessUser(518) == false)
            {
                csGartevelMessageBox.Show(lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // Only the text box is checked here; the file itself is loaded from fileaddress,
                // which the browse button sets together with it.
                if (txtFileAddress.Text != "")
                {
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    report.Load(fileaddress);
                    // With no type selected, this check is skipped and the later selection check applies.
                    if (cmbReferName.SelectedItem != null && (cmbReferName.SelectedItem as ComboBoxItem).Tag.ToString() != report.ReportAuthor)
                    {
                        csGartevelMessageBox.Show(lang.ChangLanguage("Message.AccessUser", "این فایل با نوع گزارش انتخاب شده هم خوانی ندارد"), lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        // A missing title or type makes the click do nothing, with no message.
                        if (txtFileAddress.Text.Trim() != "" &&
                        txtTitle.Text != "" && cmbReferName.SelectedIndex != -1)
                        {
                            var ret = new ClassAttachmentFile().SaveFileReport(chkActive.IsChecked.Value,
                                txtDescription.Text,
                                fileaddress,
                                filename,
                                chkDefault.IsChecked.Value,
                                txtperi.Text,
                                (cmbReferName.SelectedItem as ComboBoxItem).Tag.ToString(),
                                txtTitle.Text);
                            // Logs the value returned by the save under right 518.
                            new DataBase.ClassSettings().SaveLog(518, ret);
                            csGartevelMessageBox.Show(lang.ChangLanguage("Message.PrintFileWasSuccessfullyAdded", "فایل چاپ با موفقییت اضافه گردید"), "", MessageBoxButton.OK);

                            txtDescription.Text = "";
                            txtFileAddress.Text = "";
                            filename = "";
                            fileaddress = "";
                            txtperi.Text = "";
                            // Resets to the first type, not to no selection, so a type stays
                            // chosen for the next file.
                            cmbReferName.SelectedIndex = 0;
                            txtTitle.Text = "";
                        }
                    }
                }
                else
                    GartevelMessageBox.csGartevelMessageBox.Show("فایلی انتخاب نشده است");
            }
        }

        private void cmbReferName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Shows the selected type's ID so it can be compared with the ReportAuthor value in
            // the file.
            if (cmbReferName.SelectedIndex != -1)
                txbTagReportNameAuthre.Text = (cmbReferName.SelectedItem as ComboBoxItem).Tag.ToString();
        }

        private void txtperi_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Accepts a keystroke only when its text parses as an integer; e.g. "7" is kept,
                // while "a" throws, and setting Handled drops it.
                int result = Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnShowRender_Click_1(object sender, RoutedEventArgs e)
        {
            // Preview needs a file and a type; it passes the type ID as an int along with the
            // file's full path.
            if (txtFileAddress.Text.Trim() != "" && cmbReferName.SelectedIndex != -1)
            {
                new csShowPrint().ShowPrint(Convert.ToInt32((cmbReferName.SelectedItem as ComboBoxItem).Tag), fileaddress);
            }
            else
            {
                csGartevelMessageBox.Show(lang.ChangLanguage("Message.SelectTheFilePrintPublicationsRequired", "انتخاب فایل چاپ  و نوع چاپ الزامی میباشد"), "", MessageBoxButton.OK);
            }
        }
    }
}
