/*
 * Shows one person's in/out cycle records for a single day in the list view lsv, and lets the user
 * add rows, edit entry and exit times, and soft-delete rows. The constructor loads the day's
 * non-recycled records into the in-memory list ffg, and every later action works on that list and
 * then rebinds and refreshes lsv. The time edit handlers only change the in-memory SetTimeclassw
 * objects. Deletion is the only path shown that writes to the database: it flags the record as
 * recycled and logs the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Clock.Class;
using DataBase;
using MaskedTextBox.Control;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Media.Animation;
using SharedDLL;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinMultiInOutCycle.xaml
    /// </summary>
    public partial class WinMultiInOutCycle : Window
    {
         /// <summary>
         /// Backs lsv; rows loaded from the database carry their record id, rows added in this
         /// window have id 0.
         /// </summary>
         private List<SetTimeclassw> ffg = new List<SetTimeclassw>();
        private int personalIdall = 0;
        DateTime datetimen;
        csLanguageManage Lang = new csLanguageManage();
        public WinMultiInOutCycle(DateTime _datetimen,int _personalIdal)
        {

            datetimen = _datetimen;
            personalIdall = _personalIdal;
            InitializeComponent();
      

            (new csLanguageManage()).ConvertLanguage(this, 2);
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Keeps only the person's records whose entry falls on the requested day and whose
                // recycle flag is false or null, so recycled rows never reappear here.
                List<AccountingDataContext.PayRollInOutCycle> lst=db.PayRollInOutCycles.Where(w => w.PERSONALID == personalIdall && w.INOUTCTCLE_IN.Value.Date==datetimen.Date && (w.INOUTCTCLE_Recycle==false || w.INOUTCTCLE_Recycle==null)).ToList();
                if (lst.Count > 0)
                { 
                    foreach (AccountingDataContext.PayRollInOutCycle item in lst)
                    {
                        Clock.Class.SetTimeclassw sit = new Class.SetTimeclassw();
                        sit.id = item.INOUTCTCLE_ID;
                        sit.personalid = item.PERSONALID.Value;
                        sit.datetimee = item.INOUTCTCLE_IN.Value;
                        if (item.INOUTCTCLE_IN.HasValue)
                        {
                            // Zero-pads to HH:mm: hour 7 and minute 5 give "0"+"7" and "0"+"5", so
                            // "07:05", the layout the LostFocus handlers later read with
                            // Substring(0, 2) and Substring(3, 2).
                            sit.timeenter1 = (item.INOUTCTCLE_IN.Value.Hour.ToString().Length == 1 ? (0 + item.INOUTCTCLE_IN.Value.Hour.ToString()) : item.INOUTCTCLE_IN.Value.Hour.ToString()) + ":" + (item.INOUTCTCLE_IN.Value.Minute.ToString().Length == 1 ? (0 + item.INOUTCTCLE_IN.Value.Minute.ToString()) : item.INOUTCTCLE_IN.Value.Minute.ToString());
                            if (item.INOUTCTCLE_OUT.HasValue)
                            {
                                // With no exit stored, timeexit1 keeps its default and only the
                                // entry text is shown.
                                sit.timeexit1 = (item.INOUTCTCLE_OUT.Value.Hour.ToString().Length == 1 ? (0 + item.INOUTCTCLE_OUT.Value.Hour.ToString()) : item.INOUTCTCLE_OUT.Value.Hour.ToString()) + ":" + (item.INOUTCTCLE_OUT.Value.Minute.ToString().Length == 1 ? (0 + item.INOUTCTCLE_OUT.Value.Minute.ToString()) : item.INOUTCTCLE_OUT.Value.Minute.ToString());
                            }
                            // The full nullable date-times are kept beside the text so the edit
                            // handlers can compare dates, not just clock times.
                            sit.InDateTime = item.INOUTCTCLE_IN;
                            sit.OutDatetime = item.INOUTCTCLE_OUT;
                            ffg.Add(sit);
                        }
                    }
                }
                // A List raises no change notifications, so the view is refreshed by hand here and
                // after every later change to ffg.
                lsv.ItemsSource =ffg;
                lsv.Items.Refresh();
            }
        }


        /// <summary>
        /// Replaces every merged resource dictionary of the window with the single one at Name.
        /// </summary>
        public void Dictionary(string Name)
        {

            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
              
            del();
         
        }
        /// <summary>
        /// Shared by the Delete button and the Delete key; any exception is passed to
        /// ClassExceptions.exeption instead of escaping.
        /// </summary>
        private void del()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // With nothing selected the method does nothing.
                    if (lsv.SelectedIndex != -1)
                    {
                        SetTimeclassw c2 = lsv.SelectedItem as SetTimeclassw;
                        ffg.Remove(c2);
                        // Only rows with a database id are flagged in the database; a new row with
                        // id 0 exists only in ffg and is just dropped.
                        if (c2.id != 0)
                        {
                              PayRollInOutCycle q = db.PayRollInOutCycles.FirstOrDefault(w => w.INOUTCTCLE_ID == c2.id);
                              if (q != null)
                              {
                                  // Soft delete: the record stays but is flagged, with the time
                                  // and user, which the constructor's filter then excludes.
                                  q.INOUTCTCLE_Recycle = true;
                                  q.INOUTCTCLE_RecycleDateSet = DateTime.Now;
                                  q.INOUTCTCLE_RecycleUSID = ClassDataBaseGartevel7.USID;
                                  db.SubmitChanges();
                                  // Logs the recycle under code 1613 with the record id.
                                  new ClassSettings().SaveLog(1613, q.INOUTCTCLE_ID, null, 0);
                                  ffg.Remove(c2);
                              }
                          
                        }
                        else
                        {
                              ffg.Remove(c2);
                        }
                      
                        // Rebinds to the unsorted ffg, replacing any sorted view set by
                        // btnadd_Click.
                        lsv.ItemsSource = ffg;
                        lsv.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Handles the entry-time box. A "_" means the mask is incomplete. The row edited is the
        /// list view's current selection. After the entry time changes, the exit is shifted so that
        /// it stays after the entry.
        /// </summary>
        private void txtmask_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender as MaskedTextBox.Control.MaskedTextBox).Text.Contains("_"))
                {
                    SetTimeclassw c2 = lsv.SelectedItem as SetTimeclassw;
                    c2.timeenter1 = (sender as MaskedTextBox.Control.MaskedTextBox).Text;
                    // The entry is rebuilt on the row's own day (datetimee) with seconds set to 0;
                    // an hour or minute out of range makes the DateTime constructor throw, which
                    // the catch reports.
                    c2.InDateTime = new DateTime(c2.datetimee.Date.Year, c2.datetimee.Date.Month, c2.datetimee.Date.Day, int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(0, 2)), int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(3, 2)), 0);
                    if (!c2.timeenter1.Contains("_") && c2.OutDatetime.HasValue)
                    {
                        if (c2.InDateTime.Value > c2.OutDatetime.Value)
                        {
                            if (c2.InDateTime.Value.Date == c2.OutDatetime.Value.Date)
                            {
                                // Overnight shift: entry 22:00 and exit 06:00 on the same date
                                // makes the exit 06:00 on the next day.
                                c2.OutDatetime = c2.OutDatetime.Value.AddDays(1);                              
                            }
                        }
                        else
                        {
                            if (c2.InDateTime.Value.Date == c2.OutDatetime.Value.Date)
                            {

                            }
                            else
                            {
                                // Exit already on a later date than the entry: if the entry's
                                // clock time is still later, the shift stays overnight and the
                                // exit keeps its date, with seconds cleared.
                                if (c2.InDateTime.Value.TimeOfDay > c2.OutDatetime.Value.TimeOfDay)
                                {
                                    c2.OutDatetime = new DateTime(c2.OutDatetime.Value.Date.Year, c2.OutDatetime.Value.Date.Month, c2.OutDatetime.Value.Date.Day, c2.OutDatetime.Value.Hour, c2.OutDatetime.Value.Minute, 0);
                                }
                                else
                                {
                                    // Otherwise the exit moves back one day: entry changed to
                                    // 05:00 with exit 06:00 on the next day gives exit 06:00 on
                                    // the entry's day.
                                    c2.OutDatetime = new DateTime(c2.OutDatetime.Value.Date.AddDays(-1).Year, c2.OutDatetime.Value.Date.AddDays(-1).Month, c2.OutDatetime.Value.Date.AddDays(-1).Day, c2.OutDatetime.Value.Hour, c2.OutDatetime.Value.Minute, 0);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An incomplete mask clears both text fields but leaves InDateTime and
                    // OutDatetime unchanged.
                    SetTimeclassw c2 = lsv.SelectedItem as SetTimeclassw;
                   
                    c2.timeenter1 = "";
                    c2.timeexit1 = "";
                }
            
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Handles the exit-time box with the same roll-over rules as the entry handler. The exit
        /// is built on the window's day datetimen, not on the row's datetimee. InDateTime.Value
        /// throws when no entry is set, and the catch reports that, so an entry must come first.
        /// </summary>
        private void txtmaskex_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender as MaskedTextBox.Control.MaskedTextBox).Text.Contains("_"))
                {
                    SetTimeclassw c2 = lsv.SelectedItem as SetTimeclassw;
                    c2.timeexit1 = (sender as MaskedTextBox.Control.MaskedTextBox).Text;
                    c2.OutDatetime = new DateTime(datetimen.Date.Year, datetimen.Date.Month, datetimen.Date.Day, int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(0, 2)), int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(3, 2)), 0);
                    if( c2.InDateTime.Value > c2.OutDatetime.Value)
                    {
                        if(c2.InDateTime.Value.Date==c2.OutDatetime.Value.Date)
                        {
                            // Same overnight rule: an exit earlier than the entry on the same date
                            // moves to the next day.
                            c2.OutDatetime = c2.OutDatetime.Value.AddDays(1);
                        }
                    }
                    else
                    {
                        if (c2.InDateTime.Value.Date == c2.OutDatetime.Value.Date)
                        {

                        }
                        else
                        {
                            // The row is found again in ffg by id. For a loaded row this is c2
                            // itself, whose OutDatetime was just set. For id 0 it is the first new
                            // row in the list.
                            if (c2.InDateTime.Value.TimeOfDay > (ffg.Where(w => w.id == c2.id).FirstOrDefault()).OutDatetime.Value.TimeOfDay)
                            {
                                c2.OutDatetime = new DateTime(c2.OutDatetime.Value.Date.Year, c2.OutDatetime.Value.Date.Month, c2.OutDatetime.Value.Date.Day, c2.OutDatetime.Value.Hour, c2.OutDatetime.Value.Minute, 0);
                            }
                            else
                            {
                                c2.OutDatetime = new DateTime(c2.OutDatetime.Value.Date.AddDays(-1).Year, c2.OutDatetime.Value.Date.AddDays(-1).Month, c2.OutDatetime.Value.Date.AddDays(-1).Day, c2.OutDatetime.Value.Hour, c2.OutDatetime.Value.Minute, 0);
                            }
                        }
                    }
                }
                else
                {
                    SetTimeclassw c2 = lsv.SelectedItem as SetTimeclassw;

                    c2.timeenter1 = "";
                    c2.timeexit1 = "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Adds a blank row with id 0 for the window's person and day and no times; nothing is
        /// written to the database here.
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetTimeclassw sitw = new SetTimeclassw();
                sitw.id = 0;

              

                   sitw.personalid = personalIdall;
             

                sitw.datetimee= datetimen;

           

                ffg.Add(sitw);
                // The sort puts rows with a null InDateTime, such as the new one, before timed
                // rows. This binds a sorted sequence rather than ffg itself.
                lsv.ItemsSource = ffg.OrderBy(p => p.InDateTime);
                lsv.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The Delete key runs the same soft delete as the Delete button.
        /// </summary>
        private void lsv_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                del();
            }
        }
    }
}
