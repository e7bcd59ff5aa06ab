/*
 * Lists polls in lstEditMessage. On a double-click, the atf value given to the constructor decides
 * whether a poll editor or a chart for that poll opens in tbcMain. With atf 2 the view becomes
 * read-only: report hides the delete and help buttons and the check column. Deletion marks the
 * checked polls as recycled on the shared ClassDataBaseGartevel7 data context and saves them in
 * one SubmitChanges. report then reloads the list.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using DataBase;
using SharedDLL.GartevelMessageBox;
using System.Windows;
using System;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    public partial class ucReportPoll : UserControl
    {
        int atf;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucReportPoll(int _atf)
        {
            try
            {
                // atf has to be set before report runs, because report reads it to hide controls.
                atf = _atf;
                InitializeComponent();
                report();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Check-all works on whatever ItemsSource holds now. Items.Refresh redraws the
                // rows because the items are changed in place.
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        if ((item as csManageMessage).Recycle == false)
                        {
                            (item as csManageMessage).Recycle = true;
                        }
                    }

                    lstEditMessage.Items.Refresh();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    // Clears the mark on every listed poll, the reverse of chkCheck_Checked.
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
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void lstEditMessage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void lstEditMessage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 means nothing is selected, so the double-click does
                // nothing.
                if (lstEditMessage.SelectedIndex != -1)
                {
                    if (atf == 1)
                    {
                        // atf 1 builds ucpoll in mode 2 with the list passed in and hands it to
                        // TabReport with 4. The other control arguments are new default instances.
                        ucpoll u = new ucpoll((lstEditMessage.SelectedItem as csManageMessage), 2,lstEditMessage);
                        new csAllMethod().TabReport(new ucChart(), new ucPrivatePhoneBook(), new ucFrameMessage(), new ucSecretary(), new ucSecretaryAdmin(), u, this.tbcMain, lstEditMessage.SelectedItem as csManageMessage, 4);
                    }
                    else if (atf == 2)
                    {
                        // atf 2 builds a chart for the selected poll and passes 6. Any other atf
                        // value does nothing.
                        ucChart u = new ucChart(lstEditMessage.SelectedItem as csManageMessage);
                        new csAllMethod().TabReport(u, new ucPrivatePhoneBook(), new ucFrameMessage(), new ucSecretary(), new ucSecretaryAdmin(), new ucpoll(), this.tbcMain, lstEditMessage.SelectedItem as csManageMessage, 6);
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void lstEditMessage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        void report()
        {
            try
            {

                lstEditMessage.ItemsSource = null;
                // Rebinding through null refreshes the list with fresh data, which also drops any
                // check marks.
                lstEditMessage.ItemsSource = new csAllMethod().LoadAllPoll();

                if (atf == 2)
                {
                    btnDelete.Visibility = Visibility.Collapsed;
                    btnHelp.Visibility = Visibility.Collapsed;
                    clmCheck.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Lazy query over the bound list. Any evaluates it once and the foreach evaluates
                // it again.
                var listDel = (lstEditMessage.ItemsSource as List<csManageMessage>).Where(p => p.Recycle == true);
                if (listDel.Any())
                {
                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeletePoll", "آیا مایل به حذف نظر سنجی های مورد نظر هستید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {

                        foreach (var item in listDel)
                        {
                            // Each checked poll is found by Id and marked recycled, with the edit
                            // time and current user id, instead of having its row removed.
                            PollMessage conPollMessage = ClassDataBaseGartevel7.gartevel_dbGartevel7.PollMessages.Where(a => a.PollMessage_Id == item.Id).FirstOrDefault();
                            conPollMessage.PollMessage_Recycle = true;
                            conPollMessage.PollMessage_EditDateSet = DateTime.Now;
                            conPollMessage.PollMessage_EditUserId = ClassDataBaseGartevel7.USID;
                        }
                        // One SubmitChanges writes all the marked rows together.
                        ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    }
                    // Runs whether the answer was Yes or No, so the list is reloaded and the
                    // checks are cleared either way.
                    report();
                }
                else
                {
                    // Shown when no poll is checked.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SecretariesWantToDeleteSelect", "منشی های مورد نظر جهت حذف را انتخاب نمایید"), "اخطار", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }
    }
}
