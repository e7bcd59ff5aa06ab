/*
 * Lists opening-balance customer cheques in the grid grdCheck, lets the user edit or delete one
 * row at a time, and imports cheques returned by Asan.Cheque.GetCheque for the location held in
 * AsanAddress. Load fetches the list through GetBeginingDocument and selects the last row. The add
 * dialog, a successful delete and a successful import each call Load again to refresh the grid.
 * Grid events work together for keyboard entry: LoadingRow numbers each item's Row, BeginningEdit
 * prefills a new row from the row above, PreviewKeyDown and GoToNextCell move the edited cell, and
 * the bank combo handlers copy the chosen bank into the selected row. IsSave and AsanAddress are
 * public and are read only inside Load and the import handler, so a host sets them before those
 * run.
 */
using AccountingDataContext;
using AsanControls;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for ucCheckDocument.xaml
    /// </summary>
    public partial class UcCheckDocument : UserControl
    {
        /// <summary>
        /// Translates the control's texts, then asks the shared GetBeginingDocument instance
        /// whether the import button should stay usable.
        /// </summary>
        public UcCheckDocument()
        {

            InitializeComponent();
            #region LanguageChange
            var Lang = new csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            #endregion

            try
            {
                // A false answer from CheckNewAsan6 disables btnNewAsan6 before the control is
                // shown. If the check throws, the exception is only logged and the button stays
                // enabled.
                bool h2 = LoadOperation.CheckNewAsan6(5);
                if (h2 == false)
                    btnNewAsan6.IsEnabled = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            finally
            {

            }
        }

        private List<ComboBoxItem> lstComboBank = new List<ComboBoxItem>();

        private List<csComboBank> lstBank = new List<csComboBank>();

        /// <summary>
        /// One query object serves both the constructor's import check and every Load call.
        /// </summary>
        private GetBeginingDocument LoadOperation = new GetBeginingDocument();

        private csListCheckDocument selectedItem = new csListCheckDocument();
        /// <summary>
        /// When this is true at Load time, the add button, the import button and the whole grid are
        /// disabled, so the list can only be viewed.
        /// </summary>
        public bool IsSave = false;
        /// <summary>
        /// Passed unchanged to Asan.Cheque.GetCheque. When it is empty, the import stops at a
        /// message before anything is read.
        /// </summary>
        public string AsanAddress = "";
        private List<csListCheckDocument> lstItemGrid = new List<csListCheckDocument>();

        bool Edit = false;
        bool isReport = false;

        /// <summary>
        /// Set by Load to the last row index, which is -1 when the grid has no items. GoToNextCell
        /// overwrites it when Enter is pressed in the second-to-last column of the last row.
        /// </summary>
        public int SelectedIndex = -1;

        /// <summary>
        /// Every translated message goes through this instance. ChangLanguage takes a resource key
        /// together with a default text.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Reloads the grid from storage and can be called repeatedly. Each refresh drops any
        /// unsaved grid edits, because the list is fetched anew.
        /// </summary>
        public void Load()
        {

            try
            {
                if (IsSave)
                {

                    btnNew.IsEnabled = false;
                    grdCheck.IsEnabled = false;
                    btnNewAsan6.IsEnabled = false;
                }

                var lst = LoadOperation.GeListCustomerCheque(20);

                // Setting the source to null first forces the grid to rebuild its rows even if an
                // equal list comes back. The rebuild also reruns LoadingRow numbering.
                grdCheck.ItemsSource = null;
                grdCheck.ItemsSource = lst;

                // Selecting Count - 1 puts the cursor on the last row. For an empty grid the index
                // is -1, which leaves nothing selected.
                SelectedIndex = grdCheck.Items.Count - 1;
                grdCheck.SelectedIndex = SelectedIndex;

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        #region SelectedItem
        /// <summary>
        /// Copies the bank id, the bank name and the combo item itself into the grid's selected
        /// row. cmbBank_SelectionChanged does the same copy, so the row stays in step whether the
        /// bank is changed with arrow keys or by closing the list. A null grid selection makes the
        /// cast fail, and the exception is only logged.
        /// </summary>
        private void cmbBank_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (((ComboBox)sender).SelectedItem != null)
                {
                    ((csListCheckDocument)grdCheck.SelectedItem).BankID = ((csComboBank)((ComboBox)sender).SelectedItem).bankid;
                    ((csListCheckDocument)grdCheck.SelectedItem).BankName = ((csComboBank)((ComboBox)sender).SelectedItem).bankname;
                    ((csListCheckDocument)grdCheck.SelectedItem).selectedBank = (csComboBank)(((ComboBox)sender).SelectedItem);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        #endregion


        #region Button

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {


        }

        /// <summary>
        /// Opens the cheque entry dialog modally, then refreshes this list.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window win1 = new Window();

                // The dialog control is given a fresh ucReceive instance. It also takes this
                // window's font settings from the main window, so its text matches the rest of the
                // app.
                UcListChequeDocument uc = new UcListChequeDocument(new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive());

                win1.FontSize = StaticVariable.mainWindows.FontSize;
                win1.FontFamily = StaticVariable.mainWindows.FontFamily;

                win1.Content = uc;
                win1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the dialog closes, so Load runs only afterwards and
                // picks up whatever the dialog saved.
                win1.ShowDialog();
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {

            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        #region Grid
        #region CMB
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            try
            {
                if (((ComboBox)sender).SelectedItem != null)
                {
                    ((csListCheckDocument)grdCheck.SelectedItem).BankID = ((csComboBank)((ComboBox)sender).SelectedItem).bankid;
                    ((csListCheckDocument)grdCheck.SelectedItem).BankName = ((csComboBank)((ComboBox)sender).SelectedItem).bankname;
                    ((csListCheckDocument)grdCheck.SelectedItem).selectedBank = (csComboBank)(((ComboBox)sender).SelectedItem);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }
        #endregion

        #region CellEditEnding
        /// <summary>
        /// Moves editing one display column forward after Enter. It refuses to leave the
        /// second-to-last column.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdCheck.SelectedItem != null && grdCheck.CurrentCell != null)
                {
                    var indexcolumn = grdCheck.CurrentCell.Column.DisplayIndex;

                    // In the second-to-last column, focus never moves. On the last row the current
                    // index is also saved in SelectedIndex, and the required-field test below is
                    // made before returning.
                    if (indexcolumn == (grdCheck.Columns.Count - 2))
                    {
                        if (grdCheck.SelectedIndex + 1 == grdCheck.Items.Count)
                        {
                            SelectedIndex = grdCheck.SelectedIndex;

                            if (grdCheck.Items.Count == 1)
                            {
                                // Required fields for a finished row: a serial other than empty or
                                // "0", a nonzero non-null amount, a date and a bank name. Every
                                // branch here returns, so the outcome of the test does not change
                                // where focus goes.
                                if (((csListCheckDocument)grdCheck.Items[0]).SerialID == ""
                                    || ((csListCheckDocument)grdCheck.Items[0]).SerialID == "0" || ((csListCheckDocument)grdCheck.Items[0]).Amount == null
                                    || ((csListCheckDocument)grdCheck.Items[0]).Amount == 0
                                    || ((csListCheckDocument)grdCheck.Items[0]).CalendarDate == null
                                    || ((csListCheckDocument)grdCheck.Items[0]).BankName == null)
                                {

                                    return;

                                }
                            }
                            else if (grdCheck.Items.Count > 1)
                            {
                                if (((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 1]).SerialID == ""
                                    || ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 1]).SerialID == "0" || ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 1]).Amount == null
                                    || ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 1]).Amount == 0
                                    || ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 1]).CalendarDate == null
                                    || ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 1]).BankName == null)
                                {

                                    return;

                                }
                            }
                        }

                        return;
                    }
                    // BeginInvoke queues the move until the key press and the current edit have
                    // finished. Setting CurrentCell directly inside the key handler could be
                    // undone by the grid's own Enter handling. The DisplayIndex is used to index
                    // Columns, so display order and collection order must stay the same.
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                       {
                           grdCheck.Focus();
                           grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.CurrentItem, grdCheck.Columns[indexcolumn + 1]);
                           grdCheck.BeginEdit();

                       }));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        private void grdCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Enter is marked handled, so the grid's default move to the next row does not
                // happen on top of GoToNextCell.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right && grdCheck.CurrentCell.Column.DisplayIndex > 0)
                {
                    int index = grdCheck.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        grdCheck.Focus();
                        grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.CurrentItem, grdCheck.Columns[index]);
                        grdCheck.BeginEdit();

                    }));
                }
                else if (e.Key == Key.Left && grdCheck.CurrentCell.Column.DisplayIndex < 8)
                {
                    int index = grdCheck.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        grdCheck.Focus();
                        grdCheck.CurrentCell = new DataGridCellInfo(grdCheck.CurrentItem, grdCheck.Columns[index]);
                        grdCheck.BeginEdit();

                    }));
                }
                else if (e.Key == Key.Add)
                {
                    // Numeric-pad plus in the amount column multiplies the amount by 1000, so
                    // typing 25 then + gives 25000, and a null amount stays null. Marking the key
                    // handled keeps the '+' character out of the cell. The cell content is cast to
                    // TextBox, so this branch relies on the amount column showing a TextBox at
                    // that moment.
                    if (grdCheck.CurrentCell.Column == colAmount)
                    {
                        ((csListCheckDocument)grdCheck.CurrentCell.Item).Amount = ((csListCheckDocument)grdCheck.CurrentCell.Item).Amount * 1000;
                        ((TextBox)grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item)).SelectionStart = ((TextBox)grdCheck.CurrentCell.Column.GetCellContent(grdCheck.CurrentCell.Item)).ToString().Length;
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
        /// Fills the cell about to be edited in a new row with the value from the row above, taken
        /// as Items[Count - 2]. This gives the user a default to keep or overwrite. Stored rows keep
        /// their values. It runs only when there are at least two rows. The case numbers are
        /// DisplayIndex values, so reordering columns in the XAML changes which field gets copied.
        /// </summary>
        private void grdCheck_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // The last grid item is the new-row placeholder being edited, so Items[Count - 2]
                // is the last real row. A grid holding only the placeholder skips the copy.
                if (grdCheck.Items.Count > 1 && e.Row.IsNewItem)
                {
                    switch (grdCheck.CurrentCell.Column.DisplayIndex)
                    {
                        case 1:
                            {
                                long n;
                                // The serial is continued rather than copied: a previous serial of
                                // "405120" gives "405121". A serial that does not parse as a long
                                // leaves the new row's serial unchanged.
                                if (long.TryParse(((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 2]).SerialID, out n))
                                {
                                    ((csListCheckDocument)grdCheck.CurrentItem).SerialID = (n + 1).ToString();
                                }
                            }
                            break;
                        case 2: //Date
                            break;
                        case 3:
                            ((csListCheckDocument)grdCheck.CurrentItem).checking = ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 2]).checking;
                            break;
                        case 4://Amount
                            break;
                        // The bank name, the id and the combo object are copied together so that
                        // the bank combo, which reads selectedBank, shows the same bank as the
                        // BankID that gets saved.
                        case 5://BankName
                            ((csListCheckDocument)grdCheck.CurrentItem).BankName = ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 2]).BankName;
                            ((csListCheckDocument)grdCheck.CurrentItem).BankID = ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 2]).BankID;
                            ((csListCheckDocument)grdCheck.CurrentItem).selectedBank = ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 2]).selectedBank;
                            break;
                        case 6://BranchName
                            ((csListCheckDocument)grdCheck.CurrentItem).BranchName = ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 2]).BranchName;
                            break;
                        case 7://BackNumber
                            break;
                        case 8://Description
                            ((csListCheckDocument)grdCheck.CurrentItem).Description = ((csListCheckDocument)grdCheck.Items[grdCheck.Items.Count - 2]).Description;
                            break;
                        default:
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
        /// CommitEdit first writes any pending cell value into its item. CancelEdit then clears any
        /// edit state that is left, before the grid is detached from its list.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {

            grdCheck.CommitEdit();
            grdCheck.CancelEdit();
            grdCheck.ItemsSource = null;

        }
        #endregion

        /// <summary>
        /// Opening the drop-down and focusing it as soon as the cell editor loads lets the bank be
        /// chosen with the keyboard straight away.
        /// </summary>
        private void cmbBank_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ComboBox)sender).IsDropDownOpen = true;
                ((ComboBox)sender).Focus();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDate_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
                ((AsanDatePicker)sender).Focus();

        }

        /// <summary>
        /// Up and Down change the selection without passing the first or last entry. Marking the
        /// key handled stops the grid from treating the arrow as a row move. Each change fires
        /// cmbBank_SelectionChanged, which updates the row.
        /// </summary>
        private void cmbBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down && ((ComboBox)sender).SelectedIndex < ((ComboBox)sender).Items.Count - 1)
            {
                ((ComboBox)sender).SelectedIndex += 1;
                e.Handled = true;
            }

            else if (e.Key == Key.Up && ((ComboBox)sender).SelectedIndex > 0)
            {
                ((ComboBox)sender).SelectedIndex -= 1;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Warns when a serial just typed already exists in another row of the grid. The edit is
        /// not cancelled, so the duplicate value stays in the row.
        /// </summary>
        private void grdCheck_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdCheck.SelectedItem != null)
                {
                    if (e.Column == colSerialCheck)
                    {
                        // Rows are told apart by Row, the 1-based number set in
                        // grdCheck_LoadingRow, which keeps the edited row from matching itself.
                        // The cast needs ItemsSource to be a List of csListCheckDocument.
                        if ((((List<csListCheckDocument>)grdCheck.ItemsSource).Where(w => w.Row != ((csListCheckDocument)e.Row.Item).Row && w.SerialID == ((csListCheckDocument)e.Row.Item).SerialID).Any()))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"),
                           Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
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
        /// Gives each item a 1-based Row from its container index, so the first grid row gets 1.
        /// The number is set again each time a row container loads.
        /// </summary>
        private void grdCheck_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            ((csListCheckDocument)e.Row.Item).Row = e.Row.GetIndex() + 1;

        }

        /// <summary>
        /// Saves the selected row's current values over the stored cheque with the same id.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // CheckID2 is the key sent for the edit. With nothing selected, the cast throws
                // and the exception is only logged.
                int id = ((csListCheckDocument)grdCheck.SelectedItem).CheckID2;

                ChequeBeginingDocument ns = new ChequeBeginingDocument()
                {
                    ChequeBeginingDocument_AllBankID = ((csListCheckDocument)grdCheck.SelectedItem).BankID,
                    ChequeBeginingDocument_Amount = ((csListCheckDocument)grdCheck.SelectedItem).Amount,
                    ChequeBeginingDocument_BackNumber = ((csListCheckDocument)grdCheck.SelectedItem).RowID,
                    ChequeBeginingDocument_Branch = ((csListCheckDocument)grdCheck.SelectedItem).BranchName,
                    ChequeBeginingDocument_CalenderDate = ((csListCheckDocument)grdCheck.SelectedItem).CalendarDate,
                    ChequeBeginingDocument_Checking = ((csListCheckDocument)grdCheck.SelectedItem).checking,
                    ChequeBeginingDocument_Decscription = ((csListCheckDocument)grdCheck.SelectedItem).Description,
                    ChequeBeginingDocument_Serial = ((csListCheckDocument)grdCheck.SelectedItem).SerialID,
                    ChequeBeginingDocument_Refer= ((csListCheckDocument)grdCheck.SelectedItem).ReferID,
                };
                var result=  new InsertEditDeleteBeginingDocument().EditBeginingDocumentChequ(id, ns);


                // The edit reports -1 when the row was already changed or removed. Only values
                // above 1 count as success, and then the returned value is stored in CheckID. A
                // return of 0 or 1 falls through to the error message.
                if (result == -1)
                {
                    csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است",
                        Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else if (result > 1)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ویرایش با موفقیت انجام شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    ((csListCheckDocument)grdCheck.SelectedItem).CheckID = result;
                }
                else
                {
                    csAsanMessageBox.Show("خطا در ویرایش",
                        Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                }





            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// After a Yes confirmation, deletes the stored cheque keyed by the selected row's
        /// CheckID2.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید این ردیف حذف گردد؟"),
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    int id = ((csListCheckDocument)grdCheck.SelectedItem).CheckID2;

                    var result = new InsertEditDeleteBeginingDocument().DeleteBeginingDocumentCheque(id);

                    // Here exactly 1 means success, and only then is the grid reloaded. For -1 or
                    // any other value the rows stay as they are and only a message is shown.
                    if (result == -1)
                    {
                        csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است",
                           Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else if (result == 1)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "حذف با موفقیت انجام شد"),
                           Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        Load();
                    }
                    else
                    {
                        csAsanMessageBox.Show("خطا در حذف",
                           Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// F1 opens the same add dialog as btnNew. The KeyEventArgs can be passed on because it
        /// derives from RoutedEventArgs.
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

                ClassExceptions.exeption(ex, "");
            }
        }

        List<Asan.Cheque> lstDetail = new List<Asan.Cheque>();

        /// <summary>
        /// Imports cheques from AsanAddress as opening-balance cheques and refreshes the grid when
        /// the save succeeds.
        /// </summary>
        private void btnNewAsan6_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                if (AsanAddress == "")
                {
                    csAsanMessageBox.Show("ابتدا مسیر برنامه آسان 6 را مشخص کنید",
                      Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                    return;

                }

                List<Asan.Cheque> lstCheckAsan6 = Asan.Cheque.GetCheque(AsanAddress).ToList();
                // Only cheques whose ATF equals 1 are imported. If none match, the method ends
                // without a message.
                List<Asan.Cheque> lstCheckAsan6Rase = lstCheckAsan6.Where(w => w.ATF == 1).ToList();

                if (lstCheckAsan6Rase.Count>0)
                {
                    List<ChequeBeginingDocument> lstCheqPost = new List<ChequeBeginingDocument>();
                    foreach (var item in lstCheckAsan6Rase)
                    {
                        // Each external cheque maps field by field. Price becomes a decimal, and
                        // Date_sar goes through DateTimeConvert. Description and back number are
                        // empty strings, and Refer is set to 20, the same value Load passes to
                        // GeListCustomerCheque.
                        ChequeBeginingDocument ns = new ChequeBeginingDocument()
                        {
                            ChequeBeginingDocument_Serial = item.Number.ToString(),
                            ChequeBeginingDocument_Amount = Convert.ToDecimal(item.Price),
                            ChequeBeginingDocument_AllBankID = item.BankID,
                            ChequeBeginingDocument_Branch = item.BankBranch,
                            ChequeBeginingDocument_CalenderDate = DateTimeConvert(item.Date_sar.ToString()),
                            ChequeBeginingDocument_Checking = item.Jari.ToString(),
                            ChequeBeginingDocument_Decscription = "",
                            ChequeBeginingDocument_BackNumber = "",
                            ChequeBeginingDocument_Refer = 20
                        };
                        lstCheqPost.Add(ns);
                    }

                    // The whole list is saved in one call. A false result shows no message and
                    // leaves the button enabled.
                    bool result =  new InsertEditDeleteBeginingDocument().SaveBeginingDocumentChequeCustomerAsan6(lstCheqPost);
                    if (result == true)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ذخیره با موفقیت انجام شد"),
                          Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        // Disabling the button after a successful save keeps the same cheques from
                        // being imported twice through this control instance.
                        btnNewAsan6.IsEnabled = false;
                        Load();
                    }
                    
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            finally
            {

            }
        }
        private PersianCalendar pcal = new PersianCalendar();

        /// <summary>
        /// Turns a digit string holding a Persian calendar date into a Gregorian DateTime through
        /// PersianCalendar. The result is never null: input of any length other than 6 or 8 returns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? DateTimeConvert(string _datetimest)
        {
            DateTime? t = new DateTime();
            if (_datetimest.Length == 6)
            {
                // In the 6-digit form, positions 2 to 5 hold month and day. Day 30 of month 12
                // becomes day 29 because the DateTime constructor throws for 12/30 in a Persian
                // year that isn't a leap year, which would abort the whole import.
                if (_datetimest.Substring(2) == "1230")
                {
                    _datetimest = _datetimest.Substring(0, 2) + "1229";
                }
                // Two-digit years get the prefix "13". For example, "021230" is first turned into
                // "021229" and then read as year 1302, month 12, day 29. Non-digit text makes
                // int.Parse throw.
                t = new DateTime(int.Parse("13" + _datetimest.Substring(0, 2)), int.Parse(_datetimest.Substring(2, 2)), int.Parse(_datetimest.Substring(4, 2)), pcal);
            }
            else if (_datetimest.Length == 8)
            {
                // The 8-digit form is read as a full four-digit year, then month and day:
                // "14020515" becomes 1402, month 5, day 15. No day clamping is done here, so an
                // invalid date throws.
                t = new DateTime(int.Parse(_datetimest.Substring(0, 4)), int.Parse(_datetimest.Substring(4, 2)), int.Parse(_datetimest.Substring(6, 2))
                , pcal);
            }
            return t;

        }
    }
}
