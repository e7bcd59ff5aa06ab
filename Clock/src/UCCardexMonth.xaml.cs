/*
 * Lists personnel whose PERSONAL_STATE is false in a grid, narrows it as the user types into three
 * autocomplete boxes, and opens a monthly cardex view for a person in a closeable tab on
 * double-click. The constructor fills the grid and preselects the current Persian month and year.
 * When built with flagisForlag set, Loaded moves the month and year to the given date and can open
 * a tab straight away for the record named by idEdite. addRowDataGrid reads the year text and
 * monthd, which the constructor, the month combo and Loaded all write, to build the first day of
 * the chosen month.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Clock.Class;
using System.Windows.Input;
using Stimulsoft.Report;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using DataBase.Class;
using SharedDLL.TranslateLanguage.Classes;
namespace Clock
{
    /// <summary>
    /// Interaction logic for UCCardexMonth.xaml
    /// </summary>
    public partial class UCCardexMonth : UserControl
    {
        ConvertorDateAndTime DTconver = new ConvertorDateAndTime();
        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        List<PayRollPersonal> Q1;
        public UCCardexMonth(bool _flagisForlag = false, DateTime? datestartv = null, bool _flagTypeShow = false, int _idEdite = 0)
        {
            // Clears the static Auto* values on ClassDataBaseGartevel7 before the control is
            // built; being static, they are shared with every other user of that class.
            ClassDataBaseGartevel7.AutoFamily = "";
            ClassDataBaseGartevel7.AutoName = "";
            ClassDataBaseGartevel7.AutoPersonal = "";
            InitializeComponent();
            datetime = DateTime.Now;
            idEdite = _idEdite;
            flagTypeShow = _flagTypeShow;
            flagisForlag = _flagisForlag;
            // monthd and the year text come from the Persian calendar, so the date string built
            // later is a Persian year, month and day. For example, year 1402 and month 7 give
            // "1402/7/1".
            monthd = pc.GetMonth(DateTime.Now);
           txtyear.Text = pc.GetYear(DateTime.Now).ToString();
            foreach (var item in cmbMonth.Items)
            {
                // Selecting index monthd-1 when a Tag matches assumes item i-1 carries Tag i. For
                // example, month 7 selects index 6.
                if (int.Parse((item as ComboBoxItem).Tag.ToString()) == monthd)
                {
                    cmbMonth.SelectedIndex = monthd-1;
                }
            }
            using (Gartevel_dbGartevel7 ctx = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {

                // Source keeps the unfiltered projection of four columns; LoadDataGrid filters it
                // in memory rather than querying again.
                Source = ctx.PayRollPersonals.Where(p=>p.PERSONAL_STATE==false).Select(p => new PersonalTableNew()
                {
                    PERSONALID = p.PERSONALID,
                    PERSONAL_NPERSSONAL = p.PERSONAL_NPERSSONAL,
                    PERSONAL_NAME = p.PERSONAL_NAME,
                    PERSONAL_FAMILY = p.PERSONAL_FAMILY
                }).ToList();
                DataGridCardIndex.ItemsSource = Source;
            }
            if (flagisForlag)
            {
                // datestartv.Value throws if no date was passed while flagisForlag is true. Loaded
                // later reads datetime to set the month and year.
                datetime = datestartv.Value;
            }
        }
        #region "Function1"

        /// <summary>
        /// Walks the closeable tabs from index 1 and focuses each focusable one in turn, so the
        /// last focusable tab ends up focused. addRowDataGrid raises this click through an
        /// automation peer.
        /// </summary>
        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 1; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Focusable == true)
                        (TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        public void LoadDataGrid()
        {
            try
            {
                List<PayRollPersonal> Q2 = Q1;
            // Each non-empty box adds one Contains clause with a fixed placeholder (@0, @1, @2),
            // so all three texts are always passed and only the used ones are matched.
            string npersonal = AutoCompletPersonal.Text == "" ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string fname = AutoCompletFamily.Text == "" ? "" : "PERSONAL_FAMILY.Contains(@1)";
                // The joiners add " && " only between non-empty clauses. For example, with the
                // personnel and name boxes filled and family empty, jaminas1 is "" and jaminas2 is
                // " && ", giving "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                string jaminas1 = (npersonal == "") || (fname == "") ? "" : " && ";
                string name = AutoCompletName.Text == "" ? "" : "PERSONAL_NAME.Contains(@2)";
                string jaminas2 = (npersonal + jaminas1 + fname == "") || (name == "") ? "" : " && ";
                string filterall = npersonal + jaminas1 + fname + jaminas2 + name;
                // When every box is empty, the full Source list is shown again instead of running
                // an empty predicate.
                if (filterall != "")
                {
                    DataGridCardIndex.ItemsSource = Source.AsQueryable().Where(filterall, AutoCompletPersonal.Text, AutoCompletFamily.Text, AutoCompletName.Text).ToList();
                }
                else
                {
                    DataGridCardIndex.ItemsSource = Source;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "source خطا در پر کردند ");

            }
        }
        private void DataGridLoan_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With no selected row the cast yields null and this line throws; the catch below
                // reports it.
                string mo = (DataGridCardIndex.SelectedItem as PersonalTableNew).PERSONAL_NPERSSONAL;

                for (int i = 1; i < TabMain.Items.Count; i++)
                {
                    // Tabs are named "TI" plus the personnel number in addRowDataGrid, so a second
                    // double-click on the same person only focuses the existing tab.
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Name == "TI" + (DataGridCardIndex.SelectedItem as PersonalTableNew).PERSONAL_NPERSSONAL)
                    {
                        (TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Focus();
                        return;
                    }
                }
                addRowDataGrid(mo);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        public void addRowDataGrid(string npersonal)
        {
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {

                {
                    // query is deferred, so each First() below runs its own database query. If no
                    // person has this number, First() throws.
                    var query = db.PayRollPersonals.Where(p => p.PERSONAL_NPERSSONAL == npersonal);
                    // Takes the first legal-status row for the person whose Recycle flag is false
                    // or null; that row decides which view is opened.
                    var legalCardex = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == query.FirstOrDefault().PERSONALID && (w.LEGALSTATUSPRIVATE_Recycle ==false || w.LEGALSTATUSPRIVATE_Recycle==null)).FirstOrDefault();
                    SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem tabItem = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                    tabItem.Title = query.First().PERSONAL_NAME + " " + query.First().PERSONAL_FAMILY;
                    // The tab is added before the date is checked, so it is already in TabMain
                    // when the invalid-date message returns.
                    TabMain.Items.Add(tabItem);
                    DateTime mounth;
                    // TryParse only checks that the Persian-built string parses under the current
                    // culture. The same string is parsed again for the month bounds below.
                    bool successDate = DateTime.TryParse(txtyear.Text+"/"+monthd+"/"+1, out mounth);

                    string datechoosed = "";
                    if (successDate)
                    {
                            datechoosed = txtyear.Text + "/" + monthd + "/" + 1;
                        }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show( Lang.ChangLanguage("Fixed.DateEnteredIsNotValid", "تاریخ وارد شده معتبر نیست"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                DateTime firstDateMonth = DTconver.GetfirstDateOfmonth(DateTime.Parse(datechoosed));
                    DateTime lastDateMonth = DTconver.GetLastDateOfmonth(DateTime.Parse(datechoosed));
                    // Persons whose legal status has Negahbani true get the cyclic cardex, which
                    // also takes the edit flags. Everyone else gets the plain monthly list.
                    if (legalCardex != null && legalCardex.LEGALSTATUSPRIVATE_Negahbani == true)
                    {
                        FolderClockDataGrids.UcCardexCyclic ss = new FolderClockDataGrids.UcCardexCyclic(this,
                            query.First().PERSONALID,
                        firstDateMonth,
                        lastDateMonth,
                        query.First().PERSONAL_NAME + " " + query.First().PERSONAL_FAMILY,
                    query.First().PERSONAL_TCOOPERATION.Contains(Lang.ChangLanguage("General.Hour", "ساعت")),
                        flagisForlag, this.idEdite,
                        this.flagTypeShow
                        );
                        // Invoking BTNLoad through its automation peer raises its Click, so
                        // BTNLoad_Click runs before the new tab is focused and filled.
                        ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
                        IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                        invokeProv.Invoke();
                        tabItem.Focus();
                        tabItem.Content = ss;
                        // Setting the name here is what lets DataGridLoan_MouseDoubleClick find
                        // this tab again.
                        tabItem.Name = "TI" + query.First().PERSONAL_NPERSSONAL.ToString();
                    }
                    else
                    {
                        FolderClockDataGrids.UCListMonthCardex sss = new FolderClockDataGrids.UCListMonthCardex(this,
                              query.First().PERSONALID,
                             firstDateMonth,
                             lastDateMonth,
                            query.First().PERSONAL_NAME + " " + query.First().PERSONAL_FAMILY,
                             query.First().PERSONAL_TCOOPERATION.Contains(Lang.ChangLanguage("General.Hour", "ساعت"))
                            );
                        ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
                        IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                        invokeProv.Invoke();
                        tabItem.Focus();
                        tabItem.Content = sss;
                        tabItem.Name = "TI" + query.First().PERSONAL_NPERSSONAL.ToString();
                    }
                }
            }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 conn = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Only the edit-entry mode does anything here; otherwise the constructor's
                    // current-month selection stays.
                    if (flagisForlag == true)
                    {
                        monthd = pc.GetMonth(datetime.Date);
                        txtyear.Text = pc.GetYear(datetime.Date).ToString();
                        cmbMonth.SelectedIndex = monthd - 1;
                        // When flagTypeShow is false, idEdite is a PERSONALID. When it is true,
                        // idEdite is an INOUTCTCLE_ID whose cycle row points to the person. If the
                        // person lookup finds nothing, queryId is null and the call throws into
                        // the catch.
                        if (((flagTypeShow == false) && (idEdite > 0)))
                        {
                            PayRollPersonal queryId = (conn.PayRollPersonals.Where(w => w.PERSONALID == idEdite).FirstOrDefault());
                            addRowDataGrid(queryId.PERSONAL_NPERSSONAL);
                        }
                        else if ((idEdite > 0))
                        {
                            PayRollInOutCycle query = (conn.PayRollInOutCycles.Where(w => w.INOUTCTCLE_ID == idEdite).FirstOrDefault());
                            if (query != null)
                            {
                                PayRollPersonal queryId = (conn.PayRollPersonals.Where(w => w.PERSONALID == query.PERSONALID).FirstOrDefault());
                                addRowDataGrid(queryId.PERSONAL_NPERSSONAL);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void AutoCompletPersonal_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Re-filters on every key release, so the grid follows each keystroke.
                LoadDataGrid();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Set only by the constructor; it switches Loaded into edit-entry mode.
        /// </summary>
        bool flagisForlag;
        /// <summary>
        /// Its meaning depends on flagTypeShow: a person id or an in/out cycle id; 0 means none.
        /// </summary>
        public int idEdite;
        /// <summary>
        /// Holds DateTime.Now unless flagisForlag supplies the start date.
        /// </summary>
        public DateTime datetime;
        bool flagTypeShow;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Persian month number, 1 to 12, read by addRowDataGrid when it builds the date.
        /// </summary>
        int monthd = 0;
    
        /// <summary>
        /// monthd changes only when the dropdown closes with a selection; the Tag, not the index,
        /// supplies the month.
        /// </summary>
        private void cmbMonth_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbMonth.SelectedIndex!=-1)
                {
                    monthd = int.Parse((cmbMonth.SelectedItem as ComboBoxItem).Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtyear_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {

            try
            {

                // Each typed piece of text must parse as an integer, or the input is dropped. For
                // example, "5" is accepted, while "a" or "-" throw and set Handled.
                int a = Convert.ToInt32(e.Text);

            }
            catch
            {

                e.Handled = true;
            }
        }

        private void Label_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
