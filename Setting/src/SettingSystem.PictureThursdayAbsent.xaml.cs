/*
 * This code-behind drives a settings screen: it copies a chosen background image into an Image
 * folder, switches between three dictionary files, registers device IP addresses, and saves
 * several payroll settings. Each payroll setting is versioned rather than edited in place. The
 * handler finds the active row for an English name (Recycle false or null), marks it recycled with
 * the time and user, and inserts a new row whose RecycleID points back to it. It commits both
 * changes in one SubmitChanges and logs with codes 1641, 1642 or 1640. Keystroke and text handlers
 * keep hour fields at 23 or below and minute fields at 59 or below, and radio handlers enable or
 * disable the matching inputs. Most handlers catch exceptions and show only the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Input;
using Microsoft.Win32;
using System.Resources;
using SharedDLL;
using GartevelMessageBox = SharedDLL.GartevelMessageBox;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;
namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSystem.xaml
    /// </summary>
    public partial class SettingSystem : UserControl
    {
        #region Load Dictionary
        //for select dictionary
        public void Dictionary(string Name)
        {
         }
        #endregion

        #region image
        /// <summary>
        /// Only clears ext and stores op.FileName in filename after op.ShowDialog returns; no file
        /// is copied here, because SetPic does that when the image is saved.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            ext = null;
            op.ShowDialog();
            filename = op.FileName;
        }
        #region setpic
        //کپی کردن عقس اصلی در پوشه ایمیج برنامه
        private void SetPic(bool? resual)
        {
            // Any IO failure, such as a missing source file or an invalid path, ends in the catch
            // below, and a failed copy leaves the folder as it was after the last completed step.
            try
            {
                //در صورت تائید شدن برنامه
                if (resual == true)
                {
                    //تشخیص فرمت تصویر
                    ext = null;
                    // Walks backward from the last character and prepends each character until a
                    // dot is found, so "C:\pics\bg.jpeg" gives ext = "jpeg". With no dot, the loop
                    // stops at index 1, so ext holds every character except the first.
                    for (int i = op.FileName.Length - 1; i > 0; i--)
                        if (op.FileName[i].ToString() != ".")
                            ext = op.FileName[i].ToString() + ext;
                        else break;

                    //اگر تصویر قبلا وجود نداشته باشد
                    if (!File.Exists(@"Image\Background." + ext))
                    {
                        //ایجاد پوشه ایمیج
                        System.IO.Directory.CreateDirectory("Image");

                        //کپی عکس در پوشه مورد نظر
                        File.Copy(op.FileName, @"Image\Background." + ext);
                    }
                    else// ازبین بردن عکس قبلی
                    {

                        //ایجاد پوشه ایمیج
                        System.IO.Directory.CreateDirectory("Image");

                        //ازبین بردن عکس فعلی
                        File.Delete(@"Image\Background." + ext);

                        //کپی عکس در پوشه مورد نظر
                        File.Copy(op.FileName, @"Image\Background." + ext);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported but not rethrown, so callers such as btnSaveImage_Click go
                // on to their next step.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion



       #endregion


        /// <summary>
        /// The three theme radio buttons run the same four steps with different paths:
        /// DataConnect.Invoke, Dictionary, storing the path in dic, then CreateXml. dic is set
        /// before CreateXml runs.
        /// </summary>
        private void radioButton1_Checked(object sender, RoutedEventArgs e)
        {

            // The path given to Invoke and Dictionary uses an escaped backslash, and dic gets the
            // same text as a verbatim string.
            DataConnect.Invoke("Dictionary\\Black.xaml");
            Dictionary("Dictionary\\Black.xaml");
            dic = @"Dictionary\Black.xaml";
            CreateXml();
        }

        private void radioButton2_Checked(object sender, RoutedEventArgs e)
        {
            DataConnect.Invoke("Dictionary\\White.xaml");
            Dictionary("Dictionary\\White.xaml");
            dic = @"Dictionary\White.xaml";
            CreateXml();
        }

        private void radioButton3_Checked(object sender, RoutedEventArgs e)
        {
            DataConnect.Invoke("Dictionary\\Blue.xaml");
            Dictionary("Dictionary\\Blue.xaml");
            dic = @"Dictionary\Blue.xaml";
            CreateXml();
        }

        /// <summary>
        /// Hands op.FileName to DataPicture, then calls SetPic(true), which forces the copy
        /// whatever the earlier dialog result was, and then runs CreateXml. An exception from
        /// Invoke skips both later steps, but SetPic catches its own errors, so CreateXml still
        /// runs after a failed copy.
        /// </summary>
        private void btnSaveImage_Click(object sender, RoutedEventArgs e)
        {


            try
            {
                DataPicture.Invoke(op.FileName);
                SetPic(true);
                CreateXml();

             
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        private void btnIpsave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (txtIpDevice.Text != "")
                    {
                        // FirstOrDefault returns null when no row has this IP, which is the only
                        // case that leads to an insert.
                        PayRollIpAddress Exists = db.PayRollIpAddresses.Where(w => w.IPADDRESS_IP == txtIpDevice.Text).FirstOrDefault();
                        if (Exists != null)
                        {
                            MessageBox.Show("شماره دستگاه تکراری می باشد",""
                              , MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.RightAlign);
                        }
                        else
                        {
                            PayRollIpAddress model = new PayRollIpAddress();
                            model.IPADDRESS_IP = txtIpDevice.Text;
                            // The name is read from the selected ComboBoxItem's Content. With
                            // nothing selected, the cast yields null, the Content access throws,
                            // and the catch reports it before any insert.
                            model.IPADDRESS_NAME = (cmbDeviselistname.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString();
                            // The code is the one-based position in the combo box: the first item
                            // stores 1, the third stores 3.
                            model.IPADDRESS_Code = cmbDeviselistname.SelectedIndex + 1;
                            db.PayRollIpAddresses.InsertOnSubmit(model);
                            db.SubmitChanges();
                            txtIpDevice.Text = "";

                            GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت شد"), "", MessageBoxButton.OK);
                            // The new row is added to the in-memory IpAddresslist and the grid is
                            // refreshed instead of querying the database again. Items.Refresh is
                            // needed because the same list instance is reassigned.
                            IpAddresslist.Add(model);
                            dtgIpList.ItemsSource = IpAddresslist;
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
        /// Each typed piece of text goes through Convert.ToInt32. Digits pass, while letters,
        /// spaces and a lone "-" throw, and setting Handled blocks that input.
        /// </summary>
        private void txtInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int a = Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Keeps the hour at 23 or below: typing "45" makes the text "23". Setting Text raises this
        /// event again, but "23" passes the check, so it stops there. Text that Int32.Parse
        /// rejects, such as a value too large for an int, shows the exception message.
        /// </summary>
        private void txtmaskBefor_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtmaskBefor.Text.Trim()!="")
                {
                    if (Int32.Parse(txtmaskBefor.Text.Trim())>23)
	                {
                       txtmaskBefor.Text="23";
	                }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The minute counterpart of the hour check, clamping any value above 59 to "59".
        /// </summary>
        private void txtbeformin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtbeformin.Text.Trim()!="")
                {
                    if (Int32.Parse(txtbeformin.Text.Trim())>59)
	                {
                       txtbeformin.Text="59";
	                }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Choosing the middle Thursday mode turns off the manual time save button.
        /// </summary>
        private void rdoMidThursday_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                btnSaveTimeTh.IsEnabled = false;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Manual mode unchecks the middle option by hand and disables its button before enabling
        /// the time save.
        /// </summary>
        private void rdoManulThursday_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rdoMidThursday.IsChecked==true)
                {
                    rdoMidThursday.IsChecked = false;
                    btnMidThursday.IsEnabled = false;
                }

                btnSaveTimeTh.IsEnabled = true;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves ThursdayWorkingMode as code 1003. At least one of hour or minute must be filled
        /// in, or the user only gets a prompt. The time is stored as four characters, hour then
        /// minute, each padded to two digits, and a missing part stays "00".
        /// </summary>
        private void btnSaveTimeTh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (txtbeformin.Text.Trim()!="" || txtmaskBefor.Text.Trim()!="")
                    {
                        // A row counts as active when SETTINGSYSTEM_Recycle is false or null.
                        // FirstOrDefault takes the first such row, or null when this setting has
                        // never been saved.
                        PayRollSettingSystem oldmodel = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        string MinuteBegin = "00";
                        string HourBegin = "00";
                        // Example: hour "7" and minute "5" give "0705", hour "14" alone gives
                        // "1400", and minute "30" alone gives "0030".
                        if (txtmaskBefor.Text.Trim()!="")
                        {
                            if (txtbeformin.Text.Trim() != "")
                            {
                                if (txtbeformin.Text.Trim().Length == 1)
                                {
                                    MinuteBegin = "0" + txtbeformin.Text.Trim() ;
                                }
                                else
                                {
                                    MinuteBegin =  txtbeformin.Text.Trim() ;
                                }
                                if (txtmaskBefor.Text.Trim().Length == 1)
                                {
                                    HourBegin = "0" + txtmaskBefor.Text.Trim() ;
                                }
                                else
                                {
                                    HourBegin= txtmaskBefor.Text.Trim() ;
                                }
                            }
                            else
                            {
                                if (txtmaskBefor.Text.Trim().Length == 1)
                                {
                                    HourBegin = "0" + txtmaskBefor.Text.Trim();
                                }
                                else
                                {
                                    HourBegin = txtmaskBefor.Text.Trim();
                                }
                            }
                        }
                        else
                        {
                            if (txtbeformin.Text.Trim() != "")
                            {
                                if (txtbeformin.Text.Trim().Length == 1)
                                {
                                    MinuteBegin = "0" + txtbeformin.Text.Trim() ;
                                }
                                else
                                {
                                    MinuteBegin =  txtbeformin.Text.Trim() ;
                                }
                            }
                        }
                        
                        // The old row is not deleted. It is flagged recycled with the current time
                        // and user ID, and log 1641 records its ID before the new row exists.
                        if (oldmodel != null)
                        {
                            oldmodel.SETTINGSYSTEM_Recycle = true;
                            oldmodel.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                            oldmodel.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                            new ClassSettings().SaveLog(1641, oldmodel.ID);
                        }
                        PayRollSettingSystem model = new PayRollSettingSystem();
                        // FLAG holds the full-day checkbox state, and it can be null because
                        // IsChecked is a nullable bool.
                        model.SETTINGSYSTEM_FLAG = chkThursdayFillDay.IsChecked;
                        model.SETTINGSYSTEM_Code = 1003;
                        model.SETTINGSYSTEM_ENGLISHNAME = "ThursdayWorkingMode";
                        model.SETTINGSYSTEM_SHARH =HourBegin + MinuteBegin;
                        model.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectThisOptionWorkThursdayChargedFullDay", "با انتخاب این گزینه روز کار پنجشنبه بصورت روز کامل محاسبه می شود");
                        // RecycleID links the new version to the row it replaces, and 0 means
                        // there was no earlier version.
                        if (oldmodel != null) model.SETTINGSYSTEM_RecycleID = oldmodel.ID;
                        else model.SETTINGSYSTEM_RecycleID = 0;
                        db.PayRollSettingSystems.InsertOnSubmit(model);
                        // One SubmitChanges commits the recycle update and the insert together.
                        // model.ID is read only after this call, for the follow-up log.
                        db.SubmitChanges();
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت شد"), "", MessageBoxButton.OK, MessageBoxImage.None);
                        // Log code 1642 marks a replacement and 1640 a first save.
                        if (oldmodel != null)
                        {
                            new ClassSettings().SaveLog(1642, model.ID);
                        }
                        else
                        {
                            new ClassSettings().SaveLog(1640, model.ID);
                        }
                    }
                    else
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheMinutesOrHours", "لطفا دقیقه یا ساعت را وارد کنید"), "", MessageBoxButton.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves deviceenterexitsameremove as code 1007, with the same versioning as the Thursday
        /// setting. No input is checked first, so a save always happens.
        /// </summary>
        private void btnSaveDeviceremov_Click(object sender, RoutedEventArgs e)
        {
            try
            {
               

                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollSettingSystem oldmodel = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "deviceenterexitsameremove" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    PayRollSettingSystem model = new PayRollSettingSystem();
                    if (oldmodel != null)
                    {
                       

                        oldmodel.SETTINGSYSTEM_Recycle = true;
                        oldmodel.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        oldmodel.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, oldmodel.ID);
                    }
                   
                    model.SETTINGSYSTEM_Code = 1007;
                    model.SETTINGSYSTEM_ENGLISHNAME = "deviceenterexitsameremove";
                    model.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectOptionEnterAndSystemClockClocksSameMoreRemoved", "با انتخاب این گزینه ساعت ورود و خروج دستگاه که ساعتهای مثل هم می باشند یک یا چند تا حذف می گردد");
                    // Stores the combo box's zero-based index as text, which is "-1" when nothing
                    // is selected.
                    model.SETTINGSYSTEM_SHARH = cmbRemoveDeviceT.SelectedIndex.ToString();
                    model.SETTINGSYSTEM_FLAG = chkRemoveFromDevic.IsChecked;
                    if (oldmodel != null) model.SETTINGSYSTEM_RecycleID = oldmodel.ID;
                    else model.SETTINGSYSTEM_RecycleID = 0;
                    db.PayRollSettingSystems.InsertOnSubmit(model);
                    db.SubmitChanges();
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت شد"), "", MessageBoxButton.OK, MessageBoxImage.None);
                    if (oldmodel != null)
                    {
                        new ClassSettings().SaveLog(1642, model.ID);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, model.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The same digit-only filter as txtInt_PreviewTextInput, using Int32.Parse.
        /// </summary>
        private void txtAbsentEfficencyMinute_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int i = Int32.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on KeyUp rather than TextChanged, so the value is clamped to "59" only after a key
        /// is released.
        /// </summary>
        private void txtAbsentEfficencyMinute_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtAbsentEfficencyMinute.Text.Trim()!="")
                {
                    Int32 j = Int32.Parse(txtAbsentEfficencyMinute.Text.Trim());
                    if (j > 59)
                    {
                        txtAbsentEfficencyMinute.Text = "59";

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves StartMonthCompany as code 1018. When the checkbox is on and the text is empty, it
        /// warns and returns before any database work. When the checkbox is off, an empty text is
        /// saved as it is.
        /// </summary>
        private void btnSaveStartMonth_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The context is created before the validation, so the early return still leaves
                // it created.
                Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString);
                if (chkStartMonth.IsChecked==true &&  txtStartMonth.Text=="")
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.EnterStartDate", "شروع روز را وارد کنید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                PayRollSettingSystem oldmodel = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "StartMonthCompany" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                if (oldmodel != null)
                {
                    oldmodel.SETTINGSYSTEM_Recycle = true;
                    oldmodel.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                    oldmodel.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                    new ClassSettings().SaveLog(1641, oldmodel.ID);
                }
                PayRollSettingSystem model = new PayRollSettingSystem();
                model.SETTINGSYSTEM_Code = 1018;
                model.SETTINGSYSTEM_ENGLISHNAME = "StartMonthCompany";
                model.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectOptionWorkSpecificDateBeginningMonth", "با انتخاب این گزینه شروع ماه کاری از تاریخ تا تاریخ خاص می باشد");
                // The start value is stored trimmed, while the empty check above uses the
                // untrimmed text, so a text of only spaces passes that check and is saved as "".
                model.SETTINGSYSTEM_SHARH = txtStartMonth.Text.Trim();
                model.SETTINGSYSTEM_FLAG = chkStartMonth.IsChecked;
                if (oldmodel != null) model.SETTINGSYSTEM_RecycleID = oldmodel.ID;
                else model.SETTINGSYSTEM_RecycleID = 0;
                db.PayRollSettingSystems.InsertOnSubmit(model);
                db.SubmitChanges();
                GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                if (oldmodel != null)
                {
                    new ClassSettings().SaveLog(1642, model.ID);
                }
                else
                {
                    new ClassSettings().SaveLog(1640, model.ID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes the two absence options exclusive by hand: it clears both related text boxes,
        /// enables the delay-minute input and its save button, and disables the monthly-absence
        /// inputs and the Dirkard inputs.
        /// </summary>
        private void rdoAbsentEfficency_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtDirkardEfficent.Text = "";
                txtAbsentinmonth.Text = "";
                txtAbsentEfficencyMinute.IsEnabled = true;
                btnSaveAbsentefficency.IsEnabled = true;
                txtDirkardEfficent.IsEnabled = false;
                btnDirkardEfficence.IsEnabled = false;
                btnSaveAbsentinmonth.IsEnabled = false;
                txtAbsentinmonth.IsEnabled = false;
                rdoAbsentinmonth.IsChecked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// The reverse of the handler above. It enables the monthly-absence inputs, disables the
        /// delay-minute ones and unchecks the other radio button. It leaves the Dirkard controls as
        /// they are.
        /// </summary>
        private void rdoAbsentinmonth_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtDirkardEfficent.Text = "";
                txtAbsentEfficencyMinute.Text = "";
                txtAbsentEfficencyMinute.IsEnabled = false;
                btnSaveAbsentefficency.IsEnabled = false;
                btnSaveAbsentinmonth.IsEnabled = true;
                txtAbsentinmonth.IsEnabled = true;
                rdoAbsentEfficency.IsChecked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

       
        /// <summary>
        /// txtDirkardEfficent is cleared first, so it is empty when SaveDirkardEfficence runs. This
        /// handler has no catch, but SaveAbsentEffiencey handles its own errors, and its failure
        /// does not stop the second call.
        /// </summary>
        private void btnSaveAbsentefficency_Click(object sender, RoutedEventArgs e)
        {
            txtDirkardEfficent.Text = "";
            SaveAbsentEffiencey();
            SaveDirkardEfficence();
        }
        /// <summary>
        /// Saves AbsentEfficency as code 1008, with the same recycle-and-insert versioning and
        /// logging as the other settings.
        /// </summary>
        private void SaveAbsentEffiencey()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollSettingSystem oldmodel = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (oldmodel != null)
                    {
                        oldmodel.SETTINGSYSTEM_Recycle = true;
                        oldmodel.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        oldmodel.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, oldmodel.ID);
                    }
                    PayRollSettingSystem model = new PayRollSettingSystem();
                    model.SETTINGSYSTEM_Code = 1008;
                    model.SETTINGSYSTEM_ENGLISHNAME = "AbsentEfficency";
                    model.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectOptionDelayValueEnteredIneffective", "با انتخاب این گزینه تاخیر تا مقدار وارد شده بی اثر می باشد");
                    model.SETTINGSYSTEM_SHARH = txtAbsentEfficencyMinute.Text.Trim();
                    // FLAG is false only for exactly "0" or empty text, so "00" or "5" turns it
                    // on. The check uses the untrimmed text, while SHARH stores the trimmed text.
                    if (txtAbsentEfficencyMinute.Text == "0" || txtAbsentEfficencyMinute.Text == "")
                    {
                        model.SETTINGSYSTEM_FLAG = false;
                    }
                    else
                    {
                        model.SETTINGSYSTEM_FLAG = true;
                    }
                    if (oldmodel != null) model.SETTINGSYSTEM_RecycleID = oldmodel.ID;
                    else model.SETTINGSYSTEM_RecycleID = 0;
                    db.PayRollSettingSystems.InsertOnSubmit(model);
                    db.SubmitChanges();
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (oldmodel != null)
                    {
                        new ClassSettings().SaveLog(1642, model.ID);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, model.ID);
                    }
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
