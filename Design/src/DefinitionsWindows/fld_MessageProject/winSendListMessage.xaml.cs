/*
 * Sends a list of messages from a window and shows their progress as they go out. On construction
 * the list is bound to the report list and split among background threads. That is either one
 * thread or a count derived from the machine's logical processors. Each thread sends its items at
 * once or with a delay, copies the outcome back onto the shared list and advances the progress bar
 * through the dispatcher. Buttons can abort the workers, hide the window to a tray icon or close
 * it. On close, items without a send result are saved as unsent once every worker has finished,
 * and the queue of pending send records is written out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Threading;
using System.Windows.Threading;
using System.Management;
using System.Timers;
using SharedDLL.AsanMessageBox;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using SharedDLL;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_MessageProject.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for winSendListMessage.xaml
    /// </summary>
    public partial class winSendListMessage : Window
    {  
        #region Constructor

        /// <summary>
        /// سازنده کلاس فرم گزارشگر ارسال پیام
        /// </summary>
        List<csManageMessage> list = new List<csManageMessage>();
        /// <summary>
        /// Delay applied to every item when set; when null, only an item's own document date and
        /// hour can make its send delayed.
        /// </summary>
        DateTime? DateDelay = null;
        bool NullDateDelay = false;
        bool? SingleCore = null;
        /// <summary>
        /// Sending starts inside the constructor: LoadData runs after InitializeComponent because
        /// it needs the progress bar and starts the worker threads straight away.
        /// </summary>
        public winSendListMessage(List<csManageMessage> _list, DateTime? _DateDelay)
        {
            try
            {
                DateDelay = _DateDelay;
                list = _list;
                if (DateDelay == null)
                {
                    NullDateDelay = true;
                }
                this.InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                LoadData();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Any assignment advances the progress bar by exactly one step and ignores the assigned
        /// value, so the `Prog += 1` in SendMessage works as a thread-safe tick.
        /// </summary>
        public int Prog
        {
            get { return 25; }
            set { value = 12; DoEvent1(); }
        }
        #endregion
        #region Methods
        private void DoEvent1()
        {
            try
            {
                // Worker threads call this, so the increment is posted to the UI thread instead of
                // touching pgbLoad directly; Background priority lets it queue behind layout and
                // input.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => pgbLoad.Value++));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        csLanguageManage Lang = new csLanguageManage();
        #region LoadData

        /// <summary>
        /// متد لودکردن اطلاعات فرم 
        /// </summary>
        bool flagThe = true;

        /// <summary>
        /// Holds every worker thread started by SendMessageList; the stop, cancel and close
        /// handlers walk this list.
        /// </summary>
        List<Thread> th = new List<Thread>();
        void LoadData()
        {
            try
            {
                // With n messages the bar runs from 1 to n+1, so n ticks from SendMessage fill it
                // exactly.
                pgbLoad.Maximum = list.Count + 1;
                pgbLoad.Minimum = 1;

                SendMessageList();
            }
            catch (Exception ex)
            {
                // An abort is detected by its message text, and the stop notice is shown only once
                // because flagThe is flipped on the first match.
                if (ex.Message.ToLower().Contains("thread was being aborted"))
                {
                    if (flagThe)
                    {
                        flagThe = !flagThe;
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllPostsStopped", "تمامی ارسال ها متوقف شد"), "", MessageBoxButton.OK);
                    }
                }
                else
                {
                    ClassExceptions.exeption(ex, "");
                }
            }
        }

        #endregion
        /// <summary>
        /// Tray icon used while the window is hidden; clicking it brings the window back.
        /// </summary>
        NotifyIcon send = new NotifyIcon();
        private void SendMessageList()
        {
            try
            {
                lstReportSendWizard.ItemsSource = list;

                // In single mode one thread sends a copy of the whole list, in list order.
                if (DataBase.ClassDataBaseAsan7.smsSingle == true)
                {
                    List<csManageMessage> ListCus = new List<csManageMessage>();
                    ListCus = list.ToList();
                    Thread thm = new Thread(() => SendItem(ListCus));
                    th.Add(thm);
                    thm.Start();
                }
                else
                {
                    int r = 0;
                    // Adds up NumberOfLogicalProcessors over every processor reported by WMI, so a
                    // machine with two 4-thread CPUs gives r = 8.
                    ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * from Win32_Processor");
                    foreach (ManagementObject mo in mos.Get())
                    {
                        r += int.Parse(mo["NumberOfLogicalProcessors"].ToString());
                    }
                    int count = r * 2;
                    int number = 0;
                    // Batch size by integer division; for example 4 logical processors give count
                    // 8, and a list of 20 gives number 2.
                    number = list.Count / count;
                    int skiping = 0;
                    // A list shorter than count would give a batch size of zero, so it goes to a
                    // single thread instead.
                    if (list.Count < count)
                    {
                        List<csManageMessage> ListCus = new List<csManageMessage>();
                        ListCus = list.ToList();
                        Thread thm = new Thread(() => SendItem(ListCus));
                        th.Add(thm);
                        thm.Start();
                    }
                    else
                    {
                        // The loop runs count+1 times. With count 8 and number 2, i = 0..7 each
                        // take 2 items (16 in all), and i = 8 takes the remaining 4, giving 9
                        // threads.
                        for (int i = 0; i <= count; i++)
                        {
                            int skipe = skiping + (number * 2);

                            // Only the final pass (i == count) skips without Take, so the
                            // remainder left over by the integer division is sent as well.
                            if (i + 1 > count)
                            {
                                List<csManageMessage> ListCus = new List<csManageMessage>();
                                ListCus = list.Skip(skiping).ToList();
                                Thread th1 = new Thread(() => SendItem(ListCus));
                                th.Add(th1);
                                th1.Start();
                                skiping += number;
                            }
                            else
                            {
                                // ListCus is declared inside the loop body, so each lambda
                                // captures its own batch rather than one shared variable.
                                List<csManageMessage> ListCus = new List<csManageMessage>();
                                ListCus = list.Skip(skiping).Take(number).ToList();
                                Thread th2 = new Thread(() => SendItem(ListCus));
                                th.Add(th2);
                                th2.Start();
                                skiping += number;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// متد ارسال پیام ها
        /// </summary>
       
        private void SendItem(List<csManageMessage> ListCus)
        {
            try
            {
                foreach (csManageMessage item in ListCus)
                {
                    // Every item gets the window-wide DateDelay; SendMessage may override it with
                    // the item's own dates.
                    SendMessage(item,DateDelay);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void SendMessage(csManageMessage item,DateTime?DateDelay)
        {
            try
            {
                // نحوه ارسال پیام

                int num = 0;

                // num is the minute count returned for the shared delay; zero here means the
                // message is sent immediately.
                if (DateDelay != null)
                {
                    num = new csAllMethod().TotalMinuteSend(DateDelay);
                }
               
                DateTime? d = null;
                // اگر دیتو باشد باید دستی ارسال شود و اگر تعداد این قسمت بیشتر از صفر باشد باید به راهکار تاخیری ارسال شود
                if (item.DateDoc != null && item.DayOrYesterday != null && item.TimeDelay != null)
                {
                    // With all three item fields set, the send time is TimeDelay o'clock on the
                    // document's day when DayOrYesterday is true, otherwise on the day before; for
                    // example TimeDelay 9 and false gives 09:00 the day before DateDoc. This num
                    // replaces the one from the shared delay.
                    if (item.DayOrYesterday == true)
                    {
                        d = new DateTime(item.DateDoc.Value.Year, item.DateDoc.Value.Month, item.DateDoc.Value.Day, item.TimeDelay ?? 0, 0, 0);
                        num = new csAllMethod().TotalMinuteSend(d);
                    }
                    else
                    {
                        DateTime yesterday = item.DateDoc.Value.AddDays(-1);
                        d = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, item.TimeDelay ?? 0, 0, 0);
                         num = new csAllMethod().TotalMinuteSend(d);
                    }
                }

                // A delayed send uses the shared DateDelay when one was given and the item's
                // computed time d only otherwise.
                if (num != 0)
                {
                    item = new csAllMethod().SendMessageDelay(item, num,DateDelay == null ? d : DateDelay);
                }
                else
                {
                    item = new csAllMethod().SendMessage(item);
                }

                // The send returns an item whose results are copied onto the element with the same
                // Id in the bound list, so the report shows the outcome and Window_Closed can tell
                // sent from unsent by SendResult.
                csManageMessage cs = list.Where(p => p.Id == item.Id).FirstOrDefault();
                cs.CodePayGiri = item.CodePayGiri;
                cs.SendResult = item.SendResult;
                cs.Mob = item.Mob;
                cs.State = item.State;
                cs.DateSet = item.DateSet;

                Prog += 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region Events
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Lets the user drag the window by pressing the mouse anywhere on it.
            this.DragMove();

        }
        private void btnSendEnd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Aborts every worker that is still running; finished threads are skipped.
                foreach (var v in th)
                {
                    if (v.IsAlive)
                    {
                        v.Abort();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first live worker triggers a confirmation. Answering yes aborts it and every
                // later live worker without asking again; answering no leaves it running and asks
                // again at the next live worker.
                bool st = true;
                // خروج از این صفحه و متوقف کردن باز نشدن
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantCloseMessageWindow", "آیا می خواهید پنجره ارسال بسته شود"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    foreach (var v in th)
                    {
                        if (v.IsAlive)
                        {
                            if (st)
                            {
                                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToEndYourPosts", "آیا می خواهید به ارسال ها خاتمه دهید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                                {
                                    st = !st;
                                    v.Abort();
                                }

                            }
                            else
                            {
                                v.Abort();
                            }
                        }
                    }
                    // The window closes after the first confirmation whatever the answer about the
                    // workers, so surviving threads keep sending in the background.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void btnHeide_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hides the window and shows the tray icon; send_Click reverses this.
                this.Hide();
                send.Text = Lang.ChangLanguage("General.ListSendMessage","لیست پیام های ارسالی");
                send.Visible = true;
                send.Click += new EventHandler(send_Click);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void send_Click(object sender, EventArgs e)
        {
            try
            {
                this.Show();
                send.Visible = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                if(lstReportSendWizard!=null && lstReportSendWizard.ItemsSource!=null)
                {
                    // Copies of the bound list and the thread list are taken here so the saving
                    // thread works on a fixed set of workers.
                    List<csManageMessage> listAll = lstReportSendWizard.ItemsSource as List<csManageMessage>;
                    List<Thread> workers = th.ToList();
                    // Saving runs on a new thread, so closing the window is not held up by
                    // storage or by workers that are still sending.
                    Thread t = new Thread(() =>
                    {
                        // Waits for every worker to end, by finishing or by abort, so SendResult
                        // is final before unsent items are picked out.
                        foreach (var v in workers) v.Join();
                        List<csManageMessage> listNotSend = listAll.Where(p => p.SendResult == null).ToList();
                        if (listNotSend.Count > 0) SaveStopSend(listNotSend);
                    });
                    t.Start();
                }
                // Pending send records in the shared csSaveMessage queue are written on their own
                // thread as well.
                if (csSaveMessage.q.Any())
                {
                    Thread t = new Thread(() => SaveSendList()); t.Start();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SaveSendList()
        {
            try
            {
               

                // Each record is saved before it is dequeued, so a record whose save throws stays
                // at the head of the queue; the exception ends the loop.
                while (csSaveMessage.q.Any())
                {
                    csSaveMessage.SaveSendMessage(csSaveMessage.q.FirstOrDefault());
                    csSaveMessage.q.Dequeue();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Stores the messages that never received a send result; any failure is logged and the
        /// rest of the closing work is not affected.
        /// </summary>
        private void SaveStopSend(List<csManageMessage>listNotSend)
        {
            try
            {
               
                // ذخیره پیام های ارسال نشده
                new csAllMethod().SaveNotSendMessage(listNotSend);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {

        }
        #endregion
    }
}
