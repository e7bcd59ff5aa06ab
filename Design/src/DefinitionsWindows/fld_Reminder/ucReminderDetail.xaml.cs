/*
 * A WPF user control that creates, views, edits and deletes one reminder record (ReminderHeader).
 * One constructor opens the form blank for a given date and an optional customer. The other takes
 * a reminder id and fills the form through LoadReminderDetail, which also swaps Save for Edit and
 * Delete. The reminderID field ties loading, editing and deleting together; the customer drop-down
 * can also set it when a general setting allows only one live reminder per customer. Save and Edit
 * build the header from the pickers, radio buttons and combo boxes in the same way, pass it to
 * InsertEditDeleteReminder, and close the view through the main window when the returned count is
 * positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using DataBase;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Reminder
{
    /// <summary>
    /// Interaction logic for ucReminderDetail.xaml
    /// </summary>
    public partial class ucReminderDetail : UserControl
    {
        /// <summary>
        /// Set by the first rabOnce Checked event. Until it is set, that handler does not disable
        /// the daily and weekly choices.
        /// </summary>
        bool isFirst = false;
        /// <summary>
        /// Id of the reminder on screen, or 0 for a new one. The id constructor sets it, and so
        /// does the customer drop-down check. LoadReminderDetail, btnEdit_Click and btnDelete_Click
        /// read it.
        /// </summary>
        int reminderID = 0;
        /// <summary>
        /// Date passed to the new-reminder constructor and copied into all three date pickers.
        /// </summary>
        DateTime DateReminder = DateTime.Now;
        /// <summary>
        /// Customer id of the loaded reminder, or 0 when it has none.
        /// </summary>
        int IDCustomer = 0;

        /// <summary>
        /// Supplies the display texts. Each call passes a key together with a Persian text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        //استفاده ازاین سازنده جهت ثبت یادآور جدید است
        public ucReminderDetail( DateTime _Date, int _customerID)
        {
            InitializeComponent();
            // A customer id of 0 means no customer. The box moves to index 1 only when the tree
            // finds the customer, and btnSave_Click treats index 1 as "a customer is chosen".
            if(_customerID !=0)
            {
                if(ucCustomer.TreeDevSelectCustomer(_customerID)!=null)
                  cmbCustomer.SelectedIndex = 1;
            }
            DateReminder = _Date;
            dtpDateFrom.SelectedDateTime = DateReminder;
            dtpDateOnce.SelectedDateTime = DateReminder;
            dtpDateTo.SelectedDateTime = DateReminder;
            tpkStart.Value = Convert.ToDateTime(DateTime.Now.ToString("hh:mm tt"));
            // The from and once pickers are locked to the date passed in, so a new reminder starts
            // on that day. The to-date picker is not locked here.
            dtpDateFrom.IsEnabled = false;
            dtpDateOnce.IsEnabled = false;

            // Daily and weekly stay disabled until rabRepeat_Checked enables them.
            rabDialy.IsEnabled = false;
            rabweekly.IsEnabled = false;

            // Both boxes get a leading "select" item with Tag 0. Index 0 is what the save check
            // reads as no choice.
            LoadGroupUser();
            LoadUser();
            cmbType.SelectedIndex = 0;
            tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month,2,0,0,0 );
        }

        /// <summary>
        /// Opens an existing reminder. The combo boxes must be filled before LoadReminderDetail
        /// runs, because it picks the group and user by matching item Tags.
        /// </summary>
        public ucReminderDetail( int _reminderID)
        {
            InitializeComponent();
            reminderID = _reminderID;
            LoadGroupUser();
            LoadUser();
            cmbType.SelectedIndex = 0;
            LoadReminderDetail();
        }

        /// <summary>
        /// Reads the reminder for reminderID and copies it into the form, switching the view to
        /// edit mode (Edit and Delete shown, Save hidden). Any exception goes to the shared
        /// exception handler and leaves the form partly filled; a null FromDate in the last step is
        /// one such case.
        /// </summary>
        void LoadReminderDetail()
        {
            try
            {
                int Number = 0;
                cmbCustomer.Visibility = Visibility.Visible;
                btnSave.Visibility = Visibility.Collapsed;
                btnEdit.Visibility = Visibility.Visible;
                btnDelete.Visibility = Visibility.Visible;
                AccountingDataContext.ReminderHeader reminder = new SharedDLL.DocumentEngine.OperationLoad.GetReminder().GetReminderLoadDetail(reminderID, out Number);
                // Groups are matched by Tag text, as the user box is. A null value selects the
                // "select" item.
                cmbType.SelectedItem = cmbType.Items.Cast<ComboBoxItem>().ToList()
                    .Where(w => w.Tag != null && w.Tag.ToString() == (reminder.ReminderHeader_GroupUser ?? 0).ToString())
                    .FirstOrDefault();
                txtDescription.Text = reminder.ReminderHeader_Description;
                // Only a positive customer id selects the customer. Null or 0 leaves the box as it
                // is.
                if (reminder.ReminderHeader_CustomerID != null && reminder.ReminderHeader_CustomerID > 0)
                {
                    ucCustomer.TreeDevSelectCustomer( reminder.ReminderHeader_CustomerID ?? 0);
                    cmbCustomer.SelectedIndex = 1;
                }
                IDCustomer = reminder.ReminderHeader_CustomerID ?? 0;

                // A null user becomes 0, which picks the leading select item. An id with no
                // matching item leaves the selection null.
                cmbUser.SelectedItem = cmbUser.Items.Cast<ComboBoxItem>().ToList()
                    .Where(w => w.Tag != null && w.Tag.ToString() == (reminder.ReminderHeader_User??0).ToString())
                    .FirstOrDefault();

                cmbUser.UpdateLayout();

                // TypeSend 1 is a one-time reminder. Daily is pre-checked but disabled, so it is
                // already chosen if the user later switches to repeat.
                if (reminder.ReminderHeader_TypeSend == 1)
                {
                    rabOnce.IsEnabled = true;
                    rabOnce.IsChecked = true;
                    rabDialy.IsChecked = true;
                    rabDialy.IsEnabled = false;
                    rabRepeat.IsEnabled = true;
                    rabweekly.IsEnabled = false;

                }
                // TypeSend 2 is a daily repeat. Both repeat kinds are enabled so the user can
                // change it.
                if (reminder.ReminderHeader_TypeSend == 2)
                {
                    rabOnce.IsEnabled = true;
                    rabDialy.IsChecked = true;
                    rabDialy.IsEnabled = true;
                    rabRepeat.IsEnabled = true;
                    rabRepeat.IsChecked = true;
                    rabweekly.IsEnabled = true;
                    
                }
                // TypeSend 3 is a weekly repeat. LoopNumOfDay checks one day box from 1 to 7; any
                // other value leaves every box unchecked.
                if (reminder.ReminderHeader_TypeSend == 3)
                {
                    rabOnce.IsEnabled = true;
                    rabDialy.IsEnabled = true;
                    rabRepeat.IsEnabled = true;
                    rabRepeat.IsChecked = true;
                    rabweekly.IsEnabled = true;
                    rabweekly.IsChecked = true;

                    if (reminder.ReminderHeader_LoopNumOfDay == 7)
                        chkDay7.IsChecked = true;
                    else if (reminder.ReminderHeader_LoopNumOfDay == 1)
                        chkDay1.IsChecked = true;
                    else if (reminder.ReminderHeader_LoopNumOfDay == 2)
                        chkDay2.IsChecked = true;
                    else if (reminder.ReminderHeader_LoopNumOfDay == 3)
                        chkDay3.IsChecked = true;
                    else if (reminder.ReminderHeader_LoopNumOfDay == 4)
                        chkDay4.IsChecked = true;
                    else if (reminder.ReminderHeader_LoopNumOfDay == 5)
                        chkDay5.IsChecked = true;
                    else if (reminder.ReminderHeader_LoopNumOfDay == 6)
                        chkDay6.IsChecked = true;

                }

                // Both start pickers show FromDate. The start time is rebuilt by formatting
                // FromDate as 12-hour text and parsing it back: a FromDate at 14:30 becomes "02:30
                // PM", which parses to 14:30 on the current day.
                dtpDateFrom.SelectedDateTime = reminder.ReminderHeader_FromDate;
                dtpDateOnce.SelectedDateTime = reminder.ReminderHeader_FromDate;
                dtpDateTo.SelectedDateTime = reminder.ReminderHeader_ToDate;
                tpkStart.Value = Convert.ToDateTime(reminder.ReminderHeader_FromDate.Value.ToString("hh:mm tt"));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                cmbCustomer.IsDropDownOpen = true;
                cmbCustomer.IsDropDownOpen = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Fills the group box from LoadGroupUsers and puts a "select" item with Tag 0 first, so
        /// index 0 and Tag 0 both mean no group. The drop-down check calls it again before it
        /// reloads a reminder.
        /// </summary>
        void LoadGroupUser()
        {
            try
            {
                List<ComboBoxItem> l = new SharedDLL.LoadComboBoxes().LoadGroupUsers();
                l.Insert(0,new ComboBoxItem(){ Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbType.ItemsSource = null;
                cmbType.ItemsSource = l;
                cmbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same pattern as LoadGroupUser, applied to the user box: index 0 and Tag 0 mean no user.
        /// </summary>
        void LoadUser()
        {
            try
            {
                List<ComboBoxItem> l = new SharedDLL.LoadComboBoxes().LoadUsers();
                l.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUser.ItemsSource = null;
                cmbUser.ItemsSource = l;
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Runs only when the general setting DisableSendAdd_IsActive is true. That setting limits
        /// each customer to one reminder that is not recycled (Recycled null or false). Customer id
        /// 0 never counts.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (new DataBase.ClassSettings().GetGeneralSetting((int)SharedDLL.Settings.SettingProperty.GeneralSetting.DisableSendAdd_IsActive)?.SettingsGeneral_boolValue == true)
                {
                    using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.Classes.MyService.AccountingDatabse) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        if (context.ReminderHeaders.Any(m => ((m.Recycled ?? false) == false || m.Recycled == null)
                                           && m.ReminderHeader_CustomerID == ucCustomer.CustomerCode.Customer_ID
                                           && m.ReminderHeader_CustomerID != 0))
                        {
                            // When several reminders match, the highest ID wins: reminders 8 and
                            // 12 for the same customer give reminderID 12. It is stored before the
                            // user answers, so it stays set even on No.
                            var LastID = context.ReminderHeaders.Where(m => ((m.Recycled ?? false) == false || m.Recycled == null)
                                          && m.ReminderHeader_CustomerID == ucCustomer.CustomerCode.Customer_ID
                                          && m.ReminderHeader_CustomerID != 0)
                                          .OrderByDescending(m => m.ID).FirstOrDefault()?.ID;
                            reminderID = LastID ?? 0;

                            // Yes turns the form into edit mode for the existing reminder. No
                            // closes the window that hosts this control.
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "به ازای هر شخص فقط یک یادآور می توانید داشته باشید\n آیا مایل به ویرایش یادآور قبلی هستید؟"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                                           MessageBoxButton.YesNo, MessageBoxImage.Warning).ToString() == "Yes")
                            {
                                // The boxes are refilled and reset before LoadReminderDetail, so
                                // its Tag matching starts from fresh lists.
                                LoadGroupUser();
                                LoadUser();
                                cmbType.SelectedIndex = 0;
                                LoadReminderDetail();
                                cmbCustomer.SelectedItem = ucCustomer.CustomerCode.NameFamily;
                                cmbCustomer.Visibility = Visibility.Visible;
                                btnSave.Visibility = Visibility.Collapsed;
                                btnEdit.Visibility = Visibility.Visible;
                                btnDelete.Visibility = Visibility.Visible;
                            }
                            else
                            {
                             ((this.Parent as Window)).Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Choosing repeat enables daily and weekly. rabOnce_Checked disables them again.
        /// </summary>
        private void rabRepeat_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                rabDialy.IsEnabled = true;
                rabweekly.IsEnabled = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The first Checked event only sets isFirst and leaves daily and weekly as they are. Every
        /// later event disables them.
        /// </summary>
        private void rabOnce_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (isFirst)
                {
                    rabDialy.IsEnabled = false;
                    rabweekly.IsEnabled = false;


                }
                else
                    isFirst = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Closes this view through the main window without saving anything.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this ,true);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Creates a new reminder. It stops with a warning when neither a group nor a user is
        /// chosen. It also stops when the one-per-customer setting is on and the customer already
        /// has a live reminder. The view closes only if SaveReminder returns a positive count; a
        /// zero or negative count shows nothing.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DateTime? dt = tpkStart.Value;
                string CustomreName = "";
                int CustomerID = 0;

                SharedDLL.fld_ControlClass.csCustomer cs = ucCustomer.CustomerCode;
                // A customer counts only when the control holds a non-zero id and the box is at
                // index 1. Otherwise the header gets an empty name and id 0, and the duplicate
                // check below is skipped.
                if (cs != null && cs.Customer_ID != 0 && cmbCustomer.SelectedIndex == 1)
                {
                    CustomreName = cs.Name + " " + cs.Family;
                    CustomerID = cs.Customer_ID;
                }
                else
                {
                    CustomreName = "";
                    CustomerID = 0;
                }

                // Either a group or a user is enough. Index 0 in both boxes is the leading
                // "select" item.
                if (cmbType.SelectedIndex == 0 && cmbUser.SelectedIndex == 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا گروه کاربران یا شخص کاربر را انتخاب کنید"),
                    Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                if (new DataBase.ClassSettings().GetGeneralSetting((int)SharedDLL.Settings.SettingProperty.GeneralSetting.DisableSendAdd_IsActive)?.SettingsGeneral_boolValue == true)
                {
                    using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.Classes.MyService.AccountingDatabse) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // Like the drop-down check, this one does not count customer id 0.
                        if (CustomerID != 0 && context.ReminderHeaders.Any(m => ((m.Recycled ?? false) == false || m.Recycled == null)
                                           && m.ReminderHeader_CustomerID == CustomerID))
                        {

                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "به ازای هر شخص فقط یک یادآور می توانید داشته باشید"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                }

                // The start day comes from the once picker, or a year-1800 fallback when it is
                // empty. The picker's hour and minute are added, so 09:05 gives 09:05:00. The end
                // is the to-picker's day at 23:59:59, or a day 100 years ahead when that picker is
                // empty.
                DateTime df = dtpDateOnce.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime dateFrom = new DateTime(df.Year, df.Month, df.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                DateTime dt2 = dtpDateTo.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime dateTo = new DateTime(dt2.Year, dt2.Month, dt2.Day, 23, 59, 59);
              
                int? key = null;
                
                // Both arms of each conditional in FromDate are equal, so FromDate equals dateFrom
                // whichever radio is on. TypeSend is 1 for once, 2 for daily and 3 otherwise,
                // which is weekly.
                AccountingDataContext.ReminderHeader ReminderHeader = new AccountingDataContext.ReminderHeader()
                {
                    ReminderHeader_Customer = CustomreName,
                    ReminderHeader_CustomerID = CustomerID,
                    ReminderHeader_Description = txtDescription.Text,
                    ReminderHeader_FromDate = new DateTime(rabOnce.IsChecked == true ? df.Year : df.Year, rabOnce.IsChecked == true ? df.Month : df.Month, rabOnce.IsChecked == true ? df.Day : df.Day, rabOnce.IsChecked == true ? dateFrom.Hour : dateFrom.Hour, rabOnce.IsChecked == true ? dateFrom.Minute : dateFrom.Minute, 0),
                    ReminderHeader_ToDate = dateTo,
                    ReminderHeader_TypeSend = rabOnce.IsChecked == true ? 1 : (rabDialy.IsChecked == true ? 2 : 3),
                };
                // Sets the weekday only when weekly is checked.
                SetLoopNumOfDay(ReminderHeader);
                ReminderHeader.USID = SharedDLL.SharedClassStatic.USID;
                // Index 0 stores null, not Tag 0. For any other item its Tag is parsed as the id.
                ReminderHeader.ReminderHeader_GroupUser = cmbType.SelectedIndex > 0 ? int.Parse((cmbType.SelectedItem as ComboBoxItem).Tag.ToString()) : key;
                ReminderHeader.ReminderHeader_User = cmbUser.SelectedIndex > 0 ? int.Parse((cmbUser.SelectedItem as ComboBoxItem).Tag.ToString()) : key;

                int Number = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteReminder().SaveReminder(ReminderHeader);
                if (Number> 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ثبت با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    Design.Classes.StaticVariable.mainWindows.closeWin(this , true);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Writes one weekday into LoopNumOfDay when weekly is checked. The boxes are tested in the
        /// order 7, 1, 2 up to 6, and the first checked box wins, so with days 7 and 3 checked only
        /// 7 is stored. With no box checked, or for once and daily, the field keeps the value it
        /// already had.
        /// </summary>
        private void SetLoopNumOfDay(AccountingDataContext.ReminderHeader ReminderHeader)
        {
            if (rabweekly.IsChecked == true )
            {
                if (chkDay7.IsChecked == true)
                    ReminderHeader.ReminderHeader_LoopNumOfDay = 7;
                else if (chkDay1.IsChecked == true)
                    ReminderHeader.ReminderHeader_LoopNumOfDay = 1;
                else if (chkDay2.IsChecked == true)
                    ReminderHeader.ReminderHeader_LoopNumOfDay = 2;
                else if (chkDay3.IsChecked == true)
                    ReminderHeader.ReminderHeader_LoopNumOfDay = 3;
                else if (chkDay4.IsChecked == true)
                    ReminderHeader.ReminderHeader_LoopNumOfDay = 4;
                else if (chkDay5.IsChecked == true)
                    ReminderHeader.ReminderHeader_LoopNumOfDay = 5;
                else if (chkDay6.IsChecked == true)
                    ReminderHeader.ReminderHeader_LoopNumOfDay = 6;
            }
        }

        /// <summary>
        /// This rebuilds the header from the form and sends it with reminderID to EditReminder.
        /// For weekly reminders LoopNumOfDay is set from the checked day.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Builds the start and end dates by the same rules as btnSave_Click, including the
                // year-1800 and 100-year fallbacks.
                DateTime df = dtpDateOnce.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime dateFrom = new DateTime(df.Year, df.Month, df.Day, tpkStart.Value?.Hour??0, tpkStart.Value?.Minute ?? 0, 0);
                DateTime dt2 = dtpDateTo.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime dateTo = new DateTime(dt2.Year, dt2.Month, dt2.Day, 23, 59, 59);
                int? key = null;
                AccountingDataContext.ReminderHeader ReminderHeader = new AccountingDataContext.ReminderHeader()
                {
                    ReminderHeader_Customer = cmbCustomer.SelectedIndex > 0 ? ucCustomer.CustomerCode.NameFamily : "",
                    ReminderHeader_Description = txtDescription.Text,
                    ReminderHeader_FromDate = new DateTime(rabOnce.IsChecked == true ? df.Year : df.Year, rabOnce.IsChecked == true ? df.Month : df.Month, rabOnce.IsChecked == true ? df.Day : df.Day, rabOnce.IsChecked == true ? dateFrom.Hour : dateFrom.Hour, rabOnce.IsChecked == true ? dateFrom.Minute : dateFrom.Minute, 0),
                    ReminderHeader_ToDate = dateTo,
                    ReminderHeader_TypeSend = rabOnce.IsChecked == true ? 1 : (rabDialy.IsChecked == true ? 2 : 3),

                };
                SetLoopNumOfDay(ReminderHeader);
                ReminderHeader.USID = SharedDLL.SharedClassStatic.USID;
                ReminderHeader.ReminderHeader_GroupUser = cmbType.SelectedIndex > 0 ? int.Parse((cmbType.SelectedItem as ComboBoxItem).Tag.ToString()) : key;
                ReminderHeader.ReminderHeader_User = cmbUser.SelectedIndex > 0 ? int.Parse((cmbUser.SelectedItem as ComboBoxItem).Tag.ToString()) : key;
                // These two lines replace the name set in the initializer. The id and name come
                // from ucCustomer whatever index cmbCustomer shows. Unlike save, edit runs neither
                // the group-or-user check nor the one-per-customer check.
                ReminderHeader.ReminderHeader_CustomerID = ucCustomer.CustomerCode.Customer_ID;
                ReminderHeader.ReminderHeader_Customer = ucCustomer.CustomerCode.NameFamily;

                // reminderID is passed alongside the header to pick the record to change. A
                // positive count shows the message and closes the view.
                int Number = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteReminder().EditReminder(ReminderHeader, reminderID);
                if (Number > 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    Design.Classes.StaticVariable.mainWindows.closeWin(this ,true);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Deletes the record for reminderID without asking first. Only a positive count
                // shows the message and closes the view.
                int Number = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteReminder().DeleteReminder(reminderID);
                if (Number > 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rabweekly_Checked(object sender, RoutedEventArgs e)
        {
            // Weekly shows the weekday boxes that SetLoopNumOfDay reads.
            grdDayOfWeek.Visibility = Visibility.Visible;
        }

        private void rabweekly_Unchecked(object sender, RoutedEventArgs e)
        {
            // Hiding the boxes keeps their checks, but SetLoopNumOfDay ignores them unless weekly
            // is checked again.
            grdDayOfWeek.Visibility = Visibility.Collapsed;
        }
    }
}
