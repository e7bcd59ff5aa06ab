/*
 * Shows a list of received messages whose header text depends on the topic code passed to the
 * constructor. The list is filled from csAllMethod.LoadMessage with a row limit chosen by radio
 * buttons. The result is kept in lst, and the text box and two date pickers filter that cached
 * list in memory without reloading it. Rows flagged through Recycle, set one at a time or all at
 * once by the header check box, can be deleted after a permission check and a confirmation.
 * Deleted rows are removed from both the cache and the grid.
 */
using Design.Classes;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucReciveMessage.xaml
    /// </summary>
    public partial class ucReciveMessage : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Cache of the last loaded messages; Search filters this list, and deletion removes items
        /// from it so later searches do not bring them back.
        /// </summary>
        List<csManageMessage> lst;
        //تاپیک منشی هوشمند
        int? atf;
        /// <summary>
        /// Last row limit chosen by the radio buttons: 100, 300, 500, 1000, or null for the "all"
        /// option.
        /// </summary>
        int? cou = null;
        //constructor
        public ucReciveMessage(int? _atf)
        {
            try
            {
                atf = _atf;
                InitializeComponent();
                // Only the codes 7, 8, 9 and 0 set a header; any other value, including null,
                // leaves the header as it is defined in the markup.
                switch (atf)
                {
                    case 7:
                        grbMain.Header = Lang.ChangLanguage("Message.SmartSecretaryIncomingMessageList", "لیست پیام های دریافتی منشی هوشمند");
                        break;
                    case 8:
                        grbMain.Header = Lang.ChangLanguage("Message.SmartSecretaryIncomingMessageList", "لیست پیام های دریافتی منشی هوشمند مدیر");
                        break;
                    case 9:
                        grbMain.Header = Lang.ChangLanguage("Message.ListReciveMessagePoll", "لیست پیام های دریافتی مسابقه / نظر سنجی");
                        break;
                    case 0:
                        grbMain.Header = Lang.ChangLanguage("General.ListMessageRecive", "لیست پیام های دریافتی");
                        break;
                }
                // Every view starts with the 100-row limit, which matches the default that
                // RereshYourSelf restores.
                loadData(100);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #region click

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The load runs on a new background thread so the click handler returns at once.
                System.Threading.Thread th = new System.Threading.Thread(() => new csAllMethod().LoadMessage(this));
                th.Start();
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
                // Permission 543 is checked before anything else, so a user without it sees only
                // the notice and nothing is deleted.
                if (DataBase.ClassSettings.CheckAccessUser(543, null) == false)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                //دیتاگرید لغو شوند
                var lstDeleteMessages = (lstReciveMessage.ItemsSource as IEnumerable<csManageMessage>).Where(p => p.Recycle == true);

                if (lstDeleteMessages.Any())
                {
                    //پیغام برای تایید حذف پیام داده شود
                    var res = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeleteMessages", "آیا مایل به حذف پیام ها هستید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (res == MessageBoxResult.Yes)
                    {
                        // The removal from the grid and cache below happens after this call
                        // whatever its returned result is.
                        bool ress = new csAllMethod().DeleteRecieveMessage(lstDeleteMessages);

                        // Except compares items by reference here, so the same objects shown in
                        // the grid are dropped from the cache.
                        lst = lst.Except(lstDeleteMessages).ToList();
                        //لود مجدد پیام های دیتاگرید
                        lstReciveMessage.ItemsSource = (lstReciveMessage.ItemsSource as IEnumerable<csManageMessage>).Where(p => p.Recycle != true).ToList();

                    }
                }
                else
                {
                    //اگر پیامی جهت حذف برگزیده نشده است اخطار داده شود
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectMessageForDeleted", "پیام های مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);

                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion


        /// <summary>
        /// Marks every row currently shown, which may be a filtered subset of lst, for deletion;
        /// null flags count as unmarked.
        /// </summary>
        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstReciveMessage != null)
                {
                    if (lstReciveMessage.ItemsSource != null)
                    {
                        foreach (csManageMessage item in lstReciveMessage.ItemsSource)
                        {
                            if (item.Recycle == false || item.Recycle == null)
                            {
                                item.Recycle = true;
                            }
                        }
                        // Changing the properties alone does not redraw the rows, so the view is
                        // refreshed to show the new check states.
                        lstReciveMessage.Items.Refresh();
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Clears the deletion mark on every row currently shown, treating null the same as marked.
        /// </summary>
        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstReciveMessage != null)
                {
                    if (lstReciveMessage.ItemsSource != null)
                    {
                        foreach (csManageMessage item in lstReciveMessage.ItemsSource)
                        {
                            if (item.Recycle == true || item.Recycle == null)
                            {
                                item.Recycle = false;
                            }
                        }
                        lstReciveMessage.Items.Refresh();
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }


        #region Search
        private void txtSearchShowMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
            Search();
        }
        /// <summary>
        /// جستجوی اطلاعات
        /// </summary>
        private void Search()
        {
            try
            {
                if (lstReciveMessage != null)
                {
                    // The two pickers are swapped when the end date is not after the start. For
                    // example, start 10th and end 5th give the range 5th to 10th. An empty start
                    // falls back to 1800-01-01.
                    DateTime? start = (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime <= dtpStart.SelectedDateTime) ?
                        dtpEnd.SelectedDateTime ?? new DateTime(1800, 01, 01) :
                        dtpStart.SelectedDateTime ?? new DateTime(1800, 01, 01);

                    // An empty end falls back to a date 1000 years ahead, so an open range keeps
                    // every later message.
                    DateTime? end = (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime <= dtpStart.SelectedDateTime) ?
                        dtpStart.SelectedDateTime ?? DateTime.Now.AddYears(1000) :
                        dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(1000);

                    // The placeholder prompt is treated as an empty search, so only the date range
                    // applies while it is shown.
                    if (txtSearchShowMessage.Text.Trim() != "" && txtSearchShowMessage.Text.Trim() != Lang.ChangLanguage("Message.SenderNameSenderNumber", "نام فرستنده - شماره فرستنده"))
                    {
                        // ItemsSource is cleared before the new sequence is assigned so the grid
                        // rebinds to the new results.
                        lstReciveMessage.ItemsSource = null;
                        // Dates are compared without time of day, so both end days are included;
                        // the name match ignores case while the number match is a plain substring
                        // match.
                        lstReciveMessage.ItemsSource =
                            lst.Where(a => a.DateSet.Value.Date >= start.Value.Date && a.DateSet.Value.Date <= end.Value.Date
                                    && (a.CustomerName.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) || a.Mob.Trim().Contains(txtSearchShowMessage.Text.Trim())));
                    }
                    else
                    {
                        lstReciveMessage.ItemsSource = null;
                        lstReciveMessage.ItemsSource = lst.Where(a => a.DateSet.Value.Date >= start.Value.Date && a.DateSet.Value.Date <= end.Value.Date);
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchShowMessage_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removes the prompt when the box gains focus so that typing starts from empty
                // text.
                if (txtSearchShowMessage.Text.Trim() == Lang.ChangLanguage("Message.SenderNameSenderNumber", "نام فرستنده - شماره فرستنده"))
                {
                    txtSearchShowMessage.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchShowMessage_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Puts the prompt back when the box is left empty; Search treats that text as no
                // filter.
                if (txtSearchShowMessage.Text.Trim() == "")
                {
                    txtSearchShowMessage.Text = Lang.ChangLanguage("Message.SenderNameSenderNumber", "نام فرستنده - شماره فرستنده");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        private void topone_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each limit button stores its count in cou and reloads from the source rather
                // than filtering the cache.
                cou = 100;
                loadData(cou);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        #endregion

        #region Refrech
        /// <summary>
        /// لود اطلاعات در لیست
        /// </summary>
        private void loadData(int? count)
        {
            try
            {
                // Skips loading while the list control does not yet exist, for example if a
                // handler runs before InitializeComponent has created it.
                if (lstReciveMessage != null)
                {
                    lstReciveMessage.ItemsSource = null;
                    // lst is replaced before binding, so Search and the delete logic work on this
                    // newly loaded set.
                    lst = csAllMethod.LoadMessage(count, atf);
                    lstReciveMessage.ItemsSource = lst;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        private void toptree_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                cou = 300;
                loadData(cou);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void topFive_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                cou = 500;
                loadData(cou);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void topOneH_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                cou = 1000;
                loadData(cou);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        private void topall_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The "all" option passes a null count on to LoadMessage.
                cou = null;
                loadData(cou);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void dtpStart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Both date pickers re-run the same in-memory search, so the text filter and the
                // date range are always applied together.
                Search();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void dtpEnd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Search();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// لود اطلاعات در کنترل
        /// </summary>
        internal void RereshYourSelf()
        {
            try
            {
                // Checking topone raises its handler only if it was not already checked, so the
                // explicit load below makes sure a reload happens in both cases.
                topone.IsChecked = true;
                loadData(100);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

    }
}
