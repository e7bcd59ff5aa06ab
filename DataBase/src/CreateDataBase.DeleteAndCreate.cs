/*
 * DeleteData and DeleteDataEnding wipe a company's data by dropping the main and attachment
 * databases and rebuilding them through CreateAsanDataBase, which creates whatever is missing and
 * seeds it through InsertData. Before anything is dropped, KeepData turns the csKeepData choices
 * into a csPublicDeleteOperation, which is passed down to InsertData. Each database is first
 * forced to single-user with immediate rollback, then set read-only and back to multi-user, and
 * only then deleted. ClassDataBaseAsan7's static contexts and connection strings are shared state
 * here: DeleteData replaces the contexts after the rebuild, and CreateAsanDataBase briefly points
 * the strings at the target databases while seeding.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;
using SharedDLL;
using System.Windows;
using Microsoft.SqlServer.Management.Smo;
using SharedDLL.fld_ControlClass.classes;
using System.Data.Linq.Mapping;
using System.Windows.Threading;
using DatabaseContext = SharedDLL.DatabaseContext;

namespace DataBase
{
    public partial class CreateDataBase
    {
        
         /// <summary>
         /// Works on the databases behind ClassDataBaseAsan7's current contexts. The attachment
         /// database is dropped only when TypeDelete is 1. Any exception is passed to
         /// ClassExceptions and the method returns, and steps already run are not undone.
         /// </summary>
         public void DeleteData(int TypeDelete = 1, SharedDLL.fld_Control.UcProgressbar pb = null,csKeepData keepdataClass =null)
        {
            

            try
            {
                if (pb != null)
                    pb.SetProgress(1, "پاک کردن تمامی اطلاعات هموار", false, 1);
               
                // Pending changes on all three shared contexts are written before their databases
                // are taken over and dropped.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                ClassDataBaseAsan7.asan_dbAsan7_EventLog.SubmitChanges();
                ClassDataBaseAsan7.Attachment_DataBase.SubmitChanges();

                string temp = "";
                // The check ignores case, so any key containing "user", such as "User ID=", adds
                // the password clause to both raw connections below.
                if (ClassDataBaseAsan7.asan_dbAsan7.Connection.ConnectionString.ToLower().Contains("user"))
                {
                    temp = "password =YOUR_PASSWORD;";
                }
                // cnAttach is opened only in the TypeDelete 1 branch, and cn only for the three
                // ALTER commands.
                SqlConnection cnAttach = new SqlConnection(ClassDataBaseAsan7.Attachment_DataBase.Connection.ConnectionString + temp);
                SqlConnection cn = new SqlConnection(ClassDataBaseAsan7.asan_dbAsan7.Connection.ConnectionString + temp);
                cn.Open();



                        // Runs while the old database still exists; its result goes to
                        // CreateAsanDataBase and on to InsertData.
                        csPublicDeleteOperation deleteTable = KeepData(keepdataClass);



                        // "USE master" moves cn off the target database, so switching that
                        // database to SINGLE_USER does not depend on cn's own session; ROLLBACK
                        // IMMEDIATE ends other sessions and rolls back their open transactions.
                        SqlCommand cmdSetSIngle = new SqlCommand("USE master;   ALTER DATABASE " + QuoteDatabaseName(ClassDataBaseAsan7.asan_dbAsan7.Connection.Database.ToString()) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE; ", cn);
                        SqlCommand cmdSetReadOnly = new SqlCommand("ALTER DATABASE  " + QuoteDatabaseName(ClassDataBaseAsan7.asan_dbAsan7.Connection.Database.ToString()) + "   SET READ_ONLY;", cn);
                        SqlCommand cmdSetMulti = new SqlCommand("ALTER DATABASE " + QuoteDatabaseName(ClassDataBaseAsan7.asan_dbAsan7.Connection.Database.ToString()) + "  SET MULTI_USER;", cn);

                        // The order matters: the single-user switch must run first so that
                        // READ_ONLY and MULTI_USER can be applied without other sessions holding
                        // the database.
                        cmdSetSIngle.ExecuteNonQuery();
                        cmdSetReadOnly.ExecuteNonQuery();
                        cmdSetMulti.ExecuteNonQuery();
                        cn.Close();

                        // Drops the database through the old LINQ to SQL context, after cn has
                        // been closed.
                        ClassDataBaseAsan7.asan_dbAsan7.DeleteDatabase();

                        // For any other TypeDelete value the attachment database stays, and
                        // CreateAsanDataBase finds it existing and skips creating it.
                        if (TypeDelete == 1)
                        {
                            cnAttach.Open();

                            SqlCommand cmdSetSIngleAtt = new SqlCommand("USE master;   ALTER DATABASE " + QuoteDatabaseName(ClassDataBaseAsan7.Attachment_DataBase.Connection.Database.ToString()) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE; ", cnAttach);
                            SqlCommand cmdSetReadOnlyAtt = new SqlCommand("ALTER DATABASE  " + QuoteDatabaseName(ClassDataBaseAsan7.Attachment_DataBase.Connection.Database.ToString()) + "   SET READ_ONLY;", cnAttach);
                            SqlCommand cmdSetMultiAtt = new SqlCommand("ALTER DATABASE " + QuoteDatabaseName(ClassDataBaseAsan7.Attachment_DataBase.Connection.Database.ToString()) + "  SET MULTI_USER;", cnAttach);
                            cmdSetSIngleAtt.ExecuteNonQuery();
                            cmdSetReadOnlyAtt.ExecuteNonQuery();
                            cmdSetMultiAtt.ExecuteNonQuery();
                            cnAttach.Close();
                            ClassDataBaseAsan7.Attachment_DataBase.DeleteDatabase();


                        }
                        // The empty dbName makes CreateAsanDataBase take the database name from
                        // the Initial Catalog of ClassDataBaseAsan7.ConnectionString.
                        CreateDataBase creadt = new CreateDataBase();
                        creadt.CreateAsanDataBase(ClassDataBaseAsan7.ConnectionString, ClassDataBaseAsan7.ConnectionAttach,"", pb,TypeDelete,deleteTable,keepdataClass);

                        // The old contexts still point at the dropped databases, so fresh ones are
                        // built; the event log context uses the same main connection string.
                        ClassDataBaseAsan7.asan_dbAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString);
                        ClassDataBaseAsan7.asan_dbAsan7_EventLog = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString);
                        ClassDataBaseAsan7.Attachment_DataBase = new Asan_dbAttachmentDataContext(ClassDataBaseAsan7.ConnectionAttach);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return;
            }

        }


        /// <summary>
        /// Runs the same drop-and-rebuild on the databases named by the two given strings instead
        /// of the shared contexts. Unlike DeleteData, it drops the attachment database whatever
        /// TypeDelete is, and it neither submits changes nor reports progress before the drop.
        /// </summary>
        public void DeleteDataEnding(int TypeDelete = 1, SharedDLL.fld_Control.UcProgressbar pb = null, csKeepData keepdataClass = null, string _ConnectionStringNew="", string _ConnectionStringNewAttach = "")
        {
            try
            {
                // With "as", a context of another type gives null, and the first member access
                // then throws into the catch below.
                using (AccountingDataContext.AccountingDataContextDataContext AccountingContext = new DatabaseContext.GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
                {

                    using (SharedDLL.SharedAttachmentDataBaseDataContext SharedAttachmentContext = new DatabaseContext.GetContaxt().GetContaxta(6, _ConnectionStringNewAttach) as SharedDLL.SharedAttachmentDataBaseDataContext)
                    {

                string temp = "";
                if (AccountingContext.Connection.ConnectionString.ToLower().Contains("user"))
                {
                    temp = "password =YOUR_PASSWORD;";
                }



                // The password clause is chosen from the main context's string but is also
                // appended to the raw attachment string.
                SqlConnection cnAttach = new SqlConnection(_ConnectionStringNewAttach + temp);
                SqlConnection cn = new SqlConnection(AccountingContext.Connection.ConnectionString + temp);
                cn.Open();



                csPublicDeleteOperation deleteTable = KeepData(keepdataClass);



                SqlCommand cmdSetSIngle = new SqlCommand("USE master;   ALTER DATABASE " + QuoteDatabaseName(AccountingContext.Connection.Database.ToString()) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE; ", cn);
                SqlCommand cmdSetReadOnly = new SqlCommand("ALTER DATABASE  " + QuoteDatabaseName(AccountingContext.Connection.Database.ToString()) + "   SET READ_ONLY;", cn);
                SqlCommand cmdSetMulti = new SqlCommand("ALTER DATABASE " + QuoteDatabaseName(AccountingContext.Connection.Database.ToString()) + "  SET MULTI_USER;", cn);

                cmdSetSIngle.ExecuteNonQuery();
                cmdSetReadOnly.ExecuteNonQuery();
                cmdSetMulti.ExecuteNonQuery();
                cn.Close();



                cnAttach.Open();

                SqlCommand cmdSetSIngleAtt = new SqlCommand("USE master;   ALTER DATABASE " + QuoteDatabaseName(SharedAttachmentContext.Connection.Database.ToString()) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE; ", cnAttach);
                SqlCommand cmdSetReadOnlyAtt = new SqlCommand("ALTER DATABASE  " + QuoteDatabaseName(SharedAttachmentContext.Connection.Database.ToString()) + "   SET READ_ONLY;", cnAttach);
                SqlCommand cmdSetMultiAtt = new SqlCommand("ALTER DATABASE " + QuoteDatabaseName(SharedAttachmentContext.Connection.Database.ToString()) + "  SET MULTI_USER;", cnAttach);
                cmdSetSIngleAtt.ExecuteNonQuery();
                cmdSetReadOnlyAtt.ExecuteNonQuery();
                cmdSetMultiAtt.ExecuteNonQuery();
                cnAttach.Close();

                // Both databases are dropped only after both have been through the single-user
                // sequence.
                AccountingContext.DeleteDatabase();
                SharedAttachmentContext.DeleteDatabase();

                CreateDataBase creadt = new CreateDataBase();
                // CreateAsanDataBase restores ClassDataBaseAsan7's strings before it returns, so
                // the next line rebuilds the shared context on the previous main database, not on
                // _ConnectionStringNew.
                creadt.CreateAsanDataBase(_ConnectionStringNew, _ConnectionStringNewAttach,"", pb, TypeDelete, deleteTable, keepdataClass);

                ClassDataBaseAsan7.asan_dbAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString);



                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return;
            }

        }

        /// <summary>
        /// Holds the bracket-quoted main database name set by CreateAsanDataBase, e.g. Acc becomes
        /// [Acc].
        /// </summary>
        string NameDatabase = "";

        /// <summary>
        /// Replaced by each CreateAsanDataBase call with a context on that call's connectionString.
        /// </summary>
        public Asan_dbAsan7 DataBaseAsan { get; set; }

        public Asan_dbAttachmentDataContext FileAttachDataBaseAsan { get; set; }

        /// <summary>
        /// The same attachment context under its other version's name, used by
        /// UpdateAddReferPrint and UpdateAddReferPrintNew.
        /// </summary>
        public Asan_dbAttachmentDataContext FileAttachDataBaseGartevel { get { return FileAttachDataBaseAsan; } set { FileAttachDataBaseAsan = value; } }

        /// <summary>
        /// Set from CreateAsanDataBase's pb argument; when it is null, the progress steps in that
        /// method are skipped.
        /// </summary>
        private SharedDLL.fld_Control.UcProgressbar ucprogressBar { get; set; }

        /// <summary>
        /// Creates the main database from the LINQ to SQL model and the attachment database, each
        /// only when it does not exist yet, and then seeds them through InsertData with TypeDelete,
        /// deleteTable and keepdataClass. dbName names the main database for the collation change
        /// in InsertData; when it is empty the name is taken from connectionString. Any failure is
        /// reported through ClassExceptions and gives false.
        /// </summary>
        public bool CreateAsanDataBase(string connectionString, string connectionAttach, string dbName, SharedDLL.fld_Control.UcProgressbar pb, int TypeDelete, csPublicDeleteOperation deleteTable = null, csKeepData keepdataClass = null)
        {
            try
            {
                ucprogressBar = pb;
                // For example, "Data Source=.;Initial Catalog=Acc" gives Acc.
                if (string.IsNullOrEmpty(dbName))
                    dbName = new SqlConnectionStringBuilder(connectionString).InitialCatalog;
                NameDatabase = QuoteDatabaseName(dbName);

                DataBaseAsan = new Asan_dbAsan7(connectionString);
                FileAttachDataBaseAsan = new Asan_dbAttachmentDataContext(connectionAttach);

                if (ucprogressBar != null)
                    ucprogressBar.SetProgress(5, "ایجاد بانک اطلاعاتی", false, 1);
                // An existing database is left untouched, so its schema is not rebuilt and the
                // bongah tables are created only together with a new database.
                if (!DataBaseAsan.DatabaseExists())
                {
                    DataBaseAsan.CreateDatabase();
                    // The transport (bongah) tables belong to the Entity Framework model, which
                    // creates no schema of its own.
                    SharedDLL.Model.Bongah.BongahDataContext.CreateTables(connectionString);
                }

                if (ucprogressBar != null)
                    ucprogressBar.SetProgress(5, "ایجاد بانک اطلاعاتی پیوست ها", false, 1);
                if (!FileAttachDataBaseAsan.DatabaseExists())
                    FileAttachDataBaseAsan.CreateDatabase();

                // InsertData seeds through ClassDataBaseAsan7's strings: point them at the new
                // database for the seeding and put the old ones back after.
                string oldConnectionString = ClassDataBaseAsan7.ConnectionString, oldConnectionAttach = ClassDataBaseAsan7.ConnectionAttach;
                ClassDataBaseAsan7.ConnectionString = connectionString;
                ClassDataBaseAsan7.ConnectionAttach = connectionAttach;
                try
                {
                    // If InsertData throws, the finally block still restores the strings, and the
                    // outer catch then makes the method return false.
                    InsertData(TypeDelete, deleteTable, keepdataClass);
                }
                finally
                {
                    ClassDataBaseAsan7.ConnectionString = oldConnectionString;
                    ClassDataBaseAsan7.ConnectionAttach = oldConnectionAttach;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }





        double countProgress = 0;


        /// <summary>
        /// Doubles each closing bracket and wraps the name, so a]b becomes [a]]b] and null becomes
        /// [].
        /// </summary>
        private static string QuoteDatabaseName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

    }
}
