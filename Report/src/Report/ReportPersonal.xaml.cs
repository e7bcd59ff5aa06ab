/*
 * Lists personnel from the Asan_dbAsan7 database, filters them by personnel number, last name and
 * first name, and prints them through ClassMakeReport. ShowAllPersonel queries each employee,
 * flattens the employee and related rows into one PersonalTableNew, and sets that list as the
 * ListView source. ButtonObject_Click fills the shared objectlistbox array for the field dialog.
 * BindGridView turns the flagged entries into columns and refills the sort box. Sorting uses a
 * column's binding path and the shared orderType flag, and printset pairs headers with paths and
 * sends the rows to one layout. Edit mode, set by the constructor, changes which rows load and
 * whether prints are logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DataBase.Class;
using Report.Class;
using Clipboard = System.Windows.Clipboard;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridCell = System.Windows.Controls.DataGridCell;
using DataGridTextColumn = System.Windows.Controls.DataGridTextColumn;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MessageBox = System.Windows.MessageBox;
using Report.FolderReportUserControls;
using SortDescription = System.ComponentModel.SortDescription;
using System.Windows.Controls.Primitives;
using DataBase;
using System.Windows.Media.Imaging;


namespace Report
{
    /// <summary>
    /// Interaction logic for UserControlReportPersonal.xaml
    /// </summary>
    public partial class ReportPersonal
    {

        /// <summary>
        /// Holds the report builder from the most recent print. printset creates a new one each
        /// time, so nothing from an earlier print is reused.
        /// </summary>
        private ClassMakeReport classMakeReport;
        /// <summary>
        /// Fifty slots, of which only 1 to 49 are filled and read. ButtonObject_Click assigns them
        /// and BindGridView walks them in index order, so an entry's index fixes its column
        /// position.
        /// </summary>
        public ObjectListBox[] objectlistbox = new ObjectListBox[50];
        bool FlagLoad = false;
        /// <summary>
        /// True means the next sort is descending. Both sort handlers read it and then invert it,
        /// so it carries the direction from one sort to the next across both controls.
        /// </summary>
        bool orderType = true;
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Edit-mode switch. When it is true, an idEdite above zero narrows the load to one record.
        /// printset then skips the selection check and writes no log entry.
        /// </summary>
        bool flagisForlag = false;
        /// <summary>
        /// Only read together with flagisForlag. Zero or a negative value leaves the normal
        /// filtered list in place even in edit mode.
        /// </summary>
        public int idEdite = 0;
        /// <summary>
        /// Set once to the construction time and passed to every SaveLog call, so all prints from
        /// one instance log the same time value, whenever they happen.
        /// </summary>
        public DateTime dateTimeset = new DateTime();
        bool flagTypeEdite = false;
        /// <summary>
        /// The first and last parameters choose edit mode and the record to show in it. The flag
        /// and id are stored before InitializeComponent and before the first load, because
        /// ShowAllPersonel reads them on that load.
        /// </summary>
        public ReportPersonal(bool _flagisForlag = false, DateTime? datestartv = null, bool _flagTypeEdite = false, int _idEdite = 0)
        {

            // The context is used only for the total count below. The list itself is loaded by
            // ShowAllPersonel through its own context.
            using (Asan_dbAsan7 dbMain = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                // The shared auto-complete values are cleared for every new instance, so a
                // previous screen's filters do not carry over.
                ClassDataBaseAsan7.AutoFamily = "";
                ClassDataBaseAsan7.AutoName = "";
                ClassDataBaseAsan7.AutoPersonal = "";
                // Captured here rather than at print time, which is why every logged print carries
                // the moment this control was created.
                dateTimeset = DateTime.Now;
                idEdite = _idEdite;

                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;

                // Must run before anything below, because the radio button, the count label, the
                // list and the sort box are all created by this call.
                InitializeComponent();

                // The language manager runs over the whole control once its elements exist, before
                // any list data or columns are added.
                var actl = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                actl.ConvertLanguage(this, 2);

                FlagLoad = true;
                // Setting this before the first load triggers the preview image handler for the
                // table layout.
                RadioButtonTable.IsChecked = true;
                // The total counts every personnel row, including ones with PERSONAL_STATE true
                // that the list hides.
                txtAllPersonelCount.Content = dbMain.PayRollPersonals.Count().ToString();

                // Runs inside the constructor, so the list is already filled before the control is
                // shown. It opens a second context while dbMain is still open.
                ShowAllPersonel();
                // The sort box is seeded with whatever columns exist at this point. BindGridView
                // refills it when the fields change.
                foreach (var item in grdPersonalList.Columns)
                    cmbSort1.Items.Add(item.Header);
                // Gives the sort box a starting choice from the headers added just above.
                cmbSort1.SelectedIndex = 0;
            }

        }
        private void UserControlReportPeraonal_Loaded(object sender, RoutedEventArgs e)
        {
        }




        /// <summary>
        /// Performs a complete reload. It builds one query for the employees, fills phones,
        /// mobiles, dependants and referees with one query per employee, and matches person,
        /// employment and picture data in memory. The result then replaces the ListView source.
        /// Every filter box and the constructor call it, and each call repeats all of this work.
        /// </summary>
        public void ShowAllPersonel()
        {
            
            try
            {
                // All queries in this method share this one context. Every result is materialized
                // with ToList before the context is disposed, so the bound rows need no open
                // connection afterwards.
                using (Asan_dbAsan7 dbMain = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    if (flagisForlag)
                    {
                    }
                    List<PayRollPersonal> PersonalList = new List<PayRollPersonal>();


                    // The three filter fragments use the fixed placeholders @0, @1 and @2, which
                    // index into FilterValues on line 158. FilterValues always holds all three
                    // texts in that order: personnel number, last name, first name. A fragment can
                    // therefore be left out without shifting the others, and unused values in the
                    // array are ignored.
                    string AutoPersonal = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";

                    // Example: with "Ah" in the last-name box, this becomes
                    // "PERSONAL_FAMILY.Contains(@1)", and @1 resolves to FilterValues[1], which is
                    // "Ah".
                    string AutoFamily = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";


                    // The " && " between the personnel-number and last-name fragments is added
                    // only when both are present. With just one, or none, no stray operator is
                    // left in the expression.
                    string A1A2Family = AutoFamily == string.Empty || AutoPersonal == string.Empty ? "" : " && ";

                    // Uses @2, so it still resolves to the first-name text even when the other two
                    // fragments are empty.
                    string AutoName = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";

                    // Precedence makes this read as (AutoFamily + A1A2Family + AutoPersonal == "")
                    // || (AutoName == ""). The joiner before the first-name fragment is added only
                    // when a first-name filter exists and at least one earlier fragment exists.
                    // Example: personnel "12" and first name filled, last name empty. AutoPersonal
                    // is set and AutoFamily is "", so A1A2Family is "" and this is " && ". The
                    // result is "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                    string NamesAndA1A2Family = AutoFamily + A1A2Family + AutoPersonal == string.Empty || AutoName == string.Empty ? "" : " && ";

                    // The order here is personnel, personnel/family joiner, family, name joiner,
                    // name. Since each joiner exists only when its neighbours do, the string is
                    // either empty or a valid && chain.
                    string CompanyAndNameAndA1A2Family = AutoPersonal + A1A2Family + AutoFamily + NamesAndA1A2Family + AutoName;
                    // The null coalescing keeps every parameter a string. Example with "7", "Ka"
                    // and "Ali" in the three boxes: both joiners become " && ", and the expression
                    // is "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_FAMILY.Contains(@1) &&
                    // PERSONAL_NAME.Contains(@2)", with @0="7", @1="Ka" and @2="Ali".
                    object[] FilterValues = { AutoCompleteBoxPersonal.Text ?? "", AutoCompleteBoxFamily.Text ?? "", AutoCompleteBoxName.Text ?? "" };
                    // In edit mode with an id, exactly that one record is shown. The text filters
                    // and the PERSONAL_STATE check are both skipped for it.
                    if (flagisForlag && idEdite > 0)
                    {
                        // When no row has this id, the list ends up empty, and the later loops add
                        // nothing.
                        PersonalList = (from w in dbMain.PayRollPersonals where w.PERSONALID == idEdite select w).ToList();
                    }
                    else
                    {
                        // Only rows with PERSONAL_STATE false are listed, with or without text
                        // filters. The total on line 117 counts every row, so the two numbers can
                        // differ.
                        if (CompanyAndNameAndA1A2Family != string.Empty)
                            PersonalList = (dbMain.PayRollPersonals.AsQueryable().Where(w => w.PERSONAL_STATE == false).Where(CompanyAndNameAndA1A2Family, FilterValues)).ToList();
                        else
                            PersonalList = (from w in dbMain.PayRollPersonals where w.PERSONAL_STATE == false select w).ToList();
                    }
                    // Each employee is flattened into one PersonalTableNew so the list, the sort
                    // and the reports can bind to a single object per row.
                    List<PersonalTableNew> PersonalTableList = new List<PersonalTableNew>();

                    // Copies the employee's own columns into the flat row. Person, employment,
                    // picture, phone, dependant and referee data are filled in by the later loops,
                    // which match on PERSONALID.
                    foreach (var item in PersonalList)
                    {
                        // The later loops call Add on MOBILE_MOBILE, TELL_TELL, DEPENDENCE_NAME
                        // and REAGENTANDTHESPONSOR_NAME without creating them. PersonalTableNew
                        // must therefore supply those collections ready to use.
                        PersonalTableList.Add(new PersonalTableNew
                                                  {
                                                      PERSONALID = item.PERSONALID,
                                                      PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                                      
                                                      PERSONAL_A1NUMBER = item.PERSONAL_A1NUMBER,
                                                      PERSONAL_A2NUMBER = item.PERSONAL_A2NUMBER,
                                                      PERSONAL_INSNUMBER = item.PERSONAL_INSNUMBER,
                                                      PERSONAL_JOB = item.PERSONAL_JOB,
                                                      PERSONAL_GNAME = item.PERSONAL_GNAME,
                                                      PERSONAL_ENTERPRISE = item.PERSONAL_ENTERPRISE,
                                                      PERSONAL_AMOUNTWHPM = item.PERSONAL_AMOUNTWHPM,
                                                      PERSONAL_TINSURANCE = item.PERSONAL_TINSURANCE,
                                                      PERSONAL_TTAX = item.PERSONAL_TTAX,
                                                      PERSONAL_WORKHOUSE = item.PERSONAL_WORKHOUSE,
                                                      PERSONAL_PPAYMENT = item.PERSONAL_PPAYMENT,
                                                      PERSONAL_TCOOPERATION = item.PERSONAL_TCOOPERATION,
                                                      PERSONAL_WBDATE = item.PERSONAL_WBDATE,
                                                      PERSONAL_NAME = item.PERSONAL_NAME,
                                                      PERSONAL_FAMILY = item.PERSONAL_FAMILY
                                                  });
                    }
                    // Mobiles and phones are read with one query per employee. Every number found
                    // is appended, so a person can show several in the cell combo box.
                    foreach (var item in PersonalList)
                    {
                        // For each employee this scans the whole flat list for its row. With n
                        // employees that is n×n comparisons, plus n separate mobile queries.
                        foreach (var item1 in PersonalTableList.Where(item1 => item1.PERSONALID == item.PERSONALID))
                        {
                            // Reads this employee's mobiles in whatever order the database returns
                            // them. The cell combo box shows the first one because BindGridView
                            // sets its SelectedIndex to 0.
                            var miss = dbMain.PayRollMobiles.Where(t => t.PERSONALID == item1.PERSONALID).ToList();

                            foreach (var ss in miss)
                            {
                                item1.MOBILE_MOBILE.Add(ss.MOBILE_MOBILE);
                            }
                        }
                    }
                    // Runs the same pattern as the mobile loop, so a list of 200 employees costs
                    // another 200 queries here.
                    foreach (var item in PersonalList)
                    {
                        foreach (var item1 in PersonalTableList.Where(item1 => item1.PERSONALID == item.PERSONALID))
                        {
                            // Telephone rows go into TELL_TELL, which BindGridView shows through
                            // the same combo box template as mobiles.
                            var miss = dbMain.PayRollTells.Where(t => t.PERSONALID == item1.PERSONALID).ToList();

                            foreach (var ss in miss)
                            {
                                item1.TELL_TELL.Add(ss.TELL_TELL);
                            }
                        }
                    }


                    // The whole persons table is loaded and matched in memory against the
                    // displayed rows. The inner break stops after the first matching row. If
                    // several person rows share a PERSONALID, each overwrites the previous one, so
                    // the last one read wins.
                    var PersonList = dbMain.PayRollPersons.ToList();
                    // The full person table is read regardless of the filters. Rows whose id is
                    // not among the listed employees simply find no match in the inner loop.
                    for (int i = 0; i < PersonList.Count(); i++)
                    {
                        for (int j = 0; j < PersonalTableList.Count(); j++)
                        {
                            if (PersonList[i].PERSONALID == PersonalTableList[j].PERSONALID)
                            {
                                PersonalTableList[j].PERSON_NCODE = PersonList[i].PERSON_NCODE;
                                PersonalTableList[j].PERSON_IDNUM = PersonList[i].PERSON_IDNUM;
                                PersonalTableList[j].PERSON_FNAME = PersonList[i].PERSON_FNAME;
                                PersonalTableList[j].PERSON_BDATE = PersonList[i].PERSON_BDATE;
                                PersonalTableList[j].PERSON_RELIGION = PersonList[i].PERSON_RELIGION;
                                PersonalTableList[j].PERSON_GILDER = PersonList[i].PERSON_GILDER;
                                PersonalTableList[j].PERSON_NATIONALITY = PersonList[i].PERSON_NATIONALITY;
                                PersonalTableList[j].PERSON_GENDER = PersonList[i].PERSON_GENDER;
                                PersonalTableList[j].PERSON_PLACEB = PersonList[i].PERSON_PLACEB;
                                PersonalTableList[j].PERSON_PLACEBD = PersonList[i].PERSON_PLACEBD;
                                PersonalTableList[j].PERSON_ADDRESS = PersonList[i].PERSON_ADDRESS;
                                PersonalTableList[j].PERSON_EMAIL = PersonList[i].PERSON_EMAIL;
                                PersonalTableList[j].PERSON_EDU = PersonList[i].PERSON_EDU;
                                PersonalTableList[j].PERSON_NCHILDEREN = PersonList[i].PERSON_NCHILDEREN;
                                PersonalTableList[j].PERSON_EDUAS = PersonList[i].PERSON_EDUAS;
                                PersonalTableList[j].PERSON_MSTATUS = PersonList[i].PERSON_MSTATUS;
                                PersonalTableList[j].PERSON_MARITAL = PersonList[i].PERSON_MARITAL;
                                PersonalTableList[j].PERSON_HSTATUS = PersonList[i].PERSON_HSTATUS;
                                PersonalTableList[j].PERSON_PGRADUATION = PersonList[i].PERSON_PGRADUATION;
                                PersonalTableList[j].PERSON_ARANK = PersonList[i].PERSON_ARANK;
                                PersonalTableList[j].PERSON_PCODE = PersonList[i].PERSON_PCODE;
                                break;
                            }

                        }
                    }
                    // Every dependant gets its own read-only, headerless DataGrid holding one
                    // item. The list of grids becomes the ItemsSource of the combo box in the
                    // dependants column, so each entry shows as one formatted row.
                    foreach (var item in PersonalList)
                    {
                        // Builds the nested grids for the dependants column. Each
                        // PayRollDependence row becomes its own grid control, stored on the flat
                        // row.
                        foreach (var item1 in PersonalTableList.Where(item1 => item1.PERSONALID == item.PERSONALID))
                        {
                            var MissDpendence = dbMain.PayRollDependences.Where(t => t.PERSONALID == item1.PERSONALID).ToList();

                            foreach (var ss in MissDpendence)
                            {
                                // Each grid is created in code and becomes one combo box item.
                                // Headers are set on its columns, but HeadersVisibility.None keeps
                                // them hidden, so only the values and minimum widths affect what
                                // is shown.
                                DataGrid dataGrid = new DataGrid();
                                dataGrid.IsReadOnly = true;
                                dataGrid.AutoGenerateColumns = false;
                                dataGrid.HeadersVisibility = DataGridHeadersVisibility.None;
                                DataGridTextColumn DataGridTextColumn1 = new DataGridTextColumn();
                                DataGridTextColumn1.Header = "نام";
                                DataGridTextColumn1.MinWidth = 60;
                                DataGridTextColumn1.Binding = new Binding("DEPENDENCE_NAME");
                                dataGrid.Columns.Add(DataGridTextColumn1);
                                DataGridTextColumn DataGridTextColumn2 = new DataGridTextColumn();
                                DataGridTextColumn2.Header = "نام خانوادگی ";
                                DataGridTextColumn2.Binding = new Binding("DEPENDENCE_FAMILY");
                                DataGridTextColumn2.MinWidth = 80;
                                dataGrid.Columns.Add(DataGridTextColumn2);
                                DataGridTextColumn DataGridTextColumn3 = new DataGridTextColumn();
                                DataGridTextColumn3.Header = "شماره شناسنامه";
                                DataGridTextColumn3.Binding = new Binding("DEPENDENCE_FNAME");
                                DataGridTextColumn3.MinWidth = 75;
                                dataGrid.Columns.Add(DataGridTextColumn3);
                                Binding bindingNameDepen = new Binding("DEPENDENCE_BDATE");
                                // Birth dates are rendered with PersianCulture in yyyy/MM/dd form,
                                // the same format the main list uses for its date columns.
                                bindingNameDepen.StringFormat = "yyyy/MM/dd";
                                bindingNameDepen.ConverterCulture = new PersianCulture();
                                DataGridTextColumn DataGridTextColumn4 = new DataGridTextColumn();
                                DataGridTextColumn4.Header = "تاریخ تولد";
                                DataGridTextColumn4.Binding = bindingNameDepen;
                                DataGridTextColumn4.MinWidth = 40;
                                dataGrid.Columns.Add(DataGridTextColumn4);
                                Binding bindingNameDepen1 = new Binding("DEPENDENCE_GENDER");
                                // Gender is stored as a bool and shown as text through
                                // BindBoolToString1, the same converter the main list uses for
                                // PERSON_GENDER.
                                bindingNameDepen1.Converter = new BindBoolToString1();
                                DataGridTextColumn DataGridTextColumn5 = new DataGridTextColumn();
                                DataGridTextColumn5.Header = "جنسیت";
                                DataGridTextColumn5.Binding = bindingNameDepen1;
                                DataGridTextColumn5.MinWidth = 20;
                                dataGrid.Columns.Add(DataGridTextColumn5);
                                DataGridTextColumn DataGridTextColumn6 = new DataGridTextColumn();
                                DataGridTextColumn6.Header = "محل تولد";
                                DataGridTextColumn6.Binding = new Binding("DEPENDENCE_BPLACE");
                                DataGridTextColumn6.MinWidth = 60;
                                dataGrid.Columns.Add(DataGridTextColumn6);
                                DataGridTextColumn DataGridTextColumn7 = new DataGridTextColumn();
                                DataGridTextColumn7.Header = "نسبت";
                                DataGridTextColumn7.Binding = new Binding("DEPENDENCE_DEPEND");
                                DataGridTextColumn7.MinWidth = 50;
                                dataGrid.Columns.Add(DataGridTextColumn7);
                                // Wrapping the single record in a list lets the grid render it as
                                // exactly one row.
                                var sss = new List<PayRollDependence>();
                                sss.Add(ss);
                                dataGrid.ItemsSource = sss;
                                // DEPENDENCE_NAME holds DataGrid controls rather than names. The
                                // dependants column binds a combo box's ItemsSource to this
                                // collection.
                                item1.DEPENDENCE_NAME.Add(dataGrid);
                            }
                        }
                    }
                    // Referees and sponsors are built the same way as dependants: one single-row
                    // grid per record, shown through the combo box column.
                    foreach (var item in PersonalList)
                    {
                        foreach (var item1 in PersonalTableList.Where(item1 => item1.PERSONALID == item.PERSONALID))
                        {
                            // One query per employee, in the same way as the dependants.
                            var MissReagentAndTheSponsor = dbMain.PayRollReagentAndTheSponsors.Where(t => t.PERSONALID == item1.PERSONALID).ToList();

                            foreach (var ss in MissReagentAndTheSponsor)
                            {
                                // Built like the dependant grids, but with four columns: name,
                                // last name, title and telephone.
                                DataGrid dataGrid = new DataGrid();
                                dataGrid.IsReadOnly = true;
                                dataGrid.AutoGenerateColumns = false;
                                dataGrid.HeadersVisibility = DataGridHeadersVisibility.None;
                                DataGridTextColumn DataGridTextColumn1 = new DataGridTextColumn();
                                DataGridTextColumn1.Binding = new Binding("REAGENTANDTHESPONSOR_NAME");
                                DataGridTextColumn1.MinWidth = 60;
                                DataGridTextColumn1.Header = "نام";
                                dataGrid.Columns.Add(DataGridTextColumn1);
                                DataGridTextColumn DataGridTextColumn2 = new DataGridTextColumn();
                                DataGridTextColumn2.Binding = new Binding("REAGENTANDTHESPONSOR_FAMILY");
                                DataGridTextColumn2.MinWidth = 80;
                                DataGridTextColumn2.Header = "نام خانوادگی";
                                dataGrid.Columns.Add(DataGridTextColumn2);
                                Binding bindingReagentAndTheSponso = new Binding("REAGENTANDTHESPONSOR_TITLE");
                                // The title field goes through BindBoolToString3, so it is
                                // rendered as text rather than as a raw value.
                                bindingReagentAndTheSponso.Converter = new BindBoolToString3();
                                DataGridTextColumn DataGridTextColumn3 = new DataGridTextColumn();
                                DataGridTextColumn3.Binding = bindingReagentAndTheSponso;
                                DataGridTextColumn3.MinWidth = 30;
                                DataGridTextColumn3.Header = "عنوان";
                                dataGrid.Columns.Add(DataGridTextColumn3);
                                DataGridTextColumn DataGridTextColumn5 = new DataGridTextColumn();
                                DataGridTextColumn5.Binding = new Binding("REAGENTANDTHESPONSOR_TELL");
                                DataGridTextColumn5.MinWidth = 100;
                                DataGridTextColumn5.Header = "تلفن";
                                dataGrid.Columns.Add(DataGridTextColumn5);
                                // Again a one-item source, so the grid shows a single referee or
                                // sponsor.
                                var list = new List<PayRollReagentAndTheSponsor>();
                                list.Add(ss);
                                dataGrid.ItemsSource = list;
                                // Stored on the row for the REAGENTANDTHESPONSOR_NAME combo box
                                // column.
                                item1.REAGENTANDTHESPONSOR_NAME.Add(dataGrid);
                            }
                        }
                    }
                    // Employment data is matched the same way as person data, with the last
                    // matching row winning when an id appears more than once.
                    var EmploymentList = dbMain.PayRollEmployments.ToList();
                    for (int i = 0; i < EmploymentList.Count(); i++)
                    {
                        for (int j = 0; j < PersonalTableList.Count(); j++)
                        {
                            if (EmploymentList[i].PERSONALID == PersonalTableList[j].PERSONALID)
                            {
                                PersonalTableList[j].EMPLOYMENT_DOINTERVIEW = EmploymentList[i].EMPLOYMENT_DOINTERVIEW;
                                PersonalTableList[j].EMPLOYMENT_WOWTIME = EmploymentList[i].EMPLOYMENT_WOWTIME;
                                PersonalTableList[j].EMPLOYMENT_TRECORDS = EmploymentList[i].EMPLOYMENT_TRECORDS;
                                PersonalTableList[j].EMPLOYMENT_ERECORDS = EmploymentList[i].EMPLOYMENT_ERECORDS;
                                PersonalTableList[j].EMPLOYMENT_ASAID = EmploymentList[i].EMPLOYMENT_ASAID;
                                PersonalTableList[j].EMPLOYMENT_RSALARY = EmploymentList[i].EMPLOYMENT_RSALARY;
                                PersonalTableList[j].EMPLOYMENT_STAPPEAL = EmploymentList[i].EMPLOYMENT_STAPPEAL;
                                PersonalTableList[j].EMPLOYMENT_HINTRODUCTION = EmploymentList[i].EMPLOYMENT_HINTRODUCTION;
                                break;
                            }

                        }
                    }
                    // Pictures are matched without a break. Each picture row with the same id
                    // overwrites the one before, so the last one read is kept.
                    List<PayRollPicture> PictureList = new List<PayRollPicture>();
                    // The empty list created just above is replaced at once by the full picture
                    // table.
                    PictureList = dbMain.PayRollPictures.ToList();
                    for (int i = 0; i < PictureList.Count(); i++)
                    {
                        for (int j = 0; j < PersonalTableList.Count(); j++)
                        {
                            if (PictureList[i].PERSONALID == PersonalTableList[j].PERSONALID)
                            {
                                // The raw picture value is stored as is. BindGridView turns it
                                // into an image source through ClassPicture when the picture
                                // column is shown.
                                PersonalTableList[j].PICTURE_PICTURE = PictureList[i].PICTURE_PICTURE;
                            }

                        }
                    }
                    // The list is replaced as a whole. Any sort applied earlier is lost until the
                    // user sorts again.
                    lstPersonalList.ItemsSource = PersonalTableList;
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the shared handler and never rethrown. When a load fails,
                // the list keeps its previous contents.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// Rebuilds the visible columns from objectlistbox entries 1 to 49, in index order. Index 0
        /// is never used. Every entry in that range must already be set, as ButtonObject_Click does
        /// before the field dialog opens.
        /// </summary>
        public void BindGridView()
        {
            try
            {
                grdPersonalList.Columns.Clear();
                // Starts at 1 and stops before 50, matching the entries that ButtonObject_Click
                // fills. The column order follows the index order.
                for (int i = 1; i < 50; i++)
                {
                    // Only entries flagged by the field dialog produce a column. All other entries
                    // are skipped without a trace.
                    if (objectlistbox[i].flag)
                    {
                        // Gender and marital status are bools, so each is shown through its own
                        // converter to text.
                        if (objectlistbox[i].textblock.Text == "PERSON_GENDER")
                        {
                            // Gender gets BindBoolToString1, the same converter the dependant
                            // grids use for their gender cell.
                            GridViewColumn gridViewColumn = new GridViewColumn();
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            Binding Bindingsex = new Binding(objectlistbox[i].textblock.Text);
                            Bindingsex.Converter = new BindBoolToString1();
                            gridViewColumn.DisplayMemberBinding = Bindingsex;
                            grdPersonalList.Columns.Add(gridViewColumn);
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSON_MARITAL")
                        {
                            // Marital status uses BindBoolToString2. That keeps its text separate
                            // from the gender converter.
                            GridViewColumn gridViewColumn = new GridViewColumn();
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            Binding Bindingmarital = new Binding(objectlistbox[i].textblock.Text);
                            Bindingmarital.Converter = new BindBoolToString2();
                            gridViewColumn.DisplayMemberBinding = Bindingmarital;
                            grdPersonalList.Columns.Add(gridViewColumn);
                        }

                        else if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                        {
                            // The picture column uses a cell template with an Image, because
                            // DisplayMemberBinding would only render text. It has no
                            // DisplayMemberBinding, so both sort handlers return early when this
                            // column is chosen.
                            Binding binding = new Binding(objectlistbox[i].textblock.Text);
                            binding.Converter = new ClassPicture();
                            FrameworkElementFactory image = new FrameworkElementFactory(typeof(Image));
                            image.SetBinding(Image.SourceProperty, binding);
                            image.SetValue(WidthProperty, 100.00);
                            DataTemplate dts = new DataTemplate();
                            dts.VisualTree = image;
                            GridViewColumn gridViewColumn = new GridViewColumn();
                            gridViewColumn.CellTemplate = dts;
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            grdPersonalList.Columns.Add(gridViewColumn);
                        }
                        else if (objectlistbox[i].textblock.Text == "TELL_TELL" || objectlistbox[i].textblock.Text == "MOBILE_MOBILE")
                        {
                            // Phones and mobiles are lists, so each cell hosts a combo box bound
                            // to the row's collection. SelectedIndex 0 shows the first number
                            // without the user opening it.
                            FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                            comboBoxFactory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            comboBoxFactory.SetValue(WidthProperty, 100.00);
                            comboBoxFactory.SetValue(Selector.SelectedIndexProperty, 0);
                            DataTemplate dt1 = new DataTemplate();
                            dt1.VisualTree = comboBoxFactory;
                            GridViewColumn gridViewColumn = new GridViewColumn();

                            gridViewColumn.CellTemplate = dt1;
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            grdPersonalList.Columns.Add(gridViewColumn);
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT")
                        {
                            // Whole-number formatting with fa-IR grouping. For example, 1500000 is
                            // shown with thousands separators and no decimals.
                            Binding Bindingperbime = new Binding(objectlistbox[i].textblock.Text);
                            var MainCulture = new System.Globalization.CultureInfo("fa-IR");
                            Bindingperbime.ConverterCulture = MainCulture;
                            Bindingperbime.StringFormat = "n0";
                            GridViewColumn gridViewColumn = new GridViewColumn();
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            gridViewColumn.DisplayMemberBinding = Bindingperbime;
                            grdPersonalList.Columns.Add(gridViewColumn);
                        }
                        else if (objectlistbox[i].textblock.Text == "DEPENDENCE_NAME")
                        {
                            // The dependants combo box lists the nested DataGrid controls from
                            // ShowAllPersonel. The 450 width leaves room for one full nested row.
                            // Being a template column, it cannot be sorted.
                            FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                            comboBoxFactory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            comboBoxFactory.SetValue(Selector.SelectedIndexProperty, 0);
                            DataTemplate dt1 = new DataTemplate()
                            {
                                VisualTree = comboBoxFactory
                            };
                            GridViewColumn gridViewColumn = new GridViewColumn()
                            {
                                CellTemplate = dt1,
                                Header = objectlistbox[i].checkbox.Content,
                                Width = 450
                            };
                            grdPersonalList.Columns.Add(gridViewColumn);
                        }
                        else if (objectlistbox[i].textblock.Text == "REAGENTANDTHESPONSOR_NAME")
                        {
                            // Referees and sponsors use the same template at width 275, which
                            // suits their four narrower nested columns.
                            FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                            comboBoxFactory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(objectlistbox[i].textblock.Text));
                            comboBoxFactory.SetValue(Selector.SelectedIndexProperty, 0);
                            DataTemplate dt1 = new DataTemplate()
                            {
                                VisualTree = comboBoxFactory
                            };
                            GridViewColumn gridViewColumn = new GridViewColumn()
                            {
                                CellTemplate = dt1,
                                Header = objectlistbox[i].checkbox.Content,
                                Width = 275
                            };
                            grdPersonalList.Columns.Add(gridViewColumn);
                        }
                        else if (objectlistbox[i].textblock.Text == "EMPLOYMENT_DOINTERVIEW" || objectlistbox[i].textblock.Text == "PERSONAL_WBDATE" || objectlistbox[i].textblock.Text == "PERSON_BDATE")
                        {

                            // The three date fields share the Persian calendar format used in the
                            // dependant grids.
                            Binding Binding = new Binding(objectlistbox[i].textblock.Text);
                            Binding.ConverterCulture = new PersianCulture();
                            Binding.StringFormat = "yyyy/MM/dd";
                            GridViewColumn gridViewColumn = new GridViewColumn();
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            gridViewColumn.DisplayMemberBinding = Binding;
                            grdPersonalList.Columns.Add(gridViewColumn);

                        }
                        else if (objectlistbox[i].textblock.Text == "EMPLOYMENT_RSALARY")
                        {
                            Binding Binding = new Binding(objectlistbox[i].textblock.Text);
                            // N0 here uses the binding's default culture, unlike
                            // PERSONAL_BPAYMENT, which sets fa-IR explicitly.
                            Binding.StringFormat = "N0";
                            GridViewColumn gridViewColumn = new GridViewColumn();
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            gridViewColumn.DisplayMemberBinding = Binding;
                            grdPersonalList.Columns.Add(gridViewColumn);

                        }
                        else
                        {
                            // Every other field is shown as plain text through its binding path.
                            // Only columns built this way, or with a formatted binding, take part
                            // in sorting.
                            GridViewColumn gridViewColumn = new GridViewColumn();
                            gridViewColumn.Header = objectlistbox[i].checkbox.Content;
                            Binding Bindingshpvazeyat = new Binding(objectlistbox[i].textblock.Text);
                            gridViewColumn.DisplayMemberBinding = Bindingshpvazeyat;
                            grdPersonalList.Columns.Add(gridViewColumn);

                        }
                    }
                }
                // The sort combo box mirrors the column headers, so it is rebuilt every time the
                // columns change.
                cmbSort1.Items.Clear();
                // Clearing the items resets the selection to -1. The guard in
                // cmbSort1_SelectionChanged lets that change pass without sorting.
                foreach (var item in grdPersonalList.Columns)
                    cmbSort1.Items.Add(item.Header);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each filter box reruns the full load on every text change, including all the
        /// per-employee queries.
        /// </summary>
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            ShowAllPersonel();
        }

        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            ShowAllPersonel();
        }


        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            ShowAllPersonel();
        }

        /// <summary>
        /// موضوع ترتیب جدول
        /// </summary>
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips the -1 selection that occurs when BindGridView clears the items.
            if (cmbSort1.SelectedIndex != -1)
            {

                // The chosen header text is matched back to a column, so the sort key is the
                // column's binding path, not its position.
                var binding = grdPersonalList.Columns.Where(c =>

                        c.Header.ToString() == cmbSort1.SelectedValue.ToString()).FirstOrDefault()
                        .DisplayMemberBinding


                    ;
                // Template columns such as the picture, phones, dependants and referees have no
                // DisplayMemberBinding, so choosing them leaves the order unchanged.
                if (binding == null)
                    return;
                var status = (binding as Binding).Path.Path;
                // orderType is shared with header clicks and flips after every sort. The first
                // sort is descending, and each later one alternates, whichever control starts it.
                var order = orderType ? " desc " : " ";

                // The sort is a dynamic LINQ OrderBy on the binding path, such as "PERSONAL_NAME
                // desc". The result replaces ItemsSource.
                lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable()
                .OrderBy(status + order);
                // Refresh makes the ListView re-read the new ordering at once.
                lstPersonalList.Items.Refresh();
                orderType = !orderType;

            }
        }

        /// <summary>
        /// انتخاب فیلد های گزارش 
        /// </summary>
        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {
            var lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            // Each entry takes a display label, the property path and a starting flag. The flag is
            // true only when exactly one current column carries that header, so the dialog opens
            // with the visible fields already checked.
            objectlistbox[1] = new ObjectListBox(lang.ChangLanguage(" PayRoll.Picture", " عکس"), "PICTURE_PICTURE", grdPersonalList.Columns.Where(n => n.Header.ToString() == lang.ChangLanguage(" PayRoll.Picture", " عکس")).Count() == 1 ? true : false);
            objectlistbox[2] = new ObjectListBox(lang.ChangLanguage("PayRoll.NumberOfPersonnel", "شماره پرسنلی"), "PERSONAL_NPERSSONAL", grdPersonalList.Columns.Where(n => n.Header.ToString() == lang.ChangLanguage("PayRoll.NumberOfPersonnel", "شماره پرسنلی")).Count() == 1 ? true : false);
            // From this entry on, the visibility check compares against the fixed Persian header
            // instead of the translated label. It therefore matches only while columns carry that
            // Persian text.
            objectlistbox[3] = new ObjectListBox(lang.ChangLanguage(" General.Name", "نام"), "PERSONAL_NAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام").Count() == 1 ? true : false);
            objectlistbox[4] = new ObjectListBox(lang.ChangLanguage(" General.LastName", "نام خانوادگی"), "PERSONAL_FAMILY", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام خانوادگی").Count() == 1 ? true : false);
            objectlistbox[5] = new ObjectListBox(lang.ChangLanguage("General.Account Number 1", "شماره حساب 1"), "PERSONAL_A1NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 1").Count() == 1 ? true : false);
            objectlistbox[6] = new ObjectListBox(lang.ChangLanguage("General.Account number 2", "شماره حساب 2"), "PERSONAL_A2NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 2").Count() == 1 ? true : false);
            objectlistbox[7] = new ObjectListBox(lang.ChangLanguage(" PayRoll.InsuranceNumber", "شماره بیمه"), "PERSONAL_INSNUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره بیمه").Count() == 1 ? true : false);
            objectlistbox[8] = new ObjectListBox(lang.ChangLanguage(" PayRoll.Job", "شغل"), "PERSONAL_JOB", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شغل").Count() == 1 ? true : false);
            objectlistbox[9] = new ObjectListBox(lang.ChangLanguage(" PayRoll.Grouping", "گروه بندی"), "PERSONAL_GNAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "گروه بندی").Count() == 1 ? true : false);
            objectlistbox[10] = new ObjectListBox(lang.ChangLanguage(" PayRoll.Enterprise", "رده سازمانی"), "PERSONAL_ENTERPRISE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "رده سازمانی").Count() == 1 ? true : false);
            objectlistbox[11] = new ObjectListBox(lang.ChangLanguage("General.The amount of hours a month", "مقدار ساعت کار در ماه"), "PERSONAL_AMOUNTWHPM", grdPersonalList.Columns.Where(n => n.Header.ToString() == "مقدار ساعت کار در ماه").Count() == 1 ? true : false);
            objectlistbox[12] = new ObjectListBox(lang.ChangLanguage(" PayRoll.TypeOfInsurance", "نوع بیمه"), "PERSONAL_TINSURANCE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع بیمه").Count() == 1 ? true : false);
            objectlistbox[13] = new ObjectListBox(lang.ChangLanguage("General.Type of tax", "نوع مالیات"), "PERSONAL_TTAX", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع مالیات").Count() == 1 ? true : false);
            objectlistbox[14] = new ObjectListBox(lang.ChangLanguage(" PayRoll.Office", "محل کار"), "PERSONAL_WORKHOUSE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل کار").Count() == 1 ? true : false);
            objectlistbox[15] = new ObjectListBox(lang.ChangLanguage(" PayRoll.ThePayroll", "محل پرداخت حقوق"), "PERSONAL_PPAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل پرداخت حقوق").Count() == 1 ? true : false);
            objectlistbox[16] = new ObjectListBox(lang.ChangLanguage(" PayRoll.Cooperation", "نوع همکاری"), "PERSONAL_TCOOPERATION", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع همکاری").Count() == 1 ? true : false);
            objectlistbox[17] = new ObjectListBox(lang.ChangLanguage(" PayRoll.StartOfWork", "تاریخ شروع کار"), "PERSONAL_WBDATE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ شروع کار").Count() == 1 ? true : false);
            // These two paths are the ones BindGridView renders as combo box columns instead of
            // text.
            objectlistbox[18] = new ObjectListBox(lang.ChangLanguage(" PayRoll.MobileNumber", "شماره موبایل"), "MOBILE_MOBILE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره موبایل").Count() == 1 ? true : false);
            objectlistbox[19] = new ObjectListBox(lang.ChangLanguage(" General.Tell", "تلفن"), "TELL_TELL", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تلفن").Count() == 1 ? true : false);
            objectlistbox[20] = new ObjectListBox(lang.ChangLanguage("General.National ID", "کد ملی"), "PERSON_NCODE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "کد ملی").Count() == 1 ? true : false);
            objectlistbox[21] = new ObjectListBox(lang.ChangLanguage("General.Birth Certificate No", "شماره شناسنامه"), "PERSON_IDNUM", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره شناسنامه").Count() == 1 ? true : false);
            objectlistbox[22] = new ObjectListBox(lang.ChangLanguage("General.Father's name", "نام پدر"), "PERSON_FNAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام پدر").Count() == 1 ? true : false);
            objectlistbox[23] = new ObjectListBox(lang.ChangLanguage(" General.BirthDates", "تاریخ تولد"), "PERSON_BDATE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ تولد").Count() == 1 ? true : false);
            objectlistbox[24] = new ObjectListBox(lang.ChangLanguage("General.Religion", "دین"), "PERSON_RELIGION", grdPersonalList.Columns.Where(n => n.Header.ToString() == "دین").Count() == 1 ? true : false);
            objectlistbox[25] = new ObjectListBox(lang.ChangLanguage("General.religion", "مذهب"), "PERSON_GILDER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "مذهب").Count() == 1 ? true : false);
            objectlistbox[26] = new ObjectListBox(lang.ChangLanguage("General.Nationality", "ملیت"), "PERSON_NATIONALITY", grdPersonalList.Columns.Where(n => n.Header.ToString() == "ملیت").Count() == 1 ? true : false);
            objectlistbox[27] = new ObjectListBox(lang.ChangLanguage("General.Sex", "جنسیت"), "PERSON_GENDER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "جنسیت").Count() == 1 ? true : false);
            objectlistbox[28] = new ObjectListBox(lang.ChangLanguage("General.Place of birth", "محل تولد"), "PERSON_PLACEB", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل تولد").Count() == 1 ? true : false);
            objectlistbox[29] = new ObjectListBox(lang.ChangLanguage("General.Code of birth", "کد محل تولد"), "PERSON_PLACEBD", grdPersonalList.Columns.Where(n => n.Header.ToString() == "کد محل تولد").Count() == 1 ? true : false);
            objectlistbox[30] = new ObjectListBox(lang.ChangLanguage(" General.Address", "آدرس"), "PERSON_ADDRESS", grdPersonalList.Columns.Where(n => n.Header.ToString() == "آدرس").Count() == 1 ? true : false);
            objectlistbox[31] = new ObjectListBox(lang.ChangLanguage(" General.Email", "ایمیل"), "PERSON_EMAIL", grdPersonalList.Columns.Where(n => n.Header.ToString() == "ایمیل").Count() == 1 ? true : false);
            objectlistbox[32] = new ObjectListBox(lang.ChangLanguage("General.Degree of education", "مدرک تحصیلی"), "PERSON_EDU", grdPersonalList.Columns.Where(n => n.Header.ToString() == "مدرک تحصیلی").Count() == 1 ? true : false);
            objectlistbox[33] = new ObjectListBox(lang.ChangLanguage("General.Number of children", "تعداد اولاد"), "PERSON_NCHILDEREN", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تعداد اولاد").Count() == 1 ? true : false);
            objectlistbox[34] = new ObjectListBox(lang.ChangLanguage("General.TitelEducation", "عنوان مدرک تحصیلی"), "PERSON_EDUAS", grdPersonalList.Columns.Where(n => n.Header.ToString() == "عنوان مدرک تحصیلی").Count() == 1 ? true : false);
            objectlistbox[35] = new ObjectListBox(lang.ChangLanguage("General.Military Status", "وضعیت نظام وظیفه"), "PERSON_MSTATUS", grdPersonalList.Columns.Where(n => n.Header.ToString() == "وضعیت نظام وظیفه").Count() == 1 ? true : false);
            objectlistbox[36] = new ObjectListBox(lang.ChangLanguage("General.Relationship", "تاهل"), "PERSON_MARITAL", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاهل").Count() == 1 ? true : false);
            objectlistbox[37] = new ObjectListBox(lang.ChangLanguage("General.Housing", "وضعیت مسکن"), "PERSON_HSTATUS", grdPersonalList.Columns.Where(n => n.Header.ToString() == "وضعیت مسکن").Count() == 1 ? true : false);
            objectlistbox[38] = new ObjectListBox(lang.ChangLanguage("General.PrehensionRecord", "محل اخذ مدرک"), "PERSON_PGRADUATION", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل اخذ مدرک").Count() == 1 ? true : false);
            // The header checked here differs from the label passed on the same line. Entry 48
            // also reuses the translation key of entry 2.
            objectlistbox[39] = new ObjectListBox(lang.ChangLanguage("General.Academic Rank", "مراتب علم"), "PERSON_ARANK", grdPersonalList.Columns.Where(n => n.Header.ToString() == "مراتب علمی").Count() == 1 ? true : false);
            // The dependants and referee paths here must match the collection names that
            // ShowAllPersonel fills with nested grids.
            objectlistbox[40] = new ObjectListBox(lang.ChangLanguage("General.Dependants", "تحت تکفل"), "DEPENDENCE_NAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تحت تکفل").Count() == 1 ? true : false);
            objectlistbox[41] = new ObjectListBox(lang.ChangLanguage("General.Referrals / sponsor", "معرف/ضامن"), "REAGENTANDTHESPONSOR_NAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "معرف/ضامن").Count() == 1 ? true : false);
            objectlistbox[42] = new ObjectListBox(lang.ChangLanguage("General.Date of Interview", "تاریخ مصاحبه"), "EMPLOYMENT_DOINTERVIEW", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ مصاحبه").Count() == 1 ? true : false);
            objectlistbox[43] = new ObjectListBox(lang.ChangLanguage("General.Way working time", "شیوه زمان همکاری"), "EMPLOYMENT_WOWTIME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شیوه زمان همکاری").Count() == 1 ? true : false);
            objectlistbox[44] = new ObjectListBox(lang.ChangLanguage("General.Educational experience", "سوابق آموزشی"), "EMPLOYMENT_TRECORDS", grdPersonalList.Columns.Where(n => n.Header.ToString() == "سوابق آموزشی").Count() == 1 ? true : false);
            objectlistbox[45] = new ObjectListBox(lang.ChangLanguage("General.Employment records", "سوابق استخدامی"), "EMPLOYMENT_ERECORDS", grdPersonalList.Columns.Where(n => n.Header.ToString() == "سوابق استخدامی").Count() == 1 ? true : false);
            objectlistbox[46] = new ObjectListBox(lang.ChangLanguage("General.Comment authorities", "اظهار نظر مسئولین"), "EMPLOYMENT_ASAID", grdPersonalList.Columns.Where(n => n.Header.ToString() == "اظهار نظر مسئولین").Count() == 1 ? true : false);
            objectlistbox[47] = new ObjectListBox(lang.ChangLanguage("General.Salary", "حقوق درخواستی"), "EMPLOYMENT_RSALARY", grdPersonalList.Columns.Where(n => n.Header.ToString() == "حقوق درخواستی").Count() == 1 ? true : false);
            objectlistbox[48] = new ObjectListBox(lang.ChangLanguage("PayRoll.NumberOfPersonnel", "موضوع درخواست کار"), "EMPLOYMENT_STAPPEAL", grdPersonalList.Columns.Where(n => n.Header.ToString() == "موضوع درخواست کار").Count() == 1 ? true : false);
            objectlistbox[49] = new ObjectListBox(lang.ChangLanguage("General.Modality Friendship", "نحوه آشنایی"), "EMPLOYMENT_HINTRODUCTION", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نحوه آشنایی").Count() == 1 ? true : false);

            // The dialog receives this control and the shared array. Any column change happens
            // through it.
            ObjectList objectList = new ObjectList(this, "Personal", objectlistbox);
            // ShowDialog blocks until the dialog closes, so any column changes made through it are
            // in place when this handler returns.
            objectList.ShowDialog();
        }


        #region sort
        /// <summary>
        /// Clicks reach the ListView as routed ButtonBase clicks. Only clicks that come from a
        /// column header are handled, and sorting follows the same rules as
        /// cmbSort1_SelectionChanged.
        /// </summary>
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicks on row content are ignored here. Only a GridViewColumnHeader as the
                // original source leads to a sort.
                var headerClicked = e.OriginalSource as GridViewColumnHeader;
                if (headerClicked != null)
                {
                    string header = headerClicked.Column.Header.ToString();

                    // The header text is looked up again among the columns, and that column's
                    // binding path becomes the sort key.
                    var binding = grdPersonalList.Columns.Where(c =>

                            c.Header.ToString() == header).FirstOrDefault()
                            .DisplayMemberBinding


                        ;
                    // As in the combo box path, a template column has no binding to sort by, and
                    // the click changes nothing.
                    if (binding == null)
                        return;
                    var status = (binding as Binding).Path.Path;
                    var order = orderType ? " desc " : " ";

                    // Example: after a descending sort, orderType is false, so clicking the same
                    // header sorts ascending by that path.
                    lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable()
                    .OrderBy(status + order);
                    lstPersonalList.Items.Refresh();
                    orderType = !orderType;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        #endregion
        /// <summary>
        /// Builds the header/binding pairs from the visible columns, picks the rows to print, and
        /// runs one of six layouts. A log entry is written unless in edit mode.
        /// </summary>
        public void printset()
        {
            try
            {
                // In selection mode with nothing selected there is nothing to print. Edit mode
                // skips this check and prints the listed rows.
                if (!flagisForlag && RadioButtonPrintChoose.IsChecked == true && lstPersonalList.SelectedItems.Count == 0)
                    return;
                // Collects the rows to hand to the report: one selected row or every listed row.
                List<PersonalTableNew> ListPrint = new List<PersonalTableNew>();
                // Each entry pairs a visible column header with the property path that the report
                // layout reads.
                List<Class.HeaderAndPathClass> ListHB = new List<Class.HeaderAndPathClass>();
                // Walks the columns in their displayed order, so the report keeps the same column
                // order as the screen.
                foreach (var item in grdPersonalList.Columns)
                {
                    // The picture is included only in the linked layout. Dependants and referees
                    // are included only in the table layout, because the row and linked layouts
                    // never receive their nested grids.
                    if (item.Header.ToString().Trim() == "عکس")
                    {
                        if (RadioButtonLink.IsChecked == true)
                            ListHB.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = "PICTURE_PICTURE" });
                    }
                    else if (item.Header.ToString() == "تحت تکفل")
                    {
                        if (RadioButtonRow.IsChecked == false && RadioButtonLink.IsChecked == false)
                            ListHB.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = "DEPENDENCE_NAME" });
                    }
                    else if (item.Header.ToString() == "معرف/ضامن")
                    {
                        if (RadioButtonRow.IsChecked == false && RadioButtonLink.IsChecked == false)
                            ListHB.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = "REAGENTANDTHESPONSOR_NAME" });
                    }
                    else if (item.Header.ToString() == "شماره موبایل")
                        ListHB.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = "MOBILE_MOBILE" });
                    else if (item.Header.ToString() == "تلفن")
                        ListHB.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = "TELL_TELL" });
                    else
                        ListHB.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = (item.DisplayMemberBinding as System.Windows.Data.Binding).Path.Path.ToString() });

                }
                // More than 10 columns in the linked layout prompts the user to choose titles.
                // Cancelling the dialog aborts the print.
                if (ListHB.Count() > 10 && RadioButtonLink.IsChecked == true)
                {
                    // The dialog is given the grid's own columns, and its NameHeader list later
                    // decides which ListHB entries stay.
                    ChoosenTitle cc = new ChoosenTitle(grdPersonalList.Columns);
                    cc.ShowDialog();
                    if (!cc.Flag)
                        return;
                    // Kept columns stay in their original grid order, not the order in which they
                    // were chosen. Headers that are not in ListHB, such as ones dropped above, are
                    // ignored.
                    List<Class.HeaderAndPathClass> ListHBnew = new List<Class.HeaderAndPathClass>();
                    foreach (var itemnew in ListHB)
                    {
                        foreach (var item in cc.NameHeader)
                        {
                            if (itemnew.Header == item.ToString())
                            {
                                ListHBnew.Add(itemnew);
                                break;
                            }
                        }
                    }
                    // ListHB is refilled in place with the kept entries, and it is this same list
                    // that classMakeReport receives below.
                    ListHB.Clear();
                    foreach (var item in ListHBnew)
                        ListHB.Add(item);

                }


                // Personalid stays 0 when printing all rows, so the log records 0 for such prints.
                int Personalid = 0;
                // In selection mode only SelectedItem is printed. Even when several rows are
                // selected, the report gets just the first selected one.
                if (RadioButtonPrintChoose.IsChecked == true && !flagisForlag)
                {
                    if (lstPersonalList.SelectedIndex != -1)
                    {
                        ListPrint.Add(lstPersonalList.SelectedItem as PersonalTableNew);
                        Personalid = (lstPersonalList.SelectedItem as PersonalTableNew).PERSONALID;
                    }
                    else
                        return;
                }
                else
                {
                    // Items are taken in their displayed order, so any sort applied beforehand
                    // carries into the report.
                    foreach (var item in lstPersonalList.Items)
                        ListPrint.Add(item as PersonalTableNew);
                }
                // A new builder per print means no rows or headers from a previous print remain.
                classMakeReport = new ClassMakeReport();
               
                // The builder gets the rows, the header and path pairs, and a fixed report title
                // before any layout method runs.
                classMakeReport.PersonalTableNewReport = ListPrint;
                classMakeReport.HeaderAndPath = ListHB;
                classMakeReport.TypeReportString = "اطلاعات پرسنل";



                // Each branch runs one layout and writes the same log code. Only the report method
                // differs.
                if (RadioButtonLink.IsChecked == true)
                {

                    // This is the linked layout. It is the only one whose ListHB can contain the
                    // picture path.
                    classMakeReport.Report_1();
                    if (!flagisForlag)
                        new ClassSettings().SaveLog(1670, Personalid, null, null, dateTimeset, null, null);
                }
                else if (RadioButtonRow.IsChecked == true)
                {
                    // This is the row layout. ListHB never holds dependants or referees here.
                    classMakeReport.Report_2();
                    if (!flagisForlag)
                        new ClassSettings().SaveLog(1670, Personalid, null, null, dateTimeset, null, null);
                }
                else if (grdPersonalList.Columns.Where(c => c.Header.ToString() == "تحت تکفل").Count() == 1 &&
                         grdPersonalList.Columns.Where(c => c.Header.ToString() == "معرف/ضامن").Count() == 1)
                {
                    classMakeReport.Report_5();
                    if (!flagisForlag)
                        new ClassSettings().SaveLog(1670, Personalid, null, null, dateTimeset, null, null);
                }
                else if (grdPersonalList.Columns.Where(c => c.Header.ToString() == "تحت تکفل").Count() == 1)
                {
                    // Only the dependants column is present, so Report_4 is used.
                    classMakeReport.Report_4();
                    if (!flagisForlag)
                        new ClassSettings().SaveLog(1670, Personalid, null, null, dateTimeset, null, null);
                }
                else if (grdPersonalList.Columns.Where(c => c.Header.ToString() == "معرف/ضامن").Count() == 1)
                {
                    // Only the referees column is present, so Report_6 is used.
                    classMakeReport.Report_6();
                    if (!flagisForlag)
                        new ClassSettings().SaveLog(1670, Personalid, null, null, dateTimeset, null, null);
                }
                else
                {
                    // Neither nested-grid column is visible, so the plain table layout Report_3 is
                    // used.
                    classMakeReport.Report_3();
                    if (!flagisForlag)
                        new ClassSettings().SaveLog(1670, Personalid, null, null, dateTimeset, null, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            printset();
        }

        private void RadioButtonTable_Checked(object sender, RoutedEventArgs e)
        {
            // The table layout's preview. The file number matches the Report_3 call that printset
            // makes for this choice.
            ImagePriviewPrint.Source = new BitmapImage(new Uri(@"Image/Report3.png",
                                                            UriKind.RelativeOrAbsolute));
        }

        private void RadioButtonRow_Checked(object sender, RoutedEventArgs e)
        {
            // The row layout's preview, matching Report_2 in printset.
            ImagePriviewPrint.Source = new BitmapImage(new Uri(@"Image/Report2.png",
                                                            UriKind.RelativeOrAbsolute));
        }

        private void RadioButtonLink_Checked(object sender, RoutedEventArgs e)
        {
            // The linked layout's preview, matching Report_1 in printset.
            ImagePriviewPrint.Source = new BitmapImage(new Uri(@"Image/Report1.png",
                                                            UriKind.RelativeOrAbsolute));
        }



        /// <summary>
        /// Accepts only input that parses as an Int32. Anything else throws, and the catch marks
        /// the event handled so the character is dropped. This keeps the personnel filter to digits
        /// typed by the user.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Example: typing "7" parses and the character is accepted. Typing "a" or "-"
                // throws, so the handler sets Handled and the character never reaches the box.
                if (e.Text != "")
                    Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void ComboBoxTell_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {

        }

        private void ComboBoxTell_DropDownOpened(object sender, EventArgs e)
        {
            try
            {

                using (Asan_dbAsan7 dbMain = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    if (lstPersonalList.SelectedIndex != -1)
                    {
                        var miss = dbMain.PayRollTells.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


    }

}
