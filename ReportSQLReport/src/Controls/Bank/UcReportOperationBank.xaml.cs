/*
 * Builds an editable grid of bank operations for one bank and currency. The constructor proposes
 * the next accounting document number and, for a currency ID above 1, shows the currency title and
 * its latest price. On first load, AddNewRow seeds a read-only balance row plus an empty row, and
 * it appends further rows only when the last row has an operation and an amount. Choosing an
 * operation in a row's combo box stores its ID and name on the selected csOperation and calls
 * Operation, which either rebinds the grid or reopens editing on the last column. The
 * lstOperations field and the grid's ItemsSource share one list, so each change ends by rebinding
 * the grid.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Report.SQLReport.Controls.Bank
{
    public partial class UcReportOperationBank : UserControl
    {
        /// <summary>
        /// Holds the same list instance that the grid binds to; methods re-read it from ItemsSource
        /// before changing it.
        /// </summary>
        List<csOperation> lstOperations = new List<csOperation>();
        RepositoryService reposit = new RepositoryService();
        int BankID = 0;
        /// <summary>
        /// Currency 1 is the default; only IDs above 1 show the currency panel in the constructor.
        /// </summary>
        int CurrencyID = 1;
        private ShowMessageAccounting Message;
        /// <summary>
        /// Set by the first Loaded event so the seed rows are added only once.
        /// </summary>
        bool isLoaded = false;
        List<ShowMessageAccounting> LstMessagge = new List<ShowMessageAccounting>();
        /// <summary>
        /// Chains to the two-argument constructor with currency 1, so the currency panel stays
        /// collapsed.
        /// </summary>
        public UcReportOperationBank(int bankid) : this(bankid, 1)
        {

        }

        public UcReportOperationBank(int _BankID, int _CurrencyID)
        {
            try
            {
                InitializeComponent();
                BankID = _BankID;
                CurrencyID = _CurrencyID;
                // The number shown is one past the last accounting document ID. With "#.##", a
                // last ID of 41 gives "42" with no decimal part.
                decimal LastAccountingDocumentId = new SharedDLL.DocumentEngine.OperationLoad.GetAccountDocumentOperation().GetLadtAccountDocumentIdCode();
                txtDocumentNo.Text = (LastAccountingDocumentId + 1).ToString("#.##");

                if (CurrencyID > 1)
                {
                    grdCurrency.Visibility = Visibility.Visible;
                    txbCurrency.Text = reposit.GetCurrencyUnit().Where(w => w.CurrencyUnit_ID == CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                    // Takes the newest price by date for this currency. FirstOrDefault on a
                    // decimal? projection yields null when there is no price, and the check below
                    // then leaves the text unchanged.
                    decimal? FluctuationsCommodity = reposit.GetFluctuationsCommodityPrice().Where(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == CurrencyID)
                     .OrderByDescending(o => o.FluctuationsCommodityPrices_Date)
                     .Select(s => s.FluctuationsCommodityPrices_CuurencyUnitPrice).FirstOrDefault();

                    if (FluctuationsCommodity != null)
                    {
                        // The "#,##" format groups thousands, so 125000 shows as "125,000".
                        txtCurrencyPrice.Text = FluctuationsCommodity.Value.ToString("#,##");
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded again when the control is re-added to the visual tree, so this
            // flag keeps the rows from being seeded a second time.
            if (!isLoaded)
            {
                AddNewRow();
                dtpOperationDate.SelectedDateTime = DateTime.Now;
                isLoaded = true;
            }
        }

        private void AddNewRow()
        {
            try
            {
                // A non-empty grid means the balance row already exists, so only a blank operation
                // row is appended.
                if (grdOperation.Items.Count > 0)
                {
                    lstOperations = grdOperation.ItemsSource as List<csOperation>;
                    lstOperations.Add(new csOperation());
                    // Count - 2 is the row that was last before this add. Hiding its Visible flag
                    // leaves it set only on the newest row.
                    lstOperations[lstOperations.Count - 2].Visible = System.Windows.Visibility.Hidden;
                    // List<T> raises no change notifications, so clearing and reassigning
                    // ItemsSource makes the grid regenerate its rows.
                    grdOperation.ItemsSource = null; grdOperation.ItemsSource = lstOperations;
                    grdOperation.SelectedIndex = lstOperations.Count - 1;

                    // Deferred through the dispatcher so the grid has built the new row before
                    // focus moves and editing begins.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdOperation.Focus();
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns[2]);
                        grdOperation.BeginEdit();
                    }));
                }
                else
                {
                    // Row 0 carries the bank's balance brought forward and cannot be edited (see
                    // grdOperation_BeginningEdit); the empty row after it takes the first operation.
                    var Bank = reposit.GetBank().Where(w => w.Bank_ID == BankID).FirstOrDefault();

                    // If no bank matches BankID, Bank is null and this line throws. The catch then
                    // leaves the grid without rows.
                    decimal? remained = reposit.GetCoding().Where(w => w.Coding_Coding == Bank.Bank_Coding).Select(s => s.Coding_Remained).FirstOrDefault();

                    lstOperations.Add(new csOperation() { ReferName = SharedDLL.Lang.ChangLanguage("Message.QuotedAgo", "نقل از قبل"), Remind = remained, BankID = Bank.Bank_ID, Coding = Bank.Bank_Coding, Visible = System.Windows.Visibility.Hidden });
                    lstOperations.Add(new csOperation());
                    grdOperation.ItemsSource = lstOperations;
                    grdOperation.SelectedIndex = lstOperations.Count - 1;

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdOperation.Focus();
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns[1]);
                        grdOperation.BeginEdit();
                    }));
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnAddRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lstOperations = grdOperation.ItemsSource as List<csOperation>;
                // Adds a row only when the last row has a nonzero ReferID and a positive Debtor or
                // Creditor. For example, ReferID 3 with Creditor 500 adds a row, while ReferID 0
                // does not. If the grid has no source yet, Last throws and the catch absorbs it.
                if (lstOperations.Last().ReferID != 0 && (lstOperations.Last().Debtor > 0 || lstOperations.Last().Creditor > 0))
                {
                    AddNewRow();
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Gives each row a 1-based number from its grid index, so index 0 becomes Row 1. The
        /// numbers refresh when rows are regenerated after a rebind.
        /// </summary>
        private void grdOperation_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csOperation).Row = e.Row.GetIndex() + 1;
        }

        private void grdOperation_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Marking Return as handled here stops the DataGrid's own Enter behaviour of
                // committing and moving down. KeyUp is a separate event and still arrives in
                // grdOperation_KeyUp, which does the navigation instead.
                e.Handled = true;
            }
        }

        void GoToNextCell()
        {
            try
            {
                int c = grdOperation.Columns.Count;

                // Works by DisplayIndex rather than position in Columns. From the last displayed
                // column, it wraps to display index 0 on the same row.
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
                        // This lambda runs later on the dispatcher, so it reads CurrentCell as it
                        // is at that time and looks up the column one display position to the
                        // right.
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns.Where(w => w.DisplayIndex == grdOperation.CurrentCell.Column.DisplayIndex + 1).FirstOrDefault());
                        grdOperation.Focus();
                        grdOperation.BeginEdit();
                    }));
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void cmbOperation_Loaded(object sender, RoutedEventArgs e)
        {
            // When an operation combo box appears, its list opens at once with the first item
            // selected.
            if (sender != null)
            {
                (sender as ComboBox).IsDropDownOpen = true;
                (sender as ComboBox).SelectedIndex = 0;
            }
        }

        private void cmbOperation_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Arrow keys step the selection within 0 and Count - 1. With three items and index
                // 2, Down changes nothing.
                if (e.Key == System.Windows.Input.Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == System.Windows.Input.Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void grdOperation_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Row 0 is excluded. In the add-row column, Enter applies the same gate as
                // btnAddRow_Click; in any other column it moves to the next cell.
                if (e.Key == System.Windows.Input.Key.Return && grdOperation.SelectedIndex > 0)
                {
                    if (grdOperation.CurrentCell.Column == colAddRoww)
                    {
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

            }
        }

        private void grdOperation_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Uses the grid's selected index, so any edit is cancelled while the balance row is
            // selected.
            if (grdOperation.SelectedIndex == 0)
            {
                e.Cancel = true;
            }
        }

        private void grdOperation_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }

        private void Operation(int Referid)
        {
            try
            {
                lstOperations = grdOperation.ItemsSource as List<csOperation>;
                // The position is taken before any rebinding, so the same row can be reselected
                // afterwards.
                int index = lstOperations.IndexOf(grdOperation.SelectedItem as csOperation);
                DateTime OperationDate = DateTime.Now;
                if (dtpOperationDate.SelectedDateTime.HasValue)
                    OperationDate = dtpOperationDate.SelectedDateTime.Value;
                // Only ProfitOrLossRequest has an action: it rebinds the list and returns without
                // refocusing. Every other value falls through to reselect the row and open the
                // last displayed column for editing.
                switch (Referid)
                {


                    case (int)Enum_fld_Bank.DocumentReference.BuyCustomerCurrency:
                        break;
                    case (int)Enum_fld_Bank.DocumentReference.BuyCustomerCurrencyExpense:
                        break;
                    case (int)Enum_fld_Bank.DocumentReference.BuyCustomerCurrencyProfit:
                        break;
                    case (int)Enum_fld_Bank.DocumentReference.SellCustomerCurrency:
                        break;
                    case (int)Enum_fld_Bank.DocumentReference.SellCustomerCurrencyExpense:
                        break;
                    case (int)Enum_fld_Bank.DocumentReference.SellCustomerCurrencyProfit:
                        break;
                    case (int)Enum_fld_Bank.DocumentReference.ProfitOrLossRequest:
                        UpdateLayoutDataGrid();
                        grdOperation.ItemsSource = lstOperations;
                        return;
                    case (int)Enum_fld_Bank.DocumentReference.Conversion:
                        break;
                    default:
                        break;
                }

                grdOperation.SelectedIndex = index;
                grdOperation.Focus();
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // DisplayIndex equal to Count - 1 is the rightmost displayed column, whatever
                    // its position in Columns.
                    grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns.Where(w => w.DisplayIndex == grdOperation.Columns.Count - 1).FirstOrDefault());
                    grdOperation.Focus();
                    grdOperation.BeginEdit();
                }));
            }
            catch (Exception ex)
            {

            }
        }

        private void UpdateLayoutDataGrid()
        {
            // Committing and then cancelling leaves no edit transaction open when ItemsSource is
            // cleared, because the grid rejects a source change during an edit.
            grdOperation.CommitEdit();
            grdOperation.CancelEdit();
            grdOperation.ItemsSource = null;
        }

        private void cmbOperation_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // ReferID is parsed from the chosen ComboBoxItem's ContentStringFormat, and
                // ReferName is taken from its Content. If the text is not numeric, int.Parse
                // throws before either value is stored.
                if (grdOperation.SelectedItem != null && (sender as ComboBox).SelectedItem != null)
                {
                    (grdOperation.SelectedItem as csOperation).ReferID = int.Parse(((sender as ComboBox).SelectedItem as ComboBoxItem).ContentStringFormat.ToString());
                    (grdOperation.SelectedItem as csOperation).ReferName = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();
                    Operation((grdOperation.SelectedItem as csOperation).ReferID);
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void DeleteOperationRow()
        {
            try
            {
                // Requires a row other than the balance row and more than two rows. With three
                // rows, deleting one leaves two; with two rows, nothing is removed.
                if (grdOperation.SelectedIndex > 0 && grdOperation.Items.Count > 2)
                {
                    List<csOperation> _lstOpreations = grdOperation.ItemsSource as List<csOperation>;
                    _lstOpreations.Remove(grdOperation.SelectedItem as csOperation);
                    grdOperation.ItemsSource = null;
                    grdOperation.ItemsSource = _lstOpreations;
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void MenuDelete_Click(object sender, RoutedEventArgs e)
        {
            // The context-menu command goes through DeleteOperationRow, so its row and count
            // limits apply.
            DeleteOperationRow();
        }
    }
}
