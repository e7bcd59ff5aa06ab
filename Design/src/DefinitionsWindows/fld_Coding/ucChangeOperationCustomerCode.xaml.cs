/*
 * Transfers one person's operations to another person, then deletes the old person and refreshes
 * the view. Save reads both people from the two customer pickers and asks three questions in turn:
 * go on, copy the profile, apply. A successful transfer deletes the old person, writes logs and
 * recomputes account remains from the two codings. Closing the old-person combo rebuilds a cardex
 * report for that person in dkpCardex. Choosing the third entry of the new-person combo opens a
 * definition dialog, either the fast or the full form depending on a stored setting, and selects
 * the person just saved.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using AccountingDataContext;
using SharedDLL.classes;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding
{
    /// <summary>
    /// Interaction logic for ucChangeOperationCustomerCode.xaml
    /// </summary>
    public partial class ucChangeOperationCustomerCode : UserControl
    {

        /// <summary>
        /// Kept only to be handed to the cardex report control built when the old-person combo
        /// closes.
        /// </summary>
        public object frmPass = null;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();

        public ucChangeOperationCustomerCode(object _frmPass)
        {
            frmPass = _frmPass;
            InitializeComponent();
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With either picker empty or with a Customer_ID of 0, the handler returns
                // silently without a message.
                if (ucCustomer.CustomerCode == null || ucCustomer.CustomerCode.Customer_ID == 0) return;
                if (ucCustomerNew.CustomerCode == null || ucCustomerNew.CustomerCode.Customer_ID == 0) return;

                if (csAsanMessageBox.Show("عملکرد شخص اول به شخص دوم منتقل میگردد و در صورت تمایل اطلاعات پروفایل شخص کپی میشود و در نهایت شخص قدیمی از دیتابیس حذف می شود ،آیا ادامه می دهید؟ ", "", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                {
                    // ID, Code and Customer_Coding are copied to locals before anything changes,
                    // so the transfer, logs and account remains use the values that were selected.
                    var OldCustomer = ucCustomer.CustomerCode.ID;
                    var NewCustomer = ucCustomerNew.CustomerCode.ID;
                    var OldCustomersCode = ucCustomer.CustomerCode.Code;
                    var NewCustomersCode = ucCustomerNew.CustomerCode.Code;
                    var OldCustomersCoding = ucCustomer.CustomerCode.Customer_Coding;
                    var NewCustomersCoding = ucCustomerNew.CustomerCode.Customer_Coding;
                   
                    string log =
                        $"تغییر کد شخص از {OldCustomersCode} به {NewCustomersCode} وپاک کردن کد قدیمی";
                    // The profile copy runs before the final confirmation, so answering No or
                    // Cancel there does not undo a copy already made.
                    if (csAsanMessageBox.Show("آیا مشخصات شخص کپی شوند؟", "", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                        new InsertEditDeleteCoding().CopyCustomerProfile(OldCustomer, NewCustomer);

                    // Only Yes goes on; No and Cancel both skip the transfer, the delete and the
                    // refresh.
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "آیا از اعمال تغییرات مطمئن هستید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The last two arguments are the new code and then the old code, the
                        // reverse of the old-then-new order used for the IDs and codings.
                        Boolean Save = new InsertEditDeleteCoding().ChangeOperationCustomer(OldCustomer, NewCustomer, OldCustomersCoding, NewCustomersCoding, NewCustomersCode,OldCustomersCode);

                        // The old person is deleted only after a successful transfer. The two
                        // results are reported separately.
                        Boolean DeleteCustomer = Save && new InsertEditDeleteCustomer().DeleteCustomer(OldCustomer, ucCustomer.CustomerCode.NameFamily, false);


                        // This log, with the old ID, uses DataBase.ClassSettings and is written
                        // only when the delete succeeded; the transfer log below uses
                        // SharedDLL.classes.ClassSettings.
                        if (DeleteCustomer)
                        {
                            new DataBase.ClassSettings().SaveLog(292, OldCustomer, null, null, null, null, null);
 
                        }
                        if (Save)
                        {
                            new SharedDLL.classes.ClassSettings().SaveLog(907, 0, null, null, null, null, null, log);
                            // Account remains are recomputed from the old and new codings only
                            // after a successful transfer.
                            new CustomerOperationSaveAndLoad().AccountRemain(OldCustomersCoding, NewCustomersCoding);
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "تغییرات عملکرد کدینگ با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                        }
                        // The refresh and reset run after any final Yes, whether or not the
                        // transfer succeeded.
                        ucCustomer.RefreshGrid_fromDb();
                        cmbPersonNameOld.SelectedIndex = 0;
                        dkpCardex.Children.Clear();
                    }


                }
            }
            catch (Exception ex)
            {
                // Steps finished before an exception are not undone here; the exception is only
                // passed on for handling.
                ClassExceptions.exeption(ex, "");
            }
        }
        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Clearing first removes a stale report even when no old person is selected.
            dkpCardex.Children.Clear();

            if (ucCustomer.CustomerCode == null || ucCustomer.CustomerCode.Customer_ID == 0) return;
            Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex dipd = new Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex(4, ucCustomer.CustomerCode.Customer_Coding, ucCustomer.CustomerCode.Customer_ID, null, null, false, false, true, frmPass);
            dkpCardex.Children.Add(dipd);
        }
        /// <summary>
        /// Reads setting 405 for the current USID. A missing row or a null value gives false, and
        /// so does an exception after it has been handled.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            bool result = false;
            try
            {
                AccountingDataContext.SettingsGeneral OptionFastCusomer =
                    ClassDataBaseAsan7.asan_dbAsan7.SettingsGenerals.Where(
                        w => w.SettingsGeneral_Code == 405 && w.SettingsGeneral_USID == ClassDataBaseAsan7.USID).FirstOrDefault();
                result = OptionFastCusomer != null ? (OptionFastCusomer.SettingsGeneral_boolValue ?? false) : false;
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
            return result;
        }

        private void NewPersonDefination()
        {

            try
            {
                int idSaveCustomer = 0;

                // The access check comes before any dialog opens, so a user without access sees
                // only the message.
                if (!DataBase.ClassSettings.CheckAccessUser(290, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // True opens the fast form and otherwise the full form opens. Each form's own save
                // button is hidden, and ShowDialog blocks until the window closes, after which the
                // saved ID is read from the form.
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople ufast = new ucFastDefinePeople(false);
                    ufast.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    System.Windows.Window win = new Window()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = ufast
                    };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    idSaveCustomer = ufast.idCustomerSave;
                }
                else if (!CheckOptionFastNewCustomer())
                {
                    fld_Definitions.fld_People.ucPeople peopleDef = new fld_Definitions.fld_People.ucPeople();
                    peopleDef.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    System.Windows.Window win = new Window()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = peopleDef
                    };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    idSaveCustomer = peopleDef.idSaveCustomer;
                }
                // A nonzero ID reloads the picker's list and selects that person. The
                // null-conditional reads leave the label without throwing if the ID is not found
                // in the list.
                if (idSaveCustomer != 0)
                {
                    ucCustomerNew.SearchCustomer();
                    ucCustomerNew.CustomerCode = ucCustomerNew.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    ucCustomerNew.lblSEarchPersonDef.Text = ucCustomerNew.CustomerCode?.Name + " " + ucCustomerNew.CustomerCode?.Family + " " + ucCustomerNew.CustomerCode?.Code;
                    cmbPersonNameNew.SelectedIndex = 1;
                    cmbPersonNameNew.UpdateLayout();



                }
                else
                {
                    // When nothing was saved, the combo goes back to its first entry.
                    cmbPersonNameNew.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbPersonNameNew_DropDownClosed(object sender, EventArgs e)
        {
            // Only the third entry opens the definition dialog; other choices do nothing here.
            if (cmbPersonNameNew.SelectedIndex == 2)
            {
                NewPersonDefination();
            }

        }
    }

}
