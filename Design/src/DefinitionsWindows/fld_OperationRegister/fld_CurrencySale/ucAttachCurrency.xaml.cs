/*
 * Shows and manages the files attached to one currency sale order, identified by the order id
 * passed to the constructor, with refer id 51 used when loading and saving. On construction it
 * fills the title combo from the FileTitles table plus a trailing "new" entry, then loads the
 * order's attachments, joined to their titles, into the grid. Adding a file needs a chosen title:
 * the picked file is read into a Binary, saved, logged and appended to the in-memory list the grid
 * is bound to. Deleting removes the row from both the database and that list. Choosing the last
 * combo entry opens a dialog for adding titles and then reloads the combo.
 */
using AccountingDataContext;
using Design.Classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucAttachCurrency.xaml
    /// </summary>
    public partial class ucAttachCurrency : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Filter for the loaded attachments, the operation that new files are saved against, and
        /// the order opened by the show-order button.
        /// </summary>
        int OrderID;
        /// <summary>
        /// In-memory list bound to the grid; added and deleted files change this list directly
        /// instead of reloading from the database.
        /// </summary>
        List<csFileAttach> lstAttachFile = new List<csFileAttach>();
        csLanguageManage Lang = new csLanguageManage();
        //----------------

        public ucAttachCurrency(int _orderid)
        {
            // Assigned before the loads because LoadFileAttach filters on it.
            OrderID = _orderid;
            InitializeComponent();
            // Both loads come after InitializeComponent because they set ItemsSource on controls
            // created there.
            LoadFileTitle();
            LoadFileAttach();
        }
        public void LoadFileAttach()
        {
            try
            {
                // Inner join with FileTitles, so an attachment whose title id matches no title row
                // is left out. Null columns fall back to defaults: an attachment with no date
                // shows the current time, and a missing operation or refer id becomes 0.
                lstAttachFile = DataBase.ClassDataBaseAsan7.Attachment_DataBase.AttachmentFiles.Where(w => w.Attachment_OperationID == OrderID && w.Attachment_ReferID == 51).Join(DataBase.ClassDataBaseAsan7.Attachment_DataBase.FileTitles,
                    f => f.Attachment_FileTitleID,
                    t => t.FileTitle_ID,
                    (f, t) => new csFileAttach()
                    {
                        idAttach = f.Attachment_ID,
                        OperationID = f.Attachment_OperationID ?? 0,
                        Description = t.FileTitle_Title,
                        DateSet = f.Attachment_DateSet ?? DateTime.Now,
                        Referid = f.Attachment_ReferID ?? 0,
                        FileBinary = f.Attachment_File,
                        FileExtention = f.Attachment_FileExtention,
                        FileName = f.Attachment_FileName,
                        TitleID = f.Attachment_FileTitleID
                    }).ToList();

                // Clearing ItemsSource first makes the grid rebuild its rows even when the same
                // list instance is assigned again.
                grdFileAttach.ItemsSource = null;
                grdFileAttach.ItemsSource = lstAttachFile;



            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        void LoadFileTitle()
        {
            try
            {

                // Each item keeps the title's numeric id in Tag, which the add and reselect code
                // later parse back.
                List<ComboBoxItem> lstFtitle = DataBase.ClassDataBaseAsan7.Attachment_DataBase.FileTitles.Select(t => new
                ComboBoxItem()
                    {
                        Content = t.FileTitle_Title,
                        Tag = t.FileTitle_ID
                    }).ToList();
                // Sentinel entry with a string Tag. It is always last, which the combo handlers
                // detect with Count - 1, and its non-int Tag keeps it out of the reselect search.
                lstFtitle.Add(new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = "General.New" });

                cmbTitleFile.ItemsSource = null;
                cmbTitleFile.ItemsSource = lstFtitle;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSelectFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Permission check runs before anything else; without access the method shows a
                // stop message and returns.
                if (!DataBase.ClassSettings.CheckAccessUser(568))
                {
                    System.Windows.MessageBox.Show("شما به این قسمت دسترسی ندارید", "خطا",
                        System.Windows.MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }
                // A title is required because both the Description and the TitleID of the new
                // attachment come from the selected combo item.
                if (cmbTitleFile.SelectedIndex < 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectTheFile", "لطفا عنوان فایل را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    return;
                }
                OpenFileDialog op = new OpenFileDialog();
                // The dialog result is not checked; if it is cancelled, FileName stays empty and
                // the File.Exists test below skips the add.
                op.ShowDialog();

                if (File.Exists(op.FileName))
                {
                    string filename;
                    string ext;
                    csFileAttach fileChange = new csFileAttach()
                    {
                        Description = (cmbTitleFile.SelectedItem as ComboBoxItem).Content.ToString(),
                        FileBinary = GetDataFile(op.FileName, out filename, out ext),
                        FileName = filename,
                        FileExtention = ext,
                        TitleID = int.Parse((cmbTitleFile.SelectedItem as ComboBoxItem).Tag.ToString())
                    };
                    // GetDataFile returns null when reading failed, and in that case nothing is
                    // saved or logged.
                    if (fileChange.FileBinary == null)
                        return;
                    // The file is saved against this order with refer id 51, and only then is the
                    // log entry written with the attachment's id.
                    new ClassAttachmentFile().SaveFileAttachment(fileChange, OrderID, 51);
                    new DataBase.ClassSettings().SaveLog(568, fileChange.idAttach);

                    // The new file is appended locally so the grid shows it without another
                    // database query.
                    lstAttachFile.Add(fileChange);

                    grdFileAttach.ItemsSource = null;
                    grdFileAttach.ItemsSource = lstAttachFile;

                    // Clearing the title forces a fresh title choice before the next file is
                    // added.
                    cmbTitleFile.SelectedIndex = -1;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads the whole file into a buffer sized from the stream length and reports its name and
        /// extension, e.g. "C:\a\scan.pdf" gives FileName "scan.pdf" and extension ".pdf". If
        /// anything throws, it returns null and the out values stay empty strings.
        /// </summary>
        public Binary GetDataFile(string filePath, out string FileName, out string extention)
        {

            Binary imageBinary = null;
            extention = "";
            FileName = "";
            try
            {
                // FileShare.ReadWrite lets the file open even while another process holds it open
                // for writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] bytes = new byte[fs.Length];

                    FileInfo inf = new FileInfo(filePath);
                    extention = inf.Extension;
                    FileName = inf.Name;
                    int read = fs.Read(bytes, 0, bytes.Length);
                    imageBinary = new Binary(bytes);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return imageBinary;
        }

        private void btnScan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Scanning uses the same title-selected rule as adding a file.
                if (cmbTitleFile.SelectedIndex < 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectTheFile", "لطفاً عنوان فایل را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                Devices.DeviceScaner.WinsScanImage winScaner = new Devices.DeviceScaner.WinsScanImage();
                // Copies the main window's font so the scanner dialog looks like the rest of the
                // application.
                winScaner.FontFamily = StaticVariable.mainWindows.FontFamily;
                winScaner.FontSize = StaticVariable.mainWindows.FontSize;

                winScaner.ShowDialog();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Numbers rows from 1 for display: the row at index 0 gets Row 1.
        /// </summary>
        private void grdFileAttach_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csFileAttach).Row = e.Row.GetIndex() + 1;
        }


        private void btnShowOrder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the edit control for this order, with refer id 51, in a centred modal
                // window that uses this control's font.
                Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor uc = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(OrderID, 51,true,true,false,false);

                System.Windows.Window win = new System.Windows.Window();
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;

                win.Content = uc;
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShowFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The show button sits inside a row; the file opened is the one bound to that
                // row, falling back to the grid's selected item.
                csFileAttach clicked = (sender is FrameworkElement) ? (sender as FrameworkElement).DataContext as csFileAttach : null;
                if (clicked == null)
                    clicked = grdFileAttach.SelectedItem as csFileAttach;
                if (clicked != null)
                {
                    new ClassAttachmentFile().OpenFile(clicked);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFileAttach.SelectedItem != null)
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToFile", "آیا میخواهید فایل")+" " +
                        (grdFileAttach.SelectedItem as csFileAttach).FileName+ " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " ", "",
                         MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Deletes by attachment id in the database, then removes the item from the
                        // list the grid is bound to. Refresh is needed because List<T> raises no
                        // change notifications.
                        new ClassAttachmentFile().DeleteFileAttach((grdFileAttach.SelectedItem as csFileAttach).idAttach);
                        ((grdFileAttach.ItemsSource as List<csFileAttach>)).Remove((grdFileAttach.SelectedItem as csFileAttach));
                        grdFileAttach.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbTitleFile_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The last item is the "new" sentinel. After the title dialog closes with changes,
                // the titles are reloaded and the newly added id is selected if the dialog set
                // one; otherwise the selection is cleared so the sentinel is not left chosen.
                if (cmbTitleFile.SelectedIndex == cmbTitleFile.Items.Count - 1)
                {
                    winAddTitleFile addtitle = new winAddTitleFile();
                    addtitle.ShowDialog();
                    if (addtitle.isChangeData)
                    {
                        LoadFileTitle();
                        if(addtitle.idTitleSelect>0)
                        cmbTitleFile.SelectedItem = cmbTitleFile.Items.Cast<ComboBoxItem>().Where(w => w.Tag is int && int.Parse(w.Tag.ToString()) == addtitle.idTitleSelect).FirstOrDefault();
                    }
                    else
                    cmbTitleFile.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow as the drop-down handler, for when the Down arrow key moves the selection onto
        /// the sentinel without the list being opened.
        /// </summary>
        private void cmbTitleFile_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Down)
                {
                    if (cmbTitleFile.SelectedIndex == cmbTitleFile.Items.Count - 1)
                    {
                        winAddTitleFile addtitle = new winAddTitleFile();
                        addtitle.ShowDialog();
                        if (addtitle.isChangeData)
                        {
                            LoadFileTitle();
                            if (addtitle.idTitleSelect > 0)
                                cmbTitleFile.SelectedItem = cmbTitleFile.Items.Cast<ComboBoxItem>().Where(w => w.Tag is int && int.Parse(w.Tag.ToString()) == addtitle.idTitleSelect).FirstOrDefault();
                        }
                        else
                            cmbTitleFile.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
