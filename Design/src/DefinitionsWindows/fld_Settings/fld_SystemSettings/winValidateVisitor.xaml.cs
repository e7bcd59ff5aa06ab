/*
 * Asks a visitor to re-enter a password and checks it through BellCenterClient.Validate against
 * the given server connection and visitor ID. The outcome is kept in the public IssavePermit flag,
 * and the window closes only on success.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for winValidateVisitor.xaml
    /// </summary>
    public partial class winValidateVisitor : Window
    {
        string ServerConnection = "";
        int VisitorID = 0;
        /// <summary>
        /// Set by every save attempt and left readable after the window closes.
        /// </summary>
        public bool IssavePermit = false;
        public winValidateVisitor(int _Visitorid, string _VisitorName, string _ServerConnection)
        {

            InitializeComponent();

            VisitorID = _Visitorid;
            txbVisitorName.Text = _VisitorName;
            ServerConnection = _ServerConnection;
            txbWarning.Text = "لطفا کلمه عبور خود را جهت تایید اعتبار وارد نمایید.";
            txtPassword.Focus();

        }

        private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public static string Base64EncodingMethod(string sData)
        {
            // Base64 of UTF-16LE bytes, so "ab" → 61 00 62 00 → "YQBiAA==".
            byte[] encData_byte = Encoding.Unicode.GetBytes(sData);
            string result = Convert.ToBase64String(encData_byte);
            return result;
        }

        private void BtnSave_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The password is trimmed before encoding, so leading and trailing spaces are not
                // sent.
                string desEncrypted = Base64EncodingMethod(txtPassword.Text.Trim());
                IssavePermit = new BellCenterClient.Validate().ValidateVisitor(ServerConnection, VisitorID, desEncrypted);

                if (IssavePermit)
                {
                    Close();
                }
                else
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("کلمه عبور وارد شده صحیح نمی باشد", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // The password box is cleared after every attempt, whether it succeeded or failed.
                txtPassword.Text = "";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void TxtPassword_OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Pressing Enter in the password box runs the same check as the save button.
                case Key.Return:
                    BtnSave_OnClick(sender, e);
                    break;
            }


        }
    }
}
