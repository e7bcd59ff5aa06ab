/*
 * Imports contacts from a delimited text file and adds them to a group in the private phone book.
 * btnOpenDialog_Click reads the chosen file with the separator picked in cmbChar. It turns each
 * line into a csManageMessage, marked Active, and shows the rows in lstWizardMessage. The check
 * box sets or clears Active on every row. btnAdd_Click sends only the Active rows, with the group
 * id from the selected cmbGroupName item, to csAllMethod().SaveAddCsvEnter. The Add Group button
 * opens winAddGroup and then reloads the group combo box.
 */
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.GartevelMessageBox;
using System.IO;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using System.Data;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for winCsvEnter.xaml
    /// </summary>
    public partial class winCsvEnter : Window
    {
        /// <summary>
        /// Supplies the localized message and caption texts through ChangLanguage(key, default
        /// text).
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public winCsvEnter()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            LoadData();
        }

        private void LoadData()
        {
            // Each ComboBoxItem's Tag holds the group id that btnAdd_Click converts with
            // Convert.ToInt32. Clearing ItemsSource first also clears any earlier selection, so
            // the group must be chosen again after a reload.
            List<ComboBoxItem> _List = new csAllMethod().LoadCsvEnter();
            cmbGroupName.ItemsSource = null;
            cmbGroupName.ItemsSource = _List;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing until a file has been loaded. The steps run in this order: pick the Active
        /// rows, ask for confirmation, check that a group is chosen, then save.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (lstWizardMessage.ItemsSource != null)
            {
                // ItemsSource is only ever set to a List<csManageMessage> by btnOpenDialog_Click,
                // so this cast yields that list. Rows unticked by the user or by the check box are
                // left out.
                List<csManageMessage> List = (lstWizardMessage.ItemsSource as List<csManageMessage>).Where(p => p.Active == true).ToList();
                if (List.Any())
                {
                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantPeopleAddedPrivatePhoneBook", "آیا می خواهید اشخاص به دفتر تلفن اختصاصی اضافه شوند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // This check runs after the Yes answer, so with no group chosen the user
                        // confirms first and only then sees the warning.
                        if ((cmbGroupName.SelectedItem as ComboBoxItem) == null)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.GroupIsnotSelected", "گروه انتخاب نشده است."), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        bool b = new csAllMethod().SaveAddCsvEnter(List, Convert.ToInt32(((cmbGroupName.SelectedItem as ComboBoxItem)).Tag));
                        if (b)
                        {
                            // Reports the number of Active rows sent. For example, with 3 of 5
                            // rows ticked it shows the count 3. Nothing is shown when
                            // SaveAddCsvEnter returns false.
                            csGartevelMessageBox.Show(Lang.ChangLanguage("General.Count", "تعداد") + " " + List.Count + " " + Lang.ChangLanguage("Message.TheAudienceWas", "مخاطب ثبت شد"), "", MessageBoxButton.OK);
                        }
                    }
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.YouHaveNotSelectedPerson", "شخصی را انتخاب نکرده اید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private void btnOpenDialog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.FileName = "";
                dlg.DefaultExt = ".txt";
                dlg.Filter = "Text documents (.txt)|*.txt";

                Nullable<bool> result = dlg.ShowDialog();
                if (result == true)
                {
                    // SelectedIndex 0 gives a comma, 1 a semicolon and 2 a tab. Any other value,
                    // such as -1 when nothing is chosen, keeps the comma default.
                    char c = ',';
                    switch (cmbChar.SelectedIndex)
                    {
                        case 0:
                            c = ',';
                            break;
                        case 1:
                            c = ';';
                            break;
                        case 2:
                            c = '\t';
                            break;
                    }
                    string _address = dlg.FileName;
                    // Reads the whole file at once with the platform's default encoding. The file
                    // is not decoded as UTF-8 unless that is the default.
                    string[] strResult = File.ReadAllLines(_address, Encoding.Default);
                    int amount = 0;
                    List<csManageMessage> _List = new List<csManageMessage>();
                    // Columns are, in order: name, mobile, second mobile, phone, website, email,
                    // fax, birth date, postal code and address. Missing trailing columns become
                    // "", and columns past the tenth are ignored. An empty line splits into one
                    // empty field, so it takes the single-field branch below.
                    foreach (string _value in strResult)
                    {
                        string[] value = _value.Split(c);
                       // Lines with at least a name and a mobile take the full column layout.
                       if (value.Count() >= 2)
                        {
                            DateTime birthDate;
                            // The birth date must be in dd?MM?yyyy form in the Persian calendar,
                            // read from fixed offsets 0, 3 and 6. For example, "15/04/1370" gives
                            // day 15, month 4, year 1370. A shorter value gets the default date. A
                            // non-numeric value throws, and the catch below then aborts the whole import.
                            if (value.Count() >= 8 && value[7].Length >= 10)
                            {
                                string day = value[7].Substring(0, 2);
                                string month = value[7].Substring(3, 2);
                                string year = value[7].Substring(6, 4);

                                var persianCalendar = new System.Globalization.PersianCalendar();
                                birthDate = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day), persianCalendar);
                            }
                            else
                            {
                                var persianCalendar = new System.Globalization.PersianCalendar();
                                // Rows with no date column or a short date get Persian 1301/01/01
                                // 12:00 as the birth date.
                                DateTime _d = new DateTime(1301, 1, 1, 12, 0, 0, persianCalendar);
                                birthDate = _d;
                            }

                            // Count() on a string counts its characters. A 10-character number
                            // gets a leading "0", so "9121234567" becomes "09121234567", the
                            // 11-character form the send screen accepts. Numbers of any other
                            // length are kept as they are.
                            _List.Add(new csManageMessage()
                            {
                                Active = true,
                                CustomerName = value[0].ToString(),
                                WebSiteCustomer = value.Count() >= 5 ? value[4].ToString() : "",
                                CustomerEmail = value.Count() >= 6 ? value[5].ToString() : "",
                                Mobile = value[1].Count() == 10 ? "0" + value[1].ToString() : value[1].ToString(),
                                CustomerMob2 = value.Count() >= 3 ? value[2].Count() == 10 ? "0" + value[2].ToString() : value[2].ToString() : "",
                                CustomerTell = value.Count() >= 4 ? value[3].Count() == 10 ? "0" + value[3].ToString() : value[3].ToString() : "",
                                CustomerFaxNumber = value.Count() >= 7 ? value[6].ToString() : "",
                                CustomerBirthDate = birthDate,
                                CustomerPostallCode = value.Count() >= 9 ? value[8].ToString() : "",
                                CustomerAddress = value.Count() >= 10 ? value[9].ToString() : "",
                            });
                        }
                       else if (value.Count() == 1)
                       {
                           // A line without a separator is used as both the name and the mobile,
                           // with the same 10-character rule. It also gets the default Persian
                           // 1301/01/01 birth date.
                           var persianCalendar = new System.Globalization.PersianCalendar();
                           DateTime _d = new DateTime(1301, 1, 1, 12, 0, 0, persianCalendar);
                           DateTime date = Convert.ToDateTime(_d);

                           _List.Add(new csManageMessage()
                           {
                               Active = true,
                               CustomerName = value[0].ToString(),
                               Mobile = value[0].Count() == 10 ? "0" + value[0].ToString() : value[0].ToString(),
                               CustomerBirthDate = date,
                           });
                       }
                    }
                    // These two lines run only after every line has parsed. If any line throws,
                    // for example on a bad date, the list keeps its previous contents.
                    lstWizardMessage.ItemsSource  = null;
                    lstWizardMessage.ItemsSource = _List;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, in reading the file or in parsing lines is reported
                // here, and the preview stays unchanged.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnAddGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ShowDialog blocks until winAddGroup closes. LoadData then picks up groups that
                // were added or deleted there.
                winAddGroup _winAddGroup = new winAddGroup();
                _winAddGroup.ShowDialog();
                LoadData();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            // The null tests cover the handler running before the list control is available or
            // before any file is loaded.
            if (lstWizardMessage != null && lstWizardMessage.ItemsSource != null)
            {
                // Every item is a csManageMessage built by btnOpenDialog_Click, so the as-casts do
                // not return null.
                foreach (var item in lstWizardMessage.ItemsSource)
                {
                    if ((item as csManageMessage).Active == false)
                    {
                        (item as csManageMessage).Active = true;
                    }
                }
                // Items.Refresh redraws the rows so their tick boxes show the changed Active
                // values.
                lstWizardMessage.Items.Refresh();
            }
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            // Mirrors chkCheck_Checked, clearing Active on every row so that btnAdd_Click finds no
            // rows until some are ticked again.
            if (lstWizardMessage != null && lstWizardMessage.ItemsSource != null)
            {
                foreach (var item in lstWizardMessage.ItemsSource)
                {
                    if ((item as csManageMessage).Active == true)
                    {
                        (item as csManageMessage).Active = false;
                    }
                }
                lstWizardMessage.Items.Refresh();
            }
        }
    }
}
