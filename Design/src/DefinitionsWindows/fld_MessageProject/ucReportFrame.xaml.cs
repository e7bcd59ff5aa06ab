/*
 * Lists frame messages in lstEditMessage and lets the user check them in bulk, delete them or open
 * one for editing. The constructor and each delete attempt rebind the list through report() using
 * csAllMethod.LoadAllFrame, and checked rows go to csAllMethod.DeleteReportFrame. The control also
 * drives the rpbiRawData panel on the main window through the shared StaticVariable.mainWindows
 * reference: the panel is hidden while the tbiSearch tab is selected and shown otherwise. A
 * double-click opens the selected row in a ucFrameMessage through csAllMethod.TabReport. Every
 * handler catches its exceptions and passes them to SharedDLL.ClassExceptions.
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
    /// Interaction logic for ucReportFrame.xaml
    /// </summary>
    public partial class ucReportFrame : UserControl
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
        public ucReportFrame()
        {
            // A failure in InitializeComponent or the first load is reported with an empty message
            // rather than thrown to the caller.
            try
            {
                InitializeComponent();

                // The load must follow InitializeComponent because report uses lstEditMessage.
                report();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        

        /// <summary>
        /// This handler runs whenever the tab control gets focus and syncs the main window's
        /// rpbiRawData panel with the tab that is currently selected.
        /// </summary>
        private void tbcMain_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // When the search tab is selected, the panel is both collapsed and folded. This
                // reads StaticVariable.mainWindows, so it throws, and the catch reports it, if
                // that reference is not set.
                if (tbiSearch.IsSelected == true)
                {
                    Design.Classes.StaticVariable.mainWindows.rpbiRawData.Visibility = Visibility.Collapsed;
                    Design.Classes.StaticVariable.mainWindows.rpbiRawData.Expanded = false;
                }
                else
                {
                    // On any other tab, the panel is shown and expanded again.
                    Design.Classes.StaticVariable.mainWindows.rpbiRawData.Visibility = Visibility.Visible;
                    Design.Classes.StaticVariable.mainWindows.rpbiRawData.Expanded = true;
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
                // frame list is bound.
                lstEditMessage.ItemsSource = null;
                // If LoadAllFrame throws, the list stays empty, because the null assignment above
                // has already run.
                lstEditMessage.ItemsSource = new csAllMethod().LoadAllFrame();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// This applies the same tbiSearch rule as tbcMain_GotFocus but changes only Visibility,
        /// leaving the panel's Expanded state unchanged.
        /// </summary>
        private void tbiSearch_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (tbiSearch.IsSelected == true)
                {
                    Design.Classes.StaticVariable.mainWindows.rpbiRawData.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Design.Classes.StaticVariable.mainWindows.rpbiRawData.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Deletes the frame messages whose Recycle flag is set, after a Yes/No confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //چک کردن تمام ایتم های چک شده
                //****************************
                IEnumerable<csManageMessage> query = (lstEditMessage.ItemsSource as List<csManageMessage>).Where(p => p.Recycle == true);
                // The lazy query is evaluated here and again by DeleteReportFrame. A non-List
                // ItemsSource makes the cast null, and the exception is caught below. The grid is
                // reloaded after either answer to the confirmation.
                if (query.Any() == true)
                {
                    //پیغام حذف پیام های مورد نظر
                    //***************************
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeleteMessages", "آیا مایل به حذف پیام ها هستید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        //حذف پیام های چک شده
                        //***************************
                        bool res = new csAllMethod().DeleteReportFrame(query);
                    }
                    //مقدار دهی مجدد به گرید حذیف شده
                    //*******************************
                    report();

                }
                else
                {
                    //نمایش پیغام عدم انتخاب پیام
                    //***************************
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectMessageForDeleted", "پیام های مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                // Failures anywhere in the selection, confirmation or deletion are reported with
                // the localized error text for clearing data.
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }

        private void btnDelete_MouseLeave_1(object sender, MouseEventArgs e)
        {

        }



        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }



        private void lstEditMessage_Loaded(object sender, RoutedEventArgs e)
        {

        }



        private void lstEditMessage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 means no row is selected, and nothing is opened.
                if (lstEditMessage.SelectedIndex != -1)
                {
                    // The frame editor receives the selected row, the value 2 and the list. Every
                    // other control passed to TabReport is a new instance built with its
                    // parameterless constructor.
                    ucFrameMessage ucFrameMessage = new ucFrameMessage(lstEditMessage.SelectedItem as csManageMessage, 2, lstEditMessage);
                    new csAllMethod().TabReport(new ucChart(), new ucPrivatePhoneBook(), ucFrameMessage, new ucSecretary(), new ucSecretaryAdmin(), new ucpoll(), tbcMain, lstEditMessage.SelectedItem as csManageMessage, 1);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        private void lstEditMessage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The guards skip the loop when the list or its data is not yet available.
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {

                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        // Each row is cast to csManageMessage. An item of any other type would
                        // give null and throw, which is caught below.
                        if ((item as csManageMessage).Recycle == false)
                        {
                            (item as csManageMessage).Recycle = true;
                        }
                    }
                    // Items.Refresh rebuilds the view so every row checkbox shows the new Recycle
                    // value.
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
                // This mirrors chkCheck_Checked: it clears the flag on every row, leaving nothing
                // for btnDelete_Click to pick.
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {

                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        if ((item as csManageMessage).Recycle == true)
                        {
                            (item as csManageMessage).Recycle = false;
                        }
                    }
                    // The refresh makes the unchecked state visible on every row.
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
