/*
 * Runs the login window. Saved accounts come from connection.xml in the working directory, and
 * GetRemember fills the user name, password and server URL fields from the chosen entry.
 * btnEnter_Click checks the user against the chosen account's database. A password still stored in
 * plain form is upgraded to a SHA512 hash on its first correct login. A successful login goes
 * through GoToMain, which loads the user's access list, saves the remember settings, stores the
 * user's identity in the shared static classes and closes the window; closing while
 * SharedClassStatic.USID is 0 shuts the application down. A separate SignalR path runs
 * ConnectToLock and then ConnectToGartevelLock, and it can also reach GoToMain.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;

using AccountingDataContext;
using DataBase;
using Microsoft.AspNet.SignalR.Client;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Login
{
    /// <summary>
    /// Interaction logic for winLogin.xaml
    /// </summary>
    public partial class winLogin : Window
    {
        #region ضرب العجل
        /// <summary>
        /// Assigned by ConnectToGartevelLock; the connection is also published through
        /// SharedClassStatic.LoginHubConnection.
        /// </summary>
        public IHubProxy LoginProxy { get; set; }
        public HubConnection LoginConnection { get; set; }

        /// <summary>
        /// Assigned by ConnectToLock, which asks the port hub which lock port to use.
        /// </summary>
        public IHubProxy LockProxy { get; set; }
        public HubConnection LockConnection { get; set; }

        /// <summary>
        /// Second step of the lock path: it needs both a server URL and SharedClassStatic.LockPort,
        /// which the LockPort handler in ConnectToLock sets before calling here. It connects to the
        /// lock hub, sends the login details and leaves the outcome to the server callbacks
        /// registered below. Being async void, any exception not caught here would not return to
        /// the caller, so both try blocks report errors locally.
        /// </summary>
        private async void ConnectToGartevelLock(User user)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtServerUrl.Text.Trim()))
                {
                    if (!string.IsNullOrEmpty(SharedClassStatic.LockPort))
                    {
                        var url =GenerateUrl(txtServerUrl.Text.Trim(),SharedClassStatic.LockPort);
                        LoginConnection = new HubConnection(url);

                        SharedClassStatic.LoginHubConnection = LoginConnection;

                        // The hub name must match the one the server exposes, or invocations on
                        // the proxy fail.
                        LoginProxy = LoginConnection.CreateHubProxy("GartevelLockHub");
                        try
                        {
                            await LoginConnection.Start();
                            if (LoginConnection.State == ConnectionState.Connected)
                            {
                                // Sends the user name and id, database name, port, the lock URL
                                // and the connection string; the server's answer arrives through
                                // the On handlers below, not through this call.
                                LoginProxy.Invoke("IsUserLoginSecondTime",
                                    user.Users_UserName, user.Users_ID, SharedClassStatic.DataBaseName,
                                    SharedClassStatic.LockPort, GenerateUrl(txtServerUrl.Text.Trim(), SharedClassStatic.LockPort),
                                    ClassDataBaseGartevel7.ConnectionString);

                                // Hub callbacks do not arrive on the UI thread, so
                                // Dispatcher.Invoke is needed before touching controls; a true
                                // Validation goes to GoToMain, which closes this window.
                                LoginProxy.On<int, bool>("IsValid", (UserID, Validation) => Dispatcher.Invoke(() =>
                                {
                                    if (Validation)
                                    {
                                        GoToMain(user);
                                    }
                                    else
                                    {
                                        csGartevelMessageBox.ShowBaloon("این کاربر قبلا وارد شده است", "");
                                    }

                                }));

                                // The integer and boolean arguments are ignored here and in
                                // InValidDataBase; each only shows its message.
                                LoginProxy.On<int, bool>("FaildLogin", (UserID, Validation) => Dispatcher.Invoke(() =>
                                {
                                    csGartevelMessageBox.ShowBaloon("آدرس اتصال صحیح نمی باشد", "");
                                }));

                                LoginProxy.On<int, bool>("InValidDataBase", (UserID, Validation) => Dispatcher.Invoke(() =>
                                {
                                    csGartevelMessageBox.ShowBaloon("حساب شما فاقد قفل می باشد ", "");
                                }));
                            }
                            else
                            {
                                // Start finished without an error but the connection is not in the
                                // Connected state.
                                csGartevelMessageBox.ShowBaloon("سرور قطع می باشد", "");
                            }
                        }
                        catch (Exception e)
                        {
                            // When a debug.txt file sits in the working directory, the full
                            // exception is reported through ClassExceptions; otherwise the user
                            // only sees a short balloon.
                            if (File.Exists(Environment.CurrentDirectory + "\\debug.txt"))
                            {
                                ClassExceptions.exeption(e, "");
                            }
                            else
                            {
                                csGartevelMessageBox.ShowBaloon("آدرس اشتباه می باشد", "");
                            }
                        }
                    }

                    else
                    {
                        csGartevelMessageBox.ShowBaloon("ارتباط برنامه با قفل صحیح نمی باشد", "");
                    }
                }
                else
                {
                    csGartevelMessageBox.ShowBaloon("لطفا آدرس سرور برای اتصال به قفل را وارد نمایید","");
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the connection attempt, such as building the URL or
                // creating the hub connection.
                if (File.Exists(Environment.CurrentDirectory + "\\debug.txt"))
                {
                    ClassExceptions.exeption(ex, "");
                }
                else
                {
                    ClassExceptions.exeption(ex, "");
                }
            }
        }

        private async void ConnectToLock(User user)
        {
            if (!string.IsNullOrEmpty(txtServerUrl.Text.Trim()))
            {
                try
                {
                    var url = "http://" + txtServerUrl.Text.Trim()+":9090";
                    LockConnection = new HubConnection(url);

                    LockProxy = LockConnection.CreateHubProxy("PortLockHub");
                    await LockConnection.Start();
                    LockProxy.Invoke("WhatIsPort",user.Users_ID,SharedClassStatic.DataBaseName,SharedClassStatic.SqlServerAddress);

                    // Stores the port before calling ConnectToGartevelLock, because that method
                    // reads SharedClassStatic.LockPort to build its URL and refuses to connect
                    // when it is empty.
                    LockProxy.On<string>("LockPort",port => Dispatcher.Invoke(() => {
                        SharedClassStatic.LockPort = port;
                        ConnectToGartevelLock(user);
                    }));

                    LockProxy.On("InValidDataBase", () => Dispatcher.Invoke(() =>
                    {
                        csGartevelMessageBox.ShowBaloon("قفل حساب شما یافت نشد", "");
                    }));

                    LockProxy.On("ServerFileIsEmpty", () => Dispatcher.Invoke(() =>
                    {
                        csGartevelMessageBox.ShowBaloon("لیست قفل ها خالی می باشد", "");
                    }));

                    LockProxy.On("ServerFileNotFound", () => Dispatcher.Invoke(() =>
                    {
                        csGartevelMessageBox.ShowBaloon("لیست قفل ها یافت نشد", "");
                    }));
                }
                catch (Exception e)
                {
                    if (File.Exists(Environment.CurrentDirectory + "\\debug.txt"))
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    else
                    {
                        csGartevelMessageBox.ShowBaloon("برقراری ارتباط با سرور امکان پذیر نیست","");
                    }
                }
            }
            else
            {
                csGartevelMessageBox.ShowBaloon("لطفا آدرس سرور برای اتصال به قفل را وارد نمایید", "");
            }
        }

        private static string GenerateUrl(string ServerIp, string port)
        {

            StringBuilder sb = new StringBuilder("");
            try
            {
                sb.Append("http://");
                sb.Append(ServerIp);
                sb.Append(":");
                sb.Append(port);
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
            return sb.ToString();

        }
        #endregion

        /// <summary>
        /// Set from the constructor; the value 2 switches the window to password-only re-entry.
        /// </summary>
        int TypeLogin = 1;
        bool SwitchUser = false;
        private bool isFirstConnected = false;
        private bool IsValidUser = false;
        /// <summary>
        /// Language ids handed to langSystem by the two language buttons; 1 selects the Persian
        /// texts and 2 the English texts.
        /// </summary>
        private int persian = 1;
        private int english = 2;
        private int languageId = 1;
        /// <summary>
        /// ucDataBase must exist before langSystem runs, because langSystem sets its langId and
        /// calls TranslateDBC. The nullable _langid is read with .Value, so a null argument throws.
        /// </summary>
        public winLogin(int? _langid = 1, int _TypeLogin = 1)
        {
            InitializeComponent();
            // The same height Refresh_Height uses when the expander is collapsed.
            Height =  280;
            ucDataBase = new ucDataBaseConfiguration(this, _langid.Value);
            stkLogin.Children.Add(ucDataBase);
            TypeLogin = _TypeLogin;
            int caid = -1;
            // caid stays -1 when no account is selected; GetRemember then finds no entry with that
            // id, its First call throws, and its catch reports the error.
            if (cmbActiveAccount.SelectedItem != null) int.TryParse(((ComboBoxItem)cmbActiveAccount.SelectedItem).Tag.ToString(), out caid);
            GetRemember(caid);
            langSystem(_langid.Value);

            // In mode 2 the account and user name are locked and only the password is typed again.
            // USID is reset to 0, so closing the window without logging in shuts the application
            // down through Window_Closing_1.
            if (TypeLogin == 2)
            {
                cmbActiveAccount.IsEnabled = false;
                txtUserName.IsEnabled = false;
                txtPassword.Password = "";
                txtPassword.Focus();
                ShowInTaskbar = true;
                SharedClassStatic.USID = 0;
            }
        }

        private ucDataBaseConfiguration ucDataBase;

        private winAddNewDataBase winAddNew;

        /********************** User Defined Methods ********************/

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtUserName.Text.Trim() != "" && cmbActiveAccount.SelectedIndex > -1)
                {
                    var ucCw = new ucDataBaseConfiguration();
                    // The selected item's Tag holds the account id from connection.xml; it is
                    // applied before the data context and the SqlConnection below are created.
                    ucCw.SetConnectionString(Convert.ToInt32(((ComboBoxItem)cmbActiveAccount.SelectedItem).Tag));

                    using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        csTranseStatic.Langu = new csLanguageManage();
                        ClassDataBaseGartevel7.AccountName = ((ComboBoxItem)cmbActiveAccount.SelectedItem).Content.ToString();
                        SharedClassStatic.AccountName = ((ComboBoxItem)cmbActiveAccount.SelectedItem).Content.ToString();

                        #region Create Column For ChangeUser
                        // Adds the GroupManagementUserID and ChangeUser columns to the User table
                        // when they are missing, before the LINQ query below reads User. The IF
                        // NOT EXISTS guard makes both commands harmless on later logins.
                        using (var connection = new SqlConnection(ClassDataBaseGartevel7.ConnectionString))
                        {
                            #region GroupManagementUserID
                            var command = new SqlCommand(
                                     "IF NOT EXISTS(SELECT TOP 1 1 " +
                                     " FROM INFORMATION_SCHEMA.COLUMNS " +
                                     " WHERE " +
                                     " [TABLE_NAME] = 'User' AND [COLUMN_NAME] = 'GroupManagementUserID') " +
                                     "BEGIN " +
                                     " ALTER TABLE [User] ADD [GroupManagementUserID] INT NULL" +
                                     " END", connection);
                            #endregion
                            #region ChangeUser
                            var command2 = new SqlCommand(
                                    "IF NOT EXISTS(SELECT TOP 1 1 " +
                                    " FROM INFORMATION_SCHEMA.COLUMNS " +
                                    " WHERE " +
                                    " [TABLE_NAME] = 'User' AND [COLUMN_NAME] = 'ChangeUser') " +
                                    "BEGIN " +
                                    " ALTER TABLE [User] ADD [ChangeUser] int NULL" +
                                    " END", connection);
                            #endregion
                           
                            connection.Open();
                            command.ExecuteNonQuery();
                            command2.ExecuteNonQuery();
                        }
                        #endregion

                        // Matches the trimmed user name among users whose Users_Recycle is false
                        // or null; if there are duplicates, FirstOrDefault takes the first.
                        User _User =
                            db.Users.FirstOrDefault(
                                y =>
                                    y.Users_UserName == txtUserName.Text.Trim() &&
                                    (y.Users_Recycle == false || y.Users_Recycle == null));
                        if (_User != null)
                        {
                            // A ChangeUser of null or 0 marks a password still stored as typed.
                            // After one correct direct comparison, the password is replaced by its
                            // SHA512 hash and ChangeUser is set to 1, so every later login takes
                            // the VerifyHash branch.
                            if (_User.ChangeUser == null || _User.ChangeUser == 0)
                            {
                                if (_User.Users_Password ==
                                            txtPassword.Password.Trim())
                                {
                                    _User.ChangeUser = 1;
                                    _User.Users_Password =
                                        CipherUtility.ComputeHash<SHA512Managed>(txtPassword.Password.Trim());
                                    db.SubmitChanges();
                                    ClassDataBaseGartevel7.USID = _User.Users_ID;
                                    GoToMain(_User);
                                }
                                else
                                {
                                    csGartevelMessageBox.ShowBaloon("نام کاربری یا کلمه عبور اشتباه است", "");
                                    txtPassword.Focus();
                                    txtPassword.SelectAll();
                                }
                            }
                            else
                            {
                                // Users with ChangeUser set to any value other than 0 are checked
                                // against the stored hash.
                                if (CipherUtility.VerifyHash<SHA512Managed>(txtPassword.Password.Trim(), _User.Users_Password))
                                {
                                    ClassDataBaseGartevel7.USID = _User.Users_ID;
                                    GoToMain(_User);
                                }
                                else
                                {
                                    csGartevelMessageBox.ShowBaloon("نام کاربری یا کلمه عبور اشتباه است", "");
                                    txtPassword.Focus();
                                    txtPassword.SelectAll();
                                }
                            }
                        }
                        else
                        {
                            csGartevelMessageBox.ShowBaloon("نام کاربری یا کلمه عبور اشتباه است", "");
                            txtPassword.Focus();
                            txtPassword.SelectAll();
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
        /// Called by btnEnter_Click and by the IsValid lock callback. USID must be set to a
        /// non-zero id before Close, because Window_Closing_1 shuts the application down when
        /// SharedClassStatic.USID is still 0.
        /// </summary>
        private void GoToMain(User user)
        {

            using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {

                // Loads this user's CustomerAccessUsers rows into a shared list for use after
                // login.
                SharedClassStatic.lstLimitUser = db.CustomerAccessUsers.Where(w => w.CustomerAccessUser_USID == user.Users_ID).ToList();

                int caid = -1;
                int.TryParse(((ComboBoxItem)cmbActiveAccount.SelectedItem).Tag.ToString(), out caid);
                // The remember check box decides whether SetRemember also stores the password.
                SetRemember(caid, chkremember.IsChecked.Value);
                // If the lock path never ran, LockPort may be empty and the saved URL then ends
                // with a bare colon, as described at GenerateUrl.
                new Design.fld_DashBoardSetting.DashBoardSettingManagement().UpdateServerSetting(GenerateUrl(txtServerUrl.Text.Trim(), SharedClassStatic.LockPort), user.Users_ID);

                SharedClassStatic.gartevel_dbGartevel7_Shared.CommandTimeout = 300;
                // The user's identity is written to both ClassDataBaseGartevel7 and
                // SharedClassStatic, and both copies are set here.
                ClassDataBaseGartevel7.USID = user.Users_ID;
                SharedClassStatic.USID = user.Users_ID;
                ClassDataBaseGartevel7.UserName = user.Users_UserName;
                SharedClassStatic.UserName = user.Users_UserName;
                SharedClassStatic.UserFullName = user.Users_Name + " " + user.Users_Family;
                // Asks an already open main window to recompute access for the new user before
                // this window closes.
                if (Design.Classes.StaticVariable.mainWindows != null) Design.Classes.StaticVariable.mainWindows.estimateAccesAndOther(true);
                Close();
            }
        }

        /// <summary>
        /// Runs on every close, including the Close in GoToMain; only a close before any login
        /// (USID still 0) ends the application.
        /// </summary>
        private void Window_Closing_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SharedClassStatic.USID == 0)
            {
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Shutdown is called even after Close, so Cancel ends the application whether or not a
        /// user was logged in before.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
            Application.Current.Shutdown();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtUserName.Focus();
            // Shows the name of the current keyboard input language in the indicator.
            txtLanguage.Text = System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.CompareInfo.Name;
        }

        private void txtUserName_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtPassword.Focus();
            }
        }

        private void txtPassword_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnEnter_Click(null, null);
            }
        }

        private void Expander_Expanded_1(object sender, RoutedEventArgs e)
        {
            Refresh_Height();
        }

        private void exp1_Collapsed(object sender, RoutedEventArgs e)
        {
            Refresh_Height();
        }

        /// <summary>
        /// The window is 545 high with the expander open and 280 with it closed.
        /// </summary>
        private void Refresh_Height()
        {
            if (exp1.IsExpanded)
                Height =  545;
            else
                Height =  280;
        }

        /// <summary>
        /// Rewrites every account's id element as 1, 2, 3 and so on in document order, then saves
        /// the file.
        /// </summary>
        private void ReorderList()
        {
            XDocument doc = XDocument.Load(Environment.CurrentDirectory+"\\connection.xml");
            string id;
            var lst = doc.Descendants("csActiveAccount").ToList();

            int i = 1;
            foreach (XElement item in lst)
            {
                id =(i ++).ToString();
                item.Element("id").Value = id;
            }

            doc.Save(Environment.CurrentDirectory + "\\connection.xml");
        }

        /// <summary>
        /// Sets every entry's selecteddb to 0 and then marks only the entry whose id matches with
        /// 1; nothing is saved when no entry matches. The user name is always stored as Base64, for
        /// example "admin" becomes "YWRtaW4=". The password is stored only when the remember box is
        /// checked and user option 1514 is false. A ServerUrl element is added if the entry lacks
        /// one.
        /// </summary>
        public void SetRemember(int idfrmin, bool FlagIschecked = false)
        {
            try
            {
                XElement selacc = null;
                XDocument doc = XDocument.Load(Environment.CurrentDirectory+"\\connection.xml");

                var lst =doc.Descendants("csActiveAccount").ToList();

                foreach (XElement item in lst)
                {
                    //choose  active account for create connetion
                    item.Element("selecteddb").Value = "0";
                    if (item.Element("id").Value == idfrmin.ToString()) selacc = item;
                }

                if (selacc != null)
                {
                    if (FlagIschecked)
                    {
                        selacc.Element("RemU").Value = Base64EncodingMethod(txtUserName.Text);
                        // When option 1514 is true, the password is cleared even though remember
                        // is checked.
                        if (new ClassUserOptions().CheckOption_BooleanValue(1514))
                            selacc.Element("RemP").Value = "";
                        else
                            selacc.Element("RemP").Value = Base64EncodingMethod(txtPassword.Password);
                        selacc.Element("selecteddb").Value = "1";
                        if (selacc.Element("ServerUrl") == null)
                        {
                            selacc.Add(new XElement("ServerUrl", txtServerUrl.Text));
                        }
                        else
                        {
                            selacc.Element("ServerUrl").Value = txtServerUrl.Text;
                        }
                        doc.Save(Environment.CurrentDirectory + "\\connection.xml");
                    }
                    else
                    {
                        // With remember unchecked, the user name is still kept and the stored
                        // password is cleared.
                        selacc.Element("RemU").Value = Base64EncodingMethod(txtUserName.Text);
                        selacc.Element("RemP").Value = "";
                        selacc.Element("selecteddb").Value = "1";
                        if (selacc.Element("ServerUrl") == null)
                        {
                            selacc.Add(new XElement("ServerUrl", txtServerUrl.Text));
                        }
                        else
                        {
                            selacc.Element("ServerUrl").Value = txtServerUrl.Text;
                        }
                        doc.Save(Environment.CurrentDirectory + "\\connection.xml");
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the form from the entry whose id matches. An empty decoded RemP means no password
        /// was remembered. The remember box is only ever set to checked here; when no password is
        /// stored it is left as it was.
        /// </summary>
        public void GetRemember(int idfrmin)
        {
            try
            {
                XDocument doc = XDocument.Load(Environment.CurrentDirectory+"\\connection.xml");

                XElement node =doc.Descendants("csActiveAccount").First(a => a.Element("id").Value == idfrmin.ToString());
                if (Base64DecodingMethod(node.Element("RemP").Value) == "")
                {
                    txtUserName.Text = Base64DecodingMethod(node.Element("RemU").Value);
                    txtPassword.Password = "";
                }
                else
                {
                    txtUserName.Text = Base64DecodingMethod(node.Element("RemU").Value);
                    txtPassword.Password = Base64DecodingMethod(node.Element("RemP").Value);
                    chkremember.IsChecked = true;
                }

                if (node.Element("ServerUrl") != null)
                {
                    txtServerUrl.Text = node.Element("ServerUrl").Value;
                }

                // Both values are lowercased before being stored; ConnectToLock later sends them
                // to the port hub.
                SharedClassStatic.DataBaseName = node.Element("DataBaseName").Value.ToLower();
                // The SqlConnection is only used to read Data Source out of the connection string;
                // it is never opened.
                using (SqlConnection conn = new SqlConnection(node.Element("ConnectionString").Value))
                {
                    SharedClassStatic.SqlServerAddress = conn.DataSource.ToLower();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region //SKh130416 :متد انکدینگbase64

        /// <summary>
        /// Encodes the text as UTF-8 and returns the Base64 form; it is used for the RemU and RemP
        /// values in connection.xml.
        /// </summary>
        public static string Base64EncodingMethod(string sData)
        {
            byte[] encBuf = Encoding.UTF8.GetBytes(sData);
            string encodedString = System.Convert.ToBase64String(encBuf);
            return encodedString;
        }
        /// <summary>
        /// Reverses Base64EncodingMethod and also strips NUL characters. Text that is not valid
        /// Base64 makes FromBase64String throw, which the callers' catch blocks report.
        /// </summary>
        public static string Base64DecodingMethod(string sData)
        {
            byte[] decBuf = System.Convert.FromBase64String(sData);
            string decodedString = Encoding.UTF8.GetString(decBuf);
            decodedString = decodedString.Replace("\0", "");
            return decodedString;
        }
        #endregion

        /// <summary>
        /// Reloads the remembered fields for whichever account is selected when the drop-down
        /// closes.
        /// </summary>
        private void cmbActiveAccount_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbActiveAccount.Items.Count > 0)
                {
                    int caid = -1;
                    int.TryParse(((ComboBoxItem)cmbActiveAccount.SelectedItem).Tag.ToString(), out caid);
                    GetRemember(caid);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the language id as one line of text to Language.dll in the working directory,
        /// deleting any existing file first.
        /// </summary>
        private void SetLAnguage(int? _langId)
        {
            if (File.Exists(Environment.CurrentDirectory + "\\Language.dll"))
            {
                File.Delete(Environment.CurrentDirectory + "\\Language.dll");
            }
            TextWriter sw = new StreamWriter(Environment.CurrentDirectory + "\\Language.dll");
            sw.WriteLine(_langId);
            sw.Close();
        }

        private void Window_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        #region language changing methods

        /// <summary>
        /// Only ids 1 and 2 are handled; any other value leaves the texts,
        /// SharedClassStatic.LanguageId and the file unchanged. Id 1 also switches the grid to
        /// right-to-left layout.
        /// </summary>
        private void langSystem(int _langID)
        {
            if (_langID == 1)
            {
                languageId = 1;
                txbaccountname.Text = "نام حساب";
                txblogin.Text = "ورود به سیستم";
                txbremember.Text = "مرا به خاطر بسپار";
                txbuser.Text = "نام کاربری";
                txbPass.Text = "رمز عبور";
                txbtitle.Title = "ورود به سیستم";
                btnEnter.Content = "ورود";
                btnCancel.Content = "انصراف";
                ucDataBase.langId = 1;
                ucDataBase.TranslateDBC(1);
                SharedClassStatic.LanguageId = 1;
                SetLAnguage(_langID);
                grdMain.FlowDirection = FlowDirection.RightToLeft;


            }
            else if (_langID == 2)
            {
                languageId = 2;
                txbaccountname.Text = "Account Name";
                txblogin.Text = "Login";
                txbremember.Text = "Remember Me";
                txbuser.Text = "User Name";
                txbPass.Text = "Password";
                txbtitle.Title = "Login";
                btnEnter.Content = "Enter";
                btnCancel.Content = "Cancel";
                ucDataBase.langId = 2;
                ucDataBase.TranslateDBC(2);
                SharedClassStatic.LanguageId = 2;
                SetLAnguage(_langID);
                grdMain.FlowDirection = FlowDirection.LeftToRight;
            }

            
        }

        private void langPersian_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            langSystem(persian);
        }

        private void langForeian_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            langSystem(english);
        }

        private void txbtitle_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Alt and Shift are the keys used in input-language switching, so the indicator is
            // refreshed when one of them is released.
            if (e.Key == Key.LeftAlt || e.Key == Key.RightAlt || e.Key == Key.LeftShift || e.Key == Key.RightShift)
                txtLanguage.Text = System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.CompareInfo.Name;
        }

        #endregion

        /// <summary>
        /// Renumbers the saved accounts through ReorderList.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            ReorderList();
        }

        /// <summary>
        /// After confirmation, tries to open each saved account's connection string and removes the
        /// entry when opening throws or the connection is not open. lst is a separate list, so
        /// removing elements from the document does not shift its indexes during the loop.
        /// </summary>
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            if (csGartevelMessageBox.Show("حسابهایی که در دیتابیس وجود ندارند،حذف میشوند.آیا ادامه می دهید؟", "هشدار", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                XDocument doc = XDocument.Load(Environment.CurrentDirectory + "\\connection.xml");
                var lst = doc.Descendants("csActiveAccount").ToList();
                for (int i = 0; i < lst.Count; i++)
                {
                    try
                    {
                        string connectionString = lst[i].Element("ConnectionString").Value.ToString();
                        using(SqlConnection conn = new SqlConnection(connectionString))
                        {
                            conn.Open();
                            if (conn.State != System.Data.ConnectionState.Open)
                            {
                                lst[i].Remove();
                            }
                        }
                    }
                    catch
                    {
                        lst[i].Remove();
                    }
                }
                doc.Save(Environment.CurrentDirectory + "\\connection.xml");
            }
        }

        /// <summary>
        /// Only refreshes the server URL field; an entry without a ServerUrl element clears it.
        /// </summary>
        private void CmbActiveAccount_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbActiveAccount.Items.Count > 0)
            {
                int DbID = -1;
                int.TryParse(((ComboBoxItem)cmbActiveAccount.SelectedItem).Tag.ToString(), out DbID);

                XDocument doc = XDocument.Load(Environment.CurrentDirectory + "\\connection.xml");
                XElement node = doc.Descendants("csActiveAccount").First(a => a.Element("id").Value == DbID.ToString());
                if (node.Element("ServerUrl") != null)
                {
                    txtServerUrl.Text = node.Element("ServerUrl").Value;
                }
                else
                {
                    txtServerUrl.Text = "";
                }
            }
           
        }
    }
}
