/*
 * Lets a user enter, edit and remove a list of cheques in a grid, and hands the finished rows back
 * to the calling ucReceive through its lstSaveCheck list. The constructors read two general
 * settings and the window size, build the bank and cheque-state choices, and copy the caller's
 * cheques into lstItemGrid, the grid's ItemsSource; an empty list gets one placeholder row.
 * Editing events fill blank cells from the row before, check serial and RowID values against saved
 * cheques and against the sheet, and keep the total amount and an amount-weighted average due date
 * in two labels. Each change to the set of rows goes through UpdateLayoutDataGrid and then
 * reassigns ItemsSource. Closing by button, Escape or the Closed event runs AddCheckToList to copy
 * the valid rows out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    public partial class winCheckDocument : Window
    {
        #region Private Property
        /// <summary>
        /// Bank entries as returned by LoadAllBank; Load converts each one into a csComboBank in
        /// lstBank, taking the id from Tag and the name from Content.
        /// </summary>
        private List<ComboBoxItem> lstComboBank = new List<ComboBoxItem>();
        /// <summary>
        /// Cheque-state choices built in Load from each item's Tag (parsed as int) and Content; the
        /// same list instance is handed to every row, so all rows share one set of choices.
        /// </summary>
        private List<csComboCash> lstComboCheckState = new List<csComboCash>();
        /// <summary>
        /// Bank choices shared by reference with every row's ListComboBankName, so each row's bank
        /// drop-down lists the same objects.
        /// </summary>
        private List<csComboBank> lstBank = new List<csComboBank>();

        /// <summary>
        /// The calling control; its lstSaveCheck list is both the input that Load copies from and
        /// the output that AddCheckToList and btnDelete_Click write to.
        /// </summary>
        private ucReceive Receive;

        private SharedDLL.DocumentEngine.csListCheckDocument selectedItem = new SharedDLL.DocumentEngine.csListCheckDocument();
        /// <summary>
        /// The grid's source list. It is a separate list from Receive.lstSaveCheck but holds the
        /// same cheque objects, so field edits in the grid reach the caller at once, while added or
        /// removed rows reach it only through AddCheckToList or btnDelete_Click.
        /// </summary>
        private List<SharedDLL.DocumentEngine.csListCheckDocument> lstItemGrid = new List<SharedDLL.DocumentEngine.csListCheckDocument>();
        /// <summary>
        /// Only when true does grdCheck_SelectionChanged_1 look up whether a saved cheque has
        /// already been acted on and lock its amount.
        /// </summary>
        private bool Edit = false;
        private ClassSettings settingClass = new DataBase.ClassSettings();
        private SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad chkoperation = new SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad();
        /// <summary>
        /// Defaults passed to LoadGridSettingWindow, which writes the stored size back into both
        /// fields.
        /// </summary>
        private int width = 900, height = 300;
        /// <summary>
        /// Index of the last row, kept by Load, AddChekRow and GoToNextCell.
        /// </summary>
        public int SelectedIndex = -1;
        /// <summary>
        /// Filled by SettingCkeque with at most one setting for code 1440 and one for code 1441;
        /// the lookup methods read their bool values.
        /// </summary>
        private List<AccountingDataContext.SettingsGeneral> Generalset = new List<AccountingDataContext.SettingsGeneral>();
        /// <summary>
        /// Report mode makes the grid read-only and stops adding rows, deleting rows and the lock
        /// lookup on selection.
        /// </summary>
        private bool isReport = false;
        /// <summary>
        /// Base date for the average due date. Both constructors overwrite it with their argument,
        /// which defaults to null, and AddRasAndSumAmount then falls back to the current time.
        /// </summary>
        private DateTime? dateRas = DateTime.Now;

        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Set by grdCheck_CellEditEnding when a serial is rejected under setting 1440; the next
        /// AddCheckToList then removes duplicate rows instead of copying rows out, and clears the
        /// flag.
        /// </summary>
        private bool IsSerialChequRepeat = false;
        #endregion private property

        #region Constructors
        /// <summary>
        /// Opens the window for new entry: Edit stays false and isReport stays false, so no row is
        /// locked and all editing is allowed.
        /// </summary>
        public winCheckDocument(ucReceive _receive, DateTime? _dateRas = null)
        {
            // Controls must exist before the language conversion and Load touch them.
            InitializeComponent();
            Receive = _receive;
            // Settings are read first, outside the try, so Generalset is ready before any cell
            // edit can query it.
            SettingCkeque();
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                // Reads the stored window size for key 108, starting from the 900 by 300 defaults.
                new csSettDevGrid().LoadGridSettingWindow(108 , width, height, out width, out height);
                this.Width = width;
                this.Height = height;
                // dateRas is set before Load because Load computes the average due date from it
                // when the caller already has cheques.
                this.dateRas = _dateRas;
                Load();
            }
            catch (Exception ex)
            {
                // The exception is logged and the window still opens, possibly with a partly built
                // grid.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stores the settings with codes 1440 and 1441 in Generalset. A setting that comes back
        /// null or with an ID of zero or less is left out, which turns off the lookup that depends
        /// on it.
        /// </summary>
        private void SettingCkeque()
        {
            try
            {
                // Code 1440 gates the serial lookup in SettingCkequeSerialExistNoSave.
                AccountingDataContext.SettingsGeneral setting_conferm_chq_date_changed = settingClass.GetGeneralSetting(1440);
                if (setting_conferm_chq_date_changed != null)
                    if (setting_conferm_chq_date_changed.SettingsGeneral_ID > 0)
                        Generalset.Add(setting_conferm_chq_date_changed);

                // Code 1441 gates the RowID lookup in SettingCkequeRowIdExist.
                AccountingDataContext.SettingsGeneral setting_conferm_chq_RowID_changed = settingClass.GetGeneralSetting(1441);
                if (setting_conferm_chq_RowID_changed != null)
                    if (setting_conferm_chq_RowID_changed.SettingsGeneral_ID > 0)
                        Generalset.Add(setting_conferm_chq_RowID_changed);
            }
            catch (Exception ex)
            {
                // On failure Generalset may hold only the first setting or none, and both gated
                // lookups then return false.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns true when any saved cheque matches the serial, whatever the settings say.
        /// grdCheck_CellEditEnding uses it only to warn; a failed lookup is logged and counts as no
        /// match.
        /// </summary>
        private bool SettingCkequeSerialExist(string serial)
        {
            bool flag = false;
            try
            {
                // The second argument is always an empty string in this window.
                if (chkoperation.LoadChequList(serial,"").Count>0)
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return flag;
        }


        /// <summary>
        /// Like SettingCkequeSerialExist, but returns true only when setting 1440 exists with a
        /// true bool value and a saved cheque has this serial. A true result makes the caller blank
        /// the serial and later remove duplicate rows.
        /// </summary>
        private bool SettingCkequeSerialExistNoSave(string serial)
        {
            bool flag = false;
            try
            {               
                  // With no 1440 setting loaded the method returns false without querying the
                  // store.
                  if (Generalset.Where(w => w.SettingsGeneral_Code == 1440).FirstOrDefault() != null)
                {
                    if (Generalset.Where(w => w.SettingsGeneral_Code == 1440).FirstOrDefault().SettingsGeneral_boolValue == true)
                    {
                        if (chkoperation.LoadChequList(serial,"").Count > 0)
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return flag;
        }

        /// <summary>
        /// Returns true when setting 1441 is on and a saved cheque already has this RowID;
        /// otherwise false, including when the lookup throws.
        /// </summary>
        private bool SettingCkequeRowIdExist(string RowID)
        {
            bool flag = false;
            try
            {
                 if (Generalset.Where(w => w.SettingsGeneral_Code == 1441).FirstOrDefault() != null)
                {
                    if (Generalset.Where(w => w.SettingsGeneral_Code == 1441).FirstOrDefault().SettingsGeneral_boolValue == true)
                    {
                        if (chkoperation.LoadChequRowID(RowID).Count > 0)
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return flag;
        }

        /// <summary>
        /// Opens the window for editing or for viewing. With _edit true, selecting a saved cheque
        /// checks whether its amount may still be changed; with _isReport true the grid is
        /// read-only and the add, delete and lock paths are skipped.
        /// </summary>
        public winCheckDocument(bool _edit, ucReceive _receive, bool _isReport = false, DateTime? _dateRas = null)
        {
            InitializeComponent();
            Receive = _receive;
            SettingCkeque();
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                new csSettDevGrid().LoadGridSettingWindow(108, width, height, out width, out height);
                this.Width = width;
                this.Height = height;
                // Edit, dateRas and isReport are all set before Load so that the totals and the
                // first selection change see their final values.
                this.Edit = _edit;
                this.dateRas = _dateRas;
                this.isReport = _isReport;
                // Read-only is set before Load, so the placeholder or the loaded rows are never
                // editable in report mode.
                if (isReport)
                {
                    grdCheck.IsReadOnly = true;
                }
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion  Constructors

        #region Load
        /// <summary>
        /// Builds the combo lists, copies the caller's cheques into the grid, fills the total and
        /// average date labels, and selects a row. An empty caller list gets one placeholder row so
        /// the grid always has at least one item, which winChecksDocumnet_Loaded relies on for
        /// Items[0].
        /// </summary>
        private void Load()
        {
            try
            {
                // Copying the main window's font is optional; any failure is ignored so the rest
                // of Load still runs.
                try
                {
                    this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                    this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
                }
                catch (Exception)
                {
                }
                lstComboBank = new LoadComboBoxes().LoadAllBank().ToList();
                foreach (ComboBoxItem item in lstComboBank)
                {
                    // Convert.ToInt32 on the Tag; an entry whose Tag cannot convert throws and
                    // ends Load through the outer catch.
                    lstBank.Add(new csComboBank(Convert.ToInt32(item.Tag), item.Content.ToString(), ""));
                }
                var confBank = new LoadComboBoxes().Get_CheckState();
                foreach (ComboBoxItem item in confBank)
                {
                    lstComboCheckState.Add(new csComboCash(int.Parse(item.Tag.ToString()), item.Content.ToString()));
                }
                // WPF rejects setting ItemsSource while Items holds direct entries, so the
                // collection is emptied first.
                grdCheck.Items.Clear();
                foreach (var item in Receive.lstSaveCheck)
                {
                    // Copies references only; the cheque objects are shared with the caller's
                    // list.
                    lstItemGrid.Add(item);
                }
                grdCheck.ItemsSource = lstItemGrid;
                // Totals are computed only for existing cheques; the placeholder case sets the
                // labels directly below.
                if(Receive.lstSaveCheck.Count >0)
                    AddRasAndSumAmount();

                // Placeholder row for an empty sheet.
                if (lstItemGrid.Count == 0)
                {
                    SharedDLL.DocumentEngine.csListCheckDocument selectedItem2 = new SharedDLL.DocumentEngine.csListCheckDocument();
                    lblAmounSum.Content = "0";
                    lblRas.Content = "";
                    // Serial "0" and a zero amount make this row fail the validity test used by
                    // AddCheckToList and btnNew_Click, so the placeholder is not copied out or
                    // extended until the user enters a real serial, amount and bank.
                    selectedItem2.Row = 1;
                    selectedItem2.RowID = "0";
                    selectedItem2.checking = "0";
                    selectedItem2.CalendarDate = DateTime.Now;
                    selectedItem2.SerialID = "0";
                    selectedItem2.ListComboBankName = lstBank;
                    selectedItem2.ListCombo_CheckState = lstComboCheckState;
                    if (grdCheck.Items.Count > 0)
                    {
                        selectedItem2.CalendarDate = (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate;
                        selectedItem2.Amount = (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).Amount;
                    }
                    lstItemGrid.Add(selectedItem2);
                    // Detach and reattach the source so the grid shows the row just added to the
                    // same list instance.
                    UpdateLayoutDataGrid();
                    grdCheck.ItemsSource = lstItemGrid;
                    // The first row is selected so editing can start on it.
                    if (grdCheck.SelectedIndex == -1)
                        grdCheck.SelectedIndex = 0;
                }
                else
                {
                    // With loaded cheques the last row is selected and remembered.
                    SelectedIndex = grdCheck.Items.Count - 1;
                    grdCheck.SelectedIndex = SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion  Load




        /// <summary>
        /// Copies the chosen bank's id, name and object into the selected grid row when the
        /// drop-down closes. cmbBank_SelectionChanged does the same, so the row is updated
        /// whichever event fires first.
        /// </summary>
        private void cmbBank_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                // With no grid row selected the cast yields null, the assignment throws, and the
                // exception is only logged.
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region btnClose_Click
        /// <summary>
        /// Saves the valid rows to the caller before closing; Window_Closed then runs
        /// AddCheckToList again, and its IndexOf check keeps rows from being added twice.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddCheckToList();
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion btnClose_Click

        #region PreviewKeyDown
        /// <summary>
        /// Escape behaves like the close button: rows are copied out, then the window closes.
        /// </summary>
        private void winChecksDocumnet_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    AddCheckToList();
                    Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion PreviewKeyDown

        #region AddSumRas
        /// <summary>
        /// Shows the average due date of the cheques in lblRas and their total amount in
        /// lblAmounSum. Does nothing when the grid list is empty, so callers that empty the list
        /// leave the old label values in place.
        /// </summary>
        public void AddRasAndSumAmount()
        {
            try
            {
                if (lstItemGrid.Count > 0)
                {
                    decimal SumPriceRas = 0;
                    // The out total is not used here; the total shown is summed again below.
                    DateTime date = CalculateRas(lstItemGrid, dateRas ?? DateTime.Now, out SumPriceRas);
                    // For a single cheque this is that cheque's own date; for an empty list it is
                    // the default DateTime.
                    lblRas.Content = date.ToString("yyyy/MM/dd");
                    decimal sum = 0;
                    // Sums over the bound ItemsSource, which is lstItemGrid whenever the grid is
                    // attached.
                    foreach (var item in grdCheck.ItemsSource)
                    {
                        sum = sum + (item as SharedDLL.DocumentEngine.csListCheckDocument).Amount;
                    }
                    // N0 groups thousands with no decimals in the current culture, e.g. 1234567
                    // shows as 1,234,567; a total of zero or less shows an empty label.
                    lblAmounSum.Content = sum > 0 ? sum.ToString("N0") : "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the amount-weighted average due date of the cheques, counted from dateNow, and
        /// puts the total amount in SumPriceRas. Example with dateNow as day D: 1000 due in 10 days
        /// and 3000 due in 30 days give (10×1000 + 30×3000) / 4000 = 25, so the result is D plus 25
        /// days and the total is 4000.
        /// </summary>
        public DateTime CalculateRas(List<SharedDLL.DocumentEngine.csListCheckDocument> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            // Stays the default DateTime for an empty list or a failed calculation.
            DateTime genrealRasCheckDate = new DateTime();
            SumPriceRas = 0;
            try
            {
                // One cheque returns its own date and amount directly, even when that date is
                // past.
                if (_lstSaveCheck.Count == 1)
                {
                   
                    SumPriceRas = _lstSaveCheck.FirstOrDefault().Amount;
                    genrealRasCheckDate = _lstSaveCheck.FirstOrDefault().CalendarDate;
                }
                else if (_lstSaveCheck.Count > 1)
                {
                    int[] rasCheckDate = new int[_lstSaveCheck.Count];
                    decimal[] priceRasCheck = new decimal[_lstSaveCheck.Count];
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Days are counted from the date part of dateNow, so the time of day does
                        // not shift the count.
                        TimeSpan Timespan = _lstSaveCheck[i].CalendarDate.Subtract(dateNow.Date);
                        // Overdue cheques count as zero days; they pull the average toward dateNow
                        // rather than before it.
                        if (Timespan.Days < 0)
                            rasCheckDate[i] = 0;
                        else
                            rasCheckDate[i] = Convert.ToInt32(Timespan.Days);

                        priceRasCheck[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }
                    decimal TotalRasAmount = 0;
                    decimal amountCheck = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TotalRasAmount = TotalRasAmount + (rasCheckDate[i] * priceRasCheck[i]);
                        amountCheck = amountCheck + priceRasCheck[i];
                    }
                    decimal generalRasDate = 0;
                    // If every cheque is due today or earlier, or the amounts add to zero, the
                    // average stays zero and the result is dateNow itself.
                    if (amountCheck != 0 && TotalRasAmount != 0)
                        generalRasDate = TotalRasAmount / amountCheck;
                    SumPriceRas = amountCheck;
                    // Convert.ToInt32 rounds a decimal to the nearest whole number with ties to
                    // even, so 12.5 days becomes 12 and 13.5 becomes 14.
                    int genralDatePlusSum = Convert.ToInt32(generalRasDate);
                    // Days are never negative, so a negative average can only come from negative
                    // amounts; that case returns the default date and a zero total.
                    if (generalRasDate >= 0)
                    {
                        // Adds to dateNow itself, keeping its time of day; the label format drops
                        // it.
                        genrealRasCheckDate = dateNow.AddDays(genralDatePlusSum);
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Exceptions are logged and whatever had been computed so far is returned.
            return genrealRasCheckDate;
        }

        #endregion AddSumRas

        #region btnDelete_Click
        /// <summary>
        /// Removes the selected row from the grid and from the caller's list, then rebuilds the
        /// grid and the totals.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCheck.SelectedIndex != -1 && !isReport)
                {
                    var t = grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument;
                    // A non-empty lblError marks the selected cheque as locked by
                    // grdCheck_SelectionChanged_1, so a locked cheque cannot be deleted.
                    if(lblError.Content == null || lblError.Content == "")
                    {
                        lstItemGrid.Remove(grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument);
                        // Removing it from the caller's list too keeps AddCheckToList from leaving
                        // a deleted cheque behind.
                        Receive.lstSaveCheck.Remove(grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument);
                        UpdateLayoutDataGrid();
                        // After a deletion the labels keep their old values when the list is
                        // empty, because AddRasAndSumAmount skips empty lists.
                        grdCheck.ItemsSource = lstItemGrid;
                        AddRasAndSumAmount();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion  btnDelete_Click

        #region AddChekRow
        /// <summary>
        /// Appends a blank row, moves to its first display column and starts editing. Empty serial,
        /// RowID and checking values let grdCheck_BeginningEdit fill them from the row before,
        /// which is now the second-to-last item. Nothing happens in report mode.
        /// </summary>
        private void AddChekRow()
        {
            try
            {
                if (!isReport)
                {
                    SharedDLL.DocumentEngine.csListCheckDocument selectedItem2 = new SharedDLL.DocumentEngine.csListCheckDocument();
                    selectedItem2.RowID = "";
                    selectedItem2.checking = "";
                    selectedItem2.SerialID = "";
                    // The new cheque's date comes from the current row so consecutive cheques
                    // start from the same date; with no current item the cast yields null, the
                    // access throws, and no row is added.
                    if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate != null)
                    {
                        selectedItem2.CalendarDate = (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate;
                    }
                    else
                    {
                        selectedItem2.CalendarDate = DateTime.Now;
                    }
                    // Each row gets the shared choice lists for its bank and state drop-downs.
                    selectedItem2.ListComboBankName = lstBank;
                    selectedItem2.ListCombo_CheckState = lstComboCheckState;
                    lstItemGrid.Add(selectedItem2);
                    UpdateLayoutDataGrid();
                    grdCheck.ItemsSource = lstItemGrid;
                    grdCheck.CommitEdit();
                    grdCheck.Focus();
                    // The cell is placed on the column with DisplayIndex 1 in the new last row,
                    // following any column order restored from settings.
                    grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.Items[grdCheck.Items.Count - 1], grdCheck.Columns.Where(w => w.DisplayIndex == 1).FirstOrDefault());
                    // The new last row is selected and remembered in SelectedIndex.
                    if (grdCheck.Items.Count == 1)
                        grdCheck.SelectedIndex = 0;
                    else
                        grdCheck.SelectedIndex = SelectedIndex = grdCheck.Items.Count - 1;
                    // Starting the edit fires grdCheck_BeginningEdit, which copies values from the
                    // previous row into the empty fields.
                    grdCheck.BeginEdit();
                    // Totals include the new row at once.
                    AddRasAndSumAmount();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion  AddCheckRow

        #region AddCheckToList
        /// <summary>
        /// Copies every valid grid row into the caller's list, unless a serial was rejected since
        /// the last call, in which case it removes duplicate-serial rows instead and copies nothing
        /// on that call.
        /// </summary>
        private void AddCheckToList()
        {
            try
            {
               
                if (IsSerialChequRepeat)
                {
                    // The loop runs over a copy of the list, because rows are removed from the
                    // source list inside it.
                    foreach (var item in (grdCheck.ItemsSource as List<SharedDLL.DocumentEngine.csListCheckDocument>).ToList())
                    {
                        // Each row's serial is rechecked against saved cheques with the 1440 gate,
                        // and every match is announced and removed.
                        if (SettingCkequeSerialExistNoSave(item.SerialID))
                        {
                            string msg=string.Format("چک شماره {0} تکراری است و از لیست چک ها حذف می شود.", item.SerialID);
                            csAsanMessageBox.Show(msg, "هشدار", MessageBoxButton.OK, MessageBoxImage.Information);
                            (grdCheck.ItemsSource as List<SharedDLL.DocumentEngine.csListCheckDocument>).Remove(item);
                        }
                    }
                    // Clearing the flag lets the next call copy rows out normally.
                    IsSerialChequRepeat = false;
                }
                else
                {

                    // A row is valid when its serial is neither empty nor "0", its amount is above
                    // zero and it has a bank name.
                    foreach (var item in grdCheck.ItemsSource)
                    {
                        if ((item as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != ""
                            && (item as SharedDLL.DocumentEngine.csListCheckDocument).Amount > 0
                            && (item as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != "0"
                            && (item as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != ""
                            && (item as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != "0"
                           && (item as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate != null
                           && (item as SharedDLL.DocumentEngine.csListCheckDocument).BankName != null
                            )
                        {

                            // IndexOf keeps a row from being added twice when this runs more than
                            // once, for example on the close button and then the Closed event.
                            int _index = Receive.lstSaveCheck.IndexOf(item as SharedDLL.DocumentEngine.csListCheckDocument);
                            if (_index == -1)
                                Receive.lstSaveCheck.Add(item as SharedDLL.DocumentEngine.csListCheckDocument);
                            // The labels are recalculated after every added row.
                            AddRasAndSumAmount();

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion AddCheckToList

        #region btnNew_Click
        /// <summary>
        /// Adds a new row only when the grid is empty or the last row already passes the validity
        /// test; an incomplete last row blocks the new one.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty grid gets a first row straight away; the next test then checks that new
                // row.
                if (grdCheck.Items.Count == 0)
                    AddChekRow();
                // With one row, that row must be valid before another is added.
                if (grdCheck.Items.Count == 1)
                {
                    if ((grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != ""
                        && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).Amount > 0
                        && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != "0"
                        && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != ""
                        && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != "0"
                       && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate != null
                       && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).BankName != null
                        )
                    {
                        AddChekRow();
                    }
                    else
                    {
                        return;
                    }
                }
                else if (grdCheck.Items.Count > 0)
                {
                    if ((grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != ""
                       && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).Amount > 0
                      && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != "0"
                        && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != ""
                        && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != "0"
                       && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate != null
                       && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).BankName != null
                        )
                    {
                        AddChekRow();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion btnNew_Click

        #region cmbBank_SelectionChanged
        /// <summary>
        /// Mirrors cmbBank_DropDownClosed_1, so the row's bank fields follow the selection even
        /// when the keyboard changes it without closing the drop-down.
        /// </summary>
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion cmbBank_SelectionChanged

        #region GoToNextCell
        /// <summary>
        /// Handles the Enter-key move in the grid. At the second-to-last display column of the last
        /// row it appends a new row when the last row is valid; at any earlier column it advances
        /// the selected row by one and the cell by one display column and starts editing. At that
        /// column on any other row it does nothing.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdCheck.SelectedItem != null && grdCheck.CurrentCell != null)
                {
                    // Display index is used, so the rule follows the on-screen column order.
                    int indexcolumn = grdCheck.CurrentCell.Column.DisplayIndex;
                    if (indexcolumn == grdCheck.Columns.Count - 2)
                    {
                        // True only when the selection is on the last row.
                        if (grdCheck.SelectedIndex + 1 == grdCheck.Items.Count)
                        {
                            // The last row's index is remembered before a row may be added.
                            SelectedIndex = grdCheck.SelectedIndex;

                            // Same validity test as btnNew_Click and AddCheckToList: serial not
                            // empty or "0", amount above zero, bank name present.
                            if (grdCheck.Items.Count == 1)
                            {
                                if ((grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != ""
                       && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).Amount > 0
                      && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != "0"
                        && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != ""
                        && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != "0"
                       && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate != null
                       && (grdCheck.Items[0] as SharedDLL.DocumentEngine.csListCheckDocument).BankName != null
                        )
                                {
                                    AddChekRow();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else if (grdCheck.Items.Count > 0)
                            {
                                if ((grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != ""
                                  && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).Amount > 0
                                  && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID != "0"
                                    && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != ""
                                    && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).Amount.ToString() != "0"
                                   && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate != null
                                   && (grdCheck.Items[grdCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csListCheckDocument).BankName != null
                                    )
                                {
                                    AddChekRow();
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }
                    else if (indexcolumn <= grdCheck.Columns.Count - 2)
                    {
                        grdCheck.SelectedIndex++;
                        grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.SelectedItem, grdCheck.Columns.Where(w => w.DisplayIndex == indexcolumn + 1).FirstOrDefault());
                        grdCheck.Focus();
                        grdCheck.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion GoToNextCell

        #region grdCheck_PreviewKeyDown
        /// <summary>
        /// Routes keys in the grid: a locked amount cell sends every key to GoToNextCell, Enter
        /// moves on, the arrow keys move the cell, and the Add key multiplies the amount by 1000.
        /// </summary>
        private void grdCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region if (grdCheck.CurrentCell.Column == colAmount)
                // lblError holds text only while grdCheck_SelectionChanged_1 has locked the
                // selected cheque; swallowing the key keeps the amount from being typed.
                if (grdCheck.CurrentCell.Column == colAmount && lblError.Content != null)
                {
                    if (lblError.Content != "")
                    {
                        GoToNextCell();
                        e.Handled = true;
                    }
                }
                #endregion if (grdCheck.CurrentCell.Column == colAmount)
                #region if (e.Key == Key.Return)
                // Enter never reaches the grid's own handling, which would commit and move down.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right && grdCheck.CurrentCell.Column.DisplayIndex > 0)
                {
                    int index = grdCheck.CurrentCell.Column.DisplayIndex - 1;
                    grdCheck.SelectedIndex++;
                    grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.SelectedItem, grdCheck.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                    grdCheck.Focus();
                    grdCheck.BeginEdit();
                }
                else if (e.Key == Key.Left && grdCheck.CurrentCell.Column.DisplayIndex < 8)
                {
                    int index = grdCheck.CurrentCell.Column.DisplayIndex + 1;
                    grdCheck.SelectedIndex++;
                    grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.SelectedItem, grdCheck.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                    grdCheck.Focus();
                    grdCheck.BeginEdit();
                }
                else if (e.Key == Key.Add && grdCheck.CurrentCell.Column == colAmount && !grdCheck.IsReadOnly && !e.Handled)
                {
                    (grdCheck.CurrentCell.Item as SharedDLL.DocumentEngine.csListCheckDocument).Amount = (grdCheck.CurrentCell.Item as SharedDLL.DocumentEngine.csListCheckDocument).Amount * 1000;
                    (grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item) as TextBox).SelectionStart = (grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item) as TextBox).ToString().Length;
                    // The key is swallowed so no plus sign reaches the amount text.
                    e.Handled = true;
                }
                #endregion if (e.Key == Key.Return)
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion grdCheck_PreviewKeyDown

        #region grdCheck_BeginningEdit
        /// <summary>
        /// When the user starts editing a cell, fills an empty field of the current row from the
        /// second-to-last row, which after AddChekRow is the row the new one follows. With only one
        /// row there is nothing to copy from.
        /// </summary>
        private void grdCheck_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (grdCheck.Items.Count > 1)
                {
                    // Cases use the column's position in the Columns collection, not its display
                    // index, so restored column order does not change which field is filled.
                    switch (grdCheck.Columns.IndexOf(grdCheck.CurrentCell.Column))
                    {
                        // Serial is the previous row's serial plus one, e.g. "123456" gives
                        // "123457"; a previous serial that is not a whole number leaves the field
                        // empty.
                        case 1:
                            long lSerialID;
                            if (long.TryParse((grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).SerialID, out lSerialID))
                            {
                                if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).SerialID == "")
                                    (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).SerialID = (lSerialID + 1).ToString();
                            }
                            break;
                        // RowID is the previous RowID plus one on the same terms as the serial.
                        case 2:
                            long lRowID;
                            if (long.TryParse((grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).RowID, out lRowID))
                            {
                                if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).RowID == "")
                                    (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).RowID = (lRowID + 1).ToString();
                            }
                            break;
                        case 3:
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).checking == "")
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).checking = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).checking;
                            break;
                        // The date is copied only while the current row has none.
                        case 4:
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate == null)
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).CalendarDate;
                            break;
                        // Bank name, id and the selected bank object are filled separately, each
                        // only when that part is empty, zero or null.
                        case 5:
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).BankName == "")
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).BankName = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).BankName;
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).BankID == 0)
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).BankID = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).BankID;
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedBank == null)
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedBank = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).selectedBank;
                            break;
                        case 6:
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).BranchName == null || (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).BranchName == "")
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).BranchName = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).BranchName;
                            break;
                        // A zero amount takes the previous row's amount.
                        case 7:
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).Amount == 0)
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).Amount = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).Amount;
                            break;
                        case 9:
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).Description == null || (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).Description == "")
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).Description = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).Description;
                            break;

                        // State title and selected state object are copied together so the
                        // drop-down and the stored title agree.
                        case 8:
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).CheckStateTitle == null || (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).CheckStateTitle=="")
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).CheckStateTitle = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).CheckStateTitle;
                            if ((grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedCheckState == null)
                                (grdCheck.CurrentItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedCheckState = (grdCheck.Items[grdCheck.Items.Count - 2] as SharedDLL.DocumentEngine.csListCheckDocument).selectedCheckState;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion grdCheck_BeginningEdit

        #region grdCheck_SelectionChanged
        /// <summary>
        /// In edit mode, decides whether the newly selected cheque may be changed. A saved cheque
        /// (CheckID not zero) whose owner record exists with a Check_ReferID other than 20 gets a
        /// message in lblError and the tooltip; any other row clears both and makes the grid
        /// editable.
        /// </summary>
        private void grdCheck_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (Edit )
                {
                    if (grdCheck.SelectedItem != null && !isReport)
                    {
                        // A new row has CheckID 0 and is always editable.
                        if ((grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).CheckID != 0)
                        {
                            var chequeOwner = chkoperation.GetChecquOwner((grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).CheckID);
                            // No owner record or a Check_ReferID of 20 leaves the cheque editable.
                            if (chequeOwner != null && chequeOwner.Check_ReferID != 20)
                            {
                                // The grid stays editable here; the lock works through lblError,
                                // which grdCheck_PreviewKeyDown and btnDelete_Click both read.
                                lblError.Content = Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotEdited", "علمیات روی این چک انجام شده و مبلغ قابل ویرایش نمی باشد");
                                grdCheck.ToolTip = Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotEdited", "علمیات روی این چک انجام شده و مبلغ قابل ویرایش نمی باشد");
                            }
                            else
                            {
                                grdCheck.IsReadOnly = false;
                                lblError.Content = "";
                                grdCheck.ToolTip = "";
                            }
                        }
                        else
                        {
                            grdCheck.IsReadOnly = false;
                            lblError.Content = "";
                            grdCheck.ToolTip = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion grdCheck_SelectionChanged

        #region UpdateLayoutDataGrid
        /// <summary>
        /// Ends any edit and detaches the grid from its source. Reassigning the same List instance
        /// would not refresh the grid, since List raises no change events, so every caller sets
        /// ItemsSource again right after.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            try
            {
                // Commit keeps the typed value; the cancel then drops any edit that could not be
                // committed, so detaching the source does not throw on a pending edit.
                grdCheck.CommitEdit();
                grdCheck.CancelEdit();
                grdCheck.ItemsSource = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion UpdateLayoutDataGrid

        #region cmbBank_Loaded
        /// <summary>
        /// Opens the bank drop-down and focuses it as soon as its cell editor appears, so the user
        /// can pick a bank without another click.
        /// </summary>
        private void cmbBank_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
                (sender as ComboBox).Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion cmbBank_Loaded

        #region winChecksDocumnet_Loaded
        /// <summary>
        /// Applies the saved column layout, then places the current cell on the first display
        /// column of the first row.
        /// </summary>
        private void winChecksDocumnet_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Key 109 is the same key Expander_Collapsed_1 saves the layout under.
                new ClassSettings().LoadSettingsDataGrid(grdCheck.Columns.ToList(), 109, false);
                grdCheck.Focus();
                int firstIndx = 1;
                // The search stops before the last column, and index 1 is used when no column
                // shows at display position 1.
                for (int i = 0; i < grdCheck.Columns.Count - 1; i++)
                {
                    if (grdCheck.Columns[i].DisplayIndex == 1)
                    {
                        firstIndx = i;
                    }
                }
                // Items[0] exists because Load always leaves at least one row; if Load failed
                // early the exception is logged here.
                grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.Items[0], grdCheck.Columns[firstIndx]);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion  winChecksDocumnet_Loaded

        #region dtpDate_Loaded
        /// <summary>
        /// Focuses the date picker as soon as its cell editor loads so typing goes straight into
        /// it.
        /// </summary>
        private void dtpDate_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender != null)
                    (sender as AsanControls.AsanDatePicker).Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion dtpDate_Loaded

        #region cmbBank_KeyDown
        /// <summary>
        /// Up and Down step through the bank list one entry at a time and stop at either end;
        /// marking the key handled keeps it from reaching the grid.
        /// </summary>
        private void cmbBank_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Key == Key.Down) && ((sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1))
                {
                    (sender as ComboBox).SelectedIndex++;
                    e.Handled = true;
                }
                else if ((e.Key == Key.Up) && ((sender as ComboBox).SelectedIndex > 0))
                {
                    (sender as ComboBox).SelectedIndex--;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion cmbBank_KeyDown

        /// <summary>
        /// Validates a serial or RowID when its cell edit ends. A serial found under setting 1440
        /// is rejected and blanked, and it triggers the duplicate purge in AddCheckToList; a serial
        /// found without that gate only warns; a RowID found under setting 1441 is blanked; a
        /// serial repeated on this sheet only warns.
        /// </summary>
        private void grdCheck_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                #region SerialChequeChanged
                if (e.Column == colSerialCheck)
                {
                    // The blanking targets the grid's selected row, which is the row being edited
                    // in normal use.
                    if (SettingCkequeSerialExistNoSave((e.Row.Item as SharedDLL.DocumentEngine.csListCheckDocument).SerialID))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره قبلا ثبت گردیده است. سیستم اجازه ثبت چک با شماره سریال تکراری را نمی دهد"), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        IsSerialChequRepeat = true;
                        (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).SerialID = "";
                    }

                    // This check ignores setting 1440, so with that setting off a saved serial
                    // still warns but stays in the row.
                    if (SettingCkequeSerialExist((e.Row.Item as SharedDLL.DocumentEngine.csListCheckDocument).SerialID))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره قبلا ثبت گردیده است"), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }

                }
                #endregion SerialChequeChanged

                #region RowIDChanged
                if (e.Column == colRowID)
                {

                    // A rejected RowID is cleared on the edited row itself.
                    if (SettingCkequeRowIdExist((e.Row.Item as SharedDLL.DocumentEngine.csListCheckDocument).RowID))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این پشت نمره قبلا ثبت گردیده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        (e.Row.Item as SharedDLL.DocumentEngine.csListCheckDocument).RowID = "";
                    }
                    
                }
                #endregion RowIDChanged

                #region Serial
                if ((grdCheck.SelectedItem != null) && (e.Column == colSerialCheck))
                {
                    // Other rows are found by their Row number, which grdCheck_LoadingRow keeps
                    // unique; the match is only reported, the serial is kept.
                    if ((grdCheck.ItemsSource as List<SharedDLL.DocumentEngine.csListCheckDocument>).Where(w => w.Row != (e.Row.Item as SharedDLL.DocumentEngine.csListCheckDocument).Row && w.SerialID == (e.Row.Item as SharedDLL.DocumentEngine.csListCheckDocument).SerialID).Any())
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                #endregion Serial
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region grdCheck_LoadingRow
        /// <summary>
        /// Numbers each row by its position, e.g. the third row gets Row 3. Rows are regenerated
        /// after every UpdateLayoutDataGrid, so numbers close up after a deletion.
        /// </summary>
        private void grdCheck_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                (e.Row.Item as SharedDLL.DocumentEngine.csListCheckDocument).Row = e.Row.GetIndex() + 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion grdCheck_LoadingRow

        #region Expander_Collapsed_1
        /// <summary>
        /// Saves the column layout under key 109 when the expander collapses, so
        /// winChecksDocumnet_Loaded can restore it next time.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new ClassSettings().SaveSettingsDataGrid(grdCheck.Columns.ToList(), 109);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion Expander_Collapsed_1

        /// <summary>
        /// Runs the final copy to the caller's list once the window has closed, whatever way it was
        /// closed.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                AddCheckToList();
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the chosen state's title and object into the selected row when the drop-down
        /// closes; cmbCheckState_SelectionChanged does the same on each selection.
        /// </summary>
        private void cmbCheckState_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).CheckStateTitle = ((sender as ComboBox).SelectedItem as csComboCash).cashname;
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedCheckState = (sender as ComboBox).SelectedItem as csComboCash;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keeps the row's state title and object in step with keyboard changes made without
        /// closing the drop-down.
        /// </summary>
        private void cmbCheckState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).CheckStateTitle = ((sender as ComboBox).SelectedItem as csComboCash).cashname;
                    (grdCheck.SelectedItem as SharedDLL.DocumentEngine.csListCheckDocument).selectedCheckState = (sender as ComboBox).SelectedItem as csComboCash;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
