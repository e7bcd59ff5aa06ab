/*
 * Lists the non-recycled payroll settlements (clearing cycles of types 1, 2 and 3) for each
 * employee, and lets the user filter, print and soft-delete them. fillCycleWithpersonal loads the
 * settlements for the type chosen in cmbType and joins them to personnel rows by PERSONALID. It
 * stores the flattened rows in Source, which the grid shows and SearchPersona filters in memory.
 * Double-click, context menu, toolbar and drop-down printing all call PrintLeavClear, which reads
 * the selected grid row and picks a Stimulsoft report by settlement type. Deleting flags the
 * selected settlement as recycled, removes its linked accounting document and reloads the grid, so
 * the row drops out.
 */
using DataBase;
using DataBase.Class;
using DataBase.Document;
using ReportPayroll.PrintPayroll;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using StandardPayroll.Class;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace StandardPayroll
{
    public partial class StandardCycleYearAndLeave : UserControl
    {
        public StandardCycleYearAndLeave()
        {
            InitializeComponent();
            // The type filter must be set before the first load because fillCycleWithpersonal
            // branches on cmbType.SelectedIndex; index 0 loads settlements of every type.
            cmbType.SelectedIndex = 0;
            fillCycleWithpersonal();
        }

        public DateTime savetimer;
        /// <summary>
        /// Every personnel row from the last load; fillCycleWithpersonal replaces it on each call.
        /// </summary>
        List<AccountingDataContext.PayRollPersonal> lstPatPersonal = new List<AccountingDataContext.PayRollPersonal>();
        /// <summary>
        /// Non-recycled settlements for the current type filter, cached by fillCycleWithpersonal
        /// and updated by DeleteOperation after a soft delete.
        /// </summary>
        List<AccountingDataContext.PayRollClearCycle> lstclearcycle = new List<AccountingDataContext.PayRollClearCycle>();
        /// <summary>
        /// Full, unfiltered grid rows from the last load; SearchPersona filters this list in memory
        /// instead of querying the database again.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();

        /// <summary>
        /// A single context menu shared by the grid; its items are cleared and rebuilt on every
        /// right-click.
        /// </summary>
        ContextMenu m = new ContextMenu();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile to choose which report buttons fill the print drop-down.
        /// </summary>
        int atf = 1003;

        #region FillGrid Person
        /// <summary>
        /// Rebuilds Source from scratch: it reads settlements for the chosen type and all
        /// personnel, then emits one grid row per (employee, settlement) pair. Employees with no
        /// matching settlement produce no row, and settlements whose PERSONALID matches no employee
        /// are dropped.
        /// </summary>
        public void fillCycleWithpersonal()
        {
            try
            {
                Source = new List<PersonalTableNew>();
                using (Gartevel_dbGartevel7 AccountingDB = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Index 0 keeps every type, index 1 keeps type 1, index 2 keeps type 3 and
                    // index 3 keeps type 2, so the combo order does not follow the type numbers.
                    // Any other index leaves lstclearcycle as it was from the previous load.
                    if (cmbType.SelectedIndex == 0)
                    {
                        lstclearcycle = AccountingDB.PayRollClearCycles.Where(w => w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false).ToList();
                    }
                    else if (cmbType.SelectedIndex == 1)
                    {
                        lstclearcycle = AccountingDB.PayRollClearCycles.Where(w => (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false) && w.CLEARCYCLE_TYPE == 1).ToList();
                    }
                    else if (cmbType.SelectedIndex == 2)
                    {
                        lstclearcycle = AccountingDB.PayRollClearCycles.Where(w => (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false) && w.CLEARCYCLE_TYPE == 3).ToList();
                    }
                    else if (cmbType.SelectedIndex == 3)
                    {
                        lstclearcycle = AccountingDB.PayRollClearCycles.Where(w => (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false) && w.CLEARCYCLE_TYPE == 2).ToList();
                    }

                    // The join to settlements runs in memory against the cached lists, so all
                    // personnel rows are read on every load.
                    lstPatPersonal = AccountingDB.PayRollPersonals.ToList();
                    foreach (var item in lstPatPersonal)
                    {
                        var xx = lstclearcycle.Where(w => w.PERSONALID == item.PERSONALID && (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false)).ToList();
                        foreach (var ep in xx)
                        {
                            // The settlement's fields are carried in reused PersonalTableNew
                            // properties. MISSION_TYPE holds the type that PrintLeavClear switches
                            // on, LOAN_ID holds the linked accounting document ID, BILL_YEARS
                            // holds CLEARCYCLE_DAYINYEAR and NumOfDayWork holds
                            // CLEARCYCLE_DAYMASHMOL. Types 1 and 2 get their own label, and any
                            // other type falls through to the third label.
                            Source.Add(new PersonalTableNew
                            {
                                PERSONALID = item.PERSONALID,
                                PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = item.PERSONAL_NAME,
                                PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                                InCycle_DATETIME = ep.CLEARCYCLE_DATESTART,
                                OutCycle_DATETIME = ep.CLEARCYCLE_DATEEND,
                                MISSION_TYPEString = ep.CLEARCYCLE_TYPE == 1 ? "تسویه سنوات" : ep.CLEARCYCLE_TYPE == 2 ? "تسویه عیدی" : "تسویه مرخصی",
                                DailyFee = ep.CLEARCYCLE_DAYLYFEE,
                                FEE_FAMOUNT = ep.CLEARCYCLE_ALLAMOUNT,
                                BILL_ID = ep.ID,
                                NumOfDayWork = ep.CLEARCYCLE_DAYMASHMOL,
                                BILL_YEARS = ep.CLEARCYCLE_DAYINYEAR,
                                ADVANCED_DESCRIPTION = ep.CLEARCYCLE_DEFINATION,
                                MISSION_TYPE = ep.CLEARCYCLE_TYPE, // 1-3 Leav TYPE 2 Idi TYPE 1 Saveng
                                LOAN_ID = ep.CLEARCYCLE_AccountingDocument_ID

                            });
                        }
                    }
                    // Clearing ItemsSource first makes the grid drop its old binding before the
                    // new list is attached.
                    dtglistpersonal.ItemsSource = null;
                    dtglistpersonal.ItemsSource = Source;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region Event Record Right Click Grid
        /// <summary>
        /// Double-clicking a row prints the selected settlement with the same logic as the Print
        /// menu item.
        /// </summary>
        private void dtglistpersonal_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try { PrintLeavClear(); }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// The menu is rebuilt on each right-click so handlers are attached once per open;
        /// assigning it to the grid makes it appear for the clicked row.
        /// </summary>
        private void dtglistpersonal_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                m.Items.Clear();
                m.Items.Clear();

                var m_item_delete = new MenuItem();
                m_item_delete.Header = Lang.ChangLanguage("PayRoll.RemoveDocument", "حذف سند");
                m_item_delete.Click += M_item_delete_Click;
                m.Items.Add(m_item_delete);

                var m_item_Print = new MenuItem();
                m_item_Print.Header = Lang.ChangLanguage("General.Print", "چاپ");
                m_item_Print.Click += M_item_Print_Click;
                m.Items.Add(m_item_Print);


                dtglistpersonal.ContextMenu = m;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }
        #endregion

        #region PrintleaveCycle
        /// <summary>
        /// Builds two report objects from the selected row: ITEM with employee and company
        /// identity, and ITEMFill with the settlement figures. It then loads the report template
        /// that matches MISSION_TYPE. Exceptions are shown in a plain message box rather than
        /// passed to ClassExceptions.
        /// </summary>
        private void PrintLeavClear()
        {
            try
            {
                using (Gartevel_dbGartevel7 AccountingDB = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    Table<PayRollPerson> pepeople = AccountingDB.PayRollPersons;
                    // The national code and ID number come from PayRollPersons, a table separate
                    // from the PayRollPersonals rows used to fill the grid, matched on the same
                    // PERSONALID.
                    var Person = pepeople.Where(w => w.PERSONALID == (dtglistpersonal.SelectedItem as PersonalTableNew).PERSONALID).FirstOrDefault();
                    // The first company row supplies the company name shown on the report; with no
                    // company row, PersonName is left unset.
                    var Company = AccountingDB.PayRollCompanies.FirstOrDefault();
                    var personItem = dtglistpersonal.SelectedItem as PersonalTableNew;

                    ClassPrintCycle ITEM = new ClassPrintCycle();
                    ITEM.PERSONALID = personItem.PERSONALID;
                    ITEM.PersonFamily = personItem.PERSONAL_NAME + "  " + personItem.PERSONAL_FAMILY;
                    ITEM.PrintDate = DateTime.Now;
                    ITEM.string1 = personItem.PERSONAL_NPERSSONAL;
                    ITEM.string2 = Person.PERSON_NCODE;
                    ITEM.string3 = Person.PERSON_IDNUM;
                    if (Company != null) { ITEM.PersonName = Company.COMPANY_CNAMEPERSIAN; }

                    ClassPrintCycleFillClass ITEMFill = new ClassPrintCycleFillClass();
                    ITEMFill.AllAmount = personItem.FEE_FAMOUNT;
                    // Only the date part of the cycle start and end is passed, so times of day do
                    // not reach the report.
                    ITEMFill.dateEnter = personItem.InCycle_DATETIME.Value.Date;
                    ITEMFill.dateExit = personItem.OutCycle_DATETIME.Value.Date;
                    ITEMFill.Daylyfee = personItem.DailyFee;
                    ITEMFill.countentst = personItem.NumOfDayWork.ToString();
                    ITEMFill.dscript = personItem.ADVANCED_DESCRIPTION;
                   
                    if (Company != null) { ITEM.PersonName = Company.COMPANY_CNAMEPERSIAN; }

                    StiReport stiPrint = new StiReport();

                    // Templates are looked up in a PrintPayRoll folder under the current working
                    // directory; if that folder is missing, nothing is printed and no message
                    // appears.
                    if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                    {
                        // The registered business object names must match those the .mrt templates
                        // expect. Type 1 uses the year template, type 3 the leave template and
                        // type 2 the Idi template; any other type prints nothing.
                        if ((dtglistpersonal.SelectedItem as PersonalTableNew).MISSION_TYPE == 1)
                        {
                            stiPrint.Load(Environment.CurrentDirectory + @"\PrintPayRoll\ReportClearingCycleYear.mrt");
                            stiPrint.RegBusinessObject("PersonDefinat", ITEM);
                            stiPrint.RegBusinessObject("LeavClearprint", ITEMFill);
                            stiPrint.Compile();
                            stiPrint.Show();
                        }
                        else if ((dtglistpersonal.SelectedItem as PersonalTableNew).MISSION_TYPE == 3)
                        {
                            // The total leave is the inclusive day count divided by 30, multiplied
                            // by BILL_YEARS/60 and then by 60, which gives minutes. For example, a
                            // cycle from the 1st to the 30th gives 30 days, and with BILL_YEARS =
                            // 120 this is 30/30 * 2 * 60 = 120 minutes. The result is shown as
                            // hours:minutes without zero padding, so 120 becomes "2:0".
                            double secondCal = (personItem.OutCycle_DATETIME.Value.Date - personItem.InCycle_DATETIME.Value.Date).TotalDays + 1;
                            var all = (secondCal) / 30 * (personItem.BILL_YEARS.Value / 60) * 60;
                            int x = int.Parse(Math.Round(all, 0).ToString());
                            var allmin = x % 60;
                            var allHours = x / 60;
                            ITEMFill.AllLeav = (allHours + ":" + allmin).ToString();

                            // NumOfDayWork is turned into whole minutes: 1.5 becomes 90, which is
                            // shown as "1:30".
                            int x2 = int.Parse(Math.Round(personItem.NumOfDayWork.Value * 60, 0).ToString()); // مقدار استفاده شده
                            var allmin2 = x2 % 60;
                            var allHours2 = x2 / 60;
                            ITEMFill.countentst = (allHours2 + ":" + allmin2).ToString();

                            // The remaining leave is total minus used minutes; in the example
                            // above, 120 - 90 = 30 gives "0:30". If more leave was used than
                            // earned, the difference is negative and both parts print with a minus
                            // sign.
                            int usness = x - x2;
                            var allmin3 = usness % 60;
                            var allHours3 = usness / 60;
                            ITEMFill.AllLeavUse = (allHours3 + ":" + allmin3).ToString();

                            stiPrint.Load(Environment.CurrentDirectory + @"\PrintPayRoll\ReportClearingCycleLeave.mrt");
                            stiPrint.RegBusinessObject("PersonDefinat", ITEM);
                            stiPrint.RegBusinessObject("LeavClearprint", ITEMFill);
                            stiPrint.Compile();
                            stiPrint.Show();
                        }
                        else if ((dtglistpersonal.SelectedItem as PersonalTableNew).MISSION_TYPE == 2)
                        {
                            // The Idi template takes the settlement figures under the name
                            // IdiCyclePrint, unlike the other two templates, which use
                            // LeavClearprint.
                            stiPrint.Load(Environment.CurrentDirectory + @"\PrintPayRoll\ReportClearingCycleIdi.mrt");
                            stiPrint.RegBusinessObject("PersonDefinat", ITEM);
                            stiPrint.RegBusinessObject("IdiCyclePrint", ITEMFill);
                            stiPrint.Compile();
                            stiPrint.Show();
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Shows the raw exception text to the user.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region M_item
        private void M_item_Print_Click(object sender, RoutedEventArgs e)
        {
            try { PrintLeavClear(); }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Goes through the Yes/No confirmation in DeleteOperation before anything is changed.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try { DeleteOperation(); }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Soft-deletes the selected settlement. The database row stays, but it is marked recycled
        /// with the time and current user, so every later load filters it out.
        /// </summary>
        private void DeleteOperation()
        {
            if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Delete this document ?", "از حذف این سند مطمئن هستید؟"),
              Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                using (Gartevel_dbGartevel7 AccountingDB = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The row is matched by BILL_ID, which holds the settlement's own ID. If no
                    // row is selected or the row no longer exists, nothing is changed.
                    var selectedRow = dtglistpersonal.SelectedItem as PersonalTableNew;
                    if (selectedRow == null) return;
                    var item = AccountingDB.PayRollClearCycles.Where(w => w.ID == selectedRow.BILL_ID).FirstOrDefault();
                    if (item == null) return;
                    item.CLEARCYCLE_Recycle = true;
                    item.CLEARCYCLE_RecycleDateSet = DateTime.Now;
                    item.CLEARCYCLE_RecycleUSID = ClassDataBaseGartevel7.USID;

                    // The linked accounting document is deleted before SubmitChanges. If
                    // DeleteDocument throws, the recycle flags set above are never saved.
                    if (item.CLEARCYCLE_AccountingDocument_ID != null)
                        new DocumentEngine().DeleteDocument(item.CLEARCYCLE_AccountingDocument_ID.Value);

                    AccountingDB.SubmitChanges();

                    // Marks the cached copy as recycled too, so lstclearcycle matches the database
                    // even though the reload below fetches it again.
                    lstclearcycle.Where(w => w.ID == selectedRow.BILL_ID).FirstOrDefault().CLEARCYCLE_Recycle = true;

                    fillCycleWithpersonal();
                }
            }
        }
        #endregion

        #region SearchPersonalChaanged
        /// <summary>
        /// Filters Source by employee number, family name and first name with a dynamic LINQ
        /// predicate, then by cycle dates. With no filter active, it reloads from the database
        /// instead.
        /// </summary>
        public void SearchPersona()
        {
            try
            {
                // Each non-empty text box adds a Contains clause, and the clauses are joined with
                // && only between non-empty parts. For example, with only family and name filled,
                // the result is "PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2)".
                string NPERSONALstring = TxtNPERSONAL.Text == string.Empty ? ("") : "PERSONAL_NPERSSONAL.Contains(@0)";
                string FAMILYstring = TxtFAMILY.Text == string.Empty ? ("") : "PERSONAL_FAMILY.Contains(@1)";
                string and = NPERSONALstring == string.Empty || FAMILYstring == string.Empty ? ("") : " && ";
                string NAMEstring = TxtNAME.Text == string.Empty ? ("") : "PERSONAL_NAME.Contains(@2)";
                string and2 = (NPERSONALstring + and + FAMILYstring == string.Empty) || NAMEstring == string.Empty ? ("") : " && ";
                string passWhere = NPERSONALstring + and + FAMILYstring + and2 + NAMEstring;

                if (passWhere != "" || DatePickerStart.SelectedDateTime != null || DatePickerEnd.SelectedDateTime != null)
                {
                    var lstSearch = Source;
                    if (passWhere != "")
                        lstSearch = Source.AsQueryable().Where(passWhere, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList();

                    // Both date bounds are inclusive and independent: the start picker limits the
                    // cycle start, and the end picker limits the cycle end.
                    var lstFiltered = lstSearch.Where(a => (DatePickerStart.SelectedDateTime == null || a.InCycle_DATETIME >= DatePickerStart.SelectedDateTime)
                        && (DatePickerEnd.SelectedDateTime == null || a.OutCycle_DATETIME <= DatePickerEnd.SelectedDateTime)).ToList();

                    dtglistpersonal.ItemsSource = null;
                    dtglistpersonal.ItemsSource = lstFiltered;

                }
                else
                {
                    // With no text or date filter, the full list is reloaded from the database, so
                    // changes made elsewhere also appear.
                    fillCycleWithpersonal();
                    dtglistpersonal.ItemsSource = null;
                    dtglistpersonal.ItemsSource = Source;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        private void TxtNPERSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Each typed chunk must parse as an integer, so letters and symbols are blocked from
            // the employee-number box.
            try { int x = int.Parse(e.Text); }
            catch { e.Handled = true; }
        }

        /// <summary>
        /// The search re-runs on every key release, so the grid follows the typed text.
        /// </summary>
        private void KeyDownset_KeyUp(object sender, KeyEventArgs e)
        {
            try { SearchPersona(); }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Changing the settlement type re-queries the database and discards any active text or
        /// date filter in the grid.
        /// </summary>
        private void cmbType_DropDownClosed(object sender, EventArgs e)
        {
            try { fillCycleWithpersonal(); }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        #region Print Click

        /// <summary>
        /// Any drop-down report button ends here and passes the first child button to Printing,
        /// which ignores it; the report is always chosen by the settlement type in PrintLeavClear.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (((ButtonPrint.DropDownContent as StackPanel)).Children.Count > 0)
                {
                    var item = (ButtonPrint.DropDownContent as StackPanel).Children[0] as Button;
                    Printing(item, null);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// A report button of the print drop-down: prints the selected settlement, whose type picks
        /// the report file.
        /// </summary>
        private void Printing(object sender, RoutedEventArgs e)
        {
            PrintLeavClear();
        }

        /// <summary>
        /// The drop-down is cleared before GetPrintFile's buttons are added, so repeated Loaded
        /// events do not add duplicate entries.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> ReportPrintFilePath = new GetPrintPayroll().GetPrintFile(atf, "", 0);
                foreach (var item in ReportPrintFilePath)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every report button is routed to ButtonPrint_Click rather than to a per-report
                // handler.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ButtonPrint_Click);
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region BTN

        /// <summary>
        /// Changing the start date re-runs the full search, so the text filters are applied again
        /// as well.
        /// </summary>
        private void DatePickerStart_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            SearchPersona();
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            PrintLeavClear();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteOperation();
        }
        #endregion
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid's current contents and columns through the shared table-print
                // routine rather than a settlement report.
                new csGeneralSettingControlOperation().PrintDev(dtglistpersonal, tbView, 1699); //Report
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
