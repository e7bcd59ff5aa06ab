// Never shipped: the main window opens it (MainWindowsDev.BackgroundAndStorage.xaml.cs, "ReportMonthlyRemainCustomer",
// "مانده حساب ماهیانه اشخاص"). Built from that caller and the sibling cardex reports
// (ucCustomerCardexWithMonthlyRemain: a person's postings with a monthly remain): for every
// person, the debtor and creditor postings on the person's coding per Persian month and the
// running remain at the end of each month (from the balance before the range).
using AccountingDataContext;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.CardIndex
{
    public partial class ucMonthlyRemainCustomer : UserControl
    {
        /// <summary>
        /// A single PersianCalendar serves both the constructor's default start date and the year
        /// and month grouping in Search, so the default range and the month labels follow the same
        /// calendar.
        /// </summary>
        readonly PersianCalendar pc = new PersianCalendar();

        public ucMonthlyRemainCustomer()
        {
            InitializeComponent();
            DateTime now = DateTime.Now.Date;
            // new DateTime(year, 1, 1, pc) reads its arguments as a Persian date and gives the
            // Gregorian date of day 1, month 1 of the current Persian year, so the default range
            // runs from the start of this Persian year to today.
            dtpStart.SelectedDateTime = new DateTime(pc.GetYear(now), 1, 1, pc);
            dtpEnd.SelectedDateTime = now;
        }

        /// <summary>
        /// Non-recycled postings of the range on each person's coding, summed per person and
        /// Persian month; Remain carries the person's balance from month to month (debtor
        /// positive).
        /// </summary>
        void Search()
        {
            try
            {
                // Taking .Date drops the time of day, so comparing against DateDoc.Value.Date
                // takes in whole days at both ends; a picker with no date yields null, which
                // leaves that side of the range open.
                DateTime? start = dtpStart.SelectedDateTime?.Date;
                DateTime? end = dtpEnd.SelectedDateTime?.Date;
                // An empty name turns the name filter off (the name == "" test); any other text
                // keeps only people whose Customer_Name contains it.
                string name = txtName.Text.Trim();
                using (var db = new AccountingDataContextDataContext(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // A document line counts for a person only when its coding equals the person's
                    // Customer_Coding exactly; recycled documents and people are left out, with a
                    // null Recycle flag read as not recycled. ToList brings the rows into memory,
                    // and the Persian-month grouping below then runs over that list.
                    var postings = (from a in db.AccountingDocuments
                                    join ad in db.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                                    join c in db.Customers on ad.AccountingDocDetail_Coding equals c.Customer_Coding
                                    where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                                          && (c.Customer_Recycle == false || c.Customer_Recycle == null)
                                          && (start == null || a.AccountingDocument_DateDoc.Value.Date >= start)
                                          && (end == null || a.AccountingDocument_DateDoc.Value.Date <= end)
                                          && (name == "" || c.Customer_Name.Contains(name))
                                    select new
                                    {
                                        // Customer_ID goes into the group key so that two people
                                        // with the same code and name stay apart; a null debtor or
                                        // creditor amount reads as 0, so the sums never turn null.
                                        c.Customer_ID,
                                        c.Customer_Code,
                                        c.Customer_Name,
                                        Date = a.AccountingDocument_DateDoc.Value,
                                        Debtor = ad.AccountingDocDetail_DebtorAmount ?? 0,
                                        Creditor = ad.AccountingDocDetail_CreditorAmount ?? 0
                                    }).ToList();

                    // Each person's remain starts from the balance of the postings before the range.
                    var opening = start == null ? new Dictionary<int, decimal>() :
                        (from a in db.AccountingDocuments
                         join ad in db.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                         join c in db.Customers on ad.AccountingDocDetail_Coding equals c.Customer_Coding
                         where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                               && (c.Customer_Recycle == false || c.Customer_Recycle == null)
                               && a.AccountingDocument_DateDoc.Value.Date < start
                         group ad by c.Customer_ID into g
                         select new { g.Key, Remain = g.Sum(s => (s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)) })
                        .ToDictionary(k => k.Key, v => v.Remain);

                    // Postings are summed per person and Persian year and month, then ordered by
                    // code, id, year and month; in memory GroupBy keeps that order inside each
                    // group, so every person's months reach the running sum in date order. A
                    // person with an opening balance but no posting in the range gets no row.
                    var rows = postings
                        .GroupBy(g => new { g.Customer_ID, g.Customer_Code, g.Customer_Name, Year = pc.GetYear(g.Date), MonthNo = pc.GetMonth(g.Date) })
                        .Select(g => new { g.Key, Debtor = g.Sum(s => s.Debtor), Creditor = g.Sum(s => s.Creditor) })
                        .OrderBy(o => o.Key.Customer_Code).ThenBy(o => o.Key.Customer_ID).ThenBy(o => o.Key.Year).ThenBy(o => o.Key.MonthNo)
                        .GroupBy(g => g.Key.Customer_ID)
                        .SelectMany(person =>
                        {
                            // The running balance starts from the person's balance before the
                            // range, or from 0 when they had none or when no start date was
                            // chosen, because everything is then inside the range.
                            decimal remain = opening.ContainsKey(person.Key) ? opening[person.Key] : 0;
                            // The inner ToList runs the running sum for this person at once, so a
                            // later enumeration cannot add to the captured remain a second time.
                            return person.Select(m =>
                            {
                                // For example, an opening balance of 1,000, then a month with
                                // debtor 500 and creditor 200, gives 1,300; a next month with
                                // creditor 2,000 gives -700, a creditor balance.
                                remain += m.Debtor - m.Creditor;
                                // The month is written as year/MM with the month padded to two
                                // digits, e.g. year 1403 and month 3 become "1403/03".
                                return new
                                {
                                    Code = m.Key.Customer_Code,
                                    Name = m.Key.Customer_Name,
                                    Month = m.Key.Year + "/" + m.Key.MonthNo.ToString("00"),
                                    m.Debtor,
                                    m.Creditor,
                                    Remain = remain
                                };
                            }).ToList();
                        }).ToList();
                    // Each search replaces the grid's whole item list; nothing is carried over
                    // from the previous search.
                    dgRemain.ItemsSource = rows;
                }
            }
            catch (Exception ex)
            {
                // ItemsSource is set only when everything succeeds, so after a failure the grid
                // keeps the rows of the last good search.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // The report is built only on this click; the constructor sets the default dates and
            // runs no search.
            Search();
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintDialog print = new PrintDialog();
                // ShowDialog returns a nullable bool, and only an explicit true prints;
                // PrintVisual prints the grid as it is drawn on screen, on a single page.
                if (print.ShowDialog() == true)
                    print.PrintVisual(dgRemain, "مانده حساب ماهیانه اشخاص");
            }
            catch (Exception ex)
            {
                // Printing errors are reported through the same handler as search errors.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
