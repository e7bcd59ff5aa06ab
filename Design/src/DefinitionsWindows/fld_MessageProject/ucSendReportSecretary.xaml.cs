/*
 * A list of sent messages is shown for one of three categories, chosen by the integer given to the
 * constructor, which also sets the header and loads the first 100 rows. The checked handlers
 * reload with a cap of 300, 500 or 1000 rows, or with a null cap. Search never queries the
 * database again: it filters the in-memory list that LoadData last filled, by date range and
 * recipient text. Deleting flags the checked, visible rows as recycled in the database, drops them
 * from that list and writes a log entry for each.
 */
using DataBase;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.GartevelMessageBox;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucSendReportSecretary.xaml
    /// </summary>
    public partial class ucSendReportSecretary : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Filled only by LoadData; Search filters it and btnDelete_Click removes deleted rows from
        /// it, so all three depend on it holding the last loaded rows.
        /// </summary>
        List<csManageMessage> lst = new List<csManageMessage>();
        public ucSendReportSecretary(int _atf)
        {
            try
            {
                // The category is stored before InitializeComponent, so any handler that runs
                // LoadData during it already queries the right category.
                atf = _atf;
                InitializeComponent();
                // Any value other than 7, 8 or 0 leaves the header as the XAML defines it.
                switch (atf)
                {
                    case 7:
                        grbMain.Header = Lang.ChangLanguage("Message.ListMessageSendSecretary", "لیست پیام های ارسالی منشی هوشمند");
                        break;
                    case 8:
                        grbMain.Header = Lang.ChangLanguage("Message.ListMessageSendSecretaryAdmin", "لیست پیام های ارسالی منشی مدیر");
                        break;
                    case 0:
                        grbMain.Header = Lang.ChangLanguage("Message.ListMessageSendPoll", "لیست پیام های ارسالی مسابقه / نظر سنجی");
                        break;
                }
                LoadData(100);
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        int atf;
        /// <summary>
        /// Last cap chosen by a checked handler; the all-rows handler stores null here.
        /// </summary>
        int? count = null;

        /// <summary>
        /// برای نمایش و دریافت اطلاعات از دیتا بیس
        /// </summary>
        private void LoadData(int? coun)
        {
            try
            {
                // If the list control does not exist yet, nothing is loaded and lst keeps its
                // previous contents.
                if (lstEditMessage != null)
                {
                    // Detaching first means the list shows nothing, rather than stale rows, if the
                    // query below throws.
                    lstEditMessage.ItemsSource = null;
                    lst = csAllMethod.AllSendMessageSecretary(atf, coun);
                    lstEditMessage.ItemsSource = lst;
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        /// <summary>
        /// تابع جستجو
        /// </summary>
        private void Search()
        {
            try
            {
                if (lstEditMessage != null)
                {
                    // If both dates are set and the end is not after the start, they are swapped.
                    // Example: start 10 March and end 5 March give start 5 March and end 10 March.
                    // A missing start becomes 1 January 1800.
                    DateTime? start = dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime <= dtpStart.SelectedDateTime ? dtpEnd.SelectedDateTime ?? new DateTime(1800, 1, 1) : dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                    // Same swap rule as above; a missing end becomes a date 1000 years from now,
                    // so only the start date limits the range.
                    DateTime? end = dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime <= dtpStart.SelectedDateTime ? dtpStart.SelectedDateTime ?? DateTime.Now.AddYears(1000) : dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(1000);
                    // The placeholder text counts as an empty search, so restoring it on LostFocus
                    // does not filter anything out.
                    if (txtSearchShowMessage.Text.Trim() != "" && txtSearchShowMessage.Text.Trim() != Lang.ChangLanguage("General.ReciverNameReciverNumber", "نام دریافت کننده-شماره دریافت کننده"))
                    {
                        lstEditMessage.ItemsSource = null;
                        // Dates compare by day only and both ends are inclusive. The name match
                        // ignores case; the mobile number is a plain substring match. The result
                        // is a lazy query over lst, so it re-reads lst whenever the list
                        // enumerates it again.
                        lstEditMessage.ItemsSource = lst.Where(a => (a.DateSet.Value.Date >= start.Value.Date && a.DateSet.Value.Date <= end.Value.Date) && (a.CustomerName.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) || a.Mob.Trim().Contains(txtSearchShowMessage.Text.Trim())));
                    }
                    else
                    {
                        lstEditMessage.ItemsSource = null;
                        lstEditMessage.ItemsSource = lst.Where(a => (a.DateSet.Value.Date >= start.Value.Date && a.DateSet.Value.Date <= end.Value.Date));
                    }
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each category has its own access code: 0 uses 546, 7 uses 547, and every other
                // value, including 8, uses 548. The same mapping is used for the log entry below.
                switch (atf)
                {
                    case 0:
                        if (!ClassSettings.CheckAccessUser(546))
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        break;
                    case 7:
                        if (!ClassSettings.CheckAccessUser(547))
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        break;
                    default:
                        if (!ClassSettings.CheckAccessUser(548))
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        break;
                }
                // Only rows currently shown count, so a checked row hidden by the search filter is
                // not deleted.
                var srt = ((lstEditMessage.ItemsSource as IEnumerable<csManageMessage>).Where(p => p.Active == true)).ToList();
                if (srt.Any())
                {
                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeleteMessages", "آیا مایل به حذف پیام ها هستید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        foreach (var item in srt)
                        {
                            // A row with no matching database record is skipped: it stays in lst
                            // and gets no log entry.
                            ReciveMessage u = ClassDataBaseGartevel7.gartevel_dbGartevel7.ReciveMessages.Where(a => a.ReciveMessage_id == item.Id).FirstOrDefault();
                            if (u != null)
                            {
                                // The record is not removed. It is flagged as recycled, with the
                                // time and the current user.
                                u.ReciveMessage_Recycle = true;
                                u.ReciveMessage_DeleteTime = DateTime.Now;
                                u.ReciveMessage_DeleteUserId = ClassDataBaseGartevel7.USID;
                                // Removing from lst while looping is allowed here because the loop
                                // runs over srt, a separate list made by ToList.
                                lst.Remove(item);
                                // A row with a null Id is logged with 0.
                                new ClassSettings().SaveLog(atf == 0 ? 546 : atf == 7 ? 547 : 548, item.Id ?? 0);
                            }
                        }
                        // All flags are saved in a single call after the loop, not one call per
                        // record.
                        ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    }
                    // Re-enumerates ItemsSource. When that is a Search query over lst, the query
                    // runs again, so the removed rows disappear from the list. This also runs when
                    // the user answers No, and then only redraws the rows.
                    lstEditMessage.Items.Refresh();
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectMessageForDeleted", "پیام های مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
          
        }

        /// <summary>
        /// Every edit to the text, including the placeholder being cleared or restored, runs Search
        /// again.
        /// </summary>
        private void txtSearchShowMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void txtSearchShowMessage_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Works with LostFocus: the placeholder is cleared when the box gains focus and
                // restored when it loses focus while empty.
                if (txtSearchShowMessage.Text.Trim() == Lang.ChangLanguage("General.ReciverNameReciverNumber", "نام دریافت کننده-شماره دریافت کننده"))
                {
                    txtSearchShowMessage.Text = "";
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void txtSearchShowMessage_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtSearchShowMessage.Text.Trim() == "")
                {
                    txtSearchShowMessage.Text = Lang.ChangLanguage("General.ReciverNameReciverNumber", "نام دریافت کننده-شماره دریافت کننده");
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        /// <summary>
        /// Changing either date runs the whole search again, with the current text.
        /// </summary>
        private void dtpStart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void dtpEnd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        /// <summary>
        /// Each cap handler stores its cap and reloads. LoadData binds the unfiltered lst, so the
        /// current search text and dates are not applied again until one of them changes.
        /// </summary>
        private void topone_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                count = 100;
                LoadData(count);
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void toptree_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                count = 300;
                LoadData(count);
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void topFive_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                count = 500;
                LoadData(count);
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void topOneH_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                count = 1000;
                LoadData(count);
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        /// <summary>
        /// A null cap is passed through to the query just like the numeric caps.
        /// </summary>
        private void topall_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                count = null;
                LoadData(count);
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Iterates ItemsSource rather than lst, so only the rows currently shown are
                // checked.
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        // Rows that are false or null become true; rows already true are left as
                        // they are.
                        if ((item as csManageMessage).Active == false || (item as csManageMessage).Active == null)
                        {
                            (item as csManageMessage).Active = true;
                        }
                    }
                    // Refresh redraws the rows so the changed flags show in the list.
                    lstEditMessage.Items.Refresh();
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same scope as the check handler: only the rows currently shown are changed.
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    foreach (var item in lstEditMessage.ItemsSource)
                    {
                        // Rows that are true or null become false, so after unchecking every shown
                        // row is explicitly false.
                        if ((item as csManageMessage).Active == true || (item as csManageMessage).Active == null)
                        {
                            (item as csManageMessage).Active = false;
                        }
                    }
                    lstEditMessage.Items.Refresh();
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }
    }
}
