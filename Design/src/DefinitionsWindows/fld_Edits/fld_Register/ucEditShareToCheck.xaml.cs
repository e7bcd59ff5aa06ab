/*
 * Lets the user pick an accounting document, either by typing its code and pressing Enter or
 * through a search dialog, and shows the check linked to it so its bank and date can be edited.
 * LoadDocument follows the chain from document to CheckPerformance (through the document's Number)
 * to Check. It fills the read-only check fields and the bank combo, and sets Save and Delete
 * according to the document's status and the check's ReferID. The bank and date handlers compare
 * each new selection with BankID and DateShareCheck, which LoadDocument seeds, and set FlagBank or
 * FlagDate when they differ. The constructor runs Load, which sets the Persian thread culture that
 * all later number and date formatting on this thread uses.
 */
using DataBase;
using DataBase.Class;
using Design.Classes;
using Design.DefinitionsWindows.fld_Reports.fld_Document;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Edits.fld_Register
{
    /// <summary>
    /// Interaction logic for ucEditShareToCheck.xaml
    /// </summary>
    public partial class ucEditShareToCheck : System.Windows.Controls.UserControl
    {
        #region Variables
        /// <summary>
        /// Copied from the loaded document's IDCode once it passes the status checks.
        /// </summary>
        decimal IDCODE = -1;
        int AccountindID = -1;
        int PerformanceID = -1;
        int CheckID = -1;
        /// <summary>
        /// Declared here but not assigned in this class.
        /// </summary>
        List<Int64> lstNoAccessCustomerCoding;
        /// <summary>
        /// Baseline for bank change detection: LoadDocument sets it to the check's recipient, and
        /// cmbBankEdit_SelectionChanged overwrites it with each differing selection.
        /// </summary>
        int BankID = 0;
        /// <summary>
        /// Baseline for date change detection, seeded from the performance date and replaced by
        /// each differing date the picker reports.
        /// </summary>
        DateTime? DateShareCheck = null;
        /// <summary>
        /// Set only by the change handlers: true when the last picker or combo change differed from
        /// its baseline.
        /// </summary>
        bool FlagDate = false;
        bool FlagBank = false;
        /// <summary>
        /// ChangLanguage takes a resource key and a fallback text, which is used as written in this
        /// class.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        #endregion
        #region Constructor
        public ucEditShareToCheck()
        {
            // InitializeComponent must run before Load, because Load touches txtDocumnetNumber,
            // btnSave and btnDelete.
            InitializeComponent();
            try
            {
                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// An idDocument of 0 means "look up by the code typed in txtDocumnetNumber"; any other
        /// value is an AccountingDocument_ID. Either way only documents with ReferID 23 that are
        /// not recycled are matched.
        /// </summary>
        private void LoadDocument(int idDocument)
        {
            try
            {
                AccountingDocument AccountingDocument;
                if (idDocument == 0)
                {
                    // Reached only from the Enter key handler, which has already rejected blank
                    // text, so the typed text is non-empty here.
                    AccountingDocument = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(c => c.AccountingDocument_ReferID == 23 && c.AccountingDocument_IDCode == Convert.ToDecimal(this.txtDocumnetNumber.Text.Trim()) && (c.AccountingDocument_Recycle == false || c.AccountingDocument_Recycle == null)).FirstOrDefault();
                }
                else
                {
                    AccountingDocument = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Where(c => c.AccountingDocument_ID == idDocument && c.AccountingDocument_ReferID == 23 && (c.AccountingDocument_Recycle == false || c.AccountingDocument_Recycle == null)).FirstOrDefault();
                    // The code is shown without trailing zeros; for example 1205 shows as "1205".
                    // An IDCode of null or 0 becomes "", because the custom "#" pattern prints
                    // nothing for zero.
                    txtDocumnetNumber.Text = (AccountingDocument.AccountingDocument_IDCode ?? 0).ToString("#.##");
                }
                if (AccountingDocument != null)
                {
                    // Status 2 and status 1 both stop the load before any field is filled. The
                    // method returns without changing the Save and Delete buttons.
                    if (AccountingDocument.AccountingDocument_DefinateStatus == 2)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocSelectGhatiNotEdit", "سند انتخاب شده قطعی شده و قابل ویرایش نمی باشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    else if (AccountingDocument.AccountingDocument_DefinateStatus == 1)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectedDocumentPermanentNotEdited", "سند انتخاب شده دائمی می باشد و قابل ویرایش نیست") + "\n" + Lang.ChangLanguage("Message.ForEditThisDocConvertMov", "جهت ویرایش این سند ، آن را تبدیل به موقت کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    IDCODE = (decimal)AccountingDocument.AccountingDocument_IDCode;
                    btnDelete.IsEnabled = true;
                    btnSave.IsEnabled = true;
                    AccountindID = AccountingDocument.AccountingDocument_ID;
                    // The document's Number holds the CheckPerformance ID, which links the
                    // document to the check it records.
                    PerformanceID = (int)AccountingDocument.AccountingDocument_Number;
                    CheckPerformance Performance = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(c => c.CheckPerformance_ID == PerformanceID).FirstOrDefault();
                    if (Performance != null)
                    {
                        CheckID = (int)Performance.CheckPerformance_CheckID;
                        Check Check = ClassDataBaseGartevel7.gartevel_dbGartevel7.Checks.Where(c => c.Check_ID == Performance.CheckPerformance_CheckID && (c.Check_Recycle == null || c.Check_Recycle == false)).FirstOrDefault();
                        if (Check != null)
                        {
                            // ReferIDs 25 and 26 lock the check. Any other value takes this
                            // editable path. The else branch disables Save and Delete and shows
                            // the transfer date for 25 and the return date for 26.
                            if (Check.Check_ReferID != 26 && Check.Check_ReferID != 25)
                            {
                                btnDelete.IsEnabled = btnSave.IsEnabled = true;
                                BankID = (Check.Check_Recipient ?? 0);
                                DateShareCheck = Performance.CheckPerformance_PerformanceDate;
                                // A null currency counts as 1 on both sides. A check with no
                                // currency therefore lists banks whose currency is 1 or null.
                                var lstBank = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => (w.Bank_CurrencyID ?? 1) == (Check.Check_CurrencyID ?? 1)).ToList();
                                // Cleared first so that loading a second document does not add its
                                // banks after the banks from the previous one.
                                cmbBankEdit.Items.Clear();
                                foreach (var itemBank in lstBank)
                                {
                                    ComboBoxItem item = new ComboBoxItem() { Content = itemBank.Bank_Name + " " + itemBank.Bank_Branch, Tag = itemBank.Bank_ID };
                                    cmbBankEdit.Items.Add(item);

                                    if (itemBank.Bank_ID == Check.Check_Recipient)
                                        cmbBankEdit.SelectedItem = item;
                                }
                                AllBank allbank = ClassDataBaseGartevel7.gartevel_dbGartevel7.AllBanks.Where(c => c.AllBank_ID == Check.Check_AllBankID.Value).FirstOrDefault();
                                if (allbank != null)
                                {
                                    txtBankNameCheck.Text = allbank.AllBank_Name;
                                }
                                txtDateCheck.Text = Check.Check_CalendarDate.Value.ToString("yyyy/MM/dd ");
                                dtpEditDate.SelectedDateTime = (Performance.CheckPerformance_PerformanceDate.Value);
                                txtCheckNumber.Text = Check.Check_SerialID;
                                txtJari.Text = Check.Check_checking;
                                // The amount is grouped using the current culture's separator. For
                                // example, 1250000 shows as 1,250,000 when that separator is a
                                // comma.
                                txtAmount.Text = Check.Check_Amount.Value.ToString("#,##");
                            }
                            else
                            {
                                btnDelete.IsEnabled = btnSave.IsEnabled = false;

                                // The {0} placeholder is filled at the next Show call with the
                                // transfer date (ReferID 25) or the return date (otherwise).
                                string MessageText = Lang.ChangLanguage("Message.ChequeToDate", "چک در تاریخ") + " {0} " + (Check.Check_ReferID != 25 ? Lang.ChangLanguage("Message.ReturnNotEdited", "برگشت خورده است ، قادر به اصلاح آن نمی باشید") : (Lang.ChangLanguage("Message.VosolNotEdited", "وصول شده است ، قادر به اصلاح آن نمی باشید")));
                                string MessageTitle = "";
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format(MessageText, Check.Check_ReferID != 25 ? Check.Check_ReturnsDate.Value.ToString("yyyy/MM/dd") : Check.Check_TransferDate.Value.ToString("yyyy/MM/dd")), MessageTitle, MessageBoxButton.OK);


                                txtDateCheck.Text = Check.Check_CalendarDate.Value.ToString("yyyy/MM/dd ");
                                // On this path BankID and DateShareCheck are not reseeded. The
                                // picker and combo assignments below are therefore compared
                                // against the previous baselines and can set FlagDate or FlagBank
                                // to true.
                                dtpEditDate.SelectedDateTime = (Check.Check_ReferID == 25) ? Check.Check_TransferDate : Check.Check_ReturnsDate;
                                txbDateTitle.Text = (Check.Check_ReferID == 25) ? Lang.ChangLanguage("General.VosolDate", "تاریخ وصول") : Lang.ChangLanguage("General.DateReturn", "تاریخ برگشت");
                                var lstBank = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => (w.Bank_CurrencyID ?? 1) == (Check.Check_CurrencyID ?? 1)).ToList();
                                cmbBankEdit.Items.Clear();
                                foreach (var itemBank in lstBank)
                                {
                                    ComboBoxItem item = new ComboBoxItem() { Content = itemBank.Bank_Name + " " + itemBank.Bank_Branch, Tag = itemBank.Bank_ID };
                                    cmbBankEdit.Items.Add(item);

                                    if (itemBank.Bank_ID == Check.Check_Recipient)
                                        cmbBankEdit.SelectedItem = item;
                                }
                                AllBank allbank = ClassDataBaseGartevel7.gartevel_dbGartevel7.AllBanks.Where(c => c.AllBank_ID == Check.Check_AllBankID.Value).FirstOrDefault();
                                if (allbank != null)
                                {
                                    txtBankNameCheck.Text = allbank.AllBank_Name;
                                }
                                txtCheckNumber.Text = Check.Check_SerialID;
                                txtJari.Text = Check.Check_checking;
                                txtAmount.Text = Check.Check_Amount.Value.ToString("#,##");
                            }
                        }
                    }
                }
                else
                {
                    // Reached when no document matches the typed code or the ID. The form is
                    // blanked so that nothing from an earlier load remains on screen.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocEnterIsCurect", "شماره سند وارد شده اشتباه است"), "", MessageBoxButton.OK);
                    txtDocumnetNumber.Text = "";
                    // The date handler ignores null, so clearing the picker does not change
                    // DateShareCheck or FlagDate.
                    dtpEditDate.SelectedDateTime = null;
                    cmbBankEdit.SelectedIndex = -1;
                    txtAmount.Text = "";
                    txtBankNameCheck.Text = "";
                    txtCheckNumber.Text = "";
                    txtDateCheck.Text = "";
                    txtJari.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// KeyUp fires once the key is released. Other keys are ignored, so the lookup runs only on
        /// Enter with non-blank text.
        /// </summary>
        private void txtDocumnetNumber_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtDocumnetNumber.Text.Trim() != "")
                    {
                        LoadDocument(0);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void Load()
        {
            try
            {
                // Setting the culture on the current UI thread affects every later ToString call
                // on that thread, including the "#,##" amounts and "yyyy/MM/dd" dates in
                // LoadDocument.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                txtDocumnetNumber.Focus();
                // The buttons stay disabled until LoadDocument accepts a document.
                btnSave.IsEnabled = false;
                btnDelete.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns the form to the same empty, buttons-disabled state that Load leaves.
        /// </summary>
        private void ClearText()
        {
            try
            {
                txtDocumnetNumber.Text = "";
                dtpEditDate.SelectedDateTime = null;
                cmbBankEdit.SelectedIndex = -1;
                txtCheckNumber.Text = "";
                txtJari.Text = "";
                txtDateCheck.Text = "";
                txtBankNameCheck.Text = "";
                txtAmount.Text = "";
                btnDelete.IsEnabled = false;
                btnSave.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Event
        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbBankEdit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Clearing the combo (index -1) is skipped, so BankID keeps its last value.
                if (cmbBankEdit.SelectedIndex != -1)
                {
                    // The Tag holds the Bank_ID set when the combo was filled. Example: BankID is
                    // 5 and the user picks Tag 7, so FlagBank becomes true and BankID becomes 7.
                    // Picking 7 again later compares equal and resets FlagBank to false.
                    if (Convert.ToInt32((cmbBankEdit.SelectedItem as ComboBoxItem).Tag) != BankID)
                    {
                        FlagBank = true;
                        BankID = Convert.ToInt32((cmbBankEdit.SelectedItem as ComboBoxItem).Tag);
                    }
                    else
                        FlagBank = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void dtpEditDate_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try
            {
                if (dtpEditDate.SelectedDateTime != null)
                {
                    // The new value becomes the baseline. A second change therefore sets FlagDate
                    // only if it differs from the previous selection, not from the loaded date.
                    if (dtpEditDate.SelectedDateTime.Value != DateShareCheck)
                    {
                        FlagDate = true;
                        DateShareCheck = dtpEditDate.SelectedDateTime.Value;
                    }
                    else
                        FlagDate = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtDocumnetNumber_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Each typed fragment must parse as a decimal. For example, "7" passes, while
                    // "a" or "." throws and is blocked by marking the event handled.
                    Convert.ToDecimal(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The search is opened with the same 23 that LoadDocument filters on, so any
                // document it returns can be found there.
                ucSearchAccountDoc uc = new ucSearchAccountDoc(23);
                Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.Content = uc;
                // ShowDialog blocks until the dialog closes, so idEditDocument is read only after
                // the user has chosen.
                win.ShowDialog();
                // 0 means nothing was chosen. Passing 0 on would make LoadDocument fall back to
                // the typed code instead.
                if (uc.idEditDocument != 0)
                {
                    LoadDocument(uc.idEditDocument);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion
    }
}
