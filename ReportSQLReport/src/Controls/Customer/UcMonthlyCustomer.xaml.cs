/*
 * Fills three grids with a customer's balance history: the raw daily remain entries, the same
 * entries rolled up to one row per calendar date, and monthly averages. The work happens only when
 * the host has set IsSave to true before calling LoadMonthlyCustomer, which UcMonitoringCustomer
 * does. When a coding is given, the customer ID is first looked up again from the database, and
 * csMonthlyRemianCustomer then produces every list, computed as of DateTime.Now.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Report.SQLReport.Classess;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Customer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Customer
{
    /// <summary>
    /// Interaction logic for UcMonthlyCustomer.xaml
    /// </summary>
    public partial class UcMonthlyCustomer : UserControl
    {
        #region Constructor
        public UcMonthlyCustomer()
        {
            InitializeComponent();
        }
        #endregion
        //-------------------------------
        public bool IsSave = false;

        //------------------------------------------
        #region Readiness
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        //------------------------------------------
        public void LoadMonthlyCustomer(int customerid, long CustomerCoding)
        {
            try
            {
                // When IsSave is false, the call returns without touching the grids, so their
                // previous contents stay on screen.
                if (IsSave)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // A positive coding takes precedence over the passed ID; only customers
                        // not in the recycle bin (flag false or null) qualify, and if none
                        // matches, FirstOrDefault yields 0.
                        if (CustomerCoding > 0)
                        {
                            customerid = db.Customers.Where(w => w.Customer_Coding == CustomerCoding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(w => w.Customer_ID).FirstOrDefault();
                        }
                    }

                    csMonthlyRemianCustomer cs = new csMonthlyRemianCustomer(customerid, CustomerCoding, DateTime.Now);


                    List<csDaillyRemianCustomerModel> _res = cs.GetDailyRemianCustomer();
                    lsvDailyRemainCustomer.ItemsSource = _res;
                    int cnt = 1;
                    // Entries are grouped by the date part of RemainDate, and entries with no date
                    // form a single group whose key is null. For example, three entries on one day
                    // with rows 4, 5 and 6 and prices 10, 20 and 30 give one row with price 60,
                    // with remain and remainAVG taken from row 6, the last entry of that day.
                    // cnt++ runs once per group while ToList enumerates, so grouped rows are
                    // numbered 1, 2, 3 in group order.
                    lsvDailyRemainCustomerGrouped.ItemsSource = (from p in _res
                                                                 group p by p.RemainDate?.Date into gj
                                                                 select new csDaillyRemianCustomerModel
                                                                 {
                                                                     RemainDate = gj.Key,
                                                                     DayOffset = gj.FirstOrDefault()?.DayOffset ?? 0,
                                                                     price = gj.Sum(p => p.price),
                                                                     remain = gj.OrderByDescending(p => p.row)
                                                                               .FirstOrDefault().remain,
                                                                     row = cnt++,
                                                                     remainAVG = gj.OrderByDescending(p => p.row)
                                                                                      .FirstOrDefault().remainAVG
                                                                 }).ToList();


                    // The arguments 0 and true are passed through as given to the monthly average
                    // calculation.
                    lsvMonthly.ItemsSource = cs.CreateCustomerRemainAVG_per_Month(0, true);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
