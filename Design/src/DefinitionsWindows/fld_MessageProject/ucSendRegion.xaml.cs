/*
 * Lets the user pick a postal region, set a start and end number within it, and send one text
 * message to that range. LoadData fills the region list at construction, and lstPostall keeps the
 * full list so the name filter can narrow the displayed list. Selecting a region fills the range
 * boxes, makes them editable and enables the send button. The range handlers accept digits only,
 * keeping start below end and end no higher than the region's active count. Sending checks access
 * right 541, the input and activation, asks for confirmation, sends through sms, writes a log
 * entry and then stores a SendMessage record.
 */
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Ink;
using System.Windows.Xps.Packaging;
using System.Windows.Media.Animation;
using DataBase;
using SharedDLL.AsanMessageBox;
using Validation;
using AccountingDataContext;
using SharedDLL;
namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucSendRegion.xaml
    /// </summary>
    public partial class ucSendRegion : UserControl
    {
        public ucSendRegion()
        {
            // The named controls must exist before LoadData binds the region list to
            // lstRegionPostallCode.
            InitializeComponent();          
            LoadData();
        }


        /// <summary>
        /// One sender instance is kept for the whole control and reused by every click of the send
        /// button.
        /// </summary>
        SendSMSRahyab sms = new SendSMSRahyab();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Unfiltered region list; txtRegionName_KeyUp builds its filtered views from it, so it
        /// must stay intact after loading.
        /// </summary>
        List<Region> lstPostall = new List<Region>();
        void LoadData()
        {

            lstPostall = new csAllMethod().AddRegion();

            // Clearing ItemsSource first makes the list rebind even when the same collection
            // object is assigned again.
            lstRegionPostallCode.ItemsSource = null;
            lstRegionPostallCode.ItemsSource = lstPostall;
        }

        #region [Event]

        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                 // Access right 541 is checked before anything else, so a user without it gets
                 // only the message and nothing is read or sent; the same number is written to the
                 // log after a send.
                 if (ClassSettings.CheckAccessUser(541, null) == false)
                 {
                     csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                     return;
                 }
                // Sends only when the message is neither empty nor the placeholder text, and a
                // region is selected; otherwise the click does nothing and shows no message.
                if (txtNewMessage.Text != "" && lstRegionPostallCode != null && lstRegionPostallCode.SelectedIndex != -1 && txtNewMessage.Text != Lang.ChangLanguage("General.MessageSndText", "متن پیام ارسالی"))
                {

                    //اجرای دکمه ارسال پیام ها
                    bool activMessage = new csAllMethod().ActiveMessage();
                    if (activMessage == true)
                    {

                 // The send, the log entry and the saved record all happen only after the user
                 // answers Yes; No leaves everything unchanged.
                 if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.SureYouCanPostMessages", "از ارسال پیام ها مطمئن هستید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                 {
                        //ارسال منطقه با گرفتن محدوده شماره ها
                             sms.SMS_Send_with_State((lstRegionPostallCode.SelectedItem as Region).PostallCode, txtStartLenght.Text, txtEndLenght.Text, txtNewMessage.Text);
                             new ClassSettings().SaveLog(541, 0, null, null, null, null, null);
                             // Runs after the send call and reads the selected region again, so
                             // the selection must still be set at this point.
                             Save_Send_Message();
                 }

 
             }
             else
             {
                 //کد فعال سازی معتبر نمی باشد
                 csAsanMessageBox.Show(Lang.ChangLanguage("Message.ActivationCodeIsNotValid", "کد فعال سازی معتبر نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK);

             }
            }
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown by the send call, is passed to the shared
                // exception handler, and the remaining steps after it are skipped.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

     /// <summary>
     /// Builds a history record of the region send from the current UI state and inserts it into
     /// the database. The record is always marked as successful and carries no receiver number,
     /// because the message went to a number range rather than one recipient.
     /// </summary>
     void Save_Send_Message()
        {
            try
            {
                SendMessage sendMessage = new SendMessage();
                sendMessage.SendMessage_CodePayGiri = Lang.ChangLanguage("General.RegionSend", "ارسال منطقه ای");
                sendMessage.SendMessage_DateDelay = null;
                sendMessage.SendMessage_DateSend = DateTime.Now;
                sendMessage.SendMessage_MessageText = txtNewMessage.Text;
                sendMessage.SendMessage_ReciveName = Lang.ChangLanguage("General.RegionName", "نام منطقه") + " : " + (lstRegionPostallCode.SelectedItem as Region).ReionName;
                sendMessage.SendMessage_ReciveNumber = "";
                sendMessage.SendMessage_Refer = 6;
                sendMessage.SendMessage_Result = true;
                sendMessage.SendMessage_SecretaryId = null;
                // Status text combines the region name with the start and end numbers, for example
                // the region name followed by "0 - 250" when the range runs from 0 to 250.
                sendMessage.SendMessage_Status = Lang.ChangLanguage("Message.Region", "منطقه") + " : " + (lstRegionPostallCode.SelectedItem as Region).ReionName + " " + Lang.ChangLanguage("General.AsNumber", "از شماره") + " :" + txtStartLenght.Text + " - " +  Lang.ChangLanguage("General.To", "تا")+ " : " + txtEndLenght.Text;
                sendMessage.SendMessage_UserId = ClassDataBaseAsan7.USID;
                sendMessage.SendMessage_Recycle = false;
                ClassDataBaseAsan7.asan_dbAsan7.SendMessages.InsertOnSubmit(sendMessage);
                // Inserting and submitting happen together, so a failed submit reaches the catch
                // block and leaves no record saved.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
        }

        private void txtStartLenght_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the default "0" on entry so typing does not append to it, but only while
                // the box is editable, which requires a region to be selected.
                if (txtStartLenght.Text == "0")
                {
                    if (txtStartLenght.IsReadOnly == false)
                    {
                        txtStartLenght.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtStartLenght_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Restores "0" when the box is left empty, so the start is always a parseable
                // number for the range checks.
                if (txtStartLenght.Text == "")
                {
                    txtStartLenght.Text = "0";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtStartLenght_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Parsing the typed text throws for non-digits, and the catch block then blocks
                // the input; only the exception matters, so the result is discarded.
                Convert.ToInt32(e.Text);
                // The new digit is treated as appended to the current text. For example, start
                // "1", typed "5" and end "100" give 15 < 100, so the digit is accepted; an empty
                // end box throws and blocks the input.
                if (Convert.ToInt32(txtStartLenght.Text + e.Text) < Convert.ToInt32(txtEndLenght.Text))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }
        
        private void txtStartLenght_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtEndLenght_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
                // The digit is treated as appended and compared with the region's ActiveNumb. For
                // example, text "25", typed "1" and ActiveNumb "250" give 251 > 250, so the digit
                // is blocked; with no region selected, the null reference lands in the catch block
                // and blocks it as well.
                if (Convert.ToInt32(txtEndLenght.Text + e.Text) > Convert.ToInt32((lstRegionPostallCode.SelectedItem as Region).ActiveNumb))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }
       
        private void txtEndLenght_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void txtEndLenght_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // An emptied end box falls back to the selected region's full active count, the
                // same value set on selection.
                if (txtEndLenght.Text == "" && lstRegionPostallCode.SelectedIndex != -1)
                {
                    txtEndLenght.Text = (lstRegionPostallCode.SelectedItem as Region).ActiveNumb;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtRegionName_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void txtRegionName_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Placeholder handling: the translated hint text is cleared on focus and put back
                // on LostFocus when the box is left empty.
                if (txtRegionName.Text == Lang.ChangLanguage("General.SearchByRegionName", "جستجو بر اساس نام منطقه پستی"))
                {
                    txtRegionName.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtRegionName_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtRegionName.Text == "")
                {
                    txtRegionName.Text = Lang.ChangLanguage("General.SearchByRegionName", "جستجو بر اساس نام منطقه پستی");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtRegionName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (lstRegionPostallCode != null)
                {
                    if (txtRegionName.Text.Trim() != Lang.ChangLanguage("General.SearchByRegionName", "جستجو بر اساس نام منطقه پستی") || txtRegionName.Text.Trim() != "")
                    {
                        lstRegionPostallCode.ItemsSource = null;
                        // Case-insensitive substring match on the trimmed region name. Each key
                        // release rebuilds the view from lstPostall, so deleting characters widens
                        // the results again.
                        lstRegionPostallCode.ItemsSource =
                            lstPostall.Where(p =>
                                 p.ReionName.Trim().ToLower().
                                 Contains(txtRegionName.Text.Trim().ToLower()));

                    }

                    else
                    {
                        lstRegionPostallCode.ItemsSource = null;
                        lstRegionPostallCode.ItemsSource = lstPostall;
                    }
                }
            }
            catch (Exception ex)
            {
                csAsanMessageBox.Show(ex.Message, Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK);
            }
        }

        private void txtNewMessage_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Inserts a carriage return at the caret and moves the caret just past it. For
                    // example, caret 5 gets "\r" at index 5, and the caret ends at 6.
                    int index = txtNewMessage.CaretIndex;
                    txtNewMessage.Text = txtNewMessage.Text.Insert(index, "\r");
                    txtNewMessage.CaretIndex = index + 1;
                }
            }
            catch (Exception ex)
            {
                csAsanMessageBox.Show(ex.Message, Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK);
            }
        }

        private void txtNewMessage_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same placeholder pattern as the region box; btnSend_Click also compares against
                // this text so the hint itself is never sent.
                if (txtNewMessage.Text == Lang.ChangLanguage("General.MessageSndText", "متن پیام ارسالی"))
                {
                    txtNewMessage.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtNewMessage_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtNewMessage.Text == "")
                {
                    txtNewMessage.Text = Lang.ChangLanguage("General.MessageSndText", "متن پیام ارسالی");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lstRegionPostallCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (lstRegionPostallCode.SelectedIndex != -1)
                {
                    // A new selection resets the range to the region's whole span, from "0" to
                    // ActiveNumb, overwriting any range typed for the previous region.
                    txtEndLenght.Text = (lstRegionPostallCode.SelectedItem as Region).ActiveNumb;
                    // Writing the name into the search box does not raise KeyUp, so the list keeps
                    // its current filter.
                    txtRegionName.Text = (lstRegionPostallCode.SelectedItem as Region).ReionName;
                    txtStartLenght.IsReadOnly = false;
                    txtEndLenght.IsReadOnly = false;
                    btnSend.IsEnabled = true;
                    txtStartLenght.Text = "0";
                    // Focus goes back to the list, so the range boxes do not receive GotFocus from
                    // this change.
                    lstRegionPostallCode.Focus();
                }
                else
                {
                    // With no selection, such as after the filter leaves the list without a match,
                    // the range boxes are locked and sending is disabled.
                    txtStartLenght.IsReadOnly = true;
                    txtEndLenght.IsReadOnly = true;
                    btnSend.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                csAsanMessageBox.Show(ex.Message, Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK);
            }
        }
        #endregion
    }
}
