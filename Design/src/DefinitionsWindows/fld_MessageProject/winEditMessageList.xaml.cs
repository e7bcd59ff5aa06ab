/*
 * Shows one customer's details from the csManageMessage given to the constructor and lets the user
 * edit the message text and the sending number. The result leaves the window through the static
 * Message and MobSend fields, which the caller can read once the window closes. Save copies the
 * edited values, and Cancel copies back the originals. The sending number must match an 11-digit
 * pattern; on Save and on losing focus, any other value falls back to the number loaded at start.
 */
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Text.RegularExpressions;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for winEditMessageList.xaml
    /// </summary>
    public partial class winEditMessageList : Window
    {
        Classes.csManageMessage CusDetail;
        /// <summary>
        /// Static, so every instance shares these values and they hold the last result until the
        /// next Save or Cancel.
        /// </summary>
        public static string Message = "";
        public static string MobSend = "";
        string OldMobSend = "";
        public winEditMessageList(Classes.csManageMessage _CusDetail)
        {
            CusDetail = _CusDetail;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            LoadData();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
        }
        void LoadData()
        {
            if (CusDetail != null)
            {
                txtName.Text = CusDetail.CustomerName;
                txtCode.Text = CusDetail.CustomerCode.ToString();
                // A null remainder shows as 0; otherwise "n0" rounds to whole units with group
                // separators, e.g. 1234567.6 becomes 1,234,568 where the separator is a comma.
                txtRemain.Text = CusDetail.CustomerRemain != null ? CusDetail.CustomerRemain.Value.ToString("n0") : "0";
                txtStatus.Text = CusDetail.CustomerVaziatHesab;
                txtMob.Text = CusDetail.Mobile;
                txtMob2.Text = CusDetail.CustomerMob2;
                txtTell.Text = CusDetail.CustomerTell;
                txtMessage.Text = CusDetail.Message;
                txtMobSend.Text = CusDetail.SendNumber;
                // Kept as the fallback for Save and LostFocus when the edited number fails the
                // pattern.
                OldMobSend = CusDetail.SendNumber;
            }
        }
        private void txtMobSend_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Typed text that does not parse as an Int32, such as a letter, throws here, and
                // the input is then rejected by marking it handled.
                int s = System.Convert.ToInt32(e.Text);
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }
        private void txtMessage_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void txtMessage_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Message = txtMessage.Text;
            // The pattern takes 091, 093 or 092 plus any digit, or 0902, followed by exactly seven
            // digits. 09121234567 passes, while 0912123456 (ten digits) fails and the loaded
            // number is kept.
            MobSend = (System.Text.RegularExpressions.Regex.IsMatch( txtMobSend.Text, @"^((091\d)|(093\d)|(092\d)|(0902))\d{7}$")) ? txtMobSend.Text : OldMobSend;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Message = CusDetail.Message;
            MobSend = CusDetail.SendNumber;
            Close();
        }

        private void txtMobSend_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtMobSend.Text, @"^((091\d)|(093\d)|(092\d)|(0902))\d{7}$"))
            {

                txtMobSend.Text =OldMobSend;

            }
        }
    }
}
