/*
 * Shows a grid of active employees for one date, filtered by the shared search strings, and merges
 * in that day's encourage/rebuke records whose type flag is false. It can also append the one
 * record whose ID was passed for editing. The constructor stores the date and the parent
 * ClockReprimand, copies the date into the static ClassDataBaseAsan7.dateTime and calls
 * LoadDataGrid. Selecting a row writes the employee's ID to ClassDataBaseAsan7.IDPersonal and then
 * clicks the parent's BTNLoad through UI automation. Double-clicking a row opens
 * WinPayPersuadeRepirmand for the month around the shared date.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase.Class;
using System.Data.Linq;
using System.Linq.Expressions;
using Clock.Class;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for ContentClockReprimand.xaml
    /// </summary>
    public partial class ContentClockReprimand : UserControl
    {
        /// <summary>
        /// Date this control shows. The handlers copy it back into the static
        /// ClassDataBaseAsan7.dateTime before working, because the double-click handler reads the
        /// static rather than this field.
        /// </summary>
        DateTime dateTimeAll = new DateTime();
        ClockReprimand ClockReprimand;
        /// <summary>
        /// When true, the constructor does not write its log entry. If idEditeLog is also nonzero,
        /// LoadDataGrid skips building the full employee list.
        /// </summary>
        public bool flagisForlag = false;
        /// <summary>
        /// ID of the encourage/rebuke record that LoadDataGrid looks up and appends at its end. It
        /// is 0 by default.
        /// </summary>
        public int idEditeLog = 0;
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();

        /// <summary>
        /// Builds and translates the UI only, so the grid stays empty and ClockReprimand stays
        /// null. The selection handlers then fail inside their try blocks.
        /// </summary>
        public ContentClockReprimand()
        {
            this.InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
        }
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        /// <param name="_dateTimeAll">تاریخ جاری</param>
        /// <param name="_ClockReprimand">کلاس اصلی</param>
        public ContentClockReprimand(DateTime _dateTimeAll, ClockReprimand _ClockReprimand, bool _flagisForlag = false, int _idEditeLog = 0)
        {
            this.InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            ClockReprimand = _ClockReprimand;
            flagisForlag = _flagisForlag;
            idEditeLog = _idEditeLog;
            // The date and the static must be set before LoadDataGrid runs, because its query
            // filters on this date.
            dateTimeAll = _dateTimeAll;
            ClassDataBaseAsan7.dateTime = dateTimeAll;
            LoadDataGrid();
            // A log entry is written only on a normal open, not when the control is opened for a
            // logged record.
            if (flagisForlag == false)
                new ClassSettings().SaveLog(1580, 0, null, null, dateTimeAll, null);
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// لود دیتا گرید
        /// </summary>
        public void LoadDataGrid()
        {
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                ChangeTime change = new ChangeTime();
                ClassDataBaseAsan7.dateTime = dateTimeAll;
                IQueryable<AccountingDataContext.PayRollPersonal> personals;
                List<PersonalTableNew> PersonalTable = new List<PersonalTableNew>();

                // Builds a string filter from whichever search texts are non-empty. For example,
                // with AutoPersonal "12", AutoFamily empty and AutoName "Ali", the result is
                // "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)". The
                // placeholders keep their positions, so all three values are always passed in
                // order.
                string personal = ClassDataBaseAsan7.AutoPersonal == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string family = ClassDataBaseAsan7.AutoFamily == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string and1 = (personal == string.Empty || family == string.Empty) ? "" : " && ";
                string name = ClassDataBaseAsan7.AutoName == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                string and2 = (personal + and1 + family == string.Empty || name == string.Empty) ? "" : " && ";
                string where = personal + and1 + family + and2 + name;

                // The full employee list is built unless the control is in edit mode with a record
                // ID.
                if (flagisForlag == false || idEditeLog == 0)
                {
                    if (where != string.Empty)
                    { personals = db.PayRollPersonals.AsQueryable().Where(where, ClassDataBaseAsan7.AutoPersonal, ClassDataBaseAsan7.AutoFamily, ClassDataBaseAsan7.AutoName).Where(p => p.PERSONAL_STATE == false); }
                    else
                    { personals = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false); }

                    // Each employee is copied into a PersonalTableNew so the row can also carry
                    // the record date and amount that are set below.
                    foreach (var item in personals)
                    {
                        PersonalTable.Add(new PersonalTableNew
                        {
                            PERSONALID = item.PERSONALID,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY
                        });
                    }
                    List<PayRollEncourageAndRebuke> ERList = db.PayRollEncourageAndRebukes.Where(l => l.ENCOURAGEANDREBUKE_DATE.Value.Date == dateTimeAll.Date && l.ENCOURAGEANDREBUKE_TYPE == false).ToList();

                    // For each record, only the first employee with a matching ID is updated, and
                    // then the inner loop breaks. If one employee has two records, the later
                    // record overwrites the earlier one.
                    for (int i = 0; i < ERList.Count(); i++)
                    {
                        for (int j = 0; j < PersonalTable.Count(); j++)
                        {
                            if (ERList[i].PERSONALID == PersonalTable[j].PERSONALID)
                            {
                                // The stored date goes through ChangeTime.ShowTime as a string and
                                // is parsed back. This matches the conversion that
                                // dataGrid1_LoadingRow applies before it compares dates.
                                PersonalTable[j].ENCOURAGEANDREBUKE_DATE = Convert.ToDateTime(change.ShowTime(ERList[i].ENCOURAGEANDREBUKE_DATE.ToString()));
                                PersonalTable[j].ENCOURAGEANDREBUKE_AMOUNT = ERList[i].ENCOURAGEANDREBUKE_AMOUNT;
                                break;
                            }
                        }
                    }
                    // Clearing the source first makes the grid drop its old rows before the new
                    // list is bound.
                    dataGrid1.ItemsSource = null;
                    dataGrid1.ItemsSource = PersonalTable;
                    ClassDataBaseAsan7.dateTime = dateTimeAll;
                }
                {
                    // This lookup runs after the block above in every case. If a record with this
                    // ID exists and its employee is active, the record is appended to the same
                    // list and the grid is rebound.
                    PayRollEncourageAndRebuke item = db.PayRollEncourageAndRebukes.Where(w => w.ID == idEditeLog).FirstOrDefault();
                    if (item != null)
                    {
                        // Personal is null when the employee is inactive or missing, and the
                        // record is then not shown.
                        PayRollPersonal Personal = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false && item.PERSONALID == w.PERSONALID).FirstOrDefault();
                        if (Personal == null)
                            return;

                        string desc = "";
                        // The fixed label is set only when the type flag is true. Records with a
                        // false flag get an empty description.
                        if (item.ENCOURAGEANDREBUKE_TYPE == true)
                        {
                            desc = "توبیخی";
                        }

                        PersonalTable.Add(new PersonalTableNew
                        {
                            PERSONALID = Personal.PERSONALID,
                            PERSONAL_NPERSSONAL = Personal.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = Personal.PERSONAL_NAME,
                            PERSONAL_FAMILY = Personal.PERSONAL_FAMILY,
                            ENCOURAGEANDREBUKE_DATE = item.ENCOURAGEANDREBUKE_DATE,
                            ENCOURAGEANDREBUKE_AMOUNT = item.ENCOURAGEANDREBUKE_AMOUNT,
                            DesctiptionSet = desc
                        });
                        dataGrid1.ItemsSource = null;
                        dataGrid1.ItemsSource = PersonalTable;
                        ClassDataBaseAsan7.dateTime = dateTimeAll;
                    }
                }

            }
        }

        /// <summary>
        /// If a row is already selected when the grid loads, this repeats the selection action so
        /// the parent loads that employee.
        /// </summary>
        private void dataGrid1_Loaded(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.dateTime = dateTimeAll;
            if (dataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseAsan7.IDPersonal = ((PersonalTableNew)dataGrid1.SelectedItem).PERSONALID;
                    // Invoking the automation peer raises BTNLoad's Click as if the user pressed
                    // it. IDPersonal is set first so it is in place when the click runs.
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(ClockReprimand.BTNLoad);
                    IInvokeProvider invokeProvider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProvider.Invoke();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Gives rows that have a record date a green-yellow background when that date equals the
        /// shown date, and white otherwise. Both dates go through the same ShowTime conversion, so
        /// they compare in the same form. Rows with no date are left unchanged.
        /// </summary>
        private void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            ChangeTime change = new ChangeTime();
            ClassDataBaseAsan7.dateTime = dateTimeAll;
            PersonalTableNew dr = new PersonalTableNew();

            dr = e.Row.Item as PersonalTableNew;
            if (dr != null)
                if (dr.ENCOURAGEANDREBUKE_DATE.HasValue)
                    if (dr.ENCOURAGEANDREBUKE_DATE.Value.Date == Convert.ToDateTime(change.ShowTime(dateTimeAll.Date.ToString())))
                        e.Row.Background = new SolidColorBrush(Colors.GreenYellow);
                    else
                    {
                        e.Row.Background = new SolidColorBrush(Colors.White);
                    }
        }
        /// <summary>
        /// Same steps as dataGrid1_Loaded. An exception from the cast or from the invoked click is
        /// ignored.
        /// </summary>
        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassDataBaseAsan7.dateTime = dateTimeAll;
            if (dataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseAsan7.IDPersonal = ((PersonalTableNew)dataGrid1.SelectedItem).PERSONALID;
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(ClockReprimand.BTNLoad);
                    IInvokeProvider invokeProvider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProvider.Invoke();
                }
                catch
                {
                }
            }
        }

        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {
            // Clearing the selection means dataGrid1_Loaded finds nothing selected on the next
            // load and does not click BTNLoad again.
            dataGrid1.SelectedIndex = -1;
        }

        /// <summary>
        /// ویرایش تشویق و پرداخت حالت توبیخی
        /// </summary>
        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dataGrid1.SelectedIndex != -1)
                {
                    // Uses the static date, which the handlers keep equal to dateTimeAll, and
                    // takes the first and last day of its month.
                    DateTime dateTimeShow = ClassDataBaseAsan7.dateTime.Date;

                    DateTime datefirst = convertDT.GetfirstDateOfmonth(dateTimeShow);
                    DateTime datelast = convertDT.GetLastDateOfmonth(dateTimeShow);
                    int IDPersonal = (dataGrid1.SelectedItem as PersonalTableNew).PERSONALID;
                    // Passes the parent, the date, the month bounds, the value 2 and the employee
                    // ID. ShowDialog blocks until the dialog closes.
                    WinPayPersuadeRepirmand open = new WinPayPersuadeRepirmand(ClockReprimand, dateTimeAll, datefirst, datelast, 2, IDPersonal);
                    open.FontFamily = this.FontFamily;
                    open.FontSize = this.FontSize;
                    open.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                SharedDLL.ClassExceptions.exeption(Ex, "");
            }
        }
    }
}
