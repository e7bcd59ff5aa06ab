/*
 * Runs a WPF window where the user enters borrowed cheques into the grid grdCheck and saves them
 * for a customer picked in cmbPersonName. Load fills lstBank and lstComboCheckState once, and
 * every row points at those same two lists as its combo sources. lstItemGrid is the list behind
 * the grid: each add or delete changes it, then calls UpdateLayoutDataGrid and reassigns it to
 * ItemsSource so the grid rebinds. The key handlers walk the cursor across cells and add a row
 * only when the last row is complete, and BeginningEdit fills empty cells from the previous row.
 * After each change AddRasAndSumAmount recomputes the total and the weighted due date through
 * CalculateRas, and btnSave stores each row that has no duplicate in the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using AsanControls;

using System.Data.Linq;
using System.Data.SqlClient;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.classes;

using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Account;
using System.Windows.Controls.Primitives;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DatabaseContext;
using System.Windows.Media;
using System.Windows.Input;
using System.ComponentModel;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_BorrowCheque;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winBorrowedCheque.xaml
    /// </summary>
    public partial class winBorrowedCheque : Window
    {
        /// <summary>
        /// Supplies the shown message texts. ChangLanguage takes a resource key plus the Persian
        /// default text to use.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public object frmPass = null;

        /// <summary>
        /// Raw bank items from LoadAllBank. Only Load reads them, to build lstBank.
        /// </summary>
        List<System.Windows.Controls.ComboBoxItem> lstComboBank = new List<System.Windows.Controls.ComboBoxItem>();
        /// <summary>
        /// The list grdCheck shows after every rebind. Rows are added to and removed from this
        /// list, never from the grid's Items, and the grid only reflects a change once ItemsSource
        /// is set to this list again.
        /// </summary>
        List<csListCheckDocument> lstItemGrid = new List<csListCheckDocument>();
        /// <summary>
        /// One shared instance is assigned to each row's ListComboBankName, so all rows offer the
        /// same bank choices.
        /// </summary>
        List<csComboBank> lstBank = new List<csComboBank>();
        /// <summary>
        /// Cheque states built from Get_CheckState. Like lstBank, the same instance is handed to
        /// every row.
        /// </summary>
        List<csComboCash> lstComboCheckState = new List<csComboCash>();

        /// <summary>
        /// Index of the last row, recorded by AddChekRow and GoToNextCell. It stays -1 until one of
        /// them runs.
        /// </summary>
        public int SelectedIndex = -1;

        /// <summary>
        /// Base date for CalculateRas. It gets its value when the window object is created.
        /// </summary>
        private DateTime? dateRas = DateTime.Now;
        /// <summary>
        /// -1 until cmbPersonName_SelectionChanged runs with a chosen customer. After that it holds
        /// that customer's Customer_Coding, or 0.
        /// </summary>
        public long Customer = -1;
        /// <summary>
        /// While this is null, cmbPersonName_DropDownOpened resets the customer search each time
        /// the list opens.
        /// </summary>
        private int? customerIdPass = null;
      

        /// <summary>
        /// Load must run after InitializeComponent, because it uses grdCheck and the labels that
        /// InitializeComponent creates.
        /// </summary>
        public winBorrowedCheque()
        {
           
            
            InitializeComponent();
            
            // Loads the combo sources and puts the first row into the grid.
            Load();
        }

        /// <summary>
        /// Builds the shared bank and cheque-state lists, then binds the grid to a single starting
        /// row and selects it. Any exception goes to ClassExceptions.exeption, and the window still
        /// opens with whatever was loaded up to that point.
        /// </summary>
        private void Load()
        {
            try
            {
                // The font is copied from the main window. If that fails, for example when the
                // main window is not set, the exception is ignored and the window keeps its
                // default font.
                try
                {
                    FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                    FontSize = Classes.StaticVariable.mainWindows.FontSize;
                }
                catch (Exception)
                {
                }
                // The bank Tag must convert to an int, and the check-state Tag must parse as an
                // int.
                lstComboBank = new LoadComboBoxes().LoadAllBank().ToList();
                // Each bank becomes a csComboBank made of the numeric Tag, the displayed Content
                // and an empty third value.
                foreach (ComboBoxItem item in lstComboBank)
                {
                    lstBank.Add(new csComboBank(Convert.ToInt32(item.Tag), (item.Content).ToString(), ""));
                }

                // Cheque states come from Get_CheckState. Each Tag is parsed as an int id, paired
                // with its text.
                List<System.Windows.Controls.ComboBoxItem> lstStateCheck = new LoadComboBoxes().Get_CheckState();
                foreach (ComboBoxItem item in lstStateCheck)
                {
                    lstComboCheckState.Add(new csComboCash(int.Parse(item.Tag.ToString()), item.Content.ToString()));
                }
                AddRasAndSumAmount();
                // lstItemGrid is always empty at this point, so the window always opens with one
                // sample row whose serial, back number and account are "0".
                if (lstItemGrid.Count == 0)
                {
                    csListCheckDocument itemDocument = new csListCheckDocument();
                    // Clears the total and the head date label before the first row is bound.
                    lblAmounSum.Content = "0";
                    lblRas.Content = "";
                    // Row is set to 1 here, but grdCheck_LoadingRow overwrites it from the row
                    // index once the row is shown.
                    itemDocument.Row = 1;
                    itemDocument.RowID = "0";
                    itemDocument.checking = "0";
                    itemDocument.CalendarDate = DateTime.Now;
                    itemDocument.SerialID = "0";
                    itemDocument.ListComboBankName = lstBank;
                    itemDocument.ListCombo_CheckState = lstComboCheckState;

                    if (grdCheck.Items.Count > 0)
                    {
                        itemDocument.CalendarDate = (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).CalendarDate;
                        itemDocument.Amount = (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount;
                    }
                    lstItemGrid.Add(itemDocument);
                    // Detaches the grid first so that the assignment on the next line makes it
                    // pick up the new row.
                    UpdateLayoutDataGrid();
                    grdCheck.ItemsSource = lstItemGrid;

                    // Selects the only row so that the key handlers, which read SelectedItem, have
                    // a row to work on.
                    if (grdCheck.SelectedIndex == -1)
                        grdCheck.SelectedIndex = 0;
                }
                else
                {


                    // The last row is selected so the user continues at the end of the list.
                    SelectedIndex = grdCheck.Items.Count - 1;
                    grdCheck.SelectedIndex = SelectedIndex;
                }

                


            }
            catch (Exception ex)
            {
                // Errors are reported through ClassExceptions.exeption rather than thrown, so a
                // failed load does not stop the window from opening.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the grid rows one at a time for the customer in CustomerFrm.CustomerCode. On full
        /// success it shows a message and closes the window. On partial success it keeps only the
        /// rows that were not saved. If nothing was saved the grid is left as it is.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            ClassSettings clsSetting = new ClassSettings();
            try
            {
                List<csListCheckDocument> savedRows = new List<csListCheckDocument>();
                // A copy of the bound list, used only for its count when the results are compared.
                // The loop below reads the live ItemsSource.
                List<csListCheckDocument> _lstSaveCheck = (grdCheck.ItemsSource as List<csListCheckDocument>).ToList();


                if (_lstSaveCheck != null || _lstSaveCheck.Count > 0)
                {

                    SettingsGeneral SearchPOSCheck = clsSetting.GetGeneralSetting(1440);
                    SettingsGeneral UsePOSCheck = clsSetting.GetGeneralSetting(1441);

                    if (SearchPOSCheck != null || UsePOSCheck != null)
                    {
                        List<BorrowCheque> BorrowedChequeAll = new RepositoryService().GetAllBorrowedCheque().ToList();
                    }

                    {
                        // Rows are taken in grid order, so a duplicate message refers to rows in
                        // the order the user sees them.
                        foreach (var item in grdCheck.ItemsSource as List<csListCheckDocument>)
                        {
                            // Each row gets its own data context, so rows are saved one by one and
                            // not inside a single transaction.
                            using (AccountingDataContextDataContext dc = (new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext))
                            {
                                // A stored cheque counts as a duplicate when either its serial or
                                // its back number matches. Rows whose Recycle flag is false or
                                // null are treated as live.
                                bool CheckExist = dc.BorrowCheques.Any(a => (a.BorrowCheque_SerialId == item.SerialID || a.BorrowCheque_RowID == item.RowID)
                                                                        && (a.BorrowCheque_Recycle == false || a.BorrowCheque_Recycle == null));

                                if (CheckExist)
                                {
                                	csAsanMessageBox.Show("امکان ذخیره با پشت نمره و سریال تکراری وجود ندارد.", "", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                                    // A duplicate row is skipped, but the loop goes on saving the
                                    // other rows.
                                    continue;
                                }

                                // savedRows collects the saved rows. The success message and Close
                                // only follow when every row was saved; otherwise the saved rows
                                // leave the grid, so only unsaved rows stay.
                                if (new csBorrowChequesManager().SaveBorrowedCheques(dc, SharedClassStatic.USID, CustomerFrm.CustomerCode.Customer_ID,  item) > 0)
                                {
                                    // Only rows the manager reports as saved, with a result above
                                    // 0, are added here. They are removed from the grid later.
                                    savedRows.Add(item);
                                }
                            }
                        }
                        // Example: with 3 rows and 3 saved, the window closes. With 3 rows and 2
                        // saved, the 2 saved rows are removed and only the remaining row stays in
                        // the grid.
                        if (savedRows.Count > 0 && savedRows.Count == _lstSaveCheck.Count)
                        {
                            csAsanMessageBox.Show("ذخیره با موفقیت انجام شد.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            Close();
                        }
                        else if (savedRows.Count > 0)
                        {
                            // Detach, remove the saved rows, then reassign. This is the same
                            // rebind pattern used everywhere else in the window.
                            UpdateLayoutDataGrid();
                            // RemoveAll matches by object reference, because savedRows holds the
                            // same row objects as lstItemGrid.
                            lstItemGrid.RemoveAll(savedRows.Contains);
                            grdCheck.ItemsSource = lstItemGrid;
                            // The total and the head date are recomputed from the rows that are
                            // left.
                            AddRasAndSumAmount();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from the loop, including from the data context, ends the save at
                // the row where it happened. Rows saved before that stay saved in the database.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds a row only when the last row is complete. It uses the same test as Enter on the
        /// last data column in GoToNextCell.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
				
                // With an empty grid a blank row is added first. The count then becomes 1, and the
                // check below reads that blank row, whose empty serial stops a second row from
                // being added.
                if (grdCheck.Items.Count == 0)
                    AddChekRow();

                // For a single row, Items[0] is also the last row. Both branches test the same
                // fields, just at different indexes.
                if (grdCheck.Items.Count == 1)
                {
                    // A row is complete when its serial is neither "" nor "0", its amount is above
                    // 0, and it has a date and a bank name. The starting row from Load has serial
                    // "0", so it has to be edited before another row can be added.
                    if ((grdCheck.Items[0] as csListCheckDocument).SerialID != "" && (grdCheck.Items[0] as csListCheckDocument).Amount > 0 && (grdCheck.Items[0] as csListCheckDocument).SerialID != "0")
                        if ((grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "")
                            if ((grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "0")
                                if ((grdCheck.Items[0] as csListCheckDocument).CalendarDate != null)
                                    if ((grdCheck.Items[0] as csListCheckDocument).BankName != null)
                                    {
                                        AddChekRow();
                                    }
                                    else
                                        return;
                }
                else if (grdCheck.Items.Count > 0)
                    if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "" && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount > 0 && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "0")
                        if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "")
                            if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "0")
                                if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).CalendarDate != null)
                                    if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).BankName != null)
                                        AddChekRow();
                                    else
                                        return;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Collapsing the expander saves the current grid column settings under the key 109.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DataBase.ClassSettings clsSetting = new DataBase.ClassSettings();
                clsSetting.SaveSettingsDataGrid(grdCheck.Columns.ToList(), 109);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Closes the window and discards any unsaved rows.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends a blank row, rebinds the grid and puts the cursor in edit mode on the new row's
        /// serial cell. It then refreshes the total and the head date.
        /// </summary>
        private void AddChekRow()
        {
            try
            {
                csListCheckDocument itemDocument = new csListCheckDocument();
                // Serial, back number and checking start as empty strings, not null.
                // grdCheck_BeginningEdit only fills a cell whose value is "", so these empty
                // values let it copy from the previous row.
                itemDocument.RowID = "";
                itemDocument.checking = "";
                
                
                itemDocument.SerialID = "";
                // The new row copies the due date of the current row. When no row is current,
                // today's date is used.
                if ((grdCheck.CurrentItem as csListCheckDocument)?.CalendarDate != null)
                {
                    itemDocument.CalendarDate = (grdCheck.CurrentItem as csListCheckDocument).CalendarDate;
                }
                else
                {
                    itemDocument.CalendarDate = DateTime.Now;
                }
                // The new row reuses the shared bank and state lists instead of getting its own
                // copies.
                itemDocument.ListComboBankName = lstBank;
                itemDocument.ListCombo_CheckState = lstComboCheckState;
                // The new row is added to the same list the grid displays. The grid only sees it
                // after UpdateLayoutDataGrid and the reassignment that follow.
                lstItemGrid.Add(itemDocument);
                UpdateLayoutDataGrid();
                grdCheck.ItemsSource = lstItemGrid;
                // The rebind has already ended any pending edit. Committing again here makes sure
                // no edit is still open before the current cell is moved.
                grdCheck.CommitEdit();
                grdCheck.Focus();
                // The cursor moves to display column 1, which is the serial column of the new last
                // row.
                grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.Items[grdCheck.Items.Count - 1], grdCheck.Columns.Where(w => w.DisplayIndex == 1).FirstOrDefault());

                // A single row gets index 0. Otherwise the new last index is stored in both
                // grdCheck and the SelectedIndex field.
                if (grdCheck.Items.Count == 1)
                    grdCheck.SelectedIndex = 0;
                else
                    grdCheck.SelectedIndex = SelectedIndex = grdCheck.Items.Count - 1;

                // Opening the editor on the serial cell triggers grdCheck_BeginningEdit. If the
                // previous row's serial is "1005", the new serial becomes "1006".
                grdCheck.BeginEdit();
                // The new row starts with amount 0, so the total stays the same. The head date can
                // still change, because the row count now differs.
                AddRasAndSumAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Committing, cancelling and then detaching ItemsSource forces the grid to rebind. Callers
        /// reassign lstItemGrid straight afterwards, and that is how added or removed rows show up
        /// in the grid.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            // CommitEdit first writes any value being typed into its row object. CancelEdit then
            // closes the remaining edit state before ItemsSource is cleared.
            try
            {
                grdCheck.CommitEdit();
                grdCheck.CancelEdit();
                grdCheck.ItemsSource = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles Enter. On the last data column of the last row it tries to add a row. On any
        /// earlier column it moves one column to the right in display order and opens the editor
        /// there.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                // Both a selected row and a current cell are needed, because the column position
                // and the target row are read from them.
                if (grdCheck.SelectedItem != null && grdCheck.CurrentCell != null)
                {
                    // DisplayIndex is the on-screen position. It can differ from the position in
                    // Columns, which grdCheck_BeginningEdit uses instead.
                    int indexcolumn = grdCheck.CurrentCell.Column.DisplayIndex;

                    // Count - 2 is the last column that holds data, before the delete column.
                    // Enter pressed there on the last row adds a new row, but only if that row has
                    // a serial other than "" and "0", a positive amount, a date and a bank.
                    if (indexcolumn == grdCheck.Columns.Count - 2)
                    {
                        
                        // Only the last row can grow the grid. On an earlier row, Enter in the
                        // last data column does nothing.
                        if ((grdCheck.SelectedIndex + 1) == grdCheck.Items.Count)
                        {
                            // Records the last row index before a new row may be added.
                            SelectedIndex = grdCheck.SelectedIndex;
                            if (grdCheck.Items.Count == 1)
                            {
                                if ((grdCheck.Items[0] as csListCheckDocument).SerialID != "" && (grdCheck.Items[0] as csListCheckDocument).Amount > 0 && (grdCheck.Items[0] as csListCheckDocument).SerialID != "0")
                                    if ((grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "")
                                        if ((grdCheck.Items[0] as csListCheckDocument).Amount.ToString() != "0")
                                            if ((grdCheck.Items[0] as csListCheckDocument).CalendarDate != null)
                                                if ((grdCheck.Items[0] as csListCheckDocument).BankName != null)
                                                {
                                                    AddChekRow();
                                                }
                                                else
                                                    return;
                            }
                            else if (grdCheck.Items.Count > 0)
                                if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "" && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount > 0 && (grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).SerialID != "0")
                                    if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "")
                                        if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).Amount.ToString() != "0")
                                            if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).CalendarDate != null)
                                                if ((grdCheck.Items[grdCheck.Items.Count - 1] as csListCheckDocument).BankName != null)
                                                    AddChekRow();
                                                else
                                                    return;
                        }
                    }
                    else if (indexcolumn <= grdCheck.Columns.Count - 2)
                    {
                        // Enter in any other column moves one column on in the same row.
                        grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.SelectedItem, grdCheck.Columns.Where(w => w.DisplayIndex == indexcolumn + 1).FirstOrDefault());
                        // Focus followed by BeginEdit opens the editor in the new cell, and that
                        // in turn runs grdCheck_BeginningEdit to fill the cell.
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

        /// <summary>
        /// Uses PreviewKeyDown so the window acts before the grid's own key handling. Each branch
        /// sets e.Handled to stop the grid's default action.
        /// </summary>
        private void grdCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // While lblError shows text, any key in the amount cell moves on to the next cell.
                // lblError is never set in this file.
                if (grdCheck.CurrentCell.Column == colAmount && lblError.Content != null)
                    if (lblError.Content != "")
                    {
                        GoToNextCell();
                        e.Handled = true;
                    }
                // Enter always goes through GoToNextCell, so the grid's default move to the next
                // row never happens.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }

                else if (e.Key == Key.Right && grdCheck.CurrentCell.Column.DisplayIndex > 0)
                {
                    // Right moves to the cell one display index lower. Example: from display
                    // column 3, Right moves to column 2. It is ignored in column 0.
                    int index = (grdCheck.CurrentCell.Column.DisplayIndex) - 1;
                    grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.SelectedItem, grdCheck.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                    grdCheck.Focus();
                    grdCheck.BeginEdit();
                }
                else if (e.Key == Key.Left && grdCheck.CurrentCell.Column.DisplayIndex < 8)
                {
                    // Left moves to the cell one display index higher. It stops at display column
                    // 8, the highest column Left can reach.
                    int index = grdCheck.CurrentCell.Column.DisplayIndex + 1;
                    grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.SelectedItem, grdCheck.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                    grdCheck.Focus();
                    grdCheck.BeginEdit();
                }
                else if (e.Key == Key.Add)
                {
                    // The Add key multiplies the amount by 1000, so "5" followed by + gives 5000.
                    if (grdCheck.CurrentCell.Column == colAmount)
                    {
                        (grdCheck.CurrentCell.Item as csListCheckDocument).Amount *= 1000;

                        ((grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item) as System.Windows.Controls.TextBox).SelectionStart) = (
                            (grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item) as System.Windows.Controls.TextBox).ToString().Length);
                        // Marking the key as handled keeps the plus sign from being typed into the
                        // amount text.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only the serial column is checked. Rows are told apart by their Row number, which
        /// grdCheck_LoadingRow assigns.
        /// </summary>
        private void grdCheck_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // The check runs as the edit ends, so the value the user just typed is already in
                // the row object being compared.
                if (e.Column == colSerialCheck)
                {
                    // The serial is compared against every other row's SerialID as it stands right
                    // now. A duplicate only shows a message; the value is kept.
                    if (grdCheck.SelectedItem != null && e.Column == colSerialCheck && (grdCheck.ItemsSource as List<csListCheckDocument>).Where(w => w.Row != (e.Row.Item as csListCheckDocument).Row && w.SerialID == (e.Row.Item as csListCheckDocument).SerialID).Any())
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }







            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// From the second row on, starting to edit an empty cell fills it from the row just before
        /// the last one. Serial and back number are that row's value plus one, when it parses as a
        /// long. The other columns are copied as they are.
        /// </summary>
        private void grdCheck_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Needs at least two rows, because every case reads Items[Count - 2]. That is
                // always the second-to-last row, whichever row is being edited.
                if (grdCheck.Items.Count > 1)
                {
                    // The case numbers are column positions in the Columns collection, so they
                    // must be changed if columns are inserted or reordered in the XAML.
                    switch (grdCheck.Columns.IndexOf(grdCheck.CurrentCell.Column))
                    {
                        // Example: if the previous serial is "2040", an empty serial becomes
                        // "2041". A previous value that is not a number, such as "A12", leaves the
                        // cell empty.
                        case 1:
                            {
                                long ser;
                                if (long.TryParse((grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).SerialID, out ser))
                                {
                                    if ((grdCheck.CurrentItem as csListCheckDocument).SerialID == "")
                                        (grdCheck.CurrentItem as csListCheckDocument).SerialID = (ser + 1).ToString();
                                }
                                break;
                            }
                        // The back number follows the same plus-one rule as the serial.
                        case 2:
                            {
                                long ser;
                                if (long.TryParse((grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).RowID, out ser))
                                {
                                    if ((grdCheck.CurrentItem as csListCheckDocument).RowID == "")
                                        (grdCheck.CurrentItem as csListCheckDocument).RowID = (ser + 1).ToString();
                                }

                                break;
                            }
                        // The checking text is copied exactly as it is, with no increment.
                        case 3:
                            {


                                if ((grdCheck.CurrentItem as csListCheckDocument).checking == "")
                                    (grdCheck.CurrentItem as csListCheckDocument).checking = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).checking;

                                break;
                            }
                        case 4:
                            {


                                if ((grdCheck.CurrentItem as csListCheckDocument).CalendarDate == null)
                                    (grdCheck.CurrentItem as csListCheckDocument).CalendarDate = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).CalendarDate;
                                break;
                            }
                        // The bank name, the bank id and the selected bank object are each copied
                        // only when they are empty, 0 or null. They are checked one by one.
                        case 5:
                            {
                                if ((grdCheck.CurrentItem as csListCheckDocument).BankName == "")
                                    (grdCheck.CurrentItem as csListCheckDocument).BankName = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).BankName;
                                if ((grdCheck.CurrentItem as csListCheckDocument).BankID == 0)
                                    (grdCheck.CurrentItem as csListCheckDocument).BankID = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).BankID;

                                if ((grdCheck.CurrentItem as csListCheckDocument).selectedBank == null)
                                    (grdCheck.CurrentItem as csListCheckDocument).selectedBank = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).selectedBank;
                                break;
                            }
                        // The branch name is copied when it is null or empty.
                        case 6:
                            {
                                if ((grdCheck.CurrentItem as csListCheckDocument).BranchName == null || (grdCheck.CurrentItem as csListCheckDocument).BranchName == "")
                                    (grdCheck.CurrentItem as csListCheckDocument).BranchName = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).BranchName;
                                break;
                            }
                        // An amount of 0 counts as not entered and takes the previous row's
                        // amount.
                        case 7:
                            {
                                if ((grdCheck.CurrentItem as csListCheckDocument).Amount == 0)
                                    (grdCheck.CurrentItem as csListCheckDocument).Amount = ((grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).Amount);
                                break;
                            }
                        // The description is copied when it is null or empty.
                        case 9:
                            {
                                if ((grdCheck.CurrentItem as csListCheckDocument).Description == null || (grdCheck.CurrentItem as csListCheckDocument).Description == "")
                                    (grdCheck.CurrentItem as csListCheckDocument).Description = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).Description;
                                break;
                            }
                        // The cheque state is copied both as its title and as its selected object,
                        // so that the shown text and the combo selection agree.
                        case 8:
                            {

                                if (string.IsNullOrEmpty((grdCheck.CurrentItem as csListCheckDocument).CheckStateTitle))                                    
                                    (grdCheck.CurrentItem as csListCheckDocument).CheckStateTitle = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).CheckStateTitle;

                                if ((grdCheck.CurrentItem as csListCheckDocument).selectedCheckState == null)
                                    (grdCheck.CurrentItem as csListCheckDocument).selectedCheckState = (grdCheck.Items[grdCheck.Items.Count - 2] as csListCheckDocument).selectedCheckState;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Gives each row a 1-based Row number from its position each time its container is loaded,
        /// so the third row gets 3. After a deletion or rebind the numbers follow the new
        /// positions.
        /// </summary>
        private void grdCheck_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                (e.Row.Item as csListCheckDocument).Row = e.Row.GetIndex() + 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the chosen bank into the selected grid row as its id, name and object.
        /// SelectionChanged below does the same, so the row stays in step whichever event fires
        /// first.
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same update as on DropDownClosed. It runs whenever the selection changes, including
        /// through the arrow keys handled in cmbBank_KeyDown.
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbBank_KeyDown(object sender, KeyEventArgs e)
        {
            // The arrow keys step the selection inside the bank list by themselves, and they stop
            // at both ends of the list.
            try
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When the bank editor appears in a cell, its list opens and takes focus right away, so
        /// the arrow keys go to the list at once.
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

        /// <summary>
        /// Removes the selected row from lstItemGrid, rebinds the grid and recomputes the labels.
        /// Row numbers are then refreshed by grdCheck_LoadingRow.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens when no row is selected.
                if (grdCheck.SelectedIndex != -1)
                {
                    csListCheckDocument _selectedItem = (grdCheck.SelectedItem as csListCheckDocument);
                    // A row is only removed while lblError is empty.
                    if (lblError.Content == null || lblError.Content == "")
                    {
                        // Rows are removed from lstItemGrid, the list behind the grid, and not
                        // from the grid itself.
                        lstItemGrid.Remove((grdCheck.SelectedItem as csListCheckDocument));
                        UpdateLayoutDataGrid();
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

        /// <summary>
        /// Puts the focus in the date picker as soon as the date editor is created, so the user can
        /// type the date straight away.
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
        /// <summary>
        /// محاسبه تاریخ رس 
        /// </summary>
        private void AddRasAndSumAmount()
        {
            try
            {
                // With an empty list neither label is changed.
                if (lstItemGrid.Count > 0)
                {
                    decimal SumPriceRas = 0;
                    // dateRas is set once when the field is created, so the head date is measured
                    // from the moment the window opened, not from when the total is recalculated.
                    lblRas.Content =
                    CalculateRas(lstItemGrid, dateRas ?? DateTime.Now, out SumPriceRas).ToString("yyyy/MM/dd");

                    // The total is summed again here from the grid's own rows.
                    decimal sum = 0;
                    // This iterates grdCheck.ItemsSource, not lstItemGrid. It throws if
                    // ItemsSource is still null, and the exception is swallowed by the catch
                    // below.
                    foreach (var item in grdCheck.ItemsSource)
                    {
                        sum += (item as csListCheckDocument).Amount;
                    }
                    // A zero or negative total shows an empty label instead of "0".
                    lblAmounSum.Content = sum > 0 ? sum.ToString("N0") : "";
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Weighted average due date: each cheque's days from dateNow.Date are weighted by its
        /// amount, and the rounded mean is added to dateNow. Example: 1,000 due in 10 days and
        /// 3,000 due in 30 days give (10*1000 + 30*3000) / 4000 = 25 days.
        /// </summary>
        public DateTime CalculateRas(List<csListCheckDocument> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            // Stays default(DateTime) unless a branch below assigns it.
            DateTime resultDate = new DateTime();
            SumPriceRas = 0;
            try
            {
                // With a single cheque its own date is returned as is, even when that date is in
                // the past. With several cheques the result is never earlier than dateNow.
                if (_lstSaveCheck.Count == 1)
                {
                    SumPriceRas = _lstSaveCheck.FirstOrDefault().Amount;
                    resultDate = _lstSaveCheck.FirstOrDefault().CalendarDate;
                }
                else if (_lstSaveCheck.Count > 1)
                {
                    // days[i] and amounts[i] line up with _lstSaveCheck[i].
                    int[] days = new int[_lstSaveCheck.Count];
                    decimal[] amounts = new decimal[_lstSaveCheck.Count];

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // The due date is measured from midnight of dateNow. span.Days drops any
                        // part day, so 10.5 days counts as 10.
                        TimeSpan span = _lstSaveCheck[i].CalendarDate.Subtract(dateNow.Date);
                        // Cheques already due count as zero days. They still add their full amount
                        // to the divisor, so past-due cheques pull the average toward today.
                        if (span.Days < 0)
                            days[i] = 0;
                        else
                            days[i] = Convert.ToInt32(span.Days);
                        // Amount is converted to decimal, so the weighted sum below uses decimal
                        // arithmetic.
                        amounts[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal sumWeighted = 0;
                    decimal sumAmount = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Example: amounts 1,000 and 3,000 with days 10 and 30 give sumWeighted
                        // 100,000 and sumAmount 4,000.
                        sumWeighted += days[i] * amounts[i];
                        sumAmount += amounts[i];
                    }

                    decimal averageDays = 0;
                    // If every cheque is due today or earlier, or all amounts are zero,
                    // averageDays stays 0 and the result is dateNow itself. This avoids dividing
                    // by zero.
                    if (sumAmount != 0 && sumWeighted != 0)
                        averageDays = sumWeighted / sumAmount;

                    // SumPriceRas reports the plain total of the amounts, not the weighted sum.
                    SumPriceRas = sumAmount;
                    // Convert.ToInt32 rounds the decimal to the nearest integer, with halves going
                    // to even. So 12.5 days becomes 12 and 13.5 becomes 14.
                    int dayCount = Convert.ToInt32(averageDays);
                    // A negative average, possible only with negative amounts, leaves resultDate
                    // at its default and sets SumPriceRas to 0.
                    if (averageDays >= 0)
                    {
                        // dateNow keeps its time of day here. Only the date part is shown, in
                        // yyyy/MM/dd format.
                        resultDate = dateNow.AddDays(dayCount);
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
            // For an empty list, or when an exception is caught, this returns default(DateTime).
            // The caller would then show 0001/01/01.
            return resultDate;
        }

        /// <summary>
        /// Handles the customer combo. Picking index 2 opens the new-person flow. When CustomerFrm
        /// then holds a customer with a non-zero id, its Customer_Coding is stored in Customer.
        /// </summary>
        private void cmbPersonName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                // Index 2 is the "define new person" item. Index 1 holds the search control.
                if (cmbPersonName.SelectedIndex == 2)
                {

                    NewPersonDefination();
                }

                // Without a chosen customer the method returns early, and Customer keeps its
                // earlier value.
                if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode?.Customer_ID == 0)
                    return;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            try
            {
                // Customer stores Customer_Coding. The save call uses Customer_ID instead.
                Customer = CustomerFrm.CustomerCode?.Customer_Coding ?? 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keyboard handling for the customer combo. It decides when a key moves focus, opens or
        /// closes the list, or goes to the search box inside CustomerFrm.
        /// </summary>
        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    // With the list closed, Tab moves to the next control. With it open, Tab goes
                    // into the search box instead.
                    if (cmbPersonName.IsDropDownOpen == false)
                    {
                        GoToNextTab();
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // While the list is open, Space only closes it when the search box is empty,
                    // so spaces can still be typed into a search.
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    // Index 0 is the first item. Enter opens the list and focuses the search. If
                    // the list is already open and the search box is empty, Enter closes it.
                    if (cmbPersonName.SelectedIndex == 0)
                    {
                        if (cmbPersonName.IsDropDownOpen == false)

                        {


                            cmbPersonName.IsDropDownOpen = true;
                            if (cmbPersonName.IsDropDownOpen)
                            {
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {

                            if (CustomerFrm.txtSearchCuName.Text == "")
                            {

                                cmbPersonName.IsDropDownOpen = !cmbPersonName.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                    } // If first item in list selected
                    else
                    {
                        // With no customer, or an id of 0 or below, Enter opens the search.
                        // Otherwise it selects item 1, closes the list and moves on to the next
                        // control.
                        if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode?.Customer_ID <= 0)
                        {
                            if (cmbPersonName.IsDropDownOpen == false)
                            {
                                cmbPersonName.IsDropDownOpen = true;
                                CustomerFrm.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            cmbPersonName.SelectedIndex = 1;
                            cmbPersonName.IsDropDownOpen = false;
                            GoToNextTab();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Down)
                {
                    // With the list closed, Down and Up move focus between controls. With it open,
                    // the combo's own arrow handling runs.
                    if (cmbPersonName.IsDropDownOpen == false)
                    {
                        GoToNextTab();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (cmbPersonName.IsDropDownOpen == false)
                    {
                        GoToPreviousTab();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {

            // When customerIdPass is null, opening the list clears the previous search and
            // selection, so a customer has to be picked again.
            if (customerIdPass == null)
            {

                // Focuses the search box, resets the search tree and label, and puts an empty
                // csCustomer into CustomerCode.
                CustomerFrm.txtSearchCuName.Focus();
                CustomerFrm.TreeDevSelect();
                CustomerFrm.lblSEarchPersonDef.Text = "";
                CustomerFrm.CustomerCode = new csCustomer();
                cmbPersonName.SelectedItem = null;
                cmbPersonName.UpdateLayout();
            }
        }

        /// <summary>
        /// Opens a modal window to define a new person, using either the fast form or the full form
        /// depending on setting 405. After the window closes it reloads the customer search,
        /// selects the new id and sets the combo to item 1.
        /// </summary>
        private void NewPersonDefination()
        {
            try
            {
                var idSaveCustomer = 0;
                // Defining a new person needs access right 290.
                if (!DataBase.ClassSettings.CheckAccessUser(290, null))
                {
                	csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (CheckOptionFastNewCustomer())
                {
                    // The fast form is hosted in a plain window with the same font as this one.
                    // Its own save button is hidden.
                    var ucFastDefinePeople = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false,"");
                    ucFastDefinePeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var winFast = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucFastDefinePeople };
                    winFast.FontFamily = FontFamily;
                    winFast.FontSize = FontSize;
                    // ShowDialog blocks until the window closes, so the saved id is read only
                    // afterwards.
                    winFast.ShowDialog();
                    idSaveCustomer = ucFastDefinePeople.idCustomerSave;
                    // The customer list is searched again before selecting, so that a customer
                    // created in the dialog can be found.
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(idSaveCustomer);
                    cmbPersonName.SelectedIndex = 1;
                }
                else if (!CheckOptionFastNewCustomer())
                {


                    // The full people form gets the same hosting, with its save button hidden and
                    // the font copied from this window.
                    var frmCustomerDefine = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    frmCustomerDefine.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = frmCustomerDefine };
                    win.FontSize = FontSize;
                    win.FontFamily = this.FontFamily;
                    win.ShowDialog();
                    idSaveCustomer = frmCustomerDefine.idSaveCustomer;
                    CustomerFrm.SearchCustomer();

                    CustomerFrm.TreeDevSelectCustomer(idSaveCustomer);
                    cmbPersonName.SelectedIndex = 1;
                }
                else if (idSaveCustomer != 0)
                {

                    CustomerFrm.SearchCustomer();


                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    cmbPersonName.SelectedIndex = 1;
                }
                else
                {
                    // Returns the combo to the first item.
                    cmbPersonName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads setting 405 for the current user from the shared data context. It returns true
        /// only when that setting exists and its bool value is true. A failed query also gives
        /// false.
        /// </summary>
        private bool CheckOptionFastNewCustomer()

        {

            bool IsFast = false;
            AccountingDataContext.SettingsGeneral setting = null;
            try
            {

                setting = DataBase.ClassDataBaseAsan7.asan_dbAsan7.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 405 && w.SettingsGeneral_USID == DataBase.ClassDataBaseAsan7.USID).FirstOrDefault();
                // A missing setting counts as false, which means the full people form is used.
                IsFast = setting == null ? false : setting.SettingsGeneral_boolValue ?? false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return IsFast;
        }

        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // Focus moves from whatever element holds keyboard focus. Nothing happens when no
                // UIElement has focus.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Mirror of GoToNextTab. It moves focus to the previous control from the element that
        /// holds keyboard focus, and does nothing when no UIElement has focus.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
