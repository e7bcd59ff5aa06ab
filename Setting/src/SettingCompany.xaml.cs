/*
 * Edits the company row whose COMPANY_ID equals ClassDataBaseAsan7.CompanyID. On load, the text
 * fields and the logo are filled from that row. Saving (button2) checks the financial year first,
 * then updates the row, or inserts a new one when none is found, and submits. Choosing a logo file
 * shrinks it to a 50 by 40 JPEG through CreateImage and sets Flag, which tells Save to encode the
 * displayed image into COMPANY_BRAND. Two boxes filter keystrokes to integers, another button
 * opens WinTaxCompany with the language dictionary, and every error goes to
 * ClassExceptions.exeption with a Persian message.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using DataBase;
using SharedDLL;
using System.Windows.Media.Effects;
using System.IO;
using System.Xml.XPath;
using SharedDLL.TranslateLanguage.Classes;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingCompany.xaml
    /// </summary>
    public partial class SettingCompany : UserControl
    {
        /// <summary>
        ///  تعیین لوکیشن زبان است
        /// </summary>
        private string DictioneryName = "";
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// پرچم تصویر لوگوی شرکت است
        /// </summary>
        public bool Flag = false;
        
        public SettingCompany()
        {
            InitializeComponent();
            
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // Display looks the row up by ClassDataBaseAsan7.CompanyID, the same row that
                    // saving updates.
                    PayRollCompany company = db.PayRollCompanies.Where(c => c.COMPANY_ID == DataBase.ClassDataBaseAsan7.CompanyID).FirstOrDefault();
                    // When no row exists for the current CompanyID, every field keeps whatever the
                    // XAML set.
                    if (company == null) return;
                    // Nullable numbers are shown as empty text when they have no value.
                    textBox2.Text = company.REGNUMBER != null ? company.REGNUMBER.ToString() : "";
                    // Text columns are assigned only when they are non-null, so a null column
                    // leaves the box's current text in place.
                    if (company.COMPANY_CNAMEPERSIAN != null)
                        textBox1.Text = company.COMPANY_CNAMEPERSIAN;

                    txtidkargah.Text = company.COMPANY_IDKARGHAH != null ? company.COMPANY_IDKARGHAH.ToString() : "";


                    if (company.COMPANY_REGDATE != null)
                        DatePickerTextBox3.SelectedDateTime = company.COMPANY_REGDATE;
                    if (company.COMPANY_TCOMPANY != null)
                        textBox4.Text = company.COMPANY_TCOMPANY;
                    if (company.COMPANY_TACTIVITY != null)
                        textBox5.Text = company.COMPANY_TACTIVITY;
                    if (company.COMPANY_SUBAVTIVITY != null)
                        txtBimehBranch.Text = company.COMPANY_SUBAVTIVITY;
                    if (company.COMPANY_ECODE != null)
                        textBox7.Text = company.COMPANY_ECODE;
                    if (company.COMPANY_EMAIL != null)
                        textBox8.Text = company.COMPANY_EMAIL;
                    if (company.COMPANY_OADDRESS != null)
                        textBox9.Text = company.COMPANY_OADDRESS;
                    if (company.COMPANY_YEAR != null)
                        txtYear.Text = company.COMPANY_YEAR.ToString();

                    if (company.COMPANY_BRAND != null)
                    {
                        var image = new BitmapImage();
                        image.BeginInit();
                        image.CreateOptions = BitmapCreateOptions.None;
                        image.CacheOption = BitmapCacheOption.Default;
                        // ToArray gives the stored logo bytes as an array, which the decoder reads
                        // through this stream when EndInit is called.
                        image.StreamSource = new MemoryStream(company.COMPANY_BRAND.ToArray());
                        image.EndInit();
                        imgcompanyBrand.Source = image;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "در نمایش اطلاعات شرکت رخ داده است SettingCompanyخطا در  ");
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            int year = 0;
            // The TryParse check means the later int.Parse(txtYear.Text) calls in both branches
            // cannot fail. For example, "1396" passes, while "abc" stops the save before any
            // database work is done.
            if (!int.TryParse(txtYear.Text, out year))
            {
                MessageBox.Show("سال مالی باید یک عدد صحیح  باشد مانند 1396");
                return;
            }
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollCompany company = db.PayRollCompanies.Where(c => c.COMPANY_ID == DataBase.ClassDataBaseAsan7.CompanyID).FirstOrDefault();
                    // No row for the current CompanyID means a new company is built and queued for
                    // insertion; otherwise the loaded row is changed in place.
                    if (company == null)
                    {
                        company = new PayRollCompany();
                        company.COMPANY_CNAMEPERSIAN = textBox1.Text;
                        company.COMPANY_REGDATE = DatePickerTextBox3.SelectedDateTime;
                        company.COMPANY_TCOMPANY = textBox4.Text;
                        company.COMPANY_TACTIVITY = textBox5.Text;
                        company.COMPANY_SUBAVTIVITY = txtBimehBranch.Text;
                        company.COMPANY_ECODE = textBox7.Text;
                        company.COMPANY_EMAIL = textBox8.Text;
                        company.COMPANY_OADDRESS = textBox9.Text;
                        // An empty registration box stores 0. Any other text that is not an
                        // integer makes int.Parse throw, and the catch below reports it with
                        // nothing submitted.
                        company.REGNUMBER = textBox2.Text != "" ? int.Parse(textBox2.Text) : 0;
                        company.COMPANY_YEAR = int.Parse(txtYear.Text);
                        // COMPANY_IDKARGHAH is written only when the box has text, so clearing the
                        // box for an existing row keeps the old value instead of removing it.
                        if (txtidkargah.Text != null && txtidkargah.Text != "")
                        {
                            company.COMPANY_IDKARGHAH = int.Parse(txtidkargah.Text);
                        }
                        company.USID = ClassDataBaseAsan7.USID.ToString();
                        // InsertOnSubmit only queues the new row; nothing is written until
                        // SubmitChanges below.
                        db.PayRollCompanies.InsertOnSubmit(company);                        
                    }
                    else
                    {
                        company.COMPANY_CNAMEPERSIAN = textBox1.Text;
                        company.COMPANY_REGDATE = DatePickerTextBox3.SelectedDateTime;
                        company.COMPANY_TCOMPANY = textBox4.Text;
                        company.COMPANY_TACTIVITY = textBox5.Text;
                        company.COMPANY_SUBAVTIVITY = txtBimehBranch.Text;
                        company.COMPANY_ECODE = textBox7.Text;
                        company.COMPANY_EMAIL = textBox8.Text;
                        company.COMPANY_OADDRESS = textBox9.Text;
                        company.REGNUMBER = textBox2.Text != "" ? int.Parse(textBox2.Text) : 0;
                        company.COMPANY_YEAR = int.Parse(txtYear.Text);
                        if (txtidkargah.Text != null && txtidkargah.Text != "")
                        {
                            company.COMPANY_IDKARGHAH = int.Parse(txtidkargah.Text);
                        }
                        company.USID = ClassDataBaseAsan7.USID.ToString();
                    }
                    if (imgcompanyBrand.Source != null)
                    {
                        // Flag becomes true only after a new image is picked, so otherwise the
                        // stored COMPANY_BRAND is left as it is. Flag is not reset after saving,
                        // so later saves encode the image again.
                        if (Flag == true)
                        {
                            MemoryStream _imageData = new MemoryStream();
                            JpegBitmapEncoder _imageEncoder = new JpegBitmapEncoder();
                            // The as cast works because the image source is a BitmapImage, whether
                            // it came from loading or from CreateImage.
                            _imageEncoder.Frames.Add(BitmapFrame.Create(imgcompanyBrand.Source as BitmapImage));
                            _imageEncoder.Save(_imageData);
                            company.COMPANY_BRAND = _imageData.GetBuffer();
                        }
                    }
                    // One SubmitChanges call writes the insert or update together with the logo.
                    db.SubmitChanges();
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.YourChangesHaveBeenSavedSuccessfully", "تغييرات شما با موفقيت ذخيره شد"), "", MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, " در ثبت اطلاعات شرکت رخ داده است SettingCompanyخطا در ");
            }
        }

        private void textBox2_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Uses the same integer filter as the backup panel: each typed piece of text must
                // parse as an integer or it is discarded.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                WinTaxCompany Win = new WinTaxCompany();
                // ShowDialog opens the window modally, so this handler waits until the window
                // closes.
                Win.flagload = true;
                Win.Dictionary(DictioneryName);
                Win.ShowDialog();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearchImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
                // ShowDialog returns a nullable bool; when the user cancels it is false and the
                // current logo and Flag are left unchanged.
                if ((bool)openFileDialog.ShowDialog())
                {
                    // The chosen file is shrunk to 50 by 40 pixels before it is shown, and Save
                    // later encodes this shrunk image, so the stored logo is the thumbnail rather
                    // than the original file.
                    imgcompanyBrand.Source = CreateImage(new BitmapImage(new Uri(openFileDialog.FileName, UriKind.RelativeOrAbsolute)), 50, 40);
                    Flag = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Re-encodes imageSource as JPEG in memory, then decodes those bytes into a new
        /// BitmapImage, applying a decode width or height only when that value is positive. With 50
        /// and 40 both set, the result is exactly 50 by 40 pixels; passing 0 for one side lets that
        /// side follow the aspect ratio of the other.
        /// </summary>
        private static BitmapImage CreateImage(BitmapImage imageSource, int decodePixelWidth, int decodePixelHeight)
        {
            MemoryStream _imageData = new MemoryStream();
            JpegBitmapEncoder _imageEncoder = new JpegBitmapEncoder();
            _imageEncoder.Frames.Add(BitmapFrame.Create(imageSource));
            _imageEncoder.Save(_imageData);
            byte[] binaryData = _imageData.GetBuffer();
            if (binaryData == null)
                return null;
            else
            {

                var image = new BitmapImage();
                image.BeginInit();
                if (decodePixelWidth > 0)
                {
                    image.DecodePixelWidth = decodePixelWidth;
                }
                if (decodePixelHeight > 0)
                {
                    image.DecodePixelHeight = decodePixelHeight;
                }

                // The stream stays open because, with the default cache option, the image may
                // still read pixels from it after EndInit.
                image.StreamSource = new MemoryStream(binaryData);
                


                image.CreateOptions = BitmapCreateOptions.None;
                image.CacheOption = BitmapCacheOption.Default;
                image.EndInit();
                return image;
            }
        }




    }
}
