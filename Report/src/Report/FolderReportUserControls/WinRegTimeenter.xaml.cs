/*
 * A WPF dialog that records one entry and exit time pair for one person on one date. When the
 * window loads, it fills the reference fields txtin1 and txtout1 with the shift for the date's
 * weekday. It takes them from the person's private shift row, or from the first public shift row
 * if the person has none. Two masked boxes hold the entry and exit times, and their TextChanged
 * handlers keep the valid and validex flags. The insert button and the Enter key call SaveTime
 * only when both flags are true. SaveTime checks the times, inserts a PayRollTimeEntryAndExit row,
 * marks the calling window and closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MaskedTextBox.Control;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinRegTimeenter.xaml
    /// </summary>
    public partial class WinRegTimeenter : Window
    {
        /// <summary>
        /// Person whose shift is looked up on load and whose id is written to the saved row.
        /// </summary>
        int personalid = 0;
        /// <summary>
        /// Set by txtmask_TextChanged; together with validex it gates SaveTime for both the insert
        /// button and the Enter key.
        /// </summary>
        bool valid = false;
        bool validex = false;
        /// <summary>
        /// Its DayOfWeek picks which shift columns fill the reference fields, and it is stored as
        /// TIMEENTRYANDEXIT_DATE.
        /// </summary>
        DateTime datesave;
        /// <summary>
        /// Calling window; its isSaveTimeEnter is set to true only after a successful submit, so
        /// closing by any other path leaves it unchanged.
        /// </summary>
        WinBillConfilict winconflict;
        csLanguageManage Lang=new csLanguageManage();
        /// <summary>
        /// The values are stored before InitializeComponent; Window_Loaded_1 and SaveTime read them
        /// later.
        /// </summary>
        public WinRegTimeenter(WinBillConfilict _winconflict,int _personalid ,DateTime _datesave)
        {
            datesave = _datesave;
            personalid = _personalid;
          winconflict = _winconflict;
         
            InitializeComponent();
          

        }

        /// <summary>
        /// Closes without saving.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btninsert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If either box holds invalid text, the click does nothing and shows no message.
                if(valid== true && validex==true)
                SaveTime();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");   
            }
        }
    
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 Sh_Db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // A private shift for this person takes priority; FirstOrDefault yields null
                    // when there is none, which sends control to the public-shift branch.
                    AccountingDataContext.PayRollSetShiftPrivate set = Sh_Db.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    if (set != null)
                    {
                        // Each weekday branch reads its own IN and OUT column, for example a
                        // Tuesday date uses INTUE1 and OUTTUE1. A null column leaves the field
                        // empty, and SaveTime then skips its shift-start check.
                        if (datesave.DayOfWeek == DayOfWeek.Saturday)
                        {
                            txtin1.Text = set.SETSHIFTPRIVATE_INSAT1 != null ? set.SETSHIFTPRIVATE_INSAT1.Value.ToString() : "";
                            txtout1.Text = set.SETSHIFTPRIVATE_OUTSAT1 != null ? set.SETSHIFTPRIVATE_OUTSAT1.Value.ToString() : "";
                        }
                        else if (datesave.DayOfWeek == DayOfWeek.Sunday)
                        {
                            txtin1.Text = set.SETSHIFTPRIVATE_INSUN1 != null ? set.SETSHIFTPRIVATE_INSUN1.Value.ToString() : "";
                            txtout1.Text = set.SETSHIFTPRIVATE_OUTSUN1 != null ? set.SETSHIFTPRIVATE_OUTSUN1.Value.ToString() : "";
                        }
                        else if (datesave.DayOfWeek == DayOfWeek.Monday)
                        {
                            txtin1.Text = set.SETSHIFTPRIVATE_INMON1 != null ? set.SETSHIFTPRIVATE_INMON1.Value.ToString() : "";
                            txtout1.Text = set.SETSHIFTPRIVATE_OUTMON1 != null ? set.SETSHIFTPRIVATE_OUTMON1.Value.ToString() : "";
                        }
                        else if (datesave.DayOfWeek == DayOfWeek.Tuesday)
                        {
                            txtin1.Text = set.SETSHIFTPRIVATE_INTUE1 != null ? set.SETSHIFTPRIVATE_INTUE1.Value.ToString() : "";
                            txtout1.Text = set.SETSHIFTPRIVATE_OUTTUE1 != null ? set.SETSHIFTPRIVATE_OUTTUE1.Value.ToString() : "";
                        }
                        else if (datesave.DayOfWeek == DayOfWeek.Wednesday)
                        {
                            txtin1.Text = set.SETSHIFTPRIVATE_INWEN1 != null ? set.SETSHIFTPRIVATE_INWEN1.Value.ToString() : "";
                            txtout1.Text = set.SETSHIFTPRIVATE_OUTWEN1 != null ? set.SETSHIFTPRIVATE_OUTWEN1.Value.ToString() : "";
                        }
                        else if (datesave.DayOfWeek == DayOfWeek.Thursday)
                        {
                            txtin1.Text = set.SETSHIFTPRIVATE_INTHUR1 != null ? set.SETSHIFTPRIVATE_INTHUR1.Value.ToString() : "";
                            txtout1.Text = set.SETSHIFTPRIVATE_OUTTHUR1 != null ? set.SETSHIFTPRIVATE_OUTTHUR1.Value.ToString() : "";
                        }
                        else if (datesave.DayOfWeek == DayOfWeek.Friday)
                        {
                            txtin1.Text = set.SETSHIFTPRIVATE_INFRI1 != null ? set.SETSHIFTPRIVATE_INFRI1.Value.ToString() : "";
                            txtout1.Text = set.SETSHIFTPRIVATE_OUTFRI1 != null ? set.SETSHIFTPRIVATE_OUTFRI1.Value.ToString() : "";
                        }
                    }
                    else
                    {
                        // The fallback takes the first public shift row with no per-person filter;
                        // if the table is empty, both fields stay as they were.
                        AccountingDataContext.PayRollSetShiftPublic set1 = Sh_Db.PayRollSetShiftPublics.FirstOrDefault();
                        if (set1 != null)
                        {
                            if (datesave.DayOfWeek == DayOfWeek.Saturday)
                            {
                                txtin1.Text = set1.SETSHIFTPUBLIC_INSAT1 != null ? set1.SETSHIFTPUBLIC_INSAT1.Value.ToString() : "";
                                txtout1.Text = set1.SETSHIFTPUBLIC_OUTSAT1 != null ? set1.SETSHIFTPUBLIC_OUTSAT1.Value.ToString() : "";
                            }
                            else if (datesave.DayOfWeek == DayOfWeek.Sunday)
                            {
                                txtin1.Text = set1.SETSHIFTPUBLIC_INSUN1 != null ? set1.SETSHIFTPUBLIC_INSUN1.Value.ToString() : "";
                                txtout1.Text = set1.SETSHIFTPUBLIC_OUTSUN1 != null ? set1.SETSHIFTPUBLIC_OUTSUN1.Value.ToString() : "";
                            }
                            else if (datesave.DayOfWeek == DayOfWeek.Monday)
                            {
                                txtin1.Text = set1.SETSHIFTPUBLIC_INMON1 != null ? set1.SETSHIFTPUBLIC_INMON1.Value.ToString() : "";
                                txtout1.Text = set1.SETSHIFTPUBLIC_OUTMON1 != null ? set1.SETSHIFTPUBLIC_OUTMON1.Value.ToString() : "";
                            }
                            else if (datesave.DayOfWeek == DayOfWeek.Tuesday)
                            {
                                txtin1.Text = set1.SETSHIFTPUBLIC_INTUE1 != null ? set1.SETSHIFTPUBLIC_INTUE1.Value.ToString() : "";
                                txtout1.Text = set1.SETSHIFTPUBLIC_OUTTUE1 != null ? set1.SETSHIFTPUBLIC_OUTTUE1.Value.ToString() : "";
                            }
                            else if (datesave.DayOfWeek == DayOfWeek.Wednesday)
                            {
                                txtin1.Text = set1.SETSHIFTPUBLIC_INWEN1 != null ? set1.SETSHIFTPUBLIC_INWEN1.Value.ToString() : "";
                                txtout1.Text = set1.SETSHIFTPUBLIC_OUTWEN1 != null ? set1.SETSHIFTPUBLIC_OUTWEN1.Value.ToString() : "";
                            }
                            else if (datesave.DayOfWeek == DayOfWeek.Thursday)
                            {
                                txtin1.Text = set1.SETSHIFTPUBLIC_INTHUR1 != null ? set1.SETSHIFTPUBLIC_INTHUR1.Value.ToString() : "";
                                txtout1.Text = set1.SETSHIFTPUBLIC_OUTTHUR1 != null ? set1.SETSHIFTPUBLIC_OUTTHUR1.Value.ToString() : "";
                            }
                            else if (datesave.DayOfWeek == DayOfWeek.Friday)
                            {
                                txtin1.Text = set1.SETSHIFTPUBLIC_INFRI1 != null ? set1.SETSHIFTPUBLIC_INFRI1.Value.ToString() : "";
                                txtout1.Text = set1.SETSHIFTPUBLIC_OUTFRI1 != null ? set1.SETSHIFTPUBLIC_OUTFRI1.Value.ToString() : "";
                            }
                        }
                        // The entry box gets focus here, in the branch taken when no private shift
                        // exists.
                        txtmask.Focus();
                    }
                }
            }
            catch(Exception ex)
            {
                // Load errors go to ClassExceptions; fields filled before the failure keep their
                // text.
                ClassExceptions.exeption(ex,"");    
            }
         
        }
        /// <summary>
        /// Changes raised before the window has loaded are ignored, so valid stays false until the
        /// text changes after load. The green or red foreground shows the current validity.
        /// </summary>
        private void txtmask_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!IsLoaded) return;
            valid = txtmask.IsTextValid();
            txtmask.Foreground = valid ? Brushes.Green : Brushes.Red;
        }


        /// <summary>
        /// Same rule as the entry box, applied to the exit time and validex.
        /// </summary>
        private void txtmaskex_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!IsLoaded) return;
            validex = txtmaskex.IsTextValid();
            txtmaskex.Foreground = validex ? Brushes.Green : Brushes.Red;
        }

        /// <summary>
        /// Validates the two times against each other and against the prefilled shift start, then
        /// inserts the row. Any failure is reported by message box, and the dialog stays open.
        /// </summary>
        private void SaveTime()
        {
           
            try
            {
                using (Asan_dbAsan7 Sh_Db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // Parse throws on text it cannot read; the catch below reports it. Only the
                    // TimeOfDay part of each parsed value is used afterwards.
                    DateTime txttimein = DateTime.Parse(txtmask.Text);
                    DateTime txttimeex = DateTime.Parse(txtmaskex.Text);
                    AccountingDataContext.PayRollTimeEntryAndExit timesave = new AccountingDataContext.PayRollTimeEntryAndExit();
                    // Equal times are rejected too: entry 08:00 with exit 08:00 fails, while entry
                    // 08:00 with exit 16:30 passes.
                    if (txttimein.TimeOfDay >= txttimeex.TimeOfDay)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.CanNotShiftOutFirstArrivalTimeAfterHours", "ساعت ورود نمی تواند بعد از ساعت خروج شیفت اول باشد")+" !", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // When no shift start was prefilled, the shift-start check is skipped.
                    if (txtin1.Text != "")
                    {
                        // The exit must not be earlier than the prefilled shift start; with a
                        // shift start of 09:00, an exit of 08:30 is rejected. txtout1 is not
                        // checked.
                        if (TimeSpan.Parse(txtin1.Text) > txttimeex.TimeOfDay)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.DepartureTimeLaterThanTheTimeArrivalFirstShift", "ساعت خروج نباید بعد از ساعت ورود شیفت اول باشد")+" !", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                    }
                 
                    // Person and date come from the constructor, while DATESET records the moment
                    // of saving from the local clock.
                    timesave.PERSONALID = personalid;
                    timesave.TIMEENTRYANDEXIT_DATE = datesave;
                    timesave.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                    timesave.TIMEENTRYANDEXIT_ENTRYTIME_1 = txttimein.TimeOfDay;
                    timesave.TIMEENTRYANDEXIT_EXTIME_1 = txttimeex.TimeOfDay;
                    // The current user id from ClassDataBaseAsan7 is stored as a string.
                    timesave.USID = DataBase.ClassDataBaseAsan7.USID.ToString();
                    Sh_Db.PayRollTimeEntryAndExits.InsertOnSubmit(timesave);
                    // The conflict window's flag is set and the dialog closed only after
                    // SubmitChanges returns, so a failed insert leaves both untouched.
                    Sh_Db.SubmitChanges();
                    winconflict.isSaveTimeEnter = true;
                    this.Close();
                }
            
            }
            catch (Exception ex)
            {
               
                // Unlike the other handlers, this one shows the exception message directly instead
                // of calling ClassExceptions.
                MessageBox.Show(ex.Message + " خطا در ثبت ساعت");
            }
        }



        /// <summary>
        /// Selecting everything on focus lets typing replace the whole time.
        /// </summary>
        private void txtmask_GotFocus(object sender, RoutedEventArgs e)
        {
            txtmask.SelectAll();
        }

        /// <summary>
        /// Same select-all behaviour for the exit box.
        /// </summary>
        private void txtmaskex_GotFocus(object sender, RoutedEventArgs e)
        {
            txtmaskex.SelectAll();
        }

        /// <summary>
        /// Handled at window level in the preview phase, so Enter acts like the insert button and
        /// Escape closes without saving, whichever control has focus.
        /// </summary>
        private void Window_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (valid == true && validex == true)
                        SaveTime();
                }
                else if (e.Key == Key.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");      
                
            }
        }
    }
}
