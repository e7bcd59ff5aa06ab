/*
 * A WPF form for adding or editing one private phone book contact, with the mode held in Atf: 1
 * adds a new entry and 2 edits the row selected in a DevExpress grid. Construction fills the
 * customer-type and group combo boxes first, and LoadData then copies the selected grid row into
 * the controls in edit mode. The grid's Loaded handler runs LoadData once more, which is the only
 * fill for the constructor that does not call it. btnSave_Click checks a per-mode access code,
 * sends the field values to csAllMethod to insert or update, and closes the host Window when no
 * step returns early.
 */
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AsanControls;
using System.Globalization;
using SharedDLL;
using DataBase;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucPrivatePhoneBook.xaml
    /// </summary>
    public partial class ucPrivatePhoneBook : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();

        csManageMessage Detail;
        /// <summary>
        /// Mode switch read by LoadJender, LoadData and btnSave_Click: 1 adds, 2 edits. The
        /// parameterless constructor leaves it 0, so Save runs neither branch and only closes the
        /// host window.
        /// </summary>
        int Atf;
        /// <summary>
        /// Edit is the grid whose SelectedItem is read as a csManageMessage in edit mode. Its Id
        /// picks the record to update, and its ItemsSource is reloaded after a successful update.
        /// </summary>
        DevExpress.Xpf.Grid.GridControl lsv, Edit;

        /// <summary>
        /// The combo boxes are loaded before LoadData because LoadData selects items by searching
        /// their ItemsSource lists.
        /// </summary>
        public ucPrivatePhoneBook(int _Atf)
        {
            

            InitializeComponent();
            Atf = _Atf;
            LoadJender();
            LoadCmbGroup();
            LoadData();
        }
        /// <summary>
        /// Gives edit mode (Atf 2) a grid to read, both here and again on the first Loaded event.
        /// </summary>
        public ucPrivatePhoneBook(int _Atf, DevExpress.Xpf.Grid.GridControl _edit)
        {


            InitializeComponent();
            Edit = _edit;
            Atf = _Atf;
            LoadJender();
            LoadCmbGroup();
            LoadData();
        }


        /// <summary>
        /// Leaves Atf at 0 and skips LoadData, so the form opens empty with no customer type
        /// preselected.
        /// </summary>
        public ucPrivatePhoneBook()
        {
            InitializeComponent();
            LoadJender();
            LoadCmbGroup();
        }

        /// <summary>
        /// Opens in add mode with the mobile box prefilled. Atf is set before LoadJender so that
        /// the first customer type gets selected.
        /// </summary>
        public ucPrivatePhoneBook(string Mob1)
        {
            InitializeComponent();
            Atf = 1;
            txtMob.Text = Mob1;
            LoadJender();
            LoadCmbGroup();
        }
        /// <summary>
        /// Sets Edit but does not call LoadData; grdPrivatePhoneBook_Loaded fills the fields on
        /// first load. Edit mode also hides the CSV import button.
        /// </summary>
        public ucPrivatePhoneBook(csManageMessage _Detail, int _Atf, DevExpress.Xpf.Grid.GridControl _lsv)
        {
            Detail = _Detail;
            Atf = _Atf;
            lsv = _lsv;
            Edit = _lsv;
            InitializeComponent();
            if (Atf == 2)
            {
                btnEnterCsv.Visibility = Visibility.Collapsed;
            }
            LoadJender();
            LoadCmbGroup();
        }


        /// <summary>
        /// Fills cmbJender from LoadCustomerType. Only in add mode is the first item preselected,
        /// which gives btnSave_Click a Tag to read. In edit mode, LoadData picks the item that
        /// matches the stored value instead.
        /// </summary>
        private void LoadJender()
        {
            try
            {
                List<ComboBoxItem> cbi = new LoadComboBoxes().LoadCustomerType();
                cmbJender.ItemsSource = null;
                cmbJender.ItemsSource = cbi;
                if (Atf == 1)
                    if (cbi.Any())
                        cmbJender.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Called at construction and again after btnAddGroup_Click. Reassigning ItemsSource drops
        /// any current group selection.
        /// </summary>
        private void LoadCmbGroup()
        {
            try
            {
                List<ComboBoxItem> cbi = new csAllMethod().LoadPrivatePhoneBook();
                cmbGroupName.ItemsSource = null;
                cmbGroupName.ItemsSource = cbi;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// In edit mode only, copies each property of the grid's selected csManageMessage into the
        /// matching control. The combo boxes are matched by comparing each item's Content text with
        /// the stored GroupName and CustomerJender. If no item matches, FirstOrDefault yields null
        /// and that combo box is left unselected. Any exception, such as a null Edit or a row of
        /// another type, is caught and reported.
        /// </summary>
        private void LoadData()
        {
            try
            {
                if (Atf == 2)
                {
                    txtName.Text = (Edit.SelectedItem as Classes.csManageMessage).CustomerName;
                    cmbGroupName.SelectedItem = ((cmbGroupName.ItemsSource as List<ComboBoxItem>).Where
                        (p => p.Content.ToString() == (Edit.SelectedItem as Classes.csManageMessage).GroupName)).FirstOrDefault();
                    cmbJender.SelectedItem = ((cmbJender.ItemsSource as List<ComboBoxItem>).Where
                        (p => p.Content.ToString() == (Edit.SelectedItem as Classes.csManageMessage).CustomerJender)).FirstOrDefault();
                    txtWeb.Text = (Edit.SelectedItem as Classes.csManageMessage).WebSiteCustomer;
                    txtEmail.Text = (Edit.SelectedItem as Classes.csManageMessage).CustomerEmail;
                    txtMob.Text = (Edit.SelectedItem as Classes.csManageMessage).Mobile;
                    txtMob2.Text = (Edit.SelectedItem as Classes.csManageMessage).CustomerMob2;
                    txtTell.Text = (Edit.SelectedItem as Classes.csManageMessage).CustomerTell;
                    txtFax.Text = (Edit.SelectedItem as Classes.csManageMessage).CustomerFaxNumber;
                    dtpStart.SelectedDateTime = (Edit.SelectedItem as Classes.csManageMessage).CustomerBirthDate;

                    txtPostalCode.Text = (Edit.SelectedItem as Classes.csManageMessage).CustomerPostallCode;
                    txtAdreess.Text = (Edit.SelectedItem as Classes.csManageMessage).CustomerAddress;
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
                // This local shadows the class field of the same name used by
                // grdPrivatePhoneBook_Loaded; the two are unrelated.
                bool flag = false;
                if (Atf == 1)
                {
                    if (!ClassSettings.CheckAccessUser(527))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"),
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;

                    }
                    //=======اگر نام و گروه خالی نباشد
                    if (cmbGroupName.SelectedIndex != -1 && txtName.Text != "")
                    {
                        // Reached only when a group is chosen and the name is not empty. The Tag
                        // values of the selected group and customer type are converted to int ids.
                        // The date fallback builds a DateTime from year, month and day read in the
                        // Persian calendar, so an empty picker never sends null.
                        csAllMethod cls = new csAllMethod();

                        flag = cls.SavePrivatePhoneBook1(txtAdreess.Text, dtpStart.SelectedDateTime ?? new DateTime(1301, 1, 1, 12, 0, 0, new PersianCalendar()), txtEmail.Text, txtFax.Text,
                                                        Convert.ToInt32((cmbGroupName.SelectedItem as ComboBoxItem).Tag), Convert.ToInt32((cmbJender.SelectedItem as ComboBoxItem).Tag),
                                                        txtMob.Text, txtMob2.Text, txtName.Text, txtPostalCode.Text, txtTell.Text, txtWeb.Text);

                        // On failure the method returns without a message, the form keeps its
                        // values, and the window stays open.
                        if (!flag)
                            return;
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PrivatePhoneBookSuccessful", "ذخیره دفتر تلفن اختصاصی با موفقیت انجام شد"), Lang.ChangLanguage("Message.PrivatePhoneBookSMS", "دفتر تلفن اختصاصی پیامک"),
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Clears every field for the next entry. The customer type returns to the
                        // first item so that a later save still has a Tag to read. When the
                        // control is hosted in a Window, it closes right after this anyway.
                        txtAdreess.Text = "";
                        dtpStart.SelectedDateTime = null;
                        txtEmail.Text = "";
                        txtFax.Text = "";
                        cmbJender.SelectedIndex = 0;
                        cmbGroupName.SelectedIndex = -1;
                        txtMob.Text = "";
                        txtMob2.Text = "";
                        txtName.Text = "";
                        txtPostalCode.Text = "";
                        txtWeb.Text = "";
                        txtTell.Text = "";

                    }
                    else
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LoginNameGroupCompulsory", "ورود نام و نام گروه اجباری می باشد"), Lang.ChangLanguage("Message.Notification", "اخطار"),
                                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }



                }
                else if (Atf == 2)
                {
                    // Edit mode uses its own access code and, unlike add mode, does not require a
                    // name.
                    if (!ClassSettings.CheckAccessUser(528))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"),
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    csAllMethod cls = new csAllMethod();
                    // Edit mode does not check that a group is selected. A null SelectedItem makes
                    // the "as" cast null and throws here, and then the catch runs.
                    var flagedit = cls.UpdatePrivatePhoneBook(txtAdreess.Text, dtpStart.SelectedDateTime ?? new DateTime(1301, 1, 1, 12, 0, 0, new PersianCalendar()), txtEmail.Text, txtFax.Text,
                                                    Convert.ToInt32((cmbGroupName.SelectedItem as ComboBoxItem).Tag), Convert.ToInt32((cmbJender.SelectedItem as ComboBoxItem).Tag),
                                                    txtMob.Text, txtMob2.Text, txtName.Text, txtPostalCode.Text, txtTell.Text, txtWeb.Text, (Edit.SelectedItem as Classes.csManageMessage).Id);
                    // Resetting ItemsSource to null and then to a fresh AllPrivatePhoneBook list
                    // makes the grid show the updated row.
                    if (flagedit)
                    {
                        Edit.ItemsSource = null;
                        Edit.ItemsSource = new csAllMethod().AllPrivatePhoneBook();
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSuccess", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("General.Edit", "ویرایش"),
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                        return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return;
            }
            // This runs only when the save code finishes without an early return. Access denial,
            // failed validation, a failed save and an exception all return first, so the host
            // window stays open.
            if (Parent is Window)
                (Parent as Window).Close();
        }

        /// <summary>
        /// Access code 529 gates the CSV import. The log entry is written with the same code after
        /// the modal import window closes.
        /// </summary>
        private void btnEnterCsv_Click(object sender, RoutedEventArgs e)
        {
            if (!ClassSettings.CheckAccessUser(529))
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"),
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                winCsvEnter win = new winCsvEnter();
                win.ShowDialog();
                new ClassSettings().SaveLog(529, 0, 0, 0, null, null);
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the group dialog modally and reloads the group list when it closes, so a newly
        /// added group shows up at once.
        /// </summary>
        private void btnAddGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winAddGroup win = new winAddGroup();
                win.ShowDialog();
                LoadCmbGroup();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //=========فقط عدد باشد
        private void txtMob_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                // The parsed value is discarded; only the exception matters. A typed "7" parses
                // and passes, while "a" or "-" throws, and Handled = true stops the character from
                // reaching the box.
                int num = Convert.ToInt32(e.Text);

            }
            catch (Exception)
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same digit filter as txtMob_PreviewTextInput.
        /// </summary>
        private void txtMob2_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int num = Convert.ToInt32(e.Text);

            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit filter as txtMob_PreviewTextInput.
        /// </summary>
        private void txtPostalCode_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int num= Convert.ToInt32(e.Text);

            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit filter as txtMob_PreviewTextInput.
        /// </summary>
        private void txtTell_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int num = Convert.ToInt32(e.Text);

            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit filter as txtMob_PreviewTextInput.
        /// </summary>
        private void txtFax_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int num = Convert.ToInt32(e.Text);

            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds txtFullName as the selected customer type text, a space, then the name: item text
        /// "A" and name "B" give "A B". The null check covers calls made before cmbJender is
        /// assigned during InitializeComponent. With no customer type selected, the cast yields
        /// null and the exception is reported.
        /// </summary>
        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (cmbJender != null)
                    txtFullName.Text = (cmbJender.SelectedItem as ComboBoxItem).Content.ToString() + " " + txtName.Text;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Lets grdPrivatePhoneBook_Loaded call LoadData only the first time. Loaded can fire again
        /// when the control re-enters the visual tree, and a second LoadData would overwrite the
        /// user's edits with the grid row.
        /// </summary>
        bool flag = true;
        private void grdPrivatePhoneBook_Loaded(object sender, RoutedEventArgs e)
        {
            if (flag)
            {
                LoadData();
                flag = false;
            }
        }
        
        /// <summary>
        /// Keeps txtFullName in step when the customer type changes. The ItemsSource check skips
        /// calls made while ItemsSource is null, as when LoadJender clears it before reassigning.
        /// </summary>
        private void cmbJender_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbJender != null && cmbJender.ItemsSource != null) txtFullName.Text = (cmbJender.SelectedItem as ComboBoxItem).Content.ToString() + " " + txtName.Text;
        }
    }
}
