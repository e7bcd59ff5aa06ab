using System.Windows;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Help.fld_AboutUs
{
    /// <summary>
    /// The help menu's account information: the account (database) the program works on and the
    /// user logged in, as the login stored them.
    /// </summary>
    public partial class AccountInformations : Window
    {
        public AccountInformations()
        {
            InitializeComponent();
            txbAccountName.Text = SharedClassStatic.AccountName;
            txbDataBaseName.Text = SharedClassStatic.DataBaseName;
            txbUserName.Text = SharedClassStatic.UserName;
        }
    }
}
