/*
 * Backs up the main accounting database and the attachment database with SQL Server BACKUP
 * DATABASE into the folder shown in txtPathAddress, and keeps a history of backups in
 * BackUpLog.xml in the current directory. On construction the target folder is chosen from a user
 * option or a per-database default folder, and the log is read into grdxmllist. backUpSave drives
 * the work: it runs the two backups in turn, may compress the attachment file, appends a log entry
 * after each backup and reloads the grid. Win32 helpers for drive-letter mappings and a WMI
 * routine that shares a folder sit alongside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Data.SqlClient;
using System.Threading;
using System.Management;
using System.Security.AccessControl;

using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Runtime.InteropServices;
using AccountingDataContext;
using DataBase;
using FarsiLibrary.Utils;
using Microsoft.Win32;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;
using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_BackUpAndRestor
{
    /// <summary>
    /// Interaction logic for UcBackUp.xaml
    /// </summary>
    public partial class UcBackUp : UserControl
    {
        public UcBackUp()
        {
            // InitializeComponent has to run first, because DefaultSaveDirect writes
            // txtPathAddress and LoadBackUps fills grdxmllist.
            InitializeComponent();
            DefaultSaveDirect();
            LoadBackUps();
        }

        #region Feilds
        /// <summary>
        /// Connection, command and reader are shared by the steps of backUpSave and reassigned for
        /// the main database and then for the attachment database.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataReader dr;
       /// <summary>
       /// backUpSave sets this to true only after a backup that shows its success message; this
       /// class never resets it, and once true backUpSave closes the hosting window.
       /// </summary>
       public bool IsSuccssedUpdate = false;
        /// <summary>
        /// Supplies the year, month, day and time parts used in backup file names.
        /// </summary>
        PersianCalendar pc = new PersianCalendar();
        #endregion
        /// <summary>
        /// Full path of the last main-database backup file, set before the backup command runs.
        /// </summary>
        public string databaseAsliPath = "";
        /// <summary>
        /// Full path of the last attachment backup; with compression on it still names the .bak
        /// file, which CompressBackup may replace with a .gz file.
        /// </summary>
        public string databaseAttachmentPath = "";
        private void btnpathSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // A trailing backslash is appended so the text ends like the default folder
                    // path; cancelling the dialog leaves the current path unchanged.
                    string path = dialog.SelectedPath.ToString() + "\\";
                    txtPathAddress.Text = path;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        public void LoadBackUps()
        {

            try
            {
                // With no log file the grid keeps whatever source it already had.
                if (File.Exists(System.Environment.CurrentDirectory + "\\BackUpLog.xml"))
                {
                    XDocument doc = XDocument.Load(System.Environment.CurrentDirectory + "\\BackUpLog.xml");
                    // Row is numbered in file order before filtering and sorting, so the numbers
                    // shown can skip values and appear out of order.
                    int row = 0;
                    List<DataBaseBackUp> list = doc.Descendants("BackUp").ToList()
                     .Select(item => new DataBaseBackUp { Row = ++row, BackUpDate = item.Element("DateTime").Value, BackUpName = item.Element("DataBaseName").Value }).ToList();
                    // Only entries for the current main or attachment database are shown, ordered
                    // descending by the stored date text.
                    grdxmllist.ItemsSource = list.Where(y => y.BackUpName == ClassDataBaseGartevel7.gartevel_dbGartevel7.Connection.Database || y.BackUpName == ClassDataBaseGartevel7.Attachment_DataBase.Connection.Database).OrderByDescending(y => y.BackUpDate).ToList();
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Starts a new log with a BackUps root holding one BackUp entry, replacing any existing
        /// file; the file name is relative, so it lands in the process's current directory, where
        /// the other methods read it.
        /// </summary>
        public void CreateXmlFile(string _Time, string _dbName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlNode root = doc.CreateElement("BackUps");
                doc.AppendChild(root);

                XmlNode backupTime = doc.CreateElement("BackUp");
                root.AppendChild(backupTime);

                XmlNode dateBackUP = doc.CreateElement("DateTime");
                dateBackUP.InnerText = _Time;
                backupTime.AppendChild(dateBackUP);

                XmlNode dbName = doc.CreateElement("DataBaseName");
                dbName.InnerText = _dbName;
                backupTime.AppendChild(dbName);

                doc.Save("BackUpLog.xml");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Backs up the main database and then the attachment database; doNotShowMessage suppresses
        /// the success message, the saving of BackUpPath.txt and the setting of IsSuccssedUpdate.
        /// Any exception stops the remaining steps and goes to ClassExceptions, while backups and
        /// log entries already made stay in place.
        /// </summary>
        public void backUpSave(bool doNotShowMessage = false)
        {
            try
            {

                // A missing target folder is created along with any missing parent folders.
                if (!System.IO.Directory.Exists(txtPathAddress.Text))
                {
                    System.IO.Directory.CreateDirectory(txtPathAddress.Text);
                }
                con = new SqlConnection(ClassDataBaseGartevel7.ConnectionString);
                con.Open();

                cmd = new SqlCommand("select * from sys.databases", con);

                dr = cmd.ExecuteReader();
                dr.Close();

                string dbpath = null;
                // Each part is zero-padded to two digits, so month 7 becomes "07" while 11 stays
                // "11", keeping names the same width.
                string _month = pc.GetMonth(DateTime.Now) < 10 ? "0" + pc.GetMonth(DateTime.Now).ToString() : pc.GetMonth(DateTime.Now).ToString();
                string _day = pc.GetDayOfMonth(DateTime.Now) < 10 ? "0" + pc.GetDayOfMonth(DateTime.Now).ToString() : pc.GetDayOfMonth(DateTime.Now).ToString();
                string _Hour = pc.GetHour(DateTime.Now) < 10 ? "0" + pc.GetHour(DateTime.Now).ToString() : pc.GetHour(DateTime.Now).ToString();
                string _Min = pc.GetMinute(DateTime.Now) < 10 ? "0" + pc.GetMinute(DateTime.Now).ToString() : pc.GetMinute(DateTime.Now).ToString();
                string _Sec = pc.GetSecond(DateTime.Now) < 10 ? "0" + pc.GetSecond(DateTime.Now).ToString() : pc.GetSecond(DateTime.Now).ToString();

                // The name follows folder\database_year_MM_dd___HH_mm_ss.bak, so each run gets its
                // own file down to the second.
                dbpath = txtPathAddress.Text + "\\" + con.Database.ToString() + "_" + pc.GetYear(DateTime.Now) + "_" + _month + "_" + _day + "___" + _Hour + "_" + _Min + "_" + _Sec + ".bak";
                databaseAsliPath = dbpath;
                // Database name and path are passed as parameters rather than pasted into the SQL
                // text; the path is opened by the SQL Server service, so it must be reachable from
                // the server.
                cmd = new SqlCommand("Backup database @dbName to  DISK= @dbPath", con);
                cmd.Parameters.AddWithValue("@dbName", con.Database.ToString());
                cmd.Parameters.AddWithValue("@dbPath", dbpath);

                cmd.ExecuteNonQuery();
                // The first backup creates the log; later ones load it, append a BackUp element
                // under BackUps and save it back.
                if (!File.Exists(System.Environment.CurrentDirectory + "\\BackUpLog.xml"))
                {
                    CreateXmlFile(DateTime.Now.ToString(), ClassDataBaseGartevel7.gartevel_dbGartevel7.Connection.Database);
                }
                else
                {
                    XDocument doc = XDocument.Load(System.Environment.CurrentDirectory + "\\BackUpLog.xml");
                    XElement root = doc.Element("BackUps");
                    root.Add(new XElement("BackUp",
                       new XElement("DateTime", DateTime.Now.ToString()),
                       new XElement("DataBaseName", ClassDataBaseGartevel7.gartevel_dbGartevel7.Connection.Database)));
                    doc.Save(System.Environment.CurrentDirectory + "\\BackUpLog.xml");
                }
                LoadBackUps();
                // The second part connects with the attachment context's connection string and
                // backs up that database the same way.
                con = new SqlConnection(ClassDataBaseGartevel7.Attachment_DataBase.Connection.ConnectionString);
                con.Open();

                cmd = new SqlCommand("select * from sys.databases", con);

                dr = cmd.ExecuteReader();
                dr.Close();

                // Attachment
                string dbPath2 = null;
                ClassSettings classSetting = new ClassSettings();
                var setting = classSetting.GetGeneralSetting(1515);
                // When general setting 1515 is true one fixed file, BackupAttachment.bak, is used:
                // any old copy is deleted and WITH FORMAT starts a new media set, so only the
                // latest attachment backup is kept.
                if (setting?.SettingsGeneral_boolValue == true)
                {
                    dbPath2 = txtPathAddress.Text + "\\BackupAttachment.bak";
                    if(File.Exists(dbPath2))
                        File.Delete(dbPath2);
                    cmd = new SqlCommand("Backup database @dbName to  DISK= @dbPath With Format ", con);
                }
                else
                {
                    // Otherwise the attachment file gets the same timestamp pattern as the main
                    // backup, named after the attachment database.
                    dbPath2 = txtPathAddress.Text + "\\" + con.Database.ToString() + "_" + pc.GetYear(DateTime.Now) + "_" + _month + "_" + _day + "___" + _Hour + "_" + _Min + "_" + _Sec + ".bak";
                    cmd = new SqlCommand("Backup database @dbName to  DISK= @dbPath", con);
                }
                cmd.Parameters.AddWithValue("@dbName", con.Database.ToString());
                cmd.Parameters.AddWithValue("@dbPath", dbPath2);
                databaseAttachmentPath = dbPath2;
                cmd.ExecuteNonQuery();

                // General setting 1516 turns on gzip compression of the attachment backup; the
                // main backup file is not compressed here.
                var g = classSetting.GetGeneralSetting(1516);
                if (g?.SettingsGeneral_boolValue == true)
                    CompressBackup(dbPath2);

                if (!File.Exists(System.Environment.CurrentDirectory + "\\BackUpLog.xml"))
                {
                    CreateXmlFile(DateTime.Now.ToString(), ClassDataBaseGartevel7.Attachment_DataBase.Connection.Database);
                }
                else
                {
                    XDocument doc = XDocument.Load(System.Environment.CurrentDirectory + "\\BackUpLog.xml");
                    XElement root = doc.Element("BackUps");
                    root.Add(new XElement("BackUp",
                       new XElement("DateTime", DateTime.Now.ToString()),
                       new XElement("DataBaseName", ClassDataBaseGartevel7.Attachment_DataBase.Connection.Database)));
                    doc.Save(System.Environment.CurrentDirectory + "\\BackUpLog.xml");
                }
                LoadBackUps();

                if (!doNotShowMessage)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.BackUpSuccess", "پشتیبان گیری انجام شد"), "", MessageBoxButton.OK);
                    IsSuccssedUpdate = true;
                    // The chosen folder is written to BackUpPath.txt in the current directory.
                    File.WriteAllText("BackUpPath.txt", txtPathAddress.Text);
                }
                // With doNotShowMessage true the flag is not set in this call, so the window
                // closes only if an earlier call already set it.
                if (IsSuccssedUpdate == true)
                    if (this.Parent is Window)
                        (this.Parent as Window).Close();

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region MapDrive

        /// <summary>
        /// Writes path plus ".gz" (x.bak becomes x.bak.gz) and deletes the original once a file
        /// with that .gz name exists. Hidden files and files already ending in .gz are not
        /// compressed; a missing file is ignored.
        /// </summary>
        private void CompressBackup(string path)
        {
            if (!File.Exists(path))
                return;
            FileInfo fi = new FileInfo(path);
            using (FileStream sourceFile = fi.OpenRead())
            {

                if (((File.GetAttributes(fi.FullName) & FileAttributes.Hidden)
                    != FileAttributes.Hidden) & fi.Extension != ".gz")
                {
                    using (FileStream destFile = File.Create(fi.FullName + ".gz"))
                    {
                        using (System.IO.Compression.GZipStream compStream = new System.IO.Compression.GZipStream(destFile,
                           System.IO.Compression.CompressionMode.Compress))
                        {
                            sourceFile.CopyTo(compStream);

                        }
                    }
                }
            }
            if(File.Exists(path + ".gz"))
            File.Delete(path);
        }
        /// <summary>
        /// With user option 305 on, the folder is the string stored in general setting 305 for the
        /// current user id, leaving the text empty if none is stored; otherwise it is
        /// Gartevel7BackUp\database under the current directory, created if missing.
        /// </summary>
        private void DefaultSaveDirect()

        {
            try
            {
                var checkAutoSave =  new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(305, null);
                string backupDir = "";
                if (checkAutoSave == true)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                         backupDir = db.SettingsGenerals
                            .Where(a => a.SettingsGeneral_Code == 305 && a.SettingsGeneral_StringValue != null && a.SettingsGeneral_USID == SharedClassStatic.USID)
                            .Select(a => a.SettingsGeneral_StringValue).FirstOrDefault();
                        txtPathAddress.Text = backupDir;
                    }
                }
                
                else if (System.IO.Directory.Exists(System.Environment.CurrentDirectory + "\\Gartevel7BackUp\\" + ClassDataBaseGartevel7.gartevel_dbGartevel7.Connection.Database))
                {
                    txtPathAddress.Text = System.Environment.CurrentDirectory + "\\Gartevel7BackUp\\" + ClassDataBaseGartevel7.gartevel_dbGartevel7.Connection.Database + "\\";
                }
                else
                {
                    System.IO.Directory.CreateDirectory(System.Environment.CurrentDirectory + "\\Gartevel7BackUp\\" + ClassDataBaseGartevel7.gartevel_dbGartevel7.Connection.Database);
                    txtPathAddress.Text = System.Environment.CurrentDirectory + "\\Gartevel7BackUp\\" + ClassDataBaseGartevel7.gartevel_dbGartevel7.Connection.Database + "\\";
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool DefineDosDevice(int flags, string devname, string path);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int QueryDosDevice(string devname, StringBuilder buffer, int bufSize);

        /// <summary>
        /// Defines the letter, for example 'd' as "D:", as a DOS device name for path; a failed
        /// call throws a Win32Exception carrying the last Win32 error.
        /// </summary>
        public static void MapDrive(char letter, string path)
        {
            if (!DefineDosDevice(0, devName(letter), path))
                throw new Win32Exception();
        }

        /// <summary>
        /// Removes the letter's device definition, throwing a Win32Exception on failure.
        /// </summary>
        public static void UnmapDrive(char letter)
        {
            if (!DefineDosDevice(2, devName(letter), null))
                throw new Win32Exception();
        }

        /// <summary>
        /// Returns the letter's device target with its first four characters dropped; error 2 from
        /// the lookup gives an empty string, and any other failure is reported to ClassExceptions
        /// and also gives an empty string.
        /// </summary>
        public static string GetDriveMapping(char letter)
        {
            try
            {
                StringBuilder sb = new StringBuilder(259);
                if (QueryDosDevice(devName(letter), sb, sb.Capacity) == 0)
                {
                    int err = Marshal.GetLastWin32Error();
                    if (err == 2)
                        return "";
                    throw new Win32Exception();
                }

                return sb.ToString().Substring(4);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return "";
            }
            
        }

        /// <summary>
        /// Upper-cases the letter and appends a colon, so 'e' gives "E:".
        /// </summary>
        static string devName(char letter)
        {
            return new string(char.ToUpper(letter), 1) + ":";
        }
        #endregion
        #region ShareFolderPermission
        /// <summary>
        /// Gives the group "SpecialGroup" an inheritable full-control allow rule on FolderPath,
        /// creates a share through WMI Win32_Share.Create with a security descriptor whose DACL
        /// holds one ACE for that group, then applies the descriptor again with SetShareInfo. A
        /// nonzero ReturnValue from Create raises an exception, which like every failure here is
        /// only passed to ClassExceptions.
        /// </summary>
        public void ShareFolderPermission(string FolderPath, string ShareName, string Description)
        {
            try
            {
                ManagementClass trustee = new ManagementClass(new ManagementPath("Win32_Trustee"), null);
                trustee["Name"] = "SpecialGroup";

                ManagementClass userACE = new ManagementClass(new ManagementPath("Win32_ACE"), null);
                userACE["AccessMask"] = 2032127;
                userACE["AceFlags"] = AceFlags.ObjectInherit | AceFlags.ContainerInherit;
                userACE["AceType"] = AceType.AccessAllowed;
                userACE["Trustee"] = trustee;

                ManagementObject userSecurityDescriptor = new ManagementClass(new ManagementPath("Win32_SecurityDescriptor"), null);
                userSecurityDescriptor["ControlFlags"] = 4;
                userSecurityDescriptor["DACL"] = new object[] { userACE };

                DirectoryInfo dInfo = new DirectoryInfo(FolderPath);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                // PropagationFlags.InheritOnly makes the rule apply to child folders and files,
                // not to the folder itself.
                dSecurity.AddAccessRule(new FileSystemAccessRule("SpecialGroup", FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);

                ManagementClass shareClass = new ManagementClass("Win32_Share");

                ManagementBaseObject inParams = shareClass.GetMethodParameters("Create");
                inParams["Description"] = Description;
                inParams["Name"] = ShareName;
                inParams["Path"] = FolderPath;
                inParams["Type"] = 1;
                inParams["MaximumAllowed"] = null;
                inParams["Password"] = null;
                inParams["Access"] = userSecurityDescriptor;

                ManagementBaseObject outParams = shareClass.InvokeMethod("Create", inParams, null);
                if ((UInt32)outParams.Properties["ReturnValue"].Value != 0)
                    throw new Exception();

                // The share is addressed by its Name key, so ShareName must match the share just
                // created.
                ManagementObject shareObject = new ManagementObject(shareClass.Path + ".Name='" + ShareName + "'");

                shareObject.InvokeMethod("SetShareInfo", new object[] { int.MaxValue, Description, userSecurityDescriptor });
                dInfo.Refresh();
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        #endregion

        /// <summary>
        /// Runs a full backup with the success message shown.
        /// </summary>
        private void btnSaveb_Click(object sender, RoutedEventArgs e)
        {
            backUpSave();
        }
    }
}
