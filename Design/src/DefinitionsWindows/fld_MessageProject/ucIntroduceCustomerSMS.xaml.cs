/*
 * Edits and sends one SMS to the receiver number passed to the constructor. The constructor reads
 * the stored message text through AdditionalInfo using the key pair 999, 999, and btnSave_Click
 * writes the edited text back under the same pair. btnSend_Click sends the text with SendSMSRahyab
 * and reads the reply as a tracking code. A positive code is shown and starts a three-second timer
 * whose tick closes the hosting window through btnCancel_Click; any other reply is shown in a
 * message box.
 */
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using PrintClasses.DB;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using System;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using System.Windows.Threading;



namespace Design.DefinitionsWindows.fld_MessageProject
{
    public partial class ucIntroduceCustomerSMS : UserControl
    {
        string receiver = "";
        AdditionalInfo info = new AdditionalInfo();
        public ucIntroduceCustomerSMS(string Number)
        {
            receiver = Number;
            InitializeComponent();
            PrintAdditionalInfo inf= info.LoadAdditionalInformation(999,999);
            // When nothing is stored, LoadAdditionalInformation's null result leaves the box
            // empty.
            txtMessage.Text = inf?.String2 ?? "";
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            info.SaveAdditionalInformation(-1, 999, 999, "پیام خوش آمد گویی معرفی شخص", txtMessage.Text, "", "", "", "", "", SharedClassStatic.USID, 0, 0, 0, 0, DateTime.Now, null, false, false);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.Parent is Window)
                (this.Parent as Window).Close();
        }

        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            btnSend.Visibility = Visibility.Collapsed;
            string result=new SendSMSRahyab().Sms_Send(txtMessage.Text, receiver);
            decimal code=0;
            // Quotes around the reply are stripped before parsing, so a reply of "12345" in quotes
            // becomes 12345.
            string re = result.Replace("\"", "");
            // A reply that is not a number leaves code at 0, which sends control to the else
            // branch and shows the raw reply.
            decimal.TryParse(re, out code);
            if (code > 0)
            {
                txbResult.Visibility = Visibility.Visible;
                txbResult.Text =string.Format("پیام با کد پیگیری {0}ارسال شد",code);
                DispatcherTimer T = new DispatcherTimer();
                T.Tick += new EventHandler(T_Tick); ;
                // Three seconds gives the user time to read the tracking code before the window
                // closes.
                T.Interval = new TimeSpan(0, 0, 3);
                T.Start();
            }
            else
                csGartevelMessageBox.Show(result, "پیام", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        void T_Tick(object sender, EventArgs e)
        {
            (sender as DispatcherTimer)?.Stop();
            // Null arguments are passed because btnCancel_Click does not read them.
            btnCancel_Click(null, null);
        }
    }
}
