/*
 * Lists payroll staff whose advance accounting code has a negative balance for a chosen Persian
 * month, lets the user filter that list, prints it, and writes it out as a bank transfer file in
 * one of two fixed-width layouts. The constructor loads people who have an account number and the
 * employer groups, fills the group combo, and then either selects a default month and loads, or
 * leaves the month choice to Setoption when flagisForlag is set. firstLoadPersonal rebuilds Source
 * from the database. SearchPerson narrows Source by name, number, GNAME and group into SourceTemp.
 * PrintSet and SetFilebank read only SourceTemp, so they print or export whatever subset is on
 * screen. Changing the month reloads Source and then reapplies the filters, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using System.Data.Linq;
using System.Globalization;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.DataVisualization.Charting;
using Stimulsoft.Report.Export;
using Stimulsoft.Report;
using ReportPayroll.PrintPayroll;
using Report.FolderReportUserControls;
using DevExpress.Xpf.Charts;
using Report.Class;
using MoreLinq;
using System.IO;
using Microsoft.Win32;
using SharedDLL;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportBankFile.xaml
    /// </summary>
    public partial class ReportBankFile : UserControl
    {

        bool orderType = true;
        /// <summary>
        /// Every row loaded for the selected month, before any screen filter; replaced by
        /// firstLoadPersonal and never filtered in place.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        /// <summary>
        /// The subset currently on screen; PrintSet and SetFilebank read this list, so it must be
        /// refreshed by SearchPerson or firstLoadPersonal before either runs.
        /// </summary>
        List<PersonalTableNew> SourceTemp = new List<PersonalTableNew>();
        List<PersonalTableNew> ListPerson = new List<PersonalTableNew>();

        /// <summary>
        /// Loaded once in the constructor with only people whose PERSONAL_A1NUMBER is neither null
        /// nor empty; firstLoadPersonal joins bills against it.
        /// </summary>
        List<PayRollPersonal> Persons = new List<PayRollPersonal>();
        /// <summary>
        /// Non-recycled Coding rows, reloaded on each firstLoadPersonal and searched by
        /// Coding_Coding to find a person's advance balance.
        /// </summary>
        List<Coding> AdvancedPay = new List<Coding>();
        List<Customer> CustomerAll = new List<Customer>();
        /// <summary>
        /// Persian calendar used for the default month and for the day and year in the first bank
        /// file's name.
        /// </summary>
        PersianCalendar ptc = new PersianCalendar();
        /// <summary>
        /// Employer groups, loaded once; they fill cmbGroupname and supply EmployeGroupName for
        /// each row.
        /// </summary>
        List<PayRollEmployerGroup> allemploygroup = new List<PayRollEmployerGroup>();
        /// <summary>
        /// When true, the constructor skips its default month and Setoption selects the month from
        /// idEdite instead.
        /// </summary>
        Boolean flagisForlag = false;
        bool flagTypeEdite = false;
        /// <summary>
        /// In the flagisForlag mode this is read as a 1-based month number, not a record id.
        /// </summary>
        public int idEdite = 0;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Code passed to GetPrintFile to fetch the print layouts shown under ButtonPrint.
        /// </summary>
        int atf = 1001;
        /// <summary>
        /// The database context stays open for the whole constructor, including the first
        /// firstLoadPersonal call, which opens its own context as well.
        /// </summary>
        public ReportBankFile(Boolean _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {
            using (Asan_dbAsan7 asan = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {

                idEdite = _idEdite;
                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;
                // Must run before any combo box is touched, because the named controls exist only
                // after it.
                InitializeComponent();

                // Filtering here means a person without an account number never reaches the join
                // in firstLoadPersonal, so every exported record has an account number.
                Persons = asan.PayRollPersonals.Where(w => w.PERSONAL_A1NUMBER != null).Where(w => w.PERSONAL_A1NUMBER != "").ToList();
                allemploygroup = new List<PayRollEmployerGroup>();
                allemploygroup = asan.PayRollEmployerGroups.ToList();
                cmbGroupname.Items.Clear();
                // The first item means all groups and has no Tag; SearchPerson treats any index
                // below 1 as no group filter, so real groups start at index 1 with their ID in
                // Tag.
                ComboBoxItem cmbitem = new ComboBoxItem();
                cmbitem.Content = Lang.ChangLanguage("General.Allin", "همه");
                cmbGroupname.Items.Add(cmbitem);
                foreach (var item in allemploygroup)
                {
                    ComboBoxItem cmbitem32 = new ComboBoxItem();
                    cmbitem32.Content = item.EmployerGroup_Name;
                    cmbitem32.Tag = item.ID;
                    cmbGroupname.Items.Add(cmbitem32);

                }
                if (!flagisForlag)
                {
                    cmbGroupname.SelectedIndex = 0;
                    int mah = ptc.GetMonth(DateTime.Now.Date);
                    // Today's Persian month minus 2 gives the index of the previous month, because
                    // firstLoadPersonal reads index + 1 as the month: in month 5 the index is 3,
                    // read as month 4. In month 1 the index is -1, which clears the selection, and
                    // firstLoadPersonal returns without loading.
                    ComboBoxTypePrintDay.SelectedIndex = mah - 2;
                    firstLoadPersonal();
                }
                // Called in both modes; it does nothing unless flagisForlag is set.
                Setoption();
            }

        }
        #region seroaii
        /// <summary>
        /// Does the first load for the flagisForlag mode, where the month comes from idEdite, and
        /// also applies the search filters, which the default mode does not do at construction.
        /// </summary>
        public void Setoption()
        {
            try
            {

                if (flagisForlag == false)
                {

                }
                else
                {
                    cmbGroupname.SelectedIndex = 0;
                    int mah = idEdite;
                    // idEdite 7 selects index 6, which firstLoadPersonal reads back as month 7.
                    ComboBoxTypePrintDay.SelectedIndex = mah - 1;
                    firstLoadPersonal();
                    // Must follow firstLoadPersonal, since it filters the Source that load has
                    // just built.
                    SearchPerson();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds SourceTemp and ListPerson from Source using three text boxes, cmbGNAME and
        /// cmbGroupname, then shows the result with its positive-amount total and count. Each of
        /// the eight branches is one combination of text filter present or absent, GNAME chosen or
        /// not, and group chosen or not.
        /// </summary>
        private void SearchPerson()
        {
            try
            {

                // The string-based Where binds @0, @1 and @2 to the personal-number, family and
                // name boxes in that fixed order, so each fragment keeps its own index even when
                // the others are absent.
                string pm = AutoCompleteBoxPersonal.Text == String.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string fm = AutoCompleteBoxFamily.Text == String.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                // The joiner goes between the personal-number and family fragments only when both
                // are present.
                string addd = pm == String.Empty || fm == String.Empty ? "" : " && ";
                string nm = AutoCompleteBoxName.Text == String.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // Concatenation binds tighter than ==, and the conditional operator is evaluated
                // last, so this reads as: no joiner if the first part or the name fragment is
                // empty. With only family and name typed, rm becomes "PERSONAL_FAMILY.Contains(@1)
                // && PERSONAL_NAME.Contains(@2)".
                string addd2 = pm + addd + fm == String.Empty || nm == String.Empty ? "" : " && ";
                string rm = pm + addd + fm + addd2 + nm;
                // An empty rm means no text was typed; the else branch below then filters without
                // the string predicate.
                if (rm != String.Empty)
                {
                    // Index 0 of cmbGNAME means no GNAME filter; otherwise PERSONAL_GNAME must
                    // equal the selected item's Content text exactly.
                    if (cmbGNAME.SelectedIndex > 0)
                    {
                        // An index below 1, meaning all groups or nothing selected, skips the
                        // group filter; otherwise the selected item's Tag is parsed as the group
                        // ID and compared with EmployeGroupId.
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            var allperon = Source.Where(w => w.PERSONAL_GNAME == ((cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString()))
                                 .AsQueryable().Where(rm, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                            lstPersonalList.ItemsSource = allperon;
                            // Only positive amounts are summed, and the text uses group separators
                            // ("n0"), unlike the zero-padded text firstLoadPersonal writes into
                            // the same box.
                            txtCheckAmount.Text = allperon.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");
                            txtCount.Text = "N " + allperon.Count.ToString();
                            // ListPerson and SourceTemp now share one new list, so the print and
                            // export work on exactly what the list box shows.
                            ListPerson = allperon;
                            SourceTemp = allperon;
                        }
                        else
                        {
                            var allperon = Source.
                                  Where(w => w.PERSONAL_GNAME == ((cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString())
                                  && w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).AsQueryable().Where(rm, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                            lstPersonalList.ItemsSource = allperon;
                            txtCheckAmount.Text = allperon.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");
                            txtCount.Text = "N " + allperon.Count.ToString();
                            ListPerson = allperon;
                            SourceTemp = allperon;
                        }
                    }
                    else
                    {
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            var allperon = Source.AsQueryable().Where(rm, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                            lstPersonalList.ItemsSource = allperon;
                            txtCheckAmount.Text = allperon.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");
                            txtCount.Text = "N " + allperon.Count.ToString();
                            ListPerson = allperon;
                            SourceTemp = allperon;
                        }
                        else
                        {
                            var allperon = Source.Where(w => w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).AsQueryable().Where(rm, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                            lstPersonalList.ItemsSource = allperon;
                            txtCheckAmount.Text = allperon.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");
                            txtCount.Text = "N " + allperon.Count.ToString();
                            ListPerson = allperon;
                            SourceTemp = allperon;
                        }

                    }

                }
                else
                {
                    if (cmbGNAME.SelectedIndex > 0)
                    {
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            var allperon = Source.Where(w => w.PERSONAL_GNAME == ((cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString())).ToList();
                            lstPersonalList.ItemsSource = allperon;
                            txtCheckAmount.Text = allperon.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");
                            txtCount.Text = "N " + allperon.Count.ToString();
                            ListPerson = allperon;
                            SourceTemp = allperon;
                        }
                        else
                        {
                            var allperon = Source.
                                   Where(w => w.PERSONAL_GNAME == ((cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString())
                                   && w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).ToList();
                            lstPersonalList.ItemsSource = allperon;
                            txtCheckAmount.Text = allperon.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");
                            txtCount.Text = "N " + allperon.Count.ToString();
                            ListPerson = allperon;
                            SourceTemp = allperon;
                        }


                    }
                    else
                    {
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            // With no filter at all, ListPerson and SourceTemp point at Source
                            // itself rather than a copy; SetFilebank's later reassignment of
                            // SourceTemp builds a new list and leaves Source intact.
                            lstPersonalList.ItemsSource = Source;
                            txtCheckAmount.Text = Source.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");

                            txtCount.Text = "N " + Source.Count.ToString();
                            ListPerson = Source;
                            SourceTemp = Source;
                        }
                        else
                        {
                            var allperon = Source.Where(w => w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).AsQueryable().ToList();
                            lstPersonalList.ItemsSource = allperon;
                            txtCheckAmount.Text = allperon.Where(w => w.ADVANCED_AMONT > 0).Sum(w => w.ADVANCED_AMONT.Value).ToString("n0");
                            txtCount.Text = "N " + allperon.Count.ToString();
                            ListPerson = allperon;
                            SourceTemp = allperon;
                        }

                    }

                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This rebuilds Source for the selected month. It keeps people who have a payroll bill in
        /// that month of the configured year and whose advance coding has a negative balance. It
        /// then writes the zero-padded total and count to the boxes.
        /// </summary>
        private void firstLoadPersonal()
        {
            try
            {
                using (Asan_dbAsan7 asan = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    Source = new List<PersonalTableNew>();
                    ListPerson = new List<PersonalTableNew>();
                    ConvertorDateAndTime c = new ConvertorDateAndTime();

                    List<PayRollBill> billpayroll = new List<PayRollBill>();
                    // With no month selected it returns after Source and ListPerson are emptied
                    // but before the list box and text boxes are updated, so the screen keeps
                    // showing the previous data.
                    if (ComboBoxTypePrintDay.SelectedIndex == -1)
                    {
                        return;
                    }

                    // The year comes from config row 1, with a null value read as 0. If that row
                    // is missing, FirstOrDefault gives null, the member access throws, and the
                    // catch below reports it.
                    int year = asan.PayRollConfigs.Where(p => p.PayRollConfig_ID == 1).FirstOrDefault().PayRollConfig_Value ?? 0;
                    PersianCalendar pc = new PersianCalendar();

                    // ToList pulls every bill into memory first, so the PersianCalendar calls run
                    // in .NET rather than in the query. A bill with no BILL_MONTH is dated to now,
                    // and the month must equal the selected index + 1.
                    billpayroll = asan.PayRollBills.ToList().Where(w => pc.GetMonth(w.BILL_MONTH ?? DateTime.Now) == ComboBoxTypePrintDay.SelectedIndex + 1 && pc.GetYear(w.BILL_MONTH ?? DateTime.Now) == year && (w.BILL_Recycle == false || w.BILL_Recycle == null)).ToList();//قبض حقوقی
                    AdvancedPay = asan.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();// پیش پرداخت         
                    CustomerAll = asan.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();// مشتری


                    var clearcycle = asan.PayRollClearCycles.ToList();
                    // The join uses Persons, which holds only people with a non-empty account
                    // number, so anyone without one never appears. A person with several bills in
                    // the month appears once, with the first bill's figures.
                    var allpersonal = billpayroll.Join(Persons, b => b.PERSONALID, p => p.PERSONALID, (b, p) => new
                    {
                        PERSONALID = p.PERSONALID,
                        PERSONAL_NAME = p.PERSONAL_NAME,
                        PERSONAL_NPERSSONAL = p.PERSONAL_NPERSSONAL,
                        PERSONAL_FAMILY = p.PERSONAL_FAMILY,
                        PERSONAL_GNAME = p.PERSONAL_GNAME,
                        PERSONAL_EmployeGroup = p.PERSONAL_EmployeGroup,
                        PERSONAL_SematJob = p.PERSONAL_SematJob,
                        PERSONAL_A1NUMBER = p.PERSONAL_A1NUMBER,
                        BILL_NPAYMENT = b.BILL_NPAYMENT,
                        BILL_DEDUCTIONS = b.BILL_DEDUCTIONS,
                        BILL_NOMOUNTH = b.BILL_NOMOUNTH,
                        BILL_INSLOANS = b.BILL_INSLOANS,
                        Customer_ID = p.Customer_ID,
                    }).DistinctBy(x => x.PERSONALID);

                    foreach (var item in allpersonal)
                    {
                        string maponame = "";
                        // The path to a person's balance is person to customer by Customer_ID
                        // (null becomes 0), then customer to coding by Customer_Coding, taking the
                        // first match at each step.
                        Customer advancesdCu = CustomerAll.Where(w => w.Customer_ID == (item.Customer_ID ?? 0)).FirstOrDefault();// از مشتری کدینگ حسابداری را میابیم
                        Coding advancedPayv = advancesdCu == null ? null : AdvancedPay.Where(w => w.Coding_Coding == advancesdCu.Customer_Coding).FirstOrDefault(); // از کدینگ مورد نظر کدینگ  حسابداری را میابیم
                        // maponame stays empty when the person has no group or the group ID is not
                        // found.
                        if (item.PERSONAL_EmployeGroup != null)
                        {
                            PayRollEmployerGroup allemper = allemploygroup.Where(w => w.ID == (item.PERSONAL_EmployeGroup ?? 0)).FirstOrDefault();
                            if (allemper != null)
                            {
                                maponame = allemper.EmployerGroup_Name;
                            }
                        }

                        if (advancedPayv != null)
                        {
                            // Only a negative remainder qualifies; a null Coding_Remained compares
                            // as false and is skipped. The sign is flipped, so a remainder of
                            // -2,500,000 becomes ADVANCED_AMONT 2,500,000.
                            if (advancedPayv.Coding_Remained < 0)
                            {

                                // کدینگ مشتری حسابداری برابر با رکورد جدول حقوق و دستمزد مورد نظر ما باشد
                                Source.Add(new PersonalTableNew()
                                {
                                    PERSONALID = item.PERSONALID,
                                    PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                    PERSONAL_NAME = item.PERSONAL_NAME,
                                    PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                                    PERSONAL_GNAME = item.PERSONAL_GNAME,
                                    PERSONAL_A1NUMBER = item.PERSONAL_A1NUMBER,
                                    BILL_NPAYMENT = item.BILL_NPAYMENT,
                                    BILL_DEDUCTIONS = item.BILL_DEDUCTIONS,
                                    BILL_NOMOUNTH = item.BILL_NOMOUNTH,
                                    BILL_INSLOANS = item.BILL_INSLOANS,
                                    EmployeGroupId = item.PERSONAL_EmployeGroup,
                                    EmployeGroupName = maponame,
                                    PERSONAL_SematJob = item.PERSONAL_SematJob,
                                    ADVANCED_AMONT = (advancedPayv != null ? advancedPayv.Coding_Remained ?? 0 : 0) * -1
                                });
                            }
                        }
                    }

                    // Every row carries the selected month's display text as LOAN_DESCRIPTION.
                    for (int i = 0; i < Source.Count; i++)
                    {
                        Source[i].LOAN_DESCRIPTION = (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content.ToString();
                    }
                    lstPersonalList.ItemsSource = Source;
                    ListPerson = Source;
                    // Each row built above has ADVANCED_AMONT set, so .Value is safe here; the
                    // total is rounded to whole units before padding.
                    decimal amount = Math.Round(Source.Sum(w => w.ADVANCED_AMONT.Value), 0);

                    // Pads the total to 15 characters: 2,500,000 has 7 digits, lands in the
                    // below-10,000,000 branch, gets 8 zeros and becomes "000000002500000". A total
                    // of 15 or more digits matches no branch and the box keeps its previous text.
                    if (amount < 10) txtCheckAmount.Text = "00000000000000" + amount;
                    else if (amount < 100) txtCheckAmount.Text = "0000000000000" + amount;
                    else if (amount < 1000) txtCheckAmount.Text = "000000000000" + amount;
                    else if (amount < 10000) txtCheckAmount.Text = "00000000000" + amount;
                    else if (amount < 100000) txtCheckAmount.Text = "0000000000" + amount;
                    else if (amount < 1000000) txtCheckAmount.Text = "000000000" + amount;
                    else if (amount < 10000000) txtCheckAmount.Text = "00000000" + amount;
                    else if (amount < 100000000) txtCheckAmount.Text = "0000000" + amount;
                    else if (amount < 1000000000) txtCheckAmount.Text = "000000" + amount;
                    else if (amount < 10000000000) txtCheckAmount.Text = "00000" + amount;
                    else if (amount < 100000000000) txtCheckAmount.Text = "0000" + amount;
                    else if (amount < 1000000000000) txtCheckAmount.Text = "000" + amount;
                    else if (amount < 10000000000000) txtCheckAmount.Text = "00" + amount;
                    else if (amount < 100000000000000) txtCheckAmount.Text = "0" + amount;

                    // The head count is padded to 10 digits, so 37 becomes "0000000037". The first
                    // bank format pads its header count and total the same way.
                    if (Source.Count < 10) txtCount.Text = "000000000" + Source.Count;
                    else if (Source.Count < 100) txtCount.Text = "00000000" + Source.Count;
                    else if (Source.Count < 1000) txtCount.Text = "0000000" + Source.Count;
                    else if (Source.Count < 10000) txtCount.Text = "000000" + Source.Count;
                    else if (Source.Count < 100000) txtCount.Text = "00000" + Source.Count;
                    else if (Source.Count < 1000000) txtCount.Text = "0000" + Source.Count;
                    else if (Source.Count < 10000000) txtCount.Text = "000" + Source.Count;
                    else if (Source.Count < 100000000) txtCount.Text = "00" + Source.Count;
                    else if (Source.Count < 1000000000) txtCount.Text = "0" + Source.Count;
                    // Until SearchPerson runs, the print and export use the whole unfiltered list.
                    SourceTemp = Source;
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Blocks any typed text that Convert.ToInt32 cannot parse: the FormatException marks the
        /// input handled, so only digit keystrokes reach the box.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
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

        private void cmbGNAME_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Reapplies all filters over the in-memory Source; nothing is reloaded from the
                // database.
                SearchPerson();
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbGroupname_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                SearchPerson();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ComboBoxTypePrintDay_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The reload must come first, because SearchPerson filters the Source this call
                // rebuilds for the new month.
                firstLoadPersonal();
                SearchPerson();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbBankList_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds one ClassBill per positive amount in SourceTemp and a header object with the
        /// total, print date, month and title. The sender Button's Tag picks the layout passed to
        /// csPrintPreparePayroll.PrintSet.
        /// </summary>
        public void PrintSet(object sender, RoutedEventArgs e)
        {
            try
            {

                using (Asan_dbAsan7 asan = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollCompany company = asan.PayRollCompanies.FirstOrDefault();
                    System.Collections.Generic.List<ClassBill> CbList = new System.Collections.Generic.List<ClassBill>();


                    for (int i = 0; i < SourceTemp.Count; i++)
                    {
                        if ((SourceTemp[i].ADVANCED_AMONT ?? 0) > 0)
                        {
                            ClassBill cb = new ClassBill();
                            // The decimal amount is turned into text and parsed back into a double
                            // for ClassBill.
                            cb.BILL_NPAYMENT = double.Parse((SourceTemp[i].ADVANCED_AMONT ?? 0).ToString());
                            cb.namefamily = SourceTemp[i].PERSONAL_NAME + " " + SourceTemp[i].PERSONAL_FAMILY;
                            cb.AccountNumber = SourceTemp[i].PERSONAL_A1NUMBER;
                            CbList.Add(cb);
                        }
                    }
                    PersonProfileClassPrint personprofileclasspricnt = new PersonProfileClassPrint();
                    // The header total sums every row of SourceTemp, not only the positive ones
                    // counted into CbList.
                    personprofileclasspricnt.DoubleValu1 = double.Parse(SourceTemp.Sum(p => p.ADVANCED_AMONT.Value).ToString());
                    personprofileclasspricnt.PrintDate = DateTime.Now;
                    // Month is filled only when the index is above 0, so index 0 as well as no
                    // selection leaves it null.
                    personprofileclasspricnt.Month = ComboBoxTypePrintDay.SelectedIndex > 0 ? (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content.ToString() : null;
                    // The title is the localized PayRoll.Payroll text, then the group name unless
                    // "all" is selected, then the company's Persian name.
                    personprofileclasspricnt.string1 = Lang.ChangLanguage("PayRoll.Payroll", "لیست حقوق") + " " + ((cmbGroupname.SelectedItem as ComboBoxItem).Content.ToString() != Lang.ChangLanguage("General.Allin", "همه") ? (cmbGroupname.SelectedItem as ComboBoxItem).Content.ToString() : "") + " " + company.COMPANY_CNAMEPERSIAN;
                    // The sender must be a Button with a Tag; ButtonPrint_Click always passes one
                    // of the drop-down buttons.
                    string ordertype = (sender as Button).Tag.ToString();
                    csPrintPreparePayroll print = new csPrintPreparePayroll();
                    print.PrintSet(ordertype, CbList, personprofileclasspricnt);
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
                // Nothing is printed until ButtonPrint_Loaded has filled the drop-down with at
                // least one layout button.
                if ((ButtonPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
                {
                    // The clicked drop-down button's Tag is used; the main button uses the first's
                    // Tag.
                    Button btn = (stpPrint.Children.Contains(sender as UIElement) ? sender : stpPrint.Children[0]) as Button;
                    // Only the sender's Tag is read by PrintSet, so the event arguments can be
                    // null.
                    PrintSet(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the on-screen subset to a bank file in the folder the user picks. cmbBankList
        /// index 0 selects a header-plus-fixed-record ".pay" layout, and index 1 selects a ".txt"
        /// layout whose header comes from the text boxes.
        /// </summary>
        public void SetFilebank()
        {
            try
            {
                // Drops zero and negative amounts for good from the current subset, and does so
                // before the dialog, so it happens even when the user cancels. Source is
                // untouched.
                SourceTemp = SourceTemp.Where(w => w.ADVANCED_AMONT > 0).ToList();
                System.Windows.Forms.FolderBrowserDialog fa = new System.Windows.Forms.FolderBrowserDialog();
                // The dialog result is ignored; a cancel is detected by the still-empty
                // SelectedPath instead.
                fa.ShowDialog();
                if (fa.SelectedPath != "")
                {
                    // A bank index other than 0 or 1 writes no file, yet the success message below
                    // still shows.
                    if (cmbBankList.SelectedIndex == 0)
                    {
                        // The month number comes from the month item's Tag, not from its index,
                        // and is padded to two digits, so Tag "7" gives "07".
                        int month = int.Parse((ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Tag.ToString());
                        string month2 = "";
                        if (month < 10)
                        {
                            month2 = "0" + month.ToString();
                        }
                        else
                        {
                            month2 = month.ToString();
                        }
                        string day = "";

                        int day2 = ptc.GetDayOfMonth(DateTime.Now.Date);
                        if (day2 < 10)
                        {
                            day = "0" + day2.ToString();
                        }
                        else
                        {
                            day = day2.ToString();
                        }

                        // The name is "ELFL", then the four-digit Persian year, the two-digit
                        // month and the two-digit Persian day of today, then ".pay". An existing
                        // file of that name is overwritten.
                        string filename = "ELFL" + ptc.GetYear(DateTime.Now.Date) + month2 + day + ".pay";
                        // Encoding.Default writes in the system's ANSI code page.
                        StreamWriter sw = new StreamWriter(fa.SelectedPath + "\\" + filename, false, Encoding.Default);
                        // The header is the count padded to 10 digits followed directly by the
                        // total padded to 15 digits, both taken from the records written below.
                        string valuse1 = SourceTemp.Count.ToString("D10") + Math.Round(SourceTemp.Sum(w => w.ADVANCED_AMONT.Value), 0).ToString("000000000000000");
                        sw.WriteLine(valuse1);
                        for (int i = 0; i < SourceTemp.Count; i++)
                        {
                            // Each record is the account number as stored (unpadded), the amount
                            // padded to 15 digits as in firstLoadPersonal, then a fixed run of
                            // zeros and a fixed run of spaces. 2,500,000 is written as
                            // "000000002500000".
                            decimal amount = Math.Round(SourceTemp[i].ADVANCED_AMONT.Value, 0);
                            string strmount = "";
                            if (amount < 10) strmount = "00000000000000" + amount;
                            else if (amount < 100) strmount = "0000000000000" + amount;
                            else if (amount < 1000) strmount = "000000000000" + amount;
                            else if (amount < 10000) strmount = "00000000000" + amount;
                            else if (amount < 100000) strmount = "0000000000" + amount;
                            else if (amount < 1000000) strmount = "000000000" + amount;
                            else if (amount < 10000000) strmount = "00000000" + amount;
                            else if (amount < 100000000) strmount = "0000000" + amount;
                            else if (amount < 1000000000) strmount = "000000" + amount;
                            else if (amount < 10000000000) strmount = "00000" + amount;
                            else if (amount < 100000000000) strmount = "0000" + amount;
                            else if (amount < 1000000000000) strmount = "000" + amount;
                            else if (amount < 10000000000000) strmount = "00" + amount;
                            else if (amount < 100000000000000) strmount = "0" + amount;

                            string text1 = "00000000000000000";
                            string text2 = "                              ";
                            string final = SourceTemp[i].PERSONAL_A1NUMBER + strmount + text1 + text2;
                            sw.WriteLine(final);
                        }
                        // Closing flushes the buffered lines to disk.
                        sw.Close();
                    }
                    else if (cmbBankList.SelectedIndex == 1)
                    {
                        // The file name is today's short date in the current culture with the
                        // slashes removed, plus ".txt".
                        string today = DateTime.Now.Date.ToShortDateString().Replace("/", "");
                        StreamWriter sw = new StreamWriter(fa.SelectedPath + "\\" + today + ".txt", false, Encoding.Default);
                        // The header is four fields separated by spaces. Count, account number and
                        // check number are copied from the boxes as shown, while the amount box is
                        // parsed as a double, which drops its zero padding or group separators:
                        // "000000002500000" is written as 2500000.
                        string valuse1 = txtCount.Text + " " + txtAccountNumber.Text + " " + double.Parse(txtCheckAmount.Text) + " " + txtCheckNumber.Text;
                        sw.WriteLine(valuse1);
                        for (int i = 0; i < SourceTemp.Count; i++)
                        {
                            if ((SourceTemp[i].ADVANCED_AMONT ?? 0) > 0)
                            {
                                // The account number is widened to 10 characters by inserting
                                // zeros after its first character. "1234-5" has 6 characters, gets
                                // 4 zeros and becomes "10000234-5". A number of 10 or more
                                // characters gets no zeros.
                                int countinsert = 10 - SourceTemp[i].PERSONAL_A1NUMBER.Length;
                                string insertchar = "";
                                for (int a = 0; a < countinsert; a++)
                                {
                                    insertchar += "0";
                                }
                                // The amount is left-padded with zeros to 14 digits: 2,500,000 has
                                // 7 digits and gets 7 zeros, giving "00000002500000". An amount of
                                // 14 or more digits gets no zeros.
                                int spaceinsert = 14;
                                decimal amount = Math.Round(SourceTemp[i].ADVANCED_AMONT.Value, 0);

                                int spaceinsert2 = spaceinsert - amount.ToString().Length;
                                string insertchar2 = "";
                                for (int a = 0; a < spaceinsert2; a++)
                                {
                                    insertchar2 += "0";
                                }
                                // The record is the first character of the account number, the
                                // inserted zeros, the rest of the account number, and then the
                                // padded amount, with no separators.
                                string final = SourceTemp[i].PERSONAL_A1NUMBER.Substring(0, 1) + insertchar + SourceTemp[i].PERSONAL_A1NUMBER.Substring(1) + insertchar2 + Math.Round(SourceTemp[i].ADVANCED_AMONT.Value, 0);
                                sw.WriteLine(final);
                            }
                        }
                        sw.Close();
                    }
                    // Shown after either branch, and also when no branch matched.
                    System.Windows.MessageBox.Show("فایل تهیه گردید", "", MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.OK, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ButtonInsertFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetFilebank();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void UserControl_Loaded_2(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs on every text change, filtering the in-memory Source again with the current
                // boxes and combos.
                SearchPerson();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region مربوط به مبلغ کل
        /// <summary>
        /// Reformats a numeric box on each key release. It parses the text with thousands
        /// separators allowed, writes it back grouped in fa-IR format, and moves the caret to the
        /// end so typing can continue. A parse failure shows a message box rather than going
        /// through ClassExceptions.
        /// </summary>
        private void Txtformat_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text != "")
                {
                    System.Globalization.CultureInfo nf = new System.Globalization.CultureInfo("fa-IR");
                    double valuses = System.Double.Parse((sender as TextBox).Text, System.Globalization.NumberStyles.AllowThousands);
                    (sender as TextBox).Text = string.Format(nf, "{0:N0}", new object[] { valuses });
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }
        }




        /// <summary>
        /// Lets through digits, "/" and "." and blocks any other typed text.
        /// </summary>
        private void txtCheckNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int i;
            if (!int.TryParse(e.Text, out i) && e.Text != "/" && e.Text != ".")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets through digits and "-" and blocks any other typed text.
        /// </summary>
        private void txtCheckNumber1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int i;
            if (!int.TryParse(e.Text, out i) && e.Text != "-")
            {
                e.Handled = true;
            }
        }
        #endregion
        private void ButtonPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The panel is cleared first, so a repeated Loaded event rebuilds the list instead
                // of appending duplicates.
                stpPrint.Children.Clear();
                // The drop-down buttons come from the print-file list registered under code 1001.
                // Each is wired to ButtonPrint_Click, and that handler prints with the clicked
                // button's Tag.
                List<csReportFilePrint> table = new GetPrintPayroll().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in table)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (System.Windows.Controls.Button btn in stpPrint.Children)
                {
                    btn.Click += ButtonPrint_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
