/*
 * Form for creating (mode 1) or editing (mode 2) a secretary record: name, answer message, active
 * flag and an identity check type. The check type is stored in one PSW string, either a keyword or
 * a "Static:"/"StaticAll:" prefix followed by fixed text. The full constructor stores the record,
 * mode and caller's list before building the UI, then LoadAllData decodes PSW into the controls in
 * edit mode. btnSave_Click validates the input and encodes the controls back into PSW. It checks
 * the access code for the mode, then either creates and logs a record and clears the form, or
 * edits the record and reloads the caller's list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucSecretary.xaml
    /// </summary>
    public partial class ucSecretary : UserControl
    {
        /// <summary>
        /// Record being edited; it is null when built through the int-only constructor.
        /// </summary>
        private Classes.csManageMessage lst;
        /// <summary>
        /// Mode: 1 saves a new record, 2 loads and edits lst. Any other value loads nothing and
        /// saves nothing.
        /// </summary>
        private int atf;
        /// <summary>
        /// List that is reloaded after an edit. The int-only constructor supplies a new ListView
        /// that is not placed anywhere.
        /// </summary>
        System.Windows.Controls.ListView lstView;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Only builds the UI. atf stays 0, so Save validates but writes nothing.
        /// </summary>
        public ucSecretary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the full constructor with no record and a new ListView, which suits create
        /// mode.
        /// </summary>
        public ucSecretary(Int32 _atf)
            : this(null, _atf, new System.Windows.Controls.ListView())
        {
        }
        public ucSecretary(Classes.csManageMessage _lst, Int32 _atf, System.Windows.Controls.ListView _lstView)
        {
            try
            {
                // Fields are set before LoadAllData, which reads atf and lst.
                lst = _lst;
                atf = _atf;
                lstView = _lstView;
                InitializeComponent();

                LoadAllData();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        private void LoadAllData()
        {
            try
            {
                // Only edit mode copies the record into the controls.
                if (atf == 2)
                {
                    txtSecretaryName.Text = lst.Title;
                    // Keywords map directly to their radio buttons. Any other value is treated as
                    // fixed text.
                    switch (lst.PSW)
                    {
                        case "No":
                            rdbNonePass.IsChecked = true;
                            break;
                        case "Mob":
                            rdbMob1Pass.IsChecked = true;
                            break;
                        case "Fax":
                            rdbFaxPass.IsChecked = true;
                            break;
                        case "NationalCode":
                            rdbMelliCodePass.IsChecked = true;
                            break;
                        case "Email":
                            rdbEmailPass.IsChecked = true;
                            break;
                        case "PostalCode":
                            rdbPostalCodPass.IsChecked = true;
                            break;
                        case "Product":
                            rdbSecretaryProductPass.IsChecked = true;
                            break;
                        default:
                            rdbFixedTextPass.IsChecked = true;
                            // "StaticAll:abc" has length 13, which is over 10, so the box gets
                            // "abc" and reply is ticked. "Static:abc" gives "abc" with reply
                            // unticked. A PSW of exactly "StaticAll:" has length 10, so it falls
                            // to the second test, which does not match.
                            if (lst.PSW.Length > 10 && lst.PSW.Substring(0, 10) == "StaticAll:")
                            {
                                txtFixedPass.Text = lst.PSW.Substring(10);
                                chkReplyMessage.IsChecked = true;
                            }
                            else if (lst.PSW.Substring(0, 7) == "Static:")
                            {
                                txtFixedPass.Text = lst.PSW.Substring(7);
                                chkReplyMessage.IsChecked = false;
                            }
                            break;
                    }
                    txtAnswerMessage.Text = lst.Message;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The secretary name is required; a blank name shows a warning and nothing is
                // saved.
                if (txtSecretaryName.Text.Trim() != "")
                {
                    // A fixed-text check needs a non-blank password; validation stops here before
                    // any encoding.
                    if (rdbFixedTextPass.IsChecked.Value==true && txtFixedPass.Text.Trim()=="")
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PasswordAuthenticationIdentityMandatory", "ورود رمز اعتبار هویت اجباری می باشد"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    // Inverse of the decoding in LoadAllData. If no keyword radio is checked, the
                    // else branch stores "Static:" plus the text. For example, "1234" with reply
                    // ticked becomes "StaticAll:1234". The text is stored untrimmed.
                    String _psw = "";
                    if (rdbNonePass.IsChecked == true)
                    {
                        _psw = "No";
                    }
                    else if (rdbMelliCodePass.IsChecked == true)
                    {
                        _psw = "NationalCode";
                    }
                    else if (rdbMob1Pass.IsChecked == true)
                    {
                        _psw = "Mob";
                    }
                    else if (rdbPostalCodPass.IsChecked == true)
                    {
                        _psw = "PostalCode";
                    }
                    else if (rdbSecretaryProductPass.IsChecked == true)
                    {
                        _psw = "Product";
                    }
                    else if (rdbEmailPass.IsChecked == true)
                    {
                        _psw = "Email";
                    }
                    else if (rdbFaxPass.IsChecked == true)
                    {
                        _psw = "Fax";
                    }
                    else if (rdbFixedTextPass.IsChecked == true && chkReplyMessage.IsChecked == true)
                    {
                        _psw = "StaticAll:" + txtFixedPass.Text;
                    }
                    else
                    {
                        _psw = "Static:" + txtFixedPass.Text;
                    }

                    if (atf == 1)
                    {
                        // Create needs access code 530, and the same code is written to the log
                        // with the new record's Id.
                        if (!DataBase.ClassSettings.CheckAccessUser(530))
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", 
                                "شما اجازه دسترسي به اين قسمت را نداريد"), 
                                Lang.ChangLanguage("Header.Message", "پيام"), 
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        var Id = new Classes.csAllMethod().SaveSecretary(
                           chkActive.IsChecked.Value,
                           txtAnswerMessage.Text,
                           txtSecretaryName.Text, _psw);
                        new DataBase.ClassSettings().SaveLog(530, Id, null, null, null, null, null);

                        // Resets the form to its defaults so another secretary can be entered.
                        txtAnswerMessage.Text = "";
                        txtSecretaryName.Text = "";
                        txtFixedPass.Text = "";
                        rdbNonePass.IsChecked = true;
                        chkActive.IsChecked = true;
                        chkReplyMessage.IsChecked = false;
                    }
                    else if (atf == 2)
                    {
                        // Edit needs access code 531. This path writes no log entry.
                        if (!DataBase.ClassSettings.CheckAccessUser(531))
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                        // Updates the record by lst.Id, so lst must have been supplied in mode 2.
                        new Classes.csAllMethod().EditSecretary(
                           lst.Id,
                           txtSecretaryName.Text,
                           chkActive.IsChecked.Value,
                           txtAnswerMessage.Text,
                           _psw);

                        // Rebinds the caller's list so the edited values appear there.
                        lstView.ItemsSource = null;
                        lstView.ItemsSource = new Classes.csAllMethod().LoadAllSecretary();
                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.LoginSecretaryMandatory", "ورود نام منشی اجباری میباشد"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception exc)
            {
                // Any failure during validation or save is reported with the save-error text.
                SharedDLL.ClassExceptions.exeption(exc, Lang.ChangLanguage("Message.ErrorInSaveMessageFrame", "خطا در ذخیره قالب پیام"));
            }
        }

        private void btnGartevelPath_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnTimeRead_Click(object sender, RoutedEventArgs e)
        {

        }

        private void chkAuto_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void chkAuto_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void txtSecretaryName_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void rdbFixedTextPass_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checking fixed text shows the reply option and the password label and box.
                stpReplyMessage.Visibility = Visibility.Visible;
                lblFixedpass.Visibility = Visibility.Visible;
                txtFixedPass.Visibility = Visibility.Visible;
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void rdbFixedTextPass_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Leaving fixed text hides them again. Their values are kept, but Save ignores
                // them unless fixed text is checked.
                stpReplyMessage.Visibility = Visibility.Collapsed;
                lblFixedpass.Visibility = Visibility.Collapsed;
                txtFixedPass.Visibility = Visibility.Collapsed;
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void txtFixedPass_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void txtAnswerMessage_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
