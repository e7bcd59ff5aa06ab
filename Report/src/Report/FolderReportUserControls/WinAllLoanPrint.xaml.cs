/*
 * Shows the loans of every personnel record whose PERSONAL_STATE is false in a grid, and prints
 * the same list through a Stimulsoft report. The constructor stores its flags, builds the window
 * and calls SearchLoanPR at once. SearchLoanPR fills the shared loanlist field and binds it to
 * dtgAllLoanPrint. PrintSet later sorts that same field and hands it to the report, so a print
 * reflects the last search. When flagisForlag is false, opening the window and showing the report
 * each write a log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SharedDLL;
using System.Threading;
using DataBase;
using Report.Class;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinAllLoanPrint.xaml
    /// </summary>
    public partial class WinAllLoanPrint : Window
    {

        bool flagisForlag = false;
        bool flagTypeEdite = false;
        public int idEdite = 0;
        /// <summary>
        /// Shared by SearchLoanPR, which replaces it, and PrintSet, which sorts it and passes it to
        /// the report.
        /// </summary>
        List<LoanDtClass> loanlist = new List<LoanDtClass>();
        public WinAllLoanPrint(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, Decimal _personalIdset = 0)
        {
            this.idEdite = _idEdite;
            this.flagisForlag = _flagisForlag;
            this.flagTypeEdite = _flagTypeEdite;
            InitializeComponent();
            // The search runs before the opening log entry, so the grid is filled even when
            // logging is skipped.
            this.SearchLoanPR();
            if (this.flagisForlag == false)
            {
                new DataBase.ClassSettings().SaveLog(1687, 0, null, 0, DateTime.Now);
            }

        }

        public void SearchLoanPR()
        {

            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // Loading the whole loan table into a list turns the joins below into
                    // in-memory LINQ, so the payment group join and its sums run on the client.
                    List<PayRollLoan> lll = db.PayRollLoans.ToList();
                    List<PayRollPersonal> pp = (from w in db.PayRollPersonals where w.PERSONAL_STATE == false select w).ToList();

                    // The inner joins drop any loan without a matching loan name or matching
                    // personnel record. The group join keeps loans that have no payments; their
                    // Sum yields 0, so Remain equals the loan amount. For example, a loan of 1000
                    // with payments of 200 and 300 gives PayAmount 500, PayInsNum 2 and Remain
                    // 500.
                    this.loanlist = (from l in lll
                                     join n in db.PayRollLoanNames
                                     on l.LOAN_NAMEID equals n.LOAN_NAME_ID
                                     join pl in db.PayRollPayLoans on l.ID equals pl.PAYLOAN_LOAN_ID into ll

                                     join pers in pp on l.PERSONALID equals pers.PERSONALID

                                     select new LoanDtClass
                                     {
                                         // Each .Value throws InvalidOperationException when that
                                         // column is null. The catch below then reports it, and
                                         // the grid keeps whatever source it had before.
                                         PERSONALID = l.PERSONALID.Value,
                                         PERSONAL_NPERSSONAL = pers.PERSONAL_NPERSSONAL,
                                         PersonName = pers.PERSONAL_NAME + "  " + pers.PERSONAL_FAMILY,
                                         Loan_ALLAMONT = l.LOAN_LAMOUNT.Value,
                                         Loan_DATELoan = l.LOAN_LRDATE.Value,
                                         Loan_DATEStart = l.LOAN_INSBDATE.Value,
                                         Loan_InsAmount = l.LOAN_INSAMOUNT.Value,
                                         Loan_InsNum = l.LOAN_INSANUMBER.Value,
                                         Loan_Name = n.LOAN_NAME,
                                         Loan_PayAmount = ll.Sum(p => p.PAYLOAN_AMOUNT).Value,
                                         Loan_PayInsNum = ll.Count(),
                                         Loan_Remain = l.LOAN_LAMOUNT.Value - ll.Sum(p => p.PAYLOAN_AMOUNT).Value,
                                         Loan_LoanID = l.ID
                                     }
                                    ).ToList();

                    // The grid holds this list object. Because PrintSet replaces loanlist with a
                    // sorted copy, the grid's row order does not change.
                    this.dtgAllLoanPrint.ItemsSource = loanlist;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        public void PrintSet()
        {

            try
            {
                // The Persian culture stays set on the calling thread after the method returns,
                // not only while the report is built.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();

                // Sorting by PERSONALID groups each person's loans together. OrderBy is stable, so
                // one person's loans keep their search order.
                this.loanlist = this.loanlist.OrderBy(p => p.PERSONALID).ToList();

                PersonProfileClassPrint cls = new PersonProfileClassPrint();
                cls.PrintDate = DateTime.Now;

                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();

                // If the PrintPayRoll folder is missing, nothing is shown or logged and no message
                // appears.
                if (System.IO.Directory.Exists(System.Environment.CurrentDirectory + "\\PrintPayRoll"))
                {

                    report.Load(System.Environment.CurrentDirectory + "\\PrintPayRoll\\AllLoanPrintP.mrt");
                    // The name given here is how the template's data bands find this list.
                    report.RegBusinessObject("AllLoanPrint", this.loanlist);
                    report.Compile();
                    report.Show();
                    if (this.flagisForlag == false)
                    {
                        new DataBase.ClassSettings().SaveLog(1688, 0, null, 0, DateTime.Now);
                    }

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// PrintSet catches its own exceptions, so this outer handler only sees errors raised
        /// outside it.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.PrintSet();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void dtgAllLoanPrint_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                DataGridRow newRow = new DataGridRow();
                newRow = e.Row;
                // The row position is made 1-based before the parity test. The first row (index 0)
                // becomes 1, is odd and turns white; the second becomes 2 and turns LightSkyBlue.
                int index = e.Row.GetIndex() + 1;
                // Both branches assign a brush, so a row's colour always follows its current
                // position.
                if (index % 2 == 0)
                {
                    e.Row.Background = new SolidColorBrush(System.Windows.Media.Colors.LightSkyBlue);
                }
                else
                {
                    e.Row.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
