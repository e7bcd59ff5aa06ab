/*
 * Builds and sends an email from a WPF control. Valid recipient addresses go into
 * lstCustomerEmaillist, each shown as a removable chip in wrpEmail. Attachments go into
 * lstAttachment, with chips in wrpattachment keyed by a running counter. On send, the rich text
 * content is saved as RTF, converted to HTML and placed with all recipients and attachment files
 * on a static MailMessage, which a static SmtpClient sends using the chosen sender account and its
 * stored password. Only after a successful send are the attachment files read into binary and the
 * whole email saved through CsEmailAttachment.
 */
using MarkupConverter;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using System.Text;
using System.Windows.Input;
using System.Windows.Documents;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;

namespace Design.DefinitionsWindows.fld_Settings.fld_Email
{
    /// <summary>
    /// Interaction logic for UcSendEmail.xaml
    /// </summary>
    public partial class UcSendEmail : UserControl
    {
        private UCSearchPeopel SearchCustomer = new UCSearchPeopel();
        /// <summary>
        /// Recipients in the order added. Each entry is also the Tag of its chip's remove button,
        /// so btn_Click finds the entry by reference.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_Email.CsCustomerEmail> lstCustomerEmaillist = new List<SharedDLL.fld_ControlClass.fld_Email.CsCustomerEmail>();
        /// <summary>
        /// Each entry's idAttach equals the Tag of its chip's remove button. SendFromOtherForm
        /// replaces this list with the caller's list.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_Email.csEmailAttach>   lstAttachment = new List<SharedDLL.fld_ControlClass.fld_Email.csEmailAttach>();
        /// <summary>
        /// Holds the body as RTF text from the last send attempt. It is both converted to HTML for
        /// the mail and passed to saveEmail for storage.
        /// </summary>
        public  String SQLData = "";
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Running attachment id. It is only ever increased, never reset, so ids stay unique for
        /// the life of the control even after attachments are removed.
        /// </summary>
        int fileAttachidc = 0;
        /// <summary>
        /// Because these are static, all instances share them. sendmailoverInternet rebuilds client
        /// and clears and refills message, and CreateTestMessage2 then sends whatever they hold at
        /// that moment.
        /// </summary>
        static SmtpClient client = new SmtpClient();
        static MailMessage message = new MailMessage();
        /// <summary>
        /// Sender address, set by the first stored account, the combo box or SendFromOtherForm. It
        /// decides both the SMTP host and which stored password is used.
        /// </summary>
        String emailAddress = "";
        /// <summary>
        /// Email accounts of the current user, loaded once in the constructor and used later for
        /// the password lookup.
        /// </summary>
        List<AccountingDataContext.EmailUser> emaillst = new List<AccountingDataContext.EmailUser>();
        public UcSendEmail()
        {
            InitializeComponent();
            // fillEmailAddress needs the combo box and its label, so it must run after
            // InitializeComponent.
            fillEmailAddress();
        }

        private bool IsValidEmail(string email)
        {
            try
            {
                // The MailAddress constructor throws on a null or malformed string, so a
                // successful parse counts as valid. For example "ab" fails and gives false.
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch
            {
                return false;
            }

        }
        // فرم انتخاب از لیست مشتریان
        private void btnNewEmailUser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Typed text is added directly, while an empty box opens the customer search
                // instead. The Enter key follows the same rule.
                if (txtAddNewRecive.Text != "")
                {
                    AddMail(txtAddNewRecive.Text);
                }
                else
                {
                    MakeWindowSearchCustomer();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        //اضافه کردن مشتری به لیست پستی
        private void AddMail(String _EmailInput)
        {
            try
            {
                if (_EmailInput != "")
                {
                    bool isValid = false;
                    isValid = IsValidEmail(_EmailInput);
                    // An invalid address is dropped without a message: no chip is added and the
                    // text stays in the box. Duplicates are not checked, so the same address can
                    // appear twice in the list and in the To field.
                    if (isValid)
                    {
                        SharedDLL.fld_ControlClass.fld_Email.CsCustomerEmail cs = new SharedDLL.fld_ControlClass.fld_Email.CsCustomerEmail();
                        cs.EmailAddress = _EmailInput;
                        lstCustomerEmaillist.Add(cs);
                        StackPanel stk = new StackPanel();
                        TextBlock txb = new TextBlock();
                        Button btn = new Button();
                        txb.VerticalAlignment = VerticalAlignment.Center;
                        stk.VerticalAlignment = VerticalAlignment.Center;
                        btn.Content = "x";
                        // The Tag links the chip back to its list entry so the remove button can
                        // find it.
                        btn.Tag = cs;
                        btn.FontSize = 20;
                        btn.VerticalAlignment = VerticalAlignment.Center;
                        btn.Foreground = new SolidColorBrush(Colors.Red);
                        btn.Background = null;
                        btn.BorderThickness = new Thickness(0);
                        btn.Click += btn_Click;
                        txb.Text = ("   " + _EmailInput + " ");
                        stk.Orientation = Orientation.Horizontal;
                        stk.Children.Add(txb);
                        stk.Children.Add(btn);
                        wrpEmail.Children.Add(stk);
                        // Clearing the box means the next Enter on an empty box opens the search
                        // window.
                        txtAddNewRecive.Text = "";
                    }
                }
                else
                {
                }
                // Runs on every path, including empty or invalid input, so the missing-recipient
                // warning always matches the list.
                Validate();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            // Removes the list entry by reference through the Tag, then removes the whole chip
            // StackPanel from the wrap panel.
            lstCustomerEmaillist.Remove((sender as System.Windows.Controls.Button).Tag as SharedDLL.fld_ControlClass.fld_Email.CsCustomerEmail);
            wrpEmail.Children.Remove((((sender as System.Windows.Controls.Button).Parent as StackPanel)));
            Validate();
        }

        private void btnAttach_Click(object sender, RoutedEventArgs e)
        {
            // Finds the attachment whose idAttach equals the button Tag. If none matches,
            // FirstOrDefault gives null and Remove finds nothing to remove.
            lstAttachment.Remove(lstAttachment.Where(w => w.idAttach == Int32.Parse((sender as System.Windows.Controls.Button).Tag.ToString())).FirstOrDefault());
            wrpattachment.Children.Remove((((sender as System.Windows.Controls.Button).Parent as StackPanel)));
        }


        private void txtAddNewRecive_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter acts here; other keys pass through unchanged.
                if (e.Key == Key.Enter)
                {
                    if (txtAddNewRecive.Text != "")
                    {
                        AddMail(txtAddNewRecive.Text);
                    }
                    else
                    {
                        MakeWindowSearchCustomer();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        private void MakeWindowSearchCustomer()
        {
            try
            {
                WinSearchCustyomer win = new WinSearchCustyomer();
                win.ShowDialog();
                // Nothing is added if the dialog closes without a selection. An empty customer
                // email makes AddMail add nothing and only refresh the warning.
                if (win.FlagIsSelect)
                {
                    AddMail(win.CustomerCode.Customer_Email);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        public void convertRtfToHtml(object sender, RoutedEventArgs e)
        {
        }
        //درست کردن فلگ نتیجه برای ارور نداشتن گیرنده
        private void Validate()
        {
            // Only shows or hides the warning text. With an empty list, sending still reaches
            // sendmailoverInternet, where the first-recipient lookup throws and the send reports
            // failure.
            if (lstCustomerEmaillist.Count == 0)
            {
                txberrorReciveNull.Visibility = Visibility.Visible;
            }
            else
            {
                txberrorReciveNull.Visibility = Visibility.Collapsed;
            }
        }
        
        private void btnSandMail_Click(object sender, RoutedEventArgs e)
        {
            btnSandMails();
        }
        void btnSandMails()
        {
            try
            {
                Validate();
                // The whole document is saved as RTF into memory and decoded with the system
                // default code page. This gives the RTF string used both for the mail and for
                // storage.
                TextRange range = new TextRange(richAsan.mainRTB.Document.ContentStart, richAsan.mainRTB.Document.ContentEnd);
                System.IO.MemoryStream fileStream = new System.IO.MemoryStream();
            
                range.Save(fileStream, DataFormats.Rtf);
                SQLData = Encoding.Default.GetString(fileStream.ToArray());
                bool res = sendmailoverInternet(SQLData);
                // Attachments are read and the email is stored only when the send succeeded, so a
                // failed send saves nothing.
                if (res)
                {
                    FillFileAttachment();
                    Design.Classes.CsEmailAttachment fun = new Classes.CsEmailAttachment();
                    bool save = fun.saveEmail(txtTitleEmail.Text,this.lstAttachment, this.lstCustomerEmaillist, SQLData);
                    // If saveEmail returns false, no message is shown at all.
                    if (save)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SendDone","ارسال انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    }
                }
                else
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.MessageNotSent", "پیام ارسال نشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this,true);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            } 
        }

        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.ShowDialog();
                // A cancelled dialog leaves FileName empty, so File.Exists is false and nothing is
                // added.
                if (System.IO.File.Exists(dialog.FileName))
                {
                    String name = dialog.FileName;
                    // FileName starts as the full path. FillFileAttachment later replaces it with
                    // the short name and fills in the extension.
                    lstAttachment.Add(new SharedDLL.fld_ControlClass.fld_Email.csEmailAttach
                    {
                        idAttach = ++fileAttachidc,
                        Description = "",
                        FileAddress =dialog.FileName ,
                        FileName = name,
                        FileExtention = ""
                    });
                  // The chip shows the full path as its label.
                  FillEmailAttachment(name);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Reads the whole file into a Binary and returns its name and extension through the out
        /// parameters. If opening fails, the error is reported and null is returned with empty name
        /// and extension.
        /// </summary>
        public Binary GetDataFile(string filePath, out string FileName, out string extention)
        {
            Binary bin = null;
            extention = "";
            FileName = "";
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The buffer is sized to the full file length, so the entire file is held in
                    // memory.
                    byte[] file = new byte[stream.Length];

                    System.IO.FileInfo info = new System.IO.FileInfo(filePath);
                    extention = info.Extension;
                    FileName = info.Name;

                    int bytesRead = stream.Read(file, 0, file.Length);
                    bin = new Binary(file);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return bin;
        }

        private void FillFileAttachment()
        {
            try
            {
                // Runs after a successful send and re-reads each file from its path. If a file is
                // gone by then, GetDataFile reports the error, FileBinary becomes null, and name
                // and extension become empty.
                foreach (SharedDLL.fld_ControlClass.fld_Email.csEmailAttach info in lstAttachment)
                {
                    string FileName, extention;
                    info.FileBinary = GetDataFile(info.FileAddress, out FileName, out extention);
                    info.FileExtention = extention;
                    info.FileName = FileName;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void FillEmailAttachment(String _AttachmentName)
        {
            try
            {
                SharedDLL.fld_ControlClass.fld_Email.csEmailAttach info = new SharedDLL.fld_ControlClass.fld_Email.csEmailAttach();

                StackPanel stk = new StackPanel();
                TextBlock txb = new TextBlock();
                Button btn = new Button();
                txb.VerticalAlignment = VerticalAlignment.Center;
                stk.VerticalAlignment = VerticalAlignment.Center;
                btn.Content = "x";
                btn.FontSize = 20;
                // The tag is the current counter value, so this must run right after the counter
                // is increased in btnAttachFile_Click or SendFromOtherForm, which gives each
                // passed item the new counter value as its id.
                btn.Tag = fileAttachidc;
                btn.VerticalAlignment = VerticalAlignment.Center;
                btn.Foreground = new SolidColorBrush(Colors.Red);
                btn.Background = null;
                btn.BorderThickness = new Thickness(0);
                btn.Click += btnAttach_Click;

                txb.Text = ("   " + _AttachmentName + " ");
                stk.Orientation = Orientation.Horizontal;
                stk.Children.Add(txb);
                stk.Children.Add(btn);
                wrpattachment.Children.Add(stk);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void fillEmailAddress()
        {
            try
            {
                // Loads the accounts whose user id equals USID. With none, the picker is hidden
                // and emailAddress stays empty.
                emaillst = DataBase.ClassDataBaseAsan7.asan_dbAsan7.EmailUsers.Where(w => w.EmailUsers_UserId == DataBase.ClassDataBaseAsan7.USID).ToList();
                if (emaillst.Count > 0)
                {
                    cmbSendChooseEmail.Visibility = Visibility.Visible;
                    txbSendChooseEmail.Visibility = Visibility.Visible;

                    foreach (var item in emaillst)
                    {
                        ComboBoxItem cmbitem = new ComboBoxItem();
                        cmbitem.Content = item.EmailUsers_EmailAddress;
                        cmbSendChooseEmail.Items.Add(cmbitem);
                    }
                    cmbSendChooseEmail.SelectedIndex = 0;
                    // The first list item is also combo box index 0, so the default sender matches
                    // the shown selection.
                    emailAddress = emaillst.FirstOrDefault().EmailUsers_EmailAddress;
                }
                else
                {cmbSendChooseEmail.Visibility = Visibility.Collapsed;
                    txbSendChooseEmail.Visibility = Visibility.Collapsed;
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void cmbSendChooseEmail_DropDownClosed(object sender, EventArgs e)
        {
            // Reads the address text back from the chosen item. It matches an emaillst entry
            // because the items were built from that list.
            emailAddress = (cmbSendChooseEmail.SelectedItem as ComboBoxItem).Content.ToString ();
        }

        private bool sendmailoverInternet(string rtf)
        {
            try
            {
                String HTML = MarkupConverter.RtfToHtmlConverter.ConvertRtfToHtml(rtf);
                MailMessage mail = new MailMessage();
               

                client = new System.Net.Mail.SmtpClient("smtp." + (emailAddress.Substring(emailAddress.IndexOf("@")+1)));
                client.Port = 25;
                client.EnableSsl = true;
                // Clearing is needed because message is static and would otherwise keep the
                // previous send's recipients and attachments.
                message.Attachments.Clear();
                message.To.Clear();
                foreach (var item in lstAttachment)
                {
                    // Each attachment is opened from its file path at this point, before sending.
                    message.Attachments.Add(new Attachment (item.FileAddress));
                }
                foreach (var item in lstCustomerEmaillist)
                {
                    message.To.Add(item.EmailAddress); 
                }
                message.From = new MailAddress(emailAddress);
                // The password comes from the stored account whose address equals emailAddress. If
                // SendFromOtherForm set a sender not in emaillst, FirstOrDefault gives null, the
                // dereference throws, and this method returns false.
                bool res = CreateTestMessage2("", lstCustomerEmaillist.FirstOrDefault().EmailAddress,
                emailAddress, txtTitleEmail.Text,
                (emaillst.Where(w => w.EmailUsers_EmailAddress == emailAddress)).FirstOrDefault().EmailUsers_EmailAddress,
                (emaillst.Where(w => w.EmailUsers_EmailAddress == emailAddress)).FirstOrDefault().EmailUsers_Password, HTML);
                return res;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return false;
            }
        }
        /// <summary>
        /// Sets subject, HTML body and credentials on the static message and client, then sends. It
        /// relies on sendmailoverInternet having already set host, recipients, sender and
        /// attachments. Any send error is reported only as false.
        /// </summary>
        public static bool CreateTestMessage2(string server, string emailto , string emailFrom,string TitleEmail, string usern, string pass, string Bodyu)
        {
            message.Subject = TitleEmail;
            message.IsBodyHtml = true; // فعال کردن اچ تی ام ال 
            message.Body = Bodyu;
            client.Credentials = new System.Net.NetworkCredential(usern, pass);
            try
            {
                client.Send(message);       
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        void fillrtbContent ()
        {
            
        }
        //رشته به فایل تبدیل می شود.
        public MemoryStream GetMemoryStreamFromString(string s)
        {
            if (s == null || s.Length == 0)
                return null;

            // Writes the string with StreamWriter's default UTF-8 encoding. Null or empty input
            // returns null, which callers treat as "no body".
            MemoryStream memoryStream = new MemoryStream();
            StreamWriter sWriter = new StreamWriter(memoryStream);
            sWriter.Write(s);
            sWriter.Flush();
            // Rewinding to position 0 lets range.Load read from the start; without it Load would
            // see an empty stream. The writer is left undisposed because disposing it would also
            // close the stream.
            memoryStream.Position = 0;
            return memoryStream;
        }
        /// <summary>
        /// Fills the screen from another form. With true it only fills the fields and waits for the
        /// user; with false it also sends at once. The passed list replaces the current
        /// attachments, and an empty Content leaves the body empty.
        /// </summary>
        public void SendFromOtherForm(bool DoUwantOpenThisForm, List<SharedDLL.fld_ControlClass.fld_Email.csEmailAttach> Attachfile, String senderMail, string ReciveMail, string TitleEmail, String Content)
        {
            try
            {
                // Both branches fill the same fields, but only the true branch sets the title and
                // only the false branch sends.
                if (DoUwantOpenThisForm)
                {
                    emailAddress = senderMail;
                    txtTitleEmail.Text = TitleEmail;
                    foreach (var item in Attachfile)
                    {
                        item.idAttach = ++fileAttachidc;
                        FillEmailAttachment(item.FileName);
                    }
                    // From here the control and the caller share the same list object, so later
                    // additions or removals on this screen also change the caller's list.
                    this.lstAttachment = Attachfile;
                    TextRange range = new TextRange(richAsan.mainRTB.Document.ContentStart, richAsan.mainRTB.Document.ContentEnd);
                    MemoryStream fileStream = GetMemoryStreamFromString(Content);
                    if (fileStream != null)
                        range.Load(fileStream, DataFormats.Rtf);
                    // An empty or invalid ReciveMail adds no recipient, and the warning stays
                    // visible.
                    AddMail(ReciveMail);
                }
                else
                {
                    emailAddress = senderMail;
                    foreach (var item in Attachfile)
                    {
                        item.idAttach = ++fileAttachidc;
                        FillEmailAttachment(item.FileName);
                    }
                    this.lstAttachment = Attachfile;
                    TextRange range = new TextRange(richAsan.mainRTB.Document.ContentStart, richAsan.mainRTB.Document.ContentEnd);
                    MemoryStream fileStream = GetMemoryStreamFromString(Content);
                    if (fileStream != null)
                        range.Load(fileStream, DataFormats.Rtf);
                    AddMail(ReciveMail);
                    // Sends with whatever title the box already holds, since this branch does not
                    // set it.
                    btnSandMails();
                }
            }
            catch (Exception e)
            {
                SharedDLL.ClassExceptions.exeption(e);
            }
        }
    }
}
