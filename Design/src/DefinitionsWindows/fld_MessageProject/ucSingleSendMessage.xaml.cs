/*
 * A user control for sending one message to one phone number. The number box shows a localized
 * prompt while empty: focusing the box clears the prompt, and leaving it empty brings the prompt
 * back. Typing is limited to digits. The Send button checks the number and the message text, then
 * opens a winDelayMessage dialog with both. Any exception is passed to the shared
 * SharedDLL.ClassExceptions handler.
 */
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.GartevelMessageBox;
using System.Text.RegularExpressions;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucSingleSendMessage.xaml
    /// </summary>
    public partial class ucSingleSendMessage : UserControl
    {
        /// <summary>
        /// The same key and default text are passed in Send, GotFocus and LostFocus, so the prompt
        /// comparisons only match while all three use the same pair.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public ucSingleSendMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The prompt text is rejected first. The regex then tests the untrimmed Text, so
        /// "09121234567 " with a trailing space fails even though the digits match.
        /// </summary>
        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The pattern takes 091, 092 or 093 followed by exactly 8 digits (11 characters in
                // total), or 0902 followed by 7 digits (11 characters). For example, "09121234567"
                // passes and "9121234567" fails.
                if (txtTitle.Text.Trim() != Lang.ChangLanguage("General.SendToNumber", "ارسال به شماره") &&
                    Regex.IsMatch(txtTitle.Text, "^(((091)|(093)|(092))\\d{8}|(0902)\\d{7})$"))
                {
                    // Trim makes a message of only spaces or line breaks count as empty, so it
                    // gets the warning below.
                    if (txtNewMessage.Text.Trim() != "")
                    {
                        // The number and message go in as typed, untrimmed. ShowDialog blocks this
                        // handler until the dialog closes.
                        winDelayMessage _winDelayMessage = new winDelayMessage(1, txtTitle.Text, txtNewMessage.Text, null);
                        _winDelayMessage.ShowDialog();
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("FixedText.EnterMessageFrame", "متن پیام را وارد نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"),
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PhoneNumberIsInvalid", "شماره تماس نامعتبر می باشد"), Lang.ChangLanguage("Message.Notification", "اخطار"),
                              MessageBoxButton.OK, MessageBoxImage.Warning);

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnPhoneBook_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Trim means a box holding only spaces also gets the prompt back.
        /// </summary>
        private void txtTitle_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtTitle.Text.Trim() == "" || txtTitle.Text.Trim() == string.Empty)
                {
                    txtTitle.Text = Lang.ChangLanguage("General.SendToNumber", "ارسال به شماره");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtTitle_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the exact prompt text is cleared, so a number the user already typed stays
                // when the box is focused again.
                if (txtTitle.Text.Trim() == Lang.ChangLanguage("General.SendToNumber", "ارسال به شماره"))
                {
                    txtTitle.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtTitle_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Each piece of typed text must parse as an Int32, or it is marked handled and never
        /// reaches the box. For example, "7" passes, while "a", "-" or a space throws and is
        /// blocked. Setting Text from code, as the focus handlers do, does not raise this event.
        /// </summary>
        private void txtTitle_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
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

        private void txtNewMessage_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
