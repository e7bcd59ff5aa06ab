/*
 * Shows the secretary records returned by LoadAllSecretary in lstEditMessage and lets the user
 * delete or edit them. Each item's Recycle flag serves as its tick mark: the header checkbox sets
 * or clears it on every item, and delete acts on the ticked items. Delete does not remove rows; it
 * flags the matching SecretaryMessages rows, saves them in one submit and then reloads the list. A
 * double-click opens the selected record in a ucSecretary page in edit mode. Tab changes show or
 * hide the main window's rpbiSeretary panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucReportSecretary.xaml
    /// </summary>
    public partial class ucReportSecretary : UserControl
    {
        /// <summary>
        /// Supplies the UI texts shown in the message boxes, each fetched by a key with a default
        /// text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        #region Method
        public ucReportSecretary()
        {
            try
            {
                InitializeComponent();

               // Runs after InitializeComponent because it needs lstEditMessage to exist.
               report();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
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
                    // Mode 2 is edit mode: the page fills its fields from the selected record. It
                    // receives this list so it can reload it after a save.
                    ucSecretary newPage2 = new ucSecretary(lstEditMessage.SelectedItem as Classes.csManageMessage, 2, lstEditMessage);

                    // The edit page, the tab control, the selected record and the same mode 2 go
                    // to TabReport. The other pages are new instances built on every double-click.
                    new Classes.csAllMethod()
                        .TabReport(
                        new ucChart(), new ucPrivatePhoneBook(),
                        new ucFrameMessage(), newPage2, new ucSecretaryAdmin(),
                         new ucpoll(), tbcMain, lstEditMessage.SelectedItem as Classes.csManageMessage, 2);
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }


        #endregion

        private void lstEditMessage_Loaded(object sender, RoutedEventArgs e)
        {

        }
        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        // Each bound item is cast to csManageMessage. Only unticked items are
                        // changed, so checking the header box ticks every row.
                        if ((item as Classes.csManageMessage).Recycle == false)
                        {
                            (item as Classes.csManageMessage).Recycle = true;
                        }
                    }
                    // Re-renders the rows so their checkboxes show the new Recycle values.
                    lstEditMessage.Items.Refresh();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        // Mirrors the Checked handler: clears the tick on every item.
                        if ((item as Classes.csManageMessage).Recycle == true)
                        {
                            (item as Classes.csManageMessage).Recycle = false;
                        }
                    }
                    lstEditMessage.Items.Refresh();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Casts ItemsSource to the List set by report(). The Where query is deferred, so
                // it is evaluated again by Any and by the foreach.
                var lstSecretary = (lstEditMessage.ItemsSource as List<Classes.csManageMessage>).Where(p => p.Recycle == true);
                if (lstSecretary.Any())
                {
                    // Nothing is written unless the user answers Yes.
                    if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveSecretary", "آیا مایل به حذف منشی های مورد نظر هستید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        foreach (var item in lstSecretary)
                        {
                            // Finds the database row whose id matches the ticked item. The delete
                            // is soft: the row is kept and marked as recycled, stamped with the
                            // current time and user.
                            var lstd = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SecretaryMessages.Where(a => a.SecretaryMessage_id == item.Id).FirstOrDefault();
                            lstd.SecretaryMessage_Recycle = true;
                            lstd.SecretaryMessage_EditDateTime = DateTime.Now;
                            lstd.SecretaryMessage_EditUsid = DataBase.ClassDataBaseGartevel7.USID; ;
                        }

                        // One SubmitChanges after the loop writes every mark together.
                        DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    }
                    // Reloads after either answer, so ticks made before a No are also cleared.
                    report();
                }
                else
                {
                    // Shown when no item is ticked.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SecretariesWantToDeleteSelect", "منشی های مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }

        private void report()
        {
            try
            {
                // Clears the old binding before assigning the freshly loaded list.
                lstEditMessage.ItemsSource = null;
                lstEditMessage.ItemsSource = new Classes.csAllMethod().LoadAllSecretary();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void tbcMain_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // When the search tab is selected, the main window's secretary panel is collapsed
                // and hidden; any other tab shows and expands it.
                if (tbiSearch.IsSelected)
                {
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Visibility = Visibility.Collapsed;
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Expanded = false;
                }
                else
                {
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Visibility = Visibility.Visible;
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Expanded = true;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void tbiSearch_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Uses the same show/hide rule as tbcMain_GotFocus, run when the search tab's
                // Focusable value changes.
                if (tbiSearch.IsSelected)
                {
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Visibility = Visibility.Collapsed;
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Expanded = false;
                }
                else
                {
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Visibility = Visibility.Visible;
                    Design.Classes.StaticVariable.mainWindows.rpbiSeretary.Expanded = true;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
    }
}
