/*
 * Restores a SQL Server database from a .bak file, picked either from the grid of backups in a
 * folder under the current directory or through a file dialog. Both restore handlers ask for two
 * Yes answers, call DoWork and then shut the application down. DoWork opens its own connection and
 * finds the server's data folder. It reads the logical file names from the backup and kills other
 * sessions on the database. It then restores over the database with REPLACE, moving the files into
 * that folder, and adds an entry to RestoreLog.xml. The connection, command and reader fields are
 * assigned only inside DoWork and are replaced on each call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.classes;

namespace Design.DefinitionsWindows.fld_BackUpAndRestor
{
    public partial class ucRestore
    {
        
        SqlConnection con;
        SqlCommand cmd;
        SqlDataReader dr;
        

        public ucRestore()
        {
            InitializeComponent();
            LoadBackup();
        }

        /// <summary>
        /// Lists files in CurrentDirectory\Asan7BackUp\&lt;database name of the main
        /// connection&gt;. If that folder is missing, the grid is left untouched. The extension
        /// check is case-sensitive, so only ".bak" matches. Rows are numbered from 1 in the order
        /// the files are returned: for a.bak, b.txt and c.bak, the rows are 1 and 2.
        /// </summary>
        public void LoadBackup()
        {
            var lstBackup = new List<DataBaseBackUp>();
            var backUpPath = Environment.CurrentDirectory + "\\Asan7BackUp\\" + DataBase.ClassDataBaseAsan7.asan_dbAsan7.Connection.Database; ;
            if (Directory.Exists(backUpPath))
            {
                var rownum = 0;
                var xmlfile = Directory.GetFiles(backUpPath);
                foreach (var file in xmlfile)
                {
                    if (Path.GetExtension(file) == ".bak")
                    {
                        lstBackup.Add(new DataBaseBackUp
                        {
                            Row = ++rownum,
                            BackUpName = file
                        });
                    }
                }
                // BackUpName holds the full file path, which ButtonBase_OnClick passes straight to
                // DoWork.
                grdxmllist.ItemsSource = lstBackup;
            }
        }
       
        #region events
        private void BtnpathSave_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any file can be picked here; the .bak extension is checked only when
                // BtnSaveb_OnClick runs.
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                var dialog = openFileDialog.ShowDialog();
                if (dialog == System.Windows.Forms.DialogResult.OK)
                {
                    string path = openFileDialog.FileName;
                    txtPathAddress.Text = path;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Restores from a file picked by hand. The user must answer Yes twice before the restore
        /// runs. The application shuts down after DoWork returns; if DoWork throws, the error is
        /// logged and the application stays open.
        /// </summary>
        private void BtnSaveb_OnClick(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPathAddress.Text.Trim()))
            {
                csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.All Your Data Will Be Erased", "تمامی اطلاعات شما پاک خواهد شد."), "", MessageBoxButton.OK);
                var resultDelete = csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Are You Sure You Want To Do This ?", "آیا مطمئن به انجام این عمل هستید؟"), "",
                    MessageBoxButton.YesNo);
                if (resultDelete == MessageBoxResult.Yes)
                {
                    var Msg = csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Are You Sure You Want To Do This ?", "اطلاعات شما به صورت کامل حذف خواهد شد برای اطمینان بیشتر ابتدا یک نسخه پشتیبان تهیه نمایید. آیا مایل به ادامه هستید؟"), "",
                    MessageBoxButton.YesNo);
                    if (Msg == MessageBoxResult.Yes)
                    {
                        string ex = Path.GetExtension(txtPathAddress.Text);
                        if (ex == ".bak")
                        {
                            try
                            {
                                // A missing file ends the handler without any message.
                                if (!File.Exists(txtPathAddress.Text))
                                {
                                    return;
                                }
                                DoWork(txtPathAddress.Text.Trim(), progressBar);
                                MessageBox.Show("برنامه به صورت خودکار بسته خواهد شد لطفا مجددا برنامه را اجرا کنید");
                                System.Windows.Application.Current.Shutdown();

                            }
                            catch (Exception exception)
                            {
                                ClassExceptions.exeption(exception, "");
                            }
                        }
                        else
                        {
                            csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Incorrect Extension Selected File", "فایل انتخاب شده صحیح نمی باشد"), "", MessageBoxButton.OK);
                        }
                    }

                }
            }
            else
            {
                csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Please Select The Backup File", "لطفا ابتدا فایل پشتیبان را انتخاب کنید"), "", MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// The order matters: the data path and the logical file name are read before other
        /// sessions are killed. The database is then restored over itself on the same connection,
        /// and the log entry is written only after the restore command returns. Any failure is
        /// passed on to the caller.
        /// </summary>
        private void DoWork(string _path, UcProgressbar pb)
        {
            try
            {
                pb.SetProgress(0, "آماده سازی عملیات بازیابی", false, 1);
                // A path containing "Attachment" anywhere, including in folder names, selects the
                // attachment database's connection. The database that gets restored is whichever
                // one the chosen connection points to.
                con = _path.Contains("Attachment") ? new SqlConnection(DataBase.ClassDataBaseAsan7.Attachment_DataBase.Connection.ConnectionString) :
                   new SqlConnection(DataBase.ClassDataBaseAsan7.ConnectionString);
                con.Open();

                // This name is the restore target, the basis of the .mdf and _log.ldf file names,
                // and the database whose sessions are killed.
                string DatabaseName = con.Database;
                // Reads the instance's SQLPath from the registry. With SQLPath "C:\S\MSSQL" and
                // database "Db", the files become C:\S\MSSQL\DATA\Db.mdf and
                // C:\S\MSSQL\DATA\Db_log.ldf.
                cmd = new SqlCommand(@"declare @rc int, @dir nvarchar(4000) exec @rc = master.dbo.xp_instance_regread " +
                " N'HKEY_LOCAL_MACHINE', " +
                @" N'Software\Microsoft\MSSQLServer\Setup', N'SQLPath', " +
                " @dir output, 'no_output' select @dir AS InstallationDirectory", con);


                string DataPath = cmd.ExecuteScalar().ToString() + @"\DATA\";
                var uu = DataPath + DatabaseName + @".mdf";
                var ivv = DataPath + DatabaseName + @"_log.ldf";

                cmd = new SqlCommand(@"RESTORE FILELISTONLY " +
                    " FROM DISK = '" + _path.Replace("'", "''") + "'", con);
                // A timeout of zero lets the command wait without limit, since reading a large
                // backup can take long.
                cmd.CommandTimeout = 0;
                // FILELISTONLY lists every file in the backup; the first data file and the first
                // log file give the logical names to move.
                string logicalName = null, logLogicalName = null;
                using (dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var fileType = Convert.ToString(dr["Type"]);
                        if (fileType == "D" && logicalName == null)
                            logicalName = Convert.ToString(dr["LogicalName"]).Replace("'", "''");
                        else if (fileType == "L" && logLogicalName == null)
                            logLogicalName = Convert.ToString(dr["LogicalName"]).Replace("'", "''");
                    }
                }

                // Other sessions on the database would block RESTORE DATABASE, so they are killed
                // first. The one-second pause gives the kills time to finish.
                KillConnectionsToTheDatabase(DatabaseName, con);
                System.Threading.Thread.Sleep(1000);
                pb.SetProgress(0, "شروع عملیات بازیابی", false, 1);

                // RESTORE with REPLACE overwrites the existing database, so it stays in place if
                // the restore fails. Names are escaped for brackets and quotes because they are
                // concatenated into the command.
                cmd = new SqlCommand(@"RESTORE DATABASE [" + DatabaseName.Replace("]", "]]") + "]" +
                                     " FROM DISK = '" + _path.Replace("'", "''") + "'" +
                                     " WITH  FILE = 1," +
                                     "  " +
                                     " MOVE N'" + logicalName + "' TO" +
                                     " '" + uu.Replace("'", "''") + "'," +
                                     " MOVE N'" + logLogicalName + "' TO " +
                                     "'" + ivv.Replace("'", "''") + "'," +
                                     " NOUNLOAD,  REPLACE,  STATS = 5", con);
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
                // The connection is closed only on the success path; if a command throws, it stays
                // open until the next DoWork call replaces the field.
                con.Close();
                System.Threading.Thread.Sleep(1000);
                pb.SetProgress(0, "Create Log", false, 1);
                // The first restore creates the log through CreateXmlFile. Later restores append a
                // Restore element under the existing Restores root.
                if (!File.Exists(Environment.CurrentDirectory + "\\RestoreLog.xml"))
                {

                    CreateXmlFile(DateTime.Now.ToString(), DatabaseName);
                }
                else
                {
                    // If the file has no Restores root, Element returns null and Add throws. That
                    // error reaches the caller even though the restore has already finished.
                    XDocument xmlDoc = XDocument.Load(Environment.CurrentDirectory + "\\RestoreLog.xml");
                    XElement xmlSurveys = xmlDoc.Element("Restores");
                    xmlSurveys.Add(new XElement("Restore",
                        new XElement("DateTime", DateTime.Now.ToString()),
                        new XElement("DataBaseName", DatabaseName)
                        ));
                    xmlDoc.Save(Environment.CurrentDirectory + "\\RestoreLog.xml");
                }

                System.Threading.Thread.Sleep(1000);
                pb.SetProgress(0, "اتمام عملیات ", true, 1);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The script starts with USE master, which moves this connection off the target database.
        /// That keeps it out of the sessions matched by db_id and lets RESTORE run on the same
        /// connection afterwards. Errors are logged, not thrown, so DoWork goes on to try the
        /// restore.
        /// </summary>
        void KillConnectionsToTheDatabase(string databaseName, SqlConnection connection)
        {
            try
            {
                // Every session whose dbid matches is added to one batch of kill statements, which
                // runs in a single exec.
                var cmd = string.Format(@"
             USE master; 
             DECLARE @databaseName VARCHAR(50);
             SET @databaseName = '{0}';
             declare @kill varchar(8000) = '';
             select @kill=@kill+'kill '+convert(varchar(5),spid)+';'
             from master..sysprocesses 
             where dbid=db_id(@databaseName);
             exec (@kill);", databaseName.Replace("'", "''"));

                using (var killcmd = new SqlCommand())
                {
                    killcmd.Connection = connection;
                    killcmd.CommandText = cmd;
                    killcmd.CommandType = System.Data.CommandType.Text;
                    killcmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Writes a new log holding a single Restore entry. The relative file name resolves against
        /// the current directory, the same place DoWork checks. Errors are logged, not thrown.
        /// </summary>
        public void CreateXmlFile(string _Time, string _dbName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlNode docNode = doc.CreateElement("Restores");
                doc.AppendChild(docNode);
                XmlNode memberNode = doc.CreateElement("Restore");
                docNode.AppendChild(memberNode);

                XmlNode Time = doc.CreateElement("DateTime");
                Time.InnerText = _Time;
                memberNode.AppendChild(Time);
                XmlNode secNode = doc.CreateElement("DataBaseName");
                secNode.InnerText = _dbName;
                memberNode.AppendChild(secNode);
                doc.Save("RestoreLog.xml");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Restores the backup selected in the grid. Unlike the file-dialog handler, it catches a
        /// DoWork failure, logs it and returns without shutting down. On success it reports the
        /// result, reloads the list and then closes the application.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.All Your Data Will Be Erased", "تمامی اطلاعات شما پاک خواهد شد."), "", MessageBoxButton.OK);
            var resultDelete = csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Are You Sure You Want To Do This ?", "آیا مطمئن به بازیابی  هستید؟"), "",
                MessageBoxButton.YesNo);
            if (resultDelete == MessageBoxResult.Yes)
            {
                var msg = csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Are You Sure You Want To Do This ?", "اطلاعات شما به صورت کامل حذف خواهد شد برای اطمینان بیشتر ابتدا یک نسخه پشتیبان تهیه نمایید. آیا مایل به ادامه هستید؟"), "",
                    MessageBoxButton.YesNo);
                if (msg == MessageBoxResult.Yes)
                {
                    // Nothing is restored if no row is selected.
                    var selected = grdxmllist.SelectedItem as DataBaseBackUp;
                    if (selected == null)
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Please Select The Backup File", "لطفا ابتدا فایل پشتیبان را انتخاب کنید"), "", MessageBoxButton.OK);
                        return;
                    }
                    var path = selected.BackUpName;
                    try
                    {
                        DoWork(path, progressBar);
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                        return;
                    }
                    csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Database Backup File Has Been Restore Successfully", " پایگاه داده با موفقیت بازیابی شد"), "", MessageBoxButton.OK);
                    LoadBackup();
                    csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.This application will be closed.Please,Run it again", "برنامه به صورت خودکار بسته خواهد شد لطفا مجددا برنامه را اجرا کنید"), "", MessageBoxButton.OK);
                    System.Windows.Application.Current.Shutdown();
                }
            }
        }

        private void btnHistory_OnClick(object sender, RoutedEventArgs e)
        {
            ucHistoryRestore ucRestore = new ucHistoryRestore();
            // Opens the restore history view through the main window's openWindowModel.
            StaticVariable.mainWindows.openWindowModel(ucRestore);
        }

    }
}
