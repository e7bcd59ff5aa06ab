/*
 * Shows one person's loans in a grid, opens a closable tab with the detail of each loan, and
 * prints loan and repayment rows through a Stimulsoft report. Both constructors store the person
 * ID and then call Setfill, which loads the person's header data into persondef and the loan
 * summaries into loanlist and the grid. Double-clicking a grid row either focuses that loan's
 * existing tab or calls addRowDataGrid to create one. Tabs are matched by the name "TI" plus the
 * loan ID. PrintSet later reads loanlist, the grid selection and persondef, so it depends on
 * Setfill having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;



using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using System.IO;
using DataBase;
using System.Data;
using Report.Class;
using System.Windows.Automation.Peers;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinLoanDetail.xaml
    /// </summary>
    public partial class WinLoanDetail : Window
    {
        /// <summary>
        /// Person whose loans are loaded; every query in Setfill and PrintSet filters on this ID.
        /// </summary>
        int personalid = 0;
        /// <summary>
        /// When true, PrintSet shows the report without writing log entry 1686.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        public int idEdite = 0;
        /// <summary>
        /// Header data for the report, filled by Setfill and registered in PrintSet under the name
        /// PersonDefinat.
        /// </summary>
        PersonProfileClassPrint persondef = new PersonProfileClassPrint();

        /// <summary>
        /// Loan summaries bound to the grid; the print-all branch of PrintSet iterates this list
        /// rather than reading the loans again.
        /// </summary>
        List<LoanDtClass> loanlist = new List<LoanDtClass>();
        /// <summary>
        /// Opens the window for one person and, after the data is loaded, records log entry 1685;
        /// the other constructor writes no log.
        /// </summary>
        public WinLoanDetail(int _personalid)
        {
            personalid = _personalid;
            
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this,2);
            Setfill();

            new DataBase.ClassSettings().SaveLog(1685, personalid, null,  0, DateTime.Now, null);

        }
        public WinLoanDetail(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv =null, bool _flagTypeEdite =false,int _idEdite = 0, decimal _personalIdset=0)
        {

            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            flagTypeEdite = _flagTypeEdite;
            // The decimal ID is cast to int, which drops any fractional part; with the default 0,
            // Setfill queries person 0.
            personalid = (int)_personalIdset;
            
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this,2);
            Setfill();

        }
        public void addRowDataGrid(int _idloan,string _Name)
        {

            CloseableTabItem TI = new CloseableTabItem();
            TI.Title = _Name;
            TabMain.Items.Add(TI);

            // The detail control receives this window and the loan ID passed in.
            UCLoanDtSub uc = new UCLoanDtSub(this, _idloan);

            // The tab name is built from the grid's current selection, not from _idloan, so the
            // matching row must be selected when this runs; dtgLoanList_MouseDoubleClick compares
            // against this name so the same loan is not opened twice.
            TI.Name = "TI" + (this.dtgLoanList.SelectedItem as LoanDtClass).Loan_LoanID;
            TI.Focus();
            TI.Content = uc;

            // Clicks BTNLoad through its automation peer, which runs BTNLoad_Click and refocuses
            // the tabs after the new one is added.
            ButtonAutomationPeer ba = new ButtonAutomationPeer(BTNLoad);

            
            var publishInvoker = ba.GetPattern(PatternInterface.Invoke) as System.Windows.Automation.Provider.IInvokeProvider;
            publishInvoker.Invoke();

        }
        private void dtgLoanList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                int loanid= ((LoanDtClass)this.dtgLoanList.SelectedItem).Loan_LoanID;
                
                // The scan starts at index 1, so the first tab is never matched; if a tab for this
                // loan already exists, it is focused and no second tab is created.
                for (int i = 1; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as CloseableTabItem).Name == "TI" + ((LoanDtClass)this.dtgLoanList.SelectedItem).Loan_LoanID)
                    {
                        ((CloseableTabItem)TabMain.Items[i]).Focus();
                        return;
                    }

                }

                // No open tab matched, so a new tab is built for the selected loan.
                this.addRowDataGrid(loanid, ((LoanDtClass)this.dtgLoanList.SelectedItem).Loan_Name);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Setfill()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Person row used for the header; first name and family name are joined with
                    // two spaces to form PersonFamily.
                    PayRollPersonal per = db.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    persondef.PERSONALID = personalid;
                    persondef.PersonFamily = per.PERSONAL_NAME + "  "+ per.PERSONAL_FAMILY;
                    persondef.PrintDate = DateTime.Now;
                    persondef.string1 = per.PERSONAL_NPERSSONAL;


                    loanlist = new List<LoanDtClass>();
                    // The loans are read into a list first, so the Join and GroupJoin that follow
                    // run in memory against the loan name and payment tables.
                    List<PayRollLoan> loanpre = db.PayRollLoans.Where(w => w.PERSONALID == personalid).ToList();
                    // The inner Join drops any loan whose name ID has no matching loan name, while
                    // GroupJoin keeps every remaining loan even when it has no payments. For a
                    // loan of 1000 with payments of 200 and 300, PayAmount is 500, PayInsNum is 2
                    // and Remain is 500. With no payments the nullable Sum yields 0, so Remain
                    // equals the loan amount.
                    loanlist = loanpre.Join(db.PayRollLoanNames, l => l.LOAN_NAMEID, n => n.LOAN_NAME_ID, (l, n) => new
                    {
                        l,
                        n
                    }).GroupJoin(db.PayRollPayLoans.Where(w => w.PERSONALID == personalid), a => a.l.ID, po => po.PAYLOAN_LOAN_ID, (a, ll) => new LoanDtClass
                    {
                        PERSONALID = a.l.PERSONALID.Value,
                        Loan_ALLAMONT = a.l.LOAN_LAMOUNT.Value,
                        Loan_DATELoan = a.l.LOAN_LRDATE.Value,
                        Loan_DATEStart = a.l.LOAN_INSBDATE.Value,
                        Loan_InsAmount = a.l.LOAN_INSAMOUNT.Value,
                        Loan_InsNum = a.l.LOAN_INSANUMBER.Value,
                        Loan_Name = a.n.LOAN_NAME,
                        Loan_PayAmount = ll.Sum(p => p.PAYLOAN_AMOUNT).Value,
                        Loan_PayInsNum = ll.Count(),
                        Loan_Remain = a.l.LOAN_LAMOUNT.Value - ll.Sum(p => p.PAYLOAN_AMOUNT).Value,
                        Loan_LoanID = a.l.ID
                    }).ToList();


                    dtgLoanList.ItemsSource = loanlist;

                }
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

        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focuses each focusable tab after the first in turn, so the last focusable tab
                // ends up selected.
                for (int i = 1; i < TabMain.Items.Count; i++)
                {
                    if (((CloseableTabItem)TabMain.Items[i]).Focusable == true)
                    {
                        ((CloseableTabItem)TabMain.Items[i]).Focus();

                    }
                }

            }
            catch (Exception)
            {

                throw;
            }
        }

        private void dtgLoanList_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                DataGridRow row = new DataGridRow();
                row = e.Row;
                // The index is made 1-based: the first row (index 0 becomes 1) is white, the
                // second (index 1 becomes 2) is light sky blue, and the colours alternate from
                // there.
                int rowIndex = e.Row.GetIndex() + 1;
                if (rowIndex % 2 == 0)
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

        /// <summary>
        /// Builds one print row per repayment for either all loans or only the selected ones, then
        /// shows the LoanPrintperson report with persondef and those rows.
        /// </summary>
        public void PrintSet()
        {

            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (RadioButtonPrintAll.IsChecked == true)
                    {
                        // All of the person's payments are loaded in one query and then split per
                        // loan in memory.
                        List<PayRollPayLoan> payloan = db.PayRollPayLoans.Where(w => w.PERSONALID == personalid).ToList();

                        List<ClassLoanPrintSingle> loanPrint = new List<ClassLoanPrintSingle>();
                        foreach (LoanDtClass item in loanlist)
                        {
                            // Each payment becomes a row that repeats the loan's summary and adds
                            // that payment's month date and amount.
                            List<PayRollPayLoan> payloansub = payloan.Where(w => w.PAYLOAN_LOAN_ID == item.Loan_LoanID).ToList();
                            foreach (PayRollPayLoan items in payloansub)
                            {
                                ClassLoanPrintSingle ss = new ClassLoanPrintSingle();
                                ss.PERSONALID = item.PERSONALID;
                                ss.Loan_ALLAMONT = item.Loan_ALLAMONT;
                                ss.Loan_DATELoan = item.Loan_DATELoan;
                                ss.Loan_DATEStart = item.Loan_DATEStart;
                                ss.Loan_InsAmount = item.Loan_InsAmount;
                                ss.Loan_InsNum = item.Loan_InsNum;
                                ss.Loan_Name = item.Loan_Name;
                                ss.Loan_PayAmount = item.Loan_PayAmount;
                                ss.Loan_PayInsNum = item.Loan_PayInsNum;
                                ss.Loan_Remain = item.Loan_Remain;
                                ss.Loan_LoanID = item.Loan_LoanID;

                                ss.Loan_DATELoanPay = items.PAYLOAN_DATEMONTH;
                                ss.Loan_PayAmountSubPay = items.PAYLOAN_AMOUNT;

                                loanPrint.Add(ss);

                            }
                            // A loan with no payments still gets one row, with the payment fields
                            // left unset, so it still appears on the report. For example, a loan
                            // with two payments plus a loan with none give three rows.
                            if (payloansub.Count == 0)
                            {
                                ClassLoanPrintSingle ss = new ClassLoanPrintSingle();
                                ss.PERSONALID = item.PERSONALID;
                                ss.Loan_ALLAMONT = item.Loan_ALLAMONT;
                                ss.Loan_DATELoan = item.Loan_DATELoan;
                                ss.Loan_DATEStart = item.Loan_DATEStart;
                                ss.Loan_InsAmount = item.Loan_InsAmount;
                                ss.Loan_InsNum = item.Loan_InsNum;
                                ss.Loan_Name = item.Loan_Name;
                                ss.Loan_PayAmount = item.Loan_PayAmount;
                                ss.Loan_PayInsNum = item.Loan_PayInsNum;
                                ss.Loan_Remain = item.Loan_Remain;
                                ss.Loan_LoanID = item.Loan_LoanID;
                                loanPrint.Add(ss);
                            }
                        }

                        // OrderBy is stable, so the rows of one loan stay together in the order
                        // they were added.
                        loanPrint = loanPrint.OrderBy(p => p.Loan_LoanID).ToList();

                        var report = new StiReport();
                        // If the PrintPayRoll folder under the current directory does not exist,
                        // nothing is shown and no log entry is written.
                        if (System.IO.Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                        {


                            report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\LoanPrintperson.mrt");


                            // The report receives the header and the rows under the names
                            // PersonDefinat and SingleLoanPrint.
                            report.RegBusinessObject("PersonDefinat", persondef);
                            report.RegBusinessObject("SingleLoanPrint", loanPrint);

                            report.Compile();
                            report.Show();
                            // Log entry 1686 is written only when flagisForlag is false.
                            if (flagisForlag == false)
                                new DataBase.ClassSettings().SaveLog(1686, personalid, null, 0, DateTime.Now, null);
                        }
                    }
                    else
                    {
                        // With no row selected, the method returns without printing.
                        if (dtgLoanList.SelectedIndex == -1) return;
                        List<PayRollPayLoan> payloan = db.PayRollPayLoans.Where(w => w.PERSONALID == personalid).ToList();

                        List<ClassLoanPrintSingle> loanPrint = new List<ClassLoanPrintSingle>();

                        // Only the loans selected in the grid are printed; their rows are built
                        // the same way as in the print-all branch.
                        var aaa = dtgLoanList.SelectedItems;
                        foreach (var item in aaa)
                        {
                            LoanDtClass item1 = item as LoanDtClass;
                            List<PayRollPayLoan> payloansub = payloan.Where(w => w.PAYLOAN_LOAN_ID == item1.Loan_LoanID).ToList();
                            foreach (PayRollPayLoan items in payloansub)
                            {
                                ClassLoanPrintSingle ss = new ClassLoanPrintSingle();
                                ss.PERSONALID = item1.PERSONALID;
                                ss.Loan_ALLAMONT = item1.Loan_ALLAMONT;
                                ss.Loan_DATELoan = item1.Loan_DATELoan;
                                ss.Loan_DATEStart = item1.Loan_DATEStart;
                                ss.Loan_InsAmount = item1.Loan_InsAmount;
                                ss.Loan_InsNum = item1.Loan_InsNum;
                                ss.Loan_Name = item1.Loan_Name;
                                ss.Loan_PayAmount = item1.Loan_PayAmount;
                                ss.Loan_PayInsNum = item1.Loan_PayInsNum;
                                ss.Loan_Remain = item1.Loan_Remain;
                                ss.Loan_LoanID = item1.Loan_LoanID;

                                ss.Loan_DATELoanPay = items.PAYLOAN_DATEMONTH;
                                ss.Loan_PayAmountSubPay = items.PAYLOAN_AMOUNT;

                                loanPrint.Add(ss);

                            }
                            if (payloansub.Count == 0)
                            {
                                ClassLoanPrintSingle ss = new ClassLoanPrintSingle();
                                ss.PERSONALID = item1.PERSONALID;
                                ss.Loan_ALLAMONT = item1.Loan_ALLAMONT;
                                ss.Loan_DATELoan = item1.Loan_DATELoan;
                                ss.Loan_DATEStart = item1.Loan_DATEStart;
                                ss.Loan_InsAmount = item1.Loan_InsAmount;
                                ss.Loan_InsNum = item1.Loan_InsNum;
                                ss.Loan_Name = item1.Loan_Name;
                                ss.Loan_PayAmount = item1.Loan_PayAmount;
                                ss.Loan_PayInsNum = item1.Loan_PayInsNum;
                                ss.Loan_Remain = item1.Loan_Remain;
                                ss.Loan_LoanID = item1.Loan_LoanID;
                                loanPrint.Add(ss);
                            }
                        }

                        loanPrint = loanPrint.OrderBy(p => p.Loan_LoanID).ToList();

                        var report = new StiReport();
                        if (System.IO.Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                        {


                            report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\LoanPrintperson.mrt");


                            report.RegBusinessObject("PersonDefinat", persondef);
                            report.RegBusinessObject("SingleLoanPrint", loanPrint);

                            report.Compile();
                            report.Show();
                            if (flagisForlag == false)
                                new DataBase.ClassSettings().SaveLog(1686, personalid, null, 0, DateTime.Now, null);
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Exceptions raised inside PrintSet are reported by its own handler; this handler
                // receives anything raised outside it.
                PrintSet();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
