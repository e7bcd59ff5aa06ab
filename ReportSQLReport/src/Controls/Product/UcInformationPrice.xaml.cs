/*
 * Fills a product's price panel with three groups of figures. Buy and sale extremes come from
 * GetInfoPrice, and the last buy and average buy values are passed in by the caller. When buy
 * prices are not hidden, it also shows the latest currency order with its current exchange rate
 * and rial value. User option 420 decides the hiding for every user except USID 1. Nothing loads
 * when _IsPriceOption is true, and _product must be set before Load because it is passed to
 * ucTarget at the end.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using System;
using System.Linq;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcInformationPrice.xaml
    /// </summary>
    public partial class UcInformationPrice : UserControl
    {
        public bool IsSave = false;
       
        private csAttributeProduct LoadOperation = new csAttributeProduct();
        public UcInformationPrice()
        {
            /*
                قیمت آخرین فروش
                قیمت آخرین خرید
                میزان میانگین خرید
                میزان میانگین فروش
                بیشترین و کمترین قیمت خرید کالا
                بیشترین و کمترین قیمت فروش کالا
            */
            
            InitializeComponent();
        }

        public void Load(int _ProductID,decimal _lastfeebuy,decimal _averagefeebuy, bool _IsPriceOption = false)
        {
            try
            {
                // With _IsPriceOption true, every field keeps its old value and ucTarget is not
                // loaded.
                if (_IsPriceOption == false)
                {
                  
                    bool hasAccess = false;
                    // User 1 skips the option check, so hasAccess stays false and buy prices are
                    // shown.
                    if (SharedClassStatic.USID != 1)
                        hasAccess = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(420);

                    // A true hasAccess replaces each buy figure with fixed text. Numbers use
                    // grouping and up to four decimals, so 1234567.5 gives "1,234,567.5" and zero
                    // gives an empty string.
                    txtLastFeeBuy.Text = hasAccess == true ? "محدودیت دسترسی" : _lastfeebuy.ToString("#,#.####");
                    txtAverageFeeBuy.Text = hasAccess == true ? "محدودیت دسترسی" : _averagefeebuy.ToString("#,#.####");
                    var feebuysale = LoadOperation.GetInfoPrice(_ProductID);

                    txtMaxFeeBuy.Text = hasAccess == true ? "محدودیت دسترسی" : feebuysale.MaxFeeBuy.ToString("#,#.####");
                    txtMinFeeBuy.Text = hasAccess == true ? "محدودیت دسترسی" : feebuysale.MinFeeBuy.ToString("#,#.####");
                    // Sale figures are shown whatever hasAccess holds.
                    txtMaxFeeSale.Text = feebuysale.MaxFeeSale.ToString("#,#.####");
                    txtMinFeeSale.Text = feebuysale.MinFeeSale.ToString("#,#.####");
                    txtLastFeeSale.Text = feebuysale.FeeLastUnit.ToString("#,#.####"); ;
                    
                    if ( hasAccess == false)
                    {
                        // Loads every currency order as of now, then filters for this product in
                        // memory.
                        var AllOder = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CurrencyOrderBuycalc(DateTime.Now, null).ToList();

                        // Takes the latest order by odate. If no order exists, the four currency
                        // fields are cleared.
                        sp_CurrencyOrderBuycalcResult OderlastProduct = AllOder.Where(a => a.pid == _ProductID).OrderByDescending(a => a.odate).FirstOrDefault();
                        string txbCurrencyTitlevalue = string.Empty;
                        decimal CurrencyPrice = 0;
                        if (OderlastProduct != null)
                        {
                            using (var databaseContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                var x = databaseContext.CurrencyUnits.Where(a => a.CurrencyUnit_ID == OderlastProduct.CurrencyID).Select(a => a.CurrencyUnit_Title).FirstOrDefault();

                                var vll = databaseContext.FluctuationsCommodityPrices.Where(a => a.FluctuationsCommodityPrices_CuurencyUnitID1 == OderlastProduct.CurrencyID).OrderByDescending(a => a.FluctuationsCommodityPrices_Date).Select(a => a.FluctuationsCommodityPrices_CuurencyUnitPrice).FirstOrDefault();
                                // If the currency has no recorded rate, the rate is 0, which makes
                                // the rial amount 0 as well.
                                CurrencyPrice = vll.HasValue == true ? vll.GetValueOrDefault() : 0;
                                txbCurrencyTitlevalue = x;
                            }



                            txbCurrencyTitle.Text = txbCurrencyTitlevalue;
                            txbLastFeebuycurrency.Text = OderlastProduct.feeorder.GetValueOrDefault().ToString("#,#.####");
                            txbLastRateCurrency.Text = CurrencyPrice.ToString("#,#.####");
                            // The rial value is the order fee times the latest rate, so a fee of
                            // 2.5 at a rate of 400000 shows "1,000,000  ريال".
                            txbAmountRiali.Text = (OderlastProduct.feeorder.GetValueOrDefault() * CurrencyPrice).ToString("#,#.####") + "  ريال";

                        }
                        else
                        {
                            txbCurrencyTitle.Text = string.Empty;
                            txbLastFeebuycurrency.Text = string.Empty;
                            txbLastRateCurrency.Text = string.Empty;
                            txbAmountRiali.Text = string.Empty;
                        }
                    }
                    
                    // Runs whatever hasAccess holds and uses the caller-set _product, which may be
                    // null.
                    ucTarget.Load(_ProductID, _product);
                }
                
            }
            catch (System.Exception ex)
            {
                // Errors from any step, including the database queries, are reported here, and
                // fields already filled keep their new values.
                ClassExceptions.exeption(ex, "");
            }
        }
        public long? _product=null;
    }
}
