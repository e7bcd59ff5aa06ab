/*
 * WPF code-behind for a loan screen that lists active employees (PERSONAL_STATE false) with their
 * loan details and loan name. The three filter boxes copy their text into static
 * ClassDataBaseAsan7 fields, and LoadDataGrid reads those fields to build a string filter before
 * refilling DataGridLoan. The key handlers walk focus from the personal-number box to the name
 * box, then the family box, then the grid, gated by a shared toggle flag. Double-clicking a row
 * opens WinLoanList for that person. dtgAddPerson works out, for one person, how much of each loan
 * is left and how many payments were made, and shows the person's number and name in labels.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using Clock.Class;
using Clock.FolderClockDataGrids;

// ReSharper disable CheckNamespace


namespace Clock
{
    public partial class ClockLoan
    {
        public String DataSource;
        public String ConnectionMain;
        public String ConnectionM;
        public String ConnectionS;
        /// <summary>
        /// Passed to WinLoanList.Dictionary when a row is double-clicked.
        /// </summary>
        public String DictioneryItem;

        private int personalid=0;

        private SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI;

        /// <summary>
        /// Flipped on every key-up in the three filter boxes, so Return only moves focus on
        /// alternate key-ups; starting false, the first key-up sets it true and the next Return
        /// acts.
        /// </summary>
        private Boolean focus = false;

        /// <summary>
        /// The filter fields are static, so they are reset here so that a new control does not
        /// start with text left by an earlier one.
        /// </summary>
        public ClockLoan()
        {
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            InitializeComponent();
        }

        public void Dictionary(string Name)
        {

        }

        public void LoadDataGrid()
        {
          using (Asan_dbAsan7 dataAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                IQueryable<PayRollPersonal> ListPersonal;
                var strLinqPersonal = (ClassDataBaseAsan7.AutoPersonal == String.Empty) ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                var strLinqFamily = (ClassDataBaseAsan7.AutoFamily == String.Empty) ? "" : "PERSONAL_FAMILY.Contains(@1)";
                var strP2 = (strLinqPersonal == string.Empty || strLinqFamily == string.Empty) ? "" : " && ";
                var strLinqName = (ClassDataBaseAsan7.AutoName == String.Empty) ? "" : "PERSONAL_NAME.Contains(@2)";
                var strP3 = (strLinqPersonal + strP2 + strLinqFamily == string.Empty || strLinqName == string.Empty) ? "" : " && ";
                var strLinq = strLinqPersonal + strP2 + strLinqFamily + strP3 + strLinqName;
                if (strLinq != String.Empty)
                {
                    // The string-based Where runs the built expression, and the active-employee
                    // test is then applied on top of it.
                    ListPersonal = dataAsan7.PayRollPersonals.AsQueryable().Where(strLinq, ClassDataBaseAsan7.AutoPersonal, ClassDataBaseAsan7.AutoFamily, ClassDataBaseAsan7.AutoName).Where(p => p.PERSONAL_STATE == false);
                }
                else
                {
                    // With every box empty, the only filter is the active-employee test.
                    ListPersonal = dataAsan7.PayRollPersonals.Where(w => w.PERSONAL_STATE == false);
                }
                try
                {
                    List<PersonalTableNew> ClassPersoanlTable = new List<PersonalTableNew>();
                    // The query runs here when it is enumerated, inside the try, so database
                    // errors from it reach the message box.
                    foreach (var one in ListPersonal)
                    {
                        ClassPersoanlTable.Add(new PersonalTableNew()
                        {
                            PERSONALID = one.PERSONALID,
                            PERSONAL_NPERSSONAL = one.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = one.PERSONAL_NAME,
                            PERSONAL_FAMILY = one.PERSONAL_FAMILY
                        });
                    }
                    // Each loan fills only the first row with a matching PERSONALID, because of
                    // the break. If an employee has several loans, later loans overwrite earlier
                    // ones, so the last loan in the returned order is shown. Loans with no
                    // matching active employee are skipped.
                    var A = dataAsan7.PayRollLoans.Select(l => l).ToList();
                    for (int i = 0; i < A.Count(); i++)
                    {
                        for (int j = 0; j < ClassPersoanlTable.Count(); j++)
                        {
                            int? personalId = A[i].PERSONALID;
                            if (personalId == ClassPersoanlTable[j].PERSONALID)
                            {
                                ClassPersoanlTable[j].LOAN_INSAMOUNT = A[i].LOAN_INSAMOUNT;
                                ClassPersoanlTable[j].LOAN_INSANUMBER = A[i].LOAN_INSANUMBER;
                                ClassPersoanlTable[j].LOAN_INSBDATE = A[i].LOAN_INSBDATE;
                                ClassPersoanlTable[j].LOAN_LRDATE = A[i].LOAN_LRDATE;
                                ClassPersoanlTable[j].LOAN_NAMEID = A[i].LOAN_NAMEID;
                                break;
                            }
                        }
                    }
                    // Each loan name fills every employee row carrying that LOAN_NAMEID.
                    var B = dataAsan7.PayRollLoanNames.Select(lo => lo).ToList();
                    // A later loan name with the same id overwrites an earlier one on the row.
                    for (int i = 0; i < B.Count(); i++)
                    {
                        for (int j = 0; j < ClassPersoanlTable.Count(); j++)
                        {
                            var LoanNameId = B[i].LOAN_NAME_ID;
                            var UserLoanNameId = ClassPersoanlTable[j].LOAN_NAMEID;
                            if (LoanNameId == UserLoanNameId)
                            {
                                ClassPersoanlTable[j].LOAN_NAME = B[i].LOAN_NAME;
                            }
                        }
                    }
                    // The grid is cleared first and then bound to the newly built list.
                    DataGridLoan.ItemsSource = null;
                    DataGridLoan.ItemsSource = ClassPersoanlTable;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message + "source خطا در پر کردند ");
                }

            }
        }
        /// <summary>
        /// All three texts are copied, not just this box's, so the filter always reflects the
        /// current contents of every box; the other two handlers do the same.
        /// </summary>
        private void AutoCompletPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.AutoPersonal = AutoCompletPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompletName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompletFamily.Text;
            LoadDataGrid();
        }

        private void AutoCompletName_TextChanged(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.AutoPersonal = AutoCompletPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompletName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompletFamily.Text;
            LoadDataGrid();
        }

        private void AutoCompletFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.AutoPersonal = AutoCompletPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompletName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompletFamily.Text;
            LoadDataGrid();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            LoadDataGrid();
            try
            {
                using (Asan_dbAsan7 dataAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    List<PayRollPersonal> ListPersonal = dataAsan7.PayRollPersonals.Where(W => W.PERSONAL_STATE == false).ToList();
                }
            }
            catch (Exception excption)
            {
                MessageBox.Show(excption.Message ?? "");
            }
            // Height 0 keeps grdLoanPerson collapsed when the control first shows; keyboard focus
            // then starts in the personal-number box.
            grdLoanPerson.Height = 0;
            Keyboard.Focus(AutoCompletPersonal);
        }

        /// <summary>
        /// Builds one row per loan of this person with its name, remaining amount and payment
        /// count, then fills the labels. Remaining is LOAN_LAMOUNT minus the PAYLOAN_AMOUNT of
        /// every payment whose PAYLOAN_LOAN_ID equals the loan's ID. For example, a 1000 loan with
        /// payments of 200 and 300 gives remaining 500 and 2 received. Any exception, such as a
        /// null payment amount, is caught and shown.
        /// </summary>
        public void dtgAddPerson(int personal)
        {
            try
            {
                using (Asan_dbAsan7 dataAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    List<PersonalTableNew> ClassPersoanlTable = new List<PersonalTableNew>();
                    List<PayRollLoan> ListLoan = dataAsan7.PayRollLoans.Where(w => w.PERSONALID == personal).ToList();
                    List<PayRollPersonal> ListPersonal = dataAsan7.PayRollPersonals.Where(w => w.PERSONALID == personal && w.PERSONAL_STATE == false).ToList();
                    List<PayRollLoanName> LoanName = dataAsan7.PayRollLoanNames.ToList();
                    // The projection keeps the loan ID so payments can be matched to their loan
                    // below.
                    var TestListLoan = ListLoan.Select(one => new
                    {
            one.PERSONALID, one.LOAN_INSAMOUNT, one.LOAN_INSANUMBER, one.LOAN_INSBDATE, one.LOAN_LAMOUNT, one.LOAN_LRDATE, one.LOAN_NAMEID, one.ID });
                    foreach (var one in TestListLoan)
                    {
                        ClassPersoanlTable.Add(new PersonalTableNew()
                                                   {
                                                       PERSONALID = one.PERSONALID.Value,
                                                       LOAN_INSAMOUNT = one.LOAN_INSAMOUNT,
                                                       LOAN_INSANUMBER = one.LOAN_INSANUMBER,
                                                       LOAN_INSBDATE = one.LOAN_INSBDATE,
                                                       LOAN_LAMOUNT = one.LOAN_LAMOUNT,
                                                       LOAN_LRDATE = one.LOAN_LRDATE,
                                                       LOAN_NAMEID = one.LOAN_NAMEID,
                                                       LOAN_ID = one.ID
                                                   });
                    }
                    foreach (var one in ClassPersoanlTable)
                    {
                        foreach (var two in LoanName)
                        {
                            var five = one.LOAN_NAMEID;
                            var tree = two.LOAN_NAME_ID;
                            if (five == tree)
                            {
                                one.LOAN_NAME = two.LOAN_NAME;
                            }
                        }
                    }
                    double allsaldloan = 0;
                    int qtynotpayloan = 0;
                    var PaylLoan = new List<PayRollPayLoan>();
                    PaylLoan = dataAsan7.PayRollPayLoans.Where(w => w.PERSONALID == personal).ToList();
                    foreach (var one in ClassPersoanlTable)
                    {
                        // Both totals are reset for each loan so payments are not carried over
                        // from the previous loan.
                        qtynotpayloan = 0;
                        allsaldloan = 0;
                        foreach (var two in PaylLoan)
                        {
                            if (one.LOAN_ID == two.PAYLOAN_LOAN_ID)
                            {
                                allsaldloan = allsaldloan + two.PAYLOAN_AMOUNT.Value;
                                qtynotpayloan++;
                            }
                        }
                        one.LOAN_REMIND = one.LOAN_LAMOUNT - allsaldloan;
                        // The post-increment does not change the stored value, which is the number
                        // of matching payments, and the counter is reset on the next loan anyway.
                        one.LOAN_INSARECEIVED = qtynotpayloan++;
                    }
                    // The labels are cleared first. If the person is not an active employee, First
                    // throws, the labels stay empty and the message box shows the error.
                    lblpersonalnp.Content = lblname.Content = lblfamily.Content = "";
                    lblpersonalnp.Content = ListPersonal.First().PERSONAL_NPERSSONAL;
                    lblname.Content = ListPersonal.First().PERSONAL_NAME;
                    lblfamily.Content = ListPersonal.First().PERSONAL_FAMILY;
                }
            }
            catch (Exception exption)
            {
                MessageBox.Show(exption.Message??"");
            }
        }

        public Button BTNLoad { get; set; }

        /// <summary>
        /// Text that Convert.ToInt32 cannot parse, such as a letter, is marked handled so it never
        /// reaches the box; digits get through.
        /// </summary>
        private void AutoCompletPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void DataGridLoan_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            
        }

        private void AutoCompletPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            // Return moves on to the name box only when the flag is set. Any other key-up, or
            // Return while the flag is clear, just flips the flag.
            if (e.Key == Key.Return && focus)
            {
            Keyboard.Focus(AutoCompletName);
            focus = !focus;
            }
           else
            {
                focus = !focus;
            }
        }

        private void AutoCompletName_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape steps back to the previous box and also flips the flag through the else
            // branch.
            if (e.Key == Key.Escape)
            Keyboard.Focus(AutoCompletPersonal);
            if (e.Key == Key.Return && focus)
            {
                Keyboard.Focus(AutoCompletFamily);
                focus = !focus;
            }
         else
            {
                focus = !focus;
            }
        }

        private void AutoCompletFamily_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Keyboard.Focus(AutoCompletName);
            if (e.Key == Key.Return && focus)
            {
                // Focus moves to the grid, with its first row selected, only when it has rows; the
                // flag is flipped either way.
                if (DataGridLoan.Items.Count > 0)
                {
                    DataGridLoan.Focus();
                    DataGridLoan.SelectedIndex = 0;
                }
                focus = !focus;
            }
        else
            {
                focus = !focus;
            }
        }

        private void DataGridLoan_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The window opens only when a row is selected. If the selected item is not a
                // PersonalTableNew, Itm is null and the resulting exception is shown in the
                // message box.
                if (DataGridLoan.SelectedIndex != -1)
                {
                    var Itm = DataGridLoan.SelectedItem as PersonalTableNew;
                    // The person's id is passed along with the name and family joined by two
                    // spaces. The window copies this control's font and dictionary item and opens
                    // modally.
                    var Win = new WinLoanList(Itm.PERSONALID, Itm.PERSONAL_NAME + "  " + Itm.PERSONAL_FAMILY);
                    Win.FontFamily = FontFamily;
                    Win.FontSize = FontSize;
                    Win.Dictionary(DictioneryItem);
                    Win.ShowDialog();
                }
            }
            catch (Exception exption)
            {
                MessageBox.Show(exption.Message ?? "");
            }
        }
    }
}
