/*
 * Creates a new target database connection and then copies payroll opening data into it from the
 * database that is current. The new-database button runs dataBase. It saves the current connection
 * string as the source and shows winAddNewDataBase. If that returns a connection string, it
 * appends a new account to connection.xml and swaps which button is enabled. btnRelocate_Click
 * then passes both connection strings, the checkbox choices, the progress bar, the date and a
 * coding list to csTransferPayRollBegining.TransferPayAll, and on success it shuts the application
 * down. The remain-customer checkbox controls whether the loan checkbox can be used.
 */
using Design.DefinitionsWindows.fld_Coding;
using Design.DefinitionsWindows.fld_Login;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Ribbon;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Label = System.Windows.Controls.Label;

namespace Design.DefinitionsWindows.fld_Settings.fld_Period
{
    /// <summary>
    /// Interaction logic for AddPayRollBeginingDoc.xaml
    /// </summary>
    public partial class AddPayRollBeginingDoc : UserControl
    {
        /// <summary>
        /// Target connection string from the dialog. It stays empty until dataBase succeeds, and
        /// btnRelocate_Click checks for that before transferring.
        /// </summary>
        string ConnectionString = "";
        /// <summary>
        /// Source connection string, taken from the current database just before the dialog opens.
        /// </summary>
        string ConnectionStringOld = "";
        /// <summary>
        /// Holds the accounts read from connection.xml plus the new one, before the whole list is
        /// written back.
        /// </summary>
        List<csActiveAccount> lstActiveAccount = new List<csActiveAccount>();

        public AddPayRollBeginingDoc()
        {
            InitializeComponent();
            // Defaults to now. The value is passed as the date argument of TransferPayAll.
            dtpDate.SelectedDateTime = DateTime.Now;
            csTransferPayRollBegining Class = new csTransferPayRollBegining();
        }

        private void dataBase()
        {
            ConnectionStringOld = DataBase.ClassDataBaseGartevel7.ConnectionString;
            winAddNewDataBase winNewData = new winAddNewDataBase(1);
            winNewData.ShowDialog();
            ConnectionString = winNewData.ConnStr;
            // A null or empty result means no database was set up. Nothing is written and both
            // buttons keep their state.
            if (ConnectionString != null && ConnectionString != "")
            {

                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                // The path is relative to the working directory. Each child node needs all nine
                // elements read below: a missing one makes the indexer return null and InnerText
                // throw, and int.Parse throws on a non-numeric id or selecteddb.
                xdoc.Load(Environment.CurrentDirectory + "\\connection.xml");

                for (int i = 0; i < xdoc.DocumentElement.ChildNodes.Count; i++)
                {
                    lstActiveAccount.Add(new csActiveAccount
                    {
                        DataBaseTitle = xdoc.DocumentElement.ChildNodes[i]["DataBaseTitle"].InnerText,
                        DataBaseName = xdoc.DocumentElement.ChildNodes[i]["DataBaseName"].InnerText,
                        ConnectionString = xdoc.DocumentElement.ChildNodes[i]["ConnectionString"].InnerText,
                        ConnectionAttachment = xdoc.DocumentElement.ChildNodes[i]["ConnectionAttachment"].InnerText,
                        id = int.Parse(xdoc.DocumentElement.ChildNodes[i]["id"].InnerText),
                        RemU = xdoc.DocumentElement.ChildNodes[i]["RemU"].InnerText,
                        RemP = xdoc.DocumentElement.ChildNodes[i]["RemP"].InnerText,
                        selecteddb = int.Parse(xdoc.DocumentElement.ChildNodes[i]["selecteddb"].InnerText),
                        ServerUrl = xdoc.DocumentElement.ChildNodes[i]["ServerUrl"].InnerText
                    });
                }

                csActiveAccount AccountNew = new csActiveAccount
                {
                    ConnectionAttachment = winNewData.ConnStrAttachment,
                    ConnectionString = winNewData.ConnStr,
                    DataBaseName = winNewData.DataBaseName,
                    DataBaseTitle = winNewData.txtAccountName.Text,
                    id = lstActiveAccount.Any() ? lstActiveAccount.Max(m => m.id) + 1 : 1,
                    RemU = "",
                    RemP = "",
                    ServerUrl = "",
                    selecteddb = 1
                };

                lstActiveAccount.Add(AccountNew);
                // Rewrites the whole file with every entry, so existing accounts must already be
                // in the list.
                WriteConnection(lstActiveAccount);
                // Enabling relocation only after a target exists enforces the order create first,
                // then transfer.
                btnRelocate.IsEnabled = true;
                btnNewDataBase.IsEnabled = false;
            }
            
        }
        /// <summary>
        /// Serializes the list with XmlSerializer into connection.xml, replacing its previous
        /// contents.
        /// </summary>
        public static void WriteConnection(List<csActiveAccount> overview)
        {
            System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(List<csActiveAccount>));
            System.IO.StreamWriter file = new System.IO.StreamWriter(Environment.CurrentDirectory + "\\connection.xml");
            writer.Serialize(file, overview);
            file.Close();
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnRelocate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The coding window is built only to read its lstCoding; it is never shown.
                Design.DefinitionsWindows.fld_Coding.winConvertCodingBegining winCoding = new winConvertCodingBegining();
                List<SharedDLL.fld_ControlClass.csCoding> lstCoding = winCoding.lstCoding;

                csTransferPayRollBegining Class = new csTransferPayRollBegining();
                if (ConnectionString != "")
                {
                    // The IsChecked values are nullable bools and are passed unchanged.
                    // ucprogressBar goes along so the transfer can report progress.
                    bool Check = Class.TransferPayAll(ConnectionString, ConnectionStringOld, chkTransferHokm.IsChecked,
                        chkTransferSetting.IsChecked, chkTransferLeavRemain.IsChecked,
                        chkTransferRemainCustomer.IsChecked, ucprogressBar, chkTransferLoan.IsChecked,
                        dtpDate.SelectedDateTime, lstCoding);

                    // If the transfer returns false, no message appears and the button stays
                    // enabled, so the user can try again.
                    if (Check == true)
                    {
                        System.Windows.MessageBox.Show("انتقال اطلاعات انجام گردید");
                        btnRelocate.IsEnabled = false;
                        // Ends the whole application after a successful transfer.
                        System.Windows.Application.Current.Shutdown();
                    }
                }
               
            }
            catch (Exception ex)
            {

                // Any failure, including from the dialog or the transfer, goes to
                // ClassExceptions.exeption instead of propagating.
                ClassExceptions.exeption(ex, "");
            }


        }

        private void btnNewDataBase_Click(object sender, RoutedEventArgs e)
        {
            dataBase();
        }

        private void chkTransferRemainCustomer_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // chkTransferLoan can still be null if this fires while InitializeComponent is
                // loading the XAML.
                if (chkTransferLoan != null)
                {
                    

                    if (chkTransferRemainCustomer.IsChecked == true)
                    {
                        chkTransferLoan.IsEnabled = true;
                    }
                    else
                    {
                        // Clearing as well as disabling the loan box means a loan transfer is
                        // never requested without the remain-customer transfer.
                        chkTransferLoan.IsEnabled = false;
                        chkTransferLoan.IsChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Uses the same logic as the Checked handler. Because it reads IsChecked, it disables and
        /// clears the loan box here.
        /// </summary>
        private void chkTransferRemainCustomer_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (chkTransferLoan != null)
                {


                    if (chkTransferRemainCustomer.IsChecked == true)
                    {
                        chkTransferLoan.IsEnabled = true;
                    }
                    else
                    {
                        chkTransferLoan.IsEnabled = false;
                        chkTransferLoan.IsChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
