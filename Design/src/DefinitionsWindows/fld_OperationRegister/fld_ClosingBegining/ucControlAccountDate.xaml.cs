/*
 * Backs up and restores the SQL Server databases behind the accounting program, and registers a
 * new database connection. A create request first backs up the main and the attachment databases
 * into a chosen folder, naming each file with the Persian date and time. It then shows the
 * new-database dialog and appends that database to the connection list stored in connection.xml. A
 * restore checks the chosen .bak file and ends every session on the target database. It then
 * restores over that database, placing the data and log files in the server's DATA folder. Each
 * backup and restore is appended to an XML log in the working directory, and the methods share one
 * set of connection, command and reader fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Input;
using SharedDLL.AsanMessageBox;
using DataBase;
using SharedDLL;
using AccountingDataContext;
using FarsiLibrary.Utils;
using System.IO;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Design.DefinitionsWindows.fld_Login;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_AccountDocument;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    /// <summary>
    /// Interaction logic for ucControlAccountDate.xaml
    /// </summary>
    public partial class ucControlAccountDate : UserControl
    {
        /// <summary>
        /// Shared by backUpSave and DoWork, each of which replaces it with a new connection instead
        /// of reusing the old one.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataReader dr;
        SharedDLL.DocumentEngine.OperationLoad.csClosingDocument LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.csClosingDocument();
        public ucControlAccountDate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ConnectionString is filled only by dataBase from the dialog, and DoWork uses it as the
        /// restore target for any backup whose path does not contain "Attachment".
        /// </summary>
        string ConnectionString = ""; string ConnectionStringAttach = "";
        /// <summary>
        /// Rebuilt from connection.xml on each dataBase call, so it always holds the whole saved
        /// list plus at most one new entry.
        /// </summary>
        List<csActiveAccount> lstActiveAccount = new List<csActiveAccount>();
        /// <summary>
        /// Used only to build the year, month, day and time parts of backup file names.
        /// </summary>
        FarsiLibrary.Utils.PersianCalendar pc = new FarsiLibrary.Utils.PersianCalendar();

        /// <summary>
        /// Set only after a backup that shows its success message; when true, backUpSave closes the
        /// hosting window.
        /// </summary>
        public bool IsSuccssedUpdate = false;
        /// <summary>
        /// Paths of the last main and attachment backup files written by backUpSave.
        /// </summary>
        public string databaseAsliPath = "";
        public string databaseAttachmentPath = "";


        /// <summary>
        /// Both databases are backed up silently before the new-database dialog opens; any
        /// exception from either step is logged here and stops the rest.
        /// </summary>
        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                backUpSave(true);
                dataBase();
               

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        void dataBase()
        {
            // The dialog is modal, so ConnStr and ConnStrAttachment are read only after the user
            // closes it.
            var win = new winAddNewDataBase(1);
            win.ShowDialog();
            ConnectionString = win.ConnStr;
            ConnectionStringAttach = win.ConnStrAttachment;

            // A null or empty connection string means the dialog produced no database, and
            // connection.xml is left untouched.
            if (ConnectionString != null && ConnectionString != "")
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, the document cannot pull in external entities or DTDs while
                // loading.
                doc.XmlResolver = null;

                doc.Load(Environment.CurrentDirectory + "\\connection.xml");

                lstActiveAccount.Clear();
                // Each child of the root is one saved account. A missing element other than
                // ServerUrl causes a null reference, and a non-numeric id or selecteddb makes
                // Convert.ToInt32 throw; btnCreate_Click logs either one.
                for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
                {

                    lstActiveAccount.Add(new csActiveAccount()
                    {
                        DataBaseTitle = doc.DocumentElement.ChildNodes[i]["DataBaseTitle"].InnerText,
                        DataBaseName = doc.DocumentElement.ChildNodes[i]["DataBaseName"].InnerText,
                        ConnectionString = doc.DocumentElement.ChildNodes[i]["ConnectionString"].InnerText,
                        ConnectionAttachment = doc.DocumentElement.ChildNodes[i]["ConnectionAttachment"].InnerText,
                        id = Convert.ToInt32(doc.DocumentElement.ChildNodes[i]["id"].InnerText),
                        RemU = doc.DocumentElement.ChildNodes[i]["RemU"].InnerText,
                        RemP = doc.DocumentElement.ChildNodes[i]["RemP"].InnerText,
                        selecteddb = Convert.ToInt32(doc.DocumentElement.ChildNodes[i]["selecteddb"].InnerText),
                        ServerUrl = doc.DocumentElement.ChildNodes[i]["ServerUrl"]?.InnerText
                    });
                }

                // The new id is one more than the largest saved id, not the count. For example,
                // ids 1, 2 and 5 give 6, and an empty list gives 1.
                csActiveAccount actA = new csActiveAccount()
                    {
                        ConnectionAttachment = win.ConnStrAttachment,
                        ConnectionString = win.ConnStr,
                        DataBaseName = win.DataBaseName,
                        DataBaseTitle = win.txtAccountName.Text,
                        id = (lstActiveAccount.Any()) ? lstActiveAccount.Max(m => m.id) + 1 : 1,
                        RemP = "",
                        RemU = "",
                        selecteddb = 1,
                        ServerUrl = ""
                    };
                lstActiveAccount.Add(actA);
                // The whole list, old entries included, is written back, replacing the file.
                WriteConnection(lstActiveAccount);
            }
        }
        /// <summary>
        /// Serializes the full list with XmlSerializer, overwriting connection.xml because append
        /// is false. The loader in dataBase reads the children of the root, whatever the root's
        /// name.
        /// </summary>
        public static void WriteConnection(List<csActiveAccount> overview)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<csActiveAccount>));
            System.IO.StreamWriter writer = new System.IO.StreamWriter(Environment.CurrentDirectory + "\\connection.xml", false);
            serializer.Serialize(writer, overview);
            writer.Close();


        }
        /// <summary>
        /// Backs up the main database and then the attachment database, logging each one, and does
        /// nothing when the backup folder does not exist. Both backups take their time parts from
        /// the same computed values, so their file names differ only in the database name.
        /// </summary>
        public void backUpSave(bool doNotShowMessage = false)
        {
            try
            {
                // Directory.Exists checks this machine, while BACKUP TO DISK writes the path as
                // the SQL Server service sees it, so the folder must exist for both.
                if (!Directory.Exists(txtPathAddressBackup.Text))
                {
                    return;
                }
                con = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
                con.Open();
                cmd = new SqlCommand("select * from sys.databases", con);
                dr = cmd.ExecuteReader();
                dr.Close();
                string filePath = null;
                // Each part is zero-padded to two digits. For example, month 3 becomes "03" and
                // hour 14 stays "14". The calls go through System.Globalization.Calendar.
                string Month = ((System.Globalization.Calendar)pc).GetMonth(DateTime.Now) < 10 ? "0" + ((System.Globalization.Calendar)pc).GetMonth(DateTime.Now).ToString() : ((System.Globalization.Calendar)pc).GetMonth(DateTime.Now).ToString();
                string Day = ((System.Globalization.Calendar)pc).GetDayOfMonth(DateTime.Now) < 10 ? "0" + ((System.Globalization.Calendar)pc).GetDayOfMonth(DateTime.Now).ToString() : ((System.Globalization.Calendar)pc).GetDayOfMonth(DateTime.Now).ToString();
                string Hour = ((System.Globalization.Calendar)pc).GetHour(DateTime.Now) < 10 ? "0" + ((System.Globalization.Calendar)pc).GetHour(DateTime.Now).ToString() : ((System.Globalization.Calendar)pc).GetHour(DateTime.Now).ToString();
                string Minute = ((System.Globalization.Calendar)pc).GetMinute(DateTime.Now) < 10 ? "0" + ((System.Globalization.Calendar)pc).GetMinute(DateTime.Now).ToString() : ((System.Globalization.Calendar)pc).GetMinute(DateTime.Now).ToString();
                string Second = ((System.Globalization.Calendar)pc).GetSecond(DateTime.Now) < 10 ? "0" + ((System.Globalization.Calendar)pc).GetSecond(DateTime.Now).ToString() : ((System.Globalization.Calendar)pc).GetSecond(DateTime.Now).ToString();

                // The name takes the form folder\DatabaseName_Year_MM_DD___HH_mm_ss.bak, with the
                // database name taken from the open connection.
                filePath = txtPathAddressBackup.Text + "\\" + con.Database.ToString() + "_" + pc.GetYear(DateTime.Now) + "_" + Month + "_" + Day + "___" + Hour + "_" + Minute + "_" + Second + ".bak";
                databaseAsliPath = filePath;

                // The database name and path are passed as parameters, which BACKUP DATABASE
                // accepts as variables.
                cmd = new SqlCommand("Backup database @dbName to  DISK= @filePath", con);
                cmd.Parameters.AddWithValue("@dbName", con.Database.ToString());
                cmd.Parameters.AddWithValue("@filePath", filePath);
                cmd.ExecuteNonQuery();
                // The first backup creates the log with one entry, and later backups append a
                // BackUp element under the BackUps root.
                if (!File.Exists(Environment.CurrentDirectory + "\\BackUpLog.xml"))
                {
                    CreateXmlFile(DateTime.Now.ToString(), ClassDataBaseAsan7.asan_dbAsan7.Connection.Database);
                }
                else
                {
                    //Fill xml Log
                    System.Xml.Linq.XDocument xDoc = System.Xml.Linq.XDocument.Load(Environment.CurrentDirectory + "\\BackUpLog.xml");
                    System.Xml.Linq.XElement xElm = xDoc.Element("BackUps");
                    xElm.Add(new System.Xml.Linq.XElement("BackUp",
                            new System.Xml.Linq.XElement("DateTime", DateTime.Now.ToString()),
                            new System.Xml.Linq.XElement("DataBaseName", ClassDataBaseAsan7.asan_dbAsan7.Connection.Database)));
                    xDoc.Save(Environment.CurrentDirectory + "\\BackUpLog.xml");
                }
                LoadBackUps();

                #region سرویس دیتابیس امانات*
                // The same steps run again for the attachment database, on its own connection
                // string.
                con = new SqlConnection(ClassDataBaseAsan7.Attachment_DataBase.Connection.ConnectionString);
                con.Open();
                cmd = new SqlCommand("select * from sys.databases", con);
                dr = cmd.ExecuteReader();
                dr.Close();
                string filePathAttach = null;

                // The Month, Day, Hour, Minute and Second strings from the main backup are reused,
                // and only the year is read again.
                filePathAttach = txtPathAddressBackup.Text + "\\" + con.Database.ToString() + "_" + pc.GetYear(DateTime.Now) + "_" + Month + "_" + Day + "___" + Hour + "_" + Minute + "_" + Second + ".bak";
                databaseAttachmentPath = filePathAttach;

                cmd = new SqlCommand("Backup database @dbName to  DISK= @filePath", con);
                cmd.Parameters.AddWithValue("@dbName", con.Database.ToString());
                cmd.Parameters.AddWithValue("@filePath", filePathAttach);
                cmd.ExecuteNonQuery();
                if (!File.Exists(Environment.CurrentDirectory + "\\BackUpLog.xml"))
                {
                    CreateXmlFile(DateTime.Now.ToString(), ClassDataBaseAsan7.Attachment_DataBase.Connection.Database);
                }
                else
                {
                    //Fill xml Log
                    System.Xml.Linq.XDocument xDoc = System.Xml.Linq.XDocument.Load(Environment.CurrentDirectory + "\\BackUpLog.xml");
                    System.Xml.Linq.XElement xElm = xDoc.Element("BackUps");
                    xElm.Add(new System.Xml.Linq.XElement("BackUp",
                            new System.Xml.Linq.XElement("DateTime", DateTime.Now.ToString()),
                            new System.Xml.Linq.XElement("DataBaseName", ClassDataBaseAsan7.Attachment_DataBase.Connection.Database)));
                    xDoc.Save(Environment.CurrentDirectory + "\\BackUpLog.xml");
                }
                LoadBackUps();
                #endregion

                // Callers that pass true, such as btnCreate_Click, get no message, and this call
                // does not set IsSuccssedUpdate or save the folder path.
                if (!doNotShowMessage)
                {
                    csAsanMessageBox.Show(new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.BackUpSuccess", "پشتیبان گیری انجام شد"), "", MessageBoxButton.OK);
                    IsSuccssedUpdate = true;
                    // The relative path resolves against the current working directory.
                    File.WriteAllText("BackUpPath.txt", txtPathAddressBackup.Text);
                }
                // The window is closed only when this control is its direct content.
                if (IsSuccssedUpdate)
                {
                    if (this.Parent is Window)
                        (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Writes a new log whose single entry is the given time and database name, under the same
        /// BackUps/BackUp layout that backUpSave appends to.
        /// </summary>
        public void CreateXmlFile(string _Time, string _dbName)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                System.Xml.XmlNode rootNode = xmlDoc.CreateElement("BackUps");
                xmlDoc.AppendChild(rootNode);

                System.Xml.XmlNode BackUpNode = xmlDoc.CreateElement("BackUp");
                rootNode.AppendChild(BackUpNode);

                System.Xml.XmlNode DateTimeNode = xmlDoc.CreateElement("DateTime");
                DateTimeNode.InnerText = _Time;
                BackUpNode.AppendChild(DateTimeNode);

                System.Xml.XmlNode DataBaseNameNode = xmlDoc.CreateElement("DataBaseName");
                DataBaseNameNode.InnerText = _dbName;
                BackUpNode.AppendChild(DataBaseNameNode);

                // This relative name resolves against the current directory, the same file the
                // callers check with Environment.CurrentDirectory.
                xmlDoc.Save("BackUpLog.xml");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Reads every BackUp element in document order into row objects numbered from 1, and does
        /// nothing when the log file is absent.
        /// </summary>
        public void LoadBackUps()
        {
            try
            {
                if (File.Exists(Environment.CurrentDirectory + "\\BackUpLog.xml"))
                {
                    int row = 0;
                    System.Xml.Linq.XDocument xDoc = System.Xml.Linq.XDocument.Load(Environment.CurrentDirectory + "\\BackUpLog.xml");
                    var ss = xDoc.Descendants("BackUp").ToList();
                    var list = (from item in ss
                                select new SharedDLL.fld_ControlClass.classes.DataBaseBackUp()
                                {
                                    // The pre-increment makes the first row 1, the second 2, and
                                    // so on, in document order.
                                    Row = ++row,
                                    BackUpDate = item.Element("DateTime").Value,
                                    BackUpName = item.Element("DataBaseName").Value,
                                }).ToList();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks the chosen file before restoring, returning false with a message for an empty
        /// path or a wrong extension, and false silently for a missing file. DoWork logs its own
        /// exceptions, so once the file exists this returns true.
        /// </summary>
        private bool RestoreDatabase()
        {
            bool Success = true;
            try
            {
                if (!string.IsNullOrEmpty(txtPathAddressRestore.Text.Trim()))
                {
                    string extension = Path.GetExtension(txtPathAddressRestore.Text);
                    // The comparison is exact, so a name ending in ".BAK" is rejected.
                    if (extension == ".bak")
                    {
                        try
                        {
                            if (!File.Exists(txtPathAddressRestore.Text))
                            {
                                return false;
                            }
                            DoWork(txtPathAddressRestore.Text.Trim());
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.Incorrect Extension Selected File", "فایل انتخاب شده صحیح نمی باشد"), "", MessageBoxButton.OK);
                        return false;
                    }
                }
                else
                {
                    csAsanMessageBox.Show(new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.Please Select The Backup File", "لطفا ابتدا فایل پشتیبان را انتخاب کنید"), "", MessageBoxButton.OK);
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
            return Success;
        }
        /// <summary>
        /// Restores the backup at _path over the database named by the chosen connection. The
        /// backup goes to the attachment database when the path contains "Attachment" anywhere, and
        /// to ConnectionString otherwise.
        /// </summary>
        private void DoWork(string _path)
        {
            try
            {
                con = (!_path.Contains("Attachment")) ? new SqlConnection(ConnectionString) :
                    new SqlConnection(ClassDataBaseAsan7.Attachment_DataBase.Connection.ConnectionString);
                con.Open();

                // The database name comes from the connection string, not from the backup file, so
                // the restore always replaces whatever that connection points to.
                string DatabaseName = con.Database;

                // xp_instance_regread reads the instance's SQLPath registry value on the server,
                // which is the folder the restored files are moved under.
                cmd = new SqlCommand("declare @rc int, @dir nvarchar(4000) exec @rc = master.dbo.xp_instance_regread " +
                                " N'HKEY_LOCAL_MACHINE', " +
                                " N'Software\\Microsoft\\MSSQLServer\\Setup', " +
                                " N'SQLPath', " +
                                " @dir output, 'no_output' select @dir AS InstallationDirectory", con);
                // For example, with SQLPath X and database Acc, the files become X\DATA\Acc.mdf
                // and X\DATA\Acc_log.ldf.
                string path = cmd.ExecuteScalar().ToString() + "\\DATA\\";
                string File1 = path + DatabaseName + ".mdf";
                string File2 = path + DatabaseName + "_log.ldf";

                cmd = new SqlCommand("RESTORE FILELISTONLY " +
                                                    "FROM DISK = @path", con);
                cmd.Parameters.AddWithValue("@path", _path);
                // FILELISTONLY lists every file in the backup; the first data file and the first
                // log file give the logical names to move.
                string sconlName = null, logLogicalName = null;
                using (dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var fileType = Convert.ToString(dr["Type"]);
                        // Type "D" marks data files and "L" marks log files. A backup with more
                        // than one data or log file has only the first of each moved.
                        if (fileType == "D" && sconlName == null)
                            sconlName = Convert.ToString(dr["LogicalName"]);
                        else if (fileType == "L" && logLogicalName == null)
                            logLogicalName = Convert.ToString(dr["LogicalName"]);
                    }
                }

                // Every session on the target must end before the RESTORE below. The kill batch also
                // switches this connection to master, so this connection no longer holds the
                // database either.
                KillConnectionsToTheDatabase(DatabaseName, con);
                // This pause gives the killed sessions time to end before the restore.
                System.Threading.Thread.Sleep(1000);
                // RESTORE with REPLACE overwrites the existing database and its files, so the
                // database stays in place if the restore fails.
                cmd = new SqlCommand("RESTORE DATABASE @dbName" +
                      " FROM DISK = @path " +
                    " WITH  FILE = 1, " +
                    " MOVE @dataName TO @dataFile," +
                    " MOVE @logName TO @logFile," +
                    " NOUNLOAD,  REPLACE,  STATS = 5", con);
                cmd.Parameters.AddWithValue("@dbName", DatabaseName);
                cmd.Parameters.AddWithValue("@path", _path);
                cmd.Parameters.AddWithValue("@dataName", Convert.ToString(sconlName));
                cmd.Parameters.AddWithValue("@dataFile", File1);
                cmd.Parameters.AddWithValue("@logName", logLogicalName);
                cmd.Parameters.AddWithValue("@logFile", File2);
                // FILE = 1 restores the first backup set in the file, and STATS = 5 reports
                // progress every five percent.
                cmd.ExecuteNonQuery();

                con.Close();
                System.Threading.Thread.Sleep(1000);

                #region Write To XML
                // Each restore is logged as a Restore element under a Restores root, created on
                // the first restore.
                if (!File.Exists(Environment.CurrentDirectory + "\\RestoreLog.xml"))
                {
                    new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("Restores",
                        new System.Xml.Linq.XElement("Restore",
                            new System.Xml.Linq.XElement("DateTime", DateTime.Now.ToString()),
                            new System.Xml.Linq.XElement("DataBaseName", DatabaseName)))).Save(Environment.CurrentDirectory + "\\RestoreLog.xml");
                }
                else
                {
                    //Fill xml Log
                    System.Xml.Linq.XDocument xDoc = System.Xml.Linq.XDocument.Load(Environment.CurrentDirectory + "\\RestoreLog.xml");
                    System.Xml.Linq.XElement xElm = xDoc.Element("Restores");
                    xElm.Add(new System.Xml.Linq.XElement("Restore",
                            new System.Xml.Linq.XElement("DateTime", DateTime.Now.ToString()),
                            new System.Xml.Linq.XElement("DataBaseName", DatabaseName)));
                    xDoc.Save(Environment.CurrentDirectory + "\\RestoreLog.xml");
                }
                System.Threading.Thread.Sleep(1000);
                #endregion

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds one batch such as "kill 53;kill 54;" from every session in sysprocesses whose
        /// dbid matches the database, and runs it. Errors are logged and swallowed, so DoWork goes
        /// on to the restore even when the kill fails.
        /// </summary>
        private void KillConnectionsToTheDatabase(string databaseName, System.Data.SqlClient.SqlConnection connection)
        {
            try
            {
                var sqlCommandText = @"
             USE master; 
             DECLARE @databaseName VARCHAR(50);
             SET @databaseName = @dbName;
             declare @kill varchar(8000) = '';
             select @kill=@kill+'kill '+convert(varchar(5),spid)+';'
             from master..sysprocesses 
             where dbid=db_id(@databaseName);
             exec (@kill);";
                using (var cmd = new System.Data.SqlClient.SqlCommand())
                {
                    cmd.Connection = connection;
                    cmd.CommandText = sqlCommandText;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@dbName", databaseName);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// The follow-up step runs only when RestoreDatabase returns true.
        /// </summary>
        private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
            if (RestoreDatabase())
            {
                btnDeleteInformation();
            }
        }
        private void btnDeleteInformation()
        {
            try
            {
               

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// Collects up to three attribute value ids, in the order AV1, AV2, AV3, keeping only those
        /// greater than zero; a null argument gives an empty list. For example, AV1 = 4, AV2 = null
        /// and AV3 = 7 give two entries, 4 and 7, each with FactorDetailID 0.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct> GetAttributeValueList(StoreProductAttribute sta)
        {
            var lst = new List<SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct>();
            if (sta != null)
            {
                // A null nullable value compares as false against zero, so null values are skipped
                // before the cast.
                if (sta.StoreProductAttribute_AV1 > 0 && sta.StoreProductAttribute_AV1 != null)
                    lst.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct()
                    {
                        AttributeVauleID = (int)sta.StoreProductAttribute_AV1,
                        FactorDetailID = 0
                    });
                if (sta.StoreProductAttribute_AV2 > 0 && sta.StoreProductAttribute_AV2 != null)
                    lst.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct()
                    {
                        AttributeVauleID = (int)sta.StoreProductAttribute_AV2,
                        FactorDetailID = 0
                    });
                if (sta.StoreProductAttribute_AV3 > 0 && sta.StoreProductAttribute_AV3 != null)
                    lst.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct()
                    {
                        AttributeVauleID = (int)sta.StoreProductAttribute_AV3,
                        FactorDetailID = 0
                    });
            }
            return lst;
        }

        private void btnBegining_Click(object sender, RoutedEventArgs e)
        {
           
            
        }

        private void btnpathSaveBackup_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnpathSaveRestore_Click(object sender, RoutedEventArgs e)
        {
        }


        #region

        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        #endregion


    }
}
