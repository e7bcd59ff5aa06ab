/*
 * Records, lists, edits and deletes csDrainageFraction entries for one import id and one refer
 * value, both fixed in the constructor. Every read and write goes through
 * csCurrencyOrdersManagement, and each successful change reloads the grid for the same ImportId.
 * Double-clicking a row copies it into the input controls, keeps its IdDrainage in
 * IdBishBodKasrTakhliyeh and swaps the add button for the edit button. Saving the edit sends that
 * kept id, then clears the form and swaps the buttons back. Refer also chooses the group header
 * and amount captions when the window loads.
 */
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for WinDrainageFraction.xaml
    /// </summary>
    public partial class WinDrainageFraction : Window
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Id of the row last opened by a double-click. btnedit_Click sends it as IdDrainage, so an
        /// edit always targets the most recently opened row. It stays 0 until a row is opened.
        /// </summary>
        public int IdBishBodKasrTakhliyeh;
        /// <summary>
        /// Sent with every load, insert and edit, so the window shows and writes only records for
        /// this refer value. Window_Loaded sets captions for the values 1 and 2.
        /// </summary>
        int Refer;
        int ImportId;
        public WinDrainageFraction(int _refer, int _imporid)
        {
            InitializeComponent();
            Refer = _refer;
            ImportId = _imporid;
            // The grid is filled before the combo boxes are reset and the currency list is bound.
            GetAllDrainageFraction(ImportId);
            this.WinDrainageFractionLoaded();
        }

        private void WinDrainageFractionLoaded()
        {
            // With no status and no currency chosen, a new record saves null for both unless the
            // user picks one.
            this.cmbStatusFinal.SelectedIndex = -1;
            // The rest of the window treats these items as a List<ComboBoxItem> whose Tag parses
            // to an int currency id.
            var _listCurrancy = new LoadComboBoxes().LoadCurrancy();
            this.cmbTypeCurrncy.ItemsSource = null;
            this.cmbTypeCurrncy.ItemsSource = _listCurrancy;
            this.cmbTypeCurrncy.SelectedIndex = -1;
        }

        private void GetAllDrainageFraction(int importId)
        {
            try
            {
                var List = new csCurrencyOrdersManagement().GetAllDrainageFraction(this.Refer, importId);
                // Setting ItemsSource to null first forces the grid to rebind, even if the same
                // list instance comes back.
                grdDrainageFraction.ItemsSource = null;
                grdDrainageFraction.ItemsSource = List;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuDeleteDrainageFraction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdDrainageFraction.SelectedItem != null)
                {
                    // Deletes by the selected row's IdDrainage, then reloads so the removed row
                    // disappears from the grid.
                    int IdDrainage = (this.grdDrainageFraction.SelectedItem as csDrainageFraction).IdDrainage;
                    new csCurrencyOrdersManagement().DeleteDrainageFraction(IdDrainage);
                    this.GetAllDrainageFraction(ImportId);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnaddDrainageFraction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal Amount;
                // If the text does not parse, TryParse sets Amount to 0, and that 0 is saved as
                // AmountResult.
                bool AmountResult = decimal.TryParse(txtEquivalentAmount.Text.Trim(), out Amount);
                // Builds the confirm timestamp from the confirm date and the TimeConfirm hour and
                // minute, with seconds set to 0. If no date is picked, today's date is used. For
                // example, a picked day with time 14:35 gives that day at 14:35:00.
                DateTime? bayanDate = new DateTime(dtpConfirmDate.SelectedDateTime.HasValue ? dtpConfirmDate.SelectedDateTime.Value.Year : DateTime.Now.Year, dtpConfirmDate.SelectedDateTime.HasValue ? dtpConfirmDate.SelectedDateTime.Value.Month : DateTime.Now.Month, dtpConfirmDate.SelectedDateTime.HasValue ? dtpConfirmDate.SelectedDateTime.Value.Day : DateTime.Now.Day, TimeConfirm.Value.HasValue ? TimeConfirm.Value.Value.Hour : 0, TimeConfirm != null && TimeConfirm.Value.HasValue ? TimeConfirm.Value.Value.Minute : 0, 0);

                // status maps combo index 0 to true, 1 to false and no selection to null.
                // Timeconfirmdate is bayanDate when a time is set, otherwise the plain confirm
                // date, which may be null. TypeCurrncy is the selected item's Tag parsed as an
                // int, or null.
                csDrainageFraction Drainage = new csDrainageFraction()
                {
                    Amount = this.txtDraingeFractionAmount.Text.Trim(),
                    AmountResult = Amount,
                    confirmBank = this.txtbankConfirm.Text.Trim(),
                    DeteReceive = this.dtpBankReceiveDate.SelectedDateTime.HasValue ? this.dtpBankReceiveDate.SelectedDateTime.Value : (DateTime?)null,
                    DeteSend = this.dtpDrainageFractionSentDate.SelectedDateTime.HasValue ? this.dtpDrainageFractionSentDate.SelectedDateTime.Value : (DateTime?)null,
                    confirmdate = this.dtpConfirmDate.SelectedDateTime.HasValue ? this.dtpConfirmDate.SelectedDateTime.Value : (DateTime?)null,
                    result = this.txtFollowupResult.Text.Trim(),
                    CustomerName = this.txtCustomerConfirm.Text.Trim(),
                    status = this.cmbStatusFinal.SelectedIndex == 0 ? true : this.cmbStatusFinal.SelectedIndex == 1 ? false : (bool?)null,
                    Timeconfirmdate = this.TimeConfirm.Value.HasValue ? (bayanDate.HasValue ? bayanDate.Value : (DateTime?)null) : dtpConfirmDate.SelectedDateTime,
                    Importid = ImportId,
                    refer = this.Refer,
                    Description = this.txtDescription.Text.Trim(),
                    TypeCurrncy = this.cmbTypeCurrncy.SelectedIndex != -1 ? int.Parse((this.cmbTypeCurrncy.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                };
                // The insert reports success as a bool. On true the grid reloads and the form
                // clears. On false a warning appears and the entered values stay for another try.
                if (new csCurrencyOrdersManagement().InsertDrainageFraction(Drainage))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK);
                    GetAllDrainageFraction(ImportId);
                    EmptyAllElement();
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "خطا در ثبت اطلاعات"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns false with a warning when the bank receive date or the sent date is empty,
        /// otherwise true. An exception is reported and also yields true.
        /// </summary>
        private bool CheckBankReceive()
        {
            try
            {
                if (this.dtpBankReceiveDate.SelectedDateTime == null || this.dtpDrainageFractionSentDate.SelectedDateTime == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "لطفا تاریخ دریافت نامه از بانک و ارسال به ترخیص کار را وارد کنید  "), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return true;
        }

        private void EmptyAllElement()
        {
            try
            {
                // Only direct children of grdcontent whose exact runtime type is TextBox are
                // cleared; nested or derived boxes are skipped. For that reason the named inputs
                // below are reset one by one.
                foreach (var item in grdcontent.Children)
                {
                    if (item.GetType() == typeof(TextBox))
                    {
                        TextBox txt = (TextBox)item;
                        txt.Text = string.Empty;
                    }
                }
                this.txtEquivalentAmount.Text = string.Empty;
                this.txtDraingeFractionAmount.Text = String.Empty;
                this.cmbStatusFinal.SelectedIndex = -1;
                // Pickers and the time control go back to null, so the next save stores null dates
                // unless new ones are picked.
                this.dtpBankReceiveDate.SelectedDateTime = null;
                this.dtpConfirmDate.SelectedDateTime = null;
                this.dtpDrainageFractionSentDate.SelectedDateTime = null;
                this.TimeConfirm.Value = null;
                this.cmbTypeCurrncy.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The group header, the amount label and the grid column header take one caption set
            // for refer 1 and another for refer 2. Any other value keeps the XAML captions.
            if (Refer == 1)
            {
                grpb.Header = "کسر تخلیه";
                txbAmount.Text = "مقدار کسر تخلیه";
                value.Header = "مقدار کسر تخلیه";
            }
            if (Refer == 2)
            {
                grpb.Header = "بیش بود";
                txbAmount.Text = "مقدار بیش بود";
                value.Header = "مقدار بیش بود";
            }

        }

        /// <summary>
        /// Parses with the current culture and returns null for null, empty or unparsable text.
        /// That lets the date pickers be cleared when a stored date is missing.
        /// </summary>
        private DateTime? ConvertToDateTime(string datetime)
        {
            try
            {
                DateTime datetime1;
                var time = DateTime.TryParse(datetime, out datetime1);

                if (time)
                    return datetime1;
                return null;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        private void grdDrainageFraction_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdDrainageFraction.SelectedItem != null)
                {
                    var item = this.grdDrainageFraction.SelectedItem as csDrainageFraction;
                    if (item != null)
                    {
                        // Switches to edit mode, and Add stays hidden until an edit succeeds.
                        btnaddDrainageFraction.Visibility = Visibility.Collapsed;
                        btnedit.Visibility = Visibility.Visible;

                        txtDraingeFractionAmount.Text = item.Amount;
                        txtbankConfirm.Text = item.confirmBank;
                        txtCustomerConfirm.Text = item.CustomerName;
                        this.txtDescription.Text = item.Description;
                        // The "#,#" format groups thousands with the culture's separator, for
                        // example 1500 becomes "1,500" in an English culture. A value of 0 formats
                        // as an empty string, and no value gives "".
                        this.txtEquivalentAmount.Text = item.AmountResult.HasValue ? item.AmountResult.Value.ToString("#,#") : "";
                        this.txtFollowupResult.Text = item.result;
                        // Inverse of the save mapping: Statusfinalint 1 selects index 0, 2 selects
                        // index 1, and anything else clears the selection.
                        this.cmbStatusFinal.SelectedIndex = item.Statusfinalint == 1 ? 0 : item.Statusfinalint == 2 ? 1 : -1;
                        this.dtpBankReceiveDate.SelectedDateTime = ConvertToDateTime(item.DateReceive);
                        this.dtpConfirmDate.SelectedDateTime = ConvertToDateTime(item.DateConfirm);
                        this.dtpDrainageFractionSentDate.SelectedDateTime = ConvertToDateTime(item.DateSend);
                        // TimeConfirm receives the full parsed DateTime, but a save reads only its
                        // hour and minute.
                        this.TimeConfirm.Value = ConvertToDateTime(item.DateTimeConfirm);
                        IdBishBodKasrTakhliyeh = item.IdDrainage;
                        int? curnnyId = item.TypeCurrncy;
                        // Selects the currency item whose Tag text equals the stored id, or
                        // nothing when the id is null or has no match.
                        this.cmbTypeCurrncy.SelectedItem = curnnyId != null ? (this.cmbTypeCurrncy.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == curnnyId.ToString()) : null;

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnedit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal Amount;
                bool AmountResult = decimal.TryParse(txtEquivalentAmount.Text.Trim(), out Amount);
                // Rebuilds the timestamp exactly as in the add handler. An unparsable equivalent
                // amount again saves as 0.
                DateTime? bayanDate = new DateTime(dtpConfirmDate.SelectedDateTime.HasValue ? dtpConfirmDate.SelectedDateTime.Value.Year : DateTime.Now.Year, dtpConfirmDate.SelectedDateTime.HasValue ? dtpConfirmDate.SelectedDateTime.Value.Month : DateTime.Now.Month, dtpConfirmDate.SelectedDateTime.HasValue ? dtpConfirmDate.SelectedDateTime.Value.Day : DateTime.Now.Day, TimeConfirm.Value.HasValue ? TimeConfirm.Value.Value.Hour : 0, TimeConfirm != null && TimeConfirm.Value.HasValue ? TimeConfirm.Value.Value.Minute : 0, 0);

                // Uses the same field mapping as the insert, plus IdDrainage from the row last
                // opened by a double-click.
                csDrainageFraction Drainage = new csDrainageFraction()
                {
                    Amount = this.txtDraingeFractionAmount.Text.Trim(),
                    AmountResult = Amount,
                    confirmBank = this.txtbankConfirm.Text.Trim(),
                    DeteReceive = this.dtpBankReceiveDate.SelectedDateTime.HasValue ? this.dtpBankReceiveDate.SelectedDateTime.Value : (DateTime?)null,
                    DeteSend = this.dtpDrainageFractionSentDate.SelectedDateTime.HasValue ? this.dtpDrainageFractionSentDate.SelectedDateTime.Value : (DateTime?)null,
                    confirmdate = this.dtpConfirmDate.SelectedDateTime.HasValue ? this.dtpConfirmDate.SelectedDateTime.Value : (DateTime?)null,
                    result = this.txtFollowupResult.Text.Trim(),
                    CustomerName = this.txtCustomerConfirm.Text.Trim(),
                    status = this.cmbStatusFinal.SelectedIndex == 0 ? true : this.cmbStatusFinal.SelectedIndex == 1 ? false : (bool?)null,
                    Timeconfirmdate = this.TimeConfirm.Value.HasValue ? (bayanDate.HasValue ? bayanDate.Value : (DateTime?)null) : dtpConfirmDate.SelectedDateTime,
                    Importid = ImportId,
                    refer = this.Refer,
                    Description = this.txtDescription.Text.Trim(),
                    IdDrainage = IdBishBodKasrTakhliyeh,
                    TypeCurrncy = this.cmbTypeCurrncy.SelectedIndex != -1 ? int.Parse((this.cmbTypeCurrncy.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                };

                // On success the form clears and the window returns to add mode. On failure the
                // warning shows and the form stays in edit mode with its values.
                if (new csCurrencyOrdersManagement().EditBishBodKasrTakhliyeh(Drainage))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اطلاعات با موفقیت  ویرایش شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK);
                    GetAllDrainageFraction(ImportId);
                    EmptyAllElement();
                    // Restores add mode, so a new save inserts instead of overwriting the last
                    // opened row.
                    btnedit.Visibility = Visibility.Collapsed;
                    btnaddDrainageFraction.Visibility = Visibility.Visible;
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "خطا در ویرایش اطلاعات"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
