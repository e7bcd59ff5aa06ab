/*
 * Empties the main database and the attachment database while keeping the table groups a caller
 * selects, and offers full backup and restore of both. CreateDB passes the keep flags to
 * DeleteOperation. DeleteOperation builds a keep list for each database, runs one T-SQL wipe
 * script on each, puts back storage row 1 when needed, and then has AccountRemain recompute stored
 * account and customer balances. backUpSave writes one .bak file for each database. Restore and
 * DoWork restore a .bak file into a separate TempDB3 database and log the event in an XML file.
 * The shared con field carries state between these calls.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.fld_Control;
using System.Threading;
using System.Xml.Linq;
using SharedDLL.TranslateLanguage.Classes;
using BTR.Core.Linq;

namespace DataBase
{
    public partial class CreateDatabaseForCirculationInformation
    {
        string strTemp;
        /// <summary>
        /// Shared connection that CreateDB, backUpSave and DoWork each replace; Restore reads
        /// con.Database, so one of those must have set con before Restore runs.
        /// </summary>
        SqlConnection con;
        SqlConnection conDel;
        SqlConnection conDelAttach;
        SqlCommand cmd;
        SqlConnection conAttach;
        SqlCommand cmdAttach;
        SqlCommand cmd2;
        SqlCommand cmdDelete;
        SqlDataReader dr;
        /// <summary>
        /// Keep flags saved by CreateDB; each true flag protects one group of tables from the wipe
        /// in DeleteOperation.
        /// </summary>
        SharedDLL.fld_ControlClass.classes.csKeepData keepData;

        public Asan_dbAsan7 DataBaseAsan { get; set; }

        public Asan_dbAsan7 DataBaseAsanTemp { get; set; }

        public Asan_dbAttachmentDataContext FileAttachDataBaseAsan { get; set; }

        private UcProgressbar ucprogressBar { get; set; }

        /// <summary>
        /// Stores the flags, points con at the main database and hands the flags to
        /// DeleteOperation; any exception is passed to the shared exception handler instead of
        /// reaching the caller.
        /// </summary>
        public void CreateDB(SharedDLL.fld_ControlClass.classes.csKeepData _keepData)
        {
            try
            {
                keepData = _keepData;
                var conAsan = SharedDLL.SharedClassStatic.AsanConnectionString;
                var conAttachAsan = SharedDLL.SharedClassStatic.AsanAttachConnectionString;

                con = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
                var Database = SharedDLL.SharedClassStatic.DataBaseName;
                DeleteOperation(keepData);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Wipes the main database and then the attachment database, each in its own try block, so
        /// a failure in the first still lets the second run; the balance rebuild runs between the
        /// two.
        /// </summary>
        private void DeleteOperation(SharedDLL.fld_ControlClass.classes.csKeepData keepdataClass)
        {
            try
            {
                // Each group starts as the string literal 'null', a plain string and not SQL NULL,
                // so the NOT IN list stays valid when a group is off; that entry matches only a
                // table literally named null.
                string attribute = "'null',";
                string bank = "'null',";
                string cash = "'null',";
                string customer = "'null',";
                string groupaccount = "'null',";
                string groupvisitor = "'null',";
                string Payroll = "'null',";
                string PrimaryFloatCoding = "'null',";
                string Produce = "'null',";
                string product = "'null',";
                string storage = "'null',";
                string titlesale = "'null',";
                string typeaccount = "'null',";
                string visitor = "'null',";

                // Collects ISNULL(OBJECT_ID(...),0) entries only for the groups that are kept; the
                // reseed step uses it to skip reseeding kept tables.
                string listofInclude = "";
                if (keepdataClass.attribute)
                {
                    attribute = "'Attribute','AttributeValue',";
                    // Example: with only bank kept, bank becomes 'bank', and listofInclude gets
                    // ISNULL(OBJECT_ID(''bank''),0), with doubled quotes ready for the nested
                    // sp_MSforeachtable string.
                    listofInclude += getSqlCommand(attribute);
                }
                if (keepdataClass.bank)
                {
                    bank = "'bank',";
                    listofInclude += getSqlCommand(bank);
                }
                if (keepdataClass.cash)
                {
                    cash = "'cash',";
                    listofInclude += getSqlCommand(cash);
                }
                if (keepdataClass.customer)
                {
                    customer = "'Customer','CustomerType','CustomerTell','CustomerAddress','CustomerAccessUser','CustomerAccountNum','CustomerException','CustomerGroup',";
                    listofInclude += getSqlCommand(customer);
                }
                if (keepdataClass.groupaccount)
                {
                    groupaccount = "'AccountGroup',";
                    listofInclude += getSqlCommand(groupaccount);
                }
                if (keepdataClass.groupvisitor)
                {
                    groupvisitor = "'VisitorGroup',";
                    listofInclude += getSqlCommand(groupvisitor);
                }
                if (keepdataClass.Payroll)
                {
                    Payroll = "'PayRollSetShiftPublic','PayRollSetShiftPrivate','PayRollLegalStatusPrivate','PayRollLegalStatusPublic','PayRollPersonal','PayRollPerson','PayRollLoanName','PayRollMobile','PayRollSetShiftCyclic','PayRollSettingSystem','PayRollTax','PayRollTAXCOMPANY','PayRollTell','PayRollTellCompany','PayRollVacationsPrivate','PayRollVacationsPublic','PayRollEmployment',";
                    listofInclude += getSqlCommand(Payroll);
                }

                if (keepdataClass.primaryfloatcoding)
                {
                    PrimaryFloatCoding = "'PrimaryFloatCodingDefaultValue',";
                    listofInclude += getSqlCommand(PrimaryFloatCoding);
                }
                if (keepdataClass.Produce)
                {
                    Produce = "'ProduceDetail','ProduceHeader',";
                    listofInclude += getSqlCommand(Produce);
                }
                if (keepdataClass.product)
                {
                    product = "'Product','ProductAttribute','ProductCost','ProductCostCurrency','ProductDescription','ProductDesign','ProductDiscount','ProductFeeBuyDetail','ProductFeeBuyHeader','ProductGroup','ProductModel','ProductProduce','ProductSerial','ProductSerialAnbardari','ProductSerialCurr','ProductSize',";
                    listofInclude += getSqlCommand(product);
                }
                if (keepdataClass.storage)
                {
                    storage = "'Storage',";
                    listofInclude += getSqlCommand(storage);
                }
                if (keepdataClass.titlesale)
                {
                    titlesale = "'TitlePriceList',";
                    listofInclude += getSqlCommand(titlesale);
                }
                if (keepdataClass.typeaccount)
                {
                    typeaccount = "'AccountType','AccountStatus',";
                    listofInclude += getSqlCommand(typeaccount);
                }
                if (keepdataClass.visitor)
                {
                    visitor = "'visitor','VisitorProductPercent',";
                    listofInclude += getSqlCommand(visitor);
                }
                // These tables are always kept, whatever the flags say. The string has no trailing
                // comma, so it closes both the NOT IN list and the concatenation of groups passed
                // as {0}.
                string StaticTable = "'AccessUser','AllBank','AllControl','CityZone','CodeConfig','Coding','Company','CurrencyUnit','DocumentType','Event','FinancialRatio','Option','PayRollCompany','PayrollConfig','PayRollJobList','PayRollSettingManager','PayRollTool','Refer','ReferDataGrid','ServerSetting','SettingGeneral','SettingProductCustomer','TextValueTable','Unit','User','UserOption','UsersGroup','ShortCutKey','floatCode','Commerce','CarDrivers','Hamel','CheckState','CommercialCard','Distribution','SecretaryAdminMessage','FactorGroup','MessageFrame','SizePrices','Sizes','SecretaryMessage'";
                listofInclude += getSqlCommand(StaticTable);
                conDel = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
                // Script order: turn off every foreign key so deletes can run in any order, build
                // one Delete From statement for each user table not in {0} and execute it, turn
                // the keys back on, then reseed identity to 0 on every table whose OBJECT_ID is
                // not in the kept list. After that reseed, an emptied table's next row gets 0 plus
                // its increment. The ISNULL wraps keep a kept table that does not exist at 0
                // rather than NULL, because one NULL in NOT IN would stop every table from being
                // reseeded.
                var Command = new SqlCommand(string.Format(
                        @"EXEC sp_MSforeachtable 'ALTER TABLE ? NOCHECK CONSTRAINT ALL' DECLARE @strSQL Varchar(MAX) = '';SELECT @strSQL = @strSQL + 'Delete From ' + QUOTENAME(name) + '; 'FROM sys.objects WHERE type = 'U'AND name NOT IN({0})ORDER BY name;SELECT @strSQL;execute(@strSQL) EXEC sp_MSforeachtable 'ALTER TABLE ? CHECK CONSTRAINT ALL' EXEC sp_MSforeachtable 'IF OBJECT_ID(''?'') NOT IN (" + listofInclude.TrimEnd(' ', ',') + "  )DBCC CHECKIDENT('' ? '' , RESEED, 0)'"
            ,
                        attribute + bank + cash + customer + groupaccount + groupvisitor
                        + Payroll
                        + PrimaryFloatCoding + Produce + product + storage + titlesale + typeaccount + visitor
                        + StaticTable));
                conDel.Open();
                Command.Connection = conDel;
                try
                {
                    Command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // -2146232060 is the HResult that SqlException carries. Any SqlException from
                    // the wipe is therefore taken as partial success, and the error is not shown.
                    if (ex.HResult != -2146232060)
                    {
                        SharedDLL.ClassExceptions.exeption(ex, " ");
                    }
                }
                // When the Storage group was not kept, storage row 1 is put back so the program
                // still has a store to use, after a clean wipe as after a partial one.
                if (!keepdataClass.storage)
                {
                    var command = new SqlCommand(string.Format(@" SET IDENTITY_INSERT [dbo].[Storage] ON insert into Storage(Storage_ID, Storage_Name)values(1, N'فروشگاه')"

                        ));
                    command.Connection = conDel;
                    command.ExecuteNonQuery();
                }
                conDel.Close();
                // Runs only when the wipe and the optional storage insert did not throw; an
                // exception from the storage insert jumps to the outer catch and skips the balance
                // rebuild.
                AccountRemain();

            }
            catch (Exception ex)
            {
                // Uses the same SqlException filter as the inner catch, so SQL errors from the
                // storage insert or the balance step are not shown.
                if (ex.HResult != -2146232060)
                {
                    SharedDLL.ClassExceptions.exeption(ex, " ");
                }
            }
            // Separate block so the attachment database is wiped even after a failure in the main
            // database.
            try
            {
                // Tables kept in the attachment database; no flags apply here, and the same string
                // serves as the NOT IN list and as the source of the reseed exclusions.
                string staticTables = "'CustomerPicture','ProductPicture','Refer_Report','ReportFile','AttachmentFile'";
                string listofIncludeAttachment = "";
                listofIncludeAttachment += getSqlCommand(staticTables);

                conDelAttach = new SqlConnection(ClassDataBaseAsan7.ConnectionAttach);
                var CMDAttachDelete = new SqlCommand(string.Format(
                            @"EXEC sp_MSforeachtable 'ALTER TABLE ? NOCHECK CONSTRAINT ALL' DECLARE @strSQL Varchar(MAX) = '';SELECT @strSQL = @strSQL + 'Delete From ' + QUOTENAME(name) + '; 'FROM sys.objects WHERE type = 'U'AND name NOT IN({0})ORDER BY name;SELECT @strSQL;execute(@strSQL) EXEC sp_MSforeachtable 'ALTER TABLE ? CHECK CONSTRAINT ALL' EXEC sp_MSforeachtable 'IF OBJECT_ID(''?'') NOT IN (" + listofIncludeAttachment.TrimEnd(' ', ',') + "  )DBCC CHECKIDENT('' ? '' , RESEED, 0)'"
                            , staticTables
                ));

                conDelAttach.Open();
                CMDAttachDelete.Connection = conDelAttach;
                try
                {
                    CMDAttachDelete.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    if (ex.HResult != -2146232060)
                    {
                        SharedDLL.ClassExceptions.exeption(ex, " ");
                    }
                }
                conDelAttach.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }

        /// <summary>
        /// Recomputes each non-recycled account's and customer's balance from the accounting
        /// document lines and stores it in Coding_Remained and Customer_Remained. The results are
        /// written back through the data context.
        /// </summary>
        public void AccountRemain()
        {
            try
            {
                using (AccountingDataContextDataContext context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<csReportResult> lstReportResultTemp = new List<csReportResult>();

                    // Account rows that need checking are added to the lstAllResult field, which
                    // is replaced on every call.
                    lstAllResult = new List<csReportResult>();
                    int rowss = 0;
                    // Recycled rows are those with the flag set to true. Rows with false or null
                    // are included, and document lines are filtered by their parent document's
                    // flag.
                    var allAccount = context.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();
                    var allcustomer = context.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                    var allDocs = context.AccountingDocDetails.Where(w =>
                        w.AccountingDocument.AccountingDocument_Recycle == false ||
                        w.AccountingDocument.AccountingDocument_Recycle == null).ToList();

                    #region حساب تفضیلی
                    // Typed null used only to give the conditional a decimal? type.
                    decimal? d = null;
                    // Balance = sum of debtor amounts minus sum of creditor amounts, each
                    // multiplied by CurrencyPrice only when CurrencyID > 1 (price 1 when missing).
                    // Example: debtor 100 at currency 2 with price 3 gives 300, creditor 50 at
                    // currency 1 gives 50, so the balance is 250. A group join gives an empty
                    // group, not null, so an account with no lines gets 0.
                    var resultjoin = (from ac in allAccount
                                     join dc in allDocs on ac.Coding_Coding equals dc.AccountingDocDetail_Coding into lstnew
                                     select new
                                     {
                                         Code = ac.Coding_Coding,
                                         ID = ac.Coding_ID,
                                         acount = lstnew == null ? d : lstnew.Sum(s => (s.AccountingDocDetail_DebtorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1))
                                     - lstnew.Sum(s => (s.AccountingDocDetail_CreditorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1))
                                     }).ToList();
                    // Joins back on the code to reach the tracked Coding entity and keeps only
                    // accounts whose stored balance differs from the computed one.
                    var other2 = resultjoin.Join(
                                 allAccount,
                                 ap => ap.Code,
                                 p => p.Coding_Coding,
                                 (ap, p) => new
                                 {
                                     ap = ap,
                                     p = p
                                 })
                            .Where(a =>
                            (
                             a.p.Coding_Remained != a.ap.acount
                             )
                            );
                    // The assignment in Remind writes the new balance into the tracked entity, and
                    // Remind gets that value. ToList is what runs these assignments, so
                    // SubmitChanges later sees them as changes.
                    var result2 = (from a in other2
                                   select new csReportResult()
                                   {
                                       // The row counter is shared with the customer section, so
                                       // customer rows continue the numbering after the account
                                       // rows.
                                       Row = ++rowss,
                                       Description = Lang.ChangLanguage("Message.Account", "حساب") + " " + a.p.Coding_Coding + " " + a.p.Coding_Title + " " + Lang.ChangLanguage
                        ("Message.Check", "را بررسی نمایید") + " ",
                                       Remind = a.p.Coding_Remained = a.ap.acount,
                                   }
                               ).ToList();

                    lstAllResult.AddRange(result2);

                    #endregion

                    #region مشتری

                    // Same balance formula, but document lines are matched to customers by
                    // AccountingDocDetail_Customer_ID instead of by account code.
                    var resultjoin2 = (from ac in allcustomer
                                      join dc in allDocs on ac.Customer_ID equals dc.AccountingDocDetail_Customer_ID into lstnew
                                      select new
                                      {
                                          customerID = ac.Customer_ID,
                                          ID = ac.Customer_ID,
                                          acount = lstnew == null ? d : lstnew.Sum(s => (s.AccountingDocDetail_DebtorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1))
                                      - lstnew.Sum(s => (s.AccountingDocDetail_CreditorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1))
                                      }).ToList();
                    var other2customer = resultjoin2.Join(
                                 allcustomer,
                                 ap => ap.customerID,
                                 p => p.Customer_ID,
                                 (ap, p) => new
                                 {
                                     ap = ap,
                                     p = p
                                 })
                            .Where(a => (a.p.Customer_Remained != a.ap.acount)
                            );
                    // As with accounts, building this list writes the new Customer_Remained into
                    // each mismatched customer; the list itself is not added to lstAllResult.
                    var result2customer = (from a in other2customer
                                           select new csReportResult()
                                           {
                                               Row = ++rowss,
                                               Description = Lang.ChangLanguage("Message.Account", "حساب") + " " + a.p.Customer_CustomerCode + " " + a.p.Customer_family + " " + Lang.ChangLanguage
                        ("Message.Check", "را بررسی نمایید") + " ",
                                               Remind = a.p.Customer_Remained = a.ap.acount,
                                           }
                               ).ToList();

                    #endregion

                    context.Codings.UpdateBatch<Coding>(context.Codings, x => new Coding { Coding_Remained = x.Coding_Remained });

                    context.Customers.UpdateBatch<Customer>(context.Customers, x => new Customer { Customer_Remained = x.Customer_Remained });
                    // Sends the balance changes made during the projections to the database, then
                    // calls the sp_UpdateProductLastFeeAllProduct procedure through the shared
                    // data context.
                    context.SubmitChanges();
                    SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_UpdateProductLastFeeAllProduct();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Turns a comma-separated list of quoted names into ISNULL(OBJECT_ID(...),0) entries, each
        /// ending with ", ". Example: "'Storage'," gives " ISNULL(OBJECT_ID(''Storage''),0), ". The
        /// quotes double because the name already carries its own quotes inside '{0}'.
        /// </summary>
        private string getSqlCommand(string tables)
        {
            string result = "";
            string[] tablecommand = tables.Split(',');
            foreach (string table in tablecommand)
            {
                // The trailing comma of every group leaves an empty last piece, and this check
                // drops it.
                if (table.ToString().Trim() != "")
                    result += string.Format(@" ISNULL(OBJECT_ID('{0}'),0), ", table);
            }
            return result;
        }

        /// <summary>
        /// Backs up the current database and its "_Attachment" companion into Mypath, creating the
        /// folder if needed, and stores both file paths in fields. doNotShowMessage is not read
        /// here.
        /// </summary>
        public void backUpSave(bool doNotShowMessage = false)
        {
            try
            {
                con = new SqlConnection(ClassDataBaseAsan7.ConnectionString);

                con.Open();
                string filename=null;

                if (!Directory.Exists(Mypath))
                {
                    Directory.CreateDirectory(Mypath);
                }

                // The file is named after the database of the connection string, for example
                // Mypath\MyDb.bak. Without INIT, BACKUP adds a new backup set when the file
                // already exists.
                filename = Mypath + "\\" + con.Database.ToString() + ".bak";

                databaseAsliPath = filename;
                // A ] in the database name is doubled so the name stays inside its brackets; the
                // disk path goes in as a parameter.
                cmd = new SqlCommand(@"Backup database [" + con.Database.ToString().Replace("]", "]]") + @"] to  DISK= @disk", con);
                cmd.Parameters.AddWithValue("@disk", filename);
                cmd.ExecuteNonQuery();
                con.Close();
                ClassSettings settings = new ClassSettings();
                con.Open();
                var filenameAttachment = Mypath + "\\" + con.Database.ToString() + "_Attachment.bak";


                // The attachment backup uses the main connection and addresses the database by
                // name, main name plus "_Attachment", so that database must exist on the same
                // server.
                cmdAttach = new SqlCommand(@"Backup database [" + (con.Database.ToString() + "_Attachment").Replace("]", "]]") + @"] to  DISK= @disk", con);
                cmdAttach.Parameters.AddWithValue("@disk", filenameAttachment);

                databaseAttachmentPath = filenameAttachment;
                cmdAttach.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Restores the main database's .bak file from Mypath through DoWork; if the file is
        /// missing, it returns without a message.
        /// </summary>
        private void Restore()
        {
            // The extension is taken from a path built with ".bak", so the check always sees
            // ".bak".
            string fileExt = System.IO.Path.GetExtension(Mypath + "\\" + con.Database.ToString() + ".bak");
            if (fileExt == ".bak")
            {
                try
                {
                    if (!File.Exists(Mypath + "\\" + con.Database.ToString() + ".bak"))
                    {
                        return;
                    }
                    DoWork(Mypath + "\\" + con.Database.ToString() + ".bak");
                }
                catch (Exception ex)
                {
                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
            }
            else
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.Incorrect Extension Selected File", "فایل انتخاب شده صحیح نمی باشد"), "", MessageBoxButton.OK);
            }

        }
        /// <summary>
        /// Restores the given .bak file into a database named TempDB3, not over the source
        /// database. Paths containing "Attachment" are read through the attachment connection;
        /// others go through the main connection.
        /// </summary>
        public void DoWork(string _path)
        {

            try
            {
                if (_path.Contains("Attachment"))
                    con = new SqlConnection(ClassDataBaseAsan7.Attachment_DataBase.Connection.ConnectionString);
                else
                    con = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
                con.Open();
                //بازیابی در یک دیتابیس موقت
                string tempurarydatabasename = "TempDB3";
                // Reads the SQL Server install folder from the registry through
                // xp_instance_regread, so the new data and log files go in that instance's DATA
                // folder.
                cmd = new SqlCommand(
                    "declare @rc int, @dir nvarchar(4000) " +
                    " exec @rc = master.dbo.xp_instance_regread  N'HKEY_LOCAL_MACHINE', " +
                    @"N'Software\Microsoft\MSSQLServer\Setup', N'SQLPath', " +
                    " @dir output, 'no_output' " +
                    "select @dir AS InstallationDirectory", con);
                string mySqlMainPath = cmd.ExecuteScalar().ToString() + @"\DATA\";
                string filepath = mySqlMainPath + tempurarydatabasename + ".mdf";
                string logFillPath = mySqlMainPath + tempurarydatabasename + "_log.ldf";

                cmd = new SqlCommand(@"RESTORE FILELISTONLY FROM DISK = @path", con);
                cmd.Parameters.AddWithValue("@path", _path);
                // FILELISTONLY lists every file in the backup; the first data file and the first
                // log file give the logical names to move.
                string xxx = null, logLogicalName = null;
                using (dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var fileType = Convert.ToString(dr["Type"]);
                        if (fileType == "D" && xxx == null)
                            xxx = Convert.ToString(dr["LogicalName"]);
                        else if (fileType == "L" && logLogicalName == null)
                            logLogicalName = Convert.ToString(dr["LogicalName"]);
                    }
                }
                // Closes other sessions on TempDB3 so it can be dropped. The USE master in that
                // script stays in effect on con, so the DROP and RESTORE below do not run from
                // inside TempDB3.
                KillConnectionsToTheDatabase("TempDB3", con);
                Thread.Sleep(1000);
                // TempDB3 is dropped only when it already exists. REPLACE allows the restore to
                // overwrite files left behind.
                cmd = new SqlCommand(
           "IF DB_ID('" + tempurarydatabasename + "') IS NOT NULL DROP DATABASE " + tempurarydatabasename + "; " +
           "RESTORE DATABASE " + tempurarydatabasename
           + " FROM DISK = @path "
           + "WITH " +
           " FILE = 1, " +
           " MOVE @dataName TO @dataFile, " +
           " MOVE @logName TO @logFile, " +
           " NOUNLOAD, " +
           " REPLACE, " +
           " STATS = 5", con);
                cmd.Parameters.AddWithValue("@path", _path);
                cmd.Parameters.AddWithValue("@dataName", Convert.ToString(xxx));
                cmd.Parameters.AddWithValue("@dataFile", filepath);
                cmd.Parameters.AddWithValue("@logName", logLogicalName);
                cmd.Parameters.AddWithValue("@logFile", logFillPath);
                cmd.ExecuteNonQuery();
                con.Close();
                Thread.Sleep(1000);

                // Adds a Restore entry to RestoreLog.xml in the current directory. If the file or
                // its Restores root is missing, the exception goes to the handler after the
                // restore has already finished.
                var doc = XDocument.Load(Environment.CurrentDirectory + @"\RestoreLog.xml");
                XElement FormLayout = doc.Element("Restores");
                FormLayout.Add(
                                    new XElement("Restore",
                                          new XElement("DateTime", DateTime.Now.ToString()),
                                          new XElement("DataBaseName", tempurarydatabasename)
                                    )
                                );
                doc.Save(Environment.CurrentDirectory + @"\RestoreLog.xml");
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }

        }
        /// <summary>
        /// Ends every session attached to the named database. If the database does not exist, db_id
        /// returns NULL, no rows match, and an empty string is executed.
        /// </summary>
        private void KillConnectionsToTheDatabase(string databaseName, SqlConnection connection)
        {
            try
            {
                // The name is formatted straight into the SQL and limited to VARCHAR(50); each
                // session id is converted to at most five characters to build "kill n;"
                // statements.
                string sql = string.Format(@"
             USE master; 
             DECLARE @databaseName VARCHAR(50);
             SET @databaseName = '{0}';
             declare @kill varchar(8000) = '';
             select @kill=@kill+'kill '+convert(varchar(5),spid)+';'
             from master..sysprocesses 
             where dbid=db_id(@databaseName);
             exec (@kill);", databaseName);
                using (var command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Empties every table in the main database with no keep list, unlike DeleteOperation, then
        /// reseeds identities to 0.
        /// </summary>
        public void DeleteDatabase()
        {
            try
            {
                con = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
                con.Open();
                // Order matters: foreign keys are turned off before the deletes and back on
                // afterwards. IDENTITY_INSERT is then set OFF on every table that has an identity
                // column.
                cmdDelete = new SqlCommand(@"EXEC sp_MSforeachtable 'ALTER TABLE ? NOCHECK CONSTRAINT ALL' EXEC sp_MSForEachTable 'DELETE FROM ?'" +
                    "EXEC sp_MSForEachTable 'DBCC CHECKIDENT (''?'' , RESEED, 0)'" +
                    "EXEC sp_MSForEachTable 'ALTER TABLE ? CHECK CONSTRAINT ALL'" +
                    "EXEC sp_MSForEachTable 'IF OBJECTPROPERTY(OBJECT_ID(''?''), ''TableHasIdentity'') = 1 SET IDENTITY_INSERT ? OFF'", con);
                cmdDelete.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }
        /// <summary>
        /// Same full wipe as DeleteDatabase, applied to the attachment database through its own
        /// connection.
        /// </summary>
        public void DeleteAttachment()
        {
            try
            {
                conAttach = new SqlConnection(ClassDataBaseAsan7.ConnectionAttach);
                conAttach.Open();
                cmdAttach = new SqlCommand(@"EXEC sp_MSforeachtable 'ALTER TABLE ? NOCHECK CONSTRAINT ALL' EXEC sp_MSForEachTable 'DELETE FROM ?'" +
                    "EXEC sp_MSForEachTable 'DBCC CHECKIDENT (''?'' , RESEED, 0)'" +
                    "EXEC sp_MSForEachTable 'ALTER TABLE ? CHECK CONSTRAINT ALL'" +
                    "EXEC sp_MSForEachTable 'IF OBJECTPROPERTY(OBJECT_ID(''?''), ''TableHasIdentity'') = 1 SET IDENTITY_INSERT ? OFF'", conAttach);
                cmdAttach.ExecuteNonQuery();
                conAttach.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }
    }
}
