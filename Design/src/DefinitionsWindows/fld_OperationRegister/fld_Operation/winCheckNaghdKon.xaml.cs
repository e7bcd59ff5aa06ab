/*
 * Lets the user pick an existing customer, or create a new one, and registers that customer for
 * the code chosen by `primaryID` through `InsertEditBankOperation.SaveChequNaghdKon`. The
 * constructor sets the titles from `primaryID`. `btnSave_Click` saves and, only on success, fills
 * `SelectCustomerid` and `SelectCoding` and closes the window, so callers read them after the
 * dialog returns. Choosing combo entry 2 acts as an "add new" command. `newCustomerAdd` opens a
 * fast or full people form, depending on general setting 405, then looks up the saved customer in
 * the refreshed list and switches the combo to entry 1.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Linq;
using AccountingDataContext;
using DataBase;
using DataBase.SaveToDatabase;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winCheckNaghdKon.xaml
    /// </summary>
    public partial class winCheckNaghdKon : Window
    {
        /// <summary>
        /// Set only after a successful save; it stays 0 when the window is closed with Cancel or
        /// the save fails.
        /// </summary>
        public int SelectCustomerid { get; set; }
        /// <summary>
        /// Coding of the saved customer; a null coding is stored as 0.
        /// </summary>
        public long SelectCoding { get; set; }

        /// <summary>
        /// Chosen at construction. It picks the title text in the constructor and is passed
        /// unchanged to the save call.
        /// </summary>
        int primaryID = 0;
        RepositoryService reposit = new RepositoryService();
        csLanguageManage Lang = new csLanguageManage();

        public winCheckNaghdKon(int _primaryID)
        {
            InitializeComponent();
            primaryID = _primaryID;
            // Translates the window's controls first; the switch below then sets titles for the
            // known `primaryID` values.
            new csLanguageManage().ConvertLanguage(this, 2);
            // Only 5, 26 and 31 change the title. Any other value keeps the translated XAML title.
            // Case 26 also sets the second title and shows the suggested-coding panel.
            switch (primaryID)
            {
                case 5:
                    txbTitle.Text = Lang.ChangLanguage("Message.chequeCashNow", "چک نقد کن");
                    break;
                case 26:
                    txbTitle.Text = Lang.ChangLanguage("DataBase.Opening", "افتتاحیه");
                    txbTitle1.Text = Lang.ChangLanguage("DataBase.Opening", "افتتاحیه");
                    stpSugestCoding.Visibility = System.Windows.Visibility.Visible;
                    break;
                case 31:
                    txbTitle.Text = Lang.ChangLanguage("DataBase.Opening", "بنگاه");
                    break;
            }
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saving needs entry 1 (a picked customer) and a customer ID above 0. Otherwise
                // the click does nothing and the window stays open.
                if (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode.Customer_ID > 0)
                {
                    InsertEditBankOperation ins = new InsertEditBankOperation();
                    // Passes the customer's ID, its coding and `primaryID`. A false result leaves
                    // the window open and shows no message.
                    bool result = ins.SaveChequNaghdKon(ucCustomer.CustomerCode.Customer_ID, ucCustomer.CustomerCode.Customer_Coding, primaryID);
                    if (result == true)
                    {
                        SelectCustomerid = ucCustomer.CustomerCode.Customer_ID;
                        SelectCoding = ucCustomer.CustomerCode.Customer_Coding ?? 0;
                        // The message joins the translated "General.Code" text, the current window
                        // title and the "Message.CriticismWasRecordedFromSettings" text, separated
                        // by spaces.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.Code", "کد") + " " + txbTitle.Text + " " + Lang.ChangLanguage("Message.CriticismWasRecordedFromSettings", "ثبت شد شما میتوانید از منوی تنظیمات کدهای اصلی آن را تغییر دهید"), Lang.ChangLanguage("Header.Message   ", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        this.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                // A failed save is reported through the shared handler, and the window stays open.
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void cmbCustomer_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Entry 2 runs the creation flow instead of staying selected. If no customer was
                // saved, the flow leaves the index at 2, and it is reset to 0 so the entry can be
                // chosen again. The reset raises this handler once more, but index 0 does nothing
                // here.
                if (cmbCustomer.SelectedIndex == 2)
                {
                    newCustomerAdd();
                    if (cmbCustomer.SelectedIndex == 2)
                        cmbCustomer.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void newCustomerAdd()
        {
            try
            {
                // Stays 0 when the dialog closes without a saved customer, which skips the
                // selection step below.
                int idSaveCustomer = 0;
                // A true value of setting 405 picks the fast entry form; otherwise the full people
                // form is used.
                if (CheckOptionFastNewCustomer())
                {
                    fld_Definitions.fld_People.ucFastDefinePeople pp = new fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                    pp.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Hidden;
                    // Hosts the form in a centered modal window with this window's font.
                    // `ShowDialog` blocks until it closes, and only then is the saved ID read.
                    Window w = new Window()
                     {
                         WindowStartupLocation = WindowStartupLocation.CenterScreen,
                         Content = pp
                     };
                    w.FontFamily = this.FontFamily;
                    w.FontSize = this.FontSize;
                    w.ShowDialog();
                    idSaveCustomer = pp.idCustomerSave;
                }
                else
                {
                    fld_Definitions.fld_People.ucPeople up = new fld_Definitions.fld_People.ucPeople(0);
                    up.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Hidden;
                    Window w = new Window()
                     {
                         WindowStartupLocation = WindowStartupLocation.CenterScreen,
                         Content = up
                     };
                    w.FontFamily = this.FontFamily;
                    w.FontSize = this.FontSize;
                    w.ShowDialog();
                    idSaveCustomer = up.idSaveCustomer;
                }
                if (idSaveCustomer != 0)
                {
                    // Reloads the customer list so the new customer is in `lstAllCustomer`, then
                    // selects it by ID and shows its name, family and code in the search label.
                    ucCustomer.SearchCustomer();
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + ucCustomer.CustomerCode.Code;
                    // Selecting entry 1 marks the customer as chosen. It also makes
                    // `cmbCustomer_SelectionChanged` skip its reset to 0. The dropdown open/close
                    // pair and `UpdateLayout` are used to refresh the combo's display.
                    cmbCustomer.SelectedIndex = 1;
                    cmbCustomer.IsDropDownOpen = true;
                    cmbCustomer.IsDropDownOpen = false;
                    cmbCustomer.UpdateLayout();
                }

            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Reads the boolean of general setting 405 for `SharedClassStatic.USID`. A missing
        /// setting, a null value or an exception all give false, which means the full form.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            bool result = false;
            try
            {
                result = reposit.GetSettingsGeneral(405, SharedDLL.SharedClassStatic.USID)?.SettingsGeneral_boolValue ?? false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
