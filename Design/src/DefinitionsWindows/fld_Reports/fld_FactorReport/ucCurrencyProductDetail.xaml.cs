/*
 * Shows the stored details of one product line of a currency order and lets the user relabel its
 * per-ton price caption by picking a currency. The constructor keeps the passed csProductCurrency
 * and looks up the related import product id through its CurrencyOrderDetail_ID. It then fills
 * every field from that product in LoadProduct.
 */
namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;

    using Control = System.Windows.Controls.Control;
    using ComboBox = System.Windows.Controls.ComboBox;
    using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
    using System.Data.Linq;
    using AsanControls;

    using BellCenterClient;
    using DevExpress.Xpf.Charts;

    using System.Security;
    using System.Windows.Documents;


    /// <summary>
    /// Interaction logic for ucCurrencyProductDetail.xaml
    /// </summary>
    public partial class ucCurrencyProductDetail : UserControl
    {

        #region Properties
        /// <summary>
        /// Source of every value LoadProduct displays; the constructor sets it once before loading.
        /// </summary>
        public SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency ProductCurrency;

        public int ImportProductDetail_ID { get; set; }


        #endregion


        #region Constructor
        public ucCurrencyProductDetail(SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency productCurrency)
        {
            InitializeComponent();

            ProductCurrency = productCurrency;
            // Holds ImportProductDetails_ImportProductID of the looked-up detail, or 0 when that
            // value is null.
            ImportProductDetail_ID = new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyOrdersManagement().GetImportProductDetail_from_currencyOrderDetail(productCurrency.CurrencyOrderDetail_ID).ImportProductDetails_ImportProductID ?? 0;
            LoadProduct();
        }

        #endregion

        #region Methods
        public void LoadProduct()
        {
            try
            {
                txbProudactName.Text = ProductCurrency.Product_Name;
                // Amounts use "#,##0.##", so 1234.5 shows as "1,234.5" and 1234.567 as "1,234.57".
                // ProductCount must have a value; otherwise the exception is caught below and the
                // fields after the name stay unfilled.
                txbCount.Text = ProductCurrency.ProductCount.Value.ToString("#,##0.##");
                var lstType = new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyOrdersManagement().GetAccessType();
                // Only access types with Commerce_Type 1 are offered, and each item carries its
                // Commerce_Id in Tag.
                var lstTypeAccess = lstType.Where(k => k.Commerce_Type == 1).ToList();
                this.cmbTypeAccess.ItemsSource = lstTypeAccess.Select(k => new ComboBoxItem() { Content = k.Commerce_Title, Tag = k.Commerce_Id }).ToList();
                // The stored TypeAccessId is matched against the tags by string form, and no match
                // leaves nothing selected.
                if (ProductCurrency.TypeAccessId != null)
                    this.cmbTypeAccess.SelectedItem = (this.cmbTypeAccess.ItemsSource as List<ComboBoxItem>).FirstOrDefault(k => k.Tag.ToString() == ProductCurrency.TypeAccessId.ToString());
                this.txtConversionRate.Text = ProductCurrency.ExchangeRate != null ? ProductCurrency.ExchangeRate.Value.ToString("#,##0.##") : "";
                this.txtGridProduct.Text = ProductCurrency.ProductGraid;
                this.txtGroupProudact.Text = ProductCurrency.GroupProduct;
                this.txbOrginsProduct.Text = ProductCurrency.OrginProduct;
                this.txtPartProduct.Text = ProductCurrency.Part;
                this.txtPriceTon.Text = ProductCurrency.PriseCNY;
                this.txtPriceUSD.Text = ProductCurrency.PriseUSD != null ? ProductCurrency.PriseUSD.Value.ToString("#,##0.##") : "";
                this.txtRightsInput.Text = ProductCurrency.HoghoghVorodi;
                this.txtTariffsCode.Text = ProductCurrency.TariffCode != null ? ProductCurrency.TariffCode.Value.ToString() : "";
                this.txtWeight.Text = ProductCurrency.NetWtKg != null ? ProductCurrency.NetWtKg.Value.ToString("#,##0.##") : "";
                this.txtDescription.Text = ProductCurrency.Description;
                // A null or empty stored caption falls back to the default per-ton price label.
                this.txbFeeTonArz.Text = ProductCurrency.txbFeeTonArz != "" && ProductCurrency.txbFeeTonArz != null ? ProductCurrency.txbFeeTonArz : "قیمت (تن / ارز مبداُ:";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// Opens the currency picker modally and, after it closes, rebuilds the caption from the
        /// chosen currency's title; with no currency chosen, the caption ends with just the prefix.
        /// </summary>
        private void TextBlock_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            winSelectCurrencyType win = new winSelectCurrencyType();
            win.ShowDialog();
            this.txbFeeTonArz.Text = "قیمت تن / " + win.cu?.CurrencyUnit_Title;
        }
    }
}
