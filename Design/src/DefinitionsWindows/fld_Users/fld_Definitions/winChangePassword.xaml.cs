/*
 * Lets the logged-in user change their own password. On load, the user whose ID is
 * SharedClassStatic.USID is fetched and its user name is shown. Saving requires a non-empty new
 * password that matches its repeat. It then requires the old password to verify against the stored
 * SHA-512 hash, asks for confirmation, calls EditUserPass and closes the window on success. Enter
 * and Down move focus to the next field, and Up moves it back.
 */
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Users.fld_Definitions
{
    /// <summary>
    /// Interaction logic for winChangePassword.xaml
    /// </summary>
    public partial class winChangePassword : Window
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Filled in Window_Loaded; btnSaveClose_Click reads its stored hash and name, so it
        /// depends on that load having succeeded.
        /// </summary>
        AccountingDataContext.User user = new AccountingDataContext.User();
        public winChangePassword()
        {
            InitializeComponent();
            // Font settings are copied from the main window so this dialog matches it.
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // FirstOrDefault returns null when no user matches; the next line then throws, the
                // exception is caught, and the user name box stays empty.
                user = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUser().Where(w => w.Users_ID == SharedClassStatic.USID).FirstOrDefault();
                txtUserName.Text = user.Users_UserName;
                txtPasswordOld.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The new password must not be empty and must match its repeat.
                if (txtPasswordNew.Password == "" || txtPasswordNew.Password != txtPasswordNewRepeat.Password)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ClickEnterPasswordAndConfirmCarefully", "در وارد کردن رمز عبور و تکرار آن دقت نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Only the old password is trimmed before verifying, so " abc" checks the same as
                // "abc". The new password is saved exactly as typed.
                if (!CipherUtility.VerifyHash<SHA512Managed>(txtPasswordOld.Password.Trim(), user.Users_Password))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ClickEnterPasswordAndConfirmCarefully", "رمز ورود قبلی اشتباه است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }


                // The question is built from three localized parts with the user's name in the
                // middle.
                string dsc = Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟") + " " + user.Users_Name + " " + Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید");
                if (csAsanMessageBox.Show(dsc, Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    // Saves only after Yes, and for USID, the same ID that was loaded; if
                    // EditUserPass returns false, the window stays open.
                    var ics = new DataBase.SaveToDatabase.InsertEditUsers().EditUserPass(SharedClassStatic.USID, txtPasswordNew.Password);
                    if (ics)
                        this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The key is marked handled so the password box does not process it as well.
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void GoToNextTab()
        {
            try
            {
                //Move to the next control
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                //Get the keyboard focused element
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                // When no element holds keyboard focus, nothing moves.
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void GoToPreviousTab()
        {
            try
            {
                //Move to the previous control
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                //Get the keyboard focused element
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    // Focus moves backwards in tab order, the mirror of GoToNextTab.
                    keyboardFocus.MoveFocus(tRequest);
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
