/*
 * Shows, adds, edits and soft-deletes encouragement (type true) or rebuke (type false) payroll
 * rows for one person on one date. The constructor used sets the owner window and the row type
 * that calp lists. formname picks which owner's tabs are scanned on a new save and which log codes
 * are written. A double-click on a grid row sets isedit, so the next save recycles that row and
 * inserts a linked replacement. Every save attempt ends by closing the window, including after the
 * empty-amount message.
 */
using Clock.Class;
using DataBase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinPayPersuadeRepirmand.xaml
    /// </summary>
    public partial class WinPayPersuadeRepirmand : Window
    {
        /// <summary>
        /// Selects the save branch and the log codes: 1 means persuasive and 2 means reprimand. The
        /// parameterless constructor leaves it at 0, and then a new save inserts nothing.
        /// </summary>
        int formname = 0;
        DateTime dts;
        ClockPersuasive persuade;
        ClockReprimand reparmand;
        DateTime monthstart;
        DateTime monthend;
        int personalid;
        /// <summary>
        /// The row type calp shows. Only the ClockPersuasive constructor sets it true, so the
        /// reprimand and parameterless windows list rows whose type is false.
        /// </summary>
        bool persud = false;
        /// <summary>
        /// Set by a double-click on a row. It turns the next save into recycle-and-replace of the
        /// selected row, and is cleared after that save.
        /// </summary>
        bool isedit = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// One menu is reused: each right-click clears it and adds a single fresh Delete item.
        /// </summary>
        ContextMenu m = new ContextMenu();

        public WinPayPersuadeRepirmand()
        {
            InitializeComponent();
            csLanguageManage tclsLanguageManage = new csLanguageManage();
            tclsLanguageManage.ConvertLanguage(this, 2);
        }
        /// <summary>
        /// Opened from the persuasive screen. persuade is kept so a new save can find its open day
        /// tabs.
        /// </summary>
        public WinPayPersuadeRepirmand(ClockPersuasive _persuade,DateTime _dts,DateTime _monthstart,DateTime _monthend,int _formname,int _personalid)
        {
            this.dts = _dts;
            this.personalid = _personalid;
            this.formname = _formname;
            this.monthstart = _monthstart;
            this.monthend = _monthend;
            this.persuade = _persuade;
            this.persud = true;
            InitializeComponent();
            csLanguageManage tclsLanguageManage = new csLanguageManage();
            tclsLanguageManage.ConvertLanguage(this, 2);
        }
        /// <summary>
        /// Opened from the reprimand screen. persud stays false, so only type-false rows are
        /// listed.
        /// </summary>
        public WinPayPersuadeRepirmand(ClockReprimand _reparmand, DateTime _dts,DateTime _monthstart,DateTime _monthend, int _formname,int _personalid)
        {
            this.dts = _dts;
            this.personalid = _personalid;
            this.monthstart = _monthstart;
            this.monthend = _monthend;
            this.formname = _formname;
            this.reparmand = _reparmand;
            InitializeComponent();
            csLanguageManage tclsLanguageManage = new csLanguageManage();
            tclsLanguageManage.ConvertLanguage(this, 2);
        }

        /// <summary>
        /// Fills the grid with rows for personalid on the date part of dts whose type equals
        /// persud. Rows with Recycle true are left out, and a null Recycle counts as not recycled.
        /// It is called on load and after each edit or delete so recycled rows drop from view.
        /// </summary>
        void calp()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    var dapdatag = (from w in db.PayRollEncourageAndRebukes where w.ENCOURAGEANDREBUKE_Recycle == false || w.ENCOURAGEANDREBUKE_Recycle == null where w.PERSONALID == personalid && w.ENCOURAGEANDREBUKE_DATE.Value.Date == dts.Date && w.ENCOURAGEANDREBUKE_TYPE == persud select w).ToList();
                    dtgpr.ItemsSource = dapdatag;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // An empty amount skips all database work, shows a prompt, and still reaches
                    // Close below.
                    if (txtAmount.Text != "")
                    {

                        if (isedit)
                        {
                            PayRollEncourageAndRebuke _preab = dtgpr.SelectedItem as PayRollEncourageAndRebuke;
                            var gg = (from w in db.PayRollEncourageAndRebukes where w.ID == _preab.ID select w).FirstOrDefault();
                            if (gg != null)
                            {
                                // The amount is parsed before the old row is touched, so text that
                                // fails to parse aborts before anything is recycled.
                                double amount = double.Parse(txtAmount.Text);
                                // The old row is soft-deleted and saved first. The replacement is
                                // then inserted with RecycleID pointing back to it, which keeps
                                // the edit history as a chain of rows.
                                gg.ENCOURAGEANDREBUKE_Recycle = true;
                                gg.ENCOURAGEANDREBUKE_RecycleDateSet = DateTime.Now;
                                gg.ENCOURAGEANDREBUKE_RecycleUSID = ClassDataBaseGartevel7.USID;
                                db.SubmitChanges();

                                PayRollEncourageAndRebuke ss = new PayRollEncourageAndRebuke();
                                // The new row takes its date, PERSONALID and USID from
                                // ClassDataBaseGartevel7, not from dts or personalid.
                                ss.ENCOURAGEANDREBUKE_DATE = ClassDataBaseGartevel7.dateTime.Date;
                                ss.ENCOURAGEANDREBUKE_DATESET = DateTime.Now;
                                // The type follows formname, not persud: formname 1 gives true and
                                // any other value gives false.
                                if (formname == 1) ss.ENCOURAGEANDREBUKE_TYPE = true;
                                else
                                { ss.ENCOURAGEANDREBUKE_TYPE = false; }
                                ss.ENCOURAGEANDREBUKE_AMOUNT = amount;
                                ss.PERSONALID = ClassDataBaseGartevel7.IDPersonal;
                                ss.USID = ClassDataBaseGartevel7.USID.ToString();
                                ss.ENCOURAGEANDREBUKE_RecycleID = gg.ID;
                                ss.ENCOURAGEANDREBUKE_DESCRIPTION = txtDefination.Text;
                                db.PayRollEncourageAndRebukes.InsertOnSubmit(ss);
                                // Submitting here assigns ss.ID, which the log call below records.
                                db.SubmitChanges();
                                if (formname == 1)
                                {
                                    new ClassSettings().SaveLog(1573, ss.ID, null, 0, dts, null);
                                }
                                else
                                {
                                    new ClassSettings().SaveLog(1578, ss.ID, null, 0, dts, null);
                                }

                                // Reloads this window's grid. No success message is shown on the
                                // edit path.
                                calp();
                                isedit = false;
                            }
                        }
                        else
                        {
                            // For a new entry, one row is inserted for each focusable tab whose
                            // Title parses to the same date as ClassDataBaseGartevel7.dateTime and
                            // whose grid has a selection. If no tab matches, nothing is saved and
                            // no message is shown.
                            if (formname == 1)
                            {
                                // Every item in TabMain is cast to CloseableTabItem and its Title
                                // must parse as a date. The insert repeats for each matching tab,
                                // with its own submit, log entry, message and grid reload.
                                for (int i = 0; i < persuade.TabMain.Items.Count; i++)
                                {
                                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)persuade.TabMain.Items[i]).Focusable)
                                    {
                                        DateTime dt = DateTime.Parse(((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)persuade.TabMain.Items[i]).Title);
                                        if (ClassDataBaseGartevel7.dateTime.Date == dt.Date)
                                            if (((ContentClockPersuasive)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)persuade.TabMain.Items[i]).Content).dataGrid1.SelectedItems.Count != 0)
                                            {

                                                PayRollEncourageAndRebuke ss = new PayRollEncourageAndRebuke();
                                                ss.ENCOURAGEANDREBUKE_DATE = ClassDataBaseGartevel7.dateTime.Date;
                                                ss.ENCOURAGEANDREBUKE_DATESET = DateTime.Now;
                                                ss.ENCOURAGEANDREBUKE_TYPE = true;
                                                ss.ENCOURAGEANDREBUKE_AMOUNT = double.Parse(txtAmount.Text);
                                                ss.PERSONALID = ClassDataBaseGartevel7.IDPersonal;
                                                ss.USID = ClassDataBaseGartevel7.USID.ToString();
                                                ss.ENCOURAGEANDREBUKE_DESCRIPTION = txtDefination.Text;
                                                db.PayRollEncourageAndRebukes.InsertOnSubmit(ss);
                                                db.SubmitChanges();
                                                new ClassSettings().SaveLog(1571, ss.ID, null, 0, dts, null);
                                                // Reloading the tab's grid makes the new row visible
                                                // on the owner screen behind this window.
                                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                                                ((ContentClockPersuasive)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)persuade.TabMain.Items[i]).Content).LoadDataGrid();
                                            }
                                    }
                                }

                            }
                            else if (formname == 2)
                            {
                                // The same as the persuasive loop, but rows get type false and log
                                // code 1576.
                                for (int i = 0; i < reparmand.TabMain.Items.Count; i++)
                                {
                                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)reparmand.TabMain.Items[i]).Focusable)
                                    {
                                        DateTime dt = DateTime.Parse(((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)reparmand.TabMain.Items[i]).Title);
                                        if (ClassDataBaseGartevel7.dateTime.Date == dt.Date)
                                            if (((ContentClockReprimand)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)reparmand.TabMain.Items[i]).Content).dataGrid1.SelectedItems.Count != 0)
                                            {

                                                PayRollEncourageAndRebuke ss = new PayRollEncourageAndRebuke();
                                                ss.ENCOURAGEANDREBUKE_DATE = ClassDataBaseGartevel7.dateTime.Date;
                                                ss.ENCOURAGEANDREBUKE_DATESET = DateTime.Now;
                                                ss.ENCOURAGEANDREBUKE_TYPE = false;
                                                ss.ENCOURAGEANDREBUKE_AMOUNT = double.Parse(txtAmount.Text);
                                                ss.PERSONALID = ClassDataBaseGartevel7.IDPersonal;
                                                ss.USID = ClassDataBaseGartevel7.USID.ToString();
                                                ss.ENCOURAGEANDREBUKE_DESCRIPTION = txtDefination.Text;
                                                db.PayRollEncourageAndRebukes.InsertOnSubmit(ss);
                                                db.SubmitChanges();
                                                new ClassSettings().SaveLog(1576, ss.ID, null, 0, dts, null);
                                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                                                ((ContentClockReprimand)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)reparmand.TabMain.Items[i]).Content).LoadDataGrid();
                                            }
                                    }
                                }
                            }
                        }
                    }
                    else csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نماييد") + " !", "", MessageBoxButton.OK);
                    // The window closes after any outcome in the try block: after an edit, after
                    // zero or more inserts, and after the empty-amount prompt.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reformats the amount with group separators after each key. For example, typing 1234567
        /// parses with AllowThousands and is rewritten with fa-IR grouping in N0 format. The caret
        /// is then moved to the end so typing continues after the last digit.
        /// </summary>
        private void txtAmount_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtAmount.Text != "")
                {
                    System.Globalization.CultureInfo informationC = new System.Globalization.CultureInfo("fa-IR");
                    double amount = double.Parse(txtAmount.Text, System.Globalization.NumberStyles.AllowThousands);
                    txtAmount.Text = string.Format(informationC, "{0:N0}", amount);
                    txtAmount.Select(txtAmount.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + "مشکل در  string format");
            }
        }

        /// <summary>
        /// Each typed chunk must convert to a number or it is rejected. A digit such as 5 passes
        /// and a letter such as a sets Handled, so the text box never receives it.
        /// </summary>
        private void txtAmount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shows the working date. calp then loads the rows for that date.
                txbaddate.Text = dts.Date.ToString("yyyy/MM/dd");
                calp();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The Delete menu is attached only when a row is selected. Once attached, it stays on the
        /// grid for later right-clicks.
        /// </summary>
        private void dtgpr_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {

            try
            {
                if (dtgpr.SelectedIndex != -1)
                {
                    m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    M_item_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                    M_item_delete.Click += M_item_delete_Click;
                    m.Items.Add(M_item_delete);
                    dtgpr.ContextMenu = m;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Delete is a soft delete. The row is flagged as recycled with a time and a user, then the
        /// grid reloads without it. This handler has no try/catch; with no selection it does
        /// nothing.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
            {
                PayRollEncourageAndRebuke _preab = dtgpr.SelectedItem as PayRollEncourageAndRebuke;
                if (_preab == null) return;
                var gg = (from w in db.PayRollEncourageAndRebukes where w.ID == _preab.ID select w).FirstOrDefault();
                if (gg != null)
                {
                    gg.ENCOURAGEANDREBUKE_Recycle = true;
                    gg.ENCOURAGEANDREBUKE_RecycleDateSet = DateTime.Now;
                    gg.ENCOURAGEANDREBUKE_RecycleUSID = ClassDataBaseGartevel7.USID;
                    db.SubmitChanges();
                    // Delete logs code 1572 for persuasive and 1577 for any other formname.
                    if (formname == 1)
                    {
                        new ClassSettings().SaveLog(1572, gg.ID, null, 0, dts, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1577, gg.ID, null, 0, dts, null);
                    }
                    calp();
                }
            }
        }

        /// <summary>
        /// Copies the selected row's amount (as n0) and description into the inputs and sets edit
        /// mode. Pressing save then recycles this row and inserts a replacement with the new
        /// values.
        /// </summary>
        private void dtgpr_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dtgpr.SelectedIndex != -1)
                {
                    PayRollEncourageAndRebuke _preab = dtgpr.SelectedItem as PayRollEncourageAndRebuke;
                    txtAmount.Text = _preab.ENCOURAGEANDREBUKE_AMOUNT.Value.ToString("n0");
                    txtDefination.Text = _preab.ENCOURAGEANDREBUKE_DESCRIPTION;
                    isedit = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
