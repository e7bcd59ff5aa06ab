/*
 * Collects SQL Server connection details and a database name in a WPF dialog, then creates that
 * database along with a companion "_Attachment" database and passes the connection strings back
 * through public properties. The constructor sets label texts by language ID and enables or
 * disables the credential boxes. It also starts a background SQLCMD -L that writes server names to
 * sqlinstance.txt, which the server combo box reads when its list opens. Key handlers on the
 * inputs move focus forward or back, so the form can be filled from the keyboard. Saving closes
 * the dialog whether or not creation succeeded, and the caller tells the outcomes apart by whether
 * ConnStr and the other properties were set.
 */
using csAsanMessageBox = Design.GartevelMessageBox.csGartevelMessageBox;
using DataBase;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_Login
{
    /// <summary>
    /// Interaction logic for winAddNewDataBase.xaml
    /// </summary>
    public partial class winAddNewDataBase : Window
    {
        winAddNewDataBase winAddNew;

        /// <summary>
        /// ConnStr, ConnStrAttachment, TitleDataBase and DataBaseName are assigned by btnSave_Click
        /// only when database creation returns true, and are read by the caller after the dialog
        /// closes.
        /// </summary>
        public string ConnStr { get; set; }
        public string ConnStrAttachment { get; set; }
        public string TitleDataBase { get; set; }

        public string DataBaseName { get; set; }
        /// <summary>
        /// Language selector; 1 and 2 are the only values TranslateWinAdd acts on.
        /// </summary>
        public int langID = 1;
        /// <summary>
        /// InitializeComponent must run first, because the three calls after it use named controls.
        /// GetSqlInstance is started here so the server list file has time to appear before the
        /// combo box is first opened.
        /// </summary>
        public winAddNewDataBase(int _langid = 1)
        {
            langID = _langid;

            InitializeComponent();
            Refresh_text_enbality();
            TranslateWinAdd(_langid);
            GetSqlInstance();
        }



        private void NewWindowHandler(object sender, RoutedEventArgs e)
        {
            // Shows a waiting window on its own thread, which must be STA for WPF windows.
            // IsBackground lets the process exit without waiting for this thread.
            Thread thread = new Thread(new ThreadStart(ThreadStartingPoint));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        private void ThreadStartingPoint()
        {
            winWaiting wait = new winWaiting();
            wait.Show();
            // Starts a message loop for this thread so the waiting window stays responsive;
            // without it the thread would end right after Show returns.
            System.Windows.Threading.Dispatcher.Run();
        }


        #region AddNewDataBase
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns without any message if the database name or account name is empty or
                // only whitespace.
                if (txtDataBaseName.Text.Trim() != "" &&
                    txtAccountName.Text.Trim() != "" &&
                    txtDataBaseName.Text.Trim() != "") { }
                else
                {
                    return;
                }
                int n;
                // Rejects names that begin with a digit by parsing only the first character:
                // "1shop" parses as 1 and shows the warning, while "shop1" passes. The check reads
                // the untrimmed text.
                bool d = int.TryParse(txtDataBaseName.Text.Substring(0, 1), out n);
                if (d == true)
                {
                    csAsanMessageBox.Show("اول نام دیتابیس نباید با عدد شروع گردد", "توجه");
                    return;
                }
                string connectionString = "";
                string connectionStringAttachment;
                var DBNamae = txtDataBaseName.Text;
                // Spaces are removed, so "My Shop" becomes "MyShop" and the second database
                // becomes "MyShop_Attachment".
                DBNamae = DBNamae.Replace(" ", "");
                // When unchecked, the strings use a SQL login from the user name and password
                // boxes. When checked, they use Windows authentication, and Refresh_text_enbality
                // has already disabled those boxes.
                if (chkLocalDataBase.IsChecked == false)
                {
                    connectionString = string.Format("Server={0};Database={1};User Id={2};Password={3};", cmbInstance.Text, DBNamae.Trim(), txtUserName.Text, txtPassword.Password);
                    connectionStringAttachment = string.Format("Server={0};Database={1};User Id={2};Password={3};", cmbInstance.Text, DBNamae + "_Attachment", txtUserName.Text, txtPassword.Password);
                }
                else
                {
                    connectionString = string.Format("Server={0};Database={1};Trusted_Connection=True;", cmbInstance.Text, DBNamae.Trim());
                    connectionStringAttachment = string.Format("Server={0};Database={1};Trusted_Connection=True;", cmbInstance.Text, DBNamae + "_Attachment");
                }
                // The button is disabled while CreateAsanDataBase runs synchronously on the UI
                // thread, reporting progress through ucprogressBar, and is re-enabled afterwards.
                btnSave.IsEnabled = false;
                var result = new CreateDataBase().CreateAsanDataBase(connectionString, connectionStringAttachment, DBNamae, ucprogressBar, 1);

                ucprogressBar.SetProgress(5, "اتمام", true, 1);
                btnSave.IsEnabled = true;
                // On a false result the properties are left untouched, and the window still closes
                // on the next step.
                if (result == true)
                {
                    this.ConnStr = connectionString;
                    this.ConnStrAttachment = connectionStringAttachment;
                    this.DataBaseName = DBNamae;
                    this.TitleDataBase = txtAccountName.Text;
                }
                this.Close();
            }
            catch (Exception ex)
             {
                // After an exception the progress bar is reset to 0 and the button re-enabled, and
                // the window stays open so the user can try again.
                ucprogressBar.SetProgress(0, "اتمام", true, 1);
                btnSave.IsEnabled = true;
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        #endregion

        #region Translate

        /// <summary>
        /// Sets the label texts, the window title and the flow direction: ID 1 gives right-to-left
        /// text, ID 2 gives English left-to-right text. Any other ID leaves the XAML texts as they
        /// are.
        /// </summary>
        public void TranslateWinAdd(int langID)
        {
            if (langID == 1)
            {
                // Header Table Fa
                txbserver.Text = "آدرس سرور";
                txbnamedatabse.Text = "نام دیتابیس";
                txbusern.Text = "نام کاربری";
                txbpassword.Text = "رمز عبور";
                chkLocalDB.Text = "سرور دیتابیس همین دستگاه است";
                btnSave.Content = "ایجاد حساب";
                this.accountnew.Title = "حساب جدید";
                this.grdMain.FlowDirection = FlowDirection.RightToLeft;
            }
            else if (langID == 2)
            {
                // Header Table En
                txbserver.Text = "Server Address";
                txbnamedatabse.Text = "DataBase Name";
                txbusern.Text = "UserName";
                txbpassword.Text = "Password";
                chkLocalDB.Text = "This database server devices";
                btnSave.Content = "Save";
                this.accountnew.Title = "Account New";
                this.grdMain.FlowDirection = FlowDirection.LeftToRight;
            }
        }

        #endregion



        private void Refresh_text_enbality()
        {
            // The checkbox's Checked or Unchecked handler can fire while InitializeComponent is
            // still loading the XAML, before these fields are assigned; this guard skips that
            // early call.
            if (txtUserName == null || txtPassword == null)
                return;
            // The credential boxes matter only for the SQL login connection string, so they are
            // disabled when the local option is checked.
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



        private void chkLocalDataBase_Checked_1(object sender, RoutedEventArgs e)
        {
            Refresh_text_enbality();

        }

        private void chkLocalDataBase_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Refresh_text_enbality();

        }

        private void txtDataBaseName_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Char.Parse throws when the composed text is not exactly one character; that
                // exception is caught and reported, and the input is not blocked. Code points
                // above 128 are blocked: 'a' (97) gets through, while an Arabic-script letter is
                // rejected.
                Char a = Char.Parse(e.Text);
                if (Char.ConvertToUtf32(e.Text, 0) < 0 || Char.ConvertToUtf32(e.Text, 0) > 128)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbInstance_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // The lookup in GetSqlInstance does not wait for completion, so the file may still
                // be missing. A new lookup is started, and the read below can still find nothing
                // until a later opening.
                if (!System.IO.File.Exists("sqlinstance.txt"))
                {
                    GetSqlInstance();
                }
                // Items are loaded only while the list is empty, so later openings keep the first
                // list even if the file changes.
                if (System.IO.File.Exists("sqlinstance.txt") && cmbInstance.Items.Count == 0)
                {
                    string[] list = System.IO.File.ReadAllLines("sqlinstance.txt");
                    for (int i = 0; i < list.Count(); i++)
                    {
                        // The first three lines of the file are skipped, and each later line is
                        // added unchanged as one item.
                        if (i > 2)
                        {
                            cmbInstance.Items.Add(new ComboBoxItem { Content = list[i].ToString() });
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void GetSqlInstance()
        {
            try
            {
                // cmd /K keeps the shell running after the command. The output goes to
                // sqlinstance.txt in the current working directory, and Process.Start returns at
                // once with the window hidden.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("cmd.exe");
                startInfo.Arguments = "/K SQLCMD -L > sqlinstance.txt";
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void cmbInstance_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves on only while the list is closed, so with the list open Enter still
                // picks an item inside the combo box.
                if (e.Key == Key.Return)
                {
                    if (!cmbInstance.IsDropDownOpen)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // Space toggles the drop-down open or closed and is not marked handled.
                    if (!cmbInstance.IsDropDownOpen)
                    {
                        cmbInstance.IsDropDownOpen = true;
                    }
                    else
                    {
                        cmbInstance.IsDropDownOpen = false;
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtUserName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Down move focus forward and Up moves it back. Marking the key handled
                // keeps the text box from acting on it as well.
                if (e.Key == Key.Return)
                {

                    GoToNextTab();
                    e.Handled = true;



                }
                else if (e.Key == Key.Up)
                {

                    GoToPreviousTab();
                    e.Handled = true;


                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtPassword_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same navigation as the user name box: Enter and Down forward, Up back.
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {

                    GoToPreviousTab();
                    e.Handled = true;


                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtDataBaseName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same navigation keys; Enter here moves on rather than saving.
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;

                }
                else if (e.Key == Key.Up)
                {

                    GoToPreviousTab();
                    e.Handled = true;


                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtAccountName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves on to the next control in tab order, which is how keyboard users
                // reach the save button.
                if (e.Key == Key.Return)
                {

                    GoToNextTab();
                    e.Handled = true;


                }
                else if (e.Key == Key.Up)
                {

                    GoToPreviousTab();
                    e.Handled = true;


                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter pressed while the button has focus starts the save once. The key is marked
                // handled so the button does not raise Click as well. The event args are passed as null.
                if (e.Key == Key.Return)
                {
                    e.Handled = true;
                    btnSave_Click(sender, null);
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void GoToNextTab()
        {
            try
            {
                // Move keyboard focus to next objcet in Tab order
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // If nothing has focus, or the focused element is not a UIElement, the cast gives
                // null and focus does not move.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void GoToPreviousTab()
        {
            try
            {
                // Move keyboard focus to previous objcet in Tab order
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                // Same null handling as GoToNextTab, moving in the opposite direction.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkLocalDataBase_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves on without toggling the checkbox, so Space is the key that changes
                // it.
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;

                }
                else if (e.Key == Key.Up)
                {

                    GoToPreviousTab();
                    e.Handled = true;


                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void accountnew_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Puts initial focus on the server combo box, the first field in the form.
                this.cmbInstance.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtAccountName_GotFocus(object sender, RoutedEventArgs e)
        {
            var DBName = txtDataBaseName.Text;
            // When the account name box gains focus, it is filled with the database name minus
            // spaces and fully selected, so typing replaces it. For example, "Shop 2024" gives
            // "Shop2024". Each time focus arrives with a non-empty database name, any earlier
            // account name is overwritten.
            DBName = DBName.Replace(" ", "");

            if (DBName != string.Empty)
            {
                txtAccountName.Text = DBName;
                txtAccountName.SelectAll();
            }
        }
    }
}
