// Never shipped: the main window opens it (MainWindowsDev.cs, "RMIPayRollReportBillList") and
// the user-action log shows it for an issued list (ucActionUser.LoadUserPerformance, case 1676, with the
// constructor ReportBankFile has). Built from those callers and the siblings
// ReportListBillPrint / ReportBankFile: the list of the pay slips issued for a month.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;

namespace Report
{
    /// <summary>
    /// Pay slips issued for one month, with their person. With _flagisForlag the month is the
    /// one-based month number _idEdite (as ReportBankFile.Setoption reads it) and the list is
    /// loaded at once; otherwise the previous month is preselected.
    /// </summary>
    public partial class ReportPayBillList : UserControl
    {
        PersianCalendar ptc = new PersianCalendar();
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        public int idEdite = 0;

        public ReportPayBillList(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {
            InitializeComponent();
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            flagTypeEdite = _flagTypeEdite;
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    cmbGroupname.Items.Add(new ComboBoxItem { Content = "همه" });
                    foreach (PayRollEmployerGroup item in db.PayRollEmployerGroups.ToList())
                        cmbGroupname.Items.Add(new ComboBoxItem { Content = item.EmployerGroup_Name, Tag = item.ID });
                    cmbGroupname.SelectedIndex = 0;
                }
                if (flagisForlag)
                    ComboBoxTypePrintDay.SelectedIndex = idEdite - 1;
                else
                    ComboBoxTypePrintDay.SelectedIndex = ptc.GetMonth(DateTime.Now.Date) - 2;
                if (flagisForlag)
                    LoadBills();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the grid with the non-recycled bills of the chosen month (and employer group).
        /// </summary>
        void LoadBills()
        {
            try
            {
                if (ComboBoxTypePrintDay.SelectedIndex == -1)
                    return;
                int month = ComboBoxTypePrintDay.SelectedIndex + 1;
                int? groupId = (cmbGroupname.SelectedItem as ComboBoxItem)?.Tag as int?;
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var rows = (from b in db.PayRollBills
                                join p in db.PayRollPersonals on b.PERSONALID equals p.PERSONALID
                                where b.BILL_MONTHNUM == month && (b.BILL_Recycle == false || b.BILL_Recycle == null)
                                      && (groupId == null || p.PERSONAL_EmployeGroup == groupId)
                                orderby p.PERSONAL_NPERSSONAL
                                select new
                                {
                                    p.PERSONAL_NPERSSONAL,
                                    p.PERSONAL_NAME,
                                    p.PERSONAL_FAMILY,
                                    b.BILL_MONTHNUM,
                                    b.BILL_REGDATE,
                                    BILL_NOMOUNTH = b.BILL_NOMOUNTH ?? 0,
                                    BILL_BPAYMENT = b.BILL_BPAYMENT ?? 0,
                                    BILL_SPINSURNCE = b.BILL_SPINSURNCE ?? 0,
                                    BILL_TAX = b.BILL_TAX ?? 0,
                                    BILL_DEDUCTIONS = b.BILL_DEDUCTIONS ?? 0,
                                    BILL_NPAYMENT = b.BILL_NPAYMENT ?? 0
                                }).ToList();
                    dgBills.ItemsSource = rows;
                    txtSumPayment.Text = rows.Sum(s => s.BILL_NPAYMENT).ToString("N0");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            LoadBills();
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            ReportGridPrint.Print(dgBills, "گزارش لیست فیش حقوقی");
        }
    }
}
