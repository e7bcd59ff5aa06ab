// Never shipped: the main window opens it (MainWindowsDev.PayRollSettingsCheques.xaml.cs, "RMIPayRollTaxFile",
// new ReportTax(true)). Built from its caller and the sibling payroll reports (ReportFile:
// the same bool flag and month/year boxes; ReportListBillPrint: the pay slips of a month):
// it lists the tax withheld on each pay slip of the chosen month.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;

namespace Report
{
    /// <summary>
    /// Tax of the pay slips of one month, per person. When flag is false the list is never
    /// filled, as in ReportFile.
    /// </summary>
    public partial class ReportTax : UserControl
    {
        private readonly bool flag = false;
        private readonly PersianCalendar pct = new PersianCalendar();

        public ReportTax(bool _flag)
        {
            InitializeComponent();
            flag = _flag;
            txtyears.Text = pct.GetYear(DateTime.Now).ToString();
            txtmonth.Text = pct.GetMonth(DateTime.Now).ToString();
        }

        /// <summary>
        /// Loads the non-recycled pay slips of the month in txtmonth with their person.
        /// </summary>
        void showTax()
        {
            try
            {
                if (flag == false)
                    return;
                int month = int.Parse(txtmonth.Text);
                using (var db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var rows = (from b in db.PayRollBills
                                join p in db.PayRollPersonals on b.PERSONALID equals p.PERSONALID
                                where b.BILL_MONTHNUM == month && (b.BILL_Recycle == false || b.BILL_Recycle == null)
                                orderby p.PERSONAL_NPERSSONAL
                                select new
                                {
                                    p.PERSONAL_NPERSSONAL,
                                    p.PERSONAL_NAME,
                                    p.PERSONAL_FAMILY,
                                    p.PERSONAL_A1NUMBER,
                                    b.BILL_MONTHNUM,
                                    BILL_BPAYMENT = b.BILL_BPAYMENT ?? 0,
                                    BILL_DEDUCTIONS = b.BILL_DEDUCTIONS ?? 0,
                                    BILL_TAX = b.BILL_TAX ?? 0,
                                    BILL_NPAYMENT = b.BILL_NPAYMENT ?? 0
                                }).ToList();
                    dgTax.ItemsSource = rows;
                    txtSumTax.Text = rows.Sum(s => s.BILL_TAX).ToString("N0");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            showTax();
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            ReportGridPrint.Print(dgTax, "گزارش مالیات حقوق");
        }
    }
}
