/*
 * Shows one user's financial activity over a date range. The parameterized constructor stores the
 * user ID and the start and end dates, then fills the cash report at once. Clicking a label
 * reloads the matching child report with those same three stored values. The parameterless
 * constructor keeps the defaults (user 1 and the current time for both dates) and loads nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Interaction logic for UcReportBankDetailUser.xaml
    /// </summary>
    public partial class UcReportBankDetailUser : UserControl
    {

        /// <summary>
        /// These are the defaults when the parameterless constructor is used; every Load call below
        /// reads these three fields.
        /// </summary>
        int userID = 1;
        DateTime StartDate = DateTime.Now;
        DateTime EndDate = DateTime.Now;





        public UcReportBankDetailUser()
        {
            InitializeComponent();
        }

        public UcReportBankDetailUser(int _userID,DateTime _StartDate,DateTime _EndDate)
        {
            InitializeComponent();
            userID = _userID;
            StartDate = _StartDate;
            EndDate = _EndDate;
            // This must run after the fields are assigned, because SearchCash passes them to the
            // cash report, so the cash view is filled as soon as the control is built.
            SearchCash();
        }


        private void SearchCash()
        {
            try
            {
                ReportCashPerUSer.Load(userID, StartDate, EndDate);
              
                
            }
            catch (Exception ex)
            {
                // Errors are passed to the shared exception handler instead of escaping the
                // constructor.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lblCash_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Unlike SearchCash, the label click handlers have no try/catch, so an exception from
            // Load propagates into the WPF event pipeline.
            ReportCashPerUSer.Load(userID, StartDate, EndDate);
        }

        private void lblHavaleBank_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ReportBankPerUSer.Load(userID, StartDate, EndDate);
        }

        private void lblGetCheque_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RepotGetChequePerUSer.Load(userID, StartDate, EndDate);
        }

        private void lblPayCheque_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RepotPayChequePerUSer.Load(userID, StartDate, EndDate);
        }
    }
}
