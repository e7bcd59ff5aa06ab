/*
 * Shows the loans of one personal id in a DataGrid and lets the user add, open, settle or delete
 * them. dtgAddPerson rebuilds the grid. It loads loans, loan names and payment rows into memory,
 * then works out each loan's remainder and the number of instalments received. It runs when the
 * window loads and again after a settlement or a delete. Every query is keyed on the personalid
 * field set by the constructor. Deleting a loan also recycles its accounting document, reverses
 * the balances, and recycles the loan's coding once the person has no loans left.
 */
using Clock.Class;
using DataBase;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TimaxDev;
using SharedDLL.AsanMessageBox;
namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinLoanList.xaml
    /// </summary>
    public partial class WinLoanList : Window
    {
        /// <summary>
        /// One menu instance is reused; each right-click empties it and refills it before it is
        /// attached to the grid.
        /// </summary>
        ContextMenu m = new ContextMenu();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// personalid is set once by the constructor and filters every loan, payment and personal
        /// query here; it is also passed to the editor windows.
        /// </summary>
        int personalid = 0;string titles = "";
        string dictionewryname = "";
            /// <summary>
            /// Filled by dtgAddPerson with the Customer_Coding of the personal's customer; it stays
            /// null when no non-recycled customer matches.
            /// </summary>
            Nullable<long> customercoding = 0;
        /// <summary>
        /// _titles sets only the window Title. InitializeComponent runs first so the window's
        /// controls exist before the language manager receives the window.
        /// </summary>
        public WinLoanList(int _personalid, string _titles)
        {
            personalid = _personalid;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            Title = _titles;
        }
        public void Dictionary(string Name)
        {
        }

        /// <summary>
        /// Rebuilds the grid from scratch. It fetches the loans, personal rows, loan names and
        /// payments, copies each loan into a PersonalTableNew row, fills in its name, then adds the
        /// remainder and instalment count. Any exception is shown in a message box and the grid
        /// keeps its previous source.
        /// </summary>
        public void dtgAddPerson()
        {
            try
            {
                using (Asan_dbAsan7 dbCon = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))

                {
                    //3دریافت و مقداردهی لیست اشخاص

                    List<PersonalTableNew> PersonalTableitem = new List<PersonalTableNew>();

                    // Each query is materialized with ToList, so the joins and sums below run in
                    // memory while the connection is still open.
                    List<PayRollLoan> ItemPersonnel2 = dbCon.PayRollLoans.Where(w => w.PERSONALID == personalid).ToList();
                    // Only the personal rows with PERSONAL_STATE false are kept; they are used
                    // just to find the customer id below.
                    List<PayRollPersonal> Q2 = dbCon.PayRollPersonals.Where(w => w.PERSONALID == personalid && w.PERSONAL_STATE == false).ToList();
                    List<PayRollLoanName> PersonnelName2 = dbCon.PayRollLoanNames.ToList();

                    var persons = from one in ItemPersonnel2
                                  select new
                                  {
                                      one.PERSONALID,
                                      one.LOAN_INSAMOUNT,
                                      one.LOAN_INSANUMBER,
                                      one.LOAN_INSBDATE,
                                      one.LOAN_LAMOUNT,
                                      one.LOAN_LRDATE,
                                      one.LOAN_NAMEID,
                                      one.ID,
                                      one.LOAN_CodingID
                                  };

                    // Takes the customer of the first personal row and skips recycled customers,
                    // where Recycle is true; a null Recycle counts as not recycled.
                    customercoding = dbCon.Customers.Where(w => w.Customer_ID == Q2.FirstOrDefault().Customer_ID && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(w => w.Customer_Coding).FirstOrDefault();

                    foreach (var item in persons)
                    {
                        // PERSONALID is cast to int here because the grid row type holds a plain
                        // int.
                        PersonalTableitem.Add(new PersonalTableNew
                        {
                            PERSONALID = (int)item.PERSONALID,
                            LOAN_INSAMOUNT = item.LOAN_INSAMOUNT,
                            LOAN_INSANUMBER = item.LOAN_INSANUMBER,
                            LOAN_INSBDATE = item.LOAN_INSBDATE,

                            LOAN_LAMOUNT = item.LOAN_LAMOUNT,
                            LOAN_LRDATE = item.LOAN_LRDATE,
                            LOAN_NAMEID = item.LOAN_NAMEID,

                            LOAN_ID = item.ID,
                            LOAN_CODINGID = item.LOAN_CodingID
                        });
                    }


                    // Names are matched by a nested loop on LOAN_NAMEID. When several names share
                    // an id, the last one wins; a loan with no matching name keeps its default
                    // LOAN_NAME.
                    foreach (var it in PersonalTableitem)
                    {
                        foreach (var itpn in PersonnelName2)
                        {
                            if (it.LOAN_NAMEID == itpn.LOAN_NAME_ID)
                            {
                                it.LOAN_NAME = itpn.LOAN_NAME;
                            }
                        }

                    }
                    double sum_payloan = 0;
                    int countt = 0;
                    List<PayRollPayLoan> ItemPersonnelArcive = new List<PayRollPayLoan>();

                    // All payment rows for this person are fetched once and then matched to each
                    // loan by PAYLOAN_LOAN_ID.
                    ItemPersonnelArcive = dbCon.PayRollPayLoans.Where(w => w.PERSONALID == personalid).ToList();

                    foreach (var it in PersonalTableitem)
                    {
                        // Both counters are reset for every loan so totals do not carry over from
                        // the previous row.
                        countt = 0;
                        sum_payloan = 0;
                        foreach (var vv in ItemPersonnelArcive)
                        {
                            if (it.LOAN_ID == vv.PAYLOAN_LOAN_ID)
                            {
                                sum_payloan += (double)vv.PAYLOAN_AMOUNT;
                                countt++;
                            }
                        }

                        // Example: a loan of 10,000 with payments of 2,000 and 3,000 gives a
                        // remainder of 5,000 and 2 instalments received.
                        it.LOAN_REMIND = it.LOAN_LAMOUNT - sum_payloan;
                        // The post-increment stores the count before adding one; the extra
                        // increment only changes the local, which is reset on the next pass.
                        it.LOAN_INSARECEIVED = countt++;
                    }

                    //4مقدار دهی لیست 
                    DataGridLoanperson.ItemsSource = PersonalTableitem;

                }

            }
            catch (Exception ex)
            {
                // The null-coalesce guarantees MessageBox.Show receives a string.
                MessageBox.Show(ex.Message??"");
            }

        }

        /// <summary>
        /// Opens the loan editor for a new loan (third argument true) as a modal dialog, passing
        /// this window and the personal id; the grid is not reloaded here when the dialog closes.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClockLoanContent win = new ClockLoanContent(this, personalid, true);
                win.Title = titles;
                win.Dictionary(dictionewryname);
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

       

        /// <summary>
        /// Opens the editor for the selected loan, using the row's own PERSONALID and LOAN_ID. A
        /// SelectedIndex of -1 means no row is selected, and then nothing happens.
        /// </summary>
        private void DataGridLoanperson_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                int idperson = 0;
                if (DataGridLoanperson.SelectedIndex != -1)
                {

                    idperson = ((PersonalTableNew)DataGridLoanperson.SelectedItem).PERSONALID;
                    // LOAN_ID is nullable; .Value throws when it is null, and the catch below
                    // shows the message instead of opening the editor.
                    int idloan = ((PersonalTableNew)DataGridLoanperson.SelectedItem).LOAN_ID.Value;

                    ClockLoanContent win = new ClockLoanContent(this, idperson, idloan);
                    win.Dictionary(dictionewryname);
                    win.Title = titles;
                    win.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message??"");
            }
        }

        /// <summary>
        /// Settles the selected loan: what is still owed (the loan amount less the instalments
        /// received, as the grid shows it) is stored as one last payment dated today, and the
        /// list is reloaded. A loan with nothing left to pay is not touched.
        /// </summary>
        private void btnPayFullLoan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The as cast gives null for any selected item that is not a PersonalTableNew, so
                // that case and a missing loan id both end at the warning.
                PersonalTableNew Selecteditem = DataGridLoanperson.SelectedItem as PersonalTableNew;
                if (Selecteditem == null || Selecteditem.LOAN_ID == null)
                {
                    csAsanMessageBox.Show("وامی انتخاب نشده است", csLanguegeMassege.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                using (Asan_dbAsan7 dbCon = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // The loan is read again from the database rather than taken from the grid
                    // row, so the remainder reflects the payments stored right now.
                    PayRollLoan loan = dbCon.PayRollLoans.FirstOrDefault(y => y.ID == Selecteditem.LOAN_ID);
                    if (loan == null)
                    {
                        csAsanMessageBox.Show("وام یافت نشد", csLanguegeMassege.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // ToList pulls the amounts before Sum runs in memory; null amounts count as 0
                    // and a loan with no payments sums to 0. Example: a loan of 10,000 with 7,500
                    // paid leaves 2,500, which becomes the final payment.
                    double paid = dbCon.PayRollPayLoans.Where(w => w.PAYLOAN_LOAN_ID == loan.ID).Select(w => w.PAYLOAN_AMOUNT ?? 0).ToList().Sum();
                    double remained = (loan.LOAN_LAMOUNT ?? 0) - paid;
                    // An overpaid loan, with a negative remainder, is treated as settled as well.
                    if (remained <= 0)
                    {
                        csAsanMessageBox.Show("این وام تسویه شده است", csLanguegeMassege.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    PayRollPayLoan pay = new PayRollPayLoan();
                    pay.PERSONALID = loan.PERSONALID;
                    pay.PAYLOAN_LOAN_ID = loan.ID;
                    pay.PAYLOAN_AMOUNT = remained;
                    // DATESET keeps the full timestamp; DATEMONTH keeps only the date at midnight.
                    pay.PAYLOAN_DATESET = DateTime.Now;
                    pay.PAYLOAN_DATEMONTH = DateTime.Now.Date;
                    pay.USID = ClassDataBaseAsan7.USID.ToString();
                    dbCon.PayRollPayLoans.InsertOnSubmit(pay);
                    dbCon.SubmitChanges();
                }
                // The grid is reloaded after the context is disposed, so it shows the new
                // remainder and count.
                dtgAddPerson();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void DataGridLoanperson_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                dtgAddPerson();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Attaches a one-item delete menu to the grid, but only when a row is selected; with no
        /// selection the handler returns before touching the menu.
        /// </summary>
        private void DataGridLoanperson_OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (DataGridLoanperson.SelectedIndex==-1)
                {
                    return;
                }
                else
                {
                    // Clearing first drops the previous item along with its Click subscription, so
                    // the menu never holds more than one delete entry.
                    m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    M_item_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                    M_item_delete.Click += M_item_delete_Click;
                    m.Items.Add(M_item_delete);
                    DataGridLoanperson.ContextMenu = m;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deletes the selected loan only when it has no payment rows. The accounting document is
        /// recycled and reversed through Delete_LoanDocument before the loan row is removed.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 dbCon = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))

                {


                    PersonalTableNew Selecteditem = DataGridLoanperson.SelectedItem as PersonalTableNew;
                    var LoanIsPayed = dbCon.PayRollLoans.Join(dbCon.PayRollPayLoans, p => p.ID, pl => pl.PAYLOAN_LOAN_ID, (p, pl) => new { p, pl })
                        .Where(h => h.p.PERSONALID == Selecteditem.PERSONALID && h.p.ID == Selecteditem.LOAN_ID)
                        .Select(w => new { w.p.LOAN_LAMOUNT, w.pl.PAYLOAN_AMOUNT }).ToList();
                    PayRollPayLoan itemn = dbCon.PayRollPayLoans.Where(a => a.PERSONALID == Selecteditem.PERSONALID && a.PAYLOAN_LOAN_ID == Selecteditem.LOAN_ID).FirstOrDefault();
                    // The guard allows deletion only when no payment for this person and loan
                    // exists; otherwise the cannot-delete message is shown.
                    if (!dbCon.PayRollPayLoans.Any(y => y.PERSONALID == Selecteditem.PERSONALID && y.PAYLOAN_LOAN_ID == Selecteditem.LOAN_ID))
                    {

                        PayRollLoan loan = dbCon.PayRollLoans.FirstOrDefault(y => y.ID == Selecteditem.LOAN_ID);
                        if (loan != null)
                        {
                           
                            // Finds the non-recycled accounting document with refer id 57 whose
                            // number equals the loan id. If none exists, reading
                            // AccountingDocument_ID throws, the catch reports it, and the loan
                            // stays.
                            int doc = dbCon.AccountingDocuments.FirstOrDefault(y => y.AccountingDocument_ReferID == 57
                                && y.AccountingDocument_Number == loan.ID && (y.AccountingDocument_Recycle == false || y.AccountingDocument_Recycle == null)).AccountingDocument_ID;
                            // The document is recycled and its balances reversed before the loan
                            // row is removed. Both use the same context; a failed reversal keeps the loan.
                            if (!Delete_LoanDocument(doc, dbCon)) return;
                            dbCon.PayRollLoans.DeleteOnSubmit(loan);
                            dbCon.SubmitChanges();
                            // ToList never returns null, so an empty list is the real test that
                            // this was the person's last loan.
                            List<PayRollLoan> loans = dbCon.PayRollLoans.Where(a => a.PERSONALID == personalid).ToList();
                            if (loans == null || loans.Count == 0)
                            {
                                // The deleted loan object still holds LOAN_CodingID, so its coding
                                // can be found and marked recycled with the user and time.
                                Coding cod = dbCon.Codings.Where(w => w.Coding_ID == loan.LOAN_CodingID).FirstOrDefault();
                                cod.Coding_Recycle = true;
                                cod.Coding_RecycleDate = DateTime.Now;
                                cod.Coding_RecycleUSID = SharedDLL.SharedClassStatic.USID;
                                dbCon.SubmitChanges();

                            }
                            // The grid is reloaded before the success message is shown.
                            dtgAddPerson();
                            csAsanMessageBox.Show(" حذف با موفقیت انجام شد", csLanguegeMassege.Message,
                      MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                        else csAsanMessageBox.Show("وام یافت نشد", csLanguegeMassege.Message,
                     MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        csAsanMessageBox.Show("امکان حذف  وجود ندارد", csLanguegeMassege.Message, MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                    }
                }
            }
            

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        /// <summary>
        /// Moves one accounting document to the recycle bin and backs its detail lines out of the
        /// account balances. A debit line lowers the matching coding's Coding_Remained and a credit
        /// line raises it. For example, a remained of 1,000 with a debit of 400 becomes 600. Only
        /// lines whose coding is not recycled are adjusted. The changes are submitted here, so the
        /// caller's later SubmitChanges only carries the loan deletion. Returns false when the
        /// reversal fails, after reporting the error.
        /// </summary>
        private bool Delete_LoanDocument(int AccountDocID, Asan_dbAsan7 dbCon)
        {
            try
            {
                // When the id matches no document, nothing changes and the method still returns
                // true.
                AccountingDocument acc = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == AccountDocID).FirstOrDefault();
                if (acc != null)
                {
                    List<AccountingDocDetail> AccDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == AccountDocID).ToList();
                    acc.AccountingDocument_Recycle = true;

                    acc.AccountingDocument_RecycleUSID = SharedDLL.SharedClassStatic.USID;

                    acc.AccountingDocument_RecycleDateSet = DateTime.Now;

                    foreach (var item in AccDetail)
                    {
                        // Detail lines are matched to codings by the Coding_Coding value, not by
                        // id, and only the first non-recycled match is adjusted.
                        Coding cod = dbCon.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                        if (cod != null)
                        {
                            // The debit is checked first, so a line that carries both a debit and
                            // a credit has only its debit applied.
                            if (item.AccountingDocDetail_DebtorAmount != null)
                            {
                                cod.Coding_Remained -= item.AccountingDocDetail_DebtorAmount ?? 0;
                            }
                            else if (item.AccountingDocDetail_CreditorAmount != null)
                            {
                                cod.Coding_Remained += item.AccountingDocDetail_CreditorAmount ?? 0;
                            }
                        }





                    }

                    // Errors are caught inside this method and reported; the caller then keeps the loan.
                    dbCon.SubmitChanges();


                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Returning false tells M_item_delete_Click to leave the loan in place.
                return false;
            }
            // True is also returned when no document was found, so the caller goes on to delete
            // the loan.
            return true;
        }
    }

    /// <summary>
    /// Captions of the message boxes, in the program's current language.
    /// </summary>
    public static class csLanguegeMassege
    {
        /// <summary>
        /// The caption "Message".
        /// </summary>
        public static string Message
        {
            // Every read creates a fresh language manager and looks up the key Header.Message,
            // with the Persian text as the second argument.
            get { return new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Header.Message", "پیام"); }
        }
    }
}
