/*
 * Shows a profit breakdown for a list of ClassFactorDetail lines. The constructor fills the grid
 * through FillListProfit and then writes the discount and gross totals. For each line,
 * FillListProfit looks up the product's average fee at the given date and works out that line's
 * profit. It adds the row to the grid and advances the progress bar as it goes. It then subtracts
 * the total discount from the summed profit to get the net figure. LoadingRow colours each row by
 * the sign of its profit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.Product;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winProfitFactorCalc.xaml
    /// </summary>
    public partial class winProfitFactorCalc : System.Windows.Window
    {
        public winProfitFactorCalc(DateTime? _factorDate
                                    ,List<ClassFactorDetail> _lstproduct
                                    ,decimal? _TotalDiscount
                                    )
        {
            InitializeComponent();

            FillListProfit(_factorDate, _lstproduct, _TotalDiscount);
            // The "#,##" format groups thousands, so 1234567 shows as "1,234,567", and a zero
            // value renders as empty text.
            txtTotalDiscount.Text = (_TotalDiscount ?? 0).ToString("#,##");
            txtTotalAmount.Text = _lstproduct.Sum(p => p.GrossAmount).ToString("#,##");
        }

        void FillListProfit(DateTime? _factorDate
                                    , List<ClassFactorDetail> _lstproduct
                                    , decimal? _TotalDiscount
            )
        {
            try
            {

                // Integer division, so 3 lines give a step of 33 and 7 lines give 14; this value
                // is passed to SetProgress once per line.
                int prgrs = 100 / _lstproduct.Count;

                List<csProfitProduct> lstprofit = new List<csProfitProduct>();
                csProfitProduct objProfit;

                foreach (var item in _lstproduct)
                {
                    objProfit = new csProfitProduct();
                    objProfit.Product_Name = item.FactorDetail_ProductName;
                    objProfit.Product_ID = item.FactorDetail_ProductID;
                    objProfit.Product_Code = item.FactorDetail_ProductCode;
                    objProfit.TotalAmount = item.GrossAmount;

                    // One fee lookup per line, keyed by the factor date and the product ID cast to
                    // int.
                    decimal AVGFee = new SharedDLL.DocumentEngine.OperationLoad.GetProductProfit().GetProductProfitFromFactor(_factorDate, (int)item.FactorDetail_ProductID);

                    // Only lines whose FactorDetail_ReferFactoDetailID is 41 have cost deducted:
                    // gross 500, fee 120 and count 3 give a profit of 500 - 360 = 140.
                    if (item.FactorDetail_ReferFactoDetailID == 41)
                    {
                        objProfit.ProfitAmount = item.GrossAmount - (AVGFee * item.FactorDetail_Count);
                        objProfit.AVGFeeAmount = AVGFee;
                    }
                    else
                    {
                        // All other lines count their whole gross amount as profit and record a
                        // fee of 0.
                        objProfit.ProfitAmount = item.GrossAmount;
                        objProfit.AVGFeeAmount = 0;
                    }

                    objProfit.Count = item.FactorDetail_Count;
                    lstprofit.Add(objProfit);


                    if (ucprogressBar != null)
                        ucprogressBar.SetProgress(prgrs, item.FactorDetail_ProductName, false);

                    dtgFactorProfit.Items.Add(objProfit);
                    // The grid is refreshed after every added row, so rows appear as they are
                    // computed.
                    Dispatcher.Invoke(new Action(() => dtgFactorProfit.Items.Refresh()));
}

                txtTotalProfit.Text = lstprofit.Sum(p => p.ProfitAmount ?? 0).ToString("#,##");

                // Lines with a null ProfitAmount count as 0, and a null discount counts as 0.
                decimal pureProfit = lstprofit.Sum(p => p.ProfitAmount ?? 0) - (_TotalDiscount ?? 0);

                // A profit of 300 with a discount of 500 gives -200; the label text changes, both
                // texts turn red, and 200 is shown.
                if (pureProfit < 0)
                {
                    txbProfitOrloss.Text = "زیان :";
                    txbProfitOrloss.Foreground = new SolidColorBrush(Colors.Red);
                    txtPureProfit.Foreground = new SolidColorBrush(Colors.Red);
                    pureProfit = pureProfit * -1;
                }

                txtPureProfit.Text = pureProfit.ToString("#,##");

                if (ucprogressBar != null)
                    ucprogressBar.SetProgress(100, "پایان", true);

            }
            catch (Exception ex)
            {
                // Any exception goes to the shared handler, and the window keeps whatever rows and
                // totals were already filled.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.Close();
            }
        }

        private void dtgFactorProfit_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            try
            {
                decimal? rowProfit = (e.Row.Item as csProfitProduct).ProfitAmount;
                // A null ProfitAmount compares as false here, so that row gets the white
                // background.
                if (rowProfit < 0)
                {
                    e.Row.Background = new SolidColorBrush(Colors.Orange);
                }
                else
                {
                    e.Row.Background = new SolidColorBrush(Colors.White);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            } 
        }
    }
}
