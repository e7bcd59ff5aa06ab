// Never shipped: the main window opens it (MainWindowsDev.cs, "RMIPayRollReportOverPermit")
// and sets its public flag afterwards. Built from that caller and the sibling payroll reports
// (ReportFile's flag: false means the list is not filled): the overtime permissions
// (PayRollOverTimepermission) of a date range, per person.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;

namespace Report
{
    public partial class ReportPermissionOverTime : UserControl
    {
        /// <summary>
        /// Set by the main window once the screen is placed; while false, the list is not
        /// filled.
        /// </summary>
        public bool flag = false;
        private readonly PersianCalendar pct = new PersianCalendar();

        public ReportPermissionOverTime()
        {
            InitializeComponent();
            DateTime now = DateTime.Now.Date;
            dtpStart.SelectedDateTime = new DateTime(pct.GetYear(now), pct.GetMonth(now), 1, pct);
            dtpEnd.SelectedDateTime = now;
        }

        /// <summary>
        /// Loads the non-recycled overtime permissions between the two dates (an empty date
        /// leaves that side open), optionally of one personnel number.
        /// </summary>
        void ShowPermission()
        {
            try
            {
                if (flag == false)
                    return;
                DateTime? start = dtpStart.SelectedDateTime?.Date;
                DateTime? end = dtpEnd.SelectedDateTime?.Date;
                string personal = txtPersonal.Text.Trim();
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var rows = (from o in db.PayRollOverTimepermissions
                                join p in db.PayRollPersonals on o.PERSONALID equals p.PERSONALID
                                where (o.OVERTIMEPERMISS_RECYCLED == false || o.OVERTIMEPERMISS_RECYCLED == null)
                                      && (start == null || o.OVERTIMEPERMISS_DATE.Value.Date >= start)
                                      && (end == null || o.OVERTIMEPERMISS_DATE.Value.Date <= end)
                                      && (personal == "" || p.PERSONAL_NPERSSONAL == personal)
                                orderby o.OVERTIMEPERMISS_DATE, p.PERSONAL_NPERSSONAL
                                select new { p.PERSONAL_NPERSSONAL, p.PERSONAL_NAME, p.PERSONAL_FAMILY, o.OVERTIMEPERMISS_DATE, o.OVERTIMEPERMISS_FROMTIME, o.OVERTIMEPERMISS_TOTIME }).ToList()
                               .Select(s => new
                               {
                                   s.PERSONAL_NPERSSONAL,
                                   s.PERSONAL_NAME,
                                   s.PERSONAL_FAMILY,
                                   PersianDate = s.OVERTIMEPERMISS_DATE.HasValue ? pct.GetYear(s.OVERTIMEPERMISS_DATE.Value) + "/" + pct.GetMonth(s.OVERTIMEPERMISS_DATE.Value).ToString("00") + "/" + pct.GetDayOfMonth(s.OVERTIMEPERMISS_DATE.Value).ToString("00") : "",
                                   s.OVERTIMEPERMISS_FROMTIME,
                                   s.OVERTIMEPERMISS_TOTIME,
                                   Duration = (s.OVERTIMEPERMISS_FROMTIME.HasValue && s.OVERTIMEPERMISS_TOTIME.HasValue) ? (TimeSpan?)(s.OVERTIMEPERMISS_TOTIME.Value - s.OVERTIMEPERMISS_FROMTIME.Value) : null
                               }).ToList();
                    dgPermission.ItemsSource = rows;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ShowPermission();
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            ReportGridPrint.Print(dgPermission, "گزارش مجوز اضافه کاری");
        }
    }
}
