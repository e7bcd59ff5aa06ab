/*
 * A WPF control that shows customer rows (AccontCoding items) in grdAccountingDoc so their debtor,
 * creditor and description values can be entered, then edited or deleted one row at a time through
 * InsertEditDeleteBeginingDocument. LoadPage fills the grid from LoadOperation.GeListCustomer and
 * locks the editing buttons and grid when LoadOperation.GeSaveDocument reports true. The customer
 * dialogs run modally, and when each one closes the grid is rebound to a freshly loaded list,
 * which discards unsaved grid edits. Keyboard handlers add Enter and Right-arrow cell navigation,
 * a keypad-plus shortcut that multiplies amounts by 1000, a PageUp dictionary lookup on the
 * description column, and F1/F2 shortcuts that open the customer dialogs.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument {
public partial class UcCustomerBeginingDocument : UserControl {
        /// <summary>
        /// Holds the list that is rebound to the grid whenever rows are appended, so the grid shows
        /// the same instance the code adds to.
        /// </summary>
        List<AccontCoding> lstAccount = new List<AccontCoding>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// This one loader instance serves every reload, the saved-state check and the
        /// CheckNewAsan6 test, so all of them read through the same object.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.GetBeginingDocument LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetBeginingDocument();
        /// <summary>
        /// Set only by LoadPage; once true, the customer buttons and the grid are disabled and stay
        /// that way for this instance.
        /// </summary>
        public bool IsSave = false;
       /// <summary>
       /// Must be set by the caller before btnListCustomerAsan6 is used; while it is empty that
       /// button only shows a message.
       /// </summary>
       public string AsanAddress = "";
        /// <summary>
        /// InitializeComponent has to run before LoadPage, because LoadPage reads and changes the
        /// named grid and buttons it creates.
        /// </summary>
        public UcCustomerBeginingDocument() {
            InitializeComponent();
            LoadPage();

            // A false result only disables the button and nothing here re-enables it;
            // UserControl_Loaded repeats the same check.
            var resultbool = LoadOperation.CheckNewAsan6(1);
            if (!resultbool) btnListCustomerAsan6.IsEnabled = false;
        }
        private void menuDelete_Click(object sender, RoutedEventArgs e) { }
        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree, so this flag limits
        /// the first-focus setup to a single run.
        /// </summary>
        bool flagLoad = true;
        private void grdMain_Loaded(object sender, RoutedEventArgs e) {
            if (flagLoad) {

                shortcutKey();
                grdAccountingDoc.SelectedIndex = 0;

                grdAccountingDoc.Focus();
                // Queued on the dispatcher so it runs after this handler returns and the grid has
                // processed the selection; it opens column 0 here, while LoadPage opens column 1.
                Dispatcher.BeginInvoke(new System.Action(() => {
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[0]);
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                }));

                flagLoad = false;
            }
        }


        private void shortcutKey() { }

        #region load

        /// <summary>
        /// Rebuilds the grid from storage; the delete handler also calls it after a successful
        /// delete.
        /// </summary>
        public void LoadPage() {
            try {
                IsSave = LoadOperation.GeSaveDocument();
                if (IsSave) {
                    btnListCustomer.IsEnabled = false;
                    btnNewCustomer.IsEnabled = false;
                    grdAccountingDoc.IsEnabled = false;
                    btnListCustomerAsan6.IsEnabled = false; }
                var LisItem = LoadOperation.GeListCustomer();
                // Clearing ItemsSource first makes the grid rebind even if the loader hands back
                // the same list instance.
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = LisItem;


                grdAccountingDoc.SelectedIndex = 0;
                grdAccountingDoc.Focus();
                Dispatcher.BeginInvoke(new System.Action(() => {
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[1]);
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                }));
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

    #endregion

        #region event

        /// <summary>
        /// Keeps each row to one side: a row with a creditor amount cannot open its debtor cell,
        /// and the reverse, so a row with CreditorAmount 500 has its colBed edit cancelled. A row
        /// that does open for editing is painted yellow as a pending change, and a successful edit
        /// through btnEdit_Click_1 paints it white again.
        /// </summary>
        private void grdAccountingDoc_BeginningEdit(object sender, DataGridBeginningEditEventArgs e) {

            try {

                if (e.Column == colBed) {
                    if ((grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount > 0) {
                        e.Cancel = true; ; return;
                    }

                    DataGridRow dataGrid = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex); dataGrid.Background = Brushes.Yellow;
                } else if (e.Column == colBes) {
                    if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount > 0) {
                        e.Cancel = true; ; return;
                    }

                    DataGridRow dataGrid = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex); dataGrid.Background = Brushes.Yellow;
                } else if (e.Column == colDescription) {

                    DataGridRow dataGrid = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex); dataGrid.Background = Brushes.Yellow;
                }
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void UpdateLayoutDataGrid() {
            grdAccountingDoc.CommitEdit();
            grdAccountingDoc.CancelEdit();
            grdAccountingDoc.ItemsSource = null;
        }
        /// <summary>
        /// Closes through the main window's closeWin without saving anything from the grid.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e) {

            Classes.StaticVariable.mainWindows.closeWin(this, true);
        }
        private void btnSave_Click(object sender, RoutedEventArgs e) {
            try {}
             catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void AddNewRow() {
            try {

                lstAccount = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount == 0 && (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount == 0) return;

                if ((grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont == null) return;

                if ((grdAccountingDoc.SelectedItem as AccontCoding).CustomerID == 0) return;
                AccontCoding newRow = new AccontCoding();
                lstAccount.Add(newRow);
                var index = grdAccountingDoc.SelectedIndex + 1;
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccount;
                grdAccountingDoc.Focus();
                grdAccountingDoc.SelectedIndex = index;
                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[1]);
                grdAccountingDoc.Focus();
                grdAccountingDoc.BeginEdit();

            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void grdAccountingDoc_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e) {
            try {} catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Enter adds one to the current DisplayIndex and moves to the column at that index while
        /// the result is below the visible-column count. With 5 visible columns and the cursor at
        /// index 2, it moves to index 3 and marks the key handled so the grid does not also move
        /// down a row. At index 4 the result is 5, so control falls through to the row step.
        /// </summary>
        private void grdAccountingDoc_PreviewKeyDown(object sender, KeyEventArgs e) {
            try {
                #region enter

                if (e.Key == Key.Return && grdAccountingDoc.SelectedIndex > -1) {

                    var currentcolumn = grdAccountingDoc.CurrentCell.Column.DisplayIndex + 1;
                    if (currentcolumn < (grdAccountingDoc.Columns.Where(w => w.Visibility == Visibility.Visible).Count())) {

                        Dispatcher.BeginInvoke(new System.Action(() => {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == currentcolumn).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                        e.Handled = true;
                        return;
                    }
                    // On the last row Enter returns without setting Handled, so the grid's own
                    // Enter handling still runs.
                    if (grdAccountingDoc.SelectedIndex == grdAccountingDoc.Items.Count - 1) {
                        return;

                    } else {
                        // When Enter moves to the next row, the target cell is taken by Columns
                        // position 1, not by display order.
                        grdAccountingDoc.SelectedIndex++;
                        Dispatcher.BeginInvoke(new System.Action(() => {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[1]);
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                #endregion
                #region Right

                else if (e.Key == Key.Right) {

                    // Right arrow steps one display position lower and stops at position 1, so
                    // this key never lands on display position 0; Handled is not set here.
                    var currentcolumn = grdAccountingDoc.CurrentCell.Column.DisplayIndex - 1;
                    if (currentcolumn >= 1) {
                        Dispatcher.BeginInvoke(new System.Action(() => {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == currentcolumn).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                #endregion
                #region Add

                else if (e.Key == Key.Add) {
                    if (grdAccountingDoc.CurrentCell.Column == colBed) {

                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount *= 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;

                    } else if (grdAccountingDoc.CurrentCell.Column == colBes) {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount *= 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                #endregion
                #region PageUp

                else if (e.Key == Key.Prior) {
                    if (grdAccountingDoc.CurrentCell.Column == colDescription) {
                        Classes.csShowDictionary showDictionary = new Classes.csShowDictionary();
                        showDictionary.dictionarystatic(3, grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox);
                        e.Handled = true;
                    }
                }
                #endregion
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        #region BtnClick

        /// <summary>
        /// Opens UcAddListCustomer modally and blocks until that window closes, then always reloads
        /// the list whether or not anything was added.
        /// </summary>
        private void btnNewCustomer_Click(object sender, RoutedEventArgs e) {

            try {
                var uc = new UcAddListCustomer(1);
                var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = uc, FontFamily = this.FontFamily, FontSize = this.FontSize };
                win.ShowDialog();
                var LisItem = LoadOperation.GeListCustomer();
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = LisItem;
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Same modal-then-reload pattern as the new-customer button, using UcListCustomer.
        /// </summary>
        private void btnListCustomer_Click(object sender, RoutedEventArgs e) {

            try {
                var uc = new UcListCustomer();
                var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = uc, FontFamily = this.FontFamily, FontSize = this.FontSize };
                win.ShowDialog();
                var LisItem = LoadOperation.GeListCustomer();
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = LisItem;
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// After a Yes confirmation, copies the selected row's customer, debtor, creditor and
        /// description into a new DefinitionBeginingDocument and sends it with the row's DocumentID
        /// to EditBeginingDocumentCustomer.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e) {
            try {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید این ردیف ویرایش گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
                    var DocumentID = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;
                    DefinitionBeginingDocument item = new DefinitionBeginingDocument();
                    item.DefinitionBeginingDocument_CustomerID = (grdAccountingDoc.SelectedItem as AccontCoding).CustomerID;
                    item.DefinitionBeginingDocument_Debtor = (grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount;
                    item.DefinitionBeginingDocument_Creditor = (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount;
                    item.DefinitionBeginingDocument_Description = (grdAccountingDoc.SelectedItem as AccontCoding).Description;
                    item.DefinitionBeginingDocument_Refer = 1;


                    var result = new InsertEditDeleteBeginingDocument().EditBeginingDocumentCustomer(DocumentID, item);

                    // The warning for -1 says the row was already edited or deleted elsewhere; the
                    // handler stops without changing the row.
                    if (result == -1) {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning); ; return;
                    }
                    if (result > 0) {
                     
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID = result;
                        DataGridRow dataGrid = (DataGridRow)grdAccountingDoc.ItemContainerGenerator.ContainerFromIndex(grdAccountingDoc.SelectedIndex); dataGrid.Background = Brushes.White;
                    } else SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در ویرایش", Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Deletes the selected row's record immediately, with no confirmation. A result of -1
        /// means the row was already changed or removed, and only a result of exactly 1 counts as
        /// success, which then reloads the whole grid through LoadPage.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e) {
            try {
                var DocumentID = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;
                var result = new InsertEditDeleteBeginingDocument().DeleteBeginingDocumentCustomer(DocumentID);
                if (result == -1) {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning); ; return;
                }
                if (result == 1) {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    LoadPage();
                } else SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در حذف", Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }


        #endregion

        #endregion

        #region کلید میانبر

        /// <summary>
        /// F1 and F2 call the new-customer and customer-list click handlers directly, so they open
        /// the same dialogs and reload the grid the same way.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.Key == Key.F1) {
                    btnNewCustomer_Click(sender, e);
                } else if (e.Key == Key.F2) {
                    btnListCustomer_Click(sender, e);

                }
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); };
        }

        #endregion

        /// <summary>
        /// Opens UcCustomerListShow with AsanAddress and reloads the grid after it closes; an empty
        /// address stops before any window opens.
        /// </summary>
        private void btnListCustomerAsan6_Click(object sender, RoutedEventArgs e) {
            try {
              if(AsanAddress=="")
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ابتدا مسیر برنامه آسان 6 را مشخص کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                    }
                var uc = new UcCustomerListShow(AsanAddress);
                var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = uc, FontFamily = this.FontFamily, FontSize = this.FontSize };
                win.ShowDialog();
                var LisItem = LoadOperation.GeListCustomer();
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = LisItem;
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Repeats the constructor's CheckNewAsan6(1) test each time the control loads; it can only
        /// turn the button off, so a button disabled here or by LoadPage stays disabled.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            try { 
            var resultbool= LoadOperation.CheckNewAsan6(1);
            if (!resultbool) btnListCustomerAsan6.IsEnabled = false;
            } catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
