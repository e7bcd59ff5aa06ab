/*
 * Shows connection and lock details as soon as the control is built: the constructor calls
 * filltxt. That method copies the account name and the connection's database and data source from
 * SharedClassStatic, then fills the serial and count fields from a file in the working directory.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using ConvertAsan6;
using SharedDLL.fld_ControlClass.fld_Model;
using SharedDLL;
using System.IO;

namespace Design.DefinitionsWindows.fld_Settings
{
    /// <summary>
    /// Interaction logic for ucAccountInformation.xaml
    /// </summary>
    public partial class ucAccountInformation : UserControl
    {
        public ucAccountInformation()
        {
            InitializeComponent();
            filltxt();
        }
        #region Function
        private void filltxt()
        {
            try
            {
                txtaccountname.Text = SharedDLL.SharedClassStatic.AccountName;
                txtDatabasename.Text = SharedDLL.SharedClassStatic.BaseConnection.Database;
                txtserverName.Text = SharedDLL.SharedClassStatic.BaseConnection.DataSource;
                // The file is looked up in the process's current working directory, which can
                // differ from the executable's folder. A missing file throws and is caught below,
                // leaving the three connection boxes filled and the remaining boxes untouched.
                string Iii = Directory.GetCurrentDirectory();
                string s = Iii + "\\asan7.ir";
                // The file text goes through Convert6.Get, and the result must be JSON matching
                // mySoftwareLock. A JSON null would deserialize to null and throw on the next
                // line, which the catch block also handles.
                string _code = Convert6.Get(File.ReadAllText(s));
                mySoftwareLock mySoftwareLock = JsonConvert.DeserializeObject<mySoftwareLock>(_code);
                txtSerial.Text = mySoftwareLock.SerialDongle.ToString();
                txtCountUser.Text = mySoftwareLock.CountUser.ToString();
                txtCountPersonal.Text = mySoftwareLock.CountPersonal.ToString();
                txtCompanyID.Text = SharedClassStatic.VisitorCompanyID.ToString();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

    }
}
