/*
 * Provides a cheque grid for an opening document, working on the cheque list of the ucReceive
 * control passed in. Load copies that control's lstSaveCheck into lstItemGrid and binds it to
 * grdCheck, or adds one placeholder row when there is nothing to show. The user fills rows in the
 * grid; BeginningEdit pre-fills fields of the last row from the row above, and Enter or btnNew
 * append a row only once the last row is complete. Because lstItemGrid is a plain List, every add
 * or remove detaches the grid through UpdateLayoutDataGrid and then reassigns ItemsSource. Save
 * sends the complete rows to the document engine and closes the control, while Close copies
 * complete rows back into the shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using DataBase;
using SharedDLL.fld_ControlClass.fld_Bank;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using System.Data;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcListChequeDocument.xaml
    /// </summary>
    public partial class UcListChequeDocument : UserControl
    {
        /// <summary>
        /// Owner of the shared cheque list; rows are read from and written back to its
        /// lstSaveCheck, so both lists hold the same row objects.
        /// </summary>
        ucReceive Receive;

        /// <summary>
        /// Bank items from LoadComboBoxes, whose Tag holds the bank id converted in Load.
        /// </summary>
        List<ComboBoxItem> lstComboBank = new List<ComboBoxItem>();
        /// <summary>
        /// Bank choices handed to each row as ListComboBankName; one list instance is shared by
        /// every row.
        /// </summary>
        List<csComboBank> lstBank = new List<csComboBank>();
        csListCheckDocument selectedItem = new csListCheckDocument();
        /// <summary>
        /// Backing list of grdCheck. It raises no change notifications, so callers rebind the grid
        /// after changing it.
        /// </summary>
        List<csListCheckDocument> lstItemGrid = new List<csListCheckDocument>();
        /// <summary>
        /// When true, selecting a row checks the database and may lock the grid against edits.
        /// </summary>
        bool Edit = false;
        /// <summary>
        /// Report mode: the grid is read-only, and adding or deleting rows is skipped.
        /// </summary>
        bool isReport = false;
        /// <summary>
        /// Index of the last row moved to by Load, AddChekRow or GoToNextCell.
        /// </summary>
        public int SelectedIndex = -1;
        csLanguageManage Lang = new csLanguageManage();





        public UcListChequeDocument(ucReceive _receive)
        {
            InitializeComponent();
            // Runs before the try block, so an exception from the language conversion is not
            // passed to ClassExceptions.
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                // This constructor leaves Edit and isReport false, so rows stay editable and are
                // never looked up in the database.
                Receive = _receive;
                Load();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        public UcListChequeDocument(bool _edit, ucReceive _receive, bool _isReport = false)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                Receive = _receive;
                Edit = _edit;
                isReport = _isReport;
                // The grid is made read-only before Load, so report mode never shows an editable
                // grid.
                if (isReport)
                {
                    grdCheck.IsReadOnly = true;
                }
                Load();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        void Load()
        {
            try
            {
                // Copies the main window's font so the control matches the host window.
                this.FontFamily = global::Design.Classes.StaticVariable.mainWindows.FontFamily;
                this.FontSize = global::Design.Classes.StaticVariable.mainWindows.FontSize;

                lstComboBank = new LoadComboBoxes().LoadAllBank().ToList();
                foreach (var item in lstComboBank)
                {
                    // The third bank argument is left empty; only the id and name come from the
                    // combo item.
                    lstBank.Add(new csComboBank(Convert.ToInt32(item.Tag), item.Content.ToString(), ""));
                }

                // Items.Clear is only valid while ItemsSource is unset, which is why it runs
                // before the grid is bound.
                grdCheck.Items.Clear();
                foreach (var item in Receive.lstSaveCheck)
                {
                    // Rows are added by reference, so later grid edits change the same objects
                    // held in Receive.lstSaveCheck.
                    lstItemGrid.Add(item);
                }
                grdCheck.ItemsSource = lstItemGrid;

                // Fills the average-date and total labels for the rows already saved.
                if (Receive.lstSaveCheck.Count > 0) AddRasAndSumAmount();

                // With no saved cheques, one placeholder row is added so the grid always has a row
                // to edit.
                if (lstItemGrid.Count == 0)
                {
                    csListCheckDocument item1 = new csListCheckDocument();
                    lblAmounSum.Content = "0";
                    lblRas.Content = "";

                    // SerialID "0" keeps this placeholder out of Save, Close and the add-row
                    // checks until a real serial is typed.
                    item1.Row = 1;
                    item1.RowID = "0";
                    item1.checking = "0";
                    item1.CalendarDate = DateTime.Now;
                    item1.SerialID = "0";
                    item1.ListComboBankName = lstBank;
                    if (grdCheck.Items.Count > 0)
                    {
                        item1.CalendarDate = (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).CalendarDate;
                        item1.Amount = (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount;
                    }
                    lstItemGrid.Add(item1);

                    // Detaches the grid so that the row just added to lstItemGrid appears when
                    // ItemsSource is set again.
                    UpdateLayoutDataGrid();
                    grdCheck.ItemsSource = lstItemGrid;
                    if (grdCheck.SelectedIndex == -1) grdCheck.SelectedIndex = 0;
                }
                else
                {
                    // With saved rows, the last one is selected so entry continues at the end.
                    SelectedIndex = grdCheck.Items.Count - 1;
                    grdCheck.SelectedIndex = SelectedIndex;
                }



            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }



        /// <summary>
        /// Copies the chosen bank into the grid's selected row when the dropdown closes. If no grid
        /// row is selected, the cast fails and ClassExceptions receives the exception.
        /// </summary>
        private void cmbBank_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {

                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdCheck.SelectedItem as csListCheckDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdCheck.SelectedItem as csListCheckDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;
                    (grdCheck.SelectedItem as csListCheckDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }


        /// <summary>
        /// Only rows with a serial other than empty or "0", a positive BankID and a positive Amount
        /// are saved; if none qualify, nothing happens. This filter differs from the completeness
        /// check used elsewhere, which tests BankName instead of BankID.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var thisList = (grdCheck.ItemsSource as List<csListCheckDocument>).Where(w => w.SerialID != null && w.SerialID != "" && w.SerialID != "0" && w.BankID > 0 && w.Amount > 0).ToList();
                if (thisList.Count > 0)
                {
                    // On a true result the grid is detached and the control is closed through the
                    // main window; on false the grid stays as it is.
                    var result = new InsertEditDeleteBeginingDocument().SaveBeginingDocumentChequeCustomer(thisList);
                    if (result)
                    {
                        grdCheck.ItemsSource = null;
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Appends a row only when the last row has a serial (not empty, not "0"), an amount other
        /// than "0", a date and a bank name. This same completeness check is repeated in
        /// GoToNextCell, btnDelete_Click and AddCheckToList.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // On an empty grid a blank row is added first; the count-of-one branch then finds
                // it incomplete and returns, so only one row results.
                if (grdCheck.Items.Count == 0)
                    AddChekRow();
                if (grdCheck.Items.Count == 1)
                {
                    if ((grdCheck.Items[0] as csListCheckDocument).SerialID != "" && (grdCheck.Items[0] as csListCheckDocument).SerialID != "0" &&
                (grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "" && (grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "0" &&
                (grdCheck.Items[0] as csListCheckDocument).CalendarDate != null && (grdCheck.Items[0] as csListCheckDocument).BankName != null)
                    {
                        AddChekRow();
                    }
                    else
                    {
                        return;
                    }
                }
                else if (grdCheck.Items.Count == 0)
                {
                    return;
                }
                else if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "" && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "0" &&
                (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "" && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "0" &&
                (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).CalendarDate != null && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).BankName != null)
                {
                    AddChekRow();
                }
                else
                {
                    return;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Only moves completed rows into the shared list; nothing in this handler closes the
        /// control.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                AddCheckToList();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Shows the amount-weighted date from CalculateRas over lstItemGrid and the total of all
        /// amounts in the grid, using N0 format and leaving the total label empty when it is not
        /// positive.
        /// </summary>
        public void AddRasAndSumAmount()
        {
            try
            {
                if (lstItemGrid.Count > 0)
                {
                    decimal SumPrice = 0;
                    var dateNow = DateTime.Now;
                    DateTime dateRas = CalculateRas(lstItemGrid, dateNow, out SumPrice);
                    // An empty list cannot reach here, so the label shows a computed date rather
                    // than the default DateTime.
                    lblRas.Content = dateRas.ToString("yyyy/MM/dd");
                    decimal amonut = 0;
                    foreach (var item in grdCheck.ItemsSource)
                    {
                        amonut += (item as csListCheckDocument).Amount;
                    }
                    lblAmounSum.Content = amonut > 0 ? amonut.ToString("N0") : "";


                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

        }

        /// <summary>
        /// Returns today plus the amount-weighted average number of days until the cheques fall
        /// due, and passes the total amount out through SumPriceRas. Example: 100 due in 10 days
        /// and 300 due in 30 days give (1000 + 9000) / 400 = 25, so the result is today + 25 days
        /// and the total is 400.
        /// </summary>
        public DateTime CalculateRas(List<csListCheckDocument> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            // Stays at the default DateTime if the list is empty, Remain is negative or an
            // exception occurs.
            DateTime CalendarDate = new DateTime();

            SumPriceRas = 0;
            try
            {
                if (_lstSaveCheck.Count > 0)
                {
                    int[] MoneyPresent = new int[_lstSaveCheck.Count];
                    decimal[] MoneyPrice = new decimal[_lstSaveCheck.Count];

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Days are counted from the start of today, so a cheque dated today counts
                        // as 0.
                        var timeSpan = _lstSaveCheck[i].CalendarDate.Subtract(dateNow.Date);
                        // Overdue cheques count as 0 days, so they pull the average toward today
                        // but never before it.
                        if (timeSpan.Days < 0)
                            MoneyPresent[i] = 0;
                        else
                            MoneyPresent[i] = Convert.ToInt32(timeSpan.Days);

                        MoneyPrice[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal TimeForPrices = 0;
                    decimal SumPrices = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TimeForPrices += MoneyPresent[i] * MoneyPrice[i];
                        SumPrices += MoneyPrice[i];
                    }

                    decimal Remain = 0;
                    // Guards the division; if every cheque is due today or overdue, Remain is 0
                    // and the result is today.
                    if (SumPrices != 0 && TimeForPrices != 0)
                        Remain = TimeForPrices / SumPrices;

                    SumPriceRas = SumPrices;
                    // Convert.ToInt32 rounds half to even, so an average of 2.5 days becomes 2 and
                    // 3.5 becomes 4.
                    int count = Convert.ToInt32(Remain);
                    if (Remain >= 0)
                    {
                        // Adds the days to DateTime.Now rather than to dateNow, so the time of day
                        // comes from the moment of this call.
                        CalendarDate = DateTime.Now.AddDays(count);
                    }
                    else
                    {
                        // A negative average can only come from negative amounts; in that case the
                        // total is reported as 0 and the date stays at its default.
                        SumPriceRas = 0;
                    }
                }


            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return CalendarDate;
        }



        /// <summary>
        /// Deletes the selected row only when it passes the completeness check, the grid is not
        /// read-only and the control is not in report mode.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCheck.SelectedIndex != -1 && !isReport)
                {
                    var thischk = grdCheck.SelectedItem as csListCheckDocument;
                    if (thischk.SerialID != "" && thischk.SerialID != "0" &&
                        thischk.Amount.ToString() != "" && thischk.Amount.ToString() != "0"
                        && thischk.CalendarDate != null && thischk.BankName != null && !grdCheck.IsReadOnly)
                    {
                        // Both removals read grdCheck.SelectedItem, so they must run before
                        // UpdateLayoutDataGrid detaches the source and clears the selection.
                        lstItemGrid.Remove(grdCheck.SelectedItem as csListCheckDocument);
                        Receive.lstSaveCheck.Remove(grdCheck.SelectedItem as csListCheckDocument);
                        UpdateLayoutDataGrid();
                        grdCheck.ItemsSource = lstItemGrid;
                        // Recomputes the date and total without the removed cheque.
                        AddRasAndSumAmount();
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Appends a blank row and opens it for editing at column 1. In report mode it does
        /// nothing.
        /// </summary>
        private void AddChekRow()
        {
            try
            {
                if (!isReport)
                {
                    csListCheckDocument item1 = new csListCheckDocument();

                    item1.RowID = "";
                    item1.checking = "";

                    item1.SerialID = "";
                    item1.CalendarDate = DateTime.Now;
                    // Row is not set here; grdCheck_LoadingRow numbers the row when the grid
                    // creates it.
                    item1.ListComboBankName = lstBank;
                    lstItemGrid.Add(item1);


                    // The grid is detached before rebinding so that the plain List change becomes
                    // visible.
                    UpdateLayoutDataGrid();

                    grdCheck.ItemsSource = lstItemGrid;

                    grdCheck.CommitEdit();
                    grdCheck.Focus();
                    // Columns[1] is chosen by collection position, while grdCheck_BeginningEdit
                    // switches on DisplayIndex; these agree only while the columns keep their XAML
                    // order.
                    grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.Items[grdCheck.Items.Count - 1], grdCheck.Columns[1]);
                    if (grdCheck.Items.Count == 1) grdCheck.SelectedIndex = 0;
                    else grdCheck.SelectedIndex = SelectedIndex = grdCheck.Items.Count - 1;
                    // Starting the edit fires grdCheck_BeginningEdit, which on column 1 sets
                    // SerialID to the previous row's serial plus one when that serial is numeric.
                    grdCheck.BeginEdit();
                    AddRasAndSumAmount();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Copies every complete row from the grid into Receive.lstSaveCheck. Rows that IndexOf
        /// already finds are skipped, so closing twice does not duplicate them.
        /// </summary>
        private void AddCheckToList()
        {
            try
            {
                foreach (var item in grdCheck.ItemsSource)
                {
                    if ((item as csListCheckDocument).SerialID != "" && (item as csListCheckDocument).SerialID != "0" && (item as csListCheckDocument).Amount.ToString() != "" && (item as csListCheckDocument).Amount.ToString() != "0" && (item as csListCheckDocument).CalendarDate != null && (item as csListCheckDocument).BankName != null)
                    {
                        int index = Receive.lstSaveCheck.IndexOf(item as csListCheckDocument);
                        if (index == -1)
                            Receive.lstSaveCheck.Add(item as csListCheckDocument);

                        // Runs once for each complete row; the final pass shows the same result as
                        // a single call would.
                        AddRasAndSumAmount();


                    }
                }


            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Same bank copy as cmbBank_DropDownClosed_1, run on every selection change so that
        /// arrow-key changes also reach the row.
        /// </summary>
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdCheck.SelectedItem as csListCheckDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdCheck.SelectedItem as csListCheckDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;

                    (grdCheck.SelectedItem as csListCheckDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }




        /// <summary>
        /// Handles Enter. On the second-to-last column by DisplayIndex, it appends a row when the
        /// current row is the last and complete. On any other column it moves one column to the
        /// right in the Columns list.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdCheck.SelectedItem != null && grdCheck.CurrentCell != null)
                {
                    int indexcolumn = grdCheck.CurrentCell.Column.DisplayIndex;

                    // The last column does not take part in Enter navigation. On a grid with N
                    // columns, Enter at display index N-2 ends the row.
                    if (indexcolumn == grdCheck.Columns.Count - 2)
                    {
                        // Enter at the end of a row that is not the last one does nothing; only
                        // the last row can grow the grid.
                        if (grdCheck.SelectedIndex + 1 == grdCheck.Items.Count)
                        {
                            SelectedIndex = grdCheck.SelectedIndex;

                            if (grdCheck.Items.Count == 1)
                            {
                                if ((grdCheck.Items[0] as csListCheckDocument).SerialID != "" && (grdCheck.Items[0] as csListCheckDocument).SerialID != "0" &&
                            (grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "" && (grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "0" &&
                            (grdCheck.Items[0] as csListCheckDocument).CalendarDate != null && (grdCheck.Items[0] as csListCheckDocument).BankName != null)
                                {
                                    AddChekRow();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "" && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "0" &&
                            (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "" && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "0" &&
                            (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).CalendarDate != null && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).BankName != null)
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
                    else
                    {
                        // Deferred through the dispatcher so the move runs after the current key
                        // and edit processing finish; a direct change could be undone by the
                        // grid's own handling.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdCheck.Focus();
                        // Uses a display index to pick a column from the Columns collection, so
                        // this assumes the columns have not been reordered.
                        grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.CurrentItem, grdCheck.Columns[indexcolumn + 1]);
                        grdCheck.BeginEdit();
                    }));
                    }
                }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Replaces the grid's default key handling for Enter, for the arrows while in a cell, and
        /// for numpad plus.
        /// </summary>
        private void grdCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    // Marked handled so the grid does not also move down a row.
                    e.Handled = true;
                }
                else if (e.Key == Key.Right && grdCheck.CurrentCell.Column.DisplayIndex > 0)
                {
                    int index = grdCheck.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdCheck.Focus();
                        grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.CurrentItem, grdCheck.Columns[index]);
                        grdCheck.BeginEdit();
                    }));

                }
                else if (e.Key == Key.Left && grdCheck.CurrentCell.Column.DisplayIndex < 8)
                {
                    int index = grdCheck.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdCheck.Focus();
                        grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.CurrentItem, grdCheck.Columns[index]);
                        grdCheck.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Add && grdCheck.CurrentCell.Column == colAmount)
                {
                    (grdCheck.CurrentCell.Item as csListCheckDocument).Amount = (grdCheck.CurrentCell.Item as csListCheckDocument).Amount * 1000;
                    (grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item) as TextBox).SelectionStart = (grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item) as TextBox).ToString().Length;
                    // Marked handled so the plus sign is not typed into the cell.
                    e.Handled = true;
                }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// When a cell of the last row starts editing, its value is filled from the second-to-last row, which
        /// speeds up entering a run of similar cheques. This only happens when there are at least
        /// two rows. The numbers in the switch are column display indexes, so reordering the
        /// columns in the XAML changes which field gets copied.
        /// </summary>
        private void grdCheck_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (grdCheck.Items.Count > 1 && grdCheck.CurrentItem == grdCheck.Items[grdCheck.Items.Count - 1])
                {
                    switch (grdCheck.CurrentCell.Column.DisplayIndex)
                    {
                        // Example: if the row above has serial "1005", this cell becomes "1006"; a
                        // non-numeric serial leaves the cell unchanged. The value is replaced each
                        // time editing begins on this cell.
                        case 1:
                            long newNumber;
                            if (long.TryParse((grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).SerialID, out newNumber))
                            {
                                (grdCheck.CurrentItem as csListCheckDocument).SerialID = (newNumber + 1).ToString();
                            }
                            break;
                        // RowID increases by one from the row above in the same way as the serial.
                        case 2:
                            long newRowid;
                            if (long.TryParse((grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).RowID, out newRowid))
                            {
                                (grdCheck.CurrentItem as csListCheckDocument).RowID = (newRowid + 1).ToString();
                            }
                            break;
                        case 3:
                            (grdCheck.CurrentItem as csListCheckDocument).checking = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).checking;
                            break;
                        case 4:
                            (grdCheck.CurrentItem as csListCheckDocument).CalendarDate = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).CalendarDate;

                            break;
                        // The bank id, name and selected combo item are copied together so the row
                        // stays consistent with what the combo shows.
                        case 5:
                            (grdCheck.CurrentItem as csListCheckDocument).BankName = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).BankName;
                            (grdCheck.CurrentItem as csListCheckDocument).BankID = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).BankID;
                            (grdCheck.CurrentItem as csListCheckDocument).selectedBank = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).selectedBank;
                            break;
                        case 6:
                            (grdCheck.CurrentItem as csListCheckDocument).BranchName = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).BranchName;
                            break;
                        case 7:
                            (grdCheck.CurrentItem as csListCheckDocument).Amount = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).Amount;
                            break;
                        case 8:
                            (grdCheck.CurrentItem as csListCheckDocument).Description = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).Description;
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// In edit mode, locks the whole grid while the selected row is a stored cheque that the
        /// database marks as already processed.
        /// </summary>
        private void grdCheck_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (Edit && !isReport)
                {
                    if(grdCheck.SelectedItem != null)
                    {
                        // A CheckID of 0 marks a row that was never stored, so it stays editable
                        // without a database lookup.
                        if ((grdCheck.SelectedItem as csListCheckDocument).CheckID != 0)
                        {
                            // Only checks not marked as recycled (Check_Recycle null or false) are
                            // considered; a missing check leaves the grid editable.
                            var thisCheck = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Checks.Where
                                (w => w.Check_ID == (grdCheck.SelectedItem as csListCheckDocument).CheckID && (w.Check_Recycle == null || w.Check_Recycle == false)).FirstOrDefault();

                            // Any Check_ReferID other than 20 locks the grid. Read-only applies to
                            // the whole grid, not just this row, until a selection clears it.
                            if (thisCheck != null && thisCheck.Check_ReferID != 20)
                            {
                                grdCheck.IsReadOnly = true;
                                lblError.Content = Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotEdited", "علمیات روی این چک انجام شده و قابل ویرایش نمی باشد");
                                grdCheck.ToolTip = Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotEdited", "علمیات روی این چک انجام شده و قابل ویرایش نمی باشد");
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
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Pushes any pending cell value into its row, ends a row edit still open, then unbinds the
        /// grid. Callers must set ItemsSource again afterwards.
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            grdCheck.CommitEdit();
            grdCheck.CancelEdit();
            grdCheck.ItemsSource = null;

        }
        /// <summary>
        /// Opens the bank list as soon as the combo appears in an editing cell, so the user can
        /// choose with the keyboard at once.
        /// </summary>
        private void cmbBank_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
                (sender as ComboBox).Focus();

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Load leaves at least one row in the grid when it succeeds, so Items[0] exists here;
        /// otherwise the exception goes to ClassExceptions.
        /// </summary>
        private void winChecksDocumnet_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                grdCheck.Focus();
                grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.Items[0], grdCheck.Columns[0]);

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void dtpDate_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts focus in the date picker as soon as the date cell enters edit mode.
            if (sender != null) (sender as AsanControls.AsanDatePicker).Focus();
        }

        /// <summary>
        /// Up and Down change the selection while the list stays open; at the first or last item
        /// the key is left to the combo's default handling.
        /// </summary>
        private void cmbBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
            {
                (sender as ComboBox).SelectedIndex++;
                e.Handled = true;
            }
            else if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
            {
                (sender as ComboBox).SelectedIndex--;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Warns when the serial of the edited row matches the serial of another row in this grid.
        /// The edit is kept either way; only a message is shown.
        /// </summary>
        private void grdCheck_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {

                if (grdCheck.SelectedItem != null && e.Column == colSerialCheck)
                {
                    // Row numbers identify the edited row so it is not compared with itself.
                    // Example: rows 1 to 3, with row 2 set to row 3's serial, triggers the
                    // message.
                    if ((grdCheck.ItemsSource as List<csListCheckDocument>).Where(w => w.Row != (e.Row.Item as csListCheckDocument).Row &&
                    w.SerialID == (e.Row.Item as csListCheckDocument).SerialID).Any())
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Numbers each row from 1 in display order each time the grid creates it; this keeps Row
        /// current after every rebind.
        /// </summary>
        private void grdCheck_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csListCheckDocument).Row = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Removes the selected row from the bound list (lstItemGrid). When only one row is left,
        /// it is replaced with a blank row so the grid is never empty. Unlike btnDelete_Click, it
        /// leaves Receive.lstSaveCheck and the totals as they are and has no completeness check.
        /// </summary>
        void DeleteRow()
        {
            try
            {
                if (isReport || grdCheck.IsReadOnly) return;
                var list = grdCheck.ItemsSource as List<csListCheckDocument>;
                if (grdCheck.SelectedIndex > -1 && grdCheck.Items.Count == 1)
                {
                    grdCheck.CancelEdit();
                    // The index comes from the grid, which matches the list because the list is
                    // the grid's own ItemsSource.
                    list.Remove(list[grdCheck.SelectedIndex]);
                    csListCheckDocument item1 = new csListCheckDocument();
                    item1.SerialID = "";
                    item1.CalendarDate = DateTime.Now;
                    item1.ListComboBankName = lstBank;
                    grdCheck.CancelEdit();
                    grdCheck.ItemsSource = null;
                    list.Add(item1);
                    grdCheck.ItemsSource = list;
                }
                else if (grdCheck.SelectedIndex > -1 && grdCheck.Items.Count > 1)
                {
                    grdCheck.CancelEdit();

                    list.Remove(list[grdCheck.SelectedIndex]);
                    grdCheck.CancelEdit();
                    grdCheck.ItemsSource = null;

                    grdCheck.ItemsSource = list;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Context-menu delete; DeleteRow does nothing in report mode or while the grid is
        /// read-only.
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
