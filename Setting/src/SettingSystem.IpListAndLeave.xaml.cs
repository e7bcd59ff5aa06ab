/*
 * Saves payroll setting rows and keeps a list of device IP addresses for a settings user control.
 * Every setting save follows one pattern. It finds the active row for an English name, where
 * Recycle is false or null, and marks it recycled with the current time and user. It then inserts
 * a replacement whose RecycleID points back to that row, writes both changes in one SubmitChanges
 * call, and logs through ClassSettings.SaveLog. The log code is 1641 for the retired row, 1642 for
 * a replacement and 1640 when nothing was replaced. Two leave-format radio buttons enable one of
 * two save buttons, and each button writes the same setting with an opposite flag.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using System.Windows.Threading;
using DataBase;
using SharedDLL.AsanMessageBox;
using System.Data.SqlClient;

using SharedDLL.TranslateLanguage.Classes;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSystem.xaml
    /// </summary>
    public partial class SettingSystem : UserControl
    {
        /// <summary>
        /// Replaces two settings in one submit, AbsentEfficency (code 1111) and PayTypeAbsentCalc
        /// (code 1111001). Both new rows get the same FLAG, taken from the absence text box, so the
        /// pay-type choice is switched off whenever the absence amount is zero or blank.
        /// </summary>
        private void btnSaveAbsentinmonth_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each click opens its own data context, which is disposed at the end of the
                // block, so entities read here are not reused by later handlers.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // A null Recycle value counts as active, so rows saved before the recycle
                    // column was filled are still found. If several active rows exist,
                    // FirstOrDefault retires only one of them.
                    PayRollSettingSystem settingsystemold = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (settingsystemold != null)
                    {
                        // These edits are tracked by the context and only reach the database at
                        // the SubmitChanges call below, so retiring the old row and inserting the
                        // new one are written together.
                        settingsystemold.SETTINGSYSTEM_Recycle = true;
                        settingsystemold.SETTINGSYSTEM_RecycleDateSet = System.DateTime.Now;
                        settingsystemold.SETTINGSYSTEM_RecycleUSID = ClassDataBaseAsan7.USID;
                        // Logged before submitting, which works because the old row already has
                        // its ID. If the submit later fails, this log entry has already been made.
                        new ClassSettings().SaveLog(1641, settingsystemold.ID);
                    }

                    PayRollSettingSystem settingsystemoldpaytype = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayTypeAbsentCalc" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (settingsystemoldpaytype != null)
                    {
                        settingsystemoldpaytype.SETTINGSYSTEM_Recycle = true;
                        settingsystemoldpaytype.SETTINGSYSTEM_RecycleDateSet = System.DateTime.Now;
                        settingsystemoldpaytype.SETTINGSYSTEM_RecycleUSID = ClassDataBaseAsan7.USID;
                        new ClassSettings().SaveLog(1641, settingsystemoldpaytype.ID);
                    }

                    PayRollSettingSystem newsettingpayroll2 = new PayRollSettingSystem();
                    newsettingpayroll2.SETTINGSYSTEM_Code = 1111001;
                    newsettingpayroll2.SETTINGSYSTEM_ENGLISHNAME = "PayTypeAbsentCalc";
                    newsettingpayroll2.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("", "با انتخاب این گزینه نوع غیبت مجاز محاسبه خواهد شد که از کل غیبت کسر گردد یا فقط دیر کرد");
                    // Stores the combo box's selected index as text, for example "1" for the
                    // second item, or "-1" when nothing is selected.
                    newsettingpayroll2.SETTINGSYSTEM_SHARH = cmbTypeAbsentCalc.SelectedIndex.ToString();


                    PayRollSettingSystem newsettingpayroll = new PayRollSettingSystem();

                    newsettingpayroll.SETTINGSYSTEM_Code = 1111;
                    newsettingpayroll.SETTINGSYSTEM_ENGLISHNAME = "AbsentEfficency";
                    newsettingpayroll.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectOptionDelayValueEnteredIneffective", "با انتخاب این گزینه تاخیر تا مقدار وارد شده بی اثر می باشد");
                    newsettingpayroll.SETTINGSYSTEM_SHARH = txtAbsentinmonth.Text.Trim();
                    // The test compares the untrimmed text, while SHARH stores the trimmed text.
                    // For example, "0" gives FLAG false for both rows, and "15" gives FLAG true
                    // for both.
                    if (txtAbsentinmonth.Text == "0" || txtAbsentinmonth.Text=="")
                    {
                        newsettingpayroll.SETTINGSYSTEM_FLAG = false;
                        newsettingpayroll2.SETTINGSYSTEM_FLAG = false;
                    }
                    else
                    {
                        newsettingpayroll.SETTINGSYSTEM_FLAG = true;
                        newsettingpayroll2.SETTINGSYSTEM_FLAG = true;
                    }
                    // RecycleID chains the new row to the row it replaces, or holds 0 when this is
                    // the first value saved for the setting.
                    if (settingsystemold != null)
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = settingsystemold.ID;
                    else
                    {
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = 0;
                    }
                    if (settingsystemoldpaytype != null)
                        newsettingpayroll2.SETTINGSYSTEM_RecycleID = settingsystemoldpaytype.ID;
                    else
                    {
                        newsettingpayroll2.SETTINGSYSTEM_RecycleID = 0;
                    }
                    // Both inserts and both recycle edits are sent by the single SubmitChanges
                    // that follows.
                    db.PayRollSettingSystems.InsertOnSubmit(newsettingpayroll2);
                    db.PayRollSettingSystems.InsertOnSubmit(newsettingpayroll);
                    db.SubmitChanges();
                    // The success message appears before the new rows are logged. An exception
                    // from SaveLog is therefore reported by the catch after the data is already
                    // saved.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"));

                    // The new rows are logged after SubmitChanges, because their IDs are read only
                    // after the rows have been written.
                    if (settingsystemold != null)
                    {
                        new ClassSettings().SaveLog(1642, newsettingpayroll.ID);

                    }
                    else { new ClassSettings().SaveLog(1640, newsettingpayroll.ID); }


                    if (settingsystemoldpaytype != null)
                    {
                        new ClassSettings().SaveLog(1642, newsettingpayroll2.ID);
                    }
                    else { new ClassSettings().SaveLog(1640, newsettingpayroll2.ID); }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a database error during SubmitChanges, is only shown to
                // the user. No further rollback is attempted here.
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Saves the NahariAbsentDicrease setting (code 1019), which holds a duration in SHARH and
        /// an on/off FLAG from the check box.
        /// </summary>
        private void btnNahariAbsent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // A checked box with an empty duration stops the save before anything is
                    // changed. An unchecked box with an empty duration is saved as an empty SHARH
                    // with its flag.
                    if (chkNahariAbsent.IsChecked == true && txtNahariAbsent.Text == "")
                    {

                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EnterLunchTimeDeduction", "مدت زمان کسر ناهاری را وارد کنید"), Lang.ChangLanguage("General.Alarm", "توجه"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        return;
                    }
                    PayRollSettingSystem settingsystemold = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "NahariAbsentDicrease" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (settingsystemold != null)
                    {
                        settingsystemold.SETTINGSYSTEM_Recycle = true;
                        settingsystemold.SETTINGSYSTEM_RecycleDateSet = System.DateTime.Now;
                        settingsystemold.SETTINGSYSTEM_RecycleUSID = ClassDataBaseAsan7.USID;
                        new ClassSettings().SaveLog(1641, settingsystemold.ID);
                    }

                    PayRollSettingSystem newsettingpayroll = new PayRollSettingSystem();

                    newsettingpayroll.SETTINGSYSTEM_Code = 1019;
                    newsettingpayroll.SETTINGSYSTEM_ENGLISHNAME = "NahariAbsentDicrease";
                    newsettingpayroll.SETTINGSYSTEM_PERSIANNAME =  Lang.ChangLanguage("PayRoll.SelectOptionEnterTimeDayAbsenceWill", "با انتخاب این گزینه در غیبت روزانه مدت زمان وارد شده از زمان غیبت کسر می گردد");
                    newsettingpayroll.SETTINGSYSTEM_SHARH = txtNahariAbsent.Text.Trim();
                    // IsChecked is a nullable bool, so a three-state check box could store null in
                    // FLAG.
                    newsettingpayroll.SETTINGSYSTEM_FLAG = chkNahariAbsent.IsChecked;
                    if (settingsystemold != null)
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = settingsystemold.ID;
                    else
                    {
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(newsettingpayroll);
                    db.SubmitChanges();
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"));
                    // The same log pattern applies: 1642 when a row was replaced and 1640 for the
                    // first save. The new ID is available only after the submit above.
                    if (settingsystemold != null)
                    {
                        new ClassSettings().SaveLog(1642, newsettingpayroll.ID);

                    }
                    else { new ClassSettings().SaveLog(1640, newsettingpayroll.ID); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }
        #region Ip_list

        private void dtgIpList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Adds a device IP address and the name chosen in the combo box, then reloads the grid
        /// from the whole table. Nothing happens when the text box is empty.
        /// </summary>
        private void btnAddnew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    if (txtIpDevice.Text != "")
                    {
                        // The duplicate check is an exact string match on the untrimmed text. An
                        // address that is already listed is silently skipped, with no message.
                        PayRollIpAddress check = db.PayRollIpAddresses.Where(w => w.IPADDRESS_IP == txtIpDevice.Text).FirstOrDefault();
                        if (check == null)
                        {
                            PayRollIpAddress payroll = new PayRollIpAddress();
                            payroll.IPADDRESS_IP = txtIpDevice.Text;
                            // The name comes from the selected ComboBoxItem's content. With no
                            // selection, SelectedItem is null, and the resulting exception is
                            // shown by the catch below.
                            payroll.IPADDRESS_NAME = (cmbDeviselistname.SelectedItem as ComboBoxItem).Content.ToString();
                            // The code is the combo position plus one, so the third device type in
                            // the list is stored as 3.
                            payroll.IPADDRESS_Code = cmbDeviselistname.SelectedIndex + 1;
                            db.PayRollIpAddresses.InsertOnSubmit(payroll);
                            db.SubmitChanges();
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);

                            txtIpDevice.Text = "";
                            dtgIpList.Visibility = System.Windows.Visibility.Visible;
                            // The new list goes straight into ItemsSource here, while the delete
                            // handler also stores it in the IpAddresslist field.
                            dtgIpList.ItemsSource = db.PayRollIpAddresses.ToList();
                            dtgIpList.Items.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the grid's selected IP address and reloads the list. Nothing happens when no row
        /// is selected.
        /// </summary>
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    if (dtgIpList.SelectedIndex != -1)
                    {
                        // Only the ID is taken from the grid item. The row is read again in this
                        // context, because DeleteOnSubmit works only on entities tracked by the
                        // current DataContext.
                        int id = (dtgIpList.SelectedItem as PayRollIpAddress).ID;
                        PayRollIpAddress payroll = db.PayRollIpAddresses.Where(w => w.ID == id).FirstOrDefault();
                        db.PayRollIpAddresses.DeleteOnSubmit(payroll);
                        db.SubmitChanges();
                        // The field is kept in step with the grid so that other code reading
                        // IpAddresslist sees the list after the deletion.
                        IpAddresslist = db.PayRollIpAddresses.ToList();
                        dtgIpList.ItemsSource = IpAddresslist;
                        dtgIpList.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        private void cmbDeviselistname_DropDownClosed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Together with rdosaveleavedays_Checked, this makes the two leave-format options
        /// exclusive. The chosen option enables its own save button and disables the other. The
        /// handlers act only when flagload is true.
        /// </summary>
        private void rdoSaveleavtime_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagload)
                {
                    btnSaveleavtime.IsEnabled = true;
                    btnsaveleavedays.IsEnabled = false;
                    // Unchecking the other radio button raises Unchecked, not Checked, so the two
                    // handlers do not call each other in a loop.
                    rdosaveleavedays.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// This is the mirror of rdoSaveleavtime_Checked: it enables the day-format save button and
        /// unchecks the time option.
        /// </summary>
        private void rdosaveleavedays_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagload)
                {
                    btnsaveleavedays.IsEnabled = true;
                    btnSaveleavtime.IsEnabled = false;
                    rdoSaveleavtime.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Writes LeaveFormatInBill (code 1012) with FLAG false. btnsaveleavedays_Click writes the
        /// same setting with FLAG true, so each press retires whichever row is currently active.
        /// </summary>
        private void btnSaveleavtime_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollSettingSystem settingsystemold = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "LeaveFormatInBill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (settingsystemold != null)
                    {
                        settingsystemold.SETTINGSYSTEM_Recycle = true;
                        settingsystemold.SETTINGSYSTEM_RecycleDateSet = System.DateTime.Now;
                        settingsystemold.SETTINGSYSTEM_RecycleUSID = ClassDataBaseAsan7.USID;
                        new ClassSettings().SaveLog(1641, settingsystemold.ID);
                    }

                    PayRollSettingSystem newsettingpayroll = new PayRollSettingSystem();

                    newsettingpayroll.SETTINGSYSTEM_Code = 1012;
                    newsettingpayroll.SETTINGSYSTEM_ENGLISHNAME = "LeaveFormatInBill";
                    newsettingpayroll.SETTINGSYSTEM_PERSIANNAME =  Lang.ChangLanguage("PayRoll.SelectOptionLeaveJackSelectedDisplayFormat", "با انتخاب این گزینه فرمت نمایش مرخصی در فیش انتخاب می شود");
                    // SHARH is not set for this setting, so only FLAG tells the two leave formats
                    // apart.
                    newsettingpayroll.SETTINGSYSTEM_FLAG =false;
                    if (settingsystemold != null) 
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = settingsystemold.ID;
                    else
                    {
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(newsettingpayroll);
                    db.SubmitChanges();
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"));
                    if (settingsystemold != null)
                    {
                        new ClassSettings().SaveLog(1642, newsettingpayroll.ID);

                    }
                    else { new ClassSettings().SaveLog(1640, newsettingpayroll.ID); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// This matches btnSaveleavtime_Click step for step, except that FLAG is true, which marks
        /// the day-based leave format.
        /// </summary>
        private void btnsaveleavedays_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollSettingSystem settingsystemold = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "LeaveFormatInBill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (settingsystemold != null)
                    {
                        settingsystemold.SETTINGSYSTEM_Recycle = true;
                        settingsystemold.SETTINGSYSTEM_RecycleDateSet = System.DateTime.Now;
                        settingsystemold.SETTINGSYSTEM_RecycleUSID = ClassDataBaseAsan7.USID;
                        new ClassSettings().SaveLog(1641, settingsystemold.ID);
                    }

                    PayRollSettingSystem newsettingpayroll = new PayRollSettingSystem();

                    newsettingpayroll.SETTINGSYSTEM_Code = 1012;
                    newsettingpayroll.SETTINGSYSTEM_ENGLISHNAME = "LeaveFormatInBill";
                    newsettingpayroll.SETTINGSYSTEM_PERSIANNAME =  Lang.ChangLanguage("PayRoll.SelectOptionLeaveJackSelectedDisplayFormat", "با انتخاب این گزینه فرمت نمایش مرخصی در فیش انتخاب می شود");
                    newsettingpayroll.SETTINGSYSTEM_FLAG = true;
                    // The replacement points back to the row retired above, whichever of the two
                    // leave buttons created that row.
                    if (settingsystemold != null)
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = settingsystemold.ID;
                    else
                    {
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(newsettingpayroll);
                    db.SubmitChanges();
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"));
                    if (settingsystemold != null)
                    {
                        new ClassSettings().SaveLog(1642, newsettingpayroll.ID);

                    }
                    else { new ClassSettings().SaveLog(1640, newsettingpayroll.ID); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Saves CalcBillMonthName (code 1013) with FLAG taken from the check box. It uses the same
        /// retire, insert, submit and log sequence as the other setting handlers.
        /// </summary>
        private void btnCalcBillMonthName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // The lookup again treats a null Recycle value as active, so an older row
                    // saved without the recycle column is replaced as well.
                    PayRollSettingSystem settingsystemold = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "CalcBillMonthName" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (settingsystemold != null)
                    {
                        settingsystemold.SETTINGSYSTEM_Recycle = true;
                        settingsystemold.SETTINGSYSTEM_RecycleDateSet = System.DateTime.Now;
                        settingsystemold.SETTINGSYSTEM_RecycleUSID = ClassDataBaseAsan7.USID;
                        new ClassSettings().SaveLog(1641, settingsystemold.ID);
                    }

                    PayRollSettingSystem newsettingpayroll = new PayRollSettingSystem();

                    newsettingpayroll.SETTINGSYSTEM_Code = 1013;
                    newsettingpayroll.SETTINGSYSTEM_ENGLISHNAME = "CalcBillMonthName";
                    newsettingpayroll.SETTINGSYSTEM_PERSIANNAME =  Lang.ChangLanguage("PayRoll.SelectOptionAppearFirstMonthsTheEndJack", "با انتخاب این گزینه نام اخر ماه در فیش ظاهر می شود نه اول ماه");
                    newsettingpayroll.SETTINGSYSTEM_FLAG =chkCalcBillMonthName.IsChecked;
                    if (settingsystemold != null)
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = settingsystemold.ID;
                    else
                    {
                        newsettingpayroll.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(newsettingpayroll);
                    db.SubmitChanges();
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"));
                    // The log call runs after SubmitChanges, so newsettingpayroll.ID is read after
                    // the row has been written. Code 1642 is used when a previous row was retired,
                    // otherwise 1640.
                    if (settingsystemold != null)
                    {
                        new ClassSettings().SaveLog(1642, newsettingpayroll.ID);

                    }
                    else { new ClassSettings().SaveLog(1640, newsettingpayroll.ID); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
