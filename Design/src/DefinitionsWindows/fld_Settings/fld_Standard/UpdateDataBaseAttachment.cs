/*
 * Brings the attachment database's schema in line with the LINQ to SQL mapping of
 * Gartevel_dbAttachmentDataContext. testc opens the connection through GetFields, which lists the
 * database's tables with GetTables and then reads each table's columns with sp_columns. The same
 * open connection then carries every DDL statement. A mapped table with columns in the database
 * gets its missing typed columns and foreign keys added; a table with none gets a CREATE TABLE
 * with its primary key and foreign keys. Any exception stops the pass, and statements already run
 * stay applied.
 */
using DataBase;
using SharedDLL;
using System;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    public class UpdateDataBaseAttachment
    {
        /// <summary>
        /// Name of each mapped table visited by testc; a table that has to be created is appended
        /// twice, once before and once inside the creation branch.
        /// </summary>
        private List<string> ModelString = new List<string>();
        /// <summary>
        /// Database table names, filled by GetTables and read back by GetFields.
        /// </summary>
        private List<string> tablessq = new List<string>();
        private List<string> tbmo = new List<string>();

        /// <summary>
        /// Statements run one by one with no transaction, so a failure midway leaves the earlier
        /// ALTER or CREATE statements in place and hands the exception to ClassExceptions.exeption.
        /// </summary>
        public void testc()
        {
            try
            {
                // Opened inside GetFields and left open there; every command below depends on
                // that.
                SqlConnection con = new SqlConnection(ClassDataBaseGartevel7.ConnectionAttach);

                List<fields> AllTableFields = GetFields(con);
                // The model is read from the mapping attributes on the DataContext type, so
                // getting the model tables needs no database access.
                var mapping = new AttributeMappingSource();

                var meta = mapping.GetModel(typeof(Gartevel_dbAttachmentDataContext));
                var tables = meta.GetTables();

                string sqlRelations = "";
                foreach (var itable in tables)
                {
                    // The row type's string form with "{,}" removed serves as the table name in
                    // every comparison and statement below, so it has to match the database table
                    // name exactly.
                    ModelString.Add(itable.RowType.ToString().Replace("{,}", ""));
                    // For association members only the first entry of ThisKey and OtherKey is
                    // kept, so a composite key comes down to its first column. FieldType is empty
                    // for members without a DbType, and that is how association members are told
                    // apart from columns below.
                    List<fieldsLinq> ColumnInLinqToSql = (from w in itable.RowType.DataMembers
                                                          select new fieldsLinq
                                                          {
                                                              FieldName = w.Name,
                                                              ForionKeyIdName = w.Association != null ? w.Association.OtherKey.FirstOrDefault().Name : "",
                                                              ForionKeytab = w.Association != null ? w.Association.OtherType.Name : "",
                                                              ForionKeyThis = w.Association != null ? w.Association.ThisKey.FirstOrDefault().Name : "",
                                                              IsForionKey = w.Association != null ? w.Association.IsForeignKey : false,
                                                              FieldType = w.DbType != null ? w.DbType : "",
                                                              Nullable = w.CanBeNull,
                                                              PrimeryKey = w.IsPrimaryKey,
                                                              TableName = itable.RowType.ToString().Replace("{,}", "")
                                                          }).ToList();

                    // A table with no sp_columns rows is treated as missing and goes to the CREATE
                    // branch.
                    List<fields> cl = AllTableFields.Where(w => w.TableName == itable.RowType.ToString().Replace("{,}", "")).ToList();
                    if (cl.Count > 0)
                    {
                        foreach (var columnl in ColumnInLinqToSql)
                        {
                            if (columnl != null)
                            {
                                // An association member's name is matched against column names
                                // too, so unless a column shares its name it reaches the branch
                                // below.
                                fields dbfield = cl.Where(w => w.FieldName == columnl.FieldName).FirstOrDefault();
                                if (dbfield == null)
                                {
                                    if (columnl.FieldType != "")
                                    {
                                        // Example: a nullable member Note with DbType NVarChar(50)
                                        // on table T gives "ALTER TABLE [dbo].[T] ADD Note
                                        // NVarChar(50)  NULL".
                                        string sqlString =
                                              "ALTER TABLE [dbo].[" + columnl.TableName + "] ADD " + columnl.FieldName + " " + columnl.FieldType + " " +
                                            (columnl.Nullable ? " NULL" : " NOT NULL");
                                        SqlCommand cmdAlter = new SqlCommand(sqlString, con);
                                        cmdAlter.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        // Only the foreign-key side of an association creates a
                                        // constraint; the other side, and any other member without
                                        // a DbType, is skipped.
                                        if (columnl.IsForionKey)
                                        {
                                            // The constraint name is the referenced type name, an
                                            // underscore and this table's name. The IF NOT EXISTS
                                            // check on that name keeps a later run from failing on
                                            // an existing constraint. WITH CHECK validates
                                            // existing rows, so the ALTER fails if current data
                                            // breaks the reference.
                                            sqlRelations =
   "IF NOT EXISTS (SELECT * from information_schema.table_constraints where CONSTRAINT_NAME = '" + columnl.ForionKeytab + "_" + itable.RowType.ToString().Replace("{,}", "") + "')" +
  " ALTER TABLE [dbo].[" + itable.RowType.ToString().Replace("{,}", "") + "] WITH CHECK ADD " +
                                      " CONSTRAINT [" + columnl.ForionKeytab + "_" + itable.RowType.ToString().Replace("{,}", "") + "] FOREIGN KEY([" + columnl.ForionKeyThis + "])" +
"REFERENCES [dbo].[" + columnl.ForionKeytab + "] ([" + columnl.ForionKeyIdName + "]) " +
" ALTER TABLE [dbo].[" + itable.RowType.ToString().Replace("{,}", "") + "] CHECK CONSTRAINT [" + columnl.ForionKeytab + "_" + itable.RowType.ToString().Replace("{,}", "") + "] ";

                                            SqlCommand cmdAlter = new SqlCommand(sqlRelations, con);
                                            cmdAlter.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ModelString.Add(itable.RowType.ToString().Replace("{,}", ""));
                        // Unlike the query above, ForionKeytab is the member name here, so the
                        // table referenced in the built constraint is named after the association
                        // member.
                        List<fieldsLinq> ColumnOfTablNotForion = (from w in itable.RowType.DataMembers
                                                                  select new fieldsLinq
                                                                  {
                                                                      FieldName = w.Name,
                                                                      ForionKeyIdName = w.Association != null ? w.Association.OtherKey.FirstOrDefault().Name : "",
                                                                      ForionKeytab = w.Name,
                                                                      ForionKeyThis = w.Association != null ? w.Association.ThisKey.FirstOrDefault().Name : "",
                                                                      IsForionKey = w.Association != null ? w.Association.IsForeignKey : false,
                                                                      FieldType = w.DbType != null ? w.DbType : "",
                                                                      Nullable = w.CanBeNull,
                                                                      PrimeryKey = w.IsPrimaryKey,
                                                                      TableName = itable.RowType.ToString().Replace("{,}", "")
                                                                  }).ToList();

                        string columnDefs = "";
                        string forui = "";
                        string pimarU = "";
                        // cl is empty in this branch, so every typed member goes into the column
                        // list. Foreign-key members go into forui instead and run after the table
                        // exists.
                        foreach (var columnl in ColumnOfTablNotForion)
                        {
                            if (!columnl.IsForionKey)
                            {

                                fields dbfield = cl.Where(w => w.FieldName == columnl.FieldName).FirstOrDefault();
                                if (dbfield == null)
                                {
                                    if (columnl.PrimeryKey)
                                    {
                                        // The key column's DbType has its NOT NULL IDENTITY text
                                        // removed (matched in lower case) before NOT NULL is
                                        // appended, preceded by IDENTITY(1,1) when the DbType has
                                        // IDENTITY. For example, "Int NOT NULL IDENTITY" becomes
                                        // "int IDENTITY(1,1) NOT NULL".
                                        columnDefs += "[" + columnl.FieldName + "]" + columnl.FieldType.ToLower().Replace(" NOT NULL IDENTITY".ToLower(), "").Replace("not null".ToLower(), "") + (columnl.FieldType.ToLower().Contains("identity") ? " IDENTITY(1,1)" : "") + " NOT NULL ,";
                                        // This clause also closes the column list's parenthesis,
                                        // following the trailing comma of the last column. With
                                        // more than one key member, only the last member's
                                        // constraint is kept.
                                        pimarU = " CONSTRAINT [PK_" + columnl.TableName + "]PRIMARY KEY CLUSTERED"
                            + " ([" + columnl.FieldName + "] ASC)"
                            + "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ";
                                    }
                                    else
                                    {
                                        if (columnl.FieldType != "")
                                        {
                                            // Same NULL or NOT NULL suffix as the ALTER branch,
                                            // plus the comma separating the next definition.
                                            columnDefs += "[" + columnl.FieldName + "]" + columnl.FieldType + (columnl.Nullable ? " NULL ," : " NOT NULL ,");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // These run after CREATE TABLE in the same batch. The referenced
                                // table must already exist, so the order of tables in the model
                                // decides whether they succeed.
                                forui += "  ALTER TABLE [dbo].[" + itable.RowType.ToString().Replace("{,}", "") + "] WITH CHECK ADD " +
                                         " CONSTRAINT [" + columnl.ForionKeytab + "_" + columnl.TableName + "] FOREIGN KEY([" + columnl.ForionKeyThis + "])" +
                                         "REFERENCES [dbo].[" + columnl.ForionKeytab + "] ([" + columnl.ForionKeyIdName + "]) " +
                                         " ALTER TABLE [dbo].[" + itable.RowType.ToString().Replace("{,}", "") + "] CHECK CONSTRAINT [" + columnl.ForionKeytab + "_" + columnl.TableName + "] ";
                            }
                        }
                        // Without a primary key, ")" follows directly after the last column's
                        // comma.
                        string sql =
                            "CREATE TABLE [dbo].[" + itable.RowType.ToString().Replace("{,}", "") + "](" + columnDefs + (pimarU == "" ? ")" : pimarU) + forui;
                        // Collapses a doubled NOT NULL. For example, a non-key DbType "Int NOT
                        // NULL" plus the appended " NOT NULL ," gives "Int NOT NULL NOT NULL ,",
                        // which becomes "Int NOT NULL,".
                        sql = sql.Replace(" NOT NULL NOT NULL ", " NOT NULL");

                        SqlCommand cmdAlterNew = new SqlCommand(sql, con);
                        cmdAlterNew.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "" );
              
            }

        }

        /// <summary>
        /// One database column as reported by sp_columns.
        /// </summary>
        public class fields
        {
            public string TableName { get; set; }
            public string FieldName { get; set; }
            public string FieldType { get; set; }
            public bool Nullable { get; set; }
        }
        /// <summary>
        /// One mapped member of the LINQ to SQL model, carrying the first key pair and the
        /// referenced type of its association when it has one.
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
        /// <summary>
        /// Opens the connection, so it must be called while the connection is closed. The reader is
        /// left open, and names are appended to the tablessq field, so a second call on the same
        /// instance also returns the earlier names.
        /// </summary>
        private List<string> GetTables(SqlConnection con)
        {
            String sql = "select * from sys.tables";

            List<string> tablessql = new List<string>();

            con.Open();
            SqlCommand cmd = new SqlCommand(sql, con);
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                tablessq.Add(dr["name"].ToString());
            }
            return tablessq;
        }
        /// <summary>
        /// Returns one fields entry per column of every table in sys.tables and leaves the
        /// connection open for testc.
        /// </summary>
        private List<fields> GetFields(SqlConnection con)
        {
            List<fields> Fseilds = new List<fields>();

            tablessq = GetTables(con);
            // Closing releases the reader GetTables left open, which would otherwise block the
            // next command on this connection.
            con.Close();
            con.Open();
            foreach (string tablename in tablessq)
            {
                // The parameter is passed positionally as the first argument of sp_columns, the
                // table name.
                String sql = "EXEC sp_columns @table_name";


                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@table_name", tablename);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // sp_columns reports nullable as 1 or 0, which Convert.ToBoolean turns into
                    // true or false.
                    fields FieldItem = new fields
                    {
                        FieldName = dr["column_name"].ToString(),
                        FieldType = dr["type_name"].ToString(),
                        Nullable = Convert.ToBoolean(dr["nullable"]),
                        TableName = tablename

                    };
                    Fseilds.Add(FieldItem);
                }
                // Closed before the next table's command so that command can run on the same
                // connection.
                dr.Close();
            }
            return Fseilds;
        }
    }
}
