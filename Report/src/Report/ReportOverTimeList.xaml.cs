/*
 * Shows each active employee with the total of manually entered overtime or absence minutes over a
 * chosen date range. The user can filter, sort and open one person's entries, and can print
 * Stimulsoft reports. On load, searchOvertime fills Q2 with active personnel, fills Q1 with this
 * week's entries and builds the in-memory Source rows. The radio buttons, period combo,
 * personnel-number box and date pickers then call loadOvertime, which re-queries only the entries
 * and rewrites each row's formatted total. sdate and edate hold the last queried range, which the
 * detail window and both print methods reuse, and modelPrinttype must be set before a print call
 * because each print method loads its template only for its own value.
 */
using Report.FolderReportUserControls;
using ReportPayroll.Class;
using SharedDLL.AsanMessageBox;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DataBase.Class;
using Stimulsoft.Report;
using DataBase;
using Report.Class;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Report
{
    public partial class ReportOverTimeList
    {
        public string DataSource = "";
        public string ConnectionMain = "";
        public string ConnectionM = "";
        public string ConnectionS = "";
        /// <summary>
        /// Stores only _idEdit. When it is above zero, both print methods report just that person
        /// and skip the print-all branch.
        /// </summary>
        public void SetData(string DataSource, string ConnectionMain, int _idEdit, string ConnectionM, string ConnectionS)
        {
            idEdit = _idEdit;
        }
        /// <summary>
        /// Column choices for BindGridView, which reads entries 1 through 22: flag decides
        /// inclusion, textblock.Text is the binding path and checkbox.Content the header. Those
        /// entries must be filled before BindGridView runs.
        /// </summary>
        public Class.ObjectListBox[] objectlistbox = new Class.ObjectListBox[50];
        
        /// <summary>
        /// True makes the next sort descending. Both the header-click and sort-combo handlers flip
        /// it after each sort, so the direction alternates across both of them.
        /// </summary>
        private bool orderType = true; //حرت ستون ها
        /// <summary>
        /// Set by the constructor. It gates loading, the sort combo and the period combo, and the
        /// print methods write log entry 1563 only while it is false.
        /// </summary>
        public bool flag = false;
        private Report.Class.ClassMakeReport classMakeReport; 
        /// <summary>
        /// When above zero, the print methods use this personnel id instead of the print-all option
        /// or the list selection, and it takes priority over the selection.
        /// </summary>
        public int idEdit = 0;
        private ClassAbsentAndOvertimeManuall clo;
        private string item;

        public int startdate { get; set; }
        public int enddate { get; set; }
        public int timestart { get; set; }
        public int timeend { get; set; }
        public int personid { get; set; }
        public List<PersonalTableNew> person { get; set; }

        /// <summary>
        /// Compared with TypeOverTimeOrAbsent in every entry query, passed to the detail window and
        /// used to choose the report title text.
        /// </summary>
        int TypeOverTimeAndAbsent = 0;  //1=Absent
        /// <summary>
        /// Rows built by searchOvertime from active personnel. loadOvertime filters this list and
        /// rewrites ADVANCED_DESCRIPTION on its objects in place, so a filtered list and Source
        /// share the same row instances.
        /// </summary>
        List<Report.Class.PersonalTableNew> Source = new List<PersonalTableNew>();
        List<Report.Class.PersonalTableNew> listperson = new List<PersonalTableNew>();

        /// <summary>
        /// Range of the last entry query. The double-click window and the report headers read
        /// these, so they are always set together with the query that fills Q1.
        /// </summary>
        DateTime edate;
        DateTime sdate;
        /// <summary>
        /// Clears the shared auto-complete values on ClassDataBaseAsan7 before the controls are
        /// built, then translates the UI. flag is set last, so any flag-gated handler raised during
        /// InitializeComponent does nothing.
        /// </summary>
        public ReportOverTimeList(int _TypeOverTimeAndAbsent=0)
        {
            TypeOverTimeAndAbsent = _TypeOverTimeAndAbsent;
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            flag = true;
        }


        /// <summary>
        /// Q1 holds the non-recycled manual entries of the current type in the last queried range.
        /// Q2 holds personnel whose PERSONAL_STATE is false and is filled only by searchOvertime.
        /// </summary>
        List<AccountingDataContext.PayRollovertimeManual> Q1 = new List<PayRollovertimeManual>();
        List<AccountingDataContext.PayRollPersonal> Q2 = new List<PayRollPersonal>();
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        List<ClassAbsentAndOvertimeManuall> ClassAbsent = new List<ClassAbsentAndOvertimeManuall>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();



        List<ClassAbsentAndOvertimeManuall> ClassA = new List<ClassAbsentAndOvertimeManuall>();
        /// <summary>
        /// Builds Source from scratch, one row per active person with this week's entry total, and
        /// binds it to the list. It must run before loadOvertime, which never re-reads personnel
        /// and only filters and updates Source.
        /// </summary>
        public void searchOvertime()
        {
            // The lists are reset before the flag check, so a call made while flag is false leaves
            // the grid source empty.
            Source = new List<PersonalTableNew>();
            listperson = new List<PersonalTableNew>();
            if (!flag) return;
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // The week runs from Saturday to Friday around today. The range is kept in
                    // sdate and edate so that prints and the detail window use the same dates as
                    // this query.
                    DateTime firstDate = convertDT.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                    DateTime lastDate = convertDT.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                    edate = lastDate;
                    sdate = firstDate;
                    // Recycled entries are excluded whether their recycled flag is false or null,
                    // and both ends of the range compare dates without time.
                    Q1 = db.PayRollovertimeManuals.Where(w => w.OVERTIME_DATE.Value.Date >= firstDate.Date && w.OVERTIME_DATE.Value.Date <= lastDate && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null)).ToList();
                    Q2 = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();

                    ClassAbsentAndOvertimeManuall cl = new ClassAbsentAndOvertimeManuall();


                    foreach (var poi in Q2)
                    {

                        var count = Q2.Where(w => w.PERSONALID == poi.PERSONALID).ToList();

                        var count2 = Q1.Where(w => w.OVERTIME_Description == cl.OVERTIME_Description).ToList();

                        PersonalTableNew cls = new PersonalTableNew();
                        cls.PERSONALID = poi.PERSONALID;
                        cls.PERSONAL_NPERSSONAL = poi.PERSONAL_NPERSSONAL;
                        cls.PERSONAL_A1NUMBER = poi.PERSONAL_A1NUMBER;
                        cls.PERSONAL_A2NUMBER = poi.PERSONAL_A2NUMBER;
                        cls.PERSONAL_INSNUMBER = poi.PERSONAL_INSNUMBER;
                        cls.PERSONAL_JOB = poi.PERSONAL_JOB;
                        cls.PERSONAL_GNAME = poi.PERSONAL_GNAME;
                        cls.PERSONAL_ENTERPRISE = poi.PERSONAL_ENTERPRISE;
                        cls.PERSONAL_AMOUNTWHPM = poi.PERSONAL_AMOUNTWHPM;
                        cls.PERSONAL_TINSURANCE = poi.PERSONAL_TINSURANCE;
                        cls.PERSONAL_TTAX = poi.PERSONAL_TTAX;
                        cls.PERSONAL_WORKHOUSE = poi.PERSONAL_WORKHOUSE;
                        cls.PERSONAL_PPAYMENT = poi.PERSONAL_PPAYMENT;
                        cls.PERSONAL_TCOOPERATION = poi.PERSONAL_TCOOPERATION;
                        cls.PERSONAL_WBDATE = poi.PERSONAL_WBDATE;
                        cls.PERSONAL_NAME = poi.PERSONAL_NAME;
                        cls.PERSONAL_FAMILY = poi.PERSONAL_FAMILY;
                        cls.OVERTIME_Description = cl.OVERTIME_Description;
                        Source.Add(cls);
                        // Entries are matched to the person by PERSONALID. A person with no
                        // entries still gets a row, with an empty description.
                        var counAbsentAndOvertimeManuall = Q1.Where(w => w.PERSONALID == poi.PERSONALID).ToList();
                        if (counAbsentAndOvertimeManuall.Count > 0)
                        {
                            // The minutes are summed as a double and parsed back through its text,
                            // so the total must be whole minutes, or int.Parse throws into the
                            // catch block. Example: entries of 90 and 45 minutes give 135, shown
                            // as 2:15 plus the hour word; 125 shows as 2:5 because minutes are not
                            // zero-padded.
                            var aaa = int.Parse(counAbsentAndOvertimeManuall.Sum(w => w.OVERTIME_TIME.Value.TotalMinutes).ToString());
                            var bbb = int.Parse(counAbsentAndOvertimeManuall.Sum(w => w.OVERTIME_TIME.Value.TotalMinutes).ToString());
                            // Both TimeSpan fields receive the same total. loadOvertime later
                            // refreshes only the description text, so these keep this week's
                            // value.
                            cls.TIMEENTRYANDEXIT_EXTIME_1 = new TimeSpan(0, aaa, 0);
                            cls.ADVANCED_DESCRIPTION = (aaa / 60) + ":" + aaa % 60 + "  " + Lang.ChangLanguage("General.Hour", "ساعت") + "  ";
                            cls.TIMEENTRYANDEXIT_ENTRYTIME_2 = new TimeSpan(0, bbb, 0);
                        }
                        else
                        {
                            cls.ADVANCED_DESCRIPTION = "";
                        }
                    }
                    // Source is a plain list, so later in-place changes to its rows appear only
                    // after Items.Refresh is called.
                    lstPersonalList.ItemsSource = Source;
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Re-queries Q1 for the chosen range and recomputes the total of every shown row, taking
        /// people from Source. Any error is caught and reported, for example an empty date picker
        /// in custom mode or an unset radio value.
        /// </summary>
        public void loadOvertime()
        {

            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
                    // Builds a dynamic LINQ predicate from the non-empty search boxes. The
                    // placeholders are fixed (@0 personnel number, @1 family, @2 name) and all
                    // three texts are always passed, so unused arguments are ignored. Example:
                    // with number and name filled and family empty, right2 is empty and right01 is
                    // " && ", giving "PERSONAL_NPERSSONAL.Contains(@0) &&
                    // PERSONAL_NAME.Contains(@2)".
                    string right = (AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)");
                    string right1 = (AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)");
                    string right2 = !((right != string.Empty) && (right1 != string.Empty)) ? "" : " && ";
                    string right00 = (AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                    string right01 = !((right + right2 + right1 != string.Empty) && (right00 != string.Empty)) ? "" : " && ";
                    string l1 = right + right2 + right1 + right01 + right00;

                    // IsChecked is nullable, and .Value requires the radio to report true or
                    // false.
                    var isCurrent = RadioButtonCurrent.IsChecked;
                    if (isCurrent.Value)
                    {
                        if (ComboBoxTypePrintDay.SelectedIndex == 0)//ThisWeek
                        {
                            DateTime firstDate = convertDT.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                            DateTime lastDate = convertDT.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                            edate = lastDate;
                            sdate = firstDate;

                        }
                        else if (ComboBoxTypePrintDay.SelectedIndex == 1)//ThisMonth
                        {
                            // Month and year bounds are computed by the converter from today's
                            // date after it is converted to the Persian calendar.
                            DateTime date = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            DateTime lastDate = convertDT.GetLastDateOfmonth(date);
                            DateTime firstDate = convertDT.GetfirstDateOfmonth(date);
                            edate = lastDate;
                            sdate = firstDate;
                        }
                        else//ThisYear
                        {
                            DateTime date = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            DateTime firstDate = convertDT.Getyearstarts(date);
                            DateTime lastDate = convertDT.GetyearEnd(date);
                            edate = lastDate;
                            sdate = firstDate;
                        }
                        // This query reads sdate and edate, so each period branch must assign both
                        // before it.
                        Q1 = db.PayRollovertimeManuals.Where(w => w.OVERTIME_DATE.Value.Date >= sdate.Date && w.OVERTIME_DATE.Value.Date <= edate.Date && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null)).ToList();

                    }
                    else
                    {
                        // The custom range is inclusive at both ends by date only. sdate and edate
                        // then follow the pickers so that prints and the detail window match this
                        // query.
                        Q1 = db.PayRollovertimeManuals.Where(w => w.OVERTIME_DATE.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date && w.OVERTIME_DATE.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null)).ToList();
                        edate = DatePickerEnd.SelectedDateTime.Value.Date;
                        sdate = DatePickerStart.SelectedDateTime.Value.Date;
                    }

                    // Filtered branch: the dynamic Where runs in memory over Source, so the
                    // matched rows are the same objects and their new totals also appear in
                    // Source.
                    if (l1 != string.Empty)
                    {
                        var person = Source.AsQueryable()
                                     .Where(l1, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                        for (var i = 0; i < person.Count; i++)
                        {
                            var All = Q1.Where(w => (w.PERSONALID == person[i].PERSONALID)).ToList();
                            if (All.Count > 0)
                            {
                                person[i].ADVANCED_DESCRIPTION = "";
                                // Uses the same whole-minute sum and h:m text as searchOvertime.
                                // Only ADVANCED_DESCRIPTION changes here.
                                var aaa = int.Parse(All.Sum(w => w.OVERTIME_TIME.Value.TotalMinutes).ToString());
                                person[i].ADVANCED_DESCRIPTION = (aaa / 60) + ":" + aaa % 60 + "  " + Lang.ChangLanguage("General.Hour", "ساعت") + "  ";
                            }
                            else
                            {
                                person[i].ADVANCED_DESCRIPTION = "";
                            }
                        }
                        // The filtered subset replaces ItemsSource, but the summary print still
                        // reads all of Source.
                        lstPersonalList.ItemsSource = person;
                        lstPersonalList.Items.Refresh();
                    }
                    else
                    {
                        // No filter: every Source row gets a fresh total. A person without entries
                        // in the range gets an empty description, which the double-click handler
                        // treats as having none.
                        for (var i = 0; i < Source.Count; i++)
                        {
                            var All = Q1.Where(w => (w.PERSONALID == Source[i].PERSONALID)).ToList();
                            if (All.Count > 0)
                            {
                                Source[i].ADVANCED_DESCRIPTION = "";
                                var aaa = int.Parse(All.Sum(w => w.OVERTIME_TIME.Value.TotalMinutes).ToString());
                                Source[i].ADVANCED_DESCRIPTION = (aaa / 60) + ":" + aaa % 60 + "  " + Lang.ChangLanguage("General.Hour", "ساعت") + "  ";
                            }
                            else
                            {
                                Source[i].ADVANCED_DESCRIPTION = "";
                            }
                        }
                        lstPersonalList.ItemsSource = Source;

                        lstPersonalList.Items.Refresh();
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Rebuilds the list's columns from objectlistbox, then refills the sort combo with their
        /// headers in column order, so a combo index lines up with a column.
        /// </summary>
        public void BindGridView()
        {
            try
            {
                grdPersonalList.Columns.Clear();
                #region
                // The row-number column binds through a RelativeSource to the containing
                // ListViewItem and has no path, so both sort handlers skip it before reading a
                // binding path.
                GridViewColumn rowColumn = new GridViewColumn();
                rowColumn.Header = Lang.ChangLanguage("General.Row", "ردیف");
                var b = new Binding()
                {
                    Converter = new RowToIndexConverter(),
                    RelativeSource = new RelativeSource()
                    {
                        AncestorType = typeof(ListViewItem)
                    }
                };

                rowColumn.DisplayMemberBinding = b;
                grdPersonalList.Columns.Add(rowColumn);
                #endregion

                #region
                // The field name chooses the cell style. Picture, phone, dependent and sponsor
                // columns use cell templates without a DisplayMemberBinding, so sorting on them
                // stops at the null-binding check.
                for (int i = 1; i < 23; i++)
                    if (objectlistbox[i].flag)
                    {

                        if (objectlistbox[i].textblock.Text == "PERSON_GENDER") //جنسیت
                        {
                            GridViewColumn gnn = new GridViewColumn();
                            gnn.Header = objectlistbox[i].checkbox.Content;
                            Binding bnd = new Binding(objectlistbox[i].textblock.Text)
                            {
                                Converter = new BindBoolToString1()
                            };
                            gnn.DisplayMemberBinding = bnd;
                            grdPersonalList.Columns.Add(gnn);
                        }
                        else
                            if (objectlistbox[i].textblock.Text == "PERSON_MARITAL") //وضعیت تاهل
                            {
                                GridViewColumn gnn = new GridViewColumn();
                                gnn.Header = objectlistbox[i].checkbox.Content;
                                Binding bnd = new Binding(objectlistbox[i].textblock.Text)
                                {
                                    Converter = new BindBoolToString2()
                                };
                                gnn.DisplayMemberBinding = bnd;
                                grdPersonalList.Columns.Add(gnn);
                            }
                            else
                                if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                                {
                                    Binding bind = new Binding(objectlistbox[i].textblock.Text)
                                    {
                                        Converter = new ClassPicture()
                                    };
                                    // Picture cells are images 100 wide, with the bound value
                                    // turned into an image source by ClassPicture.
                                    FrameworkElementFactory imageFactory = new FrameworkElementFactory(typeof(Image));
                                    imageFactory.SetBinding(Image.SourceProperty, bind);
                                    imageFactory.SetValue(Image.WidthProperty, 100.0);
                                    DataTemplate dataTemplate = new DataTemplate();
                                    dataTemplate.VisualTree = imageFactory;
                                    GridViewColumn pictureColumn = new GridViewColumn();
                                    pictureColumn.CellTemplate = dataTemplate;
                                    pictureColumn.Header = objectlistbox[i].checkbox.Content;
                                    grdPersonalList.Columns.Add(pictureColumn);

                                }
                                else
                                    if (objectlistbox[i].textblock.Text == "TELL_TELL" || objectlistbox[i].textblock.Text == "MOBILE_MOBILE")   // تلفن و موبایل
                                    {
                                        // Phone and mobile values are bound as a list into a
                                        // 100-wide combo that shows its first item.
                                        FrameworkElementFactory combo = new FrameworkElementFactory(typeof(ComboBox));
                                        combo.SetBinding(ComboBox.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                                        combo.SetValue(ComboBox.WidthProperty, 100.0);
                                        combo.SetValue(ComboBox.SelectedIndexProperty, 0);
                                        DataTemplate staffDataTemplate = new DataTemplate();
                                        staffDataTemplate.VisualTree = combo;
                                        GridViewColumn dadhan = new GridViewColumn();
                                        dadhan.CellTemplate = staffDataTemplate;
                                        dadhan.Header = objectlistbox[i].checkbox.Content;
                                        grdPersonalList.Columns.Add(dadhan);


                                    }
                                    else
                                        if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT")
                                        {
                                            Binding bnd = new Binding(objectlistbox[i].textblock.Text);
                                            // Payment amounts use the fa-IR culture with "n0", so
                                            // digits are grouped and no decimals are shown.
                                            System.Globalization.CultureInfo EnglishCulture = new System.Globalization.CultureInfo("fa-IR");
                                            bnd.ConverterCulture = EnglishCulture;
                                            bnd.StringFormat = "n0";
                                            GridViewColumn gvc19 = new GridViewColumn();
                                            gvc19.Header = objectlistbox[i].checkbox.Content;
                                            gvc19.DisplayMemberBinding = bnd;
                                            grdPersonalList.Columns.Add(gvc19);
                                        }
                                        else if (objectlistbox[i].textblock.Text == "DEPENDENCE_NAME")
                                        {
                                            // Dependents use the same first-item combo as phones,
                                            // in a column 450 wide; the sponsor column below is
                                            // 275 wide.
                                            FrameworkElementFactory combo = new FrameworkElementFactory(typeof(ComboBox));
                                            combo.SetBinding(ComboBox.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                                            combo.SetValue(ComboBox.SelectedIndexProperty, 0);
                                            DataTemplate staffDataTemplate = new DataTemplate();
                                            staffDataTemplate.VisualTree = combo;
                                            GridViewColumn dadhan = new GridViewColumn();
                                            dadhan.CellTemplate = staffDataTemplate;
                                            dadhan.Header = objectlistbox[i].checkbox.Content;
                                            dadhan.Width = 450;
                                            grdPersonalList.Columns.Add(dadhan);
                                        }
                                        else if (objectlistbox[i].textblock.Text == "REAGENTANDTHESPONSOR_NAME")
                                        {
                                            FrameworkElementFactory combo = new FrameworkElementFactory(typeof(ComboBox));
                                            combo.SetBinding(ComboBox.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                                            combo.SetValue(ComboBox.SelectedIndexProperty, 0);
                                            DataTemplate staffDataTemplate = new DataTemplate();
                                            staffDataTemplate.VisualTree = combo;
                                            GridViewColumn dadhan = new GridViewColumn();
                                            dadhan.CellTemplate = staffDataTemplate;
                                            dadhan.Header = objectlistbox[i].checkbox.Content;
                                            dadhan.Width = 275;
                                            grdPersonalList.Columns.Add(dadhan);
                                        }
                                        else
                                            if (objectlistbox[i].textblock.Text == "EMPLOYMENT_DOINTERVIEW" || objectlistbox[i].textblock.Text == "PERSONAL_WBDATE" || objectlistbox[i].textblock.Text == "PERSON_BDATE")
                                            {
                                                // These date fields are formatted through
                                                // PersianCulture as yyyy/MM/dd.
                                                Binding bnd = new Binding(objectlistbox[i].textblock.Text) { ConverterCulture = new PersianCulture(), };
                                                bnd.StringFormat = "yyyy/MM/dd";
                                                GridViewColumn gvc16 = new GridViewColumn();
                                                gvc16.Header = objectlistbox[i].checkbox.Content;
                                                gvc16.DisplayMemberBinding = bnd;
                                                grdPersonalList.Columns.Add(gvc16);

                                            }
                                            else if (objectlistbox[i].textblock.Text == "EMPLOYMENT_RSALARY")
                                            {
                                                Binding bnd = new Binding(objectlistbox[i].textblock.Text);
                                                bnd.StringFormat = "N0";
                                                GridViewColumn gvc16 = new GridViewColumn();
                                                gvc16.Header = objectlistbox[i].checkbox.Content;
                                                gvc16.DisplayMemberBinding = bnd;
                                                grdPersonalList.Columns.Add(gvc16);
                                            }
                                            else
                                            {
                                                // Any other selected field becomes a plain text
                                                // column bound to its name, and these columns can be
                                                // sorted.
                                                GridViewColumn gvc19 = new GridViewColumn();
                                                gvc19.Header = objectlistbox[i].checkbox.Content;
                                                gvc19.DisplayMemberBinding = new Binding(objectlistbox[i].textblock.Text);
                                                grdPersonalList.Columns.Add(gvc19);
                                            }

                    }
                #endregion
                // Selecting index 0 picks the row column. The sort combo handler ignores index 0,
                // so refilling the combo does not sort the list.
                cmbSort1.Items.Clear();
                foreach (GridViewColumn gvc in grdPersonalList.Columns)
                    cmbSort1.Items.Add(gvc.Header);
                cmbSort1.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Sorts by a clicked header. It finds the first column whose header text matches, takes
        /// that column's binding path and applies a dynamic LINQ OrderBy to the current items,
        /// filtered or not.
        /// </summary>
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                GridViewColumnHeader clickedHeader = e.OriginalSource as GridViewColumnHeader;
                // A click that does not land on a column header gives a null cast and is ignored.
                if (clickedHeader == null)
                    return;
                string selectedField = clickedHeader.Column.Header.ToString();

                // The row column is recognised by its translated header text and is never sorted.
                if (selectedField != Lang.ChangLanguage("General.Row", "ردیف"))
                {
                    var columnBinding = grdPersonalList.Columns.Where(c => { return (c.Header.ToString() == selectedField); }).FirstOrDefault().DisplayMemberBinding;
                    if (columnBinding == null) return;
                    string col = (columnBinding as Binding).Path.Path;
                    // Example: for a column bound to PERSONAL_NAME, the first sort uses
                    // "PERSONAL_NAME desc " because orderType starts true, and the next one is
                    // ascending.
                    string direction = orderType ? " desc " : " ";
                    // ItemsSource becomes a sorted query over the previous items. The next
                    // loadOvertime replaces it with a list again.
                    lstPersonalList.ItemsSource = (lstPersonalList.ItemsSource.AsQueryable().OrderBy(col + direction));
                    lstPersonalList.Items.Refresh();
                    listperson = Source;
                    orderType = !orderType;
                }

            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }



        /// <summary>
        /// Sets both pickers to today before the first load, so a later switch to a custom range
        /// has dates to read. It then fills the grid and adds the current column headers to the
        /// sort combo.
        /// </summary>
        private void UserControl_Loaded_2(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flag)
                {
                    // The chained assignment gives both pickers the same instant.
                    DatePickerStart.SelectedDateTime = DatePickerEnd.SelectedDateTime = DateTime.Now;

                    searchOvertime();
                    foreach (GridViewColumn column in grdPersonalList.Columns)
                    {
                        cmbSort1.Items.Add(column.Header);
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Custom range mode: the pickers are enabled, the period combo is disabled, and the list
        /// is reloaded for the picker dates.
        /// </summary>
        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DatePickerStart.IsEnabled = true;
                DatePickerEnd.IsEnabled = true;
                ComboBoxTypePrintDay.IsEnabled = false;

                loadOvertime();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Current period mode: the period combo is enabled, the pickers are disabled, and the list
        /// is reloaded for the chosen week, month or year.
        /// </summary>
        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DatePickerStart.IsEnabled = false;
                DatePickerEnd.IsEnabled = false;
                ComboBoxTypePrintDay.IsEnabled = true;

                loadOvertime();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Applies the same sort as a header click, driven by the selected header. Index -1 (no
        /// selection) and index 0 (the row column) are skipped.
        /// </summary>
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (flag)
                {
                    if (cmbSort1.SelectedIndex != -1)
                    {
                        if (cmbSort1.SelectedIndex > 0)
                        {
                            var columnBinding = grdPersonalList.Columns.Where(c => { return (c.Header.ToString() == cmbSort1.SelectedValue.ToString()); }).FirstOrDefault().DisplayMemberBinding;
                            if (columnBinding == null) return;
                            string col = (columnBinding as Binding).Path.Path;
                            string direction = orderType ? " desc " : " ";
                            lstPersonalList.ItemsSource = (lstPersonalList.ItemsSource.AsQueryable().OrderBy(col + direction));
                            lstPersonalList.Items.Refresh();
                            listperson = Source;
                            orderType = !orderType;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Opens the per-person entry window for the range of the last query. An empty description
        /// marks a person with no entries in that range, so a warning is shown instead.
        /// </summary>
        private void lstPersonalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lstPersonalList.SelectedIndex == -1) return;
                Report.Class.PersonalTableNew aa = (lstPersonalList.SelectedItem as Report.Class.PersonalTableNew);
                if ((lstPersonalList.SelectedItem as Report.Class.PersonalTableNew).ADVANCED_DESCRIPTION != "")
                {
                    WinManualOverTimperson ff = new WinManualOverTimperson(aa.PERSONALID, sdate, edate, aa.PERSONAL_NAME + "  " + aa.PERSONAL_FAMILY, TypeOverTimeAndAbsent);
                    ff.ShowDialog();
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ThisPersonNotTheChoiceOvertime","این شخص در تاریخ انتخابی اضافه کاری ندارد"), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Summary report with one row per person and their formatted total. With print-all checked
        /// and no idEdit it takes every Source row and ignores the search filters. Otherwise it
        /// takes only idEdit or the selected person, and with neither it runs with no rows.
        /// </summary>
        private void PrintOverAndAbsent()
        {
            try
            {
                List<ClassAbsentAndOvertimeManuall> ClassA = new List<ClassAbsentAndOvertimeManuall>();
                List<PersonProfileClassPrint> prsn = new List<PersonProfileClassPrint>();
                if (RadioButtonPrintAll.IsChecked == true && idEdit == 0)
                {
                    PersonProfileClassPrint pp;
                    foreach (Report.Class.PersonalTableNew item in Source)
                    {
                        var count2 = Q1.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                        ClassAbsentAndOvertimeManuall cl = new ClassAbsentAndOvertimeManuall();
                        cl.PERSONAL_NPERSONAL = item.PERSONAL_NPERSSONAL;
                        cl.PERSONAL_NAMEFAMILY = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY;
                        cl.PERSONAL_JOB = item.PERSONAL_JOB;
                        cl.PERSONALID = item.PERSONALID;
                        cl.OVERTIME_Description = item.ADVANCED_DESCRIPTION;
                        ClassA.Add(cl);
                    }
                    pp = new PersonProfileClassPrint();
                    pp.FromDate = sdate;
                    pp.Todate = edate;
                    pp.PrintDate = DateTime.Now;
                    // The title depends on the type: 1 gives the absence text and any other value
                    // the overtime text. string4 and string1 receive the same text.
                    pp.string4 = TypeOverTimeAndAbsent == 1 ? "لیست غیبت دستی پرسنل" : "لیست اضافه کاری دستی پرسنل";
                    pp.string1 = TypeOverTimeAndAbsent == 1 ? "لیست غیبت دستی پرسنل" : "لیست اضافه کاری دستی پرسنل";
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    // The template folder is looked up under the process's current directory. If
                    // the folder is missing, no report is shown and nothing is logged.
                    if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        // printOVT2.mrt is loaded only when modelPrinttype is 2, so callers must
                        // set it first.
                        if (modelPrinttype == 2)
                            report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\printOVT2.mrt");
                        // The template reads rows under the name ClassprintAbsent and header
                        // values under FormProfile, so these names must match the template.
                        report.RegBusinessObject("ClassprintAbsent", ClassA);
                        report.RegBusinessObject("FormProfile", pp);
                        report.Compile();
                        report.Show();
                        if (flag == false) new ClassSettings().SaveLog(1563, 0, null, 0, sdate, edate);
                    }
                }
                else
                {
                    if (idEdit > 0 || lstPersonalList.SelectedIndex != -1)
                    {
                        int idpersonal = 0;
                        if (idEdit > 0) idpersonal = idEdit; else idpersonal = (lstPersonalList.SelectedItem as Report.Class.PersonalTableNew).PERSONALID;
                        var asd = Source.Where(w => w.PERSONALID == idpersonal).ToList();
                        foreach (Report.Class.PersonalTableNew item in asd)
                        {
                            var count2 = Q1.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                            ClassAbsentAndOvertimeManuall cl = new ClassAbsentAndOvertimeManuall();
                            cl.PERSONAL_NPERSONAL = item.PERSONAL_NPERSSONAL;
                            cl.PERSONAL_NAMEFAMILY = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY;
                            cl.PERSONAL_JOB = item.PERSONAL_JOB;
                            cl.PERSONALID = item.PERSONALID;
                            cl.OVERTIME_Description = item.ADVANCED_DESCRIPTION;
                            ClassA.Add(cl);
                        }
                    }
                    PersonProfileClassPrint pp = new PersonProfileClassPrint();
                    pp.FromDate = sdate;
                    pp.Todate = edate;
                    pp.PrintDate = DateTime.Now;
                    pp.string4 = TypeOverTimeAndAbsent == 1 ? "لیست غیبت دستی پرسنل" : "لیست اضافه کاری دستی پرسنل";
                    // string2 is filled only in this branch, with the total of the rows' TimeStart
                    // minutes as h:m text.
                    var count = int.Parse(ClassA.Sum(w => w.TimeStart.TotalMinutes).ToString());
                    pp.string2 = (count / 60) + ":" + count % 60 + "  " + Lang.ChangLanguage("General.Hour", "ساعت") + "  ";
                    pp.string1 = TypeOverTimeAndAbsent == 1 ? "لیست غیبت دستی پرسنل" : "لیست اضافه کاری دستی پرسنل";
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        if (modelPrinttype == 2)
                            report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\printOVT2.mrt");
                        report.RegBusinessObject("ClassprintAbsent", ClassA);
                        report.RegBusinessObject("FormProfile", pp);
                        report.Compile();
                        report.Show();
                        if (flag == false) new ClassSettings().SaveLog(1563, 0, null, 0, sdate, edate);
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Detail report with one row per entry in Q1 (date, description and time) and a grand
        /// total in string2. Print-all walks Q2, the active personnel loaded by searchOvertime,
        /// while the single-person branch looks the person up in Source by id.
        /// </summary>
        private void PrintOverAndAbsentdetail()
        {
            try
            {
                List<ClassAbsentAndOvertimeManuall> ClassA = new List<ClassAbsentAndOvertimeManuall>();
                List<PersonProfileClassPrint> prsn = new List<PersonProfileClassPrint>();
                if (RadioButtonPrintAll.IsChecked == true && idEdit == 0)
                {
                    PersonProfileClassPrint pp;
                    foreach (var item in Q2)
                    {
                        var count2 = Q1.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                        // A person with no entries in Q1 adds no rows here, unlike the summary
                        // report.
                        foreach (var item2 in count2)
                        {
                            ClassAbsentAndOvertimeManuall cl = new ClassAbsentAndOvertimeManuall();
                            cl.StartDate = item2.OVERTIME_DATE.Value;
                            cl.string3 = item2.OVERTIME_Description;
                            cl.TimeStart = item2.OVERTIME_TIME.Value;


                            cl.PERSONAL_NPERSONAL = item.PERSONAL_NPERSSONAL;
                            cl.PERSONAL_NAMEFAMILY = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY;
                            cl.PERSONAL_JOB = item.PERSONAL_JOB;
                            cl.PERSONALID = item.PERSONALID;
                            ClassA.Add(cl);
                        }
                    }
                    pp = new PersonProfileClassPrint();
                    pp.FromDate = sdate;
                    pp.Todate = edate;
                    pp.PrintDate = DateTime.Now;
                    // Example: entries of 60, 30 and 45 minutes total 135, shown as 2:15 plus the
                    // hour word. The total must be whole minutes for int.Parse to succeed.
                    var count = int.Parse(ClassA.Sum(w => w.TimeStart.TotalMinutes).ToString());
                    pp.string2 = (count / 60) + ":" + count % 60 + "  " + Lang.ChangLanguage("General.Hour", "ساعت") + "  ";
                    pp.string1 = TypeOverTimeAndAbsent == 1 ? "لیست غیبت دستی پرسنل" : "لیست اضافه کاری دستی پرسنل";
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        // printOVTDetail.mrt is loaded only when modelPrinttype is 1.
                        if (modelPrinttype == 1)
                            report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\printOVTDetail.mrt");
                        report.RegBusinessObject("ClassprintAbsent", ClassA);
                        report.RegBusinessObject("FormProfile", pp);
                        report.Compile();
                        report.Show();
                        if (flag == false) new ClassSettings().SaveLog(1563, 0, null, 0, sdate, edate);
                    }
                }
                else
                {
                    // With neither idEdit nor a selection, ClassA stays empty and the report still
                    // runs with a total of 0:0.
                    if (idEdit > 0 || lstPersonalList.SelectedIndex != -1)
                    {

                        int idpersonal = 0;
                        if (idEdit > 0) idpersonal = idEdit; else idpersonal = (lstPersonalList.SelectedItem as Report.Class.PersonalTableNew).PERSONALID;
                        var ssdf = Source.Where(w => w.PERSONALID == idpersonal).ToList();
                        foreach (Report.Class.PersonalTableNew item in ssdf)
                        {
                            var count2 = Q1.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                            foreach (var item2 in count2)
                            {
                                ClassAbsentAndOvertimeManuall cl = new ClassAbsentAndOvertimeManuall();
                                cl.StartDate = item2.OVERTIME_DATE.Value;
                                cl.string3 = item2.OVERTIME_Description;
                                cl.TimeStart = item2.OVERTIME_TIME.Value;


                                cl.PERSONAL_NPERSONAL = item.PERSONAL_NPERSSONAL;
                                cl.PERSONAL_NAMEFAMILY = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY;
                                cl.PERSONAL_JOB = item.PERSONAL_JOB;
                                cl.PERSONALID = item.PERSONALID;
                                ClassA.Add(cl);
                            }
                        }
                    }
                    PersonProfileClassPrint pp = new PersonProfileClassPrint();
                    pp.FromDate = sdate;
                    pp.Todate = edate;
                    pp.PrintDate = DateTime.Now;
                    var count = int.Parse(ClassA.Sum(w => w.TimeStart.TotalMinutes).ToString());
                    pp.string2 = (count / 60) + ":" + count % 60 + "  " + Lang.ChangLanguage("General.Hour", "ساعت") + "  ";
                    pp.string1 = TypeOverTimeAndAbsent == 1 ? "لیست غیبت دستی پرسنل" : "لیست اضافه کاری دستی پرسنل";
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        if (modelPrinttype == 1)
                            report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\printOVTDetail.mrt");

                        report.RegBusinessObject("ClassprintAbsent", ClassA);
                        report.RegBusinessObject("FormProfile", pp);
                        report.Compile();
                        report.Show();
                        if (flag == false) new ClassSettings().SaveLog(1563, 0, null, 0, sdate, edate);
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }


        /// <summary>
        /// Prints the detail report and then the summary report. modelPrinttype is switched before
        /// each call because each method loads its template only for its own value, and it is left
        /// at 2 afterwards.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            modelPrinttype = 1;
            PrintOverAndAbsentdetail();
            modelPrinttype = 2;
            PrintOverAndAbsent();
        }

        /// <summary>
        /// Reloads for the new period only once construction has set flag.
        /// </summary>
        private void ComboBoxTypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (flag)
                {
                    loadOvertime();
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Every text change queries the database again through loadOvertime and re-applies all
        /// three search boxes.
        /// </summary>
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {

                loadOvertime();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Blocks typed text that Convert.ToInt32 rejects, such as letters, so only digits can be
        /// typed into the personnel-number box.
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
        /// Reloads only when both dates are set and the start is not after the end. An inverted
        /// range leaves the current list unchanged.
        /// </summary>
        private void DatePickerStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime != null && DatePickerEnd.SelectedDateTime != null)
                    if (DatePickerStart.SelectedDateTime <= DatePickerEnd.SelectedDateTime)
                    {
                        loadOvertime();
                    }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Uses the same check as the start picker, so whichever picker completes a valid range
        /// triggers the reload.
        /// </summary>
        private void DatePickerEnd_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime != null && DatePickerEnd.SelectedDateTime != null)
                    if (DatePickerStart.SelectedDateTime <= DatePickerEnd.SelectedDateTime)
                    {
                        loadOvertime();
                    }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }



        /// <summary>
        /// Prints the detail report only. Log entry 1589 is written whatever the value of flag and
        /// whether or not a report was shown.
        /// </summary>
        private void menuregprint1_Click_1(object sender, RoutedEventArgs e)
        {
            modelPrinttype = 1;
            PrintOverAndAbsentdetail();
            new ClassSettings().SaveLog(1589, 0, null, null, null, null);
        }

        /// <summary>
        /// Prints the summary report only, and writes log entry 1589 the same way as the detail
        /// menu item.
        /// </summary>
        private void menuregprint2_Click_1(object sender, RoutedEventArgs e)
        {
            modelPrinttype = 2;
            PrintOverAndAbsent();
            new ClassSettings().SaveLog(1589, 0, null, null, null, null);
        }

        private void ButtonPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// On a normal click, enables the button's context menu and opens it directly below the
        /// button.
        /// </summary>
        private void ButtonDropDownPrint_Click_1(object sender, RoutedEventArgs e)
        {
            (sender as Button).ContextMenu.IsEnabled = true;
            (sender as Button).ContextMenu.PlacementTarget = (sender as Button);
            (sender as Button).ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            (sender as Button).ContextMenu.IsOpen = true;
        }
        /// <summary>
        /// Chooses the template: 1 loads the detail layout and 2 the summary layout. Each print
        /// method checks it before loading.
        /// </summary>
        int modelPrinttype = 1;
    }
}
