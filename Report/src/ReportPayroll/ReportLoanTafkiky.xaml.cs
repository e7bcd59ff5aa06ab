/*
 * Shows payroll loans in a grid, one row per loan with person, loan type, amounts, dates and
 * repayment totals, and lets the user narrow the rows to one loan type from a combo box. Both
 * constructors run loadtow first, which queries the database and binds the full grid with paid
 * sum, paid-installment count and remainder. LoadFirst runs next; it caches personnel, loan names
 * and loans, fills the combo box and builds classLoan. Closing the combo box rebinds the grid to
 * the classLoan rows whose loan name matches the chosen item. Each step catches its own exceptions
 * and passes them to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using DevExpress.Xpf.Grid;
using System.Data.SqlClient;
using Microsoft.Windows.Controls;
using SharedDLL;
using MoreLinq;
using Report.Class;
namespace ReportPayroll
{
    /// <summary>
    /// Interaction logic for ReportLoanTafkiky.xaml
    /// </summary>
    public partial class ReportLoanTafkiky : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// When false, the parameterized constructor records a log entry through
        /// ClassSettings.SaveLog after both loads.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite;
        public int idEdite = 0;
        List<PayRollPersonal> lstpersonsl = new List<PayRollPersonal>();
        List<PayRollLoanName> lname = new List<PayRollLoanName>();
        List<PayRollLoan> lstloan = new List<PayRollLoan>();
        List<PayRollPayLoan> paypersonloan = new List<PayRollPayLoan>();

        /// <summary>
        /// Rows for the combo-box filter, built once in LoadFirst. Unlike the grid rows from
        /// loadtow, they include people of any PERSONAL_STATE and leave the payment totals at their
        /// defaults.
        /// </summary>
        List<LoanDtClass> classLoan = new List<LoanDtClass>();
        public ReportLoanTafkiky(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            flagTypeEdite = _flagTypeEdite;
            InitializeComponent();
            // loadtow binds the grid before LoadFirst builds the filter data; each opens its own
            // database context.
            loadtow();
            LoadFirst();
            if (!flagisForlag)
                new ClassSettings().SaveLog(1687, 0, null, 0, DateTime.Now);
        }
        /// <summary>
        /// Clears the shared ClassDataBaseAsan7 autocomplete strings before loading, which the
        /// other constructor leaves unchanged.
        /// </summary>
        public ReportLoanTafkiky()
        {
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            InitializeComponent();
            loadtow();
            LoadFirst();
        }
        /// <summary>
        /// Each item shows the loan name and keeps its LOAN_NAME_ID in Tag. It reads lname, so it
        /// must run after lname is loaded, as LoadFirst does.
        /// </summary>
        private void FillCmbname()
        {
            try
            {
                foreach (var item in lname)
                {
                    cmbLoanLstName.Items.Add(new ComboBoxItem { Content = item.LOAN_NAME, Tag = item.LOAN_NAME_ID });
                }
                cmbLoanLstName.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        void LoadFirst()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    lstpersonsl = db.PayRollPersonals.ToList();
                    lname = db.PayRollLoanNames.ToList();
                    lstloan = db.PayRollLoans.ToList();
                    FillCmbname();
                    // Walks people first, then their loans, so classLoan is grouped by person;
                    // loans whose PERSONALID matches no person get no row.
                    foreach (var item in lstpersonsl)
                    {
                        var lsl = lstloan.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                        if (lsl.Count > 0)
                        {
                            foreach (var LoanSet in lsl)
                            {
                                LoanDtClass l = new LoanDtClass();
                                l.PERSONALID = item.PERSONALID;
                                l.PersonName = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY;
                                l.PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL;
                                // If no loan name has this id, FirstOrDefault yields null and
                                // reading LOAN_NAME throws; the catch then ends the build, keeping
                                // only the rows added so far.
                                l.Loan_Name = lname.Where(w => w.LOAN_NAME_ID == LoanSet.LOAN_NAMEID).FirstOrDefault().LOAN_NAME;
                                l.Loan_LoanID = LoanSet.ID;
                                l.Loan_ALLAMONT = LoanSet.LOAN_LAMOUNT ?? 0;
                                l.Loan_InsAmount = LoanSet.LOAN_INSAMOUNT ?? 0;
                                l.Loan_InsNum = LoanSet.LOAN_INSANUMBER ?? 0;
                                // .Date drops the time part. A null date counts as the default date,
                                // as in loadtow.
                                l.Loan_DATELoan = LoanSet.LOAN_LRDATE.GetValueOrDefault().Date;
                                l.Loan_DATEStart = LoanSet.LOAN_INSBDATE.GetValueOrDefault().Date;
                                classLoan.Add(l);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void loadtow()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    List<LoanDtClass> Loan = new List<LoanDtClass>();
                    List<PayRollLoan> lLoan = db.PayRollLoans.ToList();
                    // Only personnel with PERSONAL_STATE false get rows; the final Join drops
                    // loans belonging to anyone else.
                    List<PayRollPersonal> lPers = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    // Runs in memory over lLoan. Each loan inner-joins its loan name, so a loan
                    // with no name row is dropped, and group-joins its payments into LLL. Sum over
                    // the nullable amounts skips nulls and gives 0 when there are no payments, so
                    // such a loan shows paid 0 and a remainder equal to its full amount. Example:
                    // amount 1000 with payments 200 and 300 gives paid 500, two paid installments
                    // and 500 remaining.
                    Loan = (from ln in lLoan
                                join n in db.PayRollLoanNames on ln.LOAN_NAMEID equals n.LOAN_NAME_ID
                                join ll in db.PayRollPayLoans on ln.ID equals ll.PAYLOAN_LOAN_ID into LLL
                                select new { l = ln, n , ll = LLL}).Join(lPers, a => a.l.PERSONALID, pers => pers.PERSONALID, (a, pers) => new LoanDtClass { PERSONALID = a.l.PERSONALID.Value,
                                    PERSONAL_NPERSSONAL = pers.PERSONAL_NPERSSONAL, 
                                    PersonName = pers.PERSONAL_NAME + "  " + pers.PERSONAL_FAMILY, 
                                    Loan_ALLAMONT = a.l.LOAN_LAMOUNT ?? 0, Loan_DATELoan = a.l.LOAN_LRDATE.GetValueOrDefault(),
                                    Loan_DATEStart = a.l.LOAN_INSBDATE.GetValueOrDefault(), Loan_InsAmount = a.l.LOAN_INSAMOUNT ?? 0,
                                    Loan_InsNum = a.l.LOAN_INSANUMBER ?? 0, Loan_Name = a.n.LOAN_NAME,
                                    Loan_PayAmount = a.ll.Sum(p=>p.PAYLOAN_AMOUNT).Value,
                                    Loan_PayInsNum = a.ll.Count(),
                                    Loan_Remain = (a.l.LOAN_LAMOUNT ?? 0) - a.ll.Sum(p => p.PAYLOAN_AMOUNT).Value,
                                    Loan_LoanID = a.l.ID}
                                    ).ToList();
                    // Binds the full list; closing the combo box later replaces it with classLoan
                    // rows.
                    lstPersonalList.ItemsSource = Loan;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void borderMain_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        private void AutoCompleteBoxPersonal_TextChanged_1(object sender, RoutedEventArgs e)
        {

        }
        private void AutoCompleteBoxName_TextChanged_1(object sender, RoutedEventArgs e)
        {

        }
        private void AutoCompleteBoxFamily_TextChanged_1(object sender, RoutedEventArgs e)
        {

        }
        private void AutoCompleteBoxPersonal_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {

        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {

        }

        private void cmbSort1_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                List<LoanDtClass> Loan = new List<LoanDtClass>();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void cmbLoanLstName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Matches on the displayed name text, not the Tag id, so loan types sharing a name
                // show together. With nothing selected the cast gives null and the exception goes
                // to the catch.
                List<LoanDtClass> Loan = classLoan.Where(w => w.Loan_Name == (cmbLoanLstName.SelectedItem as ComboBoxItem).Content.ToString()).ToList();
                lstPersonalList.ItemsSource = Loan;
                lstPersonalList.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
