/*
 * Runs a chat panel against a SignalR hub named WallHub, with a public room shown in lsvMessagess,
 * a list of other connected users, and one private-chat window per remote connection. When a chat
 * server URL is set, the constructor loads stored public history, starts the connection, registers
 * handlers for broadcast messages, private messages and the user list, and logs in. Incoming hub
 * events are moved to the UI thread with Dispatcher.Invoke. Sending invokes a hub method and
 * stores the message through ChatHistoryManagement together with the machine's user name, IP and
 * MAC address. Open private windows are tracked in lstPvChat by connection ID, and closing the
 * host window closes them all before stopping and disposing the connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AccountingDataContext;
using Microsoft.AspNet.SignalR.Client;

namespace SharedDLL.fld_ControlClass.fld_Chat
{
    /// <summary>
    /// Interaction logic for ucChat.xaml
    /// </summary>
    public partial class ucChat
    {
        /// <summary>
        /// Set in the constructor to the same control as lsvMessagess, so both names reach the
        /// public message list.
        /// </summary>
        public ListView myListview;
  
        /// <summary>
        /// Host object that receives each incoming public message through a late-bound
        /// AddDashBoardEvent call with one string; it must be assigned before the first AddMessage
        /// event, because a null here makes that handler throw.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Width of the private-chat control, read when a private window opens and rewritten
        /// whenever any private window resizes; one value is shared by all private windows and is
        /// the base for bubble widths (width minus 150 for grid and name, minus 240 for text).
        /// </summary>
        private int widthSizePvChat;
        /// <summary>
        /// Proxy for the WallHub hub, created in ConnectAsync; it stays null when no chat server
        /// URL is set.
        /// </summary>
        public IHubProxy HubProxy { get; set; }
        public bool MyChat { get; set; }
        /// <summary>
        /// Its ConnectionId is used to drop this client from the user list and is sent with private
        /// messages; Window_Closing stops and disposes it.
        /// </summary>
        public HubConnection Connection { get; set; }
        /// <summary>
        /// Machine details filled in the constructor and stored with every saved message, public or
        /// private.
        /// </summary>
        public string MacAddress = "";
        public string IPAddress = "";
        public string WindowsUserName = "";
        /// <summary>
        /// Instance used by the constructor and ConnectAsync; the send paths create their own fresh
        /// instances instead.
        /// </summary>
        private ChatHistoryManagement NewChatHistoryManagement = new ChatHistoryManagement();
        /// <summary>
        /// One entry per open private window, keyed by remote connection ID; entries are added by
        /// CreateNewWindowFroPrivateChat and removed by the private window's Closing handler or by
        /// Window_Closing.
        /// </summary>
        private List<PrivateChat> lstPvChat = new List<PrivateChat>();

        /// <summary>
        /// ConnectAsync is async void and is not awaited, so the constructor runs it only up to its
        /// first await (history load and hub setup) and goes on; the connection finishes later.
        /// Exceptions from the address lookups and list setup are reported through ClassExceptions
        /// instead of failing construction.
        /// </summary>
        public ucChat()
        {
            InitializeComponent();
            try
            {
                ConnectAsync();
                MacAddress = NewChatHistoryManagement.GetMacAddress();
                IPAddress = NewChatHistoryManagement.GetLocalIPAddress();
                WindowsUserName = Environment.UserName;
                //------------------------------------------------------------
                myListview = lsvMessagess; 
                // At this point the list holds only the stored public history added by
                // ConnectAsync, so this scrolls to the newest stored message.
                if (!myListview.Items.IsEmpty) myListview.ScrollIntoView(myListview.Items[myListview.Items.Count - 1]);
                // The button starts disabled and is enabled by txtMessages_PreviewKeyDown once the
                // box holds non-blank text; nothing here disables it again.
                btnMessages.IsEnabled = false;
                myListview.SizeChanged += MyListview_SizeChanged;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void MyListview_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            lsvMessagess.Height = myListview.Height;
        }

        /// <summary>
        /// Broadcasts the typed public message and stores it. Nothing is sent while lsvUsers is
        /// empty, that is, while no other client is listed. The message is not added to
        /// lsvMessagess here; that list gains live messages only through the AddMessage handler.
        /// </summary>
        private void BtnMessages_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMessages.Text) && !string.IsNullOrWhiteSpace(txtMessages.Text))
                {
                    if (lsvUsers.Items.Count > 0)
                    {
                        // One timestamp is taken so the hub call and the stored row carry the same
                        // time.
                        var now = DateTime.Now;
                        HubProxy.Invoke("Send", SharedClassStatic.UserFullName, txtMessages.Text, Avatar(), now);
                        var NewChatHistoryManagement = new ChatHistoryManagement();
                        // Stored with a null receiver and the public flag true; the stored text is
                        // trimmed while the hub receives it untrimmed.
                        NewChatHistoryManagement.SaveMessage(SharedClassStatic.USID, null, SharedClassStatic.UserFullName,
                            txtMessages.Text.Trim(), true, WindowsUserName, IPAddress, MacAddress,now);
                        txtMessages.Text = string.Empty;
                        txtMessages.Focus();
                        if (!myListview.Items.IsEmpty)
                            myListview.ScrollIntoView(myListview.Items[myListview.Items.Count - 1]);
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Reads no-avatar.jpg from the current working directory on every call; if the read fails,
        /// the error is reported and null is returned and then passed on as the picture.
        /// </summary>
        private byte[] Avatar()
        {
            byte[] UserAvatar = null;
            try
            {
                byte[] _logo2 = null;
                if (!string.IsNullOrEmpty("no-avatar"))
                    _logo2 = File.ReadAllBytes(Environment.CurrentDirectory + "\\no-avatar.jpg");
                UserAvatar = _logo2;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return UserAvatar;
        }

        /// <summary>
        /// Does nothing when ChatServerUrl is empty, leaving Connection and HubProxy null.
        /// Otherwise it fills lsvMessagess from stored public history, starts the connection,
        /// registers the AddMessage and UnicastTextMessage handlers, invokes Login and registers
        /// SendOtherClients, in that order. A failure anywhere in the sequence is reported, the
        /// user list is emptied and the method returns without focusing the text box.
        /// </summary>
        private async void ConnectAsync()
        {
            if (!String.IsNullOrEmpty(SharedClassStatic.ChatServerUrl))
            {
                Connection = new HubConnection(SharedClassStatic.ChatServerUrl);
                HubProxy = Connection.CreateHubProxy("WallHub");
                try
                {
                    // History is loaded before Connection.Start, so stored messages appear even
                    // when the server cannot be reached.
                    List<ChatHistory> lsvChatHistory = NewChatHistoryManagement.GetListPublicChatHistory();
                    if (lsvChatHistory != null)
                    {
                        foreach (var item in lsvChatHistory)
                        {
                            // Every stored row gets the default avatar bytes; the shown image is
                            // then replaced by a local file chosen by sender.
                            var newucClient = new ucClient(item.UserName, item.Message, Avatar(),item.CreateDate);
                            // History rows from other users are told apart by user ID, while live
                            // messages below are told apart by display name; messages from others
                            // are mirrored to the right with their own fill colour and
                            // OtherUser.png.
                            if (item.UserID != SharedClassStatic.USID)
                            {
                                newucClient.mainGrid.FlowDirection = FlowDirection.RightToLeft;
                                newucClient.mainGrid.HorizontalAlignment = HorizontalAlignment.Right;
                                newucClient.txbMessage.HorizontalContentAlignment = HorizontalAlignment.Left;
                                newucClient.ucClientName.HorizontalAlignment = HorizontalAlignment.Right;
                                newucClient.txbMessage.Background =
                                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                                newucClient.myPath.Fill =
                                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                                newucClient.imgAvatar.Source = null;
                                newucClient.imgAvatar.Source = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\OtherUser.png"));
                                // Bubble widths follow the panel: with ucMyChat.Width 800 the grid
                                // and name get 500 and the text at most 350.
                                newucClient.mainGrid.Width = ucMyChat.Width - 300;
                                newucClient.ucClientName.Width = ucMyChat.Width - 300;
                                newucClient.txbMessage.MaxWidth = ucMyChat.Width - 450;
                            }
                            else
                            {
                                // Own history rows keep the bubble's default widths and layout and
                                // only swap the avatar image.
                                newucClient.imgAvatar.Source = null;
                                newucClient.imgAvatar.Source = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\YourUser.png"));
                            }
                            lsvMessagess.Items.Add(newucClient);
                        }
                    }

                    // The handlers below are registered only after the connection has started.
                    await Connection.Start();
                    // Hub callbacks arrive off the UI thread, so each one is run through
                    // Dispatcher.Invoke before it touches any control.
                    HubProxy.On<string, string, byte[],DateTime>("AddMessage", (name, message, picture,now) =>
                        this.Dispatcher.Invoke(() =>
                        {
                            var newucClient = new ucClient(name, message, picture,now);
                            newucClient.mainGrid.Width = ucMyChat.Width - 300;
                            newucClient.ucClientName.Width = ucMyChat.Width - 300;
                            newucClient.txbMessage.MaxWidth = ucMyChat.Width - 450;
                            // Name, message and a yyyy/MM/dd HH:mm:ss timestamp, one per line,
                            // form the text passed to the host.
                            var StringName = new StringBuilder();
                            StringName.AppendLine(name);
                            StringName.AppendLine(message);
                            StringName.AppendLine(now.ToString("yyyy/MM/dd HH:mm:ss"));
                            // Late-bound call: frmPass must have a method named AddDashBoardEvent
                            // that accepts one string, or this throws before the bubble is added.
                            frmPass.GetType().InvokeMember("AddDashBoardEvent", BindingFlags.InvokeMethod, null, frmPass, new object[]
                            {
                                    StringName.ToString()
                            });
                            // A sender whose display name equals this user's full name is drawn as
                            // this user's own message.
                            if (name != SharedClassStatic.UserFullName)
                            {
                                newucClient.mainGrid.FlowDirection = FlowDirection.RightToLeft;
                                newucClient.mainGrid.HorizontalAlignment = HorizontalAlignment.Right;
                                newucClient.txbMessage.HorizontalContentAlignment = HorizontalAlignment.Left;
                                newucClient.ucClientName.HorizontalAlignment = HorizontalAlignment.Right;
                                newucClient.txbMessage.Background =
                                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                                newucClient.myPath.Fill =
                                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                                newucClient.imgAvatar.Source = null;
                                newucClient.imgAvatar.Source = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\OtherUser.png"));
                            }
                            else
                            {
                                newucClient.imgAvatar.Source = null;
                                newucClient.imgAvatar.Source = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\YourUser.png"));
                            }
                            lsvMessagess.Items.Add(newucClient);
                            if (!lsvMessagess.Items.IsEmpty)
                                lsvMessagess.ScrollIntoView(lsvMessagess.Items[lsvMessagess.Items.Count - 1]);
                        }));
                    // A private message from another client opens or updates the window for the
                    // sender's connection ID, with IsSend true so it is drawn as incoming.
                    HubProxy.On<string, string, string, byte[],int,DateTime>("UnicastTextMessage", (name, message, ConnectionID, picture,UserID ,now)
                        => this.Dispatcher.Invoke(() =>
                        {
                            // The receiver argument is the sender's user ID and the sender
                            // argument is this user's ID, the pair used to load the private
                            // history.
                            CreateNewWindowFroPrivateChat(ConnectionID, name, true, message, UserID, SharedClassStatic.USID, now, picture);
                        }));
                    //Login 
                    HubProxy.Invoke("Login", SharedClassStatic.UserFullName, SharedClassStatic.USID, Avatar());
                    // Login has just been invoked without awaiting, before this handler is
                    // registered. Each call replaces the whole user list and leaves out this
                    // client's own connection, so an empty list means no other client is connected
                    // and public sending stays blocked.
                    HubProxy.On<List<UserInformation>>("SendOtherClients", lstUsers => this.Dispatcher.Invoke(() =>
                    {
                        lstUsers = lstUsers.Where(y => y.ConnectionID != Connection.ConnectionId).ToList();
                        lsvUsers.Items.Clear();
                        foreach (var item in lstUsers)
                        {
                            lsvUsers.Items.Add(item);
                        }
                    }));
                    txbUserName.Text = SharedClassStatic.UserFullName;
                }
                catch (Exception ex) /* <<< handle failure to connect */
                {
                    // The catch reports through the dispatcher and clears the user list, which
                    // keeps BtnMessages_OnClick and the Enter key from sending.
                    this.Dispatcher.Invoke(() => { ClassExceptions.exeption(ex, ""); });
                    lsvUsers.Items.Clear();
                    return;
                }
                txtMessages.Focus();
            }
        }

        /// <summary>
        /// Runs on Loaded, when the control sits inside its window, and hooks that window's Closing
        /// so private windows and the connection are shut down with it.
        /// </summary>
        private void UcChat_OnLoaded(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            window.Closing += Window_Closing;
        }

        /// <summary>
        /// Closes every private window, newest first, then stops and disposes the connection; when
        /// Connection is null because no server URL was set, nothing is done.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (Connection != null)
                {
                    //----------------------Close Private Chat's Window--------------------
                    for (var i = lstPvChat.Count() - 1; i >= 0; i--)
                    {
                        var x = lstPvChat[i].privateChat;
                        // The entry is removed before Close, so the private window's own Closing
                        // handler then finds nothing to remove.
                        lstPvChat.Remove(lstPvChat[i]);
                        var window = x.Parent as Window;
                        window.Close();
                    }
                    lstPvChat.Clear();
                    //---------------------------------------------------------------------
                    Connection.Stop();
                    Connection.Dispose();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens the private window for the double-clicked user; IsSend is false, so nothing is
        /// appended and an already open window for that connection is left as it is.
        /// </summary>
        private void LsvUsers_OnPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lsvUsers.SelectedItem != null)
            {
                var selectedList = lsvUsers.SelectedItem as UserInformation;
                var myform = this.Parent as Window;
                // Clears Topmost on the window hosting this panel; the private window is made
                // topmost after it is shown.
                myform.Topmost = false;
                CreateNewWindowFroPrivateChat(selectedList.ConnectionID, selectedList.userName, false, "",
                    selectedList.UserID, SharedClassStatic.USID, DateTime.Now);
            }
        }

        /// <summary>
        /// Shows a private conversation with one remote connection. With no window open for
        /// UserConnectionID, it builds one from stored history between senderID and receiverUserID,
        /// wires its send handlers, registers it in lstPvChat and shows it, and with IsSend it also
        /// appends the incoming message. With a window already open, IsSend appends the message
        /// there and a false IsSend does nothing. Failures are reported through ClassExceptions.
        /// </summary>
        private void CreateNewWindowFroPrivateChat(string UserConnectionID, string UserName, bool IsSend, string message,
            int receiverUserID, int senderID,DateTime now, byte[] picture = null)
        {
            try
            {
                var lstHistory = new ChatHistoryManagement().GetListPrivetChatHistory(senderID, receiverUserID);
                // A window opened by an incoming message adds that message itself below; the sender
                // stored it before sending, so its stored copy, the newest, is left out here.
                if (IsSend && lstHistory.Count > 0)
                    lstHistory.RemoveAt(lstHistory.Count - 1);
                if (!lstPvChat.Any(y => y.UserConnectionID == UserConnectionID))
                {
                    var pvChat = new ucPrivateChat(UserName, UserConnectionID);
                    // The width goes through ToString and int.Parse, so a fractional or unset
                    // (NaN) width throws and no window opens; a width of 600 gives bubbles of 450
                    // with text up to 360.
                    widthSizePvChat = int.Parse(pvChat.ucMyPrivateChat.Width.ToString());
                    // The send button starts disabled; the PreviewKeyDown handler below enables
                    // it.
                    pvChat.btnPrivateMessages.IsEnabled = false;
                    //----------------------------Get History Pv Chat from Database---------------------------------
                    if (lstHistory != null)
                    {
                        foreach (var item in lstHistory)
                        {
                            var newucClient = new ucClient(item.UserName, item.Message, Avatar(), item.CreateDate);
                            // As in the public history, rows from other users are mirrored and
                            // narrowed to the private window width, while own rows keep default
                            // widths.
                            if (item.UserID != SharedClassStatic.USID)
                            {
                                newucClient.mainGrid.FlowDirection = FlowDirection.RightToLeft;
                                newucClient.mainGrid.HorizontalAlignment = HorizontalAlignment.Right;
                                newucClient.txbMessage.HorizontalContentAlignment = HorizontalAlignment.Left;
                                newucClient.ucClientName.HorizontalAlignment = HorizontalAlignment.Right;
                                newucClient.txbMessage.Background =
                                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                                newucClient.myPath.Fill =
                                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                                newucClient.imgAvatar.Source = null;
                                newucClient.imgAvatar.Source = new BitmapImage(
                                    new Uri(Environment.CurrentDirectory + "\\OtherUser.png"));
                                newucClient.mainGrid.Width = widthSizePvChat - 150;
                                newucClient.ucClientName.Width = widthSizePvChat - 150;
                                newucClient.txbMessage.MaxWidth = widthSizePvChat - 240;
                            }
                            else
                            {
                                newucClient.imgAvatar.Source = null;
                                newucClient.imgAvatar.Source = new BitmapImage(
                                    new Uri(Environment.CurrentDirectory + "\\YourUser.png"));
                            }
                            pvChat.lsvPrivateMessages.Items.Add(newucClient);
                        }
                        if (!pvChat.lsvPrivateMessages.Items.IsEmpty)
                            pvChat.lsvPrivateMessages.ScrollIntoView(
                                pvChat.lsvPrivateMessages.Items[pvChat.lsvPrivateMessages.Items.Count - 1]);
                    }
                    //-----------------------------------------------------------------------------------------------   

                    pvChat.btnPrivateMessages.Click += delegate(object send11, RoutedEventArgs e11)
                    {
                        //----------------------Save MessageChat--------------------
                        var NewChatHistoryManagement = new ChatHistoryManagement();
                        // Each stored private message gets the time at which it is sent.
                        NewChatHistoryManagement.SaveMessage(senderID, receiverUserID, SharedClassStatic.UserFullName,
                            pvChat.txtPrivateMessage.Text.Trim(), false, WindowsUserName, IPAddress, MacAddress, DateTime.Now);
                        //----------------------------------------------------------
                        PrivateSendMessage(UserConnectionID, pvChat, senderID);
                        // After sending, the newest bubble is selected and scrolled to; only the
                        // button path does this, the Enter path below does not.
                        if (!pvChat.lsvPrivateMessages.Items.IsEmpty)
                        {
                            pvChat.lsvPrivateMessages.SelectedIndex = pvChat.lsvPrivateMessages.Items.Count - 1;
                            pvChat.lsvPrivateMessages.ScrollIntoView(pvChat.lsvPrivateMessages.SelectedItem);
                        }
                    };

                    // The text is read before the pressed key takes effect, so the button turns on
                    // at the keystroke after the first non-blank character. On Enter the message
                    // is saved before PrivateSendMessage runs, because that method clears the box
                    // the save reads from.
                    pvChat.txtPrivateMessage.PreviewKeyDown += delegate(object send, KeyEventArgs ee)
                    {
                        //==========================Enable or Disaible btnPrivateChat================
                        if (!string.IsNullOrWhiteSpace(pvChat.txtPrivateMessage.Text))
                        {
                            pvChat.btnPrivateMessages.IsEnabled = true;
                        }
                        if (ee.Key == Key.Return)
                        {
                            //----------------------Save MessageChat--------------------
                            var NewChatHistoryManagement = new ChatHistoryManagement();
                            NewChatHistoryManagement.SaveMessage(senderID, receiverUserID, SharedClassStatic.UserFullName,
                                pvChat.txtPrivateMessage.Text.Trim(), false, WindowsUserName, IPAddress, MacAddress, DateTime.Now);
                            //----------------------------------------------------------
                            PrivateSendMessage(UserConnectionID, pvChat, senderID);
                        }
                    };
                    // Registered before the window is shown, so any later message for this
                    // connection goes to the existing-window branch.
                    lstPvChat.Add(new PrivateChat()
                    {
                        UserConnectionID = UserConnectionID,
                        privateChat = pvChat
                    });
                    // The incoming message that opened the window is drawn as from the other user,
                    // below the history from which its stored copy was dropped.
                    if (IsSend)
                    {
                        var newucClient = new ucClient(UserName, message, picture, now);
                        newucClient.mainGrid.Width = widthSizePvChat - 150;
                        newucClient.ucClientName.Width = widthSizePvChat - 150;
                        newucClient.txbMessage.MaxWidth = widthSizePvChat - 240;
                        newucClient.mainGrid.FlowDirection = FlowDirection.RightToLeft;
                        newucClient.mainGrid.HorizontalAlignment = HorizontalAlignment.Right;
                        newucClient.txbMessage.HorizontalContentAlignment = HorizontalAlignment.Left;
                        newucClient.ucClientName.HorizontalAlignment = HorizontalAlignment.Right;
                        newucClient.txbMessage.Background =
                            new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                        newucClient.myPath.Fill =
                            new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                        newucClient.imgAvatar.Source = null;
                        newucClient.imgAvatar.Source =
                            new BitmapImage(new Uri(Environment.CurrentDirectory + "\\OtherUser.png"));
                        pvChat.lsvPrivateMessages.Items.Add(newucClient);
                    }
                    // The window sizes itself to pvChat and is made topmost only after it is
                    // shown.
                    var winPrivate = new Window();
                    winPrivate.SizeToContent = SizeToContent.WidthAndHeight;
                    winPrivate.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    winPrivate.Content = pvChat;
                    winPrivate.Title = UserName;
                    winPrivate.Show();
                    winPrivate.Focus();
                    winPrivate.Topmost = true;

                    // Re-lays the private control on every resize: when maximized it fills the
                    // work area, otherwise it follows the window. With a 700-wide window, pvChat
                    // gets 700, the list 635 and the text box 575, and every bubble gets 550 with
                    // text up to 460.
                    winPrivate.SizeChanged += delegate(object ss, SizeChangedEventArgs ee)
                    {
                        if (winPrivate.WindowState == WindowState.Maximized)
                        {
                            pvChat.myListview.Width = SystemParameters.WorkArea.Width - 65;
                            pvChat.myListview.Height = SystemParameters.WorkArea.Height - 140;
                            pvChat.txtPrivateMessage.Width = SystemParameters.WorkArea.Width - 125;
                            pvChat.Width = SystemParameters.WorkArea.Width;
                            pvChat.Height = SystemParameters.WorkArea.Height - 25;
                            pvChat.btnPrivateMessages.HorizontalAlignment = HorizontalAlignment.Left;
                            pvChat.lsvPrivateMessages.HorizontalAlignment = HorizontalAlignment.Center;
                            widthSizePvChat = (int)pvChat.Width;
                        }
                        else
                        {
                            try
                            {
                                pvChat.Width = winPrivate.Width;
                                pvChat.Height = winPrivate.Height - 25;
                                pvChat.myListview.Height = winPrivate.Height - 140;
                                pvChat.myListview.Width = winPrivate.Width - 65;
                                pvChat.txtPrivateMessage.Width = winPrivate.Width - 125;
                                pvChat.txtPrivateMessage.HorizontalAlignment = HorizontalAlignment.Right;
                                pvChat.btnPrivateMessages.HorizontalAlignment = HorizontalAlignment.Left;
                                pvChat.lsvPrivateMessages.HorizontalAlignment = HorizontalAlignment.Center;
                                // int.Parse of the width text throws for a fractional width; the
                                // catch reports it, and the bubbles below are then resized with
                                // the earlier value.
                                widthSizePvChat = int.Parse(pvChat.Width.ToString());
                            }
                            catch (Exception exception)
                            {
                                ClassExceptions.exeption(exception, "");
                            }
                        }
                        // Each bubble is resized, then the list is emptied and refilled with the
                        // same controls in the same order.
                        if (pvChat.lsvPrivateMessages.Items.Count != 0)
                        {
                            var line = new ucClient();
                            List<ucClient> l1 = new List<ucClient>();
                            foreach (var elementInList in pvChat.lsvPrivateMessages.Items)
                            {
                                line = elementInList as ucClient;
                                line.mainGrid.Width = widthSizePvChat - 150;
                                line.ucClientName.Width = widthSizePvChat - 150;
                                line.txbMessage.MaxWidth = widthSizePvChat - 240;
                                l1.Add(line);
                            }
                            pvChat.lsvPrivateMessages.Items.Clear();
                            foreach (ucClient k in l1)
                            {
                                pvChat.lsvPrivateMessages.Items.Add(k);
                            }
                        }
                    };

                    // Drops this window's entry so a later message or double-click for the
                    // connection opens a fresh window.
                    winPrivate.Closing += delegate(object ss, System.ComponentModel.CancelEventArgs ee)
                    {
                        var property =
                            lstPvChat.FirstOrDefault(y => y.UserConnectionID == UserConnectionID);
                        if (property != null)
                            lstPvChat.Remove(property);
                    };
                }
                else if (IsSend)
                {
                    // The existing window for this connection; its new bubble is sized from the
                    // shared widthSizePvChat, which the most recently opened or resized private
                    // window set.
                    var winPrivate =
                        lstPvChat.FirstOrDefault(y => y.UserConnectionID == UserConnectionID).privateChat;
                    var newucClient = new ucClient(UserName, message, picture,now);
                    newucClient.Width = lsvMessagess.ActualWidth;
                    newucClient.mainGrid.Width = widthSizePvChat - 150;
                    newucClient.ucClientName.Width = widthSizePvChat - 150;
                    newucClient.txbMessage.MaxWidth = widthSizePvChat - 240;
                    newucClient.mainGrid.FlowDirection = FlowDirection.RightToLeft;
                    newucClient.mainGrid.HorizontalAlignment = HorizontalAlignment.Right;
                    newucClient.txbMessage.HorizontalContentAlignment = HorizontalAlignment.Left;
                    newucClient.ucClientName.HorizontalAlignment = HorizontalAlignment.Right;
                    newucClient.txbMessage.Background =
                        new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                    newucClient.myPath.Fill =
                        new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 228, 196));
                    newucClient.imgAvatar.Source = null;
                    newucClient.imgAvatar.Source =
                        new BitmapImage(new Uri(Environment.CurrentDirectory + "\\OtherUser.png"));
                    winPrivate.lsvPrivateMessages.Items.Add(newucClient);
                    //===========================Set ScrollPositions===================================
                    if (!winPrivate.lsvPrivateMessages.Items.IsEmpty)
                        winPrivate.lsvPrivateMessages.ScrollIntoView(
                            winPrivate.lsvPrivateMessages.Items[winPrivate.lsvPrivateMessages.Items.Count - 1]);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Sends the private box's text to one connection and shows it locally as this user's own
        /// message. The hub receives sender name, text, target connection, this client's connection
        /// ID (empty when there is none), avatar bytes, the caller's sender ID and one timestamp;
        /// the box is then cleared, so callers must store the text first.
        /// </summary>
        private void PrivateSendMessage(string userConnectionID, ucPrivateChat pvChat,int UserID)
        {
            try
            {
                var now = DateTime.Now;
                HubProxy.Invoke("UnicastTextMessage", txbUserName.Text, pvChat.txtPrivateMessage.Text,
                       userConnectionID, Connection.ConnectionId ?? "", Avatar(),UserID,now);
                var newucClient = new ucClient(txbUserName.Text, pvChat.txtPrivateMessage.Text, Avatar(), now);
                newucClient.mainGrid.Width = widthSizePvChat - 150;
                newucClient.ucClientName.Width = widthSizePvChat - 150;
                newucClient.txbMessage.MaxWidth = widthSizePvChat - 240;
                newucClient.imgAvatar.Source = null;
                newucClient.imgAvatar.Source =
                    new BitmapImage(new Uri(Environment.CurrentDirectory + "\\YourUser.png"));
                pvChat.lsvPrivateMessages.Items.Add(newucClient);
                pvChat.txtPrivateMessage.Text = string.Empty;
                pvChat.txtPrivateMessage.Focus();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Enables the public send button and, on Enter, sends the same way as BtnMessages_OnClick,
        /// blocked while no other user is listed; scrolling is left to txtMessages_PreviewKeyUp.
        /// </summary>
        private void txtMessages_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //==========================Enable or Disaible btnMainChat================
                if (!string.IsNullOrWhiteSpace(txtMessages.Text))
                {
                    btnMessages.IsEnabled = true;
                }

                if (e.Key == Key.Return)
                {
                    //---------------------------------------------------------
                    if (!string.IsNullOrEmpty(txtMessages.Text) && !string.IsNullOrWhiteSpace(txtMessages.Text))
                    {
                        if (lsvUsers.Items.Count > 0)
                        {
                            var now = DateTime.Now;
                            HubProxy.Invoke("Send", SharedClassStatic.UserFullName, txtMessages.Text, Avatar(),now);
                            var NewChatHistoryManagement = new ChatHistoryManagement();
                            NewChatHistoryManagement.SaveMessage(SharedClassStatic.USID, null,
                                SharedClassStatic.UserFullName,
                                txtMessages.Text.Trim(), true, WindowsUserName, IPAddress, MacAddress,now);
                            txtMessages.Text = string.Empty;
                            txtMessages.Focus();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Runs when Enter is released after a send, selecting and scrolling to the last public
        /// message.
        /// </summary>
        private void txtMessages_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                lsvMessagess.SelectedIndex = lsvMessagess.Items.Count - 1;
                lsvMessagess.ScrollIntoView(lsvMessagess.SelectedItem);
            }
        }


        /// <summary>
        /// Recomputes every public bubble from ucMyChat.Width (minus 300 for grid and name, minus
        /// 450 for text) and re-adds them in the same order; any exception here is swallowed
        /// without a report.
        /// </summary>
        private void ucMyChat_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                if (lsvMessagess.Items.Count != 0)
                {
                    var line = new ucClient();
                    List<ucClient> l1 = new List<ucClient>();
                    foreach (var elementInList in lsvMessagess.Items)
                    {
                        line = elementInList as ucClient;
                        line.mainGrid.Width = ucMyChat.Width - 300;
                        line.ucClientName.Width = ucMyChat.Width - 300;
                        line.txbMessage.MaxWidth = ucMyChat.Width - 450;
                        l1.Add(line);
                    }
                    lsvMessagess.Items.Clear();
                    foreach (ucClient k in l1)
                    {
                        lsvMessagess.Items.Add(k);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
