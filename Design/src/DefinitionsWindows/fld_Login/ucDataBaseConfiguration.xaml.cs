/*
 * Manages the database accounts kept in connection.xml in the working directory. LoadConnection
 * reads the file into lstActiveAccount, and LoadAccount mirrors that list into the login window's
 * combo box. Adding or removing an account rewrites the whole file through WriteConnection. New
 * accounts come from this control's fields or from the winAddNewDataBase dialog. A server is
 * queried for databases ending in _Attachment, and the chosen name yields a main and an attachment
 * connection string. A flag set while loading stops the add and remove handlers from replacing a
 * file that could not be parsed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Serialization;
using SharedDLL;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Login
{
    /// <summary>
    /// Interaction logic for ucDataBaseConfiguration.xaml
    /// </summary>
    public partial class ucDataBaseConfiguration : UserControl
    {
        winAddNewDataBase winAddNew;

        /// <summary>
        /// Set by the second constructor and passed to winAddNewDataBase when a new account is
        /// requested.
        /// </summary>
        public int langId = 1;
        /// <summary>
        /// Login window whose cmbActiveAccount lists the accounts. Only the second constructor
        /// assigns it, and LoadAccount, menu_Click, btnSave_Click_1 and btnNew_Click_1 dereference
        /// it.
        /// </summary>
        winLogin login;

        /// <summary>
        /// In-memory copy of connection.xml. It is the source for duplicate checks, new ids and
        /// every rewrite of the file.
        /// </summary>
        List<csActiveAccount> lstActiveAccount = new List<csActiveAccount>();
        // Set when connection.xml holds accounts that could not be read; saving would overwrite them.
        bool connectionUnreadable = false;

        /// <summary>
        /// Changed only by TranslateDBC for language 1 or 2, so the parameterless constructor
        /// passes 1 to its dialog.
        /// </summary>
        int _languageId = 1;

        /// <summary>
        /// /constructor user control dataBase Config
        /// </summary>
        public ucDataBaseConfiguration()
        {
            InitializeComponent();

            winAddNew = new winAddNewDataBase(_languageId);

            // Enables or disables the credential boxes to match the local-database checkbox's
            // initial state.
            Refresh_text_enbality();
            // Fills lstActiveAccount only; no combo box is filled because no login window is known
            // here.
            LoadConnection();

            // The Select button stays hidden until ChangeModeToSelectMode is called.
            btnSelect.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Switches to picking mode: only Select remains visible, and btnSelect_Click then builds
        /// SelectedDB and closes the hosting window.
        /// </summary>
        public void ChangeModeToSelectMode()
        {
            btnSelect.Visibility = Visibility.Visible;
            btnNew.Visibility = Visibility.Collapsed;
            btnSave.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// constructor user control data base config
        /// </summary>
        /// <param name="_login"></param>
        /// <param name="_langId"></param>
        public ucDataBaseConfiguration(winLogin _login, int _langId = 1)
        {
            langId = _langId;
            InitializeComponent();
            Refresh_text_enbality();

            // Must be assigned before LoadAccount, which writes into login.cmbActiveAccount.
            login = _login;
            LoadAccount();

            btnSelect.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// translate language
        /// </summary>
        /// <param name="_langId"></param>
        public void TranslateDBC(int _langId)
        {
            // Only ids 1 and 2 are handled; any other id leaves the captions and _languageId as
            // they were.
            if (_langId == 1)
            {
                _languageId = 1;
                txbSeverAddress.Text = "آدرس سرور";
                txbdatabase.Text = "نام دیتابیس";
                txbusername.Text = "نام کاربری";
                txbpass.Text = "رمز عبور";
                txbaccountname.Text = "نام حساب";
                chkLocalDB.Text = "سرور دیتابیس همین دستگاه است";
                btnNew.Content = "حساب جدید";
                btnTest.Content = "تست";
                btnSave.Content = "فعال سازی";
                gridmain.FlowDirection = FlowDirection.LeftToRight;

            }
            else if (_langId == 2)
            {
                _languageId = 2;
                txbSeverAddress.Text = "Server Address";
                txbdatabase.Text = "DataBase Name";
                txbusername.Text = "UserName";
                txbpass.Text = "Password";
                txbaccountname.Text = "Account Name";
                chkLocalDB.Text = "This database server devices";
                btnNew.Content = "Account New";
                btnTest.Content = "Test";
                btnSave.Content = "Active";
                gridmain.FlowDirection = FlowDirection.RightToLeft;

            }
        }

        /// <summary>
        /// load Account
        /// </summary>
        private void LoadAccount()
        {
            // LoadConnection appends to lstActiveAccount rather than replacing its contents.
            LoadConnection();
            // Clearing first means selectedIndex below equals each item's position in the combo
            // box.
            login.cmbActiveAccount.Items.Clear();
            int selectedIndex = 0;
            foreach (csActiveAccount activeAccount in lstActiveAccount)
            {
                // The Tag holds the account id, which menu_Click uses to find the account instead
                // of relying on its position.
                ComboBoxItem itm = new ComboBoxItem
                {
                    Content = activeAccount.DataBaseTitle,
                    Tag = activeAccount.id
                };
                var menuItem = new MenuItem
                {
                    Header = "حذف از لیست"
                };
                // Each item gets its own context menu whose single entry removes the selected
                // account.
                menuItem.Click += menu_Click;
                var ctx = new ContextMenu();
                ctx.Items.Add(menuItem);
                itm.ContextMenu = ctx;
                login.cmbActiveAccount.Items.Add(itm);
                // If several accounts are flagged, the last one wins: with flags at positions 0
                // and 2, SelectedIndex ends at 2.
                if (activeAccount.selecteddb == 1)
                {
                    login.cmbActiveAccount.SelectedIndex = selectedIndex;
                }
                selectedIndex++;
            }
        }

        /// <summary>
        /// user click menu conext
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The account removed is the one currently selected in the combo box. Nothing
                // happens when the file was unreadable.
                if (login.cmbActiveAccount.SelectedIndex > -1 && !RefuseUnreadableConnection())
                {

                    if (csAsanMessageBox.Show("آیا میخواهید حساب " + (login.cmbActiveAccount.SelectedItem as ComboBoxItem).Content + " از لیست حسابهای فعال حذف گردد؟ ", "پیام", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        int idActiveAccount =
                            (int)(login.cmbActiveAccount.SelectedItem as ComboBoxItem).Tag;
                        // An id with no matching account gives null, and then nothing is removed
                        // or written.
                        var dbConfig = lstActiveAccount.Where(w =>
                        w.id ==
                        idActiveAccount).FirstOrDefault();
                        if (dbConfig != null)
                        {

                            // The combo item and the list entry are removed, then the remaining
                            // list is written over the file.
                            login.cmbActiveAccount.Items.Remove(login.cmbActiveAccount.SelectedItem);
                            login.cmbActiveAccount.Items.Refresh();
                            lstActiveAccount.Remove(dbConfig);
                            WriteConnection(lstActiveAccount);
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
        /// Load Connection
        /// </summary>
        private void LoadConnection()
        {
            try
            {
                // A missing file is created empty and the list stays empty. On the next load,
                // doc.Load throws with no root element, which the catch below treats as zero
                // accounts.
                if (!System.IO.File.Exists(Environment.CurrentDirectory + "\\connection.xml"))
                {
                    System.IO.File.Create(Environment.CurrentDirectory + "\\connection.xml").Dispose();
                    return;
                }

                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(Environment.CurrentDirectory + "\\connection.xml");
                    // Each root child is one account. A missing element other than ServerUrl, or a
                    // non-numeric id or selecteddb, throws. ServerUrl alone is optional through ?.
                    // and stays null.
                    for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
                    {
                        lstActiveAccount.Add(new csActiveAccount
                        {
                            DataBaseTitle = doc.DocumentElement.ChildNodes[i]["DataBaseTitle"].InnerText,
                            DataBaseName = doc.DocumentElement.ChildNodes[i]["DataBaseName"].InnerText,
                            ConnectionString = doc.DocumentElement.ChildNodes[i]["ConnectionString"].InnerText,
                            ConnectionAttachment = doc.DocumentElement.ChildNodes[i]["ConnectionAttachment"].InnerText,
                            id = int.Parse(doc.DocumentElement.ChildNodes[i]["id"].InnerText),
                            RemU = doc.DocumentElement.ChildNodes[i]["RemU"].InnerText,
                            RemP = doc.DocumentElement.ChildNodes[i]["RemP"].InnerText,
                            selecteddb = int.Parse(doc.DocumentElement.ChildNodes[i]["selecteddb"].InnerText),
                            ServerUrl = doc.DocumentElement.ChildNodes[i]["ServerUrl"]?.InnerText
                        });
                    }

                }
                catch (Exception ex)
                {
                    // An empty file (first run) has no root element and holds no accounts.
                    if (doc.DocumentElement != null)
                    {
                        // Accounts parsed before the failure stay in the list; if the third node
                        // fails, the first two remain. The flag marks the file as not fully read.
                        connectionUnreadable = true;
                        ClassExceptions.exeption(ex, "");
                    }
                }

            }
            catch (Exception ex)
            {
                // Covers failures of the existence check or of creating the file.
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// save to button 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                string conStr = "";
                string conAttach = "";
                if (chkLocalDataBase.IsChecked == false)
                {
                    // SQL Server authentication with the typed user name and password.
                    conStr = string.Format("Server={0};Database={1};User Id={2};Password={3};", txtServerAddress.Text, cmbDatabaseName.SelectedValue, txtUserName.Text, txtPassword.Text);
                    // The attachment database is the chosen name plus _Attachment, so "Acc"
                    // becomes "Acc_Attachment". This reverses the suffix stripping done in
                    // TestConnection.
                    conAttach = string.Format("Server={0};Database={1};User Id={2};Password={3};", txtServerAddress.Text, cmbDatabaseName.SelectedValue + "_Attachment", txtUserName.Text, txtPassword.Text);
                }
                else
                {
                    // Integrated Windows authentication, so the user name and password boxes are
                    // ignored.
                    conStr = string.Format("Server={0};Database={1};Trusted_Connection=True;", txtServerAddress.Text, cmbDatabaseName.SelectedValue);
                    conAttach = string.Format("Server={0};Database={1};Trusted_Connection=True;", txtServerAddress.Text, cmbDatabaseName.SelectedValue + "_Attachment");
                }

                // Compares the whole connection string text, so the same database reached with
                // other credentials or another server spelling counts as a new account.
                if (lstActiveAccount.Any(a => a.ConnectionString == conStr))
                {
                    csAsanMessageBox.Show("این حساب در لیست حسابهای فعال موجود است", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Checked after the duplicate test and before anything is written.
                if (RefuseUnreadableConnection()) return;

                csActiveAccount activeAccount = new csActiveAccount()
                {
                    ConnectionAttachment = conAttach,
                    ConnectionString = conStr,
                    DataBaseName = cmbDatabaseName.SelectedValue.ToString(),
                    DataBaseTitle = txtAccountName.Text,
                    id = lstActiveAccount.Any() ? lstActiveAccount.Max(m => m.id) + 1 : 1,
                    RemU = "",
                    RemP = "",
                    selecteddb = 1,
                    ServerUrl = "",
                };
                lstActiveAccount.Add(activeAccount);
                // The file is written before the message and shutdown, so the account persists
                // into the next run.
                WriteConnection(lstActiveAccount);
                csAsanMessageBox.Show("حساب جدید به حسابهای فعال اضافه گردید\nبرنامه به صورت خودکار بسته می شود لطفا دوباره برنامه را اجرا  نمایید.", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                login.cmbActiveAccount.Items.Add(new ComboBoxItem
                {
                    Content = txtAccountName.Text,
                    Tag = lstActiveAccount.Count,
                });

                txtAccountName.Text = "";
                cmbDatabaseName.SelectedIndex = -1;
                // Ends the application once the message is dismissed; the new account is loaded on
                // restart.
                Application.Current.Shutdown();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Tells the user and returns true when connection.xml could not be read, so no writer
        /// overwrites the accounts it holds.
        /// </summary>
        private bool RefuseUnreadableConnection()
        {
            // The flag is set only in LoadConnection and never cleared here. Once set, adding and
            // removing stay refused for this control's lifetime.
            if (connectionUnreadable)
                csAsanMessageBox.Show("فایل حسابهای فعال خوانده نشد", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
            return connectionUnreadable;
        }

        /// <summary>
        /// write connection with overview
        /// </summary>
        /// <param name="overview"></param>

        public static void WriteConnection(List<csActiveAccount> overview)
        {
            // Replaces the file's contents (append is false) with the given list. An empty list
            // still writes a root element, which LoadConnection reads back as zero accounts.
            XmlSerializer x = new XmlSerializer(typeof(List<csActiveAccount>));
            System.IO.StreamWriter sw = new System.IO.StreamWriter(Environment.CurrentDirectory + "\\connection.xml", false);
            x.Serialize(sw, overview);
            sw.Close();
        }

        /// <summary>
        /// test connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click_1(object sender, RoutedEventArgs e)
        {

            TestConnection();
        }

        /// <summary>
        /// Test Connection
        /// </summary>
        private void TestConnection()
        {
            // Cleared before each attempt, so a failed connection leaves the database list empty.
            cmbDatabaseName.Items.Clear();

            string conStr;
            // No Database part is given, because only the server-level catalog is queried.
            if (chkLocalDataBase.IsChecked == false)
                conStr = string.Format("Server={0};User Id={2};Password={3};", txtServerAddress.Text, cmbDatabaseName.SelectedValue, txtUserName.Text, txtPassword.Text);
            else
                conStr = string.Format("Server={0};Trusted_Connection=True;", txtServerAddress.Text, cmbDatabaseName.SelectedValue);
            try
            {
                SqlConnection cnn = new SqlConnection(conStr);
                cnn.Open();
                SqlDataReader reader = null;
                // In LIKE, _ matches any single character, so names like "XAttachment" also come
                // back. The IndexOf check below keeps only names containing the literal
                // "_Attachment".
                SqlCommand cmd = new SqlCommand("select  * from sys.databases where name Like N'%_Attachment'", cnn);
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string getDatabase = reader["Name"].ToString();
                    int index = getDatabase.IndexOf("_Attachment", StringComparison.Ordinal);
                    // index > 0 requires a non-empty prefix: "Acc_Attachment" has index 3 and adds
                    // "Acc", while a bare "_Attachment" is skipped.
                    if (index > 0)
                    {
                        string attachdata = getDatabase.Remove(index);
                        cmbDatabaseName.Items.Add(attachdata);
                    }
                }

            }
            catch (Exception ex)
            {
                // Shown for a failure either to connect or to run the query, with the exception
                // message as the caption.
                csAsanMessageBox.Show("خطا در برقراری اطلاعات", ex.Message, MessageBoxButton.OK);
            }
        }

        private void txtServerAddress_LostFocus_1(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// local db event checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLocalDB_Checked_1(object sender, RoutedEventArgs e)
        {
            // Re-evaluates whether the credential boxes are editable each time the checkbox is
            // ticked.
            Refresh_text_enbality();
        }
        /// <summary>
        /// Refresh_text_enbality text box
        /// </summary>
        private void Refresh_text_enbality()
        {
            // Returns early while the text boxes do not yet exist.
            if (txtUserName == null || txtPassword == null) return;
            if (chkLocalDataBase.IsChecked == true)
            {
                txtUserName.IsEnabled = false;
                txtPassword.IsEnabled = false;
            }
            else
            {
                txtUserName.IsEnabled = true;
                txtPassword.IsEnabled = true;
            }
        }

        /// <summary>
        /// // Set Connection String with Id Connection
        /// </summary>
        /// <param name="id"></param>

        public void SetConnectionString(int id)
        {
            try
            {
                // An unknown id gives null, so the next line throws and is reported, leaving the
                // static settings unchanged.
                var dbConfig = lstActiveAccount.Where(w => w.id == id).FirstOrDefault();
                DataBase.ClassDataBaseAsan7.ConnectionString = dbConfig.ConnectionString;
                DataBase.ClassDataBaseAsan7.ConnectionAttach = dbConfig.ConnectionAttachment;
                // The main and event-log contexts both use the main string; only
                // Attachment_DataBase uses the attachment string.
                DataBase.ClassDataBaseAsan7.asan_dbAsan7 = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString);

                DataBase.ClassDataBaseAsan7.asan_dbAsan7_EventLog = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString);
                DataBase.ClassDataBaseAsan7.Attachment_DataBase = new DataBase.Asan_dbAttachmentDataContext(DataBase.ClassDataBaseAsan7.ConnectionAttach);


                // The shared library's static connections and contexts receive the same two
                // strings.
                SharedClassStatic.BaseConnection = new SqlConnection();
                SharedClassStatic.BaseConnection.ConnectionString = dbConfig.ConnectionString;
                SharedClassStatic.asan_dbAsan7_Shared = new SharedDatabaseDataContext(dbConfig.ConnectionString);
                SharedClassStatic.BaseConnectionAttach = new SqlConnection();
                SharedClassStatic.BaseConnectionAttach.ConnectionString = dbConfig.ConnectionAttachment;
                SharedClassStatic.asan_dbAsan7_AttachShared = new SharedAttachmentDataBaseDataContext(dbConfig.ConnectionAttachment);
                SharedClassStatic.AsanConnectionString = dbConfig.ConnectionString;
                SharedClassStatic.AsanAttachConnectionString = dbConfig.ConnectionAttachment;
                // The first company found through the new shared context supplies CompanyID. With
                // no companies, CompanyID keeps its earlier value.
                var com = SharedClassStatic.asan_dbAsan7_Shared.Companies.FirstOrDefault();
                if (com != null)
                    SharedClassStatic.CompanyID = com.Company_ID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// open winadd new database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click_1(object sender, RoutedEventArgs e)
        {
            // Refused before the dialog opens, so no input is lost to a later refusal.
            if (RefuseUnreadableConnection()) return;
            var n = new winAddNewDataBase(langId);
            n.ShowDialog();
            // Both the connection string and the title must be non-empty. A dialog closed without
            // them saves nothing.
            if (n.ConnStr != null && n.TitleDataBase != null && n.ConnStr != "" && n.TitleDataBase != "")
            {
                csActiveAccount activeAccount = new csActiveAccount()
                {
                    ConnectionAttachment = n.ConnStrAttachment,
                    ConnectionString = n.ConnStr,
                    DataBaseName = n.DataBaseName,
                    DataBaseTitle = n.TitleDataBase,
                    id = lstActiveAccount.Count > 0 ? lstActiveAccount.Max(m => m.id) + 1 : 1,
                    RemU = "",
                    RemP = "",
                    selecteddb = 1,
                    ServerUrl = "",
                };
                lstActiveAccount.Add(activeAccount);
                WriteConnection(lstActiveAccount);
                csAsanMessageBox.Show("حساب جدید به حسابهای فعال اضافه گردید", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                // The largest id now belongs to the account just added, so the Tag matches its id.
                login.cmbActiveAccount.Items.Add(new ComboBoxItem { Content = n.TitleDataBase, Tag = lstActiveAccount.Max(m => m.id), IsSelected = true });
                // The connection is only used to parse the server and database names out of the
                // string. It is never opened, and both names are stored lower-cased.
                using (SqlConnection con = new SqlConnection(activeAccount.ConnectionString))
                {
                    SharedClassStatic.SqlServerAddress = con.DataSource.ToLower();
                    SharedClassStatic.DataBaseName = con.Database.ToLower();

                }
            }
        }

        /// <summary>
        /// Set by btnSelect_Click to a connection string for the chosen server and database, for
        /// whoever hosts the control in select mode.
        /// </summary>
        public string SelectedDB { get; set; }
        /// <summary>
        /// btn Select from selected list combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same formats as the main string in btnSave_Click_1, but nothing is checked
            // for duplicates or saved.
            if (chkLocalDataBase.IsChecked == false)
                SelectedDB = string.Format("Server={0};Database={1};User Id={2};Password={3};", txtServerAddress.Text, cmbDatabaseName.SelectedValue, txtUserName.Text, txtPassword.Text);
            else
                SelectedDB = string.Format("Server={0};Database={1};Trusted_Connection=True;", txtServerAddress.Text, cmbDatabaseName.SelectedValue);

            // The hosting window is closed only when this control is that window's direct content.
            if (Parent is Window)
                ((Window)(Parent)).Close();
        }
    }
}
