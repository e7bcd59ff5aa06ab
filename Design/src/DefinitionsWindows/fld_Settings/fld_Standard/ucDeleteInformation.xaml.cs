/*
 * Provides a user control that, after two confirmations and a successful backup, passes the
 * categories the user ticked to a database operation. The type given to the constructor picks the
 * path. Type 1 collects the ticked boxes through CheckDelete and calls CreateDataBase.DeleteData
 * while a progress bar is shown. Type 2 asks for a password, collects the boxes through
 * CheckDeleteNew and calls CreateDatabaseForCirculationInformation.CreateDB. Both paths hand over
 * the same keepdata field, so the check method must run before the database call it feeds. Any
 * exception raised during the click goes to csExceptions.exeption.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using System.Xml.Serialization;
using DataBase;
using SharedDLL.fld_ControlClass.classes;
using DataBase.GetFromDatabase;
using csExceptions = SharedDLL.ClassExceptions;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    /// <summary>
    /// Plain data holder with a row number, a description and a nullable decimal Remind, which can
    /// be left null.
    /// </summary>
    public class csReportResult
    {
        public int Row { get; set; }
        public string Description { get; set; }
        public decimal? Remind { get; set; }
    }


    /// <summary>
    /// Interaction logic for ucDeleteInformation.xaml
    /// </summary>
    public partial class ucDeleteInformation : UserControl
    {
        /// <summary>
        /// _type selects the branch taken after a successful backup: 1 runs the DeleteData path, 2
        /// runs the password-guarded CreateDB path, and any other value does nothing after the
        /// backup window closes.
        /// </summary>
        public ucDeleteInformation(int _type = 1)
        {
            InitializeComponent(); type = _type;
        }

        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// keepdata is created once per control and shared by both check methods and both database
        /// calls; those methods only ever set its flags to true, so a box ticked during an earlier
        /// click in the same instance stays recorded for later clicks.
        /// </summary>
        csKeepData keepdata = new csKeepData();

        int type = 1;
        /// <summary>
        /// Set to true only for the length of the type 1 deletion; if that deletion throws, the
        /// catch leaves it true and the progress bar stays visible.
        /// </summary>
        bool IsSystemDeleteData = false;

        private void btnDeleteInformation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only Yes continues; No, Cancel or closing the box ends the click with nothing
                // changed.
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "آیا میخواهید کلیه اطلاعات حساب جاری حذف گردد؟"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "قبل از پاک کردن اطلاعات باید از پایگاه داده، فایل پشتیبان گرفته شود"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                    {
                        fld_BackUpAndRestor.UcBackUp _UcBack = new fld_BackUpAndRestor.UcBackUp();
                        // ShowDialog blocks until the backup window is closed, so IsSuccssedUpdate
                        // is read only after the user has finished with the backup control;
                        // without that flag set, neither branch runs.
                        Window s = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = Design.Classes.StaticVariable.mainWindows.FontSize, FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily, Content = _UcBack };
                        s.ShowDialog();
                        if (_UcBack.IsSuccssedUpdate)
                        {
                            if (type == 2)
                            {
                                System.Windows.Window extpass = new Window();
                                TextBox txt = new TextBox();
                                extpass.Content = txt;
                                extpass.Width = 260;
                                extpass.Height = 80;
                                extpass.Title = "Password";
                                txt.Focus();
                                txt.ToolTip = "کلمه عبور را وارد کرده و پنجره را ببندید";
                                extpass.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                                extpass.ShowDialog();
                                // Only an exact match of the typed text with the
                                // DeleteInformationPassword setting lets the rebuild go on. The
                                // text is read after the window closes, so the user types and
                                // then closes it.
                                if (txt.Text == System.Configuration.ConfigurationManager.AppSettings["DeleteInformationPassword"])
                                {
                                    DataBase.CreateDatabaseForCirculationInformation _crete = new CreateDatabaseForCirculationInformation();
                                    // Its return value is ignored: the flags reach CreateDB
                                    // through the shared keepdata field, so this call must come
                                    // before CreateDB.
                                    CheckDeleteNew();
                                    _crete.CreateDB(keepdata);
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Main.wrongPassword", "پاک نمودن اطلاعات با موفقیت به پایان رسید"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK);


                                }
                                else
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Main.wrongPassword", "کلمه عبور نادرست است"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK);

                                }
                            }
                            else if (type == 1)
                            {
                                // Must run before DeleteData so that keepdata holds the ticked
                                // categories when it is passed on; its return value is always
                                // false and carries no result.
                                CheckDelete();
                                IsSystemDeleteData = true;
                                // The progress bar is made visible before the deletion starts so
                                // that DeleteData, which receives the control, can report progress
                                // into it.
                                this.Dispatcher.Invoke(() =>
                                {
                                    ucprogressBarMainWindow.Visibility = System.Windows.Visibility.Visible;
                                });
                                ucprogressBarMainWindow.SetProgress(1, "پاک کردن اطلاعات گردشی اطلاعات هموار", false, 1);
                                // Runs synchronously on the click's thread and receives both the
                                // progress control and the filled keepdata.
                                new CreateDataBase().DeleteData(2, ucprogressBarMainWindow, keepdata);

                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "پاک کردن اطلاعات گردشی با موفقیت انجام شد"), Lang.ChangLanguage("Message.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);


                                IsSystemDeleteData = false;
                                // Runs only after the modal success message has been dismissed,
                                // and before the progress bar is hidden.
                                new CustomerOperationSaveAndLoad().AccountRemain();
                                ucprogressBarMainWindow.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                csLanguageManage l = new csLanguageManage();
                // Catches failures from the dialogs, the backup window and the database calls
                // alike; nothing set earlier in the click is rolled back here.
                csExceptions.exeption(exce);
            }
        }

        #region CheckDelete
        /// <summary>
        /// Copies the state of twelve checkboxes into keepdata, never clearing a flag, and on an
        /// exception hands it to csExceptions.exeption with the flags set so far kept.
        /// </summary>
        public bool CheckDelete()
        {

            try
            {
                // Ticking Visitor also ticks Customer and GroupVisitor on screen. This step must
                // come before their checks below, or their flags would be missed; for example,
                // with only Visitor ticked, customer, visitor and groupvisitor become true and the
                // other nine flags keep their earlier values.
                if (chkVisitor.IsChecked == true)
                {
                    chkCustomer.IsChecked = true;
                    chkGroupVisitor.IsChecked = true;
                }
                if (chkCustomer.IsChecked == true)
                {
                    keepdata.customer = true;
                }
                if (chkProduct.IsChecked == true)
                {
                    keepdata.product = true;
                }
                if (chkVisitor.IsChecked == true)
                {
                    keepdata.visitor = true;
                }
                if (chkAttribute.IsChecked == true)
                {
                    keepdata.attribute = true;
                }
                if (chkGroupAccount.IsChecked == true)
                {
                    keepdata.groupaccount = true;
                }
                if (chkStorage.IsChecked == true)
                {
                    keepdata.storage = true;
                }
                if (chkGroupVisitor.IsChecked == true)
                {
                    keepdata.groupvisitor = true;
                }
                if (chkTypeAccount.IsChecked == true)
                {
                    keepdata.typeaccount = true;
                }
                if (chkTitleSale.IsChecked == true)
                {
                    keepdata.titlesale = true;
                }
                if (chkBank.IsChecked == true)
                {
                    keepdata.bank = true;
                }
                if (chkCash.IsChecked == true)
                {
                    keepdata.cash = true;
                }
                if (chkProduce.IsChecked == true)
                {
                    keepdata.Produce = true;
                }
            }
            catch (Exception e) { csExceptions.exeption(e); }
            // The result is always false; callers get the outcome only through keepdata.
            return false;
        }


        /// <summary>
        /// Same checkbox-to-flag copy as CheckDelete plus the Payroll box, thirteen flags in all;
        /// it returns the shared keepdata instance itself rather than a separate object.
        /// </summary>
        public csKeepData CheckDeleteNew()
        {

            try
            {
                // As in CheckDelete, Visitor forces Customer and GroupVisitor on before their own
                // checks read them.
                if (chkVisitor.IsChecked == true)
                {
                    chkCustomer.IsChecked = true;
                    chkGroupVisitor.IsChecked = true;
                }
                if (chkCustomer.IsChecked == true)
                {
                    keepdata.customer = true;
                }
                if (chkProduct.IsChecked == true)
                {
                    keepdata.product = true;
                }
                if (chkVisitor.IsChecked == true)
                {
                    keepdata.visitor = true;
                }
                if (chkAttribute.IsChecked == true)
                {
                    keepdata.attribute = true;
                }
                if (chkGroupAccount.IsChecked == true)
                {
                    keepdata.groupaccount = true;
                }
                if (chkStorage.IsChecked == true)
                {
                    keepdata.storage = true;
                }
                if (chkGroupVisitor.IsChecked == true)
                {
                    keepdata.groupvisitor = true;
                }
                if (chkTypeAccount.IsChecked == true)
                {
                    keepdata.typeaccount = true;
                }
                if (chkTitleSale.IsChecked == true)
                {
                    keepdata.titlesale = true;
                }
                if (chkBank.IsChecked == true)
                {
                    keepdata.bank = true;
                }
                if (chkCash.IsChecked == true)
                {
                    keepdata.cash = true;
                }
                // Payroll is read only here, so the type 1 path through CheckDelete never sets
                // keepdata.Payroll.
                if (chkPayroll.IsChecked == true)
                {
                    keepdata.Payroll = true;

                }
                if (chkProduce.IsChecked == true)
                {
                    keepdata.Produce = true;
                }
            }
            catch (Exception e) { csExceptions.exeption(e); }
            // Returned even after a caught exception, holding whatever flags were set before the
            // failure.
            return keepdata;
        }
        #endregion
    }
}
