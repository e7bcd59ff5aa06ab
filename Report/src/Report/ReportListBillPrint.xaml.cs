/*
 * Builds a list of one month's payroll bills joined with personnel records and customer balances.
 * The user can narrow it by personnel number, family name, name, a GNAME value and employer group,
 * and print the rows through a Stimulsoft report template. The month combo's index plus one is the
 * Persian month number used for the bill query. firstLoadPersonal fills Source from the database,
 * SearchPerson filters Source into ListPerson and the list view, and PrintSet turns ListPerson or
 * the selected rows into ClassBill objects. When constructed with the flag set, no rows load until
 * Setoption runs or a month is picked from the dropdown.
 */
using Microsoft.Win32;
using DataBase;
using DataBase.Class;
using Report.Class;
using Report.FolderReportUserControls;
using SharedDLL;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Stimulsoft.Report.Dictionary;
using System.Data.Linq;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportListBillPrint.xaml
    /// </summary>
    public partial class ReportListBillPrint : UserControl
    {
        #region Construct
        /// <summary>
        /// Sort direction for the next cmbSort1 sort: true gives descending, and it flips after
        /// each sort.
        /// </summary>
        bool orderType = true;
        /// <summary>
        /// All rows for the selected month, rebuilt by firstLoadPersonal. Every filter in
        /// SearchPerson starts from this list, so filters never stack on an earlier result.
        /// </summary>
        List<Class.PersonalTableNew> Source = new List<Class.PersonalTableNew>();
        /// <summary>
        /// The rows currently shown after filtering; print-all reads from this list. It is the very
        /// same list object as Source when no filter applies.
        /// </summary>
        List<Class.PersonalTableNew> ListPerson = new List<Class.PersonalTableNew>();
        /// <summary>
        /// Every personnel record, reloaded on each month load and joined with that month's bills
        /// by PERSONALID.
        /// </summary>
        List<PayRollPersonal> Persons = new List<PayRollPersonal>();

        /// <summary>
        /// Non-recycled customers; a person's Customer_ID picks the balance stored as
        /// ADVANCED_AMONT.
        /// </summary>
        List<Customer> AdvancedPay = new List<Customer>();

        /// <summary>
        /// Persian calendar used to turn the month index and the current year into dates, and to
        /// print the year.
        /// </summary>
        PersianCalendar ptc = new PersianCalendar();
        DateTime endDate = DateTime.Now;
        /// <summary>
        /// When true the constructor leaves the month unselected, and Setoption later picks it from
        /// idEdite.
        /// </summary>
        bool flagisForlag = false;

        bool flagTypeEdite = false;
        /// <summary>
        /// Read by Setoption as a 1-based month number: idEdite 3 selects month index 2.
        /// </summary>
        public int idEdite = 0;
        List<PayRollEmployerGroup> allemploygroup = new List<PayRollEmployerGroup>();
        /// <summary>
        /// Loads employer groups into cmbGroupname with a leading catch-all item at index 0, which
        /// SearchPerson treats as no group filter. Without the flag it also selects a month and
        /// loads its rows at once.
        /// </summary>
        public ReportListBillPrint(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {
            // This context lives only for the group query; firstLoadPersonal opens its own.
            using (Gartevel_dbGartevel7 workshopItem = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                idEdite = _idEdite;

                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;
                // InitializeComponent creates the named controls, so it must run before any combo
                // box below is touched.
                InitializeComponent();

                allemploygroup = new List<PayRollEmployerGroup>();
                allemploygroup = workshopItem.PayRollEmployerGroups.ToList();
                // Cleared before adding so the catch-all item sits at index 0.
                cmbGroupname.Items.Clear();

                ComboBoxItem cmbItemNone = new ComboBoxItem();
                cmbItemNone.Content = "همه";

                cmbGroupname.Items.Add(cmbItemNone);


                foreach (PayRollEmployerGroup item in allemploygroup)
                {
                    ComboBoxItem cmbItem = new ComboBoxItem();
                    cmbItem.Content = item.EmployerGroup_Name;
                    // Tag holds the group ID; SearchPerson parses it back with int.Parse and
                    // compares it with EmployeGroupId.
                    cmbItem.Tag = item.ID;
                    cmbGroupname.Items.Add(cmbItem);
                }

                if (!flagisForlag)
                {
                    cmbGroupname.SelectedIndex = 0;
                    int month = ptc.GetMonth(DateTime.Now.Date);
                    // The combo index is the month number minus one, so month - 2 selects the
                    // month before the current Persian month. For example, month 5 gives index 3,
                    // which is month 4. In month 1 this gives -1, which leaves no month selected.
                    ComboBoxTypePrintDay.SelectedIndex = month - 2;
                    firstLoadPersonal();
                }
            }
        }
        /// <summary>
        /// Acts only when constructed with the flag: it selects the catch-all group, selects month
        /// idEdite, then loads and filters. Because ComboBoxTypePrintDay_DropDownClosed calls it
        /// first, with the flag set the month is set back to idEdite on every dropdown close.
        /// </summary>
        public void Setoption()
        {
            try
            {
                if (flagisForlag)
                {
                    cmbGroupname.SelectedIndex = 0;
                    int index = idEdite;
                    ComboBoxTypePrintDay.SelectedIndex = index - 1;
                    firstLoadPersonal();
                    SearchPerson();
                }
            }
            catch (Exception exc)
            {
                // Errors go to ClassExceptions and are not rethrown, so callers carry on after a
                // failure.
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion construct

        #region Method

        /// <summary>
        /// Rebuilds Source for month ComboBoxTypePrintDay.SelectedIndex + 1. It loads that month's
        /// non-recycled bills, joins them with all personnel, adds the employer group name and
        /// customer balance, and binds the result. Filters are not reapplied here, so callers that
        /// want them call SearchPerson afterwards.
        /// </summary>
        void firstLoadPersonal()
        {
            try
            {
                using (Gartevel_dbGartevel7 workshopItem = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Reset first, so an early return or failure leaves Source and ListPerson
                    // empty, though the list view keeps its previous ItemsSource until the binding
                    // below.
                    Source = new List<Class.PersonalTableNew>();
                    ListPerson = new List<Class.PersonalTableNew>();
                    ConvertorDateAndTime clsConv = new ConvertorDateAndTime();

                    List<PayRollBill> bills = new List<PayRollBill>();
                    // First day of the selected month in the current Persian year; for example,
                    // index 6 gives month 7, day 1.
                    DateTime d = new DateTime(ptc.GetYear(DateTime.Now), ComboBoxTypePrintDay.SelectedIndex + 1, 1, ptc);
                    DateTime lastMonth = clsConv.GetLastDateOfmonth(d);

                    var billLoan = (from w in workshopItem.PayRollBills
                                    where w.BILL_MONTHNUM <= ComboBoxTypePrintDay.SelectedIndex + 1 &&
                                    (w.BILL_Recycle == false || w.BILL_Recycle == null)
                                    select w).ToList();

                    // -1 means no month is selected; the method returns before reading personnel
                    // or bills.
                    if (ComboBoxTypePrintDay.SelectedIndex == -1)
                        return;
                    Persons = workshopItem.PayRollPersonals.ToList<PayRollPersonal>();

                    // Both branches select the same rows: bills whose BILL_MONTHNUM equals the
                    // month number and whose recycle flag is false or null, plus all non-recycled
                    // customers.
                    if (chkRemindCalcAll.IsChecked == true)
                    {
                        bills = (from w in workshopItem.PayRollBills
                                 where w.BILL_MONTHNUM.Value == ComboBoxTypePrintDay.SelectedIndex + 1 &&
                                 (w.BILL_Recycle == false || w.BILL_Recycle == null)
                                 select w).ToList();

                        AdvancedPay = (from w in workshopItem.Customers
                                       where (w.Customer_Recycle == false || w.Customer_Recycle == null)
                                       select w).ToList();

                    }
                    else
                    {
                        bills = (from w in workshopItem.PayRollBills
                                 where w.BILL_MONTHNUM.Value == ComboBoxTypePrintDay.SelectedIndex + 1 &&
                                 (w.BILL_Recycle == false || w.BILL_Recycle == null)
                                 select w).ToList();

                        AdvancedPay = (from w in workshopItem.Customers
                                       where (w.Customer_Recycle == false || w.Customer_Recycle == null)
                                       select w).ToList();
                    }

                    var clearcycle = workshopItem.PayRollClearCycles.ToList();


                    // In-memory inner join: a bill with no matching person is dropped, and a
                    // person with two bills in the month gets two rows.
                    var FinalBill = from b in bills
                                    join p in Persons on b.PERSONALID equals p.PERSONALID
                                    select new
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
                                        BILL_SPINSURNCE = b.BILL_SPINSURNCE,
                                        Customer_ID = p.Customer_ID
                                    };



                    foreach (var item in FinalBill)
                    {
                        string EmployeGroupname = "";
                        // First customer with the same Customer_ID; when there is none,
                        // ADVANCED_AMONT becomes 0 below.
                        var custumer = AdvancedPay.Where(w => w.Customer_ID == item.Customer_ID).FirstOrDefault();

                        // The group name stays empty when the person has no group or the ID
                        // matches no loaded group.
                        if (item.PERSONAL_EmployeGroup != null)
                        {
                            var emploeyesName = allemploygroup.Where(w => w.ID == item.PERSONAL_EmployeGroup).FirstOrDefault();
                            if (emploeyesName != null)
                            {
                                EmployeGroupname = emploeyesName.EmployerGroup_Name;
                            }
                        }

                        Source.Add(new Class.PersonalTableNew
                        {
                            PERSONALID = item.PERSONALID,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                            PERSONAL_GNAME = item.PERSONAL_GNAME,
                            PERSONAL_A1NUMBER = item.PERSONAL_A1NUMBER,
                            BILL_NPAYMENT = item.BILL_NPAYMENT,
                            BILL_DEDUCTIONS = item.BILL_DEDUCTIONS,
                            BILL_SPINSURNCE = item.BILL_SPINSURNCE,
                            BILL_NOMOUNTH = item.BILL_NOMOUNTH,
                            BILL_INSLOANS = item.BILL_INSLOANS,
                            EmployeGroupId = item.PERSONAL_EmployeGroup,
                            EmployeGroupName = EmployeGroupname,
                            PERSONAL_SematJob = item.PERSONAL_SematJob,
                            ADVANCED_AMONT = custumer == null ? 0 : custumer.Customer_Remained
                        });
                    }

                    // Every row gets the month label text, so LOAN_DESCRIPTION is the same across
                    // the list.
                    for (int i = 0; i < Source.Count; i++)
                    {
                        Source[i].LOAN_DESCRIPTION = (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content.ToString();
                    }
                    lstPersonalList.ItemsSource = Source;
                    // From here ListPerson and Source are the same list object.
                    ListPerson = Source;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        /// <summary>
        /// Builds a string predicate from the three text boxes and applies it, together with the
        /// GNAME and group combo filters, to Source. The result is bound to the list and stored in
        /// ListPerson for printing. Empty boxes add no condition, and when nothing is set Source
        /// itself is shown.
        /// </summary>
        void SearchPerson()
        {
            try
            {
                // Each non-empty box adds a Contains test. The @0, @1 and @2 placeholders bind by
                // position to the values array below, which always holds all three texts so the
                // indexes stay fixed when a box is blank.
                string first = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string second = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string Aand = first == string.Empty || second == string.Empty ? "" : " && ";
                string third = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // + binds tighter than ==, so this tests whether the first two parts together are
                // empty. For example, personnel "12", family blank and name "Ali" give Aand "" and
                // Band " && ". The result is q = "PERSONAL_NPERSSONAL.Contains(@0) &&
                // PERSONAL_NAME.Contains(@2)".
                string Band = first + Aand + second == string.Empty || third == string.Empty ? "" : " && ";

                object[] values = new object[] { AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text };



                string q = first + Aand + second + Band + third;
                if (q != string.Empty)
                    if (cmbGNAME.SelectedIndex > 0)
                    {
                        // Index 0 is the catch-all item, so only index 1 or more filters by the
                        // group ID held in Tag.
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            List<Class.PersonalTableNew> ToList =
                           Source.Where(w => w.PERSONAL_GNAME == (cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString()).AsQueryable().Where(q, values).ToList();
                            lstPersonalList.ItemsSource = ToList;
                            ListPerson = ToList;
                        }
                        else
                        {
                            List<Class.PersonalTableNew> ToList =
                               Source.Where(w => (w.PERSONAL_GNAME == (cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString()) && w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).AsQueryable().Where(q, values).ToList();
                            lstPersonalList.ItemsSource = ToList;
                            ListPerson = ToList;
                        }
                    }
                    else
                    {
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            List<Class.PersonalTableNew> ToList =
                              Source.AsQueryable().Where(q, values).ToList();
                            lstPersonalList.ItemsSource = ToList;
                            ListPerson = ToList;
                        }
                        else
                        {
                            List<Class.PersonalTableNew> ToList =
                              Source.Where(w => w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).AsQueryable().Where(q, values).ToList();
                            lstPersonalList.ItemsSource = ToList;
                            ListPerson = ToList;
                        }
                    }
                else
                {

                    // No text conditions apply, so only the combo filters narrow Source.
                    if (cmbGNAME.SelectedIndex > 0)
                    {
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            List<Class.PersonalTableNew> ToList =
                           Source.Where(w => w.PERSONAL_GNAME == (cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString()).ToList();
                            lstPersonalList.ItemsSource = ToList;
                            ListPerson = ToList;
                        }
                        else
                        {
                            List<Class.PersonalTableNew> ToList =
                              Source.Where(w => (w.PERSONAL_GNAME == (cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString()) && w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).ToList();
                            lstPersonalList.ItemsSource = ToList;
                            ListPerson = ToList;
                        }
                    }
                    else
                    {
                        if (cmbGroupname.SelectedIndex < 1)
                        {
                            // Nothing filters, so the full Source is shown and ListPerson points
                            // at it again.
                            lstPersonalList.ItemsSource = Source;
                            ListPerson = Source;
                        }
                        else
                        {
                            List<Class.PersonalTableNew> ToList =
                             Source.Where(w => w.EmployeGroupId == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).AsQueryable().ToList();
                            lstPersonalList.ItemsSource = ToList;
                            ListPerson = ToList;
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Blocks any text input that does not parse as Int32, which limits typed characters to
        /// digits; the parsed value itself is discarded.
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
        /// <summary>
        /// Reruns the whole filter against Source on every text change.
        /// </summary>
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchPerson();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        private void cmbGNAME_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                SearchPerson();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Reloads the month and reapplies the filters. Setoption runs first but only changes
        /// anything when the flag is set.
        /// </summary>
        private void ComboBoxTypePrintDay_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                Setoption();
                firstLoadPersonal();
                SearchPerson();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintSet();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Converts rows into ClassBill objects and shows them with the BillListPrint.mrt template.
        /// Print-all reads ListPerson, which holds the current filter result in load order, not the
        /// order shown after a cmbSort1 sort. Otherwise only the rows selected in the list are
        /// used.
        /// </summary>
        public void PrintSet()
        {
            try
            {
                List<ClassBill> bills = new List<ClassBill>();
                if (RadioButtonPrintAll.IsChecked == true)
                {
                    for (int i = 0; i < ListPerson.Count; i++)
                    {
                        ClassBill itemClass = new ClassBill();
                        // Null amounts print as 0.
                        itemClass.BILL_DEDUCTIONS = ListPerson[i].BILL_DEDUCTIONS.HasValue ? ListPerson[i].BILL_DEDUCTIONS.Value : 0;
                        itemClass.BILL_NOMOUNTH = ListPerson[i].BILL_NOMOUNTH.HasValue ? ListPerson[i].BILL_NOMOUNTH.Value : 0;
                        itemClass.BILL_SPINSURNCE = ListPerson[i].BILL_SPINSURNCE.HasValue ? ListPerson[i].BILL_SPINSURNCE.Value : 0;
                        itemClass.BILL_NPAYMENT = ListPerson[i].BILL_NPAYMENT.HasValue ? ListPerson[i].BILL_NPAYMENT.Value : 0;
                        itemClass.BILL_INSLOANS = ListPerson[i].BILL_INSLOANS.HasValue ? ListPerson[i].BILL_INSLOANS.Value : 0;
                        // The year comes from today's date in the Persian calendar, not from the
                        // bill.
                        itemClass.YearSt = ptc.GetYear(DateTime.Now).ToString();

                        itemClass.string1 = ListPerson[i].EmployeGroupName;

                        itemClass.AccountNumber = ListPerson[i].PERSONAL_A1NUMBER;
                        itemClass.namefamily = ListPerson[i].PERSONAL_NAME + " " + ListPerson[i].PERSONAL_FAMILY;
                        itemClass.NPERSONAL = ListPerson[i].PERSONAL_NPERSSONAL;
                        itemClass.BILL_DATESET = DateTime.Now;
                        itemClass.monthname = (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content.ToString();
                        itemClass.SematJob = ListPerson[i].PERSONAL_SematJob;
                        // The balance passes through its string form into a double, using the
                        // current culture both ways; a null balance becomes 0.
                        itemClass.AmountMondepAfterBillDo = double.Parse((ListPerson[i].ADVANCED_AMONT.HasValue ? ListPerson[i].ADVANCED_AMONT.Value : 0).ToString());
                        // Lifted comparison: rows with a negative or null balance are left out of
                        // the report. For example, -500 is skipped and 0 is included.
                        if (ListPerson[i].ADVANCED_AMONT >= 0)
                        {
                            bills.Add(itemClass);
                        }
                    }
                    StiReport sr = new StiReport();
                    // If the PrintPayRoll folder under the working directory is missing, no report
                    // is shown and no message appears.
                    if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                    {
                        sr.Load(Environment.CurrentDirectory + @"\PrintPayRoll\BillListPrint.mrt");
                        // The name "BillListP" must match the business object the template binds
                        // its data band to.
                        sr.RegBusinessObject("BillListP", bills);
                        sr.Compile();
                        sr.Show();
                    }
                }
                else
                {
                    // Uses only the rows the user selected, each cast back to PersonalTableNew.
                    for (int i = 0; i < lstPersonalList.SelectedItems.Count; i++)
                    {
                        var item = (lstPersonalList.SelectedItems[i] as Class.PersonalTableNew);

                        ClassBill itemClass = new ClassBill();
                        itemClass.BILL_DEDUCTIONS = item.BILL_DEDUCTIONS.HasValue ? item.BILL_DEDUCTIONS.Value : 0;
                        itemClass.BILL_NOMOUNTH = item.BILL_NOMOUNTH.HasValue ? item.BILL_NOMOUNTH.Value : 0;
                        itemClass.BILL_SPINSURNCE = item.BILL_SPINSURNCE.HasValue ? item.BILL_SPINSURNCE.Value : 0;
                        itemClass.BILL_NPAYMENT = item.BILL_NPAYMENT.HasValue ? item.BILL_NPAYMENT.Value : 0;
                        itemClass.BILL_INSLOANS = item.BILL_INSLOANS.HasValue ? item.BILL_INSLOANS.Value : 0;


                        itemClass.string1 = item.EmployeGroupName;

                        itemClass.AccountNumber = item.PERSONAL_A1NUMBER;
                        itemClass.namefamily = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY;
                        itemClass.YearSt = ptc.GetYear(DateTime.Now).ToString();

                        itemClass.NPERSONAL = item.PERSONAL_NPERSSONAL;
                        itemClass.BILL_DATESET = DateTime.Now;
                        itemClass.monthname = (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content.ToString();
                        itemClass.SematJob = item.PERSONAL_SematJob;
                        itemClass.AmountMondepAfterBillDo = double.Parse((item.ADVANCED_AMONT.HasValue ? item.ADVANCED_AMONT.Value : 0).ToString());

                        // Same balance rule as print-all: only zero or positive balances are
                        // printed.
                        if (item.ADVANCED_AMONT >= 0)
                        {
                            bills.Add(itemClass);
                        }
                    }


                    StiReport sr = new StiReport();
                    if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                    {
                        sr.Load(Environment.CurrentDirectory + @"\PrintPayRoll\BillListPrint.mrt");
                        sr.RegBusinessObject("BillListP", bills);
                        sr.Compile();
                        sr.Show();
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }


        #endregion Method

        #region Event
        private void UserControl_Loaded_2(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        /// <summary>
        /// Sorts the current ItemsSource by the column whose header text equals the selected sort
        /// option. It uses that column's binding path as the field name in a string OrderBy. Index
        /// 0 means no sort.
        /// </summary>
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSort1.SelectedIndex == -1)
                    return;
                if (cmbSort1.SelectedIndex > 0)
                {
                    var bind = grdPersonalList.Columns.Where(c => c.Header.ToString() == cmbSort1.SelectedValue.ToString()).FirstOrDefault().DisplayMemberBinding;
                    // A column without a DisplayMemberBinding gives no field name, so it is not
                    // sorted.
                    if (bind == null)
                        return;

                    string fieldname = (bind as System.Windows.Data.Binding).Path.Path;



                    // The direction toggles on every sort and is shared across columns. The first
                    // sort is descending and the next ascending, whichever column is chosen.
                    string hh = orderType ? " desc " : " ";
                    // Only the displayed list is reordered; ListPerson keeps its order, so
                    // print-all is not affected.
                    lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(fieldname + hh);
                    lstPersonalList.Items.Refresh();
                    orderType = !orderType;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Reapplies all filters against Source after a group is picked.
        /// </summary>
        private void cmbGroupname_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                SearchPerson();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Reloads the month without calling SearchPerson, so the list shows all of Source until a
        /// filter control changes.
        /// </summary>
        private void chkRemindCalcAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                firstLoadPersonal();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }


        /// <summary>
        /// Same reload as the Checked handler, with the same unfiltered result.
        /// </summary>
        private void chkRemindCalcAll_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                firstLoadPersonal();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion Event
    }
}
