/*
 * Shows a grid of active personnel for one day, marks the rows that have an incentive record on
 * that day, and lets the user open or edit those records. The main constructor stores the date and
 * the parent ClockPersuasive screen, then fills the grid through LoadDataGrid. In edit mode, when
 * flagisForlag is set and idEditeLog is non-zero, the grid holds only the person tied to that one
 * record. Selecting a row puts the person's id into ClassDataBaseGartevel7.IDPersonal and presses
 * the parent's BTNLoad. A double-click opens WinPayPersuadeRepirmand for the selected person's
 * month and then reloads the grid.
 */
using Clock.Class;
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;

namespace Clock.FolderClockDataGrids
{
    public partial class ContentClockPersuasive : UserControl
    {
        /// <summary>
        /// Parent screen whose BTNLoad is pressed on selection; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private ClockPersuasive clockPersuasive;
        /// <summary>
        /// The day the grid shows; it is copied into the shared ClassDataBaseGartevel7.dateTime
        /// before queries and handlers.
        /// </summary>
        DateTime dateTimeAll = new DateTime();
        public bool flagisForlag = false;
        public int idEditeLog = 0;

        private Clock.Class.ConvertorDateAndTime convertDT = new Clock.Class.ConvertorDateAndTime();

        /// <summary>
        /// The shared ClassDataBaseGartevel7.dateTime is set to this control's date before every
        /// query or handler runs, because other screens read it and may have changed it.
        /// </summary>
        public ContentClockPersuasive(DateTime _datetimeAll, ClockPersuasive _ClockPersuasive, bool _flagisForlag = false, int _idEditeLog = 0)
        {
            this.InitializeComponent();
            this.clockPersuasive = _ClockPersuasive;
            this.flagisForlag = _flagisForlag;
            this.idEditeLog = _idEditeLog;
            this.dateTimeAll = _datetimeAll;
            ClassDataBaseGartevel7.dateTime = this.dateTimeAll;
            this.LoadDataGrid();
            // A log entry with code 1575 is saved only outside edit mode.
            if (!flagisForlag)
                new ClassSettings().SaveLog(1575, 0, null, null, this.dateTimeAll, null, null);

        }

        /// <summary>
        /// Builds the controls only: no date, no parent screen and no grid data are set.
        /// </summary>
        public ContentClockPersuasive()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        public void LoadDataGrid()
        {
            using (var _DataContext = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                Clock.Class.ChangeTime changtime = new Clock.Class.ChangeTime();
                ClassDataBaseGartevel7.dateTime = this.dateTimeAll;
                // Joins one Contains clause per non-empty search field, with " && " only between
                // two present clauses. With AutoPersonal "12", AutoFamily empty and AutoName "Ali"
                // it yields "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)". The
                // placeholders keep fixed indexes, so all three values are always passed.
                string where = (ClassDataBaseGartevel7.AutoPersonal == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)")
                    + ((ClassDataBaseGartevel7.AutoPersonal == string.Empty || ClassDataBaseGartevel7.AutoFamily == string.Empty) ? "" : " && ")
                    + (ClassDataBaseGartevel7.AutoFamily == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)")
                    + ((ClassDataBaseGartevel7.AutoPersonal + ClassDataBaseGartevel7.AutoFamily == string.Empty || ClassDataBaseGartevel7.AutoName == string.Empty) ? "" : " && ")
                    + (ClassDataBaseGartevel7.AutoName == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                IQueryable<PayRollPersonal> ls;

                List<Clock.Class.PersonalTableNew> lsPersonal = new List<Clock.Class.PersonalTableNew>();
                // List mode runs unless both the edit flag is set and a record id is given.
                if ((!flagisForlag || idEditeLog == 0))
                {
                    if (where != string.Empty)
                    {

                        ls = DataBase.Class.DynamicQueryable.Where(_DataContext.PayRollPersonals.AsQueryable(), where,
                                ClassDataBaseGartevel7.AutoPersonal ?? string.Empty,
                                ClassDataBaseGartevel7.AutoFamily ?? string.Empty,
                                ClassDataBaseGartevel7.AutoName ?? string.Empty)
                            .Where(p => p.PERSONAL_STATE == false);
                    }
                    else
                    {
                        // With no search text, every person whose PERSONAL_STATE is false is
                        // listed.
                        ls = _DataContext.PayRollPersonals.Where(w => w.PERSONAL_STATE == false);
                    }

                    foreach (PayRollPersonal item in ls)
                    {
                        lsPersonal.Add(new Clock.Class.PersonalTableNew()
                        {
                            PERSONALID = item.PERSONALID,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY
                        });
                    }
                    // Takes incentive records (type true) on this day that are not marked
                    // recycled. Each one is copied onto the first listed person with the same
                    // PERSONALID. A person with several such records ends up with the last one in
                    // query order, because the break only leaves the inner loop.
                    foreach (var item in _DataContext.PayRollEncourageAndRebukes.Where(w => w.ENCOURAGEANDREBUKE_DATE.Value.Date == this.dateTimeAll.Date && w.ENCOURAGEANDREBUKE_TYPE == true && (w.ENCOURAGEANDREBUKE_Recycle == false || w.ENCOURAGEANDREBUKE_Recycle == null)).ToList())
                    {
                        for (int indexPersonal = 0; indexPersonal < lsPersonal.Count(); indexPersonal++)
                        {
                            if (item.PERSONALID == lsPersonal[indexPersonal].PERSONALID && item.ENCOURAGEANDREBUKE_TYPE == true)
                            {
                                // The date is converted through ChangeTime.ShowTime, the same
                                // conversion dataGrid1_LoadingRow applies to the screen date, so
                                // the two values can be compared.
                                lsPersonal[indexPersonal].ENCOURAGEANDREBUKE_DATE = Convert.ToDateTime(changtime.ShowTime(item.ENCOURAGEANDREBUKE_DATE.ToString()));
                                lsPersonal[indexPersonal].ENCOURAGEANDREBUKE_AMOUNT = item.ENCOURAGEANDREBUKE_AMOUNT;
                                break;
                            }
                        }
                    }

                    // Clearing the source first makes the grid drop its old rows before binding
                    // the new list.
                    dataGrid1.ItemsSource = null;
                    dataGrid1.ItemsSource = lsPersonal;
                    ClassDataBaseGartevel7.dateTime = this.dateTimeAll;
                }
                else
                {
                    // Edit mode loads the single record with id idEditeLog. If the record or its
                    // active person is missing, the grid is left unchanged.
                    var lsBurrow = _DataContext.PayRollEncourageAndRebukes.Where(w => w.ID == idEditeLog).FirstOrDefault();
                    if (lsBurrow != null)
                    {
                        var ls1 = _DataContext.PayRollPersonals.Where(w => w.PERSONAL_STATE == false && lsBurrow.PERSONALID == w.PERSONALID).FirstOrDefault();
                        if (ls1 == null)
                            return;

                        string pc = "";
                        // The description label is set only for records whose type flag is true;
                        // otherwise it stays empty.
                        if (lsBurrow.ENCOURAGEANDREBUKE_TYPE == true) pc = "تشویقی";

                        lsPersonal.Add(new Clock.Class.PersonalTableNew()
                        {
                            PERSONALID = ls1.PERSONALID,
                            PERSONAL_NPERSSONAL = ls1.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = ls1.PERSONAL_NAME,
                            PERSONAL_FAMILY = ls1.PERSONAL_FAMILY,
                            ENCOURAGEANDREBUKE_DATE = lsBurrow.ENCOURAGEANDREBUKE_DATE,
                            ENCOURAGEANDREBUKE_AMOUNT = lsBurrow.ENCOURAGEANDREBUKE_AMOUNT,
                            DesctiptionSet = pc
                        });

                        dataGrid1.ItemsSource = null;
                        dataGrid1.ItemsSource = lsPersonal;
                        ClassDataBaseGartevel7.dateTime = this.dateTimeAll;
                    }
                }
            }
        }


        /// <summary>
        /// On first load, if a row is already selected, the parent is told to show that person, as
        /// dataGrid1_SelectionChanged does.
        /// </summary>
        private void dataGrid1_Loaded(object sender, RoutedEventArgs e)
        {
            ClassDataBaseGartevel7.dateTime = this.dateTimeAll;
            if (this.dataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseGartevel7.IDPersonal = (((PersonalTableNew)this.dataGrid1.SelectedItem).PERSONALID);
                    // Presses the parent's BTNLoad through its UI Automation invoke pattern, as a
                    // click would, so the parent reloads data for the IDPersonal just set.
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(clockPersuasive.BTNLoad);
                    IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProv.Invoke();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Colours a row green-yellow when its record date falls on the screen's day, after the
        /// same ShowTime conversion.
        /// </summary>
        private void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            Clock.Class.ChangeTime changetime = new Clock.Class.ChangeTime();

            ClassDataBaseGartevel7.dateTime = this.dateTimeAll;
            PersonalTableNew lsPersonal = new PersonalTableNew();
            lsPersonal = e.Row.Item as Clock.Class.PersonalTableNew;
            
            // The else belongs to the innermost if. Rows with no item or no record date keep their
            // default background, and only dated rows on another day turn white.
            if (lsPersonal != null)
                if (lsPersonal.ENCOURAGEANDREBUKE_DATE.HasValue)
            if (lsPersonal.ENCOURAGEANDREBUKE_DATE.Value.Date == Convert.ToDateTime(changetime.ShowTime(this.dateTimeAll.Date.ToString())))
                e.Row.Background = new SolidColorBrush(Colors.GreenYellow);
            else
            {
                e.Row.Background = new SolidColorBrush(Colors.White);
            }
        }

        /// <summary>
        /// Any exception while reading the selection or pressing the parent button is swallowed, so
        /// the selection stays as it is.
        /// </summary>
        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassDataBaseGartevel7.dateTime = this.dateTimeAll;
            if (this.dataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseGartevel7.IDPersonal = (((PersonalTableNew)this.dataGrid1.SelectedItem).PERSONALID);
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(clockPersuasive.BTNLoad);
                    IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProv.Invoke();
                }
                catch
                {
                }
            }
        }

        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {
            // Clearing the selection on unload lets the same row raise SelectionChanged again when
            // the control is shown later.
            dataGrid1.SelectedIndex = -1;
        }

        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dataGrid1.SelectedIndex != -1)
                {
                    // The dialog gets the first and last dates of the month that holds the shared
                    // date; lastDateTime holds the first date of that month.
                    DateTime fordate = ClassDataBaseGartevel7.dateTime.Date;
                    DateTime lastDateTime = convertDT.GetfirstDateOfmonth(fordate);
                    DateTime lastDate = convertDT.GetLastDateOfmonth(fordate);
                    int puresonalid = ((Clock.Class.PersonalTableNew)(dataGrid1.SelectedItem)).PERSONALID;
                    // The dialog receives the screen date, the month range, the constant 1 and the
                    // selected person's id.
                    WinPayPersuadeRepirmand operande = new WinPayPersuadeRepirmand(clockPersuasive, this.dateTimeAll, lastDateTime, lastDate, 1, puresonalid);
                    operande.FontSize = this.FontSize;
                    operande.FontFamily = this.FontFamily;
                    operande.ShowDialog();
                    // Reloading after the modal dialog closes shows any records it added or
                    // changed.
                    LoadDataGrid();
                }
            }
            catch (Exception Ex)
            {
                // Failures are passed to ClassExceptions with an empty message instead of being
                // thrown further.
                ClassExceptions.exeption(Ex, "");
            }
        }
    }
}
