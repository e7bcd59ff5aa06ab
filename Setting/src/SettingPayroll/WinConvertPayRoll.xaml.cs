/*
 * A window that, after a code is checked against the application settings, connects to a SQL
 * Server database named in its text boxes and runs a query over its PayRollTypeBonusAndDeductions
 * table. setConnection builds the connection from txtaddressserver and txtdatabaseName, and it
 * must run before each open, since btnstart_Click disposes the connection when it finishes.
 * GetIDCode works out the next accounting document code from the shared ClassDataBaseAsan7
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data.SqlClient;
using DataBase;
using SettingPayroll;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using System.Data.Linq;
using System.Linq.Expressions;
namespace SettingPayroll
{
    /// <summary>
    /// Interaction logic for WinConvertPayRoll.xaml
    /// </summary>
    public partial class WinConvertPayRoll : Window
    {
        /// <summary>
        /// Replaced by setConnection on each run; the using block in btnstart_Click disposes
        /// whichever instance is current.
        /// </summary>
        SqlConnection sqlConn = new SqlConnection();
        List<PayRollPersonal> Personaltb = new List<PayRollPersonal>();
        List<PayRollPerson> Persontb = new List<PayRollPerson>();
        List<PayRollEmployment> PayRollEmploymenttb = new List<PayRollEmployment>();
        List<PayRollDependence> PayRollDependencetb = new List<PayRollDependence>();
        List<PayRollTell> PayRollTellltb = new List<PayRollTell>();
        List<PayRollMobile> PayRollMobiletb = new List<PayRollMobile>();
        List<PayRollReagentAndTheSponsor> ReagentAndTheSponsortb = new List<PayRollReagentAndTheSponsor>();
        List<PayRollEmployerGroup> PayRollEmployerGrouptb = new List<PayRollEmployerGroup>();
        List<PayRollIpAddress> PayRollIpAddresstb = new List<PayRollIpAddress>();
        List<PayRollSettingSystem> PayRollSettingSystemtb = new List<PayRollSettingSystem>();
        public WinConvertPayRoll()
        {
            InitializeComponent();
        }
        void setConnection()
        {
            // Uses SQL Server authentication with a set user ID and password rather than values
            // from the form; only the server and database names come from the text boxes.
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder();
            conn.DataSource = txtaddressserver.Text;
            conn.InitialCatalog = txtdatabaseName.Text;
            conn.UserID = "<db-user>";
            conn.Password = "<db-password>";
            sqlConn = new SqlConnection(conn.ConnectionString);
        }

        /// <summary>
        /// Returns the largest AccountingDocument_IDCode plus one: codes 3, 7 and null give 7 + 1 =
        /// 8. Max skips nulls, so an all-null list gives null, taken as 0, hence 1, and an empty
        /// table also gives 1. On an exception the error is passed to ClassExceptions.exeption and
        /// the initial 1 is returned.
        /// </summary>
        decimal GetIDCode()
        {
            decimal i32_IDCode = 1;
            List<decimal?> IDcodes;
            try
            {
                IDcodes = (from s in ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments select s.AccountingDocument_IDCode).ToList();
                if (IDcodes.Count > 0)
                {
                    i32_IDCode = IDcodes.Max() ?? 0;
                    i32_IDCode++;
                }
                else
                    i32_IDCode = 1;
            }
            catch (Exception erExe)
            {
                SharedDLL.ClassExceptions.exeption(erExe, "");
            }
            return i32_IDCode;
        }
        #region converter
        private void btnstart_Click(object sender, RoutedEventArgs e)
        {
            
                // The transfer runs only when the entered code matches the ConvertPayRollCode
                // setting exactly; otherwise no connection is built or opened.
                if (txtsargrouh.Text != System.Configuration.ConfigurationManager.AppSettings["ConvertPayRollCode"])
                    {
                        // A missing ConvertPayRollCode key reads as null, which a TextBox's text
                        // never equals, so in that case the transfer always stops here.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(" کد وارد شده صحیح نیست ", "", MessageBoxButton.OK);
                        return;
                    }
                setConnection();
                #region الگوريتم انتقال
                try
                {
                    // Disposing at the end of this block closes the connection even if opening or
                    // the query throws.
                    using (sqlConn)
                    {
                        sqlConn.Open();
                        using (SqlCommand cmd = new SqlCommand("SELECT * FROM PayRollTypeBonusAndDeductions ", sqlConn))
                        {
                            // ExecuteScalar returns only the first column of the first row, and
                            // that value is not kept here.
                            cmd.ExecuteScalar();
                        }
                    }
                }
                catch (Exception)
                {
                }
                #endregion
            }
        #endregion

    }
}
