using System;
using System.Data.SqlClient;
using System.IO;
using DataBase;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    /// <summary>
    /// The database update steps that come from the program's CreateDBText folder: the stored
    /// procedures script and the reference lists loaded from text files, applied to the current
    /// database the same way a new database is seeded (CreateDataBase).
    /// </summary>
    public class csUpdateSpSQl
    {
        /// <summary>
        /// Runs CreateDBText\sp.sql on the current database. SMO runs it because the script is
        /// split by GO batch separators, which a plain SqlCommand rejects. Returns true when the
        /// script ran; false when the file is missing or the script failed (the failure is logged).
        /// </summary>
        public bool UpdateSpSql()
        {
            if (!File.Exists(Environment.CurrentDirectory + @"\CreateDBText\sp.sql"))
                return false;
            try
            {
                string script = File.ReadAllText(Environment.CurrentDirectory + @"\CreateDBText\sp.sql");
                Microsoft.SqlServer.Management.Smo.Server srv = new Microsoft.SqlServer.Management.Smo.Server(new Microsoft.SqlServer.Management.Common.ServerConnection(new Microsoft.Data.SqlClient.SqlConnection(ClassDataBaseAsan7.ConnectionString)));
                srv.ConnectionContext.ExecuteNonQuery(script);
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "خطا در ذخیره SP");
            }
            return false;
        }

        /// <summary>
        /// Reloads the province and city list (CityZone) from CreateDBText\Zone.txt, emptied first
        /// so it holds exactly the file's rows, as a new database loads it. Nothing changes when
        /// the file is missing.
        /// </summary>
        public void UpdateTxt()
        {
            try
            {
                if (!File.Exists(Environment.CurrentDirectory + @"\CreateDBText\Zone.txt"))
                    return;
                using (SqlConnection con = new SqlConnection(ClassDataBaseAsan7.ConnectionString))
                {
                    con.Open();
                    // An uncommitted reload is rolled back when the connection closes, so a failed
                    // load keeps the current rows.
                    SqlTransaction tran = con.BeginTransaction();
                    new SqlCommand("TRUNCATE TABLE [" + con.Database.Replace("]", "]]") + "].[dbo].[CityZone]", con, tran).ExecuteNonQuery();
                    new SqlCommand(@"BULK INSERT [" + con.Database.Replace("]", "]]") + "].[dbo].[CityZone] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\Zone.txt'  WITH  (CODEPAGE = 'ACP',FIELDTERMINATOR =',')", con, tran).ExecuteNonQuery();
                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
