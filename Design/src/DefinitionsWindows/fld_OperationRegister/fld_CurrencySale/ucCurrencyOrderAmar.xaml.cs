/*
 * Loads per-product statistics for currency-priced goods into a DevExpress grid and derives two
 * sale prices for each row. The constructor and the search button run the same sequence.
 * SearchProduct replaces the bound list. SetPercent marks up PrimeryFeeSale by the percent typed
 * in txtIncreaseSales. SetIncreaseVirtualSales converts FeeCurrency with the latest rate from
 * lstUnitCurrency and applies a second percent. Both pricing methods edit whatever list is bound
 * to the grid at that moment, so the group filter from the dropdown decides which rows a
 * recalculation touches.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucCurrencyOrderAmar.xaml
    /// </summary>
    public partial class ucCurrencyOrderAmar : UserControl
    {
        /// <summary>
        /// Latest rate for each currency, matched by Currency_id; SetIncreaseVirtualSales reads it,
        /// and the fee-list dialog can replace it.
        /// </summary>
        List<csCurrencyUnit> lstUnitCurrency = new List<csCurrencyUnit>();
        /// <summary>
        /// Unfiltered rows from the last query; the group dropdown filters this list locally
        /// without querying again.
        /// </summary>
        List<csCurrencyOrderAmar> lstAmareResult = new List<csCurrencyOrderAmar>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile to pick the print layouts shown under the print button; the
        /// constructor overwrites the default.
        /// </summary>
        int atf = 86;
        public ucCurrencyOrderAmar(int _atf)
        {
            atf = _atf;
            InitializeComponent();
            try
            {
                SearchProduct();
                SetPercent();
                LoadcmbGroup();
                // The rates must be loaded before SetIncreaseVirtualSales runs, because that
                // method looks up each row's currency in this list.
                lstUnitCurrency = new ClassFillMyForm().GetListCurrencyLastFee();
                SetIncreaseVirtualSales();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void LoadStorage()
        {
            try
            {
                List<ComboBoxItem> source = new LoadComboBoxes().LoadStorageCombo();
                source.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                // Fills the store combo with a leading "select" entry tagged 0 ahead of the loaded
                // storages.
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = source;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        //Calculation of sales margin percentage
        void SetPercent()
        {
            try
            {
                int delim = 100;
                decimal Percent = 0;
                // Empty text means a 0 percent markup, so FeeSale equals PrimeryFeeSale;
                // non-numeric text makes Convert throw before any row changes.
                if (txtIncreaseSales.Text != "")
                    Percent = Convert.ToDecimal(txtIncreaseSales.Text);
                var SetPercentsales = grdAmareProduct.ItemsSource as List<csCurrencyOrderAmar>;
                for (int i = 0; i < SetPercentsales.Count; i++)
                {
                    csCurrencyOrderAmar result = SetPercentsales[i];
                    // FeeSale = PrimeryFeeSale × (1 + Percent/100). For example, 200 at 15 percent
                    // gives 30 + 200 = 230; a null PrimeryFeeSale yields 0.
                    result.FeeSale =
                          ((SetPercentsales[i].PrimeryFeeSale * Percent) / delim
                                          +
                                          SetPercentsales[i].PrimeryFeeSale) ?? 0;
                }
                // Clearing ItemsSource first makes the grid rebind and show the new values, even
                // though the same list instance is assigned back.
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = SetPercentsales;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void LoadcmbGroup()
        {
            try
            {
                List<ComboBoxItem> source = new LoadComboBoxes().LoadProductGroup();
                source.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                cmbGroupProduct.ItemsSource = null;
                cmbGroupProduct.ItemsSource = source;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchProduct();
                SetPercent();
                SetIncreaseVirtualSales();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        int SearchProduct()
        {
            int count = 0;
            try
            {
                int? groupId = null;
                long? Code = null;
                // With no group chosen, groupId stays null, so the query is not limited by group.
                if (cmbGroupProduct.SelectedIndex > 0)
                {
                    groupId = Convert.ToInt32((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString());
                }
                // A product code is used only when a product with a nonzero ID is picked and
                // cmbParentProduct is past its first entry.
                if (ucParentProduct.SelectedProduct != null && ucParentProduct.SelectedProduct.Product_ID != 0 && cmbParentProduct.SelectedIndex > 0)
                {
                    Code = ucParentProduct.SelectedProduct.Product_Code;
                }
                // Queries for the current user as of now across all storages; the result replaces
                // both lstAmareResult and the grid source, which drops any earlier local filter.
                lstAmareResult = new ClassFillMyForm().CurrencyAmarProduct(SharedClassStatic.USID, DateTime.Now, StorageId: null, Product_Group_ID: groupId, Product_Code: Code);
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstAmareResult;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return count;
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps a repeated Loaded event from adding duplicate print
                // buttons; each added button is then wired to the shared print handler.
                stpPrint.Children.Clear();
                var LstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in LstPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += UcReportAmareProductPrint_Click;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button acts like clicking the first layout in
            // its dropdown; with no layouts it does nothing.
            if (((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0))
            {
                Button btnprint = (((splbtnPrint.DropDownContent as StackPanel).Children[0]) as System.Windows.Controls.Button);
                UcReportAmareProductPrint_Click(btnprint, null);
            }
        }
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Saves the column layout under key 47, the same key UserControl_Loaded reads back.
            new csSettDevGrid().SaveGridSetting(grdAmareProduct.Columns.ToList(), 47);
        }

        private void grdAmareProduct_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "Row")
            {
                // The unbound Row column numbers rows from the source index, so the first source
                // item shows 1.
                e.Value = e.ListSourceRowIndex + 1;
            }
        }
        private void txtIncreaseSales_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    SetPercent();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, 1059);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdAmareProduct, "آمار کالاهای ارزی", 1059);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbGroupProduct.SelectedIndex > 0)
                {
                    // Matches rows by the group's display text against ProductGroup, not by group
                    // ID, and keeps the prices last computed on those same objects.
                    var x = (from w in lstAmareResult
                             where w.ProductGroup == (cmbGroupProduct.SelectedItem as ComboBoxItem).Content.ToString()
                             select w).ToList();
                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = x;
                }
                else
                {
                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareResult;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Opening clears the group choice and moves focus to the product search box.
            cmbGroupProduct.SelectedItem = null;
            ucParentProduct.txtSearchAll.Focus();
        }
        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            // After closing, index 0 stays as it is; any other state, including no selection, is
            // forced to 1. The combo therefore acts as an on/off switch for the product filter in
            // SearchProduct.
            if (cmbParentProduct.SelectedIndex == 0)
            {
                cmbParentProduct.SelectedIndex = 0;
            }
            else
            {
                cmbParentProduct.SelectedIndex = 1;
            }
        }
        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            cmbParentProduct.SelectedItem = null;
            ucParentProduct.txtSearchAll.Focus();
        }

        private void grdAmareProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdAmareProduct.SelectedItem != null)
                {
                    // Opens the cardex window modally for the double-clicked row, with this
                    // control's font settings.
                    winShowCurrencyCardex newcard = new winShowCurrencyCardex(grdAmareProduct.SelectedItem as csCurrencyOrderAmar);
                    newcard.FontSize = this.FontSize;
                    newcard.FontFamily = this.FontFamily;
                    newcard.ShowDialog();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void txtIncreaseVirtualSales_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Recalculates on every key release, whereas txtIncreaseSales waits for Enter.
                SetIncreaseVirtualSales();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        //Change Currency to Rial
        public void SetIncreaseVirtualSales()
        {
            try
            {
                int delim = 100;
                decimal Percent = 0;
                if (txtIncreaseVirtualSales.Text != "")
                    Percent = Convert.ToDecimal(txtIncreaseVirtualSales.Text);
                var SetPercentMul = grdAmareProduct.ItemsSource as List<csCurrencyOrderAmar>;
                for (int i = 0; i < SetPercentMul.Count; i++)
                {
                    // Each row's CurrencyUnit_ID needs an entry in lstUnitCurrency; the matched
                    // Price is stored on the row as its virtual rate.
                    SetPercentMul[i].VirtuallastCurrencyPrice = ((lstUnitCurrency.Where(w => w.Currency_id == SetPercentMul[i].CurrencyUnit_ID).FirstOrDefault()).Price);
                    var F = SetPercentMul[i];
                    // VirtualFeeSale = FeeCurrency × rate × (1 + Percent/100). For example, 10
                    // units at a rate of 50000 with 5 percent gives 500000 + 25000 = 525000.
                    F.VirtualFeeSale =
                              (SetPercentMul[i].FeeCurrency * SetPercentMul[i].VirtuallastCurrencyPrice) * Percent / delim
                                            + (SetPercentMul[i].FeeCurrency * SetPercentMul[i].VirtuallastCurrencyPrice);
                }
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = SetPercentMul;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnlstCurrencyfee_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog receives the current rate list. After it closes, its lstUnit replaces
                // that list and the virtual prices are recomputed from the new rates.
                winCurrencyFeeList win = new winCurrencyFeeList(lstUnitCurrency);
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.ShowDialog();
                lstUnitCurrency = win.lstUnit;
                SetIncreaseVirtualSales();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Restores the column layout saved under key 47 by Expander_Collapsed.
                new csSettDevGrid().LoadGridSetting(grdAmareProduct.Columns.ToList(), 47);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
