/*
 * Lets the operator build a list of file attachments, each needing a description, from a file on
 * disk or from a scanned page. The operator can also open, remove or save them. The caller passes
 * the list in, and this window adds to and removes from that same list object. ID, Refer and
 * IsReport are only stored here and handed to EditFileAttach on save. A themp folder under the
 * current directory is created on load and emptied on close.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using SharedDLL;
using SharedDLL.fld_Control.fld_Scan;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using Design.Classes;
using System.Data.Linq;

namespace Design.DefinitionsWindows
{
    /// <summary>
    /// Interaction logic for winFileAttachment.xaml
    /// </summary>
    public partial class winFileAttachment : Window
    {
        /// <summary>
        /// Shared with the caller. The parameterless constructor leaves it null, so it has to be
        /// assigned before any file is added.
        /// </summary>
        public List<csFileAttach> lstFileAttach { get; set; }
        private int ID = 0;
        private int Refer = 0;
        private bool IsReport = false;
        csLanguageManage Lang = new csLanguageManage();
        public winFileAttachment()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this);
            this.Title = Lang.ChangLanguage("General.ZamaFile", "فایلهای ضمیمه");
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
            this.FontSize = StaticVariable.mainWindows.FontSize;
        }
        public winFileAttachment(List<csFileAttach> _lstFile, int _ID = 0, int _Refer = 0, bool _IsReport = false)
        {
            try
            {
            InitializeComponent();
            ID = _ID;
            IsReport = _IsReport;
            Refer = _Refer;
            new csLanguageManage().ConvertLanguage(this);
            this.Title = Lang.ChangLanguage("General.ZamaFile", "فایلهای ضمیمه");
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
            this.FontSize = StaticVariable.mainWindows.FontSize;
            lstFileAttach = _lstFile;
            // An empty list is not bound here; it gets bound when the first file is added.
            if (lstFileAttach.Count > 0)
            {
                lsvFileAttach.ItemsSource = null;
                lsvFileAttach.ItemsSource = lstFileAttach;
            }
            // Outside report mode the Save button is hidden. In report mode the delete menu is
            // hidden instead.
            if (_IsReport == false)
            {
                btnSave.Visibility = Visibility.Collapsed;
            }
            else
            {

                MenuDelete.Visibility = Visibility.Collapsed;  //خودم این گزینه رو  برای کزارشها  غیر فعالش کردم 

            }
            txtDescription.Focus();
                }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSelectFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A description is required first because it becomes the new entry's Description.
                if (txtDescription.Text.Trim() =="")
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterFile", "لطفاً عنوان فایل را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                System.Windows.Forms.OpenFileDialog Folder = new System.Windows.Forms.OpenFileDialog();
                Folder.ShowDialog();
                // If the dialog is cancelled, FileName stays empty, File.Exists returns false and
                // nothing is added.
                if (File.Exists(Folder.FileName))
                {
                    string FileName;
                    string extention;
                    // If GetDataFile fails, it logs the error and returns a null binary with
                    // empty name and extension, and then no entry is added.
                    Binary fileBinary = GetDataFile(Folder.FileName, out FileName, out extention);
                    if (fileBinary == null)
                        return;
                    lstFileAttach.Add(new csFileAttach()
                    {
                        Description = txtDescription.Text,
                        FileBinary = fileBinary,
                        FileName = FileName,
                        FileExtention = extention
                    });
                    // List<T> raises no change notifications, so the source is cleared and set
                    // again to make the list view show the added entry.
                    lsvFileAttach.ItemsSource = null;
                    lsvFileAttach.ItemsSource = lstFileAttach;
                    txtDescription.Text = "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Reads the whole file into one buffer sized to the file's length and wraps it as a LINQ
        /// Binary. For a path ending in report.pdf, FileName is report.pdf and extention is .pdf,
        /// including the dot. On any failure the error is logged and null is returned with both out
        /// values empty.
        /// </summary>
        public Binary GetDataFile(string filePath, out string FileName, out string extention)
        {
            Binary a = null;
            extention = "";
            FileName = "";
            try
            {
                FileStream fstream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[fstream.Length];
                FileInfo F = new FileInfo(filePath);
                extention = F.Extension;
                FileName = F.Name;
                int k = fstream.Read(buffer, 0, buffer.Length);
                fstream.Close();
                a = new Binary(buffer);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return a;
        }

        private void lsvFileAttach_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The selected entry is handed to ClassAttachmentFile.OpenFile. A double-click
                // with no row selected does nothing.
                if (lsvFileAttach.SelectedItem != null)
                {
                    ClassAttachmentFile obj = new ClassAttachmentFile();
                    obj.OpenFile(lsvFileAttach.SelectedItem as csFileAttach);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_Closing_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
              // Deletes each file directly inside themp but not its subfolders. The first failed
              // delete ends the loop and leaves the remaining files, and the window still closes.
              DirectoryInfo dif = new DirectoryInfo(Environment.CurrentDirectory + "\\themp");
              foreach (var item in dif.GetFiles())
              {
                  item.Delete();
              }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvFileAttach.SelectedItem != null)
                {
                    // An entry with a nonzero idAttach is removed through DeleteFileAttach after a
                    // Yes answer. An entry whose idAttach is 0 is only dropped from the list,
                    // without asking.
                    if ((lsvFileAttach.SelectedItem as csFileAttach).idAttach != 0)
                    {
                        if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToFile", "آیا میخواهید فایل") + " " + (lsvFileAttach.SelectedItem as csFileAttach).FileName + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // The entry leaves the list only after DeleteFileAttach returns. If
                            // that call throws, the entry stays and the error is logged.
                            new ClassAttachmentFile().DeleteFileAttach((lsvFileAttach.SelectedItem as csFileAttach).idAttach);
                            lstFileAttach.Remove(lsvFileAttach.SelectedItem as csFileAttach);
                            lsvFileAttach.ItemsSource = null;
                            lsvFileAttach.ItemsSource = lstFileAttach;
                        }
                    }
                    else
                    {
                        lstFileAttach.Remove(lsvFileAttach.SelectedItem as csFileAttach);
                        lsvFileAttach.ItemsSource = null;
                        lsvFileAttach.ItemsSource = lstFileAttach;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_PreviewKeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Because this runs in the preview phase, Escape closes the window before any
                // focused control sees the key.
                if (e.Key==Key.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }

        private void btnScan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtDescription.Text.Trim() == "")
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterFile", "لطفاً عنوان فایل را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                winMainScan _win = new winMainScan();
                _win.FontFamily = StaticVariable.mainWindows.FontFamily;
                _win.FontSize = StaticVariable.mainWindows.FontSize;
                _win.ShowDialog();
                // A scan window closed without an image leaves srcImage null, and nothing is
                // added.
                if (_win.srcImage != null)
                {
                    System.IO.MemoryStream mStream = new System.IO.MemoryStream();
                    // The scanned image is stored as a single-frame JPEG. The entry gets an empty
                    // FileName and the extension .jpg.
                    JpegBitmapEncoder enc = new JpegBitmapEncoder();
                    enc.Frames.Add(BitmapFrame.Create((BitmapSource)_win.srcImage));
                    enc.Save(mStream);
                    // Binary converts implicitly from the byte array.
                    Binary FileBinary = mStream.GetBuffer();
                    string FileName = "";
                    string extention = ".jpg";
                    lstFileAttach.Add(new csFileAttach()
                    {
                        Description = txtDescription.Text,
                        FileBinary = FileBinary,
                        FileName = FileName,
                        FileExtention = extention
                    });
                    lsvFileAttach.ItemsSource = null;
                    lsvFileAttach.ItemsSource = lstFileAttach;
                    txtDescription.Text = "";
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Creates the themp folder that Window_Closing empties, and skips creating it when
                // it already exists.
                if(Directory.Exists(Environment.CurrentDirectory + "\\themp") == false)
                    Directory.CreateDirectory(Environment.CurrentDirectory + "\\themp");
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // EditFileAttach receives the whole list plus the stored ID, Refer and IsReport.
                // The window closes only when it returns true; a false result leaves the window
                // open with no message.
                bool DoSave = new ClassAttachmentFile().EditFileAttach(lstFileAttach, ID, Refer, IsReport);
                if (DoSave == true)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterFile", "ذخیره فایل ضمیمه با موفقیت انجام شد"), Lang.ChangLanguage("Message.Error", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


    }
}
