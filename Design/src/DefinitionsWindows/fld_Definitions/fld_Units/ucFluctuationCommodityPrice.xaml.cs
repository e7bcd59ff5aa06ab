/*
 * Maintains exchange rates between pairs of currency units. It loads the non-recycled units into
 * two combo boxes and lists every stored rate as a Flucuation row with a readable description.
 * Double-clicking a row copies its units, price and date into the input controls, records the row
 * in the Edit, select and index fields, and enables delete. Deleting asks for permission and
 * confirmation, removes the rate from the database and then from the list, and returns the form to
 * add mode. The price box blocks typed characters that do not parse as a number, and its border
 * turns red while it is empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Units
{
    /// <summary>
    /// Interaction logic for ucFluctuationCommodityPrice.xaml
    /// </summary>
    public partial class ucFluctuationCommodityPrice : UserControl
    {

        private DockPanel dkpMain;
        /// <summary>
        /// A double-click on a rate sets all three: index and select identify the chosen row, and
        /// Edit marks that the form shows it for change rather than for a new rate; a successful
        /// delete clears only Edit.
        /// </summary>
        int index = -1;
        private Flucuation select;
        private bool Edit = false;
        private RepositoryService reposit = new RepositoryService();
        private FluctuationsCommodityPrices LoadOperation = new FluctuationsCommodityPrices();
        private csLanguageManage Lang = new csLanguageManage();
        public ucFluctuationCommodityPrice(DockPanel _dkpMain)
        {
            InitializeComponent();
            // These copy the main window's font, but AllExchangeAmount, called next, sets FontSize
            // to 15, so only the font family survives.
            FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                dkpMain = _dkpMain;
                AllExchangeAmount();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads the same data without copying the main window's font.
        /// </summary>
        public ucFluctuationCommodityPrice()
        {
            InitializeComponent();
            AllExchangeAmount();
        }

        /// <summary>
        /// Builds the initial state: the current date and time in the pickers, delete disabled
        /// until a row is chosen, the currency combo boxes and the rate list. It adds to the combo
        /// box and list items without clearing them, so a second call would duplicate entries.
        /// </summary>
        void AllExchangeAmount()
        {
            try
            {
                Flucuation flc;
                dtpDate.SelectedDateTime = DateTime.Now;
                tmpTime.Value = DateTime.Now;
                btnDelete.IsEnabled = false;
                FontSize = 15;
                // Units whose recycle flag is null or false are kept, and the same list later
                // resolves the unit names for each rate.
                var CurrencyUnitList = reposit.GetCurrencyUnit().Where(c => c.CurrencyUnit_Receyle == null || c.CurrencyUnit_Receyle == false).ToList();
                foreach (CurrencyUnit item in CurrencyUnitList)
                {
                    var currencyu = new ComboBoxItem();
                    // Each combo entry carries the unit ID in its Tag, which the double-click
                    // handler compares against a rate's unit IDs.
                    currencyu.Tag = item.CurrencyUnit_ID;
                    currencyu.Content = item.CurrencyUnit_Title;
                    cmbCurrencyUnit1.Items.Add(currencyu);
                    cmbCurrencyUnit2.Items.Add(new ComboBoxItem() { Content = item.CurrencyUnit_Title, Tag = item.CurrencyUnit_ID });
                }



                // Both combo boxes get a first selection only when the second one holds at least
                // two units.
                if (cmbCurrencyUnit1.Items.Count > 0 && cmbCurrencyUnit2.Items.Count > 1)
                {
                    cmbCurrencyUnit1.SelectedIndex = 0;
                    cmbCurrencyUnit2.SelectedIndex = 0;
                }

                List<FluctuationsCommodityPrice> FluctuationsCommodityPrice = LoadOperation.Fill_Fluctuations_Commodity_Price();
                // These names are declared outside the loop and cleared for each rate, so a rate
                // whose unit was filtered out shows an empty name.
                string cuCurrency1 = "";
                string cuCurrency2 = "";
                int row = 0;

                foreach (var item in FluctuationsCommodityPrice)
                {
                    flc = new Flucuation();
                    cuCurrency1 = "";
                    cuCurrency2 = "";

                    flc.Currency1 = item.FluctuationsCommodityPrices_CuurencyUnitID1;
                    flc.Currency2 = item.FluctuationsCommodityPrices_CurrencyUnitIID2;
                    flc.id = item.FluctuationsCommodityPrices_ID;
                    flc.Price = item.FluctuationsCommodityPrices_CuurencyUnitPrice;
                    // Row numbers follow load order, starting at 1.
                    flc.Row = ++row;

                    flc.Date = item.FluctuationsCommodityPrices_Date;

                    var Cu1 = CurrencyUnitList.Where(c => c.CurrencyUnit_ID == flc.Currency1).FirstOrDefault();
                    if (Cu1 != null)
                        cuCurrency1 = Cu1.CurrencyUnit_Title;


                    var Cu2 = CurrencyUnitList.Where(c => c.CurrencyUnit_ID == flc.Currency2).FirstOrDefault();
                    if (Cu2 != null)
                        cuCurrency2 = Cu2.CurrencyUnit_Title;
                    flc.CurrencyName1 = cuCurrency1;
                    flc.CurrencyName2 = cuCurrency2;
                    // Example: units titled A and B with price 1500 give the two translated
                    // phrases around A, then 1,500, then B. The "#,##" format inserts the current
                    // culture's group separator and turns a price of 0 into an empty string.
                    flc.description = string.Format(Lang.ChangLanguage("Message.Each", "هر یک") + " {0} " +
                                                    Lang.ChangLanguage("General.Equivalent", "معادل") + " {1} {2}",
                                                    cuCurrency1, flc.Price.Value.ToString("#,##"), cuCurrency2);
                    lsvFluctuation.Items.Add(flc);
                }


                // A red border marks the empty price box, and the lost-focus handler switches it
                // to light gray once text is entered.
                txtPrice.BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Red);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtPrice_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the system input language to the one for culture ID 1065 each time the
                // price box gains focus; nothing here switches it back.
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtPrice_LostFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtPrice.Text.Trim() != "")
                {
                    txtPrice.BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.LightGray);
                }
                else
                {
                    txtPrice.BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Red);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtPrice_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Each typed text must be a single character. The decimal separator passes,
                    // and any other character must parse as a decimal; anything that throws,
                    // including longer text, is blocked by setting Handled. With "." as the
                    // decimal separator, "7" passes while "a" and "," are blocked.
                    if (Convert.ToChar(e.Text) != Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                        Convert.ToDecimal(e.Text);
                }
                catch
                { e.Handled = true; }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvFluctuation_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Nothing happens when the double-click lands without a selected row.
                if (lsvFluctuation.SelectedIndex != -1)
                {
                    Edit = true;
                    btnAdd.Content = "ثبت تغییرات";
                    btnDelete.IsEnabled = true;
                    select = lsvFluctuation.SelectedItem as Flucuation;
                    index = lsvFluctuation.SelectedIndex;

                    // Units are matched by comparing the Tag ID and the rate's unit ID as strings.
                    // If the unit was filtered out as recycled, no entry matches and the combo box
                    // keeps its current selection.
                    foreach (ComboBoxItem item in cmbCurrencyUnit1.Items)
                    {
                        if (item.Tag.ToString() == select.Currency1.ToString())
                        {
                            cmbCurrencyUnit1.SelectedItem = item;
                            break;
                        }

                    }
                    foreach (ComboBoxItem item in cmbCurrencyUnit2.Items)
                    {
                        if (item.Tag.ToString() == select.Currency2.ToString())
                        {
                            cmbCurrencyUnit2.SelectedItem = item;
                            break;
                        }
                    }

                    txtPrice.Text = select.Price.Value.ToString("#,##");
                    txtPrice.BorderBrush = new SolidColorBrush(Colors.LightGray);
                    // The stored timestamp fills both the date picker and the time picker.
                    dtpDate.SelectedDateTime = select.Date;
                    tmpTime.Value = select.Date;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                const int accessEditFluctuationCommodityPrice = 328;
                if (ClassSettings.CheckAccessUser(accessEditFluctuationCommodityPrice))
                {
                    // The confirmation comes after the permission check and before the selection
                    // check, and answering No returns without touching the list.
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.ExcludingExchangePriceSure", "از حذف قیمت ارز انتخابی مطمئن هستید ؟"), Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) ==
                       MessageBoxResult.No)
                        return;
                    if (lsvFluctuation.SelectedIndex != -1)
                    {
                        Flucuation flc = lsvFluctuation.SelectedItem as Flucuation;

                        var rslt = new DataBase.SaveToDatabase.InsertEditProduct().DeleteFluctuationsCommodityPrices(
                       flc.id);
                        // A positive result from the delete call counts as success. Only then is
                        // the row removed from the list by reference and the form returned to add
                        // mode with delete disabled.
                        if (rslt > 0)
                        {
                            lsvFluctuation.Items.Remove(flc);
                            lsvFluctuation.Items.Refresh();
                            Edit = false;
                            btnAdd.Content = Lang.ChangLanguage("General.Add", "اضافه");
                            btnDelete.IsEnabled = false;
                        }
                    }

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",
                                                                           "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        #region Shortcut

        private void shortcutKey()
        {
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbCancel.Text = KeyboardShortcut.PKClose;
        }

        private void UcFluctuationCommodityPrice_OnLoaded(object sender, RoutedEventArgs e)
        {
            shortcutKey();
            txtPrice.Focus();
        }

        private void UcFluctuationCommodityPrice_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores the operation for the pressed key in
                // KeyboardShortcut.KeyOperation, which the switch reads right after; keys without
                // a matching case do nothing here.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.PKDelete:
                        // The delete shortcut works only while a double-clicked row has enabled
                        // the delete button.
                        if (btnDelete.IsEnabled)
                            btnDelete_Click_1(sender, e);
                        break;

                    case KeyOperationM.PKClose:
                        btnCancel_Click_1(sender, e);
                        break;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
    /// <summary>
    /// One row of the rate list: the two unit IDs and their resolved names, the price linking them,
    /// the rate's record ID and timestamp, its 1-based display row and its description text.
    /// </summary>
    public class Flucuation
    {
        public int Row { get; set; }
        public int? id { get; set; }
        public int? Currency1 { get; set; }
        public string CurrencyName1 { get; set; }
        public int? Currency2 { get; set; }
        public string CurrencyName2 { get; set; }
        public decimal? Price { get; set; }
        public string description { get; set; }
        public DateTime? Date { get; set; }
    }
}
