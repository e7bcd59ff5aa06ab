/*
 * Lists payroll employees who were hired or who left work within a chosen Persian-calendar month
 * or date range, pairs each one with the payment bill for the matching month, and prints the list
 * through a Stimulsoft report. On load the control reads all employer groups, bills and personnel
 * into memory once. SearchPerson then filters those lists by period, group and three text boxes to
 * build empAndTark rows, and FilterEmp narrows the displayed list by the employment-type combo.
 * The fields start and end carry the period between SearchPerson, the range radio button and the
 * date pickers. Most UI events rerun SearchPerson or FilterEmp, and most handlers send exceptions
 * to a shared exception handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;
using SharedDLL.DocumentEngine.OperationLoad;
using DataBase;
using DataBase.Class;
using Report.Class;
using MoreLinq;
using Stimulsoft.Report;

namespace Report
{
    /// <summary>
    /// Interaction logic for UcListemployee.xaml
    /// </summary>
    public partial class UcListemployee : UserControl
    {
        bool orderType = true;
        /// <summary>
        /// Set to true in the constructor after InitializeComponent, so Checked events raised while
        /// the XAML is being built see false and skip their search. The Loaded handler also runs
        /// its setup only when this is true.
        /// </summary>
        public bool FlagLoad = false;
        /// <summary>
        /// All personnel rows, read once in the Loaded handler. Every later search filters this
        /// in-memory copy instead of querying the database again.
        /// </summary>
        List<PayRollPersonal> Persons = new List<PayRollPersonal>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Persian calendar used to turn the typed year and the selected month into a DateTime, and
        /// to read month numbers back out of stored dates.
        /// </summary>
        PersianCalendar ptc = new PersianCalendar();
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        /// <summary>
        /// Bounds of the period being listed. Month mode sets them to the first and last day of the
        /// chosen Persian month, and the date pickers overwrite them in range mode. The range radio
        /// button copies them into the pickers.
        /// </summary>
        DateTime start;
        DateTime end;
        /// <summary>
        /// All bill rows, read once on load. They are matched to people by PERSONALID and
        /// BILL_MONTHNUM to find the payment for a month.
        /// </summary>
        List<PayRollBill> Bill = new List<PayRollBill>();
        /// <summary>
        /// Rows produced by the last search. FilterEmp reads from this list, and the print button
        /// reads from this list or from the list bound to it.
        /// </summary>
        List<ClassEmpAndTark> empAndTark = new List<ClassEmpAndTark>();
        /// <summary>
        /// Cached employer groups; they fill the group combo and supply GroupName for each row.
        /// </summary>
        List<PayRollEmployerGroup> allemploygroup = new List<PayRollEmployerGroup>();
        public UcListemployee()
        {
            this.InitializeComponent();
            FlagLoad = true;
        }

        /// <summary>
        /// بار اولیه تابع
        /// </summary>
        private void UserControl_Loaded_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // The data context is needed only to load the cached tables. It is disposed when
                // the block ends, and later searches work on the in-memory lists alone.
                using (Asan_dbAsan7 _asan_dbAsan7DataContext = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    if (FlagLoad)
                    {
                        SharedDLL.TranslateLanguage.Classes.csLanguageManage langmange = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                        // The year box defaults to the current Persian year; for example, a date
                        // in Persian year 1403 gives the text 1403.
                        txtyear.Text = ptc.GetYear(DateTime.Now).ToString();
                        allemploygroup = new List<PayRollEmployerGroup>();
                        allemploygroup = _asan_dbAsan7DataContext.PayRollEmployerGroups.ToList();
                        Bill = _asan_dbAsan7DataContext.PayRollBills.ToList();

                        cmbGroupname.Items.Clear();
                        // The first group entry is an "all" item with no Tag. SearchPerson treats
                        // index 0 as no group filter and reads the Tag only for later entries.
                        ComboBoxItem A = new ComboBoxItem();
                        A.Content = langmange.ChangLanguage(" General.Allin", "همه");


                        // The cmbType items are replaced in place, so the combo must already hold
                        // at least three items. Index 0 shows everyone, 1 those who left work and
                        // 2 those employed, which is the order FilterEmp relies on.
                        cmbType.Items[0] = langmange.ChangLanguage(" General.Allin", "همه");
                        cmbType.Items[1] = langmange.ChangLanguage(" PayRoll.LeaveWork", "ترک کار");
                        cmbType.Items[2] = langmange.ChangLanguage(" General.Recruitment", "استخدامی");
                        cmbType.SelectedIndex = 0;
                        cmbGroupname.Items.Add(A);
                        foreach (PayRollEmployerGroup i in allemploygroup)
                        {
                            ComboBoxItem NewItems = new ComboBoxItem();
                            NewItems.Content = i.EmployerGroup_Name;
                            // The Tag holds the group ID that SearchPerson compares with
                            // PERSONAL_EmployeGroup.
                            NewItems.Tag = i.ID;
                            cmbGroupname.Items.Add(NewItems);
                        }
                        cmbGroupname.SelectedIndex = 0;
                        // The month combo is used so that Persian month m sits at index m - 1; for
                        // Persian month 7 the selected index is 6.
                        int month = ptc.GetMonth(DateTime.Now.Date);
                        ComboBoxTypePrintDay.SelectedIndex = month - 1;
                        Persons = _asan_dbAsan7DataContext.PayRollPersonals.ToList();
                        // Persons must be loaded before this first search, because SearchPerson
                        // filters that list.
                        SearchPerson();
                    }
                }
            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }

        /// <summary>
        /// Rebuilds empAndTark and the list for the current filters. In month mode it computes
        /// start and end from the year box and month combo, then left-joins people to that month's
        /// bills. In range mode it uses the existing start and end, looks up each person's bills by
        /// the months of their own dates, and may produce two rows for one person. Both modes
        /// resolve group names and end with FilterEmp.
        /// </summary>
        void SearchPerson()
        {
            try
            {
                // Built on every call, in both modes, from the Persian year and month: year text
                // 1402 with month index 6 gives Persian 1402/07/01 as a Gregorian DateTime. The
                // text is parsed before the length check, so a non-numeric year throws here and
                // the catch block handles it.
                DateTime selecteddatetime = new DateTime(int.Parse(txtyear.Text), ComboBoxTypePrintDay.SelectedIndex + 1, 1, 0, 0, 0, ptc);
                if (RadioButtonCurrent.IsChecked == true)
                {
                    // Only a four-digit year is searched; any other length shows the warning
                    // message instead.
                    if (txtyear.Text.Trim() != "" && txtyear.Text.Length == 4)
                    {
                        // start and end become the first and last day of the chosen month; range
                        // mode later reuses these values.
                        start = convertDT.GetfirstDateOfmonth(selecteddatetime);
                        end = convertDT.GetLastDateOfmonth(selecteddatetime);

                        // A person qualifies when still employed (PERSONAL_STATE false) and hired
                        // inside the period, or when they left (PERSONAL_STATE true) with an
                        // end-of-employment date inside it. PERSONAL_WBDATE is read with .Value
                        // first, so a person with no hire date makes this query throw.
                        var localpersonal = Persons.Where(w => (w.PERSONAL_WBDATE.Value.Date >= start.Date && w.PERSONAL_WBDATE.Value.Date <= end.Date && w.PERSONAL_STATE == false) ||
                         (w.PERSONAL_STATE == true && w.PERSONAL_DATEENDEMPLOY >= start.Date && w.PERSONAL_DATEENDEMPLOY <= end.Date)).ToList();
                        // Index 0 is the "all" entry, so only a real group narrows the list, using
                        // the ID stored in the item's Tag.
                        if (cmbGroupname.SelectedIndex > 0)
                        {
                            localpersonal = localpersonal.Where(w => w.PERSONAL_EmployeGroup == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).ToList();
                        }


                        // Bills are matched by month number only, taken from the month combo's
                        // index plus one.
                        var localbill = Bill.Where(w => w.BILL_MONTHNUM == (ComboBoxTypePrintDay.SelectedIndex + 1)).ToList();
                        // The three text boxes build a string predicate for the Where below. @0,
                        // @1 and @2 are bound by position to the personnel-number, family and name
                        // texts, so each placeholder keeps its number even when another clause is
                        // empty.
                        string Npersonal;
                        if (AutoCompleteBoxPersonal.Text != string.Empty)
                        {
                            Npersonal = "PERSONAL_NPERSSONAL.Contains(@0)";
                        }
                        else
                        {
                            Npersonal = "";
                        }
                        string Family;
                        if (AutoCompleteBoxFamily.Text != string.Empty)
                        {
                            Family = "PERSONAL_FAMILY.Contains(@1)";
                        }
                        else
                        {
                            Family = "";
                        }


                        // Joins the number and family clauses with && only when both are present.
                        string and = (Npersonal == string.Empty || Family == string.Empty) ? "" : " && ";


                        string Name;
                        if (AutoCompleteBoxName.Text != string.Empty)
                        {
                            Name = "PERSONAL_NAME.Contains(@2)";
                        }
                        else
                        {
                            Name = "";
                        }


                        // A second && is added only when something precedes the name clause and
                        // the name clause exists. For example, number and name filled with family
                        // empty gives "PERSONAL_NPERSSONAL.Contains(@0) &&
                        // PERSONAL_NAME.Contains(@2)".
                        string and1 = ((Npersonal + and + Family) == string.Empty || Name == string.Empty) ? "" : " && ";
                        string stringcontainer = Npersonal + and + Family + and1 + Name;
                        // An empty predicate means no text filter; that case takes the else
                        // branch, which also removes duplicate people.
                        if (stringcontainer != string.Empty)
                        {
                            // All three texts are passed every time, so the @ indexes stay fixed
                            // whichever clauses are present.
                            localpersonal = localpersonal.AsQueryable().Where(stringcontainer, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                            // Left outer join: each person is paired with every bill of the month
                            // that has their PERSONALID. A person with no bill still yields one
                            // row, with g null and AmountMonth 0.
                            IEnumerable<ClassEmpAndTark> ssss = from p in localpersonal
                                                                join gj in localbill on p.PERSONALID equals gj.PERSONALID into tt
                                                                from g in tt.DefaultIfEmpty()
                                                                select new ClassEmpAndTark()
                                                                {
                                                                    // JobSemat prefers PERSONAL_SematJob and falls back
                                                                    // to PERSONAL_JOB when that is an empty string. The
                                                                    // status text comes from PERSONAL_STATE, where false
                                                                    // means employed.
                                                                    PERSONALID = p.PERSONALID,
                                                                    Npersonal = p.PERSONAL_NPERSSONAL,
                                                                    PersonName = p.PERSONAL_NAME,
                                                                    PersonFamily = p.PERSONAL_FAMILY,
                                                                    GroupId = p.PERSONAL_EmployeGroup == null ? 0 : p.PERSONAL_EmployeGroup.Value,
                                                                    JobSemat = p.PERSONAL_SematJob == "" ? p.PERSONAL_JOB : p.PERSONAL_SematJob,
                                                                    WBDate = p.PERSONAL_WBDATE.Value.Date,
                                                                    TarkkarDate = p.PERSONAL_DATEENDEMPLOY,
                                                                    Month = (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content.ToString(),
                                                                    Monthnum = ComboBoxTypePrintDay.SelectedIndex + 1,
                                                                    statusT = p.PERSONAL_STATE.Value,
                                                                    status = p.PERSONAL_STATE.Value == false ? "مشغول به کار" : "ترک کار",
                                                                    AmountMonth = g == null ? 0 : g.BILL_NPAYMENT.Value
                                                                };


                            empAndTark = ssss.ToList();

                            // Group names are resolved against the cached groups by
                            // EmployeGroup_Id. Row is the 1-based position in empAndTark, and both
                            // values are set only for rows whose GroupId matches a loaded group.
                            for (int i = 0; i < empAndTark.Count; i++)
                            {


                                foreach (PayRollEmployerGroup payRollEmployerGroup in allemploygroup)
                                {
                                    if (empAndTark[i].GroupId == payRollEmployerGroup.EmployeGroup_Id)
                                    {
                                        empAndTark[i].GroupName = payRollEmployerGroup.EmployerGroup_Name;
                                        empAndTark[i].Row = i + 1;

                                    }
                                }

                            }
                            lstPersonalList.ItemsSource = null;
                            lstPersonalList.ItemsSource = empAndTark;



                        }
                        else
                        {

                            // Without text filters the same join runs, then MoreLinq's DistinctBy
                            // keeps the first row for each PERSONALID. A person with several bills
                            // in the month is therefore listed once, with the first bill's
                            // payment.
                            IEnumerable<ClassEmpAndTark> ssss = (from p in localpersonal
                                                                 join gj in localbill on p.PERSONALID equals gj.PERSONALID into tt
                                                                 from g in tt.DefaultIfEmpty()
                                                                 select new ClassEmpAndTark()
                                                                 {
                                                                     PERSONALID = p.PERSONALID,
                                                                     Npersonal = p.PERSONAL_NPERSSONAL,
                                                                     PersonName = p.PERSONAL_NAME,
                                                                     PersonFamily = p.PERSONAL_FAMILY,
                                                                     GroupId = p.PERSONAL_EmployeGroup == null ? 0 : p.PERSONAL_EmployeGroup.Value,
                                                                     JobSemat = p.PERSONAL_SematJob == "" ? p.PERSONAL_JOB : p.PERSONAL_SematJob,
                                                                     WBDate = p.PERSONAL_WBDATE.Value.Date,
                                                                     TarkkarDate = p.PERSONAL_DATEENDEMPLOY,
                                                                     Month = (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content.ToString(),
                                                                     Monthnum = ComboBoxTypePrintDay.SelectedIndex + 1,
                                                                     statusT = p.PERSONAL_STATE.Value,
                                                                     status = p.PERSONAL_STATE.Value == false ? "مشغول به کار" : "ترک کار",
                                                                     AmountMonth = g == null ? 0 : g.BILL_NPAYMENT.Value
                                                                 }).DistinctBy(p => p.PERSONALID);


                            empAndTark = ssss.ToList();
                            for (int i = 0; i < empAndTark.Count; i++)
                            {


                                foreach (PayRollEmployerGroup payRollEmployerGroup in allemploygroup)
                                {
                                    if (empAndTark[i].GroupId == payRollEmployerGroup.EmployeGroup_Id)
                                    {
                                        empAndTark[i].GroupName = payRollEmployerGroup.EmployerGroup_Name;
                                        empAndTark[i].Row = i + 1;

                                    }
                                }

                            }
                            lstPersonalList.ItemsSource = null;
                            lstPersonalList.ItemsSource = empAndTark;

                        }
                        // FilterEmp replaces ItemsSource again with the type-filtered rows, so the
                        // binding above stays on screen only when no type filter applies.
                        FilterEmp();




                    }
                    else
                    {
                        // Shown when the year text is not four characters long.
                        MessageBox.Show("لطفا سال را درست وارد کنید", "توجه توجه", MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.RightAlign);
                    }
                }
                else
                {
                    // Range mode: the period comes from the start and end fields as last set by
                    // the date pickers or by month mode, not from the year box.
                    if (RadioButtonChoosen.IsChecked == true)
                    {
                        empAndTark = new List<ClassEmpAndTark>();

                        // Uses the same hire-or-leave test as month mode, against the range
                        // bounds.
                        var allpewrs = Persons.Where(w => (w.PERSONAL_WBDATE.Value.Date >= start.Date && w.PERSONAL_WBDATE.Value.Date <= end.Date && w.PERSONAL_STATE == false) ||
                            (w.PERSONAL_STATE == true && w.PERSONAL_DATEENDEMPLOY >= start.Date && w.PERSONAL_DATEENDEMPLOY <= end.Date)).ToList();
                        if (cmbGroupname.SelectedIndex > 0)
                        {
                            allpewrs = allpewrs.Where(w => w.PERSONAL_EmployeGroup == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).ToList();
                        }
                        // Builds the same positional text predicate as in month mode.
                        string Npersonal;
                        if (AutoCompleteBoxPersonal.Text != string.Empty)
                        {
                            Npersonal = "PERSONAL_NPERSSONAL.Contains(@0)";
                        }
                        else
                        {
                            Npersonal = "";
                        }
                        string Family;
                        if (AutoCompleteBoxFamily.Text != string.Empty)
                        {
                            Family = "PERSONAL_FAMILY.Contains(@1)";
                        }
                        else
                        {
                            Family = "";
                        }


                        string and = (Npersonal == string.Empty || Family == string.Empty) ? "" : " && ";


                        string Name;
                        if (AutoCompleteBoxName.Text != string.Empty)
                        {
                            Name = "PERSONAL_NAME.Contains(@2)";
                        }
                        else
                        {
                            Name = "";
                        }


                        string and1 = ((Npersonal + and + Family) == string.Empty || Name == string.Empty) ? "" : " && ";
                        string stringcontainer = Npersonal + and + Family + and1 + Name;
                        if (stringcontainer != string.Empty)
                        {
                            allpewrs = allpewrs.AsQueryable().Where(stringcontainer, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();

                        }

                        // Unlike month mode, each person's bill is looked up by the Persian month
                        // of their own hire date (montnamo), not by the selected month.
                        for (int i = 0; i < allpewrs.Count; i++)
                        {
                            int montnamo = ptc.GetMonth(allpewrs[i].PERSONAL_WBDATE.Value.Date);
                            // FirstOrDefault takes one bill for that person and month number; if
                            // there is none, AmountMonth becomes 0.
                            var BillMonth = Bill.Where(w => w.PERSONALID == allpewrs[i].PERSONALID && w.BILL_MONTHNUM == montnamo).FirstOrDefault();

                            // An employed person gets one row under their hire month.
                            if (allpewrs[i].PERSONAL_STATE == false)
                            {
                                empAndTark.Add(new ClassEmpAndTark()
                                {
                                    PERSONALID = allpewrs[i].PERSONALID,
                                    Npersonal = allpewrs[i].PERSONAL_NPERSSONAL,
                                    PersonName = allpewrs[i].PERSONAL_NAME,
                                    PersonFamily = allpewrs[i].PERSONAL_FAMILY,
                                    GroupId = allpewrs[i].PERSONAL_EmployeGroup == null ? 0 : allpewrs[i].PERSONAL_EmployeGroup.Value,
                                    JobSemat = allpewrs[i].PERSONAL_SematJob == "" ? allpewrs[i].PERSONAL_JOB : allpewrs[i].PERSONAL_SematJob,
                                    WBDate = allpewrs[i].PERSONAL_WBDATE.Value.Date,
                                    TarkkarDate = allpewrs[i].PERSONAL_DATEENDEMPLOY,
                                    Month = (ComboBoxTypePrintDay.Items[montnamo - 1] as ComboBoxItem).Content.ToString(),
                                    Monthnum = montnamo,
                                    statusT = allpewrs[i].PERSONAL_STATE.Value,
                                    status = allpewrs[i].PERSONAL_STATE.Value == false ? "مشغول به کار" : "ترک کار",
                                    AmountMonth = BillMonth == null ? 0 : BillMonth.BILL_NPAYMENT.Value,
                                    Row = i + 1


                                });
                            }
                            else if (allpewrs[i].PERSONAL_STATE == true && ptc.GetMonth(allpewrs[i].PERSONAL_WBDATE.Value.Date) == ptc.GetMonth(allpewrs[i].PERSONAL_DATEENDEMPLOY.Value.Date))
                            {
                                // A person who left in the same Persian month they were hired also
                                // gets a single row, under the hire month, showing the left-work
                                // status.
                                empAndTark.Add(new ClassEmpAndTark()
                                {
                                    PERSONALID = allpewrs[i].PERSONALID,
                                    Npersonal = allpewrs[i].PERSONAL_NPERSSONAL,
                                    PersonName = allpewrs[i].PERSONAL_NAME,
                                    PersonFamily = allpewrs[i].PERSONAL_FAMILY,
                                    GroupId = allpewrs[i].PERSONAL_EmployeGroup == null ? 0 : allpewrs[i].PERSONAL_EmployeGroup.Value,
                                    JobSemat = allpewrs[i].PERSONAL_SematJob == "" ? allpewrs[i].PERSONAL_JOB : allpewrs[i].PERSONAL_SematJob,
                                    WBDate = allpewrs[i].PERSONAL_WBDATE.Value.Date,
                                    TarkkarDate = allpewrs[i].PERSONAL_DATEENDEMPLOY,
                                    Month = (ComboBoxTypePrintDay.Items[montnamo - 1] as ComboBoxItem).Content.ToString(),
                                    Monthnum = montnamo,
                                    statusT = allpewrs[i].PERSONAL_STATE.Value,
                                    status = allpewrs[i].PERSONAL_STATE.Value == false ? "مشغول به کار" : "ترک کار",
                                    AmountMonth = BillMonth == null ? 0 : BillMonth.BILL_NPAYMENT.Value,
                                    Row = i + 1
                                });
                            }
                            else
                            {
                                // Remaining case: the person left in a different month from their
                                // hire month. A row marked employed is added for the hire month if
                                // that month number lies between the months of the two pickers;
                                // only month numbers are compared. For example, hired in month 3,
                                // left in month 5, with pickers spanning months 2 to 6, the person
                                // gets an employed row for month 3 and a left row for month 5.
                                if ((montnamo >= ptc.GetMonth(DatePickerStart.SelectedDateTime.Value.Date)) && (montnamo <= ptc.GetMonth(DatePickerEnd.SelectedDateTime.Value.Date)))
                                {
                                    empAndTark.Add(new ClassEmpAndTark()
                                    {
                                        PERSONALID = allpewrs[i].PERSONALID,
                                        Npersonal = allpewrs[i].PERSONAL_NPERSSONAL,
                                        PersonName = allpewrs[i].PERSONAL_NAME,
                                        PersonFamily = allpewrs[i].PERSONAL_FAMILY,
                                        GroupId = allpewrs[i].PERSONAL_EmployeGroup == null ? 0 : allpewrs[i].PERSONAL_EmployeGroup.Value,
                                        JobSemat = allpewrs[i].PERSONAL_SematJob == "" ? allpewrs[i].PERSONAL_JOB : allpewrs[i].PERSONAL_SematJob,
                                        WBDate = allpewrs[i].PERSONAL_WBDATE.Value.Date,
                                        TarkkarDate = allpewrs[i].PERSONAL_DATEENDEMPLOY,
                                        Month = (ComboBoxTypePrintDay.Items[montnamo - 1] as ComboBoxItem).Content.ToString(),
                                        Monthnum = montnamo,
                                        statusT = false,
                                        status = "مشغول به کار",
                                        AmountMonth = BillMonth == null ? 0 : BillMonth.BILL_NPAYMENT.Value,

                                    });
                                }
                                // The end month and its bill are found separately from the
                                // hire-month row, so the left row can appear even when the
                                // employed row did not.
                                int montnamoen = ptc.GetMonth(allpewrs[i].PERSONAL_DATEENDEMPLOY.Value.Date);
                                var BillMonthen = Bill.Where(w => w.PERSONALID == allpewrs[i].PERSONALID && w.BILL_MONTHNUM == montnamoen).FirstOrDefault();
                                if ((montnamoen >= ptc.GetMonth(DatePickerStart.SelectedDateTime.Value.Date)) && (montnamoen <= ptc.GetMonth(DatePickerEnd.SelectedDateTime.Value.Date)))
                                {
                                    empAndTark.Add(new ClassEmpAndTark()
                                    {
                                        PERSONALID = allpewrs[i].PERSONALID,
                                        Npersonal = allpewrs[i].PERSONAL_NPERSSONAL,
                                        PersonName = allpewrs[i].PERSONAL_NAME,
                                        PersonFamily = allpewrs[i].PERSONAL_FAMILY,
                                        GroupId = allpewrs[i].PERSONAL_EmployeGroup == null ? 0 : allpewrs[i].PERSONAL_EmployeGroup.Value,
                                        JobSemat = allpewrs[i].PERSONAL_SematJob == "" ? allpewrs[i].PERSONAL_JOB : allpewrs[i].PERSONAL_SematJob,
                                        WBDate = allpewrs[i].PERSONAL_WBDATE.Value.Date,
                                        TarkkarDate = allpewrs[i].PERSONAL_DATEENDEMPLOY,
                                        Month = (ComboBoxTypePrintDay.Items[montnamoen - 1] as ComboBoxItem).Content.ToString(),
                                        Monthnum = montnamoen,
                                        statusT = true,
                                        status = lang.ChangLanguage(" PayRoll.LeaveWork", "ترک کار"),
                                        AmountMonth = BillMonthen == null ? 0 : BillMonthen.BILL_NPAYMENT.Value
                                    });
                                }


                            }



                        }
                    }


                    // Shared tail for range mode. The rows were built with Row set to the index in
                    // allpewrs plus one, and this loop overwrites Row with the position in
                    // empAndTark for rows whose group is found.
                    for (int i = 0; i < empAndTark.Count; i++)
                    {


                        foreach (PayRollEmployerGroup payRollEmployerGroup in allemploygroup)
                        {
                            if (empAndTark[i].GroupId == payRollEmployerGroup.EmployeGroup_Id)
                            {
                                empAndTark[i].GroupName = payRollEmployerGroup.EmployerGroup_Name;
                                empAndTark[i].Row = i + 1;

                            }
                        }

                    }
                    lstPersonalList.ItemsSource = null;
                    lstPersonalList.ItemsSource = empAndTark;

                    // Applies the type combo to the freshly bound rows.
                    FilterEmp();
                }
            }
            catch (Exception exept)
            {
                SharedDLL.ClassExceptions.exeption(exept, "");
            }
        }
        /// <summary>
        /// Choosing another month reruns the full search.
        /// </summary>
        private void ComboBoxTypePrintDay_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                SearchPerson();

            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }
        /// <summary>
        /// Changing the group reruns the full search, since the group filter is applied before the
        /// join.
        /// </summary>
        private void cmbGroupname_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                SearchPerson();

            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }
        /// <summary>
        /// Prints through a report template. With RadioButtonPrintAll it prints the list currently
        /// bound; otherwise it prints only the selected rows. In both cases doub1 sums AmountMonth
        /// of rows marked left (statusT true), doub2 sums employed rows, and st4 is a heading with
        /// the year, the month name and, when a company row exists, its Persian name.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 _asan_dbAsan7DataContext = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    if (RadioButtonPrintAll.IsChecked == true)
                    {
                        PayRollCompany payRollCompany = _asan_dbAsan7DataContext.PayRollCompanies.FirstOrDefault();

                        var exClass = new ClassPrintExFilds()
                        {
                            NoeShakhs = cmbType.SelectedIndex > 0 ? cmbType.SelectedItem.ToString() : null,

                            dateStart = DatePickerStart.SelectedIndex > 0 ? DatePickerStart.SelectedDateTime : null,

                            dateEnd = DatePickerEnd.SelectedIndex > 0 ? DatePickerEnd.SelectedDateTime : null,
                            dateprint = DateTime.Now,
                        };

                        // Reads the bound list, so the printout already reflects the type filter.
                        // The cast works because SearchPerson and FilterEmp bind only List
                        // instances.
                        List<ClassEmpAndTark> classempAndTarks = (lstPersonalList.ItemsSource as List<ClassEmpAndTark>);
                        var tarksssss = classempAndTarks.Where(w => w.statusT == true).ToList();
                        // A total and its label are set only when rows of that kind exist; for
                        // example, two left rows with 1,000 and 2,500 give doub1 = 3,500.
                        if (tarksssss.Count > 0)
                        {
                            exClass.doub1 = tarksssss.Sum(p => p.AmountMonth);
                            exClass.st1 = " کل پرداختی به ترک کار: ";
                        }
                        var onworksssss = classempAndTarks.Where(w => w.statusT == false).ToList();
                        if (onworksssss.Count > 0)
                        {
                            exClass.doub2 = onworksssss.Sum(p => p.AmountMonth);
                            exClass.st2 = " کل پرداختی به استخدامی: ";
                        }
                        exClass.dateprint = DateTime.Now;
                        if (payRollCompany != null)
                        {
                            exClass.st4 = "سال  " + txtyear.Text + "   ماه  " + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content + "  " + payRollCompany.COMPANY_CNAMEPERSIAN;

                        }
                        else
                        {
                            exClass.st4 = "سال  " + txtyear.Text + "   ماه  " + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content;
                        }

                        StiReport report = new StiReport();
                        // The template is loaded from the PrintPayRoll folder under the current
                        // working directory. If the folder does not exist, nothing is shown and no
                        // error is raised.
                        if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                        {
                            report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\EmpAndTarkListPrint.mrt");
                            // Registers the rows and the summary object as business objects under
                            // these names, before compiling and showing the report.
                            report.RegBusinessObject("EmptarkListP", classempAndTarks);
                            report.RegBusinessObject("exClass", exClass);

                            report.Compile();
                            ClassSettings classSettings = new ClassSettings();
                            classSettings.SaveLog(1704, 0);

                            report.Show();
                        }
                    }
                    else
                    {

                        // When no row is selected, this branch does nothing.
                        if (lstPersonalList.SelectedItem != null)
                        {
                            List<ClassEmpAndTark> listemppersonal = new List<ClassEmpAndTark>();

                            PayRollCompany payRollCompany = _asan_dbAsan7DataContext.PayRollCompanies.FirstOrDefault();

                            var exClass = new ClassPrintExFilds()
                            {
                                NoeShakhs = cmbType.SelectedIndex > 0 ? cmbType.SelectedItem.ToString() : null,
                                doub1 = 0,
                                doub2 = 0
                            };
                            // Each selected row is added to the report list, and its amount goes
                            // to doub1 or doub2 according to statusT.
                            foreach (var i in lstPersonalList.SelectedItems)
                            {
                                listemppersonal.Add(i as ClassEmpAndTark);
                                if ((i as ClassEmpAndTark).statusT == true)
                                {
                                    exClass.doub1 += (i as ClassEmpAndTark).AmountMonth;

                                }
                                else
                                {
                                    exClass.doub2 += (i as ClassEmpAndTark).AmountMonth;

                                }
                            }
                            // Labels are blanked when a total is zero or less. The print-all path
                            // instead leaves them unset when no rows of that kind exist.
                            if (exClass.doub1 > 0)
                            {
                                exClass.st1 = " کل پرداختی به ترک کار: ";

                            }
                            else
                            {

                                exClass.st1 = "";
                            }
                            if (exClass.doub2 > 0)
                            {
                                exClass.st2 = " کل پرداختی به استخدامی: ";

                            }
                            else
                            {
                                exClass.st2 = "";
                            }
                            exClass.dateprint = DateTime.Now;
                            if (payRollCompany != null)
                            {
                                exClass.st4 = "سال  " + txtyear.Text + "   ماه  " + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content + "  " + payRollCompany.COMPANY_CNAMEPERSIAN;

                            }
                            else
                            {
                                exClass.st4 = "سال  " + txtyear.Text + "   ماه  " + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content;
                            }

                            StiReport report = new StiReport();
                            if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                            {
                                report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\EmpAndTarkListPrint.mrt");
                                report.RegBusinessObject("EmptarkListP", listemppersonal);
                                report.RegBusinessObject("exClass", exClass);

                                report.Compile();
                                report.Show();
                            }
                        }


                    }
                }
            }
            catch (Exception exept)
            {
                SharedDLL.ClassExceptions.exeption(exept, "");

            }
        }

        /// <summary>
        /// Every text change reruns the full search, so the list follows each keystroke.
        /// </summary>
        private void AutoCompleteBoxPersonal_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SearchPerson();

            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }

        /// <summary>
        /// Blocks any typed text that Convert.ToInt32 cannot parse by marking the input handled.
        /// For example, "7" passes, while "a" or "-" is rejected.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the year box reruns the search with the new year.
        /// </summary>
        private void txtyear_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchPerson();
            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }
        /// <summary>
        /// Filters empAndTark by the type combo without reading the database. Index 1 shows rows
        /// with statusT true (left work), index 2 shows rows with statusT false (employed), and any
        /// other selection shows all rows. With no selection (-1), the bound list is left as it is.
        /// </summary>
        private void FilterEmp()
        {


            try
            {
                if (cmbType.SelectedIndex != -1)
                {
                    if (cmbType.SelectedIndex == 1)
                    {
                        lstPersonalList.ItemsSource = empAndTark.Where(w => w.statusT == true).ToList();
                    }
                    else if (cmbType.SelectedIndex == 2)
                    {
                        lstPersonalList.ItemsSource = empAndTark.Where(w => w.statusT == false).ToList();
                    }
                    else
                    {
                        lstPersonalList.ItemsSource = empAndTark;
                    }
                }
            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }

        }
        /// <summary>
        /// Changing the type only refilters the existing rows; it does not run a new search.
        /// </summary>
        private void cmbType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                FilterEmp();

            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }

        /// <summary>
        /// Month mode: the pickers are disabled and the year and month inputs enabled. The FlagLoad
        /// check skips this while InitializeComponent runs, before the controls and data are ready.
        /// </summary>
        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (FlagLoad)
                {
                    DatePickerEnd.IsEnabled = false;
                    DatePickerStart.IsEnabled = false;
                    ComboBoxTypePrintDay.IsEnabled = true;
                    txtyear.IsEnabled = true;

                    SearchPerson();
                }
            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }

        /// <summary>
        /// Range mode: the pickers are seeded with the current start and end, so the range begins
        /// as the month last searched. The search then runs with those same bounds.
        /// </summary>
        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DatePickerEnd.IsEnabled = true;
                DatePickerStart.IsEnabled = true;
                ComboBoxTypePrintDay.IsEnabled = false;
                txtyear.IsEnabled = false;
                DatePickerEnd.SelectedDateTime = end;
                DatePickerStart.SelectedDateTime = start;

                SearchPerson();
            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }

        /// <summary>
        /// Accepts the picker range only when both dates exist and the end is not before the start.
        /// Otherwise start and end keep their old values and no search runs.
        /// </summary>
        private void DatePickerStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {


                if (DatePickerEnd.SelectedDateTime.HasValue && DatePickerStart.SelectedDateTime.HasValue)
                {
                    if (DatePickerEnd.SelectedDateTime.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date)
                    {
                        start = DatePickerStart.SelectedDateTime.Value.Date;
                        end = DatePickerEnd.SelectedDateTime.Value.Date;
                        SearchPerson();
                    }

                }




            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }

        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {

        }

        private void AutoCompleteBoxPersonal_TextChanged1(object sender, RoutedEventArgs e)
        {

        }

        private void AutoCompleteBoxPersonal_TextChanged2(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Passes the list and viewDev to the shared print helper, which prints the table as
        /// displayed.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(this.lstPersonalList, this.viewDev);
            }
            catch (Exception exeption)
            {

                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception exeption)
            {
                SharedDLL.ClassExceptions.exeption(exeption, "");
            }
        }
    }
}
