/*
 * Builds a per-employee balance of salary advances and lets the user filter, sort, choose columns,
 * open one person's detail window and print. The constructor loads the active personnel once. The
 * Loaded handler sets both date pickers to today, runs SearchAdvanced, fills the sort combo and
 * loads the advances. SearchAdvanced filters personnel in memory from the three autocomplete
 * boxes, then for each person subtracts received amounts, bill payments and clear-cycle totals
 * from the sum of advances, and binds the rows to the list. Header clicks and the sort combo share
 * one direction flag, and BindGridView rebuilds the columns from the objectlistbox slots that
 * ButtonObject_Click fills.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Report.Class;
using System.Windows.Media;
using DataBase;
using FarsiLibrary.WPF;
using SharedDLL;
using Stimulsoft.Report;
using System.Data;
using Stimulsoft.Report.Dictionary;
using Color = System.Windows.Media.Color;
using ComboBox = System.Windows.Controls.ComboBox;
using MessageBox = System.Windows.MessageBox;
using SelectionChangedEventArgs = System.Windows.Controls.SelectionChangedEventArgs;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportPayAdvanced.xaml
    /// </summary>
    public partial class ReportPayAdvanced
    {
        /// <summary>
        /// Sort direction shared by header clicks and the sort combo; true makes the next sort
        /// descending, and each sort flips it, so clicking one column twice gives descending then
        /// ascending.
        /// </summary>
        private bool OrderType = true;
        /// <summary>
        /// Set by Dictionary and handed to the detail window, so that window loads the same
        /// resource dictionary.
        /// </summary>
        private string NameDictionary;
        /// <summary>
        /// ButtonObject_Click fills only slots 1 to 15 and BindGridView reads only those slots, so
        /// BindGridView expects them to be filled; slot 0 and slots above 15 stay null.
        /// </summary>
        public ObjectListBox[] objectlistbox = new ObjectListBox[50];
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        ClassMakeReport classMakeReport;
        /// <summary>
        /// The static Auto* values are cleared before InitializeComponent runs.
        /// </summary>
        public ReportPayAdvanced()
        {
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            InitializeComponent();
            // Personnel whose PERSONAL_STATE is false or null count as active; this snapshot is
            // taken once per instance, and every later search filters it in memory.
            lstPersonals = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONAL_STATE == false || w.PERSONAL_STATE == null).ToList();
        }

        /// <summary>
        /// Replaces every merged dictionary with the single one at Name, which may be a relative or
        /// absolute URI, and keeps Name so the detail window can reuse it.
        /// </summary>
        public void Dictionary(string Name)
        {
            Resources.MergedDictionaries.Clear();
            Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri(Name, UriKind.RelativeOrAbsolute)
            });
            NameDictionary = Name;
        }
        /// <summary>
        /// Labeldefinationfill returns at once while this is false.
        /// </summary>
        bool flag = false;
        /// <summary>
        /// Advances loaded in the Loaded handler; SearchAdvanced sums them per person, and
        /// lstPaymosaedeh filters them for printing.
        /// </summary>
        List<PayRollAdvanced> lstAdvancedPersons = new List<PayRollAdvanced>();
        List<PayRollPersonal> lstPersonals = new List<PayRollPersonal>();
        List<PersonalTableNew> SourcePay = new List<PersonalTableNew>();
        /// <summary>
        /// Bills whose month number is at most the end date's Persian month; SearchAdvanced
        /// refreshes it, and the double-click handler passes it to the detail window.
        /// </summary>
        List<PayRollBill> Bill = new List<PayRollBill>();
        #region sortList

        /// <summary>
        /// Sorts the shown rows by the clicked column; clicks that do not land on a column header
        /// are ignored.
        /// </summary>
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
                if (headerClicked == null) return;
                string header = headerClicked.Column.Header.ToString();

                // The index column is skipped because its binding has no property path and only
                // computes a row number through a converter.
                if (header != "ردیف")
                {
                    // Columns built with a CellTemplate have no DisplayMemberBinding, so the null
                    // check returns without sorting them.
                    Binding columnBinding = (Binding)grdPersonalList.Columns.Where(c => c.Header.ToString() == header).FirstOrDefault().DisplayMemberBinding;
                    if (columnBinding == null) return;
                    string bindingPath = columnBinding.Path.Path;
                    // The ordering text becomes, for example, "PERSONAL_FAMILY desc " or
                    // "PERSONAL_FAMILY ", and it is parsed by the dynamic query OrderBy.
                    string d = OrderType ? " desc " : " ";
                    // The current ItemsSource is sorted and then replaces it, so sorting applies
                    // to the filtered list; the next SearchAdvanced assigns a new list in the
                    // original order.
                    lstPersonalList.ItemsSource = DataBase.Class.DynamicQueryable.OrderBy(lstPersonalList.ItemsSource.AsQueryable(), bindingPath + d);

                    lstPersonalList.Items.Refresh();

                    OrderType = !OrderType;
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to ClassExceptions.exeption rather than shown in a message
                // box.
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
        /// <summary>
        /// Used to take the Persian month number of the end date when selecting bills.
        /// </summary>
        PersianCalendar ptc = new PersianCalendar();
        /// <summary>
        /// Rows bound to the list; ButtonPrint_Click reads them again.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        /// <summary>
        /// Rebuilds Source from the filter boxes and the date pickers and computes a rounded
        /// balance per person.
        /// </summary>
        public void SearchAdvanced()
        {
            try
            {
                ConvertorDateAndTime convert = new ConvertorDateAndTime();

                Source = new List<PersonalTableNew>();
                List<PayRollAdvanced> selectedAdvanceszz = new List<PayRollAdvanced>();
                List<PayRollPersonal> selectedpersosn = new List<PayRollPersonal>();
                // Every clear cycle for all personnel and all dates is read on each call.
                List<PayRollClearCycle> clearcycles = ClassDataBaseAsan7.asan_dbAsan7.PayRollClearCycles.ToList();
                // SelectedDateTime.Value throws when a picker has no date, and the catch below
                // then shows the message.
                DateTime StartSelectedMonth = DatePickerStart.SelectedDateTime.Value;
                DateTime EndSelectedMonth = DatePickerEnd.SelectedDateTime.Value;

                selectedAdvanceszz = lstAdvancedPersons.Where(w => w.ADVANCED_DATE.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date).ToList();
                // Only the month number is kept; with an end date in Persian month 7, bills
                // numbered 1 to 7 are selected whatever their year.
                int billMonth = ptc.GetMonth(DatePickerEnd.SelectedDateTime.Value.Date);

                Bill = DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollBills.Where(w => w.BILL_MONTHNUM <= billMonth).ToList();
                // Each filled box adds one Contains clause, and the placeholder numbers stay fixed
                // to the argument positions used in the Where call below.
                string text1 = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";

                string text2 = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";

                // The joiner appears only when both the personnel-number clause and the family
                // clause exist.
                string a = text1 == string.Empty || text2 == string.Empty ? "" : " && ";

                string text3 = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";

                // Example with only the personnel-number and name boxes filled: text1 is set and
                // text2 is empty, so a is empty; text1+a+text2 is not empty and text3 is set, so
                // the result is "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                string b = text1 + a + text2 + ((text1 + a + text2 == string.Empty) || (text3 == string.Empty) ? "" : " && ") + text3;

                if (b != string.Empty)
                {
                    // All three texts are always passed, so @0, @1 and @2 keep matching their
                    // boxes even when some clauses are left out; the query runs in memory over
                    // lstPersonals.
                    selectedpersosn = DataBase.Class.DynamicQueryable.Where(lstPersonals.AsQueryable(), b, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();

                    // Only four fields are copied here; the loop below fills the rest of each row.
                    var result = from two in selectedpersosn
                                 select new
                                 {
                                     two.PERSONALID,
                                     two.PERSONAL_NAME,
                                     two.PERSONAL_NPERSSONAL,
                                     two.PERSONAL_FAMILY,
                                 };

                    foreach (var item in result)
                    {
                        Source.Add(new PersonalTableNew() { PERSONALID = item.PERSONALID, PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL, PERSONAL_NAME = item.PERSONAL_NAME, PERSONAL_FAMILY = item.PERSONAL_FAMILY });
                    }
                }
                else
                {
                    // With no filter text, every active person becomes a row.
                    selectedpersosn = lstPersonals.AsQueryable().ToList();

                    var result = from two in selectedpersosn
                                 select new
                                 {
                                     two.PERSONALID,
                                     two.PERSONAL_NAME,
                                     two.PERSONAL_NPERSSONAL,
                                     two.PERSONAL_FAMILY,
                                 };

                    foreach (var item in result)
                    {
                        Source.Add(new PersonalTableNew() { PERSONALID = item.PERSONALID, PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL, PERSONAL_NAME = item.PERSONAL_NAME, PERSONAL_FAMILY = item.PERSONAL_FAMILY });
                    }
                }



                // For each row, the person is found again and the remaining fields and amounts are
                // filled.
                for (int i = 0; i < Source.Count(); i++)
                {
                    // Every Source row came from selectedpersosn, so this lookup finds the
                    // matching person.
                    var pers = selectedpersosn.Where(w => w.PERSONALID == Source[i].PERSONALID).FirstOrDefault();
                    var currentClearCycles = clearcycles.Where(w => w.PERSONALID == Source[i].PERSONALID).ToList();
                    Source[i].PERSONALID = pers.PERSONALID;
                    Source[i].PERSONAL_NPERSSONAL = pers.PERSONAL_NPERSSONAL;
                    Source[i].PERSONAL_A1NUMBER = pers.PERSONAL_A1NUMBER;
                    Source[i].PERSONAL_A2NUMBER = pers.PERSONAL_A2NUMBER;
                    Source[i].PERSONAL_INSNUMBER = pers.PERSONAL_INSNUMBER;
                    Source[i].PERSONAL_JOB = pers.PERSONAL_JOB;
                    Source[i].PERSONAL_GNAME = pers.PERSONAL_GNAME;
                    Source[i].PERSONAL_ENTERPRISE = pers.PERSONAL_ENTERPRISE;
                    Source[i].PERSONAL_AMOUNTWHPM = pers.PERSONAL_AMOUNTWHPM;
                    Source[i].PERSONAL_TINSURANCE = pers.PERSONAL_TINSURANCE;
                    Source[i].PERSONAL_TTAX = pers.PERSONAL_TTAX;
                    Source[i].PERSONAL_WORKHOUSE = pers.PERSONAL_WORKHOUSE;
                    Source[i].PERSONAL_PPAYMENT = pers.PERSONAL_PPAYMENT;
                    Source[i].PERSONAL_TCOOPERATION = pers.PERSONAL_TCOOPERATION;
                    Source[i].PERSONAL_WBDATE = pers.PERSONAL_WBDATE;
                    Source[i].PERSONAL_NAME = pers.PERSONAL_NAME;
                    Source[i].PERSONAL_FAMILY = pers.PERSONAL_FAMILY;
                    // A sum over nullable values returns 0 for a person with no bills, so reading
                    // .Value here does not fail on an empty set.
                    double AInZ = Bill.Where(w => w.PERSONALID == Source[i].PERSONALID).Sum(p => p.BILL_NPAYMENT).Value;
                    double AmountA = 0;
                    double AmountRA = 0;
                    // Advances are not limited to the date window here; AmountA and AmountRA stay
                    // 0 when the person has none.
                    var qqqa = lstAdvancedPersons.Where(w => w.PERSONALID == Source[i].PERSONALID).ToList();
                    if (qqqa.Count > 0)
                    {
                        AmountA = qqqa.Sum(p => p.ADVANCED_AMONT).Value;
                        AmountRA = qqqa.Sum(p => p.ADVANCED_RECIVEAMOUNT).Value;

                    }
                    // Example: advances of 1,000,000, received 300,000, bill payments 200,000 and
                    // clear cycles 100,000 give 1,000,000 − 600,000 = 400,000. Math.Round with no
                    // mode rounds halves to even, so 2.5 becomes 2.
                    if (currentClearCycles.Count > 0)
                    {
                        double AIZ = currentClearCycles.Sum(p => p.CLEARCYCLE_ALLAMOUNT.Value);

                        Source[i].STATE_PAYMENT = Math.Round(AmountA - (AmountRA + AInZ + AIZ), 0);
                    }
                    else
                    {
                        Source[i].STATE_PAYMENT = Math.Round(AmountA - (AmountRA + AInZ), 0);
                    }
                    // The total goes through its current-culture text form before it is parsed
                    // back as a decimal.
                    Source[i].ADVANCED_AMONT = new Nullable<decimal>(decimal.Parse(AmountA.ToString()));
                    // The summed received amount is stored in BILL_ADVANCE for display.
                    Source[i].BILL_ADVANCE = AmountRA;
                }
                // Assigning a new list drops any earlier sort order.
                lstPersonalList.ItemsSource = Source;

            }
            catch (Exception exception)
            {
                // On error the list keeps its previous ItemsSource.
                MessageBox.Show(exception.Message ?? "");
            }
        }

        /// <summary>
        /// Each text change reruns the whole search, including the database reads of clear cycles
        /// and bills.
        /// </summary>
        private void AutoCompleteBoxPersonal_TextChanged(object sender, System.Windows.RoutedEventArgs e)
        {

            SearchAdvanced();
        }
        private void AutoCompleteBoxName_TextChanged(object sender, System.Windows.RoutedEventArgs e)
        {

            SearchAdvanced();

        }

        private void AutoCompleteBoxFamily_TextChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            SearchAdvanced();

        }

        /// <summary>
        /// Both dates are set before SearchAdvanced because it reads SelectedDateTime.Value from
        /// both pickers.
        /// </summary>
        private void UserControl_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                DatePickerEnd.SelectedDateTime = DateTime.Now.Date;
                DatePickerStart.SelectedDateTime = DateTime.Now.Date;
                SearchAdvanced();
                // The sort combo gets the headers of the columns declared in XAML; BindGridView
                // later clears it and refills it.
                foreach (GridViewColumn n in grdPersonalList.Columns)
                    cmbSort1.Items.Add(n.Header);
                // Unlike the constructor's filter, only personnel whose state is exactly false are
                // kept here; null does not match.
                lstAdvancedPersons = ClassDataBaseAsan7.asan_dbAsan7.PayRollAdvanceds.Where(w => w.PayRollPersonal.PERSONAL_STATE == false).ToList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens a modal detail window for the selected row with its id, names, the picker dates
        /// and the current Bill list.
        /// </summary>
        private void lstPersonalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lstPersonalList.SelectedItems.Count != 0)
            {
                try
                {
                    int PersonalId = ((PersonalTableNew)lstPersonalList.SelectedItem).PERSONALID;
                    string nameperson = ((PersonalTableNew)lstPersonalList.SelectedItem).PERSONAL_NAME;
                    string familyperson = ((PersonalTableNew)lstPersonalList.SelectedItem).PERSONAL_FAMILY;
                    string npersonomel = ((PersonalTableNew)lstPersonalList.SelectedItem).PERSONAL_NPERSSONAL;
                    var report = new FolderReportUserControls.ReportPayadvancedPerson(PersonalId, DatePickerStart.SelectedDateTime.Value.Date, DatePickerEnd.SelectedDateTime.Value.Date, nameperson, familyperson, npersonomel, Bill);
                    report.Dictionary(NameDictionary);
                    report.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message ?? "");
                }
            }
        }

        /// <summary>
        /// Fills slots 1 to 15, each pairing a header text with a property name; the flag is true
        /// when the grid has exactly one column with that header, and the ObjectList dialog
        /// receives this window and the array.
        /// </summary>
        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                objectlistbox[1] = new ObjectListBox("شماره پرسنلی", "PERSONAL_NPERSSONAL", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره پرسنلی").Count() == 1);
                objectlistbox[2] = new ObjectListBox("نام", "PERSONAL_NAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام").Count() == 1);
                objectlistbox[3] = new ObjectListBox("نام خانوادگی", "PERSONAL_FAMILY", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام خانوادگی").Count() == 1);
                objectlistbox[4] = new ObjectListBox("شماره حساب 1", "PERSONAL_A1NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 1").Count() == 1);
                objectlistbox[5] = new ObjectListBox("شماره حساب 2", "PERSONAL_A2NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 2").Count() == 1);
                objectlistbox[6] = new ObjectListBox("شماره بیمه", "PERSONAL_INSNUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره بیمه").Count() == 1);
                objectlistbox[7] = new ObjectListBox("شغل", "PERSONAL_JOB", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شغل").Count() == 1);
                objectlistbox[8] = new ObjectListBox("گروه بندی", "PERSONAL_GNAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "گروه بندی").Count() == 1);
                objectlistbox[9] = new ObjectListBox("رده سازمانی", "PERSONAL_ENTERPRISE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "رده سازمانی").Count() == 1);
                objectlistbox[10] = new ObjectListBox("حقوق پایه", "PERSONAL_BPAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "حقوق پایه").Count() == 1);
                objectlistbox[11] = new ObjectListBox("نوع بیمه", "PERSONAL_TINSURANCE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع بیمه").Count() == 1);
                objectlistbox[12] = new ObjectListBox("محل کار", "PERSONAL_WORKHOUSE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل کار").Count() == 1);
                objectlistbox[13] = new ObjectListBox("محل پرداخت حقوق", "PERSONAL_PPAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل پرداخت حقوق").Count() == 1);
                objectlistbox[14] = new ObjectListBox("نوع همکاری", "PERSONAL_TCOOPERATION", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع همکاری").Count() == 1);
                // The header for the balance is paired here with STATE_PAYMENT.
                objectlistbox[15] = new ObjectListBox("مانده", "STATE_PAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "مانده").Count() == 1);
                var personlist = new FolderReportUserControls.ObjectList(this, "PayAdvanced", objectlistbox);
                personlist.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
        }
        /// <summary>
        /// Rebuilds every column: first the index column, then one column for each flagged slot,
        /// formatted by property name.
        /// </summary>
        public void BindGridView()
        {
            try
            {
                grdPersonalList.Columns.Clear();
                GridViewColumn radif = new GridViewColumn();
                radif.Header = "ردیف";
                // The converter receives the enclosing ListViewItem and turns it into the row
                // number.
                radif.DisplayMemberBinding = new Binding
                {
                    Converter = new RowToIndexConverter(),
                    RelativeSource = new System.Windows.Data.RelativeSource() { AncestorType = typeof(ListViewItem) }
                };
                grdPersonalList.Columns.Add(radif);
                // Slots run 1 to 15, and a slot's flag decides whether its column appears; slot
                // order gives column order.
                for (int i = 1; i < 16; i++)
                    if (objectlistbox[i].flag)
                    {
                        // Boolean properties are shown as text through their own converters.
                        if (objectlistbox[i].textblock.Text == "PERSON_GENDER")
                        {
                            GridViewColumn radiogride = new GridViewColumn();
                            radiogride.Header = objectlistbox[i].checkbox.Content;
                            var binding = new Binding(objectlistbox[i].textblock.Text)
                            {
                                Converter = new BindBoolToString1()
                            };
                            radiogride.DisplayMemberBinding = binding;
                            grdPersonalList.Columns.Add(radiogride);
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSON_MARITAL")
                        {
                            GridViewColumn radiogride = new GridViewColumn();
                            radiogride.Header = objectlistbox[i].checkbox.Content;
                            var binding = new Binding(objectlistbox[i].textblock.Text)
                            {
                                Converter = new BindBoolToString2()
                            };
                            radiogride.DisplayMemberBinding = binding;
                            grdPersonalList.Columns.Add(radiogride);
                        }
                        else if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                        {
                            // Picture data goes through ClassPicture into an Image cell 100 wide.
                            var binding = new Binding(objectlistbox[i].textblock.Text)
                            {
                                Converter = new ClassPicture()
                            };
                            FrameworkElementFactory gridImage = new FrameworkElementFactory(typeof(Image));
                            gridImage.SetBinding(Image.SourceProperty, binding);
                            gridImage.SetValue(FrameworkElement.WidthProperty, (double)100);
                            DataTemplate cellTemplate = new DataTemplate();
                            cellTemplate.VisualTree = gridImage;
                            GridViewColumn grdViewColumnImage = new GridViewColumn();
                            grdViewColumnImage.CellTemplate = cellTemplate;
                            grdViewColumnImage.Header = objectlistbox[i].checkbox.Content;
                            grdPersonalList.Columns.Add(grdViewColumnImage);
                        }
                        else if (objectlistbox[i].textblock.Text == "TELL_TELL" || objectlistbox[i].textblock.Text == "MOBILE_MOBILE")
                        {
                            // Phone collections are shown as a combo per cell with the first item
                            // preselected.
                            FrameworkElementFactory cmbboxtype = new FrameworkElementFactory(typeof(ComboBox));
                            cmbboxtype.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            cmbboxtype.SetValue(FrameworkElement.WidthProperty, (double)100);
                            cmbboxtype.SetValue(Selector.SelectedIndexProperty, 0);
                            DataTemplate dt = new DataTemplate();
                            dt.VisualTree = cmbboxtype;
                            GridViewColumn grdcmbboxtype = new GridViewColumn();
                            grdcmbboxtype.CellTemplate = dt;
                            grdcmbboxtype.Header = objectlistbox[i].checkbox.Content;
                            grdPersonalList.Columns.Add(grdcmbboxtype);
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT")
                        {
                            // Formatted with the fa-IR culture and "n0": group separators and no
                            // decimals.
                            Binding name = new Binding(objectlistbox[i].textblock.Text);
                            CultureInfo persian = new CultureInfo("fa-IR");
                            name.ConverterCulture = persian;
                            name.StringFormat = "n0";
                            GridViewColumn namecom = new GridViewColumn();
                            namecom.Header = objectlistbox[i].checkbox.Content;
                            namecom.DisplayMemberBinding = name;
                            grdPersonalList.Columns.Add(namecom);
                        }
                        else if (objectlistbox[i].textblock.Text == "DEPENDENCE_NAME")
                        {
                            // Dependence and sponsor collections use the same combo cell with
                            // fixed widths of 450 and 275.
                            FrameworkElementFactory cmbcpmpany = new FrameworkElementFactory(typeof(ComboBox));
                            cmbcpmpany.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            cmbcpmpany.SetValue(Selector.SelectedIndexProperty, 0);
                            DataTemplate dt3 = new DataTemplate();
                            dt3.VisualTree = cmbcpmpany;
                            GridViewColumn cmpancom = new GridViewColumn();
                            cmpancom.CellTemplate = dt3;
                            cmpancom.Header = objectlistbox[i].checkbox.Content;
                            cmpancom.Width = 450;
                            grdPersonalList.Columns.Add(cmpancom);
                        }
                        else if (objectlistbox[i].textblock.Text == "REAGENTANDTHESPONSOR_NAME")
                        {
                            FrameworkElementFactory cmbcpmpany = new FrameworkElementFactory(typeof(ComboBox));
                            cmbcpmpany.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            cmbcpmpany.SetValue(Selector.SelectedIndexProperty, 0);
                            DataTemplate dt3 = new DataTemplate();
                            dt3.VisualTree = cmbcpmpany;
                            GridViewColumn cmpancom = new GridViewColumn();
                            cmpancom.CellTemplate = dt3;
                            cmpancom.Header = objectlistbox[i].checkbox.Content;
                            cmpancom.Width = 275;
                            grdPersonalList.Columns.Add(cmpancom);
                        }
                        else if (objectlistbox[i].textblock.Text == "EMPLOYMENT_DOINTERVIEW" || objectlistbox[i].textblock.Text == "PERSONAL_WBDATE" || objectlistbox[i].textblock.Text == "PERSON_BDATE")
                        {
                            // These date properties are shown in the Persian calendar as
                            // year/month/day.
                            Binding lastinpay = new Binding(objectlistbox[i].textblock.Text)
                            {
                                ConverterCulture = new PersianCulture(),
                                StringFormat = "yyyy/MM/dd"
                            };

                            GridViewColumn lastinpaygrid = new GridViewColumn();
                            lastinpaygrid.Header = objectlistbox[i].checkbox.Content;
                            lastinpaygrid.DisplayMemberBinding = lastinpay;
                            grdPersonalList.Columns.Add(lastinpaygrid);
                        }
                        else if (objectlistbox[i].textblock.Text == "EMPLOYMENT_RSALARY")
                        {
                            // "N0" here uses the binding's default culture, unlike
                            // PERSONAL_BPAYMENT.
                            Binding lastinpay = new Binding(objectlistbox[i].textblock.Text)
                            {
                                StringFormat = "N0"
                            };
                            GridViewColumn lastinpaygrid = new GridViewColumn();
                            lastinpaygrid.Header = objectlistbox[i].checkbox.Content;
                            lastinpaygrid.DisplayMemberBinding = lastinpay;
                            grdPersonalList.Columns.Add(lastinpaygrid);
                        }
                        else
                        {
                            GridViewColumn radiogride = new GridViewColumn();
                            radiogride.Header = objectlistbox[i].checkbox.Content;
                            radiogride.DisplayMemberBinding = new Binding(objectlistbox[i].textblock.Text);
                            grdPersonalList.Columns.Add(radiogride);
                        }
                    }
                // Refilled after the rebuild, so combo index 0 is the index column header.
                cmbSort1.Items.Clear();
                foreach (GridViewColumn n in grdPersonalList.Columns)
                    cmbSort1.Items.Add(n.Header);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lstPersonalList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Reruns the search when the start date has a value; a same-named overload taking
        /// RoutedEventArgs below requires both dates.
        /// </summary>
        private void DatePickerStart_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime.HasValue)
                    SearchAdvanced();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reruns the search when the end date has a value; the RoutedEventArgs overload below
        /// requires both dates.
        /// </summary>
        private void DatePickerEnd_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (DatePickerEnd.SelectedDateTime.HasValue)
                    SearchAdvanced();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sorts by the header chosen in the combo and shares OrderType with header clicks, so
        /// switching between the two still flips the direction each time.
        /// </summary>
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbSort1.SelectedIndex != -1)
            {
                // Index 0 is skipped; after BindGridView it holds the index column, which has no
                // property path.
                if (cmbSort1.SelectedIndex > 0)
                {
                    // Template columns return a null binding, and the method then leaves without
                    // sorting.
                    Binding columnBinding = (Binding)grdPersonalList.Columns.Where(c => c.Header.ToString() == cmbSort1.SelectedValue.ToString()).FirstOrDefault().DisplayMemberBinding;
                    if (columnBinding == null) return;
                    string bindingPath = columnBinding.Path.Path;
                    string d = OrderType ? " desc " : " ";
                    lstPersonalList.ItemsSource = DataBase.Class.DynamicQueryable.OrderBy(lstPersonalList.ItemsSource.AsQueryable(), bindingPath + d);

                    lstPersonalList.Items.Refresh();

                    OrderType = !OrderType;
                }
            }
        }

        /// <summary>
        /// Writes the caption with both dates in current-culture short date form.
        /// </summary>
        private void Labeldefinationfill()
        {
            try
            {
                if (!flag)
                    return;

                Labeldefination.Content = " لیست صورتحساب  پرسنل    از تاریخ :  " + DatePickerStart.SelectedDateTime.Value.Date.Date.ToShortDateString() +
                          "  تا تاریخ :   " + DatePickerEnd.SelectedDateTime.Value.Date.Date.ToShortDateString();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void DatePickerStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            if (DatePickerStart.SelectedDateTime.HasValue
                && DatePickerEnd.SelectedDateTime.HasValue)
            {
                SearchAdvanced();
            }
        }

        /// <summary>
        /// Lets a keystroke through only when Convert.ToInt32 parses it, so digits pass; letters,
        /// or "-" alone, throw and are blocked by marking the event handled.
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

        private void DatePickerEnd_DropDownClosed(object sender, RoutedEventArgs e)
        {
            if (DatePickerStart.SelectedDateTime.HasValue
                && DatePickerEnd.SelectedDateTime.HasValue)
            {
                SearchAdvanced();
            }
        }

        /// <summary>
        /// Print type 0 maps the rows in Source; any other type prints the advance list for the
        /// picker dates.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmbChooseTypeprint.SelectedIndex == 0)
                {
                    List<ClassPayAdvanced> classes = new List<ClassPayAdvanced>();
                    for (int i = 0; i < Source.Count; i++)
                    {
                        var newClass = new ClassPayAdvanced();
                        // A row with no balance maps to 0.
                        newClass.ADVANCED_AMONT = Source[i].STATE_PAYMENT.HasValue ? Source[i].STATE_PAYMENT.Value : 0;
                        newClass.NPersonal = Source[i].PERSONAL_NPERSSONAL;
                        newClass.PERSONALID = Source[i].PERSONALID;
                        // Name and family are joined with two spaces.
                        newClass.NameFamily = Source[i].PERSONAL_NAME + "  " + Source[i].PERSONAL_FAMILY;
                        classes.Add(newClass);
                    }
            
                }
                else
                {
                    DateTime StartSelectedMonth = DatePickerStart.SelectedDateTime.Value;
                    DateTime EndSelectedMonth = DatePickerEnd.SelectedDateTime.Value;
                    lstPaymosaedeh(DatePickerStart.SelectedDateTime.Value, DatePickerEnd.SelectedDateTime.Value);

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbChooseTypeprint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
            }
            catch { }
        }
        /// <summary>
        /// Prints unsettled advances (ADVANCED_STATE false) dated within the inclusive window, for
        /// the selected row only or, with no selection, for all personnel sorted by id.
        /// </summary>
        private void lstPaymosaedeh(DateTime StartDatepay, DateTime EndDatePay)
        {
            try
            {
                if (lstPersonalList.SelectedIndex != -1)
                {
                    // The join with lstPersonals drops advances whose person is not in that list;
                    // ADVANCED_DATE.Value throws for an advance with no date.
                    var pp = lstAdvancedPersons.Where(w => w.PERSONALID == (lstPersonalList.SelectedItem as PersonalTableNew).PERSONALID
                && w.ADVANCED_DATE.Value.Date >= StartDatepay.Date && w.ADVANCED_DATE.Value.Date <= EndDatePay.Date && w.ADVANCED_STATE == false).Join(lstPersonals,
                          a => a.PERSONALID,
                          p => p.PERSONALID,
                          (a, p) => new PersonProfileClassPrint { PERSONALID = p.PERSONALID ,string1 = p.PERSONAL_NPERSSONAL, PersonName = p.PERSONAL_NAME + " " + p.PERSONAL_FAMILY, DoubleValu1 = (double)a.ADVANCED_AMONT,
                              FromDate = a.ADVANCED_DATE.Value.Date, string2 = a.ADVANCED_DESCRIPTION }).ToList();

                    StiReport report = new StiReport();
                    // The template path comes from the process working directory, which may differ
                    // from the program's own folder.
                    report.Load(Environment.CurrentDirectory + @"\AllPayAdvancedRep.mrt");
                    // The name "PayAdvancedAll" must match the business object the template
                    // expects.
                    report.RegBusinessObject("PayAdvancedAll", pp);
                    report.Compile();
                    report.Show();
                }
                else
                {
                    // Same filter as above without the person condition, and sorted by PERSONALID
                    // so each person's advances stay together.
                    var Pp = lstAdvancedPersons.Where(w => w.ADVANCED_DATE.Value.Date >= StartDatepay.Date && w.ADVANCED_DATE.Value.Date <= EndDatePay.Date
                    && w.ADVANCED_STATE == false).Join(lstPersonals, a => a.PERSONALID, p => p.PERSONALID,
                        (a, p) => new PersonProfileClassPrint { PERSONALID =p.PERSONALID ,string1 = p.PERSONAL_NPERSSONAL, PersonName = p.PERSONAL_NAME + " " + p.PERSONAL_FAMILY, DoubleValu1 = (double)a.ADVANCED_AMONT,
                            FromDate = a.ADVANCED_DATE.Value.Date, string2 = a.ADVANCED_DESCRIPTION })
                        .OrderBy(p => p.PERSONALID).ToList();
                    StiReport report = new StiReport();
                    report.Load(Environment.CurrentDirectory + @"\AllPayAdvancedRep.mrt");
                    report.RegBusinessObject("PayAdvancedAll", Pp);
                    report.Compile();

                    report.Show();
                }
            }
            catch (Exception ex)
            {
                // Errors from loading, compiling or showing the report appear in a message box.
                MessageBox.Show(ex.Message, "");
            }
        }
    }
}
