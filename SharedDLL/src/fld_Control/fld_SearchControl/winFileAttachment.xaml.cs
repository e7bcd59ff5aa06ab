/*
 * Lets the user manage the attachments of one record in a list of csFileAttach. Files come from
 * disk or from the scanner window and need a description first. Double-clicking an item opens it,
 * and the menu removes it. Save sends the whole list with ID, Refer and IsReport to
 * ClassAttachmentFile.EditFileAttach. The list is the caller's own instance, so every change stays
 * visible to the caller. A "themp" folder under the current directory is created on load and its
 * files are deleted on close.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_Control.fld_Scan;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Media.Imaging;
using System.Windows.Input;

namespace SharedDLL.fld_Control.fld_SearchControl
{
	/// <summary>
	/// Interaction logic for winFileAttachment.xaml
	/// </summary>
	public partial class winFileAttachment : Window
	{
		/// <summary>
		/// The same instance the caller passed in; additions and removals change the caller's list
		/// directly.
		/// </summary>
		public List<csFileAttach> lstFileAttach { get; set; }
		int ID = 0;
		/// <summary>
		/// ID and Refer are only passed through to EditFileAttach on save.
		/// </summary>
		int Refer = 0;
		bool IsReport = false;
		bool ShowDelete = false;
		csLanguageManage Lang = new csLanguageManage();
		/// <summary>
		/// Initializes only the XAML, with no list, language conversion or title.
		/// </summary>
		public winFileAttachment()
		{
			InitializeComponent();

		}

		public winFileAttachment(List<csFileAttach> _lstFile, int _ID = 0,int _Refer=0, bool _IsReport = false, bool _ShowDelete = false)
		{
			try
			{
				InitializeComponent();
				ID = _ID;
				IsReport = _IsReport;
				Refer = _Refer;
				ShowDelete = _ShowDelete;
				new csLanguageManage().ConvertLanguage(this, 2);
				Title = Lang.ChangLanguage("General.ZamaFile", "فایلهای ضمیمه");
				lstFileAttach = _lstFile;
				// An empty list is not bound here; the first addition rebinds it.
				if (lstFileAttach.Count > 0)
				{
					lsvFileAttach.ItemsSource = null;
					lsvFileAttach.ItemsSource = lstFileAttach;
				}
				// When IsReport is false, Save is hidden. When it is true, Delete is hidden
				// instead. ShowDelete, checked next, makes Delete visible in either case.
				if (!_IsReport)
				{
					btnSave.Visibility = Visibility.Collapsed;
				}
				else
				{
					MenuDelete.Visibility = Visibility.Collapsed;
				}
				if (ShowDelete)
				{
					MenuDelete.Visibility = Visibility.Visible;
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
				// The description becomes the attachment's Description, so picking a file is
				// blocked until one is typed.
				if (txtDescription.Text.Trim() == "")
				{
					csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterFile", "لطفاً عنوان فایل را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}
				System.Windows.Forms.OpenFileDialog opndlg = new System.Windows.Forms.OpenFileDialog();
				opndlg.ShowDialog();
				// A cancelled dialog leaves FileName empty, so File.Exists is false and nothing is
				// added.
				if (File.Exists(opndlg.FileName))
				{
					string FileName = "";
					string extenti = "";

					Binary fileBinary = GetDataFile(opndlg.FileName, out FileName, out extenti);
					// GetDataFile returns null after a read error, which it has already logged.
					if (fileBinary == null)
						return;
					lstFileAttach.Add(new csFileAttach()
					{
						Description = txtDescription.Text,
						FileBinary = fileBinary,
						FileName = FileName,
						FileExtention = extenti
					});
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
		/// Reads the whole file into a byte array sized to the stream length and wraps it in
		/// Binary. FileName and extension come from FileInfo, so "report.pdf" gives Name
		/// "report.pdf" and Extension ".pdf". On failure it returns null.
		/// </summary>
		public Binary GetDataFile(string filePath, out string FileName, out string extention)
		{
			Binary binary = null; extention = ""; FileName = "";
			try
			{
				using (FileStream fstreem = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				{
					byte[] data = new byte[fstreem.Length];
					FileInfo file = new FileInfo(filePath);
					extention = file.Extension;
					FileName = file.Name;
					int i = fstreem.Read(data, 0, data.Length);
					binary = new Binary(data);
				}
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex, "");
			}
			return binary;
		}

		private void lsvFileAttach_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
		{
			try
			{
				if (lsvFileAttach.SelectedItem != null)
				{
					new ClassAttachmentFile().OpenFile((lsvFileAttach.SelectedItem as csFileAttach));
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
				// Deletes only the files directly inside themp and leaves subfolders alone. If the
				// folder is missing, GetFiles throws and the error is logged.
				DirectoryInfo dir = new DirectoryInfo(Environment.CurrentDirectory + @"\themp");
				foreach (FileInfo fi in dir.GetFiles())
				{
					fi.Delete();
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
					// A nonzero idAttach marks a stored record, which is deleted through
					// ClassAttachmentFile only after a Yes answer. An entry with zero is removed
					// from the list without asking.
					if ((lsvFileAttach.SelectedItem as csFileAttach).idAttach != 0)
					{
						if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToFile", "آیا میخواهید فایل") + ' ' + (lsvFileAttach.SelectedItem as csFileAttach).FileName + ' ' + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + ' ', Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
						{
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

		private void Window_PreviewKeyDown_1(object sender, KeyEventArgs e)
		{
			try
			{
				// Escape closes without saving; any attachments already added stay in the caller's
				// list.
				if (e.Key == Key.Escape)
				{
					this.Close();
				}
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex, "");
			}
		}

		private void btnScan_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (txtDescription.Text.Trim() == "")
				{
					csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterFile", "لطفاً عنوان فایل را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}

				winMainScan win = new winMainScan();
				win.ShowDialog();

				// srcImage stays null when the scan window closes without an image, and then
				// nothing is added.
				if (win.srcImage != null)
				{
					MemoryStream MemStream = new MemoryStream();
					JpegBitmapEncoder encoder = new JpegBitmapEncoder();
					// The scanned image is encoded as JPEG, so the entry gets extension ".jpg" and
					// an empty file name.
					encoder.Frames.Add(BitmapFrame.Create((BitmapSource)win.srcImage));
					encoder.Save(MemStream);
					// The stream's byte buffer becomes a Binary through Binary's conversion from
					// byte[].
					Binary binary = (Binary)MemStream.GetBuffer();
					string FileName = "";
					string extenti = ".jpg";
					lstFileAttach.Add(new csFileAttach()
					{
						Description = txtDescription.Text,
						FileBinary =binary ,
						FileName = FileName,
						FileExtention = extenti
					});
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

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// Creates the temporary folder that Window_Closing_1 later empties.
				if (!Directory.Exists(Environment.CurrentDirectory + @"\themp"))
				{
					Directory.CreateDirectory(Environment.CurrentDirectory + @"\themp");
				}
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
                // The window closes only when EditFileAttach returns true; on false it stays open
                // with no message.
                bool result = new ClassAttachmentFile().EditFileAttach(lstFileAttach, ID, Refer, IsReport);

                if(result)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterFile", "ذخیره فایل ضمیمه با موفقیت انجام شد"), Lang.ChangLanguage("Message.Error", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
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
