/*
 * Lists admin secretary records in lstEditMessage and lets the user check them in bulk, delete
 * them or open one for editing. The constructor and each delete attempt call report(), which
 * rebinds the list to a fresh load from csAllMethod. The header checkbox handlers set or clear
 * each row's Recycle flag, and btnDelete_Click collects the rows whose flag is true and passes
 * them to csAllMethod for deletion. A double-click builds a ucSecretaryAdmin for the chosen row
 * and hands it to csAllMethod.TabReport along with tbcMain. Every handler catches its exceptions
 * and passes them to SharedDLL.ClassExceptions.
 */
#region uses
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using System.Data.SqlClient;
using Design.Classes;
#endregion uses


namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucReportAdminSecretary.xaml
    /// </summary>
    public partial class ucReportAdminSecretary : UserControl
    {
        #region Variable

        /// <summary>
        /// متغیر مربوط به تغییر زبان سایت
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        #endregion Variable



        /// <summary>
        /// متد سازنده
        /// </summary>
        public ucReportAdminSecretary()
        {
            // A failure in InitializeComponent or the first load goes to the shared exception
            // handler with an empty message, so construction itself does not throw.
            try
            {
                InitializeComponent();

                // report must come after InitializeComponent because it uses lstEditMessage, which
                // exists only once the XAML is loaded.
                report();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //چک کردن تمام ایتم های چک شده
                //****************************
                IEnumerable<csManageMessage> query = (lstEditMessage.ItemsSource as List<csManageMessage>).Where(p => p.Recycle == true);
                // The query is lazy, so it is evaluated here and again when the delete method
                // enumerates it, and both read the current Recycle flags. If ItemsSource is not a
                // List<csManageMessage>, the cast yields null and the resulting exception lands in
                // the catch below. The grid is reloaded whether the user answers Yes or No.
                if (query.Any() == true)
                {
                    //پیغام حذف پیام های مورد نظر
                    //***************************
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveSecretary", "آیا مایل به حذف منشی های مورد نظر هستید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        //حذف منشی های پیام های چک شده
                        //***************************
                        bool res = new csAllMethod().DeleteReportAdminSecretary(query);
                    }
                    //مقدار دهی مجدد به گرید حذیف شده
                    //*******************************
                    report();

                }
                else
                {
                    //نمایش پیغام عدم انتخاب پیام
                    //***************************
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SecretariesWantToDeleteSelect", "منشی های مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                // A failure in selecting, confirming or deleting is reported with the localized
                // error text for clearing data.
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }



        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }



        private void lstEditMessage_Loaded(object sender, RoutedEventArgs e)
        {

        }



        private void lstEditMessage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }



        private void lstEditMessage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, so a double-click on empty space
                // does nothing.
                if (lstEditMessage.SelectedIndex != -1)
                {
                    // Only the secretary editor receives the selected row and the list. The other
                    // controls passed to TabReport are new instances built with their
                    // parameterless constructors.
                    ucSecretaryAdmin ucSecretaryAdmin = new ucSecretaryAdmin(lstEditMessage.SelectedItem as csManageMessage, 2, lstEditMessage);
                    new csAllMethod().TabReport(new ucChart(), new ucPrivatePhoneBook(), new ucFrameMessage(), new ucSecretary(), ucSecretaryAdmin, new ucpoll(), tbcMain, lstEditMessage.SelectedItem as csManageMessage, 3);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        private void report()
        {
            try
            {
                // Clearing ItemsSource first makes the list drop its current items before the new
                // load is bound.
                lstEditMessage.ItemsSource = null;
                // If the load throws, the list stays empty, because the null assignment above has
                // already run.
                lstEditMessage.ItemsSource = new csAllMethod().LoadAllAdminSecretary();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The guards skip the work when the list or its data is not yet available.
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {

                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        // Each row is cast to csManageMessage. A row of any other type gives null,
                        // which throws and is caught below.
                        if ((item as csManageMessage).Recycle == false)
                        {
                            (item as csManageMessage).Recycle = true;
                        }
                    }
                    // Items.Refresh rebuilds the view so the row checkboxes show the changed
                    // Recycle flags.
                    lstEditMessage.Items.Refresh();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // This mirrors chkCheck_Checked: it clears every row's Recycle flag, so
                // btnDelete_Click then finds nothing to delete.
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {

                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        if ((item as csManageMessage).Recycle == true)
                        {
                            (item as csManageMessage).Recycle = false;
                        }
                    }
                    lstEditMessage.Items.Refresh();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
