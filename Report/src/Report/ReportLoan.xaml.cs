/*
 * Shows a searchable list of active personnel with how many loan records each one has, and lets
 * the user choose the visible columns, sort them and open loan details or a print window.
 * searchLoan reads personnel rows filtered by the three auto-complete boxes and counts each
 * person's loans. It attaches any stored picture and binds the result to lstPersonalList.
 * ButtonObject_Click fills objectlistbox with column descriptors, and the ObjectList dialog it
 * opens works with BindGridView, which turns the checked entries into grid columns and refills
 * cmbSort1. The flag field holds searchLoan back until the control has loaded, and orderType is
 * shared by both sort paths so that each sort flips the direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Data;
using SharedDLL;
using DataBase;
using DataBase.Class;

namespace Report
{
    public partial class ReportLoan : UserControl
    {
        /// <summary>
        /// Clears the three shared auto-complete texts on ClassDataBaseGartevel7 before the XAML is
        /// loaded, so the boxes start empty for this report. After InitializeComponent builds the
        /// named controls, ConvertLanguage is run over the whole control with mode 2.
        /// </summary>
        public ReportLoan(bool _flagLog = false)
        {
            ClassDataBaseGartevel7.AutoFamily = "";
            ClassDataBaseGartevel7.AutoName = "" ;
            ClassDataBaseGartevel7.AutoPersonal = "";
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage l = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            l.ConvertLanguage(this, 2);

        }
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        Class.ClassMakeReport classMakeReport; 
        public void SetData(string DataSource, string ConnectionMain, string ConnectionM, string ConnectionS)
        {
          
        }

        #region Variable
        /// <summary>
        /// Column descriptors indexed by position; ButtonObject_Click fills slots 1 to 22 and
        /// BindGridView reads exactly that range, so slot 0 and slots above 22 are not touched
        /// here.
        /// </summary>
        public Class.ObjectListBox[] objectlistbox = new Class.ObjectListBox[50];
        /// <summary>
        /// Sort direction for the next sort. true means the next sort is descending; both
        /// lstPersonalList_Click_1 and cmbSort1_SelectionChanged read it and then flip it.
        /// </summary>
        bool orderType = true;

        /// <summary>
        /// Stays false until UserControl_Loaded_2 runs, so text, radio and combo events raised
        /// while the XAML is still loading do not start a database search.
        /// </summary>
        bool flag = false;
      
        /// <summary>
        /// Used for every translated header and message text in this control, including the
        /// row-number header that both BindGridView and lstPersonalList_Click_1 compare against.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();//ارائه شرح ها به زبان های مختلف


        #endregion
        #region Function
        /// <summary>
        /// Rebuilds the grid's item list from the database; every filter box, radio button and
        /// combo handler calls it, and it does nothing before the control has loaded. Any exception
        /// is passed to ClassExceptions.exeption and the previous ItemsSource stays in place.
        /// </summary>
        public void searchLoan()
        {
            if (flag == false)
                return;
            try
            {
                using (Gartevel_dbGartevel7 dbQ7 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    Class.ConvertorDateAndTime classConvertor = new Class.ConvertorDateAndTime();
                    List<Class.PersonalTableNew> dataPersonalList = new List<Class.PersonalTableNew>();
                    List<PayRollLoan> dataLoan = new List<PayRollLoan>();
                    List<PayRollPersonal> dataPersonal = new List<PayRollPersonal>();
                    #region Loan
                    // Loans are read through the shared static context on ClassDataBaseGartevel7,
                    // not through dbQ7, and all loan rows are loaded into memory so they can be
                    // counted per person below.
                    dataLoan = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollLoans.ToList();
                    #endregion
                    #region Personal

                    // Builds a Dynamic LINQ predicate from only the non-empty boxes, with fixed
                    // placeholders @0, @1 and @2 for personal number, family and name.
                    string txtPersonal = (AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)");
                    string txtFamily = (AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)");
                    // Adds " && " only when both of the first two parts are present; otherwise one
                    // side is empty and no joiner is needed.
                    string andPerFam = (txtPersonal == string.Empty || txtFamily == string.Empty) ? "" : " && ";
                    string txtName = (AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                    // Joins the name part to whatever came before it. For example, with the
                    // personal box empty, family "Ah" and name "Re", the query becomes
                    // "PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2)". With only the
                    // personal box set, it is just "PERSONAL_NPERSSONAL.Contains(@0)".
                    string andPFN = ((txtPersonal + andPerFam + txtFamily) == string.Empty || txtName == string.Empty) ? "" : " && ";

                    string query = txtPersonal + andPerFam + txtFamily + andPFN + txtName;


                    if (query != string.Empty)
                    {
                       
                        // All three box texts are always passed in the same order, so each @n
                        // placeholder finds its value even when earlier parts of the query are
                        // left out. Only rows with PERSONAL_STATE false are kept.
                        dataPersonal = dbQ7.PayRollPersonals.
                                Where(w => w.PERSONAL_STATE == false).
                                AsQueryable().Where(query, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                    }
                    else
                    {
                      
                        // With all boxes empty, every row with PERSONAL_STATE false is listed.
                        dataPersonal = dbQ7.PayRollPersonals.
                                Where(w => w.PERSONAL_STATE == false).ToList(); ;
                    }
                    // Copies each person into a PersonalTableNew row for display.
                    // ADVANCED_DESCRIPTION carries the number of that person's loans as text, for
                    // example "0" or "3", and lstPersonalList_MouseDoubleClick reads that value.
                    foreach (var poi in dataPersonal)
                    {
                        var advanceList = dataLoan.Where(w => w.PERSONALID == poi.PERSONALID).ToList();

                        Class.PersonalTableNew pp = new Class.PersonalTableNew()
                        {
                            PERSONALID = poi.PERSONALID,
                            PERSONAL_NPERSSONAL = poi.PERSONAL_NPERSSONAL,
                            PERSONAL_A1NUMBER = poi.PERSONAL_A1NUMBER,
                            PERSONAL_A2NUMBER = poi.PERSONAL_A2NUMBER,
                            PERSONAL_INSNUMBER = poi.PERSONAL_INSNUMBER,
                            PERSONAL_JOB = poi.PERSONAL_JOB,
                            PERSONAL_GNAME = poi.PERSONAL_GNAME,
                            PERSONAL_ENTERPRISE = poi.PERSONAL_ENTERPRISE,
                            PERSONAL_AMOUNTWHPM = poi.PERSONAL_AMOUNTWHPM,
                            PERSONAL_TINSURANCE = poi.PERSONAL_TINSURANCE,
                            PERSONAL_TTAX = poi.PERSONAL_TTAX,
                            PERSONAL_WORKHOUSE = poi.PERSONAL_WORKHOUSE,
                            PERSONAL_PPAYMENT = poi.PERSONAL_PPAYMENT,
                            PERSONAL_TCOOPERATION = poi.PERSONAL_TCOOPERATION,
                            PERSONAL_WBDATE = poi.PERSONAL_WBDATE,
                            PERSONAL_NAME = poi.PERSONAL_NAME,
                            PERSONAL_FAMILY = poi.PERSONAL_FAMILY,
                            ADVANCED_DESCRIPTION = advanceList.Count.ToString()
                        };
                        dataPersonalList.Add(pp);
                    }
                    #endregion




                    #region Picture
                    // Every picture row is loaded and matched against every listed person by
                    // PERSONALID. If one person has several picture rows, the last one in list
                    // order is kept.
                    List<PayRollPicture> dataPicture = new List<PayRollPicture>();
                    dataPicture = dbQ7.PayRollPictures.ToList();
                    for (int k = 0; k < dataPicture.Count(); k++)
                    {
                        for (int g = 0; g < dataPersonalList.Count(); g++)
                        {
                            if (dataPicture[k].PERSONALID == dataPersonalList[g].PERSONALID)
                            {
                                dataPersonalList[g].PICTURE_PICTURE = dataPicture[k].PICTURE_PICTURE;
                            }
                        }
                    }
                    #endregion



                    // Assigning a new list replaces the whole view. It also drops any earlier
                    // sorted ItemsSource, so the sort order resets after each search.
                    lstPersonalList.ItemsSource = dataPersonalList;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds descriptors 1 to 22, each with a header text, a bound property name and a
        /// checked state. An entry starts checked when the grid has exactly one column with that
        /// header, so the dialog opens with the current layout. The ObjectList dialog receives this
        /// control and the array, and it runs modally.
        /// </summary>
        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                objectlistbox[1] = new Class.ObjectListBox("شماره پرسنلی", "PERSONAL_NPERSSONAL", ((from n in grdPersonalList.Columns where n.Header.ToString() == "شماره پرسنلی" select n).Count() == 1 ? true : false));
                objectlistbox[2] = new Class.ObjectListBox("نام", "PERSONAL_NAME", ((from n in grdPersonalList.Columns where n.Header.ToString() == "نام" select n).Count() == 1 ? true : false));
                objectlistbox[3] = new Class.ObjectListBox("نام خانوادگی", "PERSONAL_FAMILY", ((from n in grdPersonalList.Columns where n.Header.ToString() == "نام خانوادگی" select n).Count() == 1 ? true : false));
                objectlistbox[4] = new Class.ObjectListBox("شماره حساب 1", "PERSONAL_A1NUMBER", ((from n in grdPersonalList.Columns where n.Header.ToString() == "شماره حساب 1" select n).Count() == 1 ? true : false));
                objectlistbox[5] = new Class.ObjectListBox("شماره حساب 2", "PERSONAL_A2NUMBER", ((from n in grdPersonalList.Columns where n.Header.ToString() == "شماره حساب 2" select n).Count() == 1 ? true : false));
                objectlistbox[6] = new Class.ObjectListBox("شماره بیمه", "PERSONAL_INSNUMBER", ((from n in grdPersonalList.Columns where n.Header.ToString() == "شماره بیمه" select n).Count() == 1 ? true : false));
                objectlistbox[7] = new Class.ObjectListBox("شغل", "PERSONAL_JOB", ((from n in grdPersonalList.Columns where n.Header.ToString() == "شغل" select n).Count() == 1 ? true : false));
                objectlistbox[8] = new Class.ObjectListBox("گروه بندی", "PERSONAL_GNAME", ((from n in grdPersonalList.Columns where n.Header.ToString() == "گروه بندی" select n).Count() == 1 ? true : false));
                objectlistbox[9] = new Class.ObjectListBox("رده سازمانی", "PERSONAL_ENTERPRISE", ((from n in grdPersonalList.Columns where n.Header.ToString() == "رده سازمانی" select n).Count() == 1 ? true : false));
                objectlistbox[10] = new Class.ObjectListBox("حقوق پایه", "PERSONAL_BPAYMENT", ((from n in grdPersonalList.Columns where n.Header.ToString() == "حقوق پایه" select n).Count() == 1 ? true : false));
                objectlistbox[11] = new Class.ObjectListBox("نوع بیمه", "PERSONAL_TINSURANCE", ((from n in grdPersonalList.Columns where n.Header.ToString() == "نوع بیمه" select n).Count() == 1 ? true : false));
                objectlistbox[12] = new Class.ObjectListBox("محل کار", "PERSONAL_WORKHOUSE", ((from n in grdPersonalList.Columns where n.Header.ToString() == "محل کار" select n).Count() == 1 ? true : false));
                objectlistbox[13] = new Class.ObjectListBox("محل پرداخت حقوق", "PERSONAL_PPAYMENT", ((from n in grdPersonalList.Columns where n.Header.ToString() == "محل پرداخت حقوق" select n).Count() == 1 ? true : false));
                objectlistbox[14] = new Class.ObjectListBox("نوع همکاری", "PERSONAL_TCOOPERATION", ((from n in grdPersonalList.Columns where n.Header.ToString() == "نوع همکاری" select n).Count() == 1 ? true : false));

                // Entries 15 to 22 name loan fields rather than personnel fields. The rows built
                // by searchLoan are PersonalTableNew objects, so these bindings only show values
                // if that class has matching properties.
                objectlistbox[15] = new Class.ObjectListBox("شرح وام", "LOAN_NAME", ((from n in grdPersonalList.Columns where n.Header.ToString() == "شرح وام" select n).Count() == 1 ? true : false));
                objectlistbox[16] = new Class.ObjectListBox("مبلغ کل وام", "LOAN_LAMOUNT", ((from n in grdPersonalList.Columns where n.Header.ToString() == "مبلغ کل وام" select n).Count() == 1 ? true : false));
                objectlistbox[17] = new Class.ObjectListBox("تعداد اقساط", "LOAN_INSANUMBER", ((from n in grdPersonalList.Columns where n.Header.ToString() == "تعداد اقساط" select n).Count() == 1 ? true : false));
                objectlistbox[18] = new Class.ObjectListBox("مانده وام", "LOAN_REMIND", ((from n in grdPersonalList.Columns where n.Header.ToString() == "مانده وام" select n).Count() == 1 ? true : false));
                objectlistbox[19] = new Class.ObjectListBox("تاریخ", "LOAN_INSBDATE", ((from n in grdPersonalList.Columns where n.Header.ToString() == "تاریخ" select n).Count() == 1 ? true : false));
                objectlistbox[20] = new Class.ObjectListBox("مبلغ دریافت شده", "LOAN_INSARECEIVED", ((from n in grdPersonalList.Columns where n.Header.ToString() == "مبلغ دریافت شده" select n).Count() == 1 ? true : false));
                objectlistbox[21] = new Class.ObjectListBox("مبلغ هر قسط", "LOAN_INSAMOUNT", ((from n in grdPersonalList.Columns where n.Header.ToString() == "مبلغ هر قسط" select n).Count() == 1 ? true : false));
                // The descriptor header here ends with a space, while the column lookup compares
                // against the text without it, so the two strings differ.
                objectlistbox[22] = new Class.ObjectListBox("تاریخ دریافت ", "LOAN_LRDATE", ((from n in grdPersonalList.Columns where n.Header.ToString() == "تاریخ دریافت" select n).Count() == 1 ? true : false));
              
                FolderReportUserControls.ObjectList b = new FolderReportUserControls.ObjectList(this, "Loan", objectlistbox);
                b.ShowDialog();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds all grid columns from objectlistbox. The array must already hold entries 1 to
        /// 22; a null slot throws, the exception is passed to ClassExceptions.exeption, and the
        /// grid keeps only the columns added before that point.
        /// </summary>
        public void BindGridView()
        {
            try
            {
                grdPersonalList.Columns.Clear();
                GridViewColumn g = new GridViewColumn();
                g.Header = Lang.ChangLanguage("General.Row", "ردیف");
                Binding b;
                // The row-number column binds to the containing ListViewItem, and
                // RowToIndexConverter turns that item into its row number, so the numbers follow
                // the current sort order.
                g.DisplayMemberBinding = b = new System.Windows.Data.Binding();
                b.RelativeSource = new RelativeSource() { AncestorType = typeof(ListViewItem) };
                b.Converter = new Class.RowToIndexConverter();
                grdPersonalList.Columns.Add(g);
                // Each checked entry is matched by its property name to a display style. Names
                // without a special case fall through to a plain text binding at the end.
                for (int i = 1; i < 23; i++)
                {
                    if (objectlistbox[i].flag)
                    {
                        // The gender and marital fields are shown through their own bool-to-text
                        // converters instead of the raw value.
                        if (objectlistbox[i].textblock.Text == "PERSON_GENDER")
                        {
                            GridViewColumn gen = new GridViewColumn();
                            gen.Header = objectlistbox[i].checkbox.Content;
                            Binding b3 = new System.Windows.Data.Binding(objectlistbox[i].textblock.Text);
                            b3.Converter = new Class.BindBoolToString1();
                            gen.DisplayMemberBinding = b3;
                            grdPersonalList.Columns.Add(gen);
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSON_MARITAL")
                        {
                            GridViewColumn gen = new GridViewColumn();
                            gen.Header = objectlistbox[i].checkbox.Content;
                            Binding b3 = new System.Windows.Data.Binding(objectlistbox[i].textblock.Text);
                            b3.Converter = new Class.BindBoolToString2();
                            gen.DisplayMemberBinding = b3;
                            grdPersonalList.Columns.Add(gen);
                        }
                        else if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                        {
                            #region سلول تصویر
                            // Picture cells need a cell template, because an Image element cannot
                            // be set through DisplayMemberBinding. ClassPicture converts the bound
                            // value, and the image is 100 units wide.
                            Binding bPICTURE = new Binding(objectlistbox[i].textblock.Text);


                            bPICTURE.Converter = new ClassPicture();
                            FrameworkElementFactory fPICTURE = new FrameworkElementFactory(typeof(Image));
                            fPICTURE.SetBinding(Image.SourceProperty, bPICTURE);
                            fPICTURE.SetValue(Image.WidthProperty, 100d);

                            DataTemplate dPICTURE = new DataTemplate();
                            dPICTURE.VisualTree = fPICTURE;

                            GridViewColumn gPICTURE = new GridViewColumn();
                            gPICTURE.CellTemplate = dPICTURE;
                            gPICTURE.Header = objectlistbox[i].checkbox.Content;
                            grdPersonalList.Columns.Add(gPICTURE);
                            #endregion
                        }
                        else if (objectlistbox[i].textblock.Text == "TELL_TELL" || objectlistbox[i].textblock.Text == "MOBILE_MOBILE")
                        {
                            #region تماس

                            // Phone fields bind a list into a ComboBox that shows the first entry.
                            // Because this is a template column, it has no DisplayMemberBinding,
                            // so header-click sorting skips it.
                            FrameworkElementFactory f1 = new FrameworkElementFactory(typeof(ComboBox));
                            f1.SetBinding(ComboBox.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            f1.SetValue(ComboBox.WidthProperty, 100d);
                            f1.SetValue(ComboBox.SelectedIndexProperty, 0);
                            DataTemplate d1 = new DataTemplate();
                            d1.VisualTree = f1;

                            GridViewColumn g1 = new GridViewColumn();
                            g1.CellTemplate = d1;
                            g1.Header = objectlistbox[i].checkbox.Content;
                            grdPersonalList.Columns.Add(g1);
                            #endregion
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT")
                        {

                            Binding b1 = new Binding(objectlistbox[i].textblock.Text);
                            // Formats the amount with "n0" under fa-IR, so a value like 12345678
                            // shows with group separators and no decimal digits.
                            System.Globalization.CultureInfo theCultureInfo = new System.Globalization.CultureInfo("fa-IR");
                            b1.ConverterCulture = theCultureInfo;
                            b1.StringFormat = "n0";
                            GridViewColumn g1 = new GridViewColumn();
                            g1.Header = objectlistbox[i].checkbox.Content;

                            g1.DisplayMemberBinding = b1;
                            grdPersonalList.Columns.Add(g1);
                        }
                        else if (objectlistbox[i].textblock.Text == "DEPENDENCE_NAME")
                        {
                            // Dependants and the next field both use a ComboBox list that starts
                            // at the first item, with fixed widths of 450 and 275.
                            FrameworkElementFactory f1 = new FrameworkElementFactory(typeof(ComboBox));
                            f1.SetBinding(ComboBox.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            f1.SetValue(ComboBox.SelectedIndexProperty, 0);
                            DataTemplate d1 = new DataTemplate();
                            d1.VisualTree = f1;

                            GridViewColumn g1 = new GridViewColumn();
                            g1.CellTemplate = d1;
                            g1.Header = objectlistbox[i].checkbox.Content;
                            g1.Width = 450;
                            grdPersonalList.Columns.Add(g1);
                        }
                        else if (objectlistbox[i].textblock.Text == "REAGENTANDTHESPONSOR_NAME")
                        {
                            FrameworkElementFactory f1 = new FrameworkElementFactory(typeof(ComboBox));
                            f1.SetBinding(ComboBox.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            f1.SetValue(ComboBox.SelectedIndexProperty, 0);
                            DataTemplate d1 = new DataTemplate();
                            d1.VisualTree = f1;

                            GridViewColumn g1 = new GridViewColumn();
                            g1.CellTemplate = d1;
                            g1.Header = objectlistbox[i].checkbox.Content;
                            g1.Width = 275;
                            grdPersonalList.Columns.Add(g1);
                        }
                        else if (objectlistbox[i].textblock.Text == "EMPLOYMENT_DOINTERVIEW"
                            || objectlistbox[i].textblock.Text == "PERSONAL_WBDATE" || objectlistbox[i].textblock.Text == "PERSON_BDATE")
                        {
                            Binding b1 = new Binding(objectlistbox[i].textblock.Text);
                            // These date fields are formatted by PersianCulture with the pattern
                            // yyyy/MM/dd, so the calendar and digits come from that culture.
                            b1.ConverterCulture = new PersianCulture();
                            b1.StringFormat = "yyyy/MM/dd";
                            GridViewColumn g1 = new GridViewColumn();
                            g1.Header = objectlistbox[i].checkbox.Content;

                            g1.DisplayMemberBinding = b1;
                            grdPersonalList.Columns.Add(g1);
                        }
                        else if (objectlistbox[i].textblock.Text == "EMPLOYMENT_RSALARY")
                        {
                            Binding b1 = new Binding(objectlistbox[i].textblock.Text);

                            // Formats the amount with "N0" under the binding's default culture,
                            // unlike the fa-IR amount branch above.
                            b1.StringFormat = "N0";
                            GridViewColumn g1 = new GridViewColumn();
                            g1.Header = objectlistbox[i].checkbox.Content;

                            g1.DisplayMemberBinding = b1;
                            grdPersonalList.Columns.Add(g1);
                        }
                        else
                        {
                            GridViewColumn gen = new GridViewColumn();
                            gen.Header = objectlistbox[i].checkbox.Content;
                            gen.DisplayMemberBinding = new Binding( objectlistbox[i].textblock.Text );
                            grdPersonalList.Columns.Add(gen);
                        }
                    }
                }
                #region Sort Update
                // Refills the sort combo with the new headers in column order and selects index 0,
                // the row-number column, which cmbSort1_SelectionChanged ignores. The sort does
                // not run just because the columns were rebuilt.
                cmbSort1.Items.Clear();
                foreach (GridViewColumn col in grdPersonalList.Columns)
                    cmbSort1.Items.Add(col.Header);
                cmbSort1.SelectedIndex = 0;

                #endregion

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }
        /// <summary>
        /// Sorts when a column header is clicked. The row-number header is skipped because its
        /// binding has no property path to sort on.
        /// </summary>
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                GridViewColumnHeader os = e.OriginalSource as GridViewColumnHeader;
                if (os == null)
                    return;
                string header = os.Column.Header.ToString();
                if (header != Lang.ChangLanguage("General.Row", "ردیف"))
                {
                    // Finds the first column whose header text matches. Template columns such as
                    // pictures or phone lists have a null DisplayMemberBinding and leave early; no
                    // match at all throws and is passed to the exception handler.
                    BindingBase f = (from column in grdPersonalList.Columns.Where(c => c.Header.ToString() == header) select column).FirstOrDefault().DisplayMemberBinding;
                    if (f == null)
                        return;
                    string g = (f as System.Windows.Data.Binding).Path.Path;
                    string desc = orderType ? " desc " : " ";

                    // Hands Dynamic LINQ a string like "PERSONAL_NAME desc ", or just the path
                    // followed by a space for ascending order. On the first sort orderType is
                    // true, so it sorts descending.
                    lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(g + desc);
                    lstPersonalList.Items.Refresh();
                    orderType = !orderType;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sets flag before anything else so that the searchLoan call below actually runs. Both
        /// date pickers start at the current moment.
        /// </summary>
        private void UserControl_Loaded_2(object sender, RoutedEventArgs e)
        {
            flag  = true;
            try
            {
                DatePickerStart.SelectedDateTime = DatePickerEnd.SelectedDateTime = DateTime.Now;

                searchLoan();
                #region Sort Update
                // Adds the current headers to cmbSort1 without clearing it first, unlike the
                // refill in BindGridView.
                foreach (GridViewColumn col in grdPersonalList.Columns)
                {
                    cmbSort1.Items.Add(col.Header);

                }

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    
        /// <summary>
        /// Choosing a date range turns on the two date pickers and turns off the day-type combo,
        /// then reruns the search.
        /// </summary>
        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DatePickerStart.IsEnabled = true;
                DatePickerEnd.IsEnabled = true;
                ComboBoxTypePrintDay.IsEnabled = false;
                searchLoan();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The opposite of RadioButtonChoosen_Checked: it turns off the date pickers and turns on
        /// the day-type combo before searching again.
        /// </summary>
        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DatePickerStart.IsEnabled = false;
                DatePickerEnd.IsEnabled = false;
                ComboBoxTypePrintDay.IsEnabled = true;
                searchLoan();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sorts by the column chosen in the combo. Index 0 is the row-number entry, so it is
        /// ignored along with no selection, -1. It shares orderType with the header click, so a
        /// sort from either path flips the direction for the other.
        /// </summary>
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSort1.SelectedIndex == -1)
                    return;
                if (cmbSort1.SelectedIndex == 0)
                    return;
                // SelectedValue is the header object added in BindGridView or
                // UserControl_Loaded_2, and its text is matched against the column headers. A
                // template column has a null DisplayMemberBinding and returns early.
                BindingBase f = (from column in grdPersonalList.Columns.Where(c => c.Header.ToString() == cmbSort1.SelectedValue.ToString()) select column).FirstOrDefault().DisplayMemberBinding;
                if (f == null)
                    return;
                string g = (f as System.Windows.Data.Binding).Path.Path;
                string desc = orderType ? " desc " : " ";
                lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(g + desc);
                lstPersonalList.Items.Refresh();
                orderType = !orderType;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the loan detail window for the double-clicked person only when the loan count text
        /// from searchLoan is not "0". Otherwise it shows a translated warning. The selected item
        /// must be a PersonalTableNew; anything else gives null and throws, and that exception goes
        /// to the handler.
        /// </summary>
        private void lstPersonalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lstPersonalList.SelectedIndex == -1)
                    return;
                if ((lstPersonalList.SelectedItem as Class.PersonalTableNew).ADVANCED_DESCRIPTION != "0")
                {
                    FolderReportUserControls.WinLoanDetail w = new FolderReportUserControls.WinLoanDetail((lstPersonalList.SelectedItem as Class.PersonalTableNew).PERSONALID);

                    w.ShowDialog();
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ThisLoanFromTheCompany", "این شخص وام دریافتی از شرکت ندارد"), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            // Opens the print window modally with fixed arguments. It has no try block, so an
            // exception raised while building or showing it is not passed to
            // ClassExceptions.exeption.
            FolderReportUserControls.WinAllLoanPrint w = new FolderReportUserControls.WinAllLoanPrint(false, null, null, false, 0, 0);
            w.ShowDialog();
        }

        /// <summary>
        /// Runs the search again when the day type changes. searchLoan itself does nothing while
        /// flag is still false.
        /// </summary>
        private void ComboBoxTypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            searchLoan();
        }

        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                searchLoan();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Lets a typed piece of text through only if Convert.ToInt32 can parse it. Typing "7"
        /// passes, while "a" throws a FormatException, and the catch marks the event handled so
        /// that text never reaches the box.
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

      

    }
}
