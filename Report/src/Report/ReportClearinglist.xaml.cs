/*
 * Loads personnel, bills, clearing cycles and final clearings from the database once. For each
 * person matching the search boxes, it builds a row that sums severance, leave and festive-bonus
 * amounts whose dates fall in the picked range, and shows these rows in a list view. SearchPerson
 * must run before Filter, because Filter reads only the in-memory lists that SearchPerson fills.
 * Loaded runs both in that order, while date pickers and search boxes rerun only Filter. Filter
 * rebuilds printListAll, which is both the list's item source and the default print set. Header
 * clicks re-sort the shown rows, and print buttons built on load send all rows or only the
 * selected rows to the payroll print routine.
 */
using DataBase;
using DataBase.Class;
using Report.Class;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Windows;
using System.IO;
using SharedDLL;
using ReportPayroll.PrintPayroll;
using Report;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportClearinglist.xaml
    /// </summary>
    public partial class ReportClearinglist : UserControl
    {
        /// <summary>
        /// Raw tables cached by SearchPerson. Filter reads only these lists, so changes in the
        /// database appear only after SearchPerson runs again.
        /// </summary>
        List<PayRollPersonal> personallist = new List<PayRollPersonal>();
        List<PayRollClearCycle> clearcycle = new List<PayRollClearCycle>();
        List<PayRollClearing> clearfinal = new List<PayRollClearing>();
        List<PayRollBill> billList = new List<PayRollBill>();
        public bool FlagLoad = false;
        /// <summary>
        /// Rows produced by the last Filter run. They are bound to lstPersonalList and printed
        /// as-is when "print all" is chosen.
        /// </summary>
        List<ClassPrintClearingList> printListAll = new List<ClassPrintClearingList>();


        bool flagisForlag = false;
        bool flagTypeEdite = false;
        /// <summary>
        /// آیدی رکورد
        /// </summary>       
        public int idEdite = 0;
        /// <summary>
        /// Personnel matching the search boxes. When every box is empty it refers to the same list
        /// object as personallist, not a copy.
        /// </summary>
        List<PayRollPersonal> personlistfilter = new List<PayRollPersonal>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang =
                        new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Sort direction for the next header click. It starts true, so the first click on a column
        /// sorts descending, and it flips after each successful sort.
        /// </summary>
        bool orderType = true;
        /// <summary>
        /// Value passed to GetPrintFile when the print dropdown is built.
        /// </summary>
        int atf = 1002;
        public ReportClearinglist(bool _flagisForlag = false, DateTime? datestartv = null,
        DateTime? dateEndtv = null, bool _flagTypeEdite = false,
        int _idEdite = 0,decimal _personalIdset = 0
        
        )
        {
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            flagTypeEdite = _flagTypeEdite;
            InitializeComponent();
            // Both pickers default to today, so the first list sums only records dated today.
            DatePickerEnd.SelectedDateTime = DateTime.Now;
            DatePickerStart.SelectedDateTime = DateTime.Now;
          
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs first because Filter works only on the cached lists. If loading fails,
                // SearchPerson logs the error itself and Filter still runs on whatever lists were
                // filled.
                SearchPerson();
                Filter();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        private void Filter()
        {
            try
            {
                personlistfilter = new List<PayRollPersonal>();
                // Placeholders @0, @1 and @2 are tied to the personal number, family and name
                // arguments passed to Where below. Any clause can therefore appear alone without
                // renumbering.
                string filPernumber = AutoCompleteBoxPersonal.Text == string.Empty
                    ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string filFamilyPayRoll = AutoCompleteBoxFamily.Text == string.Empty
                  ? "" : "PERSONAL_FAMILY.Contains(@1)";
                // The joiner is added only when both the number clause and the family clause are
                // present.
                string andFamily = filPernumber == string.Empty || filFamilyPayRoll == string.Empty
                     ? "" : " && ";
                string namePayRoll = AutoCompleteBoxName.Text == string.Empty
                   ? "" : "PERSONAL_NAME.Contains(@2)";
                // Example: with only family and name filled, the prefix is
                // "PERSONAL_FAMILY.Contains(@1)". Since the prefix is not empty, andname becomes "
                // && " and the result is "PERSONAL_FAMILY.Contains(@1) &&
                // PERSONAL_NAME.Contains(@2)".
                string andname = filPernumber + andFamily + filFamilyPayRoll == string.Empty || namePayRoll == string.Empty
                    ? "" : " && ";

                string filterStringTotal = filPernumber + andFamily + filFamilyPayRoll + andname + namePayRoll;
                 
                if (filterStringTotal!=string.Empty)
                {
                    // The dynamic predicate runs in memory over the cached list, so Contains is
                    // the ordinary string method applied to each person.
                    personlistfilter = personallist.AsQueryable().Where(filterStringTotal,
                        AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                }
                else
                {
                    personlistfilter = personallist;
                }
                printListAll = new List<ClassPrintClearingList>();
                // Each window is inclusive at both ends and compares dates only. Bills use
                // BILL_MONTH, cycles use CLEARCYCLE_DATEEND and clearings use CLEARING_EDATE. A
                // null date or an empty picker makes .Value throw; the catch logs it and the list
                // keeps its previous source.
                List<PayRollBill> billListClear = billList.Where(w=>w.BILL_MONTH.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date 
                && w.BILL_MONTH.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date).ToList();
                List<PayRollClearCycle> clearBillList = clearcycle.Where(w => w.CLEARCYCLE_DATEEND.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date
                && w.CLEARCYCLE_DATEEND.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date).ToList();
                List<PayRollClearing> clearNew = clearfinal.Where(w => w.CLEARING_EDATE.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date
                && w.CLEARING_EDATE.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date).ToList();


                for (int i = 0; i < personlistfilter.Count; i++)
                {
                    ClassPrintClearingList print = new ClassPrintClearingList();
                    List<PayRollBill> billTemp = billListClear.Where(w => w.PERSONALID == personlistfilter[i].PERSONALID).ToList();
                    // Severance is bill years plus clearing years plus type-1 cycle amounts.
                    // Example: bills of 100 and 150, one clearing of 50 and one type-1 cycle of 30
                    // give 330.
                    print.SanavatAmount = 0;
                    if (billTemp.Count > 0)
                    {
                        print.SanavatAmount += billTemp.Sum(p => p.BILL_YEARS);
                    }
                    List<PayRollClearing> clearTemp = clearNew.Where(w=>w.PERSONALID ==  personlistfilter[i].PERSONALID).ToList();
                    if(clearTemp.Count>0)
                    {
                        print.SanavatAmount += clearTemp.Sum(p => p.CLEARING_YEARS.Value);
                    }

                    List<PayRollClearCycle> clearCytcleTemp = clearBillList.Where
                        (w=>w.PERSONALID == personlistfilter[i].PERSONALID &&w.CLEARCYCLE_TYPE==1).ToList();
                    if (clearCytcleTemp.Count > 0)
                    {
                        print.SanavatAmount += clearCytcleTemp.Sum(p => p.CLEARCYCLE_ALLAMOUNT);
                    }

                    // Uses the same filter as clearTemp, so the Count check on clearTemp below
                    // guards this list correctly.
                    List<PayRollClearing> clearLastTemp = clearNew.Where(w =>w.PERSONALID == personlistfilter[i].PERSONALID ).ToList();
                   

                    // Leave is clearing leave plus the amounts of type-3 cycles for the same
                    // person.
                    print.LeaveAmount = 0;
                    if (clearTemp.Count > 0)
                    {
                        print.LeaveAmount += clearLastTemp.Sum(p => p.CLEARING_LEAVE);
                    }
                    List<PayRollClearCycle> clearCytcleTempLeave = clearBillList.Where
                        (w => w.PERSONALID == personlistfilter[i].PERSONALID && w.CLEARCYCLE_TYPE == 3).ToList();
                    if (clearCytcleTempLeave.Count > 0)
                    {
                        print.LeaveAmount += clearCytcleTempLeave.Sum(p => p.CLEARCYCLE_ALLAMOUNT);
                    }

                    // The festive bonus comes from bills and clearings only; no cycle type adds to
                    // it.
                    print.EydiAmount = 0;
                    if (billTemp.Count > 0)
                    {
                        print.EydiAmount += billTemp.Sum(p => p.BILL_FESTIVE);
                    }
                    List<PayRollClearing> clearEydiTemp = clearNew.Where
                        (w => w.PERSONALID == personlistfilter[i].PERSONALID ).ToList();
                    if (clearEydiTemp.Count > 0)
                    {
                        print.EydiAmount += clearEydiTemp.Sum(p => p.CLEARING_FASTIVE);
                    }

                    // اطلاعات فردی
                    print.PERSONALID = personlistfilter[i].PERSONALID;
                    print.Npersonal = personlistfilter[i].PERSONAL_NPERSSONAL;
                    print.Namep = personlistfilter[i].PERSONAL_NAME;
                    print.Familyp = personlistfilter[i].PERSONAL_FAMILY;
                    // The second job title is preferred unless it is an empty string. A null value
                    // is not equal to "", so it is used as is.
                    print.Jobp = personlistfilter[i].PERSONAL_SematJob == "" ? personlistfilter[i].PERSONAL_JOB : personlistfilter[i].PERSONAL_SematJob;
                    print.Groupp = personlistfilter[i].PERSONAL_GNAME;
                    // مجموع پرداخت
                    print.SumAllPay = print.EydiAmount + print.LeaveAmount + print.SanavatAmount;

                    // False means still working and true means left work. A null state matches
                    // neither branch, so StatusEmp stays unset.
                    if (personlistfilter[i].PERSONAL_STATE == false)
                    {
                        print.StatusEmp = Lang.ChangLanguage("PayRoll.Working", "مشغول به کار");
                    }
                    else if (personlistfilter[i].PERSONAL_STATE == true)
                    {
                        print.StatusEmp = Lang.ChangLanguage("PayRoll.LeaveWork", "ترک کار");
                    }
                    printListAll.Add(print);
                }

                // The new list is bound each time, so the view always shows the latest run,
                // unsorted.
                lstPersonalList.ItemsSource = printListAll;
                lstPersonalList.Items.Refresh();


            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void SearchPerson()
        {
            try
            {
                // One context is opened and disposed here; every list is materialised with ToList
                // before disposal so Filter can use it later.
                using (Asan_dbAsan7 ent = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    personallist = ent.PayRollPersonals.ToList();
                    // Bills marked as recycled are excluded, while a null flag counts as not
                    // recycled. The other tables are loaded whole.
                    billList = ent.PayRollBills.Where(w => w.BILL_Recycle == false|| w.BILL_Recycle == null).ToList();
                    clearcycle = ent.PayRollClearCycles.ToList();
                    clearfinal = ent.PayRollClearings.ToList();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Any change to the range recomputes every row from the cached lists without touching the
        /// database.
        /// </summary>
        private void DatePickerStart_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void DatePickerEnd_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk must parse as an integer, otherwise input is swallowed. Digits
                // pass, but letters and signs such as "-" are blocked.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
     

        private void lstPersonalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        { 
        }

        /// <summary>
        /// Sorts by the clicked column. It finds the column whose header text matches, reads the
        /// property path from its DisplayMemberBinding and orders the current items by that path.
        /// </summary>
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var column = (e.OriginalSource as GridViewColumnHeader);
                if (column == null )
                    return;
                string filterMember = column.Column.Header.ToString();

                // The row-number column has no data property to sort on, so clicks on it are
                // ignored.
                if (filterMember != Lang.ChangLanguage("General.Row", "ردیف"))
                {
                    var gridView = grdPersonalList.Columns.Where(c => c.Header.ToString() == filterMember).FirstOrDefault().DisplayMemberBinding;
                    // Template-based columns have no DisplayMemberBinding, so there is nothing to
                    // sort by.
                    if (gridView == null)
                        return;
                    string  nameColum = ((Binding)gridView).Path.Path;

                    string fnOrder = orderType ? " desc " : " ";
                    // The source becomes a sorted sequence, not printListAll itself, so printing
                    // all still uses Filter's unsorted order.
                    lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(nameColum + fnOrder);
                    lstPersonalList.Items.Refresh();
                    orderType = !orderType;
                }
            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Serachperson_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Each key release in a search box refilters from the cache.
                Filter();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first dropdown entry,
                // if one exists.
                if ((ButtonPrint.DropDownContent as StackPanel).Children.Count >0)
                {
                    var btn = ((ButtonPrint.DropDownContent as StackPanel).
                        Children[0] as Button);
                    Printing(btn, null);
                }
            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
       
        }

        private void Printing(object btn, RoutedEventArgs e)
        {
            try
            {

                // The button's Tag selects the print layout handed to PrintClearCycle.
                string type = (btn as Button).Tag.ToString();
                PersonProfileClassPrint print = new PersonProfileClassPrint();
                // Defaults to every filtered row. In selection mode it is replaced by the selected
                // rows, in selection order.
                List<ClassPrintClearingList> printList = printListAll;
                if (RadioButtonPrintAll.IsChecked == true)
                {
                    print.PrintDate = DateTime.Now;
                    // Both modes print the picked date range, so a cleared picker throws here and
                    // the error is logged.
                    print.FromDate = DatePickerStart.SelectedDateTime.Value.Date;
                    print.Todate  = DatePickerEnd.SelectedDateTime.Value.Date;
                   

                }
                else
                {
                    print.PrintDate = DateTime.Now;
                    print.FromDate = DatePickerStart.SelectedDateTime.Value.Date;
                    print.Todate = DatePickerEnd.SelectedDateTime.Value.Date;
                  
                    IList items = lstPersonalList.SelectedItems;
                    List<ClassPrintClearingList> selected = new List<ClassPrintClearingList>();
                    foreach (var v in items)
                    {
                        selected.Add(v as ClassPrintClearingList);
                    }
                    printList = selected;
                }
                csPrintPreparePayroll print11 = new csPrintPreparePayroll();
                print11.PrintClearCycle(type, print, printList);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {               
                // Clearing first keeps repeated Loaded events from stacking duplicate buttons.
                stpPrint.Children.Clear();
                List <csReportFilePrint > allFile= new GetPrintPayroll().GetPrintFile(atf, "", 0);
                foreach (var print in allFile)
                {
                    stpPrint.Children.Add(print.pButton);
                }
             
              
                // Every button in the panel gets the same Printing handler, which tells layouts
                // apart by Tag.
                foreach (var print in stpPrint.Children)
                {
                    (print as Button).Click += Printing;
                    
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

      
    }
}
