/*
 * Loads personnel reward-and-penalty records of the kind given by EncourageType for a date range,
 * joins them with active personnel, and shows them in a list that can be filtered, re-columned,
 * sorted and printed. The constructor loads the active personnel (Q2) and their pictures (Q3)
 * once, sets the starting range, and calls searchEncourage. searchEncourage fixes datestarto and
 * dateendo, either from the current week, month or year or from the pickers, and reloads Q1. It
 * then calls SearchText, which filters Q2 by the three text boxes, joins it with Q1 into Source
 * and binds Source to the list. Text edits rerun only SearchText in memory. BindGridView rebuilds
 * columns from the objectlistbox choices made in ButtonObject_Click, and printe hands Source to a
 * Stimulsoft report. The flag field keeps searchEncourage and the header label idle until the
 * constructor has loaded Q2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Report.Class;
using Report.FolderReportUserControls;
using Stimulsoft.Report.Export;
using DataBase;
using DataBase.Class;
using MoreLinq;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportEncourage.xaml
    /// </summary>
    public partial class ReportEncourage
    {
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Sort direction shared by header clicks and cmbSort1. It is true before the next sort,
        /// which is then descending, and flips after every sort.
        /// </summary>
        bool orderType = true;
        /// <summary>
        /// The row kind this list shows: encouragements (true); ReportRebuke lists the rebukes.
        /// </summary>
        protected virtual bool EncourageType { get { return true; } }
        /// <summary>
        /// Only slots 1 to 17 are filled (by ButtonObject_Click) and read (by BindGridView). Each
        /// slot carries a property path in textblock.Text, a header in checkbox.Content and a
        /// chosen state in flag.
        /// </summary>
        public ObjectListBox[] objectlistbox = new ObjectListBox[50];// یک ارایه از کلاس تعریف می کنیم که لیست فیلدهایی که کاربر می خواهد را در خود نگه می دارد
        Class.ClassMakeReport classMakeReport;
        /// <summary>
        /// When true, the chosen-range branch of searchEncourage copies datestarto and dateendo
        /// into the pickers, and searchEncourage writes no log entry.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        public int idEdite = 0;
        /// <summary>
        /// The active range, read by the record queries and passed to the printed report and the
        /// logs. It is set by the constructor, by the current-period branch of searchEncourage and
        /// by the two picker handlers.
        /// </summary>
        DateTime datestarto = new DateTime();
        DateTime dateendo = new DateTime();
        /// <summary>
        /// Picture rows for all personnel, loaded once in the constructor. SearchText attaches them
        /// to Source rows by PERSONALID.
        /// </summary>
        List<PayRollPicture> Q3 = new List<PayRollPicture>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// این قسمت برای رسم فرم تشویقی خطایی هست
        /// </summary>
        public ReportEncourage(bool _flagisForlag=false,DateTime? datestartv=null,DateTime? dateEndtv=null,bool _flagTypeEdite=false,int _idEdite=0, decimal _personalIdset=0)
        {
            // The order here matters: flag becomes true only after InitializeComponent, so any
            // handler that runs before that point finds flag false and neither queries nor writes
            // the label.
            try
            {
                using (var asan_db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    idEdite = _idEdite;
                    flagisForlag = _flagisForlag;
                    flagTypeEdite = _flagTypeEdite;
                    // Clears the shared static autocomplete texts, which the three TextChanged
                    // handlers fill from the boxes.
                    ClassDataBaseAsan7.AutoFamily = "";
                    ClassDataBaseAsan7.AutoName = "";
                    ClassDataBaseAsan7.AutoPersonal = "";
                    InitializeComponent();

                    new csLanguageManage().ConvertLanguage(this, 2);
                    flag = true;
                    // Active personnel are read only here. Later searches and text filters reuse
                    // this list, so personnel added after the control opens are not joined until
                    // it is rebuilt.
                    Q2 = asan_db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    Q3 = asan_db.PayRollPictures.ToList();
                    flag = true;
                    // With no end date, the single start date (or today, when both are null)
                    // becomes both ends. For example, start 10 gives the one-day range 10 to 10.
                    // With an end date, both arguments are used.
                    if (dateEndtv == null)
                    {
                        if (datestartv != null)
                        {
                            DatePickerStart.SelectedDateTime = datestartv;
                            DatePickerEnd.SelectedDateTime = datestartv;
                            datestarto = datestartv.Value;
                            dateendo = datestartv.Value;
                        }
                        else
                        {
                            DatePickerStart.SelectedDateTime = DateTime.Now;
                            DatePickerEnd.SelectedDateTime = DateTime.Now;
                            datestarto = DateTime.Now;
                            dateendo = DateTime.Now;
                        }
                    }
                    else
                    {
                        // When dateEndtv is supplied, datestartv must be supplied as well, because
                        // its Value is read here.
                        DatePickerStart.SelectedDateTime = datestartv;
                        DatePickerEnd.SelectedDateTime = dateEndtv;
                        datestarto = datestartv.Value;
                        dateendo = dateEndtv.Value;
                    }



                    // Runs the first query with the range set above. Because flag is already true,
                    // it is not skipped.
                    searchEncourage();

                    // The combo box gets one item per column header. Setting SelectedIndex to 0
                    // raises cmbSort1_SelectionChanged, which sorts nothing for indices below 2.
                    foreach (var item in grdPersonalList.Columns)
                    {

                        cmbSort1.Items.Add(item.Header);
                        cmbSort1.SelectedIndex = 0; ;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        public void SearchText()
        {
            try
            {
                Source = new List<PersonalTableNew>();

                // Builds a dynamic filter from the non-empty boxes and keeps the placeholders at
                // fixed positions. For example, with only Family and Name filled, result is
                // "PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2)".
                var wherePersonal = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                var whereFamily = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                var andone = wherePersonal == string.Empty || whereFamily == string.Empty ? "" : " && ";
                var whereName = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // The second joiner is added only when something precedes the name clause. With
                // only the personnel number and the name filled, andone is empty and andtwo gives
                // "...Contains(@0) && PERSONAL_NAME.Contains(@2)".
                var andtwo = (wherePersonal + andone + whereFamily) == string.Empty || whereName == string.Empty ? "" : " && ";
                string result = wherePersonal + andone + whereFamily + andtwo + whereName;

                if (result != string.Empty)
                {
                    // All three texts are always passed, so @0, @1 and @2 line up with the boxes
                    // no matter which clauses are present. The query runs in memory, so Contains
                    // is a case-sensitive ordinal match.
                    var Qss2 = Q2.Where(w => w.PERSONAL_STATE == false).AsQueryable().Where(result, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();

                    // Inner join on PERSONALID: a record whose person is not among the filtered
                    // active personnel is dropped, and one person with several records yields
                    // several rows.
                    var q = from one in Q1
                            from two in Qss2
                            where two.PERSONALID == one.PERSONALID
                            select new
                            {
                                one.PERSONALID,
                                one.ENCOURAGEANDREBUKE_DATE,
                                one.ENCOURAGEANDREBUKE_AMOUNT,

                                one.ENCOURAGEANDREBUKE_DESCRIPTION,
                                two.PERSONAL_NAME,
                                two.PERSONAL_NPERSSONAL,
                                two.PERSONAL_FAMILY
                            };

                    // The record description is stored in ADVANCED_DESCRIPTION on the row object.
                    foreach (var item in q)
                    {
                        Source.Add(new PersonalTableNew
                        {

                            PERSONALID = item.PERSONALID.Value,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                            ENCOURAGEANDREBUKE_DATE = item.ENCOURAGEANDREBUKE_DATE,
                            ENCOURAGEANDREBUKE_AMOUNT = item.ENCOURAGEANDREBUKE_AMOUNT,
                            ADVANCED_DESCRIPTION = item.ENCOURAGEANDREBUKE_DESCRIPTION,
                        });

                    }
                }
                else
                {
                    // With all boxes empty, every active person takes part in the join.
                    var Qss2 = Q2.Where(w => w.PERSONAL_STATE == false).ToList();

                    var q = (from one in Q1
                             from two in Qss2
                             where two.PERSONALID == one.PERSONALID
                             select new
                             {
                                 one.PERSONALID,
                                 one.ENCOURAGEANDREBUKE_DATE,
                                 one.ENCOURAGEANDREBUKE_AMOUNT,
                                 one.ENCOURAGEANDREBUKE_DESCRIPTION,
                                 two.PERSONAL_NAME,
                                 two.PERSONAL_NPERSSONAL,
                                 two.PERSONAL_FAMILY
                             });




                    foreach (var item in q)
                    {

                        Source.Add(new PersonalTableNew
                        {

                            PERSONALID = item.PERSONALID.Value,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                            ENCOURAGEANDREBUKE_DATE = item.ENCOURAGEANDREBUKE_DATE,
                            ENCOURAGEANDREBUKE_AMOUNT = item.ENCOURAGEANDREBUKE_AMOUNT,
                            ADVANCED_DESCRIPTION = item.ENCOURAGEANDREBUKE_DESCRIPTION,

                        });

                    }

                }
                // Copies the remaining personnel fields onto every matching row. This is a nested
                // scan costing Q2 count times Source count.
                for (int i = 0; i < Q2.Count(); i++)
                {

                    for (int j = 0; j < Source.Count(); j++)
                    {

                        if (Q2[i].PERSONALID == Source[j].PERSONALID)
                        {
                            Source[j].PERSONAL_NPERSSONAL = Q2[i].PERSONAL_NPERSSONAL;
                            Source[j].PERSONAL_A1NUMBER = Q2[i].PERSONAL_A1NUMBER;
                            Source[j].PERSONAL_A2NUMBER = Q2[i].PERSONAL_A2NUMBER;
                            Source[j].PERSONAL_INSNUMBER = Q2[i].PERSONAL_INSNUMBER;
                            Source[j].PERSONAL_JOB = Q2[i].PERSONAL_JOB;
                            Source[j].PERSONAL_GNAME = Q2[i].PERSONAL_GNAME;
                            Source[j].PERSONAL_ENTERPRISE = Q2[i].PERSONAL_ENTERPRISE;
                            Source[j].PERSONAL_AMOUNTWHPM = Q2[i].PERSONAL_AMOUNTWHPM;
                            Source[j].PERSONAL_TINSURANCE = Q2[i].PERSONAL_TINSURANCE;
                            Source[j].PERSONAL_TTAX = Q2[i].PERSONAL_TTAX;
                            Source[j].PERSONAL_WORKHOUSE = Q2[i].PERSONAL_WORKHOUSE;
                            Source[j].PERSONAL_PPAYMENT = Q2[i].PERSONAL_PPAYMENT;
                            Source[j].PERSONAL_TCOOPERATION = Q2[i].PERSONAL_TCOOPERATION;
                            Source[j].PERSONAL_WBDATE = Q2[i].PERSONAL_WBDATE;
                            Source[j].PERSONAL_NAME = Q2[i].PERSONAL_NAME;
                            Source[j].PERSONAL_FAMILY = Q2[i].PERSONAL_FAMILY;



                        }
                    }
                }
                // Attaches a picture to each row of the same person. If a person has several
                // picture rows, the last one in Q3 stays.
                for (int j = 0; j < Q3.Count(); j++)
                {
                    for (int i = 0; i < Source.Count(); i++)
                    {
                        if (Q3[j].PERSONALID == Source[i].PERSONALID)
                        {

                            Source[i].PICTURE_PICTURE = Q3[j].PICTURE_PICTURE;
                        }
                    }
                }
                // The count label shows all active personnel in Q2, not the number of rows that
                // passed the filters.
                lstPersonalList.ItemsSource = Source;
                txtAllPersonelCount.Content = Q2.Count().ToString();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        /// <summary>
        /// The rows currently shown and printed. It is rebuilt by each SearchText call and is never
        /// reordered by sorting.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        /// <summary>
        /// Records for the current range and type, reloaded by searchEncourage and reused by every
        /// SearchText call.
        /// </summary>
        List<PayRollEncourageAndRebuke> Q1 = new List<PayRollEncourageAndRebuke>();
        /// <summary>
        /// Active personnel (PERSONAL_STATE false), loaded once in the constructor.
        /// </summary>
        List<PayRollPersonal> Q2 = new List<PayRollPersonal>();
        public void searchEncourage()
        {

            // Returns until the constructor has loaded Q2 and set flag.
            if (!flag)
            {
                return;
            }
            try
            {
                using (var asan_db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    Source = new List<PersonalTableNew>();
                    ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
                    Q1 = new List<PayRollEncourageAndRebuke>();
                    // "Current" mode derives the range from today and the period combo: index 0 is
                    // week, index 1 is month, any other index is year.
                    if (RadioButtonCurrent.IsChecked == true)
                    {
                        if (ComboBoxTypePrintDay.SelectedIndex == 0)
                        {
                            // The week runs Saturday through Friday. For a Wednesday, this gives
                            // the preceding Saturday through the following Friday.
                            datestarto = (convertDT.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday));
                            dateendo = (convertDT.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday));
                            Q1 = ClassDataBaseAsan7.asan_dbAsan7.PayRollEncourageAndRebukes.Where(w => w.ENCOURAGEANDREBUKE_DATE.Value.Date <= dateendo.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= datestarto.Date && w.ENCOURAGEANDREBUKE_TYPE == EncourageType && (w.ENCOURAGEANDREBUKE_Recycle == true || w.ENCOURAGEANDREBUKE_Recycle == false)).ToList();
                        }
                        else if (ComboBoxTypePrintDay.SelectedIndex == 1)
                        {

                            // The month and year bounds are computed from today after
                            // ConvertDateTimeEnglishToPersian, so the helpers receive that
                            // converted value.
                            DateTime lastDateOfCurrentWeek = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            dateendo = (convertDT.GetLastDateOfmonth(lastDateOfCurrentWeek));
                            datestarto = (convertDT.GetfirstDateOfmonth(lastDateOfCurrentWeek));
                            Q1 = ClassDataBaseAsan7.asan_dbAsan7.PayRollEncourageAndRebukes.Where(w => w.ENCOURAGEANDREBUKE_DATE.Value.Date <= dateendo.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= datestarto.Date && w.ENCOURAGEANDREBUKE_TYPE == EncourageType && (w.ENCOURAGEANDREBUKE_Recycle == true || w.ENCOURAGEANDREBUKE_Recycle == false)).ToList();
                        }
                        else
                        {
                            DateTime lastDateOfCurrentWeek = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            datestarto = (convertDT.Getyearstarts(lastDateOfCurrentWeek));
                            dateendo = (convertDT.GetyearEnd(lastDateOfCurrentWeek));
                            Q1 = ClassDataBaseAsan7.asan_dbAsan7.PayRollEncourageAndRebukes.Where(w => w.ENCOURAGEANDREBUKE_DATE.Value.Date <= dateendo.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= datestarto.Date && w.ENCOURAGEANDREBUKE_TYPE == EncourageType && (w.ENCOURAGEANDREBUKE_Recycle == true || w.ENCOURAGEANDREBUKE_Recycle == false)).ToList();
                        }

                    }
                    else
                    {
                        // In chosen mode the range is not read from the pickers here. It keeps the
                        // last value set by the constructor, a picker handler or a previous
                        // current-period search.
                        if (flagisForlag == true)
                        {
                            DatePickerStart.SelectedDateTime = datestarto;
                            DatePickerEnd.SelectedDateTime = dateendo;

                        }
                    }
                    // The range query here always runs and replaces Q1, so the period-specific
                    // queries above only matter for the datestarto and dateendo they set. Records
                    // are limited to ENCOURAGEANDREBUKE_TYPE EncourageType, and the Recycle test keeps both
                    // true and false but drops null. Dates are compared by Date only, so a one-day
                    // range such as start 10 and end 10 includes every record on that day.
                    Q1 = asan_db.PayRollEncourageAndRebukes.Where(w => w.ENCOURAGEANDREBUKE_DATE.Value.Date >= datestarto.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date <= dateendo.Date && w.ENCOURAGEANDREBUKE_TYPE == EncourageType && (w.ENCOURAGEANDREBUKE_Recycle == true || w.ENCOURAGEANDREBUKE_Recycle == false)).ToList();

                    // Rebuilds Source from the new Q1 with the text filters still applied.
                    SearchText();

                    // The log entry is written only when the control was not opened with
                    // flagisForlag.
                    if (flagisForlag==false)
                    new ClassSettings().SaveLog(1683, 0, null, 0, datestarto, dateendo);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only clicks on a column header sort. Clicks on rows pass through because
                // OriginalSource is not a header.
                var headerClicked = e.OriginalSource as GridViewColumnHeader;
                if (headerClicked != null)
                {
                    var header = headerClicked.Column.Header.ToString();

                    // The row-number column has no sortable property.
                    if (header != Lang.ChangLanguage("General.Row", "ردیف"))
                    {
                        var columnBinding = grdPersonalList.Columns.Where(c => c.Header.ToString() == header).FirstOrDefault().DisplayMemberBinding;
                        // The picture column uses a cell template and no DisplayMemberBinding, so
                        // clicking it does nothing.
                        if (columnBinding == null)
                        {
                            return;

                        }
                        var sortBy = ((columnBinding as System.Windows.Data.Binding).Path).Path;
                        var when = orderType ? " desc " : " ";
                        // The sorted query replaces ItemsSource, while Source stays in load order.
                        // printe therefore prints unsorted rows, and the next SearchText call
                        // drops the sort.
                        lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(sortBy + when);
                        lstPersonalList.Items.Refresh();
                        orderType = !orderType;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Filtering works on the Q1 and Q2 already loaded, with no new database query. All
                // three texts are saved to the shared static fields whichever box changed.
                ClassDataBaseAsan7.AutoPersonal = AutoCompleteBoxPersonal.Text;
                ClassDataBaseAsan7.AutoName = AutoCompleteBoxName.Text;
                ClassDataBaseAsan7.AutoFamily = AutoCompleteBoxFamily.Text;
                SearchText();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }

        /// <summary>
        /// Same steps as the personnel-number handler.
        /// </summary>
        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassDataBaseAsan7.AutoPersonal = AutoCompleteBoxPersonal.Text;
                ClassDataBaseAsan7.AutoName = AutoCompleteBoxName.Text;
                ClassDataBaseAsan7.AutoFamily = AutoCompleteBoxFamily.Text;
                SearchText();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Same steps as the personnel-number handler.
        /// </summary>
        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {


            try
            {

                ClassDataBaseAsan7.AutoPersonal = AutoCompleteBoxPersonal.Text;
                ClassDataBaseAsan7.AutoName = AutoCompleteBoxName.Text;
                ClassDataBaseAsan7.AutoFamily = AutoCompleteBoxFamily.Text;
                SearchText();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }

        public void BindGridView()
        {
            try
            {
                //کار های لازمه برای ترجمه
                grdPersonalList.Columns.Clear();

                // The first column shows the row's position through RowToIndexConverter on its
                // ListViewItem. cmbSort1 does not sort this column, because its index is 0, and
                // header clicks skip it.
                var index = new GridViewColumn();
                index.Header = Lang.ChangLanguage("General.Row", "ردیف");
                index.DisplayMemberBinding = new Binding
                {
                    Converter = new RowToIndexConverter(),
                    RelativeSource = new RelativeSource { AncestorType = typeof(ListViewItem) }
                };
                grdPersonalList.Columns.Add(index);
                // This reads slots 1 to 17, so ButtonObject_Click must have filled them before
                // this runs. Only slots whose flag is set get a column, in slot order.
                for (var i = 1; i < 18; i++)
                {
                    if (objectlistbox[i].flag)
                    {
                        // Date fields are shown in Persian calendar form, year/month/day.
                        if (objectlistbox[i].textblock.Text == "ENCOURAGEANDREBUKE_DATE" || objectlistbox[i].textblock.Text == "PERSONAL_WBDATE")
                        {
                            var column1 = new Binding(objectlistbox[i].textblock.Text);
                            column1.ConverterCulture = new PersianCulture();
                            column1.StringFormat = "yyyy/MM/dd";
                            grdPersonalList.Columns.Add(new GridViewColumn
                            {
                                DisplayMemberBinding = column1,
                                Header = objectlistbox[i].checkbox.Content
                            });
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT" || objectlistbox[i].textblock.Text == "ENCOURAGEANDREBUKE_AMOUNT")
                        {
                            // Amounts use fa-IR grouping with no decimals ("n0"), so 1500000 is
                            // shown with thousands separators and no fraction part.
                            var column1 = new Binding(objectlistbox[i].textblock.Text);
                            var ci = new System.Globalization.CultureInfo("fa-IR");
                            column1.ConverterCulture = ci;
                            column1.StringFormat = "n0";
                            grdPersonalList.Columns.Add(new GridViewColumn
                            {
                                DisplayMemberBinding = column1,
                                Header = objectlistbox[i].checkbox.Content
                            });
                        }
                        else if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                        {
                            // The picture is shown as a 100-wide Image through ClassPicture. The
                            // column has no DisplayMemberBinding, so both sort paths skip it.
                            var customerTemplateImage = new Binding(objectlistbox[i].textblock.Text);
                            customerTemplateImage.Converter = new ClassPicture();

                            var image = new FrameworkElementFactory(typeof(Image));
                            image.SetBinding(Image.SourceProperty, customerTemplateImage);
                            image.SetValue(WidthProperty, (double)(100));

                            var dataTemplate = new DataTemplate();
                            dataTemplate.VisualTree = image;

                            var column1 = new GridViewColumn();
                            column1.CellTemplate = dataTemplate;
                            column1.Header = objectlistbox[i].checkbox.Content;
                            grdPersonalList.Columns.Add(column1);
                        }
                       
                        else
                        {
                            grdPersonalList.Columns.Add(new GridViewColumn
                            {
                                DisplayMemberBinding = new Binding(objectlistbox[i].textblock.Text),
                                Header = objectlistbox[i].checkbox.Content
                            });
                        }
                    }
                }

                // The sort combo is refilled to match the new columns. Clear sets SelectedIndex to
                // -1, which the selection handler ignores.
                cmbSort1.Items.Clear();
                foreach (var column in grdPersonalList.Columns)
                {
                    cmbSort1.Items.Add(column.Header);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }

        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {
            // Each slot is pre-checked when the grid currently has exactly one column whose header
            // equals the translated caption. A column can therefore be matched only while the
            // language, and so the caption, is unchanged.
            try
            {
                //کار های لازمه برای ترجمه
                objectlistbox[1] = new ObjectListBox(Lang.ChangLanguage("PayRoll.NumberOfPersonnel", "شماره پرسنلی"), "PERSONAL_NPERSSONAL",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.NumberOfPersonnel", "شماره پرسنلی")).Count() == 1);
                objectlistbox[2] = new ObjectListBox(Lang.ChangLanguage("General.Name", "نام"), "PERSONAL_NAME",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("General.Name", "نام")).Count() == 1);
                objectlistbox[3] = new ObjectListBox(Lang.ChangLanguage("General.LastName", "نام خانوادگی"), "PERSONAL_FAMILY",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("General.LastName", "نام خانوادگی")).Count() == 1);
                objectlistbox[4] = new ObjectListBox(Lang.ChangLanguage("General.AccountNumber", "شماره حساب") + " 1", "PERSONAL_A1NUMBER",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("General.AccountNumber", "شماره حساب") + " 1").Count() == 1);
                objectlistbox[5] = new ObjectListBox(Lang.ChangLanguage("General.AccountNumber", "شماره حساب") + " 2", "PERSONAL_A2NUMBER",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("General.AccountNumber", "شماره حساب") + " 2").Count() == 1);
                objectlistbox[6] = new ObjectListBox(Lang.ChangLanguage("PayRoll.InsuranceNumber", "شماره بیمه"), "PERSONAL_INSNUMBER",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.InsuranceNumber", "شماره بیمه")).Count() == 1);
                objectlistbox[7] = new ObjectListBox(Lang.ChangLanguage("PayRoll.Job", "شغل"), "PERSONAL_JOB",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.Job", "شغل")).Count() == 1);
                objectlistbox[8] = new ObjectListBox(Lang.ChangLanguage("PayRoll.Grouping", "گروه بندی"), "PERSONAL_GNAME",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.Grouping", "گروه بندی")).Count() == 1);
                objectlistbox[9] = new ObjectListBox(Lang.ChangLanguage("PayRoll.Enterprise", "رده سازمانی"), "PERSONAL_ENTERPRISE",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.Enterprise", "رده سازمانی")).Count() == 1);
                objectlistbox[10] = new ObjectListBox(Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه"), "PERSONAL_BPAYMENT",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه")).Count() == 1);
                objectlistbox[11] = new ObjectListBox(Lang.ChangLanguage("PayRoll.TypeOfInsurance", "نوع بیمه"), "PERSONAL_TINSURANCE",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.TypeOfInsurance", "نوع بیمه")).Count() == 1);
                objectlistbox[12] = new ObjectListBox(Lang.ChangLanguage("PayRoll.Office", "محل کار"), "PERSONAL_WORKHOUSE",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.Office", "محل کار")).Count() == 1);
                objectlistbox[13] = new ObjectListBox(Lang.ChangLanguage("PayRoll.ThePayroll", "محل پرداخت حقوق"), "PERSONAL_PPAYMENT",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.ThePayroll", "محل پرداخت حقوق")).Count() == 1);
                objectlistbox[14] = new ObjectListBox(Lang.ChangLanguage("PayRoll.Cooperation", "نوع همکاری"), "PERSONAL_TCOOPERATION",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.Cooperation", "نوع همکاری")).Count() == 1);
                objectlistbox[15] = new ObjectListBox(Lang.ChangLanguage("PayRoll.StartOfWork", "تاریخ شروع کار"), "PERSONAL_WBDATE",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("PayRoll.StartOfWork", "تاریخ شروع کار")).Count() == 1);
                objectlistbox[16] = new ObjectListBox(Lang.ChangLanguage("General.Date", "تاریخ"), "ENCOURAGEANDREBUKE_DATE",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("General.Date", "تاریخ")).Count() == 1);
                objectlistbox[17] = new ObjectListBox(Lang.ChangLanguage("General.Amount", "مبلغ"), "ENCOURAGEANDREBUKE_AMOUNT",
                                                    grdPersonalList.Columns.Where(n => n.Header.ToString() == Lang.ChangLanguage("General.Amount", "مبلغ")).Count() == 1);

                // Opens the field-picker dialog modally with the filled slots and this control.
                var newList = new ObjectList(this, "Encourage" /*name form*/, objectlistbox);
                newList.ShowDialog();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            printe();
        }
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSort1.SelectedIndex != -1)
                {
                    // Indices 0 and 1 never sort from here. After BindGridView, index 0 is the
                    // row-number column.
                    if (cmbSort1.SelectedIndex > 1)
                    {
                        // The items are the headers themselves, so SelectedValue is the header
                        // used to find the column.
                        var columnBinding = grdPersonalList.Columns.Where(c => c.Header.ToString() == cmbSort1.SelectedValue.ToString()).FirstOrDefault().DisplayMemberBinding;

                        if (columnBinding == null)
                        {
                            return;
                        }
                        var sortBy = ((columnBinding as System.Windows.Data.Binding).Path).Path;
                        var when = orderType ? " desc " : " ";
                        lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(sortBy + when);
                        lstPersonalList.Items.Refresh();
                        orderType = !orderType;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Current-period mode: the pickers are locked and the period combo drives the
                // range.
                DatePickerEnd.IsEnabled = false;
                DatePickerStart.IsEnabled = false;
                ComboBoxTypePrintDay.IsEnabled = true;
                searchEncourage();
                Labeldefinationfill();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        /// <summary>
        /// Set to true only in the constructor, after Q2 is loaded. It gates searchEncourage and
        /// Labeldefinationfill.
        /// </summary>
        bool flag = false;
        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Chosen-range mode re-queries with the range already held in datestarto and
                // dateendo. The pickers take effect once one of their drop-downs closes.
                DatePickerEnd.IsEnabled = true;
                DatePickerStart.IsEnabled = true;
                ComboBoxTypePrintDay.IsEnabled = false;
                searchEncourage();
                Labeldefinationfill();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        private void Labeldefinationfill()
        {
            try
            {
                // Skipped before construction finishes, when the pickers or the combo may not yet
                // hold values.
                if (!flag)
                    return;

                if (RadioButtonChoosen.IsChecked == true)
                {
                    // The dates are formatted with ToShortDateString under the current culture.
                    // Both pickers must hold a date here.
                    Labeldefination.Content = " " + Lang.ChangLanguage("PayRoll.PersonnelIncentiveList", "لیست تشویقی پرسنل") + "           " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + ":" +
                                               DatePickerStart.SelectedDateTime.Value.Date.ToShortDateString() + "  " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + ":" +
                                               DatePickerEnd.SelectedDateTime.Value.Date.ToShortDateString();
                }
                else
                {
                    // The period text comes from the selected ComboBoxItem, so the combo items
                    // must be ComboBoxItem instances.
                    Labeldefination.Content = " " + Lang.ChangLanguage("PayRoll.ListOfStaffIncentive", "لیست تشویقی پرسنل در") + "    " +
                                               (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content +
                                               "         " + Lang.ChangLanguage("General.Ready", "جاری") + " ";
                }

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }


        private void ComboBoxTypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Has no try block of its own. searchEncourage and Labeldefinationfill catch their own
            // exceptions and check flag.
            searchEncourage();
            Labeldefinationfill();
        }
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();

        private void lstPersonalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click runs the same print path as the print button, without regard to which
            // row was clicked.
            printe();
        }

        public void printe()
        {
            // در صورتی که حالت پرینت برای آیتم های خاصی باشد
            if (RadioButtonPrintChoose.IsChecked == true && lstPersonalList.SelectedItems.Count == 0)
                return;
            try
            {
                // A report is produced only in print-all mode. In chosen mode with rows selected,
                // nothing is printed.
                if (RadioButtonPrintAll.IsChecked == true)
                {
                    var personProfileClassPrint = new PersonProfileClassPrint();
                    personProfileClassPrint.FromDate = datestarto;
                    personProfileClassPrint.Todate = dateendo;
                    personProfileClassPrint.PrintDate = DateTime.Now.Date;
                    personProfileClassPrint.string4 = "تشویق";
                    personProfileClassPrint.string1 = "تشویق";

                    var rep = new StiReport();

                    // If the PrintPayRoll folder under the current directory is missing, the
                    // method does nothing and shows no message.
                    if (System.IO.Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                    {
                        rep.Load(Environment.CurrentDirectory + @"\PrintPayRoll" + @"\ReportPayRollTashvigh.mrt");
                        // The full Source list is registered, so filters apply but list sorting
                        // and row selection do not.
                        rep.RegBusinessObject("ClassPrint", "ClassPrint", "ClassPrint", Source);
                        rep.RegBusinessObject("FormProfile", "FormProfile", "FormProfile", personProfileClassPrint);
                        // The report is compiled after both business objects are registered and
                        // before it is shown.
                        rep.Compile();
                        rep.Show();
                        if (flag == false)
                            new ClassSettings().SaveLog(1574, 0, null, 0, datestarto, dateendo);
                    }

                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Lets a typed character through only if it parses as an Int32. For example, "7"
                // passes, while "a" or "-" throws and is marked handled, so it is blocked.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        //  این دو تابع برای ایست که زمانیکه تاریخ شروع از تاریخ پایان جلورت یا عقب تر می رود استعلام بدت می اید
        private void DatePickerStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new range is taken only when start is on or before end by date. For example,
                // start 12 with end 10 is ignored, and the previous range and rows stay.
                if (DatePickerStart.SelectedDateTime != null)
                    if (DatePickerStart.SelectedDateTime.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date)
                    {
                        dateendo = DatePickerEnd.SelectedDateTime.Value;
                        datestarto = DatePickerStart.SelectedDateTime.Value;
                        searchEncourage();
                        Labeldefinationfill();
                    }

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void DatePickerEnd_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same rule as the start handler: both pickers are read, and the range is applied
                // only when start is not after end.
                if (DatePickerStart.SelectedDateTime != null)
                    if (DatePickerStart.SelectedDateTime.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date)
                    {
                        dateendo = DatePickerEnd.SelectedDateTime.Value;
                        datestarto = DatePickerStart.SelectedDateTime.Value;
                        searchEncourage();
                        Labeldefinationfill();
                    }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
    }
}
