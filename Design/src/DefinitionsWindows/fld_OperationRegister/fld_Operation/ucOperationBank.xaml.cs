/*
 * Builds a bank operations sheet for one bank and currency. The sheet is a grid whose first row
 * carries forward the bank's remaining balance, and each later row is one operation picked from a
 * combo box. Choosing an operation in DropDownClosed calls Operation, which checks a user
 * permission, opens a modal dialog that receives the shared row list and the row index, rebinds
 * the grid and recomputes the carried-forward balance. AddNewRow appends a blank row only once the
 * last row has an operation and an amount. Save walks all rows, sorts them by ReferID into
 * per-kind batches and sends everything in one SaveBankOperation call; on success it shows the
 * resulting accounting documents and closes the control. Printing saves first and prints only
 * after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using System.Data.Linq.SqlClient;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.AsanMessageBox;
using System.Transactions;
using System.Data;
using System.Windows.Threading;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using DataBase;
using SharedDLL.fld_ControlClass.fld_Project;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucOperationBank.xaml
    /// </summary>
    public partial class ucOperationBank : UserControl
    {
        /// <summary>
        /// Convenience constructor that fixes the currency to 1. With that value the currency panel
        /// stays hidden and Save uses a price of 1.
        /// </summary>
        public ucOperationBank(int bankid)
            : this(bankid, 1)
        {
        }
        /// <summary>
        /// Result of the last SaveBankOperation call. Save sets it and PrintBankOperation reads it
        /// to decide whether to print.
        /// </summary>
        bool IsSuccssed = false;
        /// <summary>
        /// Rows bound to grdOperation, with row 0 as the carried-forward balance row built by
        /// AddNewRow. Several methods re-read this field from ItemsSource before using it.
        /// </summary>
        List<csOperation> lstOperations = new List<csOperation>();
        /// <summary>
        /// Data access used for the next document number, the currency lookup, the remaining
        /// balance, the code configuration and the bank record.
        /// </summary>
        GetBankOperationLoad LoadOperation = new GetBankOperationLoad();
        /// <summary>
        /// Bank whose operations are entered. It is set once in the constructor and passed to
        /// dialogs, the balance lookup and the save.
        /// </summary>
        int BankID = 0;
        /// <summary>
        /// Values above 1 show the currency panel and make Save read the price typed in
        /// txtCurrencyPrice.
        /// </summary>
        int CurrencyID = 1;
        /// <summary>
        /// Guards UserControl_Loaded so the initial rows and date are set only the first time,
        /// since WPF can raise Loaded again when the control re-enters the visual tree.
        /// </summary>
        bool isLoaded = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Set when the description text came from a dictionary picker (Page Up/Down).
        /// CellEditEnding then skips saving that text to the temporary dictionary and clears the
        /// flag, so it covers one edit only.
        /// </summary>
        bool IsPageUpOrDown = false;
        /// <summary>
        /// Filled through the out parameter of SaveBankOperation and shown in
        /// winShowMessageAccounting after a successful save.
        /// </summary>
        List<ShowMessageAccounting> LstMessagge = new List<ShowMessageAccounting>();
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 49;
        /// <summary>
        /// Main constructor: records bank and currency, fills the shortcut captions and the next
        /// document number, and, for a currency above 1, fills the currency panel.
        /// </summary>
        public ucOperationBank(int _BankID, int _CurrencyID)
        {

            // Any exception during setup goes to ClassExceptions.exeption instead of propagating,
            // so the control is still created even if only part of the setup ran.
            try
            {
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                string CurrencyName = "";
                decimal? CurrencyPrice = 0;
                BankID = _BankID;
                CurrencyID = _CurrencyID;
                shortcutKey();
                // The document number shown is one more than the stored maximum. For example, a
                // maximum of 41 gives 42, which "#.##" prints as "42" with no decimal part.
                decimal maxid = LoadOperation.GetMaxIDCode();
                txtDocumentNo.Text = (maxid + 1).ToString("#.##");
                // For a foreign currency the panel is shown with the currency name and price.
                // "#,##" groups thousands, so 42000 is shown as "42,000". Save later parses this
                // text back with decimal.TryParse under the current culture.
                if (CurrencyID > 1)
                {
                    grdCurrency.Visibility = Visibility.Visible;
                    LoadOperation.GetCurrency(CurrencyID, ref CurrencyName, ref CurrencyPrice);
                    txbCurrency.Text = CurrencyName;
                    if (CurrencyPrice.HasValue)
                        txtCurrencyPrice.Text = CurrencyPrice.Value.ToString("#,##");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        void shortcutKey()
        {
            // Button captions show the configured key names for save and close.
            txbsave.Text = KeyboardShortcut.PKSaveNext;
            txbCancel.Text = KeyboardShortcut.PKClose;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // First load only: creates the carried-forward row plus a blank row, then focuses
                // the date picker. The date comes from the shared OperationDatetime when it has a
                // value, otherwise it is the current time.
                if (!isLoaded)
                {
                    AddNewRow();
                    if (SharedDLL.SharedClassStatic.OperationDatetime.HasValue)
                        dtpOperationDate.SelectedDateTime = SharedDLL.SharedClassStatic.OperationDatetime;
                    else
                        dtpOperationDate.SelectedDateTime = DateTime.Now;

                    isLoaded = true;
                    dtpOperationDate.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Appends a blank operation row. With rows present, it first copies the text shown in
        /// column 7 of the selected row into that row's Description, then appends, sets the
        /// previous last row's Visible to Hidden and rebinds. With no rows, it builds the
        /// carried-forward row from GetRemainCoding plus one blank row.
        /// </summary>
        void AddNewRow()
        {
            try
            {
                if (grdOperation.Items.Count > 0)
                {
                    // Reads the text from the rendered cell rather than through the binding, so
                    // whatever the cell displays is written into the model before the list is
                    // rebound.
                    DataGridRow row = (DataGridRow)grdOperation.ItemContainerGenerator.ContainerFromIndex(grdOperation.SelectedIndex);
                    DataGridCell cell = grdOperation.Columns[7].GetCellContent(row).Parent as DataGridCell;
                    lstOperations[grdOperation.SelectedIndex].Description = ((TextBlock)cell.Content).Text;
                    lstOperations = grdOperation.ItemsSource as List<csOperation>;
                    lstOperations.Add(new csOperation());
                    // Count - 2 is the row that was last before the Add. For example, with 3 rows
                    // before adding, the list now has 4 and index 2 is the one hidden.
                    lstOperations[lstOperations.Count - 2].Visible = Visibility.Hidden;
                    // List<T> raises no change notifications, so ItemsSource is cleared and
                    // reassigned to make the grid regenerate its rows.
                    grdOperation.ItemsSource = null;
                    grdOperation.ItemsSource = lstOperations;
                    grdOperation.SelectedIndex = lstOperations.Count - 1;
                    // Deferred to the dispatcher so the new row's container exists before the
                    // current cell is set to column 2 of that row and editing starts.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdOperation.Focus();
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns[2]);
                        grdOperation.BeginEdit();
                    }));
                }
                else
                {
                    decimal? remain = LoadOperation.GetRemainCoding(BankID);
                    // Row 0 is labelled with the carried-forward text, holds the bank's remaining
                    // balance in Remind and is hidden through Visible. BeginningEdit blocks
                    // editing of this row.
                    lstOperations.Add(new csOperation() { ReferName = Lang.ChangLanguage("Message.QuotedAgo", "نقل از قبل"), Remind = remain, Visible = Visibility.Hidden });
                    lstOperations.Add(new csOperation());
                    grdOperation.ItemsSource = lstOperations;
                    grdOperation.SelectedIndex = lstOperations.Count - 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Button path to AddNewRow.
        /// </summary>
        private void btnAddRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lstOperations = grdOperation.ItemsSource as List<csOperation>;
                // A new row is added only when the last row has an operation type (ReferID not 0)
                // and a debit or credit amount, so repeated clicks on an unfinished row add
                // nothing.
                if (lstOperations.Last().ReferID != 0 && (lstOperations.Last().Debtor > 0 || lstOperations.Last().Creditor > 0))
                {
                    AddNewRow();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Numbers rows from 1 by their position, so the carried-forward row shows 1 and the first
        /// entered operation shows 2. The number is written into the item each time a row container
        /// loads.
        /// </summary>
        private void grdOperation_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                (e.Row.Item as csOperation).Row = e.Row.GetIndex() + 1;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void grdOperation_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed here so the grid does not move to the next row by itself;
            // grdOperation_KeyUp handles Enter instead.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
            }
            else if (e.Key == Key.Next && grdOperation.CurrentCell.Column == colDescription)
            {
                // Page Down in the description column opens the dictionary for the description
                // text box. Nothing happens if the cell is not currently a text box.
                TextBox txtDescription = grdOperation.CurrentCell.Column.GetCellContent(grdOperation.CurrentCell.Item) as TextBox;
                if (txtDescription == null)
                    return;
                // An empty box means the text will come from the dictionary, so the flag keeps
                // CellEditEnding from storing it as typed text.
                if (txtDescription.Text == "")
                    IsPageUpOrDown = true;
                new Classes.csShowDictionary().dictionary(txtDescription);
                e.Handled = true;

            }
            else if (e.Key == Key.Prior && grdOperation.CurrentCell.Column == colDescription)
            {
                // Page Up in the description column always marks the text as dictionary-sourced
                // and opens dictionarystatic with 6 for the current text box.
                IsPageUpOrDown = true;
                new Classes.csShowDictionary().dictionarystatic(6, grdOperation.CurrentCell.Column.GetCellContent(grdOperation.CurrentCell.Item) as TextBox);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Moves to the next column by DisplayIndex, wrapping from the last displayed column to
        /// display index 0 of the same row. The move is queued on the dispatcher so it runs after
        /// the current key event finishes, and editing starts in the new cell.
        /// </summary>
        void GoToNextCell()
        {
            try
            {
                var b = grdOperation.Columns.Count;
                if (grdOperation.CurrentCell.Column.DisplayIndex == grdOperation.Columns.Count - 1)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns.Where(w => w.DisplayIndex == 0).FirstOrDefault());
                        grdOperation.Focus();
                        grdOperation.BeginEdit();
                    }));
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The lambda reads CurrentCell when it runs, so display index 3 becomes 4.
                        // FirstOrDefault yields null when no column has that index.
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns.Where(w => w.DisplayIndex == grdOperation.CurrentCell.Column.DisplayIndex + 1).FirstOrDefault());
                        grdOperation.Focus();
                        grdOperation.BeginEdit();
                    }));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// When the combo loads, it opens its list and selects the first item, so an operation can
        /// be picked at once with the arrow keys.
        /// </summary>
        private void cmbOperation_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                (sender as ComboBox).IsDropDownOpen = true;
                (sender as ComboBox).SelectedIndex = 0;
            }
        }
        private void cmbOperation_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Moves the selection one step per arrow key within bounds: Up at index 0 and Down
                // at the last item do nothing.
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Enter on any row after the carried-forward one either adds a row or moves to the next
        /// cell.
        /// </summary>
        private void grdOperation_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && grdOperation.SelectedIndex > 0)
                {
                    // On the add-row column, Enter captures the displayed description (column 7)
                    // into the model, then adds a row under the same condition as btnAddRow_Click.
                    // On any other column it just advances.
                    if (grdOperation.CurrentCell.Column == colAddRoww)
                    {
                        DataGridRow row = (DataGridRow)grdOperation.ItemContainerGenerator.ContainerFromIndex(grdOperation.SelectedIndex);
                        DataGridCell cell = grdOperation.Columns[7].GetCellContent(row).Parent as DataGridCell;
                        lstOperations[grdOperation.SelectedIndex].Description = ((TextBlock)cell.Content).Text;
                        lstOperations = grdOperation.ItemsSource as List<csOperation>;
                        if (lstOperations.Last().ReferID != 0 && (lstOperations.Last().Debtor > 0 || lstOperations.Last().Creditor > 0))
                            AddNewRow();
                    }
                    else
                    {
                        GoToNextCell();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Row 0 is the carried-forward balance and cannot be edited.
        /// </summary>
        private void grdOperation_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (grdOperation.SelectedIndex == 0)
            {
                e.Cancel = true;
            }
        }
        private void grdOperation_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // When a non-empty description edit ends, typed text is stored in the temporary
                // dictionary. Text picked through Page Up/Down is not stored, and the flag is
                // cleared here so the next edit counts as typed.
                if (e.Column == colDescription && (grdOperation.SelectedItem as csOperation).Description != "")
                {
                    if (!IsPageUpOrDown)
                        new csTempDictionary().InsertTempDictionary((grdOperation.SelectedItem as csOperation).Description);
                    else
                        IsPageUpOrDown = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Recomputes the carried-forward row's Remind as the stored remaining balance plus all
        /// debits minus all credits in the grid; for example, 1000 + 300 - 100 gives 1200. This
        /// happens only while row 0 has ReferID 0. If GetRemainCoding returns null, the lifted
        /// decimal arithmetic makes Remind null.
        /// </summary>
        void RemainOperation()
        {
            try
            {
                if ((grdOperation.Items[0] as csOperation).ReferID == 0)
                {

                    decimal? RemainCoding = LoadOperation.GetRemainCoding(BankID);
                    decimal DebtorAmount = (grdOperation.ItemsSource as List<csOperation>).Sum(s => s.Debtor);
                    decimal CreditorAmount = (grdOperation.ItemsSource as List<csOperation>).Sum(s => s.Creditor);
                    (grdOperation.Items[0] as csOperation).Remind = RemainCoding + DebtorAmount - CreditorAmount;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs the operation chosen for the selected row. It recomputes the balance, opens the
        /// dialog for Referid if the user holds that permission, then reselects the row, recomputes
        /// again and moves the current cell.
        /// </summary>
        void Operation(int Referid)
        {
            try
            {
                RemainOperation();
                lstOperations = grdOperation.ItemsSource as List<csOperation>;
                // Position of the selected row in the shared list; each dialog receives this index
                // together with the list itself.
                var index = lstOperations.IndexOf(grdOperation.SelectedItem as csOperation);
                // Dialogs that need a date get the picker's value, or the current time when none
                // is chosen.
                DateTime OperationDate = DateTime.Now;
                if (dtpOperationDate.SelectedDateTime.HasValue)
                    OperationDate = dtpOperationDate.SelectedDateTime.Value;

                // Each case checks its own permission number and opens a modal dialog. After the
                // dialog closes, the grid is cleared and rebound to the same list, so changes the
                // dialog made to that list become visible. A Referid matched by no case opens no
                // dialog and continues to the reselection below.
                switch (Referid)
                {
                    case (int)ReferDocument.Cash://واریز
                        if (ClassSettings.CheckAccessUser(212))
                        {
                            winCashOperation win = new winCashOperation(index, lstOperations, false, CurrencyID, Referid);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            // Without permission a message is shown and the method returns,
                            // skipping the reselection and the second balance recomputation.
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                    case (int)ReferDocument.CashCancel://برداشت
                        if (ClassSettings.CheckAccessUser(213))
                        {
                            winCashOperation win = new winCashOperation(index, lstOperations, true, CurrencyID, Referid);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                    case (int)ReferDocument.ChackPass:// وصول چک
                        if (ClassSettings.CheckAccessUser(214))
                        {
                            // Cheque dialogs also receive BankID and the operation date, along
                            // with the list, index and currency.
                            winPassed win = new winPassed(BankID, OperationDate, index, lstOperations, CurrencyID);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                    case (int)ReferDocument.ChackPardakht:// پرداخت چک
                        if (ClassSettings.CheckAccessUser(215))
                        {
                            winOwnerCheckPass win = new winOwnerCheckPass(OperationDate, BankID, index, lstOperations, CurrencyID);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                    case (int)ReferDocument.Remit://برات
                        if (ClassSettings.CheckAccessUser(216))
                        {
                            winDraft win = new winDraft(index, lstOperations, CurrencyID, Referid);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                    case (int)ReferDocument.CostPays://پرداخت هزینه
                        if (ClassSettings.CheckAccessUser(217))
                        {
                            // The cost dialog receives no CurrencyID, only the list, index,
                            // Referid and false.
                            winCost win = new winCost(index, lstOperations, Referid, false);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                    case (int)ReferDocument.Miscellaneals:
                        if (ClassSettings.CheckAccessUser(218))
                        {
                            winMiscellaneous win = new winMiscellaneous(index, lstOperations, CurrencyID, Referid);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                    case (int)ReferDocument.Transfer:
                        if (ClassSettings.CheckAccessUser(219))
                        {
                            // The transfer dialog also receives BankID so it knows the source
                            // bank.
                            winTransfer win = new winTransfer(BankID, index, lstOperations, CurrencyID);
                            win.ShowDialog();
                            UpdateLayoutDataGrid();
                            grdOperation.ItemsSource = lstOperations;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                        break;
                }
                // Rebinding reset the selection, so the row is reselected by index before the
                // balance is recomputed.
                grdOperation.SelectedIndex = index;

                RemainOperation();
                grdOperation.Focus();
                // A row that now has an amount gets focus on the last displayed column; otherwise
                // focus returns to display index 2 so the operation can be chosen again. Both
                // moves are deferred until the grid has regenerated.
                if ((grdOperation.SelectedItem as csOperation).Creditor > 0 || (grdOperation.SelectedItem as csOperation).Debtor > 0)
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns.Where(w => w.DisplayIndex == grdOperation.Columns.Count - 1).FirstOrDefault());
                        grdOperation.Focus();
                        grdOperation.BeginEdit();
                    }));
                else
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdOperation.Focus();
                        grdOperation.BeginEdit();
                    }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Ends any edit in progress, committing first and then cancelling whatever is left, and
        /// detaches the list so the caller's rebind happens with no edit open.
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            grdOperation.CommitEdit();
            grdOperation.CancelEdit();
            grdOperation.ItemsSource = null;

        }
        private void cmbOperation_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless both a grid row and a combo item are selected. The chosen
                // ComboBoxItem carries its operation id as text in ContentStringFormat and its
                // display name in Content; both are copied into the selected row, and int.Parse
                // throws if the id text is not a number.
                if (grdOperation.SelectedItem != null && (sender as ComboBox).SelectedItem != null)
                {


                    (grdOperation.SelectedItem as csOperation).ReferID = int.Parse(((sender as ComboBox).SelectedItem as ComboBoxItem).ContentStringFormat.ToString());
                    (grdOperation.SelectedItem as csOperation).ReferName = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();

                    // Operation receives the id just stored and opens the matching dialog.
                    Operation((grdOperation.SelectedItem as csOperation).ReferID);




                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Converts the grid rows into the batches SaveBankOperation expects. It needs a bound list
        /// and a chosen date; without a date it only shows a message.
        /// </summary>
        void Save()
        {
            try
            {
                if (grdOperation.ItemsSource != null)
                {
                    if (dtpOperationDate.SelectedDateTime != null)
                    {
                        DateTime SelectDate = dtpOperationDate.SelectedDateTime.Value;
                        DateTime Date = DateTime.Now;
                        int CustomerID = -1;
                        long CashCoding = -1;
                        // The default customer and coding come from CodeConfig. Unset values
                        // become 0, and with no config both stay -1. The CheckCancel case treats 0
                        // as not set and asks the user.
                        CodeConfig CodeConfig = LoadOperation.GetQuery();
                        if (CodeConfig != null)
                        {
                            CustomerID = CodeConfig.CodeConfig_CustomerID.HasValue ? CodeConfig.CodeConfig_CustomerID.Value : 0;
                            CashCoding = CodeConfig.CodeConfig_Coding.HasValue ? CodeConfig.CodeConfig_Coding.Value : 0;
                        }
                        // Stays -1 when the bank record is missing, and is passed to
                        // SaveBankOperation through bankcode.Value.
                        long? bankcode = -1;
                        Bank bank = LoadOperation.GetBank(BankID);
                        if (bank != null)
                            bankcode = bank.Bank_Coding.Value;

                        DataBase.Document.DocumentEngine AccountingEngine = new DataBase.Document.DocumentEngine();

                        List<SharedDLL.DocumentEngine.Cashs> DepositcashItems = new List<SharedDLL.DocumentEngine.Cashs>();
                        List<SharedDLL.DocumentEngine.Cashs> WithdrawalscashItems = new List<SharedDLL.DocumentEngine.Cashs>();
                        List<SharedDLL.DocumentEngine.Asnad> AsnadItems = new List<SharedDLL.DocumentEngine.Asnad>();
                        List<SharedDLL.DocumentEngine.Person> PersonLists = new List<SharedDLL.DocumentEngine.Person>();
                        List<SharedDLL.DocumentEngine.Cost> CostPaymentItems = new List<SharedDLL.DocumentEngine.Cost>();
                        List<SharedDLL.DocumentEngine.Transfer> DepositTransferItems = new List<SharedDLL.DocumentEngine.Transfer>();
                        List<SharedDLL.DocumentEngine.Transfer> WithdrawalTransferItems = new List<SharedDLL.DocumentEngine.Transfer>();
                        List<SharedDLL.DocumentEngine.RowDoc> DepositOther = new List<SharedDLL.DocumentEngine.RowDoc>();
                        List<SharedDLL.DocumentEngine.RowDoc> WithdrawalsOther = new List<SharedDLL.DocumentEngine.RowDoc>();
                        List<SharedDLL.DocumentEngine.RowDoc> DepositMiscellaneals = new List<SharedDLL.DocumentEngine.RowDoc>();
                        List<SharedDLL.DocumentEngine.RowDoc> WithdrawalMiscellaneals = new List<SharedDLL.DocumentEngine.RowDoc>();
                        int? disPayment = 0;
                        string disPaymentNumber = "";
                        string disPaymentDescription = "";
                        long disPaymentCoding = -1;
                        SharedDLL.DocumentEngine.Person personItem;
                        SharedDLL.DocumentEngine.Cost costItem;
                        SharedDLL.DocumentEngine.Transfer TransferItem;
                        List<BankOperationDetailss> BankOperationDeposit = new List<BankOperationDetailss>();
                        List<BankOperationDetailss> BankOperationWithdrawal = new List<BankOperationDetailss>();
                        List<RecivePaymentDetail> CheckOperation = new List<RecivePaymentDetail>();
                        List<int> CheckPardakhtId = new List<int>();
                        List<int> CheckClosingId = new List<int>();
                        List<csOperation> listPerson = new List<csOperation>();
                        List<csOperation> listCost = new List<csOperation>();
                        List<csOperation> listOther = new List<csOperation>();
                        List<csOperation> listTransfer = new List<csOperation>();
                        List<Check> lstCheck = new List<Check>();
                        List<CheckPerformance> lstCheckPerformance = new List<CheckPerformance>();
                        List<csOperation> lstOperationBankOther = new List<csOperation>();
                        // The exchange price is read from the text box only for a foreign
                        // currency. Any 0 result becomes 1, whether it comes from currency 1, a
                        // failed parse or a typed 0.
                        decimal CurrencyPirce = 0;               
                        if (CurrencyID > 1)
                        {
                            decimal.TryParse(txtCurrencyPrice.Text, out CurrencyPirce);
                        }
                        if (CurrencyPirce == 0)
                            CurrencyPirce = 1;
                        int ProjectID = 1;//1 یعنی بدون پروژه 
                        // When the project option is on, the user picks a project; otherwise 1 is
                        // used.
                        if (new ClassUserOptions().CheckOption_BooleanValue((int)UserOptions.Checks.DezsignCheckProject))
                        {
                            ProjectID = new csDefinitProject().SelectProject(true, null);
                        }
                        // Each row is routed by ReferID. Rows with no matching case, such as row 0
                        // and blank rows with ReferID 0, add nothing.
                        foreach (csOperation item in grdOperation.ItemsSource as List<csOperation>)
                        {
                            disPaymentCoding = -1;
                            switch (item.ReferID)
                            {
                                // Deposits use the Debtor amount and are skipped silently when
                                // CashID or Coding is missing. An exception here is logged, and
                                // the loop goes on to the next row.
                                case (int)ReferDocument.Cash://واریز
                                    try
                                    {
                                        if (item.CashID != null && item.Coding != null)
                                        {
                                            BankOperationDeposit.Add(new BankOperationDetailss() { Amount = item.Debtor, CashID = item.CashID.Value, Coding = item.Coding.Value, Description = item.Description, TransactionNumbert = item.TransactionNumber });
                                        }
                                    }
                                    catch (Exception exr)
                                    {
                                        SharedDLL.ClassExceptions.exeption(exr, "");
                                    }
                                    break;
                                case (int)ReferDocument.CashCancel://برداشت
                                    try
                                    {
                                        // Withdrawals mirror deposits but take the Creditor
                                        // amount.
                                        if (item.CashID != null && item.Coding != null)
                                        {
                                            BankOperationWithdrawal.Add(new BankOperationDetailss() { Amount = item.Creditor, CashID = item.CashID.Value, Coding = item.Coding.Value, Description = item.Description, TransactionNumbert = item.TransactionNumber });
                                        }
                                    }
                                    catch (Exception exr)
                                    {
                                        SharedDLL.ClassExceptions.exeption(exr, "");
                                    }
                                    break;
                                case (int)ReferDocument.ChackPass: //پاس کردن چک
                                    try
                                    {
                                        // Customer cheque ids chosen for collection are gathered
                                        // into one list across all rows.
                                        foreach (int id in item.lstCustomerCheck)
                                        {
                                            CheckClosingId.Add(id);
                                        }
                                    }
                                    catch (Exception exr)
                                    {
                                        SharedDLL.ClassExceptions.exeption(exr, "");
                                    }
                                    break;
                                case (int)ReferDocument.ChackPardakht: //پرداخت چک

                                    // Owner cheque ids for payment are gathered the same way, but
                                    // without a per-row try block.
                                    foreach (int id in item.lstOwnerCheck)
                                    {
                                        CheckPardakhtId.Add(id);
                                    }
                                    break;

                                case (int)ReferDocument.Remit://برات
                                    // The row is stored twice with the Debtor amount: as a
                                    // csOperation copy in listPerson and as a Person item for the
                                    // document engine. CustomerID.Value and Coding.Value throw
                                    // when unset, and the outer catch then ends the save before
                                    // anything is sent.
                                    csOperation itemDraft = new csOperation();
                                    itemDraft.Debtor = item.Debtor;
                                    itemDraft.CustomerID = item.CustomerID.Value;
                                    itemDraft.TransactionNumber = item.TransactionNumber;
                                    itemDraft.Description = item.Description;
                                    itemDraft.BankID = BankID;
                                    itemDraft.CurrencyID = CurrencyID;
                                    listPerson.Add(itemDraft);
                                    personItem = new SharedDLL.DocumentEngine.Person();
                                    personItem.Amount = item.Debtor;
                                    personItem.Coding = item.Coding.Value;
                                    personItem.Description = item.Description;
                                    personItem.Customer_ID = item.CustomerID;
                                    PersonLists.Add(personItem);
                                    break;
                                case (int)ReferDocument.CostPays://پرداخت هزینه
                                    // Cost payments take the Creditor amount, once as an operation
                                    // copy and once as a Cost item.
                                    csOperation itemCost = new csOperation();
                                    itemCost.Creditor = item.Creditor;
                                    itemCost.TransactionNumber = item.TransactionNumber;
                                    itemCost.Description = item.Description;
                                    itemCost.BankID = BankID;
                                    itemCost.CurrencyID = CurrencyID;
                                    listCost.Add(itemCost);

                                    costItem = new SharedDLL.DocumentEngine.Cost();
                                    costItem.Amount = item.Creditor;
                                    costItem.Description = item.Description;
                                    CostPaymentItems.Add(costItem);

                                    break;
                                case (int)ReferDocument.Miscellaneals://انواع سند دستی همچون انتقال اصلاحی و موارد دیگر
                                case 14://انواع سند دستی همچون انتقال اصلاحی و موارد دیگر    
                                    // Miscellaneous rows and id 14 share this case. They keep both
                                    // Debtor and Creditor plus their own ReferID, so the receiving
                                    // side can tell them apart.
                                    csOperation itemOther = new csOperation();
                                    decimal Amount = item.ReferID == (int)ReferDocument.Miscellaneals ? item.Debtor : item.Creditor;
                                    itemOther.Creditor = item.Creditor;
                                    itemOther.Debtor = item.Debtor;
                                    itemOther.CustomerID = item.CustomerID.Value; 
                                    itemOther.TransactionNumber = item.TransactionNumber;
                                    itemOther.Description = item.Description;
                                    itemOther.Coding = item.Coding;
                                    itemOther.ReferName = item.ReferName;
                                    itemOther.BankID = BankID;
                                    itemOther.CurrencyID = CurrencyID;
                                    itemOther.ReferID = item.ReferID;
                                    listOther.Add(itemOther);
                                    break;

                                case (int)ReferDocument.Payment_Cash://تسویه با صندوق
                                    //بدهکار بانک
                                    csOperation itemBank = new csOperation();
                                    itemBank.Creditor = item.Creditor;
                                    itemBank.CustomerID = item.BankID.Value;
                                    itemBank.TransactionNumber = item.TransactionNumber;
                                    itemBank.Description = item.Description;
                                    itemBank.BankID = BankID;
                                    itemBank.CurrencyID = CurrencyID;
                                    itemBank.ReferID = (int)ReferDocument.Temp_Cash;
                                    listTransfer.Add(itemBank);

                                    //بستانکار بانک
                                    csOperation itemBankb = new csOperation();
                                    itemBankb.Creditor = item.Creditor;
                                    itemBankb.CustomerID = BankID;
                                    itemBankb.TransactionNumber = item.TransactionNumber;
                                    itemBankb.Description = item.Description;
                                    itemBankb.BankID = item.BankID.Value;
                                    itemBankb.CurrencyID = CurrencyID;
                                    itemBankb.ReferID = (int)ReferDocument.Temp_Bank;
                                    listTransfer.Add(itemBankb);

                                    TransferItem = new SharedDLL.DocumentEngine.Transfer();
                                    TransferItem.Amount = item.Creditor;
                                    TransferItem.CheckNumber = null;
                                    TransferItem.Description = item.Description;
                                    TransferItem.Coding = item.Coding;
                                    DepositTransferItems.Add(TransferItem);
                                    break;
                                case (int)ReferDocument.CheckCancel://واگذاری چک
                                    // Cheque handover needs a customer and a coding. When
                                    // CodeConfig gave 0 for either, winCheckNaghdKon asks for
                                    // them. Choosing none (customer 0) returns from Save with
                                    // nothing saved. A choice is kept in the locals and reused by
                                    // later cheque rows in this loop.
                                    if(CustomerID == 0 || CashCoding==0)
                                    {
                                        winCheckNaghdKon winChecNagh = new winCheckNaghdKon(5);
                                        winChecNagh.ShowDialog();
                                        if (winChecNagh.SelectCustomerid == 0)
                                        {
                                            return;
                                        }
                                        CustomerID = winChecNagh.SelectCustomerid;
                                        CashCoding = winChecNagh.SelectCoding;
                                    }


                                    // The cheque is recorded under ReceiveChequesTemp with the
                                    // same customer as owner and recipient and the row's Creditor
                                    // as amount. Its calendar and set dates are the current time,
                                    // and it carries the currency and price worked out above.
                                    Check qcheck = new Check();
                                    qcheck.Check_AllBankID = BankID;
                                    qcheck.Check_ReferID = (int)ReferDocument.ReceiveChequesTemp;
                                    qcheck.Check_Recycle = false;
                                    qcheck.Check_RowID = "1";
                                    qcheck.Check_SerialID = item.CheckNumber;                                  
                                    qcheck.Check_CustomerID = CustomerID;                                                                     
                                    qcheck.Check_Recipient = CustomerID;// گیرنده همان واگذار کننده می باشد
                                    qcheck.Check_checking = "";
                                    qcheck.Check_BranchName = "";
                                    qcheck.Check_Description = item.Description;
                                    qcheck.Check_Amount = item.Creditor;
                                    qcheck.Check_DeliveryDate = null;
                                    qcheck.Check_CalendarDate = Date;
                                    qcheck.Check_RecoveryDate = null;
                                    qcheck.Check_ReturnsDate = null;
                                    qcheck.Check_TransferDate = null;
                                    qcheck.Check_USID = ClassDataBaseAsan7.USID;
                                    qcheck.Check_EditID = null;
                                    qcheck.Check_DateSet = Date;
                                    qcheck.Check_CurrencyID = CurrencyID;
                                    qcheck.Check_CurrencyPrice = CurrencyPirce;
                                    lstCheck.Add(qcheck);



                                    // The performance entry points at the cheque object and uses
                                    // the chosen operation date, while its DateSet is the current
                                    // time.
                                    CheckPerformance qCheckPerformance = new CheckPerformance();
                                    qCheckPerformance.Check = qcheck;
                                    qCheckPerformance.CheckPerformance_ReferID = (int)ReferDocument.ReceiveChequesTemp;
                                    qCheckPerformance.CheckPerformance_PerformanceDate = SelectDate;
                                    qCheckPerformance.CheckPerformance_DateSet = Date;
                                    qCheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                    qCheckPerformance.CheckPerformance_Recycle = false;                                    
                                    qCheckPerformance.CheckPerformance_CustomerID = CustomerID;
                                    qCheckPerformance.CheckPerformance_BankID = BankID;                                    
                                    qCheckPerformance.CheckPerformance_EditID = null;

                                    //آرتیکل بدهکار اسناد
                                    csOperation itemCheck = new csOperation();
                                    // Only the bank, name and transaction number of the row are
                                    // passed along in lstOperationBankOther.
                                    itemCheck.BankID = item.BankID;
                                    itemCheck.ReferName = item.ReferName;
                                    itemCheck.TransactionNumber = item.TransactionNumber;
                                    lstCheckPerformance.Add(qCheckPerformance);
                                    lstOperationBankOther.Add(itemCheck);

                                    break;
                            }
                        }
                        // One call saves the whole batch. LstMessagge is filled (out) with the
                        // accounting documents to show afterwards.
                        IsSuccssed = new InsertEditBankOperation().SaveBankOperation(bankcode.Value, BankID, SelectDate, Date, BankOperationDeposit, BankOperationWithdrawal, CheckPardakhtId, CheckClosingId, PersonLists, listPerson, CostPaymentItems, listCost, listOther, DepositTransferItems, listTransfer, lstCheck, lstCheckPerformance, lstOperationBankOther, CashCoding, CurrencyID, CurrencyPirce, ProjectID, out LstMessagge);
                        // On success, the generated documents are shown in a modal window and the
                        // control is then closed through the main window.
                        if (IsSuccssed)
                        {
                            var win = new Design.DefinitionsWindows.fld_Common.winShowMessageAccounting(LstMessagge, Lang.ChangLanguage("Message.DesBankSuccesfullShowDoc", "عملیات بانکی با موفقیت انجام شد و اسناد حسابداری آن به صورت زیر می باشد :"));
                            win.ShowDialog();
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                        }
                    }
                    else
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectDate", "لطفاً تاریخ را انتخاب نمایید"), "", MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Asks for confirmation before saving. The keyboard save shortcut in
        /// UserControl_PreviewKeyDown calls Save without this question.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToBankingOperationsRecorded", "آیا می‌خواهید عملیات بانکی ثبت گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    Save();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            List<csOperation> lstOperations = grdOperation.ItemsSource as List<csOperation>;
            // Confirmation is asked only when some row has an operation chosen (ReferID above 0).
            // Row 0 and blank rows have 0, so an untouched sheet closes at once. The local list
            // hides the field of the same name.
            if (lstOperations.Any(y => y.ReferID > 0))
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
                else
                {
                    return;
                }
            }
            else
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
        }
        void DeleteOperationRow()
        {
            try
            {
                // Deletes the selected row, except row 0, and only while more than two rows exist,
                // so the carried-forward row and at least one other row remain. For example, with
                // three rows, deleting index 1 leaves two, and the grid is then rebound.
                if (grdOperation.SelectedIndex > 0 && grdOperation.Items.Count > 2)
                {
                    List<csOperation> list = grdOperation.ItemsSource as List<csOperation>;
                    list.Remove(grdOperation.SelectedItem as csOperation);
                    grdOperation.ItemsSource = null;
                    grdOperation.ItemsSource = list;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteOperationRow();
        }
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the key code into KeyboardShortcut.KeyOperation, which is read next.
                // Close goes through btnCancel_Click with null arguments, and Save runs Save
                // directly.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Close:
                        btnCancel_Click(null, null);
                        break;
                    case KeyOperationM.Save:
                        Save();
                        break;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtDocumentNo_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the document number jumps to the last row at Columns[1] (collection
                // order, not display order) and starts editing. Marking the key handled stops
                // further processing of that Enter.
                if (e.Key == Key.Return)
                {
                    grdOperation.SelectedIndex = lstOperations.Count - 1;
                    grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns[1]);
                    grdOperation.Focus();
                    grdOperation.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Print buttons are rebuilt on every Loaded and cleared first, so a second load
                // does not duplicate them. Each button gets PrintBankOperation as its Click
                // handler, which reads the report file from the button's Tag.
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> lst = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(PrintBankOperation);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first report button, passed as
            // sender so its Tag names the report.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button bt = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                PrintBankOperation(bt, null);
            }
        }
        void PrintBankOperation(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing always saves first and prints only when IsSuccssed is true after that
                // call.
                Save();
                if (IsSuccssed)
                {

                    string ReportFile = (sender as Button).Tag.ToString();
                    // ToList gives the report its own list of the rows.
                    List<csOperation> Operations = (grdOperation.ItemsSource as List<csOperation>).ToList();
                    int DocumentNo = 0;
                    // A document number that does not parse prints as 0.
                    int.TryParse(txtDocumentNo.Text, out DocumentNo);
                    // The context is disposed by using after the report is prepared. The bank name
                    // is null when no bank has this BankID.
                    using (AccountingDataContextDataContext Data = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)//تنها شرایط خاص
                    {
                        var bankName = Data.Banks.Where(a => a.Bank_ID == BankID).Select(s => s.Bank_Name).FirstOrDefault();
                        Report.fld_Report.csPrintPrepare prn = new Report.fld_Report.csPrintPrepare();
                        prn.PrintEditBankOperation(ReportFile, bankName, SharedDLL.SharedClassStatic.USID, DocumentNo, Operations, Data);
                    }
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
