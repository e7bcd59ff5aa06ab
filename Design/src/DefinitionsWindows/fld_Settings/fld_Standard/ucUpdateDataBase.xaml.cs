/*
 * Brings the connected SQL Server database up to date when the control is constructed. If
 * CreateDBText\EventText.txt exists under the working directory, the constructor reloads the Event
 * table from bulk-insert files, and also the AllControl and refer tables when their files exist.
 * Around that reload it drops and re-adds the foreign keys that point at those tables, and it
 * keeps the shortcutkey rows in memory. It then runs testc, which compares the LINQ to SQL model
 * with the live schema through GetFields and GetTables and issues ALTER or CREATE TABLE
 * statements. After that it seeds fixed CodeConfig rows, refreshes stored procedures and seeds a
 * default ServerSetting row. Most steps log their own exceptions through ClassExceptions and carry
 * on, so one failing step does not stop the ones after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using AccountingDataContext;
using DataBase;
using DataBase.SaveToDatabase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    /// <summary>
    /// Interaction logic for ucUpdateDataBase.xaml
    /// </summary>
    public partial class ucUpdateDataBase : UserControl
    {
        /// <summary>
        /// Collects the model table names seen by testc; a table missing from the database is added
        /// twice, once at the start of its loop pass and once in the create branch.
        /// </summary>
        List<string> ModelString = new List<string>(); 
        /// <summary>
        /// Table names read from sys.tables; GetTables appends to this list and returns it, so
        /// GetFields assigns the same list back to itself.
        /// </summary>
        List<string> tablessq = new List<string>();
        List<string> tbmo = new List<string>(); 

        public ucUpdateDataBase()
        {
            try
            { 
                InitializeComponent();
                
                try
                {
                    // The connection is opened only when EventText.txt is present; without that
                    // file the whole reload below is skipped and control goes straight on to
                    // testc.
                    SqlConnection con = new SqlConnection(ClassDataBaseGartevel7.ConnectionString);
                
                    if (File.Exists(Environment.CurrentDirectory + "\\CreateDBText\\EventText.txt"))
                    { 
                        con.Open();
                        try
                        {
                            // Event_EventLog is dropped first so the Event rows can be deleted and
                            // replaced while EventLog still points at old IDs; a failure here, for
                            // example when the constraint is already gone, is logged and the
                            // reload continues.
                            SqlCommand comanddropconstraintevent = new SqlCommand("ALTER TABLE " + SqlName(con.Database) + ".[dbo].[EventLog] DROP CONSTRAINT [Event_EventLog]", con);
                            comanddropconstraintevent.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                        

                        SqlTransaction allControlTran = null;
                        try
                        {
                            try
                            {
                                // The shortcut rows are copied into memory before the table is
                                // truncated, because the finally block below writes them back
                                // after AllControl has been reloaded.
                                GetShortCut();
                                SqlCommand comanddelshortcut = new SqlCommand("TRUNCATE TABLE " + SqlName(con.Database) + ".[dbo].[shortcutkey] ", con);
                                comanddelshortcut.ExecuteNonQuery();

                                // Both possible AllControl constraints are dropped only if they
                                // exist, so repeated runs do not fail here; OBJECT_ID finds them
                                // because constraints are schema objects.
                                SqlCommand constr1 =new SqlCommand("IF OBJECT_ID('AllControl_ShortCutKey') IS NOT NULL ALTER TABLE " + SqlName(con.Database) + ".[dbo].[shortcutkey] drop constraint AllControl_ShortCutKey",con); 
                                constr1.ExecuteNonQuery();
                                SqlCommand constr2 =new SqlCommand("IF OBJECT_ID('AllControl_ShortCutKey1') IS NOT NULL ALTER TABLE [dbo].[shortcutkey] DROP CONSTRAINT AllControl_ShortCutKey1",con); 
                                constr2.ExecuteNonQuery();
 
                                // AllControl is emptied and reloaded only when this file exists.
                                // A failed reload is rolled back, so the current rows stay.
                                if (File.Exists(Environment.CurrentDirectory + "\\CreateDBText\\setlstAllControltxt.txt"))
                                {
                                    allControlTran = con.BeginTransaction();
                                    SqlCommand comanddelAllControl =new SqlCommand("TRUNCATE TABLE " + SqlName(con.Database) + ".[dbo].[AllControl] ",con, allControlTran);
                                    comanddelAllControl.ExecuteNonQuery();
                                    // KEEPIDENTITY makes any identity column take the values in
                                    // the file rather than newly generated ones, so IDs such as
                                    // those the saved shortcuts refer to stay as written. The
                                    // directory is passed through SqlText because it sits inside
                                    // quoted literals.
                                    SqlCommand command = new SqlCommand("BULK INSERT " + SqlName(con.Database) + ".[dbo].[AllControl] FROM '" + SqlText(Environment.CurrentDirectory) + "\\CreateDBText\\setlstAllControltxt.txt'  WITH  (FORMATFILE='" + SqlText(Environment.CurrentDirectory) + "\\CreateDBText\\AllControl.fmt', KEEPIDENTITY)",con, allControlTran);
                                    command.ExecuteNonQuery();
                                    allControlTran.Commit();
                                }

                                //constraint
                                SqlCommand commandConstraint = new SqlCommand(
                                    "ALTER TABLE " + SqlName(con.Database) +
                                    ".[dbo].[ShortCutKey] WITH CHECK ADD CONSTRAINT[AllControl_ShortCutKey] FOREIGN KEY([ShortCut_ControlID]) REFERENCES[dbo].[AllControl] ([Control_ID]) ",
                                    con);
                                // The foreign key is re-added while shortcutkey is still empty, so
                                // WITH CHECK has no rows to validate; the rows written back by
                                // SetShortCut are then checked against the freshly loaded
                                // AllControl.
                                commandConstraint.ExecuteNonQuery();

                            }
                            catch (Exception ex)
                            {
                                // A transaction that has committed or rolled back has a null
                                // Connection, so only a reload still in flight is rolled back; the
                                // shortcutkey truncate ran outside this transaction and is
                                // restored by the finally block instead.
                                if (allControlTran != null && allControlTran.Connection != null) allControlTran.Rollback();
                                ClassExceptions.exeption(ex, "");
                            }
                        }
                        finally
                        {
                            // Runs whether or not the reload succeeded and writes the saved
                            // shortcut rows back into the emptied table. If it throws, the
                            // exception leaves this finally and reaches the catch around the
                            // reload, skipping the Event and refer steps.
                            SetShortCut();
                        }
                        
                        
                       

                        try
                        {
                            // Event_AccessUser is the second foreign key into Event; it is dropped
                            // for the same reason as Event_EventLog.
                            SqlCommand comanddropconstrainteventaccess = new SqlCommand("ALTER TABLE " + SqlName(con.Database) + ".[dbo].[AccessUser] DROP CONSTRAINT [Event_AccessUser]", con);
                            comanddropconstrainteventaccess.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                        

                        // The delete and the bulk insert share one transaction, so a failed insert
                        // also rolls back the delete and the old Event rows stay; if the delete
                        // itself fails, the insert still runs in the same transaction.
                        SqlTransaction eventTran = con.BeginTransaction();
                        try
                        {
                            SqlCommand comanddropevent = new SqlCommand("Delete FROM " + SqlName(con.Database) + ".[dbo].[Event]", con, eventTran);
                            comanddropevent.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                        

                        try
                        {
                            SqlCommand comandbulkevent = new SqlCommand("BULK INSERT " + SqlName(con.Database) + ".[dbo].[Event] FROM '" + SqlText(Environment.CurrentDirectory) + "\\CreateDBText\\EventText.txt'  WITH  (FORMATFILE='" + SqlText(Environment.CurrentDirectory) + "\\CreateDBText\\event.fmt')", con, eventTran);
                            comandbulkevent.ExecuteNonQuery();
                            eventTran.Commit();
                        }
                        catch (Exception ex)
                        {
                             // Connection is null once the transaction has committed or rolled
                             // back, so this check avoids a second rollback.
                             if (eventTran.Connection != null) eventTran.Rollback();
                             ClassExceptions.exeption(ex, "");
                        }
                      

                        try
                        {
                            // WITH CHECK validates existing EventLog rows against the newly loaded
                            // Event IDs; if any row points at an ID no longer present, SQL Server
                            // rejects the constraint and it stays absent, with only the log entry
                            // to show it.
                            SqlCommand comandbuildconstraintevent = new SqlCommand("ALTER TABLE " + SqlName(con.Database) + ".[dbo].[EventLog] WITH CHECK ADD CONSTRAINT[Event_EventLog] FOREIGN KEY([EventLog_EventID]) REFERENCES[dbo].[Event] ([Event_ID]) ", con);
                            comandbuildconstraintevent.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                             ClassExceptions.exeption(ex, "");
                        }

                        try
                        {
                            // CHECK CONSTRAINT enables the constraint for later inserts and
                            // updates. It has its own try, so it is still attempted after a failed
                            // ADD; in that case it fails as well and is logged.
                            SqlCommand comandbuildconstraintevent = new SqlCommand("ALTER TABLE " + SqlName(con.Database) + ".[dbo].[EventLog] CHECK CONSTRAINT [Event_EventLog] ", con);
                            comandbuildconstraintevent.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                             ClassExceptions.exeption(ex, "");
                        }
                    
                   
                        try
                        {
                            // The same two steps for AccessUser: add the key with validation, then
                            // enable it.
                            SqlCommand comandbuildconstrainteventaccessu = new SqlCommand("ALTER TABLE " + SqlName(con.Database) + ".[dbo].[AccessUser] WITH CHECK ADD CONSTRAINT[Event_AccessUser] FOREIGN KEY([AccessUsers_EventID]) REFERENCES[dbo].[Event] ([Event_ID]) ", con);
                            comandbuildconstrainteventaccessu.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                             ClassExceptions.exeption(ex, "");
                        }


                        try
                        {
                            SqlCommand comandbuildconstrainteventaccessu = new SqlCommand("ALTER TABLE " + SqlName(con.Database) + ".[dbo].[AccessUser] CHECK CONSTRAINT [Event_AccessUser] ", con);
                            comandbuildconstrainteventaccessu.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                             ClassExceptions.exeption(ex, "");
                        }


                        SqlTransaction referTran = null;
                        try
                        {
                            // refer is truncated only when its replacement file is present, so a
                            // missing file leaves the current rows alone. A failed reload is
                            // rolled back, so the current rows stay.
                            if (File.Exists(Environment.CurrentDirectory+"\\createdbtext\\setlstrefertxt.txt"))
                            {
                                referTran = con.BeginTransaction();
                                SqlCommand comandcle =
                                    new SqlCommand("truncate table "+SqlName(con.Database)+".[dbo].[refer]",
                                        con, referTran);
                                comandcle.ExecuteNonQuery();

                                SqlCommand comand = new SqlCommand(
                                    "bulk insert " + SqlName(con.Database) + ".[dbo].[Refer] from '" + SqlText(Environment.CurrentDirectory) +
                                    "\\createdbtext\\setlstrefertxt.txt'  with  (formatfile='" + SqlText(Environment.CurrentDirectory) +
                                    "\\createdbtext\\refer.fmt')", con, referTran);
                                comand.ExecuteNonQuery(); 
                                referTran.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                             if (referTran != null && referTran.Connection != null) referTran.Rollback();
                             ClassExceptions.exeption(ex, "");
                        } 
                        // testc opens its own connection, so this one is closed before it runs.
                        con.Close();
                    }
                }
                catch (Exception ex)
                {
                     ClassExceptions.exeption(ex, "");
                } 
                // testc runs whether or not the reload files were present, so model changes reach
                // the schema even when no reload took place.
                testc();

                UpdateDataBaseAttachment Att = new UpdateDataBaseAttachment();
                Att.testc();

                csGartevelMessageBox.ShowBaloon("جداول برنامه به‌روز شد", "");

                // Runs after testc, so any CodeConfig columns that testc added already exist when
                // these rows are inserted.
                FillCodeConfig();
                bool a = new csUpdateSpSQl().UpdateSpSql();
                if (a)
                {
                    csGartevelMessageBox.Show("پروسیجرهای برنامه به‌روز شد", "", MessageBoxButton.OK, MessageBoxImage.None);
                }
                new csUpdateSpSQl().UpdateTxt();

                new RepositoryService().GetlistSettingsGeneral(SharedClassStatic.USID);


                #region ServerSetting
                try
                { 
                    using (var con = new SqlConnection(ClassDataBaseGartevel7.ConnectionString))
                    {
                        con.Open();
                        // The IF NOT EXISTS guard inserts only when ServerSetting has no rows at
                        // all, so an existing row is never replaced; the default row has an empty
                        // connection string and UserID 1.
                        SqlCommand com = new SqlCommand(
                            "IF Not EXISTS (SELECT * FROM [ServerSetting]) insert into [ServerSetting] (ServerAddress,ConnectionString,UserID) values ('http://ServerAddress:Port','',1)",
                            con);

                        com.ExecuteNonQuery();

                        con.Close();
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region ShortCutKeys
        /// <summary>
        /// Snapshot of the shortcutkey rows, taken by GetShortCut and consumed by SetShortCut; it
        /// is set to null after a successful write-back.
        /// </summary>
        List<ShortCutKey> AllShortCutKeys;
        /// <summary>
        /// ToList materializes the rows before the context is disposed at the end of the using
        /// block, so the list stays usable after the connection is gone.
        /// </summary>
        void GetShortCut()
	    {
            using (var db = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1,""))
            {
                AllShortCutKeys = db.ShortCutKeys.ToList();
            }
        }
        /// <summary>
        /// Writes nothing when the snapshot is empty. New ShortCutKey objects carry only the
        /// control ID, key code, modifier and user ID, so any other column is left to the database;
        /// the loaded objects belong to the context that GetShortCut disposed and are not inserted
        /// directly.
        /// </summary>
        void SetShortCut()
        {
            if (AllShortCutKeys.Any())
            {
                using (var db = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    var edit = AllShortCutKeys.Select(a => new ShortCutKey
                    {
                        ShortCut_ControlID = a.ShortCut_ControlID,
                        ShortCut_KeyCode = a.ShortCut_KeyCode,
                        ShortCut_ModifyKey = a.ShortCut_ModifyKey,
                        ShortCut_USID = a.ShortCut_USID
                    });
                    db.ShortCutKeys.InsertAllOnSubmit(edit);
                    db.SubmitChanges();
                    // The snapshot is cleared only after SubmitChanges succeeds; if that call
                    // throws, the list keeps its rows.
                    AllShortCutKeys = null;
                }
            }
        }
        #endregion
        /// <summary>
        /// Seeds CodeConfig rows by fixed ID. When row 38 is missing, rows 38 and 37 are added,
        /// taking their coding and project reference from rows 23 and 22. Both of those rows must
        /// exist: if either is absent, the null dereference is caught, nothing from this method is
        /// inserted and the check for row 534 is skipped too.
        /// </summary>
        void FillCodeConfig()
        {
            try
            {
                using (var db = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    var delet = db.CodeConfigs.FirstOrDefault(w => w.CodeConfig_ID == 38);
                    var delet2 = db.CodeConfigs.FirstOrDefault(w => w.CodeConfig_ID == 23);
                    var delet3 = db.CodeConfigs.FirstOrDefault(w => w.CodeConfig_ID == 22);
                    List<CodeConfig> Listpol = new List<CodeConfig>();
                    if (delet == null)
                    {
                        Listpol.Add(new CodeConfig
                        {
                            CodeConfig_Coding = delet2.CodeConfig_Coding,
                            CodeConfig_ProjectRefer = delet2.CodeConfig_ProjectRefer,
                            CodeConfig_Title = "مالیات بر ارزش افزوده (فروش)",
                            CodeConfig_TagName = "General.VATSale",
                            CodeConfig_Order = 38,
                            CodeConfig_ID = 38
                        });
                        Listpol.Add(new CodeConfig
                        {
                            CodeConfig_Coding = delet3.CodeConfig_Coding,
                            CodeConfig_ProjectRefer = delet3.CodeConfig_ProjectRefer,
                            CodeConfig_Title = "عوارض شهرداری (فروش)",
                            CodeConfig_TagName = "DataBase.TaxShahrSale",
                            CodeConfig_Order = 37,
                            CodeConfig_ID = 37
                        });
                        db.CodeConfigs.InsertAllOnSubmit(Listpol);
                        // The two rows go out in one SubmitChanges, so either both are inserted or
                        // neither is.
                        db.SubmitChanges();
                    }
                    // The Where already limits the query to ID 534, so the Any only tests whether
                    // that row exists; it is inserted with fixed values when it does not.
                    bool findStaff =
                        db.CodeConfigs.Where(w => w.CodeConfig_ID == 534)
                            .Any(p => p.CodeConfig_ID == 534);
                    if (!findStaff)
                    {
                        db.CodeConfigs.InsertOnSubmit(new CodeConfig()
                        {
                            CodeConfig_ID = 534,
                            CodeConfig_Coding = 10415,
                            CodeConfig_Title = "سرگروه وام کارکنان",
                            CodeConfig_IsDeny = false,
                            CodeConfig_ProjectRefer = 1,
                            CodeConfig_TagName = "General.Loan"
                        });
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Compares the LINQ to SQL model of Gartevel_dbGartevel7 with the live schema. For known
        /// tables it adds missing columns and foreign keys; it creates tables that are missing.
        /// Each table has its own try/catch, so one failure does not stop the others.
        /// </summary>
        void testc()
        {
            try
            {
                
                List<string> sss = new List<string>();
                SqlConnection con = new SqlConnection(ClassDataBaseGartevel7.ConnectionString);
                // GetFields opens con through GetTables and leaves it open, which the ALTER and
                // CREATE commands below rely on.
                List<fields> Fieldse = GetFields(con);
                // get linq fields

                var mapping = new AttributeMappingSource().GetModel(typeof(Gartevel_dbGartevel7));

                IEnumerable<MetaTable> tables = mapping.GetTables();


                string forionkey = "";

                foreach (MetaTable item in tables)
                {
                    try
                    {
                        // The row type's string form, with any "{,}" removed, serves as the table
                        // name everywhere below and is matched against the names from sys.tables.
                        ModelString.Add(item.RowType.ToString().Replace("{,}", ""));

                        // Every data member is taken, association members included; these have a
                        // null DbType, so their FieldType is "", and that is what sets them apart
                        // from column members further down.
                        var columns = item.RowType.DataMembers.Select(w => new fieldsLinq
                        {
                            FieldName = w.Name,
                            ForionKeyIdName = w.Association!=null? w.Association.OtherKey.FirstOrDefault().Name :"",
                            ForionKeytab =w.Association != null? w.Association.OtherType.Name : "",
                            ForionKeyThis = w.Association != null ? w.Association.ThisKey.FirstOrDefault().Name : "",
                            IsForionKey = w.Association != null? w.Association.IsForeignKey : false,
                            FieldType = w.DbType != null ? w.DbType : "",
                            Nullable = w.CanBeNull,
                            PrimeryKey = w.IsPrimaryKey,
                            TableName = item.RowType.ToString().Replace("{,}", "")
                        }).ToList();

                        // A table counts as existing when at least one live column carries its
                        // name; otherwise the create branch below is taken.
                        var TableFields = Fieldse.Where(w => w.TableName == item.RowType.ToString().Replace("{,}", "")).ToList();
                        if (TableFields.Count > 0)
                        {
                            foreach (var columnl in columns)
                            {
                                if (columnl != null)
                                {
                                    var field =
                                        TableFields.Where(w => w.FieldName == columnl.FieldName).FirstOrDefault();

                                    // Members already present by name are left as they are; type
                                    // and nullability are not compared.
                                    if (field == null)
                                    {
                                        if (columnl.FieldType != "")
                                        {
                                            // Example: a nullable member Note with DbType
                                            // "NVarChar(50)" on Event gives ALTER TABLE
                                            // [dbo].[Event] ADD Note NVarChar(50)  NULL.
                                            string query1 = "ALTER TABLE [dbo].[" + columnl.TableName + "] ADD " +
                                                            columnl.FieldName + " " + columnl.FieldType + " " +
                                                            (columnl.Nullable ? " NULL" : " NOT NULL");
                                            SqlCommand command1 = new SqlCommand(query1, con);
                                            command1.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            // Only the foreign-key side of an association yields a
                                            // constraint, and the side with IsForeignKey false is
                                            // skipped. Whenever an association member's name
                                            // matches no live column, this branch runs again on
                                            // each call, and the IF NOT EXISTS guard keeps an
                                            // existing constraint from being added twice.
                                            if (columnl.IsForionKey)
                                                {
                                                    // The constraint is named OtherType_ThisTable. For
                                                    // EventLog's association to Event with ThisKey
                                                    // EventLog_EventID and OtherKey Event_ID, the name
                                                    // is Event_EventLog, the same name the constructor
                                                    // drops and re-adds.
                                                    forionkey =
                                                        "IF NOT EXISTS (SELECT * from information_schema.table_constraints where CONSTRAINT_NAME = '" +
                                                        columnl.ForionKeytab + "_" + item.RowType.ToString().Replace("{,}", "") + "')  "+
                                                        "ALTER TABLE [dbo].[" + item.RowType.ToString().Replace("{,}", "") + "] WITH CHECK ADD  CONSTRAINT [" +
                                                        columnl.ForionKeytab + "_"+item.RowType.ToString().Replace("{,}", "")+"] FOREIGN KEY([" + columnl.ForionKeyThis + "])" +
                                                        "REFERENCES [dbo].[" + columnl.ForionKeytab + "] ([" +
                                                        columnl.ForionKeyIdName + "])  "+ 
                                                        "ALTER TABLE [dbo].["+ item.RowType.ToString().Replace("{,}", "") + "] CHECK CONSTRAINT [" + columnl.ForionKeytab + "_"+ item.RowType.ToString().Replace("{,}", "") + "] ";
                                                    SqlCommand command1 = new SqlCommand(forionkey, con);
                                                    command1.ExecuteNonQuery();
                                                }
                                        }
                                    }
                                }
                             }
                            
                        }
                        else
                        {
                            ModelString.Add(item.RowType.ToString().Replace("{,}", ""));
                            // Here ForionKeytab is taken from the member's own name rather than
                            // from the associated type, so the REFERENCES clause built below names
                            // the table after the association member.
                            var columnls = item.RowType.DataMembers.Select(w => new fieldsLinq
                            {
                                FieldName = w.Name,
                                ForionKeyIdName = w.Association != null? w.Association.OtherKey.FirstOrDefault().Name:"",
                                ForionKeytab = w.Name,
                                ForionKeyThis = w.Association != null? w.Association.ThisKey.FirstOrDefault().Name : "",
                                IsForionKey = w.Association!=null? w.Association.IsForeignKey : false,
                                FieldType = w.DbType != null ? w.DbType : "",
                                Nullable = w.CanBeNull,
                                PrimeryKey = w.IsPrimaryKey,
                                TableName = item.RowType.ToString().Replace("{,}", "")
                            }).ToList();


                            string fields = "", forionkeys = "", primeryKeys = "";


                            foreach (var columnl in columnls)
                            {
                                if (!columnl.IsForionKey)
                                {
                                    // TableFields is empty in this branch, so the lookup finds
                                    // nothing and every member counts as missing.
                                    var field =
                                     TableFields.Where(w => w.FieldName == columnl.FieldName).FirstOrDefault();

                                    if (field == null)
                                    {
                                        if (columnl.PrimeryKey)
                                        {
                                            // The primary key gets NOT NULL, preceded by
                                            // IDENTITY(1,1) when its DbType has IDENTITY.
                                            // Any NOT NULL IDENTITY or not null already in DbType
                                            // is stripped so it is not repeated. For example, "Int
                                            // NOT NULL IDENTITY" becomes "int IDENTITY(1,1) NOT
                                            // NULL ,".
                                            fields += "[" + columnl.FieldName + "]" +
                                            columnl.FieldType.ToLower().Replace(" NOT NULL IDENTITY".ToLower(), "").Replace("not null".ToLower(), "") + (columnl.FieldType.ToLower().Contains("identity") ? " IDENTITY(1,1)" : "") + " NOT NULL ,";
                                            // Assigned rather than appended, so the constraint
                                            // names the last primary key member met; it also
                                            // supplies the closing parenthesis of the column list.
                                            primeryKeys = " CONSTRAINT [PK_" + columnl.TableName + "]" +
                                                          "PRIMARY KEY CLUSTERED ([" + columnl.FieldName + "] ASC)" +
                                                          "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ";
                                        }
                                        else
                                        {
                                            // Members with no DbType, such as the non-foreign-key
                                            // side of an association, add no column.
                                            if (columnl.FieldType != "")
                                            {
                                                fields += "[" + columnl.FieldName + "]" +
                                                          columnl.FieldType +
                                                          (columnl.Nullable ? " NULL ," : " NOT NULL ,");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Foreign keys are appended after the CREATE TABLE in the same
                                    // batch, so they run once the table exists; an ALTER whose
                                    // referenced table does not exist yet fails.
                                    forionkeys += "  ALTER TABLE [dbo].[" + item.RowType.ToString().Replace("{,}", "") + "] WITH CHECK ADD  CONSTRAINT [" +
                                        columnl.ForionKeytab + "_"+ columnl.TableName + "] FOREIGN KEY([" + columnl.ForionKeyThis + "])" +
                                        "REFERENCES [dbo].[" + columnl.ForionKeytab + "] ([" + columnl.ForionKeyIdName + "])  " +
                                        "ALTER TABLE [dbo].[" + item.RowType.ToString().Replace("{,}", "") + "] CHECK CONSTRAINT [" + columnl.ForionKeytab + "_"+ columnl.TableName + "] ";
                                }
                            }

                            // Example: for table T with key ID "Int NOT NULL IDENTITY" and
                            // nullable Name "NVarChar(50)", the text is CREATE TABLE
                            // [dbo].[T]([ID]int IDENTITY(1,1) NOT NULL ,[Name]NVarChar(50) NULL ,
                            // CONSTRAINT [PK_T]PRIMARY KEY CLUSTERED ([ID] ASC)WITH (...) ON
                            // [PRIMARY]), followed by any foreign keys.
                            string query1 = "CREATE TABLE [dbo].[" + item.RowType.ToString().Replace("{,}", "") + "]("
                                    + fields
                                    + (primeryKeys == "" ? ")" : primeryKeys)

                                    + forionkeys;
                            // A non-key DbType that already ends in NOT NULL gets a second NOT
                            // NULL from the nullability suffix, and this replacement collapses the
                            // pair: "Int NOT NULL" plus " NOT NULL ," gives "Int NOT NULL NOT NULL
                            // ," and becomes "Int NOT NULL,". The match is case-sensitive, so only
                            // the uppercase form collapses.
                            query1 = query1.Replace(" NOT NULL NOT NULL ", " NOT NULL");
                            SqlCommand command1 = new SqlCommand(query1, con);
                            command1.ExecuteNonQuery();
                        
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
             }
        }
        
        /// <summary>
        /// Lists the live columns of every table found in sys.tables, one fields entry per column,
        /// by running sp_columns for each table name.
        /// </summary>
        List<fields> GetFields(SqlConnection con)
        {
             List<fields> datas = new List<fields>();
            
             tablessq = GetTables(con);

             // GetTables opened con and left its reader open; closing the connection also closes
             // that reader, so the sp_columns commands can run once the connection is reopened.
             con.Close();
             con.Open();
            foreach (var tablesq in tablessq)
            {
                // SqlName brackets the table name, so a name containing spaces or ] reaches
                // sp_columns as a single argument.
                string query = "EXEC sp_columns " + SqlName(tablesq);
                SqlCommand command = new SqlCommand(query, con);
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // sp_columns returns nullable as 1 or 0, which Convert.ToBoolean turns into
                    // true or false.
                    fields data = new fields()
                    {
                        FieldName = reader["column_name"].ToString(),
                        FieldType = reader["type_name"].ToString(),
                        Nullable = Convert.ToBoolean(reader["nullable"]),
                        TableName = tablesq
                       };
                    datas.Add(data);
                }
                // Each reader is closed before the next table's command runs; without multiple
                // active result sets, a connection allows only one open reader.
                reader.Close();
            }
            return datas;
        }
        /// <summary>
        /// Opens con, which must be closed on entry, and reads the name of every table in
        /// sys.tables. The names carry no schema, so tables from any schema appear by bare name.
        /// They are appended to the field tablessq, and that same list is returned.
        /// </summary>
        List<string> GetTables(SqlConnection con)
        {
            string query = "select * from sys.tables";

            List<string> tabls = new List<string>();
            con.Open();
            SqlCommand command = new SqlCommand(query, con);
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                tablessq.Add(reader["name"].ToString());
            }


            return tablessq;
        }
        /// <summary>
        /// Wraps a name in brackets for use as a SQL identifier and doubles any ] inside it; null
        /// gives []. Example: my]db becomes [my]]db].
        /// </summary>
        static string SqlName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal; null gives an
        /// empty text. Example: C:\It's\App becomes C:\It''s\App.
        /// </summary>
        static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// One live column as reported by sp_columns; TableName is the bare name from sys.tables.
        /// </summary>
        public class fields
        {
            public string TableName { get; set; }

            public string FieldName { get; set; }
            public string FieldType { get; set; }
            public bool Nullable { get; set; }
        }
        /// <summary>
        /// One data member of the LINQ to SQL model. For an association member, the ForionKey
        /// properties hold the other side's key name, the other table's name and this side's key
        /// name, and FieldType is empty.
        /// </summary>
        public class fieldsLinq
        {
            public string TableName { get; set; }
            public string FieldName { get; set; }
            public string FieldType { get; set; }
            public string ForionKeyIdName { get; set; }
            public string ForionKeytab { get; set; }
            public string ForionKeyThis { get; set; }
            public bool Nullable { get; set; }
            public bool IsForionKey { get; set; }
            public bool PrimeryKey { get; set; }
        }
    }
}
