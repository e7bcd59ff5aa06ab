/*
 * A WPF user control for entering each employee's opening payroll values: a leave balance stored
 * in PayRollFirstDocuments and an opening advance balance stored in PayRollAdvanceds. The
 * constructor reads the leave-format setting and loads the personnel list, which SearchPer then
 * filters into the dtgAllpersons grid. Double-clicking a row loads that person's saved leave into
 * the input boxes, and the save button writes the boxes back. In day format, leave is entered as
 * days, hours and minutes and converted to hours using the person's average daily working time.
 * Each handler opens its own short-lived data context and shows any exception message in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;
using DataBase.Class;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingUCFirstDocument.xaml
    /// </summary>
    public partial class SettingUCFirstDocument : UserControl
    {
        /// <summary>
        /// Set once in the constructor from the LeaveFormatInBill setting; it picks day/hour/minute
        /// entry with cmbLeav2 over plain-hours entry with txtLeavHours and cmbLeav in both saving
        /// and loading.
        /// </summary>
        private bool flagLeavday = false;
        /// <summary>
        /// Set by the host; only when true does the Loaded handler load first documents and replace
        /// the personnel list with active staff.
        /// </summary>
        public bool FlagLoad = false;
        /// <summary>
        /// The source list that SearchPer filters in memory, so typing in the search boxes never
        /// queries the database.
        /// </summary>
        private List<PayRollPersonal> personalall = new List<PayRollPersonal>();
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Filled only in the Loaded handler, so the row colouring in dtgAllpersons_LoadingRow
        /// reflects records as of that load.
        /// </summary>
        private List<PayRollFirstDocument> firstdoclist = new List<PayRollFirstDocument>();
        /// <summary>
        /// Holds average daily working minutes, written by CalcWeeklyWork.
        /// </summary>
        private double sumWorkinginmonth = 0;
        private int dayCountShift = 0;
        public SettingUCFirstDocument()
        {
            InitializeComponent();

            // The context is disposed at the end of the block, so the personnel query is
            // materialized with ToList before SearchPer uses it.
            using (Gartevel_dbGartevel7 gartevelDB = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
            {
                // Only a non-recycled setting row counts, where a Recycle value of null is treated
                // like false.
                var sett = gartevelDB.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "LeaveFormatInBill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                if (sett != null)
                {
                    if (sett.SETTINGSYSTEM_FLAG == true)
                    {
                        stpDayFormat.Visibility = Visibility.Visible;
                        flagLeavday = true;
                    }
                    else
                    {
                        // A setting whose flag is false or null falls back to the plain-hours
                        // panel, the same as a missing setting.
                        stptime.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    stptime.Visibility = Visibility.Visible;
                }

                personalall = gartevelDB.PayRollPersonals.ToList();

                SearchPer();
            }

        }
        private void SearchPer()
        {
            try
            {
                List<PayRollPersonal> PersonalLst = new List<PayRollPersonal>();

                {
                    // Builds a dynamic LINQ predicate from the three search boxes. Each
                    // placeholder index is fixed (@0 personnel number, @1 family, @2 name), so all
                    // three texts can always be passed as arguments even when some are unused.
                    string perpersonal = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                    string perfamily = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                    // The joiner is added only when both neighbouring parts are non-empty. For
                    // example, personnel "12", empty family and name "abc" give
                    // "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                    var addlist1 = (perpersonal == string.Empty || perfamily == string.Empty) ? "" : " && ";
                    string pername = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                    var addlist3 = (perpersonal + addlist1 + perfamily  == string.Empty || (pername) == string.Empty) ? "" : " && ";



                    string perdb = perpersonal + addlist1 + perfamily  + addlist3 + pername;

                    // With all three boxes empty, no predicate is built and the full list is
                    // shown.
                    if (perdb != string.Empty)
                    {



                        PersonalLst = personalall.AsQueryable().Where(perdb, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();

                    }
                    else
                    {
                        PersonalLst = personalall.ToList();
                    }

                }



                // Clearing ItemsSource first makes the grid rebind and re-run LoadingRow even when
                // the new list has the same contents.
                dtgAllpersons.ItemsSource = null;

                dtgAllpersons.ItemsSource = PersonalLst;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Saves the leave balance of the row selected in dtgAllpersons, inserting a new
        /// PayRollFirstDocument or updating the first existing one for that person. The two
        /// branches compute the hours the same way and differ only in insert versus update.
        /// </summary>
        private void btnleavSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 gartevelDB = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // Stays zero unless day format is on, and in day format a zero average stops
                    // the save.
                    TimeSpan averageDaySpan = new TimeSpan(0, 0, 0);

                    // The person's existing record is looked up by PERSONALID, and only the first
                    // match is ever updated.
                    var firstitem = gartevelDB.PayRollFirstDocuments.Where(w => w.PERSONALID == (dtgAllpersons.SelectedItem as PayRollPersonal).PERSONALID).FirstOrDefault();
                    if (firstitem == null)
                    {
                        PayRollFirstDocument newitem = new PayRollFirstDocument();
                        newitem.PERSONALID = (dtgAllpersons.SelectedItem as PayRollPersonal).PERSONALID;
                        

                        if (flagLeavday)
                        {
                            // The average daily working time comes from the person's non-recycled
                            // private legal status first, otherwise from the first non-recycled
                            // public legal status.
                            var legalstatusprivate = gartevelDB.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == (dtgAllpersons.SelectedItem as PayRollPersonal).PERSONALID && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                            if (legalstatusprivate != null)
                            {
                                averageDaySpan = legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.HasValue ? legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value : new TimeSpan(0, 0, 0);
                            }
                            else
                            {
                                var legalstatuspublic = gartevelDB.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();

                                averageDaySpan = legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.HasValue ? legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.Value : new TimeSpan(0, 0, 0);
                            }

                            // Without an average day length, days cannot be converted to hours, so
                            // a message is shown and nothing is saved.
                            if (averageDaySpan==new TimeSpan(0,0,0))
                            {
                                MessageBox.Show("ساعت میانگین کارکرد روزانه در حکم ثبت نشده است");
                                return;
                            }

                            // The cast drops seconds and fractions: 8 h 30 min 20 s becomes 510
                            // minutes.
                            double durationinmin = (int)averageDaySpan.TotalMinutes;

                            // Empty boxes count as 0. With a 480-minute day, 2 days, 3 hours and
                            // 15 minutes give 2·480 + 180 + 15 = 1155 minutes.
                            double totalmin = durationinmin * double.Parse((txtLeavHoursDay.Text != "" ? txtLeavHoursDay.Text : "0")) + double.Parse((txtLeavHoursHours.Text != "" ? txtLeavHoursHours.Text : "0")) * 60 + double.Parse((txtLeavHoursMinute.Text != "" ? txtLeavHoursMinute.Text : "0"));

                            var hour = int.Parse(totalmin.ToString()) / 60;
                            var min = int.Parse(totalmin.ToString()) % 60;

                            // The stored value is hours, so 1155 minutes is saved as 19.25.
                            newitem.FIRSTDOCUMENT_HOURS = totalmin / 60;
                            // Index 0 of the sign combo means a non-negative balance, and any
                            // other index marks it negative.
                            newitem.FIRSTDOCUMENT_NEGATIVE = (cmbLeav2.SelectedIndex == 0 ? false : true);
                        }
                        else
                        {
                            // In plain-hours format, the text box value is stored as hours
                            // directly.
                            newitem.FIRSTDOCUMENT_HOURS =double.Parse((txtLeavHours.Text != "" ? txtLeavHours.Text : "0"));
                            newitem.FIRSTDOCUMENT_NEGATIVE = (cmbLeav.SelectedIndex == 0 ? false : true);
                        }
                        // The type label is set only on insert, so updating an existing record
                        // keeps its type.
                        newitem.FIRSTDOCUMENT_TYPE = Lang.ChangLanguage("General.Leave", "مرخصی");
                        
                        

                        gartevelDB.PayRollFirstDocuments.InsertOnSubmit(newitem);
                        gartevelDB.SubmitChanges();

                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.
                            Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);

                    }
                    else
                    {

                        if (flagLeavday)
                        {
                            var legalstatusprivate = gartevelDB.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == (dtgAllpersons.SelectedItem as PayRollPersonal).PERSONALID && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                            if (legalstatusprivate != null)
                            {
                                averageDaySpan = legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.HasValue ? legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value : new TimeSpan(0, 0, 0);
                            }
                            else
                            {
                                var legalstatuspublic = gartevelDB.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();

                                averageDaySpan = legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.HasValue ? legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.Value : new TimeSpan(0, 0, 0);
                            }

                            if (averageDaySpan == new TimeSpan(0, 0, 0))
                            {
                                MessageBox.Show("ساعت میانگین کارکرد روزانه در حکم ثبت نشده است");
                                return;
                            }

                            // The same conversion as the insert branch: the truncated average day
                            // length times days, plus hours and minutes.
                            double durationinmin = (int)averageDaySpan.TotalMinutes;

                            double totalmin = durationinmin * double.Parse((txtLeavHoursDay.Text != "" ? txtLeavHoursDay.Text : "0")) + double.Parse((txtLeavHoursHours.Text != "" ? txtLeavHoursHours.Text : "0")) * 60 + double.Parse((txtLeavHoursMinute.Text != "" ? txtLeavHoursMinute.Text : "0"));

                            var hour = int.Parse(totalmin.ToString()) / 60;
                            var min = int.Parse(totalmin.ToString()) % 60;

                            // The same hours value overwrites the existing record and is committed
                            // by the SubmitChanges below.
                            firstitem.FIRSTDOCUMENT_HOURS = totalmin / 60;
                            firstitem.FIRSTDOCUMENT_NEGATIVE = (cmbLeav2.SelectedIndex == 0 ? false : true);
                        }
                        else
                        {
                            firstitem.FIRSTDOCUMENT_HOURS = double.Parse((txtLeavHours.Text != "" ? txtLeavHours.Text : "0"));
                            firstitem.FIRSTDOCUMENT_NEGATIVE = (cmbLeav.SelectedIndex == 0 ? false : true);
                        }

                        gartevelDB.SubmitChanges();

                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.
                            Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs only when the host has set FlagLoad, and it narrows the grid to personnel whose
        /// PERSONAL_STATE is false.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 gartevelDB = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    if (FlagLoad)
                    {
                        // All first documents are cached here for the row colouring done while the
                        // grid loads rows.
                        firstdoclist = gartevelDB.PayRollFirstDocuments.ToList();
                        personalall = gartevelDB.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                        // This bypasses SearchPer, so the grid shows the unfiltered active list
                        // until the next keystroke.
                        dtgAllpersons.ItemsSource = personalall;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Blocks any typed text that Convert.ToInt32 cannot parse by marking the event handled, so
        /// input attached to this handler accepts digits only.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The search reruns on every key release, filtering the in-memory list.
        /// </summary>
        private void AutoCompleteBoxPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                SearchPer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets sumWorkinginmonth to the person's average daily working time in minutes, using the
        /// same private-then-public legal status lookup as the save, and 0 when the chosen record
        /// has no value.
        /// </summary>
        private void CalcWeeklyWork(int personalidp)
        {
            using (Gartevel_dbGartevel7 gartevelDB = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
            {
                sumWorkinginmonth = 0;

                var legalstatusprivate = gartevelDB.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalidp && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                if (legalstatusprivate != null)
                {
                    sumWorkinginmonth = legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.HasValue ? legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value.TotalMinutes : 0;
                }
                else
                {
                    var legalstatuspublic = gartevelDB.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();

                    sumWorkinginmonth = legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.HasValue ? legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.Value.TotalMinutes : 0;
                }


            }

        }

        /// <summary>
        /// Loads the double-clicked person's saved leave back into the input boxes, reversing the
        /// save's conversion in day format.
        /// </summary>
        private void dtgAllpersons_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {

            

            using (Gartevel_dbGartevel7 gartevelDB = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
            {
                TimeSpan averageDaySpan = new TimeSpan(0, 0, 0);
                if (dtgAllpersons.SelectedIndex != -1)
                {
                    dayCountShift = 0;
                    PayRollPersonal dtitem = dtgAllpersons.SelectedItem as PayRollPersonal;

                    // Refreshes sumWorkinginmonth for the selected person before the record is
                    // read.
                    CalcWeeklyWork(dtitem.PERSONALID);

                    var firstitem = gartevelDB.PayRollFirstDocuments.Where(w => w.PERSONALID == dtitem.PERSONALID).FirstOrDefault();
                    if (firstitem != null)
                    {
                        if (flagLeavday)
                        {
                            var legalstatusprivate = gartevelDB.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == (dtgAllpersons.SelectedItem as PayRollPersonal).PERSONALID && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                            if (legalstatusprivate != null)
                            {
                                averageDaySpan = legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.HasValue ? legalstatusprivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value : new TimeSpan(0, 0, 0);
                            }
                            else
                            {
                                var legalstatuspublic = gartevelDB.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();

                                averageDaySpan = legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.HasValue ? legalstatuspublic.LEGALSTATUSPUBLIC_AverageDaylyKarkard.Value : new TimeSpan(0, 0, 0);
                            }
                            // The average day length is rounded to whole minutes here, while the
                            // save truncates it.
                            int durationinmin = int.Parse(Math.Round(averageDaySpan.TotalMinutes, 0).ToString());

                            // Stored hours go back to minutes: 19.25 hours gives 1155.
                            int totalmin = int.Parse(Math.Round((firstitem.FIRSTDOCUMENT_HOURS.Value * 60), 0).ToString());

                            // With a 480-minute day, 1155 splits into 2 days and a 195-minute
                            // remainder, then 3 hours and 15 minutes, matching the values that
                            // were saved.
                            txtLeavHoursDay.Text = (totalmin / durationinmin > 0 ? totalmin / durationinmin : 0).ToString();
                            txtLeavHoursHours.Text = (totalmin % durationinmin / 60).ToString();
                            txtLeavHoursMinute.Text = (totalmin % durationinmin % 60).ToString();
                            cmbLeav2.SelectedIndex = (firstitem.FIRSTDOCUMENT_NEGATIVE.Value ? 1 : 0);
                        }

                        // The plain-hours box and its sign combo are filled in both formats, after
                        // the day fields.
                        txtLeavHours.Text = firstitem.FIRSTDOCUMENT_HOURS.ToString();
                        cmbLeav.SelectedIndex = (firstitem.FIRSTDOCUMENT_NEGATIVE.Value ? 1 : 0);

                    }
                    else
                    {
                        // When the person has no record, the day fields, the hours box and cmbLeav
                        // are cleared.
                        txtLeavHoursDay.Text = "";
                        txtLeavHoursHours.Text = "";
                        txtLeavHoursMinute.Text = "";

                        txtLeavHours.Text = "";
                        cmbLeav.SelectedIndex = 0;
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
        /// Records an opening balance as an advance, with ADVANCED_Atf 1, for the selected person,
        /// but only if that person has none yet. Nothing happens without a selected row and a
        /// non-empty amount.
        /// </summary>
        private void btnRemindFirst_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 gartevelDB = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    if (dtgAllpersons.SelectedIndex != -1 && (txtFirstReminnd.Text != ""))
                    {
                        var personaldf = dtgAllpersons.SelectedItem as PayRollPersonal;

                        // Advances with a null ADVANCED_Atf are excluded in the database query,
                        // and the check for Atf 1 then runs in memory.
                        var alladv = gartevelDB.PayRollAdvanceds.Where(w => w.PERSONALID == personaldf.PERSONALID && w.ADVANCED_Atf != null).ToList();

                        var firstdoc1 = alladv.Where(w => w.ADVANCED_Atf == 1).FirstOrDefault();

                        if(firstdoc1==null)
                        {
                            PayRollAdvanced newitem = new PayRollAdvanced();
                            newitem.ADVANCED_Atf = 1;
                            // The advance is dated to the date part of the person's
                            // PERSONAL_WBDATE, and ADVANCED_DATESET records when it was entered.
                            newitem.ADVANCED_DATE = personaldf.PERSONAL_WBDATE.Value.Date;
                            newitem.ADVANCED_DATESET =DateTime.Now;
                            // Combo index 0 stores the amount as received, with ADVANCED_STATE
                            // true. Any other index stores it as an advance amount, with
                            // ADVANCED_STATE false.
                            if (cmbRemindFirst.SelectedIndex == 0)
                            {
                                newitem.ADVANCED_AMONT = 0;
                                newitem.ADVANCED_RECIVEAMOUNT = double.Parse(txtFirstReminnd.Text);
                                newitem.ADVANCED_STATE = true;
                            }
                            else
                            {
                                newitem.ADVANCED_AMONT = double.Parse(txtFirstReminnd.Text);
                                newitem.ADVANCED_RECIVEAMOUNT = 0;
                                newitem.ADVANCED_STATE = false;
                            }
                            
                            newitem.ADVANCED_DESCRIPTION = Lang.ChangLanguage("Message.FromTheLast", "مانده از قبل");
                            newitem.PERSONALID = personaldf.PERSONALID;
                            // The entering user comes from the shared ClassDataBaseGartevel7.USID.
                            newitem.USERID = ClassDataBaseGartevel7.USID.ToString();

                            gartevelDB.PayRollAdvanceds.InsertOnSubmit(newitem);
                            gartevelDB.SubmitChanges();

                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.
                                Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                        }
                        else
                        {
                            // A second opening record is refused with a message and nothing is
                            // written.
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.
                                Show(Lang.ChangLanguage("PayRoll.OpeningDocumentAlreadyRegistered", "سند افتتاحیه قبلا ثبت شده است"), "", MessageBoxButton.OK);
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
        /// Colours a row sky blue when its person has a record in firstdoclist and white otherwise.
        /// Because rows are recycled, each row is set explicitly in both cases.
        /// </summary>
        private void dtgAllpersons_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                var firstdoc = firstdoclist.Where(w => w.PERSONALID == (e.Row.Item as PayRollPersonal).PERSONALID).ToList();
                if (firstdoc.Count > 0)
                {
                    e.Row.Background = new SolidColorBrush(Colors.SkyBlue);
                }
                else
                {
                    e.Row.Background = new SolidColorBrush(Colors.White);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
