/*
 * Provides a grid for entering the cheques that make up an owner's opening document and saves the
 * complete rows. The constructor loads the banks and turns them into combo entries. `Load` then
 * seeds the first row, and later rows are added by `AddChekRow` when Enter is pressed on the last
 * column or the New button is used. The grid is bound to the plain list `lstItemGrid`, so every
 * change to that list is followed by `UpdateLayoutDataGrid` and a fresh `ItemsSource` assignment.
 * Editing the last row pulls values from the row above it. Saving keeps only rows with a serial, a
 * bank and a positive amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AsanControls;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcListOwnerDocument.xaml
    /// </summary>
    public partial class UcListOwnerDocument : UserControl
    {
        /// <summary>
        /// Backing list for the grid. Rows are added or removed here and the grid is rebound,
        /// because a List raises no change notifications.
        /// </summary>
        List<csOwnerDocument> lstItemGrid = new List<csOwnerDocument>();
        /// <summary>
        /// Bank choices built in `Load` from `lstComboBank`. The same list instance is handed to
        /// every row as its `ListComboBankName`.
        /// </summary>
        List<csComboBank> lstBank = new List<csComboBank>();
        /// <summary>
        /// Combo items for the banks that pass the currency filter in the constructor. `Tag` holds
        /// the bank ID and `Content` the display text.
        /// </summary>
        List<ComboBoxItem> lstComboBank;

        List<AccountingDataContext.Bank> LstBank = new List<AccountingDataContext.Bank>();
        RepositoryService LoadListDb = new RepositoryService();
        /// <summary>
        /// When true, selection changes check the database for locked cheques, and deleting a row
        /// that has a `CheckID` is refused.
        /// </summary>
        bool Edit = false;

        /// <summary>
        /// Parent pay control. Deleting a row also removes it from that control's
        /// `lstSaveCheckOwner`.
        /// </summary>
        Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay ucpay = new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay();
        /// <summary>
        /// When true, the read-only locking on selection change and the Delete button both do
        /// nothing.
        /// </summary>
        bool isReport = false;

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public UcListOwnerDocument(Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay _ucpay)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                // `LstBank` is filled from the repository before the combo items are built from
                // it, so `Load` depends on this call having succeeded.
                LstBank = LoadListDb.GetBank();

                /// بدست آوردن ارز پیش فرض
                lstComboBank = (from b in LstBank.Where(w => (w.Bank_CurrencyID == null ? 1 : w.Bank_CurrencyID) == 1)
                                select (new ComboBoxItem { Content = b.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + b.Bank_Branch, Tag = b.Bank_ID})).ToList();

                // Must be assigned before `Load`, since later deletes reach into this control's
                // list.
                ucpay = _ucpay;
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Converts the combo items into `csComboBank` entries and, only while the backing list is
        /// empty, creates row 1 with today's date. It then binds the grid and opens the first cell
        /// of that row for editing.
        /// </summary>
        void Load()
        {
            try
            {
                foreach (ComboBoxItem c in lstComboBank)
                {
                    // The tag is the bank ID set in the constructor. The third argument is left
                    // empty.
                    lstBank.Add(new csComboBank(Convert.ToInt32(c.Tag), c.Content.ToString(), ""));
                }

                if (lstItemGrid.Count == 0)
                {
                    csOwnerDocument n = new csOwnerDocument();
                    n.Row = 1;
                    n.DateClandar = DateTime.Now;

                    // If the grid already shows rows, the new row takes its date and amount from
                    // the last one instead of using today.
                    if (grdOwnerCheck.Items.Count > 0)
                    {
                        n.DateClandar = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).DateClandar;
                        n.Amount = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount;
                    }

                    // Every row shares the one bank list, so the combo in each row offers the same
                    // banks.
                    n.ListComboBankName = lstBank;
                    lstItemGrid.Add(n);

                    // Clears the old binding first so that assigning the same list again makes the
                    // grid re-read it.
                    UpdateLayoutDataGrid();
                    grdOwnerCheck.ItemsSource = lstItemGrid;
                    grdOwnerCheck.Focus();
                    // Moves the cursor to the second column of the new row and starts editing
                    // there. This relies on the row having just been added as the last item.
                    grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1], grdOwnerCheck.Columns[1]);
                    grdOwnerCheck.BeginEdit();

                    // Makes sure a row is selected, because the bank combo handlers write into the
                    // selected item.
                    if (grdOwnerCheck.SelectedIndex == -1)
                        grdOwnerCheck.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends a blank row to the backing list, rebinds the grid, then selects the new last row
        /// and opens its second column for editing. The empty serial makes the row fail the
        /// completeness check until it is filled in.
        /// </summary>
        void AddChekRow()
        {
            try
            {
                csOwnerDocument n = new csOwnerDocument();
                n.SerialID = "";
                n.DateClandar = DateTime.Now;
                n.ListComboBankName = lstBank;
                lstItemGrid.Add(n);

                UpdateLayoutDataGrid();
                grdOwnerCheck.ItemsSource = lstItemGrid;

                // Commits any pending edit before the cursor is moved to the new row.
                grdOwnerCheck.CommitEdit();
                grdOwnerCheck.Focus();
                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1], grdOwnerCheck.Columns[1]);

                // The selection moves to the new last row.
                grdOwnerCheck.SelectedIndex = grdOwnerCheck.Items.Count - 1;
                grdOwnerCheck.BeginEdit();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when a cell starts editing. The value is copied every time editing starts, so
        /// re-entering a cell on the last row overwrites what was typed there with the previous
        /// row's value.
        /// </summary>
        private void grdOwnerCheck_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Values are carried over only into the last row, when there is a previous row.
                // Each case copies the matching field from the second-to-last item, keyed by the
                // column's display index.
                if (grdOwnerCheck.Items.Count > 1 && grdOwnerCheck.CurrentItem == grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1])
                {

                    switch (grdOwnerCheck.CurrentCell.Column.DisplayIndex)
                    {
                        case 1:
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).SerialID = (Convert.ToInt64((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).SerialID) + 1).ToString();
                            break;

                        case 2:
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).Checking = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).Checking;
                            break;
                        case 3:
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).DateClandar = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).DateClandar;
                            break;
                        // The bank is carried over as three fields together: name, ID and the
                        // selected combo entry. This keeps the save filter on `BankID` and the
                        // combo display in step.
                        case 4:
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).BankName = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).BankName;
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).BankID = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).BankID;
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).selectedBank = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).selectedBank;
                            break;
                        case 5:
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).Amount = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).Amount;
                            break;
                        case 6:
                            (grdOwnerCheck.CurrentItem as csOwnerDocument).Description = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).Description;
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// In edit mode, looks up the selected row's stored cheque and makes the whole grid
        /// read-only while that cheque has `Check_ReferID` 22. Rows with no `CheckID` unlock the
        /// grid again.
        /// </summary>
        private void grdOwnerCheck_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (Edit && grdOwnerCheck.SelectedItem != null && !isReport)
                    if ((grdOwnerCheck.SelectedItem as csOwnerDocument).CheckID != 0)
                    {
                        // Recycled cheques, where `Check_Recycle` is true, are excluded. A null
                        // flag counts as not recycled, and a missing cheque leaves the grid
                        // editable.
                        AccountingDataContext.Check c = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Checks.Where
                            (w => w.Check_ID == (grdOwnerCheck.SelectedItem as csOwnerDocument).CheckID && (w.Check_Recycle == null || w.Check_Recycle == false)).FirstOrDefault();

                        if (c != null && (c.Check_ReferID == 22 && c.Check_ReferID != null))
                        {
                            grdOwnerCheck.IsReadOnly = true;
                            grdOwnerCheck.ToolTip = Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotEdited", "علمیات روی این چک انجام شده و قابل ویرایش نمی باشد");

                        }
                        else
                        {
                            grdOwnerCheck.IsReadOnly = false;
                            grdOwnerCheck.ToolTip = "";
                        }
                    }
                    else
                    {
                        grdOwnerCheck.IsReadOnly = false;
                        grdOwnerCheck.ToolTip = "";
                    }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Commits and then cancels any open edit and detaches the grid's items. Callers must
        /// assign `ItemsSource` again afterwards, or the grid stays empty.
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            grdOwnerCheck.CommitEdit();
            grdOwnerCheck.CancelEdit();
            grdOwnerCheck.ItemsSource = null;
        }

        /// <summary>
        /// Drives keyboard entry. Enter steps to the next column and on the last column may add a
        /// row. Right and Left step one column down or up by display index. Plus multiplies the
        /// amount, and PageUp or PageDown on the serial column opens a cheque number picker.
        /// </summary>
        private void grdOwnerCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {try
            {
            if (e.Key == Key.Return)
            {
                switch (grdOwnerCheck.CurrentCell.Column.DisplayIndex)
                {
                    case 0:
                        // The column move is queued on the dispatcher so it runs after the current
                        // key event has finished. A direct change here would be overridden by the
                        // grid's own Enter handling.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[1]);
                            grdOwnerCheck.BeginEdit();
                        }));
                        break;

                    case 1:
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[2]);
                            grdOwnerCheck.BeginEdit();
                        }));
                        break;
                    case 2:
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[3]);
                            grdOwnerCheck.BeginEdit();
                        }));
                        break;
                    case 3:
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[4]);
                            grdOwnerCheck.BeginEdit();
                        }));
                        break;
                    case 4:
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[5]);
                            grdOwnerCheck.BeginEdit();
                        }));
                        break;
                    case 5:
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[6]);
                            grdOwnerCheck.BeginEdit();
                        }));
                        // Only this step marks Enter as handled. In the other columns the grid's
                        // own Enter handling still runs.
                        e.Handled = true;
                        break;
                    case 6:
                        // A row is added only when the last row is selected and that row is
                        // complete. Completeness means the serial is not "" or "0", the amount is
                        // not "0", and the date and bank name are not null. On any other row,
                        // Enter here only ends with the break.
                        if (grdOwnerCheck.SelectedIndex + 1 == grdOwnerCheck.Items.Count)
                        {
                            if (grdOwnerCheck.Items.Count == 1)
                            {
                                if ((grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "0" && (grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "" && (grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "0" && (grdOwnerCheck.Items[0] as csOwnerDocument).DateClandar != null && (grdOwnerCheck.Items[0] as csOwnerDocument).BankName != null)

                                    AddChekRow();
                                else
                                    return;
                            }

                            else
                                if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "0" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "0" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).DateClandar != null && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).BankName != null)
                                {
                                    AddChekRow();
                                }
                                else
                                    return;
                        }
                        break;
                }
            }
            else if (e.Key == Key.Right && grdOwnerCheck.CurrentCell.Column.DisplayIndex > 0)
            {
                // The index is captured before the deferred action runs, so it reflects the column
                // at the moment the key was pressed.
                int i = grdOwnerCheck.CurrentCell.Column.DisplayIndex - 1;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdOwnerCheck.Focus();
                    grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[i]);
                    grdOwnerCheck.BeginEdit();
                }));

            }
            else if (e.Key == Key.Left && grdOwnerCheck.CurrentCell.Column.DisplayIndex < 6)
            {
                // Stops at display index 6, the last column handled by the Enter cases.
                int i = grdOwnerCheck.CurrentCell.Column.DisplayIndex + 1;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdOwnerCheck.Focus();
                    grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[i]);
                    grdOwnerCheck.BeginEdit();
                }));

            }
            else if (e.Key == Key.Add && grdOwnerCheck.CurrentCell.Column == colAmount)
            {
                (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).Amount *= 1000;
                ((grdOwnerCheck.CurrentCell.Column.GetCellContent(grdOwnerCheck.CurrentCell.Item) as TextBox)).SelectionStart = (grdOwnerCheck.CurrentCell.Column.GetCellContent(grdOwnerCheck.CurrentCell.Item) as TextBox).ToString().Length;
                e.Handled = true;

            }
            else if ((e.Key == Key.Prior || e.Key == Key.Next) && grdOwnerCheck.CurrentCell.Column == colSerialCheck)
            {
                // The picker is shown modally. Its `ChequNumber` is read only after the window
                // closes, and an empty value leaves the serial unchanged.
                Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucChequNumbers c = new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucChequNumbers();
                Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = Design.Classes.StaticVariable.mainWindows.FontSize, FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily, Content = c };
                win.ShowDialog();

                if (c.ChequNumber != "")
                {
                    (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).SerialID = c.ChequNumber;
                }

            }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When a serial edit ends, warns if another row in the list already has the same serial.
        /// Rows are told apart by their `Row` number. The edit itself is not cancelled.
        /// </summary>
        private void grdOwnerCheck_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdOwnerCheck.SelectedItem != null && e.Column == colSerialCheck && (((grdOwnerCheck.ItemsSource as List<csOwnerDocument>).Where(w => w.Row != (e.Row.Item as csOwnerDocument).Row && w.SerialID == (e.Row.Item as csOwnerDocument).SerialID)).Any()))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Numbers each row from 1 by its position in the grid. `CellEditEnding` uses this number
        /// to skip the row being edited.
        /// </summary>
        private void grdOwnerCheck_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                (e.Row.Item as csOwnerDocument).Row = e.Row.GetIndex() + 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the bank combo's list and focuses it as soon as it appears in a cell, so a bank
        /// can be picked without an extra click.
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
        /// Copies the chosen bank's ID, name and entry into the grid's selected row. This assumes
        /// the row being edited is the selected one.
        /// </summary>
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Repeats the selection copy when the list closes, so the row is updated even if
        /// `SelectionChanged` did not fire, for example when the same bank is picked again.
        /// </summary>
        private void cmbBank_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the selected row from both this grid's list and the parent pay control's list.
        /// Only rows that pass the same completeness check used for adding are removed, so an
        /// unfinished row stays.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdOwnerCheck.SelectedIndex != -1 && !isReport)
                {
                    if (Edit && (grdOwnerCheck.SelectedItem as csOwnerDocument).CheckID != 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotDelete", "عملیات روی این چک انجام شده و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    csOwnerDocument l = (grdOwnerCheck.SelectedItem as csOwnerDocument);
                    if (l.SerialID != "" && l.SerialID != "0" && l.Amount.ToString() != "" && l.Amount.ToString() != "0" && l.DateClandar != null && l.BankName != null)
                    {
                        lstItemGrid.Remove((grdOwnerCheck.SelectedItem as csOwnerDocument));
                        ucpay.lstSaveCheckOwner.Remove((grdOwnerCheck.SelectedItem as csOwnerDocument));

                        UpdateLayoutDataGrid();
                        grdOwnerCheck.ItemsSource = lstItemGrid;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

       

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Adds a row only if the last row is complete. On an empty grid the first call adds a
        /// blank row, the count becomes 1, and the next check then fails on its empty serial and
        /// returns.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdOwnerCheck.Items.Count == 0)
                    AddChekRow();

                if (grdOwnerCheck.Items.Count == 1)
                {
                    if ((grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "0" && (grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "" && (grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "0" && (grdOwnerCheck.Items[0] as csOwnerDocument).DateClandar != null && (grdOwnerCheck.Items[0] as csOwnerDocument).BankName!=null)
                        AddChekRow();
                    else
                        return;
                }
                else if (grdOwnerCheck.Items.Count != 0)
                {
                    if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "0" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "0" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).DateClandar != null && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).BankName!=null)
                    {
                        AddChekRow();
                    }
                    else
                        return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Moves focus into the date picker when it appears in a cell.
        /// </summary>
        private void dtpDate_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
                (sender as AsanDatePicker).Focus();
        }
        /// <summary>
        /// Sends only rows with a non-empty serial, a bank ID above 0 and an amount above 0 to the
        /// document engine. If no row qualifies, nothing happens. On a successful save the grid is
        /// detached and the control is closed through the main window.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csOwnerDocument> lstsave = (grdOwnerCheck.ItemsSource as List<csOwnerDocument>).Where(w => !string.IsNullOrEmpty(w.SerialID) && w.BankID > 0 && w.Amount > 0).ToList();
                if (lstsave.Count > 0)
                {
                   var aa = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument().SaveBeginingDocumentChequeOwner(lstsave);
                    if (aa)
                    {
                        grdOwnerCheck.ItemsSource = null;
                        Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
