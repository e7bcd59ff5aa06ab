/*
 * Dialog that re-checks the logged-in user's password: it reads the stored hash for
 * SharedClassStatic.USID and compares it with the typed password through CipherUtility.VerifyHash
 * with SHA512Managed; the caller reads Validate after the window closes.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.GartevelMessageBox
{
    /// <summary>
    /// Interaction logic for winInputPassword.xaml
    /// </summary>
    public partial class winInputPassword
    {

        /// <summary>
        /// Stays false unless a correct password was entered; closing the window any other way
        /// leaves it false.
        /// </summary>
        public bool Validate = false;
        csLanguageManage Lang = new csLanguageManage();

        public winInputPassword()
        {
            InitializeComponent();
            txtPassword.Focus();
        }

        private void BtnValidate_OnClick(object sender, RoutedEventArgs e)
        {


            string passHash;
            using (AccountingDataContextDataContext Contextx = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                passHash = Contextx.Users.Where(w => w.Users_ID == SharedClassStatic.USID).Select(w => w.Users_Password).FirstOrDefault();
            }

            // The input is trimmed before checking, so leading or trailing spaces are ignored.
            if (CipherUtility.VerifyHash<SHA512Managed>(txtPassword.Password.Trim(), passHash))
            {
                Validate = true;
                Close();
            }
            else
            {
                // On a mismatch the window stays open so the user can try again.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.The Password Is Wrong", "کلمه عبور اشتباه است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }

        private void TxtPassword_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Enter submits the same way as the button.
                case System.Windows.Input.Key.Return:
                    BtnValidate_OnClick(sender, e);
                    return;
                default:
                    return;
            }
        }
        
    }
}
