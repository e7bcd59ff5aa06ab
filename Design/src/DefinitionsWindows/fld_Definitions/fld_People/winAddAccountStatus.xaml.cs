/*
 * Lets the user add account statuses and shows the existing ones as ucEditCloseAccountStatus rows
 * in lsbAccountStatus. The constructors only store the list they are given, and the rows are built
 * later in Window_Loaded_1. That method prefers the AccountStatus entities and falls back to
 * ComboBoxItems. Clicking add checks the user's access, saves the trimmed text through
 * InsertEditStatusAccount and stores the returned id in idStatusSave. On success it also writes a
 * log entry and appends a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;


namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class winAddAccountStatus : Window
    {
        /// <summary>
        /// Holds the id from the most recent save attempt, and this includes -1 when the save
        /// reports failure.
        /// </summary>
        public int idStatusSave { get; set; }
        /// <summary>
        /// Both lists stay null unless a constructor sets them, which is why Window_Loaded_1 checks
        /// each one for null before using it.
        /// </summary>
        List<ComboBoxItem> lstAccountStatus;
        List<AccountingDataContext.AccountStatus> listAllAccountStatus;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public winAddAccountStatus()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
        }

        /// <summary>
        /// The list is only stored here, and no rows exist until the Loaded event runs.
        /// </summary>
        public winAddAccountStatus(List<ComboBoxItem> _lstAccountStatus)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            FontSize = Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Classes.StaticVariable.mainWindows.FontFamily;

            try
            {
                this.lstAccountStatus = _lstAccountStatus;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
    

        /// <summary>
        /// Unlike the other constructors, this one leaves FontSize and FontFamily at their XAML or
        /// default values.
        /// </summary>
        public winAddAccountStatus(List<AccountingDataContext.AccountStatus> _listAllAccountStatus)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this);
            try
            {
                this.listAllAccountStatus = _listAllAccountStatus;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void btnAddNewAccountStatus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same document type is used for the access check and for the log entry below.
                int Doc_ID = (int)DocType.Doc_Vam.فرم_تعریف_وضعیت_حساب;
                // A denied user gets the access message and nothing is saved.
                if (ClassSettings.CheckAccessUser(Doc_ID))
                {

                // Blank or whitespace-only input is ignored silently, with no message.
                if (txtNewAccountStatus.Text.Trim() != "")
                {

                    DataBase.SaveToDatabase.InsertEditStatusAccount _insertEditAccountStatus = new DataBase.SaveToDatabase.InsertEditStatusAccount();

                        // The trimmed text is saved, so input of "  Active " is stored as
                        // "Active".
                        int statusId = _insertEditAccountStatus.SaveAccountStatus(txtNewAccountStatus.Text.Trim());

                        // This is set before the success check, so a failed save leaves
                        // idStatusSave at -1.
                        idStatusSave = statusId;

                    // A return of -1 is treated as a failed save, and in that case no log entry or
                    // row is added.
                    if (statusId != -1)
                    {

                            DataBase.ClassSettings _settings = new DataBase.ClassSettings();
                            _settings.SaveLog((int)DocType.Doc_Vam.فرم_تعریف_وضعیت_حساب, statusId);

                            ucEditCloseAccountStatus uc = new ucEditCloseAccountStatus(this);
                            // The row shows the untrimmed text box content even though the
                            // database received the trimmed value.
                            uc.lbl.Content = txtNewAccountStatus.Text;
                            uc.lbl.Tag = statusId;
                            lsbAccountStatus.Items.Add(uc);
                        }

                    }

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rows are built here rather than in the constructors, so all stored lists are read after
        /// the window has finished loading.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listAllAccountStatus != null && listAllAccountStatus.Count > 0)
                {
                    foreach (var item in listAllAccountStatus)
                    {
                        ucEditCloseAccountStatus ucaccountstatus = new ucEditCloseAccountStatus(this);
                        ucaccountstatus.lbl.Content = item.AccountStatus_Status;
                        ucaccountstatus.lbl.Tag = item.AccountStatus_ID;
                        lsbAccountStatus.Items.Add(ucaccountstatus);
                    }
                }
                else if (lstAccountStatus != null)
                {
                    // ToList evaluates int.Parse on every Tag before any row is created, so an
                    // unparsable Tag stops the whole fallback list. Items tagged -1 are left out.
                    foreach (var item in lstAccountStatus.Where(w => !(int.Parse(w.Tag.ToString()) == -1)).ToList())
                    {
                        ucEditCloseAccountStatus ucaccountstatus = new ucEditCloseAccountStatus(this);
                        ucaccountstatus.lbl.Content = item.Content;
                        ucaccountstatus.lbl.Tag = item.Tag;
                        lsbAccountStatus.Items.Add(ucaccountstatus);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        private void txtNewAccountStatus_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Gives keyboard focus to the new-status box when it loads, so typing can start
            // immediately.
            txtNewAccountStatus.Focus();
            
        }

     
        /// <summary>
        /// Escape is handled on KeyDown here, whereas the sibling windows use KeyUp.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

     
    }
}
