/*
 * Shows the opening balances of cash and bank accounts in an editable grid, and saves or updates
 * one row at a time as an opening-balance document. LoadPage fills the grid from
 * LoadOperation.LoadCashBank into lstAccount, and the grid edits those same AccontCoding objects.
 * btnEdit_Click_1 reads the selected row, asks whether a record already exists, and inserts or
 * edits it. Rows being edited are painted yellow and go back to white after a successful save. The
 * add dialogs and the import buttons reload the list afterwards, which replaces the objects bound
 * to the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq.Expressions;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine.InsertOperation;

using System.Data.OleDb;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Interop;
using SharedDLL;
using Design.Classes;
using Design;
using DataBase;
using System.Data.Linq;




namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcCashBankBeginingDocument.xaml
    /// </summary>
    public partial class UcCashBankBeginingDocument : UserControl
    {
        /// <summary>
        /// Rows bound to grdAccountingDoc. Every reload replaces this list, so unsaved values typed
        /// into the old rows are dropped.
        /// </summary>
        List<AccontCoding> lstAccount = new List<AccontCoding>();
        /// <summary>
        /// Supplies the row list, the existence checks used when saving, and the CheckNewAsan6
        /// flags that enable the import buttons.
        /// </summary>
        GetBeginingDocument LoadOperation = new GetBeginingDocument();
        RepositoryService reposit = new RepositoryService();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// LoadPage reads this. When it is true, LoadPage disables the grid and all four add/import
        /// buttons, so the page becomes view-only.
        /// </summary>
        public bool IsSave = false;
        /// <summary>
        /// Both import handlers stop with a message while this is an empty string.
        /// </summary>
        public string AsanAddress = "";
        /// <summary>
        /// Starts true and gates the shortcutKey call in grdMain_Loaded.
        /// </summary>
        bool flagLoad = true;

        public UcCashBankBeginingDocument()
        {
            InitializeComponent();

            // Argument 3 controls the bank import button and 4 controls the cash import button. A
            // false result disables that button here, and no later code in this control enables it
            // again.
            bool flag = LoadOperation.CheckNewAsan6(3);
            if (!flag)
                btnAddBankAsan6.IsEnabled = false;

            bool flag1 = LoadOperation.CheckNewAsan6(4);
            if (!flag1)
                btnAddCashAsan6.IsEnabled = false;
        }


        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Any exception is passed to ClassExceptions.exeption instead of propagating out of the
        /// Loaded event.
        /// </summary>
        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagLoad)
                {
                    shortcutKey();
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void shortcutKey()
        {
        }

        /// <summary>
        /// Locks the controls first when IsSave is set, then rebinds the grid and puts the first
        /// row into edit mode.
        /// </summary>
        public void LoadPage()
        {
            try
            {
                if (IsSave)
                {
                    btnAddBank.IsEnabled = false;
                    btnAddCash.IsEnabled = false;
                    grdAccountingDoc.IsEnabled = false;
                    btnAddBankAsan6.IsEnabled = false;
                    btnAddCashAsan6.IsEnabled = false;
                }

                lstAccount = LoadOperation.LoadCashBank();
                grdAccountingDoc.ItemsSource = lstAccount;

                grdAccountingDoc.SelectedIndex = 0;
                grdAccountingDoc.Focus();
                // The cell change is deferred through the dispatcher so it runs after the grid has
                // generated rows for the new ItemsSource. Columns[3] is chosen by collection
                // position, not by display order.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[3]);
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                }));

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Keeps each row to one side of the balance. Editing the debit column (colBed) is
        /// cancelled when the row already has a credit amount, and editing colBes is cancelled when
        /// a debit exists. For example, a row with CreditorAmount 500 refuses to open its debit
        /// cell. An accepted edit paints the row yellow to mark it as unsaved until the save
        /// handler turns it white.
        /// </summary>
        private void grdAccountingDoc_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {

            try
            {

                // Title and coding cells are left to open normally, and their rows are not marked.
                if (e.Column == colTitle || e.Column == colCoding)
                {
                }

                else if (e.Column == colBed)
                {
                    if ((grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount > 0)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        DataGridRow row = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex);
                        row.Background = Brushes.Yellow;
                    }
                }
                else if (e.Column == colBes)
                {
                    if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount > 0)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        DataGridRow row = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex);
                        row.Background = Brushes.Yellow;
                    }
                }
                else if (e.Column == colDescription)
                {
                    // Editing the description marks the row with no amount check.
                    DataGridRow row = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex);
                    row.Background = Brushes.Yellow;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Gives the Enter key column-by-column navigation and adds the numpad plus and PageUp
        /// shortcuts. Each move is deferred through the dispatcher so it runs after the grid has
        /// finished its own handling of the key.
        /// </summary>
        private void grdAccountingDoc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.Key == Key.Enter && grdAccountingDoc.SelectedIndex > -1)
                {

                    // The next cell is found by display index and compared against the number of
                    // visible columns. For example, at display index 2 with 5 visible columns, i
                    // is 3 and the column whose DisplayIndex is 3 becomes current.
                    int i = grdAccountingDoc.CurrentCell.Column.DisplayIndex + 1;
                    if (i < grdAccountingDoc.Columns.Where(w => w.Visibility == Visibility.Visible).Count())
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                        e.Handled = true;
                    }
                    else
                    {
                        // Past the last visible column, a non-final row moves down and restarts at
                        // the debit column. On the final row the repeated check is false again, so
                        // nothing is scheduled.
                        if (grdAccountingDoc.SelectedIndex == grdAccountingDoc.Items.Count - 1)
                        {
                            int j = grdAccountingDoc.SelectedIndex + 1;
                            if (i < grdAccountingDoc.Columns.Where(w => w.Visibility == Visibility.Visible).Count())
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                                    grdAccountingDoc.Focus();
                                    grdAccountingDoc.BeginEdit();
                                }));
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // e.Handled stays false on this path, so the grid also receives the
                            // Enter key after the selection has moved.
                            grdAccountingDoc.SelectedIndex++;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, colBed);
                                grdAccountingDoc.Focus();
                                grdAccountingDoc.BeginEdit();
                            }));

                        }

                    }

                }
                else if (e.Key == Key.Right)
                {

                    // Right steps to the previous display column. The check i >= 1 means this key
                    // never lands on the column at display index 0. For example, from display
                    // index 1, i is 0 and nothing happens.
                    int i = grdAccountingDoc.CurrentCell.Column.DisplayIndex - 1;
                    if (i >= 1)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }

                else if (e.Key == Key.Add)
                {
                    // Numpad plus multiplies the amount in the current debit or credit cell by
                    // 1000, for example 25 becomes 25000. The value is written both to the row
                    // object and to the open editing TextBox, so the later commit carries the new
                    // number. Marking the event handled keeps '+' out of the text.
                    if (grdAccountingDoc.CurrentCell.Column == colBed)
                    {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount = (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount * 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    if (grdAccountingDoc.CurrentCell.Column == colBes)
                    {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount = (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount * 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.PageUp)
                {
                    // PageUp in the description cell opens the dictionary for this document type
                    // and passes it the cell's editing TextBox.
                    if (grdAccountingDoc.CurrentCell.Column == colDescription)
                    {
                        (new csShowDictionary()).dictionarystatic((int)Dictionary.BeginingDocument, grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox);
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
        /// ShowDialog blocks until the cash definition window closes, so the reload that follows
        /// sees whatever it saved. Clearing ItemsSource before assigning forces the grid to rebind.
        /// </summary>
        private void btnAddCash_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DefinitionsWindows.fld_Definitions.fld_Bank.ucCash UC = new DefinitionsWindows.fld_Definitions.fld_Bank.ucCash(new DockPanel(), true, true);
                Window w = new Window()
                { FontSize = StaticVariable.mainWindows.FontSize, FontFamily = StaticVariable.mainWindows.FontFamily, Content = UC, WindowStartupLocation = WindowStartupLocation.CenterScreen };
                w.ShowDialog();

                lstAccount = LoadOperation.LoadCashBank();
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccount;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same flow as btnAddCash_Click, but it opens the bank definition window.
        /// </summary>
        private void btnAddBank_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DefinitionsWindows.fld_Definitions.fld_Bank.ucBankDefinition UC = new DefinitionsWindows.fld_Definitions.fld_Bank.ucBankDefinition(new DockPanel(), false, true);
                Window w = new Window()
                { FontSize = StaticVariable.mainWindows.FontSize, FontFamily = StaticVariable.mainWindows.FontFamily, Content = UC, WindowStartupLocation = WindowStartupLocation.CenterScreen };
                w.ShowDialog();

                lstAccount = LoadOperation.LoadCashBank();
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccount;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Saves the selected row. IsCashOrBank false means a bank account and true means cash, and
        /// only rows with CashID above 0 fill the record. If GetCheckExitBank finds no existing
        /// record, flag becomes true and the row is inserted with docID 0. Otherwise the row's
        /// DocumentID is sent for an edit. A row with CashID 0 skips both blocks, and a default
        /// record is sent with flag false.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                bool flag = false;
                int docID = 0;
                AccountingDataContext.DefinitionBeginingDocument data = new AccountingDataContext.DefinitionBeginingDocument();
                int ta = (grdAccountingDoc.SelectedItem as AccontCoding).CashID;
                bool ta1 = (grdAccountingDoc.SelectedItem as AccontCoding).IsCashOrBank;
                if (ta > 0 && !ta1)
                {
                    AccountingDataContext.DefinitionBeginingDocument checkExitBank = LoadOperation.GetCheckExitBank((grdAccountingDoc.SelectedItem as AccontCoding).CashID, (int)ReferenceType.BankAccount);
                    data.DefinitionBeginingDocument_BankID = (grdAccountingDoc.SelectedItem as AccontCoding).CashID;
                    data.DefinitionBeginingDocument_Debtor = (grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount;
                    data.DefinitionBeginingDocument_Creditor = (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount;
                    data.DefinitionBeginingDocument_Description = (grdAccountingDoc.SelectedItem as AccontCoding).Description;
                    data.DefinitionBeginingDocument_Refer = (int)ReferenceType.BankAccount;
                    if (checkExitBank == null)
                        flag = true;
                    else
                    {
                        docID = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;
                        flag = false;
                    }
                }
                if (ta > 0 && ta1 == true)
                {
                    AccountingDataContext.DefinitionBeginingDocument checkExitCash = LoadOperation.GetCheckExitBank((grdAccountingDoc.SelectedItem as AccontCoding).CashID, (int)ReferenceType.Cash);
                    data.DefinitionBeginingDocument_BankID = (grdAccountingDoc.SelectedItem as AccontCoding).CashID;
                    data.DefinitionBeginingDocument_Debtor = (grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount;
                    data.DefinitionBeginingDocument_Creditor = (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount;
                    data.DefinitionBeginingDocument_Description = (grdAccountingDoc.SelectedItem as AccontCoding).Description;
                    data.DefinitionBeginingDocument_Refer = (int)ReferenceType.Cash;
                    if (checkExitCash == null)
                        flag = true;
                    else
                    {
                        docID = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;
                        flag = false;
                    }

                }

                // The result decides the feedback. -1 shows a warning. A positive value is stored
                // back as the row's DocumentID, so the next save of this row edits instead of
                // inserting, and the row's yellow mark is cleared. Any other value shows an error.
                int query = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument().SaveEditeginingDocumentBank(data, flag, docID);

                if (query == -1)
                {
                    AsanMessageBox.csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                else if (query > 0 && flag == true)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID = query;
                    DataGridRow row = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex);
                    row.Background = Brushes.White;
                }
                else if (query > 0 && flag == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID = query;
                    DataGridRow row = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex);
                    row.Background = Brushes.White;
                }
                else
                    AsanMessageBox.csAsanMessageBox.Show("خطا در ویرایش", Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Preview routing lets F1 (add bank) and F2 (add cash) work even while focus is inside the
        /// grid.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.F1)
                {
                    btnAddBank_Click(sender, e);
                }
                else if (e.Key == Key.F2)
                {
                    btnAddCash_Click(sender, e);
                }
            }

            catch (Exception ex)
             {
                 ClassExceptions.exeption(ex, "");
             }
        }

        /// <summary>
        /// Does nothing beyond a message until AsanAddress is set. After that it hands the work to
        /// ConvertBankCoding.
        /// </summary>
        private void btnAddBankAsan6_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AsanAddress == "")
                {
                    AsanMessageBox.csAsanMessageBox.Show("ابتدا مسیر برنامه آسان 6 را مشخص کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                ConvertBankCoding();
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        List<Asan.Bank> lstBank6 = new List<Asan.Bank>();
        List<Asan.Rozname> lstRozname = new List<Asan.Rozname>();
        private List<Asan.BankName> lstBankName6 = new List<Asan.BankName>();
        private List<AccountingDataContext.Bank> lstOwnBank7 = new List<AccountingDataContext.Bank>();

        /// <summary>
        /// Computes the next code under the bank group as the largest existing code plus 1. For
        /// example, existing codes 102010003 and 102010007 give 102010008. With no codes, the
        /// string concatenation gives 102010001. If any exception is thrown, it is reported and 0
        /// is returned.
        /// </summary>
        long BankCoding()
        {
            long coding = 0;
            try
            {
                var lstCode = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Parent == (int)CodingEnum.BankGroup).Select(s => s.Coding_Coding).OrderBy(o => o.Value).ToList();
                // The ordering has no effect on the Max below. It only requires every code to have
                // a value.
                if (lstCode.Count <= 0)
                {
                    coding = long.Parse((10201).ToString() + "0001");
                }
                else
                    if (lstCode.Count > 0)
                    {
                        long c = lstCode.Max(p => p.Value) + 1;
                        coding = c;
                    }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return coding;
        }


        /// <summary>
        /// Imports a single cash balance read from the file location in AsanAddress and always
        /// inserts it as a new record (flag true, docID 0).
        /// </summary>
        private void btnAddCashAsan6_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AsanAddress == "")
                {
                    AsanMessageBox.csAsanMessageBox.Show("ابتدا مسیر برنامه آسان 6 را مشخص کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                long ss = Asan.Reports.GetCash_F6(AsanAddress);
                AccountingDataContext.DefinitionBeginingDocument data = new AccountingDataContext.DefinitionBeginingDocument();
                data.DefinitionBeginingDocument_BankID = 1;
                // A positive balance becomes the debit and a negative balance's absolute value
                // becomes the credit. For example, -1500 gives a debit of 0 and a credit of 1500.
                // A balance of 0 leaves both sides at 0.
                data.DefinitionBeginingDocument_Debtor = ss > 0 ? ss : 0;
                data.DefinitionBeginingDocument_Creditor = ss < 0 ? Math.Abs(ss) : 0;
                data.DefinitionBeginingDocument_Description = "";
                data.DefinitionBeginingDocument_Refer = (int)ReferenceType.Cash;

                int query = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument().SaveEditeginingDocumentBank(data, true, 0);

                // A non-positive result shows no message and leaves the button enabled.
                if (query > 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID = query;
                    DataGridRow row = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex);
                    row.Background = Brushes.White;
                    // Disabling the button stops the same balance being inserted twice from this
                    // page. LoadPage then replaces the row list, so the DocumentID set above does
                    // not survive the reload.
                    btnAddCashAsan6.IsEnabled = false;
                    LoadPage();
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


    }
}
