/*
 * Edits existing PayRollSetShiftCyclic rows and never creates them. The constructor fills the
 * shift-type list, with each item's Tag holding its code. On save the window checks the date range
 * and the times, loads the employee's active rows for those days and rewrites their times and
 * shift fields in memory. One SubmitChanges then writes them all, after which it reports success
 * and closes. Any exception is shown in a message box, and the window stays open.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
namespace Standard.FolderStandardUserControl
{
    /// <summary>
    /// Sets one shift (entry and exit time and shift type, or a day without shift) on every stored
    /// cyclic-shift day of an employee from one date to another. Opened from CyclicShiftContent.
    /// </summary>
    public partial class WinShiftSetFromDtToDate : Window
    {
        /// <summary>
        /// Set once by the constructor; every row the save loads and changes is filtered by it.
        /// </summary>
        int personalid = 0;
        csLanguageManage Lang = new csLanguageManage();
        public WinShiftSetFromDtToDate(int _personalId)
        {
            personalid = _personalId;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            // Both pickers start on today, so a single-day range needs no change.
            dtpFrom.SelectedDateTime = DateTime.Now;
            dtpTo.SelectedDateTime = DateTime.Now;
            // Shift-type codes 0 to 3, the same list CyclicShiftContent offers in its grid.
            string[] names = new string[]
            {
                Lang.ChangLanguage("PayRoll.NoShift", "بدون نوبت کاری"),
                Lang.ChangLanguage("PayRoll.MorningAndEvening", "صبح و عصر"),
                Lang.ChangLanguage("PayRoll.MorningAfternoonAndEvening", "صبح و عصر و شب"),
                Lang.ChangLanguage("PayRoll.AfternoonAndEveningMorningAndEvening", "عصر و شب / صبح و شب")
            };
            for (int i = 0; i < names.Length; i++)
            {
                // Tag is the index i, which btnSave_Click casts back to int as the stored NOBAT
                // code, so reordering the names changes the codes saved.
                cmbNobat.Items.Add(new ComboBoxItem { Tag = i, Content = names[i] });
            }
            cmbNobat.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the chosen shift onto the employee's active rows dated from..to (inclusive). An
        /// exit earlier than the entry falls on the next day. Only days that already exist are
        /// changed; an employee without an own year has to save the cyclic shift first.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the dates are compared, so the same day in both pickers is a valid one-day
                // range.
                if (dtpFrom.SelectedDateTime == null || dtpTo.SelectedDateTime == null || dtpTo.SelectedDateTime.Value.Date < dtpFrom.SelectedDateTime.Value.Date)
                {
                    MessageBox.Show(Lang.ChangLanguage("General.ToDateMustNotBeBeforeFromDate", "تا تاریخ نباید قبل از از تاریخ باشد"));
                    return;
                }
                bool noShift = chkNoShift.IsChecked == true;
                TimeSpan timeIn = new TimeSpan(0, 0, 0);
                TimeSpan timeOut = new TimeSpan(0, 0, 0);
                // The times are parsed only when a shift is set; with noShift they stay zero and
                // are not used.
                if (!noShift && (!TimeSpan.TryParse(txtIn.Text, out timeIn) || !TimeSpan.TryParse(txtOut.Text, out timeOut)))
                {
                    MessageBox.Show(Lang.ChangLanguage("General.EnterTheTimeCorrectly", "ساعت را درست وارد کنید"));
                    return;
                }
                DateTime from = dtpFrom.SelectedDateTime.Value.Date;
                DateTime to = dtpTo.SelectedDateTime.Value.Date;
                // Falls back to code 0 if no item is selected.
                int nobat = cmbNobat.SelectedItem is ComboBoxItem ? (int)((ComboBoxItem)cmbNobat.SelectedItem).Tag : 0;
                using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A row is taken when the date part of its entry time lies in from..to
                    // inclusive; RECYCLED false or null both count as active.
                    List<PayRollSetShiftCyclic> days = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= from && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= to && (w.RECYCLED == false || w.RECYCLED == null)).ToList();
                    if (days.Count == 0)
                    {
                        MessageBox.Show(Lang.ChangLanguage("PayRoll.SaveTheCyclicShiftFirst", "ابتدا شیفت گردشی را ثبت کنید"));
                        return;
                    }
                    foreach (PayRollSetShiftCyclic day in days)
                    {
                        DateTime date = day.SETSHIFTCICLIC_DATETIMEIN.Value.Date;
                        if (noShift)
                        {
                            // A day without shift only has its shift number set to 0; its times
                            // and NOBAT keep their old values.
                            day.SETSHIFTCICLIC_NubmerOfShift = 0;
                        }
                        else
                        {
                            DateTime dIn = date + timeIn;
                            DateTime dOut = date + timeOut;
                            // Example on day D: entry 22:00 and exit 06:00 give D 22:00 and D
                            // 06:00, so the exit moves to D+1 06:00. Equal times stay on the same
                            // day.
                            if (dOut < dIn)
                                dOut = dOut.AddDays(1);
                            // The day was read from the old entry time before this overwrite, so
                            // the row keeps its date.
                            day.SETSHIFTCICLIC_DATETIMEIN = dIn;
                            day.SETSHIFTCICLIC_DATETIMEOUT = dOut;
                            day.SETSHIFTCICLIC_NubmerOfShift = 1;
                            day.SETSHIFTCICLIC_NOBAT = nobat;
                        }
                        // Stamped on every changed row, including rows set to no shift.
                        day.DATESET = DateTime.Now;
                    }
                    dbBasic.SubmitChanges();
                }
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Successfully", "با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
