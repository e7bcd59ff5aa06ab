/*
 * A WPF user control for entering bank operations as rows of a DataGrid. Each row is a csOperation
 * with an operation type picked from a combo box, plus debtor and creditor amounts. On the first
 * Loaded event it reads code configs, banks, non-recycled checks and non-recycled receive/payments
 * from the shared data context, builds eight operation types, and seeds the grid with a
 * carried-balance row and one empty entry row. Add appends a row to the static list, rebinds the
 * grid through UpdateLayoutDataGrid, and then, via the dispatcher, opens the newest row's column 1
 * for editing. The row list, the check-ID lists and the ID counter are static, so all instances
 * share them.
 */
using Design.Classes;
using FarsiLibrary.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucOperation.xaml
    /// </summary>
    public partial class ucOperation : UserControl
    {
        #region افزودن تابع سازنده جدید جهت مقداردهی بانک
        /// <summary>
        /// آیدی بانک ثبت عملیات جدید
        /// </summary>
        public ucOperation(int id) : this(id, new List<csBankOperation>(), new DockPanel())
        {

        }
        #endregion


        #region *** Variable ***
        /// <summary>
        /// Stored from the constructor argument; nothing else in this class reads or changes it.
        /// </summary>
        private int BankID;// بانک مربوط به ثبت عملیات
        private List<csBankOperation> lstBanks;
        /// <summary>
        /// Static, so every instance shares one row list; a Load in any instance clears the rows
        /// that another open instance is showing.
        /// </summary>
        public static List<csOperation> lstAllOperation = new List<csOperation>();

        /// <summary>
        /// Filled from the data context by Load; until then each of these lists is empty.
        /// </summary>
        private List<AccountingDataContext.CodeConfig> LstCodeConfig = new List<AccountingDataContext.CodeConfig>();
        private List<AccountingDataContext.Bank> LstBank = new List<AccountingDataContext.Bank>();
        private List<AccountingDataContext.Check> LstCheck = new List<AccountingDataContext.Check>();

        private decimal Transfer_IDcode = -1;

        /// <summary>
        /// The operation types offered by every row's combo box; each row's ListComboOperation
        /// holds this same list instance, not a copy.
        /// </summary>
        private List<TypeOperation> lstCombo = new List<TypeOperation>();

        private List<csOperation> lstOperation = new List<csOperation>();

        /// <summary>
        /// Static and cleared by every constructor call, so opening a new instance empties these
        /// lists for instances already open.
        /// </summary>
        public static List<int> lstPassedCheckID = new List<int>();
        public static List<int> lstOwnerCheckID = new List<int>();

        private List<AccountingDataContext.RecivePayment> LstRecivePayment = new List<AccountingDataContext.RecivePayment>();
        private List<ShowMessageAccounting> LstMessagge = new List<ShowMessageAccounting>();

        //سورس پاپ آپ حساب ها
        private DockPanel dkpMain;

        //پیام حسابداری
        private ShowMessageAccounting Message;

        //تاریخ عملیات
        private DateTime? DateOperation;
        /// <summary>
        /// Index of the grid's last row: it starts at 1 for the two rows Load creates, and Add
        /// increments it once per appended row.
        /// </summary>
        public int SelectedIndex = 1;

        #endregion




        /// <summary>
        /// Receives the bank ID, the bank list and the panel; any exception after
        /// InitializeComponent goes to the shared handler instead of reaching the caller.
        /// </summary>
        public ucOperation(int _BankID, List<csBankOperation> _lstBanks, DockPanel _dkpMain)
        {
            InitializeComponent();
            try
            {
                BankID = _BankID;
                lstBanks = _lstBanks;
                dkpMain = _dkpMain;

                lstPassedCheckID.Clear();
                lstOwnerCheckID.Clear();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Guards Load, because WPF can raise Loaded again when the control is re-added to a visual
        /// tree; without the flag, a second Loaded would wipe the entered rows.
        /// </summary>
        bool Loadflag = false;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private void ucOperations_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Loadflag)
            {
                Load();
                Loadflag = true;
            }

          
        }

        void Load()
        {
            try
            {
                // Clearing here means the Count check further down is always true, so every Load
                // rebuilds the grid from scratch.
                lstAllOperation.Clear();
                dtpDate.SelectedDateTime = DateTime.Now;

                lstCombo.Clear();
                LstCodeConfig = DataBase.ClassDataBaseAsan7.asan_dbAsan7.CodeConfigs.ToList();
                LstBank = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                // Keeps only checks whose Check_Recycle is null or false; payments are filtered
                // the same way on the next line.
                LstCheck = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(c => (c.Check_Recycle == null || c.Check_Recycle == false)).ToList();
                LstRecivePayment = DataBase.ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(c => (c.RecivePayment_Recycle == null || c.RecivePayment_Recycle == false)).ToList();

                // The combo shows the types in this order, not in ID order; cmbOperation_Loaded
                // falls back to index 0 here, which is ID 15.
                lstCombo.Add(new TypeOperation(_OperationID: 15, _OperationName: Lang.ChangLanguage("General.CashReceipt", "فیش نقدی")));
                lstCombo.Add(new TypeOperation(_OperationID: 19, _OperationName: Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک")));
                lstCombo.Add(new TypeOperation(_OperationID: 16, _OperationName: Lang.ChangLanguage("General.Proceeds", "وصولی")));
                lstCombo.Add(new TypeOperation(_OperationID: 17, _OperationName: Lang.ChangLanguage("General.Cheque", "چک")));
                lstCombo.Add(new TypeOperation(_OperationID: 11, _OperationName: Lang.ChangLanguage("General.Draft", "حواله")));

                lstCombo.Add(new TypeOperation(_OperationID: 12, _OperationName: Lang.ChangLanguage("General.Cost", "هزینه")));
                lstCombo.Add(new TypeOperation(_OperationID: 13, _OperationName: Lang.ChangLanguage("General.Miscellaneous", "متفرقه")));

                lstCombo.Add(new TypeOperation(_OperationID: 18, _OperationName: Lang.ChangLanguage("General.Trans", "انتقالی")));


                if (lstAllOperation.Count == 0)
                {
                    // Row 0 is the carried-balance line: it has a description only and gets no
                    // operation-type list.
                    lstAllOperation.Add(new csOperation() { Description = Lang.ChangLanguage("Message.FromTheLast", "مانده از قبل") + " :" });
                    lstAllOperation.Add(new csOperation() { ListComboOperation = lstCombo });
                    // Hides the carried-balance row's element, as Add later does for every row
                    // except the newest.
                    lstAllOperation.First().Visible = Visibility.Hidden;

                    UpdateLayoutDataGrid();
                    grdOperation.ItemsSource = lstAllOperation;
                    grdOperation.Focus();
                    // Row 1 is the first editable entry row, since row 0 is the carried balance.
                    grdOperation.SelectedIndex = 1;
                    // Queued on the dispatcher so it runs after the grid has regenerated its rows
                    // for the new ItemsSource; run right away, the cell might not exist yet.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdOperation.Focus();
                        grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.SelectedItem, grdOperation.Columns[1]);
                        grdOperation.BeginEdit();
                    }), null);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbOperation_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                // Copies the chosen type's ID and name into whichever grid row is selected.
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdOperation.SelectedItem as csOperation).ReferID = Convert.ToInt32(((sender as ComboBox).SelectedItem as TypeOperation).OperationID);
                    (grdOperation.SelectedItem as csOperation).ReferName = ((sender as ComboBox).SelectedItem as TypeOperation).OperationName;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Static counter shared by all instances; it starts at 0 and nothing in this class resets
        /// it.
        /// </summary>
        public static decimal result = new decimal();

        #region متد ایجاد شناسه یکتا برای عملیات مانند حواله یا چک 
        /// <summary>
        /// Increments the shared counter and returns it, so the first call returns 1, the next 2,
        /// and so on.
        /// </summary>
        public decimal CreateIDCode()
        {
            try
            {
                result++;
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
            return result;
        }
        #endregion

        private void grdOperation_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // With only the carried-balance row and one entry row (Count 2), edits in column 0
                // are allowed as they are.
                if (grdOperation.Items.Count > 2)
                {
                    int Index = grdOperation.CurrentCell.Column.DisplayIndex;
                    // An edit starting in display column 0 is moved to column 1 of row 1; it is
                    // queued so it runs after the current BeginningEdit event has finished.
                    if (Index == 0)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOperation.Focus();
                            grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.Items[1], grdOperation.Columns[1]);
                            grdOperation.BeginEdit();
                        }), null);
                    }
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Blocks a new row while the last row has both amounts at zero; in that case it only
        /// returns focus to that row's column 1.
        /// </summary>
        void AddRow()
        {
            try
            {
                // With just the carried-balance row (Count 1 or less), a row is always added.
                if (lstAllOperation.Count > 1)
                {
                    if (lstAllOperation.Last().Creditor != 0 || lstAllOperation.Last().Debtor != 0)
                    {
                        Add();
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOperation.Focus();
                            grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.Items[grdOperation.Items.Count - 1], grdOperation.Columns[1]);
                            grdOperation.BeginEdit();
                            // The grid is given the current counter value, which already points
                            // at the last row.
                            grdOperation.SelectedIndex = SelectedIndex;
                        }), null);
                    }
                }
                else
                {
                    Add();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }

        }

        void Add()
        {
            try
            {
                lstAllOperation.Add(new csOperation() { ListComboOperation = lstCombo });
                // Hides the element on every row and then shows it on the newest row only, so
                // exactly one row has it visible.
                foreach (csOperation item in lstAllOperation)
                {
                    item.Visible = Visibility.Hidden;
                }

                lstAllOperation.Last().Visible = Visibility.Visible;

                // List<T> raises no change notifications, so the grid only shows the new row after
                // its source is cleared and set again.
                UpdateLayoutDataGrid();
                grdOperation.ItemsSource = lstAllOperation;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdOperation.Focus();
                    grdOperation.CurrentCell = new DataGridCellInfo(grdOperation.Items[grdOperation.Items.Count - 1], grdOperation.Columns[1]);
                    grdOperation.BeginEdit();
                    // Pre-increment keeps the counter on the new last index; e.g. after Load it is
                    // 1, and the first Add makes three rows and sets it to 2.
                    grdOperation.SelectedIndex = ++SelectedIndex;

                }), null);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnAddRow_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // With only the two seeded rows, a row is appended whatever their amounts; the
                // following checks then read the updated Items.Count.
                if (grdOperation.Items.Count == 2) Add();
                if (grdOperation.Items.Count == 2)
                {
                    if ((grdOperation.Items[1] as csOperation).Debtor != 0 || (grdOperation.Items[1] as csOperation).Creditor != 0)
                    {
                        Add();

                    }

                    else
                    {
                        return;
                    }
                }
                else if (grdOperation.Items.Count != 0)
                {
                    // Otherwise a row is added only when the last row has a nonzero creditor or
                    // debtor amount, so an empty last row blocks a new one.
                    if ((grdOperation.Items[grdOperation.Items.Count - 1] as csOperation).Creditor != 0 || (grdOperation.Items[grdOperation.Items.Count - 1] as csOperation).Debtor != 0)
                    {
                        Add();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void grdOperation_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbOperation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Unlike the DropDownClosed handler, this also requires a selected grid row, so a
                // selection change with no current row does nothing.
                if ((sender as ComboBox).SelectedItem != null && grdOperation.SelectedItem != null)
                {
                    (grdOperation.SelectedItem as csOperation).ReferID = Convert.ToInt32(((sender as ComboBox).SelectedItem as TypeOperation).OperationID);
                    (grdOperation.SelectedItem as csOperation).ReferName = ((sender as ComboBox).SelectedItem as TypeOperation).OperationName;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbOperation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Only Enter commits the type to the row; all other keys leave the row unchanged.
                if (e.Key == Key.Return)
                {
                    if ((sender as ComboBox).SelectedItem != null)
                    {
                        if (grdOperation.SelectedItem != null)
                        {
                            (grdOperation.SelectedItem as csOperation).ReferID = Convert.ToInt32(((sender as ComboBox).SelectedItem as TypeOperation).OperationID);
                            (grdOperation.SelectedItem as csOperation).ReferName = ((sender as ComboBox).SelectedItem as TypeOperation).OperationName;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception from Save is passed to the shared handler instead of reaching
                // WPF's event dispatch.
                Save();

            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void dtpDate_SelectedDateTimeChanged_1(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try
            {
                // Clearing the picker sets DateOperation back to null rather than keeping the
                // previous date.
                if (dtpDate.SelectedDateTime.HasValue)
                {
                    DateOperation = dtpDate.SelectedDateTime.Value;
                }
                else
                    DateOperation = null;
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Asks the main window to close this control; no rows are saved on this path.
                Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Commits and then cancels so that no edit is in progress when the source is detached;
        /// callers must assign ItemsSource again afterwards, or the grid stays empty.
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            grdOperation.CommitEdit();
            grdOperation.CancelEdit();
            grdOperation.ItemsSource = null;
        }

        private void cmbOperation_Loaded(object sender, RoutedEventArgs e)
        {
            // The drop-down opens as soon as the editor appears. A row that already has an
            // operation type keeps it selected; otherwise the first entry (cash slip, ID 15) is
            // preselected. Through SelectionChanged, that gives a fresh row an operation type at once.
            if (sender != null)
            {
                (sender as ComboBox).IsDropDownOpen = true;
                // The editor's DataContext is the row it edits; if it is not a csOperation, row is
                // null and the first type is used.
                csOperation row = (sender as ComboBox).DataContext as csOperation;
                // The position in lstCombo matches the row's ReferID; e.g. ReferID 17 gives index
                // 3 (order 15, 19, 16, 17), while an ID not in the list gives -1 and falls back to
                // 0.
                int index = row == null ? -1 : lstCombo.FindIndex(t => Convert.ToInt32(t.OperationID) == Convert.ToInt32(row.ReferID));
                (sender as ComboBox).SelectedIndex = index >= 0 ? index : 0;
            }
        }
    }
}
