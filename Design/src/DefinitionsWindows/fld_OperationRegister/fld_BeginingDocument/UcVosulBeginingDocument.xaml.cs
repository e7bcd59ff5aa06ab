/*
 * Shows the opening-balance cheque documents in a grid and lets the user add them through a
 * dialog, delete them, or import them in bulk from a folder given in AsanAddress. The constructor
 * only fills the bank combo and disables the import button when CheckNewAsan6(7) returns false;
 * the grid stays empty until a caller runs Load. Load reads the documents for reference value 23,
 * the same value the import writes into each document, so imported rows show up on the next
 * reload. Callers set IsSave and AsanAddress before the matching actions: IsSave is read only by
 * Load, and AsanAddress only by the import.
 */
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcVosulBeginingDocument.xaml
    /// </summary>
    public partial class UcVosulBeginingDocument : UserControl
    {
        List<csComboBank> lstBank = new List<csComboBank>();
        RepositoryService LoadListDb = new RepositoryService();
        GetBeginingDocument LoadOperation = new GetBeginingDocument();
        /// <summary>
        /// When true, Load disables adding, grid editing and import; Load never re-enables them, so
        /// clearing it later has no effect until the control is rebuilt.
        /// </summary>
        public bool IsSave = false;
        /// <summary>
        /// Left empty, the import stops with a message before reading anything.
        /// </summary>
        public string AsanAddress = "";
        List<csCustomerDocumnet> ListSaveCheckCustomer = new List<csCustomerDocumnet>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// DateTimeConvert passes this calendar to the DateTime constructor, so parsed year, month
        /// and day values are read as Persian dates.
        /// </summary>
        System.Globalization.PersianCalendar pcal = new PersianCalendar();

        public UcVosulBeginingDocument()
        {
            InitializeComponent();
            try
            {
                LoadBank();
                // Checked once at construction; a false result leaves the import button disabled
                // from the start.
                bool isEnableBeginingAsan = LoadOperation.CheckNewAsan6(7);
                if (isEnableBeginingAsan == false)
                    btnNewVosoul.IsEnabled = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadBank()
        {
            try
            {
                List<ComboBoxItem> listbank = new SharedDLL.LoadComboBoxes().LoadBankPayment();
                // A placeholder with Tag 0 is put at index 0 and selected, so no real bank is
                // chosen by default.
                listbank.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbBank.ItemsSource = null;
                cmbBank.ItemsSource = listbank;
                cmbBank.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public void Load()
        {
            try
            {
                if (IsSave)
                {
                    btnNew.IsEnabled = false;
                    grdCheck.IsEnabled = false;
                    btnNewVosoul.IsEnabled = false;
                }
                // The whole grid source is replaced on each call, so any unsaved in-grid edits are
                // dropped on reload.
                List<csListCheckDocument> list = LoadOperation.GeListCustomerCheque(23);
                grdCheck.ItemsSource = null;
                grdCheck.ItemsSource = list;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNew_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                UcListVosulBegining window = new UcListVosulBegining();
                System.Windows.Window win = new System.Windows.Window()
                {
                    FontSize = Classes.StaticVariable.mainWindows.FontSize,
                    FontFamily = Classes.StaticVariable.mainWindows.FontFamily,
                    Content = window,
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen
                };
                // ShowDialog blocks until the dialog closes, so the Load that follows picks up
                // whatever it added.
                win.ShowDialog();
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Without a selected row the button does nothing and shows no message.
                if (grdCheck.SelectedIndex != -1)
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید این ردیف حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                    {
                        int idDoc = (grdCheck.SelectedItem as csListCheckDocument).CheckID2;
                        int result = new InsertEditDeleteBeginingDocument().DeleteBeginingDocumentChequeVosoul(idDoc);
                        // The delete returns -1 when the row was already edited or removed, 1 on
                        // success, and anything else counts as a failure; only success reloads the
                        // grid.
                        if (result == -1)
                        {
                            csAsanMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است", Lang.ChangLanguage("Header.Message", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        }
                        else if (result == 1)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                            Load();
                        }
                        else
                        {
                            csAsanMessageBox.Show("خطا در حذف", Lang.ChangLanguage("Header.Message", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbBank_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as System.Windows.Controls.ComboBox).SelectedItem != null)
                {
                    (grdCheck.SelectedItem as csListCheckDocument).BankID = ((sender as System.Windows.Controls.ComboBox).SelectedItem as csComboBank).bankid;
                    (grdCheck.SelectedItem as csListCheckDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;
                    (grdCheck.SelectedItem as csListCheckDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDate_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender != null)
                (sender as AsanControls.AsanDatePicker).Focus();
        }
        private void grdCheck_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdCheck.SelectedItem != null)
                {
                    if (e.Column == colSerialCheck)
                    {
                        // Looks for another row, told apart by Row, with the same SerialID; for
                        // example, typing a serial already used in row 3 while editing row 1 shows
                        // the error. The edit itself is neither cancelled nor reverted.
                        if ((grdCheck.ItemsSource as List<csListCheckDocument>).Where(w => w.Row != (e.Row.Item as csListCheckDocument).Row && w.SerialID == (e.Row.Item as csListCheckDocument).SerialID).Any())
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDateRecive_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender != null)
                (sender as AsanControls.AsanDatePicker).Focus();
        }

        private void cmbBank_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbBank.SelectedIndex > 1)
                {
                    AccountingDataContext.ChequeBeginingDocument List = LoadOperation.GetLoadChequeVosoulBank(int.Parse((cmbBank.SelectedItem as ComboBoxItem).Tag.ToString()));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.F1)
                {
                    // F1 anywhere in the control follows the same path as the New button,
                    // including the reload after the dialog closes.
                    btnNew_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNewVosoul_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (AsanAddress == "")
                {
                    csAsanMessageBox.Show("ابتدا مسیر برنامه آسان 6 را مشخص کنید", Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                // Reads every cheque at the given address; any read failure ends in the outer
                // catch with nothing saved.
                List<Asan.Cheque> lstChequeAsan = Asan.Cheque.GetCheque(AsanAddress).ToList();


                // Only cheques whose ATF is 4 are imported; when none match, the method ends
                // silently with no message.
                var ralsPayment = lstChequeAsan.ToList().Where(w => w.ATF == 4).ToList();
                if (ralsPayment.Count > 0)
                {
                    List<AccountingDataContext.ChequeBeginingDocument> lstAccposPerson = new List<AccountingDataContext.ChequeBeginingDocument>();
                    foreach (var item in ralsPayment)
                    {
                        AccountingDataContext.ChequeBeginingDocument aps = new AccountingDataContext.ChequeBeginingDocument();
                        aps.ChequeBeginingDocument_Serial = item.Number.ToString();
                        // Price is converted to decimal for the amount, and Number and Jari are
                        // stored as their string forms.
                        aps.ChequeBeginingDocument_Amount = Convert.ToDecimal(item.Price);
                        aps.ChequeBeginingDocument_AllBankID = item.BankID;
                        aps.ChequeBeginingDocument_Branch = item.BankBranch;
                        // Date_sar goes through DateTimeConvert as text, so its digit count picks
                        // the parsing branch there.
                        aps.ChequeBeginingDocument_CalenderDate = DateTimeConvert(item.Date_sar.ToString());
                        aps.ChequeBeginingDocument_Checking = item.Jari.ToString();
                        aps.ChequeBeginingDocument_Decscription = "";
                        aps.ChequeBeginingDocument_BackNumber = "";
                        // Convert.ToInt16 throws on a non-numeric or out-of-range receiver name,
                        // which aborts the whole batch in the catch before anything is saved.
                        aps.ChequeBeginingDocument_RecieveBankID = Convert.ToInt16(item.ReceiverName);
                        // Must stay equal to the value Load passes to GeListCustomerCheque, or
                        // imported rows would not appear in this grid.
                        aps.ChequeBeginingDocument_Refer = 23;
                        lstAccposPerson.Add(aps);
                    }
                    // The list is saved in one call; a false result shows no message and leaves
                    // the import button enabled for another try.
                    bool resultAcc = new InsertEditDeleteBeginingDocument().SaveBeginingDocumentChequeCustomerAsan6(lstAccposPerson);
                    if (resultAcc)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                        // Disabled after a successful import so the same cheques are not imported
                        // twice from this control.
                        btnNewVosoul.IsEnabled = false;
                        Load();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Convert Date

        /// <summary>
        /// Turns a digit string of six (yymmdd) or eight (yyyymmdd) characters into a DateTime,
        /// reading the parts as Persian year, month and day through pcal.
        /// </summary>
        private DateTime? DateTimeConvert(string _datetimest)
        {

            // Starts as the default DateTime, not null, and that value is returned unchanged for
            // any length other than 6 or 8.
            DateTime? _DateTimeGregorian = new DateTime();

            if (_datetimest.Length == 6)
            {
                // In the six-character form a month-day part of 1230 becomes 1229, because month
                // 12 has a 30th day only in Persian leap years and the DateTime constructor throws
                // for it otherwise.
                if (_datetimest.Substring(2) == "1230")
                {
                    _datetimest = _datetimest.Substring(0, 2) + "1229";
                }

                // The two-digit year gets the prefix 13, so characters 0-1, 2-3 and 4-5 give a
                // four-digit year starting with 13, then the month and the day.
                _DateTimeGregorian = new DateTime(int.Parse("13" + _datetimest.Substring(0, 2)), int.Parse(_datetimest.Substring(2, 2)), int.Parse(_datetimest.Substring(4, 2)), pcal);
            }
            else if (_datetimest.Length == 8)
            {
                // Eight characters are split 4-2-2 into year, month and day without the month-12
                // day-30 adjustment; invalid parts throw to the caller.
                _DateTimeGregorian = new DateTime(int.Parse(_datetimest.Substring(0, 4)), int.Parse(_datetimest.Substring(4, 2)), int.Parse(_datetimest.Substring(6, 2)), pcal);
            }
            return _DateTimeGregorian;
        }
        #endregion
    }
}
