/*
 * Sends a prepared SMS either at once or at a chosen later time, or hands a list of recipients to
 * a group-sending window, depending on the Atf mode passed to the constructor. The constructor
 * sets which controls are visible from that mode and from the first list item. btnAddGroup_Click
 * checks the activation state and user access, sends or schedules, saves a record through
 * csSaveMessage and writes a log entry. btnOutText_Click exports the recipient list to numbered
 * text files of 500 lines each, using OpenDialog and WriteMobAndMessageFromText and the static
 * file-name state they share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using DataBase;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using DataBase.Class;
using System.Resources;
using System.IO;
using System.Globalization;
namespace Design.DefinitionsWindows.fld_MessageProject
{
    public partial class winDelayMessage : Window
    {//اگر عدد یک مربوط به ارسال تکی باشد
        //اگر عدد دو باشد مربوط ارسال های گروهی و مناسبتی می باشد    
        int Atf;
        /// <summary>
        /// This field hides the inherited Window.Title, so every use of Title below refers to this
        /// string. In single-send mode it is stored as the record's Mob, which makes it the
        /// destination number.
        /// </summary>
        string Title;
        string Message = "";
        /// <summary>
        /// The recipients for group mode, also the source of the text-file export; items are
        /// changed in place during the export.
        /// </summary>
        List<csManageMessage> ListSend;
        /// <summary>
        /// Writer for the file currently being exported; btnOutText_Click replaces it for each
        /// batch file.
        /// </summary>
        TextWriter ff;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// A separate instance that is not shown by this window; the loop further down clears the
        /// instances that are actually open in the main window.
        /// </summary>
        ucSingleSendMessage single = new ucSingleSendMessage();

        Design.DefinitionsWindows.fld_MessageProject.Classes.SendSMSRahyab sms = new Design.DefinitionsWindows.fld_MessageProject.Classes.SendSMSRahyab();

        public winDelayMessage()
        {
            this.InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage new_Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            new_Lang.ConvertLanguage(this, 2);
        }
        /// <summary>
        /// Only modes 1 and 2 change the UI. In mode 2, DayOrYesterday on the first list item
        /// decides the layout. A non-null value means the timing is already fixed, so the send-mode
        /// choice and the delay group are hidden and the labels show the count and the TimeDelay
        /// hour. Null shows the delay controls so the user can choose. Any exception, such as one
        /// from an empty list, is reported by ClassExceptions and leaves the window partly set up.
        /// </summary>
        public winDelayMessage(int _atf, string _title, string _message, List<csManageMessage> _ListSend)
        {
            try
            {
                this.InitializeComponent();
                SharedDLL.TranslateLanguage.Classes.csLanguageManage new_Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                new_Lang.ConvertLanguage(this, 2);
                Atf = _atf;
                Title = _title;
                ListSend = _ListSend;
                Message = _message;
                if (Atf == 1)
                {
                    btnOutText.Visibility = Visibility.Hidden;
                }
                else if (Atf == 2)
                {
                    btnOutText.Visibility = Visibility.Visible;
                    if (ListSend.FirstOrDefault().DayOrYesterday != null)
                    {
                        rdbSend.Visibility = Visibility.Hidden;
                        grbDelay.Visibility = Visibility.Hidden;
                        // true selects the due-day wording and false the day-before wording; the
                        // count and hour are built the same way in both branches.
                        if (ListSend.FirstOrDefault().DayOrYesterday == true)
                        {
                            lblBirth.Text = Lang.ChangLanguage("General.Count", "تعداد") + " " + ListSend.Count().ToString() + " " + Lang.ChangLanguage("Message.IndividualChoice", "شخص انتخابی");
                            lblBirth2.Text = Lang.ChangLanguage("Message.ToPostMessageMmaturityHours", "برای ارسال پیام در روز سررسید ساعت") + " " + ListSend.FirstOrDefault().TimeDelay;
                        }
                        else
                        {
                            lblBirth.Text = Lang.ChangLanguage("General.Count", "تعداد") + " " + ListSend.Count().ToString() + " " + Lang.ChangLanguage("Message.IndividualChoice", "شخص انتخابی");
                            lblBirth2.Text = Lang.ChangLanguage("Message.PostDayBeforeMaturityHours", "برای ارسال پیام در روز قبل از سررسید ساعت") + " " + ListSend.FirstOrDefault().TimeDelay;
                        }
                    }
                    else
                    {
                        rdbSend.Visibility = Visibility.Visible;
                        grbDelay.Visibility = Visibility.Visible;
                        lblBirth.Text = Lang.ChangLanguage("General.Count", "تعداد") + " " + ListSend.Count().ToString();
                        lblBirth2.Text = Lang.ChangLanguage("Message.ChoiceToSendMessage", "شخص انتخابی برای ارسال پیام");
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnAddGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every send path depends on this check; when it fails only a warning is shown and
                // the window stays open.
                bool active = new csAllMethod().ActiveMessage();
                if (active == true)
                {
                    int Atf;
                    bool SendResult;
                    string savecode;
                    string State;
                    csManageMessage SendResultMessage;
                    // The switch uses the field this.Atf, not the local Atf declared above, which
                    // holds the status code written into the saved record.
                    switch (this.Atf)
                    {
                        case 1: // ارسال تکی
                            //------------ارسال تکی-------------
                            if (rdbSend.IsChecked.Value == true)
                            {
                                if (!ClassSettings.CheckAccessUser((int)StaticAccess.SinglesendMessageSending))
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    return;
                                }

                                Atf = 9; // مشخص کردن اتف وضعیت ارسال
                                SendResult = false;
                                // The returned value is shown to the user as the tracking code and
                                // saved in the record; StateSendMessage turns it into a readable
                                // status.
                                savecode = sms.Sms_Send(this.Message, Title); // کد پیگیری در این قسمت برگردانده می شود
                                State = new csAllMethod().StateSendMessage(savecode); // وضعیت بازگردانده شده از وب سرویس دریافتی در مت
                                                                                      // استیت سند ذخیره می شود 
                                new ClassSettings().SaveLog((int)StaticAccess.SinglesendMessageSending, 0);
                                csAsanMessageBox.Show(State + "  " + Lang.ChangLanguage("General.CodePaygiri", "کد پیگیری") + ": " + savecode, "", MessageBoxButton.OK);
                                // Success is decided by comparing the status text with the
                                // translated "message sent" string, so both texts must come from
                                // the same language setting. The record gets Atf 1 and SendResult
                                // true on a match, and Atf 91 and false otherwise.
                                if (State == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                                {
                                    Atf = 1;
                                    SendResult = true;
                                }
                                else
                                {
                                    Atf = 91;
                                    SendResult = false;
                                }
                                SendResultMessage = new csManageMessage
                                {
                                    State = State,
                                    Message = Message,
                                    Mob = Title,
                                    CodePayGiri = savecode,
                                    DateSet = System.DateTime.Now,
                                    Atf = Atf,
                                    SendResult = SendResult,
                                    CustomerName = Lang.ChangLanguage("General.SingleSend", "ارسال تکی")
                                };
                                //اطلاعات ارسال در اینجا ذخیره  می شود
                                csSaveMessage.SaveSendMessage(SendResultMessage);
                                single.txtNewMessage.Text = "";
                                single.txtTitle.Text = Lang.ChangLanguage("General.SendToNumber", "ارسال به شماره");
                            }
                            //----------ارسال در بازه زمانی----------
                            else
                            {
                                if (!ClassSettings.CheckAccessUser((int)StaticAccess.SinglesendMessageSendingNow))
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    return;
                                }
                                // The date comes from dtpDelay and the time of day from tmpDelay.
                                // Either .Value throws if no value is selected, and the catch then
                                // reports it without sending.
                                int dateSendYear = Convert.ToInt32(dtpDelay.SelectedDateTime.Value.Date.Year);
                                int dateSendMonth = Convert.ToInt32(dtpDelay.SelectedDateTime.Value.Date.Month);
                                int dateSendDay = Convert.ToInt32(dtpDelay.SelectedDateTime.Value.Date.Day);
                                int dateSendHour = Convert.ToInt32(tmpDelay.Value.Value.Hour);
                                int dateSendMinute = Convert.ToInt32(tmpDelay.Value.Value.Minute);
                                int dateSendSecond = Convert.ToInt32(tmpDelay.Value.Value.Second);
                                // The DateTime constructor throws for impossible combinations,
                                // although values read from two existing DateTime values always
                                // form a valid date and time.
                                DateTime dateSend = new DateTime(dateSendYear, dateSendMonth, dateSendDay, dateSendHour, dateSendMinute, dateSendSecond);
                                // The number computed from dateSend is passed as the delay; the
                                // send call returns no tracking code here.
                                int total = new csAllMethod().TotalMinuteSend(dateSend);
                                // The last argument is an empty string, and nothing is done with a
                                // result from this call.
                                sms.Sms_Send_with_Delay(Message,Title, total, "");
                                new ClassSettings().SaveLog((int)StaticAccess.SinglesendMessageSendingNow, 0);
                                //// ساخت سند ارسال تاخیری
                                string CodePayGiri = Lang.ChangLanguage("Message.MessageWhen", "پیام زمانی");
                                // هیچ گونه وضعیتی برای کد پیگیری در این حالت وجود ندارد
                                string State_ = Lang.ChangLanguage("Message.DesTimerMessageSite", "پیام های زمانی فاقد کد پیگیری می باشند جهت مشاهده وضعیت ارسال به سایت مراجعه شود");
                                // گذاشتن اتف سند ارسال با وضعیت پیام زمانی
                                SendResultMessage = new csManageMessage
                                {
                                    State = State_,
                                    Message = Message,
                                    Mob = Title,
                                    DateSet = dateSend,
                                    CodePayGiri = CodePayGiri, // قرار دادن کد پیگیری
                                    Atf = 2,
                                    SendResult = true, // فالس پیام ارسال نشده, ترو به معنی این است که پیام ارسال شده
                                    DateDoc = dateSend,
                                    CustomerName = Lang.ChangLanguage("Message.SinglePeriod", "ارسال تکي با بازه زماني")
                                };
                                csSaveMessage.SaveSendMessage(SendResultMessage);
                                single.txtNewMessage.Text = "";
                                single.txtTitle.Text = Lang.ChangLanguage("General.SendToNumber", "ارسال به شماره");
                                // The culture is switched only so that dateSend.ToString() in the
                                // message box is formatted with PersianCulture. It is then set to
                                // en-US, whatever it was before this handler ran.
                                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.MessageTo", "پیام در") + "  " + dateSend.ToString() + " " + Lang.ChangLanguage("Message.Sent", "ارسال می شود"), "", MessageBoxButton.OK);
                                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

                            }
                            // Clears the number and text boxes of every ucSingleSendMessage hosted
                            // in the main window's dkpCenter, so the same message cannot be sent
                            // again by accident. This runs after both the immediate and the
                            // scheduled branch.
                            foreach (var item in Design.Classes.StaticVariable.mainWindows.dkpCenter.Children)
                            {
                                if (item is ucSingleSendMessage)
                                {
                                    (item as ucSingleSendMessage).txtNewMessage.Text = "";
                                    (item as ucSingleSendMessage).txtTitle.Text = "";
                                }
                            }
                            //------------ارسال تکی-------------
                            break;
                        // In group mode this window only gathers the schedule; winSendListMessage
                        // receives the list and does the sending.
                        case 2: // ارسال گروهی
                            if (!ClassSettings.CheckAccessUser((int)StaticAccess.GroupMessageSending))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return;
                            }

                            // null means send now; a value means a scheduled send at that date and
                            // time.
                            DateTime? val_Date = null;

                            // Date اگر انتخاب شده باشد جه ارسال تاخیری انتخاب شده باشد
                            if (rdbSendDelay.IsChecked.Value)
                                val_Date = new DateTime(dtpDelay.SelectedDateTime.Value.Year, dtpDelay.SelectedDateTime.Value.Month, dtpDelay.SelectedDateTime.Value.Day,
                                                  tmpDelay.Value.Value.Hour, tmpDelay.Value.Value.Minute, tmpDelay.Value.Value.Second);

                            // Show is non-modal, so the log entry and Close below run straight
                            // away without waiting for the group window.
                            winSendListMessage win = new winSendListMessage(ListSend, val_Date);
                            win.Show();
                            new ClassSettings().SaveLog((int)StaticAccess.GroupMessageSending, 0);
                            break;
                        default:
                            break;
                    }
                    // Reached for every mode, including unknown ones; the access-denied paths
                    // return before this, so the window stays open for them.
                    Close();
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ActivationCodeIsNotValid ", "کد فعال سازی معتبر نمی باشد"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Static state shared with OpenDialog. filename is also the "dialog already answered"
        /// flag, Basefilename keeps the chosen name, and cnt is the next file number.
        /// btnOutText_Click resets filename and cnt before each export.
        /// </summary>
        static string filename = "";
        static string Basefilename = "";
        static int cnt = 0;
        /// <summary>
        /// Builds numbered file names from the name picked once, so one save dialog covers every
        /// batch. "out.txt" gives out0.txt, out1.txt and so on. If the dialog is cancelled,
        /// null is returned and no file is opened.
        /// </summary>
        private static TextWriter OpenDialog()
        {
            TextWriter DataStatic;
            string currdir = Environment.CurrentDirectory;
            // The dialog appears only while filename is empty, which is once per export; every
            // later call reuses Basefilename.
            if (filename == "")
            {
                Microsoft.Win32.SaveFileDialog FileSaveDialog = new Microsoft.Win32.SaveFileDialog();
                FileSaveDialog.InitialDirectory = Convert.ToString(Environment.SpecialFolder.Personal);
                FileSaveDialog.Filter = "Your extension here (*.txt)|*.txt";
                FileSaveDialog.FilterIndex = 1;
                bool? result = FileSaveDialog.ShowDialog();
                if (result == true)
                {
                    // Restores the working directory, because the file dialog can change
                    // Environment.CurrentDirectory.
                    Environment.CurrentDirectory = currdir;
                    filename = FileSaveDialog.FileName;
                    Basefilename = filename;//for next time...

                }
                else
                {
                    return null;
                }
            }

            // Drops only the extension of the file name; dots in folder names are kept.
            string basename = Path.Combine(Path.GetDirectoryName(Basefilename), Path.GetFileNameWithoutExtension(Basefilename));
            filename = basename + (cnt++) + ".txt";
            // false overwrites any existing file of that name; the text is written in the system's
            // default ANSI encoding.
            DataStatic = new StreamWriter(filename, false, System.Text.Encoding.Default);
            return DataStatic;
        }

        /// <summary>
        /// Splits ListSend into files of 500 entries. For example, 1234 items give d = 2 and R =
        /// 1000. The loop writes items 0–499 and 500–999 to the first two files, and the remainder
        /// block writes the last 234 items to a third. Cancelling the dialog on the first call ends
        /// the export without writing a log or showing a success message.
        /// </summary>
        private void btnOutText_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser((int)StaticAccess.OutSideTextFile))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Resetting these makes the next OpenDialog call show the dialog again and restart
                // numbering at 0.
                filename = "";
                cnt = 0;
                int d = ListSend.Count / 500; // تعداد فایل
                int R = d * 500;
                for (int i = 0; i < d; i++)
                {
                    // The index 500 * i + j stays within range because i < d and d * 500 ≤
                    // ListSend.Count.
                    ff = OpenDialog();
                    if (ff == null)
                        return;
                    for (int j = 0; j < 500; j++)
                    {
                        WriteMobAndMessageFromText(ff, ListSend[500 * i + j]);
                    }
                    ff.Close();
                }
                // The remainder file is opened only when the count is not a multiple of 500; with
                // exactly 1000 items no third file is created.
                if (R < ListSend.Count)
                {
                    ff = OpenDialog();
                    if (ff == null)
                        return;
                    // Skip(R) takes everything after the last full batch, which is always fewer
                    // than 500 items.
                    var etc = ListSend.Skip(R).ToList();
                    foreach (var item in etc)
                    {
                        WriteMobAndMessageFromText(ff, item);
                    }
                }
                ff.Close();
                new ClassSettings().SaveLog((int)StaticAccess.OutSideTextFile, 0);
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.SaveTheFileToSuccess", "ذخیره در فایل با موفقییت انجام شد"), "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Writes one line, the number, a tab and the message, but only when SendNumber passes the
        /// mobile-number pattern. Entries that fail are skipped without notice. An exception for
        /// one item, such as a null SendNumber, is reported and the export carries on with the next
        /// item.
        /// </summary>
        private static void WriteMobAndMessageFromText(TextWriter DataStatic, csManageMessage item)
        {
            try
            {
                // Newlines become spaces so that each record takes exactly one line. This changes
                // the message on the list item itself, not only in the file.
                item.Message = item.Message.Replace('\n', ' ');
                string number = "";
                // Accepts 11 digits that start with 091, 092 or 093 followed by 8 digits, or that
                // start with 0902 followed by 7 digits. For example, 09121234567 passes, while
                // +989121234567 or a number with spaces does not.
                if (System.Text.RegularExpressions.Regex.IsMatch(item.SendNumber, "^(((091)|(093)|(092))\\d{8}|(0902)\\d{7})$"))
                    number = item.SendNumber;
                if (number != "")
                {
                    DataStatic.WriteLine(number + "\t" + item.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void txtSite_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Enables the date and time pickers only when a scheduled send is chosen; rdbSend_Checked
        /// disables them again.
        /// </summary>
        private void rdbSendDelay_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                dtpDelay.IsEnabled = true;
                tmpDelay.IsEnabled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDelay_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The earliest date that can be picked and the starting selection are both set to
                // the moment the control loads.
                dtpDelay.MinDate = System.DateTime.Now;
                dtpDelay.SelectedDateTime = System.DateTime.Now;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void tmpDelay_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Formats the current time as "hh:mm tt" and parses it back, which gives today's
                // date at the current hour and minute with seconds dropped. The parse uses the
                // thread's current culture, so it relies on that culture reading the AM/PM marker
                // it wrote.
                tmpDelay.Value = Convert.ToDateTime(System.DateTime.Now.ToString("hh:mm tt"));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnCancel_MouseEnter_1(object sender, MouseEventArgs e)
        {
        }

        private void btnCancel_MouseLeave_1(object sender, MouseEventArgs e)
        {
        }

        private void rdbSendDelay_Unchecked_1(object sender, RoutedEventArgs e)
        {
        }



        /// <summary>
        /// Checked can fire while the XAML is loading, before the pickers exist; the null check
        /// prevents a NullReferenceException then.
        /// </summary>
        private void rdbSend_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dtpDelay != null && tmpDelay != null)
                {
                    dtpDelay.IsEnabled = false;
                    tmpDelay.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
