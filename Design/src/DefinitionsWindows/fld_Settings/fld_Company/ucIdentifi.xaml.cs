/*
 * Shows and edits the company's identity profile: name, codes, phones, addresses, header texts,
 * registration date, logo and city. The constructor fills the province list, then reads the stored
 * company record into the fields and selects the matching province and city, then shows the save
 * shortcut's label. The city list is rebuilt from the selected province's two-digit code, so the
 * province has to be chosen before the city is searched for. Saving, from the button or the save
 * shortcut on key-up, checks user permission 336, re-encodes any shown logo and writes every field
 * back with the company id. Each handler passes its exceptions to the shared exception routine
 * instead of letting them propagate.
 */
using System;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_Settings.fld_Company
{
    /// <summary>
    /// Interaction logic for ucIdentifi.xaml
    /// </summary>
    public partial class ucIdentifi
    {
        /// <summary>
        /// Set to true when the user picks a logo file; nothing in this class reads it.
        /// </summary>
        public bool IsPicture = false;
        /// <summary>
        /// Reads the stored company record and id, and saves the profile for this control.
        /// </summary>
        private readonly DataBase.GetFromDatabase.GetTaxToTTMSLoad LoadOperation =
                                                         new DataBase.GetFromDatabase.GetTaxToTTMSLoad();

        /// <summary>
        /// Supplies translated message texts, each falling back to the Persian default passed with
        /// its key.
        /// </summary>
        private readonly SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang =
                                                          new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Order matters: provinces must be loaded before LoadCompany searches them for the stored
        /// province, and LoadCompany's province selection is what leads to the city list it then
        /// searches.
        /// </summary>
        public ucIdentifi()
        {
            InitializeComponent();
            LoadcmbProvinceInformation();
            LoadCompany();
            shortcutKey();
        }

        #region Function

        private void shortcutKey()
        {
            // Shows the label of the key bound to the save-next operation, which UserControl_KeyUp
            // maps to a save.
            txbSave.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
        }

        private void LoadCompany()
        {
            try
            {
                var com = LoadOperation.Load_Company();
                // Fields are filled only when a record exists and has a name; otherwise the form
                // keeps its empty defaults and the first province and city stay selected.
                if (com != null)
                {
                    if (com.Company_Name != null)
                    {
                        txtActivityAssiue.Text = com.Company_Activity_Issiue;
                        txtActivityType.Text = com.Company_Activity_Type;
                        txtCentralOficeAddress.Text = com.Company_Central_Ofiice_Address;
                        txtCompanyType.Text = com.Company_Company_Type;
                        txtEconomicCode.Text = com.Company_Economic_Code;
                        txtEmail.Text = com.Company_Email;
                        txtFactoryAddress.Text = com.Company_Manufactor_Address;
                        txtheader1.Text = com.Company_Headertext1;
                        txtheader2.Text = com.Company_HeaderText2;
                        txtTell1.Text = com.Company_Tell1;
                        txtTell2.Text = com.Company_Tell2;
                        txtTell3.Text = com.Company_Tell3;
                        txtNameCompany.Text = com.Company_Name;
                        txtRegisterCompany.Text = com.Company_Register_ID;
                        txtWebSite.Text = com.Company_WebSite;
                        txtNationalCode.Text = com.Company_NationalCode;
                        txtPostalCode.Text = com.Company_PostalCode;
                        dtpDateSet.SelectedDateTime = com.Company_Register_Date;
                        // A null logo yields an empty BitmapImage whose StreamSource is null,
                        // which btnSave_Click later treats as "no logo".
                        imgCompany.Source = LoadImage(com.Company_LogoPicture);

                        // The scan stops at the first Button item, so entries after a Button are
                        // never matched.
                        foreach (var cit in cmbProvinceCompany.Items)
                        {
                            if (cit is Button)
                            {
                                break;
                            }
                            if ((cit as ComboBoxItem).Tag != null)
                            {
                                // The province code is the first two decimal digits of the city
                                // zone id when the id is above 100, e.g. 1205 gives "12" and 12,
                                // and 305 gives "30" and 30; ids of 100 or less are compared with
                                // 0.
                                if (Convert.ToInt32((cit as ComboBoxItem).Tag) == (com.Company_CityZoneID > 100 ? Convert.ToInt32(com.Company_CityZoneID.ToString().Substring(0, 2)) : 0))
                                {
                                    cmbProvinceCompany.SelectedItem = cit;
                                    break;
                                }
                            }
                        }
                        // The city list searched here is the one loaded for the province just
                        // selected, so the stored city is found only if it belongs to that
                        // province's list.
                        foreach (var cit in cmbCityCompany.Items)
                        {
                            if (cit is Button)
                            {
                                break;
                            }
                            if ((cit as ComboBoxItem).Tag != null)
                            {
                                // Unlike the province match, the city Tag is compared with the
                                // full zone id, e.g. 1205.
                                if (Convert.ToInt32((cit as ComboBoxItem).Tag) == com.Company_CityZoneID)
                                {
                                    cmbCityCompany.SelectedItem = cit;
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Decodes stored logo bytes into a BitmapImage; on null input or a decode error it returns
        /// the uninitialised image instead of null.
        /// </summary>
        private BitmapImage LoadImage(Binary image)
        {
            var bi = new BitmapImage();
            try
            {
                if (image != null)
                {
                    bi.BeginInit();
                    bi.CreateOptions = BitmapCreateOptions.None;
                    bi.CacheOption = BitmapCacheOption.Default;
                    // The bytes are copied to an array and wrapped in a memory stream that stays
                    // as the image's StreamSource.
                    bi.StreamSource = new MemoryStream(image.ToArray());
                    bi.EndInit();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return bi;
        }

        private void btnAddImageCompany_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var op = new OpenFileDialog();
                op.Multiselect = false;
                // Only one file may be picked, limited to JPEG and PNG extensions.
                op.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.png) | *.jpg; *.jpeg; *.jpe; *.png";
                if (op.ShowDialog() == true)
                {
                    // The chosen file is re-encoded as JPEG and decoded at 125 by 100 pixels
                    // before it is shown.
                    imgCompany.Source = CreateImage(new BitmapImage(new Uri(op.FileName, UriKind.RelativeOrAbsolute)), 125, 100);
                    IsPicture = true;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Encodes the source as JPEG into memory, then decodes that buffer into a new BitmapImage,
        /// scaled when the decode sizes are positive; on an error it returns whatever image it has
        /// built so far.
        /// </summary>
        private static BitmapImage CreateImage(BitmapSource imageSource, int decodePixelWidth, int decodePixelHeight)
        {
            var image = new BitmapImage();
            try
            {
                if (imageSource != null)
                {
                    MemoryStream memoryStream = new MemoryStream();
                    JpegBitmapEncoder jpegBitmapEncoder = new JpegBitmapEncoder();
                    jpegBitmapEncoder.Frames.Add(BitmapFrame.Create(imageSource));
                    jpegBitmapEncoder.Save(memoryStream);
                    // The buffer returned here becomes the StreamSource of the result, which
                    // btnSave_Click checks for a loaded logo.
                    byte[] bit2array = memoryStream.GetBuffer();
                    if (bit2array == null)
                        return null;

                    image.BeginInit();
                    // When both sizes are set, as in both calls here, WPF scales to exactly that
                    // width and height and ignores the aspect ratio.
                    if (decodePixelWidth > 0)
                    {
                        image.DecodePixelWidth = decodePixelWidth;
                    }

                    if (decodePixelHeight > 0)
                    {
                        image.DecodePixelHeight = decodePixelHeight;
                    }

                    image.StreamSource = new MemoryStream(bit2array);
                    image.CreateOptions = BitmapCreateOptions.None;
                    image.CacheOption = BitmapCacheOption.Default;
                    image.EndInit();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return image;
        }

        #endregion

        #region Events

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without permission 336 a message is shown and nothing is written.
                if (DataBase.ClassSettings.CheckAccessUser(336))
                {
                    // An empty date picker saves the current date and time.
                    var date = dtpDateSet.SelectedDateTime.HasValue ? dtpDateSet.SelectedDateTime.Value : DateTime.Now;

                    Object img = null;
                    // The shown logo, when one is loaded, is re-encoded as JPEG and decoded at 125
                    // by 100 on every save, whether or not a new file was chosen.
                    if (imgCompany.Source is BitmapImage && (imgCompany.Source as BitmapImage).StreamSource != null)
                        img = CreateImage(imgCompany.Source as BitmapImage, 125, 100);

                    // The company id is read on every save and passed with the fields so the
                    // profile is saved against that id.
                    var idCompany = LoadOperation.Get_Company_ID();

                    // The city id comes from the selected city's Tag; with no city selected,
                    // reading the Tag throws before this call runs, so nothing is saved and the
                    // catch below handles it.
                    LoadOperation.SaveCompanyProfile(txtNameCompany.Text,
                                                 txtRegisterCompany.Text,
                                                 txtCompanyType.Text,
                                                 txtActivityType.Text,
                                                 txtActivityAssiue.Text,
                                                 txtEconomicCode.Text,
                                                 txtEmail.Text,
                                                 txtCentralOficeAddress.Text,
                                                 txtFactoryAddress.Text,
                                                 txtWebSite.Text,
                                                 txtheader1.Text,
                                                 txtheader2.Text,
                                                 date,
                                                 img,
                                                 txtTell1.Text,
                                                 txtTell2.Text,
                                                 txtTell3.Text,
                                                 Convert.ToInt32((cmbCityCompany.SelectedItem as ComboBoxItem).Tag),
                                                 idCompany,
                                                 txtNationalCode.Text,
                                                 txtPostalCode.Text);

                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheCompanyWasRegistered", "شرکت ثبت شد"),
                                                     Lang.ChangLanguage("Header.Message", "پیام"),
                                                     MessageBoxButton.OK,
                                                     MessageBoxImage.Asterisk);
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Return and Down move focus to the next control, Up to the previous one; any other key
        /// leaves focus where it is.
        /// </summary>
        private void MoveFocus(object sender, KeyEventArgs e)
        {
            try
            {
                var focusDirection = FocusNavigationDirection.Next;

                if (e.Key == Key.Return || e.Key == Key.Down)
                    focusDirection = FocusNavigationDirection.Next;
                else if (e.Key == Key.Up)
                    focusDirection = FocusNavigationDirection.Previous;

                var request = new TraversalRequest(focusDirection);
                var elementWithFocus = Keyboard.FocusedElement as UIElement;

                if (elementWithFocus != null)
                {
                    // This second key check is what keeps other keys from moving focus, since the
                    // direction defaults to Next.
                    if ((e.Key == Key.Return || e.Key == Key.Down) || e.Key == Key.Up)
                    {
                        elementWithFocus.MoveFocus(request);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        // نظارت بر اینکه ارزشی به جز عدد وارد نشود
        private void txtRegisterCompany_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Any text that Int32 parsing rejects, such as a letter, a space or a lone
                    // sign, makes the catch mark the input handled so it never reaches the box.
                    Convert.ToInt32(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads the picker's date and assigns the same value back to it once the control has
            // loaded.
            var dateCompany = dtpDateSet.SelectedDateTime;
            dtpDateSet.SelectedDateTime = dateCompany;
        }

        //محل مشخص کردن اینکه از چه کلید های میانبر استفاده شود به کموند مربوطه
        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey must run first, because it sets the static KeyOperation that is read on
                // the next line.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                var key = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation;
                switch (key)
                {
                    case (SharedDLL.fld_ControlClass.classes.KeyOperationM.PK_SaveNext):
                        // Null sender and arguments are passed because btnSave_Click uses neither.
                        btnSave_Click(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //رفرش کردن شهرستان ها با توجه به انتخاب استان
        private void cmbProvinceCompany_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The parent code is the first two characters of the province Tag; with no
                // province selected, reading the Tag throws and the city list is left unchanged.
                LoadcmbCityCus(Convert.ToInt32((cmbProvinceCompany.SelectedItem as ComboBoxItem).Tag.ToString().Substring(0, 2)));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //لود کردن شهر ها با توجه به استان انتخاب شده
        public void LoadcmbCityCus(int parentcode)
        {
            try
            {
                // Fetches the city items for the given two-digit province code.
                var cmbs = new SharedDLL.LoadComboBoxes().LoadCity(parentcode);

                // Clearing ItemsSource before reassigning resets the current selection before the
                // new list is bound.
                cmbCityCompany.ItemsSource = null;
                cmbCityCompany.ItemsSource = cmbs;
                // Selects the first city, so a save has a city unless the province has none.
                cmbCityCompany.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //لود کردن استان
        public void LoadcmbProvinceInformation()
        {
            try
            {
                var cmbs = new SharedDLL.LoadComboBoxes().LoadProvinceInformation();

                // Clearing ItemsSource first drops the old selection before the province list is
                // bound again.
                cmbProvinceCompany.ItemsSource = null;
                cmbProvinceCompany.ItemsSource = cmbs;
                // Selects the first province, so a province is always selected before LoadCompany
                // picks the stored one.
                cmbProvinceCompany.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
