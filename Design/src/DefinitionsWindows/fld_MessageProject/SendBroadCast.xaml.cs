/*
 * Builds a bulk SMS batch from a range of mobile numbers and hands it to a send window. The send
 * handler first checks user access 540 and that messaging is active. It then validates both range
 * ends and the message text, builds one csManageMessage per number from start to end inclusive,
 * and opens winSendListMessage with that list. After that it logs action 540 and clears the
 * inputs. The two PreviewTextInput handlers drop any typed text that Convert.ToInt32 cannot parse,
 * which keeps the number boxes to digits when typing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using AccountingDataContext;
using DataBase;
using SharedDLL.fld_Control.fld_SearchControl;
using System.Transactions;
using Microsoft.Win32;
using SharedDLL.GartevelMessageBox;
using ReportPayroll;
using System.Data.Linq;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;






namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for SendBroadCast.xaml
    /// </summary>
    public partial class SendBroadCast : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public SendBroadCast()
        {
            InitializeComponent();
        }
        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(540))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                   Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // When ActiveMessage returns false, nothing else in the handler runs and no
                // message is shown to the user.
                bool flag = new csAllMethod().ActiveMessage();
                if (flag)
                {
                    // Both numbers must be a full mobile number: a 091, 092, 093 or 0902 prefix
                    // plus the remaining digits, so 11 digits in all.
                    if (Regex.IsMatch(txtStartNumber.Text, "^(((091)|(093)|(092))\\d{8}|(0902)\\d{7})$")&&Regex.IsMatch(txtEndNumber.Text, "^(((091)|(093)|(092))\\d{8}|(0902)\\d{7})$"))
                    {
                        if (txtNewMessage.Text.Trim()!="")
                        {
                            // The difference must be strictly positive, so an equal start and end
                            // (e.g. 09121234567 to 09121234567, difference 0) gets the same error
                            // as a reversed range.
                            if (long.Parse(txtEndNumber.Text) - long.Parse(txtStartNumber.Text) > 0)
                            {
                                List<csManageMessage> lstMessage = new List<csManageMessage>();
                                // Both ends are inclusive, and the end is parsed again on every
                                // pass. Example: 09120000000 to 09120000004 yields five messages.
                                // Mobile takes i.ToString(), so the leading zero is not kept:
                                // 09120000000 is stored as 9120000000.
                                for (long i = long.Parse(txtStartNumber.Text); i <= long.Parse(txtEndNumber.Text); i++)
                                {
                                    lstMessage.Add(new csManageMessage
                                    {
                                        Mobile = i.ToString(),
                                        Message = txtNewMessage.Text,
                                        CustomerName = Lang.ChangLanguage("General.BroadCastSend", "ارسال انبوه")
                                    });
                                }
                                // Since end > start has already been checked, the list holds at
                                // least two items here.
                                if (lstMessage.Any())
                                {
                                    winSendListMessage win = new winSendListMessage(lstMessage, null);
                                    win.Show();
                                    // The log entry and the clearing of the inputs happen only on
                                    // this success path, so every error path leaves the typed
                                    // values in place for correction.
                                    new ClassSettings().SaveLog(540);
                                    txtEndNumber.Text = "";
                                    txtStartNumber.Text = "";
                                    txtNewMessage.Text = "";
                                }
                            }
                            else
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("FixedText.FirstNumberIsNotFlowerLastNumber",
                                    "شماره ابتدایی از شماره انتهایی نمی تواند بزرگتر باشد لطفا بررسی نمایید"),
                                   Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                        }
                        else
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("FixedText.EnterMessageFrame",
                                "لطفا متن پیام را وارد نمایید"),
                               Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CheckNumberIsNotValid",
                                        "شماره های تماس معتبر نمی باشد لظفا بررسی نمایید"),
                                       Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures and errors from the send window or the logging all end up here
                // instead of escaping the click handler.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void txtStartNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // The parsed value is discarded; only the exception matters. Setting Handled to
                // true stops the character from reaching the TextBox.
                Convert.ToInt32(e.Text);
              
            }
            catch (Exception )
            {
                e.Handled = true;
            }
        }

        private void txtEndNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Same filter as the start box: a character that does not parse as an Int32 is
                // swallowed before it is inserted.
                Convert.ToInt32(e.Text);

            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void txtNewMessage_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
    }

}
