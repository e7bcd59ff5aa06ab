/*
 * Shows a list of unsent messages, either the kind with the delay header (atf equal to 1) or the
 * immediate kind (any other atf), and lets the user filter, tick and soft-delete them. The
 * constructor sets the header and loads the first 100 rows through LoadData, which keeps the full
 * result in lst; the count radio handlers reload lst with other limits. Search never goes back to
 * the database: it filters lst in memory by date range and by recipient name or number, and runs
 * whenever a date picker or the search text changes. The select-all checkbox and btnDelete both
 * act on whatever the list currently shows, so a filtered view limits them to the matching rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using System.Collections;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucNotSendMessage.xaml
    /// </summary>
    public partial class ucNotSendMessage : UserControl
    {
        /// <summary>
        /// Value 1 gives the delay header, access right 544 and log code 544; any other value gives
        /// the immediate header, access right 545 and log code 545.
        /// </summary>
        int atf;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Full result of the last load; Search filters this list, and deletion removes rows from
        /// it so later filters no longer show them.
        /// </summary>
        List<csManageMessage> lst = new List<csManageMessage>();
        /// <summary>
        /// Last row limit chosen by the count radio buttons; null stands for the topall option.
        /// </summary>
        int? co = null;
        public ucNotSendMessage(int _atf)
        {
            try
            {
                atf = _atf;
                InitializeComponent();
                if (atf == 1)
                {
                    grbMain.Header = Lang.ChangLanguage("General.ListNotSendMessageDelay", "لیست پیام های ارسال نشده زمانی");
                    this.UpdateLayout();
                }
                else
                {
                    grbMain.Header = Lang.ChangLanguage("Message.ListMessageNotSendImmediate", "لیست پیام های ارسال نشده فوری");
                }
                // The first load is limited to 100 rows, the same limit as the topone option.
                LoadData(100);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void LoadData(int? coun)
        {
            try
            {
                if (lstEditMessage != null)
                {
                    // The list is detached before lst is cleared and replaced, so it does not show
                    // the old rows in the meantime.
                    lstEditMessage.ItemsSource = null;
                    lst.Clear();
                    // The new list becomes the source, so any date or text filter shown before is
                    // dropped until Search runs again.
                    lst = csAllMethod.NotSendMessage(coun, atf);
                    lstEditMessage.ItemsSource = lst;
                    lstEditMessage.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void Search()
        {
            try
            {
                if (lstEditMessage != null)
                {
                    // When both dates are set and the end is on or before the start, the two are
                    // swapped: a start of the 10th and an end of the 5th give the range 5th to
                    // 10th. A missing start falls back to 1 Jan 1800 and a missing end to a
                    // thousand years from now, so an unset picker leaves that side open.
                    DateTime? start = (dtpStart.SelectedDateTime!=null && dtpEnd.SelectedDateTime!=null && dtpEnd.SelectedDateTime <= dtpStart.SelectedDateTime) ? (dtpEnd.SelectedDateTime ?? new DateTime(1800,1,1)) :(dtpStart.SelectedDateTime ?? new DateTime(1800,1,1));
                    DateTime? end = (dtpStart.SelectedDateTime!=null && dtpEnd.SelectedDateTime!=null && dtpEnd.SelectedDateTime <= dtpStart.SelectedDateTime) ? (dtpStart.SelectedDateTime ?? DateTime.Now.AddYears(1000)) :(dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(1000));

                    // The placeholder text counts as an empty search, so only the date range
                    // applies while it is shown.
                    if (txtSearchShowMessage.Text.Trim() != "" && txtSearchShowMessage.Text.Trim() != Lang.ChangLanguage("General.ReciverNameReciverNumber", "نام دریافت کننده - شماره دریافت کننده"))
                    {
                        lstEditMessage.ItemsSource = null;
                        // Only the date parts are compared, so the time of day never drops a row
                        // on a boundary day. Name matching ignores case, and the number is matched
                        // as a plain substring. The result is a deferred query over lst, evaluated
                        // again each time the list enumerates it.
                        lstEditMessage.ItemsSource = lst.Where(a => a.DateDoc.Value.Date >= start.Value.Date &&
                            a.DateDoc.Value.Date <= end.Value.Date && (a.CustomerName.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) || a.Mob.Trim().Contains(txtSearchShowMessage.Text.Trim())));
                    }
                    else
                    {
                        lstEditMessage.ItemsSource = null;
                        lstEditMessage.ItemsSource = lst.Where(a => a.DateDoc.Value.Date >= start.Value.Date &&
                            a.DateDoc.Value.Date <= end.Value.Date);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnResend_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Lists with atf 1 need access right 544 and all others 545; the same number is
                // written to the log for each deleted row.
                if (atf!=1? !ClassSettings.CheckAccessUser(545):!ClassSettings.CheckAccessUser(544))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                  // Only ticked rows among those currently shown are taken; ToList makes a copy,
                  // so removing them from lst inside the loop does not disturb this enumeration.
                  var sel = (lstEditMessage.ItemsSource as IEnumerable<csManageMessage>).Where(p => p.Active == true).ToList();
                if (sel.Any())
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeleteMessages", "آیا مایل به حذف پیام ها هستید"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        foreach (csManageMessage item in sel)
                        {
                            // Each row is looked up again by its id; a row that is no longer found
                            // is skipped and stays in lst.
                            AccountingDataContext.SendMessage am = (from p in ClassDataBaseAsan7.asan_dbAsan7.SendMessages
                                              where p.SendMessage_Id == item.Id
                                              select p).FirstOrDefault();
                            if (am != null)
                            {
                                // Rows are soft-deleted: they are flagged as recycled, with the
                                // deleting time and user, instead of being removed from the table.
                                am.SendMessage_Recycle = true;
                                am.SendMessage_DeleteTime = DateTime.Now;
                                am.SendMessage_DeleteUserid = ClassDataBaseAsan7.USID;
                                lst.Remove(item);
                                ClassSettings cls = new ClassSettings();
                                // A null id is logged as 0.
                                cls.SaveLog((atf == 1) ? 544 : 545, item.Id ?? 0);
                            }
                            
                        }
                        // A single SubmitChanges call after the loop writes every flagged row
                        // together.
                        ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    }
                    // This runs even when the user answers No. When the source is a Search query,
                    // it re-evaluates against lst, so deleted rows also disappear from the
                    // filtered view.
                    lstEditMessage.Items.Refresh();
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectMessageForDeleted", "پیام های مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }


        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void dtpStart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }

        private void dtpEnd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }

        private void txtSearchShowMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
            Search();
        }

        private void txtSearchShowMessage_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the placeholder on focus; setting Text raises TextChanged and so runs
                // Search with an empty filter.
                if (txtSearchShowMessage.Text.Trim() == Lang.ChangLanguage("General.ReciverNameReciverNumber", "نام دریافت کننده - شماره دریافت کننده"))
                {
                    txtSearchShowMessage.Text = "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void txtSearchShowMessage_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtSearchShowMessage.Text.Trim() == "")
                {
                    // Restores the placeholder when the box is left empty; Search treats this text
                    // as no filter.
                    txtSearchShowMessage.Text = Lang.ChangLanguage("General.ReciverNameReciverNumber", "نام دریافت کننده - شماره دریافت کننده");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void topone_Checked(object sender, RoutedEventArgs e)
        {
            // Each count option reloads from the database with its own limit (100, 300, 500 or
            // 1000, or null for topall), replacing lst and dropping any current filter.
            co = 100;
            LoadData(co);
        }

        private void toptree_Checked(object sender, RoutedEventArgs e)
        {
            co = 300;
            LoadData(co);
        }

        private void topFive_Checked(object sender, RoutedEventArgs e)
        {
            co = 500;
            LoadData(co);
        }

        private void topOneH_Checked(object sender, RoutedEventArgs e)
        {
            co = 1000;
            LoadData(co);
        }

        private void topall_Checked(object sender, RoutedEventArgs e)
        {
            co = null;
            LoadData(co);
        }

        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstEditMessage != null)
                    if (lstEditMessage.ItemsSource != null)
                    {
                        foreach (var item in lstEditMessage.ItemsSource)
                        {
                            // Ticks every row in the current source, which after a Search holds
                            // only the filtered rows; a null Active counts as unticked.
                            if ((item as csManageMessage).Active == false ||
                                (item as csManageMessage).Active == null )
                            {
                                (item as csManageMessage).Active = true;
                            }
                        }
                        // Redraws the rows so the new Active values are shown.
                        lstEditMessage.Items.Refresh();
                    }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstEditMessage != null)
                    if (lstEditMessage.ItemsSource != null)
                    {
                        foreach (var item in lstEditMessage.ItemsSource)
                        {
                            // Unticks every row currently shown, turning a null Active into false
                            // as well.
                            if ((item as csManageMessage).Active == true ||
                                (item as csManageMessage).Active == null )
                            {
                                (item as csManageMessage).Active = false;
                            }
                        }
                        // Redraws the rows so the cleared ticks are shown.
                        lstEditMessage.Items.Refresh();
                    }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
