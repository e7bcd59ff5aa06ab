/*
 * A WPF dialog that lists the detail rows of one import-product status, lets the user append new
 * rows and lets the user choose one row with a radio button. The constructor stores the status id
 * and refer value and calls collapsedItems, which shows the input controls and loads the saved
 * grid layout for refer 5, 16 or 17. It then calls LoadDetail, which fills the grid from the
 * caller's list or from the database. btnadd_Click builds a row from the inputs, appends it to the
 * grid's list and rebinds the grid. The results sit in the public fields lsvStatusDetaile and
 * SelectedAccess, and Expander_Collapsed saves the column layout under the same per-refer key.
 */
using AccountingDataContext;
using AsanControls;
using DevExpress.Xpf.Grid;
using FarsiLibrary.WPF.Controls;
using Microsoft.Windows.Controls;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for winGetAcssesStatus.xaml
    /// </summary>
    public partial class WinGetAcssesStatus : Window
    {
        /// <summary>
        /// Set by btnadd_Click to the list bound to the grid, including any newly added rows, and
        /// null until the first add.
        /// </summary>
        public List<csImportProductStatusDetails> lsvStatusDetaile;
        csLanguageManage Lang = new csLanguageManage();
        int ImportproductStatusID;
        int ReferID;
        /// <summary>
        /// Running row number. LoadDetail sets it to the loaded count and each add pre-increments
        /// it, so with 3 loaded rows the next added row gets Row 4.
        /// </summary>
        int row;
        /// <summary>
        /// Row picked through the radio button, or null when none is checked.
        /// </summary>
        public csImportProductStatusDetails SelectedAccess = null;
        public AccountingDataContext.AccountingDataContextDataContext dbcon;
        public WinGetAcssesStatus(int _importproductid, int _referid, List<csImportProductStatusDetails> _detail)
        {
            InitializeComponent();

            ImportproductStatusID = _importproductid;
            ReferID = _referid;
            // Both calls use named XAML controls, so they must follow InitializeComponent.
            collapsedItems(ReferID);
            LoadDetail(_detail);
        }
        #region Load

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void LoadDetail(List<csImportProductStatusDetails> _detail)
        {
            try
            {
                // The database list is fetched on every call, even when the caller's list ends up
                // shown.
                List<csImportProductStatusDetails> Lst = new csCurrencyOrdersManagement().GetAllImportProductStatusDetails(ReferID, ImportproductStatusID);
                // A non-empty caller list takes precedence; a null or empty one falls back to the
                // database rows.
                if (_detail != null && _detail.Count > 0)
                {
                    // Clearing ItemsSource first makes the grid rebind even if the same list
                    // instance is assigned again.
                    grdStatusDetails.ItemsSource = null;
                    grdStatusDetails.ItemsSource = _detail;
                    row = _detail.Count();
                }
                else
                {
                    grdStatusDetails.ItemsSource = null;
                    grdStatusDetails.ItemsSource = Lst;
                    row = Lst.Count();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only commerce entries of type 1 are offered. Each item carries the title as Content and
        /// the id as Tag, and btnadd_Click parses the Tag back to an int.
        /// </summary>
        private void cmbTypeAccess_Loaded(object sender, RoutedEventArgs e)
        {

            try
            {
                List<AccountingDataContext.Commerce> data = new csCurrencyOrdersManagement().GetAccessType();
                var CommerceType = data.Where(k => k.Commerce_Type == 1).ToList();
                cmbTypeAccess.ItemsSource = CommerceType.Select(k => new ComboBoxItem() { Content = k.Commerce_Title, Tag = k.Commerce_Id }).ToList();


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each refer value maps to its own set of visible inputs and a grid layout key: 5 uses
        /// 202, 17 uses 201 and 16 uses 200. Expander_Collapsed saves under the same keys, and any
        /// other refer changes nothing and loads no layout.
        /// </summary>
        private void collapsedItems(int refer)
        {

            try
            {
                if (refer == 5)
                {
                    cmbTypeAccess.Visibility = Visibility.Visible;
                    txbtpeaccess.Visibility = Visibility.Visible;
                    typeaccesstitel.Visible = true;
                    dtpTarikhErsalForm.Visibility = Visibility.Collapsed;
                    new csSettDevGrid().LoadGridSetting(grdStatusDetails.Columns.ToList(), 202);
                }
                if(refer == 17)
                {
                    txtAmount.Visibility = Visibility.Visible;
                    txbpersent.Visibility = Visibility.Visible;
                    txtdarsd.Visibility = Visibility.Visible;
                    txbprice.Visibility = Visibility.Visible;
                    percent.Visible = true;
                    price.Visible = true;
                    dtpTarikhErsalForm.Visibility = Visibility.Collapsed;
                    new csSettDevGrid().LoadGridSetting(grdStatusDetails.Columns.ToList(), 201);
                }
                if (refer == 16)
                {

                    // For refer 16 the plain amount and rate inputs are hidden while the currency
                    // amount input and the send-date picker are shown. The send-date picker is
                    // shown only in this case.
                    txtAmount.Visibility = Visibility.Collapsed;
                    txbpersent.Visibility = Visibility.Visible;
                    txtdarsd.Visibility = Visibility.Visible;
                    txbprice.Visibility = Visibility.Collapsed;
                    percent.Visible = true;
                    price.Visible = true;
                    CurrncyAmount.Visible = true;
                    NErkh.Visible = true;
                    ResultRialy.Visible = true;
                    txbCurrncyAmount.Visibility = Visibility.Visible;
                    txtCurrncyAmoint.Visibility = Visibility.Visible;
                    txtNerkh.Visibility = Visibility.Collapsed;
                    txbNerkh.Visibility = Visibility.Collapsed;
                    txbTarikhErsalForm.Visibility = Visibility.Visible;
                    dtpTarikhErsalForm.Visibility = Visibility.Visible;
                    new csSettDevGrid().LoadGridSetting(grdStatusDetails.Columns.ToList(), 200);
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion


        #region Event

        /// <summary>
        /// Appends one detail row built from the input controls, but only when a status date is
        /// chosen.
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdStatusDetails.ItemsSource != null)
                {
                    // LoadDetail and this method only ever bind List instances, so the cast
                    // returns the list already shown, and the new row is added to it.
                    lsvStatusDetaile = grdStatusDetails.ItemsSource as List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csImportProductStatusDetails>;
                }
                else
                    lsvStatusDetaile = new List<csImportProductStatusDetails>();

                if (dtpStatusDetails.SelectedDateTime.HasValue)
                {

                    decimal Amount, Nerkh, CurrncyAmoint;
                    // The parse results are not checked; unparsed or empty text leaves the value
                    // at 0, so a blank amount gives Price 0.
                    bool Result = Decimal.TryParse(txtAmount.Text.Trim(), out Amount);
                    bool Result1 = Decimal.TryParse(txtCurrncyAmoint.Text.Trim(), out CurrncyAmoint);
                    bool Result2 = Decimal.TryParse(txtNerkh.Text.Trim(), out Nerkh);
                    // The rial result is rate times currency amount; for example, a rate of 50000
                    // and a currency amount of 2 give 100000.
                    var CalculetaNerkh = Nerkh * CurrncyAmoint;

                    #region Parse index
                    int indexId = 0;
                    // With no access type chosen the id stays 0, and the title below becomes an
                    // empty string.
                    if (cmbTypeAccess.SelectedIndex != -1)
                    {
                        Result = Int32.TryParse((cmbTypeAccess.SelectedItem as ComboBoxItem).Tag.ToString(), out indexId);
                    }

                    #endregion


                    var list = new csImportProductStatusDetails
                    {
                        isSelect = false,
                        Refer = ReferID,
                        Row = ++row,
                        ImportProductStatusID = ImportproductStatusID,
                        Description = txtdescription.Text.Trim(),
                        Percent = txtdarsd.Text.Trim(),
                        Price = Amount,
                        CommerceTypeAccessID = indexId,
                        TypeAccessTitel = (cmbTypeAccess.SelectedIndex != -1) ? (cmbTypeAccess.SelectedItem as ComboBoxItem).Content.ToString() : "",
                        CurrncyAmount = CurrncyAmoint,
                        Nerkh = Nerkh,
                        resultRaily = CalculetaNerkh,
                        TarikhErsal = dtpTarikhErsalForm.SelectedDateTime,
                        DetailsDate = dtpStatusDetails.SelectedDateTime
                    };


                    #region Checar
                    // The first row added to an empty list is pre-marked as selected.
                    if (!lsvStatusDetaile.Any()) list.isSelect = true;
                    #endregion
                    lsvStatusDetaile.Add(list);
                    // The rebind is needed because the grid does not see rows added to the list it
                    // is already bound to.
                    grdStatusDetails.ItemsSource = null;
                    grdStatusDetails.ItemsSource = lsvStatusDetaile;

                    // Clears the inputs only; row numbering and the grid contents are kept.
                    EmptyAllElmans();
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "وارد کردن تاریخ الزامی می باشد"),
                           Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Resets every input control the add handler reads, so the next row starts blank.
        /// </summary>
        private void EmptyAllElmans()
        {
            dtpStatusDetails.SelectedDateTime = null;
            cmbTypeAccess.SelectedIndex = -1;
            txtAmount.Text = string.Empty;
            txtdarsd.Text = string.Empty;
            txtdescription.Text = string.Empty;
            txtNerkh.Text = string.Empty;
            txtCurrncyAmoint.Text = string.Empty;
            dtpTarikhErsalForm.SelectedDateTime = null;
        }

        private void rdbChoseItem_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the row whose radio button raised the event, falling back to the grid's current row.
                object rowContext = (sender as FrameworkElement)?.DataContext;
                // The radio button's DataContext can be the row object itself or a DevExpress
                // GridCellData whose RowData.Row holds it, and both forms are tried.
                csImportProductStatusDetails chosen = rowContext as csImportProductStatusDetails ?? (rowContext as GridCellData)?.RowData?.Row as csImportProductStatusDetails;
                SelectedAccess = chosen ?? grdStatusDetails.SelectedItem as csImportProductStatusDetails;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdbChoseItem_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking clears the choice, so a caller sees null when no row is picked.
                SelectedAccess = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Saves the column layout under the key collapsedItems loaded it from; refer values
            // other than 5, 16 and 17 save nothing.
            switch (ReferID)
            {
                case 5:
                    new csSettDevGrid().SaveGridSetting(grdStatusDetails.Columns.ToList(), 202);
                    break;
                case 16:
                    new csSettDevGrid().SaveGridSetting(grdStatusDetails.Columns.ToList(), 200);
                    break;
                case 17:
                    new csSettDevGrid().SaveGridSetting(grdStatusDetails.Columns.ToList(), 201);
                    break;
            }
        }
        #endregion

    }

}
