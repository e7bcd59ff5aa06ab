/*
 * Provides a form for creating or editing a secretary admin record with a manager mobile number, a
 * secretary name, an active flag and a PSW string. PSW joins a type prefix (Pay:, Bank:, Cash:,
 * cashes:, SellDay:) to the text in txtFixedPass. For the Bank and cashes types, one shared list
 * view shows banks or cashes read from the database, and the ids of the ticked rows are joined
 * into a comma-ended id string. The atf value picks the mode: 1 saves a new record, while 2 loads
 * lst into the controls through LoadAllDate, then saves changes back and reloads the caller's
 * list. The radio handlers and LoadAllDate share the bank and Cash lists, and the list bound as
 * ItemsSource decides whether a reload would drop ticks.
 */
namespace Design.DefinitionsWindows.fld_MessageProject
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DataBase;
    using Design.DefinitionsWindows.fld_MessageProject.Classes;
    using Microsoft.Win32;
    using SharedDLL.GartevelMessageBox;
    using SharedDLL.TranslateLanguage.Classes;
    public partial class ucSecretaryAdmin : UserControl
    {
        /// <summary>
        /// The record shown for editing, read by LoadAllDate and by the edit path of btnSave_Click;
        /// it is null when the control is built through the int constructor.
        /// </summary>
        Classes.csManageMessage lst;
        /// <summary>
        /// Mode switch: 1 creates a new record and 2 edits lst. Any other value loads nothing, and
        /// Save does nothing after its validation.
        /// </summary>
        int atf;
        /// <summary>
        /// The caller's list that is rebound after an edit; the int constructor passes a new
        /// ListView, so that rebind has no visible target.
        /// </summary>
        ListView lstView;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Backing lists for the shared lstBankName view. The handlers compare ItemsSource against
        /// these references to know which one is bound, so each reload assigns the new list to its
        /// field before binding it.
        /// </summary>
        List<Classes.csManageMessage> bank = new List<Classes.csManageMessage>();
        List<Classes.csManageMessage> Cash = new List<Classes.csManageMessage>();
        /// <summary>
        /// Builds only the controls; lst stays null and atf stays 0, so no data is loaded.
        /// </summary>
        public ucSecretaryAdmin()
        {
            this.InitializeComponent();

        }
        /// <summary>
        /// Create-mode entry: there is no record to load and only a throwaway list view to refresh.
        /// </summary>
        public ucSecretaryAdmin(int _atf)
            : this(null, _atf, new ListView())
        {

        }

        public ucSecretaryAdmin(Classes.csManageMessage _lst, int _atf, ListView _lstView)
        {
            try
            {
                lst = _lst;
                atf = _atf;
                lstView = _lstView;
                // The controls must exist before LoadAllDate writes to them, so this call comes
                // first.
                this.InitializeComponent();
                LoadAllDate();

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        void LoadAllDate()
        {

            try
            {
                // Only edit mode fills the form. The PSW prefix picks the radio button and the
                // rest of PSW becomes the fixed text, so "Bank:123" checks rdbBank and shows 123.
                if (atf == 2)
                {

                    lstBankName.Items.Refresh();
                    txtAdminMob.Text = lst.Mobile;
                    // Prefixes are tested shortest first with exact, case-sensitive matches, so
                    // "Cash:" and "cashes:" never match each other. A PSW shorter than the length
                    // being compared makes Substring throw; the catch then reports it, and the
                    // name and active box stay unset.
                    if (lst.PSW.Substring(0, 4) == "Pay:")
                    {
                        rdbPayCashDay.IsChecked = true;
                        txtFixedPass.Text = lst.PSW.Substring(4);
                    }
                    else if (lst.PSW.Substring(0, 5) == "Bank:")
                    {

                        bank = (from aa in ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks select new Classes.csManageMessage { Id = aa.Bank_ID, Title = aa.Bank_Name, UserName = aa.Bank_Branch, Active = false }).ToList<Classes.csManageMessage>();
                        lstBankName.ItemsSource = null;
                        lstBankName.ItemsSource = bank;
                        // BankId holds comma-ended ids such as "3,7,", which splits into "3", "7"
                        // and an empty tail that the check below skips.
                        var arr = lst.BankId.Split(',');

                        int i = arr.Length;
                        string s = i.ToString();
                        for (int z = 0; z <= arr.Length - 1; z++)
                        {
                            if (arr[z] != "")
                            {
                                foreach (var item in lstBankName.Items)
                                {
                                    int? aaa = (item as Classes.csManageMessage).Id;
                                    // Each id is parsed inside the inner loop, and a non-numeric
                                    // entry throws and ends the load through the catch. The first
                                    // row with a matching Id is ticked before the search moves to
                                    // the next id; an id with no row is ignored.
                                    i = Convert.ToInt32(arr[z]);
                                    if (aaa == i)
                                    {
                                        (item as Classes.csManageMessage).Active = true;
                                        break;
                                    }
                                }

                            }
                        }

                        // The list is filled before rdbBank is checked. In edit mode rdbBank_Checked
                        // reloads only when another list is shown, so the ticks set above are kept.
                        rdbBank.IsChecked = true;
                        txtFixedPass.Text = lst.PSW.Substring(5);
                        lstBankName.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (lst.PSW.Substring(0, 5) == "Cash:")
                    {
                        rdbCash.IsChecked = true;
                        txtFixedPass.Text = lst.PSW.Substring(5);
                    }
                    else if (lst.PSW.Substring(0, 7) == "cashes:")
                    {

                        // The same tick restoring as the bank branch, but against the cashes
                        // table, which has no branch value.
                        Cash = (from aa in ClassDataBaseGartevel7.gartevel_dbGartevel7.Cashes select new Classes.csManageMessage { Id = aa.Cash_ID, Title = aa.Cash_Name, Active = false }).ToList<Classes.csManageMessage>();
                        lstBankName.ItemsSource = null;
                        lstBankName.ItemsSource = Cash;
                        var arr = lst.BankId.Split(',');

                        int i = arr.Length;
                        string s = i.ToString();
                        for (int z = 0; z <= arr.Length - 1; z++)
                        {
                            if (arr[z] != "")
                            {
                                foreach (var item in lstBankName.Items)
                                {
                                    int? aaa = (item as Classes.csManageMessage).Id;
                                    i = Convert.ToInt32(arr[z]);
                                    if (aaa == i)
                                    {
                                        (item as Classes.csManageMessage).Active = true;
                                        break;
                                    }
                                }

                            }
                        }

                        // As in the bank branch, Cash is bound before the radio is checked, so
                        // rdbCashes_Checked finds Cash already bound and keeps the ticks. That
                        // handler also makes the list visible.
                        rdbCashes.IsChecked = true;
                        txtFixedPass.Text = lst.PSW.Substring(7);
                    }
                    else if (lst.PSW.Substring(0, 8) == "SellDay:")
                    {
                        rdbSellDay.IsChecked = true;
                        txtFixedPass.Text = lst.PSW.Substring(8);
                    }
                    // Name and active state are set after whichever branch matched; if no prefix
                    // matches, only these two and the mobile number are filled.
                    txtSecretaryName.Text = lst.Title;
                    chkActive.IsChecked = lst.Active;

                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Validates the mobile number and the name, then creates or updates by mode. Each failed
        /// check shows a message and returns without saving.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The mobile box shows a placeholder text whenever it is empty and unfocused, so
                // the placeholder is treated as empty here.
                if (txtAdminMob.Text.Trim() != "" && txtAdminMob.Text.Trim() != Lang.ChangLanguage("General.AdminMob", "شماره مدیر سیستم"))
                {


                    if (txtSecretaryName.Text.Trim() != "")
                    {
                        string pass, bankid;
                        // PSW and ids are built before the mode check, so create and edit send the
                        // same encoded values.
                        GetPswAndBankId(out pass, out bankid);
                        if (atf == 1)
                        {
                            // Access code 532 guards creating; 533 below guards editing and is
                            // also the code written to the log.
                            var per = DataBase.ClassSettings.CheckAccessUser(532);
                            

                            if (per == false)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return;
                            }
                            else
                            {
                                new Classes.csAllMethod().SaveAdminSecretary((bool)chkActive.IsChecked,txtAdminMob.Text,txtSecretaryName.Text,pass, bankid);
                                ClearAllComponent();
                                // These rows are the objects held in bank or Cash, so clearing
                                // Active here leaves no ticks behind for the next record in create
                                // mode.
                                foreach (var item in lstBankName.Items)
                                {
                                    if ((item as Classes.csManageMessage).Active == true)
                                    {
                                        (item as Classes.csManageMessage).Active = false;
                                    }
                                }
                            }
                        }
                        else if (atf == 2)
                        {
                            var per = DataBase.ClassSettings.CheckAccessUser(533);
                            
                            if (per == false)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return;
                            }
                            else
                            {
                                new Classes.csAllMethod().EditSecretaryAdmin(lst.Id, (bool)chkActive.IsChecked, txtAdminMob.Text, bankid, txtSecretaryName.Text, pass);
                                // A null Id is logged as 0.
                                new DataBase.ClassSettings().SaveLog(533, lst.Id ?? 0, null, null, null, null);
                                // Setting ItemsSource to null first makes the caller's list rebind
                                // to the freshly loaded records.
                                lstView.ItemsSource = null;
                                lstView.ItemsSource = new csAllMethod().LoadAllAdminSecretary();
                            }
                        }

                    }
                    else
                    {

                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.LoginSecretaryMandatory ", "ورود نام منشی اجباری میباشد"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }

                }
                else
                {

                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.MobileNumberMandatoryEntryManager", "ورود شماره موبایل مدیر اجباری میباشد"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Resets the form to its create-mode defaults: hint text in the mobile box, the Cash type,
        /// active on and the list hidden. The ticks are cleared by btnSave_Click after this call,
        /// not here.
        /// </summary>
        void ClearAllComponent()
        {
            try
            {
                txtSecretaryName.Text = "";
                txtFixedPass.Text = "";
                txtAdminMob.Text = Lang.ChangLanguage("General.AdminMob", "شماره مدیر سیستم");
                rdbCash.IsChecked = true;
                chkActive.IsChecked = true;
                lstBankName.Visibility = System.Windows.Visibility.Collapsed;
                
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Encodes the chosen type as a PSW prefix plus the fixed text, so Bank with "123" gives
        /// "Bank:123". The radios are tested in order and the first checked one wins; with none
        /// checked, both outputs stay empty.
        /// </summary>
        void GetPswAndBankId(out string pass, out string bankid)
        {
            pass = ""; bankid = "";
            try
            {
                if (rdbCash.IsChecked == true)
                {
                    pass = "Cash:" + txtFixedPass.Text;
                }
                else if (rdbCashes.IsChecked == true)
                {
                    // Ids are gathered only once the Cash list has been loaded. Each ticked row
                    // adds its id and a comma, so ids 3 and 7 give "3,7,", the form LoadAllDate
                    // splits.
                    if (Cash.Count > 0)
                    {
                        foreach (var item in lstBankName.Items)
                        {
                            if ((item as Classes.csManageMessage).Active == true)
                            {
                                bankid += (item as Classes.csManageMessage).Id + ",";
                            }
                        }
                    }
                    pass = "cashes:" + txtFixedPass.Text;
                }
                else if (rdbBank.IsChecked == true)
                {
                    pass = "Bank:" + txtFixedPass.Text;
                    // The same gathering for banks; every other type leaves bankid empty.
                    if (bank.Count > 0)
                    {
                        foreach (var item in lstBankName.Items)
                        {
                            if ((item as Classes.csManageMessage).Active == true)
                            {
                                bankid += (item as Classes.csManageMessage).Id + ",";
                            }
                        }
                    }
                }
                else if (rdbSellDay.IsChecked == true)
                {
                    pass = "SellDay:" + txtFixedPass.Text;
                }
                else if (rdbPayCashDay.IsChecked == true)
                {
                    pass = "Pay:" + txtFixedPass.Text;

                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void txtSecretaryName_TextChanged(object sender, TextChangedEventArgs e)
        {


        }
        private void btnOpenDialog_Click(object sender, RoutedEventArgs e)
        {


        }

        private void txtPath_Loaded(object sender, RoutedEventArgs e)
        {

        }
        private void txtFixedPass_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void rdbBank_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // For atf 1 a fresh unticked list is loaded each time. For atf 2 it is loaded only
                // when another list is shown, so the ticks set by LoadAllDate are kept.
                if (atf == 1 || lstBankName.ItemsSource != bank)
                {
                    bank = (from aa in ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks select new Classes.csManageMessage { Id = aa.Bank_ID, Title = aa.Bank_Name, UserName = aa.Bank_Branch, Active = false }).ToList<Classes.csManageMessage>();
                    lstBankName.ItemsSource = null;
                    lstBankName.ItemsSource = bank;
                }
                // Banks show the branch column, and the cashes handler hides it with a zero width.
                clmBranch.Width = 100;
                lstBankName.Visibility = System.Windows.Visibility.Visible;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Only hides the list; the list and its ticks stay bound, so checking rdbBank again in
        /// edit mode shows the same ticks.
        /// </summary>
        private void rdbBank_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {

                lstBankName.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Together with LostFocus this works as a placeholder: the hint text is cleared on focus
        /// and put back when the box is left blank, which is why Save treats the hint as empty.
        /// </summary>
        private void txtAdminMob_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtAdminMob.Text.Trim() == Lang.ChangLanguage("General.AdminMob", "شماره مدیر سیستم"))
                {
                    txtAdminMob.Text = "";
                }
                
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtAdminMob_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtAdminMob.Text.Trim() == "")
                {
                    txtAdminMob.Text = Lang.ChangLanguage("General.AdminMob", "شماره مدیر سیستم");
                }
               
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtAdminMob_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void txtAdminMob_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

        }


        /// <summary>
        /// The cashes counterpart of rdbBank_Checked, with the same rule on when to reload.
        /// </summary>
        private void rdbCashes_Checked(object sender, RoutedEventArgs e)
        {
            try
            {

                if (atf == 1 || (lstBankName != null && lstBankName.ItemsSource != Cash))
                {
                    // The reload is skipped while lstBankName is still null.
                    if (lstBankName != null)
                    {
                        Cash = (from aa in ClassDataBaseGartevel7.gartevel_dbGartevel7.Cashes select new Classes.csManageMessage { Id = aa.Cash_ID, Title = aa.Cash_Name, Active = false }).ToList<Classes.csManageMessage>();
                        lstBankName.ItemsSource = null;
                        lstBankName.ItemsSource = Cash;
                    }
                }
                // Cashes have no branch, so the branch column is hidden by a zero width.
                clmBranch.Width = 0;
                lstBankName.Visibility = System.Windows.Visibility.Visible;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only hides the list; Cash and its ticks stay bound for when rdbCashes is checked again.
        /// </summary>
        private void rdbCashes_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {

                lstBankName.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
