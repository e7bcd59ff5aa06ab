/*
 * Hosts an editable grid where customers' opening-document rows are typed in and then saved as one
 * batch. Rows are AccontCoding objects kept in a plain List that is also the grid's ItemsSource.
 * Because that list raises no change notifications, every add, delete or customer pick rebinds the
 * grid by setting ItemsSource to null and back. Starting an edit on the title or coding column
 * opens a modal customer search that fills the row. Enter walks the cells and appends a row past
 * the last one, and save hands the whole list to SaveBeginingDocumentCustomer before closing the
 * control.
 */
using Design.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    public partial class UcListCustomer : UserControl
    {
        /// <summary>
        /// Shared row list; after LoadPage and AddNewRow it is the same List object bound to
        /// grdAccountingDoc.ItemsSource, so index-based writes in grdAccountingDoc_BeginningEdit
        /// land on the displayed rows.
        /// </summary>
        List<AccontCoding> lstAccount = new List<AccontCoding>();
        /// <summary>
        /// Translates the message box header shown by btnSave_Click.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        GetBeginingDocument LoadOperation = new GetBeginingDocument();
        /// <summary>
        /// Lets grdMain_Loaded set up shortcuts and initial focus only the first time Loaded fires,
        /// since WPF can raise Loaded again when the control is re-attached to the visual tree.
        /// </summary>
        bool flagLoad = true;
        public UcListCustomer()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs grdAccountingDoc and its columns to
            // exist.
            LoadPage();
        }
        /// <summary>
        /// کلیدهای میانبر صفحه
        /// </summary>
        private void shortcutKey()
        {
            // Shows the current save-and-close and close key names from KeyboardShortcut in the
            // button captions.
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
            txbClose.Text = KeyboardShortcut.PKClose;
        }

       private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteRow();
        }
        /// <summary>
        /// Removes the selected row; when it is the only row, a fresh empty AccontCoding replaces
        /// it so the grid always keeps one row to type into, and with no selection (SelectedIndex
        /// -1) nothing happens.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                var l = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                if (grdAccountingDoc.SelectedIndex > -1 && grdAccountingDoc.Items.Count == 1)
                {
                    // Ends any open cell edit before the list is changed and rebound.
                    grdAccountingDoc.CancelEdit();
                    l.Remove(l[grdAccountingDoc.SelectedIndex]);
                    var acc = new AccontCoding();
                    grdAccountingDoc.CancelEdit();
                    // Clearing ItemsSource before reassigning the same list forces the grid to
                    // rebuild its rows, since List<T> sends no change notification.
                    grdAccountingDoc.ItemsSource = null;
                    l.Add(acc);
                    grdAccountingDoc.ItemsSource = l;
                }
                else if (grdAccountingDoc.SelectedIndex > -1 && grdAccountingDoc.Items.Count > 1)
                {
                    grdAccountingDoc.CancelEdit();
                    l.Remove(l[grdAccountingDoc.SelectedIndex]);
                    grdAccountingDoc.CancelEdit();
                    grdAccountingDoc.ItemsSource = null;
                    grdAccountingDoc.ItemsSource = l;
                }
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets the shortcut captions once and puts the first row's first column into edit
            // mode.
            if (flagLoad)
            {
                shortcutKey();
                grdAccountingDoc.SelectedIndex = 0;
                grdAccountingDoc.Focus();
                // Deferred through the dispatcher so the current cell is set after the grid has
                // finished its pending layout and row generation.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                       grdAccountingDoc.Columns[0]); //0-->column index 
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                }));
                flagLoad = false;
            }
        }
        /// <summary>
        /// Seeds the grid with one empty row, binds lstAccount and queues putting the cursor in
        /// Columns[1] of that row in edit mode.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                var itemSource = new AccontCoding();
                lstAccount.Add(itemSource);
                grdAccountingDoc.ItemsSource = lstAccount;
                grdAccountingDoc.SelectedIndex = 0;
                grdAccountingDoc.Focus();
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                       grdAccountingDoc.Columns[1]);
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                }));
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
        /// <summary>
        /// بازکردن فرم جستجوی مشتری در هنگام ویرایش گرید
        /// </summary>
        private void grdAccountingDoc_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Title and coding are not typed: starting an edit in either opens the modal
                // customer search instead.
                if (e.Column == colTitle || e.Column == colCoding)
                {
                    fld_SellBuy.winSearchCustomer winSearch = new fld_SellBuy.winSearchCustomer(false, false);
                    winSearch.ShowDialog();
                    winSearch.ShowInTaskbar = true;
                    // Stores the search window's final width and height under setting 88 once the
                    // dialog has closed.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(winSearch.Width), Convert.ToInt32(winSearch.Height), 88);
                    // A Customer_ID of 0 or less means no customer was picked, so the row is left
                    // as it was.
                    if (winSearch.searchcustomer.Customer_ID > 0)
                    {
                        int selectedIndex = grdAccountingDoc.SelectedIndex;
                        // Writes the picked customer into lstAccount at the grid's selected index;
                        // for example, picking a customer for row 2 sets
                        // lstAccount[2].CodingAccont to its NameFamily and CustomerID to its
                        // Customer_ID.
                        lstAccount[selectedIndex].CodingAccont = winSearch.searchcustomer.NameFamily;
                        lstAccount[selectedIndex].CustomerID = winSearch.searchcustomer.Customer_ID;
                        lstAccount[selectedIndex].Coding = winSearch.searchcustomer.Customer_Coding;
                        lstAccount[selectedIndex].CustomerCode = winSearch.searchcustomer.Code;

                        grdAccountingDoc.ItemsSource = null;
                        grdAccountingDoc.ItemsSource = lstAccount;
                        // Rebinding can clear the selection, so it is restored before the deferred
                        // focus moves to colBed in the same row.
                        if (grdAccountingDoc.SelectedIndex == -1)
                            grdAccountingDoc.SelectedIndex = selectedIndex;

                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                               colBed);
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Column == colBed)
                {
                    // An amount column is locked while the other holds a positive value: once a
                    // row has a CreditorAmount its colBed cell can't be edited, and the same holds
                    // for colBes with DeptorAmount.
                    if ((grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount > 0)
                    {
                        e.Cancel = true;
                    }
                }
                else if (e.Column == colBes)
                {
                    if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount > 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
        /// <summary>
        /// بروزرسانی موقعیت گرید
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            // Commits the current edit, cancels whatever remains open, and detaches the list from
            // the grid.
            grdAccountingDoc.CommitEdit();
            grdAccountingDoc.CancelEdit();
            grdAccountingDoc.ItemsSource = null;
        }
        /// <summary>
        /// بستن صفحه
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes through the main window; the Close shortcut in UserControl_PreviewKeyDown
            // reaches the same call.
            StaticVariable.mainWindows.closeWin(this, true);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<AccontCoding> lst = (grdAccountingDoc.ItemsSource as List<AccontCoding>).ToList();

                // Only the first row's CodingAccont decides whether anything is saved; if it is
                // null and there are more rows, neither a save nor a message happens.
                if (lst[0].CodingAccont != null)
                {
                    bool x = new InsertEditDeleteBeginingDocument().SaveBeginingDocumentCustomer(grdAccountingDoc.ItemsSource as List<AccontCoding>);

                    // On a false result the control stays open with its rows, so the user can
                    // correct them and retry.
                    if (x)
                    {
                        grdAccountingDoc.ItemsSource = null;
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
             
                }
                else if (lst.Count == 1)
                {
                    // Reached when the grid holds just the single empty row.
                    csGartevelMessageBox.Show("برای ذخیره باید حداقل یک ردیف پر شده باشد", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            }

            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
        /// <summary>
        /// Appends an empty row when Enter leaves the last cell of the last row; the selected row
        /// must carry a non-zero amount, a CodingAccont and a non-zero CustomerID, and if any is
        /// missing it returns without adding a row.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                // Rereads the bound list so the new row goes into the same object the grid shows.
                lstAccount = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount == 0 && (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount == 0)
                    return;
                if ((grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont == null)
                    return;
                if ((grdAccountingDoc.SelectedItem as AccontCoding).CustomerID == 0)
                    return;

                var acc = new AccontCoding();
                lstAccount.Add(acc);
                // The new row sits at the end, so with 3 rows and row 2 selected, index 3 is the
                // appended row.
                var selectIndx = grdAccountingDoc.SelectedIndex + 1;

                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccount;
                grdAccountingDoc.Focus();
                grdAccountingDoc.SelectedIndex = selectIndx;
                // Puts the cursor in Columns[1] of the new row, the same column LoadPage starts
                // in.
                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                   grdAccountingDoc.Columns[1]);
                grdAccountingDoc.Focus();
                grdAccountingDoc.BeginEdit();
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
        /// <summary>
        /// بعد از پایان دادن به ویرایش گرید
        /// </summary>
        private void grdAccountingDoc_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
        /// <summary>
        /// رویداد هنگامی که دکمه ای از صفحه کلید پایین می آید چه کار می خواهیم بکنیم
        /// </summary>
        private void grdAccountingDoc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && grdAccountingDoc.SelectedIndex > -1)
                {
                    // Example: with four visible columns and the cursor at DisplayIndex 2, the
                    // target is 3, which is below 4, so the cursor moves to the column at display
                    // position 3; from DisplayIndex 3 the target 4 is not below 4, so the row is
                    // finished.
                    var currentColundex = grdAccountingDoc.CurrentCell.Column.DisplayIndex + 1;
                    var currColumn = grdAccountingDoc.Columns.Where(w => w.Visibility == Visibility.Visible).Count();
                    if (currentColundex < currColumn)
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                grdAccountingDoc.Columns.Where(w => w.DisplayIndex == currentColundex).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));

                        // Marks Enter as handled so the grid's own Enter behavior of moving down a
                        // row doesn't also run.
                        e.Handled = true;
                    }
                    else if (grdAccountingDoc.SelectedIndex == grdAccountingDoc.Items.Count - 1)
                    {
                        // On the last row a new row is added; on any other row the next row is
                        // selected and edited from Columns[1].
                        AddNewRow();
                    }
                    else
                    {
                        grdAccountingDoc.SelectedIndex++;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                             grdAccountingDoc.Columns[1]);
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }

                else if (e.Key == Key.Right)
                {
                    // Right moves to the column one display position lower but stops at position
                    // 1, so it never reaches display position 0.
                    var currentColundex = grdAccountingDoc.CurrentCell.Column.DisplayIndex - 1;
                    if (currentColundex >= 1)
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                grdAccountingDoc.Columns.Where(w => w.DisplayIndex == currentColundex).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Add)
                {
                    // The Add key multiplies the amount in the current column by 1000, so 25
                    // becomes 25000, and writes the result straight into the cell's TextBox.
                    if (grdAccountingDoc.CurrentCell.Column == colBed)
                    {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount *= 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdAccountingDoc.CurrentCell.Column == colBes)
                    {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount *= 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Prior)
                {
                    if (grdAccountingDoc.CurrentCell.Column == colDescription)
                    {
                        // Page Up in the description column passes that column's editing TextBox
                        // to csShowDictionary.dictionarystatic with the value 3.
                        new csShowDictionary().dictionarystatic(3, grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
        /// <summary>
        /// As a preview handler on the UserControl it runs before the grid's own PreviewKeyDown, so
        /// the save and close shortcuts work even while a cell is being edited.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the key code into KeyboardShortcut.KeyOperation, which the switch
                // reads next.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Save: btnSave_Click(sender, e); break;
                    case KeyOperationM.Close: btnCancel_Click(sender, e); break;
                    default: break;
                }
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fills the shortcut captions; grdMain_Loaded also calls shortcutKey on its first
                // run.
                shortcutKey();
            }
            catch (Exception ext) { ClassExceptions.exeption(ext, ""); }
        }
    }
}
