/*
 * Provides a dialog that either edits an existing PayRollPraesidium record or inserts a new one,
 * chosen by whether Row_Select is set. When Row_Select is set, Window_Loaded_1 copies the record's
 * fields into the form, and button1_Click reloads the same row by its NCODE in a fresh data
 * context, writes the trimmed form values back and submits. Without it, button1_Click builds a new
 * record from the form and inserts it. Both paths reject a blank name or family, a national code
 * of one to nine characters, and a code already stored; after saving they refresh the SettingBoss
 * grid and close. The PreviewTextInput handlers keep the numeric boxes to digit input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using System.Data.Linq;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;


namespace Setting
{
    /// <summary>
    /// Interaction logic for AddBoss.xaml
    /// </summary>
    public partial class AddBoss : Window
    {
        /// <summary>
        /// Owner whose grid is refreshed after a save; only the two constructors that take a
        /// SettingBoss set it, and button1_Click calls it on every successful save.
        /// </summary>
        SettingBoss settingBoss;
        public void Dictionary(string Name)
        {
        }
        /// <summary>
        /// Record being edited; null selects insert mode in both Window_Loaded_1 and button1_Click.
        /// </summary>
        public PayRollPraesidium Row_Select = null;
        PayRollCompany company = new PayRollCompany();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Edit-mode constructor. Translation of the window's texts runs after InitializeComponent,
        /// since it works on the controls that call creates.
        /// </summary>
        public AddBoss(SettingBoss _settingBoss,PayRollPraesidium _Row_Select)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, Convert.ToInt16(2));
            settingBoss = _settingBoss;
            Row_Select = _Row_Select;
        }
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Insert-mode constructor: Row_Select stays null, so saving adds a new record.
        /// </summary>
        public AddBoss(SettingBoss _settingBoss, string _ConnectionM)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, Convert.ToInt16(2));
            ConnectionM = _ConnectionM;
            settingBoss = _settingBoss;

        }
        public AddBoss()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, Convert.ToInt16(2));
        }
        /// <summary>
        /// Saves the form. A failed validation returns silently with no message, and a duplicate
        /// national code shows a translated message and keeps the window open. Any exception,
        /// including a birth date too large for Int32, is shown with its message and the window
        /// stays open.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (Row_Select != null)
            {
                try
                {
                    using (Asan_dbAsan7 dbasan7Main = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                    {
                        // Looks the row up by the code it had when the dialog opened, so a changed
                        // code in txtCodeMeli still finds the original row; if that row no longer
                        // exists nothing is saved and the window stays open.
                        PayRollPraesidium Pr = dbasan7Main.PayRollPraesidiums.Where(i => i.NCODE == Row_Select.NCODE).FirstOrDefault();
                        if (Pr != null)
                        {
                            if (txtName.Text == "" || txtFamily.Text == "")
                                return;
                            // An empty national code is allowed, but one of 1 to 9 characters is
                            // rejected; for example "12345" returns here, while "" or a
                            // 10-character code goes on.
                            if (txtCodeMeli.Text.Length > 0 && txtCodeMeli.Text.Length < 10)
                                return;
                            Pr.PRAESIDIUM_POST = txtSemat.Text.Trim();
                            Pr.PRAESIDIUM_NAME = txtName.Text.Trim();
                            Pr.PRAESIDIUM_FAMILY = txtFamily.Text.Trim();
                            Pr.PRAESIDIUM_IDNUM = txtShShenasname.Text.Trim();
                            Pr.PRAESIDIUM_FNAME = txtFatherName.Text.Trim();
                            // The birth date is stored as the integer value of the typed digits,
                            // or null when the box is blank; text beyond Int32 range throws and is
                            // reported by the catch below.
                            if (txtBirthDate.Text.Trim() != "")
                                Pr.PRAESIDIUM_BDATE = Convert.ToInt32(txtBirthDate.Text.Trim());
                            else
                                Pr.PRAESIDIUM_BDATE = null;
                            Pr.PRAESIDIUM_BPLACE = txtLocateBirthe.Text.Trim();
                            Pr.PRAESIDIUM_TELL = txtTell.Text.Trim();
                            // IsChecked is nullable; comparing with true maps both unchecked and
                            // indeterminate to false.
                            Pr.PRAESIDIUM_GENDER = (rbMan.IsChecked == true);
                            // Uniqueness is checked only when the code changed, so re-saving a
                            // record with its own code does not match itself.
                            if (Pr.NCODE != txtCodeMeli.Text.Trim())
                            {
                                // The message appears only when exactly one existing row has the
                                // code.
                                if (dbasan7Main.PayRollPraesidiums.Where(i => i.NCODE == txtCodeMeli.Text.Trim()).Count() == 1)
                                {
                                    csAsanMessageBox.Show(" " + Lang.ChangLanguage("PayRoll.NationalCodesAlreadyRegistered", "کد ملي قبلا ثبت شده است") + "!", "", MessageBoxButton.OK);
                                    return;
                                }
                                Pr.NCODE = txtCodeMeli.Text.Trim();
                            }
                            // The row was loaded through this context, so its tracked changes are
                            // written by this call.
                            dbasan7Main.SubmitChanges();
                            settingBoss.RefreshDataGrid();
                            this.Close();
                        }
                    }
                }
                catch (Exception Excep)
                {
                    MessageBox.Show(Excep.Message +
                                                       "button1_Click رخ داده است خطا در AddBoss رویداد  ");
                }
            }
            else
            {
                // Validation here uses the untrimmed text, so a name made only of spaces passes.
                if (txtName.Text == "" || txtFamily.Text == "")
                    return;
                if (txtCodeMeli.Text.Length > 0 && txtCodeMeli.Text.Length < 10)
                    return;
                try
                {
                    using (Asan_dbAsan7 dbasan7Main = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                    {
                        PayRollPraesidium NewbnkParvandeg = new PayRollPraesidium();
                        // This lookup compares the untrimmed text, as does the value stored below.
                        if (dbasan7Main.PayRollPraesidiums.Where(i => i.NCODE == txtCodeMeli.Text).Count() == 1)
                        {
                            csAsanMessageBox.Show(" " + Lang.ChangLanguage("PayRoll.NationalCodesAlreadyRegistered", "کد ملي قبلا ثبت شده است") + "!", "", MessageBoxButton.OK);
                            return;
                        }
                        NewbnkParvandeg.NCODE = txtCodeMeli.Text.Trim();
                        NewbnkParvandeg.NCODE = txtCodeMeli.Text;
                        NewbnkParvandeg.PRAESIDIUM_NAME = txtName.Text;
                        NewbnkParvandeg.PRAESIDIUM_FAMILY = txtFamily.Text;
                        NewbnkParvandeg.PRAESIDIUM_IDNUM = txtShShenasname.Text;
                        NewbnkParvandeg.PRAESIDIUM_FNAME = txtFatherName.Text;
                        if (txtBirthDate.Text.Trim() != "")
                            NewbnkParvandeg.PRAESIDIUM_BDATE = Convert.ToInt32(txtBirthDate.Text);
                        else
                            NewbnkParvandeg.PRAESIDIUM_BDATE = null;
                        NewbnkParvandeg.PRAESIDIUM_GENDER = (rbMan.IsChecked == true);
                        NewbnkParvandeg.PRAESIDIUM_BPLACE = txtLocateBirthe.Text;
                        NewbnkParvandeg.PRAESIDIUM_POST = txtSemat.Text;
                        NewbnkParvandeg.PRAESIDIUM_TELL = txtTell.Text;
                        // Stamps the new row with the current USID from ClassDataBaseAsan7, as a
                        // string.
                        NewbnkParvandeg.USID = ClassDataBaseAsan7.USID.ToString();
                        dbasan7Main.PayRollPraesidiums.InsertOnSubmit(NewbnkParvandeg);
                        dbasan7Main.SubmitChanges();
                        settingBoss.RefreshDataGrid();
                        this.Close();
                    }
                }
                catch (Exception Excep)
                {
                    MessageBox.Show(Excep.Message + " خطا در AddBoss در رویداد button1_Click رخ داده است ");
                }
            }
        }
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each chunk of typed text must parse as an Int32: a digit such as "7" passes, while a
        /// letter or a lone "-" throws, and marking the event handled keeps it out of the box. The
        /// three handlers below apply the same rule.
        /// </summary>
        private void txtCodeMeli_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void txtShShenasname_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void txtBirthDate_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void txtTell_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (Row_Select != null)
            {
                txtCodeMeli.Text = Row_Select.NCODE.ToString();
                txtSemat.Text = Row_Select.PRAESIDIUM_POST;
                txtName.Text = Row_Select.PRAESIDIUM_NAME;
                txtFamily.Text = Row_Select.PRAESIDIUM_FAMILY;
                txtShShenasname.Text = Row_Select.PRAESIDIUM_IDNUM;
                txtFatherName.Text = Row_Select.PRAESIDIUM_FNAME;
                // A null PRAESIDIUM_BDATE gives an empty string, which button1_Click saves back as
                // null.
                txtBirthDate.Text = Row_Select.PRAESIDIUM_BDATE.ToString();
                txtLocateBirthe.Text = Row_Select.PRAESIDIUM_BPLACE;
                txtTell.Text = Row_Select.PRAESIDIUM_TELL;
                // Anything but true, including null, selects rbWoman.
                if (Row_Select.PRAESIDIUM_GENDER == true)
                    rbMan.IsChecked = true;
                else
                    rbWoman.IsChecked = true;
            }
        }
    }
}
