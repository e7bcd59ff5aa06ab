/*
 * Shows a grid of cheque rows (csOwnerDocument) read through GetBeginingDocument, and lets the
 * user edit, delete or bulk-import them through InsertEditDeleteBeginingDocument. Load is the one
 * refresh point. The constructor, the new-entry dialog, a successful delete and a successful
 * import all call it to rebind the grid. The grid's key handler moves between cells and defers
 * each BeginEdit through the dispatcher. CellEditEnding warns about duplicate serials and fills in
 * the bank from the cheque range that contains the serial. Most handlers catch every exception and
 * pass it to ClassExceptions.exeption, so a failure shows up there and is not rethrown to WPF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Mail;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Bank;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcOwnerDocument.xaml
    /// </summary>
    public partial class UcOwnerDocument : UserControl
    {

        #region Constructor

        List<SharedDLL.DocumentEngine.csOwnerDocument> lstItemGrid = new List<SharedDLL.DocumentEngine.csOwnerDocument>();

        /// <summary>
        /// When true, Load disables the new button, the grid and the import button. The constructor
        /// has already run Load while this was still false, so a caller that sets it afterwards
        /// must call Load again for it to take effect.
        /// </summary>
        public bool IsSave = false;
        /// <summary>
        /// Path handed to Asan.Cheque.GetCheque by the import button. While it is empty, the import
        /// stops with a message and reads nothing.
        /// </summary>
        public string AsanAddress = "";
        /// <summary>
        /// Shared reader used by the constructor (CheckNewAsan6) and by every Load call
        /// (GeListOwnerCheque).
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.GetBeginingDocument LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetBeginingDocument();

        List<AccountingDataContext.Bank> LstBank = new List<AccountingDataContext.Bank>();
        /// <summary>
        /// Repository that CellEditEnding queries for banks and cheque groups on every cell edit
        /// that ends.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService LoadListDb = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Persian calendar passed to the DateTime constructor in DateTimeConvert, so year, month
        /// and day are read as Persian values rather than Gregorian ones.
        /// </summary>
        System.Globalization.PersianCalendar pcal = new System.Globalization.PersianCalendar();

        public UcOwnerDocument()
        {
            InitializeComponent();

            // Translates the control's texts before any data is loaded.
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

            try
            {
                // Fills the grid first, so the rows are visible even if the check below throws.
                Load();

                // If the check returns false, the import button stays disabled for the life of
                // this control; nothing in this class enables it again.
                bool IsNew = LoadOperation.CheckNewAsan6(6);
                if (IsNew == false)
                    btnNewAsan6.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Load

        public void Load()
        {
            try
            {

                if (IsSave == true)
                {
                    btnNew.IsEnabled = false;
                    grdOwnerCheck.IsEnabled = false;
                    btnNewAsan6.IsEnabled = false;
                }

                // A fresh list is fetched on every call. Any rows edited in the grid but not saved
                // through btnEdit are therefore lost on reload.
                List<SharedDLL.DocumentEngine.csOwnerDocument> ListChecks = LoadOperation.GeListOwnerCheque();

                // Clearing ItemsSource before assigning it forces the DataGrid to rebuild its
                // rows, even when the new value equals the old one.
                grdOwnerCheck.ItemsSource = null;
                grdOwnerCheck.ItemsSource = ListChecks;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void grdOwnerCheck_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UpdateLayoutDataGrid()
        {
            grdOwnerCheck.CommitEdit();
            grdOwnerCheck.CancelEdit();
            grdOwnerCheck.ItemsSource = null;
        }

        int SelectedIndex = -1;
        /// <summary>
        /// Handles the keys for grid navigation and entry. Enter and the arrow keys move the
        /// current cell; numpad plus multiplies the amount; PageUp or PageDown on the serial column
        /// opens a picker. The new cell is set inside Dispatcher.BeginInvoke so that the grid first
        /// finishes the key it is processing, including committing the cell being left, before
        /// focus moves and BeginEdit runs.
        /// </summary>
        private void grdOwnerCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {


                if (e.Key == Key.Return)
                {
                    // Enter on display index n moves to Columns[n+1]. This treats display order
                    // and collection order as the same, so reordering the columns would send focus
                    // to the wrong cell. For example, Enter on display index 2 opens Columns[3]
                    // for editing.
                    switch (grdOwnerCheck.CurrentCell.Column.DisplayIndex)
                    {
                        case 0:
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[1]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 1:
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[2]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 2:
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[3]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 3:
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[4]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 4:
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[5]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 5:

                            // The last column only does work when the current row is the last item
                            // in the grid. e.Handled is never set for Enter, so the DataGrid's own
                            // Enter handling still runs after this handler in every case.
                            if (grdOwnerCheck.SelectedIndex + 1 == grdOwnerCheck.Items.Count)
                            {
                                SelectedIndex = grdOwnerCheck.SelectedIndex;
                                // With a single row, item 0 is checked; otherwise the last item is
                                // checked. Both branches test the same thing: a serial that is
                                // neither "" nor "0", an amount whose text is neither "" nor "0",
                                // a date and a bank name. If any test fails, the handler returns
                                // at once.
                                if (grdOwnerCheck.Items.Count == 1)
                                {
                                    if ((grdOwnerCheck.Items[0] as SharedDLL.DocumentEngine.csOwnerDocument).SerialID != "" &&
                                        (grdOwnerCheck.Items[0] as SharedDLL.DocumentEngine.csOwnerDocument).SerialID != "0" &&
                                        (grdOwnerCheck.Items[0] as SharedDLL.DocumentEngine.csOwnerDocument).Amount.ToString() != "" &&
                                        (grdOwnerCheck.Items[0] as SharedDLL.DocumentEngine.csOwnerDocument).Amount.ToString() != "0" &&
                                        (grdOwnerCheck.Items[0] as SharedDLL.DocumentEngine.csOwnerDocument).DateClandar != null &&
                                        (grdOwnerCheck.Items[0] as SharedDLL.DocumentEngine.csOwnerDocument).BankName != null)
                                    { }
                                    else
                                        return;
                                }
                                else
                                {
                                    if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csOwnerDocument).SerialID != "" &&
                                        (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csOwnerDocument).SerialID != "0" &&
                                        (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csOwnerDocument).Amount.ToString() != "" &&
                                        (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csOwnerDocument).Amount.ToString() != "0" &&
                                        (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csOwnerDocument).DateClandar != null &&
                                        (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as SharedDLL.DocumentEngine.csOwnerDocument).BankName != null)
                                    { }
                                    else
                                        return;
                                }
                            }
                            break;
                    }
                }
                else if (e.Key == Key.Right && grdOwnerCheck.CurrentCell.Column.DisplayIndex > 0)
                {
                    int CurrentIndex = grdOwnerCheck.CurrentCell.Column.DisplayIndex - 1;
                    Dispatcher.BeginInvoke(new Action(() =>
                      {
                          grdOwnerCheck.Focus();
                          grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[CurrentIndex]);
                          grdOwnerCheck.BeginEdit();
                      }));
                }
                else if (e.Key == Key.Left && grdOwnerCheck.CurrentCell.Column.DisplayIndex < 6)
                {
                    int CurrentIndex = grdOwnerCheck.CurrentCell.Column.DisplayIndex + 1;
                    Dispatcher.BeginInvoke(new Action(() =>
                       {
                           grdOwnerCheck.Focus();
                           grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[CurrentIndex]);
                           grdOwnerCheck.BeginEdit();
                       }));
                }
                else if (e.Key == Key.Add && grdOwnerCheck.CurrentCell.Column == colAmount)
                {
                    (grdOwnerCheck.CurrentCell.Item as SharedDLL.DocumentEngine.csOwnerDocument).Amount *= 1000;
                    (grdOwnerCheck.CurrentCell.Column.GetCellContent(grdOwnerCheck.CurrentCell.Item) as TextBox).SelectionStart = (grdOwnerCheck.CurrentCell.Column.GetCellContent(grdOwnerCheck.CurrentCell.Item) as TextBox).ToString().Length; e.Handled = true;
                }

                else if ((e.Key == Key.Prior || e.Key == Key.Next) && grdOwnerCheck.CurrentCell.Column == colSerialCheck)
                {
                    Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucChequNumbers ucChequNumbers = new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucChequNumbers();
                    Window window = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        FontSize = Design.Classes.StaticVariable.mainWindows.FontSize,
                        FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily,
                        Content = ucChequNumbers
                    };
                    window.ShowDialog();

                    if (ucChequNumbers.ChequNumber != "")
                    {
                        (grdOwnerCheck.CurrentCell.Item as SharedDLL.DocumentEngine.csOwnerDocument).SerialID = ucChequNumbers.ChequNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        bool Edit = false;
        /// <summary>
        /// Runs as a cell edit ends. It fetches the bank and cheque-group lists from the repository
        /// each time, so every edit that ends makes two repository calls, whatever column was
        /// edited.
        /// </summary>
        private void grdOwnerCheck_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                decimal serial;

                //--------------------------Load List----------------------------
                List<AccountingDataContext.Bank> lstBank = LoadListDb.GetBank();

                List<AccountingDataContext.FactorGroup> lstFactorGroup = LoadListDb.GetNameCheque();
                //--------------------------Load List----------------------------

                if (grdOwnerCheck.SelectedItem != null)
                {

                    if (e.Column == colSerialCheck)
                    {
                        // Looks for another row (a different Row value) with the same SerialID in
                        // the bound list. On a match it only shows an error message; the edit is
                        // not cancelled, so the duplicate serial stays in the row.
                        if ((grdOwnerCheck.ItemsSource as List<SharedDLL.DocumentEngine.csOwnerDocument>).Where(w => w.Row != (e.Row.Item as SharedDLL.DocumentEngine.csOwnerDocument).Row && w.SerialID == (e.Row.Item as SharedDLL.DocumentEngine.csOwnerDocument).SerialID).Any() == true)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }

                // Runs only for a serial that parses as a decimal. A non-numeric serial is left as
                // typed, and the bank is not changed.
                if (e.Column == colSerialCheck && decimal.TryParse((e.Row.Item as SharedDLL.DocumentEngine.csOwnerDocument).SerialID, out serial) == true)
                {
                    // Picks the first active group with refer id 21 whose range contains the
                    // serial. For example, serial 1050 matches a group whose start number is 1000
                    // and end number is 1999. If no group contains the serial, the row's bank is
                    // left as it was.
                    AccountingDataContext.FactorGroup Cheque = lstFactorGroup.Where(w => w.FactorGroup_ReferID == 21 && w.FactorGroup_isActive == true && serial >= w.FactorGroup_StartNumber && serial <= w.FactorGroup_EndNumber).FirstOrDefault();
                    if (Cheque != null)
                    {
                        (e.Row.Item as SharedDLL.DocumentEngine.csOwnerDocument).BankID = Cheque.FactorGroup_BankID ?? 0;
                        (e.Row.Item as SharedDLL.DocumentEngine.csOwnerDocument).selectedBank = new SharedDLL.fld_ControlClass.fld_Bank.csComboBank(Cheque.FactorGroup_BankID ?? 0, lstBank.Where(w => w.Bank_ID == Cheque.FactorGroup_BankID).Select(s => s.Bank_Name + " " + s.Bank_Branch).FirstOrDefault(), lstBank.Where(w => w.Bank_ID == Cheque.FactorGroup_BankID).Select(s => s.Bank_AccountNumber).FirstOrDefault());
                        (e.Row.Item as SharedDLL.DocumentEngine.csOwnerDocument).BankName = (e.Row.Item as SharedDLL.DocumentEngine.csOwnerDocument).selectedBank.bankname;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdOwnerCheck_LoadingRow(object sender, DataGridRowEventArgs e)
        {

        }

        /// <summary>
        /// Opens the bank combo box and gives it focus as soon as it appears, so the dropdown shows
        /// without an extra click when the cell goes into edit mode.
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
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Copies the chosen bank's id, name and combo object into the grid's selected row. It
        /// writes to SelectedItem, not to the row that owns the combo box, so it depends on the
        /// edited row also being the selected one.
        /// </summary>
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {

                    (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).BankID = ((sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csComboBank).bankid;
                    (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).BankName = ((sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csComboBank).bankname;
                    (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).selectedBank = (sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csComboBank;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes the same three assignments as SelectionChanged. Closing the dropdown therefore
        /// writes the combo box's current selection into the row again, even when the selection did
        /// not change.
        /// </summary>
        private void cmbBank_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {

                    (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).BankID = ((sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csComboBank).bankid;
                    (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).BankName = ((sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csComboBank).bankname;
                    (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).selectedBank = (sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csComboBank;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
        }

        bool isReport = false;
        /// <summary>
        /// Opens UcListOwnerDocument modally, built around a new ucPay instance. When the dialog
        /// closes, Load runs, so anything the dialog saved shows up in the grid. F1 anywhere in the
        /// control reaches this method too.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay ucPay = new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay();
                UcListOwnerDocument UcListOwnerDocument = new UcListOwnerDocument(ucPay);
                Window window = new Window
                {
                    FontSize = Design.Classes.StaticVariable.mainWindows.FontSize,
                    FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily,
                    Content = UcListOwnerDocument,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                window.ShowDialog();

                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Gives focus to the date picker as soon as it loads, so typing goes straight into the
        /// date cell.
        /// </summary>
        private void dtpDate_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
                (sender as AsanControls.AsanDatePicker).Focus();

        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Saves the selected row. The fields are copied into a new ChequeBeginingDocument, which
        /// is sent to EditBeginingDocumentChequ keyed by the row's CheckID2. With no row selected,
        /// the first cast gives null and the exception goes to the handler.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                var checkID = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).CheckID2;

                var Cheq = new AccountingDataContext.ChequeBeginingDocument();
                Cheq.ChequeBeginingDocument_BankID = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).BankID;
                Cheq.ChequeBeginingDocument_Amount = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).Amount;
                Cheq.ChequeBeginingDocument_CalenderDate = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).DateClandar;
                Cheq.ChequeBeginingDocument_Checking = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).Checking;
                Cheq.ChequeBeginingDocument_Decscription = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).Description;
                Cheq.ChequeBeginingDocument_Serial = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).SerialID;
                Cheq.ChequeBeginingDocument_Refer = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).ReferID;



                int _edit = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument().EditBeginingDocumentChequ(checkID, Cheq);

                // Status codes: -1 means the row had already been edited or deleted. A value above
                // 1 means success, and that value is stored in the row's CheckID. Every other
                // value, including 0 and 1, shows the error message. CheckID2, the value sent as
                // the key, is left unchanged, and the grid is not reloaded.
                if (_edit == -1)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);

                }
                else if (_edit > 1)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).CheckID = _edit;
                }
                else
                {

                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در ویرایش", Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Asks the user to confirm, then deletes the selected row by its CheckID2. The delete's
        /// return value is read differently from the edit's: exactly 1 means success and triggers a
        /// reload, -1 shows the same warning as the edit, and any other value shows an error.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید این ردیف حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    var checkID = (grdOwnerCheck.SelectedItem as SharedDLL.DocumentEngine.csOwnerDocument).CheckID2;

                    int delete = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument().DeleteBeginingDocumentCheque(checkID);
                    if (delete == -1)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);

                    }
                    else if (delete == 1)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        Load();
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در حذف", Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Preview handler for the whole control, so F1 opens the new-entry dialog whichever child
        /// has focus.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.F1)
                {
                    btnNew_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Imports cheques from the path in AsanAddress. Only records whose ATF equals 3 are kept;
        /// each one is mapped to a ChequeBeginingDocument with refer 22 and an empty description,
        /// and the whole list is saved in one call.
        /// </summary>
        private void btnNewAsan6_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AsanAddress == "")
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ابتدا مسیر برنامه آسان 6 را مشخص کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                List<Asan.Cheque> ListCheque = Asan.Cheque.GetCheque(AsanAddress).ToList();
                List<Asan.Cheque> ListChequeBackLog = ListCheque.Where(w => w.ATF == 3).ToList();

                // If no record passes the ATF filter, the method ends without saving anything and
                // without showing a message.
                if (ListChequeBackLog.Count > 0)
                {
                    List<ChequeBeginingDocument> _Lst = new List<ChequeBeginingDocument>();
                    foreach (Asan.Cheque item in ListChequeBackLog)
                    {
                        ChequeBeginingDocument _chk = new ChequeBeginingDocument();
                        // Date_sar is turned into text and parsed by DateTimeConvert. A text
                        // length other than 6 or 8 yields DateTime.MinValue, not null.
                        _chk.ChequeBeginingDocument_CalenderDate = DateTimeConvert(item.Date_sar.ToString());
                        _chk.ChequeBeginingDocument_Checking = item.Jari.ToString();
                        _chk.ChequeBeginingDocument_Decscription = "";
                        _chk.ChequeBeginingDocument_Serial = item.Number.ToString();
                        _chk.ChequeBeginingDocument_Amount = Convert.ToDecimal(item.Price);
                        _chk.ChequeBeginingDocument_BankID = item.BankID;
                        _chk.ChequeBeginingDocument_Refer = 22;
                        _Lst.Add(_chk);
                    }

                    bool IsSaved = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument().SaveBeginingDocumentChequeOwnerAsan6(_Lst);
                    // Only a successful save shows a message, disables the import button and
                    // reloads, which prevents importing the same records twice from this control.
                    // A failed save shows nothing here.
                    if (IsSaved == true)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        btnNewAsan6.IsEnabled = false;
                        Load();
                    }
                }




            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Parses a Persian date written as yyMMdd or yyyyMMdd and returns the matching DateTime.
        /// Result starts as default(DateTime), not null, so any other length returns
        /// DateTime.MinValue. A part that is not a number, or a month or day out of range, throws.
        /// </summary>
        private DateTime? DateTimeConvert(string _datetimest)
        {
            DateTime? Result = default(DateTime);
            if (_datetimest.Length == 6)
            {
                // Month 12, day 30 becomes day 29, so "981230" is parsed as 1398/12/29. The
                // Persian calendar gives day 30 to month 12 only in leap years, and this
                // replacement is made for every year.
                if (_datetimest.Substring(2) == "1230")
                    _datetimest = _datetimest.Substring(0, 2) + "1229";

                // A six-character value gets the year prefix "13": "980515" becomes year 1398,
                // month 5, day 15 in pcal.
                Result = new DateTime(int.Parse("13" + _datetimest.Substring(0, 2)), int.Parse(_datetimest.Substring(2, 2)), int.Parse(_datetimest.Substring(4, 2)), pcal);
            }
            else if (_datetimest.Length == 8)
            {
                // An eight-character value carries the full year, so "13980515" becomes year 1398,
                // month 5, day 15 with no adjustment to day 30.
                Result = new DateTime(int.Parse(_datetimest.Substring(0, 4)), int.Parse(_datetimest.Substring(4, 2)), int.Parse(_datetimest.Substring(6, 2)), pcal);
            }
            return Result;
        }
    }

}
