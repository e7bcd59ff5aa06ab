/*
 * Checks the clock part's solar Hijri date text, the date fields of a grid row built by its full
 * constructor, and, from the unknown-card window's source text, the filter its save applies.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Clock.Class;
using Xunit;

namespace AccountingTests
{
    public class ClockTests
    {
        [Fact]
        public void ShowTime_writes_the_solar_hijri_date_without_padding()
        {
            var change = new ChangeTime();

            // 20 March 2024 is the first day of 1403, written with no leading zeros in month or
            // day.
            Assert.Equal("1403/1/1", change.ShowTime(new DateTime(2024, 3, 20, 15, 30, 0)));
            Assert.Equal("", change.ShowTime("not a date"));
        }

        [Fact]
        public void ListEnterExitMonth_full_constructor_keeps_the_clock_and_shift_date_times()
        {
            var dayIn = new DateTime(2024, 3, 20, 8, 0, 0);
            // The four trailing times all differ, so any swap between the properties fails.
            var row = new Clock.FolderClockDataGrids.ListEnterExitMonth(1, 1, dayIn.Date, 0, 0, 1, null, null, null, null, null, null, null, null,
                "", "", 1, dayIn, dayIn.AddHours(9), dayIn.AddMinutes(-30), dayIn.AddHours(8));

            Assert.Equal(dayIn, row.DateTimeIn);
            Assert.Equal(dayIn.AddHours(9), row.DateTimout);
            Assert.Equal(dayIn.AddMinutes(-30), row.DateTimeShiftIn);
            Assert.Equal(dayIn.AddHours(8), row.DateTimShiftout);
        }

        // The unknown-card window links a card's punches to an employee: only the punches it lists
        // (unsaved, not yet linked), as its load query reads them, never punches already linked.
        [Fact]
        public void Unknown_card_save_links_only_the_unlinked_unsaved_punches()
        {
            string text = File.ReadAllText(Path.Combine(CreateDBTextTests.Folder, "Clock", "src", "FolderClockDataGrids", "WinUnkoenEmployee.xaml.cs"));
            // Takes the handler's text up to its first SubmitChanges across lines, then collapses
            // each whitespace run to one space so the expected condition matches however it is
            // wrapped.
            string save = Regex.Replace(Regex.Match(text, @"void btnSave_Click.*?SubmitChanges", RegexOptions.Singleline).Value, @"\s+", " ");
            Assert.Contains("where d.DEVICE_ISSAVE == false && d.DEVICE_PersonalId == 0 && d.DEVICE_CARDID == CardId", save);
        }
    }
}
